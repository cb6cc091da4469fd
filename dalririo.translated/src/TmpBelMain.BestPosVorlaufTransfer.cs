/*
 * Provides order-position price and text helpers and copies a document header with its addresses
 * into another TmpBelMain. Each public method takes untyped record objects, wraps their inner
 * record in a typed view (a null argument becomes null) and hands it to a private implementation.
 * The price methods turn a position's gross price, two percentage discounts and a price-unit code
 * into a net value; one of them also adds surcharges from BelNe records and derives a matching
 * gross. The header transfer writes into the destination's mVorlauf and mVorlaufEx from this
 * instance's records, then copies address records and finally calls DST.CalcPosEbene.
 */
using craftsMgt.Database;
using saRecordLib;
using craftsBase.Modules;


namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        /// <summary>
        /// Kopf and pDst are re-wrapped as typed views over their inner records; VAStruct is passed
        /// through unchanged and read as dynamic.
        /// </summary>
        public void NullMengeUnterdruecken_Best(object Kopf, object VAStruct, object pDst)
        {
            private_NullMengeUnterdruecken_Best(Kopf != null ? new CBestellungen(((IsaRecord)Kopf).innerRecord) : null, VAStruct, pDst != null ? new CBestellpositionen(((IsaRecord)pDst).innerRecord) : null);
        }

        private void private_NullMengeUnterdruecken_Best(IBestellungen Kopf, dynamic VAStruct, IBestellpositionen pDst)
        {
            // m_bNotNull is resolved at run time, so the object passed must expose that member or
            // the call throws.
            if (VAStruct.m_bNotNull)
            {
                // A second cursor on the positions table does the deleting, so pDst can move past
                // a record before it is removed.
                var pKomp = Create_Bestellpositionen();

                ((IsaRecord)pKomp).CurrentKey = 0;
                // Key 0 is selected on both cursors so the 15-character order-number prefix search
                // and the GoNext order apply.
                pDst.CurrentKey = 0;

                if (pDst.FindFirst(CVbsBase.KeyStr(Kopf.m_NRHW, 15), 15))
                {
                    // The scan ends at end of table (Recno 0) or at the first position of another
                    // order, so only this order's positions are visited.
                    while (pDst.Recno != 0 && pDst.m_NRHW == Kopf.m_NRHW)
                    {
                        // For zero quantity, pKomp is moved onto the record and pDst is advanced
                        // before the delete, so the scanning cursor never sits on the removed
                        // record. Non-zero quantities, negative ones included, are kept.
                        if (pDst.m_MENGE == 0)
                        {
                            ((IsaRecord)pKomp).SeekTo(pDst.Recno);
                            pDst.GoNext();
                            ((IsaRecord)pKomp).Delete();
                        }
                        else
                            pDst.GoNext();
                    }
                }
            }
        }


        public void UglCalcPos(object Pos)
        {
            private_UglCalcPos(Pos != null ? new CBestellpositionen(((IsaRecord)Pos).innerRecord) : null);
        }

        /// <summary>
        /// Net total = gross × each discount factor × quantity ÷ price unit. Example: BRUTTO 50,
        /// RAB1 10, RAB2 5, MENGE 20, PE 2 gives 50 × 0.9 = 45, × 0.95 = 42.75, × 20 = 855, ÷ 100 =
        /// 8.55.
        /// </summary>
        private void private_UglCalcPos(IBestellpositionen Pos)
        {
            double ParsR1 = 0;
            double ParsR2 = 0;
            double ParsPS = 0;

            ParsR1 = Pos.m_BRUTTO;
            ParsR2 = Pos.m_RAB1;
            ParsPS = Pos.m_RAB2;

            // A discount of 0, 100 or outside that range is skipped rather than applied.
            if (ParsR2 > 0 && ParsR2 < 100)
                ParsR1 *= (100 - ParsR2) / 100;

            if (ParsPS > 0 && ParsPS < 100)
                ParsR1 *= (100 - ParsPS) / 100;

            ParsR1 = Pos.m_MENGE * ParsR1;

            // Any PE value other than 1 to 4 leaves the amount undivided.
            switch (Pos.m_PE)
            {
                case 1: // pro 10 Stk
                    ParsR1 /= 10;
                    break;
                case 2: // pro 100 Stk
                    ParsR1 /= 100;
                    break;
                case 3: // pro 1.000 Stk
                    ParsR1 /= 1000;
                    break;
                case 4: // pro 10.000 Stk
                    ParsR1 /= 10000;
                    break;

            }
            // Only the net field is set; no Update is called here.
            Pos.o_NETTO = ParsR1;


        }

        public void UglCalcPosNe(object Pos, object Src)

        {
            private_UglCalcPosNe(Pos != null ? new CBestellpositionen(((IsaRecord)Pos).innerRecord) : null, Src != null ? new CBelPos(((IsaRecord)Src).innerRecord) : null);
        }

        /// <summary>
        /// Works on the per-unit net price first, adds the summed surcharges of the source document
        /// position, and when that sum is non-zero rebuilds a gross that leads back to the new unit
        /// price. Example: BRUTTO 100, RAB1 20, RAB2 0, PE 0 gives 80; a surcharge of 4 makes 84;
        /// the new gross is 84 × 100/80 = 105; net total = MENGE × 84.
        /// </summary>
        private void private_UglCalcPosNe(IBestellpositionen Pos, IBelPos Src)
        {
            double ParsR1 = 0;
            double ParsR2 = 0;
            double ParsPS = 0;
            double lPreis = 0;
            double lBrutto = 0;

            IBelNe lNe = Create_BelNe();

            ParsR1 = Pos.m_BRUTTO;
            ParsR2 = Pos.m_RAB1;
            ParsPS = Pos.m_RAB2;

            if (ParsR2 > 0 && ParsR2 < 100)
                ParsR1 *= (100 - ParsR2) / 100;

            if (ParsPS > 0 && ParsPS < 100)
                ParsR1 *= (100 - ParsPS) / 100;

            switch (Pos.m_PE)
            {
                case 1: // pro 10 Stk
                    ParsR1 /= 10;
                    break;
                case 2: // pro 100 Stk
                    ParsR1 /= 100;
                    break;
                case 3: // pro 1.000 Stk
                    ParsR1 /= 1000;
                    break;
                case 4: // pro 10.000 Stk
                    ParsR1 /= 10000;
                    break;
            }

            // Nebenleistungen aufaddieren

            lPreis = 0;
            lNe.CurrentKey = 0;
            // The 24-character key is project 8 + document type 2 + document number 8 + reference
            // 6. The FindFirst result is not checked; the loop condition compares all four fields
            // again, so no match or a record of another position adds nothing.
            lNe.FindFirst(CVbsBase.KeyStr(Src.m_PrjNr, 8) + CVbsBase.KeyStr(Src.m_BelArt, 2) + CVbsBase.KeyStr(Src.m_BelNr, 8) + CVbsBase.KeyStr(Src.m_RefKey, 6), 24);

            while (lNe.Recno > 0 && lNe.m_PrjNr == Src.m_PrjNr && lNe.m_BelArt == Src.m_BelArt && lNe.m_BelNr == Src.m_BelNr && lNe.m_RefKey == Src.m_RefKey)
            {
                lPreis = lPreis + NePreis(lNe);
                lNe.GoNext();
            }

            // With no surcharge, or surcharges summing to zero, o_BRUTTO keeps its value.
            if (lPreis != 0)
            {
                ParsR1 = ParsR1 + lPreis;
                lBrutto = ParsR1;

                // Multiplying by the unit size undoes the earlier division so the gross is again
                // per price unit.
                switch (Pos.m_PE)
                {
                    case 1: // pro 10 Stk
                        lBrutto *= 10;
                        break;
                    case 2: // pro 100 Stk
                        lBrutto *= 100;
                        break;
                    case 3: // pro 1.000 Stk
                        lBrutto *= 1000;
                        break;
                    case 4: // pro 10.000 Stk
                        lBrutto *= 10000;
                        break;
                }

                // The discounts are reversed in the opposite order with 100/(100 - x), using the
                // same range checks as above so only applied discounts are undone.
                if (ParsPS > 0 && ParsPS < 100)
                    lBrutto *= 100 / (100 - ParsPS);

                if (ParsR2 > 0 && ParsR2 < 100)
                    lBrutto *= 100 / (100 - ParsR2);

                Pos.o_BRUTTO = lBrutto;
            }

            // Quantity is multiplied after the unit division; the product equals the order used in
            // UglCalcPos.
            Pos.o_NETTO = Pos.m_MENGE * ParsR1;
        }
        
        public double NePreis(object recNe)
        {
            return private_NePreis(recNe != null ? new CBelNe(((IsaRecord)recNe).innerRecord) : null);
        }

        /// <summary>
        /// Surcharge = (day price - base price) per KgJeBasis when that is positive, times weight,
        /// divided by Gebinde when positive, rounded to 2 places. Example: 850, 750, KgJeBasis 100,
        /// Gewicht 2.5, Gebinde 5 gives 1 × 2.5 / 5 = 0.50. A day price under the base price yields
        /// a negative surcharge.
        /// </summary>
        private double private_NePreis(IBelNe recNe)
        {
            double lNePreis = 0;
            double ParsR1 = 0;

            if (recNe.m_KgJeBasis > 0)
                ParsR1 = (recNe.m_TagesPreis - recNe.m_BasisPreis) / recNe.m_KgJeBasis;
            else
                ParsR1 = recNe.m_TagesPreis - recNe.m_BasisPreis;

            if (recNe.m_Gebinde > 0)
                lNePreis = SYSTEM.Round(ParsR1 * recNe.m_Gewicht / recNe.m_Gebinde, 2);

            else
                lNePreis = SYSTEM.Round(ParsR1 * recNe.m_Gewicht, 2);

            return lNePreis;

        }
        public bool SaveBestPosText(object recPos, string cText)
        {
            return private_SaveBestPosText(recPos != null ? new CBestellpositionen(((IsaRecord)recPos).innerRecord) : null, cText);
        }

        private bool private_SaveBestPosText(IBestellpositionen recPos, string cText)
        {
            var lML = Create_TextML();
            var lRec = Create_Bestelltexte();
            int lLines = 0;
            int i = 0;

            lML.Text = cText;
            lML.FormatLines(40);

            lLines = lML.LineCount;
            recPos.o_TEXT1 = lML.Line(0);
            recPos.o_TEXT2 = lML.Line(1);
            recPos.Update();

            // Repeats FindFirst and Delete until no text record with the 25-character order +
            // position prefix is left, so old lines never mix with new ones.
            while (((IsaRecord)lRec).FindFirst(CVbsBase.KeyStr(recPos.m_NRHW, 15) + CVbsBase.KeyStr(recPos.m_POSNRHW, 10), 25))
                ((IsaRecord)lRec).Delete();

            // Line i is stored under LFDNR i - 1, so the third text line gets 01; the i <= 100
            // bound keeps at most 99 extra lines.
            for (i = 2; i < lLines && i <= 100; i++)
            {
                // After the deletion above, this lookup normally fails and a new record is
                // inserted; a found record is simply updated.
                if (!((IsaRecord)lRec).FindFirst(CVbsBase.KeyStr(recPos.m_NRHW, 15) + CVbsBase.KeyStr(recPos.m_POSNRHW, 10) + SYSTEM.FormatLong(i - 1, 2), 27))
                {
                    lRec.o_NRHW = recPos.m_NRHW;
                    lRec.o_POSNRHW = recPos.m_POSNRHW;
                    lRec.o_POSNRGH = recPos.m_POSNRGH;
                    lRec.o_LFDNR = SYSTEM.FormatLong(i - 1, 2);
                    ((IsaRecord)lRec).Insert();
                }

                // The text is set after Insert, so each record is written twice when new.
                lRec.o_TEXT = lML.Line(i);
                ((IsaRecord)lRec).Update();

            }
                

            return true;
        }

        public void VA2Beleg_Vorlauf(object DST, object VAStruct, bool fIsTmp)
        {
            private_VA2Beleg_Vorlauf((TmpBelMain)DST, VAStruct, fIsTmp);
        }

        /// <summary>
        /// Without fIsTmp, every header field is copied from this instance and the extended header
        /// is transferred. With fIsTmp, DST keeps its own header, optionally with today's date and
        /// a replacement document-type text, and takes the extended header buffer from this
        /// instance with its key fields reset to DST's document.
        /// </summary>
        private void private_VA2Beleg_Vorlauf(TmpBelMain DST, object VAStruct, bool fIsTmp)
        {
            BSH.BreakText = "Vorlauf verarbeiten...";

            // pAdrKopf reads this document's addresses; pAdr0DST is a separate instance of the
            // same record type that positions on DST's addresses.
            var pAdrKopf = Create_BelAdresse();
            var pAdr0DST = pAdrKopf.CreateNewInstance();

            if (!fIsTmp)
            {
                DoVorlaufTransfer(DST);
                DST.mVorlauf.Update();
                DoVorlaufExTransfer(DST);
                DST.mVorlaufEx.m_LagerVerbu = false;
                DST.mVorlaufEx.Update();
            }
            else
            {
                if (BSH.GetFs99OptLong(5230) != 0)
                {
                    // The slicing expects the day in the first two characters, the month at
                    // characters 4 and 5 and the year in the last four.
                    DST.mVorlauf.m_TAG = CVbsBase.Left(BSH.DateStr("H"), 2);
                    DST.mVorlauf.m_MONAT = CVbsBase.Right(CVbsBase.Left(BSH.DateStr("H"), 5), 2);
                    DST.mVorlauf.m_JAHR = CVbsBase.Right(BSH.DateStr("H"), 4);
                }
                if ("" != BSH.GetFs99OptString(5231))
                {
                    DST.mVorlauf.m_BELARTTEXT = BSH.GetFs99OptString(5231);
                }

                DST.mVorlauf.Update();
                // After the buffer copy, the key fields are overwritten so the record belongs to
                // DST's document rather than this one.
                DST.mVorlaufEx.CopyBufferFrom(mVorlaufEx);

                DST.mVorlaufEx.m_PrjNr = DST.mVorlauf.m_PRJNR;
                DST.mVorlaufEx.m_BelArt = DST.mVorlauf.m_BELEGART;
                DST.mVorlaufEx.m_BelNr = DST.mVorlauf.m_BELEGNR;
                DST.mVorlaufEx.m_LagerVerbu = false;
                DST.mVorlaufEx.m_LastFormNr = 0;
                DST.mVorlaufEx.m_NavDocType = 0;
                DST.mVorlaufEx.m_NoSelect = 0;
                DST.mVorlaufEx.Update();
            }

            // Address keys are mBelegKey plus a one-digit type, 19 characters in all. Type 0 is
            // copied only when both headers have the same customer number; types 0 and 1 also feed
            // the customer into DST's header.
            if (mVorlauf.m_KDNR == DST.mVorlauf.m_KDNR && ((IsaRecord)pAdrKopf).FindFirst(mBelegKey + "0", 19))
            {
                pAdr0DST.FindFirst(DST.mBelegKey + "0", 19);
                DoRecordTransfer(DST, pAdr0DST, pAdrKopf, true);
                DST.TransferKundeToVorlauf(pAdr0DST);
            }

            if (((IsaRecord)pAdrKopf).FindFirst(mBelegKey + "1", 19))
            {
                pAdr0DST.FindFirst(DST.mBelegKey + "1", 19);
                DoRecordTransfer(DST, pAdr0DST, pAdrKopf, true);
                DST.TransferKundeToVorlauf(pAdr0DST);
            }

            // Types 2 and 3 are copied without touching DST's header.
            if (((IsaRecord)pAdrKopf).FindFirst(mBelegKey + "2", 19))
            {
                pAdr0DST.FindFirst(DST.mBelegKey + "2", 19);
                DoRecordTransfer(DST, pAdr0DST, pAdrKopf, true);
            }

            if (((IsaRecord)pAdrKopf).FindFirst(mBelegKey + "3", 19))
            {
                pAdr0DST.FindFirst(DST.mBelegKey + "3", 19);
                DoRecordTransfer(DST, pAdr0DST, pAdrKopf, true);
            }

            // Runs after the addresses are in place, as the last step of the transfer.
            DST.CalcPosEbene();

        }

        public void DoVorlaufTransfer(object DST)
        {
            private_DoVorlaufTransfer((TmpBelMain)DST);
        }



        /// <summary>
        /// lsrc is DST's header, the target; values come from this instance's mVorlauf. The date is
        /// set to today, and build phase, finished flag and dunning level are reset. No Update is
        /// called; the caller saves the record.
        /// </summary>
        private void private_DoVorlaufTransfer(TmpBelMain DST)
        {

            IBelege lsrc = DST.mVorlauf;

            lsrc.o_TAG = CVbsBase.Left(BSH.DateStr("H"), 2);
            lsrc.o_MONAT = CVbsBase.Right(CVbsBase.Left(BSH.DateStr("H"), 5), 2);
            lsrc.o_JAHR = CVbsBase.Right(BSH.DateStr("H"), 4);
            lsrc.o_VERSION = mVorlauf.m_VERSION;
            lsrc.o_LFDNR = mVorlauf.m_LFDNR;
            lsrc.o_ANZNACHTR = mVorlauf.m_ANZNACHTR;
            lsrc.o_ANZRAEUME = mVorlauf.m_ANZRAEUME;
            lsrc.o_ANZBAUPHA = mVorlauf.m_ANZBAUPHA;
            lsrc.o_BAUPHAAKT = 0;
            lsrc.o_TAGDUMMY = ".";
            lsrc.o_MONDUMMY = ".";
            lsrc.o_SUBMISSION = mVorlauf.m_SUBMISSION;
            lsrc.o_BAUBEGINN = mVorlauf.m_BAUBEGINN;
            lsrc.o_BAUFERTIG = mVorlauf.m_BAUFERTIG;
            lsrc.o_FERTIGJN = false;
            lsrc.o_EIGANSCH = mVorlauf.m_EIGANSCH;

            // Payment terms are copied only when option 7114 is non-zero; otherwise DST keeps its
            // own.
            if (BSH.GetFs99OptLong(7114) != 0)
            {
                lsrc.o_SKONTOTAGE = mVorlauf.m_SKONTOTAGE;
                lsrc.o_SKONTOSATZ = mVorlauf.m_SKONTOSATZ;
                lsrc.o_FAELLTAGE = mVorlauf.m_FAELLTAGE;
            }

            lsrc.o_DRKFFTITEL = mVorlauf.m_DRKFFTITEL;
            lsrc.o_DRKINCMWST = mVorlauf.m_DRKINCMWST;
            lsrc.o_DRKAUFMASS = mVorlauf.m_DRKAUFMASS;
            lsrc.o_DRKLM = mVorlauf.m_DRKLM;
            lsrc.o_DRKZUBEHOE = mVorlauf.m_DRKZUBEHOE;
            lsrc.o_DRKDMRAB = mVorlauf.m_DRKDMRAB;
            lsrc.o_DRKRABATT = mVorlauf.m_DRKRABATT;
            lsrc.o_DRKNULLWER = mVorlauf.m_DRKNULLWER;
            lsrc.o_AUFLOHN = mVorlauf.m_AUFLOHN;
            lsrc.o_AUFMAT = mVorlauf.m_AUFMAT;
            lsrc.o_AUFFREMD = mVorlauf.m_AUFFREMD;
            lsrc.o_MITTLOHN = mVorlauf.m_MITTLOHN;
            lsrc.o_EXACT = mVorlauf.m_EXACT;
            lsrc.o_KGRPS = mVorlauf.m_KGRPS;
            lsrc.o_KZZUBEHOER = mVorlauf.m_KZZUBEHOER;
            lsrc.o_LOHNANTEIL = mVorlauf.m_LOHNANTEIL;
            lsrc.o_KZVK2 = mVorlauf.m_KZVK2;
            lsrc.o_TITEL = mVorlauf.m_TITEL;
            lsrc.o_MANUELL = mVorlauf.m_MANUELL;
            lsrc.o_OZMASKE = mVorlauf.m_OZMASKE;
            lsrc.o_VORHABEN = mVorlauf.m_VORHABEN;
            lsrc.o_BETREFF1 = mVorlauf.m_BETREFF1;
            lsrc.o_BETREFF2 = mVorlauf.m_BETREFF2;
            lsrc.o_BETREFF3 = mVorlauf.m_BETREFF3;
            lsrc.o_EDMENGEN = mVorlauf.m_EDMENGEN;
            lsrc.o_EDARTNR = mVorlauf.m_EDARTNR;
            lsrc.o_EDLPOSNR = mVorlauf.m_EDLPOSNR;
            lsrc.o_DRKNETTO = mVorlauf.m_DRKNETTO;
            lsrc.o_UEBERTRAG = mVorlauf.m_UEBERTRAG;
            lsrc.o_TITELZUS = mVorlauf.m_TITELZUS;

            if (BSH.Main.GetInitDrkTextLike33())
                lsrc.o_DRKTEXT = BSH.Main.GetKompatibleDruckVariante(lsrc.m_BELEGART);
            else
                lsrc.o_DRKTEXT = mVorlauf.m_DRKTEXT;

            lsrc.o_DRKUPOS = mVorlauf.m_DRKUPOS;
            lsrc.o_DRKUPOSPR = mVorlauf.m_DRKUPOSPR;
            lsrc.o_EDFAKTOR = mVorlauf.m_EDFAKTOR;
            lsrc.o_DRKARTNR = mVorlauf.m_DRKARTNR;
            lsrc.o_DRKBRANRE = mVorlauf.m_DRKBRANRE;

            // UNSERZEI is copied only when setting 5290 is on.
            if (GetFS_Bool(5290))
                lsrc.o_UNSERZEI = mVorlauf.m_UNSERZEI;

            lsrc.o_SICHBEHALT = mVorlauf.m_SICHBEHALT;
            lsrc.o_DRKVORTEXT = mVorlauf.m_DRKVORTEXT;
            lsrc.o_DRKNACTEXT = mVorlauf.m_DRKNACTEXT;
            lsrc.o_DRKTITSUMM = mVorlauf.m_DRKTITSUMM;
            lsrc.o_MWSTSATZ = mVorlauf.m_MWSTSATZ;
            lsrc.o_GEMEINK = mVorlauf.m_GEMEINK;
            lsrc.o_GEMEINKVH = mVorlauf.m_GEMEINKVH;
            lsrc.o_MAHNENJN = mVorlauf.m_MAHNENJN;
            lsrc.o_MAHNSTUFE = 0;
            lsrc.o_WAEHRUNG = mVorlauf.m_WAEHRUNG;
            lsrc.o_KURSZUEURO = mVorlauf.m_KURSZUEURO;
            lsrc.o_DRKBANK = mVorlauf.m_DRKBANK;
            lsrc.o_EGRUMAT = mVorlauf.m_EGRUMAT;
            lsrc.o_EGRULOHN = mVorlauf.m_EGRULOHN;
            lsrc.o_EGRUFREMD = mVorlauf.m_EGRUFREMD;
            lsrc.o_EGRUGEMEIN = mVorlauf.m_EGRUGEMEIN;
            lsrc.o_KST = mVorlauf.m_KST;

            if (!mIfuerelKtr)
                lsrc.o_KTR = IIF(GetFS_Bool(6165), lsrc.m_PRJNR, mVorlauf.m_KTR);

            lsrc.o_NERECHNEN = mVorlauf.m_NERECHNEN;
            lsrc.o_NEAUSCHLAG = mVorlauf.m_NEAUSCHLAG;
            lsrc.o_NETRENNEN = mVorlauf.m_NETRENNEN;
            lsrc.o_FREMDPROJ = mVorlauf.m_FREMDPROJ;

            lsrc.o_GAEBJN = mVorlauf.m_GAEBJN;
            lsrc.o_GAEBNAME = mVorlauf.m_GAEBNAME;
            lsrc.o_GAEBPHASE = mVorlauf.m_GAEBPHASE;


            lsrc.o_USTVH2 = mVorlauf.m_USTVH2;
            lsrc.o_RES4NG2 = mVorlauf.m_RES4NG2;
            lsrc.o_NUMRECS = mVorlauf.m_NUMRECS;

        }

        /// <summary>
        /// DST must be a TmpBelMain; any other type fails at the cast.
        /// </summary>
        public void DoVorlaufExTransfer(object DST)
        {
            private_DoVorlaufExTransfer((TmpBelMain)DST);
        }
    }
}
