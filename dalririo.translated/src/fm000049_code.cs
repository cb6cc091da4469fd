/*
 * Shows the column records of one form grid, limited to a 49-character key prefix, and lets the
 * user jump through them by typing in the toolbar. DalriRioMain sets up the form and creates a
 * second cursor, mRecSearch. OnInit then builds m_KeyPrefix from the parameters or from fixed
 * defaults, and does so before SetupGrid runs, so Grid_GenKeyPrefix already has a prefix to return
 * when the grid is set up. Each change to the search edit looks the text up on key 2 with
 * mRecSearch and moves DATA only when it finds a match. In modal mode, Accept (or a double-click)
 * seeks the caller's m_Data to the chosen record and ends the modal run.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsReport;
using craftsReport.Interfaces;
using craftsMgt.Database;
using saPdfLib;
using saXmlHtmlParser;
using saRecordLib;

namespace dalririo.translated
{
        /// <summary>
        /// Lookup screen over a form grid's columns; in a parameterised call the chosen column is
        /// positioned in the caller's m_Data.
        /// </summary>
        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.None)]
        [Guid("7435426D-10C0-4B3A-9CA3-BF800004BAF1")]
        public class fm000049_code : CVbsFormModule, Ifm000049_code
        {
            /// <summary>
            /// Starts null and is filled by the Data getter on first use, then reused.
            /// </summary>
            private IGridColumn? m_DataProxy;

            public fm000049_code(CVbsBsh param_Bsh)
                : base(param_Bsh)
            {
            }

            private IGridColumn Data
            {
                get 
                { 
                    if (m_DataProxy == null) 
                    { 
                        m_DataProxy = new CGridColumn(DATA);                     
                    }
                    return m_DataProxy;
                }
            }

            /// <summary>
            /// Returns null when the form opened without parameters; OnInit and OnCmdAccept read it
            /// only after FORM.ParamExists is true.
            /// </summary>
            private fm000049_Parameters? Param
            {
                get { return PARAM == null ? null : (fm000049_Parameters)PARAM; }
            }

            /// <summary>
            /// True only in a parameterised call; it drives whether Accept is enabled, whether a
            /// double-click accepts and whether EndModal runs.
            /// </summary>
            private bool bModal { get; set; }
            private ICraftsSubForm? Toolbar { get; set; }
            /// <summary>
            /// Holds the last search text, upper-cased and right-trimmed; Source_Toolbar_C2001
            /// hands it back to the edit.
            /// </summary>
            private string mToSearch { get; set; } 
            /// <summary>
            /// A separate cursor for searching, so DATA stays put while a search runs and moves
            /// only on a match.
            /// </summary>
            private IGridColumn? mRecSearch { get; set; } 
            /// <summary>
            /// Set once in OnInit; it is returned for every grid prefix request and placed in front
            /// of every search text.
            /// </summary>
            private string m_KeyPrefix { get; set; } 
            // eof "Code Generator"

            public override void DalriRioMain()
            {
                // Starts empty, so the search edit's source returns an empty string rather than
                // null before the first change.
                mToSearch = "";
                mRecSearch = Create_GridColumn();
                
                FORM.Messages = true;
                FORM.Profile = "..\\VBS\\FM000049.ini";
                FORM.GridColors = true;
                FORM.ValidateGrid = true;
                FORM.TableName = "GRIDCOLUMN";
                FORM.GridName = "GRIDCOLUMN";
                FORM.RecordFilter = false;
                // Prefix width is 49 = 8 for form name + 40 for grid name + 1 for scope, as built
                // in OnInit.
                FORM.KeyFilterLen = 49;
                FORM.SubFormVisible = false;
                FORM.GridVisible = true;
                FORM.PageTitles = "";
            }

            private fm000049_code ThisObject()
            {
                return this;
            }

            public override int GetFormNo()
            {
                return 49;
            }

            public override void OnInit()
            {
                // Decides between a modal, parameterised run and a free browse of the fixed
                // default grid.
                if (FORM.ParamExists)
                {
                    bModal = true;
                    // Each part is padded to a fixed width so the three together always form a
                    // 49-character prefix.
                    m_KeyPrefix = KeyStr(Param!.m_FormName, 8) + KeyStr(Param.m_GridName, 40) + KeyStr(Param.m_Scope, 1);
                }
                else
                {
                    bModal = false;
                    // Without parameters a fixed form, grid and scope "0" are shown, and Accept
                    // stays disabled.
                    m_KeyPrefix = KeyStr("FM000073", 8) + KeyStr("BELEGVERZEICHNIS::BROWSE", 40) + "0";
                }
                // The toolbar must exist before Toolbar is read; OnChange_Toolbar_C2001 calls
                // Toolbar.GetControlText without a null check.
                FORM.CreateToolbar();
                Toolbar = FORM.Toolbar!;
                Toolbar.UpdateControls();
                // OnCmdAccept also checks AcceptEnabled, so in a non-modal run nothing is ever
                // written back.
                FORM.AcceptEnabled = bModal;
                FORM.InsertEnabled = false;
                FORM.DeleteEnabled = false;
                FORM.SaveEnabled = false;
                FORM.PrintEnabled = false;
                // Only when setup succeeds is the grid put on key 0 and moved to its first row.
                if (FORM.SetupGrid())
                {
                    DATA.CurrentKey = 0;
                    DATA.GoTop();
                }
            }

            public override void OnExit()
            {
                // folgende Zeile muss auskommentiert werden, wenn die Toolbar immer sichtbar sein soll...
                FORM.SetSubForm("", 0, 0);
            }

            public override void Grid_OnDblClk()
            {
                if (bModal)
                {
                    OnCmdAccept();
                }
            }

            public override void OnCmdAccept()
            {
                // All three must hold; a Recno of 0 or less counts as no selection, and then
                // m_Success keeps its default of false.
                if (FORM.AcceptEnabled == true && DATA.Recno > 0 && FORM.ParamExists == true)
                {
                    // The result is returned as a record position, so the caller reads the column
                    // itself through m_Data.
                    Param!.m_Data.SeekTo(DATA.Recno);
                    Param.m_Success = true;
                }

                // EndModal runs even when nothing was written, so the caller must check m_Success
                // before reading m_Data.
                if (bModal)
                    FORM.EndModal();
            }

            public override bool Grid_OnDeleteRecord()
            {
                bool result = false;

                // Like the grid's insert, deleting is not allowed here; the screen only serves to select.
                result = false;

                return result;
            }

            public override bool Grid_OnInsertRecord()
            {
                bool result = false;

                return result;
            }

            public override string Grid_GenKeyPrefix()
            {
                // Every row the grid shows starts with this prefix.
                return m_KeyPrefix;  
            }

            public override bool Grid_OnValidate()
            {
                // The grid's validation always reports success here, so it never blocks.
                bool result = true;

                return result;
            }

            public object Source_Toolbar_C2001()
            {
                // Lets the edit redisplay the stored, normalised text after a change.
                object result = mToSearch;

                return result;
            }

            public void OnChange_Toolbar_C2001()
            {
                int n = 0;

                // Only the first 50 characters are read; right-trimming keeps trailing spaces out
                // of the compared length n.
                mToSearch = UCase(RTrim(Toolbar.GetControlText(2001, 50)));

                n = LEN(mToSearch);
                // Empty text skips the search and leaves the grid as it is, but mToSearch has
                // already been reset to empty.
                if (n == 0)
                {
                    return;
                }
                
                // Searches on key 2, with the text following the 49-character prefix; typing "AB"
                // compares 51 characters.
                mRecSearch.CurrentKey = 2;
                // Compares the prefix plus the whole typed text, so a longer text narrows the
                // match; no match leaves both cursors' positions untouched.
                if (mRecSearch.FindFirst(m_KeyPrefix + mToSearch, FORM.KeyFilterLen + n))
                {
                    // DATA switches to key 2 before the jump so its order matches the key the
                    // match was found on.
                    DATA.CurrentKey = 2;
                    DATA.SeekTo(mRecSearch.Recno);

                }
             }

            public object Source_Toolbar_C2002()
            {
                // The source of field 2002 always returns an empty string.
                object result = "";


                return result;
            }

            /// <summary>
            /// Hooked to field 2002's OnValidate2 and does nothing.
            /// </summary>
            public void OnValidate_Toolbar_C2002()
            {
               
            }

            public override ICraftsSubForm CreateSubFormByName(string bsName)
            {
                if (bsName == "Toolbar")
                {
                    return CreateSubForm_Toolbar();
                }

                // Any sub-form name other than "Toolbar" gives null.
                return null;
            }

            public override string GetAutoDlgPages()
            {
                return "";
            }

            private ICraftsSubForm CreateSubForm_Toolbar()
            {
                ICraftsSubForm sub = FORM.Create_SubForm("Toolbar");

                // Each control is created and added only when OnBeforeCreateSubFormControl allows
                // it, and OnAfterCreateSubFormControl then gets the added object.
                if (OnBeforeCreateSubFormControl(sub, 1001))
                {
                    IVbsStatic obj = Create_Toolbar_IVbsStatic_1001();
                    sub.AddControl(obj);
                    OnAfterCreateSubFormControl(sub, 1001, obj);
                }

                if (OnBeforeCreateSubFormControl(sub, 2001))
                {
                    IVbsEdit obj = Create_Toolbar_IVbsEdit_2001();
                    sub.AddControl(obj);
                    OnAfterCreateSubFormControl(sub, 2001, obj);
                }

                if (OnBeforeCreateSubFormControl(sub, 2002))
                {
                    IVbsEdit obj = Create_Toolbar_IVbsEdit_2002();
                    sub.AddControl(obj);
                    OnAfterCreateSubFormControl(sub, 2002, obj);
                }

                return sub;
            }

            private IVbsStatic Create_Toolbar_IVbsStatic_1001()
            {
                IVbsStatic c = FORM.Create_IVbsStatic("C1001");
                c.Text = "Suchen nach";
                c.x = 4;
                c.y = 5;
                c.cx = 40;
                c.cy = 8;
                c.Visible = true;
                c.Enabled = true;
                c.InputType = craftsInputType.Static;

                return c;
            }

            private IVbsEdit Create_Toolbar_IVbsEdit_2001()
            {
                IVbsEdit c = FORM.Create_IVbsEdit("C2001");
                c.Text = "mToSearch";
                c.x = 50;
                c.y = 3;
                c.cx = -34;
                c.cy = 12;
                c.Visible = true;
                c.Enabled = true;
                // The search edit can be reached with Tab; the display field 2002 cannot.
                c.TabStop = true;
                c.OnGetSource += Source_Toolbar_C2001;
                c.OnChange += OnChange_Toolbar_C2001;

                return c;
            }

            private IVbsEdit Create_Toolbar_IVbsEdit_2002()
            {
                IVbsEdit c = FORM.Create_IVbsEdit("C2002");
                c.Text = "Treffer";
                c.x = -32;
                c.y = 3;
                c.cx = 30;
                c.cy = 12;
                c.Visible = true;
                // Read-only display field.
                c.Enabled = false;
                c.TabStop = false;
                c.BackColor = 14869204;
                c.OnGetSource += Source_Toolbar_C2002;
                // Only OnGetSource and OnValidate2 are wired here; this field has no OnChange
                // handler.
                c.OnValidate2 += OnValidate_Toolbar_C2002;

                return c;
            }
        }
}
