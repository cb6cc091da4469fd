/*
 * Shows a one-page dialog for entering a new project's number, Vorhaben, title-wise flag, OZ mask
 * and Betreff, and creates the project through BelegInit when the user accepts. DalriRioMain fills
 * the start values from fs99 options, and OnInit decides from the presence of dialog parameters
 * whether the form is modal. CreateSubForm_Page1001 builds the controls and binds them to the
 * Source_, OnValidate_, OnClick and focus handlers. Those handlers read and write the private
 * m-fields, which OnCmdAccept later turns into the project record. After a successful creation the
 * project number is written back to option 8100, which is where DalriRioMain takes its starting
 * number from.
 */
using craftsMgt.Database;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsReport.Interfaces;

namespace dalririo.translated
{
    /// <summary>
    ///---------------------------------------------------------------
    /// Maske: Projekt anlegen
    ///---------------------------------------------------------------
    /// </summary>
    public class fm000059_code : CVbsFormModule
    {
        /// <summary>
        /// Casts PARAM on every access, so it is only used after FORM.ParamExists has been checked,
        /// as OnInit and OnCmdAccept do.
        /// </summary>
        private CVbsDialogParameters Param => (CVbsDialogParameters)PARAM;
        /// <summary>
        /// True only when the form was opened with parameters. It decides between EndModal and
        /// Close, enables accepting, and sets the OK button's enabled state.
        /// </summary>
        private bool bModal { get; set; }
        /// <summary>
        /// Edited values are kept in these fields between control events and are read only by
        /// OnCmdAccept. The edit handlers store them upper-cased.
        /// </summary>
        private string mPrjNr { get; set; }
        private string mVorhaben { get; set; }
        private string mBetreff { get; set; }
        private string mOZMaske { get; set; }
        /// <summary>
        /// Customer number passed to CreateProjekt. It is filled only from the dialog parameters in
        /// OnInit and otherwise stays the empty string set in DalriRioMain.
        /// </summary>
        private string mKdNr { get; set; }
        /// <summary>
        /// Changed only by the checkbox click handler, which flips it instead of reading the
        /// checkbox state.
        /// </summary>
        private bool mTitelweise { get; set; }

        public fm000059_code(CVbsBsh param_Bsh)
            : base(param_Bsh)
        {
        }

        #region Sub MAIN
        /// <summary>
        /// Sets the form layout to a sub form without a grid and seeds every edit field before the
        /// page is shown.
        /// </summary>
        public override void DalriRioMain()
        {
            FORM.SubFormVisible = true;
            FORM.GridVisible = false;
            // -- einige Argumente von .InitForm hier --
            FORM.ToolSpace = 0;
            FORM.PageTitles = "Page1001=Grunddaten;";
            // -- für Rückfallkompatibilität aus 999_format.fs99 übernehmen
            mTitelweise = (BSH.GetFs99OptLong(5006) != 0);
            mOZMaske = BSH.GetFs99OptString(5011);
            // --
            mPrjNr = CVbsBase.IncString(BSH.GetFs99OptString(8100));
            mVorhaben = "";
            mBetreff = "";
            mKdNr = "";
        }

        /// <summary>
        ///--------------------------------------------------------
        /// Liefert die Nummer des Formulars
        ///--------------------------------------------------------
        /// </summary>
        /// <returns></returns>
        public override int GetFormNo()
        {
            return 59;
        }

        public override void OnInit()
        {
            // A caller that passes parameters gets a modal dialog and supplies the customer
            // number. Without parameters the form runs non-modal and mKdNr stays empty.
            if (FORM.ParamExists)
            {
                bModal = true;
                mKdNr = Param.m_KdNr;
            }
            else
            {
                bModal = false;
            }
            // Accept is offered only in modal mode, and insert, delete, save and print are
            // switched off because the single accept path creates the record.
            FORM.AcceptEnabled = bModal;
            FORM.InsertEnabled = false;
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            FORM.DlgPages = "(auto)";
        }

        public override void OnExit()
        {
            // Detaches the page sub form when the form exits.
            FORM.SetSubForm("", 0, 0);
        }

