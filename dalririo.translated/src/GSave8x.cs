/*
 * Builds fixed-column measurement lines for a document (TmpBelMain) in the temporary table
 * tempRebLines. It also holds helpers for GAEB OZ templates, position numbering, export dispatch,
 * progress reporting and export file names. REB_Begin drives the line build: it clears the
 * document's temp rows, walks the position tree once to recover lines whose addresses are already
 * stored, adds header-level measurement texts, then walks the tree again to generate new lines.
 * Every row goes through REB_AppendTempLine, which rejects a line address that is already present.
 * The running address is kept in glob_REBAddr and advanced by REB_IncLineAddr, which uses
 * glob_REBLineDistance as set by DalriRioMain.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt.Database;
using saRecordLib;

using saXmlHtmlParser;

using saPdfLib;

namespace dalririo.translated
{
    using craftsBase;
    using craftsMgt;
    using craftsMgt.Database;
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients reach this
    /// object through IGSave8x. The fixed Guid keeps its class identity the same across
    /// registrations.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF8000042AD1")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GSave8x : CDalriRio, IGSave8x
    {
        public GSave8x(CVbsFormModule param_Form) : base(param_Form) { }


        /// <summary>
        /// Progress state for IncFortschritt: mCurrentCounter counts calls against mMaxCounter, and
        /// mPercent holds the last computed percentage. mMaxCounter must be above zero for any
        /// counting to happen.
        /// </summary>
        public int mPercent { get; set; }
        public int mCurrentCounter { get; set; }
        public int mMaxCounter { get; set; }
        /// <summary>
        /// Set from option 5035 in OnInit and can be overridden through SetUseEpAnteil.
        /// </summary>
        public bool m_UseEpAnteil { get; set; }
        public bool m_bAllePositionen { get; set; }
        /// <summary>
        /// Six-character address of the latest line handed out in the current build, such as
        /// "0013A2": four sheet digits, a letter and a digit. REB_Begin seeds it, and
        /// REB_MakeReference and REB_MakeAM12Lines move it on.
        /// </summary>
        public string glob_REBAddr { get; set; }
        /// <summary>
        /// Step added to the last address character for each following line, and also the digit
        /// that a fresh letter starts at.
        /// </summary>
        public int glob_REBLineDistance { get; set; }
        public override void DalriRioMain()
        {
            // With 2, the lines of one block go A2, A4, A6, A8, then B0 once the digit overflows.
            glob_REBLineDistance = 2;
        }

        private GSave8x ThisObject()
        {
            return this;
        }

        // -------------------------------
        // Returns the number of characters
        // in OZ out of total nDepth
        // -------------------------------
        public int GAEB_OzTokenLen(int nDeeptParam, object B)
        {
            // COM-facing wrapper; the cast throws InvalidCastException if B is some other type.
            return private_GAEB_OzTokenLen(nDeeptParam, (TmpBelMain)B);
        }

        /// <summary>
        /// Reads the document's GAEB OZ template and returns the width of level nDeeptParam (0 is
        /// the first level), or 0 when the template has no such level. Two template forms are
        /// handled. In the first, each run of a repeated character gives one level's width. In the
        /// second, a leading "#" is followed by one digit per level.
        /// </summary>
        private int private_GAEB_OzTokenLen(int nDeeptParam, TmpBelMain B)
        {
            var returnValue = 0;
            int iPos;
            int iCounter;
            string cToken;
            string cLast;
            string cOzTry;

            // Init Parameters
            iCounter = nDeeptParam;

            // Init GAEB-OZ
            cOzTry = CVbsBase.KeyStr(B.mVorlaufEx.m_GaebOz, 9) + " ";
            // The first character picks the template form. The space appended to the template ends
            // both scans.
            cToken = CVbsBase.Left(cOzTry, 1);

            switch (cToken)
            {
                // Example: template "1122333" at depth 1. The run "11" counts 2 and the depth
                // drops to 0; the run "22" then counts 2, which is returned. An empty template
                // starts with the appended space, so the outer loop never runs and 0 comes back.
                default:
                    // Normal GAEB-OZ - Loop until token doesn't close
                    iPos = 1;
                    cLast = cToken;
                    // Stops at the first run made of a space or a lower character, so levels past
                    // the end of the template yield 0.
                    while (StringCompare(cLast, " ") > 0)
                    {
                        iCounter = 0;
                        // Counts how often the current character repeats. cToken ends on the first
                        // different character, which begins the next run.
                        while (cLast == cToken)
                        {
                            iCounter = iCounter + 1;
                            iPos = iPos + 1;
                            cToken = CVbsBase.SubStr(cOzTry, iPos, 1);
                        }

                        if (nDeeptParam == 0)
                        {
                            returnValue = iCounter;
                            return returnValue;
                        }

                        nDeeptParam = nDeeptParam - 1;
                        cLast = cToken;
                    }

                    break;
                // Example: "#2231" at depth 2 passes the digits 2 and 2 and returns 3.
                case "#":
                    // Baudp
                    // Start at second character
                    iPos = 2;
                    cToken = CVbsBase.SubStr(cOzTry, iPos, 1);
                    // The scan continues while the character compares at least "1", so it ends at
                    // the appended space; a "0" digit also ends it.
                    while (StringCompare(cToken, "1") >= 0 && StringCompare(cToken, "9") <= 9)
                    {
                        if (nDeeptParam == 0)
                        {
                            returnValue = SYSTEM.CastLong(cToken);
                            return returnValue;
                        }

                        nDeeptParam = nDeeptParam - 1;
                        iPos = iPos + 1;
                        cToken = CVbsBase.SubStr(cOzTry, iPos, 1);
                    }

                    break;
            }


            return returnValue;
        }

        public string GAEB_OzToken(object oBeleg, string szSrc, int nDeeptParam)
        {
            return private_GAEB_OzToken((TmpBelMain)oBeleg, szSrc, nDeeptParam);
        }
        /// <summary>
        /// Returns the part of an OZ string at level nDeeptParam (0 is the first part), where parts
        /// are separated by ".", "/" or ",". The part is fitted to the width GAEB_OzTokenLen gives
        /// for that level: longer parts keep their left end, shorter ones get leading spaces.
        /// Example: "01.2.0030" at depth 1 with a template width of 3 gives "  2". If the template
        /// has no width for the level, the result is "".
        /// </summary>
        private string private_GAEB_OzToken(TmpBelMain oBeleg, string szSrc, int nDeeptParam)
        {
            string returnValue = "";
            int iTokenLen;
            int iPos;
            int iCounter;
            int iSrcLen;
            iTokenLen = 0;                            // Output length
            iSrcLen = CVbsBase.Len(szSrc);            // Length of source
            iPos = 1;                                 // Character pointer
            iCounter = nDeeptParam;                   // Token counter

            // Loop till BRACKET
            while (iCounter > 0)
            {
                // Loop till END OF OZTOKEN
                while (GAEB_EofOZToken(szSrc, iSrcLen, iPos) == false)
                {
                    // Moves to the next separator. When the source runs out, the position stays
                    // past the end, so a depth beyond the last separator yields an empty part,
                    // which is then padded with spaces.
                    iPos++;
                }   // of LOOP END OF TOKEN

                // Bracket
                if (iPos <= iSrcLen)
                {
                    // Steps over the separator itself so the next level starts on its first
                    // character.
                    iPos++;
                }

                iCounter--;
            }   // of LOOP till Brackets

            // Collects the selected part up to the next separator or the end of the source.
            while (GAEB_EofOZToken(szSrc, iSrcLen, iPos) == false)
            {
                // Sum length
                returnValue = returnValue + CVbsBase.SubStr(szSrc, iPos, 1);

                iPos++;
            }


            // Get designated length
            iTokenLen = GAEB_OzTokenLen(nDeeptParam, oBeleg);
            // A zero width means the template has no such level, and this overrides any text
            // collected.
            if (iTokenLen <= 0)
            {
                // Not defined within GAEB OZ
                return "";
            }   // Nothing to concatenate

            // Concatenate before
            while (CVbsBase.Len(returnValue) > iTokenLen)
            {
                // One pass is enough, because SubStr cuts to exactly iTokenLen characters.
                returnValue = CVbsBase.SubStr(returnValue, 1, iTokenLen);
            }

            // Concatenate after
            while (CVbsBase.Len(returnValue) < iTokenLen)
            {
                // Right-aligns the part; for example, "7" at width 3 becomes "  7".
                returnValue = " " + returnValue;
            }

            return returnValue;
        }

        /// <summary>
        /// True when nPos is past the source length or points at one of the OZ separators ".", "/"
        /// or ",".
        /// </summary>
        private bool GAEB_EofOZToken(string szSrc, int nLen, int nPos)
        {
            bool returnValue = false;
            if (nLen < nPos)
            {
                // END OF
                returnValue = true;
            }
            else
            {
                switch (CVbsBase.SubStr(szSrc, nPos, 1))
                {
                    case ".":
                    case "/":
                    case ",":
                        // Source BAUDP: ..../TITEL/LOSTxx:
                        returnValue = true;
                        break;
                    default:
                        returnValue = false;
                        break;
                }
            }
            return returnValue;
        }

        public string REB_AskNextPageNo(object oBeleg)
        {
            return private_REB_AskNextPageNo((ITmpBelMain)oBeleg);
        }

        /// <summary>
        /// Proposes the next sheet number and lets the user confirm or change it, then returns an
        /// address just before that sheet. The proposal is one more than the largest number found
        /// in the first four characters of m_REBSumme, checked on the last per-position record and
        /// the last header record of the document under index 4. It is never below 1. Empty input
        /// or input below the proposal shows a message and returns "".
        /// </summary>
        private string private_REB_AskNextPageNo(ITmpBelMain oBeleg)
        {
            string returnValue = "";
            IBelMassRef recMR;
            IBelMassPosRef recMRP;
            int nDefault;
            int nVal;
            int iValue;
            string cNr;
            recMR = Create_BelMassRef();
            recMRP = Create_BelMassPosRef();
            nDefault = 1;
            recMRP.CurrentKey = 4;
            // Only the last record for the document under index 4 is read. Its first four
            // characters are taken as the sheet number.
            recMRP.FindLast(oBeleg.mBelegKey, 18);
            if (recMRP.m_REBSumme != "")
            {
                // The four padding spaces let SubStr take four characters even from a shorter
                // value.
                nVal = SYSTEM.CastLong(CVbsBase.SubStr(recMRP.m_REBSumme + "    ", 1, 4));
                if (nVal >= nDefault)
                {
                    nDefault = nVal + 1;
                }
            }
            recMR.CurrentKey = 4;
            recMR.FindLast(oBeleg.mBelegKey, 18);
            if (recMR.m_REBSumme != "")
            {
                nVal = SYSTEM.CastLong(CVbsBase.SubStr(recMR.m_REBSumme + "    ", 1, 4));
                if (nVal >= nDefault)
                {
                    nDefault = nVal + 1;
                }
            }
            iValue = nDefault;
            // The user may edit the proposal, up to four characters; the input is right-trimmed
            // and read as a number.
            cNr = CVbsBase.RTrim(TextInput("nächste automatische Blattnummer", CVbsBase.CStr(iValue), 4));
            iValue = SYSTEM.CastLong(cNr);
            if (cNr == "" || iValue < nDefault)
            {
                Confirm2("", "ungültige Blattnummer", "Die Blattnummer muss größer oder gleich " + CVbsBase.CStr(nDefault) + " sein.");
                return returnValue;
            }
            // The returned address points at the end of the sheet before the chosen one. Example:
            // chosen sheet 13 gives "0012Z9". With a distance of 2, REB_IncLineAddr(…, true)
            // carries from Z into the sheet digits and yields "0013A2", the first line of sheet
            // 13.
            cNr = CVbsBase.LTrim(SYSTEM.FormatLong(iValue - 1, 4));
            // Right("000" + …, 4) zero-pads to four digits, turning "12" into "0012".
            cNr = CVbsBase.Right("000" + cNr, 4) + "Z9";
            return cNr;
        }

        /// <summary>
        /// Fixes c to exactly n characters: shorter text gets trailing spaces, longer text keeps
        /// its first n characters. For example, REB_Str("AB", 4) is "AB  ".
        /// </summary>
        public string REB_Str(string c, int n)
        {
            string returnValue = "";
            int lenc;
            lenc = CVbsBase.Len(c);
            if (lenc < n)
            {
                returnValue = c + Space(n - lenc);
            }
            else
            {
                returnValue = CVbsBase.SubStr(c, 1, n);
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the address that follows bsIn. With bNewLetter, the letter at position 5 rises
        /// by one and the last character is replaced by glob_REBLineDistance, which starts a new
        /// block. Otherwise glob_REBLineDistance is added to the digit at position 6. Overflow
        /// carries leftwards: digits wrap from 9 to 0 and letters from Z to A, so a carry can reach
        /// the four sheet digits. Example with a distance of 2: "0013A8" gives "0013B0".
        /// </summary>
        private string REB_IncLineAddr(string bsIn, bool bNewLetter)
        {
            int i;
            int iTo;
            string cAdr;
            string cOne;
            string a;
            string e;
            if (bNewLetter)
            {
                // Starting at position 5 drops the old sixth character, because cAdr already holds
                // its replacement.
                iTo = 5;
                i = 1;
                cAdr = CVbsBase.CStr(glob_REBLineDistance);
            }
            else
            {
                iTo = 6;
                i = glob_REBLineDistance;
                cAdr = "";
            }

            // of IF
            do
            {
                // Each pass handles one character, moving from right to left; i holds the amount
                // still to add.
                cOne = CVbsBase.SubStr(bsIn, iTo, 1);
                if (StringCompare(cOne, "0") >= 0 && StringCompare(cOne, "9") <= 0)
                {
                    a = "0";
                    e = "9";
                }
                else if (StringCompare(cOne, "A") >= 0 && StringCompare(cOne, "Z") <= 0)
                {
                    a = "A";
                    e = "Z";
                }
                else
                {
                    // A character outside 0–9 and A–Z, such as a space, is treated as "0".
                    cOne = "0";
                    a = "0";
                    e = "9";
                }

                // Only the first pass adds the full step; later passes add at most a carry of 1.
                cOne = CVbsBase.CHR(CVbsBase.ASC(cOne) + i);
                i = 0;
                if (CVbsBase.ASC(cOne) > CVbsBase.ASC(e))
                {
                    // One past e wraps to a, so "9"+1 gives "0" and "Z"+1 gives "A", and a carry
                    // of 1 moves to the next position left.
                    cOne = CVbsBase.CHR(CVbsBase.ASC(a) + CVbsBase.ASC(cOne) - CVbsBase.ASC(e) - 1);
                    i = 1;
                }

                // Prepending builds the new address from right to left.
                cAdr = cOne + cAdr;
                iTo = iTo - 1;
            } while (iTo > 0);
            return cAdr;
        }

        public bool REB_Begin(object oBeleg, string cAddress, bool bUseBlattNr)
        {
            return private_REB_Begin((TmpBelMain)oBeleg, cAddress, bUseBlattNr);
        }

        /// <summary>
        /// Rebuilds all temp lines for the document starting after cAddress and returns false as
        /// soon as a step fails. Nothing here removes rows appended before such a failure.
        /// </summary>
        private bool private_REB_Begin(TmpBelMain oBeleg, string cAddress, bool bUseBlattNr)
        {
            ItempRebLines recT;
            recT = REB_tempRecord();
            recT.CurrentKey = 0;
            // Deletes the document's rows one at a time, repeating the lookup until none is left.
            while (recT.FindFirst(oBeleg.mBelegKey, 18))
            {
                recT.Delete();
            }

            glob_REBAddr = cAddress;
            // The order matters. Stored addresses are recovered first and header lines added
            // second, so those rows exist before new addresses are chosen. The duplicate check in
            // REB_AppendTempLine, the header lookup in REB_MakeTempLines and the sheet search in
            // REB_NaechsteBlattAdresse then all see them.
            if (REB_DoPosChilds(oBeleg, oBeleg.GetRootPos(), true, false, false) == false)
            {
                return false;
            }

            // vorhandene Hilfswerte
            if (REB_DoHilfsWerte(oBeleg) == false)
            {
                return false;
            }

            // neue Hilfsmittel-Werte
            if (REB_DoPosChilds(oBeleg, oBeleg.GetRootPos(), false, true, bUseBlattNr) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes lines for document-level measurement records that have a stored start address but
        /// whose lines the first pass did not produce. The root position serves as the owning
        /// position, and the lines are marked as exported.
        /// </summary>
        private bool REB_DoHilfsWerte(TmpBelMain oBeleg)
        {
            ItempRebLines recT;
            IBelPos recRoot;
            IBelMassRef recMR;
            recT = REB_tempRecord();
            // The root record gets the document's project, type and number and an empty ref key
            // before it is passed on as the position for these lines.
            recRoot = oBeleg.GetRootPos();
            recRoot.SeekTo(0);
            recRoot.o_PrjNr = oBeleg.mVorlauf.m_PRJNR;
            recRoot.o_BelArt = oBeleg.mVorlauf.m_BELEGART;
            recRoot.o_BelNr = oBeleg.mVorlauf.m_BELEGNR;
            recRoot.o_RefKey = "";
            recMR = Create_BelMassRef();
            // Index 4 is tried first, searching from the document key padded with six spaces. If
            // nothing is found, the scan falls back to index 0, starting at the first record of
            // the document.
            recMR.CurrentKey = 4;
            // first seek the blatt number sorting index
            if (recMR.FindLast(oBeleg.mBelegKey + Space(6), 24) == false)
            {
                // no sheet numbers at all. Seek by belegkey
                recMR.CurrentKey = 0;
                recMR.FindFirst(oBeleg.mBelegKey, 18);
            }

            // The scan moves forward and stops at the end of the table or at the first record from
            // another document.
            while (recMR.Recno != 0 && recMR.m_PrjNr == oBeleg.mVorlauf.m_PRJNR && recMR.m_BelArt == oBeleg.mVorlauf.m_BELEGART && recMR.m_BelNr == oBeleg.mVorlauf.m_BELEGNR)
            {
                if (recMR.m_REBStart != "")
                {
                    recT.CurrentKey = 0;
                    // A temp row already at the stored start address means the first pass wrote
                    // this block, so the block is skipped.
                    if (recT.FindFirst(oBeleg.mBelegKey + CVbsBase.KeyStr(recMR.m_REBStart, 6), 24) == false)
                    {
                        if (REB_MakeAM12Lines(true, oBeleg, recRoot, "", recMR, false) == false)
                        {
                            return false;
                        }
                    }
                }

                recMR.GoNext();
            }
            return true;
        }

        /// <summary>
        /// Handles one position. For each per-position measurement record (recMR13), it loads the
        /// header record (recMR12) that the record refers to. It then either writes a reference to
        /// that header's sum line or writes the header's own lines under this position. bExisting
        /// handles records whose m_REBSumme already holds an address; bGenerateNew handles those
        /// without one.
        /// </summary>
        private bool REB_MakeTempLines(TmpBelMain oBeleg, IBelPos recPos, bool bExisting, bool bGenerateNew, bool bUseBlattNr)
        {
            ItempRebLines recRebTmp;
            IBelMassRef recMR12;
            IBelMassPosRef recMR13;
            string cValue;
            recRebTmp = REB_tempRecord();
            recMR12 = Create_BelMassRef();
            recMR13 = Create_BelMassPosRef();
            recMR13.CurrentKey = 2;
            // Index 2, searched with the document key plus the position ref key, reaches this
            // position's records; the loop stops at the first record of another position.
            recMR13.FindFirst(oBeleg.mBelegKey + CVbsBase.KeyStr(recPos.m_RefKey, 6), 24);
            while (recMR13.Recno != 0 && recMR13.m_PrjNr == recPos.m_PrjNr && recMR13.m_BelArt == recPos.m_BelArt && recMR13.m_BelNr == recPos.m_BelNr && recMR13.m_PosRefKey == recPos.m_RefKey)
            {
                recMR12.CurrentKey = 0;
                if (recMR12.FindFirst(oBeleg.mBelegKey + CVbsBase.KeyStr(recMR13.m_AmRefKey, 6), 24))
                {
                    cValue = recMR12.m_REBSumme;
                    // cValue is the address a reference should point at: the header's stored sum
                    // address, or else the last temp row already written for that header.
                    if (cValue == "")
                    {
                        recRebTmp.CurrentKey = 1;
                        // Because of this lookup, a header's lines appear only once per build. The
                        // first position writes them, and later positions find the row and write a
                        // reference instead.
                        if (recRebTmp.FindLast(oBeleg.mBelegKey + CVbsBase.KeyStr(recMR12.m_AmRefKey, 6), 24))
                        {
                            cValue = recRebTmp.m_REBLine;
                        }
                    }

                    // generate new reb-lines
                    if (recMR13.m_REBSumme == "" & bGenerateNew)
                    {
                        // For a new record, a known target produces a reference line; otherwise
                        // the header's lines are written here at a fresh address.
                        if (cValue != "")
                        {
                            if (REB_MakeReference(false, oBeleg, recPos, recMR13.m_LfdNr, recMR13.m_REBSumme, cValue) == false)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (REB_MakeAM12Lines(false, oBeleg, recPos, recMR13.m_LfdNr, recMR12, bUseBlattNr) == false)
                            {
                                return false;
                            }
                        }
                    }

                    // recover existing reb-lines
                    if (recMR13.m_REBSumme != "" & bExisting)
                    {
                        // For a stored record, an address that differs from the header's was a
                        // reference and is rebuilt as one. An equal address held the header's own
                        // lines, which are rebuilt in full. Both are marked exported.
                        if (cValue != recMR13.m_REBSumme)
                        {
                            if (REB_MakeReference(true, oBeleg, recPos, recMR13.m_LfdNr, recMR13.m_REBSumme, cValue) == false)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            if (REB_MakeAM12Lines(true, oBeleg, recPos, recMR13.m_LfdNr, recMR12, false) == false)
                            {
                                return false;
                            }
                        }
                    }
                }
                recMR13.GoNext();
            }
            return true;
        }

        /// <summary>
        /// Writes one line that refers to the line at AM12_REBSumme, putting "&lt;address&gt;=" in
        /// the mass field. The line goes at the stored address AM13_REBSumme, or at a new block
        /// after glob_REBAddr when that is empty.
        /// </summary>
        private bool REB_MakeReference(bool bExported, TmpBelMain oBeleg, IBelPos recPos, string AM13_LfdNr, string AM13_REBSumme, string AM12_REBSumme)
        {
            ItempRebLines recT;
            string cLineId;
            string cLine;
            recT = REB_tempRecord();
            cLineId = AM13_REBSumme;
            if (cLineId == "")
            {

                // The new address also becomes the running address, so later blocks start after
                // it.
                glob_REBAddr = REB_IncLineAddr(glob_REBAddr, true);
                cLineId = glob_REBAddr;
            }

            cLine = REB_MassLine(REB_LineStart(oBeleg, recPos), "", AM12_REBSumme + "=", cLineId);
            recT.o_PrjNr = recPos.m_PrjNr;
            recT.o_BelArt = recPos.m_BelArt;
            recT.o_BelNr = recPos.m_BelNr;
            recT.o_REBLine = cLineId;
            recT.o_AmRefKey = "";
            recT.o_PosRefNr = AM13_LfdNr;
            recT.o_PosRefKey = recPos.m_RefKey;
            recT.o_REBLineRef = AM12_REBSumme;
            recT.o_Exported = bExported;
            recT.o_IsComment = false;
            recT.o_LineData = cLine;
            return REB_AppendTempLine(recT);
        }

        /// <summary>
        /// Writes the lines of a header measurement text under recPos. The start address is the
        /// header's stored m_REBStart. Failing that, with bUseBlattNr and a non-zero sheet, it is
        /// the next address on that sheet; otherwise it is a new block after glob_REBAddr. Comment
        /// lines become "*" lines, and mass lines lose their label and are split once at an
        /// operator when too long. The last line is flagged "Z". Returns false when no address can
        /// be found or a line address is already taken.
        /// </summary>
        private bool REB_MakeAM12Lines(bool bExported, TmpBelMain oBeleg, IBelPos recPos, string AM13_LfdNr, IBelMassRef recAM12, bool bUseBlattNr)
        {
            string cREBAddress;
            bool bNewBlatt;
            craftsMgtTextML recText;
            int iLines;
            int i;
            int l;
            int n;
            string cComment;
            string cMass;
            string cMass2;
            string cKZ;
            bool bMass;
            recText = Create_TextML();
            if (recAM12.m_REBStart != "")
            {
                cREBAddress = recAM12.m_REBStart;
                bNewBlatt = false;
            }
            else if (bUseBlattNr && SYSTEM.CastLong(recAM12.m_Blatt) != 0)
            {
                // An empty result means REB_NaechsteBlattAdresse has already reported a conflict
                // or overflow, so the build stops.
                cREBAddress = REB_NaechsteBlattAdresse(oBeleg, recAM12.m_Blatt, CVbsBase.UCase(recAM12.m_Spalte));
                bNewBlatt = false;
                if (cREBAddress == "")
                {
                    return false;
                }
            }
            else
            {
                // Only this case is a new block, and only then does glob_REBAddr follow each
                // written line.
                cREBAddress = REB_IncLineAddr(glob_REBAddr, true);
                bNewBlatt = true;
            }

            bMass = false;
            REB_LoadMasskettenText(recAM12, recText);
            iLines = recText.LineCount;
            // loop MassLines ###########################
            for (i = 1; i <= iLines; i++)
            {
                // init loop
                cComment = "";
                // recText lines are zero-based, while i counts from 1.
                cMass = CVbsBase.RTrim(recText.Line(i - 1));
                l = CVbsBase.Len(cMass);
                if (l > 0)
                {
                    // A comment line starts with "#" or a double quote; that character and the
                    // leading spaces after it are dropped.
                    if (REB_IsCommentLine(cMass))
                    {
                        // COMMENT-LINE ###########################
                        cMass = CVbsBase.LTrim(CVbsBase.Right(cMass, l - 1));
                        // Keeping glob_REBAddr on the latest line makes the next new block start
                        // after this one.
                        if (bNewBlatt) { glob_REBAddr = cREBAddress; }
                        if (REB_AppendCommentLine(bExported, oBeleg, recPos, AM13_LfdNr, recAM12.m_AmRefKey, cMass, cREBAddress) == false)
                        {
                            return false;
                        }

                        cREBAddress = REB_IncLineAddr(cREBAddress, false);

                        // append generated sum-line
                        if (i == iLines & bMass)
                        {
                            // A comment that closes a text containing mass lines gets an extra
                            // "Summe" line with "0=", flagged "Z", so the block still ends with a
                            // sum line.
                            cComment = "Summe";
                            cMass = "0=";
                            if (bNewBlatt) { glob_REBAddr = cREBAddress; }
                            if (REB_AppendMassLine(bExported, oBeleg, recPos, AM13_LfdNr, recAM12.m_AmRefKey, "Z", cComment, cMass, cREBAddress) == false)
                            {
                                return false;
                            }

                            cREBAddress = REB_IncLineAddr(cREBAddress, false);
                        }
                    }
                    else
                    {
                        // MASS-LINE ###########################
                        bMass = true;
                        // Quoted text is removed first, so a colon or operator inside quotes is
                        // ignored below.
                        cMass = REB_GetBaseMass(cMass);
                        l = CVbsBase.Len(cMass);
                        for (n = 1; n <= l; n++)
                        {
                            // ****************************
                            if (CVbsBase.SubStr(cMass, n, 1) == ":")
                            {
                                // Everything up to and including the first ":" is the label. For
                                // example, "Wand: 2*3" gives the label "Wand:" and the mass "
                                // 2*3". Setting n past l ends the scan.
                                cComment = CVbsBase.Left(cMass, n);
                                if (n < l)
                                {
                                    cMass = CVbsBase.Right(cMass, l - n);
                                }
                                else
                                {
                                    cMass = "";
                                }

                                n = l + 1;
                            }
                        }

                        // Spaces are removed so that only the expression counts toward the
                        // 38-character field.
                        cMass = CVbsBase.Replace(cMass, " ", "");
                        if (CVbsBase.Len(cMass) > 38)
                        {
                            // Looks from position 39 back to 11 for the rightmost operator or
                            // bracket. The text before it becomes its own line, and the operator
                            // starts the remainder. Example: a 45-character expression with "+" at
                            // position 30 writes characters 1 to 29, then continues with the 16
                            // characters from "+" on.
                            for (n = 39; n > 10; n--) // of FOR
                            {
                                cMass2 = CVbsBase.SubStr(cMass, n, 1);
                                switch (cMass2)
                                {
                                    case "+":
                                    case "-":
                                    case "/":
                                    case "*":
                                    case "(":
                                    case ")":
                                        if (bNewBlatt) { glob_REBAddr = cREBAddress; }
                                        cMass2 = CVbsBase.Left(cMass, n - 1);
                                        if (REB_AppendMassLine(bExported, oBeleg, recPos, AM13_LfdNr, recAM12.m_AmRefKey, " ", cComment, cMass2, cREBAddress) == false)
                                        {
                                            return false;
                                        }

                                        cREBAddress = REB_IncLineAddr(cREBAddress, false);
                                        cComment = "";

                                        cMass = CVbsBase.Right(cMass, CVbsBase.Len(cMass) - (n - 1));
                                        // With n set to 0, the decrement ends the loop, so a mass
                                        // line is split at most once. Any remainder longer than 38
                                        // characters is cut by REB_Str.
                                        n = 0;
                                        break;
                                }
                            }
                        }


                        // Only the last text line carries "Z"; earlier mass lines get a space in
                        // the flag column.
                        cKZ = IIF(i < iLines, " ", "Z");
                        if (bNewBlatt) { glob_REBAddr = cREBAddress; }
                        if (REB_AppendMassLine(bExported, oBeleg, recPos, AM13_LfdNr, recAM12.m_AmRefKey, cKZ, cComment, cMass, cREBAddress) == false)
                        {
                            return false;
                        }

                        cREBAddress = REB_IncLineAddr(cREBAddress, false);
                    }  // of IF comment or math
                }  // of IF len > 0
            }

            return true;
        }

        /// <summary>
        /// Builds an 80-character mass line: 12 characters of position prefix, a 1-character flag,
        /// a 9-character label, 7 spaces, "91" and a 38-character expression. These add up to 69,
        /// so the address starts at column 70. The row also records the owning position, the header
        /// ref key and the exported flag.
        /// </summary>
        private bool REB_AppendMassLine(bool bExported, TmpBelMain oBeleg, IBelPos recPos, string AM13_LfdNr, string AM12_RefKey, string cKz, string cComment, string cMass, string cRebLine)
        {
            ItempRebLines recT;
            string cLine;
            recT = REB_tempRecord();
            cLine = REB_Str(REB_LineStart(oBeleg, recPos), 12) + REB_Str(cKz, 1);
            cLine = cLine + REB_Str(cComment, 9) + Space(7);
            cLine = cLine + "91" + REB_Str(cMass, 38) + cRebLine;
            recT.o_PrjNr = recPos.m_PrjNr;
            recT.o_BelArt = recPos.m_BelArt;
            recT.o_BelNr = recPos.m_BelNr;
            recT.o_REBLine = cRebLine;
            recT.o_AmRefKey = AM12_RefKey;
            recT.o_PosRefNr = AM13_LfdNr;
            recT.o_PosRefKey = recPos.m_RefKey;
            recT.o_REBLineRef = "";
            recT.o_Exported = bExported;
            recT.o_IsComment = false;
            recT.o_LineData = REB_Str(cLine, 80);
            return REB_AppendTempLine(recT);
        }

        /// <summary>
        /// Builds a comment line: 12 characters of position prefix, "*" and 56 characters of text.
        /// The address starts at column 70, as on mass lines, and o_IsComment marks the row.
        /// </summary>
        private bool REB_AppendCommentLine(bool bExported, TmpBelMain oBeleg, IBelPos recPos, string AM13_LfdNr, string AM12_RefKey, string cComment, string cRebLine)
        {
            ItempRebLines recT;
            string cLine;
            recT = REB_tempRecord();
            cLine = REB_Str(REB_LineStart(oBeleg, recPos), 12) + "*" + REB_Str(cComment, 56) + cRebLine;
            recT.o_PrjNr = recPos.m_PrjNr;
            recT.o_BelArt = recPos.m_BelArt;
            recT.o_BelNr = recPos.m_BelNr;
            recT.o_REBLine = cRebLine;
            recT.o_AmRefKey = AM12_RefKey;
            recT.o_PosRefNr = AM13_LfdNr;
            recT.o_PosRefKey = recPos.m_RefKey;
            recT.o_REBLineRef = "";
            recT.o_Exported = bExported;
            recT.o_IsComment = true;
            recT.o_LineData = REB_Str(cLine, 80);
            return REB_AppendTempLine(recT);
        }

        /// <summary>
        /// Fills oText with the header's measurement text, loaded as text type 9 for its ref key,
        /// with each line trimmed and blank lines dropped. A header without text gets a single line
        /// of its m_Wert with three decimals followed by "=", so it still yields one mass line.
        /// </summary>
        private void REB_LoadMasskettenText(IBelMassRef recAM12, craftsMgtTextML oText)
        {
            int i;
            int iLines;
            string cText;

            craftsMgtTextML oTemp = Create_TextML();
            oTemp.Text = BSH.LoadBelegText(9, recAM12.m_PrjNr, recAM12.m_BelArt, recAM12.m_BelNr, recAM12.m_AmRefKey);
            oText.Text = "";

            iLines = oTemp.LineCount;
            for (i = 1; i <= iLines; i++)
            {
                cText = CVbsBase.LTrim(CVbsBase.RTrim(oTemp.Line(i - 1)));
                if (cText != "")
                {
                    oText.AppendLine(cText);
                }
            }

            if (oText.Text == "")
            {
                oText.Text = CVbsBase.LTrim(SYSTEM.FormatDouble(recAM12.m_Wert, 12, 3)) + "=";
            }
        }

        private string REB_NaechsteBlattAdresse(TmpBelMain oBeleg, string pBlatt, string pSpalte)
        {
            string returnValue = "";
            ItempRebLines recT;
            string bsBlatt = "";
            recT = REB_tempRecord();
            // Normalises the sheet to four digits; for example, "7" becomes "0007".
            bsBlatt = CVbsBase.CStr(SYSTEM.CastLong(pBlatt));
            while (CVbsBase.Len(bsBlatt) < 4)
            {
                bsBlatt = "0" + bsBlatt;
            }
            if (CVbsBase.Len(pSpalte) > 0 && StringCompare(CVbsBase.Left(pSpalte, 1), "A") >= 0 && StringCompare(CVbsBase.Left(pSpalte, 1), "Z") <= 0)
            {
                if (CVbsBase.Len(pSpalte) > 1 && StringCompare(CVbsBase.SubStr(pSpalte, 2, 1), "0") >= 0 && StringCompare(CVbsBase.SubStr(pSpalte, 2, 1), "9") <= 0)
                {
                    recT.CurrentKey = 0;
                    if (recT.FindLast(oBeleg.mBelegKey + bsBlatt + pSpalte, 24))
                    {
                        returnValue = "";
                        Confirm("", "Konflikt bei Blattadresse " + CVbsBase.Left(bsBlatt + pSpalte, 6));
                    }
                    else
                    {
                        returnValue = CVbsBase.Left(bsBlatt + pSpalte, 6);
                    }
                }
                else
                {
                    recT.CurrentKey = 0;
                    if (recT.FindLast(oBeleg.mBelegKey + bsBlatt + pSpalte + "2", 24))
                    {
                        returnValue = "";
                        Confirm("", "Konflikt bei Blattadresse " + CVbsBase.Left(bsBlatt + pSpalte + "2", 6));
                    }
                    else
                    {
                        returnValue = CVbsBase.Left(bsBlatt + pSpalte + "2", 6);
                    }
                }

                return returnValue;
            }

            recT.CurrentKey = 0;
            // The key length of 22 instead of 24 limits the match to the document and the four
            // sheet digits.
            if (!recT.FindLast(oBeleg.mBelegKey + bsBlatt, 22))
            {
                return bsBlatt + "A2";
            }

            // Takes a new letter after the sheet's last row; if that row is in column Z, the carry
            // changes the sheet digits.
            bsBlatt = this.REB_IncLineAddr(recT.m_REBLine, true);
            // Example: last row "0007Z6" gives "0008A2". Because 8 differs from 7, an overflow is
            // reported and "" is returned.
            if (SYSTEM.CastLong(CVbsBase.Left(bsBlatt, 4)) == SYSTEM.CastLong(pBlatt))
            {
                return bsBlatt;
            }
            else
            {
                returnValue = "";
                Confirm("", "Überlauf auf Blatt " + CVbsBase.CStr(pBlatt));
            }

            return returnValue;
        }

        /// <summary>
        /// Inserts rec unless a row with the same project, type, number and line address exists. In
        /// that case the line text is shown with a conflict message and false is returned. The key
        /// widths 8+2+8+6 sum to the 24 passed to the search, and 8+2+8 equals the 18 used for
        /// document-only lookups.
        /// </summary>
        private bool REB_AppendTempLine(ItempRebLines rec)
        {
            bool returnValue = false;
            string cKey;
            ItempRebLines recCheck;
            // The search runs on a separate instance, not on rec, whose fields hold the line
            // waiting to be inserted.
            recCheck = rec.CreateNewInstance();
            recCheck.CurrentKey = 0;
            cKey = CVbsBase.KeyStr(rec.m_PrjNr, 8) + CVbsBase.KeyStr(rec.m_BelArt, 2) + CVbsBase.KeyStr(rec.m_BelNr, 8) + CVbsBase.KeyStr(rec.m_REBLine, 6);
            if (recCheck.FindFirst(cKey, 24))
            {
                Confirm2("", "Konflikt in einer REB-Blattadresse", rec.m_LineData);
                returnValue = false;
            }
            else
            {
                rec.Insert();
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Prefix of every line: "11", the position's OZ in 9 characters and a space.
        /// </summary>
        private string REB_LineStart(TmpBelMain oBeleg, IBelPos recPos)
        {
            return "11" + CVbsBase.KeyStr(oBeleg.CalcGaebOzR(recPos), 9) + " ";
        }

        private string REB_MassLine(string cLine, string cComm, string cMass, string cNr)
        {
            string cOut;
            // The widths 13+9+7+2 put "91" in the same columns as in REB_AppendMassLine, whose
            // 12-character prefix plus 1-character flag also fill 13 columns.
            cOut = REB_Str(cLine, 13) + REB_Str(cComm, 9) + Space(7) + "91" + cMass;
            return REB_Line(cOut, cNr);
        }

        /// <summary>
        /// Takes the first 69 columns, then the address padded to 11, giving 80 characters.
        /// </summary>
        private string REB_Line(string cLine, string cNr)
        {
            return REB_Str(cLine, 69) + REB_Str(cNr, 11);
        }

        /// <summary>
        /// On first use, opens the temporary table from tempRebLines.STR in the directory given by
        /// BSH.Main.GetFoxPath() under the alias tempRebLines. Each call returns a new record
        /// wrapper, or null if the table still cannot be found.
        /// </summary>
        public ItempRebLines REB_tempRecord()
        {
            if (BSH.TestTable("tempRebLines") == false)
            {
                BSH.ChangeTableAlias(BSH.OpenTempTable(BSH.Main.GetFoxPath() + "tempRebLines.STR"), "tempRebLines");
            }

            if (BSH.TestTable("tempRebLines"))
            {
                return new CtempRebLines(BSH.CreateRecord("tempRebLines"));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Checks only the first character; an empty string gives false.
        /// </summary>
        private bool REB_IsCommentLine(string cMassParam)
        {
            bool returnValue = false;
            switch (CVbsBase.SubStr(cMassParam, 1, 1))
            {
                case "#":
                    returnValue = true;
                    break;
                case "\"":
                    returnValue = true;
                    break;
                default:
                    returnValue = false;
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// Drops every double-quoted section together with its quotes; for example, 2*"Tür"3
        /// becomes 2*3. An unclosed quote drops the rest of the text.
        /// </summary>
        private string REB_GetBaseMass(string cMass)
        {
            int i;
            int iLen;
            string c;
            string cOut;
            bool bString;
            bString = false;
            iLen = CVbsBase.Len(cMass);
            i = 1;
            cOut = "";

            // Seek true rest
            for (i = 1; i <= iLen; i++)
            {
                c = CVbsBase.SubStr(cMass, i, 1);
                switch (c)
                {
                    default:
                        if (bString == false) { cOut = cOut + c; }
                        break;
                    case "\"":
                        // Each quote toggles between copying and skipping.
                        if (bString) { bString = false; } else { bString = true; }
                        break;
                }   // of SWITCH
            }

            return cOut;
        }


        /// <summary>
        /// Reads option 5035 into m_UseEpAnteil and turns m_bAllePositionen on.
        /// </summary>
        public override void OnInit()
        {
            m_UseEpAnteil = BSH.GetFs99OptLong(5035) != 0;
            m_bAllePositionen = true;
        }

        public override void OnDestroy()
        {
        }

        public void SetUseEpAnteil(bool b)
        {
            m_UseEpAnteil = b;
        }

        /// <summary>
        /// Counts one step and updates BSH.BreakPercent. With mMaxCounter at 0 or below nothing
        /// happens, which also avoids a division by zero, and calls after 100 is reached are
        /// ignored. Example: with mMaxCounter at 8, the fourth call gives 50.
        /// </summary>
        public void IncFortschritt()
        {
            if (mPercent < 100 && mMaxCounter > 0)
            {
                mCurrentCounter = mCurrentCounter + 1;
                mPercent = SYSTEM.CastLong(100.0 * mCurrentCounter / mMaxCounter);
                BSH.BreakPercent = mPercent;
                BSH.Main.MsgYield();
            }
        }

        public bool DoExportEx(object oBeleg, object oFORM, int nDP, bool fAll)
        {
            return private_DoExportEx((TmpBelMain)oBeleg, (ICraftsForm)oFORM, nDP, fAll);
        }
        /// <summary>
        /// Starts a "GAEB Export" protocol and picks an exporter by nDP. Codes 11 and 31 have
        /// dedicated classes; 80–88 use GaebExportXml with bUseDataTech false, and 89, 890 and 892
        /// use it with bUseDataTech true. Any other code, or an XML export that returns false,
        /// shows the message that GAEB2000 direct export is no longer supported and returns false.
        /// </summary>
        private bool private_DoExportEx(TmpBelMain oBeleg, ICraftsForm oFORM, int nDP, bool fAll)
        {
            bool returnValue = false;
            bool bGaebSupported;
            bool bUseDataTech;
            BSH.Main.ProtokollNew("GAEB Export");
            if (nDP == 11)
            {
                returnValue = new GSave8x_classes.LocExportREB(this).DoExport(oBeleg, oFORM);
                return returnValue;
            }

            if (nDP == 31)
            {
                returnValue = new GSave8x_classes.LocExportDP31(this).DoExport(oBeleg, oFORM);
                return returnValue;
            }

            if (nDP == 892 || nDP == 890)
            {
                bGaebSupported = true;
                bUseDataTech = true;
            }
            else if (nDP == 89)
            {
                bGaebSupported = true;
                bUseDataTech = true;
            }
            else if (nDP >= 80 && nDP <= 88)
            {
                bGaebSupported = true;
                bUseDataTech = false;
            }
            else
            {
                bGaebSupported = false;
                bUseDataTech = false;
            }

            if (bGaebSupported && new GaebExportXml(FormModule).DoExport(oBeleg, oFORM, nDP, fAll, bUseDataTech))
            {
                returnValue = true;
                return returnValue;
            }

            Confirm("", "Der Direktexport im Format GAEB2000 wird nicht mehr unterstützt.");

            return returnValue;
        }



        public void NumeriereLV(object oBeleg)
        {
            private_NumeriereLV((TmpBelMain)oBeleg);
        }

        /// <summary>
        /// Recomputes the stored OZ (o_GAEBxOZ) of the numbered entries below the LV root and
        /// clears it on other entries. Each change is saved with o_Saved set to false.
        /// </summary>
        private void private_NumeriereLV(TmpBelMain oBeleg)
        {
            IBelPos recParent;
            recParent = oBeleg.LVRoot();
            NumeriereEbene(oBeleg, recParent);
        }

        /// <summary>
        /// Walks the children of rParent in sibling order. Only entries of kind 4 are descended
        /// into, so entries below other kinds are not visited.
        /// </summary>
        private void NumeriereEbene(TmpBelMain oBeleg, IBelPos rParent)
        {
            IBelPos rChild;
            string cGaeb;
            rChild = oBeleg.GetFirstChild(rParent);
            while (SYSTEM.IsEmpty(rChild) == false)
            {
                switch (rChild.m_SatzArt)
                {
                    case 4:
                        {
                            cGaeb = oBeleg.CalcGaebOzR(rChild);
                            rChild.o_GAEBxOZ = cGaeb;
                            rChild.o_Saved = false;
                            rChild.Update();
                            NumeriereEbene(oBeleg, rChild); // Use recursive call
                        } 

                        break;
                    case 6:
                        {
                            cGaeb = oBeleg.CalcGaebOzR(rChild);
                            rChild.o_GAEBxOZ = cGaeb;
                            rChild.o_Saved = false;
                            rChild.Update();
                        }

                        break;
                    case 7:
                        {
                            cGaeb = oBeleg.CalcGaebOzR(rChild);
                            rChild.o_GAEBxOZ = cGaeb;
                            rChild.o_Saved = false;
                            rChild.Update();
                        }

                        break;
                    // A kind-9 entry with no position number and a zero price is left unchanged
                    // and keeps any OZ it had, because the break leaves the switch before Update.
                    case 9:
                        {
                            // Leere Positionen ohne Preis überspringen
                            if (rChild.m_PosNr == "")
                            {
                                if (SYSTEM.CastDouble(oBeleg.CalcFieldX(rChild, "PosPreis", false)) == 0)
                                {
                                    break;
                                }
                            }

                            cGaeb = oBeleg.CalcGaebOzR(rChild);
                            rChild.o_GAEBxOZ = cGaeb;
                            rChild.o_Saved = false;
                            rChild.Update();
                        }

                        break;
                    case 17:
                        {
                            cGaeb = oBeleg.CalcGaebOzR(rChild);
                            rChild.o_GAEBxOZ = cGaeb;
                            rChild.o_Saved = false;
                            rChild.Update();
                        }

                        break;
                    // Kind 0 is numbered only when it has a position number; otherwise it is left
                    // unchanged.
                    case 0:
                        {
                            // Hilfspositionen nur mit Positionsnummer
                            if (rChild.m_PosNr == "")
                            {
                                break;
                            }

                            cGaeb = oBeleg.CalcGaebOzR(rChild);
                            rChild.o_GAEBxOZ = cGaeb;
                            rChild.o_Saved = false;
                            rChild.Update();
                        }

                        break;
                    case 5:
                    case 8:
                    // Kinds 5, 8 and any kind not listed above have their OZ cleared.
                    default:
                        {
                            rChild.o_GAEBxOZ = "";
                            rChild.o_Saved = false;
                            rChild.Update();
                        }

                        break;
                }

                rChild = oBeleg.GetNextSibling(rChild);
            }
        }

        private string TextInput(string bsPrompt, string bsDefault, int nMaxLen)
        {
            return FormModule.TextInput(bsPrompt, bsDefault, nMaxLen);
        }
        /// <summary>
        /// Walks the position tree under ParentPos. Kind 4 is descended into, kinds 6 and 7 get
        /// their lines through REB_MakeTempLines, and other kinds are skipped. The first failure
        /// ends the walk with false.
        /// </summary>
        private bool REB_DoPosChilds(TmpBelMain oBeleg, IBelPos ParentPos, bool bExisting, bool bGenerateNew, bool bUseBlattNr)
        {
            IBelPos recPos;
            recPos = oBeleg.GetFirstChild(ParentPos);
            while (SYSTEM.IsEmpty(recPos) == false)
            {
                switch (recPos.m_SatzArt)
                {
                    case 4:
                        if (REB_DoPosChilds(oBeleg, recPos, bExisting, bGenerateNew, bUseBlattNr) == false)
                        {
                            return false;
                        }

                        break;
                    case 7:
                        if (REB_MakeTempLines(oBeleg, recPos, bExisting, bGenerateNew, bUseBlattNr) == false)
                        {
                            return false;
                        }

                        break;
                    case 6:
                        if (REB_MakeTempLines(oBeleg, recPos, bExisting, bGenerateNew, bUseBlattNr) == false)
                        {
                            return false;
                        }

                        break;
                }
                recPos = oBeleg.GetNextSibling(recPos);
            }
            return true;
        }

        /// <summary>
        /// Builds a full file path for an exported measurement file. Without a placeholder, the
        /// base name is "REB-(type)number_date-time", taken from the current time. With a
        /// placeholder, the base name is "*". DocHelper.NewOleDocName then forms the name from the
        /// document's project and customer number, and the result is expanded to a full path.
        /// </summary>
        public string REB_AufmassName(CVbsFormModule Form, IBelege rAmvz, bool bWithPlaceHolder, string bsExtension)
        {
            string returnValue = "*";
            if (!bWithPlaceHolder)
            {
                var ts = DateTime.Now;
                string bsDate = craftsMgtTools.DateToString(ts, true);
                // Replacing ":" with "h" keeps the time usable in a Windows file name.
                string bsTime = craftsMgtTools.TimeToString(ts, false, false).Replace(':', 'h');

                returnValue = "REB-(" + CVbsBase.LTrim(rAmvz.m_BELEGART) + ")" + CVbsBase.LTrim(rAmvz.m_BELEGNR) + "_" + bsDate + "-" + bsTime;
            }
            var mgr = new DocHelper(Form);
            returnValue = mgr.NewOleDocName(rAmvz.m_PRJNR, rAmvz.m_KDNR, bsExtension, true, returnValue);
            return SYSTEM.GetFullPathName(returnValue);
        }


    }
}
