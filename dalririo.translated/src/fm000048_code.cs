/*
 * Runs form 48, which lists the fields of one table as rows of a RECORDZOOM grid. When a caller
 * opens it with a parameter object, it returns the chosen field's number, name, type, length and
 * decimals through fm000048_Parameters. DalriRioMain sets up the form and its 30-character key
 * filter; OnInit then picks the table, builds the toolbar and fills the field list with
 * CreateFieldList before the grid is set up. CreateFieldList, the search box and the Reset button
 * all address rows through the Grid_GenKeyPrefix key prefix. Accept or a double-click copies the
 * selection and closes the modal form.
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
        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.None)]
        [Guid("7435426D-10C0-4B3A-9CA3-BF800004B991")]
        public class fm000048_code : CVbsFormModule, Ifm000048_code
        {
            /// <summary>
            /// Created on first use of Data and then reused, so every access goes through the same
            /// CRecordZoom over DATA.
            /// </summary>
            private IRecordZoom? m_DataProxy;

            public fm000048_code(CVbsBsh param_Bsh)
                : base(param_Bsh)
            {
            }

            // Properties...
            private IRecordZoom Data
            {
                get 
                { 
                    if (m_DataProxy == null) 
                    { 
                        m_DataProxy = new CRecordZoom(DATA);                     
                    }
                    return m_DataProxy;
                }
            }

            private fm000048_Parameters? Param
            {
                // Null when the form was opened without parameters; otherwise PARAM cast to
                // fm000048_Parameters, which throws if PARAM holds another type.
                get { return PARAM == null ? null : (fm000048_Parameters)PARAM; }
            }

            private bool bModal { get; set; }
            private ICraftsSubForm? Toolbar { get; set; }
            private string mToSearch { get; set; }
            private string m_TableName { get; set; }
            private IRecordZoom? mRecSearch { get; set; }
                                                          // eof "Code Generator"

            public override void DalriRioMain()
            {
                 // Created here, ahead of OnInit, because the toolbar search handler uses it.
                 mRecSearch = Create_RecordZoom();
                FORM.Messages = true;
                FORM.Profile = "..\\VBS\\FM000048.ini";
                FORM.GridColors = true;
                FORM.ValidateGrid = true;
                FORM.TableName = "RECORDZOOM";
                FORM.GridName = "RECORDZOOM";
                FORM.RecordFilter = false;
                // Grid_GenKeyPrefix and the toolbar search build their key lengths from this
                // value, and the literal 30 in CreateFieldList matches it.
                FORM.KeyFilterLen = 30;
                FORM.SubFormVisible = false;
                FORM.GridVisible = true;
                FORM.PageTitles = "";
            }

            private fm000048_code ThisObject()
            {
                return this;
            }

            public override int GetFormNo()
            {
                return 48;
            }

            public override void OnInit()
            {
                // A parameter object means a caller opened the form as a picker, so the caller's
                // table is listed and Accept is enabled; otherwise 'Adressstamm' is listed for
                // browsing only.
                if (FORM.ParamExists)
                {
                    bModal = true;
                    m_TableName = this.Param!.m_TableName;
                }
                else
                {
                    bModal = false;
                    m_TableName = "Adressstamm";
                }
                FORM.CreateToolbar();
                Toolbar = FORM.Toolbar!;
                Toolbar.UpdateControls();
                FORM.AcceptEnabled = bModal;
                FORM.InsertEnabled = false;
                FORM.DeleteEnabled = false;
                FORM.SaveEnabled = false;
                FORM.PrintEnabled = false;
                // Must come after m_TableName is assigned, because both the source record and the
                // key prefix are taken from it; passing false keeps a field list that is already
                // stored for this table.
                CreateFieldList(false);
                if (FORM.SetupGrid())
                {
                    // Key 0 is used for normal browsing; the search handler switches DATA to key 1
                    // when it jumps to a match.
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
                // Copies only when a row is selected (Recno > 0) and a caller's parameter object
                // exists; otherwise the parameters are left unchanged.
                if (FORM.AcceptEnabled == true && DATA.Recno > 0 && FORM.ParamExists == true)
                {
                    // A fresh record of the listed table supplies the metadata, looked up by the
                    // field number stored in the selected row; a row with m_FieldNo 3 yields the
                    // third field's name, its type code converted by CHR, its length and its
                    // decimals.
                    IsaRecord temp000048 = BSH.CreateRecord(m_TableName);
                    Param!.m_FieldNo = Data.m_FieldNo;
                    Param.m_FieldName = temp000048.FieldName(Data.m_FieldNo);
                    Param.m_FieldType = CHR(temp000048.FieldType(Data.m_FieldNo));
                    Param.m_FieldLen = temp000048.FieldLen(Data.m_FieldNo);
                    Param.m_FieldDec = temp000048.FieldDec(Data.m_FieldNo);
                    Param.m_Success = true;
                }

                // In modal use the form closes even when nothing was copied, so the caller must
                // check m_Success.
                if (bModal)
                    FORM.EndModal();
            }

            public override bool Grid_OnDeleteRecord()
            {
                // Returns false, in line with DeleteEnabled = false in OnInit; rows are removed
                // only by CreateFieldList.
                bool result = false;

                return result;
            }

            public override bool Grid_OnInsertRecord()
            {
                // Returns false, in line with InsertEnabled = false in OnInit; rows are created
                // only by CreateFieldList.
                bool result = false;

                return result;
            }

            public override string Grid_GenKeyPrefix()
            {
                // Built by KeyStr from the table name and KeyFilterLen (30); CreateFieldList and
                // the search use the same prefix to reach only the current table's rows.
                return KeyStr(m_TableName, FORM.KeyFilterLen);
            }

            public override bool Grid_RecordFilter()
            {
                return false;
            }

            public override bool Grid_OnValidate()
            {
                return false;
            }

            /// <summary>
            /// Makes sure RECORDZOOM rows exist for m_TableName. With fDropExisting true, it first
            /// deletes every row under the key prefix, repeating FindFirst until none match. It
            /// then inserts one row per field only when no row with that prefix remains, so a call
            /// with false leaves an existing list as it is.
            /// </summary>
            public bool CreateFieldList(bool fDropExisting)
            {
                bool result = false;

                // Works on its own cursor rather than on DATA; OnClick_Toolbar_C2002 repositions
                // DATA afterwards with GoTop.
                IRecordZoom RecSearch = Create_RecordZoom();
                
                IsaRecord recSource = BSH.CreateRecord(m_TableName);

                int ixField = 0;

                if (fDropExisting == true)
                {
                    while (RecSearch.FindFirst(Grid_GenKeyPrefix(), 30) == true)
                    {
                        RecSearch.Delete();
                    }
                }

                if (RecSearch.FindFirst(Grid_GenKeyPrefix(), 30) == false)
                {
                    ixField = 1;
                    // Field numbers run from 1 to FieldCount; a table with no fields inserts
                    // nothing.
                    while (ixField <= recSource.FieldCount)
                    {
                        RecSearch.o_TableName = recSource.TableName;
                        // Zero-padded four-digit sequence: field 7 gives "0007", and field 12
                        // gives "00012", cut to "0012".
                        RecSearch.o_LfdNr = Right("000" + CStr(ixField), 4);
                        RecSearch.o_FieldNo = ixField;
                        RecSearch.o_DisplayName = recSource.FieldName(ixField);
                        RecSearch.Insert();

                        ixField = ixField + 1;
                    }
                }

                return result;
            }

            public object Source_Toolbar_C2001()
            {
                object result = "";

                return result;
            }

            public void OnChange_Toolbar_C2001()
            {
                int n = 0;

                // Reads up to 50 characters from the search box, right-trims them and upper-cases
                // them, so "name  " becomes "NAME".
                mToSearch = UCase(RTrim(Toolbar.GetControlText(2001, 50)));

                n = LEN(mToSearch);
                // An empty box leaves the grid where it is.
                if (n == 0)
                {
                    return;
                }

                mRecSearch.CurrentKey = 1;
                // The length passed grows with the typed text: prefix plus "NAME" is searched over
                // 30 + 4 = 34 characters.
                if (mRecSearch.FindFirst(Grid_GenKeyPrefix() + mToSearch, FORM.KeyFilterLen + n))
                {
                    // Both cursors use key 1, so the record number found by mRecSearch is passed
                    // directly to DATA.SeekTo.
                    DATA.CurrentKey = 1;
                    DATA.SeekTo(mRecSearch.Recno);
                }
            }

            public object Source_Toolbar_C2002()
            {
                object result = "";

                return result;
            }

            public void OnClick_Toolbar_C2002()
            {
                // Rebuilds the list from the table's current definition, then moves the grid back
                // to the first row.
                CreateFieldList(true);
                DATA.GoTop();
            }

            public override ICraftsSubForm CreateSubFormByName(string bsName)
            {
                // Only the name "Toolbar" yields a subform; any other name returns null.
                if (bsName == "Toolbar")
                {
                    return CreateSubForm_Toolbar();
                }

                return null;
            }

            public override string GetAutoDlgPages()
            {
                return "";
            }

            private ICraftsSubForm CreateSubForm_Toolbar()
            {
                // Each of the three controls is added only when OnBeforeCreateSubFormControl
                // returns true for its id, and OnAfterCreateSubFormControl then receives the added
                // control.
                ICraftsSubForm sub = FORM.Create_SubForm("Toolbar");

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
                    IVbsPushButton obj = Create_Toolbar_IVbsPushButton_2002();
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
                c.cx = -50;
                c.cy = 12;
                c.Visible = true;
                c.Enabled = true;
                c.TabStop = false;
                // Its source callback returns an empty string, and its change event drives the
                // incremental search in OnChange_Toolbar_C2001.
                c.OnGetSource += Source_Toolbar_C2001;
                c.OnChange += OnChange_Toolbar_C2001;

                return c;
            }

            private IVbsPushButton Create_Toolbar_IVbsPushButton_2002()
            {
                IVbsPushButton c = FORM.Create_IVbsPushButton("C2002");
                c.Text = "Reset";
                c.x = -48;
                c.y = 2;
                c.cx = 46;
                c.cy = 14;
                c.Visible = true;
                c.Enabled = true;
                c.TabStop = true;
                // Reset runs OnClick_Toolbar_C2002, which drops and rebuilds the field list.
                c.OnClick += OnClick_Toolbar_C2002;

                return c;
            }
        }
}
