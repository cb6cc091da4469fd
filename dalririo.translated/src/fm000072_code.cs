/*
 * Runs a grid form over the BELEGVERZEICHNIS table. It lists documents, narrows them by document
 * kind and project, sorts them by date or number, edits a few columns in place, and offers context
 * menus for printing, reports, XML exchange, booking and status changes. DalriRioMain sets the
 * start state, OnInit reads optional dialog parameters and builds the toolbar, and SelectDataKey
 * turns mFilterPrj, mFilterBA and mSortDatum into an index, a key filter length and a start
 * position. Typing in the toolbar arms a timer whose click posts SearchDataRequested. Side pages
 * and reports address the current document by an 18-character key: project (8), kind (2) and
 * number (8).
 */
using System;
using craftsBase.Modules;
using craftsBase.Interfaces;
using saRecordLib;
using craftsReport.Interfaces;
using craftsReport;
using System.Runtime.InteropServices;
using craftsMgt.Database;
using System.Data.SqlTypes;
using craftsMgt;

using dalririo.translated.fm000072_code_classes;

namespace dalririo.translated
{
    /// <summary>
    /// COM-visible form module with a fixed GUID. With ClassInterfaceType.None, COM clients reach
    /// it only through the interfaces it implements, such as Ifm000072_code. Its overridden On...,
    /// Grid_... and CreateSubFormByName methods are the entry points the form base class dispatches
    /// to.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B4E1")]
    [ClassInterface(ClassInterfaceType.None)]
    public class fm000072_code : CVbsFormModule, Ifm000072_code {
        /// <summary>
        /// Backing field for Data. It stays null until Data is first read and is then reused for
        /// the life of the module.
        /// </summary>
        private IBelege m_DataProxy;
        
        public fm000072_code(CVbsBsh param_Bsh) : base(param_Bsh) { }
        
        /// <summary>
        /// Typed view of the grid record DATA, built on first access. Code that needs typed fields
        /// such as m_PHASE, m_PRJNR or x_BRUTTO reads them through this view. Positioning calls
        /// such as SeekTo and GoTop go to DATA directly.
        /// </summary>
        private IBelege Data {
            get {
                if(((IBelege)m_DataProxy == null)) {
                    m_DataProxy = new CBelege(((IsaRecord)DATA));
                }
                return m_DataProxy;
            }
        }
        
        /// <summary>
        /// Dialog parameters passed to the form, or null when there are none. OnInit and
        /// OnCmdAccept read it only after FORM.ParamExists is true, so the null result is not
        /// dereferenced on those paths.
        /// </summary>
        private CVbsDialogParameters Param {
            get {
                if(((object)PARAM == null)) {
                    return null;
                }
                return ((CVbsDialogParameters)(PARAM));
            }
        }
        
        /// <summary>
        /// True when the form was opened with dialog parameters. In that mode a double click
        /// accepts the row and ends the dialog instead of opening the document, Accept is enabled
        /// and Insert is not.
        /// </summary>
        private bool bModal {
            get;
            set;
        }
        
        private ICraftsSubForm Toolbar {
            get;
            set;
        }
        
        /// <summary>
        /// Upper-cased, right-trimmed search text from the toolbar. OnChange_Toolbar_C2001 stores
        /// it, SearchDataRequested passes it to OnSearchData, and SelectDataKey clears it whenever
        /// the index is chosen again.
        /// </summary>
        private string mToSearch {
            get;
            set;
        }
        
        /// <summary>
        /// Separate record used only for key searches in OnSearchData. FindLast moves this record,
        /// and DATA is moved to its Recno only on a hit, so a failed search leaves the grid where
        /// it was.
        /// </summary>
        private IBelege mRecSearch {
            get;
            set;
        }
        
        /// <summary>
        /// True when the user holds the Kassenbuch right. It decides whether the side pages are
        /// visible, whether the options dialog is enabled and whether the automatic page list is
        /// used.
        /// </summary>
        private bool gbDispFibu {
            get;
            set;
        }
        
        /// <summary>
        /// Project used by the project filter and shown in the filter menu. It starts as " TAGLOHN"
        /// and is replaced by a non-empty project from the dialog parameters.
        /// </summary>
        private string mProjekt {
            get;
            set;
        }
        
        /// <summary>
        /// Sort order. True selects the date indexes and marks column 2003; false selects the
        /// number indexes and marks column 1003. The value is loaded from and saved to the private
        /// setting Dlg72_SortDatum.
        /// </summary>
        private bool mSortDatum {
            get;
            set;
        }
        
        /// <summary>
        /// Document-kind filter as a two-character code from " 1" to " 4", or empty for all kinds.
        /// Grid_GenKeyPrefix appends it to the key prefix, and Grid_OnInsertRecord converts it to a
        /// number for new documents.
        /// </summary>
        private string mFilterBA {
            get;
            set;
        }
        
        /// <summary>
        /// True when the grid is limited to mProjekt. Together with mFilterBA it selects one of
        /// four index pairs in SelectDataKey.
        /// </summary>
        private bool mFilterPrj {
            get;
            set;
        }
        
        /// <summary>
        /// Full-text match helper for Belege. OnSearchData uses it only when neither filter is
        /// active.
        /// </summary>
        private IQfwHelper oQfwHelper {
            get;
            set;
        }
        
        /// <summary>
        /// Reused record for VAT totals. GetMwstSummenKeyVal probes it to decide whether the totals
        /// must be computed first.
        /// </summary>
        private IBelegMwstSummen recMwstSummen {
            get;
            set;
        }
        
        /// <summary>
        /// Computes VAT totals for the current grid record when GetMwstSummenKeyVal finds none
        /// stored. It is dropped in OnExit.
        /// </summary>
        private BelegMwstSummenCalc oMwstCalc {
            get;
            set;
        }
        
        /// <summary>
        /// Payment record kept on the current document by luZwac and read by the paid and open
        /// amount columns.
        /// </summary>
        private IZahlBelege recZwac {
            get;
            set;
        }
        
        /// <summary>
        /// The one status record shared by luBelegStatus, luDestStatus and setDestStatusC. Each
        /// lookup repositions it, so a value read from it earlier belongs to whatever key was
        /// looked up last, not to a fixed document.
        /// </summary>
        private IStatusfelder recLuBelegStatus {
            get;
            set;
        }
        
        /// <summary>
        /// Cached ';'-separated list of the 100 building-phase texts. GetBauPhaseList builds it
        /// only while it is still empty.
        /// </summary>
        private string m_BauPhaseList {
            get;
            set;
        }
        
        /// <summary>
        /// Gives the form properties and the module state their start values. gbDispFibu is worked
        /// out before SubFormVisible, which copies it. mSortDatum is loaded here so the first
        /// SelectDataKey already uses the saved order.
        /// </summary>
        public override void DalriRioMain() {
            mToSearch = "";
            mRecSearch = this.Create_Belege();
            gbDispFibu = false;
            if(this.BSH.Main.TestRight("Kassenbuch")) {
                gbDispFibu = true;
            }
            FORM.Messages = true;
            // Grid layout and settings come from this profile. The side page grids name the same
            // file in their Text.
            FORM.Profile = "..\\VBS\\FM000072.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;
            FORM.TableName = "BELEGVERZEICHNIS";
            FORM.GridName = "BELEGVERZEICHNIS";
            // There is no key filter at the start. KeyFilterLen 0 applies no prefix until
            // SelectDataKey sets a length.
            FORM.RecordFilter = false;
            FORM.KeyFilterLen = 0;
            FORM.SubFormVisible = gbDispFibu;
            FORM.GridVisible = true;
            FORM.PageTitles = "";
            mProjekt = " TAGLOHN";
            // Restores the sort order saved in an earlier session. Grid_OnHdrClk writes it back.
            mSortDatum = this.GetPrivate_Bool("Dlg72_SortDatum");
            mFilterBA = "";
            mFilterPrj = false;
            oQfwHelper = CQfwHelper.CreateInstance(this.BSH, "Belege");
            recMwstSummen = this.Create_BelegMwstSummen(false);
            oMwstCalc = new BelegMwstSummenCalc(this);
            recZwac = this.Create_ZahlBelege();
            recLuBelegStatus = this.Create_Statusfelder();
            m_BauPhaseList = "";
        }
        
        private fm000072_code ThisObject() {
            return this;
        }
        
        public override int GetFormNo() {
            // formular<-->module binding
            return 72;
        }
        
        /// <summary>
        /// Reads the dialog parameters, sets up the toolbar and command availability, then picks
        /// the index. The toolbar has to exist before SelectDataKey runs, because SelectDataKey
        /// calls Toolbar.UpdateControls. Empty parameter values keep the defaults from
        /// DalriRioMain.
        /// </summary>
        public override void OnInit() {
            if(FORM.ParamExists) {
                bModal = true;
                // A project parameter both sets the project and switches its filter on. A kind
                // parameter only sets mFilterBA, which on its own is enough to filter.
                if((Param.m_Projekt != "")) {
                    mProjekt = Param.m_Projekt;
                    mFilterPrj = true;
                }
                if((Param.m_BelegArt != "")) {
                    mFilterBA = Param.m_BelegArt;
                }
            }
            else {
                bModal = false;
            }
            FORM.CreateToolbar();
            Toolbar = FORM.Toolbar;
            Toolbar.UpdateControls();
            FORM.AcceptEnabled = bModal;
            // New documents need the Rng_Neu right and a non-modal form. Deleting needs only
            // Rng_Loe. Save and print start disabled.
            FORM.InsertEnabled = (this.BSH.Main.TestRight("Rng_Neu") && !bModal);
            FORM.DeleteEnabled = this.BSH.Main.TestRight("Rng_Loe");
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            FORM.DlgOptionsEnabled = gbDispFibu;
            // The index is chosen only when the grid could be set up. The automatic page list is
            // used only for users with the Kassenbuch right.
            if(FORM.SetupGrid()) {
                SelectDataKey(false);
                if(gbDispFibu) {
                    FORM.DlgPages = "(auto)";
                }
            }
            // Posted as an event rather than called directly. OnAfterInit then moves the focus to
            // the search field 2001.
            FORM.PostEvent("OnAfterInit");
        }
        
        /// <summary>
        /// Detaches the current side page and drops the search helper and the VAT calculator.
        /// </summary>
        public override void OnExit() {
            FORM.SetSubForm("", 0, 0);
            oQfwHelper = null;
            if(!SYSTEM.IsEmpty(oMwstCalc)) {
                oMwstCalc = null;
            }
        }
        
        /// <summary>
        /// Refreshes the controls of the side page on show, if there is one. It is called after row
        /// changes, deletes, menu actions and accepted edits.
        /// </summary>
        public void UpdateSubform() {
            if(FORM.SubFormPresent) {
                FORM.SubForm.UpdateControls();
            }
        }
        
        public override void Grid_OnRecordChange() {
            UpdateSubform();
        }
        
        public override void Grid_OnAfterDelete() {
            Grid_OnRecordChange();
        }
        
        /// <summary>
        /// Opens the full context menu with both print and function entries. When the user picks
        /// the open entry, or the extended menu asks to open, the row is handled like a double
        /// click.
        /// </summary>
        public override void Grid_OnProperties() {
            if(OnKontext_BelegGrid2(Data, DATA, true, true)) {
                Grid_OnDblClk();
            }
            UpdateSubform();
        }
        
