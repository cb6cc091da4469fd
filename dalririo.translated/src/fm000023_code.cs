/*
 * A COM-visible form module, number 23, drives a multi-page dialog whose state lives in a
 * CVbsBelegCreateStruct passed in as the form parameter. OnInit refuses to run without a
 * parameter, builds the page objects for Page1001 and Page1002, disables the standard commands and
 * lets SetDlgPages pick which pages appear from the parameter's extended data. Each OnSelect_
 * handler installs a page object as FORM.SubForm.UserData, and UpdateSubform, OnCmdAccept and
 * OnCmdSearch dispatch dynamically to whatever object is installed there. The per-control Source_,
 * Enable_, OnClick_ and OnValidate_ methods read and write fields of the shared parameter struct
 * or hand raw control text to the page objects, usually followed by UpdateSubform so the page
 * re-reads its values.
 */
namespace dalririo.translated {
    using craftsBase.Interfaces;
    using craftsBase.Modules;
    using craftsMgt.Database;
    using craftsMgt.saScriptLib;
    using craftsReport.Interfaces;
    using saPdfLib;
    using saRecordLib;
    using saXmlHtmlParser;
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [GuidAttribute("7435426D-10C0-4B3A-9CA3-BF800004B051")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public partial class fm000023_code : CVbsFormModule, Ifm000023_code {
        
        public fm000023_code(CVbsBsh param_Bsh) : 
                base(param_Bsh) {
        }
        
        /// <summary>
        /// Casts the base PARAM to the create struct and yields null when PARAM is null, so every
        /// member that dereferences Param (SetDlgPages, the Source_ and OnClick_ handlers) throws
        /// NullReferenceException without a parameter; OnInit returns before SetDlgPages when
        /// FORM.ParamExists is false.
        /// </summary>
        private CVbsBelegCreateStruct Param {
            get {
                if ((PARAM == null)) {
                    return null;
                }
                return ((CVbsBelegCreateStruct)(PARAM));
            }
        }
        
        /// <summary>
        /// Created in OnInit and set to null in OnExit; the Page1001 handlers call TestArt,
        /// SetPrjNr, ValidBnr, SetKdNr and read its fields, so they assume it exists.
        /// </summary>
        public fm000023_code_classes.Page1001 Pg1001 { get; set; }
        
        public fm000023_code_classes.Page1002 Pg1002 { get; set; }
        
        /// <summary>
        /// The page object of Page1005, made anew each time the page is selected.
        /// </summary>
        private fm000023_code_classes.Page1005 Pg1005 {
            get {
                // A plain cast of the subform's UserData, so it yields null when nothing is
                // installed and throws InvalidCastException while another page's object is
                // installed.
                return ((fm000023_code_classes.Page1005)(FORM.SubForm.UserData));
            }
        }
        
        public override void DalriRioMain() {
            FORM.Messages = true;
            // Profile path is relative and uses escaped backslashes, so the file resolves relative
            // to the process's working location.
            FORM.Profile = "..\\VBS\\FM000023.ini";
            FORM.SubFormVisible = true;
            FORM.GridVisible = false;
            FORM.ToolSpace = 0;
            // Semicolon-separated id=title pairs; the ids match the page names SetDlgPages puts
            // into FORM.DlgPages and the names passed to SetSubForm.
            FORM.PageTitles = "Page1001=Standardbeleg;Page1002=Preisanfrage;Page1003=Positionsfilter;Page1004=Aufmaßfilter;Page1005=Dokumentenauszug;";
        }

		private fm000023_code ThisObject() {
            return this;
		}
        
		public override int GetFormNo() {
			return 23;
		}
        
        /// **********************************************************
        /// Form.OnInit()
        /// **********************************************************
        public override void OnInit() {
            // Guard placed first so no page object is built and Param is never dereferenced when
            // the form was opened without parameters.
            if (FORM.ParamExists == false) {
                MsgBox("Für dieses Formular sind Parameter erforderlich.");
                FORM.Close();
                return;
            }
            // Only Page1001 and Page1002 get objects here; both receive this so they can reach the
            // form.
            Pg1001 = new fm000023_code_classes.Page1001(this);
            Pg1002 = new fm000023_code_classes.Page1002(this);
            // Accept, insert, delete, save and print start disabled.
            FORM.AcceptEnabled = false;
            FORM.InsertEnabled = false;
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            // Runs last because it reads Param, which must already be known to exist.
            SetDlgPages();
        }

        public override void OnExit() {
            // The subform is cleared before the page objects are dropped, so UserData stops
            // pointing at them.
            FORM.SetSubForm("", 0, 0);
            Pg1001 = null;
            Pg1002 = null;
        }

        /// **********************************************************
        /// Form.UpdateSubform()
        /// **********************************************************
        public void UpdateSubform() {
            ((dynamic)FORM.SubForm.UserData).UpdateControls();
        }

        /// **********************************************************
        /// Form.OnAccept
        /// **********************************************************
        public override void OnCmdAccept() {
            // Any exception, whether the installed object has no Handle_OnCmdAccept or the handler
            // itself throws, ends in the same confirmation message.
            try {
                ((dynamic)FORM.SubForm.UserData).Handle_OnCmdAccept();
            }
            catch (System.Exception) {
                Confirm("", "Handle_OnCmdAccept ist hier nicht implementiert");
            }
        }
        
        /// **********************************************************
        /// Form.OnSearch
        /// **********************************************************
        public override void OnCmdSearch() {
            // Same pattern as OnCmdAccept; FORM.SearchEnabled is only switched on while a project,
            // customer or project-number field has focus.
            try {
                ((dynamic)FORM.SubForm.UserData).Handle_OnCmdSearch();
            }
            catch (System.Exception) {
                Confirm("", "Handle_OnCmdSearch ist hier nicht implementiert");
            }
        }

        /// **********************************************************
        /// Form.CmdExitModal()
        /// **********************************************************
        public void CmdExitModal() {
            // Same call as OnClick_Page1001_C2020 makes.
            FORM.EndModal();
        }

        /// **********************************************************
        /// Form.SetDlgPages()
        /// **********************************************************
        public void SetDlgPages() {
            // Page choice, checked in order: empty m_ExtData gives "Page1001;", m_ReturnType 22
            // gives "Page1002;", otherwise a list built below; e.g. m_DefArt 72 with m_bAufmasse
            // false gives "Page1003;Page1005;", m_DefArt 5 with m_bAufmasse true gives
            // "Page1003;Page1004;Page1001;Page1002;".
            string newpages = "";
            if (SYSTEM.IsEmpty(Param.m_ExtData)) {
                FORM.DlgPages = "Page1001;";
                return;
            }
            if ((Param.m_ExtData.m_ReturnType == 22)) {
                FORM.DlgPages = "Page1002;";
                return;
            }
            // Range 70 to 79 inclusive; this branch also clears m_bRestBerechnen on the shared
            // struct, a change that stays in the parameter after the form closes.
            if ((Param.m_DefArt >= 70) 
                        && (Param.m_DefArt <= 79)) {
                // Dokumentenauszug
                Param.m_ExtData.m_bRestBerechnen = false;
                newpages = "Page1003;Page1004;Page1005;";
            }
            else {
                newpages = "Page1003;Page1004;Page1001;Page1002;";
            }
            if ((Param.m_ExtData.m_bAufmasse == false)) {
                // Removes the Page1004 entry from whichever list was built.
                newpages = Replace(newpages, "Page1004;", "");
            }
            FORM.DlgPages = newpages;
        }

        /// **********************************************************
        /// Form.SelectExtraArtenCombo()
        /// **********************************************************
        private string SelectExtraArtenCombo(IVbsCombobox oCombo) {
            // Fills the combo only while it is empty, so repeated Source_Page1001_C2019 calls do
            // not add duplicates but still re-select from Param.m_DefArt.
            IBelegarten z = this.Create_Belegarten();
            if ((oCombo.CbGetCount == 0)) {
                z.GoTop();
                // Walks the records from GoTop with GoNext until Recno becomes 0, adding numbers
                // 10 to 40 except 22 that pass Pg1001.TestArt, as "number description" text, e.g.
                // number 12 becomes "12 " followed by its description.
                while ((z.Recno != 0)) {
                    if ((((z.m_Nr >= 10) 
                                && (z.m_Nr <= 40)) 
                                && ((z.m_Nr != 22) 
                                && Pg1001.TestArt(z.m_Nr)))) {
                        oCombo.CbAppendString(CStr(z.m_Nr) + " " + z.m_Beschr);
                    }
                    z.GoNext();
                }
            }
            // Values below 10 belong to the fixed kinds 1 to 9, so the combo falls back to index
            // 0; for 10 and above it looks up the record with FindFirst and selects its text, or
            // index 0 if not found.
            if ((Param.m_DefArt >= 10)) {
                if (z.FindFirst(CStr(Param.m_DefArt), 2)) {
                    oCombo.CbSelectedText = (CStr(z.m_Nr) + " " + z.m_Beschr);
                }
                else {
                    oCombo.CbSelectedIndex = 0;
                }
            }
            else {
                oCombo.CbSelectedIndex = 0;
            }
            // The returned text starts with the number, which OnClick_Page1001_C2018 and
            // OnChange_Page1001_C2019 pass to SYSTEM.CastLong to set Param.m_DefArt.
            return oCombo.CbSelectedText;
        }

        /// **********************************************************
        /// Form.GetStatusText()
        /// **********************************************************
        public string GetStatusText() {
            return "kein Status";
        }
        
        /// **********************************************************
        /// Form.HandleMarkAll()
        /// **********************************************************
        public bool HandleMarkAll(object oGrid) {
            // Casts the incoming object to IsaGridRecord; any other type throws
            // InvalidCastException.
            return private_HandleMarkAll(((IsaGridRecord)(oGrid)));
        }

        /// **********************************************************
        /// Form.HandleMarkAll()
        /// **********************************************************
        private bool private_HandleMarkAll(IsaGridRecord oGrid) {
            // The current mark count picks the menu: none marked offers marking all, otherwise
            // clearing all marks; any choice other than 101 returns false with the grid unchanged.
            int vcount = 0;
            string mnu = "";
            vcount = ((IsaLongList)(oGrid.MarkedList)).Count;
            if ((vcount == 0)) {
                mnu = "101 Alle markieren;-;100 Abbrechen;";
            }
            else {
                mnu = "101 Alle Marken löschen;-;100 Abbrechen;";
            }
            if ((GetMenuChoice(mnu) != 101)) {
                return false;
            }
            // WaitCount is raised for the bulk operation and lowered again after GoTop.
            WaitCount = (WaitCount + 1);
            // When marks already existed, this call and MarkedOnly = false are the only changes
            // made; the marking loop below runs only when vcount was 0.
            oGrid.SetRecordMarked(0, false);
            oGrid.MarkedOnly = false;
            if ((vcount == 0)) {
                // Uses a separate record on the grid's table, walking from GoBottom back with
                // GoPrev while Recno is above 0 and marking each record number, so the grid's own
                // position only changes at GoTop.
                IsaRecord z = this.BSH.CreateRecord(oGrid.TableName);
                z.GoBottom();
                while ((z.Recno > 0)) {
                    oGrid.SetRecordMarked(z.Recno, true);
                    z.GoPrev();
                }
            }
            oGrid.GoTop();
            WaitCount = (WaitCount - 1);
            return true;
        }

        /// **********************************************************
        /// Page1004.CalcUserCol_Page1004_C2001()
        /// **********************************************************
        public string CalcUserCol_Page1004_C2001(object oCtl, int nColID) {
            // Wraps the record's innerRecord in CBelAufmasse; a null control passes null through.
            return private_CalcUserCol_Page1004_C2001(((oCtl != null) ? new CBelAufmasse(((IsaRecord)(oCtl)).innerRecord) : null), nColID);
        }

        /// **********************************************************
        /// Page1004.CalcUserCol_Page1004_C2001()
        /// **********************************************************
        private string private_CalcUserCol_Page1004_C2001(IBelAufmasse oCtl, int nColID) {
            // Ignores the record and returns "Column " joined with SYSTEM.FormatLong(nColID, 4).
            return ("Column " + SYSTEM.FormatLong(nColID, 4));
        }

        /// **********************************************************
        /// Page1004.CalcUserCol_Page1004_C2002()
        /// **********************************************************
        public string CalcUserCol_Page1004_C2002(object oCtl, int nColID) {
            // Same wrapping as C2001 but as CBelBauabschnitte.
            return private_CalcUserCol_Page1004_C2002(((oCtl != null) ? new CBelBauabschnitte(((IsaRecord)(oCtl)).innerRecord) : null), nColID);
        }

        /// **********************************************************
        /// Page1004.CalcUserCol_Page1004_C2002()
        /// **********************************************************
        private string private_CalcUserCol_Page1004_C2002(IBelBauabschnitte oCtl, int nColID) {
            return ("Column " + SYSTEM.FormatLong(nColID, 4));
        }

        public void OnSelect_Page1001() {
            // The page object is installed before UpdateSubform, which dispatches UpdateControls
            // to it.
            FORM.SetSubForm("Page1001", 0, 0);
            FORM.SubForm.UserData = Pg1001;
            // Feature switch 5302 off hides items 1005 and 2016 and shows 2017;
            // Enable_Page1001_C2016 checks the same switch.
            if ((GetFS_Bool(5302) == false)) {
                FORM.SubForm.ShowItem(1005, false, false);
                FORM.SubForm.ShowItem(2016, false, false);
                FORM.SubForm.ShowItem(2017, true, false);
            }
            UpdateSubform();
        }

        /// <summary>
        /// C2001 to C2009 form one group: each Source_ returns Param.m_DefArt, and each OnClick_
        /// stores its own fixed number 1 to 9 and refreshes the page.
        /// </summary>
        public object Source_Page1001_C2001() {
            return Param.m_DefArt;
        }

        public bool Enable_Page1001_C2001() {
            // Each kind needs Pg1001.TestArt plus a right: 1 to 4 "Rng_Neu", 5 "BelArt05", 6
            // "BelArt06", 7 "Auftr_Neu", 8 "Ang_Neu", 9 "BelArt09".
            return (Pg1001.TestArt(1) && BSH.Main.TestRight("Rng_Neu"));
        }

        public void OnClick_Page1001_C2001() {
            Param.m_DefArt = 1;
            // Refresh so the other controls of the group re-read the new m_DefArt.
            UpdateSubform();
        }

        public object Source_Page1001_C2002() {
            return Param.m_DefArt;
        }

        public bool Enable_Page1001_C2002() {
            return (Pg1001.TestArt(2) && BSH.Main.TestRight("Rng_Neu"));
        }

        public void OnClick_Page1001_C2002() {
            Param.m_DefArt = 2;
            UpdateSubform();
        }

        public object Source_Page1001_C2003() {
            return Param.m_DefArt;
        }

        public bool Enable_Page1001_C2003() {
            return (Pg1001.TestArt(3) && BSH.Main.TestRight("Rng_Neu"));
        }

        public void OnClick_Page1001_C2003() {
            Param.m_DefArt = 3;
            UpdateSubform();
        }

        public object Source_Page1001_C2004() {
            return Param.m_DefArt;
        }

        public bool Enable_Page1001_C2004() {
            return (Pg1001.TestArt(4) && BSH.Main.TestRight("Rng_Neu"));
        }

        public void OnClick_Page1001_C2004() {
            Param.m_DefArt = 4;
            UpdateSubform();
        }

        public object Source_Page1001_C2005() {
            return Param.m_DefArt;
        }

        public bool Enable_Page1001_C2005() {
            return (Pg1001.TestArt(5) && BSH.Main.TestRight("BelArt05"));
        }

        public void OnClick_Page1001_C2005() {
            Param.m_DefArt = 5;
            UpdateSubform();
        }

        public object Source_Page1001_C2006() {
            return Param.m_DefArt;
        }

        public bool Enable_Page1001_C2006() {
            return (Pg1001.TestArt(6) && BSH.Main.TestRight("BelArt06"));
        }

        public void OnClick_Page1001_C2006() {
            Param.m_DefArt = 6;
            UpdateSubform();
        }

        public object Source_Page1001_C2008() {
            return Param.m_DefArt;
        }

        public bool Enable_Page1001_C2008() {
            return (Pg1001.TestArt(8) && BSH.Main.TestRight("Ang_Neu"));
        }

        public void OnClick_Page1001_C2008() {
            Param.m_DefArt = 8;
            UpdateSubform();
        }

        public object Source_Page1001_C2007() {
            return Param.m_DefArt;
        }

        public bool Enable_Page1001_C2007() {
            return (Pg1001.TestArt(7) && BSH.Main.TestRight("Auftr_Neu"));
        }

        public void OnClick_Page1001_C2007() {
            Param.m_DefArt = 7;
            UpdateSubform();
        }

        public object Source_Page1001_C2009() {
            return Param.m_DefArt;
        }

        public bool Enable_Page1001_C2009() {
            return (Pg1001.TestArt(9) && BSH.Main.TestRight("BelArt09"));
        }

        public void OnClick_Page1001_C2009() {
            Param.m_DefArt = 9;
            UpdateSubform();
        }

        public object Source_Page1001_C2018() {
            // True whenever m_DefArt is 10 or more, i.e. a kind from the combo rather than one of
            // 1 to 9.
            return (Param.m_DefArt >= 10);
        }

        public bool Enable_Page1001_C2018() {
            return Pg1001.bExtraArten;
        }

        public void OnClick_Page1001_C2018() {
            // Takes the kind from the combo's selected text, not from a value of its own.
            IVbsCombobox o = this.GetComboBox(FORM.SubForm, 2019);
            Param.m_DefArt = SYSTEM.CastLong(o.CbSelectedText);
            UpdateSubform();
        }

        public object Source_Page1001_C2019() {
            // Has side effects: fills combo 2019 on first use and resets its selection from
            // Param.m_DefArt.
            return SelectExtraArtenCombo(this.GetComboBox(FORM.SubForm, 2019));
        }

        public bool Enable_Page1001_C2019() {
            return Pg1001.bExtraArten;
        }

        public void OnClick_Page1001_C2019() {
        }

        public void OnChange_Page1001_C2019() {
            IVbsCombobox o = this.GetComboBox(FORM.SubForm, 2019);
            // Same effect as clicking C2018: the new combo text becomes m_DefArt.
            Param.m_DefArt = SYSTEM.CastLong(o.CbSelectedText);
            UpdateSubform();
        }

        public object Source_Page1001_C2010() {
            return Param.m_PrjNr;
        }

        public void OnSetFocus_Page1001_C2010() {
            // Search is enabled only while this field has focus, so OnCmdSearch reaches the page
            // object only then.
            FORM.SearchEnabled = true;
        }

        public void OnKillFocus_Page1001_C2010() {
            FORM.SearchEnabled = false;
        }

        public void OnValidate_Page1001_C2010() {
            int cx = 0;
            string v = "";
            cx = 2010;
            v = FORM.SubForm.GetControlData(cx);
            // The raw control text goes to Pg1001.SetPrjNr, which decides how Param.m_PrjNr is
            // updated.
            Pg1001.SetPrjNr(v);
        }

        /// **********************************************************
        /// WithEvents: Page1001 
        /// **********************************************************
        public object Source_Page1001_C2011() {
            return "";
        }

        /// **********************************************************
        /// WithEvents: Page1001 
        /// **********************************************************
        public void OnClick_Page1001_C2011() {
            // The search starts from the current project number; only a non-empty result replaces
            // it, but focus moves to 2012 either way.
            IBelege ob = this.BSH.Main.Search_PrjNr(this, Param.m_PrjNr);
            if ((SYSTEM.IsEmpty(ob) == false)) {
                Pg1001.SetPrjNr(ob.m_PRJNR);
            }
            FORM.SubForm.FocusControl = 2012;
        }

        public object Source_Page1001_C2012() {
            // mBnr is formatted to width 8 and left-trimmed.
            return LTrim(SYSTEM.FormatLong(Pg1001.mBnr, 8));
        }

        public void OnSetFocus_Page1001_C2012() {
        }

        public void OnValidate_Page1001_C2012() {
            int cx = 0;
            string v = "";
            cx = 2012;
            v = FORM.SubForm.GetControlData(cx);
            Pg1001.ValidBnr(v);
        }

        public object Source_Page1001_C2013() {
            return Param.m_KdNr;
        }

        public void OnSetFocus_Page1001_C2013() {
            // As with C2010, search is active only while this field has focus.
            FORM.SearchEnabled = true;
        }

        public void OnKillFocus_Page1001_C2013() {
            FORM.SearchEnabled = false;
        }

        public void OnValidate_Page1001_C2013() {
            int cx = 0;
            string v = "";
            cx = 2013;
            v = FORM.SubForm.GetControlData(cx);
            Pg1001.SetKdNr(v);
        }

        /// **********************************************************
        /// WithEvents: Page1001 
        /// **********************************************************
        public object Source_Page1001_C2014() {
            return "";
        }

        /// **********************************************************
        /// WithEvents: Page1001 
        /// **********************************************************
        public void OnClick_Page1001_C2014() {
            // The chosen address's m_DESTDEBNR is what gets passed to SetKdNr.
            IAdressen ob = this.BSH.Main.Search_Adressen(this, Param.m_KdNr);
            if ((SYSTEM.IsEmpty(ob) == false)) {
                Pg1001.SetKdNr(ob.m_DESTDEBNR);
            }
        }

        public object Source_Page1001_C2015() {
            // Reads through Pg1001.recAdr, so that record object must exist when the page is
            // shown.
            return Pg1001.recAdr.m_Name1;
        }

        public void OnValidate_Page1001_C2015() {
            int cx = 0;
            cx = 2015;
            FORM.SubForm.GetControlData(cx);
        }

        public object Source_Page1001_C2016() {
            return Pg1001.mKtr;
        }

        public bool Enable_Page1001_C2016() {
            return GetFS_Bool(5302);
        }

        public void OnValidate_Page1001_C2016() {
            int cx = 0;
            string v = "";
            cx = 2016;
            v = FORM.SubForm.GetControlData(cx);
            // The cost centre is stored upper-cased, and bSaveKtr is reset after each manual edit.
            Pg1001.mKtr = UCase(v);
            Pg1001.bSaveKtr = false;
        }

        /// **********************************************************
        /// WithEvents: Page1001 
        /// **********************************************************
        public object Source_Page1001_C2017() {
            return "";
        }

        /// **********************************************************
        /// WithEvents: Page1001 
        /// **********************************************************
        public void OnClick_Page1001_C2017() {
            // The button runs the same path as the accept command, including its dynamic dispatch
            // and catch.
            OnCmdAccept();
        }

        /// **********************************************************
        /// WithEvents: Page1001 
        /// **********************************************************
        public object Source_Page1001_C2020() {
            return "";
        }

        /// **********************************************************
        /// WithEvents: Page1001 
        /// **********************************************************
        public void OnClick_Page1001_C2020() {
            // Closes the modal dialog directly, the same as CmdExitModal.
            FORM.EndModal();
        }

        public void OnSelect_Page1002() {
            FORM.SetSubForm("Page1002", 0, 0);
            // Pg1002 becomes the target of UpdateSubform and the command dispatch.
            FORM.SubForm.UserData = Pg1002;
            UpdateSubform();
        }

        public object Source_Page1002_C2001() {
            return Param.m_ExtData.m_bMatchLkz;
        }

        public void OnClick_Page1002_C2001() {
            // Toggles the flag in the parameter without calling UpdateSubform.
            Param.m_ExtData.m_bMatchLkz = (Param.m_ExtData.m_bMatchLkz == false);
        }

        public object Source_Page1002_C2004() {
            return Param.m_ExtData.m_bNotNull;
        }

        public bool Enable_Page1002_C2004() {
            // The checkbox is usable only when m_bMengen is set in the extended data.
            return Param.m_ExtData.m_bMengen;
        }

        public void OnClick_Page1002_C2004() {
            Param.m_ExtData.m_bNotNull = (Param.m_ExtData.m_bNotNull == false);
        }

        public object Source_Page1002_C2002() {
            return Param.m_PrjNr;
        }

        public void OnSetFocus_Page1002_C2002() {
            FORM.SearchEnabled = true;
        }

        public void OnKillFocus_Page1002_C2002() {
            FORM.SearchEnabled = false;
        }

        public void OnValidate_Page1002_C2002() {
            int cx = 0;
            string v = "";
            cx = 2002;
            v = FORM.SubForm.GetControlData(cx);
            // Raw control text goes to Pg1002.SetPrjNr.
            Pg1002.SetPrjNr(v);
        }

        /// **********************************************************
        /// WithEvents: Page1002 
        /// **********************************************************
        public object Source_Page1002_C2003() {
            return "";
        }

        /// **********************************************************
        /// WithEvents: Page1002 
        /// **********************************************************
        public void OnClick_Page1002_C2003() {
            // Same search as on Page1001, but focus then moves to 2005.
            IBelege ob = this.BSH.Main.Search_PrjNr(this, Param.m_PrjNr);
            if ((SYSTEM.IsEmpty(ob) == false)) {
                Pg1002.SetPrjNr(ob.m_PRJNR);
            }
            FORM.SubForm.FocusControl = 2005;
        }

        public object Source_Page1002_C2005() {
            return Param.m_Lkz;
        }

        public void OnValidate_Page1002_C2005() {
            int cx = 0;
            string v = "";
            cx = 2005;
            v = FORM.SubForm.GetControlData(cx);
            // Raw control text goes to Pg1002.SetLkz.
            Pg1002.SetLkz(v);
        }

        public object Source_Page1002_C2006() {
            return Param.m_LiefNr;
        }

        public void OnValidate_Page1002_C2006() {
            int cx = 0;
            string v = "";
            cx = 2006;
            v = FORM.SubForm.GetControlData(cx);
            // Raw control text goes to Pg1002.SetLiefNr.
            Pg1002.SetLiefNr(v);
        }

        /// **********************************************************
        /// WithEvents: Page1002 
        /// **********************************************************
        public object Source_Page1002_C2007() {
            return "";
        }

        /// **********************************************************
        /// WithEvents: Page1002 
        /// **********************************************************
        public void OnClick_Page1002_C2007() {
            // The supplier search is seeded with Param.m_Lkz, not m_LiefNr; only a non-empty
            // result sets the supplier number from m_DESTDEBNR.
            IAdressen ob = this.BSH.Main.Search_Lieferanten(this, Param.m_Lkz);
            if ((SYSTEM.IsEmpty(ob) == false)) {
                Pg1002.SetLiefNr(ob.m_DESTDEBNR);
            }
        }

        public object Source_Page1002_C2008() {
            // Reads through Pg1002.recLief, which must exist while Page1002 is shown.
            return Pg1002.recLief.m_Name1;
        }
    }
}
