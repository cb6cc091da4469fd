/*
 * Runs a grid form over LANGTEXTE records with the key prefix "14". Each row's text blob is edited
 * on page Page1001, and a toolbar search box moves the grid to the first matching row.
 * DalriRioMain sets up the form and its helper records, and OnInit then sets the toolbar, the
 * command rights, the sort key and the starting row. Grid and control events call back into this
 * class. When dialog parameters exist the form runs modal, and Accept writes the chosen record
 * number back into the caller's parameter record. The grid's DATA is read through the typed Data
 * wrapper, while the search and the computed column use their own records.
 */
using craftsBase.Modules;
using saRecordLib;
using craftsMgt.Database;
using calriDex;
using dalririo;

namespace dalririo.translated
{
    public class fm000063_code : CVbsFormModule
    {
        /// <summary>
        /// Typed wrapper around DATA, created on first read of the Data property and reused after
        /// that.
        /// </summary>
        private craftsMgt.Database.ILangtexte m_DataProxy;
        public fm000063_code(craftsBase.Modules.CVbsBsh param_Bsh) : base (param_Bsh) { }
        private craftsMgt.Database.ILangtexte Data
        {
            get {
                if (m_DataProxy == null) {
                    m_DataProxy = new CLangtexte((saRecordLib.IsaRecord)DATA);
                }
                return m_DataProxy;
            }
        }

        /// <summary>
        /// Returns null when PARAM is null, otherwise PARAM cast to CVbsDialogParameters.
        /// </summary>
        private craftsBase.Modules.CVbsDialogParameters Param
        {
            get {
                {
                    if (PARAM == null) {
                        return null;
                    } else {
                        return (CVbsDialogParameters)PARAM;
                    }
                }
            }
        }
        /// <summary>
        /// Set in OnInit from FORM.ParamExists; it decides whether double-click and Accept end the
        /// dialog.
        /// </summary>
        public bool bModal { get; set; }
        public craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }
        /// <summary>
        /// A separate record for the toolbar search, so a failed lookup does not move the grid's
        /// DATA.
        /// </summary>
        public craftsMgt.Database.ILangtexte mRecSearch { get; set; }
        /// <summary>
        /// Reused by Grid_CalcUserCol for column 2003 on every call.
        /// </summary>
        public craftsMgt.Database.ILangtextzeilen lookupZeile { get; set; }
        /// <summary>
        /// Last search text, right-trimmed and upper-cased; Source_Toolbar_C2001 returns it as the
        /// search box's value.
        /// </summary>
        public string mToSearch { get; set; }
        public string iconPath { get; set; }


        /// <summary>
        /// Creates the helper records and sets up the grid on LANGTEXTE. KeyFilterLen is 2, the
        /// same length as the "14" prefix that Grid_GenKeyPrefix returns.
        /// </summary>
        public override void DalriRioMain()
        {
            mRecSearch = Create_Langtexte();
            lookupZeile = Create_Langtextzeilen();
            mToSearch = "";
            FORM.Messages = true;
            FORM.Profile = "..\\VBS\\FM000063.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;
            FORM.TableName = "LANGTEXTE";
            FORM.GridName = "LANGTEXTE";
            FORM.RecordFilter = false;
            FORM.KeyFilterLen = 2;
            FORM.SubFormVisible = true;
            FORM.GridVisible = true;
            FORM.PageTitles = "Page1001=Allgemein;";
            // Read once here and reused for the icon string of column 2004.
            iconPath = BSH.Main.GetIconPath();
        }

        private fm000063_code ThisObject()
        {
            return this;
        }

        public override int GetFormNo()
        {
            return 63;
        }

