/*
 * Edits the WAEHRUNGEN table in a grid, either freely or as a modal picker when a dialog parameter
 * is passed. OnInit chooses the mode: in picker mode only Accept is enabled and the grid starts on
 * the caller's record, while in normal mode it starts at the top. Accept or a double-click stores
 * the current record and moves the caller's record onto it. The toolbar search field jumps to the
 * first record whose key starts with the typed text, trying each index in turn. A new record takes
 * a code typed by the user and the number after the highest one.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsBase;
using craftsMgt;
using craftsMgt.Database;
using saXmlHtmlParser;
using saPdfLib;
using saRecordLib;
using craftsReport;

namespace dalririo.translated {
    [ComVisible(true)]
    [GuidAttribute("7435426D-10C0-4B3A-9CA3-BF800004AAD1")]
    [ClassInterface(ClassInterfaceType.None)]
    public class fm000100_code : CVbsFormModule, Ifm000100_code {
        public fm000100_code(CVbsBsh param_Bsh) : base(param_Bsh) {
        }

        // Datenbank als Model
        private IWaehrungen Data {
            get {
                // Created around base.DATA on first access and cached in m_DataProxy, so later
                // reads reuse the same wrapper.
                if (m_DataProxy == null) m_DataProxy = new CWaehrungen(base.DATA);
                return m_DataProxy;
            }
        }

        // Übergabeparameter vom BSH
        private CVbsDialogParameters Param {
            get {
                // Gives null when no parameter was passed. Otherwise it casts to
                // CVbsDialogParameters, whose m_Data is the caller's record and whose m_Success
                // reports the result.
                if (base.PARAM == null) {
                    return null;
                } else {
                    return (CVbsDialogParameters)(object)base.PARAM;
                }
            }
        }

        /// <summary>
        /// True when the form was opened with a parameter, that is, as a modal picker. It is set in
        /// OnInit and read by accept, double-click and validate.
        /// </summary>
        bool bModal;

        ICraftsSubForm Toolbar;

        // GUI - Variablen
        string mToSearch;
        /// <summary>
        /// A separate record object used for lookups, so duplicate checks, the highest-number
        /// search and the toolbar search do not move the grid's record until a match is chosen.
        /// </summary>
        IWaehrungen mRecSearch;
        IWaehrungen m_DataProxy;

        //==============================================================================
        // Allgemeine [Event]-Routinen
        //==============================================================================

        public override void DalriRioMain()
        {
            // Resets the search text and creates the lookup record object before the form is bound
            // to table WAEHRUNGEN.
            mToSearch = "";
            mRecSearch = base.Create_Waehrungen();
            base.FORM.Messages = true;
            base.FORM.Profile = @"..\VBS\FM000100.ini";
            base.FORM.GridColors = true;
            base.FORM.TableName = "WAEHRUNGEN";
            base.FORM.GridName = "WAEHRUNGEN";
            base.FORM.RecordFilter = false;
            base.FORM.KeyFilterLen = 0;
            base.FORM.SubFormVisible = false;
            base.FORM.GridVisible = true;
            base.FORM.PageTitles = "";
        }

        // Uebergabewert 'Me' als Objekt, da Me in globalen Listen von VBS nicht verwendet werden kann

        private fm000100_code ThisObject() {
            return this;
        }

        public override int GetFormNo() => 100;

        public override void OnInit()
        {
            int nRecno;
            nRecno = 0;
            if (base.FORM.ParamExists) {
                bModal = true;
                // The caller's current record number decides where the grid starts; 0, meaning no
                // parameter, starts at the top.
                nRecno = Param.m_Data.Recno;
            } else {
                bModal = false;
            }
            base.FORM.CreateToolbar();
            Toolbar = base.FORM.Toolbar;
            Toolbar.UpdateControls();
            // Picker mode allows only Accept, and normal mode allows insert and delete; saving and
            // printing are off in both modes.
            base.FORM.AcceptEnabled = bModal;
            base.FORM.InsertEnabled = !bModal;
            base.FORM.DeleteEnabled = !bModal;
            base.FORM.SaveEnabled = false;
            base.FORM.PrintEnabled = false;
            base.FORM.ValidateGrid = true;

            // Records are positioned only when grid setup succeeds, and key 1 is set before SeekTo
            // or GoTop runs.
            if (base.FORM.SetupGrid()) {
                // Datensätze lesen
                base.DATA.CurrentKey = 1;
                if (nRecno > 0) {
                    base.DATA.SeekTo(nRecno);
                }
                else {
                    base.DATA.GoTop();
                }
                base.FORM.DlgPages = "(auto)";
            }
        }

        public override void OnExit()
        {
            base.FORM.SetSubForm("");
        }

        public override void Grid_OnDblClk()
        {
            // In picker mode a double-click acts as Accept.
            if (bModal) OnCmdAccept();
        }

        /// <summary>
        /// Writes any pending grid edit, then moves the caller's record to the same record number
        /// and sets m_Success, which is how a modal caller learns the choice. A Recno of 0 means
        /// there is no current record, so nothing is written.
        /// </summary>
        public override void OnCmdAccept()
        {
            // Änderungen beim schließen überspeichern
            if (base.FORM.AcceptEnabled && base.FORM.GridVisible && Data.Recno > 0) {
                base.DATA.Update();
                if (base.FORM.ParamExists) {
                    Param.m_Data.SeekTo(base.DATA.Recno);
                    Param.m_Success = true;
                }
            }
            if (bModal) {
                // Only a modal form ends here; in normal mode Accept leaves the form open.
                base.FORM.EndModal();
            }
        }

        public string GetStatusText() => "kein Status";

        public override bool Grid_OnDeleteRecord()
        {
            // Delete is refused in picker mode; otherwise the user must confirm it.
            if (!base.FORM.DeleteEnabled) return false;
            return base.AskDelete("");
        }

        public override bool Grid_OnInsertRecord()
        {
            string sKat;
            string sMsg;
            if (!base.FORM.InsertEnabled) {
                return false;
            }
            // neuen Datensatz anlegen
            sKat = LTrim(RTrim(base.TextInput("Neue Währung", "", 6)));
            // The input is limited to 6 characters and trimmed on both sides, and an empty entry
            // creates nothing.
            if (Len(sKat) == 0) {
                return false;
            }
            mRecSearch.CurrentKey = 1;
            // Checks for a duplicate on key 1 using the code converted by KeyStr to 6 characters.
            // If the code exists, its remark is shown and the insert is rejected.
            if (mRecSearch.FindFirst(KeyStr(sKat, 6), 6)) {
                sMsg = "Die Währung " + sKat + " existert bereits." + CHR(13) + CHR(10) + mRecSearch.m_Bemerkung + CHR(13) + CHR(10) + CHR(13) + CHR(10);
                base.Confirm("", sMsg);
                return false;
            }
            mRecSearch.CurrentKey = 2;
            // The last record in key-2 order holds the highest number, and the new number is that
            // value plus one, kept to four digits. Example: m_Nummer "0041" gives 41, then 42, and
            // Right("00042", 4) gives "0042".
            mRecSearch.GoBottom();
            Data.x_Nummer = Right("000" + LTrim(SYSTEM.FormatLong(SYSTEM.CastLong(mRecSearch.m_Nummer) + 1, 4)), 4);
            Data.x_Kuerzel = KeyStr(sKat, 6);
            Data.x_Bemerkung = "neue Währung";
            // A new record starts with a rate of 1 and a placeholder remark; returning true
            // accepts the insert.
            Data.x_Eurokurs = 1;
            return true;
        }

        public override bool Grid_OnValidate()
        {
            string sCol;
            // Only input columns below 2000 map to table fields, with column minus 1000 giving the
            // field index; user columns from 2000 up are rejected. Example: InputCol 1003 writes
            // field 3.
            if (base.DATA.InputCol >= 2000) {
                return false;
            }
            sCol = base.DATA.FieldName(base.DATA.InputCol - 1000);
            // In picker mode the edit is accepted but not stored; only normal mode writes the
            // typed text into the field.
            if (!bModal) {
                Object temp_touch_0 = base.DATA.InputText;
                base.DATA.Set(sCol, ref temp_touch_0);
            }
            return true;
        }

        // -------------------------------------------------------------------------
        // Ausgabefelder/Input-Routinen im Grid
        // -------------------------------------------------------------------------
        public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
        {
            string sCalc;
            sCalc = "";
            // User column 2003 shows 1 on the row whose code equals BSH.Waehrung and stays blank
            // on all other rows.
            if (nColId == 2003) {
                if (this.BSH.Waehrung == Data.x_Kuerzel) {
                    sCalc = "1";
                }
            }
            return sCalc;
        }

        // Hooks around the initialisation of a page control: the currency form lets every control
        // be initialised (true) and does nothing afterwards (false: not handled).
        public bool OnBeforeInitSubFormControl(string baseName, int nId) => true;

        public bool OnAfterInitSubFormControl(string baseName, int nId) => false;

        public void OnSelect_Toolbar()
        {
            base.FORM.SetSubForm("Toolbar");
        }

        public Object Source_Toolbar_C2001() {
            return mToSearch;
        }

        public void OnChange_Toolbar_C2001() {
            int i;
            int nLen;
            // Reads up to 50 characters from the search field, upper-cased and right-trimmed.
            // Empty text leaves the grid where it is.
            mToSearch = UCase(RTrim(Toolbar.GetControlText(2001, 50)));
            nLen = Len(mToSearch);
            if (nLen == 0) {
                return;
            }
            i = 0;
            // Tries each index from 0 upward, searching with the typed length. The first index
            // that matches becomes the grid's key and the grid jumps to that record; if no index
            // matches, the grid stays unchanged.
            while (i < mRecSearch.KeyCount) {
                mRecSearch.CurrentKey = i;
                if (mRecSearch.FindFirst(mToSearch, nLen)) {
                    base.DATA.CurrentKey = i;
                    base.DATA.SeekTo(mRecSearch.Recno);
                    return;
                }
                i = i + 1;
            }
        }

        public Object Source_Toolbar_C2002() {
            return "";
        }
        public void OnValidate_Toolbar_C2002() {
        }

        //==============================================================================
        // Subform: Toolbar
        //==============================================================================

        public override ICraftsSubForm CreateSubFormByName(string bsName) {
            // Toolbar is the only subform this form builds, and GetAutoDlgPages lists no pages.
            if (bsName == "Toolbar") return CreateSubForm_Toolbar();
            return null;
        }

        public override string GetAutoDlgPages() {
            return "";
        }

        private ICraftsSubForm CreateSubForm_Toolbar() {
            ICraftsSubForm f;
            f = base.FORM.Create_SubForm("Toolbar");
            // Each control passes through OnBeforeCreateSubFormControl, which can skip it by
            // returning false, and then through OnAfterCreateSubFormControl once it has been
            // added.
            if (OnBeforeCreateSubFormControl(f, 1001)) {
                IVbsStatic s1 = Create_Toolbar_IVbsStatic_1001();
                f.AddControl(s1);
                OnAfterCreateSubFormControl(f, 1001, s1);
            }
            if (OnBeforeCreateSubFormControl(f, 2001)) {
                IVbsEdit e1 = Create_Toolbar_IVbsEdit_2001();
                f.AddControl(e1);
                OnAfterCreateSubFormControl(f, 2001, e1);
            }
            if (OnBeforeCreateSubFormControl(f, 2002)) {
                IVbsEdit e2 = Create_Toolbar_IVbsEdit_2002();
                f.AddControl(e2);
                OnAfterCreateSubFormControl(f, 2002, e2);
            }
            return f;
        }

        private IVbsStatic Create_Toolbar_IVbsStatic_1001() {
            IVbsStatic s1;
            s1 = base.FORM.Create_IVbsStatic("C1001");
            s1.Text = "Suchen nach";
            s1.x = 4;
            s1.y = 5;
            s1.cx = 40;
            s1.cy = 8;
            s1.Visible = true;
            s1.Enabled = true;
            s1.InputType = craftsInputType.Static;
            return s1;
        }

        private IVbsEdit Create_Toolbar_IVbsEdit_2001() {
            IVbsEdit e1;
            e1 = base.FORM.Create_IVbsEdit("C2001");
            e1.Text = "mToSearch";
            e1.x = 50;
            e1.y = 3;
            e1.cx = -34;
            e1.cy = 12;
            e1.Visible = true;
            e1.Enabled = true;
            e1.TabStop = true;
            // The field displays mToSearch and runs the search on every change.
            e1.OnGetSource += Source_Toolbar_C2001;
            e1.OnChange += OnChange_Toolbar_C2001;
            return e1;
        }

        private IVbsEdit Create_Toolbar_IVbsEdit_2002() {
            IVbsEdit e2;
            e2 = base.FORM.Create_IVbsEdit("C2002");
            e2.Text = "Treffer";
            e2.x = -32;
            e2.y = 3;
            e2.cx = 30;
            e2.cy = 12;
            e2.Visible = true;
            // The hit field is display-only: it is disabled and left out of the tab order.
            e2.Enabled = false;
            e2.TabStop = false;
            e2.BackColor = 14869204;
            e2.OnGetSource += Source_Toolbar_C2002;
            e2.OnValidate2 += OnValidate_Toolbar_C2002;
            return e2;
        }
    }
}
