using System.Collections.Generic;
using System.Runtime.InteropServices;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using craftsMgt.saScriptLib;

namespace dalririo.translated {

    /// <summary>
    /// Dunning engine of the payment tracking (ZahlBelege): payments and discount come in as
    /// payment items (ZahlOp), the paid sum and status of a document follow from them, and the
    /// dunning list (a temp table of document keys, tmpmahn/tmpMahnAktuell) is worked, sorted
    /// and dunned along the dunning plan (Mahnplan). Payments can be written to the journal.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("7435426d-10c0-4b3a-9ca3-bf8000062691")]
    [ComVisible(true)]
    public class Mahnwesen : CDalriRio, IMahnwesen {

        // Journal that takes the payments entered in the payment tracking.
        private const string KladdenCodeZahlungen = "BUCHBLATT";

        public Mahnwesen(CVbsFormModule param_Form) : base(param_Form) {
        }

        public CFibu oFibu { get; set; }
        public ICraftsForm oForm { get; set; }
        public Mahnwesen_classes.clMahnwesen oClass { get; set; }

        // Document keys of the dunning list in the order MahnlisteSortierenEx gave them.
        private List<string> m_MahnFolge;

        public override void DalriRioMain() {
            oClass = new Mahnwesen_classes.clMahnwesen(this);
            oFibu = new CFibu(FormModule);
            m_MahnFolge = new List<string>();
        }

        public override void OnInit() {
        }

        public override void OnDestroy() {
            oForm = null;
        }

        public void SetForm(object pForm) {
            oForm = (ICraftsForm)pForm;
        }

        public ICraftsForm GetForm() {
            return oForm;
        }

        #region Buchungswerte

        public void SetAmount(double pAmount) { oClass.nAmount = pAmount; }
        public double GetAmount() { return oClass.nAmount; }

        public void SetSourceKto(string pKto) { oClass.cSourceKto = pKto; }
        public string GetSourceKto() { return oClass.cSourceKto; }

        public void SetDestKto(string pKto) { oClass.cDestKto = pKto; }
        public string GetDestKto() { return oClass.cDestKto; }

        public void SetBuchDatum(string pDatum) { oClass.cBuchDatum = pDatum; }
        public string GetBuchDatum() { return oClass.cBuchDatum; }

        public void SetBelDatum(string pDatum) { oClass.cBelDatum = pDatum; }
        public string GetBelDatum() { return oClass.cBelDatum; }

        public void SetBelNr(string pBelNr) { oClass.cBelNr = pBelNr; }
        public string GetBelNr() { return oClass.cBelNr; }

        public void SetExtBelNr(string pExtBelNr) { oClass.cExtBelNr = pExtBelNr; }
        public string GetExtBelNr() { return oClass.cExtBelNr; }

        public void SetVorgang(string pVorgang) { oClass.cVorgang = pVorgang; }
        public string GetVorgang() { return oClass.cVorgang; }

        public void SetKst(string pKst) { oClass.cKst = pKst; }
        public string GetKst() { return oClass.cKst; }

        #endregion

        #region Zahlungen

        // The key of a document in the payment tables: project 8 left-aligned, document type 2
        // and number 8 right-aligned, as BelBuch.MahnwesenAktualisieren writes it.
        private string BelegKey(string cPrjNr, string cBelArt, string cBelNr) {
            return KeyStr(cPrjNr, 8) + KeyStrR(LTrim(cBelArt), 2) + KeyStrR(LTrim(cBelNr), 8);
        }

        private IZahlBelege FindZahlBeleg(string cBelKey) {
            IZahlBelege recZahl = Create_ZahlBelege();
            recZahl.CurrentKey = 0;
            return recZahl.FindFirst(cBelKey, 18) ? recZahl : null;
        }

        // Dates "00.00.0000" and "01.01.1900" stand for no date, as does an empty one; DateStr
        // gives "00.00.0000" for all of them.
        private bool IsLeerDatum(string cDatum) {
            return BSH.DateStr(CStr(cDatum)) == "00.00.0000";
        }

        private int Tagzahl(string cDatum) {
            return craftsMgtTools.DateToTagzahl(craftsMgtTools.DateFromString(BSH.DateStr(cDatum)));
        }

