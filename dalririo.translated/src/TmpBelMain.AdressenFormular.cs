/*
 * Keeps the address, print-form and setup records of one document, found by mBelegKey, in step
 * with its header records mVorlauf and mVorlaufEx. AdressenTesten makes sure address slots "0" to
 * "3" exist and fills slots 0 and 1 through AdresseAusStammdaten. That method copies master
 * address data into a slot and then passes it to TransferKundeToVorlauf, which writes the customer
 * fields back into the header. The form methods choose the print form for the document, or copy a
 * shared form into one the document owns and delete that copy again. The remaining methods build
 * the positions of an empty document, recreate missing measurement header records and check
 * version and print flags, all through shared record cursors whose position they move.
 */
using System;
using craftsBase.Modules;
using saRecordLib;
using craftsMgt.Database;
using saXmlHtmlParser;
using craftsReport;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        /// <summary>
        /// Fills the address record rec from the ADRESSSTAMM entry for cDestDebNr, or blanks every
        /// address field when cDestDebNr is empty. It returns false only when the table is
        /// unavailable or the number is not found; in those two cases rec is neither changed nor
        /// saved. On every other path rec is saved, passed on to TransferKundeToVorlauf, and the
        /// method returns true.
        /// </summary>
        private bool private_AdresseAusStammdaten(IBelAdresse rec, string cDestDebNr)
        {
            if (CVbsBase.CStr(cDestDebNr) != "")
            {
                if (!BSH.TestTable("ADRESSSTAMM"))
                    return false;
                IAdressen recAS = Create_Adressen();
                // The customer number is padded to the 15-character key width and searched with a
                // key length of 15.
                if (!recAS.FindFirst(CVbsBase.KeyStr(cDestDebNr, 15), 15))
                    return false;
                rec.o_DestDebNr = recAS.m_DESTDEBNR;
                rec.o_DestTyp = SYSTEM.CastLong(recAS.m_DESTTYP);
                rec.o_Suchen = recAS.m_SUCHEN;
                rec.o_Anrede = recAS.m_Anrede;
                rec.o_Vorname = recAS.m_VorName;
                rec.o_Name1 = recAS.m_Name1;
                rec.o_Name2 = recAS.m_Name2;
                rec.o_Branche = recAS.m_Branche;
                rec.o_Strasse = recAS.m_Strasse;
                rec.o_Ort = recAS.m_Ort;
                // The stored postal code is brought to 10 characters and split: the first 8
                // characters go to Plz and the last 2 to PlzSub. TransferKundeToVorlauf joins them
                // again as KeyStr(Plz, 8) + PlzSub.
                rec.o_Plz = CVbsBase.Left(CVbsBase.KeyStr(recAS.m_Plz, 10), 8);
                rec.o_PlzSub = CVbsBase.Right(CVbsBase.KeyStr(recAS.m_Plz, 10), 2);
                rec.o_zuHaenden = recAS.m_zuHaenden;
                rec.o_BrAnrede = recAS.m_BrAnrede;
                rec.o_BrGruss = recAS.m_BrGruss;
                rec.o_Telefon1 = recAS.m_Telefon1;
                rec.o_Telefon2 = recAS.m_Telefon2;
                rec.o_FaxNummer = recAS.m_FaxNummer;
                rec.o_EMail = recAS.m_EMail;
                rec.o_FibuKonto = recAS.m_FibuKonto;
                rec.o_UstId1 = recAS.m_UstId1;
                rec.o_Land = recAS.m_Land;
                rec.o_LandName = recAS.m_LandName;
                rec.o_PeppolAddr = recAS.m_PeppolAddr;
                // Only slot "0", the main customer, also updates the document header: country,
                // e-document type, the LEITWEG-ID text and the condition group.
                if (rec.m_LfdNr == "0")
                {
                    mVorlauf.o_LAND = recAS.m_Land;
                    craftsMgt.Database.CBelegarten recBA = Create_Belegarten();
                    // The document type is looked up as a 2-digit key. The customer's EDocType is
                    // copied only when that type is flagged as an invoice.
                    recBA.FindFirst(SYSTEM.FormatLong(mVorlauf.m_BELEGART, 2), 2);
                    if (recBA.m_Rechnung)
                        mVorlauf.o_EDocType = recAS.m_EDocType;
                    UpdateVorlauf();
                    recStatus.CurrentKey = 0;
                    // The status key is the customer number padded to 23 characters followed by
                    // "LEITWEG-ID" padded to 10, so 33 characters in all. TestAbwVk2Lohn builds
                    // the same prefix for its own tag.
                    recStatus.FindFirst(CVbsBase.KeyStr(rec.m_DestDebNr, 23) + CVbsBase.KeyStr("LEITWEG-ID", 10), 33);
                    mVorlaufEx.o_BT10 = recStatus.m_StText;
                    // Gives a two-character group code: condition 5 gives "05", and 12 gives
                    // "012", of which the last two characters "12" are kept.
                    mVorlaufEx.o_DestGruppe = CVbsBase.Right("0" + CVbsBase.CStr(recAS.m_Kondition), 2);
                    UpdateVorlaufEx();
                }
            }
            else
            {
                // An empty number clears the slot, so that a removed customer leaves no old
                // address behind.
                rec.o_DestDebNr = "";
                rec.o_DestTyp = 0;
                rec.o_Suchen = "";
                rec.o_Anrede = "";
                rec.o_Vorname = "";
                rec.o_Name1 = "";
                rec.o_Name2 = "";
                rec.o_Branche = "";
                rec.o_Strasse = "";
                rec.o_Ort = "";
                rec.o_Plz = "";
                rec.o_PlzSub = "";
                rec.o_zuHaenden = "";
                rec.o_BrAnrede = "";
                rec.o_BrGruss = "";
                rec.o_Telefon1 = "";
                rec.o_Telefon2 = "";
                rec.o_FaxNummer = "";
                rec.o_EMail = "";
                rec.o_FibuKonto = "";
                rec.o_UstId1 = "";
                rec.o_Land = "";
                rec.o_LandName = "";
                rec.o_PeppolAddr = "";
                if (rec.m_LfdNr == "0")
                {
                    mVorlauf.o_LAND = "";
                    UpdateVorlauf();
                    mVorlaufEx.o_BT10 = "";
                    mVorlaufEx.o_DestGruppe = "";
                    UpdateVorlaufEx();
                }
            }
            // rec is saved before the header transfer, so the record and the header hold the same
            // values.
            rec.Update();
            bool bAdressReadFail = true;
            // rec is passed as an object and cast to IsaRecord in TransferKundeToVorlauf, so the
            // record handed in here must implement IsaRecord.
            TransferKundeToVorlauf(rec);
            return bAdressReadFail;
        }

        /// <summary>
        /// Public entry point that takes an untyped record, wraps its innerRecord in a CBelAdresse
        /// and passes it on. A null record is passed through as null.
        /// </summary>
        public void TransferKundeToVorlauf(object rec) { private_TransferKundeToVorlauf(rec == null ? null : new CBelAdresse(((IsaRecord)rec).innerRecord)); }

        /// <summary>
        /// Does nothing unless the document is editable. Slot "0" copies name, address, salutation
        /// and ledger account into the header. Slot "1" only sets BLNR. Any other slot changes
        /// nothing.
        /// </summary>
        private void private_TransferKundeToVorlauf(IBelAdresse rec)
        {
            if (IsEditable())
            {
                if (rec.m_LfdNr == "0")
                {
                    mVorlauf.o_KDNR = rec.m_DestDebNr;
                    mVorlauf.o_ANREDE = rec.m_Anrede;
                    mVorlauf.o_VORNAME = rec.m_Vorname;
                    mVorlauf.o_NAME1 = rec.m_Name1;
                    mVorlauf.o_NAME2 = rec.m_Name2;
                    mVorlauf.o_ZUHAENDEN = rec.m_zuHaenden;
                    mVorlauf.o_STRASSE = rec.m_Strasse;
                    mVorlauf.o_PLZ = CVbsBase.KeyStr(rec.m_Plz, 8) + rec.m_PlzSub;
                    mVorlauf.o_ORT = rec.m_Ort;
                    mVorlauf.o_BRANREDE = rec.m_BrAnrede;
                    mVorlauf.o_DEBKONTO = rec.m_FibuKonto;
                    UpdateVorlauf();
                    // Must follow the header update: TestAbwVk2Lohn looks up the status record by
                    // mVorlauf.m_KDNR, which has just been set from rec.
                    TestAbwVk2Lohn();
                }
                if (rec.m_LfdNr == "1")
                {
                    mVorlauf.o_BLNR = rec.m_DestDebNr;
                    UpdateVorlauf();
                }
            }
        }

        /// <summary>
        /// Makes sure the document has address slots "0" to "3", each under the key mBelegKey plus
        /// the slot digit, 19 characters in all. Existing slots are left as they are. Slot 0 takes
        /// the customer from KDNR, slot 1 takes BLNR, and slots 2 and 3 are created empty.
        /// </summary>
        private void AdressenTesten()
        {
            IBelAdresse recBA = Create_BelAdresse();
            if (!recBA.FindFirst(mBelegKey + "0", 19))
            {
                recBA.o_PrjNr = mVorlauf.m_PRJNR;
                recBA.o_BelArt = mVorlauf.m_BELEGART;
                recBA.o_BelNr = mVorlauf.m_BELEGNR;
                recBA.o_LfdNr = "0";
                recBA.o_DestDebNr = mVorlauf.m_KDNR;
                recBA.Insert();
                // The record is inserted first, because AdresseAusStammdaten ends with an Update
                // on it. If the master lookup fails, the address typed into the header is copied
                // in instead, together with the fixed account "59999".
                if (!AdresseAusStammdaten(recBA, mVorlauf.m_KDNR))
                {
                    recBA.o_Anrede = mVorlauf.m_ANREDE;
                    recBA.o_Vorname = mVorlauf.m_VORNAME;
                    recBA.o_Name1 = mVorlauf.m_NAME1;
                    recBA.o_Name2 = mVorlauf.m_NAME2;
                    recBA.o_zuHaenden = mVorlauf.m_ZUHAENDEN;
                    recBA.o_Strasse = mVorlauf.m_STRASSE;
                    recBA.o_Plz = CVbsBase.Left(CVbsBase.KeyStr(mVorlauf.m_PLZ, 10), 8);
                    recBA.o_PlzSub = CVbsBase.Right(CVbsBase.KeyStr(mVorlauf.m_PLZ, 10), 2);
                    recBA.o_Ort = mVorlauf.m_ORT;
                    recBA.o_BrAnrede = mVorlauf.m_BRANREDE;
                    recBA.o_FibuKonto = "59999";
                    recBA.Update();
                }
            }
            if (!recBA.FindFirst(mBelegKey + "1", 19))
            {
                recBA.o_PrjNr = mVorlauf.m_PRJNR;
                recBA.o_BelArt = mVorlauf.m_BELEGART;
                recBA.o_BelNr = mVorlauf.m_BELEGNR;
                recBA.o_LfdNr = "1";
                recBA.o_DestDebNr = mVorlauf.m_BLNR;
                recBA.Insert();
                // The result is ignored here: if BLNR is not found, slot 1 keeps only its key
                // fields and DestDebNr.
                AdresseAusStammdaten(recBA, mVorlauf.m_BLNR);
            }
            if (!recBA.FindFirst(mBelegKey + "2", 19))
            {
                recBA.o_PrjNr = mVorlauf.m_PRJNR;
                recBA.o_BelArt = mVorlauf.m_BELEGART;
                recBA.o_BelNr = mVorlauf.m_BELEGNR;
                recBA.o_LfdNr = "2";
                recBA.Insert();
            }
            if (!recBA.FindFirst(mBelegKey + "3", 19))
            {
                recBA.o_PrjNr = mVorlauf.m_PRJNR;
                recBA.o_BelArt = mVorlauf.m_BELEGART;
                recBA.o_BelNr = mVorlauf.m_BELEGNR;
                recBA.o_LfdNr = "3";
                recBA.Insert();
            }
            // Positions mFsAd on the entry for the header's EIGANSCH value, padded to 2
            // characters. If there is none, it falls back to entry "01".
            mFsAd.CurrentKey = 0;
            if (!mFsAd.FindFirst(CVbsBase.KeyStr(mVorlauf.m_EIGANSCH, 2), 2))
                mFsAd.FindFirst("01", 2);
        }

        /// <summary>
        /// Computes the nesting depth of positions as Untertitel + 1, plus 1 when Lose is set and
        /// plus 1 when TITEL is set. For example, Untertitel 2 with Lose set and TITEL not set
        /// gives 4.
        /// </summary>
        public void CalcPosEbene()
        {
            mPosEbene = mVorlaufEx.m_Untertitel + 1;
            if (mVorlaufEx.m_Lose)
                mPosEbene += 1;
            if (mVorlauf.m_TITEL)
                mPosEbene += 1;
        }

        /// <summary>
        /// Public entry point that takes an untyped position record, wraps its innerRecord in a
        /// CBelPos and passes it on together with RootRefKey.
        /// </summary>
        public void CreateEmptyBeleg(object recPos, string RootRefKey) { private_CreateEmptyBeleg(recPos == null ? null : new CBelPos(((IsaRecord)recPos).innerRecord), RootRefKey); }

        /// <summary>
        /// Always inserts the net-amount position "000010". With an empty RootRefKey it draws a new
        /// root reference and also adds the tax total "000190", the opening text "000001", the
        /// closing text "000200" and, if the document type allows it, "000210". The sequence values
        /// are zero-padded to six digits, so they also sort in numeric order when compared as
        /// strings.
        /// </summary>
        private void private_CreateEmptyBeleg(IBelPos recPos, string RootRefKey)
        {
            bool bCreateRoot = false;
            if (RootRefKey == "")
                bCreateRoot = true;
            else
                bCreateRoot = false;
            recPos.SeekTo(0);
            recPos.o_PrjNr = mVorlauf.m_PRJNR;
            recPos.o_BelArt = mVorlauf.m_BELEGART;
            recPos.o_BelNr = mVorlauf.m_BELEGNR;
            // KzDrk1 is set again further down, so the position is inserted with KzDrk1 = 1 and
            // KzDrk2 = 0.
            recPos.o_KzDrk1 = 0;
            recPos.o_KzDrk2 = 0;
            recPos.o_FloskelJN = GetFS_Bool(5289);
            if (bCreateRoot)
                recPos.o_RefKey = NextRefKey();
            else
                recPos.o_RefKey = RootRefKey; // Mit übergebenem Root anlegen
            recPos.o_LfdNr = "000010";
            recPos.o_SatzArt = 1;
            recPos.o_Ktxt1 = "Nettobetrag";
            recPos.o_Menge = 1;
            recPos.o_Aufwand = 1;
            recPos.o_Pe = " 1";
            recPos.o_Gebinde = 1;
            recPos.o_Faktor1 = 1;
            recPos.o_Faktor2 = 1;
            recPos.o_Faktor3 = 1;
            recPos.o_LohnJN = true;
            recPos.o_MatJN = true;
            recPos.o_AufMat = mVorlauf.m_AUFMAT;
            recPos.o_AufLohn = mVorlauf.m_AUFLOHN;
            recPos.o_MittelLohn = mVorlauf.m_MITTLOHN;
            recPos.o_Kst = CVbsBase.UCase(mVorlauf.m_KST);
            recPos.o_Ktr = CVbsBase.UCase(mVorlauf.m_KTR);
            recPos.o_KzDrk1 = 1;
            recPos.o_KzDrk2 = 0;
            // Under IsNetto13b the material group comes from option 7218, otherwise from the
            // header. In both cases it is formatted to 3 digits, and the labour group then copies
            // it.
            if (IsNetto13b())
                recPos.o_EGruMat = SYSTEM.FormatLong(BSH.GetFs99OptLong(7218), 3);
            else
                recPos.o_EGruMat = SYSTEM.FormatLong(mVorlauf.m_EGRUMAT, 3);
            recPos.o_EGruLohn = recPos.m_EGruMat;
            recPos.o_BuchGrp = BSH.GetFs99OptString(5233);
            recPos.Insert();
            // When a RootRefKey is passed in, only the net position is created under that root,
            // and the total and text positions are left out.
            if (bCreateRoot)
            {
                recPos.SeekTo(0);
                recPos.o_PrjNr = mVorlauf.m_PRJNR;
                recPos.o_BelArt = mVorlauf.m_BELEGART;
                recPos.o_BelNr = mVorlauf.m_BELEGNR;
                recPos.o_RefKey = NextRefKey();
                recPos.o_LfdNr = "000190";
                recPos.o_SatzArt = 12;
                recPos.o_LohnJN = false;
                recPos.o_EGruMat = 0;
                recPos.o_EGruLohn = 0;
                // On this total line, AufMat and AufLohn receive tax rates instead of surcharges.
                // Under IsNetto13b they are 0 and MwstSatz(2); otherwise they are the header's
                // MWSTSATZ and USTVH2. The texts come from options 7216/7217 or 7213/7214.
                if (IsNetto13b())
                {
                    recPos.o_Ktxt1 = BSH.GetFs99OptString(7216);
                    recPos.o_Ktxt3 = BSH.GetFs99OptString(7217);
                    recPos.o_AufMat = 0d;
                    recPos.o_AufLohn = BSH.MwstSatz(2);
                }
                else
                {
                    recPos.o_Ktxt1 = BSH.GetFs99OptString(7213);
                    recPos.o_Ktxt3 = BSH.GetFs99OptString(7214);
                    recPos.o_AufMat = mVorlauf.m_MWSTSATZ;
                    recPos.o_AufLohn = mVorlauf.m_USTVH2;
                }
                recPos.Insert();
                recPos.SeekTo(0);
                recPos.o_PrjNr = mVorlauf.m_PRJNR;
                recPos.o_BelArt = mVorlauf.m_BELEGART;
                recPos.o_BelNr = mVorlauf.m_BELEGNR;
                recPos.o_RefKey = NextRefKey();
                recPos.o_LfdNr = "000001";
                recPos.o_SatzArt = 0;
                recPos.o_KzDrk1 = 1;
                recPos.o_KzDrk2 = 0;
                recPos.o_FloskelJN = true;
                recPos.Insert();
                // The text number is set through OnFieldValidate after the insert, not assigned
                // directly. The key is "VORTEXT" joined with the document type.
                OnFieldValidate(recPos, "TxtNr", "VORTEXT" + mVorlauf.m_BELEGART);
                recPos.SeekTo(0);
                recPos.o_PrjNr = mVorlauf.m_PRJNR;
                recPos.o_BelArt = mVorlauf.m_BELEGART;
                recPos.o_BelNr = mVorlauf.m_BELEGNR;
                recPos.o_RefKey = NextRefKey();
                recPos.o_LfdNr = "000200";
                recPos.o_SatzArt = 0;
                recPos.o_KzDrk1 = 1;
                recPos.o_KzDrk2 = 0;
                recPos.o_FloskelJN = true;
                recPos.Insert();
                OnFieldValidate(recPos, "TxtNr", "SCHLUSSTEXT" + mVorlauf.m_BELEGART);
                if (BSH.Main.GetBelegHasFloskel(mVorlauf.m_BELEGART))
                {
                    recPos.SeekTo(0);
                    recPos.o_PrjNr = mVorlauf.m_PRJNR;
                    recPos.o_BelArt = mVorlauf.m_BELEGART;
                    recPos.o_BelNr = mVorlauf.m_BELEGNR;
                    recPos.o_RefKey = NextRefKey();
                    recPos.o_LfdNr = "000210";
                    recPos.o_SatzArt = 51;
                    recPos.o_DrkIndi = BSH.GetFs99OptLong(7039);
                    recPos.Insert();
                }
            }
            // Stamps the document with nMinProgVersPosition and saves it. TestProgVers later
            // compares this value with nCurrProgVers.
            mVorlaufEx.o_ProgVers = nMinProgVersPosition;
            mVorlaufEx.Update();
        }

        public void TestAufmasse() { TestAufmasse2(true, true, true); }

        /// <summary>
        /// For each flag that is set, walks the reference records of the document in groups and
        /// inserts a header record for any group that has none. Nothing is deleted or overwritten.
        /// </summary>
        public void TestAufmasse2(bool bAufmass, bool bTeile, bool bAbschnitte)
        {
            string cKey = "";
            IBelAufmasse recAM = Create_BelAufmasse();
            IBelBauabschnitte recBA = Create_BelBauabschnitte();
            IBelMassRef recMR = Create_BelMassRef();
            IBelMassPosRef recMP = Create_BelMassPosRef();
            IBelRaum recRT = Create_BelRaum();
            if (bAufmass)
            {
                recMR.CurrentKey = 1;
                recMR.FindFirst(mBelegKey, 18);
                while (GehoertZuBelegPamXX(recMR))
                {
                    // The group key is the 18-character document key plus the 4-digit AmNr, 22
                    // characters in all.
                    cKey = mBelegKey + SYSTEM.FormatLong(recMR.m_AmNr, 4);
                    if (!recAM.FindFirst(cKey, 22))
                    {
                        recAM.o_PrjNr = recMR.m_PrjNr;
                        recAM.o_BelArt = recMR.m_BelArt;
                        recAM.o_BelNr = recMR.m_BelNr;
                        recAM.o_AmNr = recMR.m_AmNr;
                        recAM.o_Datum = "00.00.0000";
                        recAM.o_Abgenommen = false;
                        recAM.o_Bez1 = "Aufmaß Nr. " + CVbsBase.LTrim(SYSTEM.FormatLong(recMR.m_AmNr, 4));
                        recAM.Insert();
                    }
                    // FindLast moves to the last record of the current group, and GoNext steps to
                    // the first record of the next group. Each group is therefore handled once,
                    // and GehoertZuBelegPamXX ends the loop when the document changes.
                    recMR.FindLast(cKey, 22);
                    recMR.GoNext();
                }
            }
            if (bTeile)
            {
                recMR.CurrentKey = 3;
                recMR.FindFirst(mBelegKey, 18);
                while (GehoertZuBelegPamXX(recMR))
                {
                    // The key is 18 + 6 + 6 = 30 characters: the document key, then the room
                    // number, then the building part.
                    cKey = mBelegKey + CVbsBase.KeyStr(recMR.m_RaumNr, 6) + CVbsBase.KeyStr(recMR.m_Bauteil, 6);
                    if (!recRT.FindFirst(cKey, 30))
                    {
                        recRT.o_PrjNr = recMR.m_PrjNr;
                        recRT.o_BelArt = recMR.m_BelArt;
                        recRT.o_BelNr = recMR.m_BelNr;
                        recRT.o_RaumNr = recMR.m_RaumNr;
                        recRT.o_Bauteil = recMR.m_Bauteil;
                        recRT.o_Bez1 = recMR.m_RaumNr + "/" + recMR.m_Bauteil;
                        recRT.Insert();
                    }
                    recMR.FindLast(cKey, 30);
                    recMR.GoNext();
                }
            }
            if (bAbschnitte)
            {
                recMP.CurrentKey = 3;
                recMP.FindFirst(mBelegKey, 18);
                while (GehoertZuBelegPamXX(recMP))
                {
                    // The key is 18 + 20 = 38 characters: the document key, then the section
                    // reference.
                    cKey = mBelegKey + CVbsBase.KeyStr(recMP.m_BaRef, 20);
                    if (!recBA.FindFirst(cKey, 38))
                    {
                        recBA.o_PrjNr = recMP.m_PrjNr;
                        recBA.o_BelArt = recMP.m_BelArt;
                        recBA.o_BelNr = recMP.m_BelNr;
                        recBA.o_BaRef = recMP.m_BaRef;
                        recBA.o_Fertig = false;
                        recBA.o_Bez1 = recMP.m_BaRef;
                        recBA.o_Bez2 = "";
                        recBA.Insert();
                    }
                    recMP.FindLast(cKey, 38);
                    recMP.GoNext();
                }
            }
        }

        /// <summary>
        /// Chooses the print form in this order: a form owned by this document (key 2 on
        /// mBelegKey), then the remembered LastFormNr, then the default form of the document type.
        /// If none of these is found, it uses the first form record. A LastFormNr that no longer
        /// exists is reset to 0.
        /// </summary>
        public void FormularLaden()
        {
            int nBelArtFormNo = 0;
            int nBelArt = 0;
            bool FindResult = false;
            FindResult = false;
            mVorlaufPrt.CurrentKey = 2;
            if (mVorlaufPrt.FindFirst(mBelegKey, 18))
                FindResult = true;
            if (!FindResult && mVorlaufEx.m_LastFormNr != 0)
            {
                mVorlaufPrt.CurrentKey = 0;
                if (mVorlaufPrt.FindFirst(SYSTEM.FormatLong(mVorlaufEx.m_LastFormNr, 8), 8))
                    FindResult = true;
            }
            if (!FindResult)
            {
                if (mVorlaufEx.m_LastFormNr != 0)
                {
                    mVorlaufEx.o_LastFormNr = 0;
                    UpdateVorlaufEx();
                }
                nBelArt = SYSTEM.CastLong(mVorlauf.m_BELEGART);
                // Document types 70 to 79 use the forms of types 0 to 9, so type 73 loads the
                // default form of type 3.
                if (nBelArt >= 70 && nBelArt <= 79)
                    nBelArt -= 70;
                nBelArtFormNo = BSH.Main.GetBelArtFormNo(nBelArt);
                mVorlaufPrt.CurrentKey = 0;
                if (mVorlaufPrt.FindFirst(SYSTEM.FormatLong(nBelArtFormNo, 8), 8))
                    FindResult = true;
            }
            if (!FindResult)
                mVorlaufPrt.GoTop();
            oBPHandler.MapFormHdrObject(mVorlaufPrt);
        }

        /// <summary>
        /// Loads form nFormNo, or falls back to FormularLaden if it does not exist. The number is
        /// remembered as LastFormNr only when the loaded form is a shared one (DefForm 1).
        /// </summary>
        public void FormularLadenByFormNo(int nFormNo)
        {
            mVorlaufPrt.CurrentKey = 0;
            if (!mVorlaufPrt.FindFirst(SYSTEM.FormatLong(nFormNo, 8), 8))
                FormularLaden();
            if (mVorlaufPrt.m_DefForm == 1)
            {
                mVorlaufEx.o_LastFormNr = mVorlaufPrt.m_FormNr;
                UpdateVorlaufEx();
            }
            oBPHandler.MapFormHdrObject(mVorlaufPrt);
        }

        public bool IndFormularVorhanden()
        {
            IBelFormHeader recBH = Create_BelFormHeader();
            recBH.CurrentKey = 2;
            return recBH.FindFirst(mBelegKey, 18);
        }

        /// <summary>
        /// Copies the loaded shared form, its header plus all its line types and line data, to a
        /// new form number owned by this document. It returns true when the form in use afterwards
        /// is the document's own (DefForm not 1), and false when the copy was not made.
        /// </summary>
        public bool FormularAbleiten()
        {
            var FormularAbleiten = false;
            IBelFormHeader recBH;
            IBelFormLineTypes recBT, recBTNEW;
            IBelFormLineData recBL, recBLNEW;
            int nNewFormNo = 0;
            recBH = Create_BelFormHeader();
            oBPHandler.MapFormHdrObject(mVorlaufPrt);
            recBH.CurrentKey = 2;
            // If the document already owns a form, that form is loaded, so the DefForm check below
            // does not pass and no second copy is made.
            if (recBH.FindFirst(mBelegKey, 18))
                FormularLaden();
            if (mVorlaufPrt.m_DefForm == 1)
            {
                recBT = Create_BelFormLineTypes();
                recBTNEW = recBT.CreateNewInstance();
                recBL = Create_BelFormLineData();
                recBLNEW = recBL.CreateNewInstance();
                recBH.CurrentKey = 0;
                recBH.GoBottom();
                // The new number is one above the highest FormNr, but at least 10000000. Above
                // 99999999 it no longer fits the 8-digit key, so the method gives up.
                nNewFormNo = recBH.m_FormNr + 1;
                if (nNewFormNo < 10000000)
                    nNewFormNo = 10000000;
                if (nNewFormNo > 99999999)
                {
                    FormularAbleiten = false;
                    return FormularAbleiten;
                }
                WaitCount += 1;
                // The new header starts from the current form record and has its number, DefForm
                // and owner fields replaced before it is inserted as a new record.
                recBH.SeekTo(mVorlaufPrt.Recno);
                recBH.o_FormNr = nNewFormNo;
                recBH.o_DefForm = 0;
                recBH.o_FormName = mVorlauf.m_BELARTTEXT + " Nr. " + CVbsBase.LTrim(mVorlauf.m_BELEGNR);
                recBH.o_PrjNr = mVorlauf.m_PRJNR;
                recBH.o_BelArt = mVorlauf.m_BELEGART;
                recBH.o_BelNr = mVorlauf.m_BELEGNR;
                recBH.Insert();
                recBT.FindFirst(SYSTEM.FormatLong(mVorlaufPrt.m_FormNr, 8), 8);
                // Each line is read again into the second instance, given the new number and
                // inserted. The loop ends at Recno 0 or at the first record that belongs to
                // another form.
                while (recBT.Recno > 0 && recBT.m_FormNr == mVorlaufPrt.m_FormNr)
                {
                    recBTNEW.SeekTo(recBT.Recno);
                    recBTNEW.o_FormNr = nNewFormNo;
                    recBTNEW.Insert();
                    recBT.GoNext();
                }
                recBL.FindFirst(SYSTEM.FormatLong(mVorlaufPrt.m_FormNr, 8), 8);
                while (recBL.Recno > 0 && recBL.m_FormNr == mVorlaufPrt.m_FormNr)
                {
                    recBLNEW.SeekTo(recBL.Recno);
                    recBLNEW.o_FormNr = nNewFormNo;
                    recBLNEW.Insert();
                    recBL.GoNext();
                }
                // The copy carries PrjNr, BelArt and BelNr, so FormularLaden now finds it through
                // key 2.
                FormularLaden();
                WaitCount -= 1;
            }
            if (mVorlaufPrt.m_DefForm == 1)
            {
                FormularAbleiten = false;
            }
            else
            {
                FormularAbleiten = true;
            }
            return FormularAbleiten;
        }

        /// <summary>
        /// Reverses FormularAbleiten: if the loaded form belongs to the document (DefForm 0), its
        /// line types, line data and header are deleted. The form is then loaded again, which falls
        /// back to LastFormNr or the default of the type.
        /// </summary>
        public void FormularStandard()
        {
            IBelFormLineTypes recBT;
            IBelFormLineData recBL;
            oBPHandler.MapFormHdrObject(mVorlaufPrt);
            if (mVorlaufPrt.m_DefForm == 0)
            {
                recBT = Create_BelFormLineTypes();
                recBL = Create_BelFormLineData();
                WaitCount += 1;
                recBT.FindFirst(SYSTEM.FormatLong(mVorlaufPrt.m_FormNr, 8), 8);
                while (recBT.Recno > 0 && recBT.m_FormNr == mVorlaufPrt.m_FormNr)
                    recBT.Delete();
                recBL.FindFirst(SYSTEM.FormatLong(mVorlaufPrt.m_FormNr, 8), 8);
                while (recBL.Recno > 0 && recBL.m_FormNr == mVorlaufPrt.m_FormNr)
                    recBL.Delete();
                mVorlaufPrt.Delete();
                FormularLaden();
                WaitCount -= 1;
            }
        }

        /// <summary>
        /// Returns true if the document has any positions, sum stores or sum store references. All
        /// three lookups run, even after the first one finds a record.
        /// </summary>
        public bool TestModify()
        {
            bool bResult = false;
            // Positionen?
            recTree.CurrentKey = 6;
            if (recTree.FindFirst(mBelegKey, 18))
                bResult = true;
            // Summenspeicher?
            recSuSp.CurrentKey = 2;
            if (recSuSp.FindFirst(mBelegKey, 18))
                bResult = true;
            // Summenspeicher Refs?
            recSuSpRef.CurrentKey = 4;
            if (recSuSpRef.FindFirst(mBelegKey, 18))
                bResult = true;
            return bResult;
        }

        /// <summary>
        /// A ProgVers of 0 gets the compatible print variant of its document type. A version newer
        /// than nCurrProgVers sets the phase's first character to "0" while keeping its second,
        /// makes the document read-only and shows a message.
        /// </summary>
        public void TestProgVers()
        {
            if (mVorlaufEx.m_ProgVers == 0)
            {
                mVorlauf.o_DRKTEXT = BSH.Main.GetKompatibleDruckVariante(mVorlauf.m_BELEGART);
                UpdateVorlauf();
            }
            if (mVorlaufEx.m_ProgVers > nCurrProgVers)
            {
                if (!mReadOnly)
                {
                    mVorlauf.o_PHASE = "0" + CVbsBase.SubStr(CVbsBase.KeyStr(mVorlauf.m_PHASE, 2), 2, 1);
                    UpdateVorlauf();
                    mReadOnly = true;
                }
                Confirm("", "Dieser Beleg ist mit einer neueren Version von BE.Craft erstellt worden.");
                return;
            }
        }

        /// <summary>
        /// Stores the value and saves mVorlaufEx at once.
        /// </summary>
        public void SetAbwVK2Lohn(double nValue)
        {
            mVorlaufEx.o_AbwVK2LH = nValue;
            mVorlaufEx.Update();
        }

        public void SetInitFaktor1(double nValue)
        {
            mVorlaufEx.o_AbwFaktor1 = nValue;
            mVorlaufEx.Update();
        }

        public void TestAbwVk2Lohn()
        {
            recStatus.CurrentKey = 0;
            // The key is KDNR padded to 15 characters, then 8 spaces, then "ABWVK2LOHN", 33
            // characters in all. The value is applied only when this record exists.
            if (recStatus.FindFirst(CVbsBase.KeyStr(mVorlauf.m_KDNR, 15) + "        " + "ABWVK2LOHN", 33))
                SetAbwVK2Lohn(recStatus.m_StWertD);
        }

        public void TestDruckFlags()
        {
            bool bVert = false;
            bool bHori = false;
            // Runs only while DrkFlags1 is still 0. Bit 0 records that the defaults were applied,
            // so later calls leave the user's settings alone. Bits 1 and 2 come from options 5041
            // and 5046.
            if (mVorlaufEx.m_DrkFlags1 == 0)
            {
                bVert = BSH.GetFs99OptLong(5041) != 0;
                bHori = BSH.GetFs99OptLong(5046) != 0;
                mVorlaufEx.o_DrkFlags1 = SYSTEM.bSetBit(mVorlaufEx.m_DrkFlags1, 0, true);
                mVorlaufEx.o_DrkFlags1 = SYSTEM.bSetBit(mVorlaufEx.m_DrkFlags1, 1, bVert);
                mVorlaufEx.o_DrkFlags1 = SYSTEM.bSetBit(mVorlaufEx.m_DrkFlags1, 2, bHori);
            }
        }
    }
}
