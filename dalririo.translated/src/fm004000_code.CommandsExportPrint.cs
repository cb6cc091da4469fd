/*
 * Handles the document form's export and print menus and several editing commands on the position
 * grid. OnCmdExport and OnCmdPrint build menu strings of "code label;" entries separated by "-;",
 * take the code from GetMenuChoice and hand it to oBTree or to methods in this file. Editing
 * commands use two views of the same records: DATA, the grid, and IBelPos cursors from
 * Create_BelPos. These are kept aligned through Recno and SeekTo, and the grid and subform are
 * refreshed afterwards. The Validate_ and Select_ helpers build a key from the header record,
 * search a dialog form's own data and open that dialog modally when needed; the page helpers get
 * their page lists from DlgPageMap.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using calriDex.Revised;
using saRecordLib;
using dalririo.translated.fm004000_code_classes;
using static craftsBase.Modules.CVbsBase;
namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Exports with code 83. Tender support needs option 5232 to be nonzero, both rights and an
        /// existing Tender table; with it, the user is first offered to record the export in the
        /// bidder list. Yes exports, and only a successful export then creates the comparison data.
        /// Cancel does nothing. No, or any failed precondition, falls through to the plain export
        /// at the end.
        /// </summary>
        public void OnCmdAusschreiben()
        {
            string sAnswer = "";
            string sQuestion = "";
            sQuestion = "Ausschreibedaten in der Bieterliste vermerken ?";
            sAnswer = "Für alle aktuell zugeordneten Bieter kann vermerkt werden, dass die Positionen ausgeschrieben worden sind. Es entstehen dabei die Leerdatensätze für spätere Vergleichsbetrachtungen.";
            if (BSH.GetFs99OptLong(5232) != 0 && BSH.Main.TestRight("Gaeb") && BSH.Main.TestRight("HWP700") && BSH.TestTable("Tender"))
            {
                // With no tender number yet, the comparison is opened first. The number is read
                // again afterwards, and if it is still empty the plain export below runs without
                // asking.
                if (oTender.GetTenderNo() == "")
                {
                    OeffneBieterVergleich();
                }
                if (oTender.GetTenderNo() != "")
                {
                    switch (Confirm2("YesNoCancel", sQuestion, sAnswer))
                    {
                        case "Yes":
                            if (oBTree.ExportGaebEx(FORM, 83, true))
                            {
                                oBTree.ErstelleBietervergleichsDaten(FORM, oTender);
                            }
                            return;
                        case "Cancel":
                            return;
                    }
                }
            }
            // Reached on a No answer, when no tender number exists even after opening the
            // comparison, or when the preconditions fail.
            oBTree.ExportGaebEx(FORM, 83, true);
        }
        public void OnSaveToXml()
        {
            // WaitCount is raised before the XML export and lowered after it, bracketing the whole
            // export of the document tree.
            WaitCount++;
            BelegImpEx xDataImpEx;
            xDataImpEx = new BelegImpEx(this);
            xDataImpEx.Export_XML_Beleg(oBTree, true, false);
            WaitCount--;
        }
        /// <summary>
        /// Rebuilds the dimension sums over DATA with the same flags that OnCmdDimSummenBilden
        /// uses, but without updating the subform.
        /// </summary>
        public void OnAfterDeleteDimension()
        {
            oBTree.DimSummenBilden(DATA, true, true);
        }
        /// <summary>
        /// Deletes the grid's current position and moves the grid to a neighbour. Two cursors are
        /// opened on the current record: xPositionRec is handed to DropPos, and xOldRec is kept to
        /// find where the grid should land afterwards.
        /// </summary>
        public void DropCurrentDataRec()
        {
            IBelPos xPositionRec;
            IBelPos xOldRec;

            IBelPos xParentRec;
            bool bRefreshTmp = false;

            WaitCount++;

            xPositionRec = Create_BelPos(true);
            xOldRec = xPositionRec.CreateNewInstance();
            // The parent is read before the drop because the deleted record can no longer supply
            // it; it decides whether the parent or the root totals are recalculated.
            xParentRec = oBTree.GetParent(Data);

            // bPreviewOK is captured before DropPos, so the preview state from before the deletion
            // decides whether PreviewClearDropped runs.
            bRefreshTmp = oBTree.bPreviewOK;

            xPositionRec.SeekTo(DATA.Recno);
            xOldRec.SeekTo(DATA.Recno);

            // Only after a successful drop does xOldRec switch to key 4 and step to the next
            // record. If the drop fails, xOldRec stays on the original record and the grid returns
            // there.
            if (oBTree.DropPos(xPositionRec))
            {
                xOldRec.CurrentKey = 4;
                xOldRec.GoNext();
            }

            // A position without a parent is at the top level, so the root totals are summed.
            // Otherwise only the parent is recalculated, with all four flags true.
            if (SYSTEM.IsEmpty(xParentRec))
            {
                oBTree.RootSummieren();
            }
            else
            {
                oBTree.CalcPosition(xParentRec, true, true, true, true);
            }
            if (bRefreshTmp)
            {
                oBTree.PreviewClearDropped(xPositionRec, bRefreshTmp);
            }
            // A Recno that is not positive after GoNext counts as no neighbour, so the grid goes
            // to the bottom instead.
            if (xOldRec.Recno > 0)
            {
                DATA.SeekTo(xOldRec.Recno);
            }
            else
            {
                DATA.GoBottom();
            }
            WaitCount--;
        }
        /// <summary>
        /// Inserts a position chosen from the search help at the current grid record. It does
        /// nothing while the grid is hidden, and it shows a message and stops where neither a
        /// position nor a sub-position may be inserted.
        /// </summary>
        public void OnCmdInsertFromSearchHelp()
        {
            IBelPos xPositionRec;

            if (!FORM.GridVisible)
            {
                return;
            }

            xPositionRec = Create_BelPos(true);
            xPositionRec.SeekTo(DATA.Recno);

            if (!oBTree.Insert_Position_Enabled(xPositionRec) && !oBTree.Insert_UPos_Enabled(xPositionRec))
            {
                Confirm("", "An dieser Stelle können keine Positionen eingefügt werden.");
                return;
            }
            // InsPosFromSearchHlp returns the inserted record or an empty one. Only a non-empty
            // result refreshes both cursors and moves the grid to the new record number.
            xPositionRec = oBTree.InsPosFromSearchHlp(xPositionRec, DATA);
            if (!SYSTEM.IsEmpty(xPositionRec))
            {
                xPositionRec.Refresh();
                DATA.Refresh();
                DATA.SeekTo(xPositionRec.Recno);
            }
        }
        /// <summary>
        /// Rebuilds the dimension sums and then updates the subform, so its view shows the new
        /// totals.
        /// </summary>
        public void OnCmdDimSummenBilden()
        {
            oBTree.DimSummenBilden(DATA, true, true);
            UpdateSubform();
        }
        public void SetToolSpace()
        {
            FORM.ToolSpace = 40;
        }
        /// <summary>
        /// Switches the grid between unfiltered browsing on key 4 and filtered browsing on key 0.
        /// The current record is kept when it is still shown; otherwise the grid goes to the top.
        /// </summary>
        public void SetupRecordFilter()
        {
            if (!oBTree.IsRecordFilter())
            {
                FORM.RecordFilter = false;
                DATA.CurrentKey = 4;
                // Without a filter, the current record is kept only when there is one (Recno not
                // 0) and it is marked visible.
                if (DATA.Recno != 0 && Data.m_Visible)
                {
                    DATA.SeekTo(DATA.Recno);
                    return;
                }
                else
                {
                    DATA.GoTop();
                    return;
                }
            }
            FORM.RecordFilter = true;
            DATA.CurrentKey = 0;
            // With the filter on, Recno 0 means there is no current record, so the grid starts at
            // the top.
            if (DATA.Recno == 0)
            {
                DATA.GoTop();
                return;
            }
            IBelPos xRec;
            xRec = Create_BelPos(true);
            xRec.SeekTo(DATA.Recno);
            // A fresh position cursor on the current record is tested against the filter. A record
            // that passes is sought again; one that fails sends the grid to the top.
            if (oBTree.CalcRecordFilter(xRec))
            {
                DATA.SeekTo(DATA.Recno);
                return;

            }
            else
            {
                DATA.GoTop();
            }
        }
        /// <summary>
        /// After sorting, the grid seeks the same record number again and is fully refreshed, so
        /// the previously current record stays selected in its new place.
        /// </summary>
        public void OnSortByPosNr()
        {
            oBTree.SortByPosNr(DATA);
            DATA.SeekTo(DATA.Recno);
            DATA.RefreshEx(true);
            UpdateSubform();
        }
        /// <summary>
        /// After the filtered records are marked, the grid moves to the top when there is no
        /// current record and otherwise refreshes in place; the subform is updated either way.
        /// </summary>
        public void OnGefilterteMarkieren()
        {
            oBTree.MarkiereGefilterte();
            if (DATA.Recno == 0)
            {
                DATA.GoTop();
            }
            else
            {
                DATA.RefreshEx(true);
            }
            UpdateSubform();
        }
        public void OnCurrentPosToStamm()
        {
            Confirm("", "TODO OnCurrentPosToStamm");
        }
        public void OnImportHandaufmass()
        {
            Confirm("", "TODO OnImportHandaufmass");
        }
        /// <summary>
        /// Deletion runs only after AskDeleteEx confirms. The grid then seeks its stored record
        /// number again so that it redraws after the marked records are removed.
        /// </summary>
        public void OnDropMarked()
        {
            if (AskDeleteEx("Markierte Elemente löschen ?"))
            {
                oBTree.DropMarked(DATA);
                DATA.SeekTo(DATA.Recno);
            }
        }
        public void OnCmdPasteUPos()
        {
            Confirm("", "TODO OnCmdPastePositions");
        }
        public void OnExcelKurzLV01()
        {
            Confirm("", "TODO OnExcelAngebotsBlatt");
        }
        /// <summary>
        /// Posts the event named like RefreshAll below instead of calling that method, so the
        /// refresh runs as a separate event and not inside the current command.
        /// </summary>
        public void PostRefreshAll()
        {
            FORM.PostEvent("RefreshAll");
        }
        /// <summary>
        /// Seeks the current record again, forces a full refresh, then updates the toolbar controls
        /// and the subform, in that order.
        /// </summary>
        public void RefreshAll()
        {
            DATA.SeekTo(DATA.Recno);
            DATA.RefreshEx(true);
            Toolbar.UpdateControls();
            UpdateSubform();
        }
        /// <summary>
        /// Converts the position found through Data.m_RefKey into a package. Only on success is
        /// mLastPosType set to -1 and the grid reloaded and placed back on its record number.
        /// WaitCount brackets the conversion whether it succeeds or not.
        /// </summary>
        public void InPaketUmwandeln()
        {
            IBelPos recPos;
            recPos = LuData(Data.m_RefKey);
            WaitCount++;
            if (oBTree.PositionInPaketWandeln(recPos))
            {
                mLastPosType = -1;
                DATA.Refresh();
                DATA.SeekTo(DATA.Recno);
                UpdateSubform();
            }
            WaitCount--;
        }
        /// <summary>
        /// Asks for a discount rate and applies it to the children of the position found through
        /// Data.m_RefKey. An empty entry, after leading blanks are trimmed, ends the command. Only
        /// the exact answer Yes to the confirmation continues.
        /// </summary>
        public void OnRabattieren()
        {
            string sRabatt = "";
            double nRabatt = 0;

            // TextInput allows up to 10 characters, and the text is cast to double only after the
            // length check, so an empty input never reaches CastDouble.
            sRabatt = LTrim(TextInput("Rabattsatz", "", 10));
            if (Len(sRabatt) > 0)
            {
                nRabatt = SYSTEM.CastDouble(sRabatt);
                if ("Yes" == Confirm("YesNo", "Mit " + LTrim(SYSTEM.FormatDouble(nRabatt, 12, 2)) + "% rabattieren?"))
                {
                    IBelPos recPos;
                    recPos = LuData(Data.m_RefKey);
                    WaitCount++;
                    // The grid, subform and toolbar are refreshed only when ChildsRabattieren
                    // reports success. WaitCount is lowered in both cases.
                    if (oBTree.ChildsRabattieren(recPos, nRabatt))
                    {
                        DATA.RefreshEx(true);
                        UpdateSubform();
                        Toolbar.UpdateControls();
                    }
                    WaitCount--;
                }
            }
        }
        public void OnImportREBaufmass()
        {
            Confirm("", "TODO OnImportREBAufmass");
        }
        /// <summary>
        /// Posts the event named like DoSetColumnAfterInsert rather than calling it, so the column
        /// change runs as its own event after the current one.
        /// </summary>
        public void PostSetColumnAfterInsert()
        {
            FORM.PostEvent("DoSetColumnAfterInsert");
        }
        public void DoSetColumnAfterInsert()
        {
            // The grid's current column becomes the one that CalcColumnAfterInsert computes.
            DATA.CurrentColumn = CalcColumnAfterInsert();
        }
        /// <summary>
        /// Measures the quantities that are not yet measured, starting from the root position. It
        /// runs only when MassEnabled(0) reports a usable measurement and the user answers Yes;
        /// without a usable measurement a message is shown instead.
        /// </summary>
        public void OnRestAufmessen()
        {
            if (currMass().MassEnabled(0))
            {
                switch (Confirm("YesNo", "Nicht aufgemessene Mengen aufmessen?"))
                {
                    case "Yes":
                        {
                            WaitCount++;
                            // Form setting 5345 is read as a boolean and passed through as the
                            // second argument. WaitCount brackets the whole run.
                            oBTree.RestAufmessen(oBTree.GetRootPos(), GetFS_Bool(5345));
                            WaitCount--;
                            break;
                        }
                }
            }
            else
            {
                Confirm("", "Es ist kein gültiges Aufmaß eingestellt.");
            }
        }
        public void OnImportDA31aufmass()
        {
            Confirm("", "TODO OnImportDA31Aufmass");
        }

        public void SelectToolbar()
        {
        }

        /// <summary>
        /// Looks up a measurement record for the given number under the header record, and opens
        /// dialog 4002 when none is found or when fAllwaysShow is true. The key is project (8),
        /// document type (2), document number (8) and the number formatted to 4, so the search
        /// length 22 is 8+2+8+4. The result is the dialog's own data object, so a found record is
        /// returned already positioned.
        /// </summary>
        private IBelAufmasse Validate_AufMassNr(IBelege paramVorlauf, string paramNr, bool fAllwaysShow)
        {
            FM004002 frmAufmass;
            IBelAufmasse result;
            string fIndex = "";
            frmAufmass = new FM004002(this);
            result = frmAufmass.m_Data;
            frmAufmass.PutVorlauf(paramVorlauf);
            frmAufmass.m_InputNr = SYSTEM.CastLong(paramNr);
            // The dialog opens read-only whenever the tree is not editable.
            frmAufmass.m_ReadOnly = !oBTree.IsEditable();
            frmAufmass.m_Modified = false;
            fIndex = KeyStr(paramVorlauf.m_PRJNR, 8) + KeyStr(paramVorlauf.m_BELEGART, 2) + KeyStr(paramVorlauf.m_BELEGNR, 8) + SYSTEM.FormatLong(paramNr, 4);
            result.CurrentKey = 0;
            if (result.FindFirst(fIndex, 22) && !fAllwaysShow)
            {
                frmAufmass = null;
                return result;
            }
            // The dialog runs when the key was not found or display is forced. m_Success false
            // turns the result into null even if a record had been found, and m_Modified true
            // marks the tree as modified.
            RunModalPage(4002, frmAufmass);
            if (!frmAufmass.m_Success)
            {
                result = null;
            }
            if (frmAufmass.m_Modified)
            {
                oBTree.modified = true;
            }
            frmAufmass = null;
            return result;
        }
        /// <summary>
        /// Follows the same pattern as Validate_AufMassNr for dialog 4003, but the number stays
        /// text padded by KeyStr to 20. The search length 38 is 8+2+8+20.
        /// </summary>
        private IBelBauabschnitte Validate_BauabschnNr(IBelege paramVorlauf, string paramNr, bool fAllwaysShow)
        {
            FM004003 frmBauabschnitt;
            IBelBauabschnitte result;
            string fIndex = "";
            frmBauabschnitt = new FM004003(this);
            result = frmBauabschnitt.m_Data;
            frmBauabschnitt.PutVorlauf(paramVorlauf);
            frmBauabschnitt.m_InputNr = KeyStr(paramNr, 20);
            frmBauabschnitt.m_ReadOnly = !oBTree.IsEditable();
            frmBauabschnitt.m_Modified = false;
            fIndex = KeyStr(paramVorlauf.m_PRJNR, 8) + KeyStr(paramVorlauf.m_BELEGART, 2) + KeyStr(paramVorlauf.m_BELEGNR, 8) + KeyStr(paramNr, 20);
            result.CurrentKey = 0;
            if (result.FindFirst(fIndex, 38) && !fAllwaysShow)
            {
                frmBauabschnitt = null;
                return result;
            }
            RunModalPage(4003, frmBauabschnitt);
            if (!frmBauabschnitt.m_Success)
            {
                result = null;
            }
            if (frmBauabschnitt.m_Modified)
            {
                oBTree.modified = true;
            }
            frmBauabschnitt = null;
            return result;
        }
        /// <summary>
        /// Looks up a room record with two search lengths. Length 30 covers the full key up to room
        /// (6) and part (6); length 24 covers it only up to the room. When the full search misses,
        /// a record found by the room alone is returned without the dialog unless display is
        /// forced.
        /// </summary>
        private IBelRaum Validate_RaumNr(IBelege paramVorlauf, string paramRaum, string paramTeil, bool fAllwaysShow = false)
        {
            FM004004 frmRaum;
            IBelRaum result;
            string fIndex = "";
            frmRaum = new FM004004(this);
            result = frmRaum.m_Data;
            frmRaum.PutVorlauf(paramVorlauf);
            frmRaum.m_RaumNr = KeyStr(paramRaum, 6);
            frmRaum.m_Bauteil = KeyStr(paramTeil, 6);
            frmRaum.m_ReadOnly = !oBTree.IsEditable();
            frmRaum.m_Modified = false;
            fIndex = KeyStr(paramVorlauf.m_PRJNR, 8) + KeyStr(paramVorlauf.m_BELEGART, 2) + KeyStr(paramVorlauf.m_BELEGNR, 8) + frmRaum.m_RaumNr + frmRaum.m_Bauteil;
            result.CurrentKey = 0;
            // When the full 30 search hits and fAllwaysShow is true, the 24 search is skipped and
            // the dialog opens directly.
            if (result.FindFirst(fIndex, 30))
            {
                if (!fAllwaysShow)
                {
                    frmRaum = null;
                    return result;
                }
            }
            else if (result.FindFirst(fIndex, 24) && !fAllwaysShow)
            {
                frmRaum = null;
                return result;
            }
            // Reached when neither lookup returned early. The success and modified flags are
            // handled as in the other Validate helpers.
            RunModalPage(4004, frmRaum);
            if (!frmRaum.m_Success)
            {
                result = null;
            }
            if (frmRaum.m_Modified)
            {
                oBTree.modified = true;
            }
            frmRaum = null;
            return result;
        }
        /// <summary>
        /// Works like Validate_RaumNr but accepts only a match on the full length-30 key of room
        /// and part, with no fallback to the room alone before the dialog 4004 opens.
        /// </summary>
        private IBelRaum Validate_Bauteil(IBelege paramVorlauf, string paramRaum, string paramTeil, bool fAllwaysShow = false)
        {
            FM004004 frmRaum;
            IBelRaum result;
            string fIndex = "";
            frmRaum = new FM004004(this);
            result = frmRaum.m_Data;
            frmRaum.PutVorlauf(paramVorlauf);
            frmRaum.m_RaumNr = KeyStr(paramRaum, 6);
            frmRaum.m_Bauteil = KeyStr(paramTeil, 6);
            frmRaum.m_ReadOnly = !oBTree.IsEditable();
            frmRaum.m_Modified = false;
            fIndex = KeyStr(paramVorlauf.m_PRJNR, 8) + KeyStr(paramVorlauf.m_BELEGART, 2) + KeyStr(paramVorlauf.m_BELEGNR, 8) + frmRaum.m_RaumNr + frmRaum.m_Bauteil;
            result.CurrentKey = 0;
            if (result.FindFirst(fIndex, 30) && !fAllwaysShow)
            {
                frmRaum = null;
                return result;
            }
            RunModalPage(4004, frmRaum);
            if (!frmRaum.m_Success)
            {
                result = null;
            }
            if (frmRaum.m_Modified)
            {
                oBTree.modified = true;
            }
            frmRaum = null;
            return result;
        }
        /// <summary>
        /// Always shows dialog 4005. The search with length 38 (8+2+8+20) only preselects a
        /// matching record. A cancelled dialog yields null; unlike the Validate helpers, no
        /// read-only flag is set and no modified flag is read.
        /// </summary>
        private IBelSummenSpeicher Select_Summenspeicher(IBelege paramVorlauf, string paramNr)
        {
            FM004005 frmSummenspeicher;
            IBelSummenSpeicher result;
            string fIndex = "";
            frmSummenspeicher = new FM004005(this);
            result = frmSummenspeicher.m_Data;
            frmSummenspeicher.PutVorlauf(paramVorlauf);
            fIndex = KeyStr(paramVorlauf.m_PRJNR, 8) + KeyStr(paramVorlauf.m_BELEGART, 2) + KeyStr(paramVorlauf.m_BELEGNR, 8) + KeyStr(paramNr, 20);
            result.CurrentKey = 0;
            result.FindFirst(fIndex, 38);
            RunModalPage(4005, frmSummenspeicher);
            if (!frmSummenspeicher.m_Success)
            {
                result = null;
            }
            frmSummenspeicher = null;
            return result;
        }
        /// <summary>
        /// Opens dialog 4006 on the given mask and position and returns its success flag. Before
        /// the dialog, options 4 and 6 of the mask are set to 1 when the header has m_KZVK2 or
        /// m_LOHNANTEIL set; they are never reset here, so a value already in the mask stays when a
        /// flag is false.
        /// </summary>
        private bool BelegOptionen(VorlaufdatenMaske oMaske, IBelege oVorlauf, IBelKopfExt oVorlaufEx, IBelPos oPosition)
        {
            bool result = false;
            FM004006 frmEigenschaften;
            frmEigenschaften = new FM004006(this);
            frmEigenschaften.m_Maske = oMaske;
            frmEigenschaften.m_Position = oPosition;
            if (oVorlauf.m_KZVK2)
            {
                frmEigenschaften.m_Maske.nOption4 = 1;
            }
            if (oVorlauf.m_LOHNANTEIL)
            {
                frmEigenschaften.m_Maske.nOption6 = 1;
            }
            RunModalPage(4006, frmEigenschaften);
            if (frmEigenschaften.m_Success)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            frmEigenschaften = null;
            return result;
        }
        /// <summary>
        /// Passes project, document type and document number to page 4010 through a parameter
        /// object, and returns the success flag that the page leaves in that object.
        /// </summary>
        private bool Lagerpositionen(String pPrjNr, String pBelArt, String pBelNr)
        {
            FM004010_Parameters fFm004010 = new FM004010_Parameters();
            fFm004010.m_PrjNr = pPrjNr;
            fFm004010.m_BelArt = pBelArt;
            fFm004010.m_BelNr = pBelNr;
            RunModalPage(4010, fFm004010);
            bool result = fFm004010.m_Success;
            fFm004010 = null;
            return result;
        }
        private string CalcFormPageTitles()
        {
            string result = "";
            DlgPageMap oDlgMap;
            oDlgMap = new DlgPageMap(this);
            result = oDlgMap.CalcFormPageTitles(4000);
            return result;
        }
        /// <summary>
        /// Builds the semicolon-terminated list of dialog pages for the current position from its
        /// record kind. The subtype is 1000 plus m_SatzArt, so kind 4 gives 1004. The listed kinds
        /// use the current mDlgPageView; any other kind uses view 0.
        /// </summary>
        private string CalcBelPosPages()
        {
            string result = "";
            if (4 == SYSTEM.bAnd(mViewType, 4))
            {
                mViewType = SYSTEM.bAnd(mViewType, SYSTEM.bNeg(4));
            }
            // Kinds 1, 4, 6, 7, 8, 9 and 17 are listed explicitly only to pass mDlgPageView. Their
            // subtypes equal what the default branch would compute.
            switch (Data.m_SatzArt)
            {
                case 1:
                    result = CalcDlgPages(4000, 1001, mDlgPageView);
                    // Kind 1 gets an extra Text01 page when bit 3 of the header's m_DrkFlags1 is
                    // set.
                    if (SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags1, 3))
                    {
                        result += "Text01;";
                    }
                    break;
                case 4:
                    result = CalcDlgPages(4000, 1004, mDlgPageView);
                    break;
                case 6:
                    result = CalcDlgPages(4000, 1006, mDlgPageView);
                    break;
                case 7:
                    result = CalcDlgPages(4000, 1007, mDlgPageView);
                    break;
                case 8:
                    result = CalcDlgPages(4000, 1008, mDlgPageView);
                    break;
                case 9:
                    result = CalcDlgPages(4000, 1009, mDlgPageView);
                    break;
                case 17:
                    result = CalcDlgPages(4000, 1017, mDlgPageView);
                    break;
                default:
                    result = CalcDlgPages(4000, 1000 + Data.m_SatzArt, 0);
                    break;
            }
            // Without a tender number, the bidder price page is removed from the list together
            // with its trailing separator.
            if (oTender.GetTenderNo() == "")
            {
                result = Replace(result, "BieterPreise;", "");
            }
            return result;
        }
        /// <summary>
        /// Header pages use subtype 1091. CalcVorlaufPages asks for them in mode 1, while
        /// ExpandVorlaufPages asks in mode 0 and writes the result straight to the form.
        /// </summary>
        private string CalcVorlaufPages()
        {
            string result = "";
            result = CalcVorlaufPagesEx(1);
            return result;
        }
        private string CalcVorlaufPagesEx(int nMode)
        {
            string result = "";
            result = CalcDlgPages(4000, 1091, nMode);
            return result;
        }
        public void ExpandVorlaufPages()
        {
            FORM.DlgPages = CalcVorlaufPagesEx(0);
        }
        private string CalcDlgPages(int nForm, int nSubType, int nView)
        {
            string result = "";
            DlgPageMap oDlgMap;
            oDlgMap = new DlgPageMap(this);
            result = oDlgMap.CalcDlgPages(nForm, nSubType, nView);
            return result;
        }
        /// <summary>
        /// The page editor runs with view 0, yet the pages are then recalculated in mode 1 through
        /// CalcVorlaufPages. Only a true result from the editor triggers the recalculation and the
        /// subform update.
        /// </summary>
        private void VorlaufSeitenVerwalten()
        {
            if (DialogSeitenVerwalten(4000, 1091, 0))
            {
                FORM.DlgPages = CalcVorlaufPages();
                UpdateSubform();
            }
        }
        /// <summary>
        /// Uses subtype 1000 plus m_SatzArt like CalcBelPosPages, so the pages are recomputed from
        /// the current record kind after editing. Unlike that method's default branch, mDlgPageView
        /// is passed for every kind here.
        /// </summary>
        private void PositionsSeitenVerwalten()
        {
            if (DialogSeitenVerwalten(4000, 1000 + Data.m_SatzArt, mDlgPageView))
            {
                FORM.DlgPages = CalcBelPosPages();
                UpdateSubform();
            }
        }
        private bool DialogSeitenVerwalten(int nDlgNr, int nSubType, int nView)
        {
            bool result = false;
            DlgPageMap oDlgMap;
            oDlgMap = new DlgPageMap(this);
            result = oDlgMap.DialogSeitenVerwalten(nDlgNr, nSubType, nView);
            return result;
        }
        /// <summary>
        /// Builds the export menu from the document type and the user's rights, takes a code and
        /// dispatches it. Invoice types get the electronic document entry and the invoice GAEB
        /// entries; other types get the offer-side GAEB entries. All GAEB entries need both the
        /// HWPGAEB and the Gaeb right.
        /// </summary>
        public override void OnCmdExport()
        {
            bool bRechnung = false;
            string sMenu;
            int nAnswer = 0;
            SelectToolbar();
            CBelegarten xBelegart;
            xBelegart = Create_Belegarten();
            // The document type row is found by m_BELEGART padded to 2. Its m_Rechnung flag
            // controls both the first menu and the Önorm submenu.
            xBelegart.FindFirst(KeyStr(oBTree.mVorlauf.m_BELEGART, 2), 2);
            bRechnung = xBelegart.m_Rechnung;
            sMenu = "";
            sMenu = sMenu + "101 &Zu neuem Beleg verarbeiten...;";
            sMenu = sMenu + "102 Als &XML-Datei exportieren;";
            if (bRechnung)
            {
                sMenu = sMenu + "-;";
                sMenu = sMenu + "893 Elektronisches Dokument;";
                if (BSH.Main.TestRight("HWPGAEB") && BSH.Main.TestRight("Gaeb"))
                {
                    sMenu = sMenu + "890 GAEB-DP89 Nur Positionen und Anlagen;";
                    sMenu = sMenu + "892 GAEB-DP89B Rechnungsbegründung;";
                }
            }
            else if (BSH.Main.TestRight("HWPGAEB") && BSH.Main.TestRight("Gaeb"))
            {
                sMenu = sMenu + "-;";
                sMenu = sMenu + "84 GAEB-DP84/Önorm Angebotsabgabe...;";
                sMenu = sMenu + "-;";
                sMenu = sMenu + "86 GAEB-DP86 Auftragserteilung...;";
                sMenu = sMenu + "85 GAEB-DP85 Nebenangebot...;";
                sMenu = sMenu + "88 GAEB-DP88 Nachtrag...;";
                sMenu = sMenu + "83 GAEB-DP83 Angebotsaufforderung...;";
                sMenu = sMenu + "81 GAEB-DP81 Leistungsbeschreibung...;";
                sMenu = sMenu + "82 GAEB-DP82 Kostenansatz...;";
                if (BSH.Main.TestRight("HWP700"))
                {
                    sMenu = sMenu + "-;";
                    sMenu = sMenu + "831 markierte Positionen ausschreiben...;";
                }
            }
            // The Önorm entry appears only when oOzCalc reports a non-empty mask and both GAEB
            // rights are held, whatever the document type.
            if (oBTree.oOzCalc.GetOenormMaske() != "" && BSH.Main.TestRight("HWPGAEB") && BSH.Main.TestRight("Gaeb"))
            {
                sMenu = sMenu + "-;";
                sMenu = sMenu + "2060 neue Önorm erstellen...;";
            }
            if (BSH.Main.TestRight("HWPGAEB") && BSH.Main.TestRight("Aufmass"))
            {
                sMenu = sMenu + "-;";
                sMenu = sMenu + "112 GAEB-DA-XML DP31 Aufmaß...;";
                sMenu = sMenu + "111 DA11 REB 23.003 Aufmaß...;";
            }
            sMenu = sMenu + "-;";
            sMenu = sMenu + "103 &Office Dokumente;";
            nAnswer = GetMenuChoice(sMenu);
            // Choosing 2060 opens a second menu whose choice replaces nAnswer, so the switch below
            // sees the submenu code. For example, 2071 leads to Oenorm2011Ausgeben with onlv and
            // entwurfs-lv. Invoices are offered only 2071 and 2085.
            if (nAnswer == 2060)
            {
                sMenu = "2071 onlv Entwurfs-LV...;";
                if (!bRechnung)
                {
                    sMenu = sMenu + "2073 onlv Ausschreibungs-LV...;";
                    sMenu = sMenu + "2074 onlv Angebots-LV...;";
                    sMenu = sMenu + "-;";
                    sMenu = sMenu + "2063 B2063 (1996) Ausschreibung...;";
                    sMenu = sMenu + "2064 B2063 (1996) Antwort mit Preisen...;";
                }
                else
                {
                    sMenu = sMenu + "-;";
                    sMenu = sMenu + "2085 onre Einzelrechnung...;";
                }
                nAnswer = GetMenuChoice(sMenu);
            }
            // GAEB codes 81 to 86 and 88 go to ExportGaeb unchanged, while the measurement entries
            // are mapped: 111 becomes 11 and 112 becomes 31.
            switch (nAnswer)
            {
                case 81:
                case 82:
                case 83:
                case 84:
                case 85:
                case 86:
                case 88:
                case 89:
                    {
                        oBTree.ExportGaeb(FORM, nAnswer);
                        break;
                    }

                case 101:
                    {
                        OnBelegVerarbeiten();
                        break;
                    }

                case 102:
                    {
                        OnSaveToXml();
                        break;
                    }

                case 103:
                    {
                        // Office export is posted as an event rather than called directly;
                        // OnCmdPrint does the same for code 215.
                        FORM.PostEvent("OnCmdOfficeExport");
                        break;
                    }

                case 111:
                    {
                        oBTree.ExportGaeb(FORM, 11);
                        break;
                    }

                case 112:
                    {
                        oBTree.ExportGaeb(FORM, 31);
                        break;
                    }

                case 831:
                    {
                        // Code 831 runs OnCmdAusschreiben, which exports with code 83 and can
                        // record the tender in the bidder list.
                        OnCmdAusschreiben();
                        break;
                    }

                case 890:
                    {
                        oBTree.ExportGaeb(FORM, nAnswer);
                        break;
                    }

                case 87:
                case 891:
                case 2065:
                case 2066:
                case 2067:
                case 2068:
                case 2069:
                case 2070:
                case 2080:
                    {
                        break;
                    }

                case 892:
                    {
                        oBTree.ExportGaeb(FORM, nAnswer);
                        break;
                    }

                case 893:
                    {
                        oBTree.ExportXRechnung(FORM);
                        break;
                    }

                case 2063:
                    {
                        OenormAusgeben(false);
                        break;
                    }

                case 2064:
                    {
                        OenormAusgeben(true);
                        break;
                    }

                // For the Önorm 2011 codes, the first flag is false only for entwurfs-lv and
                // ausschreibungs-lv, and the second is true only for the onre entries. The last
                // two arguments name the format and the document kind.
                case 2071:
                    {
                        Oenorm2011Ausgeben(false, false, "onlv", "entwurfs-lv");
                        break;
                    }

                case 2072:
                    {
                        Oenorm2011Ausgeben(true, false, "onlv", "kostenschaetzungs-lv");
                        break;
                    }

                case 2073:
                    {
                        Oenorm2011Ausgeben(false, false, "onlv", "ausschreibungs-lv");
                        break;
                    }

                case 2074:
                    {
                        Oenorm2011Ausgeben(true, false, "onlv", "angebots-lv");
                        break;
                    }

                case 2075:
                    {
                        Oenorm2011Ausgeben(true, false, "onlv", "alternativangebots-lv");
                        break;
                    }

                case 2076:
                    {
                        Oenorm2011Ausgeben(true, false, "onlv", "abaenderungsangebots-lv");
                        break;
                    }

                case 2077:
                    {
                        Oenorm2011Ausgeben(true, false, "onlv", "vertrags-lv");
                        break;
                    }

                case 2078:
                    {
                        Oenorm2011Ausgeben(true, false, "onlv", "abrechnungs-lv");
                        break;
                    }

                case 2079:
                    {
                        Oenorm2011Ausgeben(true, false, "onlv", "zusatzangebots-lv");
                        break;
                    }

                case 2081:
                    {
                        Oenorm2011Ausgeben(true, true, "onre", "abschlagsrechnung");
                        break;
                    }

                case 2082:
                    {
                        Oenorm2011Ausgeben(true, true, "onre", "teilschlussrechnung");
                        break;
                    }

                case 2083:
                    {
                        Oenorm2011Ausgeben(true, true, "onre", "schlussrechnung");
                        break;
                    }

                case 2084:
                    {
                        Oenorm2011Ausgeben(true, true, "onre", "regierechnung");
                        break;
                    }

                case 2085:
                    {
                        Oenorm2011Ausgeben(true, true, "onre", "einzelrechnung");
                        break;
                    }
            }
        }
        /// <summary>
        /// Builds the print menu and dispatches the chosen code to oBTree print routines. Before
        /// printing, the routines for the print, archive, site-manager and variant entries
        /// invalidate the preview. Entry 893 is added only for invoice document types, and 100 ends
        /// the menu with no action.
        /// </summary>
        public override void OnCmdPrint()
        {
            int nAnswer = 0;
            string sMenu = "";
            int nTitelNr = 0;
            bool bOldTitelzus = false;
            CBelegarten xBelegart;
            xBelegart = Create_Belegarten();
            xBelegart.FindFirst(KeyStr(oBTree.mVorlauf.m_BELEGART, 2), 2);
            bool bRechnung = xBelegart.m_Rechnung;
            SelectToolbar();
            // Title, lot and subtitle values are summed. For example, title 2 with no lots or
            // subtitles gives 2, so entry 202 keeps its plain label; if all three are 0, the label
            // gets a leading dash.
            nTitelNr = SYSTEM.CastLong(oBTree.mVorlauf.m_TITEL) + SYSTEM.CastLong(oBTree.mVorlaufEx.m_Lose) + oBTree.mVorlaufEx.m_Untertitel;
            sMenu = "101 &Belegdruck;-;";
            if (bRechnung)
            {
                sMenu = sMenu + "893 Elektronisches Dokument;-;";
            }
            sMenu = sMenu + "107 Als Pdf anzeigen;";
            sMenu = sMenu + "106 Als Pdf exportieren;";
            sMenu = sMenu + "105 In's Archiv spoolen;";
            sMenu = sMenu + "-;";
            sMenu = sMenu + "102 &Nur Zusammenstellung;";
            sMenu = sMenu + "103 &Textvariantenwechsel" + CHR(9) + "   ->;";
            sMenu = sMenu + "104 Beleg an Bauleiter;";
            sMenu = sMenu + "-;";
            // The leading-dash form is used again for 210 when there is no tender number or the
            // HWP700 right is missing.
            sMenu += (nTitelNr > 0) ? "202 Titelzusammenstellung;" : "202 -Titelzusammenstellung;";
            sMenu = sMenu + "203 Kurzfassung;";
            // Calculation list and bidder comparison entries appear at all only with the
            // Kalkulation right.
            if (BSH.Main.TestRight("Kalkulation"))
            {
                sMenu = sMenu + "204 Kalkulationsliste;";
                if (GetTenderNo() != "" && BSH.Main.TestRight("HWP700"))
                {
                    sMenu = sMenu + "210 Bietervergleich;";
                }
                else
                {
                    sMenu = sMenu + "210 -Bietervergleich;";
                }
            }
            sMenu = sMenu + "205 Zeitvorgabeliste;";
            sMenu = sMenu + "206 Materialauszug;";
            if (BSH.Main.TestRight("Aufmass"))
            {
                sMenu = sMenu + "207 Aufmaßliste;";
                sMenu = sMenu + "209 Raumaufmaß;";
            }
            sMenu = sMenu + "208 Zusammenstellung;";
            sMenu = sMenu + "-;215 &Office Dokumente;";
            sMenu = sMenu + "-;100 Abbrechen;";
            nAnswer = GetMenuChoice(sMenu);
            switch (nAnswer)
            {
                case 101:
                    {
                        FORM.PostEvent("OnShortCut_PrintDocument");
                        break;
                    }

                case 102:
                    {
                        // Code 102 sets m_TITELZUS true for one DruckenEx(true) call and
                        // afterwards restores the value it had before.
                        bOldTitelzus = oBTree.mVorlauf.m_TITELZUS;
                        oBTree.mVorlauf.m_TITELZUS = true;
                        oBTree.InvalidatePreview();
                        oBTree.DruckenEx(true);
                        oBTree.mVorlauf.m_TITELZUS = bOldTitelzus;
                        break;
                    }

                case 103:
                    {
                        // nAnswer is reused for the selected print variant, and a negative value
                        // changes nothing. A chosen variant is stored in the header and saved, and
                        // the position text cache is cleared before reprinting and updating the
                        // subform.
                        nAnswer = BSH.Main.SelectDruckVariante(this);
                        if (nAnswer >= 0)
                        {
                            oBTree.mVorlauf.m_DRKTEXT = nAnswer;
                            oBTree.UpdateVorlauf();
                            oBTree.ClearPosTextCache();
                            oBTree.InvalidatePreview();
                            oBTree.DruckenEx(false);
                            FORM.SubForm.UpdateControls();
                        }
                        break;
                    }

                case 104:
                    {
                        oBTree.InvalidatePreview();
                        oBTree.DruckenAnBauleiter();
                        break;
                    }

                case 105:
                    {
                        oBTree.InvalidatePreview();
                        oBTree.InsArchivDrucken();
                        break;
                    }

                case 106:
                    {
                        OnShortCut_PrintPdf(false);
                        break;
                    }

                case 107:
                    {
                        OnShortCut_PrintPdf(true);
                        break;
                    }

                case 202:
                    {
                        oBTree.Titelzusammenstellung();
                        break;
                    }

                case 203:
                    {
                        oBTree.Kurzfassung();
                        break;
                    }

                case 204:
                    {
                        oBTree.KalkulationsListe();
                        break;
                    }

                case 205:
                    {
                        oBTree.ZeitvorgabeListe();
                        break;
                    }

                case 206:
                    {
                        // Material extract, compilation and bidder comparison run only when
                        // VorDemDruckenSpeichern returns true.
                        if (VorDemDruckenSpeichern())
                        {
                            oBTree.Materialauszug();
                        }
                        break;
                    }

                case 207:
                    {
                        oBTree.AufmassListe();
                        break;
                    }

                case 208:
                    {
                        if (VorDemDruckenSpeichern())
                        {
                            oBTree.Zusammenstellung();
                        }
                        break;
                    }

                case 209:
                    {
                        oBTree.Raumaufmass(0, 0, "");
                        break;
                    }

                case 210:
                    {
                        if (VorDemDruckenSpeichern())
                        {
                            // Unsaved tender data is saved before the price comparison is printed.
                            if (oTender.NeedToSave())
                            {
                                oTender.Save();
                            }
                            oBTree.PreisspiegelDrucken();
                        }
                        break;
                    }

                case 215:
                    {
                        FORM.PostEvent("OnCmdOfficeExport");
                        break;
                    }

                case 893:
                    {
                        oBTree.ExportXRechnung(FORM);
                        break;
                    }

                case 211:
                case 212:
                case 213:
                case 214:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// Prints the document with the default disclaimer set only for this call. It is reset to
        /// an empty string afterwards, so later prints start without it.
        /// </summary>
        public void OnShortCut_PrintDocument()
        {
            SelectToolbar();
            oBTree.InvalidatePreview();
            oBTree.SetDisclaimer(GetDefaultDisclaimer());
            oBTree.DruckenEx(false);
            oBTree.SetDisclaimer("");
        }
        /// <summary>
        /// Uses the same disclaimer bracket as OnShortCut_PrintDocument. Menu code 107 passes true
        /// and code 106 passes false.
        /// </summary>
        private void OnShortCut_PrintPdf(bool bOpenDirect)
        {
            SelectToolbar();
            oBTree.InvalidatePreview();
            oBTree.SetDisclaimer(GetDefaultDisclaimer());
            oBTree.AlsPdfDrucken(bOpenDirect);
            oBTree.SetDisclaimer("");
        }
    }
}
