/*
 * Hosts a grid form that lets the user view and edit up to twenty named filter values kept in a
 * temporary table. DalriRioMain opens that table and configures the form. OnInit then copies names
 * and values from the caller's fm002712_parameters into the twenty mFName/mFWert properties and
 * inserts one row per pair, with idents 1 to 20. Edits to the value column pass through
 * Grid_OnValidate, which normalises the date slots through BSH.DateStr and keeps the matching
 * mFWert property in step with the row. OnCmdAccept writes the values back into the parameters and
 * ends the modal dialog, and OnExit closes the temporary table.
 */
using saRecordLib;
using System;
using System.Runtime.InteropServices;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;

 
namespace dalririo.translated {
    /// <summary>
    /// Exposed to COM with no generated class interface, so COM clients reach the form through
    /// Ifm002712_code rather than through the class itself.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B661")]
    public class fm002712_code: CVbsFormModule, Ifm002712_code {
        /// <summary>
        /// Only hands the shell object to the base module; the temporary table and form settings
        /// are set up later in DalriRioMain.
        /// </summary>
        public fm002712_code(CVbsBsh param_Bsh): base(param_Bsh) { 
        } // END constructor fm002712_code

        /// <summary>
        /// Cache for the typed wrapper around DATA, created on the first read of Data and reused
        /// afterwards.
        /// </summary>
        private ItmpFilt m_DataProxy;

        /// <summary>
        /// Typed view of the record the grid is currently positioned on. Grid_OnValidate reads its
        /// Ident and writes its Wert, so it always acts on the row being edited, unlike recFilter.
        /// </summary>
        private ItmpFilt Data {
            get { 
                if((object)m_DataProxy == null) {
                    m_DataProxy = new CtmpFilt((IsaRecord)DATA);
                }
                return m_DataProxy;
            } // END getter
        } // END property Data

        /// <summary>
        /// Returns null when the form has no parameter object. Otherwise it casts PARAM, which
        /// throws InvalidCastException if PARAM is another type. The callers here check
        /// FORM.ParamExists before touching Param.
        /// </summary>
        private fm002712_parameters Param {
            get { 
                if((object)PARAM == null) {
                    return null;
                }
                return (fm002712_parameters) PARAM;
            } // END getter
        } // END property Param

        /// <summary>
        /// Set from FORM.ParamExists in OnInit. It decides whether a double-click accepts and
        /// whether OnCmdAccept ends the modal dialog.
        /// </summary>
        private bool bModal {
            get; set;
        } // END property bModal

        /// <summary>
        /// Name returned by BSH.OpenTempTable. It is used as the grid's table, to create recFilter,
        /// and to close the table in OnExit.
        /// </summary>
        private string mTmpFilterTableName {
            get; set;
        } // END property mTmpFilterTableName

        /// <summary>
        /// Separate record on the temporary table, used only to insert the twenty starting rows. It
        /// does not follow the grid cursor the way Data does.
        /// </summary>
        private ItmpFilt recFilter {
            get; set;
        } // END property recFilter

        /// <summary>
        /// mFName1 to mFName20 are the row labels, copied from the parameters and written to o_Name
        /// of the row whose ident has the same number. Without parameters they keep their default
        /// null.
        /// </summary>
        private string mFName1 {
            get; set;
        } // END property mFName1

        private string mFName2 {
            get; set;
        } // END property mFName2

        private string mFName3 {
            get; set;
        } // END property mFName3

        private string mFName4 {
            get; set;
        } // END property mFName4

        private string mFName5 {
            get; set;
        } // END property mFName5

        private string mFName6 {
            get; set;
        } // END property mFName6

        private string mFName7 {
            get; set;
        } // END property mFName7

        private string mFName8 {
            get; set;
        } // END property mFName8

        private string mFName9 {
            get; set;
        } // END property mFName9

        private string mFName10 {
            get; set;
        } // END property mFName10

        private string mFName11 {
            get; set;
        } // END property mFName11

        private string mFName12 {
            get; set;
        } // END property mFName12

        private string mFName13 {
            get; set;
        } // END property mFName13

        private string mFName14 {
            get; set;
        } // END property mFName14