        public override void OnCmdAccept()
        {
            // The record is created first with only number and customer. The remaining fields are
            // set afterwards and saved with Update.
            BelegInit belegInit = new BelegInit(this);
            IBelege projekt = belegInit.CreateProjekt(mPrjNr, mKdNr);
            // When creation fails the user sees a message and the form stays open. Option 8100 is
            // not touched, so the proposed number is unchanged.
            if (SYSTEM.IsEmpty(projekt))
            {
                Confirm("", "Ein Projekt mit der Nummer '" + mPrjNr + "' konnte nicht angelegt werden.");
                return;
            }

            // Stores the number the created record actually holds, not the edited mPrjNr.
            BSH.SetFs99OptString(8100, CStr(projekt.m_PRJNR));

            craftsMgt.craftsMgtTextML textML = Create_TextML();
            textML.Text = mBetreff;
            projekt.o_TITEL = mTitelweise;
            projekt.o_OZMASKE = mOZMaske;
            projekt.o_VORHABEN = mVorhaben;
            projekt.o_BETREFF1 = textML.Line(0);
            projekt.o_BETREFF2 = textML.Line(1);
            projekt.o_BETREFF3 = textML.Line(2);
            // Without this call the fields set after CreateProjekt would not be written to the
            // record.
            projekt.Update();

            // Moves the caller's data object to the new record and sets the success flag so the
            // caller can tell that a project was created. Both need parameters and a non-null
            // m_Data.
            if (FORM.ParamExists && Param.m_Data != null)
            {
                Param.m_Data.SeekTo(projekt.Recno);
                Param.m_Success = true;
            }

            // Modal dialogs have to be ended with EndModal, non-modal ones are closed.
            if (bModal)
                FORM.EndModal();
            else
                FORM.Close();
        }