        public override void OnInit()
        {
            int nRecnoOld;

            // With dialog parameters the form is modal and starts on the caller's current record
            // number. Otherwise 0 means no start record.
            if (FORM.ParamExists) {
                bModal = true;
                nRecnoOld = Param.m_Data.Recno;
            } else {
                bModal = false;
                nRecnoOld = 0;
            }

            FORM.CreateToolbar();
            Toolbar = FORM.Toolbar;

            Toolbar.UpdateControls();
            // Accept is only available in modal mode. Insert and delete depend on the rights
            // "Stamm_Neu" and "Stamm_Loe", and save and print stay off.
            FORM.AcceptEnabled = bModal;
            FORM.InsertEnabled = BSH.Main.TestRight("Stamm_Neu");
            FORM.DeleteEnabled = BSH.Main.TestRight("Stamm_Loe");
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;

            if (FORM.SetupGrid()) {
                // Key 0 with column 1002 marked and 1003 unmarked, the same set-up that a click on
                // header 1003 and a key-0 search hit apply.
                DATA.CurrentKey = 0;
                DATA.MarkColumn(1002, true);
                DATA.MarkColumn(1003, !true);
                // A positive record number moves the grid onto the caller's row; 0 starts at the
                // top.
                if (nRecnoOld > 0) {
                    DATA.SeekTo(nRecnoOld);
                } else {
                    DATA.GoTop();
                }
                FORM.DlgPages = "(auto)";
            } else {
                MsgBox("Error on SetupGrid");
            }
            // Queues OnAfterInit, which puts focus on toolbar control 2001, the search box.
            FORM.PostEvent("OnAfterInit");
        }

        public override void OnExit()
        {
            FORM.SetSubForm("", 0, 0);
        }

        /// <summary>
        /// Does nothing when no subform is present.
        /// </summary>
        public void UpdateSubform()
        {
            if (FORM.SubFormPresent) {
                FORM.SubForm.UpdateControls();
            }
        }

        /// <summary>
        /// Also called after a delete; the status text is always "kein Status", from GetStatusText.
        /// </summary>
        public override void Grid_OnRecordChange()
        {
            FORM.StatusText = GetStatusText();
            UpdateSubform();
        }

        public override void Grid_OnAfterDelete()
        {
            Grid_OnRecordChange();
        }

        public override void Grid_OnProperties()
        {
        }

        public override void Grid_OnPrint()
        {
            OnCmdPrint();
        }

        /// <summary>
        /// In modal mode a double-click acts as Accept; otherwise it calls the empty
        /// Grid_OnProperties, so nothing happens.
        /// </summary>
        public override void Grid_OnDblClk()
        {
            if (bModal) {
                OnCmdAccept();
            } else {
                Grid_OnProperties();
            }
        }

        /// <summary>
        /// Insert, delete and save each act only when their enabled flag is set and the grid is
        /// visible; otherwise they do nothing.
        /// </summary>
        public override void OnCmdInsert()
        {
            if (FORM.InsertEnabled) {
                if (FORM.GridVisible) {
                    DATA.Insert();
                }
            }
        }

        public override void OnCmdDelete()
        {
            if (FORM.DeleteEnabled) {
                if (FORM.GridVisible) {
                    DATA.Delete();
                }
            }
        }

        public override void OnCmdSave()
        {
            if (FORM.SaveEnabled) {
                if (FORM.GridVisible) {
                    // After the update, seeks to the same record number to reposition on the saved
                    // row.
                    DATA.Update();
                    DATA.SeekTo(DATA.Recno);
                }
            }
        }

        public override void OnCmdPrint()
        {
        }

        /// <summary>
        /// Writes the current row when Accept is enabled and a record is current (Recno &gt; 0).
        /// With parameters, it also moves the caller's record to the same number and sets
        /// m_Success. In modal mode the dialog ends even when nothing was written, and m_Success is
        /// then left as it was.
        /// </summary>
        public override void OnCmdAccept()
        {
            if (FORM.AcceptEnabled) {
                if (FORM.GridVisible) {
                    if (((saRecordLib.IsaRecord)Data).Recno > 0) {
                        DATA.Update();
                        if (FORM.ParamExists) {
                            Param.m_Data.SeekTo(DATA.Recno);
                            Param.m_Success = true;
                        }
                    }
                }
            }
            if (bModal) {
                FORM.EndModal();
            }
        }