        private string mFName15 {
            get; set;
        } // END property mFName15

        private string mFName16 {
            get; set;
        } // END property mFName16

        private string mFName17 {
            get; set;
        } // END property mFName17

        private string mFName18 {
            get; set;
        } // END property mFName18

        private string mFName19 {
            get; set;
        } // END property mFName19

        private string mFName20 {
            get; set;
        } // END property mFName20

        /// <summary>
        /// mFWert1 to mFWert20 hold the current slot values. They are loaded from the parameters,
        /// replaced by Grid_OnValidate as the user edits, and copied back in OnCmdAccept. Slot N
        /// always belongs to the row with ident N.
        /// </summary>
        private string mFWert1 {
            get; set;
        } // END property mFWert1

        private string mFWert2 {
            get; set;
        } // END property mFWert2

        private string mFWert3 {
            get; set;
        } // END property mFWert3

        private string mFWert4 {
            get; set;
        } // END property mFWert4

        private string mFWert5 {
            get; set;
        } // END property mFWert5

        private string mFWert6 {
            get; set;
        } // END property mFWert6

        private string mFWert7 {
            get; set;
        } // END property mFWert7

        private string mFWert8 {
            get; set;
        } // END property mFWert8

        private string mFWert9 {
            get; set;
        } // END property mFWert9

        private string mFWert10 {
            get; set;
        } // END property mFWert10

        private string mFWert11 {
            get; set;
        } // END property mFWert11

        private string mFWert12 {
            get; set;
        } // END property mFWert12

        private string mFWert13 {
            get; set;
        } // END property mFWert13

        private string mFWert14 {
            get; set;
        } // END property mFWert14

        private string mFWert15 {
            get; set;
        } // END property mFWert15

        private string mFWert16 {
            get; set;
        } // END property mFWert16

        private string mFWert17 {
            get; set;
        } // END property mFWert17

        private string mFWert18 {
            get; set;
        } // END property mFWert18

        private string mFWert19 {
            get; set;
        } // END property mFWert19

        private string mFWert20 {
            get; set;
        } // END property mFWert20

        /// <summary>
        /// Opens the temporary table from the structure file under the Fox path and binds the grid
        /// to it. TableName must receive the opened name, otherwise the grid would not show the
        /// rows that OnInit inserts.
        /// </summary>
        public override void DalriRioMain() {
            mTmpFilterTableName = BSH.OpenTempTable(BSH.Main.GetFoxPath()+"tmpfilt.str");
            FORM.Messages = true;
            FORM.Profile = "..\\VBS\\FM002712.ini";
            FORM.GridColors = false;
            FORM.ValidateGrid = true;
            FORM.TableName = mTmpFilterTableName;
            FORM.GridName = "FILTER";
            // No record filter and a key filter length of 0 show every row of the table. This
            // matches Grid_RecordFilter returning false and Grid_GenKeyPrefix returning an empty
            // prefix.
            FORM.RecordFilter = false;
            FORM.KeyFilterLen = 0;
            FORM.SubFormVisible = false;
            FORM.GridVisible = true;
            FORM.ToolSpace = 0;
            FORM.PageTitles = "";
            // The insert record is created only when a table name came back; InitTempFilterTable
            // writes through recFilter.
            if(mTmpFilterTableName != "") {
                recFilter = new CtmpFilt(BSH.CreateRecord(mTmpFilterTableName));
            }
        } // END ModuleMain

        /// <summary>
        /// Returns this same instance.
        /// </summary>
        private fm002712_code ThisObject() {
            return this;
        } // END function ThisObject

        /// <summary>
        /// Form number 2712, the same number carried by the FM002712 profile name.
        /// </summary>
        public override int GetFormNo() {
            return 2712;
        } // END function GetFormNo

