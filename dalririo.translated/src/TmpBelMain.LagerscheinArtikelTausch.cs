/*
 * Builds stock documents and tree-wide edits for the position tree of the current document. One
 * part turns rows of a temporary table into a stock issue slip and posts it, and another collects
 * the document's material positions into a temporary stock-movement table. The remaining methods
 * walk the position tree with GetFirstChild and GetNextSibling, recursing into child nodes, to
 * copy positions to a filing store, swap articles, sort siblings by position number, apply a child
 * discount, create a maintenance order, or reset cost-group sums. Master articles are looked up by
 * a 20-character key built with KeyStr, whose first two characters form the prefix and whose last
 * 18 form the article number. Most methods raise WaitCount on entry and lower it before they
 * return.
 */
using craftsBase;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;


namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        /// <summary>
        /// Checks that bsTable exists and reserves the next slip number under counter 42 for the
        /// project. If a header "A" plus that 8-digit number already exists, it asks the user and
        /// returns false. Otherwise it inserts the header and then one issue position for each
        /// table row with a non-zero Menge whose ArtNr is found in the master articles. Finally it
        /// runs Calculation and BelegVerbuchen on the new slip and returns true.
        /// </summary>
        public bool LagerscheinErrichtenEx(string bsTable, int pTyp)
        {
            string sTempNr;
            IsaRecord b; //Recordset;
            ILagerEinKopf rec00Lg; //Recordset;
            ILagerEinPos rec10Lg; //Recordset;
            IPreiseinheiten rec03; //Recordset;
            IStammpositionen recAm30; //Recordset;
            double datRe;
            double dVk;
            int iNextBelNr;
            int iRecNo;
            int iPos;
            double datNe;
            string aa;
            bool bAutoBuchen;
            double fMenge;
            string artnr;

            if (!BSH.TestTable(bsTable))
            {
                return false;
            }
            // This value is the stock account used when GetLiefWaKonto finds none for an article.
            sTempNr = GetFS_String(6213);
            var obj10 = new LagerAb(FormModule);
            b = BSH.CreateRecord(bsTable);
            rec00Lg = Create_LagerEinKopf();
            rec10Lg = Create_LagerEinPos();
            rec03 = Create_Preiseinheiten();
            recAm30 = Create_Stammpositionen();
            // The number is marked as used further down, only after the duplicate check has
            // passed, so a rejected number is not consumed.
            iNextBelNr = SYSTEM.CastLong(BSH.Main.NextBelNr(42, mVorlauf.m_PRJNR));
            // The header key is "A" followed by the number as 8 digits, 9 characters in all.
            if (rec00Lg.FindFirst("A" + SYSTEM.FormatLong(iNextBelNr, 8), 9))
            {
                Confirm("", "Lagerschein " + SYSTEM.FormatLong(iNextBelNr, 8) + " ist bereits vorhanden.");
                return false;
            }
            bAutoBuchen = true;
            // When option 6166 is 1, automatic posting is switched off, and this flag is later
            // passed to BelegVerbuchen.
            if (1 == BSH.GetFs99OptLong(6166))
            {
                bAutoBuchen = false;
            }
            WaitCount++;
            rec00Lg.SeekTo(0);
            rec00Lg.o_BelNr = iNextBelNr;
            rec00Lg.o_Typ = "A";
            rec00Lg.o_UZ = BSH.Main.GetUnserZeichen();
            rec00Lg.o_Waehrung = BSH.Waehrung;
            rec00Lg.o_Eurokurs = BSH.Eurokurs(BSH.Waehrung);
            rec00Lg.o_Datum = BSH.DateStr("H");
            rec00Lg.o_ExtBelnr = mVorlauf.m_BELEGNR;
            rec00Lg.o_ArtPosten = true;
            BSH.Main.SetLastBelNr(42, iNextBelNr, mVorlauf.m_PRJNR);
            rec00Lg.o_PrjNr = mVorlauf.m_PRJNR;
            rec00Lg.o_UZ = mVorlauf.m_UNSERZEI;
            rec00Lg.Insert();
            iPos = 1;
            iRecNo = 0;
            b.GoTop();
            // The loop ends when Recno becomes 0, or when GoNext leaves Recno unchanged at the
            // last row, which stops that row from being handled twice.
            while (b.Recno > 0)
            {
                if (iRecNo == b.Recno) { break; }
                iRecNo = b.Recno;
                fMenge = SYSTEM.CastDouble(b.Get("Menge"));
                artnr = CVbsBase.CStr(b.Get("ArtNr"));
                // Rows with a zero quantity, and rows whose article is not in the master records,
                // insert nothing. iPos only advances on an insert, so position numbers stay 1, 2,
                // 3 without gaps.
                if (fMenge != 0d)
                {
                    recAm30.CurrentKey = 0;
                    if (recAm30.FindFirst(CVbsBase.KeyStr(artnr, 20), 20))
                    {
                        rec10Lg.SeekTo(0);
                        rec10Lg.o_BelNr = rec00Lg.m_BelNr;
                        rec10Lg.o_BelTyp = rec00Lg.m_Typ;
                        rec10Lg.o_ZuAb = "A";
                        rec10Lg.o_PosNr = iPos;
                        rec10Lg.o_UPosNr = 0;
                        rec10Lg.o_PrjNr = mVorlauf.m_PRJNR;
                        rec10Lg.o_BelArt = mVorlauf.m_BELEGART;
                        rec10Lg.o_BelegNr = mVorlauf.m_BELEGNR;
                        // With pTyp 1 the quantity is written negated, so a row quantity of 5
                        // becomes -5. Any other pTyp keeps it as it is.
                        if (pTyp == 1)
                        {
                            rec10Lg.o_Menge = 0d - fMenge;
                        }
                        else
                        {
                            rec10Lg.o_Menge = fMenge;
                        }
                        // The price-unit factor comes from the 2-digit Pe key of the article and
                        // defaults to 1 when no price-unit record is found.
                        dVk = 1d;
                        rec03.CurrentKey = 0;
                        if (rec03.FindFirst(SYSTEM.FormatLong(recAm30.m_Pe, 2), 2))
                        {
                            dVk = rec03.m_Faktor;
                        }
                        aa = GetLiefWaKonto(artnr);
                        if (aa == "")
                        {
                            aa = sTempNr;
                        }
                        datNe = 0d;
                        // The Ne share is only fetched for articles flagged with NeAnteil, and
                        // stays 0 otherwise.
                        if (recAm30.m_NeAnteil)
                        {
                            datNe = obj10.Ne_Artikel(recAm30.m_Lkz, recAm30.m_Artnr);
                        }
                        // The discounts are applied one after the other, each on the already
                        // reduced price. For example, gross 100 with Rabatt1 10 and Rabatt2 5
                        // gives 90 and then 85.5.
                        datRe = recAm30.m_Bruttoek;
                        if (recAm30.m_Rabatt1 != 0d || recAm30.m_Rabatt2 != 0)
                        {
                            if (recAm30.m_Rabatt1 != 0)
                            {
                                datRe = datRe - datRe * recAm30.m_Rabatt1 / 100d;
                            }
                            if (recAm30.m_Rabatt2 != 0)
                            {
                                datRe = datRe - datRe * recAm30.m_Rabatt2 / 100d;
                            }
                        }
                        rec10Lg.o_Lkz = recAm30.m_Lkz;
                        rec10Lg.o_Artnr = recAm30.m_Artnr;
                        rec10Lg.o_Bez1 = recAm30.m_Bez1;
                        rec10Lg.o_Bez2 = recAm30.m_Bez2;
                        rec10Lg.o_Merkmal = recAm30.m_Merkmal;
                        rec10Lg.o_LgKto = aa;
                        // The price basis is the unit factor times the pack size, for example
                        // factor 100 with Gebinde 1 gives 100.
                        rec10Lg.o_PreisJe = dVk * recAm30.m_Gebinde;
                        rec10Lg.o_BruttoEk = recAm30.m_Bruttoek;
                        rec10Lg.o_Rabatt1 = recAm30.m_Rabatt1;
                        rec10Lg.o_Rabatt2 = recAm30.m_Rabatt2;
                        rec10Lg.o_NeJe100 = datNe;
                        rec10Lg.o_NettoEk = datRe;
                        // Total = Menge × NettoEk / PreisJe + Menge × NeJe100 / 100. For example,
                        // 4 × 85.5 / 100 + 4 × 2 / 100 = 3.42 + 0.08 = 3.50. A basis of 0 skips
                        // the division.
                        if (rec10Lg.m_PreisJe != 0d)
                        {
                            rec10Lg.o_NettoGes = rec10Lg.m_Menge * rec10Lg.m_NettoEk / rec10Lg.m_PreisJe + rec10Lg.m_Menge * rec10Lg.m_NeJe100 / 100d;
                        }
                        else
                        {
                            rec10Lg.o_NettoGes = rec10Lg.m_Menge * rec10Lg.m_NettoEk + rec10Lg.m_Menge * rec10Lg.m_NeJe100 / 100d;
                        }
                        rec10Lg.Insert();
                        iPos = iPos + 1;
                    }
                }
                b.GoNext();
            }
            // These two calls run only after every position is inserted, so the calculation sees
            // the complete slip before it is posted.
            obj10.Calculation(rec00Lg.m_BelNr);
            obj10.BelegVerbuchen(rec00Lg.m_BelNr, bAutoBuchen);
            rec00Lg.GoTop();
            WaitCount--;
            return true;
        }

        /// <summary>
        /// Finds the article, then its goods group under the key "W" + 2-character prefix +
        /// 6-character group (9 characters). It returns LgKtoNF, or LgKto when that is empty. If
        /// either lookup fails, it returns "".
        /// </summary>
        public string GetLiefWaKonto(string bsArtnr)
        {
            string sLgkto;
            IStammpositionen recAm30; //Recordset;
            IRabWaGruppen recAm15;

            sLgkto = "";
            recAm30 = Create_Stammpositionen();
            recAm30.CurrentKey = 0;
            if (!recAm30.FindFirst(CVbsBase.KeyStr(bsArtnr, 20), 20))
            {
                return "";
            }
            recAm15 = Create_RabWaGruppen();
            recAm15.CurrentKey = 0;
            if (!recAm15.FindFirst("W" + CVbsBase.KeyStr(recAm30.m_Lkz, 2) + CVbsBase.KeyStr(recAm30.m_Wargru, 6), 9))
            {
                return "";
            }
            sLgkto = recAm15.m_LgKtoNF;
            if (sLgkto == "")
            {
                sLgkto = recAm15.m_LgKto;
            }
            return sLgkto;
        }

        /// <summary>
        /// Opens a temporary table from plabe.STR under the alias tmpLagerPosten and walks the
        /// current document's positions in key order, showing progress. It writes one movement row
        /// for each qualifying position that has an article number and for which CalcAbsolutNEP
        /// returns false. It returns true in every case.
        /// </summary>
        public bool CreateTempLagerPosten()
        {
            ILagerbewegungen recLager;
            IBelPos recTemp;
            int lRecCount;
            int lAktRecno;
            string sTempTable;
            string sTag;
            bool bFound;
            WaitCount++;
            BSH.BreakStart(FormModule, false);
            BSH.BreakText = "Positionen verdichten...";
            // The date string is split as day = first 2 characters, month = characters 4 and 5,
            // and year = last 4, so it must have the dd.mm.yyyy layout.
            sTag = BSH.DateStr("H");
            sTempTable = "tmpLagerPosten";
            BSH.ChangeTableAlias(BSH.OpenTempTable(BSH.Main.GetFoxPath() + "plabe.STR"), sTempTable);
            recLager = Create_Lagerbewegungen(sTempTable);
            recTemp = recTree.CreateNewInstance();
            // The LfdNr of the last and first positions under mBelegKey give the range used to
            // compute the progress percentage.
            recTemp.FindLast(mBelegKey, 18);
            lRecCount = SYSTEM.CastLong(recTemp.m_LfdNr);
            recTemp.FindFirst(mBelegKey, 18);
            lAktRecno = SYSTEM.CastLong(recTemp.m_LfdNr);
            while (GehoertZuBeleg(recTemp))
            {
                BSH.BreakPercent = PrivCalcPercent(lAktRecno, SYSTEM.CastLong(recTemp.m_LfdNr), lRecCount);
                bFound = false;
                // Only positions below the top level qualify. SatzArt 7 qualifies only with a
                // non-zero EkMat or EkNe and MatJN set, while SatzArt 8 always qualifies.
                if (recTemp.m_Ebene > 0)
                {
                    switch (recTemp.m_SatzArt)
                    {
                        case 7:
                            if (recTemp.m_EkMat != 0d || recTemp.m_EkNe != 0d)
                            {
                                bFound = recTemp.m_MatJN;
                            }
                            break;
                        case 8:
                            bFound = true;
                            break;
                    }
                }
                if (bFound && recTemp.m_ArtNr != "")
                {
                    if (CalcAbsolutNEP(recTemp) == false)
                    {
                        recLager.o_ARTNR = recTemp.m_ArtNr;
                        recLager.o_TAG = CVbsBase.Left(sTag, 2);
                        recLager.o_TAGDUMMY = ".";
                        recLager.o_MONAT = CVbsBase.SubStr(sTag, 4, 2);
                        recLager.o_MONDUMMY = ".";
                        recLager.o_JAHR = CVbsBase.Right(sTag, 4);
                        recLager.o_KZ_ZA = "2";
                        // INFO reads project/type/number, with the parts padded to 8, 2 and 8
                        // characters.
                        recLager.o_INFO = CVbsBase.KeyStr(recTemp.m_PrjNr, 8) + "/" +
                            CVbsBase.KeyStr(recTemp.m_BelArt, 2) + "/" +
                            CVbsBase.KeyStr(recTemp.m_BelNr, 8);
                        recLager.o_MENGE = CalcAbsolutMenge(recTemp);
                        recLager.o_VERBUCHT = false;
                        // The purchase price is the sum of material and Ne purchase prices, and
                        // the pack basis is the position's PreisJe field read through CalcFieldX.
                        recLager.o_EKPREIS = recTemp.m_EkMat + recTemp.m_EkNe;
                        recLager.o_GEBINDE = CalcFieldX(recTemp, "PreisJe", false);
                        recLager.o_PrjNr = recTemp.m_PrjNr;
                        recLager.o_BelArt = recTemp.m_BelArt;
                        recLager.o_BelNr = recTemp.m_BelNr;
                        recLager.o_PosRefKey = recTemp.m_RefKey;
                        // The value is quantity times price per pack. For example, 4 × 50 / 100 =
                        // 2. A basis of 0 treats the price as per unit.
                        recLager.o_Wert = recLager.m_GEBINDE != 0d ? recLager.m_MENGE * recLager.m_EKPREIS / recLager.m_GEBINDE : recLager.m_MENGE * recLager.m_EKPREIS;
                        recLager.o_ZuBuchen = true;
                        recLager.o_UrsprMenge = CalcAbsolutMenge(recTemp);
                        recLager.o_Bemerkung = "Pos. " + recTemp.m_PosNr;
                        recLager.Insert();
                    }
                }
                recTemp.GoNext();
            }
            BSH.BreakExit(false);
            WaitCount--;
            return true;
        }

        /// <summary>
        /// Wraps the passed record's innerRecord in a CBelPos, and a null argument stays null.
        /// </summary>
        public void CopyPositionenInAblage(object rFrom, bool bMarkedOnly)
        {
            private_CopyPositionenInAblage(rFrom != null ? new CBelPos(((IsaRecord)rFrom).innerRecord) : null, bMarkedOnly);
        }

        /// <summary>
        /// Visits the direct children of rFrom, taking only marked ones when bMarkedOnly is set.
        /// SatzArt 4 recurses into its own children, and SatzArt 6 and 7 are dropped into the
        /// filing store. Other kinds are ignored, and their children are not visited.
        /// </summary>
        private void private_CopyPositionenInAblage(IBelPos rFrom, bool bMarkedOnly)
        {
            IBelPos rTemp;

            WaitCount++;
            rTemp = GetFirstChild(rFrom);
            while (SYSTEM.IsEmpty(rTemp) == false)
            {
                if (bMarkedOnly == false || rTemp.m_Marked)
                {
                    switch (rTemp.m_SatzArt)
                    {
                        case 4:
                            CopyPositionenInAblage(rTemp, bMarkedOnly);
                            break;
                        case 7:
                            BSH.Main.DropDataToAblage(true, rTemp.innerRecord);
                            break;
                        case 6:
                            BSH.Main.DropDataToAblage(true, rTemp.innerRecord);
                            break;
                    }
                }
                rTemp = GetNextSibling(rTemp);
            }
            WaitCount--;
        }

        /// <summary>
        /// Wraps the passed record like the other public entry points and returns the count from
        /// the private version.
        /// </summary>
        public int ArtikelTausch(object rPos, string bsLkzAlt, int opLkzAlt, string bsLkzNeu, int opLkzNeu, int opZubehoer, bool opMarked, bool opMitText, bool opMitZeit, bool opPosPreis, object oProtokoll)
        {
            return private_ArtikelTausch(rPos != null ? new CBelPos(((IsaRecord)rPos).innerRecord) : null, bsLkzAlt, opLkzAlt, bsLkzNeu, opLkzNeu, opZubehoer, opMarked, opMitText, opMitZeit, opPosPreis, oProtokoll);
        }

        /// <summary>
        /// The whole subtree is processed first, and only then is rPos recalculated once with all
        /// CalcPosition flags set.
        /// </summary>
        private int private_ArtikelTausch(IBelPos rPos, string bsLkzAlt, int opLkzAlt, string bsLkzNeu, int opLkzNeu, int opZubehoer, bool opMarked, bool opMitText, bool opMitZeit, bool opPosPreis, object oProtokoll)
        {
            int retVal = DoArtikelTausch(rPos, bsLkzAlt, opLkzAlt, bsLkzNeu, opLkzNeu, opZubehoer, opMarked, opMitText, opMitZeit, opPosPreis, oProtokoll);
            CalcPosition(rPos, true, true, true, true);
            return retVal;
        }


        /// <summary>
        /// Returns the sum of the SetPSD_X results for rPos and the nodes it recurses into. When
        /// opMarked is set, an unmarked node is skipped together with its whole subtree. SatzArt 7
        /// and 8 are swapped here, and every other kind just recurses into its children.
        /// </summary>
        private int DoArtikelTausch(IBelPos rPos, string bsLkzAlt, int opLkzAlt, string bsLkzNeu, int opLkzNeu, int opZubehoer, bool opMarked, bool opMitText, bool opMitZeit, bool opPosPreis, object oProtokoll)
        {
            int retVal = 0;
            IBelPos Temppos;
            IStammpositionen recAm30neu;
            bool bMitText;
            bool bMitZubehoer;

            retVal = 0;
            WaitCount++;
            if (opMarked == false || rPos.m_Marked)
            {
                switch (rPos.m_SatzArt)
                {
                    case 7:
                        // opZubehoer 1 or 3 passes accessories to SetPSD_X, 3 also suppresses the
                        // text, and 2 recurses into the children instead. For example, opZubehoer
                        // 3 with opMitText true gives bMitText false and bMitZubehoer true.
                        bMitText = opMitText && !(opZubehoer == 3);
                        bMitZubehoer = opZubehoer == 1 || opZubehoer == 3;
                        // If none of the four options is active, no replacement article is even
                        // looked up for this node.
                        if (bMitText || bMitZubehoer || opPosPreis || opMitZeit)
                        {
                            recAm30neu = ArtikelTauschDaten(rPos, bsLkzAlt, opLkzAlt, bsLkzNeu, opLkzNeu);
                            if (SYSTEM.IsEmpty(recAm30neu) == false)
                            {
                                retVal = retVal + SetPSD_X(rPos, recAm30neu, false, bMitZubehoer, bMitZubehoer, opPosPreis, opMitZeit, bMitText);
                            }
                        }
                        if (opZubehoer == 2)
                        {
                            Temppos = GetFirstChild(rPos);
                            while (SYSTEM.IsEmpty(Temppos) == false)
                            {
                                retVal = retVal + DoArtikelTausch(Temppos, bsLkzAlt, opLkzAlt, bsLkzNeu, opLkzNeu, opZubehoer, opMarked, opMitText, opMitZeit, opPosPreis, oProtokoll);
                                Temppos = GetNextSibling(Temppos);
                            }
                        }
                        break;
                    case 8:
                        recAm30neu = ArtikelTauschDaten(rPos, bsLkzAlt, opLkzAlt, bsLkzNeu, opLkzNeu);
                        if (SYSTEM.IsEmpty(recAm30neu) == false)
                        {
                            // SatzArt 8 always passes the price flag and never accessories or
                            // time, and only the text follows opMitText.
                            retVal = retVal + SetPSD_X(rPos, recAm30neu, false, false, false, true, false, opMitText);
                        }
                        break;
                    default:
                        Temppos = GetFirstChild(rPos);
                        while (SYSTEM.IsEmpty(Temppos) == false)
                        {
                            retVal = retVal + DoArtikelTausch(Temppos, bsLkzAlt, opLkzAlt, bsLkzNeu, opLkzNeu, opZubehoer, opMarked, opMitText, opMitZeit, opPosPreis, oProtokoll);
                            Temppos = GetNextSibling(Temppos);
                        }
                        break;
                }
            }
            WaitCount--;
            return retVal;
        }


        /// <summary>
        /// First filters by the current prefix, the trimmed first two characters of ArtNr. opLkzAlt
        /// 0 keeps only articles whose prefix equals bsLkzAlt, 1 keeps only those that differ, and
        /// any other value keeps all. opLkzNeu then picks how the new article is found: 0 uses the
        /// same number with a new prefix, 1 uses the EAN with the new prefix, and 2 takes the
        /// cheapest article with the same EAN. Other values return null.
        /// </summary>
        private IStammpositionen ArtikelTauschDaten(IBelPos rPos, string bsLkzAlt, int opLkzAlt, string bsLkzNeu, int opLkzNeu)
        {
            IStammpositionen retVal = null;
            switch (opLkzAlt)
            {
                case 0:
                    if (CVbsBase.RTrim(CVbsBase.KeyStr(rPos.m_ArtNr, 2)) != bsLkzAlt)
                    {
                        return retVal;
                    }
                    break;
                case 1:
                    if (CVbsBase.RTrim(CVbsBase.KeyStr(rPos.m_ArtNr, 2)) == bsLkzAlt)
                    {
                        return retVal;
                    }
                    break;
            }
            switch (opLkzNeu)
            {
                case 0:
                    retVal = ArtikelTauschDaten1(bsLkzNeu, rPos.m_ArtNr);
                    break;
                case 1:
                    retVal = ArtikelTauschDaten2(rPos, bsLkzNeu, rPos.m_ArtNr);
                    break;
                case 2:
                    retVal = ArtikelTauschDaten3(rPos, rPos.m_ArtNr);
                    break;
            }
            return retVal;
        }

        private IStammpositionen ArtikelTauschDaten1(string bsLkzNeu, string bsArtNrAlt)
        {
            IStammpositionen retVal;
            string sArtNr;

            // Example: "AB12345" padded to 20 characters keeps its last 18 characters, which trim
            // to "12345", and with the new prefix "CD" the key becomes "CD12345".
            sArtNr = CVbsBase.RTrim(CVbsBase.Right(CVbsBase.KeyStr(bsArtNrAlt, 20), 18));
            // An article number with nothing after the prefix yields null.
            if (sArtNr != "")
            {
                sArtNr = CVbsBase.RTrim(CVbsBase.KeyStr(bsLkzNeu, 2) + sArtNr);
                retVal = ReadStammPosition(sArtNr, 1);
            }
            else
            {
                retVal = null;
            }
            return retVal;
        }


        /// <summary>
        /// Uses the old article's EAN and searches key 4 for EAN (14 characters) plus the new
        /// prefix (2 characters), 16 characters in all. It returns null when there is no EAN or no
        /// match.
        /// </summary>
        private IStammpositionen ArtikelTauschDaten2(IBelPos rPos, string bsLkzNeu, string bsArtNrAlt)
        {
            IStammpositionen retVal;
            string sArtNrEAN;
            sArtNrEAN = FindeEAN4ArtNr(bsArtNrAlt);
            if (sArtNrEAN != "")
            {
                retVal = Create_Stammpositionen();
                retVal.CurrentKey = 4;
                if (retVal.FindFirst(CVbsBase.KeyStr(sArtNrEAN, 14) + CVbsBase.KeyStr(bsLkzNeu, 2), 16))
                {
                    return retVal;
                }
            }
            return null;
        }


        /// <summary>
        /// Scans the consecutive key 4 records sharing the old article's EAN and returns the one
        /// with the lowest Ekmat. On a tie the first one found is kept. It returns null when there
        /// is no EAN or no match.
        /// </summary>
        private IStammpositionen ArtikelTauschDaten3(IBelPos rPos, string bsArtNrAlt)
        {
            IStammpositionen retVal;
            string sArtNrEAN;
            IStammpositionen recAm30;
            retVal = null;
            sArtNrEAN = FindeEAN4ArtNr(bsArtNrAlt);
            if (sArtNrEAN != "")
            {
                recAm30 = Create_Stammpositionen();
                recAm30.CurrentKey = 4;
                if (recAm30.FindFirst(CVbsBase.KeyStr(sArtNrEAN, 14), 14))
                {
                    // retVal is a separate instance placed on the chosen record, so it stays there
                    // while recAm30 moves on.
                    retVal = recAm30.CreateNewInstance();
                    retVal.SeekTo(recAm30.Recno);
                    recAm30.GoNext();
                    while (recAm30.Recno != 0 && recAm30.m_EANcode == sArtNrEAN)
                    {
                        if (recAm30.m_Ekmat < retVal.m_Ekmat)
                        {
                            retVal = recAm30.CreateNewInstance();
                            retVal.SeekTo(recAm30.Recno);
                        }
                        recAm30.GoNext();
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns "" both for an empty article number and for an article that is not found.
        /// </summary>
        private string FindeEAN4ArtNr(string bsArtNr)
        {
            IStammpositionen recAm30;

            if (bsArtNr != "")
            {
                recAm30 = Create_Stammpositionen();
                recAm30.CurrentKey = 0;
                if (recAm30.FindFirst(CVbsBase.KeyStr(bsArtNr, 20), 20))
                {
                    return recAm30.m_EANcode;
                }
            }
            return "";
        }

        /// <summary>
        /// Wraps the passed record and sorts its children.
        /// </summary>
        public void SortByPosNr(object recParent)
        {
            private_SortByPosNr(recParent != null ? new CBelPos(((IsaRecord)recParent).innerRecord) : null);
        }
        /// <summary>
        /// Runs repeated passes over the children of recParent until a pass makes no swap. In each
        /// pass, every title, package, service or accessory node with a PosNr is compared with the
        /// next such sibling that also has a PosNr, and the two are swapped when out of order.
        /// Siblings of other kinds, or with an empty PosNr, are passed over. Children are sorted
        /// recursively only in the first pass, and accessory nodes are never sorted into.
        /// </summary>
        private void private_SortByPosNr(IBelPos recParent)
        {
            IBelPos Temppos;
            IBelPos Temppos2;
            bool bSortOk;
            bool bTestChilds;
            bSortOk = true;
            bTestChilds = true;
            WaitCount++;
            while (bSortOk)
            {
                bSortOk = false;
                Temppos = GetFirstChild(recParent);
                while (SYSTEM.IsEmpty(Temppos) == false)
                {
                    if (Temppos.m_SatzArt == BSA_TITEL || Temppos.m_SatzArt == BSA_PAKET || Temppos.m_SatzArt == BSA_LSTG || Temppos.m_SatzArt == BSA_ZUBEHOER)
                    {
                        if (bTestChilds && Temppos.m_SatzArt != BSA_ZUBEHOER)
                        {
                            SortByPosNr(Temppos);
                            // The recursive sort rewrites records below this node, so the buffer
                            // is reloaded before its PosNr is read.
                            Temppos.Refresh();
                        }
                        if (Temppos.m_PosNr != "")
                        {
                            Temppos2 = GetNextSibling(Temppos);
                            while (SYSTEM.IsEmpty(Temppos2) == false)
                            {
                                if (Temppos2.m_SatzArt == BSA_TITEL || Temppos2.m_SatzArt == BSA_PAKET || Temppos2.m_SatzArt == BSA_LSTG || Temppos2.m_SatzArt == BSA_ZUBEHOER)
                                {
                                    if (Temppos2.m_PosNr != "")
                                    {
                                        if (PositionenTauschen(Temppos, Temppos2))
                                        {
                                            bSortOk = true;
                                            // After a swap the pass goes on from the node that now
                                            // holds the later position.
                                            Temppos = Temppos2;
                                        }
                                        Temppos2 = null;
                                        break;
                                    }
                                }
                                Temppos2 = GetNextSibling(Temppos2);
                            }
                        }
                    }
                    Temppos = GetNextSibling(Temppos);
                }
                bTestChilds = false;
            }
            WaitCount--;
        }

        /// <summary>
        /// Returns false without changing anything when rec2's PosNr does not sort before rec1's.
        /// Otherwise it swaps the LfdNr of the two nodes and moves each node's descendants along
        /// with it. It does this by tagging the descendants through PrjNr, then renumbering them
        /// under their node's new place.
        /// </summary>
        private bool PositionenTauschen(IBelPos rec1, IBelPos rec2)
        {
            IBelPos rec1Child;
            IBelPos rec2Child;
            string sTempNr1;
            string sTempNr2;
            string sTemp1;
            string sTemp2;
            if (StringCompare(rec2.m_PosNr, rec1.m_PosNr) >= 0)
            {
                return false;
            }
            // These two 8-character tags are written into PrjNr to mark descendants. Leftover
            // records already carrying them are deleted first, so the later search loops only find
            // this call's marks.
            sTemp1 = CVbsBase.KeyStr(" $tmp$1", 8);
            sTemp2 = CVbsBase.KeyStr(" $tmp$2", 8);
            rec1Child = rec1.CreateNewInstance();
            while (rec1Child.FindFirst(sTemp1, 8))
            {
                rec1Child.Delete();
            }
            while (rec1Child.FindFirst(sTemp2, 8))
            {
                rec1Child.Delete();
            }
            rec1Child = GetLastChildEx(rec1);
            if (SYSTEM.IsEmpty(rec1Child) == false)
            {
                rec2Child = rec1Child.CreateNewInstance();
                rec1Child.CurrentKey = 0;
                // Steps backwards in key 0 order from rec1's last descendant until it reaches
                // rec1, tagging each record passed. A second instance is updated so that the
                // cursor moved by GoPrev is not the one being written.
                while (rec1Child.Recno != rec1.Recno)
                {
                    rec2Child.SeekTo(rec1Child.Recno);
                    rec1Child.GoPrev();
                    rec2Child.o_PrjNr = sTemp1;
                    rec2Child.Update();
                }
            }
            rec2Child = GetLastChildEx(rec2);
            if (SYSTEM.IsEmpty(rec2Child) == false)
            {
                rec1Child = rec2Child.CreateNewInstance();
                rec2Child.CurrentKey = 0;
                while (rec2Child.Recno != rec2.Recno)
                {
                    rec1Child.SeekTo(rec2Child.Recno);
                    rec2Child.GoPrev();
                    rec1Child.o_PrjNr = sTemp2;
                    rec1Child.Update();
                }
            }
            sTempNr1 = rec1.m_LfdNr;
            sTempNr2 = rec2.m_LfdNr;
            // The two nodes exchange LfdNr, and Saved is cleared on both.
            rec1.o_LfdNr = sTempNr2;
            rec1.o_Saved = false;
            rec1.Update();
            rec2.o_LfdNr = sTempNr1;
            rec2.o_Saved = false;
            rec2.Update();
            rec2.Refresh();
            rec1Child = rec2.CreateNewInstance();
            rec2Child = rec2.CreateNewInstance();
            rec1Child.SeekTo(rec2.Recno);
            // Each search finds the next record still carrying the tag. The update replaces its
            // PrjNr, which removes the tag and lets the loop end. rec1Child then follows the
            // record just renumbered, and it is the record passed to NeueLfdNr2 for the next one.
            while (rec2Child.FindFirst(sTemp2, 8))
            {
                rec2Child.o_LfdNr = NeueLfdNr2(rec1Child);
                rec2Child.o_Saved = false;
                rec2Child.o_PrjNr = rec1.m_PrjNr;
                rec2Child.Update();
                rec1Child.SeekTo(rec2Child.Recno);
            }
            rec1.Refresh();
            rec1Child = rec1.CreateNewInstance();
            rec2Child = rec1.CreateNewInstance();
            rec1Child.SeekTo(rec1.Recno);
            while (rec2Child.FindFirst(sTemp1, 8))
            {
                rec2Child.o_LfdNr = NeueLfdNr2(rec1Child);
                rec2Child.o_Saved = false;
                rec2Child.o_PrjNr = rec2.m_PrjNr;
                rec2Child.Update();
                rec1Child.SeekTo(rec2Child.Recno);
            }
            return true;
        }

        public bool ChildsRabattieren(object rFromP, double dValue)
        {
            return private_ChildsRabattieren(rFromP != null ? new CBelPos(((IsaRecord)rFromP).innerRecord) : null, dValue);
        }
        /// <summary>
        /// Sets the percentage discount to dValue and clears the amount discount on each direct
        /// child with SatzArt 4 to 7, recalculating each child. The parent is recalculated once if
        /// any child changed. It returns whether any child was updated, and deeper descendants are
        /// not touched.
        /// </summary>
        private bool private_ChildsRabattieren(IBelPos rFromP, double dValue)
        {
            IBelPos rec1;
            IBelPos rec0;
            bool bUpdated;

            bUpdated = false;
            WaitCount++;
            bUpdated = false;
            // Works on a fresh instance at the same record so that rFromP's cursor is not moved,
            // then refreshes rFromP so it shows the recalculated values.
            rec0 = rFromP.CreateNewInstance();
            rec0.SeekTo(rFromP.Recno);
            rec1 = GetFirstChild(rec0);
            while (SYSTEM.IsEmpty(rec1) == false)
            {
                if (rec1.m_SatzArt >= 4 && rec1.m_SatzArt <= 7)
                {
                    rec1.o_RabattDM = 0d;
                    rec1.o_RabattVH = dValue;
                    CalcPosition(rec1, true, false, false, false);
                    bUpdated = true;
                }
                rec1 = GetNextSibling(rec1);
            }
            if (bUpdated)
            {
                CalcPosition(rec0, true, true, false, true);
                rFromP.Refresh();
            }
            bool retVal = bUpdated;
            WaitCount--;
            return retVal;
        }

        /// <summary>
        /// Asks WartStamm to create a service order for the customer, and a returned number of 0
        /// means nothing else happens. Otherwise it links the order to the project and prepares one
        /// item buffer shared by the whole recursion, starting with LfdNr 0. It then fills items
        /// from the tree and opens the order for editing.
        /// </summary>
        public void ServiceErrichten(bool bAlle)
        {
            int nr;
            IWartungsAuftraege recW;
            IWartungsPosten recP;
            WartStamm obj10;

            obj10 = new WartStamm(FormModule);
            nr = obj10.ServiceErrichten(mVorlauf.m_KDNR);
            if (nr != 0)
            {
                WaitCount++;
                recW = Create_WartungsAuftraege();
                recW.SeekTo(nr);
                recW.o_PrjNr = mVorlauf.m_PRJNR;
                recW.Update();
                recP = Create_WartungsPosten();
                recP.o_AuftragId = recW.m_Ident;
                recP.o_AnlagenId = recW.m_AnlagenId;
                recP.o_LfdNr = 0;
                recP.o_Check = true;
                RekuServiceErrichten(recW, recP, GetRootPos(), bAlle);
                WaitCount--;
                BSH.Main.WAuftragEdit(nr);
            }
        }

        /// <summary>
        /// Handles marked children, or all children when bAlle is set. Titles are recursed into,
        /// services and packages become items, and other kinds are ignored. An unmarked title is
        /// not descended into unless bAlle is set.
        /// </summary>
        private void RekuServiceErrichten(IWartungsAuftraege recAuf, IWartungsPosten recPos, IBelPos recAm00, bool bAlle)
        {
            IBelPos recTemp;
            recTemp = GetFirstChild(recAm00);
            while (SYSTEM.IsEmpty(recTemp) == false)
            {
                if (recTemp.m_Marked || bAlle)
                {
                    if (recTemp.m_SatzArt == BSA_TITEL)
                    {
                        RekuServiceErrichten(recAuf, recPos, recTemp, bAlle);
                    }
                    else if (recTemp.m_SatzArt == BSA_LSTG || recTemp.m_SatzArt == BSA_PAKET)
                    {
                        ServicePostenErrichten(recAuf, recPos, recTemp);
                    }
                }
                recTemp = GetNextSibling(recTemp);
            }
        }

        /// <summary>
        /// Item numbers count up from the shared buffer, so the first item gets 1, and no item is
        /// written once 9999 is reached.
        /// </summary>
        private void ServicePostenErrichten(IWartungsAuftraege recAuf, IWartungsPosten recPos, IBelPos recAm00)
        {
            double dPE;
            if (recPos.m_LfdNr >= 9999)
            {
                return;
            }
            // The divisor is the price-unit value times the pack size when that is positive. For
            // example, unit 100 with Gebinde 2 gives 200, so EkMatGes 50 yields an EkMat of 0.25.
            dPE = BSH.Main.GetPeValue(recAm00.m_Pe);
            if (recAm00.m_Gebinde > 0)
            {
                dPE = dPE * recAm00.m_Gebinde;
            }
            recPos.o_LfdNr = recPos.m_LfdNr + 1;
            // The prefix field gets the first 2 characters of the article number, while the article
            // field gets only the last 18 characters.
            recPos.o_Lkz = CVbsBase.RTrim(CVbsBase.KeyStr(recAm00.m_ArtNr, 2));
            recPos.o_ArtNr = CVbsBase.RTrim(CVbsBase.Right(CVbsBase.KeyStr(recAm00.m_ArtNr, 20), 18));
            recPos.o_Bez1 = recAm00.m_Ktxt1;
            recPos.o_Bez2 = recAm00.m_Ktxt2;
            recPos.o_Merkmal = recAm00.m_Ktxt3;
            recPos.o_Menge = recAm00.m_Menge;
            recPos.o_Einheit = BSH.Main.ValidateMeText(recAm00.m_Me);
            recPos.o_LohnJN = recAm00.m_LohnJN;
            recPos.o_MatJN = recAm00.m_MatJN;
            recPos.o_Minuten = recAm00.m_Zeit;
            recPos.o_VkLohn = recAm00.m_VkLohn;
            recPos.o_EkMat = SYSTEM.CastDouble(CalcFieldX(recAm00, "EkMatGes", false)) / dPE;
            recPos.o_VkMat = recAm00.m_VkMat;
            recPos.Insert();
        }

        public string KGrpFilter(object rPos, bool bCalcAllways)
        {
            return private_KGrpFilter(rPos != null ? new CBelPos(((IsaRecord)rPos).innerRecord) : null, bCalcAllways);
        }

        /// <summary>
        /// The temporary sums are keyed by mBelegKey plus the position's RefKey, 24 characters in
        /// all. If no entry exists yet, or bCalcAllways is set, every row for that key is zeroed
        /// and KGrpRekuSumm refills them from rPos. It always returns the key string.
        /// </summary>
        private string private_KGrpFilter(IBelPos rPos, bool bCalcAllways)
        {
            ItmpKGSummen recTemp;
            recTemp = Create_tmpKGSummen();
            if (recTemp.FindFirst(mBelegKey + rPos.m_RefKey, 24) == false | bCalcAllways)
            {
                WaitCount++;
                // The search is repeated so that the zeroing starts at the first row for this key,
                // whichever branch of the condition was taken.
                recTemp.FindFirst(mBelegKey + rPos.m_RefKey, 24);
                while (GehoertZuBeleg(recTemp) && recTemp.m_RefKey == rPos.m_RefKey)
                {
                    recTemp.o_EkMat = 0;
                    recTemp.o_VkMat = 0;
                    recTemp.o_DBMat = 0;
                    recTemp.o_AufMat = 0;
                    recTemp.o_FixMat = 0;
                    recTemp.o_EkLohn = 0;
                    recTemp.o_VkLohn = 0;
                    recTemp.o_DBLohn = 0;
                    recTemp.o_AufLohn = 0;
                    recTemp.o_FixLohn = 0;
                    recTemp.o_EkFremd = 0;
                    recTemp.o_VkFremd = 0;
                    recTemp.o_DBFremd = 0;
                    recTemp.o_AufFremd = 0;
                    recTemp.o_Zeit = 0;
                    recTemp.Update();
                    recTemp.GoNext();
                }
                KGrpRekuSumm(rPos, recTemp, 1, rPos.m_RefKey);
                WaitCount--;
            }
            return mBelegKey + rPos.m_RefKey;
        }

    }
}
