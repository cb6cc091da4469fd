/*
 * Drives a grid form over the LANGTEXTE table. In it the user browses records of type "31",
 * searches them from a toolbar, adds new remark numbers, deletes a record together with its type
 * 31 and 32 text lines, and edits two text blobs per record on two pages. DalriRioMain resets the
 * workspace state and sets the form options. OnInit then builds the toolbar, applies the user's
 * rights, sets up the grid and places the cursor. The grid events and page selections refresh the
 * subform, whose controls are built by CreateSubFormByName and wired to the Source, focus and
 * change handlers below. mRecSearch and lookupZeile are separate records used for lookups, so
 * searching does not move the grid's DATA cursor until SeekTo is called with a found recno.
 */
using System;
using saRecordLib;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt.Database;
using System.Windows.Forms;
using System.Runtime.InteropServices;

#nullable disable
namespace dalririo.translated
{
    /// <summary>
    /// Exposed to COM without a generated class interface, so COM callers reach it only through
    /// Ifm000064_code.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B671")]
    [ClassInterface(ClassInterfaceType.None)]
    public class fm000064_code : CVbsFormModule, Ifm000064_code
    {
        // Dimensions
        ILangtexte m_DataProxy;

        public fm000064_code(CVbsBsh param_Bsh) : base(param_Bsh) { }
        
        /// <summary>
        /// Builds a CLangtexte from DATA on first use and caches it in m_DataProxy, so every later
        /// access returns that same wrapper and its typed fields (m_Lkz, m_Nr, x_Art and so on).
        /// </summary>
        private ILangtexte Data
        {
            get
            {
                if (m_DataProxy == null)
                {
                    m_DataProxy = new CLangtexte((IsaRecord)DATA);
                }
                return m_DataProxy;
            }
        }

        /// <summary>
        /// Yields null when no parameters were passed; the callers here use Param only after
        /// checking FORM.ParamExists.
        /// </summary>
        private CVbsDialogParameters Param
        {
            get
            {
                if (PARAM == null)
                {
                    return null;
                }
                return (CVbsDialogParameters)PARAM;
            }
        }

        // @ workspace support properties
        public bool       bModal { get; set; }
        /// <summary>
        /// Set in OnInit from FORM.Toolbar, so OnAfterInit and the toolbar search must not run
        /// before OnInit.
        /// </summary>
        public ICraftsSubForm Toolbar { get; set; }
        /// <summary>
        /// Separate lookup record, so duplicate checks and toolbar searches do not move the grid
        /// until DATA.SeekTo is called with its recno.
        /// </summary>
        public ILangtexte mRecSearch { get; set; }
        /// <summary>
        /// Reused by Grid_CalcUserCol for every row it calculates.
        /// </summary>
        public ILangtextzeilen lookupZeile { get; set; }
        /// <summary>
        /// The upper-cased search text, handed back to the toolbar edit by Source_Toolbar_C2001.
        /// </summary>
        public string     mToSearch { get; set; }
        /// <summary>
        /// Line width that TextBoxSetup applies to both text pages.
        /// </summary>
        public int        nBreite { get; set; }
        public string     iconPath { get; set; }

        public override void DalriRioMain()
        {
            // Workspace-Variablen einmalig wieder instantiieren
            mRecSearch = Create_Langtexte();
            lookupZeile = Create_Langtextzeilen();
            mToSearch = "";
            // Option 7031 gives the text width; anything below 20, including 0, becomes 75, so 10
            // gives 75 while 60 stays 60.
            nBreite = BSH.GetFs99OptLong(7031);
            if (nBreite < 20)
            {
                nBreite = 75;
            }
            FORM.Messages = true;
            FORM.Profile = @"..\VBS\FM000064.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;
            FORM.TableName = "LANGTEXTE";
            FORM.GridName = "LANGTEXTE";
            FORM.RecordFilter = false;
            // 2 is the length of the "31" prefix that Grid_GenKeyPrefix returns.
            FORM.KeyFilterLen = 2;
            FORM.SubFormVisible = true;
            FORM.GridVisible = true;
            // Titles for the two pages that GetAutoDlgPages lists.
            FORM.PageTitles = "Page1001=Bemerkung;Page1002=abw. Rechnungsform;";
            iconPath = BSH.Main.GetIconPath();
        }

