/*
 * Drives a grid form over the WARTUNGSTYPEN table, with three dialog pages and a search toolbar
 * attached as sub-forms. DalriRioMain configures the form and creates the helper records. OnInit
 * decides between modal and free mode from the presence of dialog parameters and positions the
 * grid. Grid callbacks write edited cells into the current row through the Data wrapper, and two
 * columns hold package numbers that are checked against the package table or filled from a package
 * search. The sub-form grids filter their rows by keys built from the current row, and in modal
 * mode Accept copies the chosen row position back into the caller's parameter record before the
 * dialog ends.
 */
using System;
using System.Runtime.InteropServices;
using saRecordLib;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;

namespace dalririo.translated
{
    /// <summary>
    /// Form module number 2701, as returned by GetFormNo; sub-form controls reach this class's
    /// handlers through the delegates wired in the Create_ methods.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B3D1")]
    [ClassInterface(ClassInterfaceType.None)]
    public class fm002701_code : CVbsFormModule, Ifm002701_code
    {
        /// <summary>
        /// Cache for the typed view of DATA, built on first use by the Data property.
        /// </summary>
        private IWartungsTypen m_DataProxy;

        public fm002701_code(CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }

        private IWartungsTypen Data
        {
            // Builds the CWartungsTypen wrapper from DATA only once and returns the cached
            // instance on every later access.
            get { if (this.m_DataProxy == null) this.m_DataProxy = new CWartungsTypen((IsaRecord)this.DATA); return this.m_DataProxy; }
        }

        private CVbsDialogParameters Param
        {
            // Null when the form was opened without parameters; otherwise PARAM cast to the dialog
            // parameter type, which carries the caller's record and its success flag.
            get { return (this.PARAM == null ? null : ((CVbsDialogParameters)this.PARAM)); }
        }

        /// <summary>
        /// True when the form was opened with parameters; it decides whether Accept is enabled and
        /// whether double-click and Accept close the dialog.
        /// </summary>
        private Boolean bModal { get; set; }

        private ICraftsSubForm Toolbar { get; set; }

        /// <summary>
        /// Upper-cased, right-trimmed text of the toolbar search field, which is also the value
        /// that field displays.
        /// </summary>
        private String mToSearch { get; set; }

        /// <summary>
        /// Separate record used only to probe each key during a toolbar search, so a search without
        /// a hit does not move the grid's own record.
        /// </summary>
        private IWartungsTypen mRecSearch { get; set; }

        /// <summary>
        /// Helper that creates new WARTUNGSTYPEN rows and deletes them by ident.
        /// </summary>
        private WartStamm oWartung { get; set; }

        /// <summary>
        /// Position record that LookupDimTyp steps through to find an article's dimension type; the
        /// local recTeil in Grid_OnValidate hides this field.
        /// </summary>
        private IStammpositionen recTeil { get; set; }

        /// <summary>
        /// Shared result record of LookupDimTyp; each lookup repositions it, so callers read its
        /// fields right away.
        /// </summary>
        private IArtikelDimensionsTypen recTeilDim { get; set; }

        /// <summary>
        /// Set to 1, 2 or 3 when the matching dialog page is selected, and to 0 at start.
        /// </summary>
        private Int32 mSubFormFocus { get; set; }




        public override void DalriRioMain()
        {
            // The toolbar search starts with empty text and gets its own probe record.
            mToSearch = "";
            mRecSearch = this.Create_WartungsTypen();
            this.FORM.Messages = true;
            this.FORM.Profile = "..\\VBS\\FM002701.ini";
            this.FORM.GridColors = true;
            this.FORM.ValidateGrid = true;
            this.FORM.TableName = "WARTUNGSTYPEN";
            this.FORM.GridName = "WARTUNGSTYPEN";
            // Record filtering is off, which matches Grid_RecordFilter, which also returns false.
            this.FORM.RecordFilter = false;
            this.FORM.KeyFilterLen = 0;
            this.FORM.SubFormVisible = true;
            this.FORM.GridVisible = true;
            // Titles for the three pages listed by GetAutoDlgPages, keyed by the same page names.
            this.FORM.PageTitles = "Page1001=Bestandteile;Page1002=Wartungsarbeiten;Page1003=Messdatenmuster;";
            oWartung = new WartStamm(this);
            recTeil = this.Create_Stammpositionen();
            recTeilDim = this.Create_ArtikelDimensionsTypen();
            mSubFormFocus = 0;
        }

