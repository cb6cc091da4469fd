/*
 * A form module, number 84, that edits group records in the ZUSATZTEXTE table whose ident is
 * "STATUS_ADR" followed by two digits, with a Page1001 subgrid of KUNDENPROJEKTPREISE rows for the
 * selected group and a toolbar search box. DalriRioMain configures the form, and OnInit builds the
 * toolbar and grid and positions the data. The grid events then drive insert, delete, validation
 * and calculated columns. The two digits at positions 11–12 of the group ident are the link
 * between both tables: a group "STATUS_ADR07" owns the price rows keyed with prefix "207", and its
 * delete removes them. mRecSearch and recTeil are separate cursors, so lookups do not move the
 * main grid.
 */
using System;
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;
using saXmlHtmlParser;

namespace dalririo.translated {
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF800004B8D1")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class fm000084_code : craftsBase.Modules.CVbsFormModule, dalririo.translated.Ifm000084_code {

        public fm000084_code(craftsBase.Modules.CVbsBsh param_Bsh) : base(param_Bsh) { }

        private craftsMgt.Database.IZusatztexte m_DataProxy;

        /// <summary>
        /// Lazily wraps the form's DATA record in a CZusatztexte view, created on first access and
        /// reused afterwards, so the typed m_ and x_ fields read the grid's current row.
        /// </summary>
        private craftsMgt.Database.IZusatztexte Data {
            get {
                if (this.m_DataProxy == null) {
                    m_DataProxy = new craftsMgt.Database.CZusatztexte(this.DATA);
                }

                return m_DataProxy;
            }
        }

        /// <summary>
        /// Returns null when the form was opened without parameters, otherwise PARAM cast to
        /// CVbsDialogParameters; OnCmdAccept writes its result into this object.
        /// </summary>
        private craftsBase.Modules.CVbsDialogParameters Param {
            get {
                if (this.PARAM == null) {
                    return null;
                } else {
                    return (craftsBase.Modules.CVbsDialogParameters)this.PARAM;
                }
            }
        }

        /// <summary>
        /// Sets up both search cursors and the form settings before the grid is built in OnInit.
        /// KeyFilterLen 10 restricts the grid to keys starting with the 10-character "STATUS_ADR"
        /// prefix returned by Grid_GenKeyPrefix.
        /// </summary>
        public override void DalriRioMain() {
            mToSearch = "";
            mRecSearch = this.Create_Zusatztexte();
            recTeil = this.Create_Stammpositionen();
            this.iconPath = this.BSH.Main.GetIconPath();
            this.FORM.Messages = true;
            this.FORM.Profile = "..\\VBS\\FM000084.ini";
            this.FORM.GridColors = true;
            this.FORM.ValidateGrid = true;
            this.FORM.TableName = "ZUSATZTEXTE";
            this.FORM.GridName = "ZUSATZTEXTE";
            this.FORM.RecordFilter = true;
            this.FORM.KeyFilterLen = 10;
            this.FORM.SubFormVisible = true;
            this.FORM.GridVisible = true;
            this.FORM.PageTitles = "Page1001=Artikelpreise;";
        }
        private fm000084_code ThisObject() {
            return this;
        }
        public override int GetFormNo() {
            return 84;
        }

        /// <summary>
        /// The form counts as modal when it was opened with parameters; that flag enables Accept
        /// and makes double-click accept. nSearchKey is set to 0 here, so the grid starts at GoTop.
        /// OnAfterInit is only posted when SetupGrid succeeds.
        /// </summary>
        public override void OnInit() {
            int nSearchKey = 0;
            nSearchKey = 0;
            if (this.FORM.ParamExists) {
                this.bModal = true;
            }
            else {
                this.bModal = false;
            }
            this.FORM.CreateToolbar();
            this.Toolbar = this.FORM.Toolbar;
            this.Toolbar.UpdateControls();
            this.FORM.AcceptEnabled = this.bModal;
            this.FORM.InsertEnabled = true;
            this.FORM.DeleteEnabled = true;
            this.FORM.SaveEnabled = false;
            this.FORM.PrintEnabled = false;
            if (this.FORM.SetupGrid()) {
                this.DATA.CurrentKey = 0;
                if (nSearchKey > 0) {
                    this.DATA.SeekTo(nSearchKey);
                }
                else {
                    this.DATA.GoTop();
                }
                this.FORM.DlgPages = "(auto)";
                this.FORM.PostEvent("OnAfterInit");
            }
        }