        private fm000064_code ThisObject()
        {
            // required for Exit Function coding
            return this;
        }

        public override int GetFormNo()
        {
            return 64;
        }

        /// <summary>
        /// With dialog parameters the form runs modal and starts on the recno of the caller's
        /// record; without them it is not modal and starts at the top.
        /// </summary>
        public override void OnInit()
        {
            // Wiederfinden einer gemerkten Position
            int nCurRecno = 0;
            nCurRecno = 0;
            if (FORM.ParamExists)
            {
                bModal = true;
                nCurRecno = Param.m_Data.Recno;
            }
            else
            {
                bModal = false;
            }

            FORM.CreateToolbar();
            Toolbar = FORM.Toolbar;
            Toolbar.UpdateControls();

            // Accept works only in modal mode; insert and delete follow the rights "Stamm_Neu" and
            // "Stamm_Loe", and save and print stay off.
            FORM.AcceptEnabled = bModal;
            FORM.InsertEnabled = BSH.Main.TestRight("Stamm_Neu");
            FORM.DeleteEnabled = BSH.Main.TestRight("Stamm_Loe");
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;

            // Key 0 with column 1003 marked is the starting order; Grid_OnHdrClk and the toolbar
            // search switch between this pair and key 1 with column 1004.
            if (FORM.SetupGrid())
            {
                DATA.CurrentKey = 0;
                DATA.MarkColumn(1003, true);
                // A recno of 0 means no position was passed, so the grid goes to the first record.
                if (nCurRecno > 0)
                {
                    DATA.SeekTo(nCurRecno);
                }
                else
                {
                    DATA.GoTop();
                }
                FORM.DlgPages = "(auto)";
            }
            else
            {
                MsgBox("Error on SetupGrid");
            }
            // OnAfterInit then puts the focus on the toolbar search field.
            FORM.PostEvent("OnAfterInit");
        }

        public override void OnExit()
        {
            // An empty name removes the current subform when the form closes.
            FORM.SetSubForm("", 0, 0);
        }

        public void UpdateSubform()
        {
            // Guards the pages that are not open, since record changes and page selections both
            // call this.
            if (FORM.SubFormPresent)
            {
                FORM.SubForm.UpdateControls();
            }
        }

        /// <summary>
        /// Each move to another record sets the status text and updates the open page's controls
        /// for that record.
        /// </summary>
        public override void Grid_OnRecordChange()
        {
            FORM.StatusText = GetStatusText();
            UpdateSubform();
        }

        /// <summary>
        /// After a delete the grid sits on another record, so the same refresh applies.
        /// </summary>
        public override void Grid_OnAfterDelete()
        {
            Grid_OnRecordChange();
        }

        /// <summary>
        /// Empty, so a double-click outside modal mode does nothing.
        /// </summary>
        public override void Grid_OnProperties()
        {
        }

        /// <summary>
        /// OnCmdPrint is empty, and printing is switched off in OnInit.
        /// </summary>
        public override void Grid_OnPrint()
        {
            OnCmdPrint();
        }

        public override void Grid_OnDblClk()
        {
            // In modal mode a double-click both picks the record and closes the dialog.
            if (bModal)
            {
                OnCmdAccept();
                return;
            }
            Grid_OnProperties();
        }

        public override void OnCmdInsert()
        {
            if (FORM.InsertEnabled && FORM.GridVisible)
            {
                DATA.Insert();
            }
        }

        public override void OnCmdDelete()
        {
            if (FORM.DeleteEnabled && FORM.GridVisible)
            {
                DATA.Delete();
            }
        }

        public override void OnCmdSave()
        {
        }

        public override void OnCmdPrint()
        {
        }

