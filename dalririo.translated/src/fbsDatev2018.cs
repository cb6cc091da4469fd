/*
 * Exports the flagged lines of one journal, picked by its code, as a semicolon-separated EXTF
 * booking-batch CSV file. OnInit loads the options into the m_ properties. OnExecute then checks
 * the user's right and has GetDatevFibName find the first valid line, which fixes the month
 * (m_Zeitraum, m_LetzterTag) and the file name. It then writes VorlaufSatz's header row,
 * FeldNamen's column names and ZeilenDaten's one row per line, in that order. CheckRecord is
 * shared by the scan and the export, and it records reasons for rejection in the m_bError flags
 * that OnExecute reports at the end. Each line that passes the checks gets its export flag changed
 * from 1 to 2, so a later run no longer picks it up.
 */
using System;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using System.Runtime.InteropServices;
using saRecordLib;




namespace dalririo.translated {
    /// <summary>
    /// COM-visible with a fixed Guid and ClassInterfaceType.None, so no class interface is
    /// generated and COM clients reach the object only through IfbsDatev2018 and IfbsDatev.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800007B711")]
    [ClassInterface(ClassInterfaceType.None)]
    public class fbsDatev2018 : CDalriRio, IfbsDatev2018, IfbsDatev
    {
        /// <summary>
        /// The form module goes to the base class; GetDatevFibName later passes FormModule to the
        /// save-file dialog.
        /// </summary>
        public fbsDatev2018(CVbsFormModule param_Form) : base(param_Form)
        {

        }
        /// <summary>
        /// When true, Belegfeld 2 of each row holds a due date computed from the document date and
        /// m_Faellig; when false it holds the external document number.
        /// </summary>
        public bool m_fBelFld2Ftag { get; set; }

        /// <summary>
        /// When true, ZeileSchreiben puts m_Ktr into KOST1 and m_Kst into KOST2 instead of the
        /// other way round.
        /// </summary>
        public bool m_fSwapKstKtr { get; set; }

        /// <summary>
        /// Currency code written into the header's WKZ field; empty when option 6164 is nonzero,
        /// otherwise option 6169 with "EUR" as default.
        /// </summary>
        public string m_cWaehrung { get; set; }

        public bool m_fSollHabenKzExtra { get; set; }

        /// <summary>
        /// Export month as "MM/YYYY"; "00/0000" is the marker for "no valid line found", which
        /// GetDatevFibName checks before asking for a file name.
        /// </summary>
        public string m_Zeitraum { get; set; }

        /// <summary>
        /// Last day of the export month as "dd.mm.yyyy". It feeds the file name, the header's
        /// DatumVon/DatumBis and the WJ-Beginn fallback, so GetDatevFibName must set it before
        /// VorlaufSatz runs.
        /// </summary>
        public string m_LetzterTag { get; set; }

        /// <summary>
        /// The m_bError flags are raised by CheckRecord or tested by OnExecute, and each raised
        /// flag adds one line to the final message; only OnInit clears them, so they carry over
        /// between OnExecute calls on the same object.
        /// </summary>
        public bool m_bErrorZeitraum { get; set; }

        public bool m_bErrorSollkonto { get; set; }

        public bool m_bErrorHabenkonto { get; set; }

        public bool m_bErrorWaehrung { get; set; }

        public bool m_bErrorDatum { get; set; }

        public bool m_bErrorWJBeginn { get; set; }

        /// <summary>
        /// Numeric option 6168, written unchanged into the header's Festschreibung field and into
        /// the Festschreibung column of every row.
        /// </summary>
        public int m_FestSchreibeKz { get; set; }

        /// <summary>
        /// Fiscal-year start as "dd.mm.yyyy" from option 6113; CheckRecord rejects lines booked
        /// before it, and VorlaufSatz turns it into yyyymmdd.
        /// </summary>
        public string m_WJBeginn { get; set; }

        /// <summary>
        /// Journal code; OnExecute replaces the OnInit default with its argument, and the code is
        /// used in the key searches, the journal header lookup and the file name.
        /// </summary>
        public string m_KladdenCode { get; set; }

        /// <summary>
        /// Directory (with trailing backslash) that receives attachment copies; OnExecute fills it
        /// only when m_bExportAttachment is set.
        /// </summary>
        public string m_bsLinkBase { get; set; }

        /// <summary>
        /// Option 6172: copy attachments next to the CSV and fill the Beleglink column.
        /// </summary>
        public bool m_bExportAttachment { get; set; }

        /// <summary>
        /// Option 6173: prefix the document number with the trimmed document type and a dash when
        /// no external number is used.
        /// </summary>
        public bool m_bBelegArtVorNummer { get; set; }

