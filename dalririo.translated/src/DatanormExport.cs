/*
 * Builds a semicolon-separated Datanorm-style text file from the database for one destination
 * address record. RunExport wraps the record passed from COM and hands it to private_RunExport,
 * which opens the file, starts the progress and cancel display, and writes the sections in file
 * order: header, goods groups, discount groups, then the articles. ArtikelSchleife counts the
 * matching articles, then writes each one through ArtikelAusgabe. ArtikelAusgabe uses
 * ArtikelTextAufbereiten and the text loaders for descriptions, and dnText and dnValue to format
 * fields. The writers share recDest and oFile, so OnInit must have created oFile before any export
 * runs.
 */
using System;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using craftsMgt.saScriptLib;
using saRecordLib;

namespace dalririo.translated
{
    /// <summary>
    /// Exposed to COM with a fixed GUID and no generated class interface, so COM callers reach it
    /// only through IDatanormExport.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF80000C1181")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DatanormExport : craftsBase.Modules.CDalriRio, IDatanormExport
    {

        public DatanormExport(craftsBase.Modules.CVbsFormModule param_Form) : base(param_Form)
        {
        }

        /// <summary>
        /// Destination address for the running export. Its m_LkzImport selects which group, article
        /// and surcharge rows are read, and its m_Name1 fills the header. Every writer reads it, so
        /// private_RunExport sets it before calling them.
        /// </summary>
        private IAdressen recDest
        {
            get;
            set;
        }
        /// <summary>
        /// Output file created once in OnInit and reused by each RunExport call; every section
        /// writer appends through NextLine.
        /// </summary>
        private IsaTextFile oFile
        {
            get;
            set;
        }

        public override void DalriRioMain()
        {

        } // DalriRioMain

        private DatanormExport ThisObject()
        {
            return this;
        }

        public override void OnInit()
        {
            recDest = null;
            oFile = Create_TextFile();
        } // OnInit

        public override void OnDestroy()
        {
            recDest = null;
            oFile = null;
        }

        /// <summary>
        /// COM entry point that takes an untyped record, casts it to IsaRecord and wraps its
        /// innerRecord in a CAdressen. A null argument is passed on as null. Returns false only
        /// when the file cannot be opened.
        /// </summary>
        public bool RunExport(string bsFileName, object recDestParam)
        {
            return private_RunExport(bsFileName, (recDestParam != null) ? new CAdressen(((IsaRecord)(recDestParam)).innerRecord) : null);
        }


        private bool private_RunExport(string bsFileName, IAdressen recDestParam)
        {


            recDest = recDestParam;

            // Name and flag are set before Open. If Open fails, the method returns before the
            // progress display starts, and nothing is written.
            oFile.FileName = bsFileName;
            oFile.OEMCode = true;
            if (!oFile.Open(true))
            {
                return false;
            }

            // WaitCount is raised here and lowered after Close, and BreakStart is paired with
            // BreakExit. The four writers must run in this order because each appends its records
            // to the same open file.
            BSH.BreakStart(FormModule, true);
            WaitCount++;
            BSH.BreakText = "Vorlaufsatz...";
            VorlaufSatz();
            BSH.BreakText = "Warengruppen...";
            Warengruppen();
            BSH.BreakText = "Rabattgruppen...";
            Rabattgruppen();
            BSH.BreakText = "Artikeldaten...";
            ArtikelSchleife();

            // Reached after a user abort as well, because ArtikelSchleife returns normally. The
            // file is therefore closed with whatever was written, and true is returned.
            oFile.Close();
            WaitCount--;
            BSH.BreakExit(true);

            return true;
        }

        private void VorlaufSatz()
        {
            string lineTxt = null;
            string dtStr = null;
            string firmaStr = null;
            string mdStr = null;
            string ausgabeStr = null;
            string euroStr = null;

            dtStr = BSH.DateStr("H");
            // Keeps characters 1–2, 4–5 and 9–10 of the date text. For text shaped dd.mm.yyyy this
            // gives the six characters ddmmyy.
            dtStr = SubStr(dtStr, 1, 2) + SubStr(dtStr, 4, 2) + SubStr(dtStr, 9, 2);
            // Appending spaces and then taking Left pads or truncates each header field to a fixed
            // width. A 12-character name becomes 40 characters, and a 50-character name is cut to
            // 40.
            firmaStr = Left(dnText(recDest.m_Name1) + Space(40), 40);
            mdStr = Left("Artikelstamm komplett" + Space(40), 40);
            ausgabeStr = Left("it.Crafts 01.22.06.00" + Space(35), 35);
            euroStr = BSH.GetFs99OptString(7008);
            // Three currency symbols are mapped to three-letter codes. Any other option text is
            // written unchanged.
            switch (euroStr)
            {
                case "€":
                    euroStr = "EUR";
                    break;
                case "$":
                    euroStr = "USD";
                    break;
                case "DM":
                    euroStr = "DEM";
                    break;
            }

            // Fixed-width header: "V " plus 6 date characters plus 40, 40 and 35 padded fields
            // plus "04", which is 125 characters before the currency text.
            lineTxt = "V " + dtStr + firmaStr + mdStr + ausgabeStr + "04" + euroStr;
            oFile.NextLine = lineTxt;
        }

        private void Warengruppen()
        {
            IRabWaGruppen recRWG;
            string sLine = "";

            recRWG = Create_RabWaGruppen();

            // This general group line is always written first, even when no W rows exist.
            sLine = "S;;000;allgemeine Hauptwarengruppe;;;";
            oFile.NextLine = sLine;
            // Positions on the first row whose 3-character key prefix is "W" plus the 2-character
            // import key. The loop then walks forward while area and key still match, so it stops
            // at the first row outside that range or at end (Recno 0).
            if (recRWG.FindFirst("W" + KeyStr(recDest.m_LkzImport, 2), 3))
            {
                while (recRWG.Recno != 0 && recRWG.m_BEREICH == "W" && recRWG.m_LKZ == recDest.m_LkzImport)
                {
                    sLine = "S;;000;;" + recRWG.m_IDENT + ";" + dnText(recRWG.m_TEXT) + ";";
                    oFile.NextLine = sLine;
                    recRWG.GoNext();

                }
            }

        }

        private void Rabattgruppen()
        {
            IRabWaGruppen recRWG;
            string sLine = "";

            recRWG = Create_RabWaGruppen();

            // Same range walk as Warengruppen, using area "R".
            if (recRWG.FindFirst("R" + KeyStr(recDest.m_LkzImport, 2), 3))
            {
                while (recRWG.Recno != 0 && recRWG.m_BEREICH == "R" && recRWG.m_LKZ == recDest.m_LkzImport)
                {
                    // Only option values 1 and 2 produce a line: 1 writes the value with 2
                    // decimals, and 2 writes it with 3. Rows with any other option are skipped but
                    // still advanced past.
                    switch (recRWG.m_OPTION1)
                    {
                        case 1:
                            sLine = "R;;" + recRWG.m_IDENT + ";1;" + dnValue(recRWG.m_WERT1, 2) + ";" + dnText(recRWG.m_TEXT) + ";";

                            oFile.NextLine = sLine;
                            break;
                        case 2:
                            sLine = "R;;" + recRWG.m_IDENT + ";2;" + dnValue(recRWG.m_WERT1, 3) + ";" + dnText(recRWG.m_TEXT) + ";";

                            oFile.NextLine = sLine;
                            break;
                    }

                    recRWG.GoNext();

                }
            }

        }

        private void ArtikelSchleife()
        {
            IStammpositionen recTeil;
            int nMaxCountEstimate = 0, nCounter = 0;

            recTeil = Create_Stammpositionen();
            // Starting guess for the progress bar during the counting pass, before the real total
            // is known.
            nMaxCountEstimate = 100000;
            nCounter = 0;




            BSH.BreakPercent = 0F;
            if (recTeil.FindFirst(KeyStr(recDest.m_LkzImport, 2), 2))
            {
                BSH.BreakText = "Artikel zählen...";
                while (!BSH.BreakState && recTeil.Recno != 0 && recTeil.m_Lkz == recDest.m_LkzImport)
                {
                    nCounter = nCounter + 1;
                    // Raises the guess by half once the count passes 90% of it. For example, at
                    // 90001 rows the guess of 100000 becomes 150000, so the bar keeps moving
                    // without reaching the end.
                    if (1D * nCounter / nMaxCountEstimate > 0.9)
                    {
                        nMaxCountEstimate = nMaxCountEstimate + (nMaxCountEstimate / 2);
                    }
                    // The UI gets a yield every 10 rows, and every 1000 rows the percentage is
                    // also updated.
                    if (nCounter % 10 == 0)
                    {
                        BSH.Main.MsgYield();
                    }
                    if (nCounter % 1000 == 0)
                    {
                        BSH.BreakPercent = CalcPercent(nCounter, nMaxCountEstimate);
                        BSH.Main.MsgYield();
                    }
                    recTeil.GoNext();
                }
            }
            if (!BSH.BreakState)
            {
                // After a full count, the exact total replaces the guess, so the second pass can
                // report true percentages.
                nMaxCountEstimate = nCounter;
                nCounter = 0;
                BSH.BreakPercent = 0F;
                // A fresh FindFirst rewinds to the first matching article, because the counting
                // pass left the cursor past the range.
                if (recTeil.FindFirst(KeyStr(recDest.m_LkzImport, 2), 2))
                {
                    BSH.BreakText = CStr(nMaxCountEstimate) + " Artikel ausgeben...";
                    while (!BSH.BreakState && recTeil.Recno != 0 && recTeil.m_Lkz == recDest.m_LkzImport)
                    {
                        nCounter = nCounter + 1;
                        if (nCounter % 10 == 0)
                        {
                            BSH.Main.MsgYield();
                        }
                        if (nCounter % 1000 == 0)
                        {
                            BSH.BreakPercent = CalcPercent(nCounter, nMaxCountEstimate);
                            BSH.Main.MsgYield();
                        }
                        ArtikelAusgabe(recTeil);
                        recTeil.GoNext();
                    }
                }

            }
            // The final text and percent tell the user whether the run ended by cancel or by
            // finishing.
            if (BSH.BreakState)
            {
                BSH.BreakText = "Die Ausgabe wurde abgebrochen...";
                BSH.BreakPercent = 2F;

            }
            else
            {
                BSH.BreakText = "Die Datanorm wurde erstellt...";
                BSH.BreakPercent = 100F;
            }
        }

        private void ArtikelAusgabe(IStammpositionen recTeil)
        {
            INeZuschlaege recNZ;
            craftsMgtTextML oText;

            string sLine = "";
            double nPreis = 0;
            string sZwWaregr = "", sWareGr = "", sRabattGr = "";
            int nPositions = 0;
            double nZLFaktor = 0;
            string sPosText = "";
            int nRow = 0, nTextRow = 0, nZuschlagRow = 0;

            recNZ = Create_NeZuschlaege();
            oText = Create_TextML();

            // The group code is padded to 6 characters and split. The first three trimmed
            // characters go to sRabattGr and the last three to sWareGr, so "AB XYZ" gives "AB" and
            // "XYZ".
            sZwWaregr = Left(recTeil.m_Wargru + Space(6), 6);
            sRabattGr = Left(RTrim(Left(sZwWaregr, 3)), 3);
            sWareGr = Left(RTrim(Right(sZwWaregr, 3)), 3);

            ArtikelTextAufbereiten(recTeil, oText);          // Artikelbezeichnung und Langtext ermitteln
            sLine = "A;N;" + recTeil.m_Artnr + ";";   // Artikelsatz
            // With 0 or 1 text lines, text key 01 writes the first line alone. With exactly 2, key
            // 00 writes both. With more, key 20 writes the first line plus m_Merkmal, and the
            // remaining lines go to D records below.
            switch (oText.LineCount)
            {
                case 0:
                    sLine = sLine + "01;" + dnText(oText.Line(0)) + ";;";
                    break;
                case 1:
                    sLine = sLine + "01;" + dnText(oText.Line(0)) + ";;";
                    break;
                case 2:
                    sLine = sLine + "00;" + dnText(oText.Line(0)) + ";" + dnText(oText.Line(1)) + ";";
                    break;
                default: // Textkennung "20;Kurztext;Zusatztext"
                    sLine = sLine + "20;" + dnText(oText.Line(0)) + ";" + dnText(recTeil.m_Merkmal) + ";";
                    break;
            }
            sLine = sLine + "1;"; // Satzart
            nPositions = 0; // Nachkomma Preis: 0: 1, 1: 10, 2: 100, 3: 1000
            // m_Pe values 2 to 6 map to 1 to 5, for example 3 to 2; any other value gives 0.
            // nPositions also selects the surcharge factor further down.
            if ((recTeil.m_Pe >= 2 && recTeil.m_Pe <= 6))
                nPositions = recTeil.m_Pe - 1;
            sLine = sLine + CStr(nPositions) + ";"; // Preisvorkommastellen und Preisstatus
            // A zero pack size is set to 1 on the record before the division. A gross price of 50
            // with pack size 10 gives a unit price of 5.
            if (recTeil.m_Gebinde == 0)
                recTeil.o_Gebinde = 1D;
            nPreis = recTeil.m_Bruttoek / recTeil.m_Gebinde; // Preis
            sLine = sLine + dnText(BSH.Main.GetMeText((recTeil.m_Einheit))) + ";"; // VPE Einheit
            sLine = sLine + dnValue(nPreis, 2) + ";"; // Preis
            sLine = sLine + dnText(recTeil.m_Rabgru) + ";"; // Rabattgruppe
            // The first three characters of the group code are written into this field.
            sLine = sLine + dnText(sRabattGr) + ";;"; // Waregruppen
            oFile.NextLine = sLine;
            sLine = "B;N;" + recTeil.m_Artnr + ";" + dnText(recTeil.m_Suchen) + ";;";
            sLine = sLine + dnText(recTeil.m_Katalogseite) + ";;;;";
            sLine = sLine + dnText(recTeil.m_EANcode) + ";;";
            sLine = sLine + dnText(sWareGr) + ";;;;;";
            oFile.NextLine = sLine;

            // Text lines from index 1 onward become D records only when there are more than 2
            // lines. Blank lines are skipped, and nTextRow counts only written lines, so numbering
            // stays gapless, as in "01", "02".
            if (oText.LineCount > 2)
            {
                nRow = 1;
                nTextRow = 1;
                for (; nRow < oText.LineCount; nRow++) 
                {
                    
                    sPosText = dnText(oText.Line(nRow)); 
                    if (sPosText != "") 
                    {
                        sLine = "D;N;" + recTeil.m_Artnr + ";" + Right("0" + CStr((nTextRow)), 2) + ";";
                        sLine = sLine + "F;;" + sPosText + ";";
                        oFile.NextLine = sLine;
                        nTextRow++;
                    }
                }
            }
            nZuschlagRow = 1;
            // Surcharge rows are looked up by a 20-character key: the 2-character country key plus
            // the article number padded to 18 characters.
            if (recNZ.FindFirst(KeyStr((recTeil.m_Lkz), 2) + KeyStr(recTeil.m_Artnr, 18), 20)) 
            {
                // The factor is 10 raised to nPositions: 0 gives 1 and 3 gives 1000.
                switch (nPositions)
                {
                    case 1:
                        nZLFaktor = 10; 
                        break;
                    case 2:
                        nZLFaktor = 100; 
                        break;
                    case 3:
                        nZLFaktor = 1000; 
                        break;
                    case 4:
                        nZLFaktor = 10000; 
                        break;
                    case 5:
                        nZLFaktor = 100000; 
                        break;
                    default:
                        nZLFaktor = 1; 
                        break;
                }
                for (; recNZ.Recno != 0 && (recNZ.m_Lkz == recTeil.m_Lkz && recNZ.m_Artnr == recTeil.m_Artnr); recNZ.GoNext()) 
                {
                    // Zero pack size and zero weight basis are replaced by 1 on the surcharge
                    // record, so the divisions below always have a non-zero divisor.
                    if (recNZ.m_Gebinde == 0) 
                    {
                        recNZ.o_Gebinde = 1D;
                    }
                    if (recNZ.m_KgJeBasis == 0) 
                    {
                        recNZ.o_KgJeBasis = 1D;
                    }
                    // Each surcharge row gets a two-digit running number starting at "01" for this
                    // article.
                    sLine = "Z;N;" + recTeil.m_Artnr + ";" + Right("0" + CStr(nZuschlagRow), 2) + ";4;";
                    sLine = sLine + recNZ.m_NeKz + ";";
                    sLine = sLine + dnValue(recNZ.m_BasisPreis, 0) + ";";
                    sLine = sLine + dnValue(1 / recNZ.m_KgJeBasis, 3) + ";";
                    sLine = sLine + dnValue(recNZ.m_Gewicht, 2) + ";";
                    // The price factor is divided by the pack size. Factor 100 with pack size 10
                    // writes 10 with 3 decimals.
                    sLine = sLine + dnValue(nZLFaktor / recNZ.m_Gebinde, 3) + ";";
                    oFile.NextLine = sLine;


                    nZuschlagRow = nZuschlagRow + 1;
                }
            }

            // A labour-time record is written only for a positive time.
            if (recTeil.m_Zeit > 0) 
            {
                sLine = "C;N;ARBEIT-1;" + recTeil.m_Artnr + ";2;2;" + dnValue(recTeil.m_Zeit, 1) + ";";
                oFile.NextLine = sLine;
           }
            // A discount record is written when either discount is non-zero. When the second
            // discount is zero, its slot is left empty with the same number of separators.
            if (recTeil.m_Rabatt1 != 0 || recTeil.m_Rabatt2 != 0) 
            {
                sLine = "P;A;" + recTeil.m_Artnr + ";1;" + dnValue(nPreis, 2) + ";";
                sLine = sLine + "1;" + dnValue(recTeil.m_Rabatt1, 2) + ";";
                if (recTeil.m_Rabatt2 != 0) 
                {
                    sLine = sLine + "1;" + dnValue(recTeil.m_Rabatt2, 2) + ";;;";
                }
                else 
                {
                    sLine = sLine + ";;;;";
                }
                oFile.NextLine = sLine;
            }
        }

        private void ArtikelTextAufbereiten(IStammpositionen recTeil, craftsMgtTextML oText)
        {
            // Cleared first so each case builds the text from nothing.
            oText.Text = "";
            switch (recTeil.m_Kzdrk1)
            {
                case 0: // kein Langtext
                    oText.AppendLine(recTeil.m_Bez1);
                    oText.AppendLine(recTeil.m_Bez2);
                    break;
                case 1: // nur Langtext
                    oText.Text = GetLangtext(recTeil);
                    break;
                case 2: // Text 1 + Satzpreise
                    oText.AppendLine(recTeil.m_Bez1);
                    // Loaded text is appended to Text, not added with AppendLine, so any line
                    // breaks inside it become separate lines.
                    oText.Text = oText.Text + GetDimensionstext(recTeil);
                    break;
                case 3: // Langtext + Satzpreise
                    oText.Text = oText.Text + GetLangtext(recTeil);
                    oText.Text = oText.Text + GetDimensionstext(recTeil);
                    break;
                case 4: // Text 1 + 2 + Langtext
                    oText.AppendLine(recTeil.m_Bez1);
                    oText.AppendLine(recTeil.m_Merkmal);
                    oText.Text = oText.Text + GetLangtext(recTeil);
                    break;
                case 5: // Text 1 + 2 + Satzpreise
                    oText.AppendLine(recTeil.m_Bez1);
                    oText.AppendLine(recTeil.m_Merkmal);
                    oText.Text = oText.Text + GetDimensionstext(recTeil);
                    break;
                case 6: // Text 1 + 2 + Langtext + Satzpreise
                    oText.AppendLine(recTeil.m_Bez1);
                    oText.AppendLine(recTeil.m_Merkmal);
                    oText.Text = oText.Text + GetLangtext(recTeil);
                    oText.Text = oText.Text + GetDimensionstext(recTeil);
                    break;
                case 7: // Text 1 + 2 + Merkmal
                    oText.AppendLine(recTeil.m_Bez1);
                    oText.AppendLine(recTeil.m_Bez2);
                    oText.AppendLine(recTeil.m_Merkmal);
                    break;
                case 8: // Text 1 + 2 + Merkmal + Langtext
                    oText.AppendLine(recTeil.m_Bez1);
                    oText.AppendLine(recTeil.m_Bez2);
                    oText.Text = oText.Text + GetLangtext(recTeil);
                    oText.AppendLine(recTeil.m_Merkmal);
                    break;
                case 9: // Langtext + Merkmal
                    oText.Text = GetLangtext(recTeil);
                    oText.AppendLine(recTeil.m_Merkmal);
                    break;
                default: // Text 1
                    oText.AppendLine(recTeil.m_Bez1);
                    break;
            }
            // Called after every case, so all variants get the same width argument of 40, matching
            // the 40-character fields elsewhere.
            oText.FormatLines(40);
        }
        private string GetLangtext(IStammpositionen recTeil)
        {
            string keyStr = null;
            string textStr = null;

            keyStr = "";
            textStr = "";
            // Text kind 2 reads a text stored per article, keyed by country key plus article
            // number. Any other kind reads a shared text keyed by m_Lkztextnr plus m_Textnr, and
            // falls back to the article's own country key when m_Lkztextnr is blank.
            if (recTeil.m_Textkz != 2)
            {
                keyStr = KeyStr(recTeil.m_Lkztextnr, 2);
                if (LTrim(keyStr) == "")
                {
                    keyStr = KeyStr(recTeil.m_Lkz, 2);
                }
                keyStr = keyStr + KeyStr(recTeil.m_Textnr, 18);
            }
            else
            {
                keyStr = KeyStr(recTeil.m_Lkz, 2) + KeyStr(recTeil.m_Artnr, 18);
            }
            if (keyStr != "")
            {
                if (recTeil.m_Textkz != 2)
                {
                    // The 20-character key is split back into its 2-character prefix and
                    // 18-character remainder for the loader. Text kinds other than 2 use store 11,
                    // and kind 2 uses store 13.
                    textStr = BSH.LoadTextBlob(11, Left(keyStr, 2), Right(Left(keyStr, 20), 18));
                }
                else
                {
                    textStr = BSH.LoadTextBlob(13, Left(keyStr, 2), Right(Left(keyStr, 20), 18));
                }

            }
            return textStr;
        }

        private string GetDimensionstext(IStammpositionen recTeil)
        {
            return BSH.LoadTextBlob(90, recTeil.m_Lkz, recTeil.m_Artnr);
        }

        private string dnText(string mText)
        {
            // Semicolons inside field text are turned into commas, so a value cannot add fields to
            // the semicolon-separated line.
            return Replace(mText, ";", ",");
        }

        /// <summary>
        /// Formats with the given decimals, removes commas and leading spaces, and strips leading
        /// zeros while keeping at least one character. "0050" becomes "50", and "000" becomes "0".
        /// </summary>
        private string dnValue(double mValue, int nDecimals)
        {
            string sNum = null;
            int nCounter = 0;
            sNum = Replace(LTrim(SYSTEM.FormatDouble(mValue, 15, nDecimals)), ",", "");
            nCounter = Len(sNum);
            while (nCounter > 1)
            {
                if (Left(sNum, 1) != "0")
                {
                    return sNum;
                }
                else
                {
                    nCounter = nCounter - 1;
                    sNum = SubStr(sNum, 2, nCounter);
                }
            }
            return sNum;
        }

        private int CalcPercent(int nCount, int nMaxCount)
        {
            // Scales to a whole percent. For example, 45000 of 150000 gives 30.
            return SYSTEM.CastLong(100D * nCount / nMaxCount);
        }

    } // DatanormExport
} // namespace dalririo.translated
