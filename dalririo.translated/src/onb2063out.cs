/*
 * Writes a document tree as a fixed-width text file of 88-column lines, in two passes.
 * private_Ausgabe writes header lines, then AusgabeRekursiv walks the position tree and hands
 * positions to AusgabePosition, all through SchreibeZeile into a temporary file held in oFile.
 * Every line starts with the 19-column prefix from StarteZeile (12 columns OZ, 3 record type, 4
 * line number). Summieren relies on that prefix when it rereads the temporary file, fills the
 * group total lines with running sums, copies everything to the chosen file in oFile2 and ends
 * with a Z trailer. OnDouble writes amounts without a decimal separator, and OnGetDouble reads
 * them back.
 */
using System;
using System.Runtime.InteropServices;
using saRecordLib;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt;
using craftsMgt.saScriptLib;
using craftsMgt.Database;

namespace dalririo.translated
{
    /// VBS-MODUL-GUID: 7435426D-10C0-4B3A-9CA3-BF8000067981
    /// zum Erstellen der Ausgabedatei ensprechend der ONb2063
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF8000067981")]
    [ClassInterface(ClassInterfaceType.None)]
    public class onb2063out : CDalriRio, Ionb2063out
    {
        public onb2063out(CVbsFormModule param_Form)
            : base(param_Form)
        {
        }

        /// <summary>
        /// Temporary file: it is written during the tree walk, then closed and reopened for reading
        /// by Summieren.
        /// </summary>
        private IsaTextFile oFile { get; set; }
        /// <summary>
        /// Final output file at the path the user chose; it is opened for writing only after the
        /// temporary file is complete.
        /// </summary>
        private IsaTextFile oFile2 { get; set; }

        public override void DalriRioMain()
        {
        }

        private onb2063out ThisObject()
        {
            return this;
        }


        public override void OnInit()
        {
            // Both file objects are created here, so Ausgabe cannot work before OnInit has run.
            this.oFile = this.Create_TextFile();
            this.oFile2 = this.Create_TextFile();
        }

        public override void OnDestroy()
        {
            this.oFile = null;
            this.oFile2 = null;
        }