        public void OnAfterInit() {
        }
        public override void OnExit() {
            // Clears the active subform on exit.
            this.FORM.SetSubForm("", 0, 0);
        }
        public void UpdateSubform() {
            // Refreshes the subform, if one is shown, so it follows the current group record.
            if (this.FORM.SubFormPresent) {
                this.FORM.SubForm.UpdateControls();
            }
        }
        public override void Grid_OnRecordChange() {
            this.UpdateSubform();
        }
        public override void Grid_OnAfterDelete() {
            this.Grid_OnRecordChange();
        }
        public override void Grid_OnProperties() {
            this.MsgBox("Properties nicht implementiert");
        }
        public override void Grid_OnPrint() {
            this.OnCmdPrint();
        }
        /// <summary>
        /// In a modal dialog a double-click accepts the row and closes; otherwise it reaches
        /// Grid_OnProperties, which only shows a message.
        /// </summary>
        public override void Grid_OnDblClk() {
            if (this.bModal) {
                this.OnCmdAccept();
            }
            else {
                this.Grid_OnProperties();
            }
        }
        public override void OnCmdInsert() {
            if (this.FORM.InsertEnabled && this.FORM.GridVisible) {
                this.DATA.Insert();
            }
        }
        public override void OnCmdDelete() {
            if (this.FORM.DeleteEnabled && this.FORM.GridVisible) {
                this.DATA.Delete();
            }
        }
        /// <summary>
        /// Saves the current row and, when dialog parameters exist, hands back the two group digits
        /// through Param.m_Nr. For example, ident "STATUS_ADR07" gives "07". A modal form is closed
        /// even when Accept is disabled or no record is selected.
        /// </summary>
        public override void OnCmdAccept() {
            if (this.FORM.AcceptEnabled && this.FORM.GridVisible) {
                if (this.DATA.Recno != 0) {
                    this.DATA.Update();
                    if (this.FORM.ParamExists) {
                        this.Param.m_Nr = CVbsBase.SubStr(this.Data.m_Ident, 11, 2);
                        this.Param.m_Success = true;
                    }
                }
            }
            if (this.bModal) {
                this.FORM.EndModal();
            }
        }
        /// <summary>
        /// Before the group row is removed, every KUNDENPROJEKTPREISE row whose first three key
        /// characters are "2" plus the group digits is deleted.
        /// </summary>
        public override bool Grid_OnDeleteRecord() {
            craftsMgt.Database.IKundenProjektPreise oRec;
            string sIdent = "";
            if (!this.FORM.DeleteEnabled || this.DATA.Recno == 0) {
                return false;
            }
            if (!this.AskDelete("Entfernen der Kundengruppe '" + this.Data.m_Text42 + "'?")) {
                return false;
            }
            oRec = this.Create_KundenProjektPreise();
            // Group "STATUS_ADR07" gives the prefix "207". This is the same value
            // Source_Page1001_C2001 feeds to the subgrid.
            sIdent = "2" + CVbsBase.SubStr(this.Data.m_Ident, 11, 2);
            this.WaitCount = this.WaitCount + 1;
            // FindFirst is repeated after each Delete, so the loop ends only when no row with the
            // prefix remains. WaitCount is raised before the loop and lowered after it.
            while (oRec.FindFirst(sIdent, 3)) {
                oRec.Delete();
            }
            this.WaitCount = this.WaitCount - 1;
            return true;
        }
        /// <summary>
        /// Asks for a group number of up to 2 characters and rejects anything that does not convert
        /// to a positive number. An existing group with the same ident blocks the insert with a
        /// message that shows its text. Otherwise the new row's ident, default text and Aufwand are
        /// filled in.
        /// </summary>
        public override bool Grid_OnInsertRecord() {
            int n = 0;
            string s = "";
            if (!this.FORM.InsertEnabled) {
                return false;
            }
            n = this.SYSTEM.CastLong(this.TextInput("Gruppe anlegen", "", 2));
            if (n <= 0) {
                return false;
            }
            this.mRecSearch.CurrentKey = 0;
            // Right("0" + n, 2) pads to two digits, so n = 7 searches for "STATUS_ADR07". A key
            // length of 12 makes this an exact match on the full ident.
            if (this.mRecSearch.FindLast("STATUS_ADR" + CVbsBase.Right("0" + CVbsBase.CStr(n), 2), 12)) {
                s = "Die Gruppe Nr. " + CVbsBase.CStr(n) + " existert bereits." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + mRecSearch.m_Text42 + CVbsBase.CHR(13) + CVbsBase.CHR(10) + CVbsBase.CHR(13) + CVbsBase.CHR(10);
                this.Confirm("", s);
                return false;
            }
            this.Data.x_Ident = "STATUS_ADR" + CVbsBase.Right("0" + CVbsBase.CStr(n), 2);
            this.Data.x_Text42 = "Kundengruppe " + CVbsBase.CStr(n);
            this.Data.x_Aufwand = 1;
            this.Data.CurrentKey = 0;
            return true;
        }