        public int BetragEinzahlen(string cPrjNr, string cBelArt, string cBelNr, object oEingabe, double nBetrag) {
            return Einzahlung(cPrjNr, cBelArt, cBelNr, oEingabe, nBetrag, false);
        }

        public int SkontoEinzahlen(string cPrjNr, string cBelArt, string cBelNr, object oEingabe, double nBetrag) {
            return Einzahlung(cPrjNr, cBelArt, cBelNr, oEingabe, nBetrag, true);
        }

        /// <summary>
        /// Writes one payment item of the document and returns its record number (0 when nothing
        /// was written: unknown document or zero amount). A payment comes from the account of the
        /// entry (oEingabe.rKonto), a discount from the discount account (option 6206); both go
        /// to the debtor account of the document. The item date is the document date of the
        /// entry, else its booking date. Items written here have Ausgl 0, so they can be deleted
        /// again in the payment tracking.
        /// </summary>
        public int Einzahlung(string cPrjNr, string cBelArt, string cBelNr, object oEingabe, double nBetrag, bool bSkonto) {
            string cBelKey = BelegKey(cPrjNr, cBelArt, cBelNr);
            IZahlBelege recZahl = FindZahlBeleg(cBelKey);
            if (SYSTEM.IsEmpty(recZahl) || SYSTEM.Round(nBetrag, 2) == 0) {
                return 0;
            }
            // The entry is the form's booking input (BuchEingabe); without one the values set
            // through SetDestKto and SetBelDatum are used.
            string cKonto = oClass.cDestKto;
            string cDatum = oClass.cBelDatum;
            string cText = "";
            if (!SYSTEM.IsEmpty(oEingabe)) {
                dynamic Eingabe = oEingabe;
                cKonto = CStr(Eingabe.rKonto.m_Konto);
                cDatum = IsLeerDatum(CStr(Eingabe.cBelDatum)) ? CStr(Eingabe.cDatum) : CStr(Eingabe.cBelDatum);
                cText = CStr(Eingabe.cBuchtext);
            }
            if (IsLeerDatum(cDatum)) {
                cDatum = BSH.DateStr("H");
            }
            IZahlOp recOp = Create_ZahlOp();
            // The highest booking number under key 2 is the base for the next one.
            recOp.CurrentKey = 2;
            recOp.GoBottom();
            string cBuchNr = IncString(recOp.Recno != 0 && LTrim(recOp.m_BuchNr) != "" ? recOp.m_BuchNr : "00000000");
            recOp.SeekTo(0);
            recOp.o_PrjNr = recZahl.m_PRJNR;
            recOp.o_BelArt = recZahl.m_BELART;
            recOp.o_BelNr = recZahl.m_BELNR;
            recOp.o_Datum = BSH.DateStr(cDatum);
            recOp.o_BuchNr = cBuchNr;
            recOp.o_Waehrung = recZahl.m_Waehrung;
            recOp.o_Kurs = recZahl.m_Eurokurs;
            recOp.o_Ausgl = 0;
            recOp.o_BankKtoVon = "";
            recOp.o_BankKtoAuf = "";
            recOp.o_BLZVon = "";
            recOp.o_BLZAuf = "";
            recOp.o_FibuKtoVon = bSkonto ? BSH.GetFs99OptString(6206) : cKonto;
            recOp.o_FibuKtoAuf = recZahl.m_DebKonto;
            recOp.o_Betrag = nBetrag;
            recOp.o_BuchText = bSkonto ? "Skonto" : IIF(cText != "", cText, "Zahlungseingang");
            recOp.Insert();
            return recOp.Recno;
        }