        /// <summary>
        /// Shows only the print and report entries of the same menu, because bFunktions is false.
        /// </summary>
        public override void Grid_OnPrint() {
            if(this.OnKontext_BelegGrid2(Data, DATA, true, false)) {
                Grid_OnDblClk();
            }
            UpdateSubform();
        }
        
        /// <summary>
        /// In modal mode a double click selects the row for the caller. Otherwise the record is
        /// re-read and opened for editing only when the first phase character is 0 or 3; rows in
        /// any other phase are not opened.
        /// </summary>
        public override void Grid_OnDblClk() {
            if(bModal) {
                OnCmdAccept();
                return;
            }
            DATA.Refresh();
            if(((CVbsBase.KeyStr(Data.m_PHASE, 1) == "0") || (CVbsBase.KeyStr(Data.m_PHASE, 1) == "3"))) {
                this.BSH.BelegBearbeiten(Data.m_PRJNR, Data.m_BELEGART, Data.m_BELEGNR);
            }
        }
        
        /// <summary>
        /// Insert, delete and save act only while the grid is visible and the command is enabled.
        /// OnInit set those flags from the user's rights.
        /// </summary>
        public override void OnCmdInsert() {
            if((FORM.InsertEnabled && FORM.GridVisible)) {
                DATA.Insert();
            }
        }
        
        public override void OnCmdDelete() {
            if((FORM.DeleteEnabled && FORM.GridVisible)) {
                DATA.Delete();
            }
        }
        
        /// <summary>
        /// OnInit sets SaveEnabled to false, so this writes only if the flag is enabled later.
        /// After the write the grid is moved back onto the same record.
        /// </summary>
        public override void OnCmdSave() {
            if((FORM.SaveEnabled && FORM.GridVisible)) {
                DATA.Update();
                DATA.SeekTo(DATA.Recno);
            }
        }
        
        public override void OnCmdPrint() {
            this.Grid_OnPrint();
        }
        
        /// <summary>
        /// Accepts only a positioned row (Recno not 0). The caller's record in the parameters is
        /// moved to the same Recno and m_Success is set, then the modal dialog is closed.
        /// </summary>
        public override void OnCmdAccept() {
            if(((FORM.AcceptEnabled && FORM.GridVisible) && (((IsaRecord)Data).Recno != 0))) {
                if(FORM.ParamExists) {
                    Param.m_Data.SeekTo(DATA.Recno);
                    Param.m_Success = true;
                }
                if(bModal) {
                    FORM.EndModal();
                }
            }
        }
        
        /// <summary>
        /// Shows the filter menu and applies the choice. Each entry has the form 'id text;' and
        /// '-;' separates groups. The entry that matches the current state gets a '+' before its
        /// text; for example, mFilterBA " 3" puts the '+' on 1003. Clearing a filter keeps the
        /// current record (SelectDataKey(true)); setting one moves to the top of the narrowed list.
        /// A result outside these ids leaves both filters unchanged.
        /// </summary>
        public void OnCmdFilter() {
            string tmpString = "";
            long tmpLong = 0;
            switch(mFilterBA) {
                case " 1":
                    tmpString = "1000 alle Rechnungsarten;-;1001 +nur Rechnungen;1003 nur Teilrechnungen;1004 nur Schlussrechnungen;-;1002 nur Gutschriften;";
                    break;
                
                case " 2":
                    tmpString = "1000 alle Rechnungsarten;-;1001 nur Rechnungen;1003 nur Teilrechnungen;1004 nur Schlussrechnungen;-;1002 +nur Gutschriften;";
                    break;
                
                case " 3":
                    tmpString = "1000 alle Rechnungsarten;-;1001 nur Rechnungen;1003 +nur Teilrechnungen;1004 nur Schlussrechnungen;-;1002 nur Gutschriften;";
                    break;
                
                case " 4":
                    tmpString = "1000 alle Rechnungsarten;-;1001 nur Rechnungen;1003 nur Teilrechnungen;1004 +nur Schlussrechnungen;-;1002 nur Gutschriften;";
                    break;
                
                default:
                    tmpString = "1000 +alle Rechnungsarten;-;1001 nur Rechnungen;1003 nur Teilrechnungen;1004 nur Schlussrechnungen;-;1002 nur Gutschriften;";
                    break;
            }
            tmpString += "-;";
            // The project entries use the same '+' marking, driven by mFilterPrj.
            if(mFilterPrj) {
                tmpString += "3000 alle Projekte;";
                tmpString = tmpString + "3001 +nur Projekt " + mProjekt + ";";
            }
            else {
                tmpString += "3000 +alle Projekte;";
                tmpString = tmpString + "3001 nur Projekt " + mProjekt + ";";
            }
            tmpLong = GetMenuChoice(tmpString);
            switch(tmpLong) {
                case 1000:
                    mFilterBA = "";
                    SelectDataKey(true);
                    break;
                
                case 1001:
                    mFilterBA = " 1";
                    SelectDataKey(false);
                    break;
                
                case 1002:
                    mFilterBA = " 2";
                    SelectDataKey(false);
                    break;
                
                case 1003:
                    mFilterBA = " 3";
                    SelectDataKey(false);
                    break;
                
                case 1004:
                    mFilterBA = " 4";
                    SelectDataKey(false);
                    break;

                case 3000:
                    mFilterPrj = false;
                    SelectDataKey(true);
                    break;
                
                case 3001:
                    mFilterPrj = true;
                    SelectDataKey(false);
                    break;
            }
        }
        
        /// <summary>
        /// A click on the header of column 1003 switches to number order, and a click on 2003
        /// switches to date order. Clicks on other headers return before anything is saved.
        /// </summary>
        public override void Grid_OnHdrClk() {
            switch(DATA.CurrentColumn) {
                case 1003:
                    mSortDatum = false;
                    SelectDataKey(true);
                    break;
                
                case 2003:
                    mSortDatum = true;
                    SelectDataKey(true);
                    break;

                default:
                    return;
            }
            // Saves the order as a private setting, which DalriRioMain reads back on the next
            // start.
            SetPrivate_Bool("Dlg72_SortDatum", mSortDatum);
        }
        
        /// <summary>
        /// Puts the focus on the search edit control 2001 of the toolbar.
        /// </summary>
        public void OnAfterInit() {
            Toolbar.FocusControl = 2001;
        }
        
        /// <summary>
        /// Target of the event posted by the search timer. It searches with the text stored by the
        /// last toolbar change.
        /// </summary>
        public void SearchDataRequested() {
            OnSearchData(mToSearch);
        }
        
        /// <summary>
        /// True for document kinds up to 40, except 20. For example, " 3" gives true, while "20"
        /// and "41" give false.
        /// </summary>
        public bool IsBelegArtRelevant(string bsBa) {
            int lBelegArt = 0;
            lBelegArt = this.SYSTEM.CastLong(bsBa);
            return ((lBelegArt <= 40) 
                        && (lBelegArt != 20));
        }
        
        /// <summary>
        /// Called by Grid_CalcUserCol for every column except 2011 and 2012. It wraps the record's
        /// inner record in a typed CBelege and forwards it; a null record is forwarded as null.
        /// </summary>
        public string CalcUserCol_BelegGrid(object oCtl, int nColID) { // compat proxy
            return private_CalcUserCol_BelegGrid((((oCtl != null)) ? 
                                    new CBelege(((IsaRecord)oCtl).innerRecord) : null), nColID);
        }
        
        /// <summary>
        /// Computes the text of the calculated grid columns from the row's x_ fields. Column 2003
        /// joins day, month and the last two characters of the year with dots. Columns 2004 and
        /// 2005 ask the main module for the kind and status pictures, 2007 shows the integer
        /// SHOW-WEB status, and 2013 the building-phase text. Column 2014 shows the TRANSACTIO
        /// timestamp only when that status has text. Other ids give "Column " plus the id passed
        /// through FormatLong with width 4.
        /// </summary>
        private string private_CalcUserCol_BelegGrid(IBelege oCtl, int nColID) {
            string tmpString = "";
            switch(nColID) {
                case 2003:
                    tmpString = oCtl.x_TAG + "." + oCtl.x_MONAT + "." 
                                    + CVbsBase.Right(oCtl.x_JAHR, 2);
                    break;
                
                case 2004:
                    tmpString = ((string)(this.BSH.Main.CalcBelArtPicture(oCtl.x_BELEGART)));
                    break;
                
                case 2005:
                    tmpString = ((string)(this.BSH.Main.CalcBelStatusPicture(oCtl.x_PHASE)));
                    break;
                
                case 2007:
                    tmpString = ((string)(CVbsBase.CStr(luBelegStatus2(oCtl, "SHOW-WEB").m_StWertI)));
                    break;
                
                case 2013:
                    tmpString = ((string)(GetBauPhaseText(oCtl.x_BAUPHAAKT)));
                    break;
                
                case 2014:
                    // This call repositions the shared recLuBelegStatus, which the next lines read
                    // directly.
                    luBelegStatus2(oCtl, "TRANSACTIO");
                    if((recLuBelegStatus.m_StText != "")) {
                        tmpString = ((string)(recLuBelegStatus.m_StDateTime));
                    }
                    else {
                        tmpString = "";
                    }
                    break;
                
                default:
                    tmpString = ((string)("Column " + ((string)(SYSTEM.FormatLong(nColID, 4)))));
                    break;
            }
            return tmpString;
        }
        