        /// <summary>
        /// The order of steps matters. The properties are filled from the parameters before the
        /// rows are inserted, so the rows carry the caller's values. The rows are inserted before
        /// SetupGrid, so the grid opens on all twenty.
        /// </summary>
        public override void OnInit() {
            bModal = FORM.ParamExists;
            FORM.AcceptEnabled = true;
            // Insert, delete, save and print are switched off because the twenty rows are fixed.
            // Only their values change, and those reach the caller through OnCmdAccept.
            FORM.InsertEnabled = false;
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            InitTempFilterArray();
            InitTempFilterTable();
            // Only after a successful grid setup does the form select key 0 and move to the first
            // row.
            if(FORM.SetupGrid()) {
                DATA.CurrentKey = 0;
                DATA.GoTop();
            }
        } // END sub OnInit

        /// <summary>
        /// Detaches any subform first, then closes the temporary table that DalriRioMain opened.
        /// </summary>
        public override void OnExit() {
            FORM.SetSubForm("", 0, 0);
            BSH.CloseTable(mTmpFilterTableName);
        } // END sub OnExit

        /// <summary>
        /// Refreshes subform controls only when a subform is present; this form hides the subform
        /// and CreateSubFormByName returns none.
        /// </summary>
        public void UpdateSubform() {
            if(FORM.SubFormPresent) {
                FORM.SubForm.UpdateControls();
            }
        } // END sub UpdateSubform

        /// <summary>
        /// Every cursor move resets the status bar to the fixed text from GetStatusText and
        /// refreshes the subform.
        /// </summary>
        public override void Grid_OnRecordChange() {
            FORM.StatusText = GetStatusText();
            UpdateSubform();
        } // END sub Grid_OnRecordChange

        /// <summary>
        /// After a delete the same refresh runs as for a cursor move.
        /// </summary>
        public override void Grid_OnAfterDelete() {
            Grid_OnRecordChange();
        } // END sub Grid_OnAfterDelete

        /// <summary>
        /// Empty, so a double-click outside modal mode has no effect.
        /// </summary>
        public override void Grid_OnProperties() {
        } // END sub Grid_OnProperties

        public override void Grid_OnPrint() {
            OnCmdPrint();
        } // END sub Grid_OnPrint

        /// <summary>
        /// With a parameter object the form is modal, and a double-click on a row acts as accept;
        /// otherwise it goes to the empty Grid_OnProperties.
        /// </summary>
        public override void Grid_OnDblClk() {
            if(bModal) {
                OnCmdAccept();
            } else {
                Grid_OnProperties();
            }
        } // END sub Grid_OnDblClk

        /// <summary>
        /// Copies values only when accept is enabled and a parameter object exists. It sets
        /// m_Success and all twenty mFWert values, which Grid_OnValidate has already normalised;
        /// the names are not written back.
        /// </summary>
        public override void OnCmdAccept() {
            if(FORM.AcceptEnabled && FORM.ParamExists) {
                Param.@m_Success = true;
                Param.@m_FWert1 = mFWert1;
                Param.@m_FWert2 = mFWert2;
                Param.@m_FWert3 = mFWert3;
                Param.@m_FWert4 = mFWert4;
                Param.@m_FWert5 = mFWert5;
                Param.@m_FWert6 = mFWert6;
                Param.@m_FWert7 = mFWert7;
                Param.@m_FWert8 = mFWert8;
                Param.@m_FWert9 = mFWert9;
                Param.@m_FWert10 = mFWert10;
                Param.@m_FWert11 = mFWert11;
                Param.@m_FWert12 = mFWert12;
                Param.@m_FWert13 = mFWert13;
                Param.@m_FWert14 = mFWert14;
                Param.@m_FWert15 = mFWert15;
                Param.@m_FWert16 = mFWert16;
                Param.@m_FWert17 = mFWert17;
                Param.@m_FWert18 = mFWert18;
                Param.@m_FWert19 = mFWert19;
                Param.@m_FWert20 = mFWert20;
            }
            // Ending the modal dialog does not depend on the copy above. In modal mode with
            // AcceptEnabled false, the dialog closes without copying any values.
            if(bModal) {
                FORM.EndModal();
            }
        } // END sub OnCmdAccept