        /// <summary>
        /// The choice is written back only when accept is enabled, the grid is shown, the current
        /// recno is above 0 and parameters exist. Param.m_Data then moves to that recno and
        /// m_Success is set.
        /// </summary>
        public override void OnCmdAccept()
        {
            if (FORM.AcceptEnabled && FORM.GridVisible && ((IsaRecord)Data).Recno > 0 && FORM.ParamExists)
            {
                Param.m_Data.SeekTo(DATA.Recno);
                Param.m_Success = true;
            }
            // The modal dialog closes even when nothing was written back, and m_Success is then
            // left as it was.
            if (bModal)
            {
                FORM.EndModal();
            }
        }

        /// <summary>
        /// Clicking header 1003 selects key 0 and header 1004 selects key 1; seeking to the current
        /// recno keeps the same record under the new order, and other headers do nothing.
        /// </summary>
        public override void Grid_OnHdrClk()
        {
            // Column-Header
            switch (DATA.CurrentColumn)
            {
                // CASE ist eingebaut, falls mal was anderes notwendig ist.
                case 1003:
                    DATA.CurrentKey = 0;
                    DATA.MarkColumn(1003, true);
                    DATA.SeekTo(DATA.Recno);
                    break;
                case 1004:
                    DATA.CurrentKey = 1;
                    DATA.MarkColumn(1004, true);
                    DATA.SeekTo(DATA.Recno);
                    break;
            }
        }

        public void OnAfterInit()
        {
            // 2001 is the toolbar's search edit built in Create_Toolbar_IVbsEdit_2001.
            Toolbar.FocusControl = 2001;
        }

        public string GetStatusText()
        {
            return "kein Status";
        }

        /// <summary>
        /// Returning false cancels the delete when the right is missing or the user declines;
        /// otherwise the record's text lines are removed first.
        /// </summary>
        public override bool Grid_OnDeleteRecord()
        {
            if (!FORM.DeleteEnabled)
            {
                return false; 
            }

            if (!AskDelete(""))
            {
                return false; 
            }

            ILangtextzeilen q = Create_Langtextzeilen();
            // The key is type, Lkz and Nr, and the compare length 22 is the widths 2 + 2 + 18 of
            // those three parts.
            if (((IsaRecord)q).FindFirst("31" + KeyStr(Data.m_Lkz, 2) + KeyStr(Data.m_Nr, 18), 22))
            {
                // The loop stops once q leaves this record's type 31 lines or its recno drops to
                // 0, so it depends on Delete leaving q on a different record.
                while (((IsaRecord)q).Recno > 0 && q.m_Art == "31" && q.m_Lkz == Data.m_Lkz && q.m_Nr == Data.m_Nr)
                {
                    ((IsaRecord)q).Delete();
                }
            }
            // Repeats the cleanup for the type 32 lines, which belong to the second text page.
            if (((IsaRecord)q).FindFirst("32" + KeyStr(Data.m_Lkz, 2) + KeyStr(Data.m_Nr, 18), 22))
            {
                while (((IsaRecord)q).Recno > 0 && q.m_Art == "32" && q.m_Lkz == Data.m_Lkz && q.m_Nr == Data.m_Nr)
                {
                    ((IsaRecord)q).Delete();
                }
            }

            return true; 
        }

        /// <summary>
        /// Returning false cancels the new row, both on an empty input and on a number that already
        /// exists.
        /// </summary>
        public override bool Grid_OnInsertRecord()
        {
            // Anlegen einer neuen Stammdaten-Zeile
            // mit Eingabe der neuen Schlüsselnummer
            // und Prüfung, dass die nicht schon vorhanden
            // ist. Falls doch auf diese verzweigen.

            string sNr = "";
            if (!FORM.InsertEnabled)
            {
                return false; 
            }

            // neue Nummer anfordern
            sNr = LTrim(TextInput("neue Bemerkungsnummer", "", 18));
            // The input is trimmed on the left only, so a number made only of spaces also cancels.
            if (sNr == "")
            {
                return false; 
            }

            // prüfen, ob schon existiert
            ((IsaRecord)mRecSearch).CurrentKey = 0;
            // The lookup uses key 0 with type "31", two spaces for the empty Lkz and the padded
            // number, compared over the same 22 characters.
            if (((IsaRecord)mRecSearch).FindFirst("31" + "  " + KeyStr(sNr, 18), 22))
            {
                // vorhanden
                Confirm("", "Diese Bemerkung existiert bereits.");
                // The grid jumps to the existing record instead of creating a duplicate.
                DATA.SeekTo(((IsaRecord)mRecSearch).Recno);
                return false; 
            }

            // anlegen
            Data.x_Art = "31";
            Data.x_Lkz = "";
            Data.x_Nr = KeyStr(sNr, 18);

            return true; 
        }

