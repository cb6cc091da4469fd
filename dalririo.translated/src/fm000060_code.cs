/*
 * Maintains the PAKETE table of packages. Each package is one header row with LfdNr "000" plus
 * part rows with other LfdNr values, all sharing a padded 17-character package number. The main
 * grid shows only header rows, selected by the "000" key prefix. Page1001 edits the selected
 * header's fields, and Page1002 holds a second grid listing that package's parts under key 2. A
 * toolbar edit restarts a short timer on each change, and the timer's posted event runs
 * OnSearchData as either a key-prefix filter or a free search that marks records. The fields
 * mToSearch, bTrech and mLastPaket are restored from the local profile in DalriRioMain, used by
 * OnInit and the search handlers, and saved again in OnExit.
 */
using System;

namespace dalririo.translated
{
    /// <summary>
    /// The attributes expose the class to COM under a fixed GUID and generate no class interface,
    /// so COM clients reach it through the interfaces it implements, such as Ifm000060_code.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF800004B0F1")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class fm000060_code : craftsBase.Modules.CVbsFormModule, Ifm000060_code
    {
        /// <summary>
        /// Only passes the shell object to the base module; form properties and profile values are
        /// set in DalriRioMain.
        /// </summary>
        public fm000060_code(craftsBase.Modules.CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }

        /// <summary>
        /// Cache for the typed wrapper around DATA; it stays null until the Data property is first
        /// read.
        /// </summary>
        craftsMgt.Database.IStammPakete m_DataProxy = null;
        /// <summary>
        /// Creates the CStammPakete wrapper around DATA on first use and returns the same object
        /// afterwards. The m_ and x_ fields used throughout the handlers are therefore read and
        /// written through one wrapper on DATA.
        /// </summary>
        private craftsMgt.Database.IStammPakete Data
        {
            get
            {
                if (m_DataProxy == null)
                {
                    m_DataProxy = new craftsMgt.Database.CStammPakete(DATA);
                }
                return m_DataProxy;
            }
        }

        /// <summary>
        /// Returns null when the form has no dialog parameters, otherwise PARAM cast to
        /// CVbsDialogParameters. Both callers in this class test FORM.ParamExists first.
        /// </summary>
        private craftsBase.Modules.CVbsDialogParameters Param
        {
            get
            {
                if (PARAM == null)
                {
                    return null;
                }
                return (craftsBase.Modules.CVbsDialogParameters)PARAM;
            }
        }

        /// <summary>
        /// Set in OnInit: true when the form was opened with dialog parameters. It decides whether
        /// a double click accepts and whether OnCmdAccept ends the modal dialog.
        /// </summary>
        private bool bModal { get; set; }
        /// <summary>
        /// Assigned in OnInit right after FORM.CreateToolbar. The search handlers and OnAfterInit
        /// write through it, so it must not be used before OnInit.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }
        /// <summary>
        /// Current toolbar search text, kept right-trimmed and upper-case by
        /// OnChange_Toolbar_C2001. While bTrech is false it becomes part of the key prefix.
        /// </summary>
        private string mToSearch { get; set; }
        /// <summary>
        /// Free-search mode flag: false filters by key prefix, true marks matches through
        /// oQfwHelper. It is loaded from and saved to the profile key "FreieSuche".
        /// </summary>
        private bool bTrech { get; set; }
        /// <summary>
        /// Package number of the last selected record. It is read from the profile at start,
        /// updated on every record change, and written back in OnExit.
        /// </summary>
        private string mLastPaket { get; set; }
        /// <summary>
        /// Helper created for "StammPakete" in DalriRioMain, used only by the free search in
        /// OnSearchData, and dropped in OnExit.
        /// </summary>
        private IQfwHelper oQfwHelper { get; set; }
        /// <summary>
        /// Directory prefix placed before the icon file names returned for computed column 2005 in
        /// both grids.
        /// </summary>
        private string iconPath { get; set; }

        /// <summary>
        /// Sets the form properties for the PAKETE table and restores the search state.
        /// KeyFilterLen 3 equals the length of the "000" prefix that Grid_GenKeyPrefix returns
        /// while no text is typed.
        /// </summary>
        public override void DalriRioMain()
        {
            // Both fields start empty or false. bTrech is then overwritten by the stored profile
            // value a few lines below.
            mToSearch = "";
            bTrech = false;
            FORM.Messages = true;
            FORM.Profile = @"..\VBS\FM000060.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;
            FORM.TableName = "PAKETE";
            FORM.GridName = "PAKETE";
            FORM.RecordFilter = false;
            FORM.KeyFilterLen = 3;
            FORM.SubFormVisible = true;
            FORM.GridVisible = true;
            // These titles name the two pages. OnInit later sets DlgPages to "Page1002;Page1001;",
            // so Bestandteile comes first there, while GetAutoDlgPages lists Page1001 first.
            FORM.PageTitles = "Page1001=Beschreibung;Page1002=Bestandteile;";
            // The section "Pakete" and its keys "SelectedRecord" and "FreieSuche" are the same
            // ones OnExit writes.
            mLastPaket = SYSTEM.GetProfileString(BSH.Main.GetLocalProfile(), "Pakete", "SelectedRecord");
            bTrech = SYSTEM.GetProfileBool(BSH.Main.GetLocalProfile(), "Pakete", "FreieSuche");
            oQfwHelper = CQfwHelper.CreateInstance(BSH, "StammPakete");
            iconPath = BSH.Main.GetIconPath();
        }

        private fm000060_code ThisObject()
        {
            return this;
        }

        /// <summary>
        /// Form number 60, the same number that appears in the profile file name FM000060.ini.
        /// </summary>
        public override int GetFormNo()
        {
            return 60;
        }

        public override void OnInit()
        {
            // recno ends as the caller's record, the remembered package header, or 0. With 0 the
            // grid starts at the top.
            int recno = 0;
            recno = 0;
            if (FORM.ParamExists)
            {
                // Dialog parameters mean the form runs as a selection dialog; Accept then hands
                // the chosen record back to the caller.
                bModal = true;
                recno = Param.m_Data.Recno;
            }
            else
            {
                bModal = false;
            }
            // Without a record number from the caller, the package last selected (saved in the
            // local profile by OnExit) is located again.
            if (recno == 0)
            {
                // Letzten Paket-Nr suchen...
                craftsMgt.Database.IStammPakete rData = (craftsMgt.Database.IStammPakete)Create_StammPakete();
                // Header rows carry LfdNr "000" ahead of the padded package number, so this
                // 20-character key (3 + 17) finds only a package header, never one of its part
                // rows.
                if (rData.FindFirst("000" + KeyStr(mLastPaket, 17), 20))
                {
                    recno = rData.Recno;
                }
            }
            // The toolbar is built before the grid is set up. The Toolbar property is assigned
            // here because the search handlers and OnAfterInit depend on it.
            FORM.CreateToolbar();
            Toolbar = FORM.Toolbar;
            Toolbar.UpdateControls();
            // Accept is offered only in selection mode. Save stays disabled because each validate
            // handler writes its change at once with DATA.Update.
            FORM.AcceptEnabled = bModal;
            FORM.InsertEnabled = true;
            FORM.DeleteEnabled = true;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = true;
            // Sorting and positioning apply only when SetupGrid succeeds. Key 0 with column 1002
            // marked matches the first case in Grid_OnHdrClk.
            if (FORM.SetupGrid())
            {
                DATA.CurrentKey = 0;
                DATA.MarkColumn(1002, true);
                if (recno > 0)
                {
                    DATA.SeekTo(recno);
                }
                else
                {
                    DATA.GoTop();
                }
                FORM.DlgPages = "Page1002;Page1001;";
            }
            // Posted rather than called, so the focus move in OnAfterInit runs as a separate event
            // after this method.
            FORM.PostEvent("OnAfterInit");
        }

        public override void OnExit()
        {
            // The subform is removed before the selection and search mode are written to the local
            // profile.
            FORM.SetSubForm("", 0, 0);
            SYSTEM.WriteProfile(BSH.Main.GetLocalProfile(), "Pakete", "SelectedRecord", mLastPaket);
            SYSTEM.WriteProfile(BSH.Main.GetLocalProfile(), "Pakete", "FreieSuche", bTrech);
            // The search helper created in DalriRioMain is released here.
            oQfwHelper = null;
        }

        /// <summary>
        /// Refreshes the controls of the subform only when a subform is present. It is called after
        /// record changes and field edits so the current page shows the current record.
        /// </summary>
        public void UpdateSubform()
        {
            if (FORM.SubFormPresent)
            {
                FORM.SubForm.UpdateControls();
            }
        }

        public override void Grid_OnRecordChange()
        {
            // Copy is only possible while a record is selected; the selected package number is
            // kept so OnExit can save it.
            FORM.CopyEnabled = DATA.Recno != 0;
            if (DATA.Recno != 0)
            {
                // This value is written to the profile in OnExit and found again in OnInit.
                mLastPaket = Data.m_PktNr;
            }
            // Keeps the visible page in step with the grid row.
            UpdateSubform();
        }

        /// <summary>
        /// After a delete, the record-change handling runs for whatever record is now current,
        /// updating CopyEnabled, mLastPaket and the subform.
        /// </summary>
        public override void Grid_OnAfterDelete()
        {
            Grid_OnRecordChange();
        }

        public override void Grid_OnProperties()
        {
        }

        /// <summary>
        /// Printing from the grid goes through the same OnCmdPrint as the form command.
        /// </summary>
        public override void Grid_OnPrint()
        {
            OnCmdPrint();
        }

        /// <summary>
        /// In selection mode a double click has the same effect as Accept; otherwise
        /// Grid_OnProperties is called.
        /// </summary>
        public override void Grid_OnDblClk()
        {
            if (bModal)
            {
                OnCmdAccept();
            }
            else
            {
                Grid_OnProperties();
            }
        }

        /// <summary>
        /// A record is handed back only when Accept is enabled, the grid is visible and a record is
        /// selected. DATA.Update first writes any pending change. In modal mode the dialog ends in
        /// every case, even when no record was taken and m_Success was not set here.
        /// </summary>
        public override void OnCmdAccept()
        {
            if (FORM.AcceptEnabled && FORM.GridVisible && DATA.Recno > 0)
            {
                DATA.Update();
                if (FORM.ParamExists)
                {
                    // The caller's own record is moved to the accepted record and the success flag
                    // is set for it to read.
                    Param.m_Data.SeekTo(DATA.Recno);
                    Param.m_Success = true;
                }
            }
            if (bModal)
            {
                FORM.EndModal();
            }
        }

        public override void Grid_OnHdrClk()
        {
            // Columns other than 1002 and 1004 leave the sort key unchanged.
            switch (DATA.CurrentColumn)
            {
                // Sorting by column 1002 uses key 0 and by 1004 key 1; the current record is
                // sought again so the selection stays the same after re-sorting.
                case 1002:
                    DATA.CurrentKey = 0;
                    DATA.MarkColumn(1002, true);
                    DATA.SeekTo(DATA.Recno);
                    break;
                case 1004:
                    DATA.CurrentKey = 1;
                    DATA.MarkColumn(1004, true);
                    DATA.SeekTo(DATA.Recno);
                    break;
            }
        }

        // --- Formularereignisse ---

        public void OnAfterInit()
        {
            // Auf Toolbar-Edit positionieren...
            Toolbar.FocusControl = 2001;
        }

        /// <summary>
        /// Target of the event posted by OnClick_Toolbar_C2003; it runs the search with the text
        /// stored in mToSearch.
        /// </summary>
        public void SearchDataRequested()
        {
            OnSearchData(mToSearch);
        }

        /// <summary>
        /// Looks up the timer control by ID on the given subform and sets its interval. Nothing
        /// happens when the subform has no such timer.
        /// </summary>
        private void TimerControl_SetIntervall(craftsBase.Interfaces.ICraftsSubForm oSubform, int nControlID, int nIntervall)
        {
            if (oSubform.GetTimerControl(nControlID) != null)
            {
                oSubform.GetTimerControl(nControlID).SetIntervall(nIntervall);
            }
        }

        /// <summary>
        /// Starts the timer with the given ID, and does nothing when the subform has no such timer.
        /// </summary>
        private void TimerControl_Start(craftsBase.Interfaces.ICraftsSubForm oSubform, int nControlID)
        {
            if (oSubform.GetTimerControl(nControlID) != null)
            {
                oSubform.GetTimerControl(nControlID).Start();
            }
        }

        /// <summary>
        /// Stops the timer with the given ID, and does nothing when the subform has no such timer.
        /// </summary>
        private void TimerControl_Stop(craftsBase.Interfaces.ICraftsSubForm oSubform, int nControlID)
        {
            if (oSubform.GetTimerControl(nControlID) != null)
            {
                oSubform.GetTimerControl(nControlID).Stop();
            }
        }

        /// <summary>
        /// Returns false without deleting anything when delete is disabled or the user declines the
        /// question. Otherwise the package's part rows are removed first.
        /// </summary>
        public override bool Grid_OnDeleteRecord()
        {
            if (!(FORM.DeleteEnabled))
            {
                return false;
            }
            if (!(AskDelete("")))
            {
                return false;
            }
            // The part rows are searched and deleted through a separate record object rather than
            // through DATA.
            craftsMgt.Database.IStammPakete rData = (craftsMgt.Database.IStammPakete)Create_StammPakete();
            rData.CurrentKey = 2;
            // Part rows of the package share its 17-character number under key 2, so each FindLast
            // returns the highest remaining row for this number and deletes it. The loop stops
            // once it reaches the header row itself (same LfdNr as the current record), leaving
            // that row for the grid's own delete after true is returned.
            while (rData.FindLast(KeyStr(Data.m_PktNr, 17), 17))
            {
                if (rData.m_LfdNr == Data.m_LfdNr)
                {
                    return true;
                }
                rData.Delete();
            }
            // Also returns true when the search under key 2 finds nothing more for this number.
            return true;
        }

        /// <summary>
        /// Creates a new package header after asking for its number. The number may optionally be
        /// copied together with the current package's parts.
        /// </summary>
        public override bool Grid_OnInsertRecord()
        {
            string strSuchen = "";
            if (!(FORM.InsertEnabled))
            {
                return false;
            }
            // The input is limited to 17 characters, left-trimmed and upper-cased, so "  ab12"
            // becomes "AB12". Empty input or a cancelled prompt ends the insert.
            strSuchen = UCase(LTrim(TextInput("neue Paketnummer", "", 17)));
            if (strSuchen == "")
            {
                return false;
            }
            craftsMgt.Database.IStammPakete rData = (craftsMgt.Database.IStammPakete)Create_StammPakete();
            // rInsert writes the copied part rows, while rData keeps walking the source package.
            craftsMgt.Database.IStammPakete rInsert = (craftsMgt.Database.IStammPakete)rData.CreateNewInstance();
            // The same 20-character header key as in OnInit; a match means a header for this
            // number already exists, and the grid is moved to it instead of inserting a duplicate.
            if (rData.FindFirst("000" + KeyStr(strSuchen, 17), 20))
            {
                Confirm("", "Dieses Paket existiert bereits.");
                DATA.SeekTo(rData.Recno);
                return false;
            }
            // Copying parts is offered only when a package is selected. "No" skips the copy but
            // still creates the header, while "Cancel" aborts the whole insert.
            if (DATA.Recno != 0)
            {
                switch (Confirm("YesNoCancel", "Bestandteile duplizieren ?"))
                {
                    case "Cancel":
                        return false;
                    case "Yes":
                        rData.CurrentKey = 2;
                        // The return value is not checked; the loop condition below still ends at
                        // once when no row is found or the first row belongs to another package.
                        rData.FindFirst(KeyStr(Data.m_PktNr, 17), 17);
                        // Copies every part row of the current package except its "000" header,
                        // giving each copy the new package number; the header itself is written
                        // afterwards through the x_ fields.
                        while (rData.Recno != 0 && rData.m_PktNr == Data.m_PktNr)
                        {
                            if (rData.m_LfdNr != "000")
                            {
                                rInsert.CopyBufferFrom(rData);
                                rInsert.o_PktNr = KeyStr(strSuchen, 17);
                                rInsert.Insert();
                            }
                            // Moves on under key 2. The loop ends when the row's package number
                            // differs from the current package or no record remains.
                            rData.GoNext();
                        }
                        break;
                }
            }
            // The new header always gets LfdNr "000", which is what the header key, the key prefix
            // and the part filter rely on.
            Data.x_PktNr = KeyStr(strSuchen, 17);
            Data.x_LfdNr = "000";
            Data.x_Einheit = 1;
            Data.x_Txt1 = "neues Paket";
            // Returning true lets the grid's insert go ahead with the header values set above.
            return true;
        }

        public override string Grid_GenKeyPrefix()
        {
            // Key 0 starts with LfdNr, so the "000" prefix keeps the main grid to header rows; the
            // typed search text extends the prefix. KeyFilterLen must match its length: 3 with no
            // text, 3 + Len(text) in OnSearchData.
            return "000" + mToSearch;
        }

        /// <summary>
        /// Returns false for every record; DalriRioMain sets FORM.RecordFilter to false for this
        /// form.
        /// </summary>
        public override bool Grid_RecordFilter()
        {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Writes the edited main-grid cell to its database field and returns true. For computed
        /// columns it returns false and writes nothing.
        /// </summary>
        public override bool Grid_OnValidate()
        {
            string bsCol = "";
            bool result = false;
            // Columns from 2000 on are computed columns with no database field, so there is
            // nothing to save.
            if (DATA.InputCol >= 2000)
            {
                return result;
            }
            // Grid column IDs are the field number plus 1000.
            bsCol = DATA.FieldName(DATA.InputCol - 1000);
            // Every field name goes to the default branch. Example: InputCol 1004 reads
            // FieldName(4), and the cell text is stored under that name.
            switch (bsCol)
            {
                default:
                    // DATA.Set takes its value by reference, so the input text is first copied
                    // into a local object.
                    object tempRefParam = DATA.InputText;
                    DATA.Set(bsCol, ref tempRefParam);
                    break;
            }
            result = true;
            // Refreshes the subform so a page showing the same field displays the new value.
            UpdateSubform();
            return result;
        }

        /// <summary>
        /// COM-facing wrapper: casts the control to IVbsCombobox, or passes null when none is
        /// given, and returns the selected entry's text.
        /// </summary>
        public string FillKzDrkCombo(object oCombo)
        {
            return private_FillKzDrkCombo(oCombo != null ? (craftsBase.Interfaces.IVbsCombobox)oCombo : null);
        }

        private string private_FillKzDrkCombo(craftsBase.Interfaces.IVbsCombobox oCombo)
        {
            // The list is filled only once, while empty; its item index is stored directly as the
            // print flag KzDrk1, so the order of these entries must not change.
            if (oCombo.CbGetCount == 0)
            {
                oCombo.CbAppendString("0- 1+2");
                oCombo.CbAppendString("1- L");
                oCombo.CbAppendString("2- 1+D");
                oCombo.CbAppendString("3- L+D");
                oCombo.CbAppendString("4- 1+3+L");
                oCombo.CbAppendString("5- 1+3+D");
                oCombo.CbAppendString("6- 1+3+L+D");
                oCombo.CbAppendString("7- 1+2+3");
                oCombo.CbAppendString("8- 1+2+L+3");
                oCombo.CbAppendString("9- L+3");
            }
            // The selection is set from the record on every call, so the combo follows the current
            // package. Example: m_KzDrk1 = 3 selects "3- L+D".
            oCombo.CbSelectedIndex = Data.m_KzDrk1;
            string result = oCombo.CbSelectedText;
            return result;
        }

        public string CalcUserCol_Page1002_C2001(object oCtl, int nColID)
        {
            // Wraps the grid's inner record so the column values can be read through the package
            // record interface.
            return private_CalcUserCol_Page1002_C2001(oCtl != null ? new craftsMgt.Database.CStammPakete(((saRecordLib.IsaRecord)(oCtl)).innerRecord) : null, nColID);
        }

        /// <summary>
        /// Supplies the computed columns of the parts grid from the row's fields. Example for 2004:
        /// x_ArtLkz "AB" and x_ArtNr "123" give "AB/123".
        /// </summary>
        private string private_CalcUserCol_Page1002_C2001(craftsMgt.Database.IStammPakete oCtl, int nColID)
        {
            string result = "";
            switch (nColID)
            {
                case 2003: //Gebinde
                    // The numeric unit is turned into its display text, the same call Page1001
                    // uses for its unit field.
                    result = BSH.Main.GetMeText(oCtl.x_Einheit);
                    break;
                case 2004: //PosNr
                    // Shows the item as "Lkz/Nr", the same form used for the long text number.
                    result = oCtl.x_ArtLkz + "/" + oCtl.x_ArtNr;
                    break;
                case 2005:
                    // Parts rows show icon 16bp07.ico in column 2005; the main grid's header rows
                    // show 16bp06.ico.
                    result = "00:" + iconPath + "16bp07.ico";
                    break;
                default:
                    // Any other computed column ID returns text containing its number instead of a
                    // value.
                    result = "Column " + SYSTEM.FormatLong(nColID, 4);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Main-grid computed columns: only 2005 has a value, an icon path, and every other ID
        /// returns an empty string.
        /// </summary>
        public override string Grid_CalcUserCol(saRecordLib.IsaGridRecord oCtl, int nColId)
        {
            string result = "";
            if (nColId == 2005)
            {
                result = "00:" + iconPath + "16bp06.ico";
            }
            else
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Applies the search text to the main grid. It returns 9999 when the list is unrestricted
        /// or prefix-filtered, the match count after a successful free search, and 0 when nothing
        /// matches.
        /// </summary>
        public int OnSearchData(string szText)
        {
            int nRecNo = 0;
            int result = 0;
            nRecNo = 0;
            // Empty text shows all headers again and keeps the current record where possible; 9999
            // is returned as the result for an unlimited list.
            if (Len(szText) == 0)
            {
                // WaitCount is raised before and lowered after each block of grid work; every path
                // out of this method has to keep the two in balance.
                WaitCount = WaitCount + 1;
                FORM.KeyFilterLen = 3;
                DATA.MarkedOnly = false;
                if (DATA.Recno > 0)
                {
                    DATA.SeekTo(DATA.Recno);
                }
                else
                {
                    DATA.GoTop();
                }
                Toolbar.SetControlText(2002, "Alle");
                result = 9999;
                WaitCount = WaitCount - 1;
                return result;
            }
            // Without free search the typed text becomes part of the key prefix (see
            // Grid_GenKeyPrefix), and the filter length grows with it.
            if (!(bTrech))
            {
                WaitCount = WaitCount + 1;
                Toolbar.SetControlText(2002, "Filter");
                // Example: text "AB" gives KeyFilterLen 5, matching the prefix "000AB" built by
                // Grid_GenKeyPrefix.
                FORM.KeyFilterLen = 3 + Len(szText);
                DATA.GoTop();
                result = 9999;
                WaitCount = WaitCount - 1;
                return result;
            }
            WaitCount = WaitCount + 1;
            // Free search marks matching records and returns their count; only marked records are
            // then shown, and that count is displayed in field 2002.
            nRecNo = oQfwHelper.MatchQfw(DATA, szText, 0, false);
            WaitCount = WaitCount - 1;
            if (0 < nRecNo)
            {
                WaitCount = WaitCount + 1;
                DATA.MarkedOnly = true;
                DATA.GoTop();
                // The count is formatted and then left-trimmed before display in field 2002.
                Toolbar.SetControlText(2002, LTrim(SYSTEM.FormatLong(nRecNo, 4)));
                result = nRecNo;
                WaitCount = WaitCount - 1;
                return result;
            }
            // No match: the list stays as it was and field 2002 shows "-0-".
            FORM.Beep();
            Toolbar.SetControlText(2002, "-0-");
            return 0;
        }

        // --- Unterformularereignisse ---

        // Subform Page1001...

        public void OnSelect_Page1001()
        {
            FORM.SetSubForm("Page1001", 382, 104);
            UpdateSubform();
        }

        /// <summary>
        /// Each PktNr, Suchen and Text field on Page1001 has a Source/OnValidate pair: the source
        /// returns the field right-trimmed, and the validate handler writes the control text back
        /// and calls DATA.Update.
        /// </summary>
        public object Source_Page1001_C2005()
        {
            return RTrim(Data.m_PktNr);
        }

        /// <summary>
        /// Writes the edited package number into the header row. The edit C2005 is created without
        /// a tab stop.
        /// </summary>
        public void OnValidate_Page1001_C2005()
        {
            int ctlID = 0;
            string AT_Edit = "";
            ctlID = 2005;
            AT_Edit = FORM.SubForm.GetControlData(ctlID);
            // Package numbers and search keys are stored in upper case, matching the upper-case
            // toolbar search text compared against the key.
            Data.m_PktNr = UCase(AT_Edit);
            DATA.Update();
        }

        public object Source_Page1001_C2006()
        {
            return RTrim(Data.m_Suchen);
        }

        /// <summary>
        /// The search key is stored upper-case, like the package number.
        /// </summary>
        public void OnValidate_Page1001_C2006()
        {
            int ctlID = 0;
            string AT_Edit = "";
            ctlID = 2006;
            AT_Edit = FORM.SubForm.GetControlData(ctlID);
            Data.m_Suchen = UCase(AT_Edit);
            DATA.Update();
        }

        public object Source_Page1001_C2007()
        {
            return RTrim(Data.m_Txt1);
        }

        public void OnValidate_Page1001_C2007()
        {
            int ctlID = 0;
            string AT_Edit = "";
            ctlID = 2007;
            AT_Edit = FORM.SubForm.GetControlData(ctlID);
            // When the search key is empty, it is filled from Text 1 in upper case and its field
            // is refreshed so the user sees the copied value.
            if (Data.m_Suchen == "")
            {
                Data.m_Suchen = UCase(AT_Edit);
                FORM.SubForm.UpdateItem(2006);
            }
            // Unlike the search key, Text 1 is stored exactly as entered.
            Data.m_Txt1 = AT_Edit;
            DATA.Update();
        }

        public object Source_Page1001_C2008()
        {
            return RTrim(Data.m_Txt2);
        }

        public void OnValidate_Page1001_C2008()
        {
            int ctlID = 0;
            string AT_Edit = "";
            ctlID = 2008;
            AT_Edit = FORM.SubForm.GetControlData(ctlID);
            Data.m_Txt2 = AT_Edit;
            DATA.Update();
        }

        public object Source_Page1001_C2009()
        {
            return RTrim(Data.m_Txt3);
        }

        public void OnValidate_Page1001_C2009()
        {
            int ctlID = 0;
            string AT_Edit = "";
            ctlID = 2009;
            AT_Edit = FORM.SubForm.GetControlData(ctlID);
            Data.m_Txt3 = AT_Edit;
            DATA.Update();
        }

        /// <summary>
        /// Shows the unit as text derived from the numeric unit field.
        /// </summary>
        public object Source_Page1001_C2010()
        {
            return BSH.Main.GetMeText(Data.m_Einheit);
        }

        /// <summary>
        /// Free search is enabled only while the unit field has focus; OnKillFocus disables it
        /// again. The text-number field 2002 uses the same pair.
        /// </summary>
        public void OnSetFocus_Page1001_C2010()
        {
            FORM.SearchEnabled = true;
        }

        public void OnKillFocus_Page1001_C2010()
        {
            FORM.SearchEnabled = false;
        }

        public void OnValidate_Page1001_C2010()
        {
            int ctlID = 0;
            string AT_Edit = "";
            int nEinheit = 0;
            ctlID = 2010;
            AT_Edit = FORM.SubForm.GetControlData(ctlID);
            nEinheit = BSH.Main.ValidateMeText(AT_Edit);
            // A negative result means the input was not recognised as a unit; the stored unit is
            // then left unchanged.
            if (0 <= nEinheit)
            {
                Data.m_Einheit = nEinheit;
                DATA.Update();
            }
        }

        /// <summary>
        /// Icon buttons have no value, so their sources return an empty string.
        /// </summary>
        public object Source_Page1001_C2011()
        {
            return "";
        }

        public void OnClick_Page1001_C2011()
        {
            int nEinheit = 0;
            nEinheit = BSH.Main.GetMeChoice(this);
            // A negative result means no unit was chosen.
            if (0 <= nEinheit)
            {
                Data.m_Einheit = nEinheit;
                DATA.Update();
                // The unit edit is refreshed explicitly because the value changed through the
                // button, not through the field.
                FORM.SubForm.UpdateItem(2010);
            }
        }

        /// <summary>
        /// Shows the text number in the same "Lkz/Nr" form that OnValidate_Page1001_C2002 accepts.
        /// </summary>
        public object Source_Page1001_C2002()
        {
            return Data.m_TxtLkz + "/" + Data.m_TxtNr;
        }

        public void OnSetFocus_Page1001_C2002()
        {
            FORM.SearchEnabled = true;
        }

        public void OnKillFocus_Page1001_C2002()
        {
            FORM.SearchEnabled = false;
        }

        public void OnValidate_Page1001_C2002()
        {
            int ctlID = 0;
            string InputText = "";
            ctlID = 2002;
            // The input is upper-cased before it is split, so Lkz and Nr are stored upper-case.
            InputText = UCase(FORM.SubForm.GetControlData(ctlID));
            // Accepts the text number as "LK/NR" or as "LKNR". Example: "AB/123" and "AB123" both
            // give Lkz "AB" and Nr "123"; the slash is only looked for at position 3.
            if (SubStr(InputText, 3, 1) == "/")
            {
                Data.m_TxtLkz = SubStr(InputText, 1, 2);
                Data.m_TxtNr = SubStr(InputText, 4, 17);
            }
            else
            {
                Data.m_TxtLkz = SubStr(InputText, 1, 2);
                Data.m_TxtNr = SubStr(InputText, 3, 17);
            }
            DATA.Update();
            UpdateSubform();
        }

        public object Source_Page1001_C2004()
        {
            return "";
        }

        /// <summary>
        /// Opens the long-text search starting from the current Lkz and Nr. The pair is replaced
        /// only when the search returns a non-empty result.
        /// </summary>
        public void OnClick_Page1001_C2004()
        {
            craftsMgt.Database.ILangtexte rSearch = (craftsMgt.Database.ILangtexte)BSH.Main.Search_Langtext42(this, Data.m_TxtLkz, Data.m_TxtNr);
            if (!(SYSTEM.IsEmpty(rSearch)))
            {
                Data.m_TxtLkz = rSearch.m_Lkz;
                Data.m_TxtNr = rSearch.m_Nr;
                DATA.Update();
                UpdateSubform();
            }
        }

        /// <summary>
        /// Fills the print-flag combo on first display and selects the entry for the current
        /// record.
        /// </summary>
        public object Source_Page1001_C2012()
        {
            return FillKzDrkCombo(GetComboBox(FORM.SubForm, 2012));
        }

        public void OnChange_Page1001_C2012()
        {
            craftsBase.Interfaces.IVbsCombobox oCombo = GetComboBox(FORM.SubForm, 2012);
            // The selected index is saved as the print flag, the reverse of the mapping used in
            // private_FillKzDrkCombo.
            Data.m_KzDrk1 = oCombo.CbSelectedIndex;
            DATA.Update();
        }

        /// <summary>
        /// The long text is loaded through BSH.LoadTextBlob for the header's text number pair. The
        /// text box has no validate handler, so nothing is written back from it.
        /// </summary>
        public object Source_Page1001_C2001()
        {
            return BSH.LoadTextBlob(11, Data.m_TxtLkz, Data.m_TxtNr);
        }

        public void OnSetFocus_Page1001_C2001()
        {
        }

        public void OnKillFocus_Page1001_C2001()
        {
        }

        // Subform Page1002...

        public void OnSelect_Page1002()
        {
            FORM.SetSubForm("Page1002", 0, 0);
            UpdateSubform();
        }

        public object Source_Page1002_C2001()
        {
            // Returns the padded 17-character package number used as the key filter of the parts
            // grid.
            return KeyStr(Data.m_PktNr, 17);
        }

        /// <summary>
        /// The parts grid is enabled only while a package row is selected in the main grid.
        /// </summary>
        public bool Enable_Page1002_C2001()
        {
            return DATA.Recno > 0;
        }

        public void OnClick_Page1002_C2001()
        {
            saRecordLib.IsaGridRecord _rSubFormGrid = GetSubFormGrid(2001);
            craftsMgt.Database.IStammPakete rData = new craftsMgt.Database.CStammPakete(_rSubFormGrid);
            // Picks a master item for the current part row and copies its texts, item number, long
            // text, print flag and unit into that row.
            craftsMgt.Database.IStammpositionen rSearch = (craftsMgt.Database.IStammpositionen)BSH.Main.Search_Stammpositionen(this, rData.m_ArtLkz, rData.m_ArtNr);
            // A cancelled search leaves the row unchanged.
            if (rSearch == null)
            {
                return;
            }
            rData.o_Txt1 = rSearch.m_Bez1;
            rData.o_Txt2 = rSearch.m_Bez2;
            rData.o_Txt3 = rSearch.m_Merkmal;
            rData.o_ArtLkz = rSearch.m_Lkz;
            rData.o_ArtNr = rSearch.m_Artnr;
            rData.o_TxtLkz = rSearch.m_Lkztextnr;
            rData.o_TxtNr = rSearch.m_Textnr;
            rData.o_KzDrk1 = rSearch.m_Kzdrk1;
            rData.o_Einheit = rSearch.m_Einheit;
            // Writes the copied values back through the grid record.
            _rSubFormGrid.Update();
        }

        /// <summary>
        /// Saves edits to three grid columns: LfdNr, Aufwand and KzAktiv. Edits to other columns
        /// are not stored here.
        /// </summary>
        public void OnValidate_Page1002_C2001()
        {
            saRecordLib.IsaGridRecord _rSubFormGrid = GetSubFormGrid(2001);
            craftsMgt.Database.IStammPakete rData = new craftsMgt.Database.CStammPakete(_rSubFormGrid);
            switch (_rSubFormGrid.InputCol)
            {
                case 1003:
                    // Any entered number is normalised to three digits. Example: input 5 becomes
                    // "005", so key order and the "000" header test keep working.
                    rData.o_LfdNr = Right("000" + LTrim(SYSTEM.FormatLong(SYSTEM.CastLong(_rSubFormGrid.InputText), 3)), 3);
                    _rSubFormGrid.Update();
                    break;
                case 1013:
                    // Aufwand is cast to a double and KzAktiv to a long before being stored.
                    rData.o_Aufwand = SYSTEM.CastDouble(_rSubFormGrid.InputText);
                    _rSubFormGrid.Update();
                    break;
                case 1015:
                    rData.o_KzAktiv = SYSTEM.CastLong(_rSubFormGrid.InputText);
                    _rSubFormGrid.Update();
                    break;
            }
        }

        public bool OnInsert_Page1002_C2001()
        {
            craftsMgt.Database.IStammPakete rBise = new craftsMgt.Database.CStammPakete(GetSubFormGrid(2001));
            // Returns false and creates no part when the master item search is cancelled.
            craftsMgt.Database.IStammpositionen rSearch = (craftsMgt.Database.IStammpositionen)BSH.Main.Search_Stammpositionen(this, rBise.m_ArtLkz, rBise.m_ArtNr);
            if (rSearch == null)
            {
                return false;
            }
            // A separate record under key 2 finds the current highest LfdNr for this package
            // number.
            craftsMgt.Database.IStammPakete rData = (craftsMgt.Database.IStammPakete)Create_StammPakete();
            rData.CurrentKey = 2;
            rData.FindLast(KeyStr(Data.m_PktNr, 17), 17);
            // Group and package number are copied from the header, so the new part sorts under the
            // same key-2 prefix. Its LfdNr is not "000", so the parts grid filter shows it.
            rBise.x_Gruppe = Data.m_Gruppe;
            rBise.x_PktNr = Data.m_PktNr;
            // The next part number is one above the highest LfdNr of this package, padded to three
            // digits. Example: highest "007" gives 8, written as "008". If no part exists yet,
            // FindLast is expected to land on the "000" header, giving "001".
            rBise.x_LfdNr = Right("00" + LTrim(SYSTEM.FormatLong(1 + SYSTEM.CastLong(rData.m_LfdNr), 3)), 3);
            rBise.x_Suchen = Data.m_Suchen;
            rBise.x_Suchen = Data.m_Suchen;
            rBise.x_Txt1 = rSearch.m_Bez1;
            rBise.x_Txt2 = rSearch.m_Bez2;
            rBise.x_Txt3 = rSearch.m_Merkmal;
            rBise.x_ArtLkz = rSearch.m_Lkz;
            rBise.x_ArtNr = rSearch.m_Artnr;
            rBise.x_TxtLkz = rSearch.m_Lkztextnr;
            rBise.x_TxtNr = rSearch.m_Textnr;
            // New parts start as non-jumbo, with the print flag and unit taken from the master
            // item.
            rBise.x_KzJumbo = false;
            // New parts start with effort 1 and active.
            rBise.x_Aufwand = 1;
            rBise.x_KzDrk1 = rSearch.m_Kzdrk1;
            rBise.x_KzAktiv = true;
            rBise.x_Einheit = rSearch.m_Einheit;
            return true;
        }

        /// <summary>
        /// Deleting a part row only needs the user's confirmation; no other rows are touched.
        /// </summary>
        public bool OnDelete_Page1002_C2001()
        {
            return AskDelete("");
        }

        public bool RecFilter_Page1002_C2001()
        {
            bool result = false;
            craftsMgt.Database.IStammPakete r = new craftsMgt.Database.CStammPakete(GetSubFormGrid(2001));
            // The "000" row is the package header, shown in the main grid; the parts grid lists
            // only rows with other numbers.
            if (r.x_LfdNr != "000")
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        // Subform Toolbar...

        public void OnSelect_Toolbar()
        {
            FORM.SetSubForm("Toolbar", 0, 0);
            UpdateSubform();
        }

        /// <summary>
        /// The search edit shows the stored search text, so UpdateControls after a mode switch
        /// clears it on screen.
        /// </summary>
        public object Source_Toolbar_C2001()
        {
            return (mToSearch);
        }

        public void OnChange_Toolbar_C2001()
        {
            string szText = "";
            // The timer restarts on each changed keystroke, so the search runs only once typing
            // pauses for 50 ms. Identical text after trimming and upper-casing starts no new
            // search.
            szText = UCase(RTrim(Toolbar.GetControlText(2001, 80)));
            // Example: typing "ab " gives "AB". If mToSearch is already "AB", no timer restarts
            // and no search runs.
            if (szText != mToSearch)
            {
                mToSearch = szText;
                TimerControl_SetIntervall(Toolbar, 2003, 50);
                TimerControl_Start(Toolbar, 2003);
            }
        }

        /// <summary>
        /// Initial status text; OnSearchData and the mode switch overwrite it with "Alle",
        /// "Filter", a count or "-0-".
        /// </summary>
        public object Source_Toolbar_C2002()
        {
            return "Alle";
        }

        public void OnValidate_Toolbar_C2002()
        {
        }

        /// <summary>
        /// The timer control shows no value.
        /// </summary>
        public object Source_Toolbar_C2003()
        {
            return "";
        }

        public void OnClick_Toolbar_C2003()
        {
            // The timer is stopped first so the search fires once per pause; the search is posted
            // as an event rather than run inside the timer callback.
            TimerControl_Stop(Toolbar, 2003);
            FORM.PostEvent("SearchDataRequested");
        }

        /// <summary>
        /// The checkbox reflects bTrech, which is restored from the profile.
        /// </summary>
        public object Source_Toolbar_C2004()
        {
            return (bTrech);
        }

        public void OnClick_Toolbar_C2004()
        {
            // Switching search mode clears the search text and the filter, so the list again shows
            // all headers in the new mode.
            bTrech = !(bTrech);
            mToSearch = "";
            FORM.KeyFilterLen = 3;
            DATA.MarkedOnly = false;
            if (DATA.Recno > 0)
            {
                DATA.SeekTo(DATA.Recno);
            }
            else
            {
                DATA.GoTop();
            }
            // Redraws the toolbar so the checkbox and the now-empty search edit show the new
            // state.
            Toolbar.UpdateControls();
            Toolbar.SetControlText(2002, "Alle");
        }

        /// <summary>
        /// Maps a subform name to its builder. A null name is treated as empty, and unknown names
        /// return null.
        /// </summary>
        public override craftsBase.Interfaces.ICraftsSubForm CreateSubFormByName(string bsName)
        {
            switch (bsName ?? "")
            {
                case "Page1001":
                    return CreateSubForm_Page1001();
                case "Page1002":
                    return CreateSubForm_Page1002();
                case "Toolbar":
                    return CreateSubForm_Toolbar();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Pages listed for automatic dialog layout, with Page1001 first.
        /// </summary>
        public override string GetAutoDlgPages()
        {
            return "Page1001;Page1002;";
        }

        /// <summary>
        /// Builds Page1001. Each control is created only when OnBeforeCreateSubFormControl allows
        /// it and is followed by OnAfterCreateSubFormControl. Group boxes and labels come first,
        /// then the edits, buttons, combo and text box.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1001()
        {
            craftsBase.Interfaces.ICraftsSubForm o = (craftsBase.Interfaces.ICraftsSubForm)FORM.Create_SubForm("Page1001");
            if (OnBeforeCreateSubFormControl(o, 1004))
            {
                craftsBase.Interfaces.IVbsGroupbox ctl = Create_Page1001_IVbsGroupbox_1004();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 1004, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 1005))
            {
                craftsBase.Interfaces.IVbsGroupbox ctl = Create_Page1001_IVbsGroupbox_1005();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 1005, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 1001))
            {
                craftsBase.Interfaces.IVbsGroupbox ctl = Create_Page1001_IVbsGroupbox_1001();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 1001, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 1002))
            {
                craftsBase.Interfaces.IVbsGroupbox ctl = Create_Page1001_IVbsGroupbox_1002();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 1002, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 1003))
            {
                craftsBase.Interfaces.IVbsStatic ctl = Create_Page1001_IVbsStatic_1003();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 1003, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 1006))
            {
                craftsBase.Interfaces.IVbsStatic ctl = Create_Page1001_IVbsStatic_1006();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 1006, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 1007))
            {
                craftsBase.Interfaces.IVbsStatic ctl = Create_Page1001_IVbsStatic_1007();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 1007, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 2005))
            {
                craftsBase.Interfaces.IVbsEdit ctl = Create_Page1001_IVbsEdit_2005();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 2005, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 2006))
            {
                craftsBase.Interfaces.IVbsEdit ctl = Create_Page1001_IVbsEdit_2006();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 2006, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 2007))
            {
                craftsBase.Interfaces.IVbsEdit ctl = Create_Page1001_IVbsEdit_2007();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 2007, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 2008))
            {
                craftsBase.Interfaces.IVbsEdit ctl = Create_Page1001_IVbsEdit_2008();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 2008, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 2009))
            {
                craftsBase.Interfaces.IVbsEdit ctl = Create_Page1001_IVbsEdit_2009();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 2009, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 2010))
            {
                craftsBase.Interfaces.IVbsEdit ctl = Create_Page1001_IVbsEdit_2010();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 2010, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 2011))
            {
                craftsBase.Interfaces.IVbsIconButton ctl = Create_Page1001_IVbsIconButton_2011();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 2011, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 2002))
            {
                craftsBase.Interfaces.IVbsEdit ctl = Create_Page1001_IVbsEdit_2002();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 2002, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 2004))
            {
                craftsBase.Interfaces.IVbsIconButton ctl = Create_Page1001_IVbsIconButton_2004();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 2004, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 2012))
            {
                craftsBase.Interfaces.IVbsCombobox ctl = Create_Page1001_IVbsCombobox_2012();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 2012, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 2001))
            {
                craftsBase.Interfaces.IVbsTextBox ctl = Create_Page1001_IVbsTextBox_2001();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 2001, ctl);
            }
            return o;
        }

        /// <summary>
        /// Group box "Nummer"; its area from x 2 to 97 and y 2 to 30 encloses the package number
        /// edit C2005.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1001_IVbsGroupbox_1004()
        {
            craftsBase.Interfaces.IVbsGroupbox o = (craftsBase.Interfaces.IVbsGroupbox)FORM.Create_IVbsGroupbox("C1004");
            o.Text = "Nummer";
            o.x = 2;
            o.y = 2;
            o.cx = 95;
            o.cy = 28;
            o.Visible = true;
            o.Enabled = true;
            return o;
        }

        /// <summary>
        /// Group box "Suchen" from x 99, holding the search key edit C2006 at x 103.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1001_IVbsGroupbox_1005()
        {
            craftsBase.Interfaces.IVbsGroupbox o = (craftsBase.Interfaces.IVbsGroupbox)FORM.Create_IVbsGroupbox("C1005");
            o.Text = "Suchen";
            o.x = 99;
            o.y = 2;
            o.cx = 95;
            o.cy = 28;
            o.Visible = true;
            o.Enabled = true;
            return o;
        }

        /// <summary>
        /// Group box "Kurzbeschreibung" starting at y 32, below the two top boxes; Text 1 to Text 3
        /// and the unit fields lie in its column.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
        {
            craftsBase.Interfaces.IVbsGroupbox o = (craftsBase.Interfaces.IVbsGroupbox)FORM.Create_IVbsGroupbox("C1001");
            o.Text = "Kurzbeschreibung";
            o.x = 2;
            o.y = 32;
            o.cx = 192;
            o.cy = -2;
            o.Visible = true;
            o.Enabled = true;
            return o;
        }

        /// <summary>
        /// Group box "Langtext" starting at x 196, the same x as the long text box C2001 below it.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1001_IVbsGroupbox_1002()
        {
            craftsBase.Interfaces.IVbsGroupbox o = (craftsBase.Interfaces.IVbsGroupbox)FORM.Create_IVbsGroupbox("C1002");
            o.Text = "Langtext";
            o.x = 196;
            o.y = 2;
            o.cx = -2;
            o.cy = 28;
            o.Visible = true;
            o.Enabled = true;
            return o;
        }

        /// <summary>
        /// Label "Nr." placed left of the text-number edit C2002 at x 214.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1001_IVbsStatic_1003()
        {
            craftsBase.Interfaces.IVbsStatic o = (craftsBase.Interfaces.IVbsStatic)FORM.Create_IVbsStatic("C1003");
            o.Text = "Nr.";
            o.x = 202;
            o.y = 16;
            o.cx = 20;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            o.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return o;
        }

        /// <summary>
        /// Label "Einheit" on the same line as the unit edit C2010 at x 148.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1001_IVbsStatic_1006()
        {
            craftsBase.Interfaces.IVbsStatic o = (craftsBase.Interfaces.IVbsStatic)FORM.Create_IVbsStatic("C1006");
            o.Text = "Einheit";
            o.x = 124;
            o.y = 88;
            o.cx = 40;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            o.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return o;
        }

        /// <summary>
        /// Label "Drk." placed left of the print-flag combo C2012 at x 330.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1001_IVbsStatic_1007()
        {
            craftsBase.Interfaces.IVbsStatic o = (craftsBase.Interfaces.IVbsStatic)FORM.Create_IVbsStatic("C1007");
            o.Text = "Drk.";
            o.x = 314;
            o.y = 16;
            o.cx = 40;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            o.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return o;
        }

        /// <summary>
        /// Package number edit: skipped by the tab order, drawn with its own back colour, and bound
        /// to the C2005 source and validate handlers.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2005()
        {
            craftsBase.Interfaces.IVbsEdit o = (craftsBase.Interfaces.IVbsEdit)FORM.Create_IVbsEdit("C2005");
            o.Text = "PktNr";
            o.x = 6;
            o.y = 14;
            o.cx = 87;
            o.cy = 12;
            o.Visible = true;
            o.Enabled = true;
            o.TabStop = false;
            o.BackColor = 12632256;
            o.OnGetSource += Source_Page1001_C2005;
            o.OnValidate2 += OnValidate_Page1001_C2005;
            return o;
        }

        /// <summary>
        /// Search key edit, stored upper-case by its validate handler.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2006()
        {
            craftsBase.Interfaces.IVbsEdit o = (craftsBase.Interfaces.IVbsEdit)FORM.Create_IVbsEdit("C2006");
            o.Text = "Suchen";
            o.x = 103;
            o.y = 14;
            o.cx = 87;
            o.cy = 12;
            o.Visible = true;
            o.Enabled = true;
            o.TabStop = true;
            o.OnGetSource += Source_Page1001_C2006;
            o.OnValidate2 += OnValidate_Page1001_C2006;
            return o;
        }

        /// <summary>
        /// Text 1 edit; its validate handler can also fill the search key.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2007()
        {
            craftsBase.Interfaces.IVbsEdit o = (craftsBase.Interfaces.IVbsEdit)FORM.Create_IVbsEdit("C2007");
            o.Text = "Text 1";
            o.x = 6;
            o.y = 44;
            o.cx = 184;
            o.cy = 12;
            o.Visible = true;
            o.Enabled = true;
            o.TabStop = true;
            o.OnGetSource += Source_Page1001_C2007;
            o.OnValidate2 += OnValidate_Page1001_C2007;
            return o;
        }

        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2008()
        {
            craftsBase.Interfaces.IVbsEdit o = (craftsBase.Interfaces.IVbsEdit)FORM.Create_IVbsEdit("C2008");
            o.Text = "Text 2";
            o.x = 6;
            o.y = 58;
            o.cx = 184;
            o.cy = 12;
            o.Visible = true;
            o.Enabled = true;
            o.TabStop = true;
            o.OnGetSource += Source_Page1001_C2008;
            o.OnValidate2 += OnValidate_Page1001_C2008;
            return o;
        }

        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2009()
        {
            craftsBase.Interfaces.IVbsEdit o = (craftsBase.Interfaces.IVbsEdit)FORM.Create_IVbsEdit("C2009");
            o.Text = "Text 3";
            o.x = 6;
            o.y = 72;
            o.cx = 184;
            o.cy = 12;
            o.Visible = true;
            o.Enabled = true;
            o.TabStop = true;
            o.OnGetSource += Source_Page1001_C2009;
            o.OnValidate2 += OnValidate_Page1001_C2009;
            return o;
        }

        /// <summary>
        /// Unit edit limited to 6 characters. Its focus handlers switch FORM.SearchEnabled on and
        /// off, and input is accepted only when ValidateMeText recognises it.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2010()
        {
            craftsBase.Interfaces.IVbsEdit o = (craftsBase.Interfaces.IVbsEdit)FORM.Create_IVbsEdit("C2010");
            o.Text = "Einheit";
            o.x = 148;
            o.y = 86;
            o.cx = 30;
            o.cy = 12;
            o.Visible = true;
            o.Enabled = true;
            o.TabStop = true;
            o.TextLimit = 6;
            o.OnGetSource += Source_Page1001_C2010;
            o.OnSetFocus += OnSetFocus_Page1001_C2010;
            o.OnKillFocus += OnKillFocus_Page1001_C2010;
            o.OnValidate2 += OnValidate_Page1001_C2010;
            return o;
        }

        /// <summary>
        /// Icon button that opens the unit choice; not in the tab order.
        /// </summary>
        private craftsBase.Interfaces.IVbsIconButton Create_Page1001_IVbsIconButton_2011()
        {
            craftsBase.Interfaces.IVbsIconButton o = (craftsBase.Interfaces.IVbsIconButton)FORM.Create_IVbsIconButton("C2011");
            o.Text = @"..\icons\32search.ico";
            o.Tooltip = "Mengeneinheit auswählen";
            o.x = 178;
            o.y = 86;
            o.cx = 12;
            o.cy = 12;
            o.Visible = true;
            o.Enabled = true;
            o.TabStop = false;
            o.OnClick += OnClick_Page1001_C2011;
            return o;
        }

        /// <summary>
        /// Text-number edit limited to 21 characters; the input is split into a 2-character Lkz and
        /// a Nr of up to 17 characters.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2002()
        {
            craftsBase.Interfaces.IVbsEdit o = (craftsBase.Interfaces.IVbsEdit)FORM.Create_IVbsEdit("C2002");
            o.Text = "Text-Nr";
            o.x = 214;
            o.y = 14;
            o.cx = 80;
            o.cy = 12;
            o.Visible = true;
            o.Enabled = true;
            o.TabStop = true;
            o.TextLimit = 21;
            o.OnGetSource += Source_Page1001_C2002;
            o.OnSetFocus += OnSetFocus_Page1001_C2002;
            o.OnKillFocus += OnKillFocus_Page1001_C2002;
            o.OnValidate2 += OnValidate_Page1001_C2002;
            return o;
        }

        /// <summary>
        /// Icon button that opens the long-text search for the current Lkz and Nr.
        /// </summary>
        private craftsBase.Interfaces.IVbsIconButton Create_Page1001_IVbsIconButton_2004()
        {
            craftsBase.Interfaces.IVbsIconButton o = (craftsBase.Interfaces.IVbsIconButton)FORM.Create_IVbsIconButton("C2004");
            o.Text = @"..\icons\32search.ico";
            o.Tooltip = "Langtext suchen";
            o.x = 294;
            o.y = 14;
            o.cx = 12;
            o.cy = 12;
            o.Visible = true;
            o.Enabled = true;
            o.TabStop = false;
            o.OnClick += OnClick_Page1001_C2004;
            return o;
        }

        /// <summary>
        /// Print-flag combo: the source fills and selects the entry, and OnChange stores the
        /// selected index.
        /// </summary>
        private craftsBase.Interfaces.IVbsCombobox Create_Page1001_IVbsCombobox_2012()
        {
            craftsBase.Interfaces.IVbsCombobox o = (craftsBase.Interfaces.IVbsCombobox)FORM.Create_IVbsCombobox("C2012");
            o.Text = "Combobox";
            o.x = 330;
            o.y = 14;
            o.cx = -6;
            o.cy = 100;
            o.Visible = true;
            o.Enabled = true;
            o.TabStop = true;
            o.OnGetSource += Source_Page1001_C2012;
            o.OnChange += OnChange_Page1001_C2012;
            return o;
        }

        /// <summary>
        /// Read-only-bound long text box with a 32000-character limit; only source and focus
        /// handlers are attached.
        /// </summary>
        private craftsBase.Interfaces.IVbsTextBox Create_Page1001_IVbsTextBox_2001()
        {
            craftsBase.Interfaces.IVbsTextBox o = (craftsBase.Interfaces.IVbsTextBox)FORM.Create_IVbsTextBox("C2001");
            o.Text = "Textbox";
            o.x = 196;
            o.y = 32;
            o.cx = -2;
            o.cy = -2;
            o.Visible = true;
            o.Enabled = true;
            o.TabStop = true;
            o.TextLimit = 32000;
            o.TextWidth = 42;
            o.OnGetSource += Source_Page1001_C2001;
            o.OnSetFocus += OnSetFocus_Page1001_C2001;
            o.OnKillFocus += OnKillFocus_Page1001_C2001;
            return o;
        }

        /// <summary>
        /// Page1002 holds only the parts grid C2001.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1002()
        {
            craftsBase.Interfaces.ICraftsSubForm o = (craftsBase.Interfaces.ICraftsSubForm)FORM.Create_SubForm("Page1002");
            if (OnBeforeCreateSubFormControl(o, 2001))
            {
                craftsBase.Interfaces.IVbsSubFormGrid ctl = Create_Page1002_IVbsSubFormGrid_2001();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 2001, ctl);
            }
            return o;
        }

        private craftsBase.Interfaces.IVbsSubFormGrid Create_Page1002_IVbsSubFormGrid_2001()
        {
            craftsBase.Interfaces.IVbsSubFormGrid o = (craftsBase.Interfaces.IVbsSubFormGrid)FORM.Create_IVbsSubFormGrid("C2001");
            // The Text names the same profile file as FORM.Profile, followed by the page and
            // control names.
            o.Text = @"..\VBS\FM000060.ini;Page1002;C2001;";
            o.x = 2;
            o.y = 2;
            o.cx = -2;
            o.cy = -2;
            o.Visible = true;
            o.Enabled = true;
            o.TabStop = true;
            o.TableName = "PAKETE";
            // Key 2 with a 17-character filter lists every row that shares the package number
            // returned by Source_Page1002_C2001.
            o.CurrentKey = 2;
            o.KeyFilterLen = 17;
            o.InvertOrder = false;
            // The design, computed-column, filter, insert, delete, source, enable, click and
            // validate handlers link this grid to the Page1002 methods above.
            o.OnDesign += OnDesignGridLayout;
            o.OnCalcUserColumn += CalcUserCol_Page1002_C2001;
            o.OnRecordFilter += RecFilter_Page1002_C2001;
            o.OnInsert += OnInsert_Page1002_C2001;
            o.OnDelete += OnDelete_Page1002_C2001;
            o.OnGetSource += Source_Page1002_C2001;
            o.OnGetEnabled += Enable_Page1002_C2001;
            o.OnClick += OnClick_Page1002_C2001;
            o.OnValidate2 += OnValidate_Page1002_C2001;
            // Called only after every handler is attached to the grid.
            o.OnAfterInit();
            return o;
        }

        /// <summary>
        /// Builds the toolbar: search edit 2001, status field 2002, hidden timer 2003 and
        /// free-search checkbox 2004, each gated by OnBeforeCreateSubFormControl.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Toolbar()
        {
            craftsBase.Interfaces.ICraftsSubForm o = (craftsBase.Interfaces.ICraftsSubForm)FORM.Create_SubForm("Toolbar");
            if (OnBeforeCreateSubFormControl(o, 2001))
            {
                craftsBase.Interfaces.IVbsEdit ctl = Create_Toolbar_IVbsEdit_2001();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 2001, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 2002))
            {
                craftsBase.Interfaces.IVbsEdit ctl = Create_Toolbar_IVbsEdit_2002();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 2002, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 2003))
            {
                craftsBase.Interfaces.IVbsTimerControl ctl = Create_Toolbar_IVbsTimerControl_2003();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 2003, ctl);
            }
            if (OnBeforeCreateSubFormControl(o, 2004))
            {
                craftsBase.Interfaces.IVbsCheckbox ctl = Create_Toolbar_IVbsCheckbox_2004();
                o.AddControl(ctl);
                OnAfterCreateSubFormControl(o, 2004, ctl);
            }
            return o;
        }

        /// <summary>
        /// Search edit: each change goes to OnChange_Toolbar_C2001, which restarts the timer.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            craftsBase.Interfaces.IVbsEdit o = (craftsBase.Interfaces.IVbsEdit)FORM.Create_IVbsEdit("C2001");
            o.Text = "mToSearch";
            o.x = 50;
            o.y = 3;
            o.cx = -34;
            o.cy = 12;
            o.Visible = true;
            o.Enabled = true;
            o.TabStop = true;
            o.OnGetSource += Source_Toolbar_C2001;
            o.OnChange += OnChange_Toolbar_C2001;
            return o;
        }

        /// <summary>
        /// Status field, disabled and outside the tab order, so only code writes its text.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            craftsBase.Interfaces.IVbsEdit o = (craftsBase.Interfaces.IVbsEdit)FORM.Create_IVbsEdit("C2002");
            o.Text = "Alle";
            o.x = -32;
            o.y = 3;
            o.cx = 30;
            o.cy = 12;
            o.Visible = true;
            o.Enabled = false;
            o.TabStop = false;
            o.BackColor = 14869204;
            o.OnValidate2 += OnValidate_Toolbar_C2002;
            return o;
        }

        /// <summary>
        /// Invisible timer whose OnClick is wired to OnClick_Toolbar_C2003, which stops it and
        /// posts the search.
        /// </summary>
        private craftsBase.Interfaces.IVbsTimerControl Create_Toolbar_IVbsTimerControl_2003()
        {
            craftsBase.Interfaces.IVbsTimerControl o = (craftsBase.Interfaces.IVbsTimerControl)FORM.Create_IVbsTimerControl("C2003");
            o.Text = "Zeitgeber";
            o.x = 113;
            o.y = 17;
            o.cx = 46;
            o.cy = 14;
            o.Visible = false;
            o.Enabled = true;
            o.TabStop = false;
            o.OnClick += OnClick_Toolbar_C2003;
            return o;
        }

        /// <summary>
        /// "freie Suche" checkbox; a click toggles bTrech and resets the filter.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Toolbar_IVbsCheckbox_2004()
        {
            craftsBase.Interfaces.IVbsCheckbox o = (craftsBase.Interfaces.IVbsCheckbox)FORM.Create_IVbsCheckbox("C2004");
            o.Text = "freie Suche";
            o.x = 4;
            o.y = 5;
            o.cx = 46;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            o.TabStop = false;
            o.OnGetSource += Source_Toolbar_C2004;
            o.OnClick += OnClick_Toolbar_C2004;
            return o;
        }

    }
}