        /// <summary>
        /// Reuses the single recFilter buffer: it sets ident, name and value, inserts, and repeats.
        /// The twenty inserts give rows with idents 1 to 20 in order; for example, row 3 gets
        /// mFName3 and mFWert3.
        /// </summary>
        public void InitTempFilterTable() {
            recFilter.@o_Ident = 1;
            recFilter.@o_Name = mFName1;
            recFilter.@o_Wert = mFWert1;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 2;
            recFilter.@o_Name = mFName2;
            recFilter.@o_Wert = mFWert2;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 3;
            recFilter.@o_Name = mFName3;
            recFilter.@o_Wert = mFWert3;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 4;
            recFilter.@o_Name = mFName4;
            recFilter.@o_Wert = mFWert4;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 5;
            recFilter.@o_Name = mFName5;
            recFilter.@o_Wert = mFWert5;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 6;
            recFilter.@o_Name = mFName6;
            recFilter.@o_Wert = mFWert6;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 7;
            recFilter.@o_Name = mFName7;
            recFilter.@o_Wert = mFWert7;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 8;
            recFilter.@o_Name = mFName8;
            recFilter.@o_Wert = mFWert8;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 9;
            recFilter.@o_Name = mFName9;
            recFilter.@o_Wert = mFWert9;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 10;
            recFilter.@o_Name = mFName10;
            recFilter.@o_Wert = mFWert10;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 11;
            recFilter.@o_Name = mFName11;
            recFilter.@o_Wert = mFWert11;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 12;
            recFilter.@o_Name = mFName12;
            recFilter.@o_Wert = mFWert12;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 13;
            recFilter.@o_Name = mFName13;
            recFilter.@o_Wert = mFWert13;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 14;
            recFilter.@o_Name = mFName14;
            recFilter.@o_Wert = mFWert14;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 15;
            recFilter.@o_Name = mFName15;
            recFilter.@o_Wert = mFWert15;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 16;
            recFilter.@o_Name = mFName16;
            recFilter.@o_Wert = mFWert16;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 17;
            recFilter.@o_Name = mFName17;
            recFilter.@o_Wert = mFWert17;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 18;
            recFilter.@o_Name = mFName18;
            recFilter.@o_Wert = mFWert18;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 19;
            recFilter.@o_Name = mFName19;
            recFilter.@o_Wert = mFWert19;
            ((IsaRecord)recFilter).Insert();
            recFilter.@o_Ident = 20;
            recFilter.@o_Name = mFName20;
            recFilter.@o_Wert = mFWert20;
            ((IsaRecord)recFilter).Insert();
        } // END sub InitTempFilterTable

        /// <summary>
        /// Copies all forty strings only when a parameter object exists; otherwise the properties
        /// keep what they held before, which is null on the first call.
        /// </summary>
        public void InitTempFilterArray() {
            if(FORM.ParamExists) {
                mFName1 = Param.@m_FName1;
                mFName2 = Param.@m_FName2;
                mFName3 = Param.@m_FName3;
                mFName4 = Param.@m_FName4;
                mFName5 = Param.@m_FName5;
                mFName6 = Param.@m_FName6;
                mFName7 = Param.@m_FName7;
                mFName8 = Param.@m_FName8;
                mFName9 = Param.@m_FName9;
                mFName10 = Param.@m_FName10;
                mFName11 = Param.@m_FName11;
                mFName12 = Param.@m_FName12;
                mFName13 = Param.@m_FName13;
                mFName14 = Param.@m_FName14;
                mFName15 = Param.@m_FName15;
                mFName16 = Param.@m_FName16;
                mFName17 = Param.@m_FName17;
                mFName18 = Param.@m_FName18;
                mFName19 = Param.@m_FName19;
                mFName20 = Param.@m_FName20;
                mFWert1 = Param.@m_FWert1;
                mFWert2 = Param.@m_FWert2;
                mFWert3 = Param.@m_FWert3;
                mFWert4 = Param.@m_FWert4;
                mFWert5 = Param.@m_FWert5;
                mFWert6 = Param.@m_FWert6;
                mFWert7 = Param.@m_FWert7;
                mFWert8 = Param.@m_FWert8;
                mFWert9 = Param.@m_FWert9;
                mFWert10 = Param.@m_FWert10;
                mFWert11 = Param.@m_FWert11;
                mFWert12 = Param.@m_FWert12;
                mFWert13 = Param.@m_FWert13;
                mFWert14 = Param.@m_FWert14;
                mFWert15 = Param.@m_FWert15;
                mFWert16 = Param.@m_FWert16;
                mFWert17 = Param.@m_FWert17;
                mFWert18 = Param.@m_FWert18;
                mFWert19 = Param.@m_FWert19;
                mFWert20 = Param.@m_FWert20;
            }
        } // END sub InitTempFilterArray