        /// <summary>
        /// Sums the payment items of the document into its paid sum and carries it over to the
        /// document head. The status stays as it is: paid documents are closed by Bereinigen or
        /// by hand. False when the document is not tracked.
        /// </summary>
        public bool BezahlteSummeBerechnen(string cPrjNr, string cBelArt, string cBelNr) {
            string cBelKey = BelegKey(cPrjNr, cBelArt, cBelNr);
            IZahlBelege recZahl = FindZahlBeleg(cBelKey);
            if (SYSTEM.IsEmpty(recZahl)) {
                return false;
            }
            double nSumme = 0;
            IZahlOp recOp = Create_ZahlOp();
            recOp.CurrentKey = 3;
            if (recOp.FindFirst(cBelKey, 18)) {
                while (recOp.Recno != 0 && BelegKey(recOp.m_PrjNr, recOp.m_BelArt, recOp.m_BelNr) == cBelKey) {
                    nSumme += recOp.m_Betrag;
                    recOp.GoNext();
                }
            }
            recZahl.o_BezahltSum = SYSTEM.Round(nSumme, 2);
            recZahl.Update();
            IBelege recBel = Create_Belege();
            if (recBel.FindFirst(cBelKey, 18)) {
                BSH.Main.BelegFaelligStellen(KladdenCodeZahlungen, recBel, false);
            }
            return true;
        }

        /// <summary>
        /// Opens (status " ") or closes (status "G") the document in the payment tracking.
        /// </summary>
        public bool StatusAendern(string cPrjNr, string cBelArt, string cBelNr, bool bOffen) {
            IZahlBelege recZahl = FindZahlBeleg(BelegKey(cPrjNr, cBelArt, cBelNr));
            if (SYSTEM.IsEmpty(recZahl)) {
                return false;
            }
            recZahl.o_Status = bOffen ? " " : "G";
            recZahl.Update();
            return true;
        }

        // Still open in the direction of the sign: an invoice owes a positive rest, a credit note
        // a negative one.
        private bool IstOffen(IZahlBelege recZahl) {
            double nOffen = SYSTEM.Round(recZahl.m_Brutto - recZahl.m_BezahltSum, 2);
            return (recZahl.m_Brutto > 0 && nOffen > 0) || (recZahl.m_Brutto < 0 && nOffen < 0);
        }

        /// <summary>
        /// Closes every open document that is paid and whose last payment lies on or before
        /// pBisDatum. True when at least one was closed.
        /// </summary>
        public bool Bereinigen(string pBisDatum) {
            int nBis = Tagzahl(pBisDatum);
            int nCount = 0;
            IZahlBelege recZahl = Create_ZahlBelege();
            IZahlBelege recUpd = recZahl.CreateNewInstance();
            IZahlOp recOp = Create_ZahlOp();
            recOp.CurrentKey = 3;
            // Key 6 starts with the status, so " " walks the open documents. Closing moves a
            // row out of that range, so the cursor moves on before the row is changed.
            recZahl.CurrentKey = 6;
            recZahl.FindFirst(" ", 1);
            while (recZahl.Recno != 0 && RTrim(recZahl.m_Status) == "") {
                recUpd.SeekTo(recZahl.Recno);
                recZahl.GoNext();
                string cBelKey = BelegKey(recUpd.m_PRJNR, recUpd.m_BELART, recUpd.m_BELNR);
                // The payment items of a document sort by date, so the last one is the latest.
                if (!IstOffen(recUpd) && recOp.FindLast(cBelKey, 18) && Tagzahl(recOp.m_Datum) <= nBis) {
                    recUpd.o_Status = "G";
                    recUpd.Update();
                    nCount++;
                }
            }
            return nCount > 0;
        }