        // Der PrimärkeyPrefix muß eine feste Kennung enthalten.
        public override string Grid_GenKeyPrefix()
        {
            // Matches the type used by insert, the searches and the type 31 text lines.
            return "31";
        }

        public override bool Grid_RecordFilter()
        {
            // Agrees with FORM.RecordFilter being false in DalriRioMain.
            return false;
        }

        public override bool Grid_OnValidate()
        {
            // Validierung der aktuellen Zeile
            // nur aufrufen, wenn Daten verändert wurden
            // Rückgabe=0 --> was falsch
            return false;
        }

        /// <summary>
        /// Fills the calculated grid columns for the current row; any column other than 2003 and
        /// 2004 gets an empty string.
        /// </summary>
        public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
        {
            string r = "";
            r = "";
            switch (nColId)
            {
                // Shows m_Daten of the first type 31 text line for this row's Lkz and Nr, looked
                // up with the same 22-character key as the delete.
                case 2003:
                    ((IsaRecord)lookupZeile).FindFirst("31" + KeyStr(Data.x_Lkz, 2) + KeyStr(Data.x_Nr, 18), 22);
                    r = lookupZeile.m_Daten;
                    break;
                case 2004:
                    // Builds the icon reference from the "00:" prefix, the path read in
                    // DalriRioMain and the icon file name.
                    r = "00:" + iconPath + "16text1.ico";
                    break;
            }
            
            return r;
        }

        /// <summary>
        /// Sets a 32000-character limit on the open page's control nCtlId, then returns the blob of
        /// type nArt for the current record's Lkz and Nr. Page1001 uses type 31 and Page1002 uses
        /// type 32.
        /// </summary>
        public string TextBoxSetup(int nCtlId, int nArt)
        {
            // The line width comes from option 7031, read in DalriRioMain; values below 20 fall
            // back to 75.
            FORM.SubForm.GetTextBox(nCtlId).SetFixedLimits(32000, nBreite);
            return BSH.LoadTextBlob(nArt, Data.m_Lkz, Data.m_Nr);
        }

        // @ OnSelect Page1001
        public void OnSelect_Page1001()
        {
            // Switching to the page and updating it makes its text box load the blob for the
            // current record.
            FORM.SetSubForm("Page1001", 0, 0);
            UpdateSubform();
        }

        // @ Source C2001
        public object Source_Page1001_C2001()
        {
            return TextBoxSetup(2001, 31);
        }

        // @ OnSetFocus C2001
        public void OnSetFocus_Page1001_C2001()
        {
            // Clearing Modify on focus means OnKillFocus saves only edits made during this visit.
            FORM.SubForm.GetTextBox(2001).Modify = false;
        }

        // @ OnKillFocus C2001
        // onChange ist nicht sehr effizient. Stattdessen OnKillFocus
        public void OnKillFocus_Page1001_C2001()
        {
            IVbsTextBox oEdit = FORM.SubForm.GetTextBox(2001);
            // Unchanged text is not written back; saved text is stored as type 31 under the
            // current record's Lkz and Nr, and DATA is refreshed afterward.
            if (oEdit.Modify)
            {
                BSH.SaveTextBlob(31, Data.m_Lkz, Data.m_Nr, ((ICraftsControl)oEdit).Text, false);
                DATA.Refresh();
            }
        }

        // @ OnSelect Toolbar
        public void OnSelect_Toolbar()
        {
            // The toolbar is a subform too and is refreshed the same way.
            FORM.SetSubForm("Toolbar", 0, 0);
            UpdateSubform();
        }

