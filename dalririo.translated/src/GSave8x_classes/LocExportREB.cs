/*
 * Writes the measurement lines of a document to a .d11 text file. DoExport reads option bits from
 * the document's print flags, asks for a target file name and a page address, opens the file and
 * calls REB_Begin on the owning module; any refusal along this path returns false. RekuExport then
 * walks the position tree depth-first, and Aufmessen copies each qualifying measurement line into
 * a temporary table while storing the line addresses reached in the reference records. The
 * buffered lines are then written in table order, framed by a header and a closing record when
 * REB2009 mode is on. WaitCount is raised for the export and lowered again both on the REB_Begin
 * failure path and at the end.
 */
using craftsBase.Interfaces;
using craftsBase.Enums;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;

namespace dalririo.translated.GSave8x_classes
{
    /// <summary>
    /// Export der Aufmaße als REB 23.003 (D11).
    /// </summary>
    public class LocExportREB : CVbsClass
    {
        /// <summary>
        /// Owning module, which supplies file naming, page numbering, string padding and the REB
        /// line table; the finalizer clears it.
        /// </summary>
        private GSave8x __m_DalriRio;
        private string m_DstFile { get; set; }
        private string m_cAddress { get; set; }
        private bool m_SetBlattSpalte { get; set; }
        private bool m_UseREB2009 { get; set; }
        private bool m_bUseBlattNr { get; set; }
        private bool m_bExportAll { get; set; }
        private IcraftsMgtTextFile oFile { get; set; }

        public LocExportREB(GSave8x x_Module) : base(x_Module.BSH)
        {
            __m_DalriRio = x_Module;
            Class_Initialize();
        }

        ~LocExportREB()
        {
            Class_Terminate();
            __m_DalriRio = null;
        }

        /// <summary>
        /// These are only defaults: private_DoExport overwrites every one of these fields from the
        /// flags and dialogs before using it.
        /// </summary>
        private void Class_Initialize()
        {
            oFile = new craftsMgtTextFile();
            m_DstFile = "*.d11";
            m_cAddress = "0000Z0";
            m_SetBlattSpalte = false;
            m_UseREB2009 = true;
            m_bUseBlattNr = false;
            m_bExportAll = false;
        }

        private void Class_Terminate()
        {
            oFile = null;
        }
        public bool DoExport(object oBeleg, object oFORM)
        {
            // Direct casts, so passing anything other than a TmpBelMain and an ICraftsForm throws
            // InvalidCastException.
            return private_DoExport((TmpBelMain)oBeleg, (ICraftsForm)oFORM);
        }

