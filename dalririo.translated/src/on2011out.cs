/*
 * Exports a tree of positions held in an ITmpBelMain to an XML file in the ÖNORM A2063 namespace.
 * When bRechnung is false the file is a bill of quantities (LV); when it is true the file is an
 * invoice with quantity calculations. The COM entry Ausgabe hands off to private_Ausgabe, which
 * asks for a file name, loads a skeleton root element, fills metadata, header data and the
 * outline, and then saves. The outline is built by mutual recursion: WriteChildList picks
 * WriteChildGroupList for hg/og/lg/ulg levels and WriteChildPosList at the posfrei level, and
 * WriteGroup goes down one level per call. Every element is created through the DOMCreate helpers,
 * which prepend the shared newElementPrefix, so that prefix has to be set before building starts.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saXmlHtmlParser.Xml;
using System;
using System.Collections.Generic;

namespace dalririo.translated
{
    /// <summary>
    /// Exposed to COM with a fixed GUID and no generated class interface, so COM callers reach it
    /// through Ion2011out rather than through an automatic class interface.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF8000059B51")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class on2011out : craftsBase.Modules.CDalriRio, Ion2011out
    {
        /// <summary>
        /// Passes the hosting form module to the CDalriRio base constructor; no state of this class
        /// is set here.
        /// </summary>
        public on2011out(craftsBase.Modules.CVbsFormModule param_Form) : base(param_Form)
        {
        }

        /// <summary>
        /// Clears newElementPrefix so elements created outside an export carry no prefix;
        /// private_Ausgabe sets it to "on:" for its own run and leaves it that way afterwards.
        /// </summary>
        public override void DalriRioMain()
        {
             this.newElementPrefix = "";
        }

        private on2011out ThisObject()
        {
            return this;
        }

        /// <summary>
        /// Fills the "mengenberechnung" section. WriteMengenberngAufmass is tried first, and the
        /// simple form is written only when that call reports false, so at most one of the two
        /// writes into oMengenberechnung.
        /// </summary>
        private void WriteMengenberechnung(ITmpBelMain oBTree, bool bPreise, bool bRechnung, IsaXmlItem oMengenberechnung)
        {
            bool bDone = false;

            bDone = this.WriteMengenberngAufmass(oBTree, bPreise, bRechnung, oMengenberechnung);

            if (!bDone)
            {
                this.WriteMengenberngSimple(oBTree, bPreise, bRechnung, oMengenberechnung);
            }
        }

        /// <summary>
        /// Returns false without writing anything, which makes WriteMengenberechnung take the
        /// simple path.
        /// </summary>
        private bool WriteMengenberngAufmass(ITmpBelMain oBTree, bool bPreise, bool bRechnung, IsaXmlItem oMengenberechnung)
        {
            return false;
        }

        /// <summary>
        /// Builds one "ambl" sheet with nr 1 and the label "kein Aufmaß", then adds one "p" entry
        /// per qualifying position by walking the tree from its root position.
        /// </summary>
        private void WriteMengenberngSimple(ITmpBelMain oBTree, bool bPreise, bool bRechnung, IsaXmlItem oMengenberechnung)
        {
            IsaXmlItem oAMBL = this.DOMCreateStructure(oMengenberechnung, "ambl");
            this.DOMCreateAttribute(oAMBL, "nr", 1);
            this.DOMCreateElement(oAMBL, "bezeichnung", "kein Aufmaß");
            RekuSimpleAufmass(oBTree, oAMBL, oBTree.GetRootPos());
        }

        /// <summary>
        /// Depth-first walk over the children of recPos. Records of SatzArt 4 recurse, records of
        /// SatzArt 6 and 7 are written, and any other SatzArt is skipped. The PosVk test reads
        /// recPos, the parent, so when the parent's PosVk is zero none of its children are visited
        /// in this pass.
        /// </summary>
        private void RekuSimpleAufmass(ITmpBelMain oBTree, IsaXmlItem oAMBL, IBelPos recPos)
        {
            for (IBelPos recChild = oBTree.GetFirstChild(recPos); !this.SYSTEM.IsEmpty(recChild); recChild = oBTree.GetNextSibling(recChild))
            {
                if (this.SYSTEM.CastDouble(oBTree.CalcFieldX(recPos, "PosVk", false)) != 0d)
                {
                    switch (recChild.m_SatzArt)
                    {
                        case 4: /*Gruppe*/
                            RekuSimpleAufmass(oBTree, oAMBL, recChild);
                            break;
                        case 6: /*normal*/
                        case 7: /*eventual*/
                            this.WriteAufmassErgebnisP(oBTree, oAMBL, recChild);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one "p" entry: the position number split into outline parts, the keyword, the
        /// unit, lz and akz, the calculation lines from every measurement sheet linked to the
        /// position, and the stored quantity as the result. Positions flagged m_Alternativ,
        /// m_Bedarf or m_Entfaellt return before anything is created, so no empty "p" is left
        /// behind.
        /// </summary>
        private void WriteAufmassErgebnisP(ITmpBelMain oBTree, IsaXmlItem oAMBL, IBelPos recPos)
        {
            int iEbene = 0;
            string cOz1 = "";
            string cOz2 = "";
            IsaXmlItem oPe = null;
            IsaXmlItem oPosnr = null;
            string cPosNr = "";
            IsaXmlItem oBereichnung = null;
            bool bMebeAdded = false;
            IsaXmlItem oMebe = null;
            IBelMassRef recBelMassKopf = null;
            IBelMassPosRef recBelMass = null;
            craftsMgtTextML cText = null;

            if (recPos.m_Alternativ || recPos.m_Bedarf || recPos.m_Entfaellt)
            {
                return;
            }

            oPe = this.DOMCreateStructure(oAMBL, "p");

            oPosnr = this.DOMCreateStructure(oPe, "posnr");

            // The level is m_Ebene minus one and decides how many outline parts come before gtnr.
            // For example, m_Ebene 4 gives 3, which writes og, lg and ulg.
            iEbene = recPos.m_Ebene - 1;
            // cOz1 takes the first two characters of the position's OZ part and cOz2 the last two.
            // Non-title records get up to four characters from GetOzAnteilN, so a part "12A3"
            // gives cOz1 "12" and cOz2 "A3".
            cOz1 = CVbsBase.Left(this.GetOzAnteil(oBTree, recPos), 2);
            cOz2 = CVbsBase.Right(this.GetOzAnteil(oBTree, recPos), 2);
            cPosNr = recPos.m_PosNr;


            // Each level case writes the outline parts from the top down by calling GetOzAnteilN
            // with parts 1, 2 and so on of the same position number. It then writes gtnr from
            // cOz1, and ftnr from the first and mfv from the second character of cOz2, each only
            // when that character is not blank. Any level other than 2, 3 or 4 writes the whole OZ
            // part as a single "nr".
            switch (iEbene)
            {
                case 4:
                    this.DOMCreateElement(oPosnr, "hg", this.GetOzAnteilN(oBTree, 4, 1, cPosNr));
                    this.DOMCreateElement(oPosnr, "og", this.GetOzAnteilN(oBTree, 4, 2, cPosNr));
                    this.DOMCreateElement(oPosnr, "lg", this.GetOzAnteilN(oBTree, 4, 3, cPosNr));
                    this.DOMCreateElement(oPosnr, "ulg", this.GetOzAnteilN(oBTree, 4, 4, cPosNr));
                    this.DOMCreateElement(oPosnr, "gtnr", cOz1);
                    if (CVbsBase.LTrim(CVbsBase.Left(cOz2, 1)) != "")
                    {
                        this.DOMCreateElement(oPosnr, "ftnr", CVbsBase.LTrim(CVbsBase.Left(cOz2, 1)));
                    }
                    if (CVbsBase.LTrim(CVbsBase.Right(cOz2, 1)) != "")
                    {
                        this.DOMCreateElement(oPosnr, "mfv", CVbsBase.LTrim(CVbsBase.Right(cOz2, 1)));
                    }
                    break;
                case 3:
                    this.DOMCreateElement(oPosnr, "og", this.GetOzAnteilN(oBTree, 4, 1, cPosNr));
                    this.DOMCreateElement(oPosnr, "lg", this.GetOzAnteilN(oBTree, 4, 2, cPosNr));
                    this.DOMCreateElement(oPosnr, "ulg", this.GetOzAnteilN(oBTree, 4, 3, cPosNr));
                    this.DOMCreateElement(oPosnr, "gtnr", cOz1);
                    if (CVbsBase.LTrim(CVbsBase.Left(cOz2, 1)) != "")
                    {
                        this.DOMCreateElement(oPosnr, "ftnr", CVbsBase.LTrim(CVbsBase.Left(cOz2, 1)));
                    }
                    if (CVbsBase.LTrim(CVbsBase.Right(cOz2, 1)) != "")
                    {
                        this.DOMCreateElement(oPosnr, "mfv", CVbsBase.LTrim(CVbsBase.Right(cOz2, 1)));
                    }
                    break;
                case 2:
                    this.DOMCreateElement(oPosnr, "lg", this.GetOzAnteilN(oBTree, 4, 1, cPosNr));
                    this.DOMCreateElement(oPosnr, "ulg", this.GetOzAnteilN(oBTree, 4, 2, cPosNr));
                    this.DOMCreateElement(oPosnr, "gtnr", cOz1);
                    if (CVbsBase.LTrim(CVbsBase.Left(cOz2, 1)) != "")
                    {
                        this.DOMCreateElement(oPosnr, "ftnr", CVbsBase.LTrim(CVbsBase.Left(cOz2, 1)));
                    }
                    if (CVbsBase.LTrim(CVbsBase.Right(cOz2, 1)) != "")
                    {
                        this.DOMCreateElement(oPosnr, "mfv", CVbsBase.LTrim(CVbsBase.Right(cOz2, 1)));
                    }
                    break;
                default:
                    this.DOMCreateElement(oPosnr, "nr", this.GetOzAnteil(oBTree, recPos));
                    break;
            }

            // Only the first text line, cut at 60 characters, goes into "stichwort"; the rest of
            // the text is not written because bsToEnd is empty.
            this.WriteTextSplit60(oPe, oBTree.GetPosTextEx(recPos), "stichwort", "");

            // Unit, lz and akz use the same helpers as the invoice positions in
            // WritePositionDetails, so both sections agree on them.
            this.DOMCreateElement(oPe, "eh", this.GetOenormEinheit(recPos.m_Me));
            this.DOMCreateElement(oPe, "lz", this.GetLz(oBTree, recPos));
            this.DOMCreateElement(oPe, "akz", this.GetAkz(oBTree, recPos));

            // bMebeAdded records whether any measurement sheet produced at least one calculation
            // entry, and it decides below whether the fallback entry is needed.
            oBereichnung = this.DOMCreateStructure(oPe, "berechnung");
            bMebeAdded = false;

            // Fresh record and text objects are created for each position. The measurement rows
            // and the sheet headers are searched through separate records with different keys.
            recBelMassKopf = this.Create_BelMassRef();
            recBelMass = this.Create_BelMassPosRef();
            cText = this.Create_TextML();

            ((saRecordLib.IsaRecord)recBelMass).CurrentKey = 2;
            ((saRecordLib.IsaRecord)recBelMass).FindFirst(oBTree.mBelegKey + CVbsBase.KeyStr(recPos.m_RefKey, 6), 24);
            // The search starts at the document key plus the six-character position ref key. The
            // loop continues while a record exists (Recno not 0) and it still carries this
            // position's project, document type, document number and ref key, so it stops at the
            // first row that belongs elsewhere.
            while (((saRecordLib.IsaRecord)recBelMass).Recno != 0 && recBelMass.m_PrjNr == recPos.m_PrjNr && recBelMass.m_BelArt == recPos.m_BelArt && recBelMass.m_BelNr == recPos.m_BelNr && recBelMass.m_PosRefKey == recPos.m_RefKey)
            {
                ((saRecordLib.IsaRecord)recBelMassKopf).CurrentKey = 0;
                // For each measurement row, the sheet header is looked up by the document key plus
                // the row's own six-character sheet ref key. Rows whose header is not found are
                // skipped, and for found ones the sheet text is loaded into cText and parsed into
                // calculation entries.
                if (((saRecordLib.IsaRecord)recBelMassKopf).FindFirst(oBTree.mBelegKey + CVbsBase.KeyStr(recBelMass.m_AmRefKey, 6), 24))
                {
                    cText.Text = this.BSH.LoadBelegText(9, recBelMassKopf.m_PrjNr, recBelMassKopf.m_BelArt, recBelMassKopf.m_BelNr, recBelMassKopf.m_AmRefKey);

                    // Rechenansaetze runs for every sheet of the position, and any added entry
                    // sets bMebeAdded.
                    bMebeAdded = Rechenansaetze(cText, oBereichnung) || bMebeAdded;
                }

                ((saRecordLib.IsaRecord)recBelMass).GoNext();
            }

            // When no sheet produced a calculation, a single "t" entry with the comment
            // "Positionsmenge" and the position quantity is written, so "berechnung" does not stay
            // empty.
            if (!bMebeAdded)
            {
                oMebe = this.DOMCreateStructure(oBereichnung, "t");
                this.DOMCreateElement(oMebe, "kommentar", "Positionsmenge");
                this.DOMCreateElementD3(oMebe, "ergebnis", recPos.m_Menge);
            }

            // The result is the stored position quantity with three decimals; it is not a sum of
            // the calculation results written above.
            this.DOMCreateElementD3(oPe, "ergebnis", recPos.m_Menge);
        }

        /// <summary>
        /// Turns a sheet text into calculation entries under oMebe. Non-blank trimmed lines are
        /// formatted by FmtRechenansatzZeile and collected one per CRLF-terminated line until a
        /// line ending in "=" closes the block. The pending comment lines then become "k" elements,
        /// and the collected lines become one "a" holding "rechenansatz" and the closing line's
        /// value as "ergebnis". It returns true when at least one "a" was written. Lines and
        /// comments after the last "=" are dropped.
        /// </summary>
        private bool Rechenansaetze(craftsMgtTextML oText, IsaXmlItem oMebe)
        {
            IsaXmlItem oA = null;
            bool bAdded = false;
            int iLine = 0;
            int iLines = 0;
            int iLine2 = 0;
            int iLines2 = 0;
            string cEinheit = "";
            string cLine = "";

            bAdded = false;

            iLines = oText.LineCount;
            cEinheit = "";
            craftsMgtTextML cKommentar = this.Create_TextML();
            craftsMgtTextML cAnsatz = this.Create_TextML();
            for (iLine = 1; iLine <= iLines; iLine++)
            {
                // oText lines are indexed from 0 while iLine counts from 1, hence the minus one.
                cLine = CVbsBase.RTrim(CVbsBase.LTrim(oText.Line(iLine - 1)));
                if (cLine != "")
                {
                    cEinheit = cEinheit + this.FmtRechenansatzZeile(cLine, cKommentar);
                    // A line ending in "=" closes the block even when it is a "#" line that added
                    // no text itself. If nothing was collected, only the comments are flushed and
                    // no "a" is written.
                    if (CVbsBase.Right(cLine, 1) == "=")
                    {
                        if (cKommentar.Text != "")
                        {
                            iLines2 = cKommentar.LineCount;
                            for (iLine2 = 1; iLine2 <= iLines2; iLine2++)
                            {
                                this.DOMCreateElement(oMebe, "k", cKommentar.Line(iLine2 - 1));
                            }
                            cKommentar.Text = "";
                        }

                        if (cEinheit != "")
                        {
                            cAnsatz.Text = cEinheit;

                            oA = this.DOMCreateStructure(oMebe, "a");
                            this.DOMCreateElement(oA, "rechenansatz", cAnsatz.Text);
                            // The result comes from the text object's ValueOfLine for the closing
                            // line; the collected formula text is not evaluated here.
                            this.DOMCreateElementD3(oA, "ergebnis", oText.ValueOfLine(iLine - 1));

                            cEinheit = "";
                            bAdded = true;
                        }
                    }
                }
            }

            return bAdded;
        }

        /// <summary>
        /// Splits one calculation line into formula text, which is returned with a trailing CRLF,
        /// and a comment part, which is appended to oComment as a line of its own. Lines starting
        /// with "#" return empty and add no comment, and a trailing "=" is left out of the scan.
        /// Characters inside double quotes go to the comment. A ":" outside quotes replaces the
        /// comment with all formula text collected so far plus the colon, and restarts the formula.
        /// Example: "Raum1:3*4=" gives the comment "Raum1:" and returns "3*4" plus CRLF.
        /// </summary>
        private string FmtRechenansatzZeile(string cLine, craftsMgtTextML oComment)
        {
            string FmtRechenansatzZeileRet = "";
            string cNormal = "";
            string cComment = "";
            string cChar = "";
            int iLenLine = 0;
            int iCharIdx = 0;
            bool bInText = false;

            cNormal = "";
            cComment = "";
            if (CVbsBase.Left(cLine, 1) == "#")
            {
                FmtRechenansatzZeileRet = cNormal;
                return FmtRechenansatzZeileRet;
            }

            iLenLine = CVbsBase.Len(cLine);
            if (CVbsBase.Right(cLine, 1) == "=")
            {
                iLenLine = iLenLine - 1;
            }

            // CVbsBase.SubStr is used with 1-based positions, so the loop runs from 1 to the
            // length with any trailing "=" already excluded.
            for (iCharIdx = 1; iCharIdx <= iLenLine; iCharIdx++)
            {
                cChar = CVbsBase.SubStr(cLine, iCharIdx, 1);
                switch (cChar)
                {
                    case ":": /*read examples ... '"1.een";"1.ziffer";1.een:1.ziffer'*/
                        if (bInText)
                        {
                            cComment = cComment + cChar;
                        }
                        else
                        {
                            cComment = cNormal + ":";
                            cNormal = "";
                        }
                        break;
                    // Each quote flips bInText, which decides where the following characters go.
                    // Only the closing quote is appended to the formula text; the opening quote is
                    // dropped.
                    case "\"":
                        bInText = !bInText;
                        if (!bInText)
                        {
                            cNormal = cNormal + cChar;
                        }
                        break;
                    default:
                        if (bInText)
                        {
                            cComment = cComment + cChar;
                        }
                        else
                        {
                            cNormal = cNormal + cChar;
                        }
                        break;
                }
            }

            // Only a non-empty comment is appended, so lines without quotes or a colon add no
            // blank comment line.
            if (cComment != "")
            {
                oComment.AppendLine(cComment);
            }

            // The CRLF keeps one formula line per source line when Rechenansaetze concatenates
            // them. An empty formula returns "", so comment-only lines add nothing to the formula.
            if (cNormal != "")
            {
                FmtRechenansatzZeileRet = cNormal + CVbsBase.CHR(13) + CVbsBase.CHR(10);
            }
            else
            {
                FmtRechenansatzZeileRet = "";
            }

            return FmtRechenansatzZeileRet;
        }

        public override void OnInit()
        {
        }

        public override void OnDestroy()
        {
            //bei Beenden von Crafts
        }

        /// <summary>
        /// COM entry point with untyped arguments. A non-null argument is cast to ICraftsForm or
        /// ITmpBelMain, so an object of another type throws InvalidCastException, while null is
        /// passed on as null. bsExtension names the root element and the file filter, and
        /// bsLVTagName names the document element.
        /// </summary>
        public void Ausgabe(object oForm, object oBTree, bool bPreise, bool bRechnung, string bsExtension, string bsLVTagName)
        {
            private_Ausgabe(oForm != null ? (ICraftsForm)oForm : null,
                oBTree != null ? (ITmpBelMain)oBTree : null,
                bPreise, bRechnung, bsExtension, bsLVTagName);
        }
        private void private_Ausgabe(ICraftsForm oForm, ITmpBelMain oBTree, bool bPreise, bool bRechnung, string bsExtension, string bsLVTagName)
        {
            string cDateiname = "";
            IBelPos recRootPos = null;
            string cGeberName = "";
            string cNehmerName = "";
            string cFortschreibungsId = "";
            string cNew = "";
            IsaXmlItem oOnIt = null;
            IsaXmlItem oMd = null;
            IsaXmlItem oLvk = null;
            IsaXmlItem oFaG = null;
            IsaXmlItem oFaN = null;
            IsaXmlItem oPpa = null;
            IsaXmlItem oLta = null;
            int iLteil = 0;
            IsaXmlItem oPa = null;
            IsaXmlItem oZn = null;
            IsaXmlItem oHs = null;
            IsaXmlItem oLvx = null;
            IsaXmlItem oOeBer = null;
            IsaXmlItem oFaAg = null;
            IsaXmlItem oLvsx = null;
            string cGliedType = "";
            IsaXmlItem oDings = null;
            IsaXmlItem oGsum = null;
            IsaXmlItem oUst = null;
            IsaXmlItem oLvSumme = null;

            // An empty file name ends the export before anything is built or written.
            cDateiname = this.BSH.AskSaveFileName(this.FormModule, "*." + bsExtension, bsExtension);
            if (cDateiname == "")
            {
                return;
            }

            recRootPos = oBTree.GetRootPos();
            cGeberName = "";
            cNehmerName = "";
            // The tag decides which party name fills which role. For "ausschreibungs-lv" and
            // "vertrags-lv", [KdName1] becomes cNehmerName and [EigName1] becomes cGeberName.
            // "entwurfs-lv" reads neither, and any other tag swaps the two.
            switch (bsLVTagName)
            {
                case "ausschreibungs-lv":
                    cNehmerName = oBTree.CalcExtraField("[KdName1]", recRootPos);
                    cGeberName = oBTree.CalcExtraField("[EigName1]", recRootPos);
                    break;
                case "vertrags-lv":
                    cNehmerName = oBTree.CalcExtraField("[KdName1]", recRootPos);
                    cGeberName = oBTree.CalcExtraField("[EigName1]", recRootPos);
                    break;
                case "entwurfs-lv":
                    break;
                default:
                    cGeberName = oBTree.CalcExtraField("[KdName1]", recRootPos);
                    cNehmerName = oBTree.CalcExtraField("[EigName1]", recRootPos);
                    break;
            }
            // An empty name, including every name for "entwurfs-lv", is replaced by "FF999", so
            // the firm "name" elements below always receive text.
            if (cGeberName == "")
            {
                cGeberName = "FF999";
            }
            if (cNehmerName == "")
            {
                cNehmerName = "FF999";
            }
            // Joins the day, month and year fields with dots; GetOnDate later turns this string
            // into an ISO date for "preisbasis".
            cFortschreibungsId = oBTree.mVorlauf.m_TAG + "." + oBTree.mVorlauf.m_MONAT + "." + oBTree.mVorlauf.m_JAHR;
            // The prefix must be set before any element is created so that every element is
            // written as "on:". DalriRioMain clears it again.
            this.newElementPrefix = "on:";
            // The skeleton is an XML declaration and an empty root element named by bsExtension.
            // It declares the A2063 namespace both as the default and as the "on" prefix, with
            // schemaLocation pointing to bsExtension plus ".xsd". All content is added below this
            // root, which oMd refers to from here on.
            cNew = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + CVbsBase.CHR(13) + CVbsBase.CHR(10) +
                "<on:" + bsExtension + " xmlns=\"http://www.oenorm.at/schema/A2063/2009-06-01\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" " +
                "xsi:schemaLocation=\"http://www.oenorm.at/schema/A2063/2009-06-01 " + bsExtension + ".xsd\" xmlns:on=\"http://www.oenorm.at/schema/A2063/2009-06-01\">" +
                CVbsBase.CHR(13) + CVbsBase.CHR(10) +
                "</on:" + bsExtension + ">" + CVbsBase.CHR(13) + CVbsBase.CHR(10);

            oOnIt = this.Create_XmlItem();
            oOnIt.Load(cNew, XmlStorageType.xmlStorageText);
            oMd = oOnIt;
            oFaG = this.DOMCreateStructure(oMd, "metadaten");
            this.DOMCreateElement(oFaG, "erstelltam", this.GetOnDateTime("H"));
            // Only the file-name part of cDateiname is stored, not its folder.
            this.DOMCreateElement(oFaG, "dateiname", System.IO.Path.GetFileName(cDateiname));
            this.DOMCreateElement(oFaG, "programmsystem", "advantage-telvovia");
            this.DOMCreateElement(oFaG, "programmversion", "2026.01");

            // Only LV exports get "grafiktabelle". Invoices instead get "lvkenndaten", which
            // carries header data and empty firm elements for the client and the contractor.
            if (bRechnung == false)
            {
                this.DOMCreateStructure(oMd, "grafiktabelle");
            }

            oLvk = null;
            oFaN = null;
            oLta = null;
            if (bRechnung)
            {
                oLta = this.DOMCreateStructure(oMd, "lvkenndaten");
                this.DOMCreateElement(oLta, "lvcode", oBTree.mVorlauf.m_BETREFF1);
                this.DOMCreateElement(oLta, "vorhaben", oBTree.mVorlauf.m_VORHABEN);
                this.DOMCreateElement(oLta, "lvbezeichnung", oBTree.mVorlauf.m_BETREFF2);
                oLvk = this.DOMCreateStructure(this.DOMCreateStructure(oLta, "auftraggeber"), "firma");
                oPpa = this.DOMCreateStructure(oLta, "preisanteilmodell");
                this.DOMCreateStructure(oPpa, "preisanteile");
                this.DOMCreateElement(oLta, "wkz", oBTree.mVorlauf.m_WAEHRUNG);
                this.DOMCreateElement(oLta, "preisbasis", this.GetOnDate(cFortschreibungsId));
                oFaN = this.DOMCreateStructure(this.DOMCreateStructure(oLta, "bieter_auftragnehmer"), "firma");
                this.DOMCreateElement(oLta, "auftragcode", oBTree.mVorlauf.m_BETREFF3);
            }

            // Writes one "leistungsteil" with nr from GetLeistungsteil, which returns 1. Two
            // price-share definitions are added in turn, named "definition-preisanteil1" and
            // "definition-preisanteil2", each holding an empty "festpreise".
            oPa = this.DOMCreateStructure(this.DOMCreateStructure(oMd, "leistungsteiltabelle"), "leistungsteil");
            this.DOMCreateAttribute(oPa, "nr", this.GetLeistungsteil(oBTree));
            for (iLteil = 1; iLteil <= 2; iLteil += 1)
            {
                oDings = this.DOMCreateStructure(oPa, "definition-preisanteil" + CVbsBase.CStr(iLteil));
                this.DOMCreateStructure(oDings, "festpreise");
            }

            // The allowed discounts are written only for LVs. The LV sum is always listed, and the
            // hg, og and lg sums are added by title level count. For example, 3 levels write
            // auflvsumme, aufogsummen and auflgsummen but not aufhgsummen.
            if (!bRechnung)
            {
                oZn = this.DOMCreateStructure(oMd, "zugelassenenachlaesse");
                this.DOMCreateElement(oZn, "aufsummen", "");
                oHs = this.DOMCreateStructure(oZn, "hierarchiestufen");
                this.DOMCreateElement(oHs, "auflvsumme", "");
                if (this.GetCountTitelEbenen(oBTree) > 3)
                {
                    this.DOMCreateElement(oHs, "aufhgsummen", "");
                }

                if (this.GetCountTitelEbenen(oBTree) > 2)
                {
                    this.DOMCreateElement(oHs, "aufogsummen", "");
                }

                if (this.GetCountTitelEbenen(oBTree) > 1)
                {
                    this.DOMCreateElement(oHs, "auflgsummen", "");
                }
            }

            // The document element is named by bsLVTagName. Invoices place "mengenberechnung"
            // first inside it, before the amounts.
            oLvx = this.DOMCreateStructure(oMd, bsLVTagName);
            if (bRechnung)
            {
                oOeBer = this.DOMCreateStructure(oLvx, "mengenberechnung");
                this.WriteMengenberechnung(oBTree, bPreise, bRechnung, oOeBer);
            }

            oLvsx = null;
            // Only LVs get "kenndaten", and for invoices oLvsx stays null. oLvk is reassigned here
            // to the client firm inside "kenndaten". "bearbeitungsstand" joins year, month and day
            // with hyphens.
            if (!bRechnung)
            {
                oLvsx = this.DOMCreateStructure(oLvx, "kenndaten");
                this.DOMCreateElement(oLvsx, "lvcode", oBTree.mVorlauf.m_PRJNR);
                this.DOMCreateElement(oLvsx, "vorhaben", oBTree.mVorlauf.m_VORHABEN);
                this.DOMCreateElement(oLvsx, "lvbezeichnung", oBTree.mVorlauf.m_BETREFF1);
                oLvk = this.DOMCreateStructure(this.DOMCreateStructure(oLvsx, "auftraggeber"), "firma");
                this.DOMCreateElement(oLvsx, "bearbeitungsstand", oBTree.mVorlauf.m_JAHR + "-" + oBTree.mVorlauf.m_MONAT + "-" + oBTree.mVorlauf.m_TAG);
                oPpa = this.DOMCreateStructure(oLvsx, "preisanteilmodell");
                this.DOMCreateStructure(oPpa, "preisanteile");
                this.DOMCreateElement(oLvsx, "wkz", oBTree.mVorlauf.m_WAEHRUNG);
            }
            // Tender LVs get "angebotsfrist" as a date-time from m_SUBMISSION. Bid LVs get
            // "preisbasis" and a contractor firm, which is named below. Other tags add nothing
            // here.
            switch (bsLVTagName)
            {
                case "ausschreibungs-lv":
                    this.DOMCreateElement(oLvsx, "angebotsfrist", this.GetOnDateTime(oBTree.mVorlauf.m_SUBMISSION));
                    break;
                case "angebots-lv":
                    this.DOMCreateElement(oLvsx, "preisbasis", this.GetOnDate(cFortschreibungsId));
                    oFaAg = this.DOMCreateStructure(this.DOMCreateStructure(oLvsx, "bieter_auftragnehmer"), "firma");
                    break;
            }
            // Names are added only to the firms created above: oFaAg exists only for
            // "angebots-lv", and oLvk is set by both branches.
            if (!this.SYSTEM.IsEmpty(oFaAg))
            {
                this.DOMCreateElement(oFaAg, "name", cNehmerName);
            }
            if (!this.SYSTEM.IsEmpty(oLvk))
            {
                this.DOMCreateElement(oLvk, "name", cGeberName);
            }

            // The outline kind follows from the title level count. Invoices wrap the outline in
            // "rechnungsbetraege", which also receives the totals below.
            cGliedType = this.GetGliederungsType(oBTree);
            IsaXmlItem oGli;
            IsaXmlItem wrk_oHauptSumme = null;
            if (bRechnung)
            {
                wrk_oHauptSumme = this.DOMCreateStructure(oLvx, "rechnungsbetraege");
                oGli = this.DOMCreateStructure(wrk_oHauptSumme, "gliederung-" + cGliedType);
            }
            else
            {
                oGli = this.DOMCreateStructure(oLvx, "gliederung-" + cGliedType);
            }
            // For an "lg" outline, the LB data and an "svb" go before the list, matching what
            // WriteGroup adds to each "og" group.
            if (cGliedType == "lg")
            {
                this.AddPeVerfahrenUndLb(oBTree, oGli);
                this.WriteSvb(oBTree, null, oGli);
            }

            this.WriteChildList(oBTree, recRootPos, oGli, cGliedType, bPreise, bRechnung);

            //[LV-Summe]
            if (bPreise)
            {
                // With prices, invoices get "gesamtleistungssumme" plus one VAT share with
                // ustkennzeichen "1", using the root PosVk as net and m_MWSTSATZ as the rate. LVs
                // get "lv-summe" instead. Both totals are filled by WriteGruppenSumme for the root
                // position.
                if (bRechnung)
                {
                    oGsum = this.DOMCreateStructure(wrk_oHauptSumme, "gesamtleistungssumme");
                    this.WriteGruppenSumme(oBTree, recRootPos, oLvx, oGsum);
                    IsaXmlItem oUstPa;
                    oUstPa = this.DOMCreateStructure(wrk_oHauptSumme, "ustanteile");
                    oUst = this.DOMCreateStructure(oUstPa, "ustanteil");
                    this.DOMCreateAttribute(oUst, "ustkennzeichen", "1");
                    this.DOMCreateElementD2(oUst, "netto", this.SYSTEM.CastDouble(oBTree.CalcFieldX(recRootPos, "PosVk", false)));
                    this.DOMCreateElementD2(oUst, "ustsatz", oBTree.mVorlauf.m_MWSTSATZ);
                }
                else
                {
                    oLvSumme = this.DOMCreateStructure(oLvx, "lv-summe");
                    this.WriteGruppenSumme(oBTree, recRootPos, oLvx, oLvSumme);
                }
            }

            // Writes the whole tree to the chosen file and then empties it through RemoveChilds.
            oOnIt.Save(cDateiname, XmlStorageType.xmlStorageAuto);
            oOnIt.RemoveChilds();
        }

        /// <summary>
        /// Writes the pricing method "Preisangebotsverfahren" and an "lb" block from the mVorlaufEx
        /// ONLB fields: label, publisher firm name, id, version, version date as an ISO date, and
        /// the status "freigegeben" when m_ONLB_Frei is true, otherwise "Entwurf".
        /// </summary>
        private void AddPeVerfahrenUndLb(ITmpBelMain oBTree, IsaXmlItem oGliederung)
        {
            IsaXmlItem oLB;

            this.DOMCreateElement(oGliederung, "preiserstellungsverfahren", "Preisangebotsverfahren");

            oLB = this.DOMCreateStructure(oGliederung, "lb");
            this.DOMCreateElement(oLB, "bezeichnung", oBTree.mVorlaufEx.m_ONLB_Bez);
            this.DOMCreateElement(this.DOMCreateStructure(this.DOMCreateStructure(oLB, "herausgeber"), "firma"), "name", oBTree.mVorlaufEx.m_ONLB_Name);
            this.DOMCreateElement(oLB, "lbkennung", oBTree.mVorlaufEx.m_ONLB_Kenn);
            this.DOMCreateElement(oLB, "versionsnummer", oBTree.mVorlaufEx.m_ONLB_Vers);
            this.DOMCreateElement(oLB, "versionsdatum", this.GetOnDate(oBTree.mVorlaufEx.m_ONLB_Date));
            this.DOMCreateElement(oLB, "status", this.IIF(oBTree.mVorlaufEx.m_ONLB_Frei, "freigegeben", "Entwurf"));
        }

        // main loop for creating xml
        private void WriteChildList(ITmpBelMain oBTree, IBelPos oParentPos, IsaXmlItem oParentXml, string bsListType, bool bPreise, bool bRechnung)
        {
            // Invoices skip any subtree whose PosVk is zero, so such branches produce no element
            // at all. The "posfrei" type lists positions, and every other type lists groups of
            // that type.
            if (bRechnung && this.SYSTEM.CastDouble(oBTree.CalcFieldX(oParentPos, "PosVk", false)) == 0d)
            {
                return;
            }
            if (bsListType == "posfrei")
            {
                this.WriteChildPosList(oBTree, oParentPos, oParentXml, bPreise, bRechnung);
            }
            else
            {
                this.WriteChildGroupList(oBTree, oParentPos, oParentXml, bsListType, bPreise, bRechnung);
            }
        }

        /// <summary>
        /// Makes two passes over the children. In the first pass, only when the parent element's
        /// LocalName is "og", text records are added to its "svb" as preliminary remarks. In the
        /// second pass, a "&lt;type&gt;-liste" is created even if no title follows, and each title
        /// child is written by WriteGroup. Children that are neither text nor title are not written
        /// at this level.
        /// </summary>
        private void WriteChildGroupList(ITmpBelMain oBTree, IBelPos oParentPos, IsaXmlItem oParentXml, string bsListType, bool bPreise, bool bRechnung)
        {
            IBelPos recChild = null;
            string s = "";
            recChild = oBTree.GetFirstChild(oParentPos);
            while (!this.SYSTEM.IsEmpty(recChild))
            {
                s = oParentXml.LocalName;
                if (recChild.m_SatzArt == BSA_TEXT && s == "og")
                {
                    this.WriteSvb(oBTree, recChild, oParentXml);
                }
                recChild = oBTree.GetNextSibling(recChild);
            }
            IsaXmlItem ox = this.DOMCreateStructure(oParentXml, bsListType + "-liste");
            recChild = oBTree.GetFirstChild(oParentPos);
            while (!this.SYSTEM.IsEmpty(recChild))
            {
                if (recChild.m_SatzArt == BSA_TITEL)
                {
                    this.WriteGroup(oBTree, recChild, ox, bsListType, bPreise, bRechnung);
                }
                recChild = oBTree.GetNextSibling(recChild);
            }
        }

        // add the 'svb' when not existing
        private void WriteSvb(ITmpBelMain oBTree, IBelPos recChild, IsaXmlItem oParentXml)
        {
            // Gets "svb" through DOMGetElementByName, which creates an empty one when the lookup
            // returns null. With a non-null record, the record's whole text is added as a "p"
            // under "vorbemerkung", because bsLine1 is empty.
            IsaXmlItem oSvb = this.DOMGetElementByName(oParentXml, "svb", true);
            if (!this.SYSTEM.IsEmpty(recChild))
            {
                this.WriteTextSplit60(oSvb, oBTree.GetPosTextEx(recChild), "", "vorbemerkung");
            }
        }

        /// <summary>
        /// Writes one group. In invoices a group with zero PosVk is skipped, and a title without
        /// children is skipped in both modes. The element is named by the level type and carries
        /// the title's OZ part as "nr". hg and og titles write only a heading line. lg and ulg
        /// titles write keyword plus long text in invoices, and heading plus preliminary remark in
        /// LVs. An og group also gets the LB data and an "svb". Children follow at the next level,
        /// and when prices are on, the "&lt;type&gt;-summe" comes after them.
        /// </summary>
        private void WriteGroup(ITmpBelMain oBTree, IBelPos recPos, IsaXmlItem oListe, string bsType, bool bPreise, bool bRechnung)
        {
            if (bRechnung && this.SYSTEM.CastDouble(oBTree.CalcFieldX(recPos, "PosVk", false)) == 0d)
            {
                return;
            }

            if (this.SYSTEM.IsEmpty(oBTree.GetFirstChild(recPos)))
            {
                return;
            }
            IsaXmlItem oGruppe = this.DOMCreateStructure(oListe, bsType);
            this.DOMCreateAttribute(oGruppe, "nr", this.GetOzAnteil(oBTree, recPos));
            IsaXmlItem oEigen = this.DOMCreateStructure(oGruppe, bsType + "-eigenschaften");
            if (bRechnung)
            {
                if (bsType == "og" || bsType == "hg")
                {
                    this.WriteTextSplit60(oEigen, oBTree.GetPosTextEx(recPos), "ueberschrift", "");
                }
                else
                {
                    this.WriteTextSplit60(oEigen, oBTree.GetPosTextEx(recPos), "stichwort", "langtext");
                }
            }
            else
            {
                if (bsType == "og" || bsType == "hg")
                {
                    this.WriteTextSplit60(oEigen, oBTree.GetPosTextEx(recPos), "ueberschrift", "");
                }
                else
                {
                    this.WriteTextSplit60(oEigen, oBTree.GetPosTextEx(recPos), "ueberschrift", "vorbemerkung");
                }
            }

            if (bsType == "og")
            {
                this.AddPeVerfahrenUndLb(oBTree, oGruppe);
                this.WriteSvb(oBTree, null, oGruppe);
            }

            this.WriteChildList(oBTree, recPos, oGruppe, this.GetNextEbenenName(bsType), bPreise, bRechnung);

            //[OG-Summe]
            if (bPreise)
            {
                IsaXmlItem oSumme = this.DOMCreateStructure(oGruppe, bsType + "-summe");
                this.WriteGruppenSumme(oBTree, recPos, oGruppe, oSumme);
            }
        }

        // write oSumme-itemlist to oGrp
        private void WriteGruppenSumme(ITmpBelMain oBTree, IBelPos recPos, IsaXmlItem oGrp, IsaXmlItem oSumme)
        {
            // Writes up to three sum blocks for recPos. Example: PosGP 1000, VkLohn 400, PosVk 950
            // and PosVkLohn 380 give "summe" 400/600/1000. The "nachlass" block gets 100 -
            // 100*950/1000 = 5 percent with the result 20/30/50. "summe-inkl-na" is 380/570/950.
            double dMatKost = 0d;
            double dLohnKost = 0d;
            double dKostSumT = 0d;
            IsaXmlItem oSum = null;
            double dAngebNetto = 0d;
            double dAngebLohn = 0d;
            double dAngebSumT = 0d;
            IsaXmlItem oAbsum = null;
            double dProz = 0d;

            //[Summe]
            dKostSumT = this.SYSTEM.CastDouble(oBTree.CalcFieldX(recPos, "PosGP", false));
            dMatKost = this.SYSTEM.CastDouble(oBTree.CalcFieldX(recPos, "VkLohn", false));
            dLohnKost = dKostSumT - dMatKost;
            oSum = this.DOMCreateStructure(oSumme, "summe");
            this.DOMCreateElementD2(oSum, "preisanteil1", dMatKost);
            this.DOMCreateElementD2(oSum, "preisanteil2", dLohnKost);
            this.DOMCreateElementD2(oSum, "gesamt", dKostSumT);

            //[Summe-inkl-NA]
            dAngebNetto = this.SYSTEM.CastDouble(oBTree.CalcFieldX(recPos, "PosVk", false));
            dAngebLohn = this.SYSTEM.CastDouble(oBTree.CalcFieldX(recPos, "PosVkLohn", false));
            dAngebSumT = dAngebNetto - dAngebLohn;

            //[Nachlass]
            if (dAngebNetto != dKostSumT && dKostSumT != 0)
            {
                oAbsum = this.DOMCreateStructure(oSumme, "nachlass");
                dProz = 100 - (100 * dAngebNetto / dKostSumT);
                this.DOMCreateElementD2(oAbsum, "summe-prozent", dProz);
                oSum = this.DOMCreateStructure(oAbsum, "ergebnis");
                this.DOMCreateElementD2(oSum, "preisanteil1", dMatKost - dAngebLohn);
                this.DOMCreateElementD2(oSum, "preisanteil2", dLohnKost - dAngebSumT);
                this.DOMCreateElementD2(oSum, "gesamt", dKostSumT - dAngebNetto);
            }

            oSum = this.DOMCreateStructure(oSumme, "summe-inkl-na");
            this.DOMCreateElementD2(oSum, "preisanteil1", dAngebLohn);
            this.DOMCreateElementD2(oSum, "preisanteil2", dAngebSumT);
            this.DOMCreateElementD2(oSum, "gesamt", dAngebNetto);
        }

        /// <summary>
        /// Writes the positions under one parent at the posfrei level. Position numbers are grouped
        /// into "grundtextnr" elements by cOz1, and each record is classified as opening a
        /// grundtext, a standalone position, a follow-up position, or a lettered position that
        /// opens its own grundtext. In invoices, the "grundtextnr" elements that end up empty are
        /// removed afterwards.
        /// </summary>
        private void WriteChildPosList(ITmpBelMain oBTree, IBelPos oParentPos, IsaXmlItem oParentXml, bool bPreise, bool bRechnung)
        {
            IsaXmlItem oPosListe = null;
            IsaXmlItem oGrundtextNr = null;
            IsaXmlItem oLeistungP = null;
            IBelPos recChild = null;
            IBelPos recChild2 = null;
            string cLastOz1 = "";
            string cOz1 = "";
            string cOz2 = "";
            int iSub = 0;
            bool bFirst = false;

            oGrundtextNr = null;
            oLeistungP = null;
            // cLastOz1 starts as two blanks and oGrundtextNr as null, so the first position is
            // never classified as a follow-up position.
            cLastOz1 = "  ";
            bFirst = true;
            for (recChild = oBTree.GetFirstChild(oParentPos); !this.SYSTEM.IsEmpty(recChild); recChild = oBTree.GetNextSibling(recChild))
            {
                //################Standardtext#########
                if (recChild.m_PosNr == "" && recChild.m_SatzArt == BSA_TEXT && bFirst)
                {
                    // Text records without a position number that come before the first position
                    // become preliminary remarks. After the first position (bFirst false), such
                    // texts take the position path below instead.
                    this.WriteSvb(oBTree, recChild, oParentXml);
                }
                //################Leistung#########
                else if (recChild.m_SatzArt == BSA_TEXT || recChild.m_SatzArt == BSA_PAKET || recChild.m_SatzArt == BSA_LSTG || recChild.m_SatzArt == BSA_ZWISU || recChild.m_SatzArt == BSA_SUSP)
                {
                    // "positionen" is created only when the first position appears, so a parent
                    // that holds only remarks gets none.
                    if (bFirst)
                    {
                        oPosListe = this.DOMCreateStructure(oParentXml, "positionen");
                        bFirst = false;
                    }
                    cOz1 = CVbsBase.Left(this.GetOzAnteil(oBTree, recChild), 2);
                    cOz2 = CVbsBase.Right(this.GetOzAnteil(oBTree, recChild), 2);

                    //[iSub]..
                    // 0:  Unterposition des letzten Standardtextes,
                    // 1:  'ungeteilte Position',
                    // 2:  Position ist letzte einer mehrzeiligen Leistung (Folgeposition),
                    // 3:  (A..Z, a..z) 'ungeteilte Position' unter einem Standardtext

                    iSub = 1;
                    // iSub 2 requires the same cOz1 as the previous handled record and an open
                    // grundtextnr. A text whose next sibling has the same cOz1 opens a grundtext
                    // (0). Any other non-text record whose first cOz2 character lies from "A" to
                    // "Z" by StringCompare gets 3, and the rest get 1. Example: a text "01"
                    // followed by "01A1" gives 0 and then 2.
                    if (cOz1 == cLastOz1 && !this.SYSTEM.IsEmpty(oGrundtextNr))
                    {
                        iSub = 2;
                    }
                    else if (recChild.m_SatzArt == BSA_TEXT)
                    {
                        recChild2 = oBTree.GetNextSibling(recChild);
                        if (!this.SYSTEM.IsEmpty(recChild2))
                        {
                            if (CVbsBase.Left(this.GetOzAnteil(oBTree, recChild2), 2) == cOz1)
                            {
                                iSub = 0;
                            }
                        }
                    }
                    else
                    {
                        if (this.StringCompare(CVbsBase.Left(cOz2, 1), "A") >= 0 && this.StringCompare(CVbsBase.Left(cOz2, 1), "Z") <= 0)
                        {
                            iSub = 3;
                        }
                    }

                    switch (iSub)
                    {
                        //################Standardtext#########
                        case 0: //Unterposition Standardtext
                            // Opens the grundtextnr that later follow-up positions attach to. Its
                            // grundtext text is written only for LVs, so in invoices it stays
                            // empty unless follow-up positions are written into it.
                            oGrundtextNr = this.DOMCreateStructure(oPosListe, "grundtextnr");
                            this.DOMCreateAttribute(oGrundtextNr, "nr", cOz1);
                            if (!bRechnung)
                            {
                                IsaXmlItem oGrundtext  = this.DOMCreateStructure(oGrundtextNr, "grundtext");
                                this.WriteTextSplit60(oGrundtext, oBTree.GetPosTextEx(recChild), "", "langtext");
                            }
                            break;

                        //################Leistung#########
                        case 1: //ungenanntePosition({oz}.{oz}.{Mfv})
                            // In invoices, only records that pass IsRechnungsPosition are written;
                            // LVs write every record that reaches this case.
                            if (!bRechnung || this.IsRechnungsPosition(recChild))
                            {
                                oGrundtextNr = this.DOMCreateStructure(oPosListe, "grundtextnr");
                                this.DOMCreateAttribute(oGrundtextNr, "nr", cOz1);
                                oLeistungP = this.DOMCreateStructure(oGrundtextNr, "ungeteilteposition");
                                this.DOMCreateAttribute(oLeistungP, "mfv", CVbsBase.LTrim(CVbsBase.RTrim(cOz2)));
                                IsaXmlItem oPosPr  = this.DOMCreateStructure(oLeistungP, "pos-eigenschaften");
                                this.WriteTextSplit60(oPosPr, oBTree.GetPosTextEx(recChild), "stichwort", "langtext");
                                this.WritePositionDetails(oBTree, recChild, oLeistungP, oPosPr, bPreise, bRechnung);
                            }
                            break;

                        // Attaches to the grundtextnr opened last, with ftnr from the first and
                        // mfv from the second character of cOz2, each left-trimmed.
                        case 2: //Folgeposition
                            if (!bRechnung || this.IsRechnungsPosition(recChild))
                            {
                                oLeistungP = this.DOMCreateStructure(oGrundtextNr, "folgeposition");
                                this.DOMCreateAttribute(oLeistungP, "ftnr", CVbsBase.LTrim(CVbsBase.Left(cOz2, 1)));
                                this.DOMCreateAttribute(oLeistungP, "mfv", CVbsBase.LTrim(CVbsBase.Right(cOz2, 1)));
                                IsaXmlItem oPosPr  = this.DOMCreateStructure(oLeistungP, "pos-eigenschaften");
                                this.WriteTextSplit60(oPosPr, oBTree.GetPosTextEx(recChild), "stichwort", "langtext");
                                this.WritePositionDetails(oBTree, recChild, oLeistungP, oPosPr, bPreise, bRechnung);
                            }
                            break;

                        // Opens its own grundtextnr and uses the same record text twice: as the
                        // grundtext (LVs only) and as the follow-up position's keyword and long
                        // text.
                        case 3: //ungenanntePosition in Standardtext ({oz} & {oz}.{Mfv})
                            if (!bRechnung || this.IsRechnungsPosition(recChild))
                            {
                                oGrundtextNr = this.DOMCreateStructure(oPosListe, "grundtextnr");
                                this.DOMCreateAttribute(oGrundtextNr, "nr", cOz1);
                                if (!bRechnung)
                                {
                                    IsaXmlItem oGrundtext  = this.DOMCreateStructure(oGrundtextNr, "grundtext");
                                    this.WriteTextSplit60(oGrundtext, oBTree.GetPosTextEx(recChild), "", "langtext");
                                }
                                oLeistungP = this.DOMCreateStructure(oGrundtextNr, "folgeposition");
                                this.DOMCreateAttribute(oLeistungP, "ftnr", CVbsBase.LTrim(CVbsBase.Left(cOz2, 1)));
                                this.DOMCreateAttribute(oLeistungP, "mfv", CVbsBase.LTrim(CVbsBase.Right(cOz2, 1)));
                                IsaXmlItem oPosPr  = this.DOMCreateStructure(oLeistungP, "pos-eigenschaften");
                                this.WriteTextSplit60(oPosPr, oBTree.GetPosTextEx(recChild), "stichwort", "langtext");
                                this.WritePositionDetails(oBTree, recChild, oLeistungP, oPosPr, bPreise, bRechnung);
                            }
                            break;
                    }

                    // cLastOz1 is updated even when an invoice skipped the record, so a following
                    // record with the same cOz1 still attaches to the last opened grundtextnr.
                    cLastOz1 = cOz1;
                }
            }

            // cleanup: some grundtext have to be removed
            if (bRechnung && !this.SYSTEM.IsEmpty(oPosListe))
            {
                // The next sibling is read before Remove, so the walk continues after a removal. A
                // grundtextnr with no child element is removed; this happens in invoices when a
                // grundtext was opened but no position was written into it.
                oGrundtextNr = oPosListe.FirstChild;
                while (!this.SYSTEM.IsEmpty(oGrundtextNr))
                {
                    IsaXmlItem csa_oRm = oGrundtextNr;
                    oGrundtextNr = oGrundtextNr.NextSibling;
                    if (csa_oRm.LocalName == "grundtextnr" && this.SYSTEM.IsEmpty(csa_oRm.FirstChild))
                    {
                        csa_oRm.Remove();
                    }
                }
            }
        }

        /// <summary>
        /// Excludes alternative, on-demand and dropped records, and every text record, from
        /// invoices; every other record counts as billable.
        /// </summary>
        private bool IsRechnungsPosition(IBelPos recChild)
        {
            if (recChild.m_Alternativ || recChild.m_Bedarf || recChild.m_Entfaellt)
            {
                return false;
            }
            // calculated pos or alternative
            if (recChild.m_SatzArt == BSA_TEXT)
            {
                return false;
            }
            return true;
        }

        // add the detail columns Lohn%, Menge, EP etc..
        private void WritePositionDetails(ITmpBelMain oBTree, IBelPos recPos, IsaXmlItem oPos, IsaXmlItem oPosProps, bool bPreise, bool bRechnung)
        {
            // Writes the unit, the LV variant kind, the quantity and the prices into oPosProps.
            // For invoices it also writes the measured quantity into a "positionsergebnis"
            // directly under the position. Text records return before anything is written.
            string cType = "";
            double nMenge = 0d;
            double dEp = 0d;
            double dLohnEp = 0d;
            double dPosPreis = 0d;

            if (recPos.m_SatzArt == BSA_TEXT)
            {
                return;
            }

            if (recPos.m_SatzArt == BSA_ZWISU || recPos.m_SatzArt == BSA_SUSP)
            {
                //Pausch/Alternative/Bedarf
                cType = "PSCH";
                // Subtotal-type records are written as a lump sum: unit PSCH, quantity 1, unit
                // price equal to PosPreis, and no wage share.
                nMenge = 1;
                dPosPreis = this.SYSTEM.CastDouble(oBTree.CalcFieldX(recPos, "PosPreis", false));
                dEp = dPosPreis;
                dLohnEp = 0;
            }
            else
            {
                cType = this.GetOenormEinheit(recPos.m_Me);
                nMenge = recPos.m_Menge;
                dEp = this.SYSTEM.CastDouble(oBTree.CalcFieldX(recPos, "PosEP", false));
                // The wage part of the unit price is read only when m_LohnJN is set; otherwise it
                // is 0, and the whole unit price goes to preisanteil2.
                dLohnEp = this.SYSTEM.CastDouble(this.IIF(recPos.m_LohnJN, this.SYSTEM.CastDouble(oBTree.CalcFieldX(recPos, "EPLohn", false)), 0d));
                dPosPreis = this.SYSTEM.CastDouble(oBTree.CalcFieldX(recPos, "PosPreis", false));
                // With an amount discount, no percentage discount and a non-zero quantity, the
                // unit price is recomputed from the discounted line price. For example, PosPreis
                // 450 and m_Menge 10 give dEp 45.
                if (recPos.m_RabattDM != 0)
                {
                    if (recPos.m_RabattVH == 0 && recPos.m_Menge != 0)
                    {
                        dEp = dPosPreis / recPos.m_Menge;
                    }
                }
            }
            this.DOMCreateElement(oPosProps, "einheit", cType);

            // add 'pzzv' for LV
            if (!bRechnung)
            {
                // "pzzv" holds exactly one kind: eventual position for dropped or on-demand
                // records, an option with its variant number for alternatives, a variant's normal
                // position when a group number is set but the running number is 0, and a plain
                // normal position otherwise.
                IsaXmlItem oPZZV = this.DOMCreateStructure(oPosProps, "pzzv");
                if (recPos.m_Entfaellt || recPos.m_Bedarf)
                {
                    this.DOMCreateElement(oPZZV, "eventualposition", "");
                }
                else if (recPos.m_Alternativ)
                {
                    this.DOMCreateElement(this.DOMCreateElement(oPZZV, "wahlposition", ""), "variantennummer", recPos.m_ZZLfdNr);
                }
                else if (recPos.m_ZZGrpNr > 0 && recPos.m_ZZLfdNr == 0)
                {
                    this.DOMCreateElement(oPZZV, "normalposition_einer_variante", "");
                }
                else
                {
                    this.DOMCreateElement(oPZZV, "normalposition", "");
                }
            }

            // add 'leistungsteil' and 'lvmenge' for Ausschreibung
            if (!bRechnung)
            {
                // LVs write the leistungsteil and the tendered quantity with two decimals;
                // invoices write the leistungsteil only when prices are on, after "preis".
                this.DOMCreateElement(oPosProps, "leistungsteil", this.GetLeistungsteil(oBTree));
                this.DOMCreateElementD2(oPosProps, "lvmenge", nMenge);
            }

            // preisanteil1 is the wage part of the unit price, preisanteil2 is the rest, and
            // "gesamt" is the full unit price, so the two parts add up to "gesamt".
            if (bPreise)
            {
                IsaXmlItem Preis = this.DOMCreateStructure(oPosProps, "preis");
                this.DOMCreateElementD2(Preis, "preisanteil1", dLohnEp);
                this.DOMCreateElementD2(Preis, "preisanteil2", dEp - dLohnEp);
                this.DOMCreateElementD2(Preis, "gesamt", dEp);

                if (bRechnung)
                {
                    this.DOMCreateElement(oPosProps, "leistungsteil", this.GetLeistungsteil(oBTree));
                    // The invoice quantity is written with three decimals under
                    // "positionsergebnis", with lz and akz as attributes, not as child elements.
                    IsaXmlItem oMeng = this.DOMCreateElementD3(this.DOMCreateStructure(oPos, "positionsergebnis"), "menge", nMenge);
                    this.DOMCreateAttribute(oMeng, "lz", this.GetLz(oBTree, recPos));
                    this.DOMCreateAttribute(oMeng, "akz", this.GetAkz(oBTree, recPos));
                }
                else
                {
                    this.DOMCreateElementD2(oPosProps, "pospreis", dPosPreis);
                }
            }
            else
            {
                // Without prices, the position is marked "nichtangeboten" instead of getting price
                // elements.
                this.DOMCreateElement(oPosProps, "nichtangeboten", "");
            }
        }

        /// <summary>
        /// Counts title levels as 1 for m_Lose, plus 1 for m_TITEL, plus m_Untertitel. For example,
        /// m_Lose false, m_TITEL true and m_Untertitel 2 give 3.
        /// </summary>
        private int GetCountTitelEbenen(ITmpBelMain oBTree)
        {
            int GetCountTitelEbenenRet = default;
            int nEb = 0;
            nEb = (this.IIF(oBTree.mVorlaufEx.m_Lose, 1, 0)) + (this.IIF(oBTree.mVorlauf.m_TITEL, 1, 0)) + oBTree.mVorlaufEx.m_Untertitel;
            GetCountTitelEbenenRet = this.SYSTEM.CastLong(nEb);
            return GetCountTitelEbenenRet;
        }

        /// <summary>
        /// Maps the level count to the top outline kind: 4 gives hg, 3 gives og, 2 gives lg and 0
        /// gives posfrei. Any other count, such as 1 or 5, gives the string "error", which then
        /// becomes part of element names.
        /// </summary>
        private string GetGliederungsType(ITmpBelMain oBTree)
        {
            string GetGliederungsTypeRet = default;
            switch (this.GetCountTitelEbenen(oBTree))
            {
                case 4:
                    GetGliederungsTypeRet = "hg";
                    break;
                case 3:
                    GetGliederungsTypeRet = "og";
                    break;
                case 2:
                    GetGliederungsTypeRet = "lg";
                    break;
                case 0:
                    GetGliederungsTypeRet = "posfrei";
                    break;
                default:
                    GetGliederungsTypeRet = "error";
                    break;
            }
            return GetGliederungsTypeRet;
        }

        /// <summary>
        /// Steps one level down, hg to og, og to lg and lg to ulg. Every other name, ulg included,
        /// gives posfrei, so the children of ulg groups are written as positions.
        /// </summary>
        private string GetNextEbenenName(string bsParentName)
        {
            switch (bsParentName)
            {
                case "hg":
                    return "og";
                case "og":
                    return "lg";
                case "lg":
                    return "ulg";
            }
            return "posfrei";
        }

        /// <summary>
        /// Reads the BSH.DateStr result by fixed positions, with the day at 1-2, the month at 4-5
        /// and the year at 7-10. It returns "YYYY-MM-DD" followed by the fixed time "T06:00:00Z".
        /// </summary>
        private string GetOnDateTime(string bsDate)
        {
            string GetOnDateTimeRet = default;
            GetOnDateTimeRet = this.BSH.DateStr(bsDate);
            GetOnDateTimeRet = CVbsBase.SubStr(GetOnDateTimeRet, 7, 4) + "-" + CVbsBase.SubStr(GetOnDateTimeRet, 4, 2) + "-" + CVbsBase.SubStr(GetOnDateTimeRet, 1, 2) + "T06:00:00Z";
            return GetOnDateTimeRet;
        }
        /// <summary>
        /// Same position rearrangement as GetOnDateTime, without the time part.
        /// </summary>
        private string GetOnDate(string bsDate)
        {
            string GetOnDateRet = default;
            GetOnDateRet = this.BSH.DateStr(bsDate);
            GetOnDateRet = CVbsBase.SubStr(GetOnDateRet, 7, 4) + "-" + CVbsBase.SubStr(GetOnDateRet, 4, 2) + "-" + CVbsBase.SubStr(GetOnDateRet, 1, 2);
            return GetOnDateRet;
        }
        private string GetOzAnteil(ITmpBelMain oBTree, IBelPos recPos)
        {
            return this.GetOzAnteilN(oBTree, recPos.m_SatzArt, recPos.m_Ebene, recPos.m_PosNr);
        }
        /// <summary>
        /// Takes a slice of the 20-character key built from CalcGaebOzEx, starting at 2*iEbene-1.
        /// Non-title records get four characters and title records two. For example, iEbene 3
        /// starts at character 5.
        /// </summary>
        private string GetOzAnteilN(ITmpBelMain oBTree, int nSatzArt, int iEbene, string cPosNr)
        {
            string GetOzAnteilNRet = default;
            string cOz = "";
            if (nSatzArt != BSA_TITEL) //normal und sonderposition
            {
                cOz = CVbsBase.SubStr(CVbsBase.KeyStr(oBTree.oOzCalc.CalcGaebOzEx(cPosNr, iEbene, true), 20), (iEbene * 2) - 1, 4);
            }
            else
            {
                cOz = CVbsBase.SubStr(CVbsBase.KeyStr(oBTree.oOzCalc.CalcGaebOzEx(cPosNr, iEbene, false), 20), (iEbene * 2) - 1, 2);
            }
            GetOzAnteilNRet = cOz;
            return GetOzAnteilNRet;
        }
        /// <summary>
        /// Returns the first seven characters of the ISO completion date, year and month as
        /// "YYYY-MM". Its position argument is not read.
        /// </summary>
        private string GetLz(ITmpBelMain oBTree, IBelPos recPos)
        {
            string GetLzRet = default;
            GetLzRet = CVbsBase.SubStr(this.GetOnDate(oBTree.mVorlauf.m_BAUFERTIG), 1, 7);
            return GetLzRet;
        }
        /// <summary>
        /// Returns "1" whatever position is passed.
        /// </summary>
        private string GetAkz(ITmpBelMain oBTree, IBelPos recPos)
        {
            string GetAkzRet = default;
            GetAkzRet = "1";
            return GetAkzRet;
        }
        /// <summary>
        /// Returns 1 for every tree, so every leistungsteil reference in the file carries nr 1.
        /// </summary>
        private int GetLeistungsteil(ITmpBelMain oBTree)
        {
            int GetLeistungsteilRet = default;
            GetLeistungsteilRet = 1;
            return GetLeistungsteilRet;
        }
        /// <summary>
        /// Looks the unit up case-insensitively in the pipe-separated list and returns the list's
        /// own spelling at the match position, so "KG" becomes "kg". When no match is found, "Stk"
        /// is returned.
        /// </summary>
        private string GetOenormEinheit(string cEinheit)
        {
            string GetOenormEinheitRet = default;
            string cEinheiten = "";
            int i = 0;
            cEinheiten = "|cm|m|km|cm²|m²|cm³|m³|l|g|kg|t|Stk|PA|h|d|Wo|Mo|VE|";
            i = CVbsBase.InStr(CVbsBase.UCase(cEinheiten), CVbsBase.UCase(cEinheit));
            if (i > 0)
            {
                GetOenormEinheitRet = CVbsBase.SubStr(cEinheiten, i, CVbsBase.Len(cEinheit));
            }
            else
            {
                GetOenormEinheitRet = "Stk";
            }
            return GetOenormEinheitRet;
        }
        /// <summary>
        /// Prefix put before every element name by the DOMCreate helpers; attribute names added
        /// through DOMCreateAttribute do not get it.
        /// </summary>
        private string newElementPrefix { get; set; }

        /// <summary>
        /// Adds an empty child element whose name is the current prefix plus bsName, and returns it
        /// so that callers can nest further elements.
        /// </summary>
        private IsaXmlItem DOMCreateStructure(IsaXmlItem oParent, string bsName)
        {
            return oParent.AddStructure(this.newElementPrefix + bsName);
        }
        /// <summary>
        /// Like DOMCreateStructure, but also sets the element's text; callers pass "" for marker
        /// elements that have no content.
        /// </summary>
        private IsaXmlItem DOMCreateElement(IsaXmlItem oParent, string bsName, string bsValue)
        {
            IsaXmlItem newItem = oParent.AddStructure(this.newElementPrefix + bsName);
            newItem.Data = bsValue;
            return newItem;
        }
        /// <summary>
        /// Integer overload; the value is written with ToString.
        /// </summary>
        private IsaXmlItem DOMCreateElement(IsaXmlItem oParent, string bsName, int nValue)
        {
            IsaXmlItem newItem = oParent.AddStructure(this.newElementPrefix + bsName);
            newItem.Data = nValue.ToString();
            return newItem;
        }
        /// <summary>
        /// Formats with two decimals, then left-trims the padded result and replaces commas with
        /// dots, so a formatted "12,50" is written as "12.50".
        /// </summary>
        private IsaXmlItem DOMCreateElementD2(IsaXmlItem oParent, string bsName, double dValue)
        {
            string vbsValue = this.SYSTEM.FormatDouble(dValue, 18, 2);
            vbsValue = CVbsBase.Replace(CVbsBase.LTrim(vbsValue), ",", ".");
            return this.DOMCreateElement(oParent, bsName, vbsValue);
        }
        /// <summary>
        /// Same as DOMCreateElementD2 with three decimals, used for quantities.
        /// </summary>
        private IsaXmlItem DOMCreateElementD3(IsaXmlItem oParent, string bsName, double dValue)
        {
            string vbsValue = this.SYSTEM.FormatDouble(dValue, 18, 3);
            vbsValue = CVbsBase.Replace(CVbsBase.LTrim(vbsValue), ",", ".");
            return this.DOMCreateElement(oParent, bsName, vbsValue);
        }
        /// <summary>
        /// Returns the child found by FindItemName. When the lookup returns null and bAutoAppend is
        /// set, an empty element is created with the prefix and returned; otherwise null is
        /// returned.
        /// </summary>
        private IsaXmlItem DOMGetElementByName(IsaXmlItem oParent, string bsName, bool bAutoAppend)
        {
            IsaXmlItem oX = oParent.FindItemName(bsName);
            if (oX == null && bAutoAppend)
            {
                oX = this.DOMCreateElement(oParent, bsName, "");
            }
            return oX;
        }

        /// <summary>
        /// Passes the value to AddAttribute as given, so ints and strings both reach it unchanged
        /// and without the element prefix.
        /// </summary>
        private void DOMCreateAttribute(IsaXmlItem oParent, string bsName, object bsValue)
        {
            oParent.AddAttribute(bsName, bsValue);
        }

        /// <summary>
        /// Writes the first text line, cut at 60 characters, into a bsLine1 element. It then skips
        /// any CR and LF characters and adds the rest of the text as a "p" under the bsToEnd
        /// element, creating that element when it is absent. An empty name skips its part, and with
        /// bsLine1 empty the whole text goes to bsToEnd. Example: a single 75-character line puts
        /// characters 1-60 into the first element and 61-75 into the "p".
        /// </summary>
        private void WriteTextSplit60(IsaXmlItem oXml, craftsMgtTextML oText, string bsLine1, string bsToEnd)
        {
            string cText = "";
            string cLine = "";
            int iTextLen = 0;
            int iPos = 0;
            string cChr = "";
            bool bDoIt = false;

            cText = oText.Text;
            cLine = "";
            iTextLen = cText.Length;
            iPos = 1;
            bDoIt = true;
            if (bsLine1 != "")
            {
                // The scan stops at the first CR or LF or after 60 characters. iPos then points
                // past the break or at character 61, and the second part continues from there.
                while (bDoIt && iPos <= iTextLen && iPos <= 60)
                {
                    cChr = CVbsBase.SubStr(cText, iPos, 1);
                    switch (cChr)
                    {
                        case "\r":
                            bDoIt = false;
                            break;
                        case "\n":
                            bDoIt = false;
                            break;
                        default:
                            cLine = cLine + cChr;
                            break;
                    }
                    iPos = iPos + 1;
                }
                this.DOMCreateElement(oXml, bsLine1, cLine);
            }

            if (bsToEnd != "")
            {
                bDoIt = true;
                while (bDoIt && iPos <= iTextLen)
                {
                    switch (CVbsBase.SubStr(cText, iPos, 1))
                    {
                        case "\r":
                            iPos = iPos + 1;
                            break;
                        case "\n":
                            iPos = iPos + 1;
                            break;
                        default:
                            bDoIt = false;
                            break;
                    }
                }

                // The "p" element is added only when text remains after the skipped line breaks,
                // so a one-line text adds nothing under bsToEnd.
                if (iPos <= iTextLen)
                {
                    cLine = CVbsBase.SubStr(cText, iPos, iTextLen - iPos + 1);
                    this.DOMCreateElement(this.DOMGetElementByName(oXml, bsToEnd, true), "p", cLine);
                }
            }
        }
    }
}
