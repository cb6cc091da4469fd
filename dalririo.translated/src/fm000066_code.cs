/*
 * Modal dialog that asks for a new group number, made of a 2-character Lkz and a 6-character Nr,
 * and offers acceptance only while that combination is unused. It needs dialog parameters: OnInit
 * copies the type, Lkz and Nr from them, and without parameters it shows a message and closes.
 * CheckEnabled tests the combined key against recTest, a record on LIEFERANTENWARENGRUPPEN.
 * OnCmdAccept writes the entered Lkz and Nr back to the parameter object before ending the dialog.
 */
namespace dalririo.translated
{

    using craftsBase.Interfaces;
    using craftsBase.Modules;
    using saRecordLib;
    using System;

    public class fm000066_code : CVbsFormModule
    {
        public fm000066_code(CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }

        /// <summary>
        /// Only valid when FORM.ParamExists; OnInit closes the form otherwise.
        /// </summary>
        private CVbsDialogParameters Param => (CVbsDialogParameters)PARAM;
        //----------------------------------------------------------------------------------
        //###ModuleType-don't modify###
        //###CreateToolbar-don't modify###
        //###Property
        public Boolean bModal { get; set; }
        /// <summary>
        /// The dialog's values, filled from the parameters in OnInit; Lkz and Nr are edited through
        /// controls C2001 and C2002, while mArt is the fixed one-character type part of the key.
        /// </summary>
        public String mLkz { get; set; }
        public String mArt { get; set; }
        public String mNr { get; set; }
        /// <summary>
        /// Record used only for the existence check in CheckEnabled; it is never shown in a grid.
        /// </summary>
        public IsaRecord recTest { get; set; }
        /// <summary>
        /// When true, the user may edit Lkz; Enable_Page1001_C2001 reads this flag.
        /// </summary>
        public Boolean bEnableLkz { get; set; }
        //###Property
        //###DialogModules-don't modify###
        public override void DalriRioMain()
        {
            // The record must exist before OnInit, which calls CheckEnabled.
            recTest = BSH.CreateRecord("LIEFERANTENWARENGRUPPEN");

            //###Form-don't modify###
            FORM.Messages = true;
            FORM.Profile = @"..\VBS\FM000066.ini";
            FORM.GridColors = false;
            FORM.ValidateGrid = true;
            FORM.RecordFilter = false;
            FORM.KeyFilterLen = 0;
            FORM.SubFormVisible = true;
            // No grid is shown; the whole dialog is the Page1001 subform.
            FORM.GridVisible = false;
            FORM.ToolSpace = 0;
            bEnableLkz = false;
        }
        //###DialogModules-don't modify###
        private fm000066_code ThisObject()
        {
            return this;
        }
        public override int GetFormNo()
        {
            return 66;
        }
        //###FormModules###
        public override void OnInit()
        {
            if (FORM.ParamExists)
            {
                bModal = true;
                // Type "W" titles the page as a new Warengruppe; any other value titles it as a
                // new Rabattgruppe.
                if (Param.m_Art == "W")
                {
                    FORM.PageTitles = @"Page1001=Neue Warengruppe;";
                }
                else
                {
                    FORM.PageTitles = @"Page1001=Neue Rabattgruppe;";
                }
                mArt = Param.m_Art;
                mLkz = Param.m_Lkz;
                mNr = Param.m_Nr;
                // Lkz is editable only when the caller passed a blank one (for example "  " trims
                // to ""); otherwise it stays fixed.
                bEnableLkz = RTrim(mLkz) == "";
            }
            else
            {
                MsgBox("Für dieses Formular sind Parameter erforderlich.");
                FORM.Close();
                // Returning here skips the button setup below, because the form is closing.
                return;
            }

            // Accept starts enabled only if the passed combination is free; insert, delete, save
            // and print are not used in this dialog.
            FORM.AcceptEnabled = CheckEnabled();
            FORM.InsertEnabled = false;
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            FORM.DlgPages = "(auto)";
        }
        public override void OnExit()
        {
            FORM.SetSubForm("", 0, 0);
        }
        public void UpdateSubform()
        {
            if (FORM.SubFormPresent == true)
                FORM.SubForm.UpdateControls();
        }