        // @ Source C2001
        public object Source_Toolbar_C2001()
        {
            return mToSearch;
        }

        // @ OnChange C2001
        public void OnChange_Toolbar_C2001()
        {
            int nLen = 0;
            // Reads up to 50 characters, trims the right and upper-cases them; an empty result
            // leaves the grid where it is.
            mToSearch = UCase(RTrim(Toolbar.GetControlText(2001, 50)));
            nLen = LEN(mToSearch);
            if (nLen == 0)
            {
                return; 
            }
            ((IsaRecord)mRecSearch).CurrentKey = 0;
            // First tries key 0 with "31", two spaces and the text, comparing 4 + nLen characters;
            // for "AB" that is "31  AB" over 6 characters, a prefix match on the number.
            if (((IsaRecord)mRecSearch).FindFirst("31" + "  " + mToSearch, 4 + nLen))
            {
                // A hit puts the grid into key 0 order before seeking, so the found recno shows
                // under the sort it was found in.
                DATA.CurrentKey = 0;
                DATA.MarkColumn(1003, true);
                DATA.SeekTo(((IsaRecord)mRecSearch).Recno);
                return; 
            }
            ((IsaRecord)mRecSearch).CurrentKey = 1;
            // Otherwise tries key 1 with "31" and the text over 2 + nLen characters, and on a hit
            // switches the grid to key 1 and column 1004.
            if (((IsaRecord)mRecSearch).FindFirst("31" + mToSearch, 2 + nLen))
            {
                DATA.CurrentKey = 1;
                DATA.MarkColumn(1004, true);
                DATA.SeekTo(((IsaRecord)mRecSearch).Recno);
                return; 
            }
            // With no match in either key the form only beeps and the grid does not move.
            FORM.Beep();
        }

        // @ Source C2002
        public object Source_Toolbar_C2002()
        {
            // The disabled C2002 field always shows an empty string.
            return "";
        }

        // @ OnValidate2 C2002
        // nix ändern
        public void OnValidate_Toolbar_C2002()
        {
        }

        // @ OnSelect Page1002
        public void OnSelect_Page1002()
        {
            // Same as Page1001, but for the type 32 text.
            FORM.SetSubForm("Page1002", 0, 0);
            UpdateSubform();
        }

        // @ Source C2001
        public object Source_Page1002_C2001()
        {
            // Type 32 is the blob that Grid_OnDeleteRecord's second loop clears line by line.
            return TextBoxSetup(2001, 32);
        }

        // @ OnSetFocus C2001
        public void OnSetFocus_Page1002_C2001()
        {
            // As on Page1001, only edits made during this focus are saved.
            FORM.SubForm.GetTextBox(2001).Modify = false;
        }

        // @ OnKillFocus C2001
        // onChange ist nicht sehr effizient. Stattdessen OnKillFocus
        public void OnKillFocus_Page1002_C2001()
        {
            IVbsTextBox oEdit = FORM.SubForm.GetTextBox(2001);
            if (oEdit.Modify)
            {
                // Saves the type 32 blob for the current record, then refreshes DATA.
                BSH.SaveTextBlob(32, Data.m_Lkz, Data.m_Nr, ((ICraftsControl)oEdit).Text, false);
                DATA.Refresh();
            }
        }

        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            // Any name other than the three pages yields null.
            switch (bsName)
            {
                case "Page1001":
                    return CreateSubForm_Page1001();
                case "Toolbar":
                    return CreateSubForm_Toolbar();
                case "Page1002":
                    return CreateSubForm_Page1002();
                default:
                    return null;
            }
        }

        public override string GetAutoDlgPages()
        {
            return "Page1001;Page1002;";
        }

        /// <summary>
        /// Each control is created only when OnBeforeCreateSubFormControl allows its id, and
        /// OnAfterCreateSubFormControl runs once it has been added.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1001()
        {
            ICraftsSubForm oSubForm = FORM.Create_SubForm("Page1001");

            if (OnBeforeCreateSubFormControl(oSubForm, 2001))
            {
                IVbsTextBox oControl = Create_Page1001_IVbsTextBox_2001();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2001, oControl);
            }