        private bool private_DoExport(TmpBelMain oBeleg, ICraftsForm oFORM)
        {
            var recPos = oBeleg.LVRoot();
            var cTmpRec = "";
            // The option bits are read again on every call. Bit 1 clear selects the REB2009 header
            // and footer, bit 4 copies sheet and column into the chain references, bit 3 is passed
            // on to REB_Begin, and bit 5 re-exports lines already flagged as exported.
            m_UseREB2009 = !SYSTEM.bTstBit(oBeleg.mVorlaufEx.m_DrkFlags2, 1);
            m_SetBlattSpalte = SYSTEM.bTstBit(oBeleg.mVorlaufEx.m_DrkFlags2, 4);
            m_bUseBlattNr = SYSTEM.bTstBit(oBeleg.mVorlaufEx.m_DrkFlags2, 3);
            m_bExportAll = SYSTEM.bTstBit(oBeleg.mVorlaufEx.m_DrkFlags2, 5);
            // A suggested name is built first and then offered in a save dialog; an empty answer
            // ends the export before any file is touched.
            m_DstFile = __m_DalriRio.REB_AufmassName(__m_DalriRio.FormModule, oBeleg.mVorlauf, false, "d11");
            m_DstFile = BSH.AskSaveFileName(__m_DalriRio.FormModule, m_DstFile, "d11");
            if (Len(m_DstFile) == 0)
            {
                return false;
            }
            // An empty page address also aborts, still before the file is opened.
            m_cAddress = __m_DalriRio.REB_AskNextPageNo(oBeleg);
            if (m_cAddress == "")
            {
                return false;
            }
            oFile.FileName = m_DstFile;
            oFile.OEMCode = true;
            if (!oFile.Open(true))
            {
                return false;
            }
            // WaitCount is raised only after the file has opened, so the earlier exits need no
            // matching decrement.
            __m_DalriRio.WaitCount += 1;
            if (!__m_DalriRio.REB_Begin(oBeleg, m_cAddress, m_bUseBlattNr))
            {
                __m_DalriRio.WaitCount -= 1;
                return false;
            }
            if (m_UseREB2009)
            {
                // Header line: the literal prefix plus the first subject line is padded by
                // MakeLine and cut to 71 characters starting at position 1, then followed by the
                // document's GAEB 90 mask passed through KeyStr with width 9.
                oFile.NextLine = SubStr(MakeLine("00        23.0032009" + oBeleg.mVorlauf.m_BETREFF1, ""), 1, 71) + KeyStr(oBeleg.oOzCalc.GetGaeb90Maske(), 9);
            }
            // Lines are collected in a temporary table opened from the tmpREB structure file and
            // written out only after the whole tree has been walked; the table is closed once it
            // has been emptied to the file.
            cTmpRec = BSH.OpenTempTable(BSH.Main.GetFoxPath() + "tmpREB.STR");
            var BufferRec = new craftsMgt.Database.CtmpREB(BSH.CreateRecord(cTmpRec));
            // The walk starts at the first child of the LV root, so the root record itself is
            // never exported.
            RekuExport(oBeleg, oBeleg.GetFirstChild(recPos), BufferRec);
            BufferRec.GoTop();
            // Recno 0 marks the end of the table; each stored line is padded through REB_Str to
            // width 80 before it is written.
            while (BufferRec.Recno != 0)
            {
                oFile.NextLine = __m_DalriRio.REB_Str(BufferRec.m_LineData, 80);
                BufferRec.GoNext();
            }
            BSH.CloseTable(cTmpRec);
            if (m_UseREB2009)
            {
                // Closing record "99", written only in REB2009 mode so that it always matches the
                // header above.
                oFile.NextLine = MakeLine("99", "");
            }
            __m_DalriRio.WaitCount -= 1;
            oFile.Close();
            __m_DalriRio.Confirm2("", "REB 23.003 wurde erfolgreich ausgegeben.", m_DstFile);
            return true;
        }
        /// <summary>
        /// Visits recPos and each following sibling. Group records recurse into their children, and
        /// position and Immo-position records go to Aufmessen; any other record type is skipped.
        /// The recursion depth equals the nesting depth of the groups.
        /// </summary>
        private void RekuExport(TmpBelMain oBeleg, IBelPos recPos, craftsMgt.Database.ItmpREB BufferRec)
        {
            while (SYSTEM.IsEmpty(recPos) == false)
            {
                switch (recPos.m_SatzArt)
                {
                    case (int)craftsBase.Enums.bgPos.bpGruppe:
                        RekuExport(oBeleg, oBeleg.GetFirstChild(recPos), BufferRec);
                        break;
                    case (int)craftsBase.Enums.bgPos.bpImmopos:
                        Aufmessen(oBeleg, recPos, BufferRec);
                        break;
                    case (int)craftsBase.Enums.bgPos.bpPosition:
                        Aufmessen(oBeleg, recPos, BufferRec);
                        break;
                }
                recPos = oBeleg.GetNextSibling(recPos);
            }
        }
        private void Aufmessen(TmpBelMain oBeleg, IBelPos rPos, ItmpREB BufferRec)
        {
            // rLine reads the module's REB line table, rM the measurement chain references and rC
            // the links between positions and chains.
            var rLine = __m_DalriRio.REB_tempRecord();
            var rM = Create_BelMassRef();
            IBelMassPosRef rC = Create_BelMassPosRef();
            var bExported = false;
            rC.CurrentKey = 2;
            // Links are found by document key plus the position's reference key and read in key
            // order while they still belong to the same document and position.
            if (rC.FindFirst(oBeleg.mBelegKey + KeyStr(rPos.m_RefKey, 6), 24))
            {
                while (rC.Recno != 0 && rC.m_PrjNr == rPos.m_PrjNr && rC.m_BelArt == rPos.m_BelArt && rC.m_BelNr == rPos.m_BelNr && rC.m_PosRefKey == rPos.m_RefKey)
                {
                    rLine.CurrentKey = 2;
                    // Each link looks up the first REB line with the link's sequence number; links
                    // without such a line are passed over.
                    if (rLine.FindFirst(oBeleg.mBelegKey + KeyStr(rC.m_LfdNr, 6), 24))
                    {
                        bExported = rLine.m_Exported;
                        if (m_bExportAll || !bExported)
                        {
                            // A line that has its own line reference, or belongs to no chain, is
                            // written alone as a calculation line, and its address becomes the
                            // link's sum.
                            if (rLine.m_REBLineRef != "" || rLine.m_AmRefKey == "")
                            {
                                // REB Rechenoperation schreiben
                                BufferRec.o_LineData = rLine.m_LineData;
                                BufferRec.Insert();
                                rC.o_REBSumme = rLine.m_REBLine;
                                rC.Update();
                            }
                            else
                            {
                                // vorhandene REB-Summe holen
                                rM.CurrentKey = 0;
                                // Otherwise the chain's reference record is loaded and each
                                // following line of that chain is copied. The chain start keeps
                                // the first line's address, and the chain sum ends as the address
                                // of the last line copied.
                                rM.FindFirst(oBeleg.mBelegKey + KeyStr(rLine.m_AmRefKey, 6), 24);
                                rM.o_REBStart = rLine.m_REBLine; // Blatt/Spalte
                                if (m_SetBlattSpalte == true)
                                {
                                    // The first 4 characters become the sheet and the last 2 the
                                    // column; for example, "0007C3" gives sheet "0007" and column
                                    // "C3".
                                    rM.o_Blatt = Left(rLine.m_REBLine, 4);
                                    rM.o_Spalte = Right(rLine.m_REBLine, 2);
                                }
                                while (rLine.Recno != 0 && rLine.m_PrjNr == rM.m_PrjNr && rLine.m_BelArt == rM.m_BelArt && rLine.m_BelNr == rM.m_BelNr && rLine.m_AmRefKey == rM.m_AmRefKey)
                                {
                                    BufferRec.o_LineData = rLine.m_LineData; // REB Massketten-Zeile schreiben
                                    BufferRec.Insert();
                                    rM.o_REBSumme = rLine.m_REBLine; // Blatt/Spalte
                                    rLine.GoNext();
                                }
                                // neue REB-Summe merken
                                rC.o_REBSumme = rM.m_REBSumme;
                                // The chain and link records are saved only when the chain's first
                                // line was not yet flagged as exported. In export-all mode, chains
                                // exported earlier are written to the file again, but their stored
                                // addresses are left unchanged.
                                if (bExported == false)
                                {
                                    rM.Update();
                                    rC.Update();
                                }
                            }
                        }
                    }
                    // The link advances even when no line matched, which is what lets the loop
                    // end.
                    rC.GoNext();
                }
            }
        }
        /// <summary>
        /// The text field is 69 wide and the number field 11, which together give the 80 characters
        /// used for the body lines.
        /// </summary>
        private string MakeLine(string cLine, string cNr)
        {
            return __m_DalriRio.REB_Str(cLine, 69) + __m_DalriRio.REB_Str(cNr, 11);
        }
    }
}
