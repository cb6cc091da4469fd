/*
 * Shows the order header table (BESTELLKOPF) in a grid with a search toolbar subform, either as a
 * browse form or as a modal selection dialog. DalriRioMain sets the form properties and creates
 * the helper records. OnInit then picks the mode from whether dialog parameters exist, enables
 * commands, chooses the grid key and places the cursor. Typing in toolbar edit 2001 stores the
 * uppercased text and starts timer control 2003, whose click posts SearchDataToolbar and so runs
 * OnSearchData. In modal mode, accepting writes the chosen record's position back into the
 * caller's parameters and ends the dialog.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt.Database;
using saRecordLib;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
    [System.Runtime.InteropServices.GuidAttribute("7435426D-10C0-4B3A-9CA3-BF800004B0C1")]
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class fm001122_code : CVbsFormModule, Ifm001122_code
    {
        /// <summary>
        /// Built over this.DATA on the first read of Data and then kept, so later reads of
        /// Data.m_NRHW and Data.x_LKZ reuse the same typed wrapper.
        /// </summary>
        IBestellungen m_DataProxy;

        public fm001122_code(CVbsBsh param_Bsh) : base(param_Bsh) { }

        private IBestellungen Data
        {
            get
            {
                if (this.m_DataProxy == null)
                {
                    this.m_DataProxy = new CBestellungen(this.DATA);
                }
                return this.m_DataProxy;
            }
        }

        /// <summary>
        /// Cast of the base PARAM; it is read only on paths where FORM.ParamExists or
        /// bFilterProjekt is true, and a PARAM of another type would throw InvalidCastException
        /// here.
        /// </summary>
        private new CVbsDialogParameters Param => (CVbsDialogParameters)this.PARAM;

        /// <summary>
        /// True when the form was opened with parameters; it switches accept, insert, delete,
        /// double-click and properties between dialog and browse behaviour.
        /// </summary>
        private new bool bModal { get; set; }

        private ICraftsSubForm Toolbar { get; set; }

        /// <summary>
        /// Last search text, right-trimmed and uppercased; OnChange_Toolbar_C2001 compares against
        /// it so an unchanged text does not start the timer again.
        /// </summary>
        private string mToSearch { get; set; }

        /// <summary>
        /// Separate record used only for key lookups, so the grid's own cursor moves just through
        /// the SeekTo calls that follow a hit.
        /// </summary>
        private IBestellungen recBest { get; set; }

        private IQfwHelper oQfwHelper { get; set; }

        /// <summary>
        /// Set only when the parameters carry a non-blank project number; it selects grid key 1, an
        /// 8-character key filter and the project prefix from Grid_GenKeyPrefix.
        /// </summary>
        private bool bFilterProjekt { get; set; }

        /// <summary>
        /// Address record shared by luDest and luDestWithLkz as a one-entry cache; its current
        /// position is reused until a different key is asked for.
        /// </summary>
        private IAdressen recLuDest { get; set; }

        /// <summary>
        /// KeyFilterLen starts at 0 here and is raised to 8 only in OnInit when a project filter
        /// applies.
        /// </summary>
        public override void DalriRioMain()
        {
            this.mToSearch = "";
            this.FORM.Messages = true;
            this.FORM.Profile = "..\\VBS\\FM001122.ini";
            this.FORM.GridColors = true;
            this.FORM.ValidateGrid = true;
            this.FORM.TableName = "BESTELLKOPF";
            this.FORM.GridName = "BESTELLKOPF";
            this.FORM.RecordFilter = false;
            this.FORM.KeyFilterLen = 0;
            this.FORM.SubFormVisible = false;
            this.FORM.GridVisible = true;
            this.FORM.PageTitles = "";
            
            this.recBest = this.Create_Bestellungen();
            this.oQfwHelper = CQfwHelper.CreateInstance(this.BSH, "Bestellungen");
            this.bFilterProjekt = false;
            this.recLuDest = this.Create_Adressen();
        }

        private fm001122_code ThisObject() => this;

        public override int GetFormNo() => 1122;

        public override void OnInit()
        {
            if (this.FORM.ParamExists)
            {
                this.bModal = true;
                // RTrim makes a project number of only blanks count as empty, so no filter is set
                // for it.
                if (CVbsBase.RTrim(this.Param.m_PrjNr) != "")
                {
                    this.FORM.KeyFilterLen = 8;
                    this.bFilterProjekt = true;
                }
            }
            else
            {
                this.bModal = false;
            }

            this.FORM.CreateToolbar();
            this.Toolbar = this.FORM.Toolbar;
            this.Toolbar.UpdateControls();
            // Modal mode allows only accept, browse mode allows insert and delete but not accept;
            // saving is off in both modes.
            this.FORM.AcceptEnabled = this.bModal;
            this.FORM.InsertEnabled = !this.bModal;
            this.FORM.DeleteEnabled = !this.bModal;
            this.FORM.SaveEnabled = false;
            this.FORM.PrintEnabled = true;

            if (this.FORM.SetupGrid())
            {
                if (this.bFilterProjekt)
                {
                    // Key 1 is the key whose leading 8 characters are the project number, matching
                    // KeyFilterLen and the prefix from Grid_GenKeyPrefix.
                    this.DATA.CurrentKey = 1;
                }
                else
                {
                    this.DATA.CurrentKey = 0;
                }

                if (this.FORM.ParamExists)
                {
                    // The requested order number is padded to 15 characters and looked up on key 0
                    // of recBest; on a hit the grid jumps to that record, on a miss it starts at
                    // the top.
                    this.recBest.CurrentKey = (int)0;
                    if (this.recBest.FindFirst(KeyStr(this.Param.m_BestNr, 15), 15))
                    {
                        this.DATA.SeekTo(this.recBest.Recno);
                    }
                    else
                    {
                        this.DATA.GoTop();
                    }
                }
                else
                {
                    this.DATA.GoTop();
                }

                this.FORM.DlgPages = "(auto)";
            }
            else
            {
                this.MsgBox("Error on SetupGrid");
            }

            // Posted even when SetupGrid failed; OnAfterInit then puts the focus on search edit
            // 2001.
            this.FORM.PostEvent("OnAfterInit");
        }

        public override void OnExit()
        {
            // Clears the shown subform and drops the QFW helper when the form closes.
            FORM.SetSubForm("", 0, 0);
            oQfwHelper = null;
        }

        public void UpdateSubform()
        {
            if (FORM.SubFormPresent)
            {
                FORM.SubForm.UpdateControls();
            }
        }

        public override void Grid_OnRecordChange()
        {
            this.FORM.StatusText = this.GetStatusText();
            this.UpdateSubform();
        }

        /// <summary>
        /// After a delete, the status text and subform are refreshed for whichever record is now
        /// current.
        /// </summary>
        public override void Grid_OnAfterDelete() => this.Grid_OnRecordChange();

        public override void Grid_OnProperties()
        {
            // Only in browse mode does this open the order editor for the current record's m_NRHW;
            // in modal mode it does nothing.
            if (!this.bModal)
            {
                BSH.Main.EditBestellung(this.Data.m_NRHW);
            }
        }

        public override void Grid_OnPrint() => this.OnCmdPrint();

        public override void Grid_OnDblClk()
        {
            // In modal mode a double-click picks the record just like accept; otherwise it opens
            // the editor.
            if (this.bModal)
            {
                this.OnCmdAccept();
                return;
            }
            this.Grid_OnProperties();
        }

        public override void OnCmdInsert()
        {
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

        public override void OnCmdPrint()
        {
            if (this.FORM.PrintEnabled)
            {
                BSH.Main.BestellungDruckenEx(this, 0, this.Data.m_NRHW, 0);
            }
        }

        public override void OnCmdAccept()
        {
            // Recno > 0 requires a current record. The update is written, and with parameters the
            // caller's m_Data is moved to the same record number and m_Success is set.
            if (this.FORM.AcceptEnabled && this.FORM.GridVisible && this.DATA.Recno > (long)0)
            {
                this.DATA.Update();
                if (this.FORM.ParamExists)
                {
                    this.Param.m_Data.SeekTo(this.DATA.Recno);
                    this.Param.m_Success = true;
                }
            }
            // EndModal runs in modal mode even when nothing was accepted, so the dialog can close
            // with m_Success left as it was.
            if (this.bModal)
            {
                this.FORM.EndModal();
            }
        }

        public void OnAfterInit()
        {
            this.Toolbar.FocusControl = 2001;
        }

        public void SearchDataToolbar()
        {
            this.OnSearchData(this.mToSearch);
        }

        /// <summary>
        /// Each timer helper looks the control up by ID and does nothing when the subform has no
        /// such timer, for example when OnBeforeCreateSubFormControl declined to create it.
        /// </summary>
        private void TimerControl_SetIntervall(ICraftsSubForm oSubform, int nControlID, int nIntervall)
        {
            if (oSubform.GetTimerControl(nControlID) != null)
            {
                oSubform.GetTimerControl(nControlID).SetIntervall(nIntervall);
            }
        }

        private void TimerControl_Start(ICraftsSubForm oSubform, int nControlID)
        {
            if (oSubform.GetTimerControl(nControlID) != null)
            {
                oSubform.GetTimerControl(nControlID).Start();
            }
        }

        private void TimerControl_Stop(ICraftsSubForm oSubform, int nControlID)
        {
            if (oSubform.GetTimerControl(nControlID) != null)
            {
                oSubform.GetTimerControl(nControlID).Stop();
            }
        }

        private IAdressen luDest(string bsNr)
        {
            // The lookup is skipped when the cached address already has this DESTDEBNR. Otherwise
            // key 0 is searched with a 15-character key, and on a miss the record is set to record
            // number 0.
            if (this.recLuDest.m_DESTDEBNR != bsNr)
            {
                this.recLuDest.CurrentKey = (int)0;
                if (!this.recLuDest.FindFirst(KeyStr(bsNr, 15), 15))
                {
                    this.recLuDest.SeekTo((int)0);
                }
            }
            return this.recLuDest;
        }

        private IAdressen luDestWithLkz(string bsLkz)
        {
            // Reuses the cached address only if both the country code and the type " 3" match;
            // otherwise key 5 is searched with " 3" followed by the 2-character code, so "DE"
            // gives " 3DE" compared over 4 characters.
            if (this.recLuDest.m_LkzImport != bsLkz || this.recLuDest.m_DESTTYP != " 3")
            {
                this.recLuDest.CurrentKey = (int)5;
                if (!this.recLuDest.FindFirst(" 3" + CVbsBase.KeyStr(bsLkz, 2), 4))
                {
                    this.recLuDest.SeekTo((int)0);
                }
            }
            return this.recLuDest;
        }

        public string GetStatusText()
        {
            return "kein Status";
        }

        public override bool Grid_OnDeleteRecord()
        {
            // With delete disabled, the grid delete is refused before any question is asked;
            // otherwise the user's answer to AskDelete decides.
            if (!this.FORM.DeleteEnabled)
            {
                return false;
            }
            bool bAccept = this.AskDelete("");
            return bAccept;
        }

        public override bool Grid_OnInsertRecord()
        {
            bool functionReturnValue = false;
            if (!this.FORM.InsertEnabled)
            {
                functionReturnValue = false;
                return functionReturnValue;
            }
            // Creates a new order of type " TAGLOHN" through the main object; an empty result
            // means the insert failed and false is returned.
            var recNeu = BSH.Main.BestellungErrichtenEx(this, " TAGLOHN", "", this.Data) as IBestellungen;
            if (SYSTEM.IsEmpty(recNeu))
            {
                functionReturnValue = false;
            }
            else
            {
                functionReturnValue = true;
                // On success the properties event is posted, which opens the editor for the new
                // record in browse mode.
                this.FORM.PostEvent("Grid_OnProperties");
            }
            return functionReturnValue;
        }

        public override string Grid_GenKeyPrefix()
        {
            string bsKey = "";
            // The 8-character project prefix keeps grid keys and searches inside the filtered
            // project; without the filter the prefix is empty.
            if (this.bFilterProjekt)
            {
                bsKey = CVbsBase.KeyStr(this.Param.m_PrjNr, 8);
            }
            else
            {
                bsKey = "";
            }
            return bsKey;
        }

        public override bool Grid_RecordFilter() => false;

        public override bool Grid_OnValidate()
        {
            string bsSupportFld = "";
            // Input columns of 2000 and above are refused. For lower ones the column ID minus 1000
            // selects the field, so input column 1003 writes InputText into field 3, and the
            // subform is refreshed.
            if (this.DATA.InputCol >= 2000)
            {
                return false;
            }
            bsSupportFld = this.DATA.FieldName(this.DATA.InputCol - 1000);
            this.DATA.Set(bsSupportFld, this.DATA.InputText);
            bool functionReturnValue = true;
            this.UpdateSubform();
            return functionReturnValue;
        }

        public int OnSearchData(string szText)
        {
            int nRes = 0;
            // Empty text clears the marked-only view, keeps the current record if there is one or
            // goes to the top, and shows "Alle" in the hit field; 9999 is returned.
            if (CVbsBase.Len(szText) == 0)
            {
                this.DATA.MarkedOnly = false;
                if (this.DATA.Recno > (long)0)
                {
                    this.DATA.SeekTo(this.DATA.Recno);
                }
                else
                {
                    this.DATA.GoTop();
                }
                this.Toolbar.SetControlText(2002, "Alle");
                return 9999;
            }

            if (this.FORM.ParamExists)
            {
                IBestellungen recSearch = this.recBest.CreateNewInstance();
                nRes = CVbsBase.Len(szText);
                recSearch.CurrentKey = this.DATA.CurrentKey;
                // Searches under the grid's key: with the project filter key 1, where the typed
                // text follows the 8-character project key (typing "12" compares 10 characters);
                // without it key 0, where the typed text is the start of the order number.
                if (recSearch.FindFirst(this.Grid_GenKeyPrefix() + CVbsBase.KeyStr(szText, nRes), this.FORM.KeyFilterLen + (int)nRes))
                {
                    this.DATA.SeekTo(recSearch.Recno);
                }
                else
                {
                    this.FORM.Beep();
                }

                // With parameters, 9999 is returned whether or not the lookup found a record, and
                // a miss only beeps.
                return 9999;
            }

            // WaitCount is raised for the QFW match and lowered again on both return paths below.
            this.WaitCount++;
            nRes = this.oQfwHelper.MatchQfw(this.DATA, szText, 0, false);
            // MatchQfw returns the number of matches; a positive count limits the grid to marked
            // records, goes to the first one and shows the count, for example 12 appears as "12"
            // after the left trim.
            if ((long)0 < nRes)
            {
                this.DATA.MarkedOnly = true;
                this.DATA.GoTop();
                this.Toolbar.SetControlText(2002, LTrim(this.SYSTEM.FormatLong(nRes, 4)));
                var r = nRes;
                this.WaitCount--;
                return r;
            }

            // No match: beep, show "-0-" in the hit field and return 0, leaving MarkedOnly as it
            // was.
            this.FORM.Beep();
            this.Toolbar.SetControlText(2002, "-0-");

            var rr = 0;
            this.WaitCount--;
            return rr;
        }

        public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
        {
            string bsRes = "";
            // User column 2003 shows Name1 of the type-3 address found by the order's country
            // code; any other user column is empty.
            if (nColId == 2003)
            {
                bsRes = this.luDestWithLkz(this.Data.x_LKZ).m_Name1;
            }
            else
            {
                bsRes = "";
            }
            return bsRes;
        }

        public void OnSelect_Toolbar()
        {
            // Selecting the toolbar shows it as the subform and refreshes its controls.
            this.FORM.SetSubForm("Toolbar", 0, 0);
            this.UpdateSubform();
        }

        public object Source_Toolbar_C2001() => this.mToSearch;

        public void OnChange_Toolbar_C2001()
        {
            string szText = "";
            // Reads up to 80 characters from edit 2001, trimmed on the right and uppercased, so
            // searches do not depend on case.
            szText = CVbsBase.UCase(CVbsBase.RTrim(this.Toolbar.GetControlText(2001, 80)));
            if (szText != this.mToSearch)
            {
                this.mToSearch = szText;
                // A changed text sets the timer's interval to 50 and starts it; the search itself
                // runs later from the timer's click handler.
                this.TimerControl_SetIntervall(this.Toolbar, 2003, 50);
                this.TimerControl_Start(this.Toolbar, 2003);
            }
        }

        public object Source_Toolbar_C2002() => "";

        public object Source_Toolbar_C2003() => "";

        public void OnClick_Toolbar_C2003()
        {
            // The timer is stopped first so that one change leads to one posted search, which runs
            // SearchDataToolbar with the stored text.
            this.TimerControl_Stop(this.Toolbar, 2003);
            this.FORM.PostEvent("SearchDataToolbar");
        }

        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            // Only the name "Toolbar" builds a subform; any other name returns null.
            if (bsName == "Toolbar")
            {
                return this.CreateSubForm_Toolbar();
            }
            return null;
        }

        public override string GetAutoDlgPages() => "";

        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            var oSubformRes = this.FORM.Create_SubForm("Toolbar");
            // Each control is added only if OnBeforeCreateSubFormControl agrees, which is why the
            // timer helpers check for a missing control.
            if (this.OnBeforeCreateSubFormControl(oSubformRes, 1001))
            {
                var oControl = this.Create_Toolbar_IVbsStatic_1001();
                oSubformRes.AddControl(oControl);
                this.OnAfterCreateSubFormControl(oSubformRes, 1001, oControl);
            }
            if (this.OnBeforeCreateSubFormControl(oSubformRes, 2001))
            {
                var oControl = this.Create_Toolbar_IVbsEdit_2001();
                oSubformRes.AddControl(oControl);
                this.OnAfterCreateSubFormControl(oSubformRes, 2001, oControl);
            }
            if (this.OnBeforeCreateSubFormControl(oSubformRes, 2002))
            {
                var oControl = this.Create_Toolbar_IVbsEdit_2002();
                oSubformRes.AddControl(oControl);
                this.OnAfterCreateSubFormControl(oSubformRes, 2002, oControl);
            }
            if (this.OnBeforeCreateSubFormControl(oSubformRes, 2003))
            {
                var oControl = this.Create_Toolbar_IVbsTimerControl_2003();
                oSubformRes.AddControl(oControl);
                this.OnAfterCreateSubFormControl(oSubformRes, 2003, oControl);
            }

            return oSubformRes;
        }

        private IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            var oControlRes = this.FORM.Create_IVbsStatic("C1001");
            oControlRes.Text = "Suchen nach";
            oControlRes.x = 4;
            oControlRes.y = 5;
            oControlRes.cx = 40;
            oControlRes.cy = 8;
            oControlRes.Visible = true;
            oControlRes.Enabled = true;
            oControlRes.InputType = craftsInputType.Static;

            return oControlRes;
        }

        private IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            var oControlRes = this.FORM.Create_IVbsEdit("C2001");
            oControlRes.Text = "mToSearch";
            oControlRes.x = 50;
            oControlRes.y = 3;
            oControlRes.cx = -34;
            oControlRes.cy = 12;
            oControlRes.Visible = true;
            oControlRes.Enabled = true;
            oControlRes.TabStop = true;
            // The edit's content comes from mToSearch through Source_Toolbar_C2001, and each
            // change runs OnChange_Toolbar_C2001.
            oControlRes.OnGetSource += this.Source_Toolbar_C2001;
            oControlRes.OnChange += this.OnChange_Toolbar_C2001;

            return oControlRes;
        }

        private IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            var oControlRes = this.FORM.Create_IVbsEdit("C2002");
            oControlRes.Text = "Treffer";
            oControlRes.x = -32;
            oControlRes.y = 3;
            oControlRes.cx = 30;
            oControlRes.cy = 12;
            oControlRes.Visible = true;
            // Hit field 2002 is display-only, disabled and without a tab stop; OnSearchData writes
            // the count or label into it with SetControlText.
            oControlRes.Enabled = false;
            oControlRes.TabStop = false;
            oControlRes.BackColor = 14869204;
            oControlRes.OnGetSource += this.Source_Toolbar_C2002;

            return oControlRes;
        }

        private IVbsTimerControl Create_Toolbar_IVbsTimerControl_2003()
        {
            var oControlRes = this.FORM.Create_IVbsTimerControl("C2003");
            oControlRes.Text = "Zeitgeber";
            oControlRes.x = 32;
            oControlRes.y = 14;
            oControlRes.cx = 46;
            oControlRes.cy = 14;
            // The timer stays hidden; its only role is to raise OnClick, which starts the search.
            oControlRes.Visible = false;
            oControlRes.Enabled = true;
            oControlRes.TabStop = false;
            oControlRes.OnClick += this.OnClick_Toolbar_C2003;

            return oControlRes;
        }
    }
}