        //-------------------------------------------------------------------------------
        public override void OnCmdAccept()
        {
            // The key is checked again at the moment of acceptance, so a combination that became
            // used is refused. On success, Lkz and Nr go back to the caller, but mArt does not.
            if (bModal == true && CheckEnabled() == true)
            {
                Param.m_Success = true;
                Param.m_Lkz = mLkz;
                Param.m_Nr = mNr;
                FORM.EndModal();
            }
        }
        public Boolean CheckEnabled()
        {
            Boolean Function_Result = false;

            //Belegung prüfen
            String sKeyStuff = KeyStr(mArt, 1) + KeyStr(mLkz, 2) + KeyStr(mNr, 6);
            // KeyStr widths 1, 2 and 6 add up to the 9 characters compared. Example: type "W", Lkz
            // "AB", Nr "12"; if FindFirst finds a record with that key, the result is false and
            // the number counts as taken.
            Function_Result = !recTest.FindFirst(sKeyStuff, 9);
            return Function_Result;
        }
        public void OnSelect_Page1001()
        {
            FORM.SetSubForm("Page1001", 0, 0);
            UpdateSubform();
        }
        public Object Source_Page1001_C2001()
        {
            return mLkz;
        }
        public Boolean Enable_Page1001_C2001()
        {
            return bEnableLkz;
        }
        public void OnValidate_Page1001_C2001()
        {
            //Feldname  = Lkz
            mLkz = UCase(FORM.SubForm.GetControlData(2001));
            // Input is upper-cased to match stored keys. The check runs again here, but only
            // OnCmdAccept acts on its result, and UpdateControls redraws the page.
            CheckEnabled();
            FORM.SubForm.UpdateControls();
        }
        public Object Source_Page1001_C2002()
        {
            return mNr;
        }
        public void OnValidate_Page1001_C2002()
        {
            //Feldname  = Nr
            mNr = UCase(FORM.SubForm.GetControlData(2002));
            // Same steps as for Lkz, applied to the 6-character Nr.
            CheckEnabled();
            FORM.SubForm.UpdateControls();
        }
        //Übernehmen
        public void OnClick_Page1001_C2003()
        {
            OnCmdAccept();
        }
        //Abbrechen
        public void OnClick_Page1001_C2004()
        {
            // Cancel leaves Param.m_Success unset and the parameter values unchanged.
            if (bModal)
            {
                FORM.EndModal();
            }
            else
            {
                FORM.Close();
            }
        }
        public override ICraftsSubForm CreateSubFormByName(String bsName)
        {
            //Create called subform
            if (bsName == "Page1001")
                return CreateSubForm_Page1001();
            // Only Page1001 exists; any other name yields null.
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

            //Nummer vergeben
            IVbsGroupbox CTL1_1001 = Create_Page1001_IVbsGroupbox_1001();
            // Every control is added directly, without a before-create check.
            SUB.AddControl(CTL1_1001);

            //Lieferantenkennung
            IVbsStatic CTL1_1002 = Create_Page1001_IVbsStatic_1002();
            SUB.AddControl(CTL1_1002);

            //Gruppen Nr.
            IVbsStatic CTL1_1003 = Create_Page1001_IVbsStatic_1003();
            SUB.AddControl(CTL1_1003);

            //Lkz
            IVbsEdit CTL1_2001 = Create_Page1001_IVbsEdit_2001();
            SUB.AddControl(CTL1_2001);

            //Nr
            IVbsEdit CTL1_2002 = Create_Page1001_IVbsEdit_2002();
            SUB.AddControl(CTL1_2002);

            //Übernehmen
            IVbsPushButton CTL1_2003 = Create_Page1001_IVbsPushButton_2003();
            SUB.AddControl(CTL1_2003);

            //Abbrechen
            IVbsPushButton CTL1_2004 = Create_Page1001_IVbsPushButton_2004();
            SUB.AddControl(CTL1_2004);
            return SUB;
        }
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
        {
            IVbsGroupbox CTL = null;
            CTL = FORM.Create_IVbsGroupbox("C1001");
            CTL.Text = "Nummer vergeben";
            CTL.x = 2;
            CTL.y = 2;
            CTL.cx = -2;
            CTL.cy = 42;
            CTL.Visible = true;
            CTL.Enabled = true;
            return CTL;
        }
        private IVbsStatic Create_Page1001_IVbsStatic_1002()
        {
            IVbsStatic CTL = null;
            CTL = FORM.Create_IVbsStatic("C1002");
            CTL.Text = "Lieferantenkennung";
            CTL.x = 8;
            CTL.y = 16;
            CTL.cx = 60;
            CTL.cy = 8;
            CTL.Visible = true;
            CTL.Enabled = true;
            CTL.InputType = craftsInputType.Static;
            return CTL;
        }
        private IVbsStatic Create_Page1001_IVbsStatic_1003()
        {
            IVbsStatic CTL = null;
            CTL = FORM.Create_IVbsStatic("C1003");
            CTL.Text = "Gruppen Nr.";
            CTL.x = 8;
            CTL.y = 30;
            CTL.cx = 60;
            CTL.cy = 8;
            CTL.Visible = true;
            CTL.Enabled = true;
            CTL.InputType = craftsInputType.Static;
            return CTL;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2001()
        {
            IVbsEdit CTL = null;
            CTL = FORM.Create_IVbsEdit("C2001");
            CTL.Text = "Lkz";
            CTL.x = 70;
            CTL.y = 14;
            CTL.cx = 20;
            CTL.cy = 12;
            CTL.Visible = true;
            CTL.Enabled = true;
            CTL.TabStop = true;
            // TextLimit 2 here and 6 on the Nr edit match the widths used for the key in
            // CheckEnabled.
            CTL.TextLimit = 2;
            CTL.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2001);
            // The enabled state comes from Enable_Page1001_C2001, so an Lkz passed by the caller
            // cannot be changed.
            CTL.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2001);
            CTL.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1001_C2001);
            return CTL;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2002()
        {
            IVbsEdit CTL = null;
            CTL = FORM.Create_IVbsEdit("C2002");
            CTL.Text = "Nr";
            CTL.x = 70;
            CTL.y = 28;
            CTL.cx = 80;
            CTL.cy = 12;
            CTL.Visible = true;
            CTL.Enabled = true;
            CTL.TabStop = true;
            CTL.TextLimit = 6;
            CTL.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2002);
            CTL.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1001_C2002);
            return CTL;
        }
        private IVbsPushButton Create_Page1001_IVbsPushButton_2003()
        {
            IVbsPushButton CTL = null;
            CTL = FORM.Create_IVbsPushButton("C2003");
            CTL.Text = "Übernehmen";
            CTL.x = -96;
            CTL.y = 46;
            CTL.cx = 46;
            CTL.cy = 14;
            CTL.Visible = true;
            CTL.Enabled = true;
            CTL.TabStop = true;
            // Clicking runs OnCmdAccept, the same path as the form's accept command.
            CTL.OnClick += new __OnClickHandler__(OnClick_Page1001_C2003);
            return CTL;
        }
        private IVbsPushButton Create_Page1001_IVbsPushButton_2004()
        {
            IVbsPushButton CTL = null;
            CTL = FORM.Create_IVbsPushButton("C2004");
            CTL.Text = "Abbrechen";
            CTL.x = -48;
            CTL.y = 46;
            CTL.cx = 46;
            CTL.cy = 14;
            CTL.Visible = true;
            CTL.Enabled = true;
            CTL.TabStop = true;
            // Clicking cancels through OnClick_Page1001_C2004 without writing anything back.
            CTL.OnClick += new __OnClickHandler__(OnClick_Page1001_C2004);
            return CTL;
        }
    }
}