        /// <summary>
        /// Writes the payment items of pList (record numbers from BetragEinzahlen and
        /// SkontoEinzahlen) as one booking into the journal BUCHBLATT: a line per item from the
        /// payment account to the debtor account, the first line heads the booking, the others
        /// are joined to it. The booking values come from the entry pEingabe into oClass (or are
        /// set there beforehand); the booking date is pBuchDatum, else the closing day of the
        /// bookkeeping. Returns the first line, null when nothing was written.
        /// </summary>
        public IKladdenZeile BuchKladdeSchreiben(object pList, object pEingabe, string pBuchDatum) {
            IsaLongList oList = (IsaLongList)pList;
            if (!SYSTEM.IsEmpty(pEingabe)) {
                dynamic Eingabe = pEingabe;
                SetBelNr(CStr(Eingabe.cBelNr));
                SetBelDatum(CStr(Eingabe.cBelDatum));
                SetExtBelNr(CStr(Eingabe.cExtBelNr));
                SetVorgang(CStr(Eingabe.cVorgang));
                SetKst(CStr(Eingabe.cKst));
            }
            SetBuchDatum(IsLeerDatum(pBuchDatum) ? oFibu.GetAbschlussTag() : BSH.DateStr(pBuchDatum));

            IKladdenZeile recFirst = null;
            IKladdenZeile recZeile = Create_KladdenZeile();
            IZahlOp recOp = Create_ZahlOp();
            for (int i = 0; i < oList.Count; i++) {
                oList.CurrPos = i;
                if (!recOp.SeekTo(oList.Value) || recOp.Recno == 0) {
                    continue;
                }
                // The next running number of the journal is its last one plus one.
                recZeile.CurrentKey = 0;
                int nLfdNr = recZeile.FindLast(KeyStr(KladdenCodeZahlungen, 20), 20) ? recZeile.m_LfdNr + 1 : 1;
                recZeile.SeekTo(0);
                recZeile.o_Code = KladdenCodeZahlungen;
                recZeile.o_LfdNr = nLfdNr;
                recZeile.o_Joined = !SYSTEM.IsEmpty(recFirst);
                recZeile.o_PrjNr = recOp.m_PrjNr;
                recZeile.o_BelArt = recOp.m_BelArt;
                recZeile.o_BelNr = recOp.m_BelNr;
                recZeile.o_Typ = "S";
                recZeile.o_Kto = recOp.m_FibuKtoVon;
                recZeile.o_GK_Typ = "P";
                recZeile.o_GK_Kto = recOp.m_FibuKtoAuf;
                recZeile.o_Betrag = recOp.m_Betrag;
                recZeile.o_Netto = recOp.m_Betrag;
                recZeile.o_MWSt = 0;
                recZeile.o_BuText = recOp.m_BuchText + " " + LTrim(recOp.m_BelNr);
                recZeile.o_BuchDatum = GetBuchDatum();
                recZeile.o_BelegDatum = IsLeerDatum(GetBelDatum()) ? recOp.m_Datum : BSH.DateStr(GetBelDatum());
                recZeile.o_ExtBelNr = IIF(GetExtBelNr() != "", GetExtBelNr(), GetBelNr());
                recZeile.o_Vorgang = GetVorgang();
                recZeile.o_Kst = GetKst();
                recZeile.o_Purpose = 3;
                recZeile.o_VkzExport = 1;
                recZeile.Insert();
                if (SYSTEM.IsEmpty(recFirst)) {
                    recFirst = recZeile.CreateNewInstance();
                    recFirst.SeekTo(recZeile.Recno);
                }
            }
            return recFirst;
        }

        #endregion

        #region Mahnliste

        /// <summary>
        /// Picture of the grid column for the due state of GetBelegStatus: 1 due for dunning,
        /// 2 overdue but still within the waiting days of its dunning level, 0 none.
        /// </summary>
        public string CalcMahnBelStatusPicture(int nFaelligkeit) {
            switch (nFaelligkeit) {
                case 1:
                    return "00:" + BSH.Main.GetIconPath() + "16mahnun.ico";
                case 2:
                    return "00:" + BSH.Main.GetIconPath() + "16faell.ico";
                default:
                    return "";
            }
        }

        // Waiting days of a dunning level in the plan of the document; -1 when the plan has no
        // such level.
        private int WarteTage(IZahlBelege recZahl, int nStufe) {
            IMahnplan recPlan = Create_Mahnplan();
            recPlan.CurrentKey = 0;
            if (!recPlan.FindFirst(KeyStr(IIF(LTrim(recZahl.m_MahnPlan) != "", recZahl.m_MahnPlan, "00"), 2) + SYSTEM.FormatLong(nStufe, 2), 4)) {
                return -1;
            }
            return recPlan.m_WarteTage;
        }

