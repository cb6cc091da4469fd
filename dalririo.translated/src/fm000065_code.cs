/*
 * Grid form over the LIEFERANTENWARENGRUPPEN table, with an "Artikel" page that lists
 * STAMMPOSITIONEN rows for the current group and a toolbar search box. DalriRioMain configures the
 * form and creates a second record, mRecSearch, that is used only for searching. OnInit reads the
 * optional dialog parameters. When they are present, the form becomes a modal picker that filters
 * on a 3-character key prefix and starts at the caller's record. Grid, toolbar and page events
 * call the handlers below, and OnCmdAccept hands the chosen position back to the caller through
 * the parameter object.
 */
namespace dalririo.translated
{

    using craftsBase.Interfaces;
    using craftsBase.Modules;
    using craftsMgt.Database;
    using calriDex;
    using saRecordLib;
    using System;
    using System.Runtime.InteropServices;

    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B7D1")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class fm000065_code : CVbsFormModule, Ifm000065_code
    {
        public fm000065_code(CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }

        /// <summary>
        /// Backing field for Data; it stays null until Data is first read.
        /// </summary>
        private IRabWaGruppen m_DataProxy = null;

        /// <summary>
        /// Typed view of the DATA record, created lazily on first access so it wraps the record
        /// that exists at that time; later reads reuse the same wrapper.
        /// </summary>
        private IRabWaGruppen Data
        {
            get
            {
                if (m_DataProxy == null)
                {
                    m_DataProxy = new CRabWaGruppen((IsaRecord)DATA);
                }

                return m_DataProxy;
            }
        }

        /// <summary>
        /// Cast of PARAM; only meaningful when FORM.ParamExists is true, so each use below sits
        /// behind that check or runs only in modal mode.
        /// </summary>
        private CVbsDialogParameters Param => (CVbsDialogParameters)PARAM;
        //----------------------------------------------------------------------------------
        //###ModuleType-don't modify###
        //###CreateToolbar-don't modify###
        //###Property-don't modify###
        public Boolean bModal { get; set; }
        /// <summary>
        /// Toolbar subform cached in OnInit after FORM.CreateToolbar; OnChange_Toolbar_C2001 reads
        /// the search text from it.
        /// </summary>
        public ICraftsSubForm Toolbar { get; set; }
        /// <summary>
        /// Current toolbar search text, upper-cased and right-trimmed; it is also returned as the
        /// source of the toolbar edit, so the box shows the normalised text.
        /// </summary>
        public String mToSearch { get; set; }
        /// <summary>
        /// Separate record on the same table, so trying every key while searching does not move the
        /// grid's own DATA position.
        /// </summary>
        public IRabWaGruppen mRecSearch { get; set; }
        //###Property-don't modify###
        //###DialogModules-don't modify###
        public override void DalriRioMain()
        {
            // Reset before the form is shown so the toolbar edit starts empty.
            mToSearch = "";
            mRecSearch = Create_RabWaGruppen();

            //###Form-don't modify###
            FORM.Messages = true;
            FORM.Profile = @"..\VBS\FM000065.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;
            FORM.TableName = "LIEFERANTENWARENGRUPPEN";
            FORM.GridName = "LIEFERANTENWARENGRUPPEN";
            FORM.RecordFilter = false;
            // A one-character key filter matches the bare "W" prefix from Grid_GenKeyPrefix;
            // OnInit widens it to 3 when parameters supply the 2-character Lkz.
            FORM.KeyFilterLen = 1;
            FORM.SubFormVisible = true;
            FORM.GridVisible = true;
            FORM.PageTitles = @"Page1001=Artikel;";
        }
        //###DialogModules-don't modify###
        private fm000065_code ThisObject()
        {
            return this;
        }
        public override int GetFormNo()
        {
            return 65;
        }
        //###FormModules###
        public override void OnInit()
        {
            // Record number to restore; it stays 0 without parameters, which sends the grid to the
            // first record instead.
            int I = 0;
            I = 0;
            if (FORM.ParamExists)
            {
                bModal = true;
                // The caller's record position becomes the starting row of the grid.
                I = Param.m_Data.Recno;
                FORM.KeyFilterLen = 3;
            }
            else
            {
                bModal = false;
            }

            FORM.CreateToolbar();
            Toolbar = FORM.Toolbar;
            Toolbar.UpdateControls();

            // Accept is offered only in modal mode; insert and delete follow the user's rights
            // "Stamm_Neu" and "Stamm_Loe".
            FORM.AcceptEnabled = bModal;
            FORM.InsertEnabled = BSH.Main.TestRight("Stamm_Neu");
            FORM.DeleteEnabled = BSH.Main.TestRight("Stamm_Loe");
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;

            //Spaltenauswahl
            if (FORM.SetupGrid() == true)
            {
                DATA.MarkColumn(1003, true); //Text

                if (!FORM.ParamExists)
                {
                    DATA.MarkColumn(1002, false); //Lieferant
                }

                //Schlüssel auf Primärschlüssel setzen
                DATA.CurrentKey = 0;

                //Sicherungsposition anfahren
                if (I > 0)
                {
                    // Key 0 is selected just before, so positioning uses primary-key order; a
                    // record number from the caller wins over GoTop.
                    DATA.SeekTo(I);
                }
                else
                {
                    DATA.GoTop();
                }
                FORM.DlgPages = "(auto)";
            }
            else
            {
                // If grid setup fails, key, position and dialog pages are left untouched and only
                // a message is shown.
                MsgBox("Error on SetupGrid");
            }
        }
        public override void OnExit()
        {
            // Clearing the subform on exit detaches whichever page or toolbar subform was active.
            FORM.SetSubForm("", 0, 0);
        }
        public void UpdateSubform()
        {
            // The guard is needed because a refresh can arrive before any subform has been
            // selected.
            if (FORM.SubFormPresent == true)
                FORM.SubForm.UpdateControls();
        }

        //~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
        public override void Grid_OnRecordChange()
        {
            // Every record move refreshes the status text and the active subform, so the Artikel
            // page follows the selected group.
            FORM.StatusText = GetStatusText();
            UpdateSubform();
        }
        public override void Grid_OnAfterDelete()
        {
            // After a delete the grid sits on another record, so the same refresh as a record
            // change is run.
            Grid_OnRecordChange();
        }
        public override void Grid_OnProperties()
        {
        }
        public override void Grid_OnPrint()
        {
            OnCmdPrint();
        }
        public override void Grid_OnDblClk()
        {
            // In modal mode a double click accepts the row and closes the dialog; otherwise it
            // goes to the empty properties handler and nothing happens.
            if (bModal == true)
            {
                OnCmdAccept();
            }
            else
            {
                Grid_OnProperties();
            }
        }
        public override void OnCmdInsert()
        {
            // Both the rights-based flag and a visible grid are required before a record is
            // inserted; the same pattern guards delete and save.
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
            if (FORM.SaveEnabled && FORM.GridVisible)
            {
                // SaveEnabled is set false in OnInit, so this runs only if the flag is switched on
                // elsewhere; after Update the grid re-seeks its own record to refresh the shown
                // row.
                DATA.Update();
                DATA.SeekTo(DATA.Recno);
            }
        }
        public override void OnCmdPrint()
        {
        }
        public override void OnCmdAccept()
        {
            // update database and close
            if (FORM.AcceptEnabled && FORM.GridVisible && Data.Recno > 0)
            {
                // Runs only with a current record (Data.Recno > 0). The caller's own record is
                // then moved to the accepted row, and m_Success tells the caller that a choice was
                // made.
                DATA.Update();
                if (FORM.ParamExists)
                {
                    Param.m_Data.SeekTo(DATA.Recno);
                    Param.m_Success = true;
                }
            }

            // The modal dialog closes even when nothing was accepted; m_Success is not set on that
            // path.
            if (bModal == true)
            {
                FORM.EndModal();
            }
        }
        public String GetStatusText()
        {
            return "kein Status";
        }


        //~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
        public override Boolean Grid_OnDeleteRecord()
        {
            // Without the delete right, the grid delete is refused without asking; otherwise the
            // user's answer to AskDelete decides.
            if (FORM.DeleteEnabled == false)
            {
                return false;
            }
            return AskDelete("");
        }
        public override Boolean Grid_OnInsertRecord()
        {
            Boolean Function_Result = false;

            //Einfügen eines neuen Satzes.
            if (FORM.InsertEnabled == false)
            {
                Function_Result = false;
            }
            else if (FORM.ParamExists)
            {
                // With parameters, the new group gets the caller's Lkz; without them, two blanks
                // fill the 2-character Lkz part of the key.
                Function_Result = GlobalFunctions.InputNewRabWarGru(this, "W", Param.m_Lkz, Data);
            }
            else
            {
                Function_Result = GlobalFunctions.InputNewRabWarGru(this, "W", "  ", Data);
            }

            return Function_Result;
        }
        public override String Grid_GenKeyPrefix()
        {
            String Function_Result = "";

            //Prefix für Neue Schlüsselgenerierung
            if (FORM.ParamExists)
            {
                // Example: with m_Lkz "AB" the prefix is "WAB", 3 characters, matching
                // KeyFilterLen 3 from OnInit; without parameters it is "W", matching KeyFilterLen
                // 1.
                Function_Result = "W" + Param.m_Lkz;
            }
            else
            {
                Function_Result = "W";
            }

            return Function_Result;
        }
        public override Boolean Grid_RecordFilter()
        {
            //Recordfilter für den aktuellen Schlüssel
            //result = TRUE: Satz wird gezeigt
            //         FALSE: Satz wird nicht gezeigt
            return false;
        }

        //-------------------------------------------------------------------------------
        // Code für WinForm 'fm000065'
        //
        // Object        : DATA
        // Ereignis     : OnValidate
        //-------------------------------------------------------------------------------
        public override Boolean Grid_OnValidate()
        {
            Boolean Function_Result = false;

            String sField = "";
            // Input columns are numbered from 1000, the same numbering as MarkColumn(1003) above;
            // any column at or above 2000 is refused.
            if (DATA.InputCol >= 2000)
            {
                Function_Result = false;
                return Function_Result;
            }

            // Example: InputCol 1003 maps to field 3, whose name is then used to store the typed
            // text.
            sField = DATA.FieldName(DATA.InputCol - 1000);
            Object vValue = DATA.InputText;
            // Set takes its value by ref, which needs an Object variable rather than the property
            // itself; afterwards the subform is refreshed so the Artikel page reflects the edit.
            DATA.Set(sField, ref vValue);

            Function_Result = true;
            UpdateSubform();

            return Function_Result;
        }


        //===============================================================================
        // CONTROL FUNCTIONS
        //===============================================================================

        //-------------------------------------------------------------------------------
        // Code für CraftsPage 'Page1001'
        //
        // Object        : C2001.FILE
        // Ereignis     : CalcUserColumn
        //-------------------------------------------------------------------------------
        public String CalcUserCol_Page1001_C2001(Object oCtl, Int32 nColID) 
            => private_CalcUserCol_Page1001_C2001(oCtl != null ? new CStammpositionen(((IsaRecord)oCtl).innerRecord) : null, nColID);

        /// <summary>
        /// Fills user-defined columns of the Artikel grid with a label built only from the column
        /// ID; the wrapped record is not read. Example: ID 5 gives "Column " followed by 5 as
        /// formatted by SYSTEM.FormatLong with width 4.
        /// </summary>
        private String private_CalcUserCol_Page1001_C2001(IStammpositionen oCtl, Int32 nColID)
        {
            String Function_Result = "";

            Function_Result = "Column " + SYSTEM.FormatLong(nColID, 4);

            return Function_Result;
        }

        public void OnSelect_Page1001()
        {
            // Makes the Artikel page the current subform, then refreshes its controls.
            FORM.SetSubForm("Page1001", 0, 0);
            UpdateSubform();
        }
        public Object Source_Page1001_C2001()
        {
            // Filter value for the Artikel grid: KeyStr widths 2 for m_LKZ and 6 for m_IDENT give
            // the 8 characters that the grid's KeyFilterLen compares on key 3, so it shows the
            // STAMMPOSITIONEN rows of the current group.
            return KeyStr(Data.m_LKZ, 2) + KeyStr(Data.m_IDENT, 6);
        }
        public void OnValidate_Page1001_C2001()
        {
        }
        public Boolean OnInsert_Page1001_C2001()
        {
            // Returning false refuses inserts in the Artikel grid; deletes are refused the same
            // way below.
            return false;
        }
        public Boolean OnDelete_Page1001_C2001()
        {
            return false;
        }
        public void OnSelect_Toolbar()
        {
            FORM.SetSubForm("Toolbar", 0, 0);
            UpdateSubform();
        }
        public Object Source_Toolbar_C2001()
        {
            return mToSearch;
        }
        public void OnChange_Toolbar_C2001()
        {
            Int32 I = 0;
            Int32 nLenKeyStuff = 0;
            Int32 ILenSearch = 0;
            String sPrefix = "";

            // An empty box returns at once and leaves the grid where it is.
            mToSearch = UCase(RTrim(Toolbar.GetControlText(2001, 50)));
            ILenSearch = LEN(mToSearch);

            //Eingabe geloescht
            if (ILenSearch == 0)
            {
                return;
            }

            sPrefix = Grid_GenKeyPrefix();
            // Example: without parameters and input "AB", the search key is "WAB" and 3 characters
            // are compared.
            nLenKeyStuff = LEN(sPrefix) + ILenSearch;

            //Suchen mit allen Schluesseln
            for (I = 0; I < mRecSearch.KeyCount; I++)
            {
                mRecSearch.CurrentKey = I;
                if (mRecSearch.FindFirst(sPrefix + mToSearch, nLenKeyStuff))
                {
                    //Satz gefunden
                    DATA.CurrentKey = I;
                    DATA.SeekTo(mRecSearch.Recno);
                    return;
                }
            }
        }
        public Object Source_Toolbar_C2002()
        {
            // The "Treffer" field always shows empty text.
            return "";
        }
        public void OnValidate_Toolbar_C2002()
        {
        }
        public override ICraftsSubForm CreateSubFormByName(String bsName)
        {
            //Create called subform
            switch (bsName)
            {
                // Any name other than these two yields null.
                case "Page1001":
                    return CreateSubForm_Page1001();
                case "Toolbar":
                    return CreateSubForm_Toolbar();
            }
            return null;
        }
        public override String GetAutoDlgPages()
        {
            return @"Page1001;";
        }

        private ICraftsSubForm CreateSubForm_Page1001()
        {
            ICraftsSubForm SUB = null;
            SUB = FORM.Create_SubForm("Page1001");
            // Each control is created only if OnBeforeCreateSubFormControl allows its ID;
            // OnAfterCreateSubFormControl then receives the finished control.
            if (OnBeforeCreateSubFormControl(SUB, 2001) == true)
            {
                //Artikel
                IVbsSubFormGrid CTL = Create_Page1001_IVbsSubFormGrid_2001();
                SUB.AddControl(CTL);
                OnAfterCreateSubFormControl(SUB, 2001, CTL);
            }
            return SUB;
        }
        private IVbsSubFormGrid Create_Page1001_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid CTL = null;
            CTL = FORM.Create_IVbsSubFormGrid("C2001");
            CTL.Text = @"..\VBS\FM000065.ini;Page1001;C2001;";
            CTL.x = 2;
            CTL.y = 2;
            CTL.cx = -2;
            CTL.cy = -2;
            CTL.Visible = true;
            CTL.Enabled = true;
            CTL.TabStop = true;
            CTL.TableName = "STAMMPOSITIONEN";
            // Key 3 with an 8-character filter is compared against the value from
            // Source_Page1001_C2001.
            CTL.CurrentKey = 3;
            CTL.KeyFilterLen = 8;
            CTL.InvertOrder = false;
            CTL.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            CTL.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Page1001_C2001);
            CTL.OnInsert += new __OnInsertHandler__(OnInsert_Page1001_C2001);
            CTL.OnDelete += new __OnDeleteHandler__(OnDelete_Page1001_C2001);
            CTL.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2001);
            CTL.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1001_C2001);
            CTL.OnAfterInit();
            return CTL;
        }
        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            ICraftsSubForm SUB = null;
            SUB = FORM.Create_SubForm("Toolbar");
            if (OnBeforeCreateSubFormControl(SUB, 1001) == true)
            {
                //Suchen nach
                IVbsStatic CTL = Create_Toolbar_IVbsStatic_1001();
                SUB.AddControl(CTL);
                OnAfterCreateSubFormControl(SUB, 1001, CTL);
            }
            if (OnBeforeCreateSubFormControl(SUB, 2001) == true)
            {
                //mToSearch
                IVbsEdit CTL = Create_Toolbar_IVbsEdit_2001();
                SUB.AddControl(CTL);
                OnAfterCreateSubFormControl(SUB, 2001, CTL);
            }
            if (OnBeforeCreateSubFormControl(SUB, 2002) == true)
            {
                //Treffer
                IVbsEdit CTL = Create_Toolbar_IVbsEdit_2002();
                SUB.AddControl(CTL);
                OnAfterCreateSubFormControl(SUB, 2002, CTL);
            }
            return SUB;
        }
        private IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            IVbsStatic CTL = null;
            CTL = FORM.Create_IVbsStatic("C1001");
            CTL.Text = "Suchen nach";
            CTL.x = 4;
            CTL.y = 5;
            CTL.cx = 40;
            CTL.cy = 8;
            CTL.Visible = true;
            CTL.Enabled = true;
            CTL.InputType = craftsInputType.Static;
            return CTL;
        }
        private IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            IVbsEdit CTL = null;
            CTL = FORM.Create_IVbsEdit("C2001");
            CTL.Text = "mToSearch";
            CTL.x = 50;
            CTL.y = 3;
            CTL.cx = -34;
            CTL.cy = 12;
            CTL.Visible = true;
            CTL.Enabled = true;
            CTL.TabStop = true;
            CTL.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2001);
            // Every change in the search edit runs the incremental search in
            // OnChange_Toolbar_C2001.
            CTL.OnChange += new __OnChangeHandler__(OnChange_Toolbar_C2001);
            return CTL;
        }
        private IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            IVbsEdit CTL = null;
            CTL = FORM.Create_IVbsEdit("C2002");
            CTL.Text = "Treffer";
            CTL.x = -32;
            CTL.y = 3;
            CTL.cx = 30;
            CTL.cy = 12;
            CTL.Visible = true;
            // Display only: the field is disabled and kept out of the tab order.
            CTL.Enabled = false;
            CTL.TabStop = false;
            CTL.BackColor = 14869204;
            CTL.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2002);
            CTL.OnValidate2 += new __OnValidate2Handler__(OnValidate_Toolbar_C2002);
            return CTL;
        }
    }
}