        /// <summary>
        /// Header 1003 switches to key 0 and header 1004 to key 1. SeekTo(Recno) keeps the same
        /// record selected under the new order, and other columns are ignored.
        /// </summary>
        public override void Grid_OnHdrClk()
        {
            switch (DATA.CurrentColumn)
            {
                case 1003:
                    DATA.CurrentKey = 0;
                    DATA.MarkColumn(1002, true);
                    DATA.MarkColumn(1003, !true);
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
            Toolbar.FocusControl = 2001;
        }

        public string GetStatusText()
        {
            return "kein Status";
        }

        /// <summary>
        /// Returns false when delete is not allowed or the user declines. Otherwise it removes the
        /// matching line records and returns true.
        /// </summary>
        public override bool Grid_OnDeleteRecord()
        {
            bool Grid_OnDeleteRecord = false;
            craftsMgt.Database.ILangtextzeilen oZeilen;
            if (!FORM.DeleteEnabled) {
                return Grid_OnDeleteRecord;
            }
            if (!AskDelete("")) {
                return Grid_OnDeleteRecord;
            }
            oZeilen = Create_Langtextzeilen();
            // The key is "14", then m_Lkz padded by KeyStr to 2, then m_Nr padded to 18. That
            // makes 2+2+18 = 22 characters, the length passed to FindFirst.
            if (((saRecordLib.IsaRecord)oZeilen).FindFirst("14" + CVbsBase.KeyStr(Data.m_Lkz,2) + CVbsBase.KeyStr(Data.m_Nr,18), 22)) {
                // Keeps deleting while the cursor is on a record with Art "14" and the same Lkz
                // and Nr as the current row. It stops at Recno 0 or at the first record that does
                // not match.
                while (((saRecordLib.IsaRecord)oZeilen).Recno > 0 && oZeilen.m_Art == "14" && oZeilen.m_Lkz == Data.m_Lkz && oZeilen.m_Nr == Data.m_Nr) {
                    ((saRecordLib.IsaRecord)oZeilen).Delete();
                }
            }
            Grid_OnDeleteRecord = true;
            return Grid_OnDeleteRecord;
        }

        /// <summary>
        /// False when insert is not allowed; otherwise returns what GlobalFunctions.InputNewTextNr
        /// gives for prefix "14" and the current record.
        /// </summary>
        public override bool Grid_OnInsertRecord()
        {
            bool Grid_OnInsertRecord = false;
            if (!FORM.InsertEnabled) {
                return Grid_OnInsertRecord;
            }
            Grid_OnInsertRecord = GlobalFunctions.InputNewTextNr(this, "14", Data);
            return Grid_OnInsertRecord;
        }

        public override string Grid_GenKeyPrefix()
        {
            return "14";
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        public override bool Grid_RecordFilter()
        {
            bool Grid_RecordFilter = false;
            return Grid_RecordFilter;
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        public override bool Grid_OnValidate()
        {
            bool Grid_OnValidate = false;
            return Grid_OnValidate;
        }

        /// <summary>
        /// Returns the text for computed grid columns. Any column other than 2003 or 2004 gets an
        /// empty string.
        /// </summary>
        public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
        {
            string Grid_CalcUserCol = "";
            switch (nColId)
            {
                case 2003:
                    ((saRecordLib.IsaRecord)lookupZeile).FindFirst("14" + CVbsBase.KeyStr(Data.x_Lkz,2) + CVbsBase.KeyStr(Data.x_Nr,18), 22);
                    Grid_CalcUserCol = lookupZeile.m_Daten;
                    break;
                case 2004:
                    // The icon string is "00:" + iconPath + "16text1.ico".
                    Grid_CalcUserCol = "00:" + iconPath + "16text1.ico";
                    break;
            }
            return Grid_CalcUserCol;
        }

        /// <summary>
        /// Makes Page1001 the current subform and refreshes its controls.
        /// </summary>
        public void OnSelect_Page1001()
        {
            FORM.SetSubForm("Page1001", 0, 0);
            UpdateSubform();
        }

        /// <summary>
        /// The text box's content is loaded as a blob keyed by m_Art cast to long, m_Lkz and m_Nr,
        /// the same key that OnKillFocus saves under.
        /// </summary>
        public object Source_Page1001_C2001()
        {
            return BSH.LoadTextBlob(SYSTEM.CastLong(Data.m_Art), Data.m_Lkz, Data.m_Nr);
        }

        public void OnSetFocus_Page1001_C2001()
        {
            // Clearing Modify on focus means OnKillFocus saves only text changed since the box got
            // focus.
            FORM.SubForm.GetTextBox(2001).Modify = false;
        }

        public void OnKillFocus_Page1001_C2001()
        {
            craftsBase.Interfaces.IVbsTextBox oCtl;
            oCtl = FORM.SubForm.GetTextBox(2001);
            // Saves the text only when it was edited, then calls DATA.Refresh.
            if (oCtl.Modify) {
                BSH.SaveTextBlob(SYSTEM.CastLong(Data.m_Art), Data.m_Lkz, Data.m_Nr, oCtl.Text, false);
                DATA.Refresh();
            }
        }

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
        /// Runs a search on each change of the search box.
        /// </summary>
        public void OnChange_Toolbar_C2001()
        {
            int nLen;
            int nKey;
            // Reads at most 50 characters, right-trims and upper-cases them; an empty result
            // returns without moving the grid.
            mToSearch = CVbsBase.UCase(CVbsBase.RTrim(Toolbar.GetControlText((int)2001, 50)));
            nLen = CVbsBase.LEN(mToSearch);
            if (nLen == 0) {
                return;
            }
            nKey = 0;
            ((saRecordLib.IsaRecord)mRecSearch).CurrentKey = nKey;
            // Tries key 0 first, with prefix "14" plus the text over 2 + nLen characters; for
            // example "AB" searches "14AB" over 4 characters.
            if (((saRecordLib.IsaRecord)mRecSearch).FindFirst("14" + mToSearch, 2 + nLen)) {
                // On a hit the grid takes the same key and column marks as the matching header
                // click, then seeks to the found record number.
                DATA.MarkColumn(1002, true);
                DATA.MarkColumn(1003, !true);
                DATA.CurrentKey = nKey;
                DATA.SeekTo(((saRecordLib.IsaRecord)mRecSearch).Recno);
                return;
            }
            nKey = 1;
            ((saRecordLib.IsaRecord)mRecSearch).CurrentKey = nKey;
            // Same search on key 1; if neither key matches, the form beeps and the grid stays
            // where it was.
            if (((saRecordLib.IsaRecord)mRecSearch).FindFirst("14" + mToSearch, 2 + nLen)) {
                DATA.MarkColumn(1004, true);
                DATA.CurrentKey = nKey;
                DATA.SeekTo(((saRecordLib.IsaRecord)mRecSearch).Recno);
                return;
            }
            FORM.Beep();
        }

        /// <summary>
        /// Source of the disabled edit C2002, which is always empty.
        /// </summary>
        public object Source_Toolbar_C2002()
        {
            return "";
        }

        /// <summary>
        /// Maps subform names to their builders; an unknown name returns null.
        /// </summary>
        public override craftsBase.Interfaces.ICraftsSubForm CreateSubFormByName(string bsName)
        {
            switch (bsName)
            {
                case "Page1001":
                    return CreateSubForm_Page1001();
                case "Toolbar":
                    return CreateSubForm_Toolbar();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Only Page1001 is offered as an automatic dialog page.
        /// </summary>
        public override string GetAutoDlgPages() {
            return "Page1001;";
        }

        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1001()
        {
            craftsBase.Interfaces.ICraftsSubForm oForm;
            oForm = FORM.Create_SubForm("Page1001");
            oForm.AddControl((craftsBase.Interfaces.ICraftsControl)Create_Page1001_IVbsTextBox_2001());
            return oForm;
        }

        /// <summary>
        /// Builds the text box for Page1001, allowing up to 32000 characters. Its handlers load the
        /// blob on get-source, clear Modify on focus and save on losing focus.
        /// </summary>
        private craftsBase.Interfaces.IVbsTextBox Create_Page1001_IVbsTextBox_2001()
        {
            craftsBase.Interfaces.IVbsTextBox oCtl;
            oCtl = FORM.Create_IVbsTextBox("C2001");
            oCtl.Text = "Textbox";
            oCtl.x = 2;
            oCtl.y = 2;
            oCtl.cx = -2;
            oCtl.cy = -2;
            oCtl.Visible = true;
            oCtl.Enabled = true;
            oCtl.TabStop = true;
            oCtl.TextLimit = 32000;
            oCtl.TextWidth = 42;
            oCtl.OnGetSource += Source_Page1001_C2001;
            oCtl.OnSetFocus += OnSetFocus_Page1001_C2001;
            oCtl.OnKillFocus += OnKillFocus_Page1001_C2001;
            return oCtl;
        }

        /// <summary>
        /// The toolbar holds label 1001, the search edit 2001 and the disabled, non-tabbable edit
        /// 2002.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Toolbar()
        {
            craftsBase.Interfaces.ICraftsSubForm oForm;
            oForm = FORM.Create_SubForm("Toolbar");
            oForm.AddControl((craftsBase.Interfaces.ICraftsControl)Create_Toolbar_IVbsStatic_1001());
            oForm.AddControl((craftsBase.Interfaces.ICraftsControl)Create_Toolbar_IVbsEdit_2001());
            oForm.AddControl((craftsBase.Interfaces.ICraftsControl)Create_Toolbar_IVbsEdit_2002());
            return oForm;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            craftsBase.Interfaces.IVbsStatic oCtl;
            oCtl = FORM.Create_IVbsStatic("C1001");
            oCtl.Text = "Suchen nach";
            oCtl.x = 4;
            oCtl.y = 5;
            oCtl.cx = 40;
            oCtl.cy = 8;
            oCtl.Visible = true;
            oCtl.Enabled = true;
            oCtl.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return oCtl;
        }

        private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            craftsBase.Interfaces.IVbsEdit oCtl;
            oCtl = FORM.Create_IVbsEdit("C2001");
            oCtl.Text = "mToSearch";
            oCtl.x = 50;
            oCtl.y = 3;
            oCtl.cx = -34;
            oCtl.cy = 12;
            oCtl.Visible = true;
            oCtl.Enabled = true;
            oCtl.TabStop = true;
            // The edit reads its value from mToSearch, and each change starts the search in
            // OnChange_Toolbar_C2001.
            oCtl.OnGetSource += Source_Toolbar_C2001;
            oCtl.OnChange += OnChange_Toolbar_C2001;
            return oCtl;
        }

        private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            craftsBase.Interfaces.IVbsEdit oCtl;
            oCtl = FORM.Create_IVbsEdit("C2002");
            oCtl.Text = "Treffer";
            oCtl.x = -32;
            oCtl.y = 3;
            oCtl.cx = 30;
            oCtl.cy = 12;
            oCtl.Visible = true;
            oCtl.Enabled = false;
            oCtl.TabStop = false;
            oCtl.BackColor = 14869204;
            oCtl.OnGetSource += Source_Toolbar_C2002;
            return oCtl;
        }

    } //  Class 
} //         namespace 
