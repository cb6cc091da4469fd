/*
 * Runs a modal dialog that lets the user enter a supplier code (Lkz) and a service number (Nr) for
 * a new Stammpositionen entry. Both values are held in the CVbsDialogParameters object passed in.
 * Each edit writes its value back uppercased and recomputes whether Accept is allowed. Accept is
 * allowed only when no record is found under the combined key. Accept sets m_Success and ends the
 * dialog, while cancel ends it without setting success; if no parameters are passed, the form
 * shows a message and closes during OnInit.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated
{
    public class fm000069_code : CVbsFormModule
    {
        public fm000069_code(CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }

        /// <summary>
        /// Casts the form's PARAM to the dialog parameter type, or returns null when none was
        /// passed.
        /// </summary>
        private CVbsDialogParameters Param
        {
            get
            {
                if (PARAM == null) return null;
                return (CVbsDialogParameters)PARAM;
            }
        }
        /// <summary>
        /// Set true only in OnInit when parameters exist; OnCmdAccept does nothing unless it is
        /// set.
        /// </summary>
        private bool bModal { get; set; }
        /// <summary>
        /// Record used only to look up whether a key is already taken. It is created once in
        /// DalriRioMain and reused for every check.
        /// </summary>
        private IStammpositionen recTest { get; set; }
        public override void DalriRioMain()
        {
            FORM.Messages = true;
            FORM.Profile = "..\\VBS\\FM000069.ini";
            FORM.SubFormVisible = true;
            FORM.GridVisible = false;
            // The page name "Nummer" matches the single name handled by CreateSubFormByName and
            // returned by GetAutoDlgPages.
            FORM.PageTitles = "Nummer= Neue Leistung ;";
            FORM.ToolSpace = 0;
            recTest = Create_Stammpositionen();
        }
        public override int GetFormNo()
        {
            return 69;
        }
        public override void OnInit()
        {
            if (FORM.ParamExists)
            {
                bModal = true;
            }
            else
            {
                MsgBox("Für dieses Formular sind Parameter erforderlich.");
                FORM.Close();
                return;
            }
            // Evaluated from the incoming parameters, so a prefilled key that is already taken
            // opens with Accept disabled.
            FORM.AcceptEnabled = CheckEnabled();
            // Insert, delete, save and print are disabled, leaving only accept and cancel.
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
        /// <summary>
        /// Does nothing when no subform is present.
        /// </summary>
        public void UpdateSubform()
        {
            if (FORM.SubFormPresent)
            {
                FORM.SubForm.UpdateControls();
            }
        }
        #region Eventhandler-Functions
        /// <summary>
        /// The key is checked again at accept time instead of relying on the stored AcceptEnabled
        /// state. This is the only place m_Success is set to true.
        /// </summary>
        public override void OnCmdAccept()
        {
            if (bModal && CheckEnabled())
            {
                Param.m_Success = true;
                FORM.EndModal();
            }
        }
        public bool CheckEnabled()
        {
            string SearchKey = "";
            // The key is 2 characters from Lkz plus 18 from Nr, 20 in total, matching the length
            // of 20 passed to FindFirst.
            SearchKey = KeyStr(Param.m_Lkz, 2) + KeyStr(Param.m_Nr, 18);
            // Returns true when no record matches, which means the number is still free.
            return !((IsaRecord)recTest).FindFirst(SearchKey, 20);
        }
        #endregion
        #region Basic DynDlg
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            switch (bsName)
            {
                case "Nummer":
                    return CreateSubForm_Nummer();
                default:
                    return null;
            }
        }

        public override string GetAutoDlgPages()
        {
            return "Nummer;";
        }
        /// <summary>
        /// All seven controls are added unconditionally, with no before/after hooks as in fm000068.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Nummer()
        {
            var result = FORM.Create_SubForm("Nummer");
            result.AddControl(Create_Nummer_IVbsGroupbox_1001());
            result.AddControl(Create_Nummer_IVbsStatic_1002());
            result.AddControl(Create_Nummer_IVbsStatic_1003());
            result.AddControl(Create_Nummer_IVbsEdit_2001());
            result.AddControl(Create_Nummer_IVbsEdit_2002());
            result.AddControl(Create_Nummer_IVbsPushButton_2003());
            result.AddControl(Create_Nummer_IVbsPushButton_2004());
            return result;
        }
        public void OnSelect_Nummer()
        {
            FORM.SetSubForm("Nummer", 0, 0);
            UpdateSubform();
        }
        private IVbsGroupbox Create_Nummer_IVbsGroupbox_1001()
        {
            var result = FORM.Create_IVbsGroupbox("C1001");
            result.Text = "Artikelnummer vergeben";
            result.x = 2;
            result.y = 2;
            result.cx = -2;
            // The group box ends at y 44 (2 + 42), and the buttons start just below it at y 46.
            result.cy = 42;
            result.Visible = true;
            result.Enabled = true;
            return result;
        }
        private IVbsStatic Create_Nummer_IVbsStatic_1002()
        {
            var result = FORM.Create_IVbsStatic("C1002");
            result.Text = "Lieferantenkennung";
            result.x = 8;
            result.y = 16;
            result.cx = 60;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.InputType = craftsInputType.Static;
            return result;
        }
        private IVbsStatic Create_Nummer_IVbsStatic_1003()
        {
            var result = FORM.Create_IVbsStatic("C1003");
            result.Text = "Leistungsnummer";
            result.x = 8;
            result.y = 30;
            result.cx = 60;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.InputType = craftsInputType.Static;
            return result;
        }
        private IVbsEdit Create_Nummer_IVbsEdit_2001()
        {
            var result = FORM.Create_IVbsEdit("C2001");
            result.Text = "Lkz";
            result.Tooltip = "Lieferantenkennung";
            result.x = 70;
            result.y = 14;
            result.cx = 20;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            // The limit of 2 matches the 2 characters KeyStr takes from m_Lkz for the search key.
            result.TextLimit = 2;
            result.OnGetSource += Source_Nummer_C2001;
            result.OnValidate2 += OnValidate_Nummer_C2001;
            return result;
        }
        public object Source_Nummer_C2001()
        {
            // Trailing spaces are trimmed from the stored value before display.
            return RTrim(Param.m_Lkz);
        }
        public void OnValidate_Nummer_C2001()
        {
            string temp = FORM.SubForm.GetControlData(2001);
            // Input is stored uppercased, so typing "ab" stores "AB", and the refresh then shows
            // "AB" through Source_Nummer_C2001.
            Param.m_Lkz = UCase(temp);
            FORM.AcceptEnabled = CheckEnabled();
            FORM.SubForm.UpdateControls();
        }
        private IVbsEdit Create_Nummer_IVbsEdit_2002()
        {
            var result = FORM.Create_IVbsEdit("C2002");
            // No TextLimit is set, although only 18 characters of m_Nr go into the search key.
            result.Text = "Leistungsnummer";
            result.Tooltip = "Leistungsnummer";
            result.x = 70;
            result.y = 28;
            result.cx = 80;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.OnGetSource += Source_Nummer_C2002;
            result.OnValidate2 += OnValidate_Nummer_C2002;
            return result;
        }
        public object Source_Nummer_C2002()
        {
            return RTrim(Param.m_Nr);
        }
        public void OnValidate_Nummer_C2002()
        {
            string temp = FORM.SubForm.GetControlData(2002);
            Param.m_Nr = UCase(temp);
            FORM.AcceptEnabled = CheckEnabled();
            // Accept is recomputed, then the controls are refreshed so the dialog reflects the new
            // value and Accept state.
            FORM.SubForm.UpdateControls();
        }
        private IVbsPushButton Create_Nummer_IVbsPushButton_2003()
        {
            var result = FORM.Create_IVbsPushButton("C2003");
            result.Text = "Übernehmen";
            // Each button is 46 wide; -96 + 46 = -50, which leaves a 2-unit gap before the cancel
            // button at -48.
            result.x = -96;
            result.y = 46;
            result.cx = 46;
            result.cy = 14;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.OnGetEnabled += Enable_Nummer_C2003;
            result.OnClick += OnClick_Nummer_C2003;
            return result;
        }
        public bool Enable_Nummer_C2003()
        {
            // Mirrors the form's Accept state, which the validate handlers recompute after each
            // edit.
            return FORM.AcceptEnabled;
        }
        public void OnClick_Nummer_C2003()
        {
            // Routes through OnCmdAccept, so the modal flag and key check apply to the button as
            // well.
            OnCmdAccept();
        }
        private IVbsPushButton Create_Nummer_IVbsPushButton_2004()
        {
            var result = FORM.Create_IVbsPushButton("C2004");
            result.Text = "Abbrechen";
            result.x = -48;
            result.y = 46;
            result.cx = 46;
            result.cy = 14;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.OnClick += OnClick_Nummer_C2004;
            return result;
        }
        public void OnClick_Nummer_C2004()
        {
            // Closes without setting m_Success, so the caller sees the dialog as not accepted.
            FORM.EndModal();
        }
        #endregion
    }
}
