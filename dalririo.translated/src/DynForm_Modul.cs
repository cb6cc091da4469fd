/*
 * Two dialog modules built on the crafts form framework, plus the parameter object the second one
 * uses. fm000056_code shows the ADRESSSTAMM table in a grid and lets the user find an entry by
 * typing into a toolbar search box. When it is opened with parameters, it runs modally and writes
 * the chosen record back to the caller's record. fm000057_code is a one-page dialog for entering a
 * new address number, plus an employee number or supplier code depending on the type. It checks
 * every edit through fm000057_parameters.TestNummer. fm000057_parameters proposes the next numbers
 * from stored option values, saves them back and checks them against the address table for
 * duplicates.
 */
using System;
namespace dalririo.translated {
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF800004B801")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class fm000056_code : craftsBase.Modules.CVbsFormModule, Ifm000056_code
    {
        public fm000056_code(craftsBase.Modules.CVbsBsh param_Bsh) : base(param_Bsh) {
        }
        /// <summary>
        /// Created on first use from the form's DATA record set and then reused for the module's
        /// lifetime.
        /// </summary>
        private craftsMgt.Database.IAdressen m_DataProxy;
        private craftsMgt.Database.IAdressen Data {
            get {
                if (m_DataProxy == null) {
                    m_DataProxy = new craftsMgt.Database.CAdressen((saRecordLib.IsaRecord)DATA);
                }
                return m_DataProxy;
            }
        }
        /// <summary>
        /// Returns null when the form has no parameter object; the methods below read it only after
        /// FORM.ParamExists has been checked.
        /// </summary>
        private craftsBase.Modules.CVbsDialogParameters Param {
            get {
                if (PARAM == null) {
                    return null;
                }
                return (craftsBase.Modules.CVbsDialogParameters)PARAM;
            }
        }
        /// <summary>
        /// True when the form was opened with parameters. It decides whether double-click and
        /// Accept close the dialog.
        /// </summary>
        private bool bModal { get; set; }
        private craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }
        /// <summary>
        /// Upper-cased, right-trimmed copy of the toolbar search text. It is both stored from and
        /// returned to edit C2001.
        /// </summary>
        private string mToSearch { get; set; }
        /// <summary>
        /// A separate address record set used only for searching, so probing keys does not move the
        /// grid's DATA cursor until a match is found.
        /// </summary>
        private craftsMgt.Database.IAdressen mRecSearch { get; set; }
        /// <summary>
        /// Resets the search state and configures the grid before OnInit runs. The grid is shown
        /// and the sub-form area is hidden, so only the toolbar appears above it.
        /// </summary>
        public override void DalriRioMain() {
            mToSearch = "";
            mRecSearch = Create_Adressen();
            FORM.Messages = true;
            FORM.Profile = "..\\VBS\\FM000056.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;
            FORM.TableName = "ADRESSSTAMM";
            FORM.GridName = "ADRESSSTAMM";
            FORM.RecordFilter = false;
            FORM.KeyFilterLen = 2;
            FORM.SubFormVisible = false;
            FORM.GridVisible = true;
            FORM.PageTitles = "";
        }
        private fm000056_code ThisObject() {
            return this;
        }
        public override int GetFormNo() {
            return 56;
        }
        /// <summary>
        /// a keeps the record number of the caller's record, if any. The grid can then open
        /// positioned on the entry the caller already holds.
        /// </summary>
        public override void OnInit() {
            int a = 0;
            a = 0;
            if (FORM.ParamExists) {
                bModal = true;
                a = Param.m_Data.Recno;
            } else {
                bModal = false;
            }
            // The toolbar must exist before the Toolbar property is read and before focus is set
            // on its control 2001 at the end.
            FORM.CreateToolbar();
            Toolbar = FORM.Toolbar;
            Toolbar.UpdateControls();
            // Only a modal call can accept a selection. Insert, delete, save and print stay off,
            // so the grid is read-only here.
            FORM.AcceptEnabled = bModal;
            FORM.InsertEnabled = false;
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            // Positioning is done only when grid setup succeeds. It uses key 6, the first key the
            // toolbar search also tries. A record number of 0 or less, or no parameters, falls
            // back to the first record.
            if (FORM.SetupGrid()) {
                DATA.CurrentKey = 6;
                if (a > 0) {
                    DATA.SeekTo(a);
                } else {
                    DATA.GoTop();
                }
            }
            Toolbar.FocusControl = 2001;
        }
        public override void OnExit() {
            FORM.SetSubForm("", 0, 0);
        }
        /// <summary>
        /// A double-click acts as Accept only in modal mode; otherwise it does nothing.
        /// </summary>
        public override void Grid_OnDblClk() {
            if (bModal) {
                OnCmdAccept();
            }
        }
        /// <summary>
        /// The selection is copied only if Accept is enabled, the grid is visible, a current record
        /// exists and parameters exist. The caller's record is moved to the same record number and
        /// m_Success is set. The modal dialog ends even when nothing was copied, in which case
        /// m_Success keeps whatever value it had.
        /// </summary>
        public override void OnCmdAccept() {
            if (FORM.AcceptEnabled && FORM.GridVisible && DATA.Recno > 0 && FORM.ParamExists) {
                Param.m_Data.SeekTo(DATA.Recno);
                Param.m_Success = true;
            }
            if (bModal) {
                FORM.EndModal();
            }
        }
        public void OnCmdRecordZoom() {
        }
        public override bool Grid_OnDeleteRecord() {
            return false;
        }
        public override bool Grid_OnInsertRecord() {
            return false;
        }
        /// <summary>
        /// Same two-character prefix that OnChange_Toolbar_C2001 puts in front of the search text,
        /// so search results and generated keys share one key range.
        /// </summary>
        public override string Grid_GenKeyPrefix() {
            return " 4";
        }
        public void OnSelect_Toolbar() {
            FORM.SetSubForm("Toolbar", 0, 0);
        }
        /// <summary>
        /// Feeds edit C2001 with the last stored search text, so redrawing the toolbar keeps what
        /// the user typed.
        /// </summary>
        public object Source_Toolbar_C2001() {
            return mToSearch;
        }
        /// <summary>
        /// Runs on every change of the search edit. It reads up to 50 characters, right-trims and
        /// upper-cases them, then probes keys 6 and then 7 on the separate search record set. The
        /// first key that has a match becomes the grid's current key, and the grid jumps to that
        /// record. An empty search returns early without a beep. If neither key matches, the form
        /// beeps and the grid stays where it was.
        /// </summary>
        public void OnChange_Toolbar_C2001() {
            int a = 0;
            int b = 0;
            mToSearch = UCase(RTrim(Toolbar.GetControlText(2001, 50)));
            b = LEN(mToSearch);
            if (b == 0) {
                return;
            }
            a = 6;
            // Example: typing "mey " gives "MEY", so b is 3 and the probe is " 4MEY" with length
            // 5, covering the prefix plus the typed text.
            for (; a <= 7; a++) {
                mRecSearch.CurrentKey = a;
                if (mRecSearch.FindFirst(" 4" + mToSearch, 2 + b)) {
                    DATA.CurrentKey = a;
                    DATA.SeekTo(mRecSearch.Recno);
                    return;
                }
            }
            FORM.Beep();
        }
        public object Source_Toolbar_C2002() {
            return "";
        }
        public void OnValidate_Toolbar_C2002() {
        }
        /// <summary>
        /// Called by the framework with a sub-form name. Only "Toolbar" is known; any other name
        /// gives null.
        /// </summary>
        public override craftsBase.Interfaces.ICraftsSubForm CreateSubFormByName(string bsName) {
            if (bsName == "Toolbar") {
                return CreateSubForm_Toolbar();
            }
            return null;
        }
        public override string GetAutoDlgPages() {
            return "";
        }
        /// <summary>
        /// Each control is added only if OnBeforeCreateSubFormControl returns true for its id. The
        /// after-hook then receives the created control, so derived logic can skip or adjust single
        /// controls.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Toolbar() {
            craftsBase.Interfaces.ICraftsSubForm a = FORM.Create_SubForm("Toolbar");
            if (OnBeforeCreateSubFormControl(a, 1001)) {
                craftsBase.Interfaces.IVbsStatic b = Create_Toolbar_IVbsStatic_1001();
                a.AddControl(b);
                OnAfterCreateSubFormControl(a, 1001, b);
            }
            if (OnBeforeCreateSubFormControl(a, 2001)) {
                craftsBase.Interfaces.IVbsEdit c = Create_Toolbar_IVbsEdit_2001();
                a.AddControl(c);
                OnAfterCreateSubFormControl(a, 2001, c);
            }
            if (OnBeforeCreateSubFormControl(a, 2002)) {
                craftsBase.Interfaces.IVbsEdit d = Create_Toolbar_IVbsEdit_2002();
                a.AddControl(d);
                OnAfterCreateSubFormControl(a, 2002, d);
            }
            return a;
        }
        private craftsBase.Interfaces.IVbsStatic Create_Toolbar_IVbsStatic_1001() {
            craftsBase.Interfaces.IVbsStatic a = FORM.Create_IVbsStatic("C1001");
            a.Text = "Suchen nach";
            a.x = 4;
            a.y = 5;
            a.cx = 40;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return a;
        }
        /// <summary>
        /// The search edit is bound both ways. OnGetSource reads mToSearch, and OnChange runs the
        /// search on each change, not only when the field is left.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2001() {
            craftsBase.Interfaces.IVbsEdit a = FORM.Create_IVbsEdit("C2001");
            a.Text = "mToSearch";
            a.x = 50;
            a.y = 3;
            a.cx = 0 - 34;
            a.cy = 12;
            a.Visible = true;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Toolbar_C2001;
            a.OnChange += OnChange_Toolbar_C2001;
            return a;
        }
        /// <summary>
        /// Read-only field, disabled and out of the tab order. Its source always returns an empty
        /// string and its validate handler does nothing.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2002() {
            craftsBase.Interfaces.IVbsEdit a = FORM.Create_IVbsEdit("C2002");
            a.Text = "Treffer";
            a.x = 0 - 32;
            a.y = 3;
            a.cx = 30;
            a.cy = 12;
            a.Visible = true;
            a.Enabled = false;
            a.TabStop = false;
            a.BackColor = 14869204;
            a.OnGetSource += Source_Toolbar_C2002;
            a.OnValidate2 += OnValidate_Toolbar_C2002;
            return a;
        }
    }
    public class fm000057_code : craftsBase.Modules.CVbsFormModule
    {
        public fm000057_code(craftsBase.Modules.CVbsBsh param_Bsh) : base(param_Bsh) {
        }
        /// <summary>
        /// Casts the form's parameter object to fm000057_parameters, or gives null when none was
        /// passed. OnInit closes the form in that case before anything else reads it.
        /// </summary>
        private fm000057_parameters Param {
            get {
                if (PARAM == null) {
                    return null;
                }
                return (fm000057_parameters)PARAM;
            }
        }
        /// <summary>
        /// Sets up a dialog with only the sub-form area and no grid. The page itself is chosen
        /// through GetAutoDlgPages and DlgPages in OnInit.
        /// </summary>
        public override void DalriRioMain() {
            FORM.Messages = true;
            FORM.Profile = "..\\VBS\\FM000057.ini";
            FORM.SubFormVisible = true;
            FORM.GridVisible = false;
            FORM.ToolSpace = 0;
        }
        public override int GetFormNo() {
            return 57;
        }
        public override void OnInit() {
            // Without parameters there is nothing to edit. The user is told, the form is closed,
            // and the return skips the rest of setup.
            if (!FORM.ParamExists) {
                Confirm("", "Für dieses Formular sind Parameter erforderlich.");
                FORM.Close();
                return;
            }
            // The page title follows the type: " 3" and " 4" get their own titles, and every other
            // type, including an empty one, gets the general title.
            switch (Param.m_Type) {
                case " 3":
                FORM.PageTitles = "Page1001=Neuer Lieferant;";
                break;
                case " 4":
                FORM.PageTitles = "Page1001=Neuer Mitarbeiter;";
                break;
                default:
                FORM.PageTitles = "Page1001=Neue Adresse;";
                break;
            }
            // TestNummer also fills m_Error, so the error line C2006 shows the current problem as
            // soon as the page opens. Accept starts enabled only if the proposed values already
            // pass.
            FORM.AcceptEnabled = Param.TestNummer();
            FORM.InsertEnabled = false;
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            FORM.DlgPages = "(auto)";
        }
        public override void OnExit() {
            FORM.SetSubForm("", 0, 0);
        }
        /// <summary>
        /// Refreshes the page controls so sources such as the error text and the enabled states are
        /// read again. It does nothing if no sub-form is shown.
        /// </summary>
        public void UpdateSubform() {
            if (FORM.SubFormPresent) {
                FORM.SubForm.UpdateControls();
            }
        }
        /// <summary>
        /// Accept checks the values again. On success it sets m_Success and ends the modal dialog.
        /// Otherwise the dialog stays open, and the refresh shows the error message TestNummer just
        /// set.
        /// </summary>
        public override void OnCmdAccept() {
            if (Param.TestNummer()) {
                Param.m_Success = true;
                FORM.EndModal();
                return;
            }
            UpdateSubform();
        }
        /// <summary>
        /// Shows the page, refreshes it so the edits show the parameter values, and puts focus on
        /// the number edit.
        /// </summary>
        public void OnSelect_Page1001() {
            FORM.SetSubForm("Page1001", 0, 0);
            UpdateSubform();
            FORM.SubForm.FocusControl = 2001;
        }
        public object Source_Page1001_C2001() {
            return Param.m_Nr;
        }
        /// <summary>
        /// Stores the left-trimmed, upper-cased input first, because TestNummer checks the fields
        /// stored in Param. If the check fails with code 1, meaning this field is empty or taken,
        /// the old number is restored. A failure with another code keeps the new number, since the
        /// problem lies in a different field. Accept is only ever switched on here, never off.
        /// </summary>
        public void OnValidate_Page1001_C2001() {
            string a = "";
            string b = default;
            a = UCase(LTrim(FORM.SubForm.GetControlData(2001)));
            b = Param.m_Nr;
            Param.m_Nr = a;
            if (Param.TestNummer()) {
                FORM.AcceptEnabled = true;
            } else if (Param.m_ErrorCode == 1) {
                Param.m_Nr = b;
            }
            UpdateSubform();
        }
        public object Source_Page1001_C2002() {
            return Param.m_Annr;
        }
        /// <summary>
        /// The employee-number edit is enabled only for type " 4", the only type whose check in
        /// TestNummer uses m_Annr.
        /// </summary>
        public bool Enable_Page1001_C2002() {
            return Param.m_Type == " 4";
        }
        /// <summary>
        /// Input below 1 is ignored without changing or refreshing anything. Otherwise the number
        /// is padded to four digits before storing. For example, a formatted "7" is left-trimmed,
        /// prefixed with "0000" and cut to its last four characters, giving "0007". On a code-3
        /// failure the previous value is restored.
        /// </summary>
        public void OnValidate_Page1001_C2002() {
            int a = 0;
            string b = "";
            a = SYSTEM.CastLong(FORM.SubForm.GetControlData(2002));
            b = Param.m_Annr;
            if (a < 1) {
                return;
            }
            Param.m_Annr = Right("0000" + LTrim(SYSTEM.FormatLong(a, 4)), 4);
            if (Param.TestNummer()) {
                FORM.AcceptEnabled = true;
            } else if (Param.m_ErrorCode == 3) {
                Param.m_Annr = b;
            }
            UpdateSubform();
        }
        public object Source_Page1001_C2003() {
            return Param.m_Lkz;
        }
        /// <summary>
        /// The supplier-code edit is enabled only for type " 3", matching the code-2 checks in
        /// TestNummer.
        /// </summary>
        public bool Enable_Page1001_C2003() {
            return Param.m_Type == " 3";
        }
        /// <summary>
        /// Same store, check and restore pattern as the number edit, but keyed to error code 2. The
        /// old supplier code comes back only when the code itself is empty or already taken.
        /// </summary>
        public void OnValidate_Page1001_C2003() {
            string a = "";
            string b = default;
            a = UCase(LTrim(FORM.SubForm.GetControlData(2003)));
            b = Param.m_Lkz;
            Param.m_Lkz = a;
            if (Param.TestNummer()) {
                FORM.AcceptEnabled = true;
            } else if (Param.m_ErrorCode == 2) {
                Param.m_Lkz = b;
            }
            UpdateSubform();
        }
        public object Source_Page1001_C2004() {
            return "";
        }
        /// <summary>
        /// The page's accept button runs the same check-and-close path as the form's Accept
        /// command.
        /// </summary>
        public void OnClick_Page1001_C2004() {
            OnCmdAccept();
        }
        public object Source_Page1001_C2005() {
            return "";
        }
        /// <summary>
        /// Ends the dialog without setting m_Success, so the caller can tell a cancel from an
        /// accepted number.
        /// </summary>
        public void OnClick_Page1001_C2005() {
            FORM.EndModal();
        }
        /// <summary>
        /// The read-only error line shows the message left by the last TestNummer call. After a
        /// successful check it is empty.
        /// </summary>
        public object Source_Page1001_C2006() {
            return Param.m_Error;
        }
        public override craftsBase.Interfaces.ICraftsSubForm CreateSubFormByName(string bsName) {
            if (bsName == "Page1001") {
                return CreateSubForm_Page1001();
            }
            return null;
        }
        public override string GetAutoDlgPages() {
            return "Page1001;";
        }
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1001() {
            craftsBase.Interfaces.ICraftsSubForm a = FORM.Create_SubForm("Page1001");
            a.AddControl(Create_Page1001_IVbsGroupbox_1001());
            a.AddControl(Create_Page1001_IVbsStatic_1002());
            a.AddControl(Create_Page1001_IVbsStatic_1003());
            a.AddControl(Create_Page1001_IVbsStatic_1004());
            a.AddControl(Create_Page1001_IVbsEdit_2001());
            a.AddControl(Create_Page1001_IVbsEdit_2002());
            a.AddControl(Create_Page1001_IVbsEdit_2003());
            a.AddControl(Create_Page1001_IVbsPushButton_2004());
            a.AddControl(Create_Page1001_IVbsPushButton_2005());
            a.AddControl(Create_Page1001_IVbsEdit_2006());
            return a;
        }
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1001_IVbsGroupbox_1001() {
            craftsBase.Interfaces.IVbsGroupbox a = FORM.Create_IVbsGroupbox("C1001");
            a.Text = "Nummer vergeben";
            a.x = 2;
            a.y = 2;
            a.cx = 0 - 2;
            a.cy = 56;
            a.Visible = true;
            a.Enabled = true;
            return a;
        }
        private craftsBase.Interfaces.IVbsStatic Create_Page1001_IVbsStatic_1002() {
            craftsBase.Interfaces.IVbsStatic a = FORM.Create_IVbsStatic("C1002");
            a.Text = "Adress-Nr.";
            a.x = 8;
            a.y = 16;
            a.cx = 60;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return a;
        }
        private craftsBase.Interfaces.IVbsStatic Create_Page1001_IVbsStatic_1003() {
            craftsBase.Interfaces.IVbsStatic a = FORM.Create_IVbsStatic("C1003");
            a.Text = "Arbeitnehmer-Nr.";
            a.x = 8;
            a.y = 30;
            a.cx = 60;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return a;
        }
        private craftsBase.Interfaces.IVbsStatic Create_Page1001_IVbsStatic_1004() {
            craftsBase.Interfaces.IVbsStatic a = FORM.Create_IVbsStatic("C1004");
            a.Text = "Lieferantenkennung";
            a.x = 8;
            a.y = 44;
            a.cx = 60;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return a;
        }
        /// <summary>
        /// The 15-character limit matches the 15-character key TestNummer builds from m_Nr with
        /// KeyStr.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2001() {
            craftsBase.Interfaces.IVbsEdit a = FORM.Create_IVbsEdit("C2001");
            a.Text = "Nr";
            a.x = 70;
            a.y = 14;
            a.cx = 50;
            a.cy = 12;
            a.Visible = true;
            a.Enabled = true;
            a.TabStop = true;
            a.TextLimit = 15;
            a.OnGetSource += Source_Page1001_C2001;
            a.OnValidate2 += OnValidate_Page1001_C2001;
            return a;
        }
        /// <summary>
        /// The limit of 4 matches the four-digit padding in OnValidate_Page1001_C2002 and the
        /// length passed to KeyStr(m_Annr, 4).
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2002() {
            craftsBase.Interfaces.IVbsEdit a = FORM.Create_IVbsEdit("C2002");
            a.Text = "Annr";
            a.x = 70;
            a.y = 28;
            a.cx = 50;
            a.cy = 12;
            a.Visible = true;
            a.Enabled = true;
            a.TabStop = true;
            a.TextLimit = 4;
            a.OnGetSource += Source_Page1001_C2002;
            a.OnGetEnabled += Enable_Page1001_C2002;
            a.OnValidate2 += OnValidate_Page1001_C2002;
            return a;
        }
        /// <summary>
        /// The limit of 2 matches KeyStr(m_Lkz, 2) in the supplier-code duplicate check.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2003() {
            craftsBase.Interfaces.IVbsEdit a = FORM.Create_IVbsEdit("C2003");
            a.Text = "Lkz";
            a.x = 70;
            a.y = 42;
            a.cx = 50;
            a.cy = 12;
            a.Visible = true;
            a.Enabled = true;
            a.TabStop = true;
            a.TextLimit = 2;
            a.OnGetSource += Source_Page1001_C2003;
            a.OnGetEnabled += Enable_Page1001_C2003;
            a.OnValidate2 += OnValidate_Page1001_C2003;
            return a;
        }
        private craftsBase.Interfaces.IVbsPushButton Create_Page1001_IVbsPushButton_2004() {
            craftsBase.Interfaces.IVbsPushButton a = FORM.Create_IVbsPushButton("C2004");
            a.Text = "Übernehmen";
            a.x = 0 - 96;
            a.y = 74;
            a.cx = 46;
            a.cy = 14;
            a.Visible = true;
            a.Enabled = true;
            a.TabStop = true;
            a.OnClick += OnClick_Page1001_C2004;
            return a;
        }
        private craftsBase.Interfaces.IVbsPushButton Create_Page1001_IVbsPushButton_2005() {
            craftsBase.Interfaces.IVbsPushButton a = FORM.Create_IVbsPushButton("C2005");
            a.Text = "Abbrechen";
            a.x = 0 - 48;
            a.y = 74;
            a.cx = 46;
            a.cy = 14;
            a.Visible = true;
            a.Enabled = true;
            a.TabStop = true;
            a.OnClick += OnClick_Page1001_C2005;
            return a;
        }
        /// <summary>
        /// Disabled, out of the tab order and sourced from m_Error, so it only displays messages
        /// and never takes input.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1001_IVbsEdit_2006() {
            craftsBase.Interfaces.IVbsEdit a = FORM.Create_IVbsEdit("C2006");
            a.Text = "Fehlermeldung";
            a.x = 2;
            a.y = 60;
            a.cx = 0 - 2;
            a.cy = 12;
            a.Visible = true;
            a.Enabled = false;
            a.TabStop = false;
            a.BackColor = 14869204;
            a.OnGetSource += Source_Page1001_C2006;
            return a;
        }
    }
    /// <summary>
    /// Shared state between a caller and fm000057_code. The caller sets m_Type and can fill the
    /// numbers through CalcNextNummer. The dialog edits m_Nr, m_Annr and m_Lkz and sets m_Success,
    /// and SaveNummer writes the numbers back to the option store.
    /// </summary>
    public class fm000057_parameters : craftsBase.Modules.CVbsClass
    {
        public bool m_Success { get; set; }
        /// <summary>
        /// 0 after a passing check. 1 points at the address number, 2 at the supplier code and 3 at
        /// the employee number; the dialog uses it to decide which edited field to restore.
        /// </summary>
        public int m_ErrorCode { get; set; }
        public string m_Type { get; set; } = "";
        public string m_Lkz { get; set; } = "";
        public string m_Nr { get; set; } = "";
        public string m_Annr { get; set; } = "";
        public string m_Error { get; set; } = "";
        public fm000057_parameters(craftsBase.Modules.CVbsBsh bsh) : base(bsh) {
        }
        /// <summary>
        /// Proposes numbers for a new entry. It reads the last stored number for the type, or a
        /// fixed seed when the stored value is empty, and passes the result through IncString.
        /// Types " 4" also get a proposed employee number, built the same way. Types "21" to "24"
        /// take their number from BSH.Main.NeueSonderAdressNr and return before the increment.
        /// </summary>
        public void CalcNextNummer() {
            BSH.SetFs99OptLong(7109, BSH.GetFs99OptLong(7109));
            switch (m_Type) {
                case " 3":
                m_Nr = BSH.GetFs99OptString(7103);
                // A non-empty stored supplier number leaves the switch at once; the fallback seed
                // is used only when the option is empty.
                if (!(m_Nr == "")) {
                    break;
                }
                m_Nr = "70000";
                break;
                case " 4":
                m_Nr = BSH.GetFs99OptString(7101);
                m_Annr = BSH.GetFs99OptString(7104);
                if (m_Nr == "") {
                    m_Nr = "40000";
                }
                if (m_Annr == "") {
                    m_Annr = "1000";
                }
                m_Annr = IncString(m_Annr);
                break;
                case "21":
                case "22":
                case "23":
                case "24":
                m_Nr = BSH.Main.NeueSonderAdressNr(m_Type);
                return;
                default:
                m_Nr = BSH.GetFs99OptString(7100);
                if (m_Nr == "") {
                    m_Nr = "10000";
                }
                break;
            }
            m_Nr = IncString(m_Nr);
        }
        /// <summary>
        /// Writes the numbers back to the same option slots CalcNextNummer reads, so the next
        /// proposal continues from the number just used. Types whose numeric value lies between 21
        /// and 24 are skipped, matching CalcNextNummer, which does not use stored options for them.
        /// Type " 3" and type " 4" return after their own writes. All other types fall through to
        /// the general slot.
        /// </summary>
        public void SaveNummer() {
            if (SYSTEM.CastLong(m_Type) < 21 || SYSTEM.CastLong(m_Type) > 24) {
                switch (m_Type) {
                    case " 3":
                    BSH.SetFs99OptString(7103, CStr(m_Nr));
                    return;
                    case " 4":
                    BSH.SetFs99OptString(7101, CStr(m_Nr));
                    BSH.SetFs99OptString(7104, CStr(m_Annr));
                    return;
                }
                BSH.SetFs99OptString(7100, CStr(m_Nr));
            }
        }
        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, setting m_Error and
        /// m_ErrorCode. The order is: empty number, number already in the table on key 0, a missing
        /// supplier code or employee number for its type, then a duplicate supplier code on key 5
        /// or a duplicate employee number on key 6. Only a full pass clears the error and returns
        /// true.
        /// </summary>
        public bool TestNummer() {
            if (m_Nr == "") {
                m_Error = "Die Adressnummer darf nicht leer sein.";
                m_ErrorCode = 1;
                return false;
            }
            craftsMgt.Database.IAdressen a = Create_Adressen();
            a.CurrentKey = 0;
            // The number is made into a 15-character key and searched over its full length, so
            // only an exact key match counts as taken.
            if (a.FindFirst(KeyStr(m_Nr, 15), 15)) {
                m_Error = "Die Adressnummer " + m_Nr + " ist bereits vergeben.";
                m_ErrorCode = 1;
                return false;
            }
            if (m_Type == " 3" && m_Lkz == "") {
                m_Error = "Bitte eine Lieferantenkennung vergeben.";
                m_ErrorCode = 2;
                return false;
            }
            if (m_Type == " 4" && m_Annr == "") {
                m_Error = "Bitte eine Arbeitnehmernummer vergeben.";
                m_ErrorCode = 3;
                return false;
            }
            if (m_Type == " 3") {
                a.CurrentKey = 5;
                // The probe is the type prefix plus the two-character code, 4 characters in all.
                // Example: code "AB" gives " 3AB" with length 4.
                if (a.FindFirst(" 3" + KeyStr(m_Lkz, 2), 4)) {
                    m_Error = "Die Lieferantenkennung " + m_Lkz + " ist bereits vergeben.";
                    m_ErrorCode = 2;
                    return false;
                }
            }
            if (m_Type == " 4") {
                a.CurrentKey = 6;
                // Prefix plus four-digit employee number gives a 6-character probe, such as "
                // 40007" for "0007".
                if (a.FindFirst(" 4" + KeyStr(m_Annr, 4), 6)) {
                    m_Error = "Die Arbeitnehmernummer " + m_Annr + " ist bereits vergeben.";
                    m_ErrorCode = 3;
                    return false;
                }
            }
            m_Error = "";
            m_ErrorCode = 0;
            return true;
        }
    }
}