        private fm002701_code ThisObject()
        {
            return this;
        }

        public override Int32 GetFormNo()
        {
            return 2701;
        }

        public override void OnInit()
        {
            // Record number to position on; it stays 0 without parameters, so the grid starts at
            // the top.
            Int32 nRec = 0;
            nRec = 0;
            if (this.FORM.ParamExists)
            {
                bModal = true;
                // Opened as a chooser: start on the row the caller's record currently points to.
                nRec = this.Param.m_Data.Recno;
            }
            else
            {
                bModal = false;
            }

            this.FORM.CreateToolbar();
            Toolbar = this.FORM.Toolbar;
            Toolbar.UpdateControls();
            // Accept is offered only in modal mode; Save starts off, and OnCmdSave checks this
            // flag.
            this.FORM.AcceptEnabled = bModal;
            this.FORM.InsertEnabled = true;
            this.FORM.DeleteEnabled = true;
            this.FORM.SaveEnabled = false;
            this.FORM.PrintEnabled = false;
            if (this.FORM.SetupGrid())
            {
                // Key 1 becomes the active order before SeekTo or GoTop positions the grid; rows
                // are positioned only when SetupGrid succeeded.
                this.DATA.CurrentKey = 1;
                if (nRec > 0)
                {
                    this.DATA.SeekTo(nRec);
                }
                else
                {
                    this.DATA.GoTop();
                }

                // "(auto)" pairs with GetAutoDlgPages, whose list names the pages to build.
                this.FORM.DlgPages = "(auto)";
            }
            else
            {
                this.MsgBox("Error on SetupGrid");
            }
        }

        public override void OnExit()
        {
            // Detaches the active sub-form and drops the helper when the form exits.
            this.FORM.SetSubForm("", 0, 0);
            oWartung = null;
        }

        public void UpdateSubform()
        {
            // The refresh runs only while a sub-form is attached.
            if (this.FORM.SubFormPresent)
            {
                this.FORM.SubForm.UpdateControls();
            }
        }

        public override void Grid_OnRecordChange()
        {
            // Each row change refreshes the status line and reloads the attached page, whose grids
            // filter on keys taken from the new row.
            this.FORM.StatusText = GetStatusText();
            UpdateSubform();
        }

        public override void Grid_OnAfterDelete()
        {
            // After a delete the grid stands on another row, so it needs the same refresh as a row
            // change.
            Grid_OnRecordChange();
        }

        /// <summary>
        /// Opens the package search for the current cell, but only in the package columns 1008 and
        /// 1009; other columns are ignored. An empty search result leaves the row untouched.
        /// </summary>
        public override void Grid_OnProperties()
        {
            IStammPakete recKoan;
            if (this.DATA.CurrentColumn == 1008)
            {
                recKoan = this.BSH.Main.Search_Paket(this, this.Data.m_PktAnlage);
                if (!this.SYSTEM.IsEmpty(recKoan))
                {
                    // Column 1008 also copies the package's text keys into the row, unlike column
                    // 1009.
                    this.Data.m_PktAnlage = recKoan.m_PktNr;
                    this.Data.m_TextLkz = recKoan.m_TxtLkz;
                    this.Data.m_TextNr = recKoan.m_TxtNr;
                    // Writes the row, then redraws the page so its grids pick up the new package
                    // number.
                    this.DATA.Update();
                    this.FORM.SubForm.UpdateControls();
                }
            }

            if (this.DATA.CurrentColumn == 1009)
            {
                recKoan = this.BSH.Main.Search_Paket(this, this.Data.m_PktWartung);
                if (!this.SYSTEM.IsEmpty(recKoan))
                {
                    this.Data.m_PktWartung = recKoan.m_PktNr;
                    this.DATA.Update();
                    this.FORM.SubForm.UpdateControls();
                }
            }
        }

        public override void Grid_OnDblClk()
        {
            // In modal mode a double-click picks the row; otherwise it acts as the properties
            // action, which reacts only in the package columns.
            if (bModal)
            {
                this.OnCmdAccept();
            }
            else
            {
                this.Grid_OnProperties();
            }
        }

        public override void OnCmdInsert()
        {
            // Each command does nothing when its action is disabled or the grid is hidden.
            if (this.FORM.InsertEnabled && this.FORM.GridVisible)
            {
                this.DATA.Insert();
            }
        }

        public override void OnCmdDelete()
        {
            if (this.FORM.DeleteEnabled && this.FORM.GridVisible)
            {
                this.DATA.Delete();
            }
        }

