/*
 * Builds a line-by-line print preview of the current document in the recDisplay table, turns that
 * table into a spool text file of job, page and GDI commands, and starts several report previews.
 * FillPreviewTable walks the top-level records of recTree. FillPreviewRekursiv then passes each
 * record to an OnFill handler chosen by its m_SatzArt, and the handlers add display lines and
 * recurse through FillPreviewChilds. MakePrtFileEx first calls SetPreviewValid, which rebuilds the
 * table only when bPreviewOK is false or the document has no rows. The Invalidate and Drop methods
 * clear that flag so the next build starts fresh. mVorlauf.o_UEBERTRAG, nPrtHeadType and bTrHeader
 * are switched on and off around parts of the fill and must be restored in the same order.
 */
using craftsMgt;
using craftsMgt.Database;
using craftsMgt.saScriptLib;
using craftsBase.Modules;
using saRecordLib;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        //---------------------------------------------------
        //Public Subroutines and Functions Of TmpBelMain
        //---------------------------------------------------
        public void Preview()
        {
            string cFile = "";
            string cArchiDesc = "";
            bool bDropFile = false;

            // Runs before MakePrtFile, so the spool file is built from whatever state this call
            // leaves. MakePrtFile does not call it itself.
            AllesNeuSummieren();
            cFile = MakePrtFile();
            // MakePrtFileEx returns an empty string when the spool file cannot be opened, so
            // nothing is shown or archived in that case.
            if (cFile != "")
            {
                BSH.ViewPrtFile(FormModule, cFile, !bDropFile);
                // The archive prompt appears only when option 5243 is nonzero and the BelegArchiv
                // table exists. Both checks are made after the file has been shown.
                if (BSH.GetFs99OptLong(5243) != 0 && BSH.TestTable("BelegArchiv"))
                {
                    cArchiDesc = RTrim(LTrim(TextInput("Archivbeschreibung", "", 80)));
                    // The description is trimmed on both sides, so an entry of only blanks counts
                    // as empty and skips archiving.
                    if (cArchiDesc != "")
                    {
                        BSH.Main.DruckInHistorySpeichern(mVorlauf, cArchiDesc, cFile, false);
                    }
                }
                if (bDropFile)
                {
                    BSH.Main.DropFile(cFile);
                }
            }
        }

        public void Zusammenstellung()
        {
            string paramString = "";

            paramString = "FltKey=" + mBelegKey + ";PubDocNo=" + CalcPublicDocNo() + ";";
            BSH.ReportCall(FormModule, 402, paramString);
        }

        public void Titelzusammenstellung()
        {
            // Uses report 452, the same as Kurzfassung, but with the fixed flag mNurZus=1 instead
            // of the print-setting flags.
            TmpBelegReport2012(452, "mNurZus=1;", false);
        }

        public void KalkulationsListe()
        {
            // Forwards to the current variant. The older report 404 can still be reached through
            // KalkulationsListeAlt.
            KalkulationsListeNeu();
        }

        public void KalkulationsListeNeu()
        {
            // A nonzero option 5265 selects report 455, otherwise 450. Both go through
            // TmpBelegReportEp rather than TmpBelegReport2012.
            TmpBelegReportEp(IIF(BSH.GetFs99OptLong(5265) != 0, 455, 450));
        }

        public void KalkulationsListeAlt()
        {
            TmpBelegReport2012(404, "", false);
        }

        public void ZeitvorgabeListe()
        {
            TmpBelegReport2012(451, "", false);
        }

        public void Kurzfassung()
        {
            string paramString = "";

            paramString = "";
            // Flags are appended in a fixed order from the document's print settings. For example,
            // accessories and sub-positions on with article numbers off gives
            // "bZubehoer=1;bUnterpos=1;". With every setting off, an empty string is passed.
            if (mVorlauf.m_DRKZUBEHOE) { paramString = paramString + "bZubehoer=1;"; }
            if (mVorlauf.m_DRKUPOS) { paramString = paramString + "bUnterpos=1;"; }
            if (mVorlauf.m_DRKARTNR) { paramString = paramString + "mArtnr=1;"; }
            TmpBelegReport2012(452, CStr(paramString), false);
        }

        public void AufmassListe()
        {
            string paramString = "";

            paramString = "";
            if (mVorlauf.m_DRKZUBEHOE) { paramString = paramString + "bZubehoer=1;"; }
            if (mVorlauf.m_DRKUPOS) { paramString = paramString + "bUnterpos=1;"; }
            // Only this list passes true for bMassText, and unlike Kurzfassung it never adds the
            // article-number flag.
            TmpBelegReport2012(453, CStr(paramString), true);
        }

        public void Materialauszug()
        {
            TmpBelegReport2012(454, "", false);
        }

        public void Raumaufmass(int nVonAufmass, int nBisAufmass, string cRaumFilter)
        {
            // A new BelMassPrint is created for each call and receives this object together with
            // the measurement range and the room filter unchanged.
            BelMassPrint oBMP = new BelMassPrint(FormModule);
            oBMP.Raumaufmass(ThisObject(), nVonAufmass, nBisAufmass, cRaumFilter);
        }

        public void PreisspiegelDrucken()
        {
            string paramString = "";

            paramString = "FltKey=" + mBelegKey + ";";
            BSH.ReportCall(FormModule, 457, paramString);
        }

        private void TmpBelegReport2012(int nReport, string cParams, bool bMassText)
        {
            // Shared helper for the report previews. It creates a new BelKalkListe on every call
            // and passes this object, the report number, the parameter string and the
            // measurement-text flag.
            BelKalkListe oLB = new BelKalkListe(FormModule);
            oLB.PreviewExEx(ThisObject(), nReport, cParams, bMassText);
        }

        private void TmpBelegReportEp(int nReport)
        {
            // Same pattern as TmpBelegReport2012, but always with an empty parameter string and no
            // measurement-text flag.
            BelKalkListe oBKL = new BelKalkListe(FormModule);
            oBKL.PreviewEp(ThisObject(), nReport, "");
        }

        public string MakePrtFile()
        {
            string cNewName = "";

            // The spool file name comes from BSH. The result is that name, or an empty string when
            // MakePrtFileEx cannot open the file.
            cNewName = BSH.GetNextSpoolFileName();
            return MakePrtFileEx(cNewName);
        }

        public string MakePrtFileEx(string cFileName)
        {
            double lLastSum = 0;
            string cLine = "";
            int nLen = 0;
            int nPageNo = 0;
            int nLineNo = 0;
            IBelPos recPart;
            IsaTextFile oSPool;
            string cAdrFolder = "";
            string cPrjFolder = "";

            // recPart is a second cursor on the position tree. It holds the position record that
            // belongs to the preview row being written and is reused across rows.
            recPart = recTree.CreateNewInstance();
            oSPool = Create_TextFile();
            oSPool.FileName = cFileName;
            // A failed open returns before WaitCount is raised, so the counter stays balanced on
            // this path.
            if (!oSPool.Open(true))
            {
                if (bUIEnabled) { Confirm("", "Datei ist nicht offen"); }
                return "";
            }
            // WaitCount goes up only when the UI is enabled and is lowered under the same
            // condition at the end, so the two changes always pair.
            if (bUIEnabled) { WaitCount = WaitCount + 1; }

            // The preview table may be rebuilt here, so the rows read below always come from a
            // completed fill.
            SetPreviewValid();

            recDisplay.CurrentKey = 0;
            recDisplay.FindFirst(mBelegKey, 18);

            // Job title from the document type text and the left-trimmed number, for example
            // "Angebot" and " 17" give "Angebot Nr. 17".
            cLine = mVorlauf.m_BELARTTEXT + " Nr. " + LTrim(mVorlauf.m_BELEGNR);
            oSPool.NextLine = "STARTJOB " + cLine;
            oSPool.NextLine = "DEVICEMAP " + mVorlaufPrt.m_DevMaps;
            IDocHelper oDH = new DocHelper(FormModule);
            // Both folders are looked up every time, even when a TARGETFOLDER line below is
            // skipped.
            cAdrFolder = oDH.GetAdrFolder(mVorlauf.m_KDNR);
            cPrjFolder = oDH.GetPrjFolder(mVorlauf.m_PRJNR);
            oSPool.NextLine = "TARGETNAME " + GetDefaultTargetName();
            oSPool.NextLine = "SOURCEFOLDER " + BSH.Main.GetWorkDir();
            // The project folder is skipped for the literal project number " TAGLOHN", leading
            // space included. The customer folder is skipped when there is no customer number.
            if (mVorlauf.m_PRJNR != " TAGLOHN") { oSPool.NextLine = "TARGETFOLDER Name=Projekt " + mVorlauf.m_PRJNR + ";Location=" + cPrjFolder + ";"; }
            if (mVorlauf.m_KDNR != "") { oSPool.NextLine = "TARGETFOLDER Name=Kunde " + mVorlauf.m_KDNR + ";Location=" + cAdrFolder + ";"; }

            // lLastSum carries the running carry-over from row to row. Each row receives the
            // previous row's m_Uebertrag before it is rendered, then its own value is read back
            // after Update.
            lLastSum = 0;
            // Reads rows in key 0 order from the first row of this document for as long as
            // GehoertZuBelegPamXX accepts the current row.
            while (GehoertZuBelegPamXX(recDisplay))
            {
                // The position record is looked up again only when the row refers to a different
                // position, so consecutive rows of one position share a single lookup.
                if (recPart.m_RefKey != recDisplay.m_PosRefKey)
                {
                    recPart.CurrentKey = 3;
                    recPart.FindFirst(mBelegKey + KeyStr(recDisplay.m_PosRefKey, 6), 24);
                }
                nPageNo = PageNoFromLine(recDisplay.m_ZeilenNr);
                nLineNo = LineNoFromLine(recDisplay.m_ZeilenNr);

                if (nLineNo == 0)
                {
                    oSPool.NextLine = "STARTPAGE";
                    oSPool.NextLine = "CALCBORDER";
                    oSPool.NextLine = "NOSORT";
                    oSPool.NextLine = "XOFFSET" + SYSTEM.FormatDouble(mVorlaufPrt.m_DevOffsX, 6, 2);
                    oSPool.NextLine = "YOFFSET" + SYSTEM.FormatDouble(mVorlaufPrt.m_DevOffsY, 6, 2);
                    oSPool.NextLine = "TRANSPARENT";
                }
                recDisplay.o_Uebertrag = lLastSum;
                // The last line of a page (page length minus one) writes only ENDPAGE and renders
                // no content for that row.
                if (nLineNo == mVorlaufPrt.m_PageLen - 1)
                {
                    oSPool.NextLine = "ENDPAGE";
                }
                else if (recDisplay.m_ZeilenTyp != "PictureBand" || recDisplay.m_SubTyp == 0)
                {
                    cLine = CalcGdiLineWithUeb(recDisplay, recPart, nPageNo, nLineNo, true);
                    nLen = Len(cLine);
                    if (nLen > 0)
                    {
                        oSPool.NextLine = "GDI " + LTrim(SYSTEM.FormatLong(nLen, 10));
                        oSPool.NextLine = cLine;
                    }
                }
                // Update stores the carry-over set above before m_Uebertrag is read back, so the
                // next row gets this row's value.
                recDisplay.Update();
                lLastSum = recDisplay.m_Uebertrag;

                recDisplay.GoNext();
            }
            oSPool.NextLine = "ENDJOB";
            oSPool.Close();
            if (bUIEnabled) { WaitCount = WaitCount - 1; }
            return cFileName;
        }

        public void InvalidatePreview()
        {
            // Only the flag is cleared. The old rows stay in the table until the next
            // SetPreviewValid rebuilds it.
            bPreviewOK = false;
        }

        public void SetPreviewValid()
        {
            recDisplay.CurrentKey = 0;
            // The table is rebuilt when the flag is false or no row exists for the document.
            // Otherwise the existing rows are reused, and the cursor is left on the first row
            // found.
            if (!(bPreviewOK) || !recDisplay.FindFirst(mBelegKey, 18))
            {
                FillPreviewTable();
            }
        }

        public void InvalidatePreviewRefs(object rData)
        {
            // Each public object entry point casts its argument to IsaRecord and wraps its inner
            // record in a CBelPos before calling the private version.
            private_InvalidatePreviewRefs(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null);
        }

        private void private_InvalidatePreviewRefs(IBelPos rData)
        {
            // The preview is invalidated only when a row for this position is found under key 1,
            // so changes to positions that are not shown do not force a rebuild.
            recDisplay.CurrentKey = 1;
            if (recDisplay.FindFirst(mBelegKey + rData.m_RefKey, 24))
            {
                InvalidatePreview();
            }
        }

        public void DropPreviewRefs(object rData)
        {
            private_DropPreviewRefs(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null);
        }

        private void private_DropPreviewRefs(IBelPos rData)
        {
            // Rows are not deleted. Each row of the position is retyped as "Dropped" and the
            // preview is invalidated, so the rows remain until ClearPreviewTable removes them.
            recDisplay.CurrentKey = 1;
            if (recDisplay.FindFirst(mBelegKey + rData.m_RefKey, 24))
            {
                // The loop stops at the first row with a different PosRefKey, so it depends on key
                // 1 keeping the rows of one position together.
                while (GehoertZuBelegPamXX(recDisplay) && recDisplay.m_PosRefKey == rData.m_RefKey)
                {
                    InvalidatePreview();
                    recDisplay.o_ZeilenTyp = "Dropped";
                    recDisplay.Update();
                    recDisplay.GoNext();
                }
            }
        }

        public void PreviewArrange(object rData, bool bSetOK)
        {
            private_PreviewArrange(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, bSetOK);
        }

        private void private_PreviewArrange(IBelPos rData, bool bSetOK)
        {
        }

        public int PageNoFromLine(int nZeile)
        {
            // Integer division. With a page length of 60, rows 1 to 60 are page 1 and row 61 is
            // page 2. Row 0 also gives page 1, because -1/60 truncates to 0. A page length of 0
            // throws DivideByZeroException.
            return SYSTEM.CastLong((nZeile - 1) / mVorlaufPrt.m_PageLen + 1);
        }

        public int LineNoFromLine(int nZeile)
        {
            // Gives the line within the page, from 0 to page length minus one. Row 0 gives -1,
            // because C# keeps the sign of the dividend in a remainder.
            return SYSTEM.CastLong((nZeile - 1) % mVorlaufPrt.m_PageLen);
        }

        public int GetPreviewRecno(string cPosRefKey)
        {
            // Key 2 is tried first, then key 1. The result of the fallback search is not checked,
            // and Recno is returned either way.
            recDisplay.CurrentKey = 2;
            if (!recDisplay.FindFirst(mBelegKey + cPosRefKey, 24))
            {
                recDisplay.CurrentKey = 1;
                recDisplay.FindFirst(mBelegKey + cPosRefKey, 24);
            }
            return recDisplay.Recno;
        }

        public bool FillPreviewTable()
        {
            // The method always returns true, and sets bPreviewOK so that SetPreviewValid reuses
            // the rows afterwards.
            bool _FillPreviewTable = false;
            bool bSaveDrkVort = false;
            bool bSaveOverTr = false;
            IBelPos rBaum;

            rBaum = recTree.CreateNewInstance();
            if (bUIEnabled) { WaitCount = WaitCount + 1; }
            ClearPreviewTable();
            mVorlaufPrt.o_bAutoHead = false;
            nPrtHeadType = 0;
            // Both flags are saved because the loop changes them. bSaveDrkVort starts as the
            // pre-text setting and switches to the post-text setting after the first net-amount
            // record. bSaveOverTr is restored at the end.
            bSaveDrkVort = mVorlauf.m_DRKVORTEXT;
            bSaveOverTr = mVorlauf.m_UEBERTRAG;

            // Marker texts for supplements, alternatives, optional and omitted items are read from
            // settings 5331 to 5334. The German defaults are used when a setting is not found.
            oBPHandler.txtNachtrag = GetFS_String2(5331, "Nachtrag %");
            oBPHandler.txtAlternativ = GetFS_String2(5332, "alternativ");
            oBPHandler.txtBedarfsweise = GetFS_String2(5333, "bedarfsweise");
            oBPHandler.txtEntfaellt = GetFS_String2(5334, "entfällt");

            recDisplay.SeekTo(0);
            rBaum.CurrentKey = 0;
            if (rBaum.FindFirst(mBelegKey, 18))
            {
                // The document identifiers are copied onto the display record and the row number
                // is set to 0 before any line is added.
                recDisplay.o_PrjNr = rBaum.m_PrjNr;
                recDisplay.o_BelArt = rBaum.m_BelArt;
                recDisplay.o_BelNr = rBaum.m_BelNr;
                recDisplay.o_ZeilenNr = 0;
                // Carry-over is off for everything outside the net-amount record.
                mVorlauf.o_UEBERTRAG = false;
                FillBelegStart(rBaum);

                while (!SYSTEM.IsEmpty(rBaum))
                {
                    switch (rBaum.m_SatzArt)
                    {
                        // Top-level text records print only while bSaveDrkVort is set. Before the
                        // first SatzArt 1 record this is the pre-text setting; after it, the
                        // post-text setting.
                        case 0:
                            if (bSaveDrkVort)
                            {
                                FillPreviewRekursiv(rBaum);
                            }
                            break;
                        case 1:
                            // Carry-over is enabled only while the net-amount subtree is filled,
                            // then switched off again.
                            mVorlauf.o_UEBERTRAG = bSaveOverTr;
                            FillPreviewRekursiv(rBaum);
                            bSaveDrkVort = mVorlauf.m_DRKNACTEXT;
                            mVorlauf.o_UEBERTRAG = false;
                            break;
                        default:
                            FillPreviewRekursiv(rBaum);
                            break;
                    }
                    rBaum = GetNextSibling(rBaum);
                }
            }
            // The last page is closed at the row after the final one. The disclaimer is then added
            // with carry-over off, and the saved flag is restored before UpdateVorlauf runs.
            ClosePageEx(recDisplay.m_ZeilenNr + 1, false);
            mVorlauf.o_UEBERTRAG = false;
            EmitDisclaimer();
            mVorlauf.o_UEBERTRAG = bSaveOverTr;
            UpdateVorlauf();
            _FillPreviewTable = true;
            bPreviewOK = true;
            if (bUIEnabled) { WaitCount = WaitCount - 1; }
            return _FillPreviewTable;
        }

        public void ClearPreviewTable()
        {
            recDisplay.CurrentKey = 0;
            // bTrHeader and mPageCount are reset here so that the next fill starts with no
            // partial-invoice header and a fresh page count.
            bTrHeader = false;
            // Deletes by repeating the prefix search until nothing matches, so every row of this
            // document is removed, whatever its order.
            while (recDisplay.FindFirst(mBelegKey, 18))
            {
                recDisplay.Delete();
            }
            mPageCount = 0;
        }

        public bool FillPreviewRekursiv(object rTree)
        {
            return private_FillPreviewRekursiv(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null);
        }

        private bool private_FillPreviewRekursiv(IBelPos rTree)
        {
            // Dispatches on the record kind. Text records (0) split on level 0 versus deeper
            // levels, 16 and 17 share one handler, and any other value adds nothing. The method
            // always returns true.
            switch (rTree.m_SatzArt)
            {
                case 0:
                    if (rTree.m_Ebene == 0) { OnFillRootText(rTree); }
                    else { OnFillTextPos(rTree); }
                    break;
                case 1:
                    OnFillNettobetrag(rTree);
                    break;
                case 12:
                    OnFillMwst(rTree);
                    break;
                case 4:
                    OnFillTitel(rTree);
                    break;
                case 6:
                    OnFillPaket(rTree);
                    break;
                case 7:
                    OnFillLeistung(rTree);
                    break;
                case 8:
                    OnFillZubehoer(rTree);
                    break;
                case 9:
                    OnFillZwisumm(rTree);
                    break;
                case 16:
                    OnFillSummenspeicher(rTree);
                    break;
                case 17:
                    OnFillSummenspeicher(rTree);
                    break;
                case 13:
                    OnFillBetragsZeile(rTree);
                    break;
                case 15:
                    OnFillTeilrechnung(rTree);
                    break;
                case 50:
                    OnFillPicture(rTree);
                    break;
                case 51:
                    OnFillFloskel(rTree);
                    break;
            }
            return true;
        }

        public bool FillPreviewChilds(object rTree)
        {
            return private_FillPreviewChilds(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null);
        }

        private bool private_FillPreviewChilds(IBelPos rTree)
        {
            IBelPos rBaum;

            // Returns false when there are no children. OnFillTitel and OnFillLeistung use this to
            // decide whether sum lines follow.
            rBaum = GetFirstChild(rTree);
            if (SYSTEM.IsEmpty(rBaum))
            {
                return false;
            }
            while (!SYSTEM.IsEmpty(rBaum))
            {
                FillPreviewRekursiv(rBaum);
                rBaum = GetNextSibling(rBaum);
            }
            return true;
        }

        private void FillBelegStart(IBelPos rTree)
        {
            // "FuerKunde" lines are added at the start of the document only when bit 7 of
            // DrkFlags1 is set.
            if (SYSTEM.bTstBit(mVorlaufEx.m_DrkFlags1, 7))
            {
                OnFillLinesByTypeEx(rTree, "FuerKunde", false, 50);
            }
        }

        private void EmitDisclaimer()
        {
            IBelPos rRootPos;
            int i = 0;
            int nCount = 0;

            // Nothing is added when there is no disclaimer text or no root position. Each
            // disclaimer line becomes one display row, indexed from 0, attached to the root's
            // reference key.
            if (SYSTEM.IsEmpty(m_Disclaimer))
            {
                return;
            }
            rRootPos = GetRootPos();
            if (SYSTEM.IsEmpty(rRootPos))
            {
                return;
            }
            i = 0;
            nCount = m_Disclaimer.LineCount;
            while (i < nCount)
            {
                AddDispLine(rRootPos.m_RefKey, "TextDisclaimer", i);
                i++;
            }
            // A page is closed only when at least one disclaimer line was added.
            if (i > 0)
            {
                ClosePageEx(recDisplay.m_ZeilenNr + 1, false);
            }
        }

        private void FillTitelZusammen(IBelPos rTree)
        {
            IBelPos rBaum;
            bool bOhneIndex = false;
            bool bModeFruher = false;
            bool bLevelOk = false;
            bool bSubLevelOk = false;

            // Bit 1 decides where a title's summary line goes: before its children when set, after
            // them when clear. Bit 2 chooses the older fixed-line layout over the "TitelZus" line
            // type.
            bOhneIndex = SYSTEM.bTstBit(mVorlaufEx.m_DrkFlags1, 1);
            bModeFruher = SYSTEM.bTstBit(mVorlaufEx.m_DrkFlags1, 2);
            // With DictPlane above 0, only titles at exactly that level are printed and recursion
            // stops there. With DictPlane 2, level 1 is descended but not printed, and level 2 is
            // printed but not descended. Otherwise titles up to nMaxZusEbene are printed, with 0
            // meaning no limit.
            if (mVorlaufEx.m_DictPlane > 0)
            {
                bLevelOk = rTree.m_Ebene == mVorlaufEx.m_DictPlane;
                bSubLevelOk = rTree.m_Ebene < mVorlaufEx.m_DictPlane;
            }
            else
            {
                bLevelOk = rTree.m_Ebene <= nMaxZusEbene || nMaxZusEbene == 0;
                bSubLevelOk = rTree.m_Ebene < nMaxZusEbene || nMaxZusEbene == 0;
            }

            if (bLevelOk && rTree.m_SatzArt == BSA_TITEL & bOhneIndex)
            {
                if (bModeFruher)
                {
                    OnFillTitelZusammenWieFrueher(rTree);
                }
                else
                {
                    OnFillLinesByType(rTree, "TitelZus", false);
                }
            }
            if (bSubLevelOk)
            {
                rBaum = GetFirstChild(rTree);
                while (!SYSTEM.IsEmpty(rBaum))
                {
                    FillTitelZusammen(rBaum);
                    rBaum = GetNextSibling(rBaum);
                }
            }
            if (bLevelOk && rTree.m_SatzArt == BSA_TITEL && !bOhneIndex)
            {
                if (bModeFruher)
                {
                    OnFillTitelZusammenWieFrueher(rTree);
                }
                else
                {
                    OnFillLinesByType(rTree, "TitelZus", false);
                }
            }
        }

        private void OnFillTitelZusammenWieFrueher(IBelPos rTree)
        {
            int i = 0;
            int nLineCount = 0;

            nLineCount = GetPosTextO(rTree).LineCount;
            // One extra line is reserved for the supplement marker, or in m_bAltMode33 for the
            // alternative, optional or omitted marker. For example, 3 text lines plus a supplement
            // give 4 before PrtLineCount adjusts the count.
            if (rTree.m_Nachtrag != 0 || (m_bAltMode33 && (rTree.m_Alternativ || rTree.m_Bedarf || rTree.m_Entfaellt)))
            {
                nLineCount = nLineCount + 1;
            }
            nLineCount = PrtLineCount(nLineCount);
            i = 1;
            while (i <= nLineCount)
            {
                AddDispLine(rTree.m_RefKey, "TitelZus33", i - 1);
                i = i + 1;
            }
        }

        private void OnFillNettobetrag(IBelPos rTree)
        {
            bool bSaveOverTr = false;
            int i = 0;
            int nLineCount = 0;

            AddDispLine(rTree.m_RefKey, "LineFeed", 0);
            // In summary-only printing the detailed header and the children are skipped entirely,
            // and only the title summary and totals follow.
            if (!(bDrkNurZusammen))
            {
                OnFillLinesByTypeEx(rTree, "LVHeader", false, mVorlaufPrt.m_HeadLines);
                mVorlaufPrt.o_bAutoHead = true;
                nPrtHeadType = 1;
                FillPreviewChilds(rTree);
            }
            if (mVorlauf.m_TITELZUS && mVorlauf.m_TITEL)
            {
                // Summary-only printing or document type "22" repeats the header as LVHeader2.
                // Otherwise a form feed puts the summary on its own page.
                if (bDrkNurZusammen || mVorlauf.m_BELEGART == "22")
                {
                    OnFillLinesByTypeEx(rTree, "LVHeader2", false, mVorlaufPrt.m_HeadLines);
                    mVorlaufPrt.o_bAutoHead = true;
                }
                else
                {
                    AddDispLine(rTree.m_RefKey, "FormFeed", 0);
                }
                // Carry-over is suspended and the header type set to 2 while the title summary is
                // filled, then both are put back to their earlier values.
                bSaveOverTr = mVorlauf.m_UEBERTRAG;
                mVorlauf.o_UEBERTRAG = false;
                nPrtHeadType = 2;
                FillTitelZusammen(rTree);
                mVorlauf.o_UEBERTRAG = bSaveOverTr;
                nPrtHeadType = 1;
            }
            HandleNettoRabatt(rTree);
            if (mVorlauf.m_DRKNETTO)
            {
                OnFillLinesByTypeEx(rTree, "NettoSumme", false, mVorlaufPrt.m_NettoSumme);
            }
            // When bit 3 of DrkFlags1 is set, the net record's own text lines are printed after
            // the totals.
            if (SYSTEM.bTstBit(mVorlaufEx.m_DrkFlags1, 3))
            {
                nLineCount = GetPosTextO(rTree).LineCount;
                nLineCount = PrtLineCount(nLineCount);
                i = 1;
                while (i <= nLineCount)
                {
                    AddDispLine(rTree.m_RefKey, "TextPos", i - 1);
                    i = i + 1;
                }
            }
            // Resetting the header state here stops later top-level records from getting automatic
            // headers.
            mVorlaufPrt.o_bAutoHead = false;
            nPrtHeadType = 0;
        }

        private void OnFillMwst(IBelPos rTree)
        {
            // Below 2 the classic VAT lines are used. Otherwise there is a header, one line per
            // child (plus a second line when the child's Ktxt2 is not empty) and a footer.
            if (mVorlaufEx.m_RWegRoot < 2)
            {
                OnFillMwstClassic(rTree);
            }
            else
            {
                IBelPos rChild;

                OnFillLinesByType(rTree, "MwstSplitHdr", false);
                // Clearing bTrHeader lets a later partial-invoice block emit its header again.
                bTrHeader = false;
                rChild = GetFirstChild(rTree);
                while (!SYSTEM.IsEmpty(rChild))
                {
                    AddDispLine(rChild.m_RefKey, "MwstSplitLine", 0);
                    if (rChild.m_Ktxt2 != "")
                    {
                        AddDispLine(rChild.m_RefKey, "MwstSplitLine", 1);
                    }
                    rChild = GetNextSibling(rChild);
                }
                OnFillLinesByType(rTree, "MwstSplitFooter", false);
            }
        }

        private void OnFillMwstClassic(IBelPos rTree)
        {
            // Compares the last three characters of the four-character key with "13B" to choose
            // the Mwst13b line set.
            if (Right(KeyStr(mVorlauf.m_RES4NG2, 4), 3) == "13B")
            {
                OnFillLinesByTypeEx(rTree, "Mwst13b", false, mVorlaufPrt.m_MWST13B);
                bTrHeader = false;
            }
            else
            {
                // Classic VAT lines are added only when AufMat is nonzero or bit 6 of DrkFlags2 is
                // set.
                if (rTree.m_AufMat != 0 || SYSTEM.bTstBit(mVorlaufEx.m_DrkFlags2, 6))
                {
                    OnFillLinesByTypeEx(rTree, "Mwst", false, mVorlaufPrt.m_MWST);
                    bTrHeader = false;
                }
            }
        }

        private void OnFillTeilrechnung(IBelPos rTree)
        {
            // Bit 5 prints the material and third-party lines for nonzero amounts. Bit 4 prints
            // labour, material and third-party, each only when nonzero.
            if (SYSTEM.bTstBit(mVorlaufEx.m_DrkFlags1, 5))
            {
                if (rTree.m_VkMat != 0)
                {
                    // CheckTrHeader runs before each line, so the header is emitted once per block
                    // no matter which amounts are present.
                    CheckTrHeader();
                    AddDispLine(rTree.m_RefKey, "Teilrech", 1);
                }
                if (rTree.m_VkFremd != 0)
                {
                    CheckTrHeader();
                    AddDispLine(rTree.m_RefKey, "Teilrech", 2);
                }
            }
            else if (SYSTEM.bTstBit(mVorlaufEx.m_DrkFlags1, 4))
            {
                if (rTree.m_VkLohn != 0)
                {
                    CheckTrHeader();
                    AddDispLine(rTree.m_RefKey, "Teilrech", 0);
                }
                if (rTree.m_VkMat != 0)
                {
                    CheckTrHeader();
                    AddDispLine(rTree.m_RefKey, "Teilrech", 1);
                }
                if (rTree.m_VkFremd != 0)
                {
                    CheckTrHeader();
                    AddDispLine(rTree.m_RefKey, "Teilrech", 2);
                }
            }
            else
            {
                CheckTrHeader();
                AddDispLine(rTree.m_RefKey, "Teilrech", 0);
                if (rTree.m_VkLohn != rTree.m_VkMat)
                {
                    AddDispLine(rTree.m_RefKey, "Teilrech", 1);
                    if (rTree.m_VkFremd != 0)
                    {
                        AddDispLineWithTest(rTree.m_RefKey, "Teilrech", 2);
                    }
                }
            }
        }

        private void CheckTrHeader()
        {
            // The header is added at most once until bTrHeader is cleared by a VAT fill or by
            // ClearPreviewTable. It is filled with no position record.
            if (!bTrHeader)
            {
                bTrHeader = true;
                OnFillLinesByType(null, "TRHeader", false);
            }
        }

        private void OnFillBetragsZeile(IBelPos rTree)
        {
            int i = 0;
            int nLineCount = 0;
            craftsMgtTextML dTxt;

            dTxt = GetPosTextO(rTree);
            AddLineFeedOrFormFeed(rTree);
            nLineCount = PrtLineCount(dTxt.LineCount);
            i = 1;
            while (i <= nLineCount)
            {
                AddDispLine(rTree.m_RefKey, "BetragsText", i - 1);
                i = i + 1;
            }
            // Both amounts nonzero add two basis lines. A single nonzero amount or none changes
            // the display line type through ChangeDispLineTyp instead of adding a line.
            if (rTree.m_VkLohn != 0 && rTree.m_VkMat != 0)
            {
                AddDispLine(rTree.m_RefKey, "BetragsBasisNetto", 0);
                AddDispLine(rTree.m_RefKey, "BetragsBasisAlles", 0);
            }
            else if (rTree.m_VkLohn != 0)
            {
                ChangeDispLineTyp("BetragsTextNetto");
            }
            else if (rTree.m_VkMat != 0)
            {
                ChangeDispLineTyp("BetragsTextAlles");
            }
            else
            {
                ChangeDispLineTyp("BetragsBasis");
            }
        }

        private void OnFillTitel(IBelPos rTree)
        {
            bool bFormFeed = false;
            int i = 0;
            int nLineCount = 0;
            craftsMgtTextML dTxt;

            dTxt = GetPosTextO(rTree);
            bFormFeed = false;
            // A form feed comes before a title only when the setting is on and the title has a
            // previous sibling, so the first title does not start with an empty page.
            if (mVorlauf.m_DRKFFTITEL && !SYSTEM.IsEmpty(GetPrevSibling(rTree)))
            {
                bFormFeed = true;
            }
            if (bFormFeed)
            {
                AddDispLine(rTree.m_RefKey, "FormFeed", 0);
            }
            else
            {
                AddLineFeedOrFormFeed(rTree);
            }

            nLineCount = dTxt.LineCount;
            if (rTree.m_Nachtrag != 0 || (m_bAltMode33 && (rTree.m_Alternativ || rTree.m_Bedarf || rTree.m_Entfaellt)))
            {
                nLineCount = nLineCount + 1;
            }
            nLineCount = PrtLineCount(nLineCount);
            i = 1;
            while (i <= nLineCount)
            {
                AddDispLine(rTree.m_RefKey, "TitelText", i - 1);
                i = i + 1;
            }
            // Discount and title-sum lines follow only when the title has children.
            if (FillPreviewChilds(rTree))
            {
                HandleTitelRabatt(rTree);
                if (mVorlauf.m_DRKTITSUMM)
                {
                    OnFillLinesByTypeEx(rTree, "TitelSumme", false, mVorlaufPrt.m_TitelSumme);
                }
            }
        }

        private void OnFillLeistung(IBelPos rTree)
        {
            bool bIsPaketOrZubeh = false;
            bool bIsPosOrZubeh = false;
            bool bPrWithSum = false;
            int i = 0;
            int nLineCount = 0;
            bool bWithSum = false;
            int nAufmassZahl = 0;
            craftsMgtTextML dPtxt;

            // Zero-quantity positions are left out completely when the zero-value setting is on.
            if (rTree.m_Menge == 0 && mVorlauf.m_DRKNULLWER)
            {
                return;
            }

            dPtxt = GetPosTextO(rTree);
            bWithSum = false;
            AddLineFeedOrFormFeed(rTree);
            // The record's own print setting (m_DrkIndi) overrides the document setting. Packages
            // fall back to DRKUPOS and other positions to DRKZUBEHOE.
            if (rTree.m_SatzArt == BSA_PAKET)
            {
                bPrWithSum = IIF(rTree.m_DrkIndi, rTree.m_DrkUpos, mVorlauf.m_DRKUPOS);
            }
            else
            {
                bPrWithSum = IIF(rTree.m_DrkIndi, rTree.m_DrkUpos, mVorlauf.m_DRKZUBEHOE);
            }

            // Sub-positions use the "UPos" line types, and they get a sum line only when
            // GetDrkUPosPr on the parent allows it.
            bIsPaketOrZubeh = IsUnterPos(rTree);
            if (bIsPaketOrZubeh)
            {
                bIsPosOrZubeh = GetDrkUPosPr(GetParent(rTree));
            }
            else
            {
                bIsPosOrZubeh = false;
            }

            AddDispLineWithTest(rTree.m_RefKey, IIF(bIsPaketOrZubeh, "UPosHdr", "PosHdr"), 0);
            nLineCount = dPtxt.LineCount;
            // One extra text line is reserved for the article number or for a supplement or
            // alternative marker.
            if ((mVorlauf.m_DRKARTNR && rTree.m_ArtNr != "") || rTree.m_Nachtrag != 0 || (m_bAltMode33 && (rTree.m_Alternativ || rTree.m_Bedarf || rTree.m_Entfaellt)))
            {
                nLineCount = nLineCount + 1;
            }
            nLineCount = PrtLineCount(nLineCount);
            i = 1;
            while (i <= nLineCount)
            {
                AddDispLine(rTree.m_RefKey, IIF(bIsPaketOrZubeh, "UPosText", "PosText"), i - 1);
                i = i + 1;
            }

            if (mVorlauf.m_DRKAUFMASS)
            {
                // Any measurement line makes the position count as having a sum.
                nAufmassZahl = GetAufmassZeilenZahl(rTree, false);
                i = 1;
                while (i <= nAufmassZahl)
                {
                    AddDispLine(rTree.m_RefKey, IIF(bIsPaketOrZubeh, "UPosAufmass", "PosAufmass"), i - 1);
                    bWithSum = true;
                    i = i + 1;
                }
            }

            if (bPrWithSum)
            {
                if (FillPreviewChilds(rTree))
                {
                    bWithSum = true;
                }
            }

            // The sum type is chosen in order: the LM variant when DRKLM is set, a sum line when
            // there were measurements or printed children, otherwise the text line is retyped as
            // "MitSumme". Only top-level positions get discount lines.
            if (bIsPaketOrZubeh)
            {
                if (bIsPosOrZubeh)
                {
                    if (mVorlauf.m_DRKLM)
                    {
                        OnFillLinesByType(rTree, "UPosSummeLM", false);
                    }
                    else if (bWithSum)
                    {
                        OnFillLinesByType(rTree, "UPosSumme", false);
                    }
                    else
                    {
                        ChangeDispLineTyp("UPosTextMitSumme");
                    }
                }
            }
            else
            {
                if (mVorlauf.m_DRKLM)
                {
                    OnFillLinesByType(rTree, "PosSummeLM", false);
                }
                else if (bWithSum)
                {
                    OnFillLinesByType(rTree, "PosSumme", false);
                }
                else
                {
                    ChangeDispLineTyp("PosTextMitSumme");
                }
                HandlePosRabatt(rTree);
            }
        }

        private void HandlePosRabatt(IBelPos rTree)
        {
            // A negative RabattDM adds a surcharge line, a positive one a discount line, and zero
            // adds nothing.
            if (rTree.m_RabattDM < 0)
            {
                OnFillLinesByType(rTree, "PosZuschlag", false);
            }
            if (rTree.m_RabattDM > 0)
            {
                OnFillLinesByType(rTree, "PosRabatt", false);
            }
        }

        private void HandleTitelRabatt(IBelPos rTree)
        {
            // When the layout has no line of the matching type, the next level down is tried: net,
            // then title, then position. For example, a negative net discount with no
            // NettoZuschlag lines but with TitelZuschlag lines prints TitelZuschlag.
            if (rTree.m_RabattDM < 0 && CountLinesByType("TitelZuschlag") > 0)
            {
                OnFillLinesByType(rTree, "TitelZuschlag", false);
            }
            else if (rTree.m_RabattDM > 0 && CountLinesByType("TitelRabatt") > 0)
            {
                OnFillLinesByType(rTree, "TitelRabatt", false);
            }
            else
            {
                HandlePosRabatt(rTree);
            }
        }

        private void HandleNettoRabatt(IBelPos rTree)
        {
            if (rTree.m_RabattDM < 0 && CountLinesByType("NettoZuschlag") > 0)
            {
                OnFillLinesByType(rTree, "NettoZuschlag", false);
            }
            else if (rTree.m_RabattDM > 0 && CountLinesByType("NettoRabatt") > 0)
            {
                OnFillLinesByType(rTree, "NettoRabatt", false);
            }
            else
            {
                HandleTitelRabatt(rTree);
            }
        }

        private void OnFillSummenspeicher(IBelPos rTree)
        {
            int i = 0;
            int nLineCount = 0;
            craftsMgtTextML dPtxt;

            // Handles kinds 16 and 17 alike: text lines, then the display line type is changed to
            // "PosTextMitSumme" so that the amount shows with the text.
            dPtxt = GetPosTextO(rTree);
            AddLineFeedOrFormFeed(rTree);
            nLineCount = PrtLineCount(dPtxt.LineCount);
            i = 1;
            while (i <= nLineCount)
            {
                AddDispLine(rTree.m_RefKey, "PosText", i - 1);
                i = i + 1;
            }
            ChangeDispLineTyp("PosTextMitSumme");
        }

        private void OnFillPaket(IBelPos rTree)
        {
            // Sub-positions and top-level packages go to separate handlers.
            if (IsUnterPos(rTree))
            {
                OnFillSubPaket(rTree);
            }
            else
            {
                OnFillDefPaket(rTree);
            }
        }
    }
}