        /// <summary>
        /// Entry point that takes untyped arguments, casts them to the interfaces private_Ausgabe
        /// needs and passes null through unchanged.
        /// </summary>
        public void Ausgabe(object oForm, object oBTree, bool fMitPreisen)
        {
            this.private_Ausgabe(oForm != null ? (ICraftsForm)oForm : null, oBTree != null ? (ITmpBelMain)oBTree : null, fMitPreisen);
        }
        private void private_Ausgabe(ICraftsForm oForm, ITmpBelMain oBTree, bool fMitPreisen)
        {
            IBelPos oPos;
            string cFile = "";
            string cTemp = "";

            cFile = "*.dta";
            // An empty name means the dialog was cancelled, and nothing is written.
            cFile = BSH.AskSaveFileName(FormModule, cFile, "dta");
            if (cFile == "")
            {
                return;
            }
            // Lines go to a local temporary file first because group totals are only known after
            // the whole tree has been written; Summieren fills them in while copying.
            cTemp = BSH.Main.GetLocalTempName("dta");

            this.oFile.OEMCode = true;
            this.oFile.FileName = cTemp;
            if (!(this.oFile.Open(true)))
            {
                this.Confirm("", "Die Zwischenatei kann nicht erstellt werden.");
                return;
            }
            // The output file is only configured here; it is opened after the first pass.
            this.oFile2.OEMCode = true;
            this.oFile2.FileName = cFile;

            // Header block: record type 0 takes fields of BelegKundenAdresse, 1 those of
            // BelegBauleiterAdresse, 2 those of mFsAd and 3 the three BETREFF fields of mVorlauf,
            // each field on its own numbered line.
            SchreibeZeile(this.StarteZeile("0", 1, "") + oBTree.BelegKundenAdresse().m_Name1);
            SchreibeZeile(this.StarteZeile("0", 2, "") + oBTree.BelegKundenAdresse().m_Name2);
            SchreibeZeile(this.StarteZeile("0", 3, "") + oBTree.BelegKundenAdresse().m_Branche);
            SchreibeZeile(this.StarteZeile("0", 4, "") + oBTree.BelegKundenAdresse().m_Strasse);
            SchreibeZeile(this.StarteZeile("0", 5, "") + oBTree.BelegKundenAdresse().m_Plz + " " + oBTree.BelegKundenAdresse().m_Ort);
            SchreibeZeile(this.StarteZeile("1", 1, "") + oBTree.BelegBauleiterAdresse().m_Name1);
            SchreibeZeile(this.StarteZeile("1", 2, "") + oBTree.BelegBauleiterAdresse().m_Name2);
            SchreibeZeile(this.StarteZeile("1", 3, "") + oBTree.BelegBauleiterAdresse().m_Branche);
            SchreibeZeile(this.StarteZeile("1", 4, "") + oBTree.BelegBauleiterAdresse().m_Strasse);
            SchreibeZeile(this.StarteZeile("1", 5, "") + oBTree.BelegBauleiterAdresse().m_Plz + " " + oBTree.BelegBauleiterAdresse().m_Ort);
            SchreibeZeile(this.StarteZeile("2", 1, "") + oBTree.mFsAd.m_Name1);
            SchreibeZeile(this.StarteZeile("2", 2, "") + oBTree.mFsAd.m_Name2);
            SchreibeZeile(this.StarteZeile("2", 3, "") + oBTree.mFsAd.m_Name3);
            SchreibeZeile(this.StarteZeile("2", 4, "") + oBTree.mFsAd.m_Strasse);
            SchreibeZeile(this.StarteZeile("2", 5, "") + oBTree.mFsAd.m_PlzOrt);
            SchreibeZeile(this.StarteZeile("2", 6, "") + "PSF: " + oBTree.mFsAd.m_Postfach);
            SchreibeZeile(this.StarteZeile("2", 7, "") + "Tel: " + oBTree.mFsAd.m_Telefon);
            SchreibeZeile(this.StarteZeile("2", 8, "") + "Fax: " + oBTree.mFsAd.m_FaxNr);
            SchreibeZeile(this.StarteZeile("3", 1, "") + oBTree.mVorlauf.m_BETREFF1);
            SchreibeZeile(this.StarteZeile("3", 2, "") + oBTree.mVorlauf.m_BETREFF2);
            SchreibeZeile(this.StarteZeile("3", 3, "") + oBTree.mVorlauf.m_BETREFF3);

            // oPos still points at the root after the recursive walk, so the loop below scans the
            // root and its siblings for MwstSUMME positions.
            oPos = oBTree.GetRootPos();
            this.AusgabeRekursiv(oForm, oBTree, fMitPreisen, oPos);
            if (fMitPreisen)
            {
                // Summieren replaces columns 56 onward of this W1 line with the level-4 running
                // sums collected over all S lines.
                SchreibeZeile(this.StarteZeile("W1", 0, ""));
                for (; !(SYSTEM.IsEmpty(oPos)); oPos = oBTree.GetNextSibling(oPos))
                {
                    if (oPos.m_SatzArt == (int)ePosTypes.MwstSUMME)
                    {
                        this.AusgabeMwst(oForm, oBTree, oPos);
                    }
                }
            }

            // The temporary file must be closed before it can be reopened for reading.
            this.oFile.Close();

            // If this fails, the temporary file is already closed and nothing reaches the chosen
            // path.
            if (!(this.oFile2.Open(true)))
            {
                this.Confirm("", "Die Ausgabedatei kann nicht erstellt werden.");
                return;
            }
            if (!(this.oFile.Open(false)))
            {
                this.Confirm("", "Die Zwischendatei kann nicht lesen.");
                return;
            }

            // Summieren reads oFile and writes oFile2, so both must be open at this point.
            this.Summieren();

            this.oFile.Close();
            this.oFile2.Close();

        }