        /// <summary>
        /// Always returns the same fixed text, whichever row is current.
        /// </summary>
        public string GetStatusText() {
            return "kein Status";
        } // END function GetStatusText

        /// <summary>
        /// OnInit turns DeleteEnabled off, so this returns false unless something enables it again.
        /// When enabled, the user's answer to AskDelete decides.
        /// </summary>
        public override bool Grid_OnDeleteRecord() {
            if(!FORM.DeleteEnabled) {
                return false;
            }
            return AskDelete("");
        } // END function Grid_OnDeleteRecord

        /// <summary>
        /// Returns false on both paths, so the grid never adds a row.
        /// </summary>
        public override bool Grid_OnInsertRecord() {
            if(!FORM.InsertEnabled) {
                return false;
            }
            return false;
        } // END function Grid_OnInsertRecord

        /// <summary>
        /// Empty prefix: generated keys get no prefix.
        /// </summary>
        public override string Grid_GenKeyPrefix() {
            return "";
        } // END function Grid_GenKeyPrefix

        /// <summary>
        /// False lets every row of the temporary table through.
        /// </summary>
        public override bool Grid_RecordFilter() {
            return false;
        } // END function Grid_RecordFilter

        /// <summary>
        /// Handles only column 1003, the value column; input in any other column is accepted
        /// unchanged. It returns true in every case, so this method never rejects input.
        /// </summary>
        public override bool Grid_OnValidate() {
            switch(DATA.InputCol) {
                case 1003:
                    // The raw text is stored first, so a row whose ident falls outside 1 to 20
                    // reaches the default branch and keeps its input as typed.
                    Data.@m_Wert = DATA.InputText;
                    // Slots 1–4 and 14–16 are date slots: non-empty input goes through
                    // BSH.DateStr, and the result is written both to mFWert and to the row. All
                    // other slots store the input verbatim. For example, editing ident 2 stores
                    // BSH.DateStr(input), while editing ident 5 stores the text unchanged.
                    switch(Data.@m_Ident) {
                        case 1:
                            // Empty input skips BSH.DateStr and clears the slot, so a date slot
                            // can be emptied.
                            if(DATA.InputText != "") {
                                mFWert1 = BSH.DateStr(DATA.InputText);
                            } else {
                                mFWert1 = "";
                            }
                            Data.@m_Wert = mFWert1;
                            break;
                        case 2:
                            if(DATA.InputText != "") {
                                mFWert2 = BSH.DateStr(DATA.InputText);
                            } else {
                                mFWert2 = "";
                            }
                            Data.@m_Wert = mFWert2;
                            break;
                        case 3:
                            if(DATA.InputText != "") {
                                mFWert3 = BSH.DateStr(DATA.InputText);
                            } else {
                                mFWert3 = "";
                            }
                            Data.@m_Wert = mFWert3;
                            break;
                        case 4:
                            if(DATA.InputText != "") {
                                mFWert4 = BSH.DateStr(DATA.InputText);
                            } else {
                                mFWert4 = "";
                            }
                            Data.@m_Wert = mFWert4;
                            break;
                        case 5:
                            mFWert5 = DATA.InputText;
                            Data.@m_Wert = mFWert5;
                            break;
                        case 6:
                            mFWert6 = DATA.InputText;
                            Data.@m_Wert = mFWert6;
                            break;
                        case 7:
                            mFWert7 = DATA.InputText;
                            Data.@m_Wert = mFWert7;
                            break;
                        case 8:
                            mFWert8 = DATA.InputText;
                            Data.@m_Wert = mFWert8;
                            break;
                        case 9:
                            mFWert9 = DATA.InputText;
                            Data.@m_Wert = mFWert9;
                            break;
                        case 10:
                            mFWert10 = DATA.InputText;
                            Data.@m_Wert = mFWert10;
                            break;
                        case 11:
                            mFWert11 = DATA.InputText;
                            Data.@m_Wert = mFWert11;
                            break;
                        case 12:
                            mFWert12 = DATA.InputText;
                            Data.@m_Wert = mFWert12;
                            break;
                        case 13:
                            mFWert13 = DATA.InputText;
                            Data.@m_Wert = mFWert13;
                            break;
                        case 14:
                            if(DATA.InputText != "") {
                                mFWert14 = BSH.DateStr(DATA.InputText);
                            } else {
                                mFWert14 = "";
                            }
                            Data.@m_Wert = mFWert14;
                            break;
                        case 15:
                            if(DATA.InputText != "") {
                                mFWert15 = BSH.DateStr(DATA.InputText);
                            } else {
                                mFWert15 = "";
                            }
                            Data.@m_Wert = mFWert15;
                            break;
                        case 16:
                            if(DATA.InputText != "") {
                                mFWert16 = BSH.DateStr(DATA.InputText);
                            } else {
                                mFWert16 = "";
                            }
                            Data.@m_Wert = mFWert16;
                            break;
                        case 17:
                            mFWert17 = DATA.InputText;
                            Data.@m_Wert = mFWert17;
                            break;
                        case 18:
                            mFWert18 = DATA.InputText;
                            Data.@m_Wert = mFWert18;
                            break;
                        case 19:
                            mFWert19 = DATA.InputText;
                            Data.@m_Wert = mFWert19;
                            break;
                        case 20:
                            mFWert20 = DATA.InputText;
                            Data.@m_Wert = mFWert20;
                            break;
                        default:
                            break;
                    }
                    // The row is written after the switch, so the table holds the normalised value
                    // rather than the raw input.
                    DATA.Update();
                    break;
                default:
                    break;
            }
            return true;
        } // END function Grid_OnValidate