        public override String Grid_GenKeyPrefix() {
            return "STATUS_ADR";
        }
        public override bool Grid_RecordFilter() {
            // Shows only idents exactly 12 characters long, the 10-character prefix plus two
            // digits. Longer idents sharing the "STATUS_ADR" prefix are hidden.
            return CVbsBase.Len(this.Data.x_Ident) == 12;
        }
        public override bool Grid_OnValidate() {
            System.String sColumnName = default(System.String);
            // Input columns from 2000 up are the calculated columns of Grid_CalcUserCol and are
            // not accepted. Data columns are numbered from 1000, so the field index is InputCol -
            // 1000.
            if (this.DATA.InputCol >= 2000) {
                return false;
            }
            sColumnName = this.DATA.FieldName(this.DATA.InputCol - 1000);
            // The value goes through Set by reference; InputText is read-only, so nothing is
            // written back to the input cell.
            IsaGridRecord oGridRecord = this.DATA; string sField = sColumnName; object oValue = this.DATA.InputText; oGridRecord.Set(sField, ref oValue); sColumnName = sField;
            bool nResult = true;
            // Refreshes the subform after the edit so it stays in step with the changed group row.
            UpdateSubform();
            return nResult;
        }
        public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId) {
            string sResult = "";
            sResult = "";
            // Column 2003 returns an icon reference built as "00:" plus the icon path and file
            // name. Column 2004 shows the group digits of the ident. Any other id yields an empty
            // string.
            switch (nColId) {
                case 2003:
                    sResult = "00:" + this.iconPath + "16person.ico";
                    break;
                case 2004:
                    sResult = CVbsBase.SubStr(this.Data.x_Ident, 11, 2);
                    break;
            }
            return sResult;
        }
        public string CalcUserCol_Page1001_C2001(object oCtl, int nColID) {
            // Adapts the grid callback to the typed record by wrapping the row's inner record in
            // CKundenProjektPreise; a null control passes null on.
            return private_CalcUserCol_Page1001_C2001((oCtl == null) ? null : (craftsMgt.Database.IKundenProjektPreise)(new craftsMgt.Database.CKundenProjektPreise(((IsaRecord)oCtl).innerRecord)), nColID);
        }
        private string private_CalcUserCol_Page1001_C2001(craftsMgt.Database.IKundenProjektPreise oCtl, int nColID) {
            string sResult = "";
            // recTeil caches the last looked-up article. It is only searched again when its
            // 2-character Lkz key plus Artnr differs from the row's x_LkzNr, so consecutive rows
            // for the same article cost a single lookup.
            if (CVbsBase.KeyStr(this.recTeil.m_Lkz, 2) + this.recTeil.m_Artnr != oCtl.x_LkzNr) {
                this.recTeil.CurrentKey = 0;
                this.recTeil.FindFirst(CVbsBase.KeyStr(oCtl.x_LkzNr, 20), 20);
            }
            switch (nColID) {
                case 2003:
                    sResult = "00:" + this.iconPath + "16bp07.ico";
                    break;
                case 2004:
                    sResult = this.recTeil.m_Bez1;
                    break;
                case 2005:
                    sResult = this.recTeil.m_Bez2;
                    break;
                case 2006:
                    sResult = this.recTeil.m_Merkmal;
                    break;
                default:
                    // Unknown column ids show "Column " plus the id formatted by FormatLong with
                    // 4.
                    sResult = "Column " + this.SYSTEM.FormatLong(nColID, 4);
                    break;
            }
            return sResult;
        }
        private bool bModal { get; set; }
        private craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }
        private string mToSearch { get; set; }
        private craftsMgt.Database.IZusatztexte mRecSearch { get; set; }
        private craftsMgt.Database.IStammpositionen recTeil { get; set; }
        public string iconPath { get; set; }
        public void OnSelect_Page1001() {
            // Switches the subform area to the price page and refreshes it for the current group.
            this.FORM.SetSubForm("Page1001", 0, 0);
            this.UpdateSubform();
        }
        public System.Object Source_Page1001_C2001() {
            // Key source for the subgrid: "2" plus the group digits. Together with KeyFilterLen 3
            // on the grid, this shows only the price rows of the selected group.
            return "2" + CVbsBase.SubStr(this.Data.m_Ident, 11, 2);
        }
        public void OnClick_Page1001_C2001() {
        }
        public void OnValidate_Page1001_C2001() {
            // Maps the edited subgrid column to its field name with the same offset of 1000 as the
            // main grid. An empty name is skipped.
            System.String sColumnName = default(System.String);
            IsaGridRecord oGrid = default(IsaGridRecord);
            oGrid = this.GetSubFormGrid(2001);
            sColumnName = oGrid.FieldName(oGrid.InputCol - 1000);
            if (sColumnName != "") {
                IsaGridRecord oGridRecord = oGrid; string sField = sColumnName; object oValue = oGrid.InputText; oGridRecord.Set(sField, ref oValue); sColumnName = sField;
            }
        }
        /// <summary>
        /// Needs a selected group row. The user picks a master position through the search dialog,
        /// and TeilCalc creates the price row from it with type 2 and the group digits. The grid
        /// then seeks to the new record's Recno. The handler returns false in every case.
        /// </summary>
        public bool OnInsert_Page1001_C2001() {
            if (this.DATA.Recno == 0) {
                return false;
            }
            IsaGridRecord oGrid = this.GetSubFormGrid(2001);
            craftsMgt.Database.IKundenProjektPreise oRecord = new craftsMgt.Database.CKundenProjektPreise(oGrid);
            craftsMgt.Database.IStammpositionen oSource = this.BSH.Main.Search_Stammpositionen(this, "", "");
            if (this.SYSTEM.IsEmpty(oSource)) {
                return false;
            }
            craftsMgt.Database.IKundenProjektPreise oAuf = new dalririo.translated.TeilCalc(BSH).MakeKundenProjektPreise(2, CVbsBase.SubStr(this.Data.m_Ident, 11, 2), oSource);
            oGrid.SeekTo(oAuf.Recno);
            return false;
        }
        public bool OnDelete_Page1001_C2001() {
            return this.AskDelete("");
        }
        public void OnProperties_Page1001_C2001() {
        }
        public void OnSelect_Toolbar() {
            this.FORM.SetSubForm("Toolbar", 0, 0);
            this.UpdateSubform();
        }
        public System.Object Source_Toolbar_C2001() {
            return this.mToSearch;
        }
        public void OnChange_Toolbar_C2001() {
            int nLen = 0;
            // Reads up to 50 characters of the search box, right-trimmed and upper-cased. An empty
            // result leaves the position unchanged.
            this.mToSearch = CVbsBase.UCase(CVbsBase.RTrim(this.Toolbar.GetControlText(2001, 50)));
            nLen = CVbsBase.LEN(this.mToSearch);
            if (nLen == 0) {
                return;
            }
            this.mRecSearch.CurrentKey = 0;
            // Matches the prefix plus as many characters as were typed. Typing "0" searches
            // "STATUS_ADR0" with length 11 and jumps to the first group whose digits start with 0.
            // The match is found on mRecSearch and then applied to the grid through its Recno.
            if (this.mRecSearch.FindFirst("STATUS_ADR" + this.mToSearch, 10 + nLen)) {
                this.DATA.SeekTo(this.mRecSearch.Recno);
            }
        }
        public System.Object Source_Toolbar_C2002() {
            return "";
        }
        public void OnValidate_Toolbar_C2002() {
        }
        /// <summary>
        /// Builds a subform by the name passed to SetSubForm; unknown names return null.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName) {
            switch (bsName) {
                case "Page1001":
                    return this.CreateSubForm_Page1001();
                case "Toolbar":
                    return this.CreateSubForm_Toolbar();
            }
            return null;
        }
        public override string GetAutoDlgPages() {
            // OnInit sets DlgPages to "(auto)", and this method supplies the page list, which
            // holds only Page1001.
            return "Page1001;";
        }
        private ICraftsSubForm CreateSubForm_Page1001() {
            ICraftsSubForm oRes = default(ICraftsSubForm);
            oRes = this.FORM.Create_SubForm("Page1001");
            // Each control is created only if OnBeforeCreateSubFormControl allows it, and
            // OnAfterCreateSubFormControl sees it once it has been added.
            if (this.OnBeforeCreateSubFormControl(oRes, 2001)) {
                IVbsSubFormGrid oCtl = default(IVbsSubFormGrid);
                oCtl = this.Create_Page1001_IVbsSubFormGrid_2001();
                oRes.AddControl(oCtl);
                this.OnAfterCreateSubFormControl(oRes, 2001, (ICraftsControl)oCtl);
            }
            return oRes;
        }
        /// <summary>
        /// Price subgrid over KUNDENPROJEKTPREISE. Its handlers are attached before OnAfterInit is
        /// called on it, and its key filter length of 3 matches the "2nn" source prefix.
        /// </summary>
        private IVbsSubFormGrid Create_Page1001_IVbsSubFormGrid_2001() {
            IVbsSubFormGrid res = default(IVbsSubFormGrid);
            res = this.FORM.Create_IVbsSubFormGrid("C2001");
            res.Text = "..\\VBS\\FM000084.ini;Page1001;C2001;";
            res.x = 2;
            res.y = 2;
            res.cx = -2;
            res.cy = -2;
            res.Visible = true;
            res.Enabled = true;
            res.TabStop = true;
            res.TableName = "KUNDENPROJEKTPREISE";
            res.CurrentKey = 0;
            res.KeyFilterLen = 3;
            res.InvertOrder = false;
            res.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            res.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Page1001_C2001);
            res.OnInsert += new __OnInsertHandler__(OnInsert_Page1001_C2001);
            res.OnDelete += new __OnDeleteHandler__(OnDelete_Page1001_C2001);
            res.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2001);
            res.OnClick += new __OnDblClickHandler__(OnClick_Page1001_C2001);
            res.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1001_C2001);
            res.OnProperties += new __OnPropertiesHandler__(OnProperties_Page1001_C2001);
            res.OnAfterInit();
            return res;
        }
        /// <summary>
        /// Toolbar subform with a label, the search box bound to mToSearch and a disabled second
        /// edit. Each control goes through the same before/after create hooks as the page grid.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Toolbar() {
            ICraftsSubForm oRes = default(ICraftsSubForm);
            oRes = this.FORM.Create_SubForm("Toolbar");
            if (this.OnBeforeCreateSubFormControl(oRes, 1001)) {
                IVbsStatic oCtl = default(IVbsStatic);
                oCtl = this.Create_Toolbar_IVbsStatic_1001();
                oRes.AddControl(oCtl);
                this.OnAfterCreateSubFormControl(oRes, 1001, (ICraftsControl)oCtl);
            }
            if (this.OnBeforeCreateSubFormControl(oRes, 2001)) {
                IVbsEdit oCtl = default(IVbsEdit);
                oCtl = this.Create_Toolbar_IVbsEdit_2001();
                oRes.AddControl(oCtl);
                this.OnAfterCreateSubFormControl(oRes, 2001, (ICraftsControl)oCtl);
            }
            if (this.OnBeforeCreateSubFormControl(oRes, 2002)) {
                IVbsEdit oCtl = default(IVbsEdit);
                oCtl = this.Create_Toolbar_IVbsEdit_2002();
                oRes.AddControl(oCtl);
                this.OnAfterCreateSubFormControl(oRes, 2002, (ICraftsControl)oCtl);
            }
            return oRes;
        }
        private IVbsStatic Create_Toolbar_IVbsStatic_1001() {
            IVbsStatic res = default(IVbsStatic);
            res = this.FORM.Create_IVbsStatic("C1001");
            res.Text = "Suchen nach";
            res.x = 4;
            res.y = 5;
            res.cx = 40;
            res.cy = 8;
            res.Visible = true;
            res.Enabled = true;
            res.InputType = (craftsInputType)(7);
            return res;
        }
        /// <summary>
        /// Search edit whose displayed value comes from mToSearch and whose changes run the
        /// incremental group search.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2001() {
            IVbsEdit res = default(IVbsEdit);
            res = this.FORM.Create_IVbsEdit("C2001");
            res.Text = "mToSearch";
            res.x = 50;
            res.y = 3;
            res.cx = -34;
            res.cy = 12;
            res.Visible = true;
            res.Enabled = true;
            res.TabStop = true;
            res.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2001);
            res.OnChange += new __OnChangeHandler__(OnChange_Toolbar_C2001);
            return res;
        }
        /// <summary>
        /// Edit that cannot be entered or tabbed to, with a fixed background color; its source
        /// always returns an empty string.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2002() {
            IVbsEdit res = default(IVbsEdit);
            res = this.FORM.Create_IVbsEdit("C2002");
            res.Text = "Treffer";
            res.x = -32;
            res.y = 3;
            res.cx = 30;
            res.cy = 12;
            res.Visible = true;
            res.Enabled = false;
            res.TabStop = false;
            res.BackColor = 14869204;
            res.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2002);
            res.OnValidate2 += new __OnValidate2Handler__(OnValidate_Toolbar_C2002);
            return res;
        }
    }
}
