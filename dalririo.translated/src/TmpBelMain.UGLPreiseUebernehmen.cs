/*
 * Transfers purchase prices and texts from a supplier order, with its head record and order lines,
 * into the positions of the current document, and also adjusts purchase data from control
 * settings. A public entry unwraps the incoming record object and calls the shared routine. That
 * routine asks the user to confirm and rebuilds the scratch table tmpozgcps from the order lines.
 * It then walks the position tree recursively and recalculates all totals. Two walks exist: one
 * copies prices into items or builds accessory children, the other (the package mode) turns items
 * into sub-position groups. VergleichsPosNr is the one normaliser for position numbers, so numbers
 * from both sources compare equal despite spacing and stray dots.
 */
namespace dalririo.translated
{
    using craftsBase.Modules;
    using craftsMgt.Database;
    using saRecordLib;
    using System;

    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        /// <summary>
        /// Copies the title print flags only when option m_Option9T is set; the return value tells
        /// the caller whether pPos was changed. Nothing is written to the table here.
        /// </summary>
        private bool TestModifyTitelDruckEinst(dynamic oStruct, IBelPos pPos)
        {
            bool result = false;
            if (oStruct.m_Option9T)
            {
                pPos.o_KzDrk1 = oStruct.m_KzDrk1T;
                pPos.o_KzDrk2 = oStruct.m_KzDrk2T;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Runs two independent updates and returns true if either changed at least one record.
        /// Either flag on oStruct can be set without the other.
        /// </summary>
        private bool ModifyEinkaufFromControlData(dynamic oStruct, IBelPos recPos)
        {
            IBelNe recEk;
            INichteisen recNi;
            IStammpositionen recStamm;
            bool result = false;
            if (oStruct.Get_ModifyNichteisenPreise())
            {
                recEk = Create_BelNe();
                recNi = Create_Nichteisen();
                recNi.CurrentKey = 0;
                recEk.CurrentKey = 0;
                // Key 24 is the document key followed by the position's RefKey, so the loop below
                // visits only the metal records of this one position.
                recEk.FindFirst(mBelegKey + recPos.m_RefKey, 24);
                while (GehoertZuBeleg(recEk) && recEk.m_RefKey == recPos.m_RefKey)
                {
                    // A fixed copper price in the header wins for "CU" records. If that price is
                    // 0.0, a CU record falls through to the normal lookup in the metal table like
                    // every other code.
                    if (mVorlaufEx.m_CuPreis != 0.0 && recEk.m_NeKz == "CU")
                    {
                        recEk.o_TagesPreis = mVorlaufEx.m_CuPreis;
                        recEk.Update();
                        result = true;
                    }
                    else if (recNi.FindFirst(KeyStr(recEk.m_NeKz, 2), 2))
                    {
                        recEk.o_TagesPreis = recNi.m_Tagespreis;
                        recEk.o_KgJeBasis = recNi.m_KgJePreis;
                        recEk.Update();
                        result = true;
                    }
                    recEk.GoNext();
                }
            }
            if (oStruct.Get_ModifyEinkaufAusStamm())
            {
                recStamm = Create_Stammpositionen();
                recStamm.CurrentKey = 0;
                // The article number is looked up as a 20-character key. Only an exact hit
                // overwrites gross price, both discounts, pack size and price unit.
                if (recStamm.FindFirst(KeyStr(recPos.m_ArtNr, 20), 20))
                {
                    recPos.o_Brutto = recStamm.m_Bruttoek;
                    recPos.o_Rab1 = recStamm.m_Rabatt1;
                    recPos.o_Rab2 = recStamm.m_Rabatt2;
                    recPos.o_Gebinde = recStamm.m_Gebinde;
                    // The price unit is stored as a 2-digit formatted value.
                    recPos.o_Pe = SYSTEM.FormatLong(recStamm.m_Pe, 2);
                    recPos.o_Saved = false;
                    recPos.Update();
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the comparison form of a position number. Spaces are removed everywhere, each
        /// dot-separated segment goes through LTrimEx, and the segments are joined again with
        /// single dots.
        /// </summary>
        private string VergleichsPosNr(string szParam)
        {
            string result = "";
            int PosFrom = 0;
            int PosTo = 0;
            string szVstell = "";
            string szChar = "";
            PosTo = Len(szParam);
            PosFrom = 1;
            while (PosFrom <= PosTo)
            {
                szChar = SubStr(szParam, PosFrom, 1);
                PosFrom = PosFrom + 1;
                // A dot closes the segment collected so far. A separator is added only when
                // something is already in the result, so a leading dot adds no separator.
                if (szChar == ".")
                {
                    if (Len(result) > 0)
                    {
                        result = result + ".";
                    }
                    result = result + LTrimEx(szVstell);
                    szVstell = "";
                }
                else if (szChar != " ")
                {
                    szVstell = szVstell + szChar;
                }
            }
            // The last segment has no closing dot and is flushed here.
            if (Len(szVstell) > 0)
            {
                if (Len(result) > 0)
                {
                    result = result + ".";
                }
                result = result + LTrimEx(szVstell);
            }
            // Empty segments leave doubled dots. The loop repeats until none remain, so "1...2"
            // becomes "1.2".
            while (InStr(result, "..") > 0)
            {
                result = Replace(result, "..", ".");
            }

            // Trailing dots are removed, so "1.2.." becomes "1.2". The length check keeps a result
            // of a lone "." as it is.
            while (Len(result) > 1)
            {
                if (Right(result, 1) == ".")
                {
                    result = Left(result, Len(result) - 1);
                }
                else
                {
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// A null argument is passed on as null. Any other object must be an IsaRecord, whose inner
        /// record is wrapped as an order head.
        /// </summary>
        public bool FillOzTmpTable(Object oKopf)
        {
            IBestellungen recKopf = oKopf == null ? null : new CBestellungen(((IsaRecord)oKopf).innerRecord);
            return private_FillOzTmpTable(recKopf);
        }

        /// <summary>
        /// Rebuilds the scratch table for one order. It returns false only when the table cannot be
        /// opened.
        /// </summary>
        private bool private_FillOzTmpTable(IBestellungen oKopf)
        {
            IBestellpositionen recPos = Create_Bestellpositionen();
            // The table is created from the .str definition in the Fox path and given the alias
            // the rest of the code uses. The second check catches a failed open.
            if (!BSH.TestTable("tmpozgcps"))
            {
                BSH.ChangeTableAlias(BSH.OpenTempTable(BSH.Main.GetFoxPath() + "tmpozgcps.str"), "tmpozgcps");
            }
            if (!BSH.TestTable("tmpozgcps"))
            {
                return false;
            }
            Itmpozgcps recLp = Create_tmpozgcps("tmpozgcps");
            recLp.CurrentKey = 0;
            // Old rows of this order (15-character order number) are deleted one by one. Each
            // delete moves the first match, so the search repeats until none is left.
            while (recLp.FindFirst(KeyStr(oKopf.m_NRHW, 15), 15))
            {
                recLp.Delete();
            }
            recPos.CurrentKey = 0;
            if (recPos.FindFirst(KeyStr(oKopf.m_NRHW, 15), 15))
            {
                // Order lines are read in key order until the order number changes or Recno 0
                // marks the end of the table.
                while (recPos.m_NRHW == oKopf.m_NRHW && recPos.Recno != 0)
                {
                    recLp.o_NRHW = oKopf.m_NRHW;
                    recLp.o_POSNRHW = recPos.m_POSNRHW;
                    recLp.o_ARTNRHWP = recPos.m_ARTNRHWP;
                    recLp.o_ARTNR = recPos.m_ARTNR;
                    // The LV number is stored in normalised form, so it can be matched against
                    // normalised document position numbers.
                    recLp.o_LVPOSNR = VergleichsPosNr(recPos.m_LVNR);
                    recLp.Insert();
                    recPos.GoNext();
                }
            }
            return true;
        }

        /// <summary>
        /// Normal mode, where prices go into the item positions themselves (bPakete false).
        /// </summary>
        public bool UGLPreiseUebernehmen(Object oKopf)
        {
            IBestellungen recKopf = oKopf == null ? null : new CBestellungen(((IsaRecord)oKopf).innerRecord);
            return private_UGLPreiseUebernehmen(recKopf);
        }

        private bool private_UGLPreiseUebernehmen(IBestellungen oKopf)
        {
            return UGLPreiseUebernehmenEx(oKopf, false);
        }

        /// <summary>
        /// Package mode: items matched to the order become sub-position groups (bPakete true).
        /// </summary>
        public bool UGLPreiseUebernehmen2017(Object oKopf)
        {
            IBestellungen recKopf = oKopf == null ? null : new CBestellungen(((IsaRecord)oKopf).innerRecord);
            return private_UGLPreiseUebernehmen2017(recKopf);
        }

        private bool private_UGLPreiseUebernehmen2017(IBestellungen oKopf)
        {
            return UGLPreiseUebernehmenEx(oKopf, true);
        }

        public bool UGLPreiseUebernehmenEx(Object oKopf, bool bPakete)
        {
            IBestellungen recKopf = oKopf == null ? null : new CBestellungen(((IsaRecord)oKopf).innerRecord);
            return private_UGLPreiseUebernehmenEx(recKopf, bPakete);
        }

        /// <summary>
        /// Returns false without changes when the head is empty or the user answers anything but
        /// "Yes". Otherwise it returns true once the walk and the recalculation have run.
        /// </summary>
        private bool private_UGLPreiseUebernehmenEx(IBestellungen oKopf, bool bPakete)
        {
            IBelPos recBelPos;
            Int32 nLfdNrFirst = 0;
            Int32 nLfdNrLast = 0;
            if (SYSTEM.IsEmpty(oKopf))
            {
                return false;
            }
            if ("Yes" != Confirm("YesNo", "Preise jetzt einpflegen ?"))
            {
                return false;
            }
            recBelPos = GetRootPos();
            IBelPos recQry = recTree.CreateNewInstance();
            // The first and last running numbers of the document under key 18 bound the progress
            // bar. Each visited position reports where its running number lies between them.
            recQry.FindLast(mBelegKey, 18);
            nLfdNrLast = SYSTEM.CastLong(recQry.m_LfdNr);
            recQry.FindFirst(mBelegKey, 18);
            nLfdNrFirst = SYSTEM.CastLong(recQry.m_LfdNr);
            // Closing an open scratch table makes FillOzTmpTable open it again and refill it for
            // this order.
            if (BSH.TestTable("tmpozgcps"))
            {
                BSH.CloseTable("tmpozgcps");
            }
            FillOzTmpTable(oKopf);
            // WaitCount is raised before the progress dialog starts and lowered after it closes.
            // These calls must stay paired.
            WaitCount = WaitCount + 1;
            BSH.BreakStart(FormModule, false);
            BSH.BreakText = "Preise übernehmen...";
            if (bPakete)
            {
                RekuUGLPreiseUebernehmen2017(oKopf, recBelPos, nLfdNrFirst, nLfdNrLast);
            }
            else
            {
                RekuUGLPreiseUebernehmen(oKopf, recBelPos, nLfdNrFirst, nLfdNrLast);
            }
            // Totals are recalculated once, after the whole tree has been changed.
            AllesNeuSummieren();
            BSH.TestTable("tmpozgcps");
            BSH.BreakExit(false);
            WaitCount = WaitCount - 1;
            return true;
        }

        /// <summary>
        /// Visits the children of oParent in sibling order and descends into nested levels. Record
        /// types not listed in the switch are skipped.
        /// </summary>
        private void RekuUGLPreiseUebernehmen(IBestellungen oKopf, IBelPos oParent, Int32 nLfdNrFirst, Int32 nLfdNrLast)
        {
            double dVkPos = 0;
            double dEkMat = 0;
            bool bAlsZuboher = false;
            IBestellpositionen recLv;
            IBelPos recPos = GetFirstChild(oParent);
            if (SYSTEM.IsEmpty(recPos))
            {
                return;
            }
            // The accessory flag is read once from the head and applies to the whole walk,
            // including the recursive calls.
            bAlsZuboher = oKopf.m_AlsZubehoer;
            while (!(SYSTEM.IsEmpty(recPos)))
            {
                BSH.BreakPercent = PrivCalcPercent(nLfdNrFirst, SYSTEM.CastLong(recPos.m_LfdNr), nLfdNrLast);
                // The sale value is taken before any change to the position. The markup below
                // compares the old sale price with the new purchase price.
                dVkPos = ((double)recPos.m_VkMat) * SYSTEM.CastDouble(CalcFieldX(recPos, "PreisJe", false));
                switch (recPos.m_SatzArt)
                {
                    // For items, accessory mode replaces the item's children with the order lines.
                    // Otherwise the order line's data is copied onto the item and its own children
                    // are processed.
                    case 7:
                        recLv = FindUGLArtikel(oKopf, recPos, bAlsZuboher);
                        if (!(SYSTEM.IsEmpty(recLv)))
                        {
                            if (bAlsZuboher)
                            {
                                PosZubehoerFromBestPos(recPos, recLv, oKopf);
                            }
                            else
                            {
                                PosDatenFromBestPos(recPos, recLv, oKopf, false, recPos.m_Menge);
                                RekuUGLPreiseUebernehmen(oKopf, recPos, nLfdNrFirst, nLfdNrLast);
                            }
                        }
                        // The markup is recalculated even when no order line was found, unless the
                        // head says to replace the sale price.
                        if (!(oKopf.m_ReplVk1M))
                        {
                            CalcPosition(recPos, true, true, true, false);
                            dEkMat = SYSTEM.CastDouble(CalcFieldX(recPos, "EkMatGes", false));
                            if (dVkPos != 0.0 && dEkMat != 0.0)
                            {
                                // Markup in percent of purchase cost, for example sale value 120
                                // and cost 100 give 20. Both values must be non-zero, which also
                                // keeps the division safe.
                                recPos.o_AufMat = 100.0 * ((dVkPos - dEkMat) / dEkMat);
                                recPos.o_Saved = false;
                                recPos.Update();
                            }
                        }
                        break;
                    case 8:
                        // Type 8 positions are filled only outside accessory mode and are not
                        // descended into.
                        if (!(bAlsZuboher))
                        {
                            recLv = FindUGLArtikel(oKopf, recPos, false);
                            if (!(SYSTEM.IsEmpty(recLv)))
                            {
                                PosDatenFromBestPos(recPos, recLv, oKopf, false, recPos.m_Menge);
                            }
                        }
                        break;
                    // Types 1, 4 and 6 carry no price of their own here and are only descended
                    // into.
                    case 1:
                        RekuUGLPreiseUebernehmen(oKopf, recPos, nLfdNrFirst, nLfdNrLast);
                        break;
                    case 4:
                        RekuUGLPreiseUebernehmen(oKopf, recPos, nLfdNrFirst, nLfdNrLast);
                        break;
                    case 6:
                        RekuUGLPreiseUebernehmen(oKopf, recPos, nLfdNrFirst, nLfdNrLast);
                        break;
                }
                recPos = GetNextSibling(recPos);
            }
            // Reloads the parent after its children were written.
            oParent.Refresh();
        }

        /// <summary>
        /// Returns the order line's net total, converted into the document currency when the order
        /// currency differs.
        /// </summary>
        private double PosDatenFromBestPos(IBelPos pPos, IBestellpositionen rBestPos, IBestellungen oKopf, bool bFullText, double dLVMenge)
        {
            double result = 0;
            IBestelltexte recBt;
            string szBerStr = "";
            double dFactor = 0;
            double dBrutto = 0;
            double dNetto = 0;
            double dNettoPos = 0;
            double dDiff = 0;
            double dMenge = 0;
            if (oKopf.m_WAEHR == mVorlauf.m_WAEHRUNG)
            {
                pPos.o_Brutto = rBestPos.m_BRUTTO;
                dNetto = rBestPos.m_NETTO;
            }
            else
            {
                pPos.o_Brutto = BetragUmrechnen(oKopf.m_WAEHR, mVorlauf.m_WAEHRUNG, rBestPos.m_BRUTTO);
                dNetto = BetragUmrechnen(oKopf.m_WAEHR, mVorlauf.m_WAEHRUNG, rBestPos.m_NETTO);
            }
            result = dNetto;
            // The order stores the price unit one lower than the document does, so PE 0 becomes
            // unit 1. The pack size is reset to 1 before the price factor is derived from the
            // position.
            pPos.o_Pe = SYSTEM.FormatLong(rBestPos.m_PE + 1, 2);
            pPos.o_Gebinde = (double)1;
            dFactor = SYSTEM.CastDouble(CalcFieldX(pPos, "PreisJe", false));
            pPos.o_Rab1 = rBestPos.m_RAB1;
            pPos.o_Rab2 = rBestPos.m_RAB2;
            dNettoPos = pPos.m_Brutto;
            // Discounts apply one after the other. Gross 100 with 10% and 5% gives 90 and then
            // 85.5.
            dNettoPos = dNettoPos - (dNettoPos * (pPos.m_Rab1 / 100.0));
            dNettoPos = dNettoPos - (dNettoPos * (pPos.m_Rab2 / 100.0));
            pPos.o_EkMat = dNettoPos;
            // This total is checked against the order's own net value. For example, 10 units at
            // 85.5 with factor 1 give 855.00.
            dNettoPos = SYSTEM.RoundKfm(rBestPos.m_MENGE * dNettoPos / dFactor, 2);
            dDiff = dNettoPos - dNetto;
            // If the two totals differ by more than 0.02, gross is replaced by the net price per
            // unit and the discounts are cleared. With a net value of 850 for 10 units this gives
            // gross 85 and no discounts. A quantity of 0 counts as 1.
            if (dDiff < -0.02 || dDiff > 0.02)
            {
                dMenge = rBestPos.m_MENGE;
                if (dMenge == 0.0)
                {
                    dMenge = 1;
                }
                pPos.o_Brutto = dNetto / dMenge * dFactor;
                pPos.o_Rab1 = 0.0;
                pPos.o_Rab2 = 0.0;
                pPos.o_EkMat = pPos.m_Brutto;
            }
            // Header flags choose which of article number and short texts are replaced. bFullText
            // forces all of them.
            if (oKopf.m_ReplArtNr | bFullText)
            {
                pPos.o_ArtNr = rBestPos.m_ARTNRHWP;
            }
            if (oKopf.m_ReplKtxt1 | bFullText)
            {
                pPos.o_Ktxt1 = rBestPos.m_TEXT1;
            }
            if (oKopf.m_ReplKtxt2 | bFullText)
            {
                pPos.o_Ktxt2 = rBestPos.m_TEXT2;
            }
            if (bFullText)
            {
                pPos.o_Me = BSH.Main.GetMeText(rBestPos.m_ME);
                szBerStr = rBestPos.m_TEXT1 + CHR(10) + CHR(13);
                if (rBestPos.m_TEXT2 != "")
                {
                    szBerStr = szBerStr + rBestPos.m_TEXT2 + CHR(10) + CHR(13);
                }
                recBt = Create_Bestelltexte();
                // Long texts of the order line are found under the 15-character order number plus
                // the 10-character line number. They are appended until either number changes or
                // the table ends.
                recBt.FindFirst(KeyStr(rBestPos.m_NRHW, 15) + KeyStr(rBestPos.m_POSNRHW, 10), 25);
                while (recBt.Recno != 0 && rBestPos.m_NRHW == recBt.m_NRHW && rBestPos.m_POSNRHW == recBt.m_POSNRHW)
                {
                    szBerStr = szBerStr + recBt.m_TEXT + CHR(13) + CHR(10);
                    recBt.GoNext();
                }
                SetPosText(pPos, szBerStr);
                szBerStr = "";
                // An info text lists the original LV quantity next to the order line's quantity,
                // price unit, gross, discounts and net. It is saved as document text of type 3 for
                // this position.
                szBerStr = szBerStr + "LV-Position" + CHR(13) + CHR(10);
                szBerStr = szBerStr + "  Ursprungsmenge: " + LTrim(SYSTEM.FormatDouble(dLVMenge, 12, 3)) + CHR(13) + CHR(10);
                szBerStr = szBerStr + "UGL-Position" + CHR(13) + CHR(10);
                szBerStr = szBerStr + "  Menge: " + LTrim(SYSTEM.FormatDouble(rBestPos.m_MENGE, 12, 3)) + " " + pPos.m_Me + CHR(13) + CHR(10);
                szBerStr = szBerStr + "  Preiseinheit: " + LTrim(SYSTEM.FormatLong(rBestPos.m_PE + 1, 2)) + CHR(13) + CHR(10);
                szBerStr = szBerStr + "  Brutto: " + LTrim(SYSTEM.FormatDouble((double)rBestPos.m_BRUTTO, 14, 2)) + CHR(13) + CHR(10);
                szBerStr = szBerStr + "  Rabatt1: " + LTrim(SYSTEM.FormatDouble((double)rBestPos.m_RAB1, 8, 2)) + CHR(13) + CHR(10);
                szBerStr = szBerStr + "  Rabatt2: " + LTrim(SYSTEM.FormatDouble((double)rBestPos.m_RAB2, 8, 2)) + CHR(13) + CHR(10);
                szBerStr = szBerStr + "  Netto: " + LTrim(SYSTEM.FormatDouble(rBestPos.m_NETTO, 14, 2)) + CHR(13) + CHR(10);
                BSH.SaveBelegText(3, pPos.m_PrjNr, pPos.m_BelArt, pPos.m_BelNr, pPos.m_RefKey, szBerStr);
            }
            pPos.o_Saved = false;
            pPos.Update();
            return result;
        }

        /// <summary>
        /// Replaces the accessory children of pPos with every order line that belongs to the same
        /// normalised position number. pPos then gets their summed price per unit of its own
        /// quantity.
        /// </summary>
        private void PosZubehoerFromBestPos(IBelPos pPos, IBestellpositionen rBestPos, IBestellungen oKopf)
        {
            IBelPos recPosNew;
            double dPosMenge = 0;
            double dSumme = 0;
            double dSummeNi2 = 0;
            // Old accessories are removed first, so repeated runs do not add children twice.
            DropBisherigesZubehoer(pPos);
            dPosMenge = pPos.m_Menge;
            if (dPosMenge == 0.0)
            {
                dPosMenge = 1;
            }
            dSumme = 0;
            recPosNew = CreateChildZubehoer(pPos);
            recPosNew.o_Menge = rBestPos.m_MENGE;
            recPosNew.o_Bedarf = true;
            recPosNew.o_PosNr = "UGL " + LTrim(rBestPos.m_POSNRHW);
            recPosNew.o_Alternativ = rBestPos.m_Alternativ;
            // The position's quantity goes in as the LV quantity shown in each child's info text.
            // Lines marked alternative are created but left out of the sum.
            dSummeNi2 = PosDatenFromBestPos(recPosNew, rBestPos, oKopf, true, dPosMenge);
            if (!(rBestPos.m_Alternativ))
            {
                dSumme = dSumme + dSummeNi2;
            }
            // Key 3 orders the order lines so that the following lines of the same LV position
            // come next. The loop stops at the first line whose order number or normalised LV
            // number differs.
            rBestPos.CurrentKey = 3;
            rBestPos.GoNext();
            while (rBestPos.Recno != 0 && oKopf.m_NRHW == rBestPos.m_NRHW && VergleichsPosNr(rBestPos.m_LVNR) == VergleichsPosNr(pPos.m_PosNr))
            {
                recPosNew = CreateNextZubehoer(recPosNew);
                recPosNew.o_Menge = rBestPos.m_MENGE;
                recPosNew.o_Bedarf = true;
                recPosNew.o_PosNr = "UGL " + LTrim(rBestPos.m_POSNRHW);
                recPosNew.o_Alternativ = rBestPos.m_Alternativ;
                dSummeNi2 = PosDatenFromBestPos(recPosNew, rBestPos, oKopf, true, dPosMenge);
                if (!(rBestPos.m_Alternativ))
                {
                    dSumme = dSumme + dSummeNi2;
                }
                rBestPos.GoNext();
            }
            // pPos is reloaded after its children were created and before its price fields are
            // set.
            pPos.Refresh();
            pPos.o_Pe = 1;
            pPos.o_Gebinde = (double)1;
            pPos.o_Rab1 = 0.0;
            pPos.o_Rab2 = 0.0;
            // The price per unit is the sum divided by the position quantity, with 0 treated as 1.
            // For example, a sum of 250 for a quantity of 4 gives gross 62.5 with no discounts.
            pPos.o_Brutto = SYSTEM.RoundKfm(dSumme / dPosMenge, 2);
            pPos.o_EkMat = pPos.m_Brutto;
            pPos.o_Saved = false;
            ZuKlappen(pPos);
        }

        /// <summary>
        /// Package-mode walk. Record type 6 groups and type 7 items matched to the order get
        /// sub-positions, and types 1 and 4 are descended into.
        /// </summary>
        private void RekuUGLPreiseUebernehmen2017(IBestellungen oKopf, IBelPos oParent, Int32 nLfdNrFirst, Int32 nLfdNrLast)
        {
            double dVkPos = 0;
            IBestellpositionen recLv;
            IBelPos recPos = GetFirstChild(oParent);
            if (SYSTEM.IsEmpty(recPos))
            {
                return;
            }
            while (!(SYSTEM.IsEmpty(recPos)))
            {
                BSH.BreakPercent = PrivCalcPercent(nLfdNrFirst, SYSTEM.CastLong(recPos.m_LfdNr), nLfdNrLast);
                dVkPos = ((double)recPos.m_VkMat) * SYSTEM.CastDouble(CalcFieldX(recPos, "PreisJe", false));
                switch (recPos.m_SatzArt)
                {
                    case 6:
                        recLv = FindUGLArtikel(oKopf, recPos, true);
                        if (!(SYSTEM.IsEmpty(recLv)))
                        {
                            UnterPosFromBestPos(recPos, recLv, oKopf);
                        }
                        break;
                    case 7:
                        recLv = FindUGLArtikel(oKopf, recPos, true);
                        if (!(SYSTEM.IsEmpty(recLv)))
                        {
                            // The item becomes a type 6 group with neutral price fields. Effort
                            // and price unit are 1, gross is 0, wage and material are on, Vk2 is
                            // off and sub-position printing is off. It is saved before the
                            // sub-positions are built.
                            recPos.o_SatzArt = 6;
                            recPos.o_Aufwand = 1;
                            recPos.o_Pe = 1;
                            recPos.o_Gebinde = (double)1;
                            recPos.o_Rab1 = 0.0;
                            recPos.o_Rab2 = 0.0;
                            recPos.o_Brutto = 0.0;
                            recPos.o_LohnJN = true;
                            recPos.o_MatJN = true;
                            recPos.o_Vk2JN = false;
                            recPos.o_DrkUpos = false;
                            recPos.o_DrkIndi = false;
                            recPos.o_Saved = false;
                            recPos.Update();
                            UnterPosFromBestPos(recPos, recLv, oKopf);
                        }
                        break;
                    case 1:
                        RekuUGLPreiseUebernehmen2017(oKopf, recPos, nLfdNrFirst, nLfdNrLast);
                        break;
                    case 4:
                        RekuUGLPreiseUebernehmen2017(oKopf, recPos, nLfdNrFirst, nLfdNrLast);
                        break;
                }
                recPos = GetNextSibling(recPos);
            }
            oParent.Refresh();
        }
    }
}