        public void OnSelect_Page1001()
        {
            // Attaches the page and refreshes its controls.
            FORM.SetSubForm("Page1001", 0, 0);
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2001()
        {
            return mPrjNr;
        }

        /// <summary>
        /// Reads the control's current text and stores it upper-cased, so "p-12a" becomes "P-12A".
        /// The edit control limits input to 8 characters.
        /// </summary>
        public void OnValidate_Page1001_C2001()
        {
            int controlNo = 0;
            string data = "";
            controlNo = 2001;
            data = FORM.SubForm.GetControlData(controlNo);
            mPrjNr = UCase(data);
        }

        public object Source_Page1001_C2002()
        {
            return mVorhaben;
        }

        /// <summary>
        /// Same pattern as the project number: the Vorhaben is stored upper-cased, with at most 10
        /// characters.
        /// </summary>
        public void OnValidate_Page1001_C2002()
        {
            int controlNo = 0;
            string data = "";
            controlNo = 2002;
            data = FORM.SubForm.GetControlData(controlNo);
            mVorhaben = UCase(data);
        }

        public object Source_Page1001_C2003()
        {
            return mTitelweise;
        }

        /// <summary>
        /// Because the value is toggled, it relies on the checkbox starting in the state returned
        /// by Source_Page1001_C2003.
        /// </summary>
        public void OnClick_Page1001_C2003()
        {
            mTitelweise = !mTitelweise;
        }

        public object Source_Page1001_C2004()
        {
            return mOZMaske;
        }

        /// <summary>
        /// The OZ mask is stored upper-cased, with at most 18 characters.
        /// </summary>
        public void OnValidate_Page1001_C2004()
        {
            int controlNo = 0;
            string data = "";
            controlNo = 2004;
            data = FORM.SubForm.GetControlData(controlNo);
            mOZMaske = UCase(data);
        }

        public object Source_Page1001_C2005()
        {
            return mBetreff;
        }

        /// <summary>
        /// Clears the modify flag on entry so that OnKillFocus can tell whether the user changed
        /// the text while the box had focus.
        /// </summary>
        public void OnSetFocus_Page1001_C2005()
        {
            FORM.SubForm.GetTextBox(2005).Modify = false;
        }

        /// <summary>
        /// mBetreff is overwritten only when the text was modified, so leaving the box without
        /// editing keeps the stored value.
        /// </summary>
        public void OnKillFocus_Page1001_C2005()
        {
            IVbsTextBox textBox = FORM.SubForm.GetTextBox(2005);
            if (textBox.Modify)
            {
                mBetreff = textBox.Text;
            }
        }

        /// <summary>
        /// The OK button follows the same path as the form's accept command.
        /// </summary>
        public void OnClick_Page1001_C2006()
        {
            OnCmdAccept();
        }

        /// <summary>
        /// Cancel leaves without creating a project or touching option 8100, and ends or closes the
        /// form to match its mode.
        /// </summary>
        public void OnClick_Page1001_C2007()
        {
            if (bModal)
                FORM.EndModal();
            else
                FORM.Close();
        }

        /// <summary>
        /// Only "Page1001" is known. Any other name gets null.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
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

        #endregion

        #region Dynamische Erzeugung:
#pragma warning disable IDE1006 // Naming Styles

        /// <summary>
        /// Each control is added only when OnBeforeCreateSubFormControl returns true for its
        /// number. The matching OnAfterCreateSubFormControl hook then receives the added control.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1001()
        {
            ICraftsSubForm subForm = FORM.Create_SubForm("Page1001");

            if (OnBeforeCreateSubFormControl(subForm, 1001))
            {
                var ctl = Create_Page1001_IVbsGroupbox_1001();
                subForm.AddControl(ctl);
                OnAfterCreateSubFormControl(subForm, 1001, ctl);
            }

            if (OnBeforeCreateSubFormControl(subForm, 1002))
            {
                var ctl = Create_Page1001_IVbsStatic_1002();
                subForm.AddControl(ctl);
                OnAfterCreateSubFormControl(subForm, 1002, ctl);
            }

            if (OnBeforeCreateSubFormControl(subForm, 1003))
            {
                var ctl = Create_Page1001_IVbsStatic_1003();
                subForm.AddControl(ctl);
                OnAfterCreateSubFormControl(subForm, 1003, ctl);
            }

            if (OnBeforeCreateSubFormControl(subForm, 1004))
            {
                var ctl = Create_Page1001_IVbsStatic_1004();
                subForm.AddControl(ctl);
                OnAfterCreateSubFormControl(subForm, 1004, ctl);
            }

            if (OnBeforeCreateSubFormControl(subForm, 1005))
            {
                var ctl = Create_Page1001_IVbsStatic_1005();
                subForm.AddControl(ctl);
                OnAfterCreateSubFormControl(subForm, 1005, ctl);
            }

            if (OnBeforeCreateSubFormControl(subForm, 2001))
            {
                var ctl = Create_Page1001_IVbsEdit_2001();
                subForm.AddControl(ctl);
                OnAfterCreateSubFormControl(subForm, 2001, ctl);
            }

            if (OnBeforeCreateSubFormControl(subForm, 2002))
            {
                var ctl = Create_Page1001_IVbsEdit_2002();
                subForm.AddControl(ctl);
                OnAfterCreateSubFormControl(subForm, 2002, ctl);
            }

            if (OnBeforeCreateSubFormControl(subForm, 2003))
            {
                var ctl = Create_Page1001_IVbsCheckbox_2003();
                subForm.AddControl(ctl);
                OnAfterCreateSubFormControl(subForm, 2003, ctl);
            }

            if (OnBeforeCreateSubFormControl(subForm, 2004))
            {
                var ctl = Create_Page1001_IVbsEdit_2004();
                subForm.AddControl(ctl);
                OnAfterCreateSubFormControl(subForm, 2004, ctl);
            }

            if (OnBeforeCreateSubFormControl(subForm, 2005))
            {
                var ctl = Create_Page1001_IVbsTextBox_2005();
                subForm.AddControl(ctl);
                OnAfterCreateSubFormControl(subForm, 2005, ctl);
            }

            if (OnBeforeCreateSubFormControl(subForm, 2006))
            {
                var ctl = Create_Page1001_IVbsPushButton_2006();
                subForm.AddControl(ctl);
                OnAfterCreateSubFormControl(subForm, 2006, ctl);
            }

            if (OnBeforeCreateSubFormControl(subForm, 2007))
            {
                var ctl = Create_Page1001_IVbsPushButton_2007();
                subForm.AddControl(ctl);
                OnAfterCreateSubFormControl(subForm, 2007, ctl);
            }

            return subForm;
        }


        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
        {
            IVbsGroupbox ctl = FORM.Create_IVbsGroupbox("C1001");

            ctl.Text = "allgemeine Eigenschaften";
            ctl.x = 2;
            ctl.y = 2;
            ctl.cx = -2;
            ctl.cy = 108;
            ctl.Visible = true;
            ctl.Enabled = true;

            return ctl;
        }


        private IVbsStatic Create_Page1001_IVbsStatic_1002()
        {
            IVbsStatic ctl = FORM.Create_IVbsStatic("C1002");

            ctl.Text = "Projektnummer";
            ctl.x = 8;
            ctl.y = 16;
            ctl.cx = 40;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;

            return ctl;
        }


        private IVbsStatic Create_Page1001_IVbsStatic_1003()
        {
            IVbsStatic ctl = FORM.Create_IVbsStatic("C1003");

            ctl.Text = "Vorhaben";
            ctl.x = 8;
            ctl.y = 30;
            ctl.cx = 40;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;

            return ctl;
        }


        private IVbsStatic Create_Page1001_IVbsStatic_1004()
        {
            IVbsStatic ctl = FORM.Create_IVbsStatic("C1004");

            ctl.Text = "OZ-Maske";
            ctl.x = 8;
            ctl.y = 58;
            ctl.cx = 40;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;

            return ctl;
        }


        private IVbsStatic Create_Page1001_IVbsStatic_1005()
        {
            IVbsStatic ctl = FORM.Create_IVbsStatic("C1005");

            ctl.Text = "Betreff";
            ctl.x = 8;
            ctl.y = 72;
            ctl.cx = 40;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;

            return ctl;
        }


        private IVbsEdit Create_Page1001_IVbsEdit_2001()
        {
            IVbsEdit ctl = FORM.Create_IVbsEdit("C2001");

            ctl.Text = "PrjNr";
            ctl.x = 50;
            ctl.y = 14;
            ctl.cx = 50;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.TextLimit = 8;

            // The edit pulls its display value from mPrjNr and writes changes back through the
            // validate handler.
            ctl.OnGetSource += Source_Page1001_C2001;
            ctl.OnValidate2 += OnValidate_Page1001_C2001;

            return ctl;
        }

        private IVbsEdit Create_Page1001_IVbsEdit_2002()
        {
            IVbsEdit ctl = FORM.Create_IVbsEdit("C2002");

            ctl.Text = "Vorhaben";
            ctl.x = 50;
            ctl.y = 28;
            ctl.cx = 50;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.TextLimit = 10;

            ctl.OnGetSource += Source_Page1001_C2002;
            ctl.OnValidate2 += OnValidate_Page1001_C2002;

            return ctl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2003()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2003");

            ctl.Text = "Titelweise";
            ctl.x = 8;
            ctl.y = 44;
            ctl.cx = 48;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.TextAtLeft = true;

            ctl.OnGetSource += Source_Page1001_C2003;
            ctl.OnClick += OnClick_Page1001_C2003;

            return ctl;
        }

        private IVbsEdit Create_Page1001_IVbsEdit_2004()
        {
            IVbsEdit ctl = FORM.Create_IVbsEdit("C2004");

            ctl.Text = "OZMaske";
            ctl.x = 50;
            ctl.y = 56;
            ctl.cx = 60;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.TextLimit = 18;

            ctl.OnGetSource += Source_Page1001_C2004;
            ctl.OnValidate2 += OnValidate_Page1001_C2004;

            return ctl;
        }

        /// <summary>
        /// Multi-line Betreff box. Its value moves to mBetreff on focus loss instead of through a
        /// validate handler.
        /// </summary>
        private IVbsTextBox Create_Page1001_IVbsTextBox_2005()
        {
            IVbsTextBox ctl = FORM.Create_IVbsTextBox("C2005");

            ctl.Text = "Betreff";
            ctl.x = 50;
            ctl.y = 70;
            ctl.cx = -8;
            ctl.cy = 34;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.TextLimit = 130;
            ctl.TextWidth = 40;

            ctl.OnGetSource += Source_Page1001_C2005;
            ctl.OnSetFocus += OnSetFocus_Page1001_C2005;
            ctl.OnKillFocus += OnKillFocus_Page1001_C2005;

            return ctl;
        }

        private IVbsPushButton Create_Page1001_IVbsPushButton_2006()
        {
            IVbsPushButton ctl = FORM.Create_IVbsPushButton("C2006");

            ctl.Text = "OK";
            ctl.x = -96;
            ctl.y = 112;
            ctl.cx = 46;
            ctl.cy = 14;
            ctl.Visible = true;
            // The OK button takes bModal at creation time, so it is enabled only if modal mode was
            // already decided when the page was built.
            ctl.Enabled = bModal;
            ctl.TabStop = true;

            ctl.OnClick += OnClick_Page1001_C2006;

            return ctl;
        }

        private IVbsPushButton Create_Page1001_IVbsPushButton_2007()
        {
            IVbsPushButton ctl = FORM.Create_IVbsPushButton("C2007");

            ctl.Text = "Abbrechen";
            ctl.x = -48;
            ctl.y = 112;
            ctl.cx = 46;
            ctl.cy = 14;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;

            ctl.OnClick += OnClick_Page1001_C2007;

            return ctl;
        }
#pragma warning restore IDE1006 // Naming Styles

        #endregion
    }
}
