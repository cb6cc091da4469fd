/*
 * Applies edits made on one position to a tree of positions and spreads the changes downward, and
 * builds a payment QR code for the document total. Edits to a group position are spread to its
 * children: the code walks them with GetFirstChild/GetNextSibling and recurses into nested groups.
 * Each changed leaf ends with o_Saved = false and Update(). The value changes come as a factor
 * (new over old), a copied markup or mean wage, or a recomputed labor time. WaitCount is raised
 * before each such walk and lowered on every exit from it. The public methods wrap an IsaRecord's
 * innerRecord in a CBelPos before calling the private version.
 */
using craftsMgt.Database;
using craftsBase.Modules;
using craftsMgt;
using saPdfLib;
using saRecordLib;
using craftsReport;
using System.Xml.XPath;


namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        
        /// <summary>
        /// Treats mNewText as labor sale value in percent of the material sale value per PreisJe
        /// unit and back-computes labor cost and time. It returns false and changes nothing unless
        /// the position is BSA_LSTG with m_MatJN set, m_AufLohn &gt;= 0 and a non-zero
        /// m_MittelLohn. Example: EkMat 80, PreisJe 1, AufMat 25 gives factor 100; new 30 gives
        /// labor sale 30; with AufLohn 20 the labor cost becomes 25.
        /// </summary>
        private bool ValidLohnLinkLeistung(IBelPos rData, object mNewText)
        {
            double dNew = 0;
            double dLoText = 0;
            double dMaText = 0;
            double dMaSum = 0;
            double dFaktor = 0;
            dNew = SYSTEM.CastDouble(mNewText);
            if (rData.m_MatJN == false || rData.m_SatzArt != BSA_LSTG)
            {
                return false;
            }
            if (rData.m_AufLohn < 0 || rData.m_MittelLohn == 0) {
                return false;
            }
            // Material sale price per PreisJe unit, including the material markup, rounded to two
            // places.
            dFaktor = rData.m_EkMat / SYSTEM.CastDouble(CalcFieldX(rData, "PreisJe"));
            dFaktor = SYSTEM.RoundKfm(dFaktor * (1 + rData.m_AufMat / 100), 2);
            if (dFaktor == 0) {
                return false;
            }
            // A percentage with the opposite sign to the material price is rejected, so labor and
            // material never get opposite signs this way.
            if (dNew < 0 && dFaktor > 0)
            {
                return false;
            }
            if (dNew > 0 && dFaktor < 0)
            {
                return false;
            }
            dLoText = SYSTEM.RoundKfm((dNew * dFaktor) / 100, 2);
            // Removes the labor markup to get the labor cost from the labor sale value.
            dMaText = dLoText / (1 + rData.m_AufLohn / 100);
            // With m_OldMLohn the mean wage is divided by 60; the same switch is used wherever
            // EkLohn is derived from Zeit.
            dMaSum = IIF(rData.m_OldMLohn, rData.m_MittelLohn / 60, rData.m_MittelLohn);
            rData.o_EkLohn = SYSTEM.RoundKfm(dMaText, 2);
            // The time is the labor cost divided by the mean wage chosen above, rounded to two
            // places.
            rData.o_Zeit = SYSTEM.RoundKfm(rData.m_EkLohn / dMaSum, 2);
            // Only when a time results is labor switched on and the labor sale value fixed via
            // o_Vk2Lohn.
            if (rData.m_Zeit != 0)
            {
                rData.o_LohnJN = true;
                rData.o_Vk2Lohn = dLoText;
            }
            // Recalculates this position and its parents so group totals reflect the new labor
            // values.
            CalcPositionWithParentsEx(rData, rData.m_LohnJN);
            return true;
        }
        /// <summary>
        /// Gives the "AL" surcharge as a percentage of the material sale value: "" for empty or
        /// non-BSA_LSTG positions, "-/-" when that value is not positive or no "AL" record exists.
        /// Example: line price 5, PreisJe 1, Gebinde 1, material sale value 50 gives "10.00".
        /// </summary>
        private string GetAlLink(IBelPos rData)
        {
            string result = "";
            double dSum1 = 0;
            double dSum2 = 0;
            double dPrJe = 0;
            result = "";
            if (!SYSTEM.IsEmpty(rData) && rData.m_SatzArt == BSA_LSTG)
            {
                result = "-/-";
                dSum1 = SYSTEM.RoundKfm(rData.m_EkMat * (1 + rData.m_AufMat / 100), 2);
                if (dSum1 > 0)
                {
                    // Resets the record's current key before the FindFirst lookup by document key,
                    // RefKey and "AL".
                    mRecNe.CurrentKey = 0;
                    if (mRecNe.FindFirst(mBelegKey + rData.m_RefKey + "AL", 26))
                    {
                        dPrJe = SYSTEM.CastDouble(CalcFieldX(rData, "PreisJe"));
                        // A positive Gebinde turns the line price into a price per Gebinde, scaled
                        // to PreisJe; otherwise the line price is scaled by PreisJe directly.
                        if (mRecNe.m_Gebinde > 0)
                        {
                            dSum2 = NeZeilenPreis(mRecNe) * (dPrJe / mRecNe.m_Gebinde);
                        }
                        else
                        {
                            dSum2 = NeZeilenPreis(mRecNe) * dPrJe;
                        }
                        result = LTrim(SYSTEM.FormatDouble((dSum2 / dSum1) * 100, 14, 2));
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Reverses GetAlLink: it stores a percentage of the material sale value as the "AL"
        /// record, creating that record first if it is missing. It returns false for non-BSA_LSTG
        /// positions or a material sale value that is not positive.
        /// </summary>
        private bool ValidAlLinkLeistung(IBelPos rData, object mNewText)
        {
            double dNew = 0;
            double dSum1 = 0;
            double dPrJe = 0;
            if (rData.m_SatzArt != BSA_LSTG) {
                return false;
            }
            dNew = SYSTEM.CastDouble(mNewText);
            dSum1 = SYSTEM.RoundKfm(rData.m_EkMat * (1 + rData.m_AufMat / 100), 2);
            if (dSum1 <= 0)
            {
                return false;
            }
            dPrJe = SYSTEM.CastDouble(CalcFieldX(rData, "PreisJe"));
            if (mRecNe.FindFirst(mBelegKey + rData.m_RefKey + "AL", 26) == false)
            {
                // A new "AL" record takes the position's project, document type, number and RefKey
                // so the later FindFirst key matches it.
                mRecNe.o_PrjNr = rData.m_PrjNr;
                mRecNe.o_BelArt = rData.m_BelArt;
                mRecNe.o_BelNr = rData.m_BelNr;
                mRecNe.o_RefKey = rData.m_RefKey;
                mRecNe.o_NeKz = "AL";
                mRecNe.Insert();
            }
            // The amount is kept in Gewicht. Gebinde is set to PreisJe, so GetAlLink's
            // PreisJe/Gebinde scaling becomes 1, and the price fields are set to neutral values.
            mRecNe.o_Gewicht = (dNew * dSum1) / 100;
            mRecNe.o_Gebinde = dPrJe;
            mRecNe.o_BasisPreis = 0;
            mRecNe.o_KgJeBasis = 1;
            mRecNe.o_TagesPreis = 1;
            mRecNe.Update();
            // Flags the position as having such a record and recalculates it with its parents,
            // passing m_MatJN.
            rData.o_NeFlag = true;
            CalcPositionWithParentsEx(rData, rData.m_MatJN);
            return true;
        }
        /// <summary>
        /// Leaf positions (BSA_ZUBEHOER, BSA_LSTG) store the weight scaled by 100 and are shown
        /// divided by 100. Group positions show the stored sum directly, and any other kind shows
        /// "".
        /// </summary>
        private string GetCuGewichtE(IBelPos rData)
        {
            if (rData.m_SatzArt == BSA_ZUBEHOER || rData.m_SatzArt == BSA_LSTG) {
                return LTrim(SYSTEM.FormatDouble(rData.m_CuGewicht / 100, 12, 2));
            }
            else if (rData.m_SatzArt == BSA_LVROOT || rData.m_SatzArt == BSA_TITEL || rData.m_SatzArt == BSA_PAKET) {
                return LTrim(SYSTEM.FormatDouble(rData.m_CuGewicht, 12, 2));
            }
            return "";
        }
        /// <summary>
        /// Same scaling rule as GetCuGewichtE, applied to m_AlGewicht.
        /// </summary>
        private string GetAlGewichtE(IBelPos rData)
        {
            if (rData.m_SatzArt == BSA_ZUBEHOER || rData.m_SatzArt == BSA_LSTG) {
                return LTrim(SYSTEM.FormatDouble(rData.m_AlGewicht / 100, 12, 2));
            }
            else if (rData.m_SatzArt == BSA_LVROOT || rData.m_SatzArt == BSA_TITEL || rData.m_SatzArt == BSA_PAKET) {
                return LTrim(SYSTEM.FormatDouble(rData.m_AlGewicht, 12, 2));
            }
            return "";
        }
        /// <summary>
        /// SatzArt 7 shows the material sale price per PreisJe unit, computed from EkMat and
        /// AufMat; SatzArt 4, 6 and 1 show m_VkMat; any other kind shows "".
        /// </summary>
        private string GetBasisVkM(IBelPos rData)
        {
            string result = "";
            double dVal = 0;
            switch (rData.m_SatzArt) {
                case 7 :
                    dVal = rData.m_EkMat * (1 + rData.m_AufMat / 100) / SYSTEM.CastDouble(CalcFieldX(rData, "PreisJe"));
                    result = LTrim(SYSTEM.FormatDouble(dVal, 12, 2));
                    break;
                case 4:
                    result = LTrim(SYSTEM.FormatDouble(rData.m_VkMat, 12, 2));
                    break;
                case 6:
                    result = LTrim(SYSTEM.FormatDouble(rData.m_VkMat, 12, 2));
                    break;
                case 1:
                    result = LTrim(SYSTEM.FormatDouble(rData.m_VkMat, 12, 2));
                    break;
                default :
                    result = "";
                    break;
            }
            return result;
        }
        /// <summary>
        /// A null rData is passed on as null; otherwise the record's innerRecord is wrapped in a
        /// new CBelPos.
        /// </summary>
        public void ValidateAufwand(object rData, object mNewText)
        {
            private_ValidateAufwand(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, mNewText);
        }
        private void private_ValidateAufwand(IBelPos rData, object mNewText)
        {
            double dNew = 0;
            dNew = SYSTEM.CastDouble(mNewText);
            // Only values from 0.0001 up to below 1000 are taken; anything else, including 0 or
            // unparsable text, is silently ignored.
            if (dNew >= 0.0001 && dNew < 1000) {
                rData.o_Aufwand = dNew;
                CalcPositionWithParents(rData);
            }
        }
        public void ValidateProdFaktor(object rData, object mNewText)
        {
            private_ValidateProdFaktor(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, mNewText);
        }
        /// <summary>
        /// The productivity factor is the reciprocal of Aufwand. Example: factor 4 stores Aufwand
        /// 0.25. Factors from 0.001 to 10000 pass the range check, and factors of 0 or below are
        /// ignored.
        /// </summary>
        private void private_ValidateProdFaktor(IBelPos rData, object mNewText)
        {
            double dNew = 0;
            dNew = SYSTEM.CastDouble(mNewText);
            if (dNew > 0)
            {
                dNew = 1 / dNew;
                if (dNew >= 0.0001 && dNew <= 1000)
                {
                    rData.o_Aufwand = dNew;
                    CalcPositionWithParents(rData);
                }
            }
        }
        /// <summary>
        /// Spreads a new labor sale value of a group over its non-NEP, unfixed children in
        /// proportion to their PosVkLohn. The old and new values must be non-zero, differ, and have
        /// the same sign.
        /// </summary>
        private void VerteileVkLohn(IBelPos rData, double dNew)
        {
            double dOld = 0;
            double dSum = 0;
            IBelPos rChild;
            double dDiff = 0;
            double dFaktor = 0;
            dOld = rData.m_VkLohn;
            dSum = 0;
            if (dOld == 0 || dNew == 0 || dOld == dNew || ((dOld < 0) && (dNew > 0)) || ((dOld > 0) && (dNew < 0)))
            {
                return;
            }
            WaitCount += 1;
            rChild = GetFirstChild(rData);
            while (SYSTEM.IsEmpty(rChild) == false) {
                // The sum covers non-NEP, unfixed children with SatzArt 1 to 49, including m_Fremd
                // ones.
                if (!NEP(rChild)) {
                    if (rChild.m_SatzArt > 0 && rChild.m_SatzArt < 50 && rChild.m_Fixed == false)
                    {
                        dSum = dSum + SYSTEM.CastDouble(CalcFieldX(rChild, "PosVkLohn"));
                    }
                }
rChild = GetNextSibling(rChild);
            }
            // A zero sum or a sum whose sign opposes the target cannot be scaled; WaitCount is
            // lowered before this early return to stay balanced.
            if (dSum == 0 || (dSum < 0 && dNew > 0) || (dSum > 0 && dNew < 0))
            {
                WaitCount -= 1;
                return;
            }
            // Only the unfixed children absorb the difference. Example: old 1000, new 1200,
            // unfixed sum 800 gives factor (800+200)/800 = 1.25, so they rise by 200 in total
            // while fixed children keep their values.
            dDiff = dNew - dOld;
            dFaktor = (dSum + dDiff) / dSum;
            rChild = GetFirstChild(rData);
            while (SYSTEM.IsEmpty(rChild) == false) {
                if (!NEP(rChild)) {
                    // m_Fremd children are not scaled here; VerteileVkMat scales their labor
                    // together with their material.
                    if (rChild.m_SatzArt > 0 && rChild.m_SatzArt < 50 && rChild.m_Fixed == false && rChild.m_Fremd == false)
                    {
                        DoFaktorPosVkLohn(rChild, dFaktor);
                    }
                }
rChild = GetNextSibling(rChild);
            }
            WaitCount -= 1;
        }
        /// <summary>
        /// Material version of VerteileVkLohn. The proportional base is PosVkMat plus PosVkFremd of
        /// the same children, with the same preconditions and factor (sum + difference) / sum.
        /// </summary>
        private void VerteileVkMat(IBelPos rData, double dNew)
        {
            double dOld = 0;
            double dSum = 0;
            IBelPos rChild;
            double dDiff = 0;
            double dFaktor = 0;
            dOld = rData.m_VkMat;
            dSum = 0;
            if (dOld == 0 || dNew == 0 || dOld == dNew || ((dOld < 0) && (dNew > 0)) || ((dOld > 0) && (dNew < 0)))
            {
                return;
            }
            WaitCount += 1;
            rChild = GetFirstChild(rData);
            while (SYSTEM.IsEmpty(rChild) == false) {
                if (!NEP(rChild)) {
                    if (rChild.m_SatzArt > 0 && rChild.m_SatzArt < 50 && rChild.m_Fixed == false)
                    {
                        dSum = dSum + SYSTEM.CastDouble(CalcFieldX(rChild, "PosVkMat"));
                        dSum = dSum + SYSTEM.CastDouble(CalcFieldX(rChild, "PosVkFremd"));
                    }
                }
rChild = GetNextSibling(rChild);
            }
            if (dSum == 0 || (dSum < 0 && dNew > 0) || (dSum > 0 && dNew < 0))
            {
                WaitCount -= 1;
                return;
            }
            dDiff = dNew - dOld;
            dFaktor = (dSum + dDiff) / dSum;
            rChild = GetFirstChild(rData);
            while (SYSTEM.IsEmpty(rChild) == false) {
                if (!NEP(rChild)) {
                    if (rChild.m_SatzArt > 0 && rChild.m_SatzArt < 50 && rChild.m_Fixed == false)
                    {
                        DoFaktorPosVkMat(rChild, dFaktor);
                        // For m_Fremd children the labor sale value is scaled with the same
                        // factor, because their PosVkFremd counted in the base.
                        if (rChild.m_Fremd == true)
                        {
                            DoFaktorPosVkLohn(rChild, dFaktor);
                        }
                    }
                }
rChild = GetNextSibling(rChild);
            }
            WaitCount -= 1;
        }
        /// <summary>
        /// Applies separate sale-price factors for material, labor and m_Fremd parts down the tree:
        /// BSA_LSTG leaves apply them and group positions recurse into unfixed, non-NEP children;
        /// other kinds are ignored.
        /// </summary>
        private void VerteileVkFaktor(IBelPos rData, double dMat, double dLohn, double dFremd)
        {
            IBelPos rChild;
            if (rData.m_SatzArt == BSA_LSTG)
            {
                LstgSetVkFaktor(rData, dMat, dLohn, dFremd);
            }
            else if (rData.m_SatzArt == BSA_LVROOT || rData.m_SatzArt == BSA_TITEL || rData.m_SatzArt == BSA_PAKET)
            {
                // Below an m_Fremd group only dFremd matters, so a dFremd of 1 means nothing would
                // change and the walk is skipped.
                if (rData.m_Fremd == true && dFremd == 1)
                {
                    return;
                }
                WaitCount += 1;
                rChild = GetFirstChild(rData);
                while (SYSTEM.IsEmpty(rChild) == false) {
                    if (!NEP(rChild)) {
                        if (rChild.m_SatzArt > 0 && rChild.m_SatzArt < 50) {
                            if (rChild.m_Fixed == false) {
                                // Inside an m_Fremd group every child gets dFremd for all three
                                // parts.
                                if (rData.m_Fremd == true)
                                {
                                    VerteileVkFaktor(rChild, dFremd, dFremd, dFremd);
                                }
                                else
                                {
                                    VerteileVkFaktor(rChild, dMat, dLohn, dFremd);
                                }
                            }
                        }
                    }
rChild = GetNextSibling(rChild);
                }
                WaitCount -= 1;
            }
        }
        /// <summary>
        /// Cost-side version of VerteileVkFaktor, with the same walk and m_Fremd handling, ending
        /// in LstgSetEkFaktor on BSA_LSTG leaves.
        /// </summary>
        private void VerteileEkFaktor(IBelPos rData, double dMat, double dLohn, double dFremd)
        {
            IBelPos rChild;
            if (rData.m_SatzArt == BSA_LSTG)
            {
                LstgSetEkFaktor(rData, dMat, dLohn, dFremd);
            }
            else if (rData.m_SatzArt == BSA_LVROOT || rData.m_SatzArt == BSA_TITEL || rData.m_SatzArt == BSA_PAKET)
            {
                if (rData.m_Fremd == true && dFremd == 1)
                {
                    return;
                }
                WaitCount += 1;
                rChild = GetFirstChild(rData);
                while (SYSTEM.IsEmpty(rChild) == false) {
                    if (!NEP(rChild)) {
                        if (rChild.m_SatzArt > 0 && rChild.m_SatzArt < 50) {
                            if (rChild.m_Fixed == false) {
                                if (rData.m_Fremd == true)
                                {
                                    VerteileEkFaktor(rChild, dFremd, dFremd, dFremd);
                                }
                                else
                                {
                                    VerteileEkFaktor(rChild, dMat, dLohn, dFremd);
                                }
                            }
                        }
                    }
rChild = GetNextSibling(rChild);
                }
                WaitCount -= 1;
            }
        }
        /// <summary>
        /// Scales labor time down the tree. m_Fremd positions, and with them whole m_Fremd groups,
        /// are left out before the type test.
        /// </summary>
        private void VerteileZeitFaktor(IBelPos rData, double dZeit)
        {
            IBelPos rChild;
            if (rData.m_Fremd == true)
            {
                return;
            }
            if (rData.m_SatzArt == BSA_LSTG)
            {
                LstgSetZeitFaktor(rData, dZeit);
            }
            else if (rData.m_SatzArt == BSA_LVROOT || rData.m_SatzArt == BSA_TITEL || rData.m_SatzArt == BSA_PAKET)
            {
                WaitCount += 1;
                rChild = GetFirstChild(rData);
                while (SYSTEM.IsEmpty(rChild) == false) {
                    if (!NEP(rChild)) {
                        if (rChild.m_SatzArt > 0 && rChild.m_SatzArt < 50) {
                            if (rChild.m_Fixed == false) {
                                VerteileZeitFaktor(rChild, dZeit);
                            }
                        }
                    }
rChild = GetNextSibling(rChild);
                }
                WaitCount -= 1;
            }
        }
        /// <summary>
        /// For an m_Fremd position dFremd scales both material and labor; otherwise dMat and dLohn
        /// apply separately. A factor of 1 or a disabled part is skipped, but the record is always
        /// marked unsaved and updated.
        /// </summary>
        private void LstgSetVkFaktor(IBelPos rData, double dMat, double dLohn, double dFremd)
        {
            if (rData.m_Fremd == true) {
                if (rData.m_MatJN == true && dFremd != 1) {
                    ValidVkMatLeistung(rData, rData.m_VkMat * dFremd);
                }
                if (rData.m_LohnJN == true && dFremd != 1) {
                    ValidVkLohnLeistung(rData, rData.m_VkLohn * dFremd);
                }
            }
            else {
                if (rData.m_MatJN == true && dMat != 1) {
                    ValidVkMatLeistung(rData, rData.m_VkMat * dMat);
                }
                if (rData.m_LohnJN == true && dLohn != 1) {
                    ValidVkLohnLeistung(rData, rData.m_VkLohn * dLohn);
                }
            }
            rData.o_Saved = false;
            rData.Update();
        }
        /// <summary>
        /// Applies cost factors to mean wage first, then material cost, choosing dFremd for m_Fremd
        /// positions just as LstgSetVkFaktor does; factor 1 skips a part.
        /// </summary>
        private void LstgSetEkFaktor(IBelPos rData, double dMat, double dLohn, double dFremd)
        {
            if (rData.m_Fremd == true) {
                if (rData.m_LohnJN == true && dFremd != 1) {
                    LstgSetMittLoFaktor(rData, dFremd);
                }
                if (rData.m_MatJN == true && dFremd != 1) {
                    LstgSetEkMatFaktor(rData, dFremd);
                }
            }
            else {
                if (rData.m_LohnJN == true && dLohn != 1) {
                    LstgSetMittLoFaktor(rData, dLohn);
                }
                if (rData.m_MatJN == true && dMat != 1) {
                    LstgSetEkMatFaktor(rData, dMat);
                }
            }
            rData.o_Saved = false;
            rData.Update();
        }
        /// <summary>
        /// Scales the total material cost EkMatGes by dMat by adjusting m_EkMat through
        /// CalcBruttoFromNetto, which works directly for a BSA_ZUBEHOER position. For BSA_LSTG the
        /// children are scaled first and the position's own material cost absorbs the remainder.
        /// </summary>
        private void LstgSetEkMatFaktor(IBelPos rData, double dMat)
        {
            double dOld = 0;
            double dNew = 0;
            double dSum = 0;
            IBelPos rChild;
            if (rData.m_SatzArt == BSA_ZUBEHOER)
            {
                dOld = SYSTEM.CastDouble(CalcFieldX(rData, "EkMatGes"));
                dNew = dOld * dMat;
                if (dOld != dNew)
                {
                    CalcBruttoFromNetto(rData, rData.m_EkMat + (dNew - dOld));
                }
            }
            else if (rData.m_SatzArt == BSA_LSTG)
            {
                // The target and the sale value (VkMat times PreisJe) are taken before any child
                // changes, so the later markup keeps the old sale value.
                dOld = SYSTEM.CastDouble(CalcFieldX(rData, "EkMatGes"));
                dNew = dOld * dMat;
                dSum = rData.m_VkMat * SYSTEM.CastDouble(CalcFieldX(rData, "PreisJe"));
                rChild = GetFirstChild(rData);
                if (SYSTEM.IsEmpty(rChild) == false) {
                    while (SYSTEM.IsEmpty(rChild) == false) {
                        // Only unfixed BSA_ZUBEHOER children are scaled, each saved right away;
                        // the position is then recalculated so EkMatGes includes their new costs.
                        if (rChild.m_SatzArt == BSA_ZUBEHOER && rChild.m_Fixed == false)
                        {
                            LstgSetEkMatFaktor(rChild, dMat);
                            rChild.o_Saved = false;
                            rChild.Update();
                        }
rChild = GetNextSibling(rChild);
                    }
                    CalcPosition(rData, true, true, false, false);
                }
                dOld = SYSTEM.CastDouble(CalcFieldX(rData, "EkMatGes"));
                // Example: EkMatGes 100, dMat 1.1 gives a target of 110. If the children raised it
                // to 106, m_EkMat grows by the remaining 4.
                if (dOld != dNew)
                {
                    CalcBruttoFromNetto(rData, rData.m_EkMat + (dNew - dOld));
                }
                // Without a fixed Vk2 price and unless the CalcEk2Vk setting is on, the material
                // markup is recomputed to keep the earlier sale value. Example: sale 150 on new
                // cost 110 gives AufMat 36.36.
                if (rData.m_Vk2JN == false && mVorlaufEx.m_CalcEk2Vk == false)
                {
                    dNew = SYSTEM.CastDouble(CalcFieldX(rData, "EkMatGes"));
                    if (dSum != 0 && dNew != 0)
                    {
                        rData.o_AufMat = 100 * ((dSum - dNew) / dNew);
                    }
                }
            }
        }
        /// <summary>
        /// Scales the mean wage and, under the same Vk2JN/CalcEk2Vk conditions, recomputes labor
        /// cost from time and wage. The new labor markup then keeps the labor sale value. This
        /// method does not save; LstgSetEkFaktor updates the record afterwards.
        /// </summary>
        private void LstgSetMittLoFaktor(IBelPos rData, double dLohn)
        {
            rData.o_MittelLohn = rData.m_MittelLohn * dLohn;
            if (rData.m_Vk2JN == false && mVorlaufEx.m_CalcEk2Vk == false)
            {
                
                if (rData.m_OldMLohn == false) {
                    rData.o_EkLohn = rData.m_Zeit * rData.m_MittelLohn;
                }
                else {
                    rData.o_EkLohn = rData.m_Zeit * rData.m_MittelLohn / 60;
                }
                
                // Example: VkLohn 60 and EkLohn 50 give AufLohn 100 * 10 / 50 = 20. The markup is
                // left unchanged when either value is 0, avoiding division by zero.
                if (rData.m_VkLohn != 0 && rData.m_EkLohn != 0) {
                    rData.o_AufLohn = 100 * ((rData.m_VkLohn - rData.m_EkLohn) / rData.m_EkLohn);
                }
            }
        }
        /// <summary>
        /// Time counterpart of LstgSetMittLoFaktor: it scales m_Zeit instead of the wage,
        /// recomputes cost and markup the same way, and saves the record itself.
        /// </summary>
        private void LstgSetZeitFaktor(IBelPos rData, double dZeit)
        {
            rData.o_Zeit = rData.m_Zeit * dZeit;
            if (rData.m_Vk2JN == false && mVorlaufEx.m_CalcEk2Vk == false)
            {
                
                if (rData.m_OldMLohn == false) {
                    rData.o_EkLohn = rData.m_Zeit * rData.m_MittelLohn;
                }
                else {
                    rData.o_EkLohn = rData.m_Zeit * rData.m_MittelLohn / 60;
                }
                
                if (rData.m_VkLohn != 0 && rData.m_EkLohn != 0) {
                    rData.o_AufLohn = 100 * ((rData.m_VkLohn - rData.m_EkLohn) / rData.m_EkLohn);
                }
            }
            rData.o_Saved = false;
            rData.Update();
        }
        /// <summary>
        /// Ratio of a new value to the current calculated field; it falls back to 1 (no change)
        /// when either value is 0. Example: old 200, new 250 gives 1.25.
        /// </summary>
        private double VerteilungsFaktor(IBelPos rData, string cFieldName, object cNewText)
        {
            double result = 0;
            double dOldVal = 0;
            double dNewVal = 0;
            dOldVal = SYSTEM.CastDouble(CalcFieldX(rData, cFieldName));
            dNewVal = SYSTEM.CastDouble(cNewText);
            if (dOldVal != 0 && dNewVal != 0)
            {
                result = dNewVal / dOldVal;
            }
            else
            {
                result = 1;
            }
            return result;
        }
        /// <summary>
        /// Same ratio rule as VerteilungsFaktor, but for two values given directly.
        /// </summary>
        private double VertFaktorByValues(object vOldValue, object vNewValue)
        {
            double result = 0;
            double dOldVal = 0;
            double dNewVal = 0;
            dOldVal = SYSTEM.CastDouble(vOldValue);
            dNewVal = SYSTEM.CastDouble(vNewValue);
            if (dOldVal != 0 && dNewVal != 0)
            {
                result = dNewVal / dOldVal;
            }
            else
            {
                result = 1;
            }
            return result;
        }
        /// <summary>
        /// Applies a labor factor to one child: groups either scale a fixed Vk2Lohn or recurse
        /// through VerteileVkLohn, and BSA_LSTG leaves with labor go through ValidVkLohnLeistung.
        /// </summary>
        private void DoFaktorPosVkLohn(IBelPos rData, double dFaktor)
        {
            // Because && binds tighter than ||, the m_LohnJN test applies only to BSA_PAKET;
            // BSA_LVROOT and BSA_TITEL enter this branch regardless.
            if (rData.m_SatzArt == BSA_LVROOT || rData.m_SatzArt == BSA_TITEL || rData.m_SatzArt == BSA_PAKET && rData.m_LohnJN == true)
            {
                if (rData.m_Vk2JN == true)
                {
                    rData.o_Vk2Lohn = rData.m_Vk2Lohn * dFaktor;
                    rData.o_Saved = false;
                    rData.Update();
                }
                else
                {
                    // Passing factor times the current value makes VerteileVkLohn compute the same
                    // factor again for this group's children, so the recursion reaches every
                    // level.
                    VerteileVkLohn(rData, dFaktor * rData.m_VkLohn);
                }
            }
            else if (rData.m_SatzArt == BSA_LSTG && rData.m_LohnJN == true)
            {
                ValidVkLohnLeistung(rData, rData.m_VkLohn * dFaktor);
                rData.o_Saved = false;
                rData.Update();
            }
        }
        /// <summary>
        /// Material counterpart of DoFaktorPosVkLohn; the m_MatJN test likewise binds only to
        /// BSA_PAKET.
        /// </summary>
        private void DoFaktorPosVkMat(IBelPos rData, double dFaktor)
        {
            if (rData.m_SatzArt == BSA_LVROOT || rData.m_SatzArt == BSA_TITEL || rData.m_SatzArt == BSA_PAKET && rData.m_MatJN == true)
            {
                if (rData.m_Vk2JN == true)
                {
                    rData.o_Vk2Mat = rData.m_Vk2Mat * dFaktor;
                    rData.o_Saved = false;
                    rData.Update();
                }
                else
                {
                    VerteileVkMat(rData, dFaktor * rData.m_VkMat);
                }
            }
            else if (rData.m_SatzArt == BSA_LSTG && rData.m_MatJN == true)
            {
                ValidVkMatLeistung(rData, rData.m_VkMat * dFaktor);
                rData.o_Saved = false;
                rData.Update();
            }
        }
        /// <summary>
        /// The new material markup is always stored on the position itself. It is pushed to
        /// descendants and recalculated only when the CalcAuf2Vk setting is on.
        /// </summary>
        private void VerteileAufschlagMat(IBelPos rData, double dAuf)
        {
            rData.o_AufMat = dAuf;
            rData.o_Saved = false;
            rData.Update();
            if (mVorlaufEx.m_CalcAuf2Vk == true)
            {
                WaitCount += 1;
                DoVerteileAufschlagMat(rData);
                CalcPosition(rData, true, true, true, true);
                WaitCount -= 1;
            }
        }
        /// <summary>
        /// Copies the parent's material markup to children that are neither m_Fremd nor fixed:
        /// SatzArt 4 and 6 copy and recurse, SatzArt 7 copies under the bNot rule, and any other
        /// kind is left as is.
        /// </summary>
        private void DoVerteileAufschlagMat(IBelPos rParent)
        {
            IBelPos rData;
            bool bNot;
            
            rData = GetFirstChild(rParent);
            while (SYSTEM.IsEmpty(rData) == false) {
                if (rData.m_Fremd == false && rData.m_Fixed == false) {
                    bNot = false;
                    switch (rData.m_SatzArt) {
                        case 4 :
                            rData.o_AufMat = rParent.m_AufMat;
                            rData.o_Saved = false;
                            rData.Update();
                            DoVerteileAufschlagMat(rData);
                            break;
                        case 6 :
                            rData.o_AufMat = rParent.m_AufMat;
                            rData.o_Saved = false;
                            rData.Update();
                            DoVerteileAufschlagMat(rData);
                            break;
                        case 7 :
                            // Alternative or as-needed positions follow the mSollAufToNepPos
                            // setting; other positions take the markup only when not marked
                            // m_Entfaellt.
                            if (rData.m_Alternativ || rData.m_Bedarf)
                            {
                                bNot = mSollAufToNepPos;
                            }
                            else
                            {
                                bNot = !rData.m_Entfaellt;
                            }
                            if (bNot)
                            {
                                rData.o_AufMat = rParent.m_AufMat;
                                rData.o_Saved = false;
                                rData.Update();
                            }
                            break;
                    }
                }
rData = GetNextSibling(rData);
            }
        }
        /// <summary>
        /// Labor counterpart of VerteileAufschlagMat, likewise gated by the CalcAuf2Vk setting.
        /// </summary>
        private void VerteileAufschlagLohn(IBelPos rData, double dAuf)
        {
            rData.o_AufLohn = dAuf;
            rData.o_Saved = false;
            rData.Update();
            if (mVorlaufEx.m_CalcAuf2Vk == true)
            {
                WaitCount += 1;
                DoVerteileAufschlagLohn(rData);
                CalcPosition(rData, true, true, true, true);
                WaitCount -= 1;
            }
        }
        /// <summary>
        /// Copies the parent's labor markup with the same child rules as DoVerteileAufschlagMat.
        /// </summary>
        private void DoVerteileAufschlagLohn(IBelPos rParent)
        {
            IBelPos rData;
            bool bNot;
            
            rData = GetFirstChild(rParent);
            while (SYSTEM.IsEmpty(rData) == false) {
                if (rData.m_Fremd == false && rData.m_Fixed == false) {
                    bNot = false;
                    switch (rData.m_SatzArt) {
                        case 4 :
                            rData.o_AufLohn = rParent.m_AufLohn;
                            rData.o_Saved = false;
                            rData.Update();
                            DoVerteileAufschlagLohn(rData);
                            break;
                        case 6 :
                            rData.o_AufLohn = rParent.m_AufLohn;
                            rData.o_Saved = false;
                            rData.Update();
                            DoVerteileAufschlagLohn(rData);
                            break;
                        case 7 :
                            if (rData.m_Alternativ || rData.m_Bedarf)
                            {
                                bNot = mSollAufToNepPos;
                            }
                            else
                            {
                                bNot = !rData.m_Entfaellt;
                            }
                            if (bNot)
                            {
                                rData.o_AufLohn = rParent.m_AufLohn;
                                rData.o_Saved = false;
                                rData.Update();
                            }
                            break;
                    }
                }
rData = GetNextSibling(rData);
            }
        }
        /// <summary>
        /// Stores a mean wage and its m_OldMLohn switch, then always pushes both down the tree and
        /// recalculates, with no setting gating it.
        /// </summary>
        private void VerteileMittelLohn(IBelPos rData, double dAuf, bool bOldMLohn)
        {
            rData.o_MittelLohn = dAuf;
            rData.o_OldMLohn = bOldMLohn;
            rData.o_Saved = false;
            rData.Update();
            WaitCount += 1;
            DoVerteileMittelLohn(rData);
            CalcPosition(rData, true, true, true, true);
            WaitCount -= 1;
        }
        /// <summary>
        /// SatzArt 4 and 6 take the parent's wage and switch and recurse; SatzArt 7 recomputes its
        /// labor through DoLstgMLohnFromParent. m_Fremd and fixed children are skipped.
        /// </summary>
        private void DoVerteileMittelLohn(IBelPos rParent)
        {
            IBelPos rData;
            
            rData = GetFirstChild(rParent);
            while (SYSTEM.IsEmpty(rData) == false) {
                if (rData.m_Fremd == false && rData.m_Fixed == false) {
                    switch (rData.m_SatzArt) {
                        case 4 :
                            rData.o_MittelLohn = rParent.m_MittelLohn;
                            rData.o_OldMLohn = rParent.m_OldMLohn;
                            rData.o_Saved = false;
                            rData.Update();
                            DoVerteileMittelLohn(rData);
                            break;
                        case 6 :
                            rData.o_MittelLohn = rParent.m_MittelLohn;
                            rData.o_OldMLohn = rParent.m_OldMLohn;
                            rData.o_Saved = false;
                            rData.Update();
                            DoVerteileMittelLohn(rData);
                            break;
                        case 7 :
                            DoLstgMLohnFromParent(rData, rParent);
                            rData.o_Saved = false;
                            rData.Update();
                            break;
                    }
                }
rData = GetNextSibling(rData);
            }
        }
        /// <summary>
        /// Takes the parent's wage and switch. Under the same Vk2JN/CalcEk2Vk conditions as
        /// LstgSetMittLoFaktor, it recomputes labor cost and sets the markup so the labor sale
        /// value stays put; the caller saves.
        /// </summary>
        private void DoLstgMLohnFromParent(IBelPos rData, IBelPos rParent)
        {
            rData.o_MittelLohn = rParent.m_MittelLohn;
            rData.o_OldMLohn = rParent.m_OldMLohn;
            if (rData.m_Vk2JN == false && mVorlaufEx.m_CalcEk2Vk == false)
            {
                
                if (rData.m_OldMLohn == false) {
                    rData.o_EkLohn = rData.m_Zeit * rData.m_MittelLohn;
                }
                else {
                    rData.o_EkLohn = rData.m_Zeit * rData.m_MittelLohn / 60;
                }
                
                if (rData.m_VkLohn != 0 && rData.m_EkLohn != 0) {
                    rData.o_AufLohn = 100 * ((rData.m_VkLohn - rData.m_EkLohn) / rData.m_EkLohn);
                }
            }
        }
        /// <summary>
        /// Sets a new labor sale rate per PosVkLohnStd for a position or subtree, proceeding only
        /// if TesteVerteilungsFaktor accepts the ratio against the current value. With bKGrpFilter
        /// only leaves of group KGruppe change.
        /// </summary>
        private void ValidVkLohnStd(IBelPos rData, double newValue, bool bKGrpFilter, int KGruppe)
        {
            double dFaktor = 0;
            dFaktor = VerteilungsFaktor(rData, "PosVkLohnStd", newValue);
            if (TesteVerteilungsFaktor(dFaktor))
            {
                DoValidVkLohnStd(rData, newValue, bKGrpFilter, KGruppe);
            }
        }
        private void DoValidVkLohnStd(IBelPos rData, double newValue, bool bKGrpFilter, int KGruppe)
        {
            IBelPos rChild;
            double dOldVal = 0;
            double dDummy = 0;
            // Groups recurse into every non-NEP, unfixed, non-m_Fremd child; only BSA_LSTG leaves
            // and nested groups act, and any other kind does nothing.
            if (rData.m_SatzArt == BSA_TITEL || rData.m_SatzArt == BSA_LVROOT || rData.m_SatzArt == BSA_PAKET)
            {
                WaitCount += 1;
                rChild = GetFirstChild(rData);
                while (SYSTEM.IsEmpty(rChild) == false) {
                    if (!NEP(rChild)) {
                        if (rChild.m_Fixed == false && rChild.m_Fremd == false) {
                            DoValidVkLohnStd(rChild, newValue, bKGrpFilter, KGruppe);
                        }
                    }
rChild = GetNextSibling(rChild);
                }
                WaitCount -= 1;
            }
            else if (rData.m_SatzArt == BSA_LSTG)
            {
                if (bKGrpFilter && rData.m_KGruppe != KGruppe)
                {
                    return;
                }
                dOldVal = SYSTEM.CastDouble(CalcFieldX(rData, "PosVkLohnStd"));
                // Each leaf is scaled by newValue over its own old rate, not by one shared factor.
                // Example: rate 50 to 55 turns VkLohn 200 into 220. Rates of 0.01 or below are
                // left alone.
                if (dOldVal > 0.01 && newValue > 0.01)
                {
                    dDummy = (newValue / dOldVal) * rData.m_VkLohn;
                    ValidVkLohnLeistung(rData, dDummy);
                    rData.o_Saved = false;
                    rData.Update();
                }
            }
        }
        /// <summary>
        /// Builds an EPC payment QR text (service tag BCD, version 001, character set 1, SCT),
        /// renders it into a temporary file and registers that file. It returns the export name of
        /// the stored reference.
        /// </summary>
        private string GetGiroCodeName()
        {
            string result = "";
            string gData = "";
            string cName = "";
            result = ((((("BCD" + CHR(10)) + "001" + CHR(10)) + "1" + CHR(10)) + "SCT" + CHR(10)));
            // BIC and IBAN are written without spaces. The account holder falls back to Name1 when
            // KontoInh1 is empty.
            result = result + (Replace(mFsAd.m_SWIFT_BIC1, " ", "") + CHR(10));
            result = result + (IIF(mFsAd.m_KontoInh1 != "", mFsAd.m_KontoInh1, mFsAd.m_Name1) + CHR(10));
            result = result + (Replace(mFsAd.m_IBAN1, " ", "") + CHR(10));
            // Currency code directly followed by the document total with two decimals; any comma
            // becomes a dot, as the amount line needs.
            result = result + ((mVorlauf.m_WAEHRUNG + Replace(LTrim(SYSTEM.FormatDouble(mVorlaufEx.m_Sum_Gesamt, 14, 2)), ",", ".") + CHR(10)));
            // Two empty lines fill the purpose and structured-reference slots, so the remittance
            // text lands on the unstructured line.
            result = result + (CHR(10) + CHR(10));
            result = result + (GetGiroVerwZweck() + CHR(10));
            // The temporary QR file only feeds GetFileRefStamp and is deleted right after.
            gData = new craftsMgt.craftsMgtQrCoder().CreateQrCodeTempFile(result);
            cName = this.BSH.Main.GetFileRefStamp(gData, true, true);
            craftsMgt.craftsMgtTools.DeleteFile(gData);
            gData = this.BSH.Main.GetFileRefExportName(FormModule, cName, false, true, false);
            return gData;
        }
        /// <summary>
        /// Remittance text naming the customer and document number; the debtor account is used and
        /// falls back to m_KDNR when empty.
        /// </summary>
        private string GetGiroVerwZweck()
        {
            string result = "";
            string cTemp = "";
            cTemp = mVorlauf.m_DEBKONTO;
            if (cTemp == "")
            {
                cTemp = mVorlauf.m_KDNR;
            }
            result = "Kunden-Nr. " + cTemp + " Beleg-Nr. " + LTrim(mVorlauf.m_BELEGNR);
            return result;
        }
        /// <summary>
        /// A null rData is passed on as null; otherwise the record's innerRecord is wrapped in a
        /// new CBelPos.
        /// </summary>
        public void CalcPosNewSummensp(object rData)
        {
            private_CalcPosNewSummensp(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null);
        }
    }
}