        public override void DalriRioMain()
        {
        }
        private fbsDatev2018 ThisObject()
        {
            return this;
        }
        /// <summary>
        /// Must run before OnExecute, because every option and the error flags read during the
        /// export are set here.
        /// </summary>
        public override void OnInit()
        {
            // IIF maps any nonzero option value to true and zero to false; the next two lines work
            // the same way.
            m_fSwapKstKtr = IIF(BSH.GetFs99OptLong(6161) != 0, true, false);
            m_fBelFld2Ftag = IIF(BSH.GetFs99OptLong(6162) != 0, true, false);
            m_fSollHabenKzExtra = IIF(BSH.GetFs99OptLong(5062) != 0, true, false);
            // Example: option 6164 = 0 and option 6169 unset gives "EUR"; option 6164 = 1 gives an
            // empty currency field in the header.
            m_cWaehrung = IIF(BSH.GetFs99OptLong(6164) != 0, "", GetFS_String2(6169, "EUR"));
            // Placeholder only; OnExecute overwrites it with the journal code it is given.
            m_KladdenCode = "BELEGSTAPEL";
            // The two date placeholders keep the "nothing found" state until GetDatevFibName finds
            // a valid line.
            m_Zeitraum = "00/0000";
            m_LetzterTag = "00.00.0000";
            // Default "00.00.0000" also makes VorlaufSatz fall back to January 1 of the export
            // year for WJ-Beginn.
            m_WJBeginn = GetFS_String2(6113, "00.00.0000");
            m_FestSchreibeKz = BSH.GetFs99OptLong(6168);
            m_bsLinkBase = "";
            m_bExportAttachment = GetFS_Bool(6172);
            m_bBelegArtVorNummer = GetFS_Bool(6173);
            m_bErrorZeitraum = false;
            m_bErrorSollkonto = false;
            m_bErrorHabenkonto = false;
            m_bErrorWaehrung = false;
            m_bErrorDatum = false;
            m_bErrorWJBeginn = false;
        }
        public override void OnDestroy()
        {
        }
        public string GetDescription()
        {
            return "Fibu-Export-Schnittstelle Datev 2018";
        }
        private string GetKladdenCode()
        {
            return m_KladdenCode;
        }
        /// <summary>
        /// Builds the target path, works out the export month from the first valid line and asks
        /// the user for the file name; an empty return tells OnExecute to stop.
        /// </summary>
        private string GetDatevFibName()
        {
            string bsFileName = "";
            var blPos = int.MinValue;
            var blPos2 = int.MinValue;
            string bsM = "";
            string bsY = "";
            string bsT = "";
            IKladdenZeile rKast = null;
            int blTag = 0;
            // Reset so that a run without any valid line is recognised by the check after the
            // loop.
            m_Zeitraum = "00/0000";
            // Option 6107 holds a full file path; only its directory part is kept, and without it
            // the export path with a pattern name is used.
            bsFileName = BSH.GetFs99OptString(6107);
            if (bsFileName == "")
                bsFileName = BSH.Main.GetExportPath() + "EXTF_*.csv";
            // InStrRev returns the 1-based position of the last separator; the largest position
            // among "/", "\" and ":" marks where the directory ends.
            blPos = (int)InStrRev(bsFileName, "/");
            blPos2 = (int)InStrRev(bsFileName, @"\");
            if (blPos2 > blPos)
                blPos = blPos2;
            blPos2 = (int)InStrRev(bsFileName, ":");
            if (blPos2 > blPos)
                blPos = blPos2;
            // Left keeps everything up to and including the separator, e.g. "C:\exp\EXTF_*.csv"
            // gives "C:\exp\"; with no separator the directory part is empty.
            if (blPos > 0)
                bsFileName = Left(bsFileName, blPos);
            else
                bsFileName = "";
            // Key 3 is searched from "1" plus the journal code, the same start ZeilenDaten uses,
            // so the scan sees the same lines the export will.
            rKast = Create_KladdenZeile();
            rKast.CurrentKey = 3;
            rKast.FindFirst(KeyStr("1" + GetKladdenCode(), 21), 21);
            // The scan runs only while lines still carry export flag 1 and this journal code; it
            // stops at the first line that breaks either rule or at the end of the table.
            while (!((rKast.Recno == 0) || (rKast.m_VkzExport != 1) || (rKast.m_Code != GetKladdenCode())))
            {
                // bTesteZeitraum is false because the period is not known yet; lines failing the
                // other checks still raise their error flags here.
                if (CheckRecord(rKast, false))
                {
                    // The booking date is "dd.mm.yyyy", so SubStr at 4 gives the month and at 7
                    // the year. The last day is found by trying 31 and counting down while the
                    // month of the date returned by BSH.DateStr differs from the period month.
                    blTag = 31;
                    bsM = SubStr(rKast.m_BuchDatum, 4, 2);
                    bsY = SubStr(rKast.m_BuchDatum, 7, 4);
                    m_Zeitraum = bsM + "/" + bsY;
                    m_LetzterTag = BSH.DateStr(SYSTEM.FormatLong(blTag, 2) + "." + bsM + "." + bsY);
                    // The day never goes below 28: for February 2018 the tries are 31, 30 and 29,
                    // and the loop stops at 28 because of the bound, not because the month
                    // matched.
                    while (!((SubStr(m_LetzterTag, 4, 2) == Left(m_Zeitraum, 2)) || (blTag <= 28)))
                    {
                        blTag -= 1;
                        m_LetzterTag = BSH.DateStr(SYSTEM.FormatLong(blTag, 2) + "." + bsM + "." + bsY);
                    }
                    // Jumping to the last record makes the following GoNext end the scan, so only
                    // the first valid line decides the period.
                    rKast.GoBottom();
                }
                rKast.GoNext();
            }
            // "00/0000" still being set means no line passed CheckRecord; the user is told and the
            // empty name stops OnExecute.
            if (m_Zeitraum == "00/0000")
            {
                Confirm("", "Es gibt nichts zur DATEV zu übertragen.");
                return "";
            }
            // Rearranges "dd.mm.yyyy" to "yyyy-mm-dd", e.g. "30.04.2018" becomes "2018-04-30".
            string bsDate = Right(m_LetzterTag, 4) + "-" + SubStr(m_LetzterTag, 4, 2) + "-" + Left(m_LetzterTag, 2);
            // Example: directory "C:\exp\", code "BELEGSTAPEL" and that date give
            // "C:\exp\EXTF_2018-04-30-belegstapel.csv"; spaces in the code become underscores.
            bsFileName = bsFileName + "EXTF_" + bsDate + "-" + LCase(Replace(GetKladdenCode(), " ", "_")) + ".csv";
            // The user may change the proposed name; OnExecute treats an empty result as a stop.
            bsFileName = BSH.AskSaveFileName(FormModule, bsFileName, "csv");
            return bsFileName;
        }
        /// <summary>
        /// Returns true only for lines that may be exported. The checks run in order and stop at
        /// the first failure, so a line sets at most one error flag per call.
        /// </summary>
        private bool CheckRecord(IKladdenZeile rKast, bool bTesteZeitraum)
        {
            // Lines not flagged for export are skipped without raising any error flag.
            if (rKast.m_VkzExport != 1)
                return false;
            // Empty account or contra account rejects the line and marks the matching message.
            if (rKast.m_Kto == "")
            {
                m_bErrorSollkonto = true;
                return false;
            }
            if (rKast.m_GK_Kto == "")
            {
                m_bErrorHabenkonto = true;
                return false;
            }
            // Lines booked before the fiscal-year start in m_WJBeginn are rejected.
            if (DateCompare(rKast.m_BuchDatum, m_WJBeginn) < 0)
            {
                m_bErrorWJBeginn = true;
                return false;
            }
            // The period test compares the year (positions 7 to 10) and month (positions 4 to 5)
            // of the booking date with m_Zeitraum, so only lines of the month found by
            // GetDatevFibName are exported.
            if (bTesteZeitraum)
            {
                if (SubStr(rKast.m_BuchDatum, 7, 4) != Right(m_Zeitraum, 4))
                {
                    m_bErrorZeitraum = true;
                    return false;
                }
                if (SubStr(rKast.m_BuchDatum, 4, 2) != Left(m_Zeitraum, 2))
                {
                    m_bErrorZeitraum = true;
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Runs the whole export for the journal code given; the order of steps matters because the
        /// header needs m_LetzterTag and the rows need m_Zeitraum, both set by GetDatevFibName.
        /// </summary>
        public void OnExecute(string bsKladdenCode)
        {

            string bsErrTxt = "";
            string bsErrKurz = "";

            // Without the "DATEV" right nothing is read or written.
            if (!BSH.Main.TestRight("DATEV"))
            {
                bsErrKurz = "Dieses Modul erfordert eine Lizenz.";
                bsErrTxt = "Die Ausgabe im DATEV Format erfordert eine Lizenz für die Schnittstelle und die entsprechenden Benutzerrechte. Wenden Sie sich im Zweifelsfalle an Ihren OBDEDEX Vertriebspartner.";
                Confirm2("", bsErrKurz, bsErrTxt);
                return;
            }

            // Must be set before GetDatevFibName, which searches and names the file by this code.
            m_KladdenCode = bsKladdenCode;
            // Empty when no valid line exists or no name was chosen.
            string bsDatevFibName = GetDatevFibName();
            if (bsDatevFibName == "")
                return;

            craftsMgt.saScriptLib.IsaTextFile oOutputFile = Create_TextFile();

            oOutputFile.FileName = bsDatevFibName;
            oOutputFile.OEMCode = false;

            // Opening without write access succeeds only for an existing file, which is used to
            // ask before overwriting; anything but "Yes" ends the run.
            if (oOutputFile.Open(false))
            {
                oOutputFile.Close();
                bsErrTxt = "Die Zieldatei existiert bereits." + CHR(13) + CHR(10) + "Wollen Sie die vorhandenen Daten überschreiben ?";
                if ("Yes" != Confirm("NoYes", bsErrTxt))
                    return;
            }

            // Name and code setting are set again before the file is opened for writing.
            oOutputFile.FileName = bsDatevFibName;
            oOutputFile.OEMCode = false;

            // If the file cannot be created, nothing is written and no line is marked as exported.
            if (!oOutputFile.Open(true))
            {
                Confirm("", "Fehler beim Erstellen der Ausgabedatei.");
                return;
            }

            // Attachments go into a folder named after the CSV without its extension, e.g.
            // "C:\exp\EXTF_2018-04-30-belegstapel.csv" gives
            // "C:\exp\EXTF_2018-04-30-belegstapel_links\".
            if (m_bExportAttachment)
            {
                m_bsLinkBase = SubStr(bsDatevFibName, 1, (int)(InStrRev(bsDatevFibName, ".") - 1)) + "_links";
                craftsMgtTools.CreateDirEx(m_bsLinkBase, false);
                m_bsLinkBase = m_bsLinkBase + @"\";
            }

            // The header row, the column-name row and the data rows must be written in this order,
            // and the columns of the data rows match the column names one for one.
            VorlaufSatz(oOutputFile);
            FeldNamen(oOutputFile);
            ZeilenDaten(oOutputFile);
            oOutputFile.Close();

            // The file is already written at this point and accepted lines are already marked as
            // exported; the message lists only the reasons why other lines were left out.
            bsErrTxt = "";
            if (m_bErrorWJBeginn)
                bsErrTxt = bsErrTxt + "- Das Datum liegt vor dem " + m_WJBeginn + "." + CHR(13) + CHR(10);
            if (m_bErrorZeitraum)
                bsErrTxt = bsErrTxt + "- Das Datum fällt nicht in den Zeitraum " + m_Zeitraum + "." + CHR(13) + CHR(10);
            if (m_bErrorSollkonto)
                bsErrTxt = bsErrTxt + "- Das Konto darf nicht leer sein." + CHR(13) + CHR(10);
            if (m_bErrorHabenkonto)
                bsErrTxt = bsErrTxt + "- Das Gegenkonto darf nicht leer sein." + CHR(13) + CHR(10);
            if (m_bErrorWaehrung)
                bsErrTxt = bsErrTxt + "- Die Währung ist weicht von " + m_cWaehrung + " ab." + CHR(13) + CHR(10);
            if (m_bErrorDatum)
                bsErrTxt = bsErrTxt + "- Es wurde ein ungültiges Datum angegeben." + CHR(13) + CHR(10);
            // Any raised flag switches to the warning with details; otherwise a plain success
            // message is shown.
            if (bsErrTxt != "")
            {
                bsErrTxt = "Eine oder mehrere Zeilen weisen folgende Merkmale auf:" + CHR(13) + CHR(10) + CHR(13) + CHR(10) + bsErrTxt;
                Confirm2("", "Nicht alle Buchungen konnten übernommen werden.", bsErrTxt);
                return;
            }
            Confirm("", "Die Buchungszeilen wurden übernommen.");
        }
        /// <summary>
        /// Writes the single header row: format fields, creation stamp, the value of option 6101,
        /// client number, fiscal-year start and the date range of the export month.
        /// </summary>
        private void VorlaufSatz(craftsMgt.saScriptLib.IsaTextFile oFile)
        {
            string bsVorlauf = "";
            string bsAnlDatum = "";
            string bsWJBeginn = "";
            string bsSachKontenLen = "";
            string bsMandantenNr = "";
            bsVorlauf = "";
            // BSH.DateStr("S") gives a "dd.mm.yyyy" string that is rearranged to yyyymmdd; nine
            // zeros then pad the stamp to 17 digits.
            bsAnlDatum = BSH.DateStr("S");
            bsAnlDatum = SubStr(bsAnlDatum, 7, 4) + SubStr(bsAnlDatum, 4, 2) + SubStr(bsAnlDatum, 1, 2);
            // Example: "01.01.2018" gives "20180101"; with the placeholder "00.00.0000" the year
            // of m_LetzterTag plus "0101" is used instead.
            if (m_WJBeginn != "00.00.0000")
                bsWJBeginn = SubStr(m_WJBeginn, 7, 4) + SubStr(m_WJBeginn, 4, 2) + SubStr(m_WJBeginn, 1, 2);
            else
                bsWJBeginn = Right(m_LetzterTag, 4) + "0101";
            // Option 6101 (default "1001") fills the field marked BeraterNr, despite the variable
            // name.
            bsSachKontenLen = GetFS_String2(6101, "1001");
            // Client number from option 6102 (default "1"), replaced below by the journal header's
            // m_AbwMandant when that is not blank.
            bsMandantenNr = GetFS_String2(6102, "1");
            // The journal header is found by the code alone, padded through KeyStr to 20
            // characters.
            var rk = Create_KladdenKopf();
            rk.FindFirst(KeyStr(GetKladdenCode(), 20), 20);
            if (LTrim(rk.m_AbwMandant) != "")
            {
                bsMandantenNr = LTrim(rk.m_AbwMandant);
            }
            // Only this first field is quoted through TextFeld; the other header fields are
            // written raw.
            bsVorlauf = bsVorlauf + TextFeld("EXTF") + ";";  //Formatkennzeichen
            bsVorlauf = bsVorlauf + "510" + ";"; //Formatversion
            bsVorlauf = bsVorlauf + "21" + ";"; //Kategorie
            bsVorlauf = bsVorlauf + "Buchungsstapel" + ";"; //Formatname
            bsVorlauf = bsVorlauf + "7" + ";"; //Formatversion
            bsVorlauf = bsVorlauf + bsAnlDatum + "000000000" + ";"; //Erzeugt am
            bsVorlauf = bsVorlauf + "" + ";"; //Importiert
            bsVorlauf = bsVorlauf + "RS" + ";"; //Herkunft
            bsVorlauf = bsVorlauf + "" + ";"; //Exportiert von
            bsVorlauf = bsVorlauf + "" + ";"; //Importiert von
            bsVorlauf = bsVorlauf + bsSachKontenLen + ";"; //BeraterNr
            bsVorlauf = bsVorlauf + bsMandantenNr + ";"; //MandanteNr
            bsVorlauf = bsVorlauf + bsWJBeginn + ";"; //WJ-Beginn
            // The Sachkontenlänge is fixed at 4 and does not follow any option.
            bsVorlauf = bsVorlauf + "4" + ";"; //Sachkontenlänge
            // DatumVon is the first of the export month and DatumBis its last day, e.g.
            // "30.04.2018" gives 20180401 and 20180430.
            bsVorlauf = bsVorlauf + SubStr(m_LetzterTag, 7, 4) + SubStr(m_LetzterTag, 4, 2) + "01" + ";"; //DatumVon
            bsVorlauf = bsVorlauf + SubStr(m_LetzterTag, 7, 4) + SubStr(m_LetzterTag, 4, 2) + SubStr(m_LetzterTag, 1, 2) + ";"; //DatumBis
            bsVorlauf = bsVorlauf + "" + ";"; //bsErfassungskontierung
            bsVorlauf = bsVorlauf + "" + ";"; //bsMandantenKontierung
            bsVorlauf = bsVorlauf + "" + ";"; //bsMandantenKontoInhalt
            bsVorlauf = bsVorlauf + "" + ";"; //bsAnwendungskennung
            // The same value is repeated in every data row's Festschreibung column.
            bsVorlauf = bsVorlauf + CStr(m_FestSchreibeKz) + ";"; //Festschreibung
            bsVorlauf = bsVorlauf + m_cWaehrung + ";"; //WKZ
            bsVorlauf = bsVorlauf + "" + ";"; //reserviert
            bsVorlauf = bsVorlauf + "" + ";"; //reserviert
            bsVorlauf = bsVorlauf + "" + ";"; //derivateKennzic
            bsVorlauf = bsVorlauf + "" + ";"; //reserviert
            bsVorlauf = bsVorlauf + "" + ";"; //reserviert
            bsVorlauf = bsVorlauf + "" + ";"; //reserviert

            // The two appended semicolons add further empty columns after the reserved fields.
            bsVorlauf += ";";//reserviert
            bsVorlauf += ";";//abgelegte-Lohn+geh-Abr

            oFile.NextLine = bsVorlauf;
        }
        /// <summary>
        /// Writes the column-name row; its order must match ZeileSchreiben field for field, or
        /// values end up under the wrong names.
        /// </summary>
        private void FeldNamen(craftsMgt.saScriptLib.IsaTextFile oFile)
        {
            string bsFeldNamen = "";
            bsFeldNamen = "";
            bsFeldNamen = bsFeldNamen + "Umsatz (ohne Soll/Haben-Kz);";       //Umsatz (ohne Soll/Haben-Kz)
            bsFeldNamen = bsFeldNamen + "Soll/Haben-Kennzeichen;";            //Type
            bsFeldNamen = bsFeldNamen + "WKZ Umsatz;";                        //Currency
            bsFeldNamen = bsFeldNamen + "Kurs;";                              //ExchRate
            bsFeldNamen = bsFeldNamen + "Basis-Umsatz;";                      //BaseCurrAmount
            bsFeldNamen = bsFeldNamen + "WKZ Basis-Umsatz;";                  //BaseCurrCode
            bsFeldNamen = bsFeldNamen + "Konto;";                             //Account
            bsFeldNamen = bsFeldNamen + "Gegenkonto (ohne BU-Schlüssel);";    //ContraAccount
            bsFeldNamen = bsFeldNamen + "BU-Schlüssel;";                      //BUSchl&uuml;ssl
            bsFeldNamen = bsFeldNamen + "Belegdatum;";                        //BelegDatum
            bsFeldNamen = bsFeldNamen + "Belegfeld 1;";                       //Beleg1
            bsFeldNamen = bsFeldNamen + "Belegfeld 2;";                       //Beleg2
            bsFeldNamen = bsFeldNamen + "Skonto;";                            //Skonto
            bsFeldNamen = bsFeldNamen + "Buchungstext;";                      //BuchungsText
            bsFeldNamen = bsFeldNamen + "Postensperre;";                      //Postensperre
            bsFeldNamen = bsFeldNamen + "Diverse Adressnummer;";              //DiverseAdressnr
            bsFeldNamen = bsFeldNamen + "Geschäftspartnerbank;";              //GeschäftspartnerBank
            bsFeldNamen = bsFeldNamen + "Sachverhalt;";                       //Sachverhalt
            bsFeldNamen = bsFeldNamen + "Zinssperre;";                        //Zinssperre
            bsFeldNamen = bsFeldNamen + "Beleglink;";                         //BelegLink
            bsFeldNamen = bsFeldNamen + "Beleginfo - Art 1;";                 //Beleginfo - Art 1
            bsFeldNamen = bsFeldNamen + "Beleginfo - Inhalt 1;";              //Beleginfo - Inhalt 1
            bsFeldNamen = bsFeldNamen + "Beleginfo - Art 2;";                 //Beleginfo - Art 2
            bsFeldNamen = bsFeldNamen + "Beleginfo - Inhalt 2;";              //Beleginfo - Inhalt 2
            bsFeldNamen = bsFeldNamen + "Beleginfo - Art 3;";                 //Beleginfo - Art 3
            bsFeldNamen = bsFeldNamen + "Beleginfo - Inhalt 3;";              //Beleginfo - Inhalt 3
            bsFeldNamen = bsFeldNamen + "Beleginfo - Art 4;";                 //Beleginfo - Art 4
            bsFeldNamen = bsFeldNamen + "Beleginfo - Inhalt 4;";              //Beleginfo - Inhalt 4
            bsFeldNamen = bsFeldNamen + "Beleginfo - Art 5;";                 //Beleginfo - Art 5
            bsFeldNamen = bsFeldNamen + "Beleginfo - Inhalt 5;";              //Beleginfo - Inhalt 5
            bsFeldNamen = bsFeldNamen + "Beleginfo - Art 6;";                 //Beleginfo - Art 6
            bsFeldNamen = bsFeldNamen + "Beleginfo - Inhalt 6;";              //Beleginfo - Inhalt 6
            bsFeldNamen = bsFeldNamen + "Beleginfo - Art 7;";                 //Beleginfo - Art 7
            bsFeldNamen = bsFeldNamen + "Beleginfo - Inhalt 7;";              //Beleginfo - Inhalt 7
            bsFeldNamen = bsFeldNamen + "Beleginfo - Art 8;";                 //Beleginfo - Art 8
            bsFeldNamen = bsFeldNamen + "Beleginfo - Inhalt 8;";              //Beleginfo - Inhalt 8
            bsFeldNamen = bsFeldNamen + "KOST1 - Kostenstelle;";              //KOST1 - Kostenstelle
            bsFeldNamen = bsFeldNamen + "KOST2 - Kostenstelle;";              //KOST2 - Kostenstelle
            bsFeldNamen = bsFeldNamen + "Kost-Menge;";                        //KOST2 - Menge
            bsFeldNamen = bsFeldNamen + "EU-Land u. UStID;";                  //Gegenkontolandid
            bsFeldNamen = bsFeldNamen + "EU-Steuersatz;";                     //Gegenkontotaxrate
            bsFeldNamen = bsFeldNamen + "Abw. Versteuerungsart;";             //Gegenkontoverscode
            bsFeldNamen = bsFeldNamen + "Sachverhalt L+L;";                   //Sachverhalt L+L
            bsFeldNamen = bsFeldNamen + "Funktionsergänzung L+L;";            //Funktionsergänzung L+L
            bsFeldNamen = bsFeldNamen + "BU 49 Hauptfunktionstyp;";           //Funktion mit Umsatzbewertung
            bsFeldNamen = bsFeldNamen + "BU 49 Hauptfunktionsnummer;";        //Hauptfunktionsnummer
            bsFeldNamen = bsFeldNamen + "BU 49 Funktionsergänzung;";          //Ergänzungsfunktion

            // Adds 20 pairs of Art/Inhalt names (40 columns), which ZeileSchreiben writes as 40
            // empty quoted fields.
            for (int i = 1; i <= 20; i = i + 1)
            {
                bsFeldNamen = bsFeldNamen + "Zusatzinformation - Art " + i + ";";
                bsFeldNamen = bsFeldNamen + "Zusatzinformation- Inhalt " + i + ";";
            }
            bsFeldNamen = bsFeldNamen + "Stück;";                             //Stück
            bsFeldNamen = bsFeldNamen + "Gewicht;";                           //Gewicht
            bsFeldNamen = bsFeldNamen + "Zahlweise;";                         //Zahlweise
            bsFeldNamen = bsFeldNamen + "Forderungsart;";                     //Forderungsart
            bsFeldNamen = bsFeldNamen + "Veranlagungsjahr;";                  //Veranlagungsjahr
            bsFeldNamen = bsFeldNamen + "Zugeordnete Fälligkeit;";            //Zugeordnete Fälligkeit
            bsFeldNamen = bsFeldNamen + "Skontotyp;";                         //Skontotyp
            bsFeldNamen = bsFeldNamen + "Auftragsnummer;";                    //Auftragsnummer
            bsFeldNamen = bsFeldNamen + "Buchungstyp;";                       //Buchungstyp
            bsFeldNamen = bsFeldNamen + "Ust-Schlüssel (Anzahlungen);";       //Ust-Schlüssel (Anzahlungen)
            bsFeldNamen = bsFeldNamen + "EU-Land (Anzahlungen);";             //EU-Land (Anzahlungen)
            bsFeldNamen = bsFeldNamen + "Sachverhalt L+L (Anzahlungen);";     //Sachverhalt L+L (Anzahlungen)
            bsFeldNamen = bsFeldNamen + "EU-Steuersatz (Anzahlungen);";       //EU-Steuersatz (Anzahlungen)
            bsFeldNamen = bsFeldNamen + "Erlöskonto (Anzahlungen);";          //Erlöskonto (Anzahlungen)
            bsFeldNamen = bsFeldNamen + "Herkunft-Kz;";                       //Herkunft-Kz
            bsFeldNamen = bsFeldNamen + "Leerfeld;";                          //Buchungs GUID
            bsFeldNamen = bsFeldNamen + "KOST-Datum;";                        //KOST-Datum
            bsFeldNamen = bsFeldNamen + "Mandatsreferenz;";                   //SEPA-Mandatsreferenz
            bsFeldNamen = bsFeldNamen + "Skontosperre;";                      //Skontosperre
            bsFeldNamen = bsFeldNamen + "Gesellschaftername;";                //Gesellschaftername
            bsFeldNamen = bsFeldNamen + "Beteiligtennummer;";                 //Beteiligtennummer
            bsFeldNamen = bsFeldNamen + "Identifikationsnummer;";             //Identifikationsnummer
            bsFeldNamen = bsFeldNamen + "Zeichnernummer;";                    //Zeichnernummer
            bsFeldNamen = bsFeldNamen + "Postensperre bis;";                  //Postensperre bis
            bsFeldNamen = bsFeldNamen + "Bezeichnung SoBil-Sachverhalt;";     //Bezeichnung SoBil-Sachverhalt
            bsFeldNamen = bsFeldNamen + "Kennzeichen SoBil-Buchung;";         //Kennzeichen SoBil-Buchung
            bsFeldNamen = bsFeldNamen + "Festschreibung;";                    //Festschreibung
            bsFeldNamen = bsFeldNamen + "Leistungsdatum;";                    //Leistungsdatum
            // The last name has no trailing semicolon; in the data rows the semicolon after
            // Leistungsdatum leaves this final column empty.
            bsFeldNamen = bsFeldNamen + "Datum Zuord.Steuerperiode";          //Datum Zuord.Steuerperiode

            oFile.NextLine = bsFeldNamen;
        }
        /// <summary>
        /// Walks the exportable lines of the journal in key-3 order, writes one row per accepted
        /// line with a nonzero amount, and marks each accepted line as exported.
        /// </summary>
        private void ZeilenDaten(craftsMgt.saScriptLib.IsaTextFile oFile)
        {
            IKladdenZeile rKast = Create_KladdenZeile();
            // Two cursors on the same table: rKastKred walks the key, while rKast is positioned on
            // the current record and is the one that gets updated.
            IKladdenZeile rKastKred = rKast.CreateNewInstance();
            bool fIsKreditorPosten = false;
            string bsExtBelNr = "";

            rKastKred.CurrentKey = 3;
            rKastKred.FindFirst(KeyStr("1" + GetKladdenCode(), 21), 21);
            while (!((rKastKred.Recno == 0) || (rKastKred.m_VkzExport != 1) || (rKastKred.m_Code != GetKladdenCode())))
            {
                // rKast is moved to the walking cursor's record, and the walker moves on before
                // rKast is updated, so the walk does not rest on the record whose export flag is
                // about to change.
                rKast.SeekTo(rKastKred.Recno);
                rKastKred.GoNext();
                // With bTesteZeitraum true, lines from other months are left unwritten and keep
                // export flag 1.
                if (CheckRecord(rKast, true))
                {
                    // A line that is not joined starts a group: its m_Purpose (2 counts as a
                    // creditor item) and m_ExtBelNr hold for the joined lines after it until the
                    // next line that is not joined. A joined first line gets false and "".
                    if (!rKast.m_Joined)
                    {
                        fIsKreditorPosten = rKast.m_Purpose == 2;
                        bsExtBelNr = rKast.m_ExtBelNr;
                    }
                    // Zero amounts produce no row but are still marked as exported below.
                    if (rKast.m_Betrag != 0)
                        ZeileSchreiben(oFile, rKast, fIsKreditorPosten, bsExtBelNr);
                    // Flag 2 is written through o_VkzExport and saved with Update, which keeps the
                    // line out of the next scan that starts at key "1" plus the code.
                    rKast.o_VkzExport = 2;
                    rKast.Update();
                }
            }
        }
        /// <summary>
        /// Builds one data row in the column order of FeldNamen; text fields go through TextFeld,
        /// while numbers, accounts and empty numeric fields are written raw.
        /// </summary>
        private void ZeileSchreiben(craftsMgt.saScriptLib.IsaTextFile oFile, IKladdenZeile rKast, bool bIsKredPosten, string bsExtBelNr)

        {
            string bsZeile = "";
            double blWert = 0;
            string bsVZ = "";
            string bsBuDatum = "";
            string bsBelegNr = "";
            string bsFaellig = "";
            string bsAttLink = "";


            // The amount is written without sign and the sign goes into the S/H field: -125.5
            // gives "H" and 125.5, while a positive amount gives "S".
            if (rKast.m_Betrag < 0)
            {
                bsVZ = "H";
                blWert = -(rKast.m_Betrag);
            }
            else
            {
                bsVZ = "S";
                blWert = rKast.m_Betrag;
            }
            bsBuDatum = rKast.m_BelegDatum;
            bsBelegNr = "";
            // For creditor items the external document number takes precedence when it is not
            // empty.
            if (bIsKredPosten && bsExtBelNr != "")
                bsBelegNr = bsExtBelNr;
            // Otherwise the trimmed document number is used, optionally prefixed: type "RE" and
            // number " 1234 " give "RE-1234", and an empty type gives no dash.
            if (bsBelegNr == "")
            {
                if (m_bBelegArtVorNummer)
                {
                    bsBelegNr = LTrim(RTrim(rKast.m_BelArt));
                    if (bsBelegNr != "")
                        bsBelegNr = bsBelegNr + "-";
                }
                bsBelegNr = bsBelegNr + LTrim(RTrim(rKast.m_BelNr));
            }

            bsFaellig = "";
            // The due date is built only for a positive m_Faellig; a zero or negative value leaves
            // Belegfeld 2 empty.
            if (m_fBelFld2Ftag)
            {
                if (rKast.m_Faellig > 0)
                {
                    bsFaellig = BSH.DateCalc(bsBuDatum, SYSTEM.CastLong(rKast.m_Faellig));
                    // Cuts "dd.mm.yyyy" to ddmmyy, e.g. "15.05.2018" becomes "150518".
                    bsFaellig = SubStr(bsFaellig, 1, 2) + SubStr(bsFaellig, 4, 2) + SubStr(bsFaellig, 9, 2);
                }
            }
            else
            {
                // Without the due-date option, Belegfeld 2 repeats the group's external document
                // number, for creditor and other lines alike.
                bsFaellig = bsExtBelNr;
            }

            bsAttLink = "";
            // A link is written only when export is enabled and the line has both an attachment
            // stamp and a name.
            if (m_bExportAttachment && rKast.m_AttStamp != "" && rKast.m_AttName != "")
            {
                bsAttLink = m_bsLinkBase + rKast.m_AttName;
                // The file is copied into the link folder; on success the column holds just the
                // file name, and on failure it stays empty.
                if (BSH.Main.ExportFileRef(rKast.m_AttStamp, bsAttLink, true))
                    bsAttLink = rKast.m_AttName;
                else
                    bsAttLink = "";
            }

            // FormatDouble with 14 and 2 formats the absolute amount with two decimals, and LTrim
            // removes any leading padding.
            bsZeile = bsZeile + LTrim(SYSTEM.FormatDouble(blWert, 14, 2)) + ";";     // Umsatz(ohne Soll / Haben - Kz)
            bsZeile = bsZeile + TextFeld(bsVZ) + ";";      // Soll - Haben - Kennzeichen                                                 
            bsZeile = bsZeile + TextFeld("") + ";";        // WKZ Umsatz
            bsZeile = bsZeile + ";";               // Kurs
            bsZeile = bsZeile + ";";               // Basis - Umsatz                                                                  
            bsZeile = bsZeile + TextFeld("") + ";";        // WKZ Basis - Umsatz                                                              
            // Account, contra account and BU key are written unquoted, so they are not protected
            // against embedded semicolons.
            bsZeile = bsZeile + rKast.m_Kto + ";";         // Konto                                                                           
            bsZeile = bsZeile + rKast.m_GK_Kto + ";";      // Gegenkonto(ohne BU - Schlüssel)                                                 
            bsZeile = bsZeile + rKast.m_SchlDatev + ";";   // BU - Schlüssel
            // Only day and month are written, e.g. "15.04.2018" gives "1504"; the row carries no
            // year.
            bsZeile = bsZeile + SubStr(bsBuDatum, 1, 2) + SubStr(bsBuDatum, 4, 2) + ";"; // Belegdatum                                                                      
            bsZeile = bsZeile + TextFeld(bsBelegNr) + ";";// Belegfeld 1
            bsZeile = bsZeile + TextFeld(bsFaellig) + ";"; // Belegfeld 2
            bsZeile = bsZeile + ";";               // Skonto
            bsZeile = bsZeile + TextFeld(rKast.m_BuText) + ";";  // Buchungstext
            bsZeile = bsZeile + ";";               // Postensperre
            bsZeile = bsZeile + TextFeld("") + ";";        // Diverse Adressnummer
            bsZeile = bsZeile + ";";               // Geschäftspartnerbank
            bsZeile = bsZeile + ";";               // Sachverhalt
            bsZeile = bsZeile + ";";               // Zinssperre

            bsZeile = bsZeile + TextFeld(bsAttLink) + ";"; // Beleglink
            bsZeile = bsZeile + TextFeld("") + ";";        // Beleginfo - Art 1
            bsZeile = bsZeile + TextFeld("") + ";";        // Beleginfo - Inhalt 1
            bsZeile = bsZeile + TextFeld("") + ";";        // Beleginfo - Art 2
            bsZeile = bsZeile + TextFeld("") + ";";        // Beleginfo - Inhalt 2
            bsZeile = bsZeile + TextFeld("") + ";";        // Beleginfo - Art 3
            bsZeile = bsZeile + TextFeld("") + ";";        // Beleginfo - Inhalt 3
            bsZeile = bsZeile + TextFeld("") + ";";        // Beleginfo - Art 4
            bsZeile = bsZeile + TextFeld("") + ";";        // Beleginfo - Inhalt 4
            bsZeile = bsZeile + TextFeld("") + ";";        // Beleginfo - Art 5
            bsZeile = bsZeile + TextFeld("") + ";";        // Beleginfo - Inhalt 5
            bsZeile = bsZeile + TextFeld("") + ";";        // Beleginfo - Art 6
            bsZeile = bsZeile + TextFeld("") + ";";        // Beleginfo - Inhalt 6
            bsZeile = bsZeile + TextFeld("") + ";";        // Beleginfo - Art 7
            bsZeile = bsZeile + TextFeld("") + ";";        // Beleginfo - Inhalt 7
            bsZeile = bsZeile + TextFeld("") + ";";        // Beleginfo - Art 8
            bsZeile = bsZeile + TextFeld("") + ";";        // Beleginfo - Inhalt 8
            // LTrim removes leading blanks from the cost values; m_fSwapKstKtr decides which of
            // the two goes into KOST1.
            bsZeile = bsZeile + TextFeld(LTrim(IIF(m_fSwapKstKtr, rKast.m_Ktr, rKast.m_Kst))) + ";";  // KOST1 - Kostenstelle                                                            
            bsZeile = bsZeile + TextFeld(LTrim(IIF(m_fSwapKstKtr, rKast.m_Kst, rKast.m_Ktr))) + ";";   // KOST2 - Kostenstelle                                                            
            bsZeile = bsZeile + ";";               // Kost-Menge
            bsZeile = bsZeile + TextFeld("") + ";";        // EU-Land u. UStID1              
            bsZeile = bsZeile + ";";               // EU-Steuersatz1
            bsZeile = bsZeile + TextFeld("") + ";";        //Abweichende Versteuerungsart      
            bsZeile = bsZeile + ";";               // Sachverhalt L-L 1
            bsZeile = bsZeile + ";";               // Funktionsergänzung L-L 1
            bsZeile = bsZeile + ";";               // BU 49 Hauptfunktionstyp
            bsZeile = bsZeile + ";";               // BU 49 Hauptfunktionsnummer
            bsZeile = bsZeile + ";";               // BU 49 Funktionsergänzung

            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 1                                     
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 1                                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 2                                     
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 2                                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 3                                     
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 3                                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 4                                     
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 4                                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 5                                     
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 5                                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 6                                     
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 6                                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 7                                     
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 7                                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 8                                     
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 8                                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 9                                     
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 9                                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 10                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 10                                                   
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 11                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 11                                                   
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 12                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 12                                                   
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 13                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 13                                                   
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 14                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 14                                                  
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 15                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 15                                                   
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 16                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 16                                                   
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 17                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 17                                                   
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 18                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 18                                                   
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 19                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 19                                                   
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Art 20                                    
            bsZeile = bsZeile + TextFeld("") + ";";        // Zusatzinformation - Inhalt 20                                                   
            bsZeile = bsZeile + ";";               // Stück
            bsZeile = bsZeile + ";";               // Gewicht
            bsZeile = bsZeile + ";";               // Zahlweise
            bsZeile = bsZeile + TextFeld("") + ";";        // Forderungsart                                                                    
            bsZeile = bsZeile + ";";               // Veranlagungsjahr
            bsZeile = bsZeile + ";";               // Zugeordnete Fälligkeit
            bsZeile = bsZeile + ";";               // Skontotyp
            bsZeile = bsZeile + TextFeld("") + ";";        // Auftragsnummer
            bsZeile = bsZeile + TextFeld("") + ";";        // Buchungstyp
            bsZeile = bsZeile + ";";               // Ust-Schlüssel (Anzahlungen)
            bsZeile = bsZeile + TextFeld("") + ";";        // EU-Land (Anzahlungen)
            bsZeile = bsZeile + ";";               // Sachverhalt L+L(Anzahlungen)
            bsZeile = bsZeile + ";";               // EU-Steuersatz(Anzahlungen)
            bsZeile = bsZeile + ";";               // Erlöskonto (Anzahlungen)
            // 5             
            bsZeile = bsZeile + TextFeld("RS") + ";";      // Herkunft-Kz                                                                     
            bsZeile = bsZeile + TextFeld("") + ";";        // Leerfeld
            bsZeile = bsZeile + ";";               // KOST - Datum                                                                     
            bsZeile = bsZeile + TextFeld("") + ";";        // Mandatsreferenz                                                                    
            bsZeile = bsZeile + ";";               // Skontosperre                                                                   
            bsZeile = bsZeile + TextFeld("") + ";";        // Gesellschaftername                                                                  
            bsZeile = bsZeile + ";";               // Beteiligtennummer                                                                
            bsZeile = bsZeile + TextFeld("") + ";";        // Identifikationsnummer                                                          
            bsZeile = bsZeile + TextFeld("") + ";";        // Zeichnernummer                                                                    
            bsZeile = bsZeile + ";";               // Postensperre bis   

            bsZeile = bsZeile + TextFeld("") + ";";        // Bezeichnung SoBil-Sachverhalt                                                    
            bsZeile = bsZeile + ";";               // Kennzeichen SoBil-Buchung                                                    
            // Same value as the header's Festschreibung field.
            bsZeile = bsZeile + CStr(m_FestSchreibeKz) + ";";             // Festschreibung                                                                  
            // This last semicolon produces the empty final column named "Datum
            // Zuord.Steuerperiode" in FeldNamen.
            bsZeile = bsZeile + ";";                // Leistungsdatum                                                                  

            oFile.NextLine = bsZeile;
        }
        /// <summary>
        /// Quotes a text field for the CSV, replacing characters that would break it.
        /// </summary>
        private string TextFeld(string bsText)
        {
            string bsFld = "";
            bsFld = "\"";
            // Inner double quotes become single quotes and semicolons become commas, so a value
            // cannot end the field or split the row: Ab"c;d becomes "Ab'c,d".
            return bsFld + Replace(Replace(bsText, bsFld, "'"), ";", ",") + bsFld;
        }
    }
}
