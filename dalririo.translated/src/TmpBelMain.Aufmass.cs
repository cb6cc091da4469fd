/*
 * Handles the measurement grid of a document's positions and the steps around it: copying position
 * trees, applying special and customer or project prices, reading and validating grid cells,
 * storing quantities, clearing REB markers and creating follow-up documents. Each public method
 * takes untyped records, wraps them as CBelPos, CStammpositionen or CBelAufmasse through their
 * IsaRecord inner record, and hands them to a private_ counterpart. All quantity reads and writes
 * go through the shared mMassInput object, whose input text must be set with SetInput before
 * SaveToPosition stores it for a position's RefKey. mVorlauf and mBelegKey supply the current
 * document's project, customer, type and key, and WaitCount is raised and lowered around the
 * longer record scans.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using craftsReport.Interfaces;
using saRecordLib;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        /// <summary>
        /// When the source table's name, compared in upper case, is TMPCLIPBOARD, only a
        /// not-implemented notice is raised and nothing is copied. Any other source goes to the
        /// recursive copy, so at run time the dynamic rFrom must convert to IBelPos.
        /// </summary>
        private void private_RekuBelPosDatenFromBelPosDaten(IBelPos rTree, dynamic rFrom)
        {
            if (UCase(rFrom.TableName) == "TMPCLIPBOARD")
            {
                OnNotImplemented("TmpBelStamm.vbs::RekuBelPosDatenFromBelPosDaten", "", false);
                return;
            }
            RekuBPDFromBPD(rTree, rFrom);
        }

        /// <summary>
        /// Copies one position and its whole subtree depth-first. It copies rFrom's own data into
        /// rTree, then scans the source records whose m_ParentRef equals rFrom.m_RefKey. For each
        /// one it creates a matching node under rTree and recurses into it.
        /// </summary>
        private void RekuBPDFromBPD(IBelPos rTree, IBelPos rFrom)
        {
            IBelPos child1 = null;
            IBelPos child2 = null;
            string str = "";
            child1 = null;
            // A separate instance is used for the child scan, so moving its cursor does not move
            // rFrom.
            child2 = rFrom.CreateNewInstance();
            ++WaitCount;
            BelPosDatenFromBelPosDaten(rTree, rFrom);
            // The key widths are 8+2+8+6 = 24, the prefix length passed to FindFirst on key 5. The
            // search starts at the first record of this project, document type, document number
            // and parent reference.
            str = KeyStr(rFrom.m_PrjNr, 8) + KeyStr(rFrom.m_BelArt, 2) + KeyStr(rFrom.m_BelNr, 8) + KeyStr(rFrom.m_RefKey, 6);
            child2.CurrentKey = 5;
            child2.FindFirst(str, 24);
            // Recno 0 ends the scan. The field checks stop it once GoNext leaves the children of
            // rFrom.
            while (child2.Recno != 0 && child2.m_PrjNr == rFrom.m_PrjNr && child2.m_BelArt == rFrom.m_BelArt && child2.m_BelNr == rFrom.m_BelNr && child2.m_ParentRef == rFrom.m_RefKey)
            {
                // The first copied child is created under rTree, and each later one as the next
                // sibling of the previous copy, so source order is kept.
                if (SYSTEM.IsEmpty(child1))
                    child1 = Do_CreateChild_SatzArt(rTree, child2.m_SatzArt);
                else
                    child1 = Do_CreateNext_SatzArt(child1, child2.m_SatzArt);
                RekuBPDFromBPD(child1, child2);
                // Both target nodes are refreshed after the nested copy, before child1 is used to
                // create the next sibling.
                rTree.Refresh();
                child1.Refresh();
                child2.GoNext();
            }
            --WaitCount;
        }

        public bool TestSollEkJe1(object rTree, object rTeil)
        {
            return private_TestSollEkJe1(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null, rTeil != null ? new CStammpositionen(((IsaRecord)rTeil).innerRecord) : null);
        }

        /// <summary>
        /// Applies the special purchase price only when mUseSollEkJe1 is set and the master
        /// position's m_SollEkJe1 is positive. It returns true when applied, and otherwise leaves
        /// rTree unchanged and returns false.
        /// </summary>
        private bool private_TestSollEkJe1(IBelPos rTree, IStammpositionen rTeil)
        {
            if (mUseSollEkJe1 && rTeil.m_SollEkJe1 > 0.0)
            {
                // EkMat is m_SollEkJe1 times the computed PreisJe, for example 2.5 × 10 = 25.
                object obj = CalcFieldX(rTree, "PreisJe", false);
                rTree.o_EkMat = rTeil.m_SollEkJe1 * SYSTEM.CastDouble(obj);
                rTree.o_Rab1 = 0;
                rTree.o_Rab2 = 0;
                rTree.o_RWegNe = 0;
                // The discounts and NE value were just zeroed. If the gross price is higher, Rab1
                // becomes the gap as a percentage, for example Brutto 100 and EkMat 80 give Rab1 =
                // 20. Otherwise Brutto is raised to EkMat, so there is no discount.
                if (rTree.m_Brutto > rTree.m_EkMat)
                    rTree.o_Rab1 = 100.0 * ((rTree.m_Brutto - rTree.m_EkMat) / rTree.m_Brutto);
                else
                    rTree.o_Brutto = rTree.m_EkMat;
                return true;
            }
            return false;
        }

        public bool TestProjektpreise(object rTree, object rTeil)
        {
            return private_TestProjektpreise(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null, rTeil != null ? new CStammpositionen(((IsaRecord)rTeil).innerRecord) : null);
        }

        /// <summary>
        /// Looks up a customer/project price in three steps, each key being a type digit followed
        /// by two 20-character fields plus the article number, 41 characters in all. Type "0" is
        /// tried with the project number, then type "1" with the customer number, then type "2"
        /// with the destination group. FindLast takes the last record with that prefix. If no step
        /// finds a record, false is returned and rTree is left as it was.
        /// </summary>
        private bool private_TestProjektpreise(IBelPos rTree, IStammpositionen rTeil)
        {
            IKundenProjektPreise kundenProjektPreise = Create_KundenProjektPreise();
            string keyStr1 = "0" + KeyStr(mVorlauf.m_PRJNR, 20) + KeyStr(rTree.m_ArtNr, 20);
            if (!kundenProjektPreise.FindLast(keyStr1, Len(keyStr1)))
            {
                string keyStr2 = "1" + KeyStr(mVorlauf.m_KDNR, 20) + KeyStr(rTree.m_ArtNr, 20);
                if (!kundenProjektPreise.FindLast(keyStr2, Len(keyStr2)))
                {
                    string keyStr3 = "2" + KeyStr(mVorlaufEx.m_DestGruppe, 20) + KeyStr(rTree.m_ArtNr, 20);
                    if (!kundenProjektPreise.FindLast(keyStr3, Len(keyStr3)))
                        return false;
                }
            }
            // Each m_Abw* flag decides whether its group of price fields is overridden. Fields
            // whose flag is off keep their current values.
            if (kundenProjektPreise.m_AbwEKM)
            {
                // The price unit is set to " 1" while the pack size takes the record's PreisJe.
                rTree.o_Pe = " 1";
                rTree.o_Gebinde = kundenProjektPreise.m_PreisJe;
                rTree.o_Brutto = kundenProjektPreise.m_Bruttoek;
                rTree.o_Rab1 = kundenProjektPreise.m_Rabatt1;
                rTree.o_Rab2 = kundenProjektPreise.m_Rabatt2;
            }
            if (kundenProjektPreise.m_KeinNE)
                rTree.o_RWegNe = 0;
            if (kundenProjektPreise.m_KeinZubeh)
                rTree.o_RWegZube = 0;
            if (kundenProjektPreise.m_AbwAufMat)
                rTree.o_AufMat = kundenProjektPreise.m_AufMat;
            if (kundenProjektPreise.m_AbwVkm2)
                rTree.o_Vk2Mat = kundenProjektPreise.m_Vkm2;
            // Accessory positions take only the material part. Wage values and the LohnJN/MatJN
            // switches stay unchanged, and the lookup still counts as a hit.
            if (rTree.m_SatzArt == BSA_ZUBEHOER)
                return true;
            if (kundenProjektPreise.m_AbwEKL)
            {
                rTree.o_Zeit = kundenProjektPreise.m_Zeit;
                rTree.o_MittelLohn = kundenProjektPreise.m_MLohnH;
                rTree.o_OldMLohn = true;
            }
            if (kundenProjektPreise.m_AbwAufLohn)
                rTree.o_AufLohn = kundenProjektPreise.m_AufLohn;
            if (kundenProjektPreise.m_AbwVkl2)
                rTree.o_Vk2Lohn = kundenProjektPreise.m_Vkl2;
            if (kundenProjektPreise.m_Vk2JN)
                rTree.o_Vk2JN = true;
            // For all other positions, the labour and material switches are copied whether or not
            // any override flag is set.
            rTree.o_LohnJN = kundenProjektPreise.m_LohnJN;
            rTree.o_MatJN = kundenProjektPreise.m_MatJN;
            return true;
        }

        public void InitMassInput()
        {
            mMassInput.InitLastAufmass();
        }

        /// <summary>
        /// The "material supplied" checkbox is on when material is switched off and the effort
        /// factor is above 0.8. GetOnlyDemontage uses the same test with "below 0.8", so a factor
        /// of exactly 0.8 checks neither box.
        /// </summary>
        private bool GetMatBeist(IBelPos oCtl)
        {
            return !oCtl.x_MatJN && oCtl.x_Aufwand > 0.8;
        }

        /// <summary>
        /// Setting or clearing the checkbox always sets the factor to 1.0 and switches labour on.
        /// Material is switched off when bSet is true, which makes GetMatBeist read back true.
        /// </summary>
        private bool DoChangeMatBeist(IBelPos rData, bool bSet)
        {
            rData.o_LohnJN = true;
            rData.o_MatJN = !bSet;
            rData.o_Aufwand = 1.0;
            rData.o_Saved = false;
            // The position is marked unsaved and recalculated together with its parents, so parent
            // totals follow the change.
            CalcPositionWithParents(rData);
            return true;
        }

        private bool GetOnlyDemontage(IBelPos oCtl)
        {
            return !oCtl.x_MatJN && oCtl.x_Aufwand < 0.8;
        }

        /// <summary>
        /// Setting the box takes the effort factor from option 5039, and clearing it restores 1.0.
        /// A non-positive factor, for example an unset option, falls back to 0.4.
        /// </summary>
        private bool DoChangeOnlyDemontage(IBelPos rData, bool bSet)
        {
            if (bSet)
                rData.o_Aufwand = BSH.GetFs99OptDouble(5039);
            else
                rData.o_Aufwand = 1.0;
            if (rData.m_Aufwand <= 0.0)
                rData.o_Aufwand = 0.4;
            rData.o_LohnJN = true;
            rData.o_MatJN = !bSet;
            rData.o_Saved = false;
            CalcPositionWithParents(rData);
            return true;
        }

        public string LuAufmassFieldEx(object oCtl, string cFieldName)
        {
            return private_LuAufmassFieldEx(oCtl != null ? new CBelPos(((IsaRecord)oCtl).innerRecord) : null, cFieldName);
        }

        /// <summary>
        /// Produces the display text for one grid cell. Numeric results of zero come back as an
        /// empty string, so the cell stays blank. The two checkbox fields give "1" or "".
        /// </summary>
        private string private_LuAufmassFieldEx(IBelPos oCtl, string cFieldName)
        {
            string str = "";
            double num = 0.0;
            switch (cFieldName)
            {
                case "MassMatBei":
                    if (GetMatBeist(oCtl))
                    {
                        str = "1";
                        break;
                    }
                    else
                        break;
                case "MassDemont":
                    if (GetOnlyDemontage(oCtl))
                    {
                        str = "1";
                        break;
                    }
                    else
                        break;
                case "MassWert":
                    num = CalcMassWert(oCtl);
                    if (num != 0.0)
                    {
                        str = LTrim(SYSTEM.FormatDouble(num, 14, 2));
                        break;
                    }
                    else
                        break;
                // MassWertVH is the measured value as a percentage of the position's total price,
                // for example 250 of 1000 gives "25.00". A zero total price leaves the cell blank
                // instead of dividing.
                case "MassWertVH":
                    double dGPPos = oCtl.x_GPPos;
                    if (dGPPos != 0.0)
                    {
                        num = 100.0 * CalcMassWert(oCtl) / dGPPos;
                        if (num != 0.0)
                        {
                            str = LTrim(SYSTEM.FormatDouble(num, 14, 2));
                            break;
                        }
                        else
                            break;
                    }
                    else
                        break;
                // The remaining quantity is the ordered quantity minus everything measured so far,
                // for example 10 − 7.5 = 2.5. It is shown with GetNachkomma decimals and may be
                // negative when more was measured than ordered.
                case "MassRestGesamt":
                    num = oCtl.x_Menge - mMassInput.CalcField(oCtl.x_RefKey, "MassGesamt");
                    if (num != 0.0)
                    {
                        str = LTrim(SYSTEM.FormatDouble(num, 12, GetNachkomma()));
                        break;
                    }
                    else
                        break;
                // Same as above, but against only what was measured in the current construction
                // section.
                case "MassRestAbschn":
                    num = oCtl.x_Menge - mMassInput.CalcField(oCtl.x_RefKey, "MassImAbschn");
                    if (num != 0.0)
                    {
                        str = LTrim(SYSTEM.FormatDouble(num, 12, GetNachkomma()));
                        break;
                    }
                    else
                        break;
                // Any other field goes to LuAufmassField by the position's RefKey.
                default:
                    str = LuAufmassField(oCtl.x_RefKey, cFieldName);
                    break;
            }
            return str;
        }

        /// <summary>
        /// Takes the measured total, read back from its formatted text and so at display precision,
        /// times the unit price. A percentage discount takes precedence over an absolute one.
        /// Example: 12 × 5.00 = 60, then 10 % gives 54.00, or, with no percentage, a discount of 3
        /// gives 57.00. The result is rounded commercially to 2 decimals.
        /// </summary>
        private double CalcMassWert(IBelPos oCtl)
        {
            double d = 0.0;
            d = SYSTEM.CastDouble(LuAufmassField(oCtl.x_RefKey, "MassGesamt")) * oCtl.x_EPPos;
            if (oCtl.x_RabattVH != 0.0)
                d *= 1.0 - oCtl.x_RabattVH / 100.0;
            else if (oCtl.x_RabattDM != 0.0)
                d -= oCtl.x_RabattDM;
            return SYSTEM.RoundKfm(d, 2);
        }

        /// <summary>
        /// The input cell always starts empty. The three total fields come from
        /// mMassInput.CalcField under the same name. Any unknown field name comes back in brackets,
        /// for example "[Foo]".
        /// </summary>
        public string LuAufmassField(string cPosRef, string paramFieldName)
        {
            string str = "";
            switch (paramFieldName)
            {
                case "MassInput":
                    str = "";
                    break;
                case "MassGesamt":
                    str = LTrim(SYSTEM.FormatDouble(mMassInput.CalcField(cPosRef, paramFieldName), 12, GetNachkomma()));
                    break;
                case "MassImAufmass":
                    str = LTrim(SYSTEM.FormatDouble(mMassInput.CalcField(cPosRef, paramFieldName), 12, GetNachkomma()));
                    break;
                case "MassImAbschn":
                    str = LTrim(SYSTEM.FormatDouble(mMassInput.CalcField(cPosRef, paramFieldName), 12, GetNachkomma()));
                    break;
                default:
                    str = "[" + paramFieldName + "]";
                    break;
            }
            return str;
        }

        public bool OnAufmassValidate(object rData, string mFieldName, string mNewText)
        {
            return private_OnAufmassValidate(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, mFieldName, mNewText);
        }

        /// <summary>
        /// Returns true only when the grid change was taken over. A locked measurement shows a
        /// message and rejects the change. Positions that are not BSA_PAKET or BSA_LSTG reject it
        /// without a message, as do field names not handled below.
        /// </summary>
        private bool private_OnAufmassValidate(IBelPos rData, string mFieldName, string mNewText)
        {
            bool flag2 = false;
            if (!mMassInput.MassEnabled(0))
            {
                Confirm("", "Dieses Aufmaß ist gesperrt");
                return flag2;
            }
            if (rData.m_SatzArt != BSA_PAKET && rData.m_SatzArt != BSA_LSTG)
            {
                return flag2;
            }
            switch (mFieldName)
            {
                case "MassInput":
                    // A non-zero result from SaveToPosition means the entry was stored. Only then
                    // is the input buffer cleared and the status warning checked.
                    mMassInput.SetInput(mNewText);
                    if (mMassInput.SaveToPosition(rData.m_RefKey) != 0)
                    {
                        mMassInput.SetInput("");
                        NEP_Aufmasswarnung(rData);
                        flag2 = true;
                    }
                    break;
                case "MassMatBei":
                    // Any non-zero number in the text counts as ticking the box.
                    DoChangeMatBeist(rData, SYSTEM.CastLong(mNewText) != 0);
                    flag2 = true;
                    break;
                case "MassDemont":
                    DoChangeOnlyDemontage(rData, SYSTEM.CastLong(mNewText) != 0);
                    flag2 = true;
                    break;
            }
            return flag2;
        }

        public void NEP_Aufmasswarnung(object rec)
        {
            private_NEP_Aufmasswarnung(rec != null ? new CBelPos(((IsaRecord)rec).innerRecord) : null);
        }

        /// <summary>
        /// Warns only for positions flagged as Bedarf, Alternativ or Entfaellt, and only when
        /// option 5043 is non-zero, since measured quantities of such positions are not billed
        /// until their status changes.
        /// </summary>
        private void private_NEP_Aufmasswarnung(IBelPos rec)
        {
            string Titel = "";
            string Text = "";
            if (rec.m_Bedarf || rec.m_Alternativ || rec.m_Entfaellt)
            {
                if (BSH.GetFs99OptLong(5043) != 0)
                {
                    Titel = "Bitte überprüfen Sie den Status der aufgemessenen Position";
                    Text = "Die Position " + rec.m_PosNr + " (" + rec.m_Ktxt1 + ") ist als Alternative bzw. bedarfsweise oder Entfall gekennzeichnet. Ändern Sie den Status, um die Position in der Abrechnung zu berücksichtigen.";
                    Confirm2("", Titel, Text);
                }
            }
        }

        public void REBStatusReset(object recAM10)
        {
            private_REBStatusReset(recAM10 != null ? new CBelAufmasse(((IsaRecord)recAM10).innerRecord) : null);
        }

        /// <summary>
        /// For the measurement numbered recAM10.m_AmNr within this document, each reference record
        /// whose REBStart or REBSumme is filled gets cleared. Before that, REBSumme is emptied on
        /// all of its position references, matched by AmRefKey. Reference records with both fields
        /// empty, and their position references, are not touched.
        /// </summary>
        private void private_REBStatusReset(IBelAufmasse recAM10)
        {
            IBelMassRef belMassRef = Create_BelMassRef();
            IBelMassPosRef belMassPosRef = Create_BelMassPosRef();
            ++WaitCount;
            belMassRef.CurrentKey = 1;
            // The prefix is the document key followed by the measurement number as four digits.
            // The loop ends at the first record outside this document or with another number.
            belMassRef.FindFirst(mBelegKey + SYSTEM.FormatLong(recAM10.m_AmNr, 4), 22);
            while (GehoertZuBeleg(belMassRef) && belMassRef.m_AmNr == recAM10.m_AmNr)
            {
                if (belMassRef.m_REBStart != "" || belMassRef.m_REBSumme != "")
                {
                    belMassPosRef.CurrentKey = 1;
                    belMassPosRef.FindFirst(mBelegKey + KeyStr(belMassRef.m_AmRefKey, 6), 24);
                    while (GehoertZuBeleg(belMassPosRef) && belMassPosRef.m_AmRefKey == belMassRef.m_AmRefKey)
                    {
                        if (belMassPosRef.m_REBSumme != "")
                        {
                            belMassPosRef.o_REBSumme = "";
                            belMassPosRef.Update();
                        }
                        belMassPosRef.GoNext();
                    }
                    belMassRef.o_REBStart = "";
                    belMassRef.o_REBSumme = "";
                    belMassRef.Update();
                }
                belMassRef.GoNext();
            }
            --WaitCount;
        }

        public bool MengeInAufmassSpeichern(object recPos, double dMenge)
        {
            return private_MengeInAufmassSpeichern(recPos != null ? new CBelPos(((IsaRecord)recPos).innerRecord) : null, dMenge);
        }

        /// <summary>
        /// Stores dMenge, formatted with 3 decimals, as a measurement entry for the position. It
        /// returns true only when the measurement is unlocked and SaveToPosition reports success.
        /// The input buffer is cleared after each save attempt.
        /// </summary>
        private bool private_MengeInAufmassSpeichern(IBelPos recPos, double dMenge)
        {
            bool flag2 = false;
            if (mMassInput.MassEnabled(0))
            {
                mMassInput.SetInput(LTrim(SYSTEM.FormatDouble(dMenge, 12, 3)));
                if (mMassInput.SaveToPosition(recPos.m_RefKey) != 0)
                    flag2 = true;
                mMassInput.SetInput("");
            }
            return flag2;
        }

        public void RestAufmessen(object recPos, bool bBauabschnitt)
        {
            private_RestAufmessen(recPos != null ? new CBelPos(((IsaRecord)recPos).innerRecord) : null, bBauabschnitt);
        }

        /// <summary>
        /// Measures whatever is still open so that each position reaches its ordered quantity.
        /// Positions flagged as Bedarf, Alternativ or Entfaellt are skipped along with their
        /// subtrees. Root and title nodes pass the call on to each child through the public
        /// wrapper.
        /// </summary>
        private void private_RestAufmessen(IBelPos recPos, bool bBauabschnitt)
        {
            double num = 0.0;
            if (recPos.m_Bedarf || recPos.m_Alternativ || recPos.m_Entfaellt)
            {
                return;
            }
            if (recPos.m_SatzArt == BSA_LVROOT || recPos.m_SatzArt == BSA_TITEL)
            {
                for (IBelPos firstChild = GetFirstChild(recPos); !SYSTEM.IsEmpty(firstChild); firstChild = GetNextSibling(firstChild))
                {
                    RestAufmessen(firstChild, bBauabschnitt);
                }
                return;
            }
            // For package and service positions the open amount is the quantity minus the section
            // total or the overall total. For example, 20 ordered and 15 in the section saves 5.
            // An over-measured position saves a negative entry, and a zero gap saves nothing.
            if (recPos.m_SatzArt == BSA_PAKET || recPos.m_SatzArt == BSA_LSTG)
            {
                if (bBauabschnitt)
                    num = recPos.m_Menge - mMassInput.CalcField(recPos.m_RefKey, "MassImAbschn");
                else
                    num = recPos.m_Menge - mMassInput.CalcField(recPos.m_RefKey, "MassGesamt");
                if (num != 0.0)
                {
                    mMassInput.SetInput(LTrim(SYSTEM.FormatDouble(num, 12, 3)));
                    mMassInput.SaveToPosition(recPos.m_RefKey);
                }
            }
        }

        public bool VerarbeitenZuAuswahl(object oFORM)
        {
            return private_VerarbeitenZuAuswahl(oFORM != null ? (ICraftsForm)oFORM : null);
        }

        /// <summary>
        /// Creates a follow-up document by selection. The target type is 70 plus the number in the
        /// last character of the two-character form of the current BELEGART, with the fixed mask
        /// "NNNNNNNNN". Only a return type of 4 together with a created document is passed on to
        /// VA2BelegEx; every other outcome gives false.
        /// </summary>
        private bool private_VerarbeitenZuAuswahl(ICraftsForm oFORM)
        {
            bool flag = false;
            CVbsBelegVAStruct recVA = null;
            int num1 = 0;
            num1 = 70 + SYSTEM.CastLong(Right(KeyStr(mVorlauf.m_BELEGART, 2), 1));
            recVA = new CVbsBelegVAStruct(BSH);
            recVA.m_bMatchLkz = true;
            // TestAufmasse2 runs before the source key is set and the new document is requested.
            TestAufmasse2(true, false, true);
            recVA.SetSourceKey(mBelegKey);
            object obj = BSH.Main.NeuerProjektBelegEx(FormModule, mVorlauf.m_PRJNR, mVorlauf.m_KDNR, "NNNNNNNNN", num1, recVA, mVorlauf.m_BELEGART, mVorlauf.m_BELEGNR, mVorlauf.m_KTR);
            if (SYSTEM.CastLong(recVA.m_ReturnType) == 4)
            {
                if (SYSTEM.IsEmpty(obj))
                {
                    recVA = null;
                    flag = false;
                    return flag;
                }
                flag = VA2BelegEx(oFORM, recVA, (IBelege)obj, true);
            }
            else
                flag = false;
            recVA = null;
            return flag;
        }

        public bool VerarbeitenWithForm(object oFORM)
        {
            return private_VerarbeitenWithForm(oFORM != null ? (ICraftsForm)oFORM : null);
        }

        /// <summary>
        /// Creates a follow-up document or order, starting from the document-type mask for 0.
        /// Options 7057, 7055 and 7056, each when set to 1, force "N" at mask positions 3–4, 5–6
        /// and 9 respectively (SubStr is 1-based). The rebuilt mask is cut to at most 40
        /// characters.
        /// </summary>
        private bool private_VerarbeitenWithForm(ICraftsForm oFORM)
        {
            bool flag = false;
            string EklMaske = "";
            int num = 0;
            CVbsBelegVAStruct recVA = null;
            EklMaske = BSH.Main.BelegArtenMaske(0);
            if (1 == BSH.GetFs99OptLong(7057))
                EklMaske = SubStr(EklMaske, 1, 2) + "NN" + SubStr(EklMaske, 5, 36);
            if (1 == BSH.GetFs99OptLong(7055))
                EklMaske = SubStr(EklMaske, 1, 4) + "NN" + SubStr(EklMaske, 7, 34);
            if (1 == BSH.GetFs99OptLong(7056))
                EklMaske = SubStr(EklMaske, 1, 8) + "N" + SubStr(EklMaske, 10, 31);
            // With a form, the target is the type that follows the current one. Without a form,
            // the target is the current type itself, or 8 when the current type is 0.
            if (!SYSTEM.IsEmpty(oFORM))
                num = BSH.Main.GetBelArtNextArt(mVorlauf.m_BELEGART);
            else if (SYSTEM.CastLong(mVorlauf.m_BELEGART) == 0)
                num = 8;
            else
                num = SYSTEM.CastLong(mVorlauf.m_BELEGART);
            recVA = new CVbsBelegVAStruct(BSH);
            recVA.m_bMatchLkz = true;
            TestAufmasse2(true, false, true);
            recVA.SetSourceKey(mBelegKey);
            object obj2 = BSH.Main.NeuerProjektBelegEx(FormModule, mVorlauf.m_PRJNR, mVorlauf.m_KDNR, EklMaske, num, recVA, mVorlauf.m_BELEGART, mVorlauf.m_BELEGNR, mVorlauf.m_KTR);
            int num4 = SYSTEM.CastLong(recVA.m_ReturnType);
            // Return type 1 turns the result into a document, and 2 turns it into an order. Any
            // other positive type gets a message, while zero or negative means cancelled and
            // returns false silently.
            switch (num4)
            {
                case 1:
                    if (SYSTEM.IsEmpty(obj2))
                    {
                        recVA = null;
                        flag = false;
                        return flag;
                    }
                    flag = VA2Beleg(oFORM, recVA, new CBelege(((IsaRecord)obj2).innerRecord));
                    break;
                case 2:
                    if (SYSTEM.IsEmpty(obj2))
                    {
                        recVA = null;
                        flag = false;
                        return flag;
                    }
                    flag = VA2Bestellung(oFORM, recVA, new CBestellungen(((IsaRecord)obj2).innerRecord));
                    break;
                default:
                    if (num4 > 0)
                        Confirm("", "TmpBelMain.VerarbeitenWithForm nicht unterstützter Typ: " + CStr(num4));
                    flag = false;
                    break;
            }
            recVA = null;
            return flag;
        }
    }
}
