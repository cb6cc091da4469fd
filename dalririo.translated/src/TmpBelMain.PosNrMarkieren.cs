/*
 * Keeps the positions of one document consistent when the user edits them, and each position is a
 * record in a parent/child tree. It recomputes sale prices and markups from material, labour and
 * unit-price edits. It generates hierarchical position numbers from the number mask. It marks
 * subtrees and their ancestors, and it formats a few derived values. Each public method casts its
 * object argument to IsaRecord, wraps its innerRecord in a new CBelPos and hands that to a
 * private_ counterpart. Writes go through o_ properties and reads through m_ properties, and a
 * changed record is usually set unsaved and then persisted with Update(). Tree walks raise
 * WaitCount on entry and lower it on exit.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Runtime.CompilerServices;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using craftsBase;
using craftsBase.Modules;


using saRecordLib;

using craftsMgt;
using craftsMgt.Database;

using craftsReport;

using saPdfLib;
using saXmlHtmlParser;


namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        /// <summary>
        /// Entry point for an edited material sale price; the private path always runs the
        /// non-clamping variant.
        /// </summary>
        public void ValidVkMatLeistung(object rData, object mNewText)
        {
            // A null argument stays null; anything else must be an IsaRecord or the cast throws,
            // and every public wrapper below converts its record argument the same way.
            IBelPos private_rData = rData != null ? (IBelPos)new CBelPos(((IsaRecord)rData).innerRecord) : null;
            this.private_ValidVkMatLeistung(private_rData, mNewText);
        }

        private void private_ValidVkMatLeistung(IBelPos rData, object mNewText)
        {
            this.ValidVkMatLeistungEx(rData, mNewText, false);
        }

        /// <summary>
        /// Same as ValidVkMatLeistung, but bNotNegativ keeps the resulting position price from
        /// falling below the material purchase total.
        /// </summary>
        public void ValidVkMatLeistungEx(object rData, object mNewText, bool bNotNegativ)
        {
            IBelPos private_rData = rData != null ? (IBelPos)new CBelPos(((IsaRecord)rData).innerRecord) : null;
            this.private_ValidVkMatLeistungEx(private_rData, mNewText, bNotNegativ);
        }

        /// <summary>
        /// Turns the new material sale value into a position price and then either stores that
        /// price directly or expresses it as a markup over the material purchase total.
        /// </summary>
        private void private_ValidVkMatLeistungEx(IBelPos rData, object mNewText, bool bNotNegativ)
        {
            double dPos;
            double dMat;
            double dEkPos;
            // The new value is stored before the computation, which reads it back through m_VkMat.
            rData.o_VkMat = mNewText;

            // dEkPos is the price unit ("PreisJe") and dMat the total material purchase value,
            // both computed by CalcFieldX.
            dEkPos = SYSTEM.CastDouble(this.CalcFieldX(rData, "PreisJe", false));
            dMat = SYSTEM.CastDouble(this.CalcFieldX(rData, "EkMatGes", false));

            // Example: a price unit of 100 and a VkMat of 0.5 give dPos = 50.
            dPos = dEkPos * rData.m_VkMat;

            // Clamp: with EkMatGes = 80 and dPos = 50, dPos becomes 80 and VkMat is rewritten as
            // 80 / 100 = 0.8. A negative purchase total turns the clamp off.
            if (bNotNegativ && dMat >= 0 && dPos < dMat)
            {
                dPos = dMat;
                rData.o_VkMat = dPos / dEkPos;
            }

            // With the Vk2 flag the price is kept as a fixed amount. Otherwise the markup is
            // derived, e.g. dPos 120 over dMat 100 gives 20 %. With no purchase base but a price,
            // the record switches to the Vk2 mode. A zero price becomes a markup of -100 %.
            if (rData.m_Vk2JN)
                rData.o_Vk2Mat = dPos;
            else if (dMat != 0 && dPos != 0)
                rData.o_AufMat = this.CalcPercent(dPos - dMat, dMat);
            else if (dPos != 0)
            {
                rData.o_Vk2JN = true;
                rData.o_Vk2Mat = dPos;
            }
            else
                rData.o_AufMat = -100.0;
            return;
        }

        /// <summary>
        /// Entry point for an edited labour sale price.
        /// </summary>
        public void ValidVkLohnLeistung(object rData, object mNewText)
        {
            IBelPos private_rData = rData != null ? (IBelPos)new CBelPos(((IsaRecord)rData).innerRecord) : null;
            this.private_ValidVkLohnLeistung(private_rData, mNewText);
        }

        /// <summary>
        /// Same decision chain as the material variant, but the base is the labour purchase price
        /// m_EkLohn and the price is not scaled by the price unit.
        /// </summary>
        private void private_ValidVkLohnLeistung(IBelPos rData, object mNewText)
        {
            double dPos;
            double dLohn;

            rData.o_VkLohn = mNewText;

            dLohn = rData.m_EkLohn;
            dPos = rData.m_VkLohn;
            // Example: EkLohn 40 and VkLohn 50 give AufLohn = CalcPercent(10, 40) = 25. EkLohn 0
            // with VkLohn 50 switches the record to Vk2JN with Vk2Lohn = 50.
            if (rData.m_Vk2JN)
                rData.o_Vk2Lohn = dPos;
            else if (dLohn != 0 && dPos != 0)
                rData.o_AufLohn = this.CalcPercent(dPos - dLohn, dLohn);
            else if (dPos != 0)
            {
                rData.o_Vk2JN = true;
                rData.o_Vk2Lohn = dPos;
            }
            else
                rData.o_AufLohn = -100.0;
            return;
        }

        /// <summary>
        /// Entry point for an edited unit price of a position.
        /// </summary>
        public void ValidPosEPLeistung(object rData, object mNewText)
        {
            IBelPos private_rData = rData != null ? (IBelPos)new CBelPos(((IsaRecord)rData).innerRecord) : null;
            this.private_ValidPosEPLeistung(private_rData, mNewText);
        }

        /// <summary>
        /// Spreads a new unit price (PosEP) over the material and labour sale prices, depending on
        /// which of the two parts the position has.
        /// </summary>
        private void private_ValidPosEPLeistung(IBelPos rData, object mNewText)
        {
            double dAufwand;
            double dEk;
            double dNew;

            // Aufwand is the divisor for the per-unit values below, so zero stops the method
            // before any division.
            dAufwand = rData.m_Aufwand;

            // Wenn die Ziel-Menge Null ist (neuer Artikel), dann direkt rausspringen !!
            if (dAufwand == 0)
                return;

            dNew = SYSTEM.CastDouble(mNewText);
            // dEk is the current unit price, used as the ratio base when both parts already carry
            // prices.
            dEk = SYSTEM.CastDouble(this.CalcFieldX(rData, "PosEP", false));

            if (rData.m_MatJN && rData.m_LohnJN)
            {
                // When both parts are priced, material is scaled by the ratio of new to old unit
                // price and labour takes what is left. Example: dNew 120, dEk 100, VkMat 40 gives
                // VkMat 48. With Aufwand 2, VkLohn = 120 / 2 - 48 = 12.
                if (rData.m_VkMat != 0 && rData.m_VkLohn != 0)
                {
                    // This goes through the public wrapper, so rData is handed over as an object
                    // and wrapped in a new CBelPos there. bNotNegativ = true keeps the material
                    // price at or above the material purchase total.
                    this.ValidVkMatLeistungEx(rData, dNew / dEk * rData.m_VkMat, true);
                    // m_VkMat is read after the material step, so labour receives the remainder
                    // left over after a possible clamp.
                    this.ValidVkLohnLeistung(rData, dNew / dAufwand - rData.m_VkMat);
                }
                else if (rData.m_VkLohn != 0)
                    this.ValidVkLohnLeistung(rData, dNew / dAufwand);
                else
                    this.ValidVkMatLeistung(rData, dNew / dAufwand);
            }
            else if (rData.m_MatJN && !rData.m_LohnJN)
                this.ValidVkMatLeistung(rData, dNew / dAufwand);
            else if (rData.m_LohnJN && !rData.m_MatJN)
                this.ValidVkLohnLeistung(rData, dNew / dAufwand);
            return;
        }

        public bool OnValidateEinheit(object rData, object mNewText)
        {
            IBelPos private_rData = rData != null ? (IBelPos)new CBelPos(((IsaRecord)rData).innerRecord) : null;
            return this.private_OnValidateEinheit(private_rData, mNewText);
        }

        /// <summary>
        /// Normalises a typed unit text and always returns true, so the edit itself is accepted
        /// even when the text is not recognised.
        /// </summary>
        private bool private_OnValidateEinheit(IBelPos rData, object mNewText)
        {
            int nMe;

            // A non-negative index means the text matched a known unit. The stored text is then
            // replaced by the canonical one from GetMeText, and a negative index leaves the unit
            // unchanged.
            nMe = this.BSH.Main.ValidateMeText(CVbsBase.CStr(mNewText));

            if (nMe >= 0)
            {
                rData.o_Me = this.BSH.Main.GetMeText(nMe);
                rData.o_Saved = false;
                rData.Update();
            }
            return true;

        }

        /// <summary>
        /// Right-trims the number and turns commas into dots, e.g. "1,2 " becomes "1.2".
        /// </summary>
        public string FormatPosNr(string cText)
        {
            return CVbsBase.Replace(CVbsBase.RTrim(cText), ",", ".");
        }

        /// <summary>
        /// Builds the position number of oChild at level nEbene. The upper levels come from a
        /// reference number, and the own level is either the mask token (first child) or the
        /// predecessor's token advanced by the mask step.
        /// </summary>
        private void NextPosNr(IBelPos oChild, int nEbene, string bsFromNr, string bsParentNr, bool bFromParent)
        {
            string cLevel;
            string cFromToken;
            string cFormat;
            string cToken;
            string cParentNr;
            int nLenLevel;
            int nLoop;
            int nLenToken;
            int nLenFormat;
            int nCarry;
            // cLevel starts as the mask token for this level; a blank token means the level is not
            // numbered, and the child keeps its number.
            cLevel = this.oOzCalc.GetOzToken(this.mVorlauf.m_OZMASKE, nEbene);

            if (CVbsBase.LTrim(cLevel) == "") return;

            if (!bFromParent)
            {
                // When the predecessor has no token at this level, cLevel stays the raw mask
                // token.
                cFromToken = this.oOzCalc.GetOzToken(bsFromNr, nEbene);
                if (CVbsBase.LTrim(cFromToken) != "")
                {
                    // von rechts nach links
                    nLenLevel = CVbsBase.Len(cLevel);
                    // The loop prepends characters taken from right to left, so cFormat ends up as
                    // an exact copy of the mask token.
                    cFormat = "";
                    for (nLoop = nLenLevel; nLoop > 0; nLoop += -1)
                    {
                        cFormat = CVbsBase.SubStr(cLevel, nLoop, 1) + cFormat;
                    }

                    // The step is the numeric value of the mask token, and 0 is raised to 1 so the
                    // number always advances.
                    cFormat = CVbsBase.CStr(this.SYSTEM.CastLong(cFormat));
                    if (cFormat == "0") cFormat = "1";

                    nLenToken = CVbsBase.Len(cFromToken);
                    nLenFormat = CVbsBase.Len(cFormat);

                    // Adds the step to cFromToken digit by digit from the right, like a written
                    // addition, so leading zeros and width are kept. Example: "09" + 1 gives "10",
                    // while "99" + 1 gives "100" because the final carry adds a digit.
                    nCarry = 0;
                    cLevel = "";

                    while ((nLenToken > 0) || (nLenFormat > 0) || (nCarry > 0))
                    {
                        if (nLenToken > 0)
                        {
                            cToken = CVbsBase.SubStr(cFromToken, nLenToken, 1);
                            nLenToken += -1;
                            // Non-digit characters are copied unchanged and consume neither a step
                            // digit nor the carry, so separators inside a token stay in place.
                            if (this.StringCompare(cToken, "0") >= 0 && this.StringCompare(cToken, "9") <= 0)
                            {
                                nCarry += this.SYSTEM.CastLong(cToken);
                                if (nLenFormat > 0)
                                {
                                    nCarry += this.SYSTEM.CastLong(CVbsBase.SubStr(cFormat, nLenFormat, 1));
                                    nLenFormat += -1;
                                }
                                cToken = CVbsBase.CStr(nCarry % 10);
                                nCarry = nCarry / 10;
                            }
                        }
                        else
                        {
                            // After the token is exhausted, remaining step digits and any carry
                            // are prepended as new leading digits.
                            if (nLenFormat > 0)
                            {
                                nCarry += this.SYSTEM.CastLong(CVbsBase.SubStr(cFormat, nLenFormat, 1));
                                nLenFormat += -1;
                            }
                            cToken = CVbsBase.CStr(nCarry % 10);
                            nCarry = nCarry / 10;
                        }
                        cLevel = cToken + cLevel;
                    }
                }
            }

            // The upper levels are copied from the parent for a first child and from the
            // predecessor otherwise, because a sibling shares all levels above nEbene.
            if (bFromParent)
            {
                cParentNr = bsParentNr;
            }
            else
            {
                cParentNr = bsFromNr;
            }

            // die Nebenen über der aktuellen Ebene entsprechen bei der neuen Position denen des Parents
            for (nLoop = 1; nLoop < nEbene; nLoop += 1)
            {
                // Tokens are joined with "." through a read-back of m_PosNr. Example at level 3
                // with parent "01.02": "01", then "01.02", then "01.02.<cLevel>".
                cFromToken = this.oOzCalc.GetOzToken(cParentNr, nLoop);
                if (nLoop > 1)
                {
                    oChild.o_PosNr = oChild.m_PosNr + "." + cFromToken;
                }
                else
                {
                    oChild.o_PosNr = cFromToken;
                }
            }

            // At level 1 the loop above does nothing and the number is the level token alone.
            if (nEbene > 1)
            {
                oChild.o_PosNr = oChild.m_PosNr + "." + cLevel;
            }
            else
            {
                oChild.o_PosNr = cLevel;
            }
            return;
        }


        /// <summary>
        /// Renumbers all numbered children of oRec, and recursively their subtrees.
        /// </summary>
        public void RenumberChilds(object oRec)
        {
            IBelPos private_oRec = oRec != null ? (IBelPos)new CBelPos(((IsaRecord)oRec).innerRecord) : null;
            this.private_RenumberChilds(private_oRec);
        }

        private void private_RenumberChilds(IBelPos oRec)
        {
            bool bFromParent;
            string cParentItemNr;
            string cItemNr;
            IBelPos oChild;
            int nEbene;

            // The first child is numbered from the parent's number and each later one from the
            // previously numbered sibling.
            oChild = this.GetFirstChild(oRec);

            this.WaitCount++;

            cParentItemNr = "";
            bFromParent = true;
            nEbene = oRec.m_Ebene + 1;
            // cItemNr is the parent's number that NextPosNr uses for the first child.
            cItemNr = this.IIF((nEbene > 0), oRec.m_PosNr, "");

            while (!this.SYSTEM.IsEmpty(oChild))
            {
                // Titles, packages, services, accessories and the SUSP type are always numbered,
                // and other record types only when they already carry a number. Skipped records do
                // not advance the counter.
                if (oChild.m_SatzArt == BSA_TITEL
                    || oChild.m_SatzArt == BSA_PAKET
                    || oChild.m_SatzArt == BSA_LSTG
                    || oChild.m_SatzArt == BSA_ZUBEHOER
                    || oChild.m_SatzArt == BSA_SUSP
                    || oChild.m_PosNr != "")
                {
                    string cOld;
                    cOld = oChild.m_PosNr;
                    this.NextPosNr(oChild, nEbene, cParentItemNr, cItemNr, bFromParent);

                    // Only a changed number triggers the GAEB OZ recomputation and a save, which
                    // keeps unchanged records from being written.
                    if (cOld != oChild.m_PosNr)
                    {
                        oChild.o_GAEBxOZ = this.CalcGaebOzR(oChild);
                        oChild.o_Saved = false;
                        oChild.Update();
                    }

                    // Recursion through the public wrapper runs even when the number did not
                    // change, so deeper levels are rechecked every time.
                    this.RenumberChilds(oChild);

                    // erstes Child stammt vom parent => Nr. aufrutschen, danach immer vom PrevSibling
                    bFromParent = false;
                    cParentItemNr = oChild.m_PosNr;
                }
                oChild = this.GetNextSibling(oChild);
            }
            this.WaitCount--;
        }

        /// <summary>
        /// Like private_RenumberChilds, but it starts at the sibling after oFrom and uses oFrom's
        /// number as predecessor, so oFrom and everything before it keep their numbers.
        /// </summary>
        private void RenumberFrom(IBelPos oFrom, IBelPos oRec)
        {
            string cParentItemNr;
            string cItemNr;
            IBelPos oChild;
            int nEbene;

            this.WaitCount++;

            // oRec is the parent whose level and number define nEbene and the inherited upper
            // levels.
            nEbene = oRec.m_Ebene + 1;
            cItemNr = this.IIF((nEbene > 0), oRec.m_PosNr, "");
            cParentItemNr = oFrom.m_PosNr;
            oChild = this.GetNextSibling(oFrom);


            while (!this.SYSTEM.IsEmpty(oChild))
            {
                if (oChild.m_SatzArt == BSA_TITEL
                    || oChild.m_SatzArt == BSA_PAKET
                    || oChild.m_SatzArt == BSA_LSTG
                    || oChild.m_SatzArt == BSA_ZUBEHOER
                    || oChild.m_SatzArt == BSA_SUSP
                    || oChild.m_PosNr != "")
                {
                    string cOld;
                    cOld = oChild.m_PosNr;
                    // bFromParent is always false here because every child has a numbered
                    // predecessor, beginning with oFrom.
                    this.NextPosNr(oChild, nEbene, cParentItemNr, cItemNr, false);

                    if (cOld != oChild.m_PosNr)
                    {
                        oChild.o_GAEBxOZ = this.CalcGaebOzR(oChild);
                        oChild.o_Saved = false;
                        oChild.Update();
                    }

                    this.RenumberChilds(oChild);
                    cParentItemNr = oChild.m_PosNr;
                }
                oChild = this.GetNextSibling(oChild);
            }
            this.WaitCount--;
        }

        public void GenAutoPosNr(object oRec)
        {
            IBelPos private_oRec = oRec != null ? (IBelPos)new CBelPos(((IsaRecord)oRec).innerRecord) : null;
            this.private_GenAutoPosNr(private_oRec);
        }

        /// <summary>
        /// Automatic numbering is done only when the header's FREMDPROJ flag is off.
        /// </summary>
        private void private_GenAutoPosNr(IBelPos oRec)
        {
            if (!this.mVorlauf.m_FREMDPROJ)
            {
                this.DoGenAutoPosNr(oRec);
            }
        }

        /// <summary>
        /// Renumbers from the nearest numbered earlier sibling of oRec, or all children of its
        /// parent when there is none. A record without a parent is left alone.
        /// </summary>
        private void DoGenAutoPosNr(IBelPos oRec)
        {
            IBelPos oParent;
            IBelPos oNewFrom;

            oParent = this.GetParent(oRec);
            oNewFrom = this.GetPrevSibling(oRec);
            if (!this.SYSTEM.IsEmpty(oParent))
            {
                // The search walks backwards and skips unnumbered siblings, so renumbering starts
                // at the latest position whose number can serve as a base.
                while (!this.SYSTEM.IsEmpty(oNewFrom))
                {
                    if (oNewFrom.m_PosNr != "")
                    {
                        this.RenumberFrom(oNewFrom, oParent);
                        // The renumbering writes through other record instances, so oRec is
                        // refreshed before returning.
                        oRec.Refresh();
                        return;
                    }
                    oNewFrom = this.GetPrevSibling(oNewFrom);
                }
                this.RenumberChilds(oParent);
                oRec.Refresh();
            }
            return;
        }

        /// <summary>
        /// Returns dValue as a percentage of dBasis, e.g. (20, 80) gives 25, and returns 0 for a
        /// zero basis.
        /// </summary>
        public double CalcPercent(double dValue, double dBasis)
        {
            double CalcPercentRet = default;
            this.WaitCount++;

            if (dBasis != 0)
            {
                CalcPercentRet = 100 * dValue / dBasis;
            }
            else
            {
                CalcPercentRet = 0;
            }

            this.WaitCount--;
            return CalcPercentRet;
        }

        public bool ValidateMarked(object rData, object mNewText)
        {
            IBelPos private_rData = rData != null ? (IBelPos)new CBelPos(((IsaRecord)rData).innerRecord) : null;
            return this.private_ValidateMarked(private_rData, mNewText);
        }

        /// <summary>
        /// Any non-zero value marks the record, its whole subtree and its unmarked ancestors, and
        /// zero unmarks the record and its subtree. The result is always true.
        /// </summary>
        private bool private_ValidateMarked(IBelPos rData, object mNewText)
        {
            if (SYSTEM.CastLong(mNewText) != 0)
            {
                this.DoMarkedTrue(rData);
            }
            else
            {
                this.DoMarkedFalse(rData);
            }
            return true;
        }

        private void DoMarkedTrue(IBelPos rData)
        {
            this.DoMarkedTrueEx(rData, true);
        }

        /// <summary>
        /// Marks rData, optionally its whole subtree, and then walks up the ancestors.
        /// </summary>
        private void DoMarkedTrueEx(IBelPos rData, bool bWithChilds)
        {
            IBelPos oChild;

            // rData is marked before its children, so each child's own upward walk stops at once
            // on rData.
            if (!rData.m_Marked)
            {
                rData.o_Marked = true;
                rData.o_Saved = false;
                rData.Update();
            }

            if (bWithChilds)
            {
                oChild = GetFirstChild(rData);
                if (!this.SYSTEM.IsEmpty(oChild))
                {
                    this.WaitCount += 1;
                    while (!this.SYSTEM.IsEmpty(oChild))
                    {
                        DoMarkedTrue(oChild);
                        oChild = GetNextSibling(oChild);
                    };

                    this.WaitCount -= 1;
                }
            }

            // The upward walk stops at the first ancestor that is already marked, and ancestors
            // above that one are left as they are.
            oChild = GetParent(rData);
            while (!this.SYSTEM.IsEmpty(oChild))
            {
                if (!oChild.m_Marked)
                {
                    oChild.o_Marked = true;
                    oChild.o_Saved = false;
                    oChild.Update();
                    oChild = GetParent(oChild);
                }
                else
                {
                    oChild = null;
                }
            }
        }

        /// <summary>
        /// Unmarks rData and recurses only into marked children, because unmarked branches need no
        /// change. Ancestors keep their mark.
        /// </summary>
        private void DoMarkedFalse(IBelPos rData)
        {
            IBelPos oChild;
            oChild = this.GetFirstChild(rData);

            if (!this.SYSTEM.IsEmpty(oChild))
            {
                this.WaitCount += 1;

                while (!this.SYSTEM.IsEmpty(oChild))
                {
                    if (oChild.m_Marked)
                    {
                        this.DoMarkedFalse(oChild);
                    }
                    oChild = this.GetNextSibling(oChild);
                }
                this.WaitCount -= 1;
            }

            // rData is written and updated even when it was already unmarked.
            rData.o_Marked = false;
            rData.o_Saved = false;
            rData.Update();
        }

        public void ValidPosFremd(object rData, object mNewText)
        {
            IBelPos private_rData = rData != null ? (IBelPos)new CBelPos(((IsaRecord)rData).innerRecord) : null;
            this.private_ValidPosFremd(private_rData, mNewText);
        }

        /// <summary>
        /// Reacts only to a change of the third-party flag. When it changes, the matching header
        /// markups are applied and the prices are recomputed up the tree, and an unchanged flag
        /// just stores the value.
        /// </summary>
        private void private_ValidPosFremd(IBelPos rData, object mNewText)
        {
            bool bOldFremd;
            // The old value has to be read before the new one is stored, because the transition
            // direction decides what to do.
            bOldFremd = rData.m_Fremd;

            rData.o_Fremd = mNewText;

            // Leaving third-party mode unfixes the position and restores the header's separate
            // labour and material markups.
            if (bOldFremd && !rData.m_Fremd)
            {
                rData.o_Saved = false;
                rData.o_Fixed = false;
                rData.o_AufLohn = this.mVorlauf.m_AUFLOHN;
                rData.o_AufMat = this.mVorlauf.m_AUFMAT;
                rData.Update();
                this.CalcPositionWithParents(rData);
            }

            else if (!bOldFremd && rData.m_Fremd)
            {
                // Entering third-party mode fixes the position and uses the single AUFFREMD markup
                // for both parts.
                rData.o_Saved = false;
                rData.o_Fixed = true;
                rData.o_AufLohn = this.mVorlauf.m_AUFFREMD;
                rData.o_AufMat = this.mVorlauf.m_AUFFREMD;
                rData.Update();
                this.CalcPositionWithParents(rData);
            }
            return;
        }

        public bool ValidPosKGruppe(object rData, int mNewText)
        {
            IBelPos private_rData = rData != null ? (IBelPos)new CBelPos(((IsaRecord)rData).innerRecord) : null;
            return this.private_ValidPosKGruppe(private_rData, mNewText);
        }

        /// <summary>
        /// Both the markup and the recalculation switch come from the same field
        /// mKGruppenAufschlag.
        /// </summary>
        private bool private_ValidPosKGruppe(IBelPos rData, int mNewText)
        {
            return this.ValidPosKGruppeEx(rData, mNewText, this.mKGruppenAufschlag, this.mKGruppenAufschlag);
        }

        public bool ValidPosKGruppeEx(object rData, int mNewText, bool fSetAufschlag, bool fCalcIt)
        {
            IBelPos private_rData = rData != null ? (IBelPos)new CBelPos(((IsaRecord)rData).innerRecord) : null;
            return this.private_ValidPosKGruppeEx(private_rData, mNewText, fSetAufschlag, fCalcIt);
        }

        /// <summary>
        /// Stores the group number and, if asked, copies markups from the group table. It always
        /// saves and returns true.
        /// </summary>
        private bool private_ValidPosKGruppeEx(IBelPos rData, int mNewText, bool fSetAufschlag, bool fCalcIt)
        {
            IKalkulationsgruppen oGru;
            IBelKalkGruppen rKGru;

            rData.o_KGruppe = mNewText;
            // Group 0 or fSetAufschlag = false leaves the markups unchanged.
            if (fSetAufschlag && rData.m_KGruppe > 0)
            {
                // bBelKGruppen chooses between the document's own group copy and the general group
                // table.
                if (this.bBelKGruppen)
                {
                    rKGru = this.Create_BelKalkGruppen();
                    // The key is the document key followed by the group number formatted to two
                    // places. When no group is found, the markups stay unchanged.
                    if (rKGru.FindFirst(this.mBelegKey + this.SYSTEM.FormatLong(rData.m_KGruppe, 2), 20))
                    {
                        if (rData.m_Fremd)
                        {
                            rData.o_AufMat = rKGru.m_VhFremd;
                            rData.o_AufLohn = rKGru.m_VhFremd;
                        }
                        else
                        {
                            // Only this document-specific branch also copies Faktor1.
                            rData.o_AufMat = rKGru.m_VhMat;
                            rData.o_AufLohn = rKGru.m_VhLohn;

                            rData.o_Faktor1 = rKGru.m_Faktor1;
                        }
                        // A mean wage above 0.01 is taken over with OldMLohn set, for third-party
                        // and own positions alike. Smaller values leave the record's mean wage
                        // alone.
                        if (rKGru.m_MLohnH > 0.01)
                        {
                            rData.o_OldMLohn = true;
                            rData.o_MittelLohn = rKGru.m_MLohnH;
                        }
                    }
                }
                else
                {
                    // The general table is searched by the two-place group number alone, and no
                    // factor or mean wage is copied from it.
                    oGru = this.Create_Kalkulationsgruppen();
                    if (oGru.FindFirst(this.SYSTEM.FormatLong(rData.m_KGruppe, 2), 2))
                    {
                        if (rData.m_Fremd)
                        {
                            rData.o_AufMat = oGru.m_VhFremd;
                            rData.o_AufLohn = oGru.m_VhFremd;
                        }
                        else
                        {
                            rData.o_AufMat = oGru.m_VhMat;
                            rData.o_AufLohn = oGru.m_VhLohn;
                        }
                    }
                }
            };

            rData.o_Saved = false;
            rData.Update();
            // The recalculation is optional so that callers can set many groups first and
            // calculate afterwards.
            if (fCalcIt)
            {
                this.CalcPositionWithParents(rData);
            }
            return true;
        }

        public void NachtragMarkieren(object oRec, int nNT)
        {
            IBelPos private_oRec = oRec != null ? (IBelPos)new CBelPos(((IsaRecord)oRec).innerRecord) : null;
            this.private_NachtragMarkieren(private_oRec, nNT);
        }

        /// <summary>
        /// When anything below oRec got marked, every ancestor of oRec is marked too, without
        /// stopping early.
        /// </summary>
        private void private_NachtragMarkieren(IBelPos oRec, int nNT)
        {
            if (this.DoNachtragMarkieren(oRec, nNT))
            {
                IBelPos oNew;
                oNew = this.GetParent(oRec);
                while (!this.SYSTEM.IsEmpty(oNew))
                {
                    oNew.o_Marked = true;
                    oNew.o_Saved = false;
                    oNew.Update();
                    oNew = this.GetParent(oNew);
                }
            }
        }

        /// <summary>
        /// Marks packages and services whose supplement number equals nNT together with their
        /// subtrees. Containers are marked when any child is.
        /// </summary>
        private bool DoNachtragMarkieren(IBelPos oRec, int nNT)
        {
            IBelPos oChild;

            // Only packages and services are compared, and a mismatch leaves them as they are.
            if (oRec.m_SatzArt == BSA_PAKET || oRec.m_SatzArt == BSA_LSTG)
            {
                if (oRec.m_Nachtrag == nNT)
                {
                    oRec.o_Marked = true;
                    oRec.o_Saved = false;
                    oRec.Update();
                    this.NTChildsMarkieren(oRec);
                }
            }

            // Only the root and titles are searched deeper here, so a package is not searched for
            // matching children.
            if (oRec.m_SatzArt == BSA_LVROOT || oRec.m_SatzArt == BSA_TITEL)
            {
                oChild = this.GetFirstChild(oRec);
                while (!this.SYSTEM.IsEmpty(oChild))
                {
                    if (this.DoNachtragMarkieren(oChild, nNT))
                    {
                        oRec.o_Marked = true;
                        oRec.o_Saved = false;
                        oRec.Update();
                    }
                    oChild = this.GetNextSibling(oChild);
                }
            }
            // The current mark is returned, so a record that was already marked before the call
            // also counts as a hit for its parent.
            return oRec.m_Marked;
        }

        /// <summary>
        /// Marks every descendant of oRec unconditionally, depth first.
        /// </summary>
        private void NTChildsMarkieren(IBelPos oRec)
        {
            IBelPos oChild;

            oChild = this.GetFirstChild(oRec);
            while (!this.SYSTEM.IsEmpty(oChild))
            {
                oChild.o_Marked = true;
                oChild.o_Saved = false;
                oChild.Update();
                this.NTChildsMarkieren(oChild);
                oChild = this.GetNextSibling(oChild);
            }
        }

        /// <summary>
        /// Returns the "Cu" weight of the position as text with two decimals, or an empty string
        /// when the weight is zero or negative.
        /// </summary>
        private string CalcDispCuGewicht(IBelPos rPos)
        {
            double dValue;

            dValue = rPos.m_CuGewicht;
            if (dValue <= 0)
            {
                return "";
            }

            // Types 6, 7 and 8 multiply by quantity and effort, with 7 and 8 divided by 100.
            // Example for type 7: 2 × 10 × 1.5 / 100 = 0.3. Other types show the stored weight.
            switch (rPos.m_SatzArt)
            {
                case 6:
                    {
                        dValue = dValue * rPos.m_Menge * rPos.m_Aufwand;
                        break;
                    }

                case 7:
                    {
                        dValue = dValue * rPos.m_Menge * rPos.m_Aufwand / 100;
                        break;
                    }

                case 8:
                    {
                        dValue = dValue * rPos.m_Menge * rPos.m_Aufwand / 100;
                        break;
                    }
            };

            return this.oBPHandler.FormatNumeric(dValue, 2);
        }

        public void KalkGruppeMarkieren(object oRec, int nKG)
        {
            IBelPos private_oRec = oRec != null ? (IBelPos)new CBelPos(((IsaRecord)oRec).innerRecord) : null;
            this.private_KalkGruppeMarkieren(private_oRec, nKG);
        }

        /// <summary>
        /// Same upward propagation as private_NachtragMarkieren, for the calculation group search.
        /// </summary>
        private void private_KalkGruppeMarkieren(IBelPos oRec, int nKG)
        {
            if (this.DoKalkGruppeMarkieren(oRec, nKG))
            {
                IBelPos oNew;
                oNew = this.GetParent(oRec);

                while (!this.SYSTEM.IsEmpty(oNew))
                {
                    oNew.o_Marked = true;
                    oNew.o_Saved = false;
                    oNew.Update();
                    oNew = this.GetParent(oNew);
                }
            }
        }

        /// <summary>
        /// Marks packages and services of group nKG with their subtrees and marks containers that
        /// hold a hit.
        /// </summary>
        private bool DoKalkGruppeMarkieren(IBelPos oRec, int nKG)
        {
            IBelPos oChild;

            if (oRec.m_SatzArt == BSA_PAKET || oRec.m_SatzArt == BSA_LSTG)
            {
                if (oRec.m_KGruppe == nKG)
                {
                    oRec.o_Marked = true;
                    oRec.o_Saved = false;
                    oRec.Update();
                    this.KGChildsMarkieren(oRec);
                }
            }

            // Unlike the supplement search, packages are searched too, so a non-matching package
            // can still hold matching services.
            if (oRec.m_SatzArt == BSA_LVROOT || oRec.m_SatzArt == BSA_TITEL || oRec.m_SatzArt == BSA_PAKET)
            {
                oChild = this.GetFirstChild(oRec);
                while (!this.SYSTEM.IsEmpty(oChild))
                {
                    if (this.DoKalkGruppeMarkieren(oChild, nKG))
                    {
                        oRec.o_Marked = true;
                        oRec.o_Saved = false;
                        oRec.Update();
                    }
                    oChild = this.GetNextSibling(oChild);
                }
            }
            // Returns the current mark, so an earlier mark also propagates to the parent.
            return oRec.m_Marked;
        }

        private void KGChildsMarkieren(IBelPos oRec)
        {
            IBelPos oChild;
            oChild = this.GetFirstChild(oRec);

            while (!this.SYSTEM.IsEmpty(oChild))
            {
                oChild.o_Marked = true;
                oChild.o_Saved = false;
                oChild.Update();
                this.KGChildsMarkieren(oChild);
                oChild = this.GetNextSibling(oChild);
            }
        }

        public void MarkiereVonBis(object rVon, object rBis)
        {
            IBelPos private_rVon = rVon != null ? (IBelPos)new CBelPos(((IsaRecord)rVon).innerRecord) : null;
            IBelPos private_rBis = rBis != null ? (IBelPos)new CBelPos(((IsaRecord)rBis).innerRecord) : null;
            this.private_MarkiereVonBis(private_rVon, private_rBis);
        }

        /// <summary>
        /// Marks every unmarked package or service between rVon and rBis in record order, including
        /// their subtrees and ancestors.
        /// </summary>
        private void private_MarkiereVonBis(IBelPos rVon, IBelPos rBis)
        {
            IBelPos recMark;

            this.WaitCount += 1;

            // A separate instance is used for the walk, so the cursor of rVon is not moved.
            recMark = rVon.CreateNewInstance();

            // The walk starts at rVon's record number and follows key 0.
            recMark.SeekTo(rVon.Recno);
            recMark.CurrentKey = 0;

            // It stops when the record no longer belongs to the document or its running number
            // sorts after rBis's; the running numbers are compared as strings.
            while (this.GehoertZuBelegPamXX(recMark) && this.StringCompare(recMark.m_LfdNr, rBis.m_LfdNr) <= 0)
            {
                if (recMark.m_SatzArt == BSA_PAKET || recMark.m_SatzArt == BSA_LSTG)
                {
                    if (!recMark.m_Marked)
                    {
                        this.DoMarkedTrue(recMark);
                    }
                }
                recMark.GoNext();
            };

            this.WaitCount -= 1;
        }

        /// <summary>
        /// Marks every record of the document that passes the current record filter.
        /// </summary>
        public void MarkiereGefilterte()
        {
            this.WaitCount += 1;
            IBelPos recMark;
            recMark = this.recTree.CreateNewInstance();
            recMark.CurrentKey = 0;
            // Positioned at the first record of the document, and the loop below ends at the first
            // record that no longer belongs to it.
            recMark.FindFirst(this.mBelegKey, 18);
            while (this.GehoertZuBelegPamXX(recMark))
            {
                if (this.CalcRecordFilter(recMark))
                {
                    // Only the record and its ancestors are marked, and children stay unmarked
                    // unless they pass the filter themselves.
                    this.DoMarkedTrueEx(recMark, false);
                }
                recMark.GoNext();
            }
            this.WaitCount -= 1;
        }

        public bool TestZZInfo(object oRec)
        {
            IBelPos private_oRec = oRec != null ? (IBelPos)new CBelPos(((IsaRecord)oRec).innerRecord) : null;
            return this.private_TestZZInfo(private_oRec);
        }

        /// <summary>
        /// True when the position is an alternative or belongs to a group (ZZGrpNr above 0).
        /// </summary>
        private bool private_TestZZInfo(IBelPos oRec)
        {
            if (oRec.m_Alternativ)
                return true;
            if (oRec.m_ZZGrpNr > 0)
                return true;
            return false;
        }

        public void OnValidateZZGrpNr(object rData, object mNewText)
        {
            IBelPos private_rData = rData != null ? (IBelPos)new CBelPos(((IsaRecord)rData).innerRecord) : null;
            this.private_OnValidateZZGrpNr(private_rData, mNewText);
        }

        private void private_OnValidateZZGrpNr(IBelPos rData, object mNewText)
        {
            rData.o_ZZGrpNr = mNewText;
            rData.o_Saved = false;
            rData.Update();
        }

        public void OnValidateZZLfdNr(object rData, object mNewText)
        {
            IBelPos private_rData = rData != null ? (IBelPos)new CBelPos(((IsaRecord)rData).innerRecord) : null;
            this.private_OnValidateZZLfdNr(private_rData, mNewText);
        }

        /// <summary>
        /// Only alternatives may carry a running number, and only 1 to 9. Example: 3 on an
        /// alternative is stored, while 12, or any value on a non-alternative, stores 0.
        /// </summary>
        private void private_OnValidateZZLfdNr(IBelPos rData, object mNewText)
        {
            int nNew;
            nNew = SYSTEM.CastLong(mNewText);
            if (rData.m_Alternativ && nNew > 0 && nNew < 10)
            {
                rData.o_ZZLfdNr = nNew;
                rData.o_Saved = false;
                rData.Update();
            }
            else
            {
                rData.o_ZZLfdNr = 0;
                rData.o_Saved = false;
                rData.Update();
            }
        }

        public bool GetEk2JN(object rData)
        {
            IBelPos private_rData = rData != null ? (IBelPos)new CBelPos(((IsaRecord)rData).innerRecord) : null;
            return this.private_GetEk2JN(private_rData);
        }

        /// <summary>
        /// Ek2JN is kept in bit 0 of m_Flags.
        /// </summary>
        private bool private_GetEk2JN(IBelPos rData)
        {
            return this.SYSTEM.bTstBit(rData.m_Flags, 0);
        }

        public void SetEk2JN(object rData, bool bSet)
        {
            IBelPos private_rData = rData != null ? (IBelPos)new CBelPos(((IsaRecord)rData).innerRecord) : null;
            this.private_SetEk2JN(private_rData, bSet);
        }

        /// <summary>
        /// Sets or clears bit 0 and marks the record unsaved; unlike most setters here it does not
        /// call Update(), which is left to the caller.
        /// </summary>
        private void private_SetEk2JN(IBelPos rData, bool bSet)
        {
            rData.o_Flags = this.SYSTEM.bSetBit(rData.m_Flags, 0, bSet);
            rData.o_Saved = false;
        }

        public bool GetCalcDimSum(object rData)
        {
            IBelPos private_rData = rData != null ? (IBelPos)new CBelPos(((IsaRecord)rData).innerRecord) : null;
            return this.private_GetCalcDimSum(private_rData);
        }

        /// <summary>
        /// CalcDimSum is kept in bit 4 of m_Flags.
        /// </summary>
        private bool private_GetCalcDimSum(IBelPos rData)
        {
            return this.SYSTEM.bTstBit(rData.m_Flags, 4);
        }

        public void SetCalcDimSum(object rData, bool bSet)
        {
            IBelPos private_rData = rData != null ? (IBelPos)new CBelPos(((IsaRecord)rData).innerRecord) : null;
            this.private_SetCalcDimSum(private_rData, bSet);
        }

        /// <summary>
        /// Sets or clears bit 4 and marks the record unsaved without calling Update().
        /// </summary>
        private void private_SetCalcDimSum(IBelPos rData, bool bSet)
        {
            rData.o_Flags = this.SYSTEM.bSetBit(rData.m_Flags, 4, bSet);
            rData.o_Saved = false;
        }

        /// <summary>
        /// Picks the number shown to the outside from one of nine header fields by m_NoSelect. Any
        /// other value gives an empty string, and the result is trimmed on both sides.
        /// </summary>
        public string CalcPublicDocNo()
        {
            string cPublicDocNo;
            cPublicDocNo = "";
            switch (mVorlaufEx.m_NoSelect)
            {
                case 0:
                    cPublicDocNo = mVorlauf.m_BELEGNR;
                    break;
                case 1:
                    cPublicDocNo = mVorlaufEx.m_NavDocNo;
                    break;
                case 2:
                    cPublicDocNo = mVorlaufEx.m_NavDocNo2;
                    break;
                case 3:
                    cPublicDocNo = mVorlaufEx.m_NavDocNo3;
                    break;
                case 4:
                    cPublicDocNo = mVorlaufEx.m_Additional;
                    break;
                case 5:
                    cPublicDocNo = mVorlaufEx.m_Revision;
                    break;
                case 6:
                    cPublicDocNo = mVorlauf.m_VORHABEN;
                    break;
                case 7:
                    cPublicDocNo = mVorlaufEx.m_GaebDvNr;
                    break;
                case 8:
                    cPublicDocNo = mVorlaufEx.m_GaebVergNr;
                    break;
            }
            return CVbsBase.RTrim(CVbsBase.LTrim(cPublicDocNo));
        }

        /// <summary>
        /// Returns the labour-to-material ratio text. Type 7 uses the service form; types 1, 4 and
        /// 6 use the sum form; an empty record or another type gives "".
        /// </summary>
        private string GetLohnLink(IBelPos rData)
        {
            string GetLohnLinkRet = default;
            if (SYSTEM.IsEmpty(rData))
            {
                GetLohnLinkRet = "";
                return GetLohnLinkRet;
            }
            switch (rData.m_SatzArt)
            {
                case 7:
                    GetLohnLinkRet = this.GetLohnLinkLeistung(rData);
                    break;
                case 1:
                    GetLohnLinkRet = this.GetLohnLinkSumme(rData);
                    break;
                case 4:
                    GetLohnLinkRet = this.GetLohnLinkSumme(rData);
                    break;
                case 6:
                    GetLohnLinkRet = this.GetLohnLinkSumme(rData);
                    break;
                default:
                    GetLohnLinkRet = "";
                    break;
            }
            return GetLohnLinkRet;
        }

        /// <summary>
        /// Labour sale price as a percentage of material sale price, e.g. 30 over 60 gives 50 with
        /// two decimals. Both parts must exist and be non-zero, otherwise the result is "".
        /// </summary>
        private string GetLohnLinkSumme(IBelPos rData)
        {
            string GetLohnLinkSummeRet = default;
            GetLohnLinkSummeRet = "";
            if (rData.m_LohnJN && rData.m_MatJN && rData.m_VkLohn != 0 && rData.m_VkMat != 0)
            {
                // FormatDouble pads to width 14, so the result is left-trimmed.
                GetLohnLinkSummeRet = CVbsBase.LTrim(this.SYSTEM.FormatDouble(rData.m_VkLohn / rData.m_VkMat * 100.0d, 14, 2));
            }
            return GetLohnLinkSummeRet;
        }

        /// <summary>
        /// Relates the labour sale price to the material sale price per unit derived from purchase
        /// price and markup. It returns "-/-" when this cannot be computed.
        /// </summary>
        private string GetLohnLinkLeistung(IBelPos rData)
        {
            string GetLohnLinkLeistungRet = default;
            double dMatEk;
            GetLohnLinkLeistungRet = "-/-";
            if (rData.m_LohnJN && rData.m_MatJN && rData.m_VkLohn != 0)
            {
                // The material purchase price is first brought to one unit by dividing by the
                // price unit.
                dMatEk = rData.m_EkMat / SYSTEM.CastDouble(this.CalcFieldX(rData, "PreisJe", false));
                // The markup is then applied and the value rounded commercially. Example: EkMat
                // 200, PreisJe 100, AufMat 25 gives 2 × 1.25 = 2.5, and VkLohn 5 then yields 200.
                dMatEk = this.SYSTEM.RoundKfm(dMatEk * (1 + rData.m_AufMat / 100), 2);
                // A zero material price would make the ratio meaningless, so "-/-" is kept.
                if (dMatEk != 0)
                {
                    GetLohnLinkLeistungRet = CVbsBase.LTrim(this.SYSTEM.FormatDouble(rData.m_VkLohn / dMatEk * 100.0d, 14, 2));
                }
            }
            return GetLohnLinkLeistungRet;
        }
    }
}
