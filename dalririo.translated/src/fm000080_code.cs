/*
 * Shows the TMPBELDISPLAY table read-only in a grid, with a toolbar subform that holds a search
 * box. When the form gets a parameter, Grid_GenKeyPrefix builds an 18-character key prefix from
 * the passed document record, and FORM.KeyFilterLen is set to the same 18. In that mode the search
 * box is disabled. Without a parameter, typing in the search box runs OnChange_Toolbar_C2001. It
 * tries every key of the separate mRecSearch record object and moves DATA to the first hit.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt.Database;

namespace dalririo.translated
{
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B351")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class fm000080_code : CVbsFormModule, Ifm000080_code
    {
        #region Definition

        /// <summary>
        /// Starts null and is filled on the first read of Data.
        /// </summary>
        private ItmpBelDisplay m_DataProxy;

        //----- direct porting start -----//
        // tmpBelDisplay (default Type) (direct porting)
        private ItmpBelDisplay Data
        {
            // Creates the typed wrapper around DATA once and returns the same instance on later
            // reads.
            get
            {
                if (m_DataProxy == null)
                {
                    m_DataProxy = new CtmpBelDisplay(DATA);
                }
                return m_DataProxy;
            }
        }

        private CVbsDialogParameters Param
        {
            // The parameter object cast to CVbsDialogParameters, or null when the form was opened
            // without one.
            get { return (PARAM != null) ? (CVbsDialogParameters)PARAM : null; }
        }
        //----- direct porting end -----//

        public fm000080_code(CVbsBsh param_Bsh)
            : base(param_Bsh)
        {
        }

        #endregion

        #region Main

        public ICraftsSubForm Toolbar
        {
            get;
            set;
        }

        #endregion

        #region Definition

        /// <summary>
        /// Upper-cased search text taken from edit C2001; it is also what that control shows
        /// through Source_Toolbar_C2001.
        /// </summary>
        public string mToSearch { get ; set ;}
        /// <summary>
        /// A second record object used only for searching, so that the grid's DATA is moved only
        /// after a hit.
        /// </summary>
        public ItmpBelDisplay mRecSearch { get ; set ;}

        #endregion


#region Main

        public override void DalriRioMain()
        {

            mToSearch = "";
            mRecSearch = Create_tmpBelDisplay();
            FORM.Messages = true;

            FORM.Profile = "..\\VBS\\FM000080.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;
            FORM.TableName = "TMPBELDISPLAY";
            FORM.GridName = "TMPBELDISPLAY";
            FORM.RecordFilter = false;
            // 18 equals 8 + 2 + 8, the widths of the three fields joined in Grid_GenKeyPrefix, so
            // the filter covers the whole prefix. Without a parameter the length is 0.
            FORM.KeyFilterLen = IIF(FORM.ParamExists, 18, 0);
            FORM.SubFormVisible = false;
            FORM.GridVisible = true;

            FORM.PageTitles = "";
        }
#endregion

        private fm000080_code ThisObject()
        {
            return this;
        }
        //----- direct porting start -----//
        public override int GetFormNo()
        {
            return 80;
        }
        //----- direct porting end -----//

#region Event handlers

        public override void OnInit()
        {
            // The toolbar is created and cached in Toolbar before any control handler reads
            // Toolbar.GetControlText. All edit commands are then switched off, because this grid
            // is view-only.
            FORM.CreateToolbar();
            Toolbar = FORM.Toolbar;
            Toolbar.UpdateControls();
            FORM.AcceptEnabled = false;
            FORM.InsertEnabled = false;
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;

            // The starting position is set only when the grid setup succeeds: key 0, first record.
            if (FORM.SetupGrid())
            {
                DATA.CurrentKey = 0;
                DATA.GoTop();
            }
        }

        public override void OnExit()
        {
            // An empty name with zero sizes detaches the current subform as the form closes.
            FORM.SetSubForm("", 0, 0);
        }
#endregion

#region Grid handlers

        /// <summary>
        /// Returning false refuses the grid operation; insert and validate below do the same.
        /// </summary>
        public override bool Grid_OnDeleteRecord()
        {
            return false;
        }

        public override bool Grid_OnInsertRecord()
        {
            return false;
        }

        public override string Grid_GenKeyPrefix()
        {
            String sResult = "";
            if (FORM.ParamExists)
            {
                IBelege loBelege = new CBelege(Param.m_Data);
                // Joins project number, document type and document number at widths 8, 2 and 8.
                // That gives the 18 characters FORM.KeyFilterLen expects when a parameter exists.
                sResult = KeyStr(loBelege.m_PRJNR, 8) + KeyStr(loBelege.m_BELEGART, 2) + KeyStr(loBelege.m_BELEGNR, 8);
            }
            else
            {
                sResult = "";
            }
            return sResult;
        }

        public override bool Grid_OnValidate()
        {
            return false;
        }
#endregion

#region Control handlers

        public void OnSelect_Toolbar()
        {
            FORM.SetSubForm("Toolbar", 0, 0);
        }

        public object Source_Toolbar_C2001()
        {
            return mToSearch;
        }

        public bool Enable_Toolbar_C2001()
        {
            // The search box can be edited only when no parameter restricts the grid.
            return !FORM.ParamExists;
        }

        public void OnChange_Toolbar_C2001()
        {
            // lKey is the index of the key being tried; lLen is the length of the search text.
            int lKey = 0;
            int lLen = 0;
            if (FORM.ParamExists)
            {
                // With a parameter the grid is already filtered, so no search is run.
                return;
            }

            // Reads control 2001 with length 50, then trims trailing blanks and upper-cases it.
            // For example, "abc  " becomes "ABC" with lLen 3.
            mToSearch = UCase(RTrim(Toolbar.GetControlText(2001, 50)));
            lLen = LEN(mToSearch);
            // Empty or all-blank input ends the search quietly, without a beep.
            if (lLen == 0)
            {
                return;
            }

            // Each key is tried in index order and the first key that finds the prefix wins. If
            // KeyCount is 0 the loop is skipped and the form beeps.
            for (lKey = 0; lKey <= mRecSearch.KeyCount - 1; lKey += 1)
            {
                mRecSearch.CurrentKey = lKey;
                if (mRecSearch.FindFirst(mToSearch, lLen))
                {
                    // DATA takes the key index and the record number of the hit, which puts the
                    // grid on the record mRecSearch found.
                    DATA.CurrentKey = lKey;
                    DATA.SeekTo(mRecSearch.Recno);
                    return;
                }
            }
            // Reached only when no key found the search text.
            FORM.Beep();

        }

        public object Source_Toolbar_C2002()
        {
            // The read-only edit C2002 always shows an empty string.
            return "";
        }
#endregion

        public override ICraftsSubForm CreateSubFormByName(String bsName)
        {
            // "Toolbar" is the only subform name recognised; any other name returns null.
            if (bsName == "Toolbar") return CreateSubForm_Toolbar();
            else return null;
        }
        //------ direct porting start ------//
        public override String GetAutoDlgPages()
        {
            return "";
        }
        //------ direct porting end ------//

#region Create Forms
        ICraftsSubForm CreateSubForm_Toolbar()
        {
            ICraftsSubForm loSubForm = FORM.Create_SubForm("Toolbar");


            // Each control is built only if OnBeforeCreateSubFormControl agrees for its ID.
            // OnAfterCreateSubFormControl runs only after the control has been added.
            if (OnBeforeCreateSubFormControl(loSubForm, 1001))
            {
                IVbsStatic lo_Toolbar_IVbsStatic_1001 = Create_Toolbar_IVbsStatic_1001();// (206685404, "Static", 260780, 4, 5, 40, 8, "Statisches Label", 4, 7, 0, 0, lsFont, 0, 8, 0, 0, 0)
                loSubForm.AddControl(lo_Toolbar_IVbsStatic_1001);
                OnAfterCreateSubFormControl(loSubForm, 1001, lo_Toolbar_IVbsStatic_1001);
            }
            if (OnBeforeCreateSubFormControl(loSubForm, 2001))
            {
                IVbsEdit lo_Toolbar_IVbsEdit_2001 = Create_Toolbar_IVbsEdit_2001();// (206685403, "Edit", 2000, 50, 3, -34, 12, "mToSearch", 4, 7, 1, 0, lsFont, 0, 8, 0, 0, 0)
                loSubForm.AddControl(lo_Toolbar_IVbsEdit_2001);
                OnAfterCreateSubFormControl(loSubForm, 2001, lo_Toolbar_IVbsEdit_2001);
            }
            if (OnBeforeCreateSubFormControl(loSubForm, 2002))
            {
                IVbsEdit lo_Toolbar_IVbsEdit_2002 = Create_Toolbar_IVbsEdit_2002();// (206685403, "Edit", 2000, -32, 3, 30, 12, "Treffer", 2, 2, 0, 0, lsFont, 0, 8, 0, 0, 0)
                loSubForm.AddControl(lo_Toolbar_IVbsEdit_2002);
                OnAfterCreateSubFormControl(loSubForm, 2002, lo_Toolbar_IVbsEdit_2002);
            }

            return loSubForm;
        }

        IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {

            IVbsStatic lo_IVbsStatic = FORM.Create_IVbsStatic("C1001");// (206685404, "Static", 260780, 4, 5, 40, 8, "Statisches Label", 4, 7, 0, 0, lsFont, 0, 8, 0, 0, 0)
            lo_IVbsStatic.Text = "Suchen nach";
            lo_IVbsStatic.x = 4;
            lo_IVbsStatic.y = 5;
            lo_IVbsStatic.cx = 40;
            lo_IVbsStatic.cy = 8;

            lo_IVbsStatic.Visible = true;
            lo_IVbsStatic.Enabled = true;
            lo_IVbsStatic.InputType = craftsInputType.Static;
            return lo_IVbsStatic;
        }

        IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {

            IVbsEdit lo_IVbsEdit = FORM.Create_IVbsEdit("C2001");// (206685403, "Edit", 2000, 50, 3, -34, 12, "mToSearch", 4, 7, 1, 0, lsFont, 0, 8, 0, 0, 0)
            // The control text is set to the bound variable's name; the value it shows comes from
            // the OnGetSource handler attached below.
            lo_IVbsEdit.Text = "mToSearch";
            lo_IVbsEdit.x = 50;
            lo_IVbsEdit.y = 3;
            lo_IVbsEdit.cx = -34;
            lo_IVbsEdit.cy = 12;

            lo_IVbsEdit.Visible = true;
            lo_IVbsEdit.Enabled = true;
            lo_IVbsEdit.TabStop = true;

            // Binds the edit to mToSearch, makes it enabled only without a parameter, and runs the
            // search on each change.
            lo_IVbsEdit.OnGetSource += new __OnGetSourceHandler__(this.Source_Toolbar_C2001);
            lo_IVbsEdit.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Toolbar_C2001);
            lo_IVbsEdit.OnChange += new __OnChangeHandler__(this.OnChange_Toolbar_C2001);
            return lo_IVbsEdit;
        }

        IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {

            IVbsEdit lo_IVbsEdit = FORM.Create_IVbsEdit("C2002");// (206685403, "Edit", 2000, -32, 3, 30, 12, "Treffer", 2, 2, 0, 0, lsFont, 0, 8, 0, 0, 0)
            lo_IVbsEdit.Text = "Treffer";
            lo_IVbsEdit.x = -32;
            lo_IVbsEdit.y = 3;
            lo_IVbsEdit.cx = 30;
            lo_IVbsEdit.cy = 12;

            lo_IVbsEdit.Visible = true;
            // A display-only field: disabled, skipped by Tab, and bound to a source that is always
            // empty.
            lo_IVbsEdit.Enabled = false;
            lo_IVbsEdit.TabStop = false;
            lo_IVbsEdit.BackColor = 0xE2E2D4;

            lo_IVbsEdit.OnGetSource += new __OnGetSourceHandler__(this.Source_Toolbar_C2002);
            return lo_IVbsEdit;
        }

        #endregion

    }
}