        /// <summary>
        /// The form builds no subforms by name.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName) {
            return null;
        } // END function CreateSubFormByName

        /// <summary>
        /// Returns an empty string, so no automatic dialog pages are offered.
        /// </summary>
        public override string GetAutoDlgPages() {
            string fm002712_code_sRetVal = "";
            return fm002712_code_sRetVal;
        } // END function GetAutoDlgPages
    };

    /// <summary>
    /// Exchange object between the caller and the form. The caller fills the names and values, and
    /// the form returns the edited values together with m_Success. Every string starts empty.
    /// </summary>
    class fm002712_parameters {
        /// <summary>
        /// Starts as true, and OnCmdAccept also sets it to true; no code here sets it to false.
        /// </summary>
        public bool m_Success = true;
        public string m_FName1 = "";
        public string m_FName2 = "";
        public string m_FName3 = "";
        public string m_FName4 = "";
        public string m_FName5 = "";
        public string m_FName6 = "";
        public string m_FName7 = "";
        public string m_FName8 = "";
        public string m_FName9 = "";
        public string m_FName10 = "";
        public string m_FName11 = "";
        public string m_FName12 = "";
        public string m_FName13 = "";
        public string m_FName14 = "";
        public string m_FName15 = "";
        public string m_FName16 = "";
        public string m_FName17 = "";
        public string m_FName18 = "";
        public string m_FName19 = "";
        public string m_FName20 = "";
        public string m_FWert1 = "";
        public string m_FWert2 = "";
        public string m_FWert3 = "";
        public string m_FWert4 = "";
        public string m_FWert5 = "";
        public string m_FWert6 = "";
        public string m_FWert7 = "";
        public string m_FWert8 = "";
        public string m_FWert9 = "";
        public string m_FWert10 = "";
        public string m_FWert11 = "";
        public string m_FWert12 = "";
        public string m_FWert13 = "";
        public string m_FWert14 = "";
        public string m_FWert15 = "";
        public string m_FWert16 = "";
        public string m_FWert17 = "";
        public string m_FWert18 = "";
        public string m_FWert19 = "";
        public string m_FWert20 = "";
    } // END parameters fm002712_parameters
}; // END namespace dalririo.translated
