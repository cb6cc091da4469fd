/*
 * Collects a number range, two selection strings and a status code on one dialog page, and passes
 * them to a report call when the print button is pressed. OnInit copies any caller-supplied values
 * from the parameter object into the fields. Each edit control reads its field through an
 * OnGetSource handler and writes it back in its OnValidate2 handler, so the fields hold all the
 * state the page shows. The status combobox is filled on first display from additional-text
 * records and keeps a parallel code string that maps list positions to two-digit status codes in
 * both directions. Printing turns the set fields into a semicolon-separated key=value string,
 * flags success on the caller's parameters and ends the dialog when it was opened with parameters.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;

namespace dalririo.translated
{
    public class fm000114_code : CVbsFormModule
    {
        /// <summary>
        /// Set only when the form is opened with a parameter object; it decides whether printing
        /// closes the dialog.
        /// </summary>
        private bool bModal;
        /// <summary>
        /// Current status code; 0 means no status and is then left out of the report parameters.
        /// </summary>
        private int mStatus;
        /// <summary>
        /// Runs parallel to the combobox entries, holding one two-character code plus ";" per
        /// entry, so entry n starts at character n*3+1; it is built together with the list and
        /// reused afterwards.
        /// </summary>
        private string m_bsKonditionIndex;
        /// <summary>
        /// An empty string means "not set": empty fields are omitted from the report parameter
        /// string.
        /// </summary>
        private string mVon = "";
        private string mBis = "";
        private string mSel1 = "";
        private string mSel2 = "";
        /// <summary>
        /// Number handed to ReportCall; it stays 102 unless the caller supplies a positive
        /// m_Nummer.
        /// </summary>
        private int mNummer = 102;

        public fm000114_code(CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }

        /// <summary>
        /// Typed view of PARAM that returns null when there is none; a PARAM of any other type
        /// makes the cast throw InvalidCastException.
        /// </summary>
        private CVbsAdressDruckParameters Param
        {
            get
            {
                if (this.PARAM == null) return null;
                return (CVbsAdressDruckParameters)this.PARAM;
            }
        }

        /// <summary>
        /// Configures the form as a single dialog page with no grid, using the given settings file
        /// and the title of page Page1001.
        /// </summary>
        public override void DalriRioMain()
        {
            this.FORM.Messages = true;
            this.FORM.Profile = "..\\VBS\\FM000114.ini";
            this.FORM.SubFormVisible = true;
            this.FORM.GridVisible = false;
            this.FORM.ToolSpace = 2;
            this.FORM.PageTitles = "Page1001=Auswertung;";
        }

        private fm000114_code ThisObject()
        {
            return this;
        }

        public override int GetFormNo()
        {
            return 114;
        }

        public override void OnInit()
        {
            // Caller values overwrite the field defaults only when a parameter object is present;
            // otherwise the initializers stay and the dialog is not treated as modal.
            if (this.FORM.ParamExists)
            {
                this.bModal = true;
                this.mVon = Param.m_Von;
                this.mBis = Param.m_Bis;
                this.mSel1 = Param.m_Sel1;
                this.mSel2 = Param.m_Sel2;
                this.mStatus = Param.m_Status;
                // A zero or negative number keeps the default report number.
                if (Param.m_Nummer > 0)
                {
                    this.mNummer = Param.m_Nummer;
                }
            }
            // All standard commands are switched off, so the page's own print button is the only
            // action.
            this.FORM.AcceptEnabled = false;
            this.FORM.InsertEnabled = false;
            this.FORM.DeleteEnabled = false;
            this.FORM.SaveEnabled = false;
            this.FORM.PrintEnabled = false;
            this.FORM.DlgPages = "(auto)";
            // Refreshes the controls so they show the values just copied from the parameters.
            this.FORM.SubForm.UpdateControls();
        }

        public override void OnExit()
        {
            // Clears the active subform when the form is left.
            this.FORM.SetSubForm("", 0, 0);
        }

        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            // Page1001 is the only page name handled; any other name yields null.
            if (bsName == "Page1001")
            {
                return CreateSubForm_Page1001();
            }
            return null;
        }

        public override string GetAutoDlgPages()
        {
            return "Page1001;";
        }

        // ========================================================================
        // SUBDIALOG Page1001: Auswertung
        // ========================================================================

        public void OnSelect_Page1001()
        {
            // Activates the page, then refreshes it so the edit controls and the combobox query
            // their source handlers.
            this.FORM.SetSubForm("Page1001", 0, 0);
            this.FORM.SubForm.UpdateControls();
        }

        // --------------------------------------------------
        // SubForm Factory Methods
        // --------------------------------------------------

        private ICraftsSubForm CreateSubForm_Page1001()
        {
            // Each control factory also wires that control's event handlers, so the page is fully
            // live once it is returned.
            ICraftsSubForm SubForm;
            SubForm = this.FORM.Create_SubForm("Page1001");
            SubForm.AddControl(Create_Page1001_IVbsGroupbox_1001());
            SubForm.AddControl(Create_Page1001_IVbsStatic_1002());
            SubForm.AddControl(Create_Page1001_IVbsStatic_1003());
            SubForm.AddControl(Create_Page1001_IVbsGroupbox_1007());
            SubForm.AddControl(Create_Page1001_IVbsStatic_1004());
            SubForm.AddControl(Create_Page1001_IVbsStatic_1005());
            SubForm.AddControl(Create_Page1001_IVbsGroupbox_1008());
            SubForm.AddControl(Create_Page1001_IVbsStatic_1006());
            SubForm.AddControl(Create_Page1001_IVbsEdit_2001());
            SubForm.AddControl(Create_Page1001_IVbsEdit_2002());
            SubForm.AddControl(Create_Page1001_IVbsEdit_2003());
            SubForm.AddControl(Create_Page1001_IVbsEdit_2004());
            SubForm.AddControl(Create_Page1001_IVbsCombobox_2005());
            SubForm.AddControl(Create_Page1001_IVbsPushButton_2006());
            return SubForm;
        }

        // --- Controls for Page1001 ---

        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
        {
            IVbsGroupbox ctl = this.FORM.Create_IVbsGroupbox("C1001");
            ctl.Text = @"Nummer";
            // The three group boxes stack at y 2, 32 and 62, each 28 high, and each holds one row
            // of labels and inputs.
            ctl.x = 2;
            ctl.y = 2;
            ctl.cx = 170;
            ctl.cy = 28;
            ctl.Visible = true;
            ctl.Enabled = true;
            return ctl;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1002()
        {
            IVbsStatic ctl = this.FORM.Create_IVbsStatic("C1002");
            ctl.Text = @"Von Nr.";
            ctl.x = 6;
            ctl.y = 16;
            ctl.cx = 30;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1003()
        {
            IVbsStatic ctl = this.FORM.Create_IVbsStatic("C1003");
            ctl.Text = @"Bis Nr.";
            ctl.x = 95;
            ctl.y = 16;
            ctl.cx = 30;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1007()
        {
            IVbsGroupbox ctl = this.FORM.Create_IVbsGroupbox("C1007");
            ctl.Text = @"Selection";
            ctl.x = 2;
            ctl.y = 32;
            ctl.cx = 170;
            ctl.cy = 28;
            ctl.Visible = true;
            ctl.Enabled = true;
            return ctl;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1004()
        {
            IVbsStatic ctl = this.FORM.Create_IVbsStatic("C1004");
            ctl.Text = @"Sel. 1";
            ctl.x = 6;
            ctl.y = 46;
            ctl.cx = 30;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1005()
        {
            IVbsStatic ctl = this.FORM.Create_IVbsStatic("C1005");
            ctl.Text = @"Sel. 2";
            ctl.x = 95;
            ctl.y = 46;
            ctl.cx = 30;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1008()
        {
            IVbsGroupbox ctl = this.FORM.Create_IVbsGroupbox("C1008");
            ctl.Text = @"Einstufung";
            ctl.x = 2;
            ctl.y = 62;
            ctl.cx = 170;
            ctl.cy = 28;
            ctl.Visible = true;
            ctl.Enabled = true;
            return ctl;
        }

        private IVbsStatic Create_Page1001_IVbsStatic_1006()
        {
            IVbsStatic ctl = this.FORM.Create_IVbsStatic("C1006");
            ctl.Text = @"Status";
            ctl.x = 6;
            ctl.y = 76;
            ctl.cx = 30;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsEdit Create_Page1001_IVbsEdit_2001()
        {
            IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2001");
            ctl.Text = @"Von";
            ctl.x = 28;
            ctl.y = 14;
            ctl.cx = 50;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            // Binds mVon in both directions: the source handler supplies the text on refresh, and
            // the validate handler stores the edited text.
            ctl.OnGetSource += Source_Page1001_C2001;
            ctl.OnValidate2 += OnValidate_Page1001_C2001;
            return ctl;
        }

        public object Source_Page1001_C2001()
        {
            return this.mVon;
        }

        public void OnValidate_Page1001_C2001()
        {
            int newCtlIndex;
            string newText;
            newCtlIndex = 2001;
            // Reads the edited text by the numeric index 2001, which matches the "C2001" name; the
            // text is stored as typed, and an empty value drops KeyVon from the report string.
            newText = this.FORM.SubForm.GetControlData(newCtlIndex);
            this.mVon = newText;
            // Refreshes the page so every control re-reads its source after the field changed.
            this.FORM.SubForm.UpdateControls();
        }

        private IVbsEdit Create_Page1001_IVbsEdit_2002()
        {
            IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2002");
            ctl.Text = @"Bis";
            ctl.x = 115;
            ctl.y = 14;
            ctl.cx = 50;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1001_C2002;
            ctl.OnValidate2 += OnValidate_Page1001_C2002;
            return ctl;
        }

        public object Source_Page1001_C2002()
        {
            return this.mBis;
        }

        public void OnValidate_Page1001_C2002()
        {
            int newCtlIndex;
            string newText;
            newCtlIndex = 2002;
            // Same read-store-refresh pattern as the Von field, here for mBis and index 2002.
            newText = this.FORM.SubForm.GetControlData(newCtlIndex);
            this.mBis = newText;
            this.FORM.SubForm.UpdateControls();
        }

        private IVbsEdit Create_Page1001_IVbsEdit_2003()
        {
            IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2003");
            ctl.Text = @"Sel1";
            ctl.x = 28;
            ctl.y = 44;
            ctl.cx = 50;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1001_C2003;
            ctl.OnValidate2 += OnValidate_Page1001_C2003;
            return ctl;
        }

        public object Source_Page1001_C2003()
        {
            return this.mSel1;
        }

        public void OnValidate_Page1001_C2003()
        {
            int newCtlIndex;
            string newText;
            newCtlIndex = 2003;
            // Stores the Sel1 text; when it is empty, mSel1 is omitted from the report string.
            newText = this.FORM.SubForm.GetControlData(newCtlIndex);
            this.mSel1 = newText;
            this.FORM.SubForm.UpdateControls();
        }

        private IVbsEdit Create_Page1001_IVbsEdit_2004()
        {
            IVbsEdit ctl = this.FORM.Create_IVbsEdit("C2004");
            ctl.Text = @"Sel2";
            ctl.x = 115;
            ctl.y = 44;
            ctl.cx = 50;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1001_C2004;
            ctl.OnValidate2 += OnValidate_Page1001_C2004;
            return ctl;
        }

        public object Source_Page1001_C2004()
        {
            return this.mSel2;
        }

        public void OnValidate_Page1001_C2004()
        {
            int newCtlIndex;
            string newText;
            newCtlIndex = 2004;
            // Stores the Sel2 text; when it is empty, mSel2 is omitted from the report string.
            newText = this.FORM.SubForm.GetControlData(newCtlIndex);
            this.mSel2 = newText;
            this.FORM.SubForm.UpdateControls();
        }

        private IVbsCombobox Create_Page1001_IVbsCombobox_2005()
        {
            IVbsCombobox ctl = this.FORM.Create_IVbsCombobox("C2005");
            ctl.Text = @"Status";
            ctl.x = 30;
            ctl.y = 74;
            ctl.cx = 136;
            ctl.cy = 100;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            // The source handler fills the list and selects the entry for mStatus, and the change
            // handler writes the chosen entry's code back to mStatus.
            ctl.OnGetSource += Source_Page1001_C2005;
            ctl.OnChange += OnChange_Page1001_C2005;
            return ctl;
        }

        public object Source_Page1001_C2005()
        {
            // The selected entry's text becomes the value the combobox shows.
            return SelectComboKondition(GetComboBox(this.FORM.SubForm, 2005));
        }

        public void OnChange_Page1001_C2005()
        {
            ValidateComboKondition(GetComboBox(this.FORM.SubForm, 2005));
        }

        private string SelectComboKondition(IVbsCombobox oCtl)
        {
            int pos;
            // The list is filled only while it is empty, so the record scan and the code string
            // are built once per control.
            if (oCtl.CbGetCount <= 0)
            {
                // Entry 0 is always "(kein Status)" with code "00", so index 0 stands for status
                // 0.
                oCtl.CbAppendString("(kein Status)");
                this.m_bsKonditionIndex = "00;";
                CZusatztexte rsVtxt = Create_Zusatztexte();
                // Key 0 with FindFirst on the first 10 characters positions on the first matching
                // ident; the loop ends at the end of the records (Recno 0) or at the first ident
                // with a different prefix.
                rsVtxt.CurrentKey = 0;
                rsVtxt.FindFirst("STATUS_ADR", 10);
                while (rsVtxt.Recno > 0 && CVbsBase.KeyStr(rsVtxt.m_Ident, 10) == "STATUS_ADR")
                {
                    // Only 12-character idents contribute: the two characters after the
                    // ten-character prefix become the code, and m_Text42 becomes the entry, so the
                    // list and the code string stay in step.
                    if (CVbsBase.Len(rsVtxt.m_Ident) == 12)
                    {
                        this.m_bsKonditionIndex = this.m_bsKonditionIndex + CVbsBase.SubStr(rsVtxt.m_Ident, 11, 2) + ";";
                        oCtl.CbAppendString(rsVtxt.m_Text42);
                    }
                    rsVtxt.GoNext();
                }
            }
            // Example: with the code string "00;03;07;" and mStatus 7, "0"+"7" gives "07", found
            // at position 7, so (7-1)/3 = 2 selects the third entry. A code that is not found
            // gives pos 0, which selects entry 0.
            pos = CVbsBase.InStr(this.m_bsKonditionIndex, CVbsBase.Right("0" + CVbsBase.CStr(this.mStatus), 2));
            oCtl.CbSelectedIndex = pos > 0 ? ((pos - 1) / 3) : 0;
            return oCtl.CbSelectedText;
        }

        private void ValidateComboKondition(IVbsCombobox oCtl)
        {
            int index;
            index = oCtl.CbSelectedIndex;
            // Reverse mapping: entry 2 reads two characters from position 2*3+1 = 7, giving "07",
            // which becomes 7; entry 0 short-circuits to 0.
            this.mStatus = index == 0 ? 0 : this.SYSTEM.CastLong(CVbsBase.SubStr(this.m_bsKonditionIndex, index * 3 + 1, 2));
            this.DATA.Update();
        }

        private IVbsPushButton Create_Page1001_IVbsPushButton_2006()
        {
            IVbsPushButton ctl = this.FORM.Create_IVbsPushButton("C2006");
            ctl.Text = @"Drucken";
            ctl.x = 126;
            ctl.y = 91;
            ctl.cx = 46;
            ctl.cy = 14;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnClick += OnClick_Page1001_C2006;
            return ctl;
        }

        public void OnClick_Page1001_C2006()
        {
            string strParam;
            strParam = "";
            // Example: with mVon "100", mSel1 "A" and all other fields unset, the string becomes
            // "KeyVon=100;mSel1=A;".
            if (this.mVon != "")
            {
                strParam = strParam + "KeyVon=" + this.mVon + ";";
            }
            if (this.mBis != "")
            {
                strParam = strParam + "KeyBis=" + this.mBis + ";";
            }
            if (this.mSel1 != "")
            {
                strParam = strParam + "mSel1=" + this.mSel1 + ";";
            }
            if (this.mSel2 != "")
            {
                strParam = strParam + "mSel2=" + this.mSel2 + ";";
            }
            if (this.mStatus != 0)
            {
                // FormatLong is called with width 2, and LTrim removes any leading spaces from its
                // result.
                strParam = strParam + "mKond=" + CVbsBase.LTrim(this.SYSTEM.FormatLong(this.mStatus, 2)) + ";";
            }
            // Hands the module, the report number and the assembled parameter string to
            // ReportCall.
            this.BSH.ReportCall(this, this.mNummer, strParam);
            if (this.FORM.ParamExists)
            {
                // Flags success on the caller's parameter object once the report call has
                // returned.
                this.Param.m_Success = true;
            }
            if (this.bModal)
            {
                // Only a dialog opened with parameters closes here; otherwise the page stays open
                // for further prints.
                this.FORM.EndModal();
            }
        }
    }
}
