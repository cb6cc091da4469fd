/*
 * Runs a grid form over the STAMMPOSDIMENSIONEN table, whose rows hold either a dimension code or
 * a value under a code, keyed by a 60-character key built from three 20-character parts.
 * DalriRioMain sets the form's profile and grid options. OnInit then picks modal or non-modal mode
 * from whether dialog parameters exist, builds the toolbar, positions the grid and posts
 * OnAfterInit. Grid callbacks route inserts through a menu and a text prompt, write edited cells
 * back to their field, and refresh the status text and subform. In modal use, accepting saves the
 * current row and passes its record number back through the dialog parameters before ending the
 * dialog.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;
using System;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B9C1")]
    public class fm000039_code : CVbsFormModule, Ifm000039_code
    {
        public bool bModal { get; set; }
        public ICraftsSubForm Toolbar { get; set; }
        public string mToSearch { get; set; }
        public IStammPosDimensionen mRecSearch { get; set; }

        /// <summary>
        /// Backing field for Data, created on first access and reused afterwards.
        /// </summary>
        private IStammPosDimensionen m_DataProxy;
        /// <summary>
        /// Typed wrapper over DATA with x_ and m_ fields; navigation and saving go through DATA
        /// itself.
        /// </summary>
        private IStammPosDimensionen Data
        {
            get
            {
                if (m_DataProxy is null)
                    m_DataProxy = new CStammPosDimensionen(DATA);
                return m_DataProxy;
            }
        }

        /// <summary>
        /// Null when the form has no dialog parameters, so OnInit and OnCmdAccept check
        /// FORM.ParamExists before touching it.
        /// </summary>
        private CVbsDialogParameters Param
        {
            get
            {
                if (this.PARAM is null)
                {
                    return null;
                }
                else
                {
                    return (CVbsDialogParameters)this.PARAM;
                }
            }
        }

        public fm000039_code(CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }

        /// <summary>
        /// Clears the search text and sets the form options; a KeyFilterLen of 20 equals the width
        /// of the blank prefix returned by Grid_GenKeyPrefix.
        /// </summary>
        public override void DalriRioMain()
        {
            mToSearch = "";
            FORM.Messages = true;
            FORM.Profile = "..\\VBS\\FM000039.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;
            FORM.TableName = "STAMMPOSDIMENSIONEN";
            FORM.GridName = "STAMMPOSDIMENSIONEN";
            FORM.RecordFilter = false;
            FORM.KeyFilterLen = 20;
            FORM.SubFormVisible = false;
            FORM.GridVisible = true;
            FORM.PageTitles = "";
        }

        fm000039_code ThisObject()
        {
            return this;
        }

        public override int GetFormNo()
        {
            return 39;
        }

        public override void OnInit()
        {
            int iniRecno;

            // Zero means no starting record; with parameters the grid opens on the caller's record
            // instead of the top.
            iniRecno = 0;
            if (FORM.ParamExists)
            {
                bModal = true;
                iniRecno = Param.m_Data.Recno;
            }
            else
            {
                bModal = false;
            }

            FORM.CreateToolbar();
            Toolbar = FORM.Toolbar;
            Toolbar.UpdateControls();
            FORM.AcceptEnabled = bModal;
            FORM.InsertEnabled = true;
            FORM.DeleteEnabled = true;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            // The search instance, key choice and positioning below run only when SetupGrid
            // returns true.
            if (FORM.SetupGrid())
            {
                // A separate instance, so the toolbar search can move through records without
                // moving the grid until it finds a match.
                mRecSearch = Data.CreateNewInstance();
                DATA.CurrentKey = 0;
                if (iniRecno > 0)
                    DATA.SeekTo(iniRecno);
                else
                    DATA.GoTop();

                FORM.DlgPages = "(auto)";
                FORM.PostEvent("OnAfterInit");
            }
        }

        public void OnAfterInit()
        {
        }

        /// <summary>
        /// Removes any shown subform when the form closes.
        /// </summary>
        public override void OnExit()
        {
            FORM.SetSubForm("", 0, 0);
        }

        public void UpdateSubform()
        {
            if (FORM.SubFormPresent)
                FORM.SubForm.UpdateControls();
        }

        public override void Grid_OnRecordChange()
        {
            FORM.StatusText = GetStatusText();
            UpdateSubform();
        }

        /// <summary>
        /// After a delete the grid lands on another row, so status and subform are refreshed the
        /// same way as for a record change.
        /// </summary>
        public override void Grid_OnAfterDelete()
        {
            Grid_OnRecordChange();
        }

        public override void Grid_OnProperties()
        {
            MsgBox("Properties nicht implementiert");
        }

        public override void Grid_OnPrint()
        {
            OnCmdPrint();
        }

        /// <summary>
        /// Double-click accepts the row in modal mode; otherwise it shows the properties message.
        /// </summary>
        public override void Grid_OnDblClk()
        {
            if (bModal)
                OnCmdAccept();
            else
                Grid_OnProperties();
        }

        /// <summary>
        /// Insert and delete act only when enabled and the grid is visible.
        /// </summary>
        public override void OnCmdInsert()
        {
            if (FORM.InsertEnabled && FORM.GridVisible)
                DATA.Insert();
        }

        public override void OnCmdDelete()
        {
            if (FORM.DeleteEnabled && FORM.GridVisible)
                DATA.Delete();
        }

        /// <summary>
        /// OnInit sets SaveEnabled to false, so this does nothing while that holds; when it runs,
        /// it writes the row and seeks back to the same record number.
        /// </summary>
        public override void OnCmdSave()
        {
            if (FORM.SaveEnabled && FORM.GridVisible)
            {
                DATA.Update();
                DATA.SeekTo(DATA.Recno);
            }
        }

        public override void OnCmdPrint()
        {
        }

        public override void OnCmdAccept()
        {
            // Needs a current record, so on an empty grid nothing is saved and m_Success stays
            // unset.
            if (FORM.AcceptEnabled && FORM.GridVisible && Data.Recno > 0)
            {
                DATA.Update();
                if (FORM.ParamExists)
                {
                    // Moves the caller's record to the accepted row so the caller can read the
                    // selection.
                    Param.m_Data.SeekTo(DATA.Recno);
                    Param.m_Success = true;
                }
            }

            // Ends the dialog in modal mode whether or not the save above ran.
            if (bModal)
            {
                FORM.EndModal();
            }
        }

        public string GetStatusText()
        {
            return "kein Status";
        }

        /// <summary>
        /// Asks for confirmation, and only when deleting is enabled.
        /// </summary>
        public override bool Grid_OnDeleteRecord()
        {
            if (FORM.DeleteEnabled is false)
                return false;
            return AskDelete("");
        }

        public override bool Grid_OnInsertRecord()
        {
            string input_prompt = "";
            int menu_sel = 0;
            string s = "";

            if (FORM.InsertEnabled is false)
                return false;

            s = "";
            input_prompt = "";
            // Menu entries are "id text;" pairs and "-" is a separator; option 102 gets a leading
            // "-" when there is no current record (Recno 0).
            input_prompt = input_prompt + "101 Neue Dimension...;";
            if (DATA.Recno != 0)
                input_prompt = input_prompt + "102 Neuer Dimensionswert...;";
            else
                input_prompt = input_prompt + "102 -Neuer Dimensionswert...;";
            input_prompt = input_prompt + "-;100 Abbrechen;";
            menu_sel = GetMenuChoice(input_prompt);
            // Choosing 100, or any id other than 101 or 102, leaves s empty, so the insert is
            // refused below.
            switch (menu_sel)
            {
                case 101:
                    {
                        s = LTrim(TextInput("Neue Dimension", "", 20));
                        break;
                    }

                case 102:
                    {
                        s = LTrim(TextInput("Neuer Wert", "", 20));
                        break;
                    }
            }

            // An empty or all-blank entry cancels the insert, because LTrim removes leading
            // blanks.
            if (s == "")
                return false;

            // The duplicate check runs on a separate record so the grid's current row is not
            // moved.
            var work_rec = Data.CreateRecord();
            switch (menu_sel)
            {
                case 101:
                    {
                        // Key is blank prefix + code + blank value over 60 characters; for a code
                        // "LAENGE" it is 20 spaces, KeyStr("LAENGE",20), 20 spaces. An existing
                        // match refuses the insert.
                        if (work_rec.FindFirst(Space(20) + KeyStr(s, 20) + Space(20), 60))
                            return false;
                        Data.x_Lkz = "";
                        Data.x_Artnr = "";
                        Data.x_DimCode = s;
                        Data.x_DimValue = "";
                        Data.x_Quantity = 0.0D;
                        Data.x_Comment = "";
                        Data.x_CalcSumm = false;
                        Data.x_AttmStamp = "";
                        break;
                    }

                case 102:
                    {
                        // The new value takes the code of the current row, so a value "10" under
                        // code "LAENGE" is checked as 20 spaces + KeyStr("LAENGE",20) +
                        // KeyStr("10",20).
                        if (work_rec.FindFirst(Space(20) + KeyStr(Data.m_DimCode, 20) + KeyStr(s, 20), 60))
                            return false;
                        Data.x_Lkz = "";
                        Data.x_Artnr = "";
                        Data.x_DimCode = Data.m_DimCode;
                        Data.x_DimValue = s;
                        Data.x_Quantity = 0.0D;
                        Data.x_Comment = "";
                        // The new value also inherits the current row's calculation flag.
                        Data.x_CalcSumm = Data.m_CalcSumm;
                        Data.x_AttmStamp = "";
                        break;
                    }
            }

            // True lets the grid insert the row filled in through the x_ fields.
            return true;
        }

        /// <summary>
        /// Twenty blanks, the same empty first key part used by the duplicate checks.
        /// </summary>
        public override string Grid_GenKeyPrefix()
        {
            return Space(20);
        }

        public override bool Grid_RecordFilter()
        {
            return false;
        }

        public override bool Grid_OnValidate()
        {
            string field_name = "";

            // Column ids of 2000 and above are not table fields and are rejected; ids from 1000
            // map to a field index, e.g. 1003 gives field 3.
            if (DATA.InputCol >= 2000)
                return false;

            // Feldname
            field_name = DATA.FieldName(DATA.InputCol - 1000);

            // Wert in die Datenbank übernehmen
            object input_value = DATA.InputText;
            // The typed text is stored as is, and validation always succeeds once it is written.
            DATA.Set(field_name, ref input_value);
            bool OnValidate = true;
            UpdateSubform();
            return OnValidate;
        }

        /// <summary>
        /// Shows the toolbar subform and fills its controls.
        /// </summary>
        public void OnSelect_Toolbar()
        {
            FORM.SetSubForm("Toolbar", 0, 0);
            UpdateSubform();
        }

        public object Source_Toolbar_C2001()
        {
            return mToSearch;
        }

        /// <summary>
        /// Reads up to 50 characters of the search box, right-trimmed and upper-cased, and searches
        /// as a prefix of that length; "AB" is looked up with length 2.
        /// </summary>
        public void OnChange_Toolbar_C2001()
        {
            int i = 0;
            int l = 0;

            mToSearch = UCase(RTrim(Toolbar.GetControlText(2001, 50)));
            l = LEN(mToSearch);
            if (l == 0)
                return;

            i = 0;
            // Tries key 0, then 1 and so on; the first key with a match becomes the grid's key and
            // the grid seeks to the found record.
            while (i < mRecSearch.KeyCount)
            {
                mRecSearch.CurrentKey = i;
                if (mRecSearch.FindFirst(mToSearch, l))
                {
                    DATA.CurrentKey = i;
                    DATA.SeekTo(mRecSearch.Recno);
                    return;
                }

                i++;
            }

            // A beep signals that no key gave a match.
            FORM.Beep();
        }
        /// <summary>
        /// The hit field always shows an empty string.
        /// </summary>
        public object Source_Toolbar_C2002()
        {
            return "";
        }

        public void OnValidate_Toolbar_C2002()
        {
        }

        /// <summary>
        /// Only "Toolbar" is known; any other name gets null.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            if (bsName == "Toolbar")
                return CreateSubForm_Toolbar();
            else
                return null;
        }

        public override string GetAutoDlgPages()
        {
            return "";
        }

        /// <summary>
        /// Each control is built only if OnBeforeCreateSubFormControl approves its id, and
        /// OnAfterCreateSubFormControl is told about it after it is added.
        /// </summary>
        ICraftsSubForm CreateSubForm_Toolbar()
        {
            ICraftsSubForm subform;

            subform = FORM.Create_SubForm("Toolbar");
            if (OnBeforeCreateSubFormControl(subform, 1001))
            {
                IVbsStatic control_1001;
                control_1001 = Create_Toolbar_IVbsStatic_1001();
                subform.AddControl(control_1001);
                OnAfterCreateSubFormControl(subform, 1001, control_1001);
            }

            if (OnBeforeCreateSubFormControl(subform, 2001))
            {
                IVbsEdit control_2001;
                control_2001 = Create_Toolbar_IVbsEdit_2001();
                subform.AddControl(control_2001);
                OnAfterCreateSubFormControl(subform, 2001, control_2001);
            }

            if (OnBeforeCreateSubFormControl(subform, 2002))
            {
                IVbsEdit control_2002;
                control_2002 = Create_Toolbar_IVbsEdit_2002();
                subform.AddControl(control_2002);
                OnAfterCreateSubFormControl(subform, 2002, control_2002);
            }

            return subform;
        }

        IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1001");
            control.Text = "Suchen nach";
            control.x = 4;
            control.y = 5;
            control.cx = 40;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        /// <summary>
        /// The search box reads its text from mToSearch and runs the search on every change.
        /// </summary>
        IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            IVbsEdit control = FORM.Create_IVbsEdit("C2001");
            control.Text = "mToSearch";
            control.x = 50;
            control.y = 3;
            control.cx = -34;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += Source_Toolbar_C2001;
            control.OnChange += OnChange_Toolbar_C2001;
            return control;
        }

        /// <summary>
        /// Display-only hit field: disabled and skipped by the tab order.
        /// </summary>
        IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            IVbsEdit control = FORM.Create_IVbsEdit("C2002");
            control.Text = "Treffer";
            control.x = -32;
            control.y = 3;
            control.cx = 30;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = false;
            control.TabStop = false;
            control.BackColor = 0xE2E2D4;
            control.OnGetSource += Source_Toolbar_C2002;
            control.OnValidate2 += OnValidate_Toolbar_C2002;
            return control;
        }
    }
}
