/*
 * Prices a tree of document positions from two outside sources and feeds the results into a
 * Tender_vbs object: GAEB import records become selling or purchase prices, or tenderer prices;
 * order lines from an IBestellungen header become child positions or tender price details. It also
 * applies awarded tender prices as purchase prices and builds a stock list that sums quantities
 * per article. Most operations walk the tree recursively with GetFirstChild and GetNextSibling and
 * act on positions chosen by m_SatzArt. Long runs are bracketed by WaitCount++ and WaitCount--,
 * and several end with AllesNeuSummieren so totals match the changed positions. The order-line
 * paths use the temporary table tmpozgcps, which private_StoreUglPricesToTender rebuilds with
 * FillOzTmpTable before it searches.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        /// <summary>
        /// Rebuilds pPos's children from order lines. The caller must leave rBestPos on the first
        /// matching line, because that line becomes the first child before any check runs. The rest
        /// follow on key 3 while the NRHW and the comparison position number still match.
        /// </summary>
        private void UnterPosFromBestPos(IBelPos pPos, IBestellpositionen rBestPos, IBestellungen oKopf)
        {
            IBelPos pNewUGLPos = default;
            double dMultiplier = 0d;

            // Existing children are dropped first, so a repeat run replaces the order lines rather
            // than adding a second set.
            DropPosChilds(pPos);
            // Each line's quantity is divided by the parent quantity to give a per-unit effort.
            // Example: m_Menge 4 and line quantity 10 give o_Aufwand 2.5. A zero parent quantity
            // is treated as 1 so the division stays finite.
            dMultiplier = pPos.m_Menge;

            if (dMultiplier == 0d)
                dMultiplier = 1d;

            pNewUGLPos = CreateChildPosition(pPos);
            pNewUGLPos.o_Alternativ = rBestPos.m_Alternativ;
            pNewUGLPos.o_PosNr = "UGL " + LTrim(rBestPos.m_POSNRHW);
            pNewUGLPos.o_Aufwand = rBestPos.m_MENGE / dMultiplier;
            PosDatenFromBestPos(pNewUGLPos, rBestPos, oKopf, true, dMultiplier);

            // Key 3 is set only after the first line has been read, so GoNext moves to the next
            // line in key-3 order. The loop stops at the end of the table (Recno 0), at another
            // header number, or at another comparison position number.
            rBestPos.CurrentKey = 3;
            rBestPos.GoNext();

            while ((rBestPos.Recno != 0) && (oKopf.m_NRHW == rBestPos.m_NRHW) && this.VergleichsPosNr(rBestPos.m_LVNR) == this.VergleichsPosNr(pPos.m_PosNr))
            {
                pNewUGLPos = CreateNextPosition(pNewUGLPos);
                pNewUGLPos.o_Alternativ = rBestPos.m_Alternativ;
                pNewUGLPos.o_PosNr = "UGL " + LTrim(rBestPos.m_POSNRHW);
                pNewUGLPos.o_Aufwand = rBestPos.m_MENGE / dMultiplier;
                PosDatenFromBestPos(pNewUGLPos, rBestPos, oKopf, true, dMultiplier);
                rBestPos.GoNext();
            }
            // Refresh runs after all children exist so pPos reflects them, and ZuKlappen then acts
            // on the finished subtree.
            pPos.Refresh();
            ZuKlappen(pPos);
        }

        /// <summary>
        /// Returns the order line for oPos, or null when the header or position is empty, when
        /// tmpozgcps is not open, when no key matches, or when the line's article number is "NICHT
        /// LIEFERBAR". The search runs on tmpozgcps, and the hit's NRHW and POSNRHW are then used
        /// to load the real line from Bestellpositionen.
        /// </summary>
        private IBestellpositionen FindUGLArtikel(IBestellungen oKopf, IBelPos oPos, bool bPosNrOnly)
        {
            IBestellpositionen FindUGLArtikel = default;
            Itmpozgcps rTmp = default;
            IBestellpositionen rBP = default;
            string bsKey = "";
            bool bFound = false;
            FindUGLArtikel = null;
            if (SYSTEM.IsEmpty(oKopf))
                return FindUGLArtikel;
            if (SYSTEM.IsEmpty(oPos))
                return FindUGLArtikel;
            if (!BSH.TestTable("tmpozgcps"))
                return FindUGLArtikel;

            rTmp = Create_tmpozgcps("tmpozgcps");
            bFound = false;

            // The position-number search runs only when oPos has a position number and
            // GetFS_Bool(5287) is false. Its key is the header number (KeyStr width 15) plus the
            // comparison position number (width 20), and Len(bsKey) is passed as the search
            // length.
            if ((oPos.m_PosNr != "") && SYSTEM.Not(GetFS_Bool(5287)))
            {
                rTmp.CurrentKey = 1;
                bsKey = KeyStr(oKopf.m_NRHW, 15) + KeyStr(this.VergleichsPosNr(oPos.m_PosNr), 20);
                bFound = rTmp.FindFirst(bsKey, Len(bsKey));
                if (!bFound)
                {
                    // Second try with ".." in the comparison number collapsed to ".", on the same
                    // key 1.
                    bsKey = KeyStr(oKopf.m_NRHW, 15) + KeyStr(Replace(this.VergleichsPosNr(oPos.m_PosNr), "..", "."), 20);
                    bFound = rTmp.FindFirst(bsKey, Len(bsKey));
                }
            }

            // Article-number fallback: it is skipped when bPosNrOnly is set, when a position match
            // exists, or when oPos has no article number. Key 2 uses the full width-20 article
            // segment. Key 3 uses SubStr from character 3 for 15 characters of that segment.
            if ((!bFound) && SYSTEM.Not(bPosNrOnly) && oPos.m_ArtNr != "")
            {
                rTmp.CurrentKey = 2;
                bsKey = KeyStr(oKopf.m_NRHW, 15) + KeyStr(oPos.m_ArtNr, 20);
                bFound = rTmp.FindFirst(bsKey, Len(bsKey));
                if (!bFound)
                {
                    rTmp.CurrentKey = 3;
                    bsKey = KeyStr(oKopf.m_NRHW, 15) + SubStr(KeyStr(oPos.m_ArtNr, 20), 3, 15);
                    bFound = rTmp.FindFirst(bsKey, Len(bsKey));
                }
            }

            if (bFound)
            {
                rBP = Create_Bestellpositionen();
                // The hit in the temporary table only points to the line. A new Bestellpositionen
                // record is searched by header number (width 15) plus POSNRHW (width 10), and the
                // returned object is that record.
                bsKey = KeyStr(rTmp.m_NRHW, 15) + KeyStr(rTmp.m_POSNRHW, 10);
                if (rBP.FindFirst(bsKey, Len(bsKey)))
                {
                    if (rBP.m_ARTNR != "NICHT LIEFERBAR")
                        FindUGLArtikel = rBP;
                }
            }
            return FindUGLArtikel;
        }
        /// <summary>
        /// Converts dBetrag between two currencies through their m_Eurokurs values: divide by the
        /// old rate, multiply by the new one, and round commercially to 2 places. Example: rates 2
        /// and 4 with amount 10 give 10 / 2 * 4 = 20.00. An unknown currency, equal rates, or any
        /// rate of 0 or below return dBetrag unchanged and unrounded.
        /// </summary>
        public double BetragUmrechnen(string cAltW, string cNeuW, double dBetrag)
        {
            double BetragUmrechnen = 0d;
            IWaehrungen rWaehrung = default;
            IWaehrungen rWaehrung2 = default;

            rWaehrung = Create_Waehrungen();
            rWaehrung.CurrentKey = 1;
            // A second instance on the same table holds the target currency, so both rates are
            // available at once without moving the first record.
            rWaehrung2 = rWaehrung.CreateNewInstance();
            rWaehrung2.CurrentKey = 1;

            if (!rWaehrung.FindFirst(KeyStr(cAltW, 10), 10))
            {
                BetragUmrechnen = dBetrag;
                return BetragUmrechnen;
            }
            if (!rWaehrung2.FindFirst(KeyStr(cNeuW, 10), 10))
            {
                BetragUmrechnen = dBetrag;
                return BetragUmrechnen;
            }
            if (rWaehrung.m_Eurokurs == rWaehrung2.m_Eurokurs)
            {
                BetragUmrechnen = dBetrag;
                return BetragUmrechnen;
            }
            BetragUmrechnen = dBetrag;
            if ((rWaehrung.m_Eurokurs <= 0d) || (rWaehrung2.m_Eurokurs <= 0d))
                return BetragUmrechnen;
            // A rate of exactly 1 skips its step, so conversions to or from a rate-1 currency do
            // only one arithmetic step before rounding.
            if (rWaehrung.m_Eurokurs != 1d)
                BetragUmrechnen /= rWaehrung.m_Eurokurs;
            if (rWaehrung2.m_Eurokurs != 1d)
                BetragUmrechnen *= rWaehrung2.m_Eurokurs;
            return SYSTEM.RoundKfm(BetragUmrechnen, 2);
        }

        /// <summary>
        /// Wraps the untyped record's innerRecord in a CtmpGAEBImport and passes null through as
        /// null. Any non-null argument that is not an IsaRecord makes the cast throw.
        /// </summary>
        public void ScanGaebVKPreise(object rGaebPrice)
        {
            private_ScanGaebVKPreise(rGaebPrice != null ? new CtmpGAEBImport(((IsaRecord)rGaebPrice).innerRecord) : null);
        }

        private void private_ScanGaebVKPreise(ItmpGAEBImport rGaebPrice)
        {
            string bsPreisTitel = "";
            string bsHint = "";
            bsPreisTitel = "Positionen aus GAEB Daten verpreisen?";
            bsHint = "Positionen, die im GAEB-Dokument enthalten sind werden verkaufseitig verpreist. Dazu werden VK2 Material bzw. VK2 Lohn mit dem Wert aus der GAEB-Datei ersetzt und das Kennzeichen für die Anwendung des VK2 gesetzt.";
            // Only the answer "Yes" continues; any other answer leaves every position untouched.
            if ("Yes" == Confirm2("YesNo", bsPreisTitel, bsHint))
                ScanGaebEkVkPreise(rGaebPrice, false);
        }

        public void ScanGaebEKPreise(object rGaebPrice)
        {
            private_ScanGaebEKPreise(rGaebPrice != null ? new CtmpGAEBImport(((IsaRecord)rGaebPrice).innerRecord) : null);
        }

        private void private_ScanGaebEKPreise(ItmpGAEBImport rGaebPrice)
        {
            string bsPreisTitel = "";
            string bsHint = "";
            bsPreisTitel = "Materialeinkauf aus GAEB Daten ermitteln?";
            bsHint = "Positionen, die Materialanteil enthalten und im GAEB-Dokument enthalten waren, werden einkaufseitig verpreist. Die Auswirkungen auf den Positionsverkaufspreis richten sich nach den Einstellungen in der Toolbar.";
            if ("Yes" == Confirm2("YesNo", bsPreisTitel, bsHint))
                ScanGaebEkVkPreise(rGaebPrice, true);

        }

        /// <summary>
        /// The deepest level scanned is the number of subtitles, plus one when titles are on and
        /// one when lots are on. Example: 2 subtitles with titles on and lots off gives level 3.
        /// AllesNeuSummieren runs after the whole tree so the totals include every changed price.
        /// </summary>
        private void ScanGaebEkVkPreise(ItmpGAEBImport rGaebPrice, bool bAsEk)
        {
            int lMaxEbene = 0;
            lMaxEbene = mVorlaufEx.m_Untertitel;
            if (mVorlauf.m_TITEL)
                lMaxEbene++;
            if (mVorlaufEx.m_Lose)
                lMaxEbene++;

            WaitCount++;
            RekuGaebPriceScan(GetRootPos(), rGaebPrice, lMaxEbene, bAsEk);
            AllesNeuSummieren();
            WaitCount--;
        }

        /// <summary>
        /// Positions with a GAEB OZ are priced when FindGaebPrice succeeds; the chosen branch then
        /// reads rGaebPrice's fields. Every child is descended into whatever its type, and a node
        /// deeper than nMaxDeept returns before its children are visited.
        /// </summary>
        private void RekuGaebPriceScan(IBelPos rParent, ItmpGAEBImport rGaebPrice, int nMaxDeept, bool bAsEk)
        {
            IBelPos rChild = default;
            if (rParent.m_Ebene > nMaxDeept)
                return;

            rChild = GetFirstChild(rParent);
            while (!SYSTEM.IsEmpty(rChild))
            {
                if (rChild.m_GAEBxOZ != "")
                {
                    if (FindGaebPrice(rChild, rGaebPrice))
                    {
                        if (bAsEk)
                            GetEkPriceFromGaebPrice(rChild, rGaebPrice);
                        else
                            GetVkPriceFromGaebPrice(rChild, rGaebPrice);
                    }
                }

                RekuGaebPriceScan(rChild, rGaebPrice, nMaxDeept, bAsEk);
                rChild = GetNextSibling(rChild);
            }
        }

        /// <summary>
        /// Only BSA_PAKET and BSA_LSTG positions take a GAEB selling price. The unit price goes to
        /// Vk2Mat when the position has material and to Vk2Lohn otherwise, and the other field is
        /// zeroed. Setting o_Vk2JN marks the position as using VK2.
        /// </summary>
        private void GetVkPriceFromGaebPrice(IBelPos rChild, ItmpGAEBImport rGaebPrice)
        {
            if (rChild.m_SatzArt == BSA_PAKET || rChild.m_SatzArt == BSA_LSTG)
            {
                if (rChild.m_MatJN)
                {
                    rChild.o_Vk2Lohn = 0d;
                    rChild.o_Vk2Mat = rGaebPrice.m_EP;
                }
                else
                {
                    rChild.o_Vk2Mat = 0d;
                    rChild.o_Vk2Lohn = rGaebPrice.m_EP;
                    // A labour-priced position also gets o_LohnJN set, which the material branch
                    // does not touch.
                    rChild.o_LohnJN = true;
                }
                rChild.o_RabattVH = rGaebPrice.m_RabVH;
                rChild.o_Vk2JN = true;
                rChild.o_Saved = false;
                rChild.Update();
            }
        }

        /// <summary>
        /// Sets the material purchase price from GAEB for types 6 and 7 that have material; all
        /// other positions are left unchanged.
        /// </summary>
        private void GetEkPriceFromGaebPrice(IBelPos rChild, ItmpGAEBImport rGaebPrice)
        {
            double dVkMat = 0d;
            double d02 = 0d;
            double dTemp = 0d;

            switch (rChild.m_SatzArt)
            {
                case 6:
                    if (rChild.m_MatJN)
                    {
                        // For type 6 the GAEB discount is applied once here. Example: EP 50 with
                        // RabVH 10 gives EkMat 45. Rab1, Rab2 and RWegNe are then zeroed so no
                        // further discount reduces it again.
                        rChild.o_EkMat = rGaebPrice.m_EP * (1d - rGaebPrice.m_RabVH / 100d);
                        rChild.o_Rab1 = 0;
                        rChild.o_Rab2 = 0;
                        rChild.o_RWegNe = 0;
                        SetEk2JN(rChild, true);
                        CalcPosition(rChild, true, true, true, false);
                        rChild.o_Saved = false;
                        rChild.Update();
                    }
                    break;
                case 7:
                    if (rChild.m_MatJN)
                    {
                        // For type 7, dVkMat is the selling material price times PreisJe, taken
                        // before CalcPosition runs, so it keeps the price from before the new
                        // purchase price.
                        dTemp = SYSTEM.CastDouble(CalcFieldX(rChild, "PreisJe", false));
                        dVkMat = SYSTEM.Round(rChild.m_VkMat * dTemp, 2);
                        // The GAEB price goes in gross, scaled by PreisJe, and the GAEB discount
                        // moves into Rab1 for CalcPosition to apply.
                        rChild.o_Brutto = rGaebPrice.m_EP * dTemp;
                        rChild.o_EkMat = rChild.m_Brutto;
                        rChild.o_Rab1 = rGaebPrice.m_RabVH;
                        rChild.o_Rab2 = 0;
                        rChild.o_RWegNe = 0;
                        CalcPosition(rChild, true, true, true, false);
                        // When the position does not use VK2 and mVorlaufEx.m_CalcEk2Vk is off,
                        // the material markup is reset to restore the earlier selling price.
                        // Example: dVkMat 120 and new total purchase 100 give AufMat 20. A zero on
                        // either side skips this so nothing is divided by zero.
                        if (SYSTEM.Not(rChild.m_Vk2JN) && SYSTEM.Not(mVorlaufEx.m_CalcEk2Vk))
                        {
                            d02 = SYSTEM.CastDouble(CalcFieldX(rChild, "EkMatGes", false));
                            if (dVkMat != 0 && d02 != 0)
                                rChild.o_AufMat = 100d * ((dVkMat - d02) / d02);
                        }
                        rChild.o_Saved = false;
                        rChild.Update();
                    }
                    break;
            }
        }

        /// <summary>
        /// Does nothing unless nTenderer is above 0. Lookups run on a new instance created from
        /// rGaebSource, not on rGaebSource itself, and an empty root also skips the walk.
        /// </summary>
        private void private_StoreGaebPreiseToTender(ItmpGAEBImport rGaebSource, Tender_vbs oTender, int nTenderer)
        {
            ItmpGAEBImport rGaebPrice = default;
            IBelPos rChild = default;

            if (nTenderer > 0)
            {
                WaitCount++;
                rGaebPrice = rGaebSource.CreateNewInstance();
                rChild = GetRootPos();
                if (!SYSTEM.IsEmpty(rChild))
                    RekuGaebPreiseToTender(rGaebPrice, oTender, nTenderer, rChild);
                WaitCount--;
            }

        }

        public void StoreGaebPreiseToTender(object rGaebSource, object oTender, int nTenderer)
        {
            private_StoreGaebPreiseToTender(rGaebSource != null ? new CtmpGAEBImport(((IsaRecord)rGaebSource).innerRecord) : null, (Tender_vbs)oTender, nTenderer);
        }

        /// <summary>
        /// Only type-4 children are descended into. Types 6, 7, 9 and 17 hand their GAEB match to
        /// the tender for tenderer nTenderer, and the children of any other type are never visited.
        /// </summary>
        private void RekuGaebPreiseToTender(ItmpGAEBImport rGaebPrice, Tender_vbs oTender, int nTenderer, IBelPos rPos)
        {
            IBelPos rChild = default;

            rChild = GetFirstChild(rPos);
            while (!SYSTEM.IsEmpty(rChild))
            {
                switch (rChild.m_SatzArt)
                {
                    case 4:
                        RekuGaebPreiseToTender(rGaebPrice, oTender, nTenderer, rChild);
                        break;
                    case 6:
                    case 7:
                    case 9:
                    case 17:
                        if (FindGaebPrice(rChild, rGaebPrice))
                            oTender.SetGaebPriceData(rChild, rGaebPrice, nTenderer);
                        break;
                }
                rChild = GetNextSibling(rChild);
            }
        }

        public bool StoreUglPricesToTender(object oKopf, object oTender, int nTenderer)
        {
            return private_StoreUglPricesToTender(oKopf != null ? new CBestellungen(((IsaRecord)oKopf).innerRecord) : null, (Tender_vbs)oTender, nTenderer);
        }

        /// <summary>
        /// Returns false for an empty header, for nTenderer below 1, or when the user does not
        /// answer "Yes" (the result is still its default false there). It returns true once the
        /// walk has run.
        /// </summary>
        private bool private_StoreUglPricesToTender(IBestellungen oKopf, Tender_vbs oTender, int nTenderer)
        {
            bool StoreUglPricesToTender = default;
            IBelPos rChild = default;
            IBelPos rPos = default;
            int dFirstLfdNr = 0;
            int dLastLfdNr = 0;

            if (SYSTEM.IsEmpty(oKopf) || nTenderer < 1)
            {
                StoreUglPricesToTender = false;
                return StoreUglPricesToTender;
            }

            if ("Yes" != Confirm("YesNo", "Preise jetzt übertragen?"))
                return StoreUglPricesToTender;

            rChild = GetRootPos();
            rPos = recTree.CreateNewInstance();
            // The first and last LfdNr under the 18-character mBelegKey prefix bound the progress
            // percentage shown during the walk.
            rPos.FindLast(mBelegKey, 18);
            dLastLfdNr = SYSTEM.CastLong(rPos.m_LfdNr);

            rPos.FindFirst(mBelegKey, 18);
            dFirstLfdNr = SYSTEM.CastLong(rPos.m_LfdNr);

            // An open tmpozgcps is closed before FillOzTmpTable, so the lookups in FindUGLArtikel
            // see rows built for this header.
            if (BSH.TestTable("tmpozgcps"))
                BSH.CloseTable("tmpozgcps");
            FillOzTmpTable(oKopf);

            WaitCount++;
            BSH.BreakStart(FormModule, false);
            BSH.BreakText = "Preise auf Bieter übertragen...";
            RekuUGLPricesToTender(oKopf, oTender, nTenderer, rChild, dFirstLfdNr, dLastLfdNr);
            BSH.TestTable("tmpozgcps");
            BSH.BreakExit(false);
            WaitCount--;

            return true;
        }

        /// <summary>
        /// Types 6 and 7 look up their order line with bPosNrOnly true, so only position numbers
        /// match and the article-number fallback is never used. Types 1 and 4 are descended into.
        /// </summary>
        private void RekuUGLPricesToTender(IBestellungen oKopf, Tender_vbs oTender, int nTenderer, IBelPos oParent, int nLfdNrFirst, int nLfdNrLast)
        {
            IBelPos rChild = default;
            IBestellpositionen rBestPos = default;

            rChild = GetFirstChild(oParent);
            while (!SYSTEM.IsEmpty(rChild))
            {
                BSH.BreakPercent = PrivCalcPercent(nLfdNrFirst, SYSTEM.CastLong(rChild.m_LfdNr), nLfdNrLast);
                switch (rChild.m_SatzArt)
                {
                    case 6:
                        rBestPos = FindUGLArtikel(oKopf, rChild, true);
                        if (!SYSTEM.IsEmpty(rBestPos))
                            TenderPosDetailsFromBestPos(rChild, rBestPos, oKopf, oTender, nTenderer);
                        break;
                    case 7:
                        rBestPos = FindUGLArtikel(oKopf, rChild, true);
                        if (!SYSTEM.IsEmpty(rBestPos))
                            TenderPosDetailsFromBestPos(rChild, rBestPos, oKopf, oTender, nTenderer);
                        break;
                    case 1:
                        RekuUGLPricesToTender(oKopf, oTender, nTenderer, rChild, nLfdNrFirst, nLfdNrLast);
                        break;
                    case 4:
                        RekuUGLPricesToTender(oKopf, oTender, nTenderer, rChild, nLfdNrFirst, nLfdNrLast);
                        break;
                }
                rChild = GetNextSibling(rChild);
            }
        }

        /// <summary>
        /// Replaces tenderer nTdRelation's price details for pPos with one detail per matching
        /// order line, then has the tender total them. Unlike UnterPosFromBestPos there is no
        /// GoNext before the loop, so the line FindUGLArtikel returned is included.
        /// </summary>
        private void TenderPosDetailsFromBestPos(IBelPos pPos, IBestellpositionen rBestPos, IBestellungen oKopf, Tender_vbs oTender, int nTdRelation)
        {
            double dMultiplier = 0d;
            string sVgPosNr = "";
            ITenderPriceDetail pNewTPD = default;

            dMultiplier = pPos.m_Menge;

            if (dMultiplier == 0d)
                dMultiplier = 1d;

            sVgPosNr = this.VergleichsPosNr(pPos.m_PosNr);
            // Dropping the old details first keeps a repeat transfer from adding the same lines
            // twice.
            oTender.DropAllPriceDetails(pPos, nTdRelation);

            rBestPos.CurrentKey = 3;
            while ((rBestPos.Recno != 0) && (oKopf.m_NRHW == rBestPos.m_NRHW) && this.VergleichsPosNr(rBestPos.m_LVNR) == sVgPosNr)
            {
                pNewTPD = oTender.AddPriceDetail(pPos, nTdRelation);
                if (!SYSTEM.IsEmpty(pNewTPD))
                {
                    // Both Lkz and article number are cut from m_ARTNRHWP: Lkz from its width-2
                    // KeyStr, the article number from the rightmost 18 characters of its width-20
                    // KeyStr, each right-trimmed.
                    pNewTPD.o_Lkz = RTrim(KeyStr(rBestPos.m_ARTNRHWP, 2));
                    pNewTPD.o_Artnr = RTrim(Right(KeyStr(rBestPos.m_ARTNRHWP, 20), 18));
                    pNewTPD.o_Bez1 = rBestPos.m_TEXT1;
                    pNewTPD.o_Bez2 = rBestPos.m_TEXT2;
                    pNewTPD.o_Qty = rBestPos.m_MENGE;
                    pNewTPD.o_QtyUnit = BSH.Main.GetMeText(rBestPos.m_ME);

                    // A quantity below 0.001 is forced to 1. This also keeps the price division
                    // below from using a zero quantity.
                    if (pNewTPD.m_Qty < 0.001d)
                        pNewTPD.o_Qty = 1;

                    // Alternative lines get a required quantity of 0. Others get the per-unit
                    // quantity, e.g. 10 over a position quantity of 4 gives 2.5.
                    if (rBestPos.m_Alternativ)
                        pNewTPD.o_RequQty = 0;
                    else
                        pNewTPD.o_RequQty = pNewTPD.m_Qty / dMultiplier;

                    pNewTPD.o_PriceUnit = BSH.Main.GetPeValue(rBestPos.m_PE + 1);
                    // The price is the line net divided by quantity, scaled to the price unit.
                    // Example: net 200, quantity 10 and price unit 100 give 2000.
                    pNewTPD.o_Price = rBestPos.m_NETTO / pNewTPD.m_Qty * pNewTPD.m_PriceUnit;

                    oTender.CalcPriceDetail(pNewTPD);
                    pNewTPD.Update();
                }
                rBestPos.GoNext();
            }
            oTender.SumPriceDetails(pPos, nTdRelation);
        }

        public void BezuschlageTender(object oTender, int nTenderer)
        {
            private_BezuschlageTender((Tender_vbs)oTender, nTenderer);
        }

        private void private_BezuschlageTender(Tender_vbs oTender, int nTenderer)
        {
            bool bOnlyMarked = false;
            string bsHint = "";
            string sAnswere = "";

            // Nothing happens for nTenderer 0 or below. The answer "No" sets the flag that reaches
            // PrivateBezuschlageTender as bAll, so "No" awards every position, "Yes" only marked
            // ones, and Cancel or any other answer returns.
            if (nTenderer > 0)
            {
                bsHint = "Ja - Nur die markierten erhalten den Zuschlag" + CHR(13) + CHR(10) + "Nein - Alle angebotenen Positionen erhalten den Zuschlag" + CHR(13) + CHR(10);
                bOnlyMarked = false;
                sAnswere = Confirm2("YesNoCancel", "Nur markierte berücksichtigen ?", bsHint);
                switch (sAnswere)
                {
                    case "No":
                        bOnlyMarked = true;
                        break;
                    case "Yes":
                        bOnlyMarked = false;
                        break;
                    default:
                        return;
                }

                WaitCount++;
                PrivateBezuschlageTender(oTender, nTenderer, GetRootPos(), bOnlyMarked);
                WaitCount--;
            }
        }

        /// <summary>
        /// A child is handled when it is marked or bAll is set. Without bAll an unmarked group
        /// (type 4) is not entered, so marked positions inside it are skipped. Types 5 and 8 are
        /// passed over explicitly, and 6, 7, 9 and 17 receive the award.
        /// </summary>
        private void PrivateBezuschlageTender(Tender_vbs oTender, int nTenderer, IBelPos rParent, bool bAll)
        {
            IBelPos rChild = default;

            rChild = GetFirstChild(rParent);
            while (!SYSTEM.IsEmpty(rChild))
            {
                if (rChild.m_Marked | bAll)
                {
                    switch (rChild.m_SatzArt)
                    {
                        case 5:
                            break;
                        case 8:
                            break;
                        case 4:
                            PrivateBezuschlageTender(oTender, nTenderer, rChild, bAll);
                            break;
                        case 6:
                            oTender.ZuschlagErteilen(rChild, nTenderer);
                            break;
                        case 7:
                            oTender.ZuschlagErteilen(rChild, nTenderer);
                            break;
                        case 9:
                            oTender.ZuschlagErteilen(rChild, nTenderer);
                            break;
                        case 17:
                            oTender.ZuschlagErteilen(rChild, nTenderer);
                            break;
                    }
                }
                rChild = GetNextSibling(rChild);
            }
        }

        public void TenderPreiseAlsEk(object oTender)
        {
            private_TenderPreiseAlsEk((Tender_vbs)oTender);
        }

        /// <summary>
        /// The answer mapping matches private_BezuschlageTender: "No" handles every position, "Yes"
        /// only marked ones, and anything else returns without change. Totals are recalculated once
        /// after the walk.
        /// </summary>
        private void private_TenderPreiseAlsEk(Tender_vbs oTender)
        {
            bool bOnlyMarked = false;
            string bsHint = "";
            string sAnswere = "";

            bsHint = "Ja - Nur die markierten übernehmen den Einkauf" + CHR(13) + CHR(10) + "Nein - Alle angebotenen Positionen übernmehmen den Einkauf" + CHR(13) + CHR(10);
            bOnlyMarked = false;
            sAnswere = Confirm2("YesNoCancel", "Nur markierte berücksichtigen ?", bsHint);
            switch (sAnswere)
            {
                case "No":
                    bOnlyMarked = true;
                    break;
                case "Yes":
                    bOnlyMarked = false;
                    break;
                default:
                    return;
            }

            WaitCount++;
            PrivateTenderPreiseAlsEk(oTender, GetRootPos(), bOnlyMarked);
            AllesNeuSummieren();
            WaitCount--;
        }


        /// <summary>
        /// The same marked-or-all filter as PrivateBezuschlageTender applies, but only types 6 and
        /// 7 are priced, and groups (type 4) are descended into.
        /// </summary>
        private void PrivateTenderPreiseAlsEk(Tender_vbs oTender, IBelPos rParent, bool bAll)
        {
            IBelPos rChild = default;

            rChild = GetFirstChild(rParent);
            while (!SYSTEM.IsEmpty(rChild))
            {
                if (rChild.m_Marked | bAll)
                {
                    switch (rChild.m_SatzArt)
                    {
                        case 4:
                            PrivateTenderPreiseAlsEk(oTender, rChild, bAll);
                            break;
                        case 6:
                            PrivateTenderPreiseAlsEkPos(oTender, rChild);
                            break;
                        case 7:
                            PrivateTenderPreiseAlsEkPos(oTender, rChild);
                            break;
                    }
                }
                rChild = GetNextSibling(rChild);
            }
        }

        /// <summary>
        /// Turns the awarded tender price into a per-unit material purchase price. Nothing is
        /// changed when the awarded price or quantity is 0 or below, which also keeps the divisions
        /// below from using zero. Callers pass only types 6 and 7.
        /// </summary>
        private void PrivateTenderPreiseAlsEkPos(Tender_vbs oTender, IBelPos rChild)
        {
            double dZuschlagsPreis = 0d;
            double dZuschlagsMenge = 0d;
            double dTemp = 0d;

            dZuschlagsPreis = oTender.GetZuschlagsPreis(rChild);
            dZuschlagsMenge = oTender.GetZuschlagsMenge(rChild);

            if (dZuschlagsPreis <= 0d || dZuschlagsMenge <= 0d)
                return;

            switch (rChild.m_SatzArt)
            {
                case 6:
                    // Type 6 takes the price per unit directly (factor 1) and switches Ek2JN on.
                    dTemp = 1d;
                    SetEk2JN(rChild, true);
                    break;
                case 7:
                    // Type 7 scales by PreisJe and writes the price gross with both discounts
                    // zeroed, so EkMat and Brutto agree. Example: awarded 500 for 20 with PreisJe
                    // 100 gives 2500.
                    dTemp = SYSTEM.CastDouble(CalcFieldX(rChild, "PreisJe", false));
                    SetEk2JN(rChild, false);
                    rChild.o_Brutto = dZuschlagsPreis * dTemp / dZuschlagsMenge;
                    rChild.o_Rab1 = 0;
                    rChild.o_Rab2 = 0;
                    break;
            }
            rChild.o_EkMat = dZuschlagsPreis * dTemp / dZuschlagsMenge;
            rChild.o_RWegNe = 0;
            rChild.o_RWegZube = 0;
            // Whatever the position held before, it is marked as material with factor 1, and
            // surcharges RWegNe and RWegZube are cleared before CalcPosition runs.
            rChild.o_MatJN = true;
            rChild.o_Faktor2 = 1;
            CalcPosition(rChild, true, true, false, false);
            rChild.o_Saved = false;
            rChild.Update();
        }

        public void ErstelleBietervergleichsDaten(object oFORM, object oTender)
        {
            private_ErstelleBietervergleichsDaten((ICraftsForm)oFORM, (Tender_vbs)oTender);
        }

        private void private_ErstelleBietervergleichsDaten(ICraftsForm oFORM, Tender_vbs oTender)
        {
            WaitCount++;
            PrivateErstBtrVglDaten(oTender, GetRootPos());
            WaitCount--;
        }

        /// <summary>
        /// Only marked positions are sent for tendering; unlike the award walk there is no all
        /// option. An unmarked group is not entered, types 5 and 8 are passed over, and 6, 7, 9 and
        /// 17 are tendered.
        /// </summary>
        private void PrivateErstBtrVglDaten(Tender_vbs oTender, IBelPos rParent)
        {
            IBelPos rChild = default;

            rChild = GetFirstChild(rParent);
            while (!SYSTEM.IsEmpty(rChild))
            {
                if (rChild.m_Marked)
                {
                    switch (rChild.m_SatzArt)
                    {
                        case 5:
                            break;
                        case 8:
                            break;
                        case 4:
                            PrivateErstBtrVglDaten(oTender, rChild);
                            break;
                        case 6:
                            oTender.Ausschreiben(rChild);
                            break;
                        case 7:
                            oTender.Ausschreiben(rChild);
                            break;
                        case 9:
                            oTender.Ausschreiben(rChild);
                            break;
                        case 17:
                            oTender.Ausschreiben(rChild);
                            break;
                    }
                }
                rChild = GetNextSibling(rChild);
            }
        }

        public double CalcGesamtMenge(object rData)
        {
            return private_CalcGesamtMenge(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null);
        }

        /// <summary>
        /// Returns quantity times effort, multiplied by the same product of each parent up the
        /// tree. Climbing stops at a title, at the LV root, or at level 0, and positions on level 1
        /// or 0 return their own product. Example: 2 × 3 under a parent with 4 × 1 below a title
        /// gives 24.
        /// </summary>
        private double private_CalcGesamtMenge(IBelPos rData)
        {

            double CalcGesamtMenge = 0d;
            IBelPos rPar = default;
            CalcGesamtMenge = rData.m_Menge * rData.m_Aufwand;
            if (rData.m_Ebene > 1)
            {
                rPar = GetParent(rData);
                while (rPar.m_Ebene > 0)
                {
                    if (rPar.m_SatzArt == BSA_TITEL || rPar.m_SatzArt == BSA_LVROOT)
                        return CalcGesamtMenge;
                    else
                    {
                        CalcGesamtMenge *= rPar.m_Menge * rPar.m_Aufwand;
                        rPar = GetParent(rPar);
                    }
                }
            }
            return CalcGesamtMenge;
        }

        /// <summary>
        /// Returns false when table bsTableName is not open. Otherwise it fills that table with
        /// per-article totals for this document, under a progress display bounded by the first and
        /// last LfdNr, and returns true.
        /// </summary>
        public bool LagerpositionenErrichten(string bsTableName)
        {
            ItmpLagPos rTmp = default;
            IBelPos rChild = default;
            IBelPos rPos = default;
            int dFirstLfdNr = 0;
            int dLastLfdNr = 0;

            if (!BSH.TestTable(bsTableName))
                return false;

            rTmp = Create_tmpLagPos(bsTableName);
            rChild = GetRootPos();
            rPos = recTree.CreateNewInstance();
            rPos.FindLast(mBelegKey, 18);
            dLastLfdNr = SYSTEM.CastLong(rPos.m_LfdNr);

            rPos.FindFirst(mBelegKey, 18);
            dFirstLfdNr = SYSTEM.CastLong(rPos.m_LfdNr);

            WaitCount++;
            BSH.BreakStart(FormModule, false);
            BSH.BreakText = "Positionen verdichten...";
            TreeVerdichtenLager(rTmp, rChild, dFirstLfdNr, dLastLfdNr);
            BSH.BreakExit(false);
            WaitCount--;
            return true;
        }
        /// <summary>
        /// Typed entry point used for recursion. Each level re-wraps its arguments' innerRecord in
        /// new CtmpLagPos and CBelPos objects.
        /// </summary>
        public void TreeVerdichtenLager(object pDst, object pParent, int nLfdNrFirst, int nLfdNrLast)
        {
            private_TreeVerdichtenLager(pDst != null ? new CtmpLagPos(((IsaRecord)pDst).innerRecord) : null, pParent != null ? new CBelPos(((IsaRecord)pParent).innerRecord) : null, nLfdNrFirst, nLfdNrLast);
        }

        /// <summary>
        /// Adds the total quantity of each BSA_LSTG or BSA_ZUBEHOER position that has an article
        /// number and is not Bedarf, alternative or entfällt. Rows are keyed by mBelegKey plus the
        /// width-20 article number (18 + 20 = 38 characters). Every child is descended into
        /// whatever its type.
        /// </summary>
        private void private_TreeVerdichtenLager(ItmpLagPos pDst, IBelPos pParent, int nLfdNrFirst, int nLfdNrLast)
        {
            IBelPos pChild = default;

            pChild = GetFirstChild(pParent);
            while (!SYSTEM.IsEmpty(pChild))
            {
                BSH.BreakPercent = PrivCalcPercent(nLfdNrFirst, SYSTEM.CastLong(pChild.m_LfdNr), nLfdNrLast);
                if (pChild.m_ArtNr != "")
                {
                    if (pChild.m_SatzArt == BSA_LSTG || pChild.m_SatzArt == BSA_ZUBEHOER)
                    {
                        if (SYSTEM.Not(pChild.m_Bedarf) && SYSTEM.Not(pChild.m_Alternativ) && SYSTEM.Not(pChild.m_Entfaellt))
                        {
                            pDst.CurrentKey = 1;
                            if (!pDst.FindFirst(mBelegKey + KeyStr(pChild.m_ArtNr, 20), 38))
                            {
                                // A new row takes its LfdNr, unit and texts from the first
                                // position found with that article; later positions only add
                                // quantity.
                                pDst.SeekTo(0);
                                pDst.o_PrjNr = pChild.m_PrjNr;
                                pDst.o_BelArt = pChild.m_BelArt;
                                pDst.o_BelNr = pChild.m_BelNr;
                                pDst.o_ArtNr = pChild.m_ArtNr;
                                pDst.o_LfdNr = pChild.m_LfdNr;
                                pDst.o_Me = pChild.m_Me;
                                pDst.o_Ktxt1 = pChild.m_Ktxt1;
                                pDst.o_Ktxt2 = pChild.m_Ktxt2;
                                pDst.o_Ktxt3 = pChild.m_Ktxt3;
                                pDst.o_Menge = CalcGesamtMenge(pChild);
                                pDst.Insert();
                            }
                            else
                            {
                                pDst.o_Menge = pDst.m_Menge + CalcGesamtMenge(pChild);
                                pDst.Update();
                            }
                        }
                    }
                }
                TreeVerdichtenLager(pDst, pChild, nLfdNrFirst, nLfdNrLast);
                pChild = GetNextSibling(pChild);
            }
        }

        /// <summary>
        /// Delegates to LagerscheinErrichtenEx with the fixed second argument 2.
        /// </summary>
        public bool LagerscheinErrichten(string bsTable)
        {
            return LagerscheinErrichtenEx(bsTable, 2);
        }


    }
}
