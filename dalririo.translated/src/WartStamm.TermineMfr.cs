/*
 * Schedules appointments for maintenance reports and for the orders linked to them, builds the
 * appointment text from report, address, object, installation and order data, and supplies price
 * helpers for order items. The interactive scheduling method does one of two things: it opens the
 * calendar entry the report is already linked to through a WartungsTermine record, or it builds a
 * new entry from the report for the user to edit. After a new entry it writes date, time,
 * duration, fitter and status back to the report, records the link, stores the text and passes the
 * result on to the order. The order-level methods find their report through key 3 using the
 * order's Ident and delegate to the report-level methods, reloading the order afterwards. The
 * members in the MFR region return fixed values.
 */
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated
{
    public partial class WartStamm : CDalriRio, IWartStamm
    {
        /// <summary>
        /// Returns true when an existing entry was opened or a new one came back from the dialog,
        /// and false only when the dialog returns an empty record. An existing link is followed
        /// first: its TerminId, padded to 8, is the key into ResPlandaten.
        /// </summary>
        private bool @private_WMeldung_TerminInteraktiv(IWartungsMeldungen recWMeld)
        {
            IWartungsTermine recWTrm;
            IResPlandaten recVTrm;
            IResPlandaten recRTrm;
            IWartungsAuftraege recAuftr;
            IsaRecord recTrmFound;
            string cTerminText = "";
            // Created up front so the status 3/4 branch below can read the order number for the
            // short description.
            recAuftr = Create_WartungsAuftraege();
            // "Fixtermin" in WartungsTermine suchen
            recVTrm = Create_ResPlandaten();
            recTrmFound = BSH.Main.FindWartungsTermin(recWMeld.innerRecord);
            recWTrm = recTrmFound != null ? new CWartungsTermine(recTrmFound.innerRecord) : null;
            if (!(SYSTEM.IsEmpty(recWTrm)))
            {
                recVTrm.FindFirst(KeyStr(recWTrm.m_TerminId, 8), 8);
            }
            // Recno stays 0 both when there is no link and when the linked entry is not found, so
            // both cases fall through to creating a new entry.
            if (recVTrm.Recno != 0)
            {
                BSH.Main.Kalendereintrag__Bearbeiten(FormModule, recVTrm);
                recWMeld.Refresh();
                return true;
            }
            // Termin neu Anlegen
            CalcTerminVonMeldung(recVTrm, recWMeld);
            // New entries take their project number from option 9900.
            recVTrm.o_PrjNr = BSH.GetFs99OptString(9900);
            // Status 1 or 2 labels the entry by customer and object, and status 3 or 4 by object
            // and order number. Any other status keeps the short description as
            // CalcTerminVonMeldung left it.
            if (recWMeld.m_Status == 1 || recWMeld.m_Status == 2)
            {
                recVTrm.o_KurzBezeichnung = "Kunde: " + recWMeld.m_KdNr + " Objekt: " + recWMeld.m_ObjektNr;
            }
            if (recWMeld.m_Status == 3 || recWMeld.m_Status == 4)
            {
                recAuftr.FindFirst(SYSTEM.FormatLong(recWMeld.m_AuftragId, 8), 8);
                recVTrm.o_KurzBezeichnung = "Objekt: " + recWMeld.m_ObjektNr + " Auftrag: " + recAuftr.m_Nr;
            }
            // Computed once, then used as the dialog's proposal and, further down, as the stored
            // text when the entry has none yet.
            cTerminText = WMeldung_CalcTerminText(recWMeld);
            recRTrm = BSH.Main.TermineBearbeiten(FormModule, recVTrm, cTerminText);
            // An empty result returns here, before anything on the report is changed.
            if (SYSTEM.IsEmpty(recRTrm))
            {
                return false;
            }
            // Only resource type " 4" (fitter) sets the report's fitter. With any other resource
            // type the current fitter stays.
            if (recRTrm.m_ResTyp == " 4")
            { // Monteur
                recWMeld.o_Monteur = recRTrm.m_ResNr;
            }
            // Date and time are joined from the returned fields as they are, with "." and ":"
            // between them and no reformatting.
            recWMeld.o_Termin = recRTrm.m_Tag + "." + recRTrm.m_Monat + "." + recRTrm.m_Jahr;
            recWMeld.o_Uhrzeit = recRTrm.m_SS + ":" + recRTrm.m_SM;
            recWMeld.o_Dauer = BSH.Main.CalcDuration(recRTrm);
            // Status only moves forward: 0 or 1 become 2, and higher values are left untouched.
            if (recWMeld.m_Status < 2)
            { // in Ausführung
                recWMeld.o_Status = 2;
            }
            recWMeld.Update();

            // WartungsTermin Eintrag anlegen
            recWTrm = Create_WartungsTermine();
            recWTrm.o_Type = 1; // Meldung
            recWTrm.o_RefIdent = recWMeld.m_AnlagenId;
            recWTrm.o_RefDatum = recWMeld.m_Datum;
            recWTrm.o_RefLfdNr = recWMeld.m_LfdNr;
            recWTrm.o_TerminId = recRTrm.m_LfdNr;
            recWTrm.Insert();
            // Text Eintragen
            if (BSH.Main.LoadTerminText(recRTrm) == "")
            {
                BSH.Main.SaveTerminText(recRTrm, cTerminText);
            }
            // Auftrag
            if (recWMeld.m_AuftragId > 0)
            {
                // A fresh record keeps this lookup apart from the one used for the short
                // description. With no matching order, the order is not touched.
                recAuftr = Create_WartungsAuftraege();
                if (recAuftr.FindFirst(SYSTEM.FormatLong(recWMeld.m_AuftragId, 8), 8))
                {
                    SetAuftragTerminVonMeldung(recAuftr, recWMeld, recRTrm);
                }
            }
            return true;
        }

        public string WMeldung_CalcTerminText(object recWMeld)
        {
            // Wraps the inner record of the untyped argument as a report, and passes null on as
            // null.
            return @private_WMeldung_CalcTerminText(recWMeld is null ? null : new CWartungsMeldungen(((IsaRecord)recWMeld).innerRecord));
        }

        /// <summary>
        /// Builds text lines separated by CR+LF. If the installation is not found, recObj stays
        /// unpositioned (Recno 0), which skips the caretaker and location blocks. Options 9933,
        /// 9931 and 9932 each add one address block when they equal 1 and the address is found.
        /// </summary>
        private string @private_WMeldung_CalcTerminText(IWartungsMeldungen recWMeld)
        {
            IWartungsAuftraege recAuftr;
            IWartungsAnlagen recAnl;
            IWartungsObjekte recObj;
            IAdressen recAdr;
            string s = "";
            string cLF = "";
            recAuftr = Create_WartungsAuftraege();
            recAnl = Create_WartungsAnlagen();
            recObj = Create_WartungsObjekte();
            recAdr = Create_Adressen();
            cLF = CVbsBase.Chr(13) + CVbsBase.Chr(10);
            if (recAnl.FindFirst(SYSTEM.FormatLong(recWMeld.m_AnlagenId, 8), 8))
            {
                recObj.FindFirst(SYSTEM.FormatLong(recAnl.m_ObjektId, 8), 8);
            }
            // The headline lines for customer, object and installation come from the report's own
            // fields, so they appear even when the related records are missing.
            s = "Wartungsmeldung vom " + BSH.DateStr(recWMeld.m_Datum) + cLF;
            s = s + "Kunde : " + recWMeld.m_KdNr + "  " + recWMeld.m_KdName + cLF;
            // recAdr is reused for all three blocks. Each FindFirst repositions it, so each block
            // reads only the address found for its own key.
            if (BSH.GetFs99OptLong(9933) == 1 && recAdr.FindFirst(KeyStr(recWMeld.m_KdNr, 15), 15))
            {
                s += CalcTerminTextZeile("", recAdr.m_Name1);
                s += CalcTerminTextZeile("", recAdr.m_Name2);
                s += CalcTerminTextZeile("", recAdr.m_Strasse);
                // KeyStr pads the postcode to 8, RTrim removes the padding again, and one space
                // joins the postcode to the town.
                s += CalcTerminTextZeile("", CVbsBase.RTrim(KeyStr(recAdr.m_Plz, 8)) + " " + recAdr.m_Ort);
                s += CalcTerminTextZeile("Tel.", recAdr.m_Telefon1);
            }
            s = s + "Objekt : " + recWMeld.m_ObjektNr + "  " + recWMeld.m_ObjektBez + cLF;
            if (BSH.GetFs99OptLong(9931) == 1 && recObj.Recno != 0 && recAdr.FindFirst(KeyStr(recObj.m_HausMstr, 15), 15))
            {
                s = s + "Hausmeister:" + cLF;
                s += CalcTerminTextZeile("", recAdr.m_Name1);
                s += CalcTerminTextZeile("", recAdr.m_Name2);
                s += CalcTerminTextZeile("", recAdr.m_Strasse);
                s += CalcTerminTextZeile("", CVbsBase.RTrim(KeyStr(recAdr.m_Plz, 8)) + " " + recAdr.m_Ort);
                s += CalcTerminTextZeile("Tel.", recAdr.m_Telefon1);
            }
            s = s + "Anlage : " + recWMeld.m_AnlagenNr + "  " + recWMeld.m_AnlagenBez + cLF;
            if (BSH.GetFs99OptLong(9932) == 1 && recObj.Recno != 0 && recAdr.FindFirst(KeyStr(recObj.m_Standort, 15), 15))
            {
                s = s + "Standort:" + cLF;
                s += CalcTerminTextZeile("", recAdr.m_Name1);
                s += CalcTerminTextZeile("", recAdr.m_Name2);
                s += CalcTerminTextZeile("", recAdr.m_Strasse);
                s += CalcTerminTextZeile("", CVbsBase.RTrim(KeyStr(recAdr.m_Plz, 8)) + " " + recAdr.m_Ort);
                s += CalcTerminTextZeile("Tel.", recAdr.m_Telefon1);
            }
            // The order lines appear only when AuftragId finds an order. Art 2 is labelled repair
            // and every other value maintenance.
            if (recAuftr.FindFirst(SYSTEM.FormatLong(recWMeld.m_AuftragId, 8), 8))
            {
                s = s + "Auftrag : " + recAuftr.m_Nr;
                if (recAuftr.m_Art == 2)
                {
                    s = s + " (Reparatur) " + cLF;
                }
                else
                {
                    s = s + " (Wartung) " + cLF;
                }
                s += CalcTerminTextZeile("Betreff", recAuftr.m_Betreff);
                if (BSH.GetFs99OptLong(9934) == 1)
                {
                    // Option 9934 appends the order text after an extra CR+LF.
                    s = s + cLF + GetAuftragsText(recWMeld.m_AuftragId);
                }
            }
            if (BSH.GetFs99OptLong(9908) == 1)
            {
                // Option 9908 appends the report's lines in the same way.
                s = s + cLF + GetMeldungsZeilen(recWMeld);
            }
            return s;
        }

        /// <summary>
        /// Returns one line: s2 trimmed on both sides, with s1 and a space in front when s1 is not
        /// empty, ending in CR+LF. A blank s2 gives "", so empty fields add no line. For example
        /// ("Tel.", " 0123 ") gives "Tel. 0123" plus CR+LF.
        /// </summary>
        private string CalcTerminTextZeile(string s1, string s2)
        {
            string s = "";
            s = CVbsBase.LTrim(CVbsBase.RTrim(s2));
            if (s != "")
            {
                if (s1 != "")
                {
                    s = (s1 + " " + s);
                }
                s = s + CVbsBase.CHR(13) + CVbsBase.CHR(10);
            }
            return s;
        }

        public string GetMeldungsZeilen(object recMeld)
        {
            return @private_GetMeldungsZeilen(recMeld is null ? null : new CWartungsMeldungen(((IsaRecord)recMeld).innerRecord));
        }

        /// <summary>
        /// Joins the Bemerkung of each line of the report, with CR+LF between lines and none after
        /// the last. An unpositioned report gives "".
        /// </summary>
        private string @private_GetMeldungsZeilen(IWartungsMeldungen recMeld)
        {
            IWartungsMeldungsZeilen recVMeldZl;
            string cMKey = "";
            string s = "";
            string cLF = "";
            if (recMeld.Recno == 0)
            {
                return "";
            }
            recVMeldZl = Create_WartungsMeldungsZeilen();
            s = "";
            cLF = CVbsBase.CHR(13) + CVbsBase.CHR(10);
            // The key is the 8-digit installation Id, then the report date rearranged from
            // dd.mm.yyyy to yyyy-mm-dd, then the 8-digit running number. That is 8 + 10 + 8 = 26
            // characters, the length passed to FindFirst.
            cMKey = SYSTEM.FormatLong(recMeld.m_AnlagenId, 8) + CVbsBase.Right(recMeld.m_Datum, 4) + "-" + CVbsBase.Right(CVbsBase.Left(recMeld.m_Datum, 5), 2) + "-" + CVbsBase.Left(recMeld.m_Datum, 2) + SYSTEM.FormatLong(recMeld.m_LfdNr, 8);
            recVMeldZl.FindFirst(KeyStr(cMKey, 26), 26);
            // The loop re-checks all three fields, so it stops at end of data (Recno 0) or at the
            // first line of another report.
            while (recVMeldZl.Recno > 0 && recVMeldZl.m_AnlagenId == recMeld.m_AnlagenId && recVMeldZl.m_Datum == recMeld.m_Datum && recVMeldZl.m_MeldLfdNr == recMeld.m_LfdNr)
            {
                if (s != "")
                {
                    s += cLF;
                }
                s += recVMeldZl.m_Bemerkung;
                recVMeldZl.GoNext();
            }
            return s;
        }

        public bool WAuftrag_ValidateMonteur(object recAuftr, string cValue)
        {
            return @private_WAuftrag_ValidateMonteur(recAuftr is null ? null : new CWartungsAuftraege(((IsaRecord)recAuftr).innerRecord), cValue);
        }

        /// <summary>
        /// Key 3 is searched with the order's Ident padded to 8. The report-level validation
        /// decides the result, and the order is reloaded afterwards so it shows the stored state
        /// after that call.
        /// </summary>
        private bool @private_WAuftrag_ValidateMonteur(IWartungsAuftraege recAuftr, string cValue)
        {
            bool result = false;
            IWartungsMeldungen recWMeld;
            recWMeld = Create_WartungsMeldungen();
            recWMeld.CurrentKey = 3;
            if (recWMeld.FindFirst(SYSTEM.FormatLong(recAuftr.m_Ident, 8), 8))
            {
                result = WMeldung_ValidateMonteur(recWMeld, cValue);
                recAuftr.Refresh();
            }
            else
            {
                // With no report found, the user is told and the value is rejected.
                Confirm("", "Störungsmeldung nicht gefunden");
                result = false;
            }
            return result;
        }

        public bool WAuftrag_ValidateUhrzeit(object recAuftr, string cValue)
        {
            return @private_WAuftrag_ValidateUhrzeit(recAuftr is null ? null : new CWartungsAuftraege(((IsaRecord)recAuftr).innerRecord), cValue);
        }

        /// <summary>
        /// Same lookup, delegation and reload as the fitter check, here for the time value.
        /// </summary>
        private bool @private_WAuftrag_ValidateUhrzeit(IWartungsAuftraege recAuftr, string cValue)
        {
            bool result = false;
            IWartungsMeldungen recWMeld;
            recWMeld = Create_WartungsMeldungen();
            recWMeld.CurrentKey = 3;
            if (recWMeld.FindFirst(SYSTEM.FormatLong(recAuftr.m_Ident, 8), 8))
            {
                result = WMeldung_ValidateUhrzeit(recWMeld, cValue);
                recAuftr.Refresh();
            }
            else
            {
                Confirm("", "Störungsmeldung nicht gefunden");
                result = false;
            }
            return result;
        }

        public bool WAuftrag_ValidateTermin(object recAuftr, string cValue)
        {
            return @private_WAuftrag_ValidateTermin(recAuftr is null ? null : new CWartungsAuftraege(((IsaRecord)recAuftr).innerRecord), cValue);
        }

        /// <summary>
        /// Same lookup, delegation and reload as the fitter check, here for the date value.
        /// </summary>
        private bool @private_WAuftrag_ValidateTermin(IWartungsAuftraege recAuftr, string cValue)
        {
            bool result = false;
            IWartungsMeldungen recWMeld;
            recWMeld = Create_WartungsMeldungen();
            recWMeld.CurrentKey = 3;
            if (recWMeld.FindFirst(SYSTEM.FormatLong(recAuftr.m_Ident, 8), 8))
            {
                result = WMeldung_ValidateTermin(recWMeld, cValue);
                recAuftr.Refresh();
            }
            else
            {
                Confirm("", "Störungsmeldung nicht gefunden");
                result = false;
            }
            return result;
        }

        public bool WAuftrag_TerminInteraktiv(object recAuftr)
        {
            return @private_WAuftrag_TerminInteraktiv(recAuftr is null ? null : new CWartungsAuftraege(((IsaRecord)recAuftr).innerRecord));
        }

        /// <summary>
        /// The order is reloaded before the report's date, time and fitter are copied into it. The
        /// Update therefore starts from the stored row, not from the caller's earlier copy.
        /// </summary>
        private bool @private_WAuftrag_TerminInteraktiv(IWartungsAuftraege recAuftr)
        {
            IWartungsMeldungen recWMeld;
            bool bRet = false;
            recWMeld = Create_WartungsMeldungen();
            bRet = false;
            recWMeld.CurrentKey = 3;
            if (recWMeld.FindFirst(SYSTEM.FormatLong(recAuftr.m_Ident, 8), 8))
            {
                if (WMeldung_TerminInteraktiv(recWMeld))
                {
                    recAuftr.Refresh();
                    recAuftr.o_Termin = recWMeld.m_Termin;
                    recAuftr.o_Uhrzeit = recWMeld.m_Uhrzeit;
                    recAuftr.o_Monteur = recWMeld.m_Monteur;
                    recAuftr.Update();
                    bRet = true;
                }
            }
            else
            {
                Confirm("", "Störungsmeldung nicht gefunden");
            }
            // Reloaded on every path, including failure and report not found.
            recAuftr.Refresh();
            return bRet;
        }

        private string TextInput(string bsPrompt, string bsDefault, int nMaxLen)
        {
            // Passes straight through to the form module's input prompt.
            return this.FormModule.TextInput(bsPrompt, bsDefault, nMaxLen);
        }

        /// <summary>
        /// Returns true after opening MDI document 2706 for the object at record number
        /// mObjektRecno, passing the installation's record number along. It returns false with a
        /// message when the object in the dialog parameters has Recno 0.
        /// </summary>
        public bool ObjektBearbeiten(int mObjektRecno, int mAnlagenRecno)
        {
            CVbsDialogParameters dlgPara = new CVbsDialogParameters();
            var recObj = this.Create_WartungsObjekte();
            recObj.SeekTo(mObjektRecno);
            dlgPara.m_Data = (IsaRecord)recObj;
            dlgPara.m_AnlagenRecno = mAnlagenRecno;
            if (dlgPara.m_Objekt.Recno == 0)
            { 
                Confirm("", "Objekt existiert nicht!");
                return false;
            }
            string s = "Objekt " + recObj.m_Nr;
            BSH.RunMdiDocument(2706, dlgPara, s);
            return true;
        }

        /// <summary>
        /// Converts object and installation Ids to record numbers for ObjektBearbeiten. An Id that
        /// is not found leaves its record unpositioned, so ObjektBearbeiten reports a missing
        /// object.
        /// </summary>
        public bool ObjektBearbeitenEx(int mObjektId, int mAnlageId)
        {
            IWartungsObjekte recObj = this.Create_WartungsObjekte();
            recObj.FindFirst(SYSTEM.FormatLong(mObjektId, 8), 8);
            IWartungsAnlagen recAnlX = this.Create_WartungsAnlagen();
            recAnlX.FindFirst(SYSTEM.FormatLong(mAnlageId, 8), 8);
            return ObjektBearbeiten(recObj.Recno, recAnlX.Recno);
        }

        private bool IsTerminInitalized(string cTermin)
        {
            // True only for a 10-character value whose last four characters parse to a number
            // above 1900, as in dd.mm.yyyy. Shorter or blank values count as not set.
            return ((cTermin.Length == 10) && SYSTEM.CastLong(CVbsBase.Right(cTermin, 4)) > 1900);
        }

        /// <summary>
        /// Unit price: the labour and material sale prices are added only when their flag is set.
        /// With both flags off the result is 0.
        /// </summary>
        public double GetPosten_EP(IsaRecord rec)
        {
            IWartungsPosten recPos = new CWartungsPosten(rec);
            double f1 = 0;
            if (recPos.x_LohnJN)
            {
                f1 = f1 + recPos.x_VkLohn;
            }
            if (recPos.x_MatJN)
            {
                f1 = f1 + recPos.x_VkMat;
            }
            return f1;
        }
        
        public double GetPosten_GP(IsaRecord rec)
        {
            IWartungsPosten recPos = new CWartungsPosten(rec);
            // Quantity times unit price, rounded to 2 decimals. For example 3 × 4.127 = 12.381
            // gives 12.38.
            return SYSTEM.RoundKfm(recPos.x_Menge * GetPosten_EP(recPos), 2);
        }

        public double GetPosten_Preis(object recPos)
        {
            return @private_GetPosten_Preis(recPos is null ? null : new CWartungsPosten(((IsaRecord)recPos).innerRecord));
        }

        private double @private_GetPosten_Preis(IsaRecord rec)
        {
            IWartungsPosten recPos = new CWartungsPosten(rec);
            // Net price: the rounded total minus the euro discount, which is not rounded again.
            return GetPosten_GP(recPos) - recPos.x_RabattEUR;
        }

        #region IMFR handling
        // ######################################################
        // ######## IMFR
        // ######################################################

        public object CreateMfr(bool bShowErrorMessages)
        {
            // Every member in this region returns a fixed value or does nothing. CreateMfr,
            // GetMfrConfigFileName and MfrListenStart return null, upload and download return
            // false, and the listen receive and stop calls return 0.
            return null;
        }

        public void MfrInfoMessageBox()
        {
        }

        public bool MfrUpload(object recAuftrag, bool bInteractiv)
        {
            return false;
        }

        public bool MfrDownload(object recAuftrag, bool bInteractiv)
        {
            return false;
        }

        public string GetMfrConfigFileName()
        {
            return null;
        }

        public object MfrListenStart(bool bShowErrorMessages)
        {
            return null;
        }

        public int MfrListenReceive(object oMfrLs)
        {
            return 0;
        }

        public int MfrListenStop(object oMfrLs)
        {
            return 0;
        }
        #endregion
    }
}