            return oSubForm;
        }

        private IVbsTextBox Create_Page1001_IVbsTextBox_2001()
        {
            IVbsTextBox oControl = FORM.Create_IVbsTextBox("C2001");
            oControl.Text = "Textbox";
            oControl.x = 2;
            oControl.y = 2;
            oControl.cx = -2;
            oControl.cy = -2;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.TextLimit = 32000;
            // TextBoxSetup later replaces this width with nBreite.
            oControl.TextWidth = 75;
            // These handlers load the type 31 text, reset Modify on focus and save when the focus
            // leaves.
            oControl.OnGetSource += Source_Page1001_C2001;
            oControl.OnSetFocus += OnSetFocus_Page1001_C2001;
            oControl.OnKillFocus += OnKillFocus_Page1001_C2001;
            return oControl;
        }

        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            ICraftsSubForm oSubForm = FORM.Create_SubForm("Toolbar");

            if (OnBeforeCreateSubFormControl(oSubForm, 1001))
            {
                IVbsStatic oControl = Create_Toolbar_IVbsStatic_1001();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 1001, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2001))
            {
                IVbsEdit oControl = Create_Toolbar_IVbsEdit_2001();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2001, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2002))
            {
                IVbsEdit oControl = Create_Toolbar_IVbsEdit_2002();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2002, oControl);
            }

            return oSubForm;
        }

        /// <summary>
        /// Fixed label in front of the search field.
        /// </summary>
        private IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            IVbsStatic oControl = FORM.Create_IVbsStatic("C1001");
            oControl.Text = "Suchen nach";
            oControl.x = 4;
            oControl.y = 5;
            oControl.cx = 40;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.InputType = craftsInputType.Static;
            return oControl;
        }

        private IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            IVbsEdit oControl = FORM.Create_IVbsEdit("C2001");
            oControl.Text = "mToSearch";
            oControl.x = 50;
            oControl.y = 3;
            oControl.cx = -34;
            oControl.cy = 12;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            // OnChange runs the two-key search on every edit.
            oControl.OnGetSource += Source_Toolbar_C2001;
            oControl.OnChange += OnChange_Toolbar_C2001;
            return oControl;
        }

        private IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            IVbsEdit oControl = FORM.Create_IVbsEdit("C2002");
            oControl.Text = "Treffer";
            oControl.x = -32;
            oControl.y = 3;
            oControl.cx = 30;
            oControl.cy = 12;
            oControl.Visible = true;
            // Display only: it is disabled, has no tab stop and its source is always empty.
            oControl.Enabled = false;
            oControl.TabStop = false;
            oControl.BackColor = 0xE2E2D4;
            oControl.OnGetSource += Source_Toolbar_C2002;
            oControl.OnValidate2 += OnValidate_Toolbar_C2002;
            return oControl;
        }

        private ICraftsSubForm CreateSubForm_Page1002()
        {
            ICraftsSubForm oSubForm = FORM.Create_SubForm("Page1002");

            if (OnBeforeCreateSubFormControl(oSubForm, 2001))
            {
                IVbsTextBox oControl = Create_Page1002_IVbsTextBox_2001();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2001, oControl);
            }

            return oSubForm;
        }

        /// <summary>
        /// Same layout as Page1001's box, but wired to the Page1002 handlers for type 32.
        /// </summary>
        private IVbsTextBox Create_Page1002_IVbsTextBox_2001()
        {
            IVbsTextBox oControl = FORM.Create_IVbsTextBox("C2001");
            oControl.Text = "Textbox";
            oControl.x = 2;
            oControl.y = 2;
            oControl.cx = -2;
            oControl.cy = -2;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.TextLimit = 32000;
            oControl.TextWidth = 75;
            oControl.OnGetSource += Source_Page1002_C2001;
            oControl.OnSetFocus += OnSetFocus_Page1002_C2001;
            oControl.OnKillFocus += OnKillFocus_Page1002_C2001;
            return oControl;
        }
    }
}