        /// <summary>
        /// Writes one tree node and, for container nodes, its children in sibling order; node types
        /// not listed in the switch produce no output, and their children are not visited.
        /// </summary>
        private void AusgabeRekursiv(ICraftsForm oForm, ITmpBelMain oBTree, bool fMitPreisen, IBelPos oPos)
        {
            IBelPos oChild;
            craftsMgtTextML oTPos;
            string cLine = "";
            string cSatzArtKenn = "";
            string cSatzArtT = "";
            string cSatzArtS = "";
            string cOz = "";

            switch (oPos.m_SatzArt)
            {
                // A sub-document is written only when it has an OZ and its level's header type is
                // N: an L line with the first text line, then M continuation lines. Its children
                // are not walked.
                case (int)ePosTypes.Unterbeleg:
                    oTPos = oBTree.GetPosTextO(oPos);
                    cSatzArtKenn = oBTree.oOzCalc.GetOenormSatzArt_Header(oPos.m_Ebene);
                    cOz = oBTree.oOzCalc.CalcOenormOzR(oPos);
                    if (cOz != "" && cSatzArtKenn == "N")
                    {
                        cLine = this.StarteZeile("L", 0, cOz) + this.OnString(oTPos.Line(0), 43);
                        SchreibeZeile(cLine);
                        this.FolgeZeilenAusgeben("M", cOz, oTPos);
                    }
                    break;
                // Column-text nodes write nothing themselves and only pass the walk on to their
                // children.
                case (int)ePosTypes.SpaltenText:
                    oChild = oBTree.GetFirstChild(oPos);
                    for (; !(SYSTEM.IsEmpty(oChild)); oChild = oBTree.GetNextSibling(oChild))
                    {
                        this.AusgabeRekursiv(oForm, oBTree, fMitPreisen, oChild);
                    }
                    break;
                // A heading writes its header line and text lines, then its children. With prices,
                // and when the level has a sum type, it then writes an empty sum line of that type
                // plus 1 (such as T1, U1 or V1), which Summieren fills in later.
                case (int)ePosTypes.Ueberschrift:
                    oTPos = oBTree.GetPosTextO(oPos);
                    cSatzArtKenn = oBTree.oOzCalc.GetOenormSatzArt_Header(oPos.m_Ebene);
                    cSatzArtT = oBTree.oOzCalc.GetOenormSatzArt_Text(oPos.m_Ebene);
                    cSatzArtS = oBTree.oOzCalc.GetOenormSatzArt_Summe(oPos.m_Ebene);
                    cOz = oBTree.oOzCalc.CalcOenormOzR(oPos);
                    cLine = this.StarteZeile(cSatzArtKenn, 0, cOz) + this.OnString(oTPos.Line(0), 43);
                    SchreibeZeile(cLine);
                    this.FolgeZeilenAusgeben(cSatzArtT, cOz, oTPos);
                    oChild = oBTree.GetFirstChild(oPos);
                    for (; !(SYSTEM.IsEmpty(oChild)); oChild = oBTree.GetNextSibling(oChild))
                    {
                        this.AusgabeRekursiv(oForm, oBTree, fMitPreisen, oChild);
                    }
                    if (fMitPreisen && cSatzArtS != "")
                    {
                        SchreibeZeile(this.StarteZeile(cSatzArtS + "1", 0, cOz));
                    }
                    break;
                case (int)ePosTypes.AufmassPosition:
                    this.AusgabePosition(oForm, oBTree, fMitPreisen, oPos);
                    break;
                case (int)ePosTypes.AuftragPosition:
                    this.AusgabePosition(oForm, oBTree, fMitPreisen, oPos);
                    break;
                case (int)ePosTypes.UnterbelegPosition:
                    this.AusgabePosition(oForm, oBTree, fMitPreisen, oPos);
                    break;
                case (int)ePosTypes.VerwArbeitPos:
                    this.AusgabePosition(oForm, oBTree, fMitPreisen, oPos);
                    break;
            }
        }
        /// <summary>
        /// Writes a position only when its level's header type is N; otherwise it writes nothing.
        /// Main line layout: prefix (19), first text line (43), quantity (11 columns from column
        /// 63), unit (2) and an optional R.
        /// </summary>
        private void AusgabePosition(ICraftsForm oForm, ITmpBelMain oBTree, bool fMitPreisen, IBelPos oPos)
        {
            craftsMgtTextML oTPos;
            string cLine = "";
            string cOz = "";
            if (oBTree.oOzCalc.GetOenormSatzArt_Header(oPos.m_Ebene) == "N")
            {
                oTPos = oBTree.GetPosTextO(oPos);
                cOz = oBTree.oOzCalc.CalcOenormOzR(oPos);
                // Positions flagged m_Alternativ, m_Entfaellt or m_Bedarf get type NW, and
                // Summieren then keeps their following S line out of the totals.
                if (oPos.m_Alternativ || oPos.m_Entfaellt || oPos.m_Bedarf)
                {
                    cLine = this.StarteZeile("NW", 0, cOz) + this.OnString(oTPos.Line(0), 43);
                }
                else
                {
                    cLine = this.StarteZeile("N", 0, cOz) + this.OnString(oTPos.Line(0), 43);
                }
                // Only Aufmass and Auftrag positions carry a real quantity and unit; other
                // position types are written with quantity 1 and a blank unit.
                if (oPos.m_SatzArt == (int)ePosTypes.AufmassPosition || oPos.m_SatzArt == (int)ePosTypes.AuftragPosition)
                {
                    cLine = cLine + this.OnDouble(oPos.m_Menge, 11, 2);
                    cLine = cLine + OnString(oPos.m_Me, 2);
                }
                else
                {
                    cLine = cLine + this.OnDouble(1, 11, 2);
                    cLine = cLine + OnString("", 2);
                }
                if (oPos.m_Bedarf)
                {
                    // The R lands at column 76, after quantity and unit.
                    cLine = cLine + "R";
                }
                SchreibeZeile(cLine);
                this.FolgeZeilenAusgeben("O", cOz, oTPos);
                if (fMitPreisen)
                {
                    // With prices, an m_Entfaellt position gets a bare SN line; every other
                    // position gets SJ with amounts.
                    if (oPos.m_Entfaellt)
                    {
                        cLine = this.StarteZeile("SN", 0, cOz);
                    }
                    else
                    {
                        cLine = this.StarteZeile("SJ", 0, cOz);
                        // SJ amount layout, 12 columns each: VkLohn at column 20, VkMat at 32, the
                        // negated RabattDM at 44, PosEP at 56 and PosPreis at 68. Other position
                        // types leave columns 20 to 67 blank. Summieren reads columns 56 and 68
                        // back.
                        if (oPos.m_SatzArt == (int)ePosTypes.AufmassPosition || oPos.m_SatzArt == (int)ePosTypes.AuftragPosition)
                        {
                            cLine = cLine + this.OnDouble(SYSTEM.CastDouble(oBTree.CalcFieldX(oPos, "VkLohn", false)), 12, 2);
                            cLine = cLine + this.OnDouble(SYSTEM.CastDouble(oBTree.CalcFieldX(oPos, "VkMat", false)), 12, 2);
                            cLine = cLine + this.OnDouble(0 - SYSTEM.CastDouble(oBTree.CalcFieldX(oPos, "RabattDM", false)), 12, 2);
                            cLine = cLine + this.OnDouble(SYSTEM.CastDouble(oBTree.CalcFieldX(oPos, "PosEP", false)), 12, 2);
                        }
                        else
                        {
                            cLine = cLine + Space(48);
                        }
                        cLine = cLine + this.OnDouble(SYSTEM.CastDouble(oBTree.CalcFieldX(oPos, "PosPreis", false)), 12, 2);
                    }
                    SchreibeZeile(cLine);
                }
            }
        }
        /// <summary>
        /// MwSt line of type X: 12 blank columns, m_EkMat at column 32, 7 blanks, m_AufMat in 5
        /// columns at 51, m_VkMat at 56 and m_EkMat + m_VkMat at 68. SchreibeZeile pads the last
        /// nine columns, and Summieren copies X lines unchanged.
        /// </summary>
        private void AusgabeMwst(ICraftsForm oForm, ITmpBelMain oBTree, IBelPos oPos)
        {
            string cLine = "";
            cLine = this.StarteZeile("X", 0, "");
            cLine = cLine + Space(12);
            cLine = cLine + this.OnDouble(oPos.m_EkMat, 12, 2);
            cLine = cLine + Space(7);
            cLine = cLine + this.OnDouble(oPos.m_AufMat, 5, 2);
            cLine = cLine + this.OnDouble(oPos.m_VkMat, 12, 2);
            cLine = cLine + this.OnDouble(oPos.m_EkMat + oPos.m_VkMat, 12, 2);
            SchreibeZeile(cLine);
        }
        private void FolgeZeilenAusgeben(string cSatzArtT, string cPosNr, craftsMgtTextML oText)
        {
            int i = 0;
            int iAnz = 0;
            if (cSatzArtT != "")
            {
                i = 1;
                iAnz = oText.LineCount - 1;
                for (; i <= iAnz; i++)
                {
                    SchreibeZeile(this.StarteZeile(cSatzArtT, i, cPosNr) + oText.Line(i));
                }
            }
        }