        /// <summary>
        /// Due for dunning: open in the tracking, dunning allowed (level above 0, the document's
        /// MAHNENJN), money still owed, and today past the due date plus the waiting days of the
        /// current level. Without a due date it is the document date plus the payment days.
        /// </summary>
        private bool IstMahnfaellig(IZahlBelege recZahl) {
            if (RTrim(recZahl.m_Status) != "" || recZahl.m_MahnStufe <= 0 || !IstOffen(recZahl) || recZahl.m_Brutto < 0) {
                return false;
            }
            IBelege recBel = Create_Belege();
            if (recBel.FindFirst(BelegKey(recZahl.m_PRJNR, recZahl.m_BELART, recZahl.m_BELNR), 18) && !recBel.m_MAHNENJN) {
                return false;
            }
            int nWarteTage = WarteTage(recZahl, recZahl.m_MahnStufe);
            if (nWarteTage < 0) {
                return false;
            }
            string cFaellig = recZahl.m_FDatum;
            if (IsLeerDatum(cFaellig)) {
                cFaellig = BSH.DateCalc(BSH.DateStr(recZahl.m_BELDATUM), recZahl.m_Faelligkeit);
            }
            return Tagzahl(BSH.DateStr("H")) > Tagzahl(cFaellig) + nWarteTage;
        }

        /// <summary>
        /// After a reminder the document moves on to the next level of its plan, and the waiting
        /// days of that level count from today. True when there was a next level; at the last
        /// level the document stays there.
        /// </summary>
        public bool MahnstufeNeuBerechnen(string pPrjNr, string pBelArt, string pBelNr) {
            IZahlBelege recZahl = FindZahlBeleg(BelegKey(pPrjNr, pBelArt, pBelNr));
            if (SYSTEM.IsEmpty(recZahl)) {
                return false;
            }
            bool bWeiter = WarteTage(recZahl, recZahl.m_MahnStufe + 1) >= 0;
            if (bWeiter) {
                recZahl.o_MahnStufe = recZahl.m_MahnStufe + 1;
            }
            recZahl.o_FDatum = BSH.DateStr("H");
            recZahl.Update();
            return bWeiter;
        }

        /// <summary>
        /// Keeps only the documents of the dunning list that are due for dunning now and removes
        /// the others. True when the list is not empty afterwards.
        /// </summary>
        public bool MahnlisteBearbeiten(string pTableName) {
            if (!BSH.TestTable(pTableName)) {
                return false;
            }
            ItmpMahn recList = new CtmpMahn(BSH.CreateRecord(pTableName));
            List<int> Entfernen = new List<int>();
            int nBleiben = 0;
            recList.GoTop();
            while (recList.Recno != 0) {
                IZahlBelege recZahl = FindZahlBeleg(BelegKey(recList.m_PRJNR, recList.m_BELART, recList.m_BELNR));
                if (!SYSTEM.IsEmpty(recZahl) && IstMahnfaellig(recZahl)) {
                    nBleiben++;
                } else {
                    Entfernen.Add(recList.Recno);
                }
                recList.GoNext();
            }
            foreach (int nRecno in Entfernen) {
                if (recList.SeekTo(nRecno)) {
                    recList.Delete();
                }
            }
            return nBleiben > 0;
        }

        public bool MahnlisteSortieren(string pTableName) {
            return MahnlisteSortierenEx(pTableName, true);
        }