        public override void OnCmdSave()
        {
            if (this.FORM.SaveEnabled && this.FORM.GridVisible)
            {
                this.DATA.Update();
                // Rereads the row at its own record number after writing it.
                this.DATA.SeekTo(this.DATA.Recno);
            }
        }

        public override void OnCmdAccept()
        {
            // Recno 0 means there is no current row, so nothing is accepted and m_Success keeps
            // its value; in modal mode the dialog still closes below.
            if (this.FORM.AcceptEnabled && this.FORM.GridVisible && ((IsaRecord)this.Data).Recno > 0)
            {
                // Pending edits are written before the caller's record is moved to the same record
                // number and success is flagged.
                this.DATA.Update();
                if (this.FORM.ParamExists)
                {
                    this.Param.m_Data.SeekTo(this.DATA.Recno);
                    this.Param.m_Success = true;
                }
            }

            if (bModal)
            {
                this.FORM.EndModal();
            }
        }

        public override void Grid_OnColumnChange()
        {
            Int32 nCol = 0;
            nCol = this.DATA.CurrentColumn;
            // Search is offered only in the two package columns, the same ones Grid_OnProperties
            // serves.
            if ((nCol == 1008) || (nCol == 1009))
            {
                this.FORM.SearchEnabled = true;
            }
            else
            {
                this.FORM.SearchEnabled = false;
            }
        }

        public String GetStatusText()
        {
            return "kein Status";
        }

        /// <summary>
        /// After the user confirms, deletes the row through oWartung by its ident, then moves to
        /// the top. Returns false on every path, also when DeleteEnabled is off or the user
        /// declines.
        /// </summary>
        public override Boolean Grid_OnDeleteRecord()
        {
            if (!this.FORM.DeleteEnabled)
            {
                return false;
            }

            if (this.AskDelete(""))
            {
                this.oWartung.DeleteAnlagenTypRec(this.Data.m_Ident);
                this.DATA.GoTop();
            }

            return false;
        }

        /// <summary>
        /// Lets oWartung create the new row. A positive record number means it was created, and the
        /// grid jumps to it with the cursor in column 1002, the column Grid_OnValidate stores as
        /// m_Nr; otherwise nothing moves. Returns false in both cases.
        /// </summary>
        public override Boolean Grid_OnInsertRecord()
        {
            Int32 nRec = 0;
            Boolean bCancel = false;
            nRec = this.oWartung.InitNewTypenRec(true);
            if (nRec > 0)
            {
                this.DATA.SeekTo(nRec);
                this.DATA.CurrentColumn = 1002;
            }

            return bCancel;
        }

        public override String Grid_GenKeyPrefix()
        {
            return "";
        }

        public override Boolean Grid_RecordFilter()
        {
            return false;
        }

        public override Boolean Grid_OnValidate()
        {
            // Input in columns numbered 2000 and above is not stored; the check returns before any
            // field is written.
            if (this.DATA.InputCol >= 2000)
            {
                return false;
            }

            // Local package record searched on key 2; it hides the recTeil field, so
            // LookupDimTyp's position record is not moved here.
            IStammPakete recTeil = this.Create_StammPakete();
            recTeil.CurrentKey = 2;
            switch (this.DATA.InputCol)
            {
                case 1002:
                    this.Data.m_Nr = this.DATA.InputText;
                    this.DATA.Update();
                    break;
                case 1008:
                    // The typed package number is stored only if a package with that 17-character
                    // KeyStr key exists; otherwise the cell keeps its old value and no message is
                    // shown.
                    if (recTeil.FindFirst(KeyStr(this.DATA.InputText, 17), 17))
                    {
                        this.Data.m_PktAnlage = this.DATA.InputText;
                        this.Data.m_TextLkz = recTeil.m_TxtLkz;
                        this.Data.m_TextNr = recTeil.m_TxtNr;
                        this.DATA.Update();
                    }

                    break;
                case 1009:
                    if (recTeil.FindFirst(KeyStr(this.DATA.InputText, 17), 17))
                    {
                        this.Data.m_PktWartung = this.DATA.InputText;
                        this.DATA.Update();
                    }

                    break;
                case 1003:
                    this.Data.m_Bez1 = this.DATA.InputText;
                    this.DATA.Update();
                    break;
                case 1004:
                    this.Data.m_Bez2 = this.DATA.InputText;
                    this.DATA.Update();
                    break;
                case 1007:
                    // m_Turnus takes the input text converted to a number with CastLong.
                    this.Data.m_Turnus = this.SYSTEM.CastLong(this.DATA.InputText);
                    this.DATA.Update();
                    break;
            }

            var Cancel = false;
            // Every validated input, including one in a column not listed above, refreshes the
            // page so its grids follow the changed row.
            this.FORM.SubForm.UpdateControls();
            return Cancel;
        }