        /// <summary>
        /// Builds the 19-column prefix: OZ padded or cut to 12, record type to 3, then the line
        /// number in 4. A positive number is formatted in 3 columns with padding spaces turned into
        /// zeros (7 gives 007) plus one space; zero gives four spaces.
        /// </summary>
        private string StarteZeile(string nSatzArt, int nZnr, string cOz)
        {
            string cZNr = "";
            string cLine = "";
            cZNr = IIF((nZnr > 0), SYSTEM.FormatLong(nZnr, 3).Replace(" ", "0"), Space(3));
            cLine = this.OnString(cOz, 12) + this.OnString(nSatzArt, 3) + this.OnString(cZNr, 4);
            return cLine;
        }

        /// <summary>
        /// Every line is forced to exactly 88 columns, because Summieren stops reading at the first
        /// line of any other length.
        /// </summary>
        private void SchreibeZeile(string cLine)
        {
            this.oFile.NextLine = this.OnString(cLine, 88);
        }

        /// <summary>
        /// Pads with spaces on the right or truncates to exactly n columns: OnString("AB", 4) gives
        /// "AB  ".
        /// </summary>
        private string OnString(string c, int n)
        {
            return Left(c + Space(n), n);
        }
        /// <summary>
        /// Formats with d decimals in l + 1 columns and then drops the comma, leaving l columns
        /// with the decimals implied. With a comma separator, 12.5 at l = 11, d = 2 goes from seven
        /// spaces plus 12,50 to seven spaces plus 1250.
        /// </summary>
        private string OnDouble(double n, int l, int d)
        {
            string cRet = "";
            cRet = SYSTEM.FormatDouble(n, (l + 1), d);
            return cRet.Replace(",", "");
        }
        /// <summary>
        /// Inverse of OnDouble with two decimals: it takes l columns from position s and divides by
        /// 100, so 1250 reads back as 12.5.
        /// </summary>
        private double OnGetDouble(string c, int s, int l)
        {
            return SYSTEM.Round(SYSTEM.CastDouble(SubStr(c, s, l)) / 100, 2);
        }