        /// <summary>
        /// Sets the order in which MahnlisteMahnen writes the reminders: by customer, then by due
        /// date, so the reminders of one customer follow each other. With bShowDest the sorted
        /// list (customer, document, open amount) is shown. True when the list is not empty.
        /// </summary>
        public bool MahnlisteSortierenEx(string pTableName, bool bShowDest) {
            m_MahnFolge.Clear();
            if (!BSH.TestTable(pTableName)) {
                return false;
            }
            ItmpMahn recList = new CtmpMahn(BSH.CreateRecord(pTableName));
            List<KeyValuePair<string, string>> Folge = new List<KeyValuePair<string, string>>();
            Dictionary<string, string> Zeilen = new Dictionary<string, string>();
            recList.GoTop();
            while (recList.Recno != 0) {
                string cBelKey = BelegKey(recList.m_PRJNR, recList.m_BELART, recList.m_BELNR);
                IZahlBelege recZahl = FindZahlBeleg(cBelKey);
                if (!SYSTEM.IsEmpty(recZahl) && !Zeilen.ContainsKey(cBelKey)) {
                    string cFaellig = SYSTEM.FormatLong(Tagzahl(recZahl.m_FDatum), 8);
                    Folge.Add(new KeyValuePair<string, string>(KeyStr(recZahl.m_ADRESSNR, 15) + cFaellig + cBelKey, cBelKey));
                    Zeilen[cBelKey] = LTrim(recZahl.m_Name1) + ": " + LTrim(recZahl.m_BELNR) + "  " + LTrim(SYSTEM.FormatDouble(recZahl.m_Brutto - recZahl.m_BezahltSum, 14, 2));
                }
                recList.GoNext();
            }
            Folge.Sort((a, b) => string.CompareOrdinal(a.Key, b.Key));
            string cText = "";
            foreach (KeyValuePair<string, string> Eintrag in Folge) {
                m_MahnFolge.Add(Eintrag.Value);
                cText += Zeilen[Eintrag.Value] + CHR(13) + CHR(10);
            }
            if (bShowDest && m_MahnFolge.Count > 0) {
                Confirm2("", "Mahnliste", cText);
            }
            return m_MahnFolge.Count > 0;
        }

        /// <summary>
        /// Writes one reminder (document type 22, BelegInit.CreateMahnung) per document of the
        /// dunning list, in the order of the last sort: under the document's project for its
        /// customer, with the open amount and the dunning level. The document gets the level,
        /// the tracking moves on to the next level, and the document leaves the list. True when
        /// at least one reminder was written.
        /// </summary>
        public bool MahnlisteMahnen(string pTableName) {
            if (!BSH.TestTable(pTableName)) {
                return false;
            }
            ItmpMahn recList = new CtmpMahn(BSH.CreateRecord(pTableName));
            // Documents of the list that the last sort did not see come after the sorted ones.
            List<string> Folge = new List<string>(m_MahnFolge);
            recList.GoTop();
            while (recList.Recno != 0) {
                string cBelKey = BelegKey(recList.m_PRJNR, recList.m_BELART, recList.m_BELNR);
                if (!Folge.Contains(cBelKey)) {
                    Folge.Add(cBelKey);
                }
                recList.GoNext();
            }
            BelegInit oInit = new BelegInit(FormModule);
            IBelege recBel = Create_Belege();
            int nCount = 0;
            foreach (string cBelKey in Folge) {
                if (!recList.FindFirst(cBelKey, 18)) {
                    continue;
                }
                IZahlBelege recZahl = FindZahlBeleg(cBelKey);
                if (!SYSTEM.IsEmpty(recZahl)) {
                    IBelege recMahn = oInit.CreateMahnung(0, recZahl.m_PRJNR, recZahl.m_ADRESSNR);
                    if (!SYSTEM.IsEmpty(recMahn)) {
                        string cBezug = LTrim(recZahl.m_BELNR) + " vom " + BSH.DateStr(recZahl.m_BELDATUM);
                        if (recBel.FindFirst(cBelKey, 18)) {
                            cBezug = LTrim(recBel.m_BELARTTEXT) + " " + cBezug;
                            recBel.o_MAHNSTUFE = recZahl.m_MahnStufe;
                            recBel.Update();
                        }
                        recMahn.o_MAHNSTUFE = recZahl.m_MahnStufe;
                        recMahn.o_BETREFF1 = LTrim(SYSTEM.FormatLong(recZahl.m_MahnStufe, 2)) + ". Mahnung zu " + cBezug;
                        recMahn.o_NETTO = SYSTEM.Round(recZahl.m_Brutto - recZahl.m_BezahltSum, 2);
                        recMahn.o_MWST = 0;
                        recMahn.o_BRUTTO = recMahn.m_NETTO;
                        recMahn.Update();
                        MahnstufeNeuBerechnen(recZahl.m_PRJNR, recZahl.m_BELART, recZahl.m_BELNR);
                        nCount++;
                    }
                }
                recList.Delete();
            }
            m_MahnFolge.Clear();
            return nCount > 0;
        }

        #endregion
    }
}