        // Wird aufgerufen, wenn der Wert einer Spalte berechnet werden soll.
        public String CalcUserCol_Page1001_C2001(Object oCtl, Int32 nColID)
        {
            // A null control stays null; otherwise the grid row is rewrapped as a package record
            // for the private handler.
            return private_CalcUserCol_Page1001_C2001(oCtl != null ? new CStammPakete(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }

        /// <summary>
        /// Fills the computed columns of the Page1001 package grid: 2003 shows the unit text and
        /// 2004 the name of the article's dimension type; any other ID yields a placeholder such as
        /// "Column 2005".
        /// </summary>
        private String private_CalcUserCol_Page1001_C2001(IStammPakete oCtl, Int32 nColID)
        {
            String cValue = "";
            switch (nColID)
            {
                case 2003:
                    cValue = this.BSH.Main.GetMeText(oCtl.x_Einheit);
                    break;
                case 2004:
                    cValue = LookupDimTypName(oCtl.x_ArtLkz, oCtl.x_ArtNr);
                    break;
                default:
                    cValue = "Column " + this.SYSTEM.FormatLong(nColID, 4);
                    break;
            }

            return cValue;
        }

        public String LookupDimTypName(String Lkz, String ArtNr)
        {
            // Name of the dimension type that LookupDimTyp finds.
            return this.LookupDimTyp(Lkz, ArtNr).m_Bez;
        }

        /// <summary>
        /// Two-step lookup: the position record on key 0 is searched with a 20-character key of Lkz
        /// (2 characters) and ArtNr (18), then the dimension type on key 0 with the position's m_D6
        /// as 5 characters. Returns the shared recTeilDim, so a later call replaces the result.
        /// </summary>
        public IArtikelDimensionsTypen LookupDimTyp(String Lkz, String ArtNr)
        {
            recTeil.CurrentKey = 0;
            recTeil.FindFirst(KeyStr(Lkz, 2) + KeyStr(ArtNr, 18), 20);
            recTeilDim.CurrentKey = 0;
            recTeilDim.FindFirst(KeyStr(recTeil.m_D6, 5), 5);
            return recTeilDim;
        }

        public String GetDimTypFilter(Object recKoan)
        {
            return private_GetDimTypFilter(recKoan != null ? new CStammPakete(((IsaRecord)recKoan).innerRecord) : null);
        }

        private String private_GetDimTypFilter(IStammPakete recKoan)
        {
            // Yields the dimension type's m_Nr as a 5-character key; the Page1001 C2002 grid
            // filters ARTIKELDIMENSIONEN on exactly 5 characters of key 0 with it.
            return KeyStr(this.LookupDimTyp(recKoan.m_ArtLkz, recKoan.m_ArtNr).m_Nr, 5);
        }

        // Wird aufgerufen, wenn der Wert einer Spalte berechnet werden soll.
        public override String Grid_CalcUserCol(IsaGridRecord oCtl, Int32 nColId)
        {
            // The main grid has no computed columns of its own, so every ID yields empty text.
            return "";
        }

        // Wird aufgerufen, wenn der Wert einer Spalte berechnet werden soll.
        public String CalcUserCol_Page1002_C2001(Object oCtl, Int32 nColID)
        {
            return private_CalcUserCol_Page1002_C2001(oCtl != null ? new CStammPakete(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }

        /// <summary>
        /// Page1002's package grid gives every computed column ID only the placeholder text.
        /// </summary>
        private String private_CalcUserCol_Page1002_C2001(IStammPakete oCtl, Int32 nColID)
        {
            String cValue = "";
            cValue = "Column " + this.SYSTEM.FormatLong(nColID, 4);
            return cValue;
        }

        // Wird aufgerufen, wenn der Wert einer Spalte berechnet werden soll.
        public String CalcUserCol_Page1003_C2001(Object oCtl, Int32 nColID)
        {
            return private_CalcUserCol_Page1003_C2001(oCtl != null ? new CWartungsTypenDaten(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }

        private String private_CalcUserCol_Page1003_C2001(IWartungsTypenDaten oCtl, Int32 nColID)
        {
            String cValue = "";
            cValue = "Column " + this.SYSTEM.FormatLong(nColID, 4);
            return cValue;
        }

        // Wird aufgerufen, wenn der Wert einer Spalte berechnet werden soll.
        public String CalcUserCol_Page1001_C2002(Object oCtl, Int32 nColID)
        {
            return private_CalcUserCol_Page1001_C2002(oCtl != null ? new CArtikelDimensionen(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }

        private String private_CalcUserCol_Page1001_C2002(IArtikelDimensionen oCtl, Int32 nColID)
        {
            String cValue = "";
            cValue = "Column " + this.SYSTEM.FormatLong(nColID, 4);
            return cValue;
        }

        // Wird aufgerufen, wenn diese Unterform aktiviert werden soll.
        public void OnSelect_Page1001()
        {
            // Attaches the page, refreshes it and records page 1 as the selected one.
            this.FORM.SetSubForm("Page1001", 0, 0);
            UpdateSubform();
            mSubFormFocus = 1;
        }

        // Liefert den Inhalt des Controls (ist soetwas Ähnliches wie CalcUserCol)
        public Object Source_Page1001_C2001()
        {
            // Filter source for the Page1001 package grid: the row's m_PktAnlage as a 17-character
            // key, matching that grid's KeyFilterLen of 17 on key 2.
            return KeyStr(Data.m_PktAnlage, 17);
        }

        // Manuelle Feldverwaltung
        public void OnChange_Page1001_C2001()
        {
            // A new selection in the package grid changes the dimension filter, so the dimension
            // grid 2002 is redrawn.
            this.FORM.SubForm.UpdateItem(2002);
        }

        public Boolean OnInsert_Page1001_C2001()
        {
            // Package rows are not inserted from this page; the handler only returns false.
            return false;
        }

        public Boolean OnDelete_Page1001_C2001()
        {
            return false;
        }

        // Recordfilter ein- und ausschalten
        public Boolean RecFilter_Page1001_C2001()
        {
            // Reads the package grid's current row; only a row whose x_LfdNr is "000" gets false,
            // and every other row gets true.
            var record = new CStammPakete((IsaRecord)this.GetSubFormGrid(2001));
            if (record.x_LfdNr != "000")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // Liefert den Inhalt des Controls (ist soetwas Ähnliches wie CalcUserCol)
        public Object Source_Page1001_C2002()
        {
            // The filter for the dimension grid comes from the package row currently selected in
            // grid 2001.
            return GetDimTypFilter(this.GetSubFormGrid(2001));
        }

        public void OnValidate_Page1001_C2002()
        {
        }

        public Boolean OnInsert_Page1001_C2002()
        {
            return false;
        }

        public Boolean OnDelete_Page1001_C2002()
        {
            return false;
        }

        // Wird aufgerufen, wenn diese Unterform aktiviert werden soll.
        public void OnSelect_Page1002()
        {
            this.FORM.SetSubForm("Page1002", 0, 0);
            UpdateSubform();
            mSubFormFocus = 2;
        }

        // Liefert den Inhalt des Controls (ist soetwas Ähnliches wie CalcUserCol)
        public Object Source_Page1002_C2001()
        {
            // Page1002 lists the package named in m_PktWartung, keyed the same 17-character way as
            // on Page1001.
            return KeyStr(Data.m_PktWartung, 17);
        }

        public Boolean OnInsert_Page1002_C2001()
        {
            return false;
        }

        public Boolean OnDelete_Page1002_C2001()
        {
            return false;
        }

        // Recordfilter ein- und ausschalten
        public Boolean RecFilter_Page1002_C2001()
        {
            // Same rule as on Page1001: false only for x_LfdNr "000".
            var record = new CStammPakete((IsaRecord)this.GetSubFormGrid(2001));
            if (record.x_LfdNr != "000")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // Wird aufgerufen, wenn diese Unterform aktiviert werden soll.
        public void OnSelect_Page1003()
        {
            this.FORM.SetSubForm("Page1003", 0, 0);
            UpdateSubform();
            mSubFormFocus = 3;
        }

        // Liefert den Inhalt des Controls (ist soetwas Ähnliches wie CalcUserCol)
        public Object Source_Page1003_C2001()
        {
            // Page1003 rows belong to the current type through m_Ident formatted to width 8,
            // matching KeyFilterLen 8 on key 0 of WARTUNGSTYPENDATEN.
            return this.SYSTEM.FormatLong(Data.m_Ident, 8);
        }

        /// <summary>
        /// Adds a data row for the current type: FindLast on the 8-character ident finds the
        /// highest existing LfdNr, and the new number is derived from it; with no rows the first
        /// one gets LfdNr 1. The grid then jumps to the bottom and false is returned.
        /// </summary>
        public Boolean OnInsert_Page1003_C2001()
        {
            IWartungsTypenDaten rec;
            var nLfd = 0;
            var oGrid = this.GetSubFormGrid(2001);
            rec = this.Create_WartungsTypenDaten();
            nLfd = 0;
            if (rec.FindLast(SYSTEM.FormatLong(Data.m_Ident, 8), 8))
            {
                nLfd = rec.m_LfdNr + 1;
            }

            // Moves the record away from the row FindLast found before the new fields are set and
            // inserted.
            rec.SeekTo(0);
            rec.o_Ident = Data.m_Ident;
            rec.o_LfdNr = nLfd + 1;
            rec.Insert();
            oGrid.GoBottom();
            return false;
        }

        public Boolean OnDelete_Page1003_C2001()
        {
            // The user's answer to the confirmation decides the delete.
            return this.AskDelete("");
        }

        // Wird aufgerufen, wenn diese Unterform aktiviert werden soll.
        public void OnSelect_Toolbar()
        {
            // The toolbar is not a dialog page, so no page number is recorded.
            this.FORM.SetSubForm("Toolbar", 0, 0);
            UpdateSubform();
        }

        // Liefert den Inhalt des Controls (ist soetwas Ähnliches wie CalcUserCol)
        public Object Source_Toolbar_C2001()
        {
            return mToSearch;
        }

        // Manuelle Feldverwaltung
        public void OnChange_Toolbar_C2001()
        {
            var i = 0;
            var nLen = 0;
            // Reads up to 50 characters of the field, trims trailing blanks and upper-cases the
            // text; empty text stops without searching or beeping.
            mToSearch = UCase(RTrim(Toolbar.GetControlText(2001, 50)));
            nLen = LEN(mToSearch);
            if (nLen == 0)
            {
                return;
            }

            // Tries every key in order and takes the first with a prefix match of the typed
            // length. For example, "AB" is searched as a 2-character prefix on key 0, then key 1,
            // and so on. On a hit the grid switches to that key and jumps to the found row.
            for (i = 0; i < this.mRecSearch.KeyCount; i++)
            {
                this.mRecSearch.CurrentKey = i;
                if (this.mRecSearch.FindFirst(mToSearch, nLen))
                {
                    this.DATA.CurrentKey = i;
                    this.DATA.SeekTo(this.mRecSearch.Recno);
                    break;
                }
            }

            // The loop runs up to KeyCount only when no key matched, because a hit leaves it by
            // break; in that case the form beeps.
            if (i >= this.mRecSearch.KeyCount)
            {
                this.FORM.Beep();
            }
        }

        // Liefert den Inhalt des Controls (ist soetwas Ähnliches wie CalcUserCol)
        public Object Source_Toolbar_C2002()
        {
            // Toolbar field 2002 always shows empty text.
            return "";
        }

        public void OnValidate_Toolbar_C2002()
        {
        }

        // Subform erzeugen
        public override ICraftsSubForm CreateSubFormByName(String bsName)
        {
            // Maps the sub-form names used by SetSubForm to their builders; unknown names yield
            // null.
            switch (bsName)
            {
                case "Page1001":
                    return CreateSubForm_Page1001();
                case "Page1002":
                    return CreateSubForm_Page1002();
                case "Page1003":
                    return CreateSubForm_Page1003();
                case "Toolbar":
                    return CreateSubForm_Toolbar();
                default:
                    return null;
            }
        }

        // Seitenliste für das automatische Erzeugen von Unterformseiten im Dialog.
        public override String GetAutoDlgPages()
        {
            // Lists only the three pages; the toolbar is attached separately.
            return "Page1001;Page1002;Page1003;";
        }

        private ICraftsSubForm CreateSubForm_Page1001()
        {
            // Each control is created only when OnBeforeCreateSubFormControl allows it, and
            // OnAfterCreateSubFormControl sees it once it is added; Page1001 holds package grid
            // 2001 and dimension grid 2002.
            ICraftsSubForm oSubForm = this.FORM.Create_SubForm("Page1001");
            if (this.OnBeforeCreateSubFormControl(oSubForm, 2001))
            {
                IVbsSubFormGrid oCtl = Create_Page1001_IVbsSubFormGrid_2001();
                oSubForm.AddControl(oCtl);
                this.OnAfterCreateSubFormControl(oSubForm, 2001, oCtl);
            }

            if (this.OnBeforeCreateSubFormControl(oSubForm, 2002))
            {
                IVbsSubFormGrid oCtl = Create_Page1001_IVbsSubFormGrid_2002();
                oSubForm.AddControl(oCtl);
                this.OnAfterCreateSubFormControl(oSubForm, 2002, oCtl);
            }

            return oSubForm;
        }

        private IVbsSubFormGrid Create_Page1001_IVbsSubFormGrid_2001()
        {
            // Package grid: rows come from PAKETE key 2, limited to the 17 characters supplied by
            // Source_Page1001_C2001 and passed through RecFilter_Page1001_C2001.
            IVbsSubFormGrid oControl = this.FORM.Create_IVbsSubFormGrid("C2001");
            oControl.Text = "..\\VBS\\FM002701.ini;Page1001;C2001;";
            oControl.x = 2;
            oControl.y = 2;
            oControl.cx = -102;
            oControl.cy = -2;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.TableName = "PAKETE";
            oControl.CurrentKey = 2;
            oControl.KeyFilterLen = 17;
            oControl.InvertOrder = false;
            oControl.OnDesign += OnDesignGridLayout;
            oControl.OnCalcUserColumn += CalcUserCol_Page1001_C2001;
            oControl.OnRecordFilter += RecFilter_Page1001_C2001;
            oControl.OnInsert += OnInsert_Page1001_C2001;
            oControl.OnDelete += OnDelete_Page1001_C2001;
            oControl.OnGetSource += Source_Page1001_C2001;
            oControl.OnChange += OnChange_Page1001_C2001;
            oControl.OnAfterInit();
            return oControl;
        }

        private IVbsSubFormGrid Create_Page1001_IVbsSubFormGrid_2002()
        {
            // Dimension grid: ARTIKELDIMENSIONEN key 0, limited to the 5-character dimension type
            // key from Source_Page1001_C2002, with no record filter.
            IVbsSubFormGrid oControl = this.FORM.Create_IVbsSubFormGrid("C2002");
            oControl.Text = "..\\VBS\\FM002701.INI;Page1001;C2002;";
            oControl.x = -100;
            oControl.y = 2;
            oControl.cx = -2;
            oControl.cy = -2;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.TableName = "ARTIKELDIMENSIONEN";
            oControl.CurrentKey = 0;
            oControl.KeyFilterLen = 5;
            oControl.InvertOrder = false;
            oControl.OnDesign += OnDesignGridLayout;
            oControl.OnCalcUserColumn += CalcUserCol_Page1001_C2002;
            oControl.OnInsert += OnInsert_Page1001_C2002;
            oControl.OnDelete += OnDelete_Page1001_C2002;
            oControl.OnGetSource += Source_Page1001_C2002;
            oControl.OnValidate2 += OnValidate_Page1001_C2002;
            oControl.OnAfterInit();
            return oControl;
        }

        private ICraftsSubForm CreateSubForm_Page1002()
        {
            ICraftsSubForm oSubForm = this.FORM.Create_SubForm("Page1002");
            if (this.OnBeforeCreateSubFormControl(oSubForm, 2001))
            {
                IVbsSubFormGrid oCtl = Create_Page1002_IVbsSubFormGrid_2001();
                oSubForm.AddControl(oCtl);
                this.OnAfterCreateSubFormControl(oSubForm, 2001, oCtl);
            }

            return oSubForm;
        }

        private IVbsSubFormGrid Create_Page1002_IVbsSubFormGrid_2001()
        {
            // Same PAKETE key 2 setup as on Page1001, but fed with m_PktWartung through
            // Source_Page1002_C2001.
            IVbsSubFormGrid oControl = this.FORM.Create_IVbsSubFormGrid("C2001");
            oControl.Text = "..\\VBS\\FM002701.ini;Page1002;C2001;";
            oControl.x = 2;
            oControl.y = 2;
            oControl.cx = -2;
            oControl.cy = -2;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.TableName = "PAKETE";
            oControl.CurrentKey = 2;
            oControl.KeyFilterLen = 17;
            oControl.InvertOrder = false;
            oControl.OnDesign += OnDesignGridLayout;
            oControl.OnCalcUserColumn += CalcUserCol_Page1002_C2001;
            oControl.OnRecordFilter += RecFilter_Page1002_C2001;
            oControl.OnInsert += OnInsert_Page1002_C2001;
            oControl.OnDelete += OnDelete_Page1002_C2001;
            oControl.OnGetSource += Source_Page1002_C2001;
            oControl.OnAfterInit();
            return oControl;
        }

        private ICraftsSubForm CreateSubForm_Page1003()
        {
            ICraftsSubForm oSubForm = this.FORM.Create_SubForm("Page1003");
            if (this.OnBeforeCreateSubFormControl(oSubForm, 2001))
            {
                IVbsSubFormGrid oCtl = Create_Page1003_IVbsSubFormGrid_2001();
                oSubForm.AddControl(oCtl);
                this.OnAfterCreateSubFormControl(oSubForm, 2001, oCtl);
            }

            return oSubForm;
        }

        private IVbsSubFormGrid Create_Page1003_IVbsSubFormGrid_2001()
        {
            // Data rows of the current type: WARTUNGSTYPENDATEN key 0, limited to the 8-character
            // ident; inserts go through OnInsert_Page1003_C2001, and deletes need confirmation.
            IVbsSubFormGrid oControl = this.FORM.Create_IVbsSubFormGrid("C2001");
            oControl.Text = "..\\VBS\\FM002701.ini;Page1003;C2001;";
            oControl.x = 2;
            oControl.y = 2;
            oControl.cx = -2;
            oControl.cy = -2;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.TableName = "WARTUNGSTYPENDATEN";
            oControl.CurrentKey = 0;
            oControl.KeyFilterLen = 8;
            oControl.InvertOrder = false;
            oControl.OnDesign += OnDesignGridLayout;
            oControl.OnCalcUserColumn += CalcUserCol_Page1003_C2001;
            oControl.OnInsert += OnInsert_Page1003_C2001;
            oControl.OnDelete += OnDelete_Page1003_C2001;
            oControl.OnGetSource += Source_Page1003_C2001;
            oControl.OnAfterInit();
            return oControl;
        }

        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            // Toolbar layout: a label, the search field 2001 and the display-only field 2002.
            ICraftsSubForm oSubForm = this.FORM.Create_SubForm("Toolbar");
            if (this.OnBeforeCreateSubFormControl(oSubForm, 1001))
            {
                IVbsStatic oCtl = Create_Toolbar_IVbsStatic_1001();
                oSubForm.AddControl(oCtl);
                this.OnAfterCreateSubFormControl(oSubForm, 1001, oCtl);
            }

            if (this.OnBeforeCreateSubFormControl(oSubForm, 2001))
            {
                IVbsEdit oCtl = Create_Toolbar_IVbsEdit_2001();
                oSubForm.AddControl(oCtl);
                this.OnAfterCreateSubFormControl(oSubForm, 2001, oCtl);
            }

            if (this.OnBeforeCreateSubFormControl(oSubForm, 2002))
            {
                IVbsEdit oCtl = Create_Toolbar_IVbsEdit_2002();
                oSubForm.AddControl(oCtl);
                this.OnAfterCreateSubFormControl(oSubForm, 2002, oCtl);
            }

            return oSubForm;
        }

        private IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            IVbsStatic oControl = this.FORM.Create_IVbsStatic("C1001");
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
            IVbsEdit oControl = this.FORM.Create_IVbsEdit("C2001");
            oControl.Text = "mToSearch";
            oControl.x = 50;
            oControl.y = 3;
            oControl.cx = -34;
            oControl.cy = 12;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            // The field shows mToSearch, and every change runs the key search in
            // OnChange_Toolbar_C2001.
            oControl.OnGetSource += Source_Toolbar_C2001;
            oControl.OnChange += OnChange_Toolbar_C2001;
            return oControl;
        }

        private IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            IVbsEdit oControl = this.FORM.Create_IVbsEdit("C2002");
            oControl.Text = "Treffer";
            oControl.x = -32;
            oControl.y = 3;
            oControl.cx = 30;
            oControl.cy = 12;
            oControl.Visible = true;
            // Disabled and out of the tab order, so it only displays.
            oControl.Enabled = false;
            oControl.TabStop = false;
            oControl.BackColor = 0xe2e2d4;
            oControl.OnGetSource += Source_Toolbar_C2002;
            oControl.OnValidate2 += OnValidate_Toolbar_C2002;
            return oControl;
        }
    }
}