        /// <summary>
        /// Second pass: copies each line of the temporary file to the output, dispatching on the
        /// first record-type character at column 13. S lines feed four running total levels. Types
        /// starting with F, E or D reset levels 1, 1 to 2 or 1 to 3. T1, U1, V1 and W1 lines get
        /// columns 56 to 79 replaced by the level 1, 2, 3 or 4 totals. Every other line passes
        /// through unchanged.
        /// </summary>
        private void Summieren()
        {
            string cLine = "";

            int iCount = 0;
            double nSumNetto = 0;
            double nSumT1Netto = 0;
            double nSumT1Mwst = 0;
            double nSumT2Netto = 0;
            double nSumT2Mwst = 0;
            double nSumT3Netto = 0;
            double nSumT3Mwst = 0;
            double nSumT4Netto = 0;
            double nSumT4Mwst = 0;
            double nSum = 0;
            bool fWPositionen = false;
            iCount = 0;
            nSumNetto = 0;
            nSumT1Netto = 0;
            nSumT1Mwst = 0;
            nSumT2Netto = 0;
            nSumT2Mwst = 0;
            nSumT3Netto = 0;
            nSumT3Mwst = 0;
            nSumT4Netto = 0;
            nSumT4Mwst = 0;
            fWPositionen = false;
            cLine = this.oFile.NextLine;
            // Reading ends at the first line that is not exactly 88 columns long.
            for (; Len(cLine) == 88; cLine = this.oFile.NextLine)
            {
                switch (SubStr(cLine, 13, 1))
                {
                    case "N":
                        // The NW flag holds until the next N line, so the S lines that follow NW
                        // positions are kept out of the totals.
                        fWPositionen = IIF((SubStr(cLine, 14, 1) == "W"), true, false);
                        // nSumNetto adds the 11-column field at column 63, which AusgabePosition
                        // fills with the quantity, for N and NW lines alike.
                        nSum = this.OnGetDouble(cLine, 63, 11);
                        nSumNetto = nSumNetto + nSum;
                        break;
                    case "S":
                        if (fWPositionen)
                        {
                            break;
                        }
                        // On SJ lines, column 56 holds PosEP and column 68 holds PosPreis. Each
                        // value goes into all four levels at once, and a level is cleared only by
                        // its reset line.
                        nSum = this.OnGetDouble(cLine, 56, 12);
                        nSumT4Netto = nSumT4Netto + nSum;
                        nSumT3Netto = nSumT3Netto + nSum;
                        nSumT2Netto = nSumT2Netto + nSum;
                        nSumT1Netto = nSumT1Netto + nSum;
                        nSum = this.OnGetDouble(cLine, 68, 12);
                        nSumT4Mwst = nSumT4Mwst + nSum;
                        nSumT3Mwst = nSumT3Mwst + nSum;
                        nSumT2Mwst = nSumT2Mwst + nSum;
                        nSumT1Mwst = nSumT1Mwst + nSum;
                        break;
                    case "T":
                        if (SubStr(cLine, 14, 1) == "1")
                        {
                            // 55 + 12 + 12 + 9 keeps the rebuilt line at 88 columns; it replaces
                            // the original in the output.
                            cLine = SubStr(cLine, 1, 55) + this.OnDouble(nSumT1Netto, 12, 2) + this.OnDouble(nSumT1Mwst, 12, 2) + Space(9);
                        }
                        break;
                    case "F":
                        nSumT1Mwst = 0;
                        nSumT1Netto = 0;
                        break;
                    case "U":
                        if (SubStr(cLine, 14, 1) == "1")
                        {
                            cLine = SubStr(cLine, 1, 55) + this.OnDouble(nSumT2Netto, 12, 2) + this.OnDouble(nSumT2Mwst, 12, 2) + Space(9);
                        }
                        break;
                    case "E":
                        nSumT1Mwst = 0;
                        nSumT1Netto = 0;
                        nSumT2Mwst = 0;
                        nSumT2Netto = 0;
                        break;
                    case "V":
                        if (SubStr(cLine, 14, 1) == "1")
                        {
                            cLine = SubStr(cLine, 1, 55) + this.OnDouble(nSumT3Netto, 12, 2) + this.OnDouble(nSumT3Mwst, 12, 2) + Space(9);
                        }
                        break;
                    case "D":
                        nSumT1Mwst = 0;
                        nSumT1Netto = 0;
                        nSumT2Mwst = 0;
                        nSumT2Netto = 0;
                        nSumT3Netto = 0;
                        nSumT3Mwst = 0;
                        break;
                    case "W":
                        if (SubStr(cLine, 14, 1) == "1")
                        {
                            cLine = SubStr(cLine, 1, 55) + this.OnDouble(nSumT4Netto, 12, 2) + this.OnDouble(nSumT4Mwst, 12, 2) + Space(9);
                        }
                        break;
                }
                iCount = iCount + 1;
                this.oFile2.NextLine = cLine;
            }
            // Trailer Z line: the count includes the trailer itself, so 40 copied lines give
            // 000000000041. nSumNetto follows at column 56, and 19 + 12 + 24 + 12 + 21 makes 88
            // columns.
            cLine = this.StarteZeile("Z", 0, "");
            cLine = cLine + SYSTEM.FormatLong((iCount + 1), 12).Replace(" ", "0");
            cLine = cLine + Space(24);
            cLine = cLine + this.OnDouble(nSumNetto, 12, 2);
            cLine = cLine + Space(21);
            this.oFile2.NextLine = cLine;
        }
    }
}
