/*
 * Converts an HWP24 booking file into the comma-separated file WINFIB.ASC in the export path.
 * OnExecute opens the input through OpenHwpFbsFile and lets fbsHWP24.ScanFromString parse one
 * input line at a time. For each booking it writes one output line: a running number, then a long
 * fixed sequence of fields, each produced by FbsFormat with its leading comma. Bookings flagged by
 * m_Type start a group whose account, document number and payment date carry over to the following
 * bookings. At the end both files are closed and the HWP24 data is dropped.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase.Modules;
using craftsMgt.saScriptLib; // IsaTextFile

namespace dalririo.translated
{
    /// <summary>
    /// Exposed to COM with a fixed GUID; callers use the IfbsWinFib interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800005D9C1")]
    [ClassInterface(ClassInterfaceType.None)]
    public class fbsWinFib : CDalriRio, IfbsWinFib
    {
        public fbsWinFib(CVbsFormModule param_Form) : base(param_Form) { }

        /// <summary>
        /// Set at the start of each OnExecute call.
        /// </summary>
        public string m_KladdenCode { get; set; }

        public override void DalriRioMain()
        {
        }

        fbsWinFib ThisObject() { return this; }

        public override void OnInit()
        {
        }

        public override void OnDestroy()
        {
        }

        public string GetWinFibName()
        {
            return this.BSH.Main.GetExportPath() + "WINFIB.ASC";
        }

        /// <summary>
        /// The output file is always written with OEMCode set to true.
        /// </summary>
        bool GetWinFibOemCode()
        {
            return true;
        }

        public void OnExecute(string bsKladdenCode, string bsHwp24Name)
        {
            fbsHWP24 Hwp24;
            IsaTextFile TfHwp24;
            IsaTextFile TOut;
            int laufnr;
            string LS;
            string LS2;
            string KtoPar;
            string BelPar;
            bool bGegenkonto;
            string Line;
            string D8;

            m_KladdenCode = bsKladdenCode;                 // *Der Kladden-Code

            // Hwp24 is a parser object, and its fields are refilled by each ScanFromString call.
            Hwp24  = new fbsHWP24(FormModule);
            TfHwp24 = OpenHwpFbsFile(bsHwp24Name);
            if (SYSTEM.IsEmpty(TfHwp24))
            {
                Confirm("", CStr("Die HWP24-Daten stehen noch nicht zur Verfügung."));
                return;
            }

            TOut = Create_TextFile();
            TOut.FileName = GetWinFibName();
            TOut.OEMCode = GetWinFibOemCode();
            if (!TOut.Open(true))
            {
                Confirm("", CStr("Die Ausgabedatei " + GetWinFibName() + " ist nicht offen."));
                return;
            }

            WaitCount++;
            // The running number comes from setting 6102, with "1" as the default when that
            // setting is not present.
            laufnr = SYSTEM.CastLong(GetFS_String2(6102, "1"));
            LS = "";
            LS2 = "";
            KtoPar = "";
            BelPar = "";
            bGegenkonto = false;
            D8 = "";

            while(Hwp24.ScanFromString(TfHwp24.NextLine))
            {
                // LTrim removes any leading padding from the width-8 number. This field has no
                // leading comma, so it starts the line.
                Line = LTrim(SYSTEM.FormatLong(laufnr, 8));
                // With an empty Haben account, the Soll account is used. Otherwise the Haben
                // account is used and the amount is negated below, so 100.00 becomes -100.00.
                if (RTrim(Hwp24.m_KtoHaben) == "")
                {
                    bGegenkonto = true;
                    KtoPar = Hwp24.m_KtoSoll;
                }
                else
                {
                    bGegenkonto = false;
                    KtoPar = Hwp24.m_KtoHaben;
                }

                // A booking with m_Type starts a group. Its account is kept in LS2, its document
                // number in LS, and a payment date is built from the characters at positions 4 and
                // 7 of the date string; BelPar is "0" for this line.
                if (Hwp24.m_Type)
                {
                    LS2 = KtoPar;
                    BelPar = "0";
                    LS = Hwp24.m_BelNr;
                    D8 = this.BSH.DateStr(Hwp24.m_Datum);
                    D8 = SubStr(D8, 4, 2) + SubStr(D8, 7, 4);
                }
                else
                {
                    // Following bookings use the group's account as their counter account and take
                    // over the group's document number. D8 keeps the value from the group start.
                    BelPar = LS2;
                    Hwp24.Set_BelNr(LS);
                }

                if (!bGegenkonto)
                {
                    Hwp24.Set_Betrag(SYSTEM.Round(0 - Hwp24.m_Betrag, 2));
                }

                Line += FbsFormat(KtoPar, false);    // KtoMom
                Line += FbsFormat(Hwp24.m_Datum, false);
                Line += FbsFormat("", false);    // KtoFrd Waehrung
                Line += FbsFormat("", false);    // BetFrd Waehrung
                Line += FbsFormat(Hwp24.m_BelNr, true);  // BelNr
                Line += FbsFormat(BelPar, false);  // KtoGegen
                Line += FbsFormat("", false);    // Kurs
                Line += FbsFormat(Hwp24.m_Text, true);   // Buchungstext
                Line += FbsFormat("", false);    // UmsKzSoll
                Line += FbsFormat(SYSTEM.FormatDouble(Hwp24.m_Betrag, 14, 2), false); // Betrag
                Line += FbsFormat(Hwp24.m_Kst, false);   // Kst
                Line += FbsFormat(Hwp24.m_Ktr, false);   // Ktr
                Line += FbsFormat("", false);    // KzAusgl
                Line += FbsFormat("", false);    // AusglPool
                Line += FbsFormat("", false);    // RchBasis
                Line += FbsFormat("", false);    // KzKorrBuch
                Line += FbsFormat("", false);    // KzSystemBuch
                Line += FbsFormat("", false);    // KKZZ
                Line += FbsFormat(D8, false);    // ZahlungsDatum
                // Without m_Divers, six empty fields with the same quoting pattern are written, so
                // the column count stays the same either way.
                if (Hwp24.m_Divers)
                {
                    Line += FbsFormat(Hwp24.m_Name1, true);
                    Line += FbsFormat(Hwp24.m_Name2, true);
                    Line += FbsFormat(Hwp24.m_Strasse, true);
                    Line += FbsFormat(Hwp24.m_Land, true);
                    Line += FbsFormat(Hwp24.m_Plz, false);
                    Line += FbsFormat(Hwp24.m_Ort, true);
                }
                else
                {
                    Line += FbsFormat("", true);
                    Line += FbsFormat("", true);
                    Line += FbsFormat("", true);
                    Line += FbsFormat("", true);
                    Line += FbsFormat("", false);
                    Line += FbsFormat("", true);
                }
                Line += FbsFormat("", true);
                // Skonto days are formatted to width 2 and the Skonto rate to width 4 with 2
                // decimals; the due days follow the same width-2 format below.
                Line += FbsFormat(SYSTEM.FormatLong(Hwp24.m_SkontoTage, 2), false);
                Line += FbsFormat(SYSTEM.FormatDouble(Hwp24.m_SkontoSatz, 4, 2), false);
                Line += FbsFormat("", false);
                Line += FbsFormat("", false);
                Line += FbsFormat("", false);
                Line += FbsFormat("", false);
                Line += FbsFormat(SYSTEM.FormatLong(Hwp24.m_FaelligTage, 2), false);
                Line += FbsFormat(Hwp24.m_Name1, true);
                Line += FbsFormat(Hwp24.m_Vorname, true);
                Line += FbsFormat(Hwp24.m_Branche, true);
                Line += FbsFormat(Hwp24.m_Strasse, true);
                Line += FbsFormat(Hwp24.m_Land, true);
                Line += FbsFormat(Hwp24.m_Plz, false);
                Line += FbsFormat(Hwp24.m_Ort, true);
                Line += FbsFormat(Hwp24.m_Psf, false);
                Line += FbsFormat(Hwp24.m_PsfPlz, false);
                Line += FbsFormat(Hwp24.m_PlzGrossEm, false);
                Line += FbsFormat(Hwp24.m_Telefon1, true);
                Line += FbsFormat(Hwp24.m_Telefon2, true);
                Line += FbsFormat(Hwp24.m_Telefon3, true);
                Line += FbsFormat(Hwp24.m_FaxNummer, true);
                Line += FbsFormat(Hwp24.m_UstID, true);
                Line += FbsFormat("", false);
                Line += FbsFormat("", false);
                Line += FbsFormat("", true);
                // The m_Divers flag is written as "J" or "N".
                Line += FbsFormat(IIF(Hwp24.m_Divers, "J", "N"), true);
                Line += FbsFormat("", true);
                Line += FbsFormat(Hwp24.m_Name1, true);
                Line += FbsFormat("", false);
                Line += FbsFormat("", true);
                Line += FbsFormat(Hwp24.m_PrjNr, true);
                Line += FbsFormat(Hwp24.m_Text, true);
                Line += FbsFormat(Hwp24.m_Kst, false);
                Line += FbsFormat(Hwp24.m_Ktr, false);

                TOut.NextLine = Line;
            }

            WaitCount--;
            TfHwp24.Close();
            TOut.Close();
            // Called after both files are closed, so the input data is dropped only once the whole
            // export has been written.
            Hwp24.DropFileData(bsHwp24Name);
        }

        /// <summary>
        /// Opens the input with OEMCode set and returns null when Open(false) fails, which
        /// OnExecute detects with SYSTEM.IsEmpty.
        /// </summary>
        public IsaTextFile OpenHwpFbsFile(string bsHwp24Name)
        {
            IsaTextFile Tf;
            Tf = Create_TextFile();
            Tf.FileName = bsHwp24Name;
            Tf.OEMCode = true;
            return Tf.Open(false) ? Tf : null;
        }

        /// <summary>
        /// Returns a comma followed by the trimmed input, so input that is empty or only blanks
        /// gives just ",". Text fields are wrapped in double quotes, with inner double quotes
        /// replaced by single quotes: Say "hi" becomes ,"Say 'hi'". Other fields have commas turned
        /// into periods, so 12,50 becomes ,12.50 and the field separator cannot appear inside a
        /// value.
        /// </summary>
        string FbsFormat(string cInp, bool bString)
        {
            string LS, LS2;
            int laenge;
            int i;

            LS2 = LTrim(RTrim(cInp));
            laenge = LEN(LS2);
            i = 1;
            LS = ",";
            if (laenge > 0)
            {
                if (bString)
                {
                    LS += "\"";
                    for (; i <= laenge; i++)
                        LS += SubStr(LS2, i, 1) == "\"" ? "'" : SubStr(LS2, i, 1);
                    LS += "\"";
                }
                else
                {
                    for (; i <= laenge; i++)
                        LS += SubStr(LS2, i, 1) == "," ? "." : SubStr(LS2, i, 1);
                }
            }
            return LS;
        }
    }
}