        /// <summary>
        /// Builds and runs the grid context menu for the row in oGrid. bPrint adds the 1xx print
        /// and report entries; bFunktions adds the 2xx, 3xx, 4xx and 5xx entries. An entry whose
        /// condition fails is still added, with '-' before its text. The chosen id is then acted on
        /// here. The result is true only for 401, or when entry 502's extended menu returns true;
        /// callers take that as a request to open the row.
        /// </summary>
        private bool OnKontext_BelegGrid2(IBelege oGrid, IsaGridRecord oGrid2, bool bPrint, bool bFunktions) {
            string pMenu = "";
            bool tmpBool = false;
            BelBuch tmpBel;
            bool bVermischt = false;
            int n = 0;
            // Re-reads the row so phase, booked flags and kind are checked against the stored
            // values.
            oGrid.Refresh();
            // A context request on the building-phase column 2013 skips the menu. For phase 0 the
            // user picks a phase, which is written at once; false is returned in every case.
            if((((oGrid2 != null)) && (oGrid2.CurrentColumn == 2013))) {
                if((CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")) {
                    oGrid.o_BAUPHAAKT = (object)SelectBauPhase(oGrid, oGrid.m_BAUPHAAKT);
                    oGrid.Update();
                }
                return false;
            }
            tmpBool = false;
            pMenu = "";
            if(bFunktions) {
                // Opening needs phase 0 and a document kind that the main module enables.
                if(((CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0") 
                            && (this.BSH.Main.IsBelegArtEnabled(oGrid.m_BELEGART) != false))) {
                    pMenu = pMenu + "401 Ö&ffnen;";
                }
                else {
                    pMenu = pMenu + "401 -Öffnen;";
                }
                if((oGrid2 != null)) {
                    pMenu = pMenu + "402 Neuer Beleg;";
                }
                // Deleting is added in its '-' form for locked (phase 1) or booked rows, and when
                // no grid record is passed. Otherwise it depends on the kind being enabled.
                if((((CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "1") 
                            || ((oGrid.m_VERBUCHT == true) || (oGrid2 == null))))) {
                    pMenu = pMenu + "403 -Beleg Löschen;";
                }
                else {
                    if((this.BSH.Main.IsBelegArtEnabled(oGrid.m_BELEGART) != false)) {
                        pMenu = pMenu + "403 Beleg &Löschen;";
                    }
                    else {
                        pMenu = pMenu + "403 -Beleg Löschen;";
                    }
                }
                // The project window and duplicate entries are added only for a positioned row.
                if((oGrid.Recno > 0)) {
                    pMenu = pMenu + "-;" + "404 Projektfenster;" + "405 Duplizieren...;";
                }
                pMenu = pMenu + "-;";
            }
            if(bPrint) {
                if((CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")) {
                    pMenu = pMenu + "101 Seiten&vorschau;";
                }
                else {
                    pMenu = pMenu + "101 -Seitenvorschau;";
                }
                // Summary, short calculation and measurement list need kind 0 to 9 and phase 0.
                // The measurement entry is only added at all for a Win32 client.
                if((((this.SYSTEM.CastLong(oGrid.m_BELEGART) >= 0) 
                            && (this.SYSTEM.CastLong(oGrid.m_BELEGART) <= 9)) 
                            && (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0"))) {
                    pMenu = pMenu + "103 &Zusammenstellung;" 
                            + "104 &Kalkulation (kurz);";
                    if((this.BSH.Main.ClientType == "Win32")) {
                        pMenu = pMenu + "105 Auf&maßspiegel;";
                    }
                }
                else {
                    pMenu = pMenu + "103 -Zusammenstellung;104 -Kalkulation (kurz);";
                    if((this.BSH.Main.ClientType == "Win32")) {
                        pMenu = pMenu + "105 -Aufmaßspiegel;";
                    }
                }
                // The two statistics entries need the HWP500 right.
                if((this.BSH.Main.TestRight("HWP500") != false)) {
                    pMenu = pMenu + "107 Statistik nach Belegen;";
                    pMenu = pMenu + "108 Statistik nach Positionen;";
                }
                pMenu = pMenu + "106 &Journal;";
            }
            if((bFunktions && bPrint)) {
                pMenu += "-;";
            }
            if(bFunktions) {
                if((CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")) {
                    pMenu += "202 &XML exportieren;";
                }
                else {
                    pMenu += "202 -XML exportieren;";
                }
                // Import is offered while the first phase character, read as a number, is below 3;
                // phases 0, 1 and 2 qualify.
                if((this.SYSTEM.CastLong(CVbsBase.KeyStr(oGrid.m_PHASE, 1)) < 3)) {
                    pMenu += "203 XML importieren;";
                }
                else {
                    pMenu += "203 -XML importieren;";
                }
                pMenu += "-;";
                if((CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "1")) {
                    pMenu += "301 Sperre auf&heben;";
                }
                else {
                    pMenu += "301 -Sperre aufheben;";
                }
                // Booking into the journal needs an unlocked row of kind 1 to 4 that is flagged
                // for booking and not yet booked. BelegStatusVerbuchtSet clears that flag, so a
                // row marked as booked is not offered here again.
                if((((((CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1") 
                            && (this.SYSTEM.CastLong(oGrid.m_BELEGART) >= 1)) 
                            && (this.SYSTEM.CastLong(oGrid.m_BELEGART) <= 4)) 
                            && oGrid.m_ZUVERBUCH) && (oGrid.m_VERBUCHT != true))) {
                    pMenu += "302 In &Kladde verbuchen;";
                }
                else {
                    pMenu += "302 -In Kladde verbuchen;";
                }
                if((((CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1") 
                            && (this.SYSTEM.CastLong(oGrid.m_BELEGART) >= 1)) 
                            && (this.SYSTEM.CastLong(oGrid.m_BELEGART) <= 4))) {
                    pMenu += "303 In &Mahnwesen übernehmen;";
                }
                else {
                    pMenu += "303 -In Mahnwesen übernehmen;";
                }
                // Marking as booked needs an unlocked row that is not yet booked.
                if(((CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1") 
                            && (oGrid.m_VERBUCHT != true))) {
                    pMenu += "306 als verbucht markieren;";
                }
                else {
                    pMenu += "306 -als verbucht markieren;";
                }
                pMenu += "-;" + "501 Aktualisieren;";
                if((oGrid.Recno != 0)) {
                    pMenu += "502 Sonderfunktionen;";
                }
            }
            switch(GetMenuChoice(pMenu)) {
                case 101:
                    TmpBelMain.BelegDrucken(this, oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
                    break;
                
                case 103:
                    // Reports receive the document as FltKey= followed by project (8), kind (2)
                    // and number (8). This is the same 18-character key the side pages filter on.
                    this.BSH.ReportCall(this, 402, "FltKey=" 
                                        + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) 
                                        + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) 
                                        + CVbsBase.KeyStr(oGrid.m_BELEGNR, 8));
                    break;
                
                case 104:
                    // When the stored totals are not flagged exact, the user may recompute them
                    // first. The document is opened, flagged exact, its totals refreshed and
                    // saved, and the report runs in either case.
                    if(((oGrid.m_EXACT == false) 
                                && (Confirm("YesNo", "Belegsummen aktualisieren?") == "Yes"))) {
                        WaitCount++;
                        IBeleg_vbs tmpBelege;
                        tmpBelege = new Beleg_vbs(this);
                        if(!SYSTEM.IsEmpty(tmpBelege)) {
                            if(tmpBelege.Open(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR)) {
                                tmpBelege.Vorlauf.m_EXACT = true;
                                tmpBelege.Vorlauf.Update();
                                tmpBelege.SummenAktuell();
                                tmpBelege.Save();
                                tmpBelege.Close();
                            }
                            WaitCount--;
                        }
                    }
                    this.BSH.ReportCall(this, 404, "FltKey=" 
                                        + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) 
                                        + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) 
                                        + CVbsBase.KeyStr(oGrid.m_BELEGNR, 8) 
                                        + ";");
                    break;
                
                case 105:
                    this.BSH.ReportCall(this, 406, "FltKey=" 
                                        + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) 
                                        + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) 
                                        + CVbsBase.KeyStr(oGrid.m_BELEGNR, 8) 
                                        + ";");
                    break;
                
                case 106:
                    BelegGrid_Journal(oGrid);
                    break;
                
                case 107:
                    this.BSH.ReportCall(this, 8100, ("pProjekt=" + (CVbsBase.KeyStr(oGrid.m_PRJNR, 
                                        8) + ";")));
                    break;
                
                case 108:
                    this.BSH.ReportCall(this, 8101, "pBelegFlt=" 
                                        + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) 
                                        + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) 
                                        + CVbsBase.KeyStr(oGrid.m_BELEGNR, 8) 
                                        + ";");
                    break;
                
                case 202:
                    BelegExport_XML(oGrid);
                    break;
                
                case 203:
                    BelegImport_XML(oGrid);
                    // Import may change the rows. The position is remembered, the cursor goes to
                    // the top, and then returns to the same Recno if there was one.
                    n = oGrid.Recno;
                    oGrid.GoTop();
                    if((n > 0)) {
                        oGrid.SeekTo(n);
                    }
                    break;
                
                case 301:
                    BelegSperreAufheben(oGrid, oGrid2);
                    break;
                
                case 302:
                    // Booking stops with a message when the setting read by GetFS_Bool(6170) is
                    // off.
                    if(!GetFS_Bool(6170)) {
                        Confirm("", "Bitte erst die Fibu-Einrichtungsdaten überprüfen und bestätigen.");
                        break;
                    }
                    tmpBel = new BelBuch(this);
                    // WaitCount brackets the booking call. The row is re-read afterwards whether
                    // or not the user confirmed, so the grid shows the new booked state.
                    if((Confirm("YesNo", "Beleg verbuchen ?") == "Yes")) {
                        WaitCount++;
                        bVermischt = false;
                        tmpBel.InKladdeVerbuchen(oGrid.Recno, true, bVermischt);
                        WaitCount--;
                    }
                    oGrid.Refresh();
                    tmpBel = null;
                    break;
                
                case 303:
                    tmpBel = new BelBuch(this);
                    // Transfer to dunning also asks first and re-reads the row afterwards.
                    if((Confirm("YesNo", "Beleg ins Mahnwesen übernehmen ?") == "Yes")) {
                        WaitCount++;
                        tmpBel.MahnwesenAktualisieren(oGrid, true, true);
                        WaitCount--;
                    }
                    oGrid.Refresh();
                    tmpBel = null;
                    break;
                
                case 306:
                    BelegStatusVerbuchtSet(oGrid);
                    break;

                case 401:
                    tmpBool = true;
                    break;

                case 402:
                    oGrid.Insert();
                    break;

                case 403:
                    oGrid.Delete();
                    break;

                case 404:
                    this.BSH.Main.ProjektOeffnen(oGrid.m_PRJNR);
                    break;

                case 405:
                    this.BSH.Main.CloneBeleg(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
                    break;
                
                // Refresh moves back onto the current record. When the grid has no current record,
                // it goes to the top instead.
                case 501:
                    if((oGrid.Recno != 0)) {
                        oGrid.SeekTo(oGrid.Recno);
                    }
                    if((oGrid.Recno != 0)) {
                        break;
                    }
                    oGrid.GoTop();
                    break;
                
                case 502:
                    tmpBool = OnKontext_BelegGridEx(oGrid);
                    break;
            }
            return tmpBool;
        }
        
        /// <summary>
        /// Removes the edit lock (phase 1) after the user confirms. The TRANSACTIO status is read
        /// first, so szStatus and szTs hold the backup state. If a backup exists the user may
        /// restore it (Yes), skip it (No) or abort (Cancel, the lock stays). Unless aborted, the
        /// transaction data is closed. Finally the phase is written as "00".
        /// </summary>
        private void BelegSperreAufheben(IBelege oGrid, IsaGridRecord oGrid2) {
            string tmpString1 = "";
            string tmpString2 = "";
            string szStatus = "";
            string szTs = "";
            luBelegStatus(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR, "TRANSACTIO");
            szStatus = recLuBelegStatus.m_StText;
            szTs = recLuBelegStatus.m_StDateTime;
            tmpString1 = "Der Beleg ist für die Bearbeitung gesperrt." 
                    + ((CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Wollen Sie die Sperre jetzt wirklich aufheben ?"));
            tmpString2 = "Der Sperrzustand deutet darauf hin, dass zur Zeit ein anderer Benutzer an diesem Beleg arbeitet." 
                    + ((CVbsBase.CHR(13) + CVbsBase.CHR(10) 
                    + "Sie sollten die Sperre nur dann aufheben, wenn Sie sicher sind, dass dieser Beleg momentan tatsächlich nicht bearbeitet wird."));
            oGrid.Refresh();
            // Only locked rows are handled; for any other phase the method returns without a
            // change.
            if((CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1")) {
                return;
            }
            // The NoNoYes confirmation has to be answered Yes; any other answer leaves the lock in
            // place.
            if((Confirm2("NoNoYes", tmpString1, tmpString2) != "Yes")) {
                return;
            }
            // check for pending transaction (after program error)
            luBelegStatus(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR, "TRANSACTIO");
            if((szStatus != "")) {
                tmpString1 = "Zustand vor der Bearbeitung am " + szTs + " wiederherstellen?";
                tmpString2 = "Es liegen Transaktionssicherungsdaten vom " + szTs + " vor." 
                        + ((CVbsBase.CHR(13) + CVbsBase.CHR(10) 
                        + "Durch die Wiederherstellung dieser Daten kann auf eine konsistente Version vor Beginn der abgebrochenen Bearbeitung aufgesetzt werden."));
                switch(Confirm2("YesNoCancel", tmpString1, tmpString2)) {
                    case "Cancel":
                        return;
                    
                    case "Yes":
                        this.BSH.Main.Beleg_Sql_TrnCall(this, "[dbo].[itcproc_TrnRestore_Beleg]", oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
                        break;
                }
                // cleanup
                this.BSH.Main.Beleg_Sql_TrnCall(this, "[dbo].[itcproc_TrnClose_Beleg]", oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
                IBelege tmpExp = ((IBelege)(oGrid.CreateNewInstance()));
                tmpExp.GoTop();
                tmpExp.GoBottom();
                oGrid.Refresh();
            }
            // Writing phase "00" removes the lock. oGrid2 is refreshed so the grid shows the new
            // phase.
            oGrid.o_PHASE = "00";
            oGrid.Update();
            oGrid2.Refresh();
        }
        
        public void BelegGrid_Journal(object oGrid) { // compat proxy
            private_BelegGrid_Journal((((oGrid != null)) ? 
                                    new CBelege(((IsaRecord)oGrid).innerRecord) : null));
        }
        
        /// <summary>
        /// Builds the parameters of journal report 407 for the row's customer. For kinds 1 to 4 it
        /// covers all kinds 1 to 4 of this project. The start date is "01" followed by the last
        /// eight characters of today's date string, and the end date is today. Kind 0 uses only the
        /// customer and kind 0, with no date or project range. Any other kind uses the same date
        /// and project range but only its own kind.
        /// </summary>
        private void private_BelegGrid_Journal(IBelege oGrid) {
            string tmpString = "";
            if(((this.SYSTEM.CastLong(oGrid.m_BELEGART) >= 1) 
                        && (this.SYSTEM.CastLong(oGrid.m_BELEGART) <= 4))) {
                tmpString = "BisDatum=" + this.BSH.DateStr("H") 
                                + ";VonDatum=01" + CVbsBase.Right(this.BSH.DateStr("H"), 8) 
                                + ";VonKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) 
                                + ";BisKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) 
                                + ";VonPrj=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) 
                                + ";BisPrj=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) 
                                + ";BelegArt= 1;BisBelArt= 4;";
            }
            else if((this.SYSTEM.CastLong(oGrid.m_BELEGART) == 0)) {
                tmpString = "VonKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) 
                                + ";BisKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) 
                                + ";BelegArt=" + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) 
                                + ";BisBelArt=" + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";";
            }
            else {
                tmpString = "BisDatum=" + this.BSH.DateStr("H") 
                                + ";VonDatum=01" + CVbsBase.Right(this.BSH.DateStr("H"), 8) 
                                + ";VonKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) 
                                + ";BisKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) 
                                + ";VonPrj=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) 
                                + ";BisPrj=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) 
                                + ";BelegArt=" + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) 
                                + ";BisBelArt=" + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";";
            }
            this.BSH.ReportCall(this, 407, CVbsBase.CStr(tmpString));
        }

        public void BelegExport_XML(object oVorlauf) { // compat proxy
            private_BelegExport_XML((((oVorlauf != null)) ? 
                                    new CBelege(((IsaRecord)oVorlauf).innerRecord) : null));
        }
        
        /// <summary>
        /// Export and import both go through a new BelegImpEx bound to this module.
        /// </summary>
        private void private_BelegExport_XML(IBelege oVorlauf) {
            BelegImpEx tmpDoc = new BelegImpEx(this);
            tmpDoc.Export_XML(oVorlauf, true);
        }
        
        public void BelegImport_XML(object oVorlauf) { // compat proxy
            private_BelegImport_XML((((oVorlauf != null)) ? 
                                    new CBelege(((IsaRecord)oVorlauf).innerRecord) : null));
        }
        
        private void private_BelegImport_XML(IBelege oVorlauf) {
            BelegImpEx tmpDoc = new BelegImpEx(this);
            tmpDoc.Import_XML_WithDialog(oVorlauf);
        }
        
        public bool OnKontext_BelegGridEx(object oGrid) { // compat proxy
            return private_OnKontext_BelegGridEx((((oGrid != null)) ? 
                                    new CBelege(((IsaRecord)oGrid).innerRecord) : null));
        }
        
        /// <summary>
        /// Builds the special-functions menu. The history entries appear only when the BelegArchiv
        /// table exists. For a row not in phase 0, or when there is no row, every other entry is
        /// added in its '-' form. Resetting the booked state also needs a booked row and a non-zero
        /// GetFs99OptLong(5370). The result is true only for 101, which the caller takes as a
        /// request to open the row.
        /// </summary>
        private bool private_OnKontext_BelegGridEx(IBelege oGrid) {
            bool tmpBool = false;
            string tmpString = "";
            string tmpMemo = "";
            oGrid.Refresh();
            if(this.BSH.TestTable("BelegArchiv")) {
                tmpString = tmpString + "104 Historie anzeigen;";
                tmpString = tmpString + "105 zur Historie hinzufügen;";
                tmpString = tmpString + "-;";
            }
            if(((CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "0") 
                        || (oGrid.Recno == 0))) {
                tmpString += "101 -Zu Version 3.3 kompatibel öffnen;";
                tmpString += "106 -als verbucht markieren;";
                tmpString += "102 -Verbuchungsstatus zurücksetzen;";
                tmpString += "103 -Beleg prüfen / reparieren;";
            }
            else {
                tmpString = tmpString + "101 Zu Version 3.3 kompatibel öffnen;";
                if(((CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0") 
                            && (oGrid.m_VERBUCHT == false))) {
                    tmpString += "106 als verbucht markieren;";
                }
                else {
                    tmpString += "106 -als verbucht markieren;";
                }
                if(((CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0") 
                            && ((oGrid.m_VERBUCHT == true) 
                            && (this.BSH.GetFs99OptLong(5370) != 0)))) {
                    tmpString += "102 Verbuchungsstatus zurücksetzen;";
                }
                else {
                    tmpString += "102 -Verbuchungsstatus zurücksetzen;";
                }
                tmpString += "103 Beleg prüfen / reparieren;";
            }
            tmpString += "-;100 Abbrechen;";
            switch(GetMenuChoice(tmpString)) {
                case 101:
                    IBelKopfExt tmpRec;
                    tmpRec = ((IBelKopfExt)(this.Create_BelKopfExt()));
                    // Entry 101 looks up the row's header extension by the 18-character key and
                    // sets its program version to 0. If none is found nothing is written, but true
                    // is still returned.
                    if(tmpRec.FindFirst(CVbsBase.KeyStr(oGrid.m_PRJNR, 8) 
                                        + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + CVbsBase.KeyStr(oGrid.m_BELEGNR, 8), 18)) {
                        tmpRec.o_ProgVers = 0;
                        tmpRec.Update();
                    }
                    tmpBool = true;
                    break;
                
                case 102:
                    BelegStatusVerbuchtReset(oGrid);
                    break;

                case 106:
                    BelegStatusVerbuchtSet(oGrid);
                    break;
                
                case 103:
                    IBelege tmpExp;
                    // Check, show history and add to history each work on a new instance from
                    // oGrid, moved to the same Recno. That instance is what the document window or
                    // the history call receives.
                    tmpExp = ((IBelege)(oGrid.CreateNewInstance()));
                    tmpExp.SeekTo(oGrid.Recno);
                    tmpMemo = (((("Überprüfen " + (tmpExp.m_BELARTTEXT + " ")) 
                                + CVbsBase.LTrim(tmpExp.m_BELEGNR))));
                    this.BSH.RunMdiDocument(4012, tmpExp, CVbsBase.CStr(tmpMemo));
                    break;
                
                case 104:
                    tmpExp = ((IBelege)(oGrid.CreateNewInstance()));
                    tmpExp.SeekTo(oGrid.Recno);
                    tmpMemo = (("Archiv zu " + (tmpExp.m_BELARTTEXT + " ")) + CVbsBase.LTrim(tmpExp.m_BELEGNR));
                    this.BSH.RunMdiDocument(79, tmpExp, CVbsBase.CStr(tmpMemo));
                    break;
                
                case 105:
                    tmpExp = ((IBelege)(oGrid.CreateNewInstance()));
                    tmpExp.SeekTo(oGrid.Recno);
                    tmpMemo = "manuell archiviert";
                    // The user may edit the label, up to 80 characters. After trimming, an empty
                    // label skips the archive step.
                    tmpMemo = CVbsBase.CStr(this.TextInput("Bezeichnung", tmpMemo, 80));
                    tmpMemo = CVbsBase.RTrim(CVbsBase.LTrim(tmpMemo));
                    if((tmpMemo != "")) {
                        this.BSH.Main.BelegInHistorySpeichern(tmpExp, tmpMemo);
                    }
                    break;
            }
            return tmpBool;
        }
        
        public void BelegStatusVerbuchtReset(object oGrid) { // compat proxy
            private_BelegStatusVerbuchtReset((((oGrid != null)) ? 
                                    new CBelege(((IsaRecord)oGrid).innerRecord) : null));
        }
        
        /// <summary>
        /// Clears the booked flag of a phase 0 row after a NoNoYes confirmation. Only the flag is
        /// written.
        /// </summary>
        private void private_BelegStatusVerbuchtReset(IBelege oGrid) {
            string tmpString1 = "";
            string tmpString2 = "";
            tmpString1 = "Der Beleg ist bereits verbucht." 
                    + ((CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Wollen Sie den Verbuchtstatus jetzt wirklich aufheben ?"));
            tmpString2 = "Wenn Sie den Verbuchtstatus aufheben, können Sie diesen Beleg nochmals verbuchen." 
                    + ((CVbsBase.CHR(13) + CVbsBase.CHR(10) 
                    + "Das Aufheben des Verbuchtstatus storniert jedoch nicht die Buchungssätze selbst. Dieses müssen Sie dann noch entsprechend der Anleitung zu Ihrer Finanzbuchhaltung zusätzlich durchführen."));
            oGrid.Refresh();
            if(((CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0") 
                        && (Confirm2("NoNoYes", tmpString1, tmpString2) == "Yes"))) {
                oGrid.o_VERBUCHT = (object)false;
                oGrid.Update();
            }
        }
        
        public void BelegStatusVerbuchtSet(object oGrid) { // compat proxy
            private_BelegStatusVerbuchtSet((((oGrid != null)) ? 
                                    new CBelege(((IsaRecord)oGrid).innerRecord) : null));
        }
        
        /// <summary>
        /// Marks a phase 0 row as booked after confirmation. It also clears the to-be-booked flag,
        /// which menu entry 302 requires.
        /// </summary>
        private void private_BelegStatusVerbuchtSet(IBelege oGrid) {
            string tmpString1 = "";
            string tmpString2 = "";
            tmpString1 = "Wollen Sie den Verbuchtstatus jetzt wirklich setzen ?";
            tmpString2 = "Wenn Sie den Verbuchtstatus setzen, können Sie diesen Beleg nicht mehr ändern." 
                    + ((CVbsBase.CHR(13) + CVbsBase.CHR(10)));
            oGrid.Refresh();
            if(((CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0") 
                        && (Confirm2("YesNo", tmpString1, tmpString2) == "Yes"))) {
                oGrid.o_VERBUCHT = (object)true;
                oGrid.o_ZUVERBUCH = (object)false;
                oGrid.Update();
            }
        }
        
        public bool OnValidateBelegGrid(object recGrid) { // compat proxy
            return private_OnValidateBelegGrid((((recGrid != null))
                                    ? ((IsaGridRecord)recGrid)
                                    : null));
        }
        
        /// <summary>
        /// Writes a grid edit into the row for the editable columns. The result is true when the
        /// edit was taken and the side page should refresh. Column 2013 stores the phase but
        /// returns false. Any other column returns false without writing.
        /// </summary>
        private bool private_OnValidateBelegGrid(IsaGridRecord recGrid) {
            bool tmpBool = false;
            IBelege tmpAmvz = new CBelege(recGrid.innerRecord);
            switch(recGrid.InputCol) {
                case 1022:
                    tmpAmvz.o_FERTIGJN = recGrid.InputText;
                    // Setting the finished flag also resets the SHOW-WEB status to 0.
                    if((tmpAmvz.m_FERTIGJN == true)) {
                        setBelegStatusI(tmpAmvz, "SHOW-WEB", 0);
                    }
                    tmpBool = true;
                    break;
                
                case 1057:
                    // The text is cut or padded to 20 characters and then right-trimmed.
                    tmpAmvz.o_VORHABEN = CVbsBase.RTrim(CVbsBase.KeyStr(recGrid.InputText, 20));
                    tmpBool = true;
                    break;
                
                case 1097:
                    tmpAmvz.o_BEZAHLT = recGrid.InputText;
                    tmpBool = true;
                    break;
                
                case 1099:
                    tmpAmvz.o_ZAHLDATUM = this.BSH.DateStr(recGrid.InputText);
                    tmpBool = true;
                    break;
                
                case 2007:
                    // Column 2007 stores its numeric input as the SHOW-WEB status value;
                    // setBelegStatusI decides whether a record is created.
                    setBelegStatusI(tmpAmvz, "SHOW-WEB", this.SYSTEM.CastLong(recGrid.InputText));
                    tmpBool = true;
                    break;

                case 2013:
                    tmpAmvz.o_BAUPHAAKT = recGrid.InputText;
                    break;
                
                default:
                    tmpBool = false;
                    break;
            }
            return tmpBool;
        }
        
        /// <summary>
        /// Maps a one-letter VAT area code to its label for the VAT side page. Unknown codes give
        /// "Bereich " followed by the code.
        /// </summary>
        private string GetMWStBereichsText(string bsBereich) {
            string tmpString = "";
            switch(bsBereich) {
                case "C":
                    tmpString = "Untergeordnete";
                    break;
                
                case "D":
                    tmpString = "Rabattanteil";
                    break;
                
                case "G":
                    tmpString = "Nettoanteile";
                    break;
                
                case "J":
                    tmpString = "Netto verechnete Abschlagsforderungen";
                    break;
                
                case "K":
                    tmpString = "Anzahlungen auf Netto ver. Abschlagsf.";
                    break;
                
                case "L":
                    tmpString = "Skonti auf Netto ver. Abschlagsf.";
                    break;
                
                case "O":
                    tmpString = "Bruttoanteile nach MWSt.";
                    break;
                
                case "P":
                    tmpString = "Abschlagsrechnungen";
                    break;
                
                case "Q":
                    tmpString = "Anzahlungen";
                    break;
                
                case "R":
                    tmpString = "Skonti auf Anzahlungen";
                    break;
                
                case "U":
                    tmpString = "Offen aus Abschlagsforderungen";
                    break;
                
                default:
                    tmpString = "Bereich " + bsBereich;
                    break;
            }
            return tmpString;
        }
        
        /// <summary>
        /// Positions the shared status record on one document's status. It searches only when
        /// project, kind, number or status id differ from the loaded record. The search uses index
        /// 1 with a 28-character key: status id (10), project (8), kind (2) and number (8).
        /// setBelegStatusI checks Recno to learn whether a record was found.
        /// </summary>
        private IStatusfelder luBelegStatus(string bsPrjNr, string bsBelArt, string bsBelNr, string bsStatus) {
            if((((((this.recLuBelegStatus.m_PrjNr != bsPrjNr) 
                        || (this.recLuBelegStatus.m_BelArt != bsBelArt))
                        || (this.recLuBelegStatus.m_BelNr != bsBelNr))
                        || (this.recLuBelegStatus.m_StatId != bsStatus)))) {
                this.recLuBelegStatus.CurrentKey = 1;
                this.recLuBelegStatus.FindFirst(CVbsBase.KeyStr(bsStatus, 10) 
                            + CVbsBase.KeyStr(bsPrjNr, 8) + CVbsBase.KeyStr(bsBelArt, 
                            2) + CVbsBase.KeyStr(bsBelNr, 8), 28);
            }
            return this.recLuBelegStatus;
        }
        
        /// <summary>
        /// Same lookup, but fed from the row's x_ fields, which the grid column code uses.
        /// </summary>
        private IStatusfelder luBelegStatus2(IBelege recAmvz, string bsStatus) {
            return this.luBelegStatus(recAmvz.x_PRJNR, recAmvz.x_BELEGART, recAmvz.x_BELEGNR, bsStatus);
        }
        
        /// <summary>
        /// Stores an integer status for a document. An existing record is updated; otherwise a new
        /// record is inserted only for a non-zero value. Example: value 0 with no record writes
        /// nothing, so a zero status simply stays absent.
        /// </summary>
        private void setBelegStatusI(IBelege recAmvz, string bsStatus, int nWert) {
            IStatusfelder tmpStatus = this.luBelegStatus(recAmvz.m_PRJNR, recAmvz.m_BELEGART, recAmvz.m_BELEGNR, bsStatus);
            if((tmpStatus.Recno != 0)) {
                tmpStatus.o_StWertI = this.SYSTEM.CastLong(nWert);
                tmpStatus.Update();
            }
            else {
                if((this.SYSTEM.CastLong(nWert) != 0)) {
                    tmpStatus.o_PrjNr = recAmvz.m_PRJNR;
                    tmpStatus.o_BelArt = recAmvz.m_BELEGART;
                    tmpStatus.o_BelNr = recAmvz.m_BELEGNR;
                    tmpStatus.o_StatId = CVbsBase.KeyStr(bsStatus, 10);
                    tmpStatus.o_StWertI = this.SYSTEM.CastLong(nWert);
                    tmpStatus.Insert();
                }
            }
        }
        
        /// <summary>
        /// Positions the shared status record on a customer-level status, stored with an empty
        /// project. Index 0 is searched with 33 characters: customer (23) and status id (10).
        /// Because this shares the record with luBelegStatus, alternating the two lookups forces a
        /// new search each time.
        /// </summary>
        private IStatusfelder luDestStatus(string bsKdNr, string bsStatus) {
            if((((this.recLuBelegStatus.m_PrjNr != "") 
                        || (this.recLuBelegStatus.m_KdNr != bsKdNr)) 
                        || (this.recLuBelegStatus.m_StatId != bsStatus))) {
                this.recLuBelegStatus.CurrentKey = 0;
                this.recLuBelegStatus.FindFirst(CVbsBase.KeyStr(bsKdNr, 23) + CVbsBase.KeyStr(bsStatus, 10), 33);
            }
            return this.recLuBelegStatus;
        }
        
        /// <summary>
        /// Inserts or updates a text status for a customer. The insert writes an empty project so
        /// luDestStatus finds the record again.
        /// </summary>
        private void setDestStatusC(string bsKdNr, string bsStatus, string bsValue) {
            luDestStatus(bsKdNr, bsStatus);
            if((this.recLuBelegStatus.Recno == 0)) {
                recLuBelegStatus.o_KdNr = bsKdNr;
                recLuBelegStatus.o_PrjNr = "";
                recLuBelegStatus.o_StatId = bsStatus;
                recLuBelegStatus.o_StText = bsValue;
                recLuBelegStatus.Insert();
            }
            else {
                recLuBelegStatus.o_StText = bsValue;
                recLuBelegStatus.Update();
            }
        }
        
        /// <summary>
        /// Builds the phase list once. For n from 0 to 99 it reads the text keyed SYSPRJSTAT_ plus
        /// two digits, padded to 18, and appends it with ';'. Semicolons inside a text become
        /// commas, so each text stays one token and token n belongs to phase n.
        /// </summary>
        private string GetBauPhaseList() {
            if((this.m_BauPhaseList == "")) {
                IZusatztexte recZus = this.Create_Zusatztexte();
                int n = 0;
                while((n < 100)) {
                    // Two digits with a leading zero: n = 7 gives "07" and n = 42 gives "42".
                    string tmpString = CVbsBase.Right(("0" + CVbsBase.CStr(n)), 2);
                    string tmpString1 = CVbsBase.KeyStr(("SYSPRJSTAT_" + tmpString), 18);
                    recZus.CurrentKey = 0;
                    recZus.FindFirst(tmpString1, 18);
                    this.m_BauPhaseList = this.m_BauPhaseList + (CVbsBase.Replace(recZus.m_Text42, ";", ",") + ";");
                    n++;
                }
            }
            return this.m_BauPhaseList;
        }
        
        /// <summary>
        /// Returns token nPhase of the ';'-separated list, which is the text read for phase nPhase.
        /// </summary>
        private string GetBauPhaseText(int nPhase) {
            return this.SYSTEM.Token(GetBauPhaseList(), nPhase, CVbsBase.ASC(";"));
        }
        
        /// <summary>
        /// Lets the user pick a building phase from a menu. Each non-empty phase text becomes entry
        /// 1000 plus its index. Phase 0 is shown as "(leer)" when its text is empty, so it is
        /// always in the menu. Picking entry 1005 returns 5.
        /// </summary>
        private int SelectBauPhase(object paramControl, int nPhaseDefault) {
            int tmpInt = 0;
            string pMenu = "";
            string szMenu = "";
            long intRes = 0;
            int n = 0;
            pMenu = "";
            n = 0;
            while((n < 100)) {
                szMenu = this.SYSTEM.Token(GetBauPhaseList(), n, CVbsBase.ASC(";"));
                if(((n == 0) 
                            && (szMenu == ""))) {
                    szMenu = "(leer)";
                }
                if((szMenu != "")) {
                    pMenu = pMenu + (CVbsBase.CStr((n + 1000)) + (" " + (szMenu + ";")));
                }
                n++;
            }
            pMenu = pMenu + "-;100 Abbrechen;";
            intRes = GetMenuChoice(pMenu);
            // Cancel (100) or no choice gives an id below 1000 and keeps the default phase.
            if((intRes >= 1000)) {
                tmpInt = ((int)(intRes - 1000));
            }
            else {
                tmpInt = nPhaseDefault;
            }
            return tmpInt;
        }

        /// <summary>
        /// These three timer helpers do nothing when the subform has no timer control with the
        /// given id.
        /// </summary>
        private void TimerControl_SetIntervall(ICraftsSubForm oSubform, int nControlID, int nIntervall) {
            if(((IVbsTimerControl)oSubform.GetTimerControl(nControlID) != null)) {
                oSubform.GetTimerControl(nControlID).SetIntervall(nIntervall);
            }
        }
        
        private void TimerControl_Start(ICraftsSubForm oSubform, int nControlID) {
            if(((IVbsTimerControl)oSubform.GetTimerControl(nControlID) != null)) {
                oSubform.GetTimerControl(nControlID).Start();
            }
        }
        
        private void TimerControl_Stop(ICraftsSubForm oSubform, int nControlID) {
            if(((IVbsTimerControl)oSubform.GetTimerControl(nControlID) != null)) {
                oSubform.GetTimerControl(nControlID).Stop();
            }
        }
        
        public string GetStatusText() {
            return "kein Status";
        }
        
        /// <summary>
        /// Refuses when deleting is disabled; otherwise the user's answer to AskDeleteBeleg
        /// decides.
        /// </summary>
        public override bool Grid_OnDeleteRecord() {
            if(!FORM.DeleteEnabled) {
                return false;
            }
            return AskDeleteBeleg("Rechnungsbeleg löschen ?", Data);
        }
        
        /// <summary>
        /// Creates the new document itself and returns false in every case. The project is the
        /// filtered project padded to 8, or " TAGLOHN". With no kind filter a new invoice is made;
        /// otherwise a document of the filtered kind. A created document is opened for editing,
        /// marked in the grid and selected.
        /// </summary>
        public override bool Grid_OnInsertRecord() {
            bool tmpBool = false;
            string szPrj = "";
            if(!FORM.InsertEnabled) {
                return tmpBool;
            }
            if(!this.BSH.Main.TestRight("Rng_Neu")) {
                Confirm("", "Ihre Benutzerrechte erlauben diese Funktion nicht.");
                return tmpBool;
            }
            szPrj = ((string)(IIF(mFilterPrj, CVbsBase.KeyStr(mProjekt, 8), " TAGLOHN")));
            IBelege tmpRec;
            if((mFilterBA == "")) {
                tmpRec = ((IBelege)(this.BSH.Main.NeueProjektRechnung(this, szPrj, "")));
            }
            else {
                tmpRec = ((IBelege)(this.BSH.Main.NeuerProjektBeleg(this, szPrj, "", "", this.SYSTEM.CastLong(mFilterBA))));
            }
            if(!SYSTEM.IsEmpty(tmpRec)) {
                this.BSH.BelegBearbeiten(tmpRec.m_PRJNR, tmpRec.m_BELEGART, tmpRec.m_BELEGNR);
                DATA.SetRecordMarked(tmpRec.Recno, true);
                DATA.SeekTo(tmpRec.Recno);
            }
            return tmpBool;
        }
        
        /// <summary>
        /// Example: with the project filter on for "4711" and mFilterBA " 2", the prefix is the
        /// 8-character project key followed by " 2". That is 10 characters, the same KeyFilterLen
        /// that SelectDataKey sets for this case.
        /// </summary>
        public override string Grid_GenKeyPrefix() {
            // The project part is there exactly when the project filter is on; this prefix also
            // builds the search key in OnSearchData.
            return ((string)((mFilterPrj? CVbsBase.KeyStr(mProjekt, 8): "") + mFilterBA));
        }
        
        /// <summary>
        /// Refreshes the side page only when OnValidateBelegGrid took the edit.
        /// </summary>
        public override bool Grid_OnValidate() {
            if(OnValidateBelegGrid(DATA)) {
                UpdateSubform();
            }
            // cancel grid validation (!) editor will get reloaded...
            return true;
        }
        
        /// <summary>
        /// Applies the current filter and sort to the grid. Each filter combination has one number
        /// index and one date index. KeyFilterLen is the length of the Grid_GenKeyPrefix prefix: 10
        /// for project and kind, 8 for project only, 2 for kind only, 0 for none. Search marks and
        /// search text are dropped and the sort column is marked. The grid stays on the current
        /// record when bGoCurrent is true and a row is positioned; otherwise it goes to the top.
        /// Returns false in every case.
        /// </summary>
        public bool SelectDataKey(bool bGoCurrent) {
            bool tmpBool = false;
            DATA.MarkedOnly = false;
            mToSearch = "";
            if(mFilterPrj) {
                if((mFilterBA != "")) {
                    DATA.CurrentKey = IIF(mSortDatum, 9, 0);
                    FORM.KeyFilterLen = 10;
                }
                else {
                    DATA.CurrentKey = IIF(mSortDatum, 13, 12);
                    FORM.KeyFilterLen = 8;
                }
            }
            else {
                if((mFilterBA != "")) {
                    DATA.CurrentKey = IIF(mSortDatum, 7, 2);
                    FORM.KeyFilterLen = 2;
                }
                else {
                    DATA.CurrentKey = IIF(mSortDatum, 10, 11);
                    FORM.KeyFilterLen = 0;
                }
            }
            DATA.MarkColumn(IIF(mSortDatum, 2003, 1003), true);
            if((bGoCurrent && (DATA.Recno > 0))) {
                DATA.SeekTo(DATA.Recno);
            }
            else {
                DATA.GoTop();
            }
            Toolbar.UpdateControls();
            return tmpBool;
        }
        
        /// <summary>
        /// Column 2011 shows the paid sum and column 2012 shows gross minus paid. Both come from
        /// the current row through luZwac and are formatted with two decimals, then left-trimmed.
        /// For example, gross 1190 and paid 500 give 690 with two decimals. All other columns go
        /// through CalcUserCol_BelegGrid.
        /// </summary>
        public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId) {
            string tmpString = "";
            switch(nColId) {
                case 2011:
                    tmpString = ((string)(CVbsBase.LTrim(this.SYSTEM.FormatDouble(luZwac().m_BezahltSum, 14, 2))));
                    break;
                
                case 2012:
                    tmpString = ((string)(CVbsBase.LTrim(this.SYSTEM.FormatDouble((Data.x_BRUTTO - luZwac().m_BezahltSum), 14, 2))));
                    break;
                
                default:
                    tmpString = CalcUserCol_BelegGrid(oCtl, nColId);
                    break;
            }
            return tmpString;
        }
        
        /// <summary>
        /// Runs a toolbar search and shows its outcome in control 2002. Empty text resets the
        /// index, shows "Alle" and returns 9999. With no filter active, a full-text match marks the
        /// hits and shows only marked rows, returning the hit count; with no hits it beeps and
        /// returns 0. With a filter active, the text becomes a key after the filter prefix and the
        /// last matching record is selected. That path returns 0 whether or not it found a match.
        /// </summary>
        public int OnSearchData(string szText) {
            int tmpInt = 0;
            string szSearch = "";
            int nLen = 0;
            int nMatchCount = 0;
            if((CVbsBase.Len(szText) == 0)) {
                SelectDataKey(true);
                Toolbar.SetControlText(2002, "Alle");
                tmpInt = 9999;
                return tmpInt;
            }
            if(((mFilterPrj == false) 
                        && (mFilterBA == ""))) {
                WaitCount++;
                nMatchCount = oQfwHelper.MatchQfw(DATA, "BVRRVB " + szText, 0, false);
                if((0 < nMatchCount)) {
                    DATA.MarkedOnly = true;
                    DATA.GoTop();
                    Toolbar.SetControlText(2002, CVbsBase.LTrim(this.SYSTEM.FormatLong(nMatchCount, 4)));
                    tmpInt = nMatchCount;
                    WaitCount--;
                    return tmpInt;
                }
                FORM.Beep();
                Toolbar.SetControlText(2002, "-0-");
                tmpInt = 0;
                WaitCount--;
                return tmpInt;
            }
            // The search record uses the grid's current index, so the key built below follows the
            // grid's order.
            mRecSearch.CurrentKey = DATA.CurrentKey;
            if(mSortDatum) {
                szSearch = ((string)(this.BSH.DateStr(szText)));
                szSearch = CVbsBase.Right(szSearch, 4) + (CVbsBase.SubStr(szSearch, 4, 2) + CVbsBase.Left(szSearch, 2));
            }
            else {
                szSearch = ((string)(CVbsBase.KeyStrR(szText, 8)));
            }
            // nLen covers both the prefix and the search part, so FindLast must match the whole
            // string, filter prefix included.
            szSearch = ((string)(Grid_GenKeyPrefix() + szSearch));
            nLen = CVbsBase.Len(szSearch);
            FORM.StatusText = CVbsBase.CStr(szSearch);
            WaitCount++;
            if(mRecSearch.FindLast(szSearch, nLen)) {
                DATA.SeekTo(mRecSearch.Recno);
                Toolbar.SetControlText(2002, "OK");
            }
            else {
                Toolbar.SetControlText(2002, "???");
            }
            WaitCount--;
            return tmpInt;
        }
        
        public string CalcUserCol_Gebucht_C2001(object oCtl, int nColID) { // compat proxy
            return private_CalcUserCol_Gebucht_C2001((((oCtl != null))
                                    ? new CBelTransaction(((IsaRecord)oCtl).innerRecord)
                                    : null), nColID);
        }
        
        /// <summary>
        /// Calculated columns of the transactions grid. Column 2003 turns status codes 0 to 4 into
        /// labels; other codes give an empty string. Column 2004 asks the TrnLookup stored in the
        /// side page's UserData for the transaction date; the call is resolved at run time through
        /// dynamic.
        /// </summary>
        private string private_CalcUserCol_Gebucht_C2001(IBelTransaction oCtl, int nColID) {
            string tmpString = "";
            tmpString = "";
            switch(nColID) {
                case 2003:
                    switch(oCtl.x_Status) {
                        case "0":
                            tmpString = "Belegbuchung";
                            break;
                        
                        case "1":
                            tmpString = "Zahlungsausgleich";
                            break;
                        
                        case "2":
                            tmpString = "Storniert";
                            break;
                        
                        case "3":
                            tmpString = "Stornobuchung";
                            break;
                        
                        case "4":
                            tmpString = "Fälligstellung";
                            break;
                    }
                    break;
                
                case 2004:
                    tmpString = ((dynamic)FORM.SubForm.UserData).DateOfTRN(oCtl.x_TransNo);
                    break;
                
                default:
                    tmpString = "Column " + this.SYSTEM.FormatLong(nColID, 4);
                    break;
            }
            return tmpString;
        }
        
        public string CalcUserCol_Mehrwertsteuer_C2001(object oCtl, int nColID) { // compat proxy
            return private_CalcUserCol_Mehrwertsteuer_C2001((((oCtl != null))
                                    ? new CBelegMwstSummen(((IsaRecord)oCtl).innerRecord)
                                    : null), nColID);
        }
        
        /// <summary>
        /// Only column 2003 has a computed value, the label of the VAT area.
        /// </summary>
        private string private_CalcUserCol_Mehrwertsteuer_C2001(IBelegMwstSummen oCtl, int nColID) {
            string tmpString = "";
            if((nColID == 2003)) {
                tmpString = ((string)(this.GetMWStBereichsText(oCtl.x_Bereich)));
            }
            else {
                tmpString = ((string)("Column " + ((string)(SYSTEM.FormatLong(nColID, 4)))));
            }
            return tmpString;
        }
        
        /// <summary>
        /// Returns the current row's 18-character key for the VAT side page grid. When no VAT
        /// totals are stored under that key, they are first computed from DATA so the grid has rows
        /// to show.
        /// </summary>
        public string GetMwstSummenKeyVal() {
            string szFilter = "";
            szFilter = CVbsBase.KeyStr(Data.m_PRJNR, 8) + CVbsBase.KeyStr(Data.m_BELEGART, 2) + CVbsBase.KeyStr(Data.m_BELEGNR, 8);
            this.recMwstSummen.CurrentKey = 0;
            if(!this.recMwstSummen.FindFirst(szFilter, 18)) {
                this.oMwstCalc.CalculateMwst(DATA);
            }
            return szFilter;
        }
        
        /// <summary>
        /// Keeps recZwac on the payment record of the current row. It searches with the
        /// 18-character key only when project, kind or number differ, so both amount columns of one
        /// row share a single search.
        /// </summary>
        public IZahlBelege luZwac() {
            if((((recZwac.m_PRJNR != Data.x_PRJNR) 
                        || (recZwac.m_BELART != Data.x_BELEGART)) 
                        || (recZwac.m_BELNR != Data.x_BELEGNR))) {
                recZwac.CurrentKey = 0;
                recZwac.FindFirst(CVbsBase.KeyStr(Data.x_PRJNR, 8) + CVbsBase.KeyStr(Data.x_BELEGART, 2) 
                            + CVbsBase.KeyStr(Data.x_BELEGNR, 8), 18);
            }
            return recZwac;
        }
        
        public string CalcUserCol_Gebucht_C2002(object oCtl, int nColID) { // compat proxy
            return private_CalcUserCol_Gebucht_C2002((((oCtl != null))
                                    ? new CBuchungszeilen(((IsaRecord)oCtl).innerRecord)
                                    : null), nColID);
        }
        
        /// <summary>
        /// Placeholder text for every column of the journal-lines grid on the transactions page.
        /// </summary>
        private string private_CalcUserCol_Gebucht_C2002(IBuchungszeilen oCtl, int nColID) {
            return ("Column " + SYSTEM.FormatLong(nColID, 4));
        }
        
        public string CalcUserCol_Kladdenzeilen_C2001(object oCtl, int nColID) { // compat proxy
            return private_CalcUserCol_Kladdenzeilen_C2001((((oCtl != null))
                                    ? new CKladdenZeile(((IsaRecord)oCtl).innerRecord)
                                    : null), nColID);
        }
        
        /// <summary>
        /// Placeholder text for every column of the journal-lines page grid.
        /// </summary>
        private string private_CalcUserCol_Kladdenzeilen_C2001(IKladdenZeile oCtl, int nColID) {
            return ("Column " + SYSTEM.FormatLong(nColID, 4));
        }
        
        public void OnSelect_Toolbar() {
            FORM.SetSubForm("Toolbar", 0, 0);
            UpdateSubform();
        }
        
        /// <summary>
        /// The free-search checkbox shows as checked exactly when no filter is active. That is also
        /// the case in which OnSearchData runs a full-text match.
        /// </summary>
        public object Source_Toolbar_C2004() {
            return ((mFilterPrj == false) 
                        && (mFilterBA == ""));
        }
        
        /// <summary>
        /// A click clears both filters when either is active, keeping the current record. With no
        /// filter active it opens the filter menu.
        /// </summary>
        public void OnClick_Toolbar_C2004() {
            if(((mFilterPrj == true) 
                        || (mFilterBA != ""))) {
                mFilterBA = "";
                mFilterPrj = false;
                SelectDataKey(true);
            }
            else {
                OnCmdFilter();
            }
        }
        
        public object Source_Toolbar_C2001() {
            return mToSearch;
        }
        
        /// <summary>
        /// Stores the new text only when it differs from the last one, and arms timer 2003 with
        /// interval 50. The search itself runs when the timer fires, not in this handler.
        /// </summary>
        public void OnChange_Toolbar_C2001() {
            string sz = "";
            sz = ((string)(CVbsBase.UCase(CVbsBase.RTrim(Toolbar.GetControlText(2001, 80)))));
            if((sz != mToSearch)) {
                mToSearch = sz;
                TimerControl_SetIntervall(Toolbar, 2003, 50);
                TimerControl_Start(Toolbar, 2003);
            }
            return;
        }
        
        public object Source_Toolbar_C2002() {
            return "Alle";
        }
        
        public void OnValidate_Toolbar_C2002() {}
        
        public object Source_Toolbar_C2003() {
            return "";
        }
        
        /// <summary>
        /// The timer is stopped first so one armed change leads to one search. The search is then
        /// posted as SearchDataRequested.
        /// </summary>
        public void OnClick_Toolbar_C2003() {
            TimerControl_Stop(Toolbar, 2003);
            FORM.PostEvent("SearchDataRequested");
        }
        
        /// <summary>
        /// Each selection of this page gives it a new TrnLookup as UserData, which the date column
        /// 2004 reads.
        /// </summary>
        public void OnSelect_Gebucht() {
            FORM.SetSubForm("Gebucht", 0, 0);
            FORM.SubForm.UserData = new TrnLookup(this);
            UpdateSubform();
        }
        
        /// <summary>
        /// Filter value for grid C2001: the 18-character key of the current row, matching its
        /// KeyFilterLen of 18.
        /// </summary>
        public object Source_Gebucht_C2001() {
            return CVbsBase.KeyStr(Data.m_PRJNR, 8) + CVbsBase.KeyStr(Data.m_BELEGART, 2) 
                    + CVbsBase.KeyStr(Data.m_BELEGNR, 8);
        }
        
        public void OnValidate_Gebucht_C2001() {}
        
        /// <summary>
        /// When the selected transaction changes, grid 2002 is updated so it follows the new
        /// transaction number.
        /// </summary>
        public void OnChange_Gebucht_C2001() {
            FORM.SubForm.UpdateItem(2002);
            return;
        }
        
        /// <summary>
        /// The side page grid handlers return false for every insert and delete request.
        /// </summary>
        public bool OnInsert_Gebucht_C2001() {
            return false;
        }
        
        public bool OnDelete_Gebucht_C2001() {
            return false;
        }
        
        /// <summary>
        /// Filter value for grid C2002: the TransNo of the row selected in grid 2001, padded to 8
        /// to match its KeyFilterLen of 8.
        /// </summary>
        public object Source_Gebucht_C2002() {
            return CVbsBase.KeyStr(GetSubFormGrid(2001).Get("TransNo"), 8);
        }
        
        public void OnValidate_Gebucht_C2002() {}
        
        public bool OnInsert_Gebucht_C2002() {
            return false;
        }
        
        public bool OnDelete_Gebucht_C2002() {
            return false;
        }
        
        public void OnSelect_Mehrwertsteuer() {
            FORM.SetSubForm("Mehrwertsteuer", 0, 0);
            UpdateSubform();
        }
        
        public object Source_Mehrwertsteuer_C2001() {
            return GetMwstSummenKeyVal();
        }
        
        public void OnValidate_Mehrwertsteuer_C2001() {}
        
        public bool OnInsert_Mehrwertsteuer_C2001() {
            return false;
        }
        
        public bool OnDelete_Mehrwertsteuer_C2001() {
            return false;
        }
        
        public void OnSelect_Kladdenzeilen() {
            FORM.SetSubForm("Kladdenzeilen", 0, 0);
            UpdateSubform();
        }
        
        public object Source_Kladdenzeilen_C2001() {
            return CVbsBase.KeyStr(Data.m_PRJNR, 8) + CVbsBase.KeyStr(Data.m_BELEGART, 2) 
                    + CVbsBase.KeyStr(Data.m_BELEGNR, 8);
        }
        
        public void OnValidate_Kladdenzeilen_C2001() {}
        
        public bool OnInsert_Kladdenzeilen_C2001() {
            return false;
        }
        
        public bool OnDelete_Kladdenzeilen_C2001() {
            return false;
        }
        
        /// <summary>
        /// Maps page names to their builders. The names must match those passed to SetSubForm and
        /// listed by GetAutoDlgPages. Unknown names give null.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName) {
            switch(bsName) {
                case "Toolbar":
                    return CreateSubForm_Toolbar();
                
                case "Gebucht":
                    return CreateSubForm_Gebucht();
                
                case "Mehrwertsteuer":
                    return CreateSubForm_Mehrwertsteuer();
                
                case "Kladdenzeilen":
                    return CreateSubForm_Kladdenzeilen();
                
                default:
                    return null;
            }
        }
        
        /// <summary>
        /// Page list used when OnInit sets DlgPages to "(auto)".
        /// </summary>
        public override string GetAutoDlgPages() {
            return "Gebucht;" + "Mehrwertsteuer;" + "Kladdenzeilen;";
        }
        
        /// <summary>
        /// Builds the toolbar page. Each control is added only when OnBeforeCreateSubFormControl
        /// allows it, and OnAfterCreateSubFormControl follows each add. The handlers refer to these
        /// ids: 2001 search field, 2002 result display, 2003 timer, 2004 filter checkbox.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Toolbar() {
            ICraftsSubForm tmpRes = FORM.Create_SubForm("Toolbar");
            if(OnBeforeCreateSubFormControl(tmpRes, 2004)) {
                IVbsCheckbox tmpCtl = this.Create_Toolbar_IVbsCheckbox_2004();
                tmpRes.AddControl(((ICraftsControl)(tmpCtl)));
                OnAfterCreateSubFormControl(tmpRes, 2004, ((ICraftsControl)(tmpCtl)));
            }
            if(OnBeforeCreateSubFormControl(tmpRes, 2001)) {
                IVbsEdit tmpCtl = this.Create_Toolbar_IVbsEdit_2001();
                tmpRes.AddControl(((ICraftsControl)(tmpCtl)));
                OnAfterCreateSubFormControl(tmpRes, 2001, ((ICraftsControl)(tmpCtl)));
            }
            if(OnBeforeCreateSubFormControl(tmpRes, 2002)) {
                IVbsEdit tmpCtl = this.Create_Toolbar_IVbsEdit_2002();
                tmpRes.AddControl(((ICraftsControl)(tmpCtl)));
                OnAfterCreateSubFormControl(tmpRes, 2002, ((ICraftsControl)(tmpCtl)));
            }
            if(OnBeforeCreateSubFormControl(tmpRes, 2003)) {
                IVbsTimerControl tmpCtl = this.Create_Toolbar_IVbsTimerControl_2003();
                tmpRes.AddControl(((ICraftsControl)(tmpCtl)));
                OnAfterCreateSubFormControl(tmpRes, 2003, ((ICraftsControl)(tmpCtl)));
            }
            return tmpRes;
        }
        
        private IVbsCheckbox Create_Toolbar_IVbsCheckbox_2004() {
            IVbsCheckbox tmpRes = FORM.Create_IVbsCheckbox("C2004");
            tmpRes.Text = "freie Suche";
            tmpRes.x = 4;
            tmpRes.y = 5;
            tmpRes.cx = 46;
            tmpRes.cy = 8;
            tmpRes.Visible = true;
            tmpRes.Enabled = true;
            tmpRes.TabStop = false;
            ((ICraftsControl)(tmpRes)).OnGetSource += this.Source_Toolbar_C2004;
            tmpRes.OnClick += this.OnClick_Toolbar_C2004;
            return tmpRes;
        }
        
        /// <summary>
        /// Its source and change handlers connect this edit control to mToSearch.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2001() {
            IVbsEdit tmpRes = FORM.Create_IVbsEdit("C2001");
            tmpRes.Text = "mToSearch";
            tmpRes.x = 50;
            tmpRes.y = 3;
            tmpRes.cx = -34;
            tmpRes.cy = 12;
            tmpRes.Visible = true;
            tmpRes.Enabled = true;
            tmpRes.TabStop = true;
            ((ICraftsControl)(tmpRes)).OnGetSource += this.Source_Toolbar_C2001;
            tmpRes.OnChange += this.OnChange_Toolbar_C2001;
            return tmpRes;
        }
        
        /// <summary>
        /// Display-only field, disabled and without a tab stop. OnSearchData writes the hit count
        /// or search result text into it.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2002() {
            IVbsEdit tmpRes = FORM.Create_IVbsEdit("C2002");
            tmpRes.Text = "Treffer";
            tmpRes.x = -32;
            tmpRes.y = 3;
            tmpRes.cx = 30;
            tmpRes.cy = 12;
            tmpRes.Visible = true;
            tmpRes.Enabled = false;
            tmpRes.TabStop = false;
            tmpRes.BackColor = 14869204;
            ((ICraftsControl)(tmpRes)).OnGetSource += this.Source_Toolbar_C2002;
            tmpRes.OnValidate2 += this.OnValidate_Toolbar_C2002;
            return tmpRes;
        }
        
        /// <summary>
        /// Hidden timer. OnChange_Toolbar_C2001 arms it, and its click event starts the search.
        /// </summary>
        private IVbsTimerControl Create_Toolbar_IVbsTimerControl_2003() {
            IVbsTimerControl tmpRes = FORM.Create_IVbsTimerControl("C2003");
            tmpRes.Text = "Zeitgeber";
            tmpRes.x = 40;
            tmpRes.y = 13;
            tmpRes.cx = 46;
            tmpRes.cy = 14;
            tmpRes.Visible = false;
            tmpRes.Enabled = true;
            tmpRes.TabStop = false;
            tmpRes.OnClick += this.OnClick_Toolbar_C2003;
            return tmpRes;
        }
        
        /// <summary>
        /// Transactions page: grid 2001 lists the document's transactions, and grid 2002 shows the
        /// lines of the transaction selected in 2001.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Gebucht() {
            ICraftsSubForm tmpRes = FORM.Create_SubForm("Gebucht");
            if(OnBeforeCreateSubFormControl(tmpRes, 2001)) {
                IVbsSubFormGrid tmpCtl = this.Create_Gebucht_IVbsSubFormGrid_2001();
                tmpRes.AddControl(((ICraftsControl)(tmpCtl)));
                OnAfterCreateSubFormControl(tmpRes, 2001, ((ICraftsControl)(tmpCtl)));
            }
            if(OnBeforeCreateSubFormControl(tmpRes, 2002)) {
                IVbsSubFormGrid tmpCtl = this.Create_Gebucht_IVbsSubFormGrid_2002();
                tmpRes.AddControl(((ICraftsControl)(tmpCtl)));
                OnAfterCreateSubFormControl(tmpRes, 2002, ((ICraftsControl)(tmpCtl)));
            }
            return tmpRes;
        }
        
        /// <summary>
        /// Transactions grid over BELTRANSACTION, index 0, filtered on the 18-character key from
        /// Source_Gebucht_C2001. OnAfterInit is called only after all handlers are attached.
        /// </summary>
        private IVbsSubFormGrid Create_Gebucht_IVbsSubFormGrid_2001() {
            IVbsSubFormGrid tmpRes = FORM.Create_IVbsSubFormGrid("C2001");
            tmpRes.Text = "..\\VBS\\FM000072.INI;Gebucht;C2001;";
            tmpRes.x = 2;
            tmpRes.y = 2;
            tmpRes.cx = 120;
            tmpRes.cy = -2;
            tmpRes.Visible = true;
            tmpRes.Enabled = true;
            tmpRes.TabStop = true;
            tmpRes.TableName = "BELTRANSACTION";
            tmpRes.CurrentKey = 0;
            tmpRes.KeyFilterLen = 18;
            tmpRes.InvertOrder = false;
            tmpRes.OnDesign += this.OnDesignGridLayout;
            tmpRes.OnCalcUserColumn += this.CalcUserCol_Gebucht_C2001;
            tmpRes.OnInsert += this.OnInsert_Gebucht_C2001;
            tmpRes.OnDelete += this.OnDelete_Gebucht_C2001;
            ((ICraftsControl)(tmpRes)).OnGetSource += this.Source_Gebucht_C2001;
            tmpRes.OnValidate2 += this.OnValidate_Gebucht_C2001;
            tmpRes.OnChange += this.OnChange_Gebucht_C2001;
            tmpRes.OnAfterInit();
            return tmpRes;
        }
        
        /// <summary>
        /// Lines grid over BUCHUNGSZEILEN, index 5, filtered on 8 characters: the TransNo from
        /// Source_Gebucht_C2002. It has no change handler of its own.
        /// </summary>
        private IVbsSubFormGrid Create_Gebucht_IVbsSubFormGrid_2002() {
            IVbsSubFormGrid tmpRes = FORM.Create_IVbsSubFormGrid("C2002");
            tmpRes.Text = "..\\VBS\\FM000072.INI;Gebucht;C2002;";
            tmpRes.x = 124;
            tmpRes.y = 2;
            tmpRes.cx = -2;
            tmpRes.cy = -2;
            tmpRes.Visible = true;
            tmpRes.Enabled = true;
            tmpRes.TabStop = true;
            tmpRes.TableName = "BUCHUNGSZEILEN";
            tmpRes.CurrentKey = 5;
            tmpRes.KeyFilterLen = 8;
            tmpRes.InvertOrder = false;
            tmpRes.OnDesign += this.OnDesignGridLayout;
            tmpRes.OnCalcUserColumn += this.CalcUserCol_Gebucht_C2002;
            tmpRes.OnInsert += this.OnInsert_Gebucht_C2002;
            tmpRes.OnDelete += this.OnDelete_Gebucht_C2002;
            ((ICraftsControl)(tmpRes)).OnGetSource += this.Source_Gebucht_C2002;
            tmpRes.OnValidate2 += this.OnValidate_Gebucht_C2002;
            tmpRes.OnAfterInit();
            return tmpRes;
        }
        
        private ICraftsSubForm CreateSubForm_Mehrwertsteuer() {
            ICraftsSubForm tmpRes = FORM.Create_SubForm("Mehrwertsteuer");
            if(OnBeforeCreateSubFormControl(tmpRes, 2001)) {
                IVbsSubFormGrid tmpCtl = this.Create_Mehrwertsteuer_IVbsSubFormGrid_2001();
                tmpRes.AddControl(((ICraftsControl)(tmpCtl)));
                OnAfterCreateSubFormControl(tmpRes, 2001, ((ICraftsControl)(tmpCtl)));
            }
            return tmpRes;
        }
        
        /// <summary>
        /// VAT totals grid over BELEGMWSTSUMMEN, filtered on the 18-character key from
        /// GetMwstSummenKeyVal, which may compute the totals first.
        /// </summary>
        private IVbsSubFormGrid Create_Mehrwertsteuer_IVbsSubFormGrid_2001() {
            IVbsSubFormGrid tmpRes = FORM.Create_IVbsSubFormGrid("C2001");
            tmpRes.Text = "..\\VBS\\FM000072.INI;Mehrwertsteuer;C2001;";
            tmpRes.x = 2;
            tmpRes.y = 2;
            tmpRes.cx = -2;
            tmpRes.cy = -2;
            tmpRes.Visible = true;
            tmpRes.Enabled = true;
            tmpRes.TabStop = true;
            tmpRes.TableName = "BELEGMWSTSUMMEN";
            tmpRes.CurrentKey = 0;
            tmpRes.KeyFilterLen = 18;
            tmpRes.InvertOrder = false;
            tmpRes.OnDesign += this.OnDesignGridLayout;
            tmpRes.OnCalcUserColumn += this.CalcUserCol_Mehrwertsteuer_C2001;
            tmpRes.OnInsert += this.OnInsert_Mehrwertsteuer_C2001;
            tmpRes.OnDelete += this.OnDelete_Mehrwertsteuer_C2001;
            ((ICraftsControl)(tmpRes)).OnGetSource += this.Source_Mehrwertsteuer_C2001;
            tmpRes.OnValidate2 += this.OnValidate_Mehrwertsteuer_C2001;
            tmpRes.OnAfterInit();
            return tmpRes;
        }
        
        private ICraftsSubForm CreateSubForm_Kladdenzeilen() {
            ICraftsSubForm tmpRes = FORM.Create_SubForm("Kladdenzeilen");
            if(OnBeforeCreateSubFormControl(tmpRes, 2001)) {
                IVbsSubFormGrid tmpCtl = this.Create_Kladdenzeilen_IVbsSubFormGrid_2001();
                tmpRes.AddControl(((ICraftsControl)(tmpCtl)));
                OnAfterCreateSubFormControl(tmpRes, 2001, ((ICraftsControl)(tmpCtl)));
            }
            return tmpRes;
        }
        
        /// <summary>
        /// Journal-lines grid over KLADDENZEILE, index 1, filtered on the row's 18-character key.
        /// </summary>
        private IVbsSubFormGrid Create_Kladdenzeilen_IVbsSubFormGrid_2001() {
            IVbsSubFormGrid tmpRes = FORM.Create_IVbsSubFormGrid("C2001");
            tmpRes.Text = "..\\VBS\\FM000072.INI;Kladdenzeilen;C2001;";
            tmpRes.x = 2;
            tmpRes.y = 2;
            tmpRes.cx = -2;
            tmpRes.cy = -2;
            tmpRes.Visible = true;
            tmpRes.Enabled = true;
            tmpRes.TabStop = true;
            tmpRes.TableName = "KLADDENZEILE";
            tmpRes.CurrentKey = 1;
            tmpRes.KeyFilterLen = 18;
            tmpRes.InvertOrder = false;
            tmpRes.OnDesign += this.OnDesignGridLayout;
            tmpRes.OnCalcUserColumn += this.CalcUserCol_Kladdenzeilen_C2001;
            tmpRes.OnInsert += this.OnInsert_Kladdenzeilen_C2001;
            tmpRes.OnDelete += this.OnDelete_Kladdenzeilen_C2001;
            ((ICraftsControl)(tmpRes)).OnGetSource += this.Source_Kladdenzeilen_C2001;
            tmpRes.OnValidate2 += this.OnValidate_Kladdenzeilen_C2001;
            tmpRes.OnAfterInit();
            return tmpRes;
        }
    }
}
