/*
 * Drives the user form on table and grid BENUTZER. DalriRioMain configures the form and opens a
 * temporary table under the alias tmpUserRightDialog, OnInit builds the toolbar and grid, and
 * OnExit detaches the subform and closes that table. Whenever the grid's current record changes,
 * CalcTempTableValues fills the temp table with one row per logical field of that user, keyed by
 * the padded login name, and the Page1001 subgrid shows and edits those fields through GetI/SetI
 * on the main record. Creating users and changing passwords or web passwords require the Admin
 * right and run modal page 113. A toolbar edit searches users by prefix across the keys of a
 * separate search record and moves the main grid to the hit.
 */
using System.Runtime.InteropServices;
using System;
using saRecordLib;
using craftsMgt.Database;
using craftsBase.Modules;
using craftsBase.Interfaces;

namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004AEC1")]
    [ClassInterface(ClassInterfaceType.None)]
    public class fm000112_code : CVbsFormModule, Ifm000112_code
    {
        public fm000112_code(CVbsBsh param_Bsh) : base(param_Bsh) { }
        /// <summary>
        /// Cache for the typed wrapper; it stays null until Data is first read.
        /// </summary>
        private ITalbeto_Benutzer m_DataProxy = null;
        /// <summary>
        /// Wraps the generic DATA record as ITalbeto_Benutzer on first use and returns the same
        /// wrapper afterwards, so fields such as m_LogName and m_MailRng can be read by name.
        /// </summary>
        private ITalbeto_Benutzer Data
        {
           get {
                if (m_DataProxy == null)
                    m_DataProxy = new CTalbeto_Benutzer((IsaRecord) this.DATA);
                return m_DataProxy;
            }
        }

        //$si
        //$SubFormSiDec
        //< private section >
        private ICraftsSubForm Toolbar { get; set; }
        /// <summary>
        /// Uppercased, right-trimmed search text from toolbar edit 2001; it is also that edit's
        /// source, so the control shows the normalized text.
        /// </summary>
        private string mToSearch { get; set; }

        /// <summary>
        /// Separate user record used only for searching, so trying each key in
        /// OnChange_Toolbar_C2001 switches this record's key, not the main grid's.
        /// </summary>
        private ITalbeto_Benutzer mRecSearch { get; set; }

        /// <summary>
        /// Icon folder read in DalriRioMain and placed before the icon file name in
        /// Grid_CalcUserCol.
        /// </summary>
        public string iconPath { get; set; }

        //$ei

        //$DalriRioMain
        public override void DalriRioMain()
        {
            mToSearch = "";
            mRecSearch = Create_Talbeto_Benutzer();
            FORM.Messages = true;
            FORM.Profile = "..\\VBS\\FM000112.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;
            // Table and grid are both BENUTZER; KeyFilterLen 0 leaves the main grid unfiltered.
            FORM.TableName = "BENUTZER";
            FORM.GridName = "BENUTZER";
            FORM.KeyFilterLen = 0;
            FORM.SubFormVisible = true;
            FORM.GridVisible = true;
            // Page1001 is the only subform page, matching GetAutoDlgPages and CreateSubFormByName.
            FORM.PageTitles = "Page1001=Alle Berechtigungen";
            FORM.SplitHorizontal = true;
            FORM.SplitHorizontalX = -124;
            // The alias tmpUserRightDialog is the name under which CalcTempTableValues creates
            // records on this temp table and OnExit closes it; the Page1001 grid binds to it as
            // TMPUSERRIGHTDIALOG.
            BSH.ChangeTableAlias(BSH.OpenTempTable(BSH.Main.GetFoxPath() + "tempValueList.str"), "tmpUserRightDialog");

            iconPath = BSH.Main.GetIconPath();
        }//DalriRioMain---

        //$OwnCode
        private fm000112_code ThisObject()
        {
            return this;
        }//ThisObject---
        //$OwnCodeDec
        //$OnInit
        public override int GetFormNo() { return 112; }
        public override void OnInit()
        {
            // The toolbar has to exist before FORM.Toolbar is read and its controls updated.
            FORM.CreateToolbar();
            Toolbar = FORM.Toolbar;
            Toolbar.UpdateControls();
            // Insert and delete are switched on here, but Grid_OnInsertRecord and
            // Grid_OnDeleteRecord still check these flags and the Admin right; accept, save and
            // print stay off.
            FORM.AcceptEnabled = false;
            FORM.InsertEnabled = true;
            FORM.DeleteEnabled = true;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            // The grid is positioned on key 0 and its first record only when grid setup succeeds.
            if (FORM.SetupGrid())
            {
                DATA.CurrentKey = 0;
                DATA.GoTop();
                FORM.DlgPages = "(auto)";
            }
        }//OnInit-----

        //$OnExit
        public override void OnExit()
        {
            // The subform is released before tmpUserRightDialog is closed, since the Page1001 grid
            // reads from that table.
            FORM.SetSubForm("", 0, 0);
            BSH.CloseTable("tmpUserRightDialog");
        }//OnExit-----
        //$ei

        //$UpdateSubform
        public void UpdateSubform()// 'Throws VbsMethodException
        {
            if (FORM.SubFormPresent == true)
            {
                FORM.SubForm.UpdateControls();
            }//endif
        }//UpdateSubform----
        //$ei

        //$Grid_OnRecordChange
        public override void Grid_OnRecordChange()// 'Throws VbsMethodException
        {
            // Order matters: the temp rows for the newly current user must exist before the
            // subform redraws them.
            CalcTempTableValues();
            UpdateSubform();
        }//Grid_OnRecordChange---
        //$Grid_OnAfterDelete
        public override void Grid_OnAfterDelete()// 'Throws VbsMethodException
        {
            // After a delete another record is current, so the same rebuild and refresh run for
            // it.
            Grid_OnRecordChange();
        }//Grid_OnAfterDelete---
        //$ei

        //$Grid_OnProperties
        public override void Grid_OnProperties()// 'Throws VbsScriptException, ScriptEngineException
        {
            int i = 0;
            string s = "";
            // Column 1042 opens the mail setup search seeded with the current m_MailRng; if one is
            // picked its code is stored and the record updated, otherwise the method ends without
            // showing the menu.
            if (DATA.CurrentColumn == 1042)
            {
                IMailSetup o = BSH.Main.Search_MailSetup(this, Data.m_MailRng);
                if (SYSTEM.IsEmpty(o) == false)
                {
                    Data.m_MailRng = o.m_Code;
                    DATA.Update();
                    return;
                }//endif
            }
            else
            {
                // Any other column gets a menu built from "id text;" entries with "-" as a
                // separator; GetMenuChoice returns the chosen id, so 101 and 102 open the password
                // dialogs while 100 or any other value does nothing.
                s = "101 Passwort ändern;";
                s += "102 Webpasswort ändern;";
                s += "-;";
                s += "100 Abbrechen";
                i = GetMenuChoice( s);
                switch (i)
                {
                case 101 :
                    if (CreateNewPassword( DATA) == true)
                    {
                        // On success the grid record is refreshed to show what the dialog wrote.
                        DATA.Refresh();
                        return;
                    }//endif
                    break;
                case 102 :
                    if (CreateNewWebPassword( DATA) == true)
                    {
                        DATA.Refresh();
                        return;
                    }//endif
                    break;
                }//end switch
                return;
            }//endif
        }//Grid_OnProperties---
        //$Grid_OnDblClk
        public override void Grid_OnDblClk()// 'Throws VbsScriptException, ScriptEngineException
        {
            // A double-click behaves exactly like the properties action.
            Grid_OnProperties();
        }//Grid_OnDblClk---
        //$ei

        //$CalcTempTableValues
        public void CalcTempTableValues()// 'Throws VbsScriptException, ScriptEngineException
        {
            int i = 0;
            // Creates a new record on the temp table opened in DalriRioMain.
            ItempValueList mtmpUserRightDialog = new CtempValueList( BSH.CreateRecord("tmpUserRightDialog"));
            // The key is the login name padded to 20 characters, the same length used by the
            // subgrid's KeyFilterLen and Source_Page1001_C2001. Rows are built only the first time
            // a user is shown; later visits find the key and keep the existing rows.
            if (mtmpUserRightDialog.FindFirst(CVbsBase.KeyStr(Data.m_LogName, 20), 20) == false)
            {
                // Fields are numbered from 1 to FieldCount, and only those whose type code
                // converts to "L" get a row. For example, if fields 7 and 9 are logical, rows with
                // LfdNr 7 and 9 are inserted, and LfdNr later addresses the same fields through
                // GetI and SetI.
                for (i = 1; i <= (int)(DATA.FieldCount); i++)
                {
                    if (CVbsBase.CHR( DATA.FieldType( i)) == "L")
                    {
                        mtmpUserRightDialog.o_Key = CVbsBase.KeyStr(Data.m_LogName, 20);
                        mtmpUserRightDialog.o_LfdNr = i;
                        mtmpUserRightDialog.o_Descr = DATA.FieldName( i);
                        // Value1 holds the type code, not the field's value; the value shown comes
                        // from the subgrid's user column.
                        mtmpUserRightDialog.o_Value1 = DATA.FieldType( i);
                        mtmpUserRightDialog.Insert();
                    }//endif
                }//endfor
            }//endif
        }//CalcTempTableValues---
        //$ei

        //$CreateNewUser
        public bool CreateNewUser(object xDATA)// 'Throws VbsScriptException, ScriptEngineException
        {
            // Rewraps the passed record's inner record as a typed user record; a null argument
            // stays null.
            return private_CreateNewUser((xDATA != null) ? new CTalbeto_Benutzer(((IsaRecord)xDATA).innerRecord) : null);
        }

        private bool private_CreateNewUser(ITalbeto_Benutzer xDATA)// 'Throws VbsScriptException, ScriptEngineException
        {
    // Without the Admin right a message is shown, no dialog opens and the insert is refused.
    if (BSH.Main.TestRight("Admin") == false)
            {
                BSH.Main.RightMsg("Admin", "Benutzer anlegen");
                return false;
            }//endif
            // The dialog's data is positioned at 0 here, whereas the password methods position it
            // on the current user's Recno.
            CVbsDialogParameters mParms = new CVbsDialogParameters(this, "Benutzer");
            mParms.m_Data.SeekTo(0);
            // Modal page 113 is the same dialog the password methods use; m_Success reports
            // whether it was confirmed.
            RunModalPage(113, mParms);
            if (mParms.m_Success == true)
            {
                // On confirmation the login name and both check values are copied from the dialog
                // data, with LogCheck1 cast to a long and LogCheck2 kept as a string.
                xDATA.x_LogName = CVbsBase.CStr( mParms.m_Data.Get("LogName"));
                xDATA.x_LogCheck1 = SYSTEM.CastLong( mParms.m_Data.Get("LogCheck1"));
                xDATA.x_LogCheck2 = CVbsBase.CStr( mParms.m_Data.Get("LogCheck2"));
                // A new user gets every right flag listed here set to true, an empty group and
                // SCMenu 0.
                xDATA.x_Admin = true;
                xDATA.x_Prj_Neu = true;
                xDATA.x_Prj_Verw = true;
                xDATA.x_Prj_Loe = true;
                xDATA.x_Ang_Neu = true;
                xDATA.x_Ang_Verw = true;
                xDATA.x_Ang_Loe = true;
                xDATA.x_Auftr_Neu = true;
                xDATA.x_Auftr_Verw = true;
                xDATA.x_Auftr_Loe = true;
                xDATA.x_Rng_Neu = true;
                xDATA.x_Rng_Verw = true;
                xDATA.x_Rng_Loe = true;
                xDATA.x_Beleg_Verarb = true;
                xDATA.x_Aufmass = true;
                xDATA.x_Service = true;
                xDATA.x_Mahnwesen = true;
                xDATA.x_Ueberwachung = true;
                xDATA.x_Zeiterfassung = true;
                xDATA.x_Kassenbuch = true;
                xDATA.x_Lager = true;
                xDATA.x_Gaeb = true;
                xDATA.x_Wartung = true;
                xDATA.x_Kalkulation = true;
                xDATA.x_Mitarbeiter = true;
                xDATA.x_Lieferanten = true;
                xDATA.x_Adr_Neu = true;
                xDATA.x_Adr_Loe = true;
                xDATA.x_Stamm_Neu = true;
                xDATA.x_Stamm_Aend = true;
                xDATA.x_Stamm_Loe = true;
                xDATA.x_Datanorm = true;
                xDATA.x_StdImporte = true;
                xDATA.x_StdExporte = true;
                xDATA.x_Gruppe = "";
                xDATA.x_SCMenu = 0;
            }//endif
            // The result is the dialog's success flag, so cancelling makes the insert handler
            // return false.
            var tempResult = (mParms.m_Success == true);
            mParms = null;
            return tempResult;
        }//CreateNewUser----

        //$ei

        //$CreateNewPassword
        public bool CreateNewPassword(object mDATA)
        {
            return private_CreateNewPassword((mDATA != null) ? new CTalbeto_Benutzer(((IsaRecord)mDATA).innerRecord) : null);
        }

        private bool private_CreateNewPassword(ITalbeto_Benutzer mDATA)
        {
            // Stays false unless the dialog is confirmed.
            bool CreateNewPassword = false;
            if (BSH.Main.TestRight("Admin") == false)
            {
                BSH.Main.RightMsg("Admin", "Benutzer anlegen");
                CreateNewPassword = false;
                return CreateNewPassword;
            }//endif
            CVbsDialogParameters mParms = new CVbsDialogParameters(this, "Benutzer");
            // Positions the dialog data on the current user's record number, so page 113 works on
            // that user.
            mParms.m_Data.SeekTo( mDATA.Recno);
            RunModalPage(113, mParms);
            if (mParms.m_Success == true)
            {
                // Updates the dialog's own record; Grid_OnProperties then refreshes DATA to show
                // the change.
                mParms.m_Data.Update();
                CreateNewPassword = true;
            }
            else
            {
                CreateNewPassword = false;
            }//endif
            mParms = null;
            return CreateNewPassword;
        }//CreateNewPassword
        //$ei

        //$CreateNewWebPassword
        public bool CreateNewWebPassword(object mDATA)
        {
            return private_CreateNewWebPassword((mDATA != null) ? new CTalbeto_Benutzer(((IsaRecord)mDATA).innerRecord) : null);
        }

        private bool private_CreateNewWebPassword(ITalbeto_Benutzer mDATA)
        {
            bool CreateNewWebPassword = false;
            if (BSH.Main.TestRight("Admin") == false)
            {
                BSH.Main.RightMsg("Admin", "Benutzer anlegen");
                CreateNewWebPassword = false;
                return CreateNewWebPassword;
            }//endif
            CVbsDialogParameters mParms = new CVbsDialogParameters(this, "Benutzer");
            mParms.m_Data.SeekTo( mDATA.Recno);
            // Setting m_Type to "Web" before page 113 opens is the only difference from
            // CreateNewPassword.
            mParms.m_Type = "Web";
            RunModalPage(113, mParms);
            if (mParms.m_Success == true)
            {
                mParms.m_Data.Update();
                CreateNewWebPassword = true;
            }
            else
            {
                CreateNewWebPassword = false;
            }//endif
            mParms = null;
            return CreateNewWebPassword;
        }//CreateNewWebPassword
        //$ei

        //$Grid_OnDeleteRecord
        public override bool Grid_OnDeleteRecord()// 'Throws VbsScriptException, ScriptEngineException
        {
            // Refuses the delete when deleting is switched off or the Admin right is missing;
            // otherwise the result of the delete prompt decides.
            if (FORM.DeleteEnabled == false)
            {
                return false;
            }//endif
            if (BSH.Main.TestRight("Admin") == false)
            {
                BSH.Main.RightMsg("Admin", "Benutzer löschen");
                return false;
            }//endif
            return AskDelete("");
        }//Grid_OnDeleteRecord---
        //$ei

        //$Grid_OnInsertRecord
        public override bool Grid_OnInsertRecord()// 'Throws VbsScriptException, ScriptEngineException
        {
            // Inserts go through the Admin-checked CreateNewUser on the main record; a false
            // result cancels the insert.
            if (FORM.InsertEnabled == false)
            {
                return false;
            }//endif
            return CreateNewUser( DATA);
        }//Grid_OnInsertRecord---
        //$ei

        //$Grid_OnValidate
        public override bool Grid_OnValidate()// 'Throws VbsScriptException, ScriptEngineException
        {
            string mOleDesc = "";
            // Input in columns 2000 and above, such as the icon column 2003, is rejected.
            if (DATA.InputCol >= 2000)
            {
                return false;
            }
            else
            {
                // Field columns are numbered 1000 plus the field index; for example, input in
                // column 1005 is written into field 5, looked up by its name.
                mOleDesc = DATA.FieldName( DATA.InputCol - 1000);
                object _tmp = DATA.InputText;
                DATA.Set( mOleDesc, ref _tmp);
            }//endif

            var Grid_OnValidate = true;
            // The subform shows values of this record, so it is refreshed after the write.
            UpdateSubform();
            return Grid_OnValidate;
        }//Grid_OnValidate---
        //$ei

        //$Grid_CalcUserCol
        public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)// 'Throws VbsScriptException, ScriptEngineException
        {
            string Grid_CalcUserCol = "";
            // Column 2003 of the main grid shows a person icon from the icon folder; the "00:"
            // prefix is passed on unchanged.
            if (nColId == 2003)
            {
                Grid_CalcUserCol = "00:" + iconPath + "16person.ico";
            }
            else
            {
                Grid_CalcUserCol = "";
            }//endif
            return Grid_CalcUserCol;
        }//Grid_CalcUserCol---

        public string CalcUserCol_Page1001_C2001(object oCtl, int nColID)
        {
            // Rewraps the subgrid row as a temp-table record; a null row stays null.
            return private_CalcUserCol_Page1001_C2001((oCtl != null) ? new CtempValueList(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }

        private string private_CalcUserCol_Page1001_C2001(ItempValueList oCtl, int nColID)// 'Throws VbsScriptException, ScriptEngineException
        {
            string CalcUserCol_Page1001_C2001 = "";
            // For value column 2003, reads the user field whose index the row stores in LfdNr from
            // the main record and shows it as a long converted to text; other columns stay empty.
            if (nColID == 2003)
            {
                CalcUserCol_Page1001_C2001 =  SYSTEM.CastLong( DATA.GetI( oCtl.x_LfdNr)).ToString();
            }
            return CalcUserCol_Page1001_C2001;
        }
        //$ei

        //$Toolbar

        //$OnSelect
        public void OnSelect_Toolbar()
        {//' Toolbar.OnSelect
            // Makes the toolbar the visible subform, then updates its controls.
            FORM.SetSubForm( "Toolbar", 0, 0);
            UpdateSubform();
        }
        //$ei
        //$Source
        public object Source_Toolbar_C2001()
        {//' Edit1.Source
            return mToSearch;
        }
        //$OnChange
        public void OnChange_Toolbar_C2001()
        {//' Edit1.OnChange
            int i = 0;
            int l = 0;
            // Reads up to 50 characters, trims them on the right and uppercases them; an empty
            // result leaves the grid position unchanged.
            mToSearch = CVbsBase.UCase( CVbsBase.RTrim( Toolbar.GetControlText( 2001, 50)));
            l = CVbsBase.Len( mToSearch);
            if (l == 0)
            {
                return;
            }//endif
            // Keys 0 to KeyCount-1 of the search record are tried in order with a prefix match of
            // length l, and the first hit switches the main grid to that key and seeks to the
            // found record. For example, "AB" (l = 2) is checked on key 0 first, and key 1 is
            // tried only if key 0 has no entry starting with it.
            for (i = 0; i <= (int)(mRecSearch.KeyCount - 1); i++)
            {
                mRecSearch.CurrentKey = i;
                if (mRecSearch.FindFirst( mToSearch, l) == true)
                {
                    DATA.CurrentKey = i;
                    DATA.SeekTo( mRecSearch.Recno);
                    return;
                }//endif
            }//endfor
        }
        //$ei

        //$Source
        public object Source_Toolbar_C2002()
        {//' Edit2.Source
            // The hit field always shows an empty value, and its validate handler does nothing.
            return "";
        }
        //$OnValidate
        public void OnValidate_Toolbar_C2002()
        {//' Edit2.OnValidate
        }
        //$ei

        //$OnSelect
        public void OnSelect_Page1001()
        {//' Page1001.OnSelect
            // Makes Page1001 the visible subform, then updates its controls.
            FORM.SetSubForm( "Page1001", 0, 0);
            UpdateSubform();
        }
        //$ei
        //$Source
        public object Source_Page1001_C2001()
        {//' Grid1.Source
            // The current user's 20-character key; together with KeyFilterLen 20 it limits the
            // subgrid to that user's rows.
            return CVbsBase.KeyStr(Data.m_LogName, 20);
        }

        //$OnValidate
        public void OnValidate_Page1001_C2001()
        {//' Grid1.OnValidate
            // Only edits in value column 2003 are written back: the row's LfdNr selects the user
            // field, SetI stores the input text there and the main record is updated.
            IsaGridRecord mGrid = GetSubFormGrid(2001);
            if (mGrid.InputCol == 2003)
            {
                object _tmp = mGrid.InputText;
                DATA.SetI(SYSTEM.CastLong( mGrid.Get("LfdNr")), ref _tmp);
                DATA.Update();
            }
        }
        //$ei

        //$OnInsert
        public bool OnInsert_Page1001_C2001()
        {//' Edit1.OnInsert
            // The rights rows come only from CalcTempTableValues, so the subgrid refuses inserts
            // here and deletes below.
            return false;
        }
        //$ei
        //$OnDelete
        public bool OnDelete_Page1001_C2001()
        {//' Edit1.OnDelete
            return false;
        }
        //$ei

        //$SubFormImplementation
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            // Maps the subform names passed to SetSubForm to their builders; any other name yields
            // null.
            switch (bsName)
            {
                case "Toolbar" : return CreateSubForm_Toolbar();
                case "Page1001" : return CreateSubForm_Page1001();
                default : return null;
            }
        }
        public override string GetAutoDlgPages()
        {
            return "Page1001;";
        }
        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            //Toolbar
            var mSubForm = FORM.Create_SubForm( "Toolbar");
            // Each control is created only if OnBeforeCreateSubFormControl allows its id; after it
            // is added, OnAfterCreateSubFormControl receives the same id and control.
            if (OnBeforeCreateSubFormControl(mSubForm, 1001))
            {
                var mCtrl = Create_Toolbar_IVbsStatic_1001();
                mSubForm.AddControl((ICraftsControl)mCtrl);
                OnAfterCreateSubFormControl(mSubForm, 1001, (ICraftsControl)mCtrl);
            }//endif
            if (OnBeforeCreateSubFormControl(mSubForm, 2001))
            {
                var mCtrl = Create_Toolbar_IVbsEdit_2001();
                mSubForm.AddControl((ICraftsControl)mCtrl);
                OnAfterCreateSubFormControl(mSubForm, 2001, (ICraftsControl)mCtrl);
            }//endif
            if (OnBeforeCreateSubFormControl(mSubForm, 2002))
            {
                var mCtrl = Create_Toolbar_IVbsEdit_2002();
                mSubForm.AddControl((ICraftsControl)mCtrl);
                OnAfterCreateSubFormControl(mSubForm, 2002, (ICraftsControl)mCtrl);
            }//endif
            return mSubForm;
        }//CreateSubForm_Toolbar
        private ICraftsSubForm CreateSubForm_Page1001()
        {
            //Page1001
            var mSubForm = FORM.Create_SubForm( "Page1001");
            if (OnBeforeCreateSubFormControl(mSubForm, 2001))
            {
                var mCtrl = Create_Page1001_IVbsSubFormGrid_2001();
                mSubForm.AddControl((ICraftsControl)mCtrl);
                OnAfterCreateSubFormControl(mSubForm, 2001, (ICraftsControl)mCtrl);
            }//endif
            return mSubForm;
        }//CreateSubForm_Page1001


        private IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            //Static1
            var mCtrl = FORM.Create_IVbsStatic("C1001");
            mCtrl.Text = "Suchen nach";
            mCtrl.x = 4;
            mCtrl.y = 5;
            mCtrl.cx = 40;
            mCtrl.cy = 8;
            mCtrl.Visible = true;
            mCtrl.Enabled = true;
            mCtrl.InputType = craftsInputType.Static;
            return mCtrl;
        }//Create_Toolbar_IVbsStatic_1001

        private IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            //Edit1
            var mCtrl = FORM.Create_IVbsEdit("C2001");
            // Its content comes from Source_Toolbar_C2001, and every change runs the search in
            // OnChange_Toolbar_C2001 at once.
            mCtrl.Text = "mToSearch";
            mCtrl.x = 50;
            mCtrl.y = 3;
            mCtrl.cx = -34;
            mCtrl.cy = 12;
            mCtrl.Visible = true;
            mCtrl.Enabled = true;
            mCtrl.TabStop = true;
            mCtrl.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2001);
            mCtrl.OnChange += new __OnChangeHandler__(OnChange_Toolbar_C2001);
            return mCtrl;
        }//Create_Toolbar_IVbsEdit_2001

        private IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            //Edit2
            var mCtrl = FORM.Create_IVbsEdit("C2002");
            mCtrl.Text = "Treffer";
            mCtrl.x = -32;
            mCtrl.y = 3;
            mCtrl.cx = 30;
            mCtrl.cy = 12;
            mCtrl.Visible = true;
            // Display only: disabled and outside the tab order.
            mCtrl.Enabled = false;
            mCtrl.TabStop = false;
            mCtrl.BackColor = 14869204;
            mCtrl.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2002);
            mCtrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Toolbar_C2002);
            return mCtrl;
        }//Create_Toolbar_IVbsEdit_2002

        private IVbsSubFormGrid Create_Page1001_IVbsSubFormGrid_2001()
        {
            //Grid1
            var mCtrl = FORM.Create_IVbsSubFormGrid("C2001");
            // Points to the same profile file as FORM.Profile, followed by this page and control
            // id.
            mCtrl.Text = "..\\VBS\\FM000112.INI;Page1001;C2001;";
            mCtrl.x = 2;
            mCtrl.y = 2;
            mCtrl.cx = -2;
            mCtrl.cy = -2;
            mCtrl.Visible = true;
            mCtrl.Enabled = true;
            mCtrl.TabStop = true;
            // Bound to the temp table on key 0 and filtered on the first 20 key characters, which
            // hold the padded login name.
            mCtrl.TableName = "TMPUSERRIGHTDIALOG";
            mCtrl.CurrentKey = 0;
            mCtrl.KeyFilterLen = 20;
            mCtrl.InvertOrder = false;
            mCtrl.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            mCtrl.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Page1001_C2001);
            mCtrl.OnInsert += new __OnInsertHandler__(OnInsert_Page1001_C2001);
            mCtrl.OnDelete += new __OnDeleteHandler__(OnDelete_Page1001_C2001);
            mCtrl.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2001);
            mCtrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1001_C2001);
            // Called last, after the table, key, filter and all handlers are set.
            mCtrl.OnAfterInit();
            return mCtrl;
        }//Create_Page1001_IVbsSubFormGrid_2001
        //$EiSubFormImplementation
    }
}
