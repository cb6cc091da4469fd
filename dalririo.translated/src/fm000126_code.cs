/*
 * Edits one string in a text box on a single page, with Übernehmen and Abbrechen buttons. When the
 * caller passes CVbsTextDialogParameters, OnInit takes the text, maximum length and line width
 * from them and marks the form modal. The text box reads bsText through its source handler and
 * writes edits back when it loses focus. Übernehmen stores bsText in the parameters with a success
 * flag, and either button ends a modal run. The page and its three controls are built when
 * CreateSubFormByName is asked for "Page1001".
 */
using System;
using System.Runtime.InteropServices;
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
namespace dalririo.translated
{
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B571")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class fm000126_code : CVbsFormModule, Ifm000126_code
    {
        public fm000126_code(CVbsBsh param_Bsh)
            : base(param_Bsh)
        { }
        private CVbsTextDialogParameters Param
        {
            get
            {
                // Yields null when no parameter object is present; a PARAM of any other type makes
                // the cast throw InvalidCastException.
                return PARAM == null ? null : (CVbsTextDialogParameters)PARAM;
            }
        }
        /// <summary>
        /// Set to true only in OnInit when parameters exist. Both buttons call EndModal only when
        /// it is true, so without parameters the buttons never close the form.
        /// </summary>
        public bool bModal
        { get; set; }
        public string bsText
        { get; set; }
        public int MaxLen
        { get; set; }
        public int LineWidth
        { get; set; }
        public override void DalriRioMain()
        {
            bModal = false;
            bsText = "";
            MaxLen = 32000;
            LineWidth = 50;
            FORM.Messages = true;
            FORM.Profile = "..\\VBS\\FM000126.ini";
            FORM.SubFormVisible = true;
            FORM.GridVisible = false;
            FORM.ToolSpace = 2;
            // The key Page1001 matches the page name used by SetSubForm, CreateSubFormByName and
            // GetAutoDlgPages.
            FORM.PageTitles = "Page1001=Text;";
        }
        private fm000126_code ThisObject()
        {
            fm000126_code that = this;
            return that;
        }
        /* -------------- M E T H O D S --------------------- */
        public override int GetFormNo()
        {
            // Matches the number in the profile file name set in DalriRioMain.
            return 126;
        }
        /** Initialisiert das Formular nach dem Laden. 
         * Die Initialisierung des Dialoges ist abgeschlossen, alle Steuerelemente sind da, ein Zugriff ist möglich.
         */
        public override void OnInit()
        {
            if (FORM.ParamExists)
            {
                /// Wird als Modaldialog verwendet
                bModal = true;
                // Caller values replace the defaults set in DalriRioMain. Without parameters the
                // box allows 32000 characters with a width of 50.
                bsText = Param.m_Text;
                MaxLen = Param.m_MaxLen;
                LineWidth = Param.m_LineWidth;
            }
            // The standard form commands are switched off, so the page's own buttons are the way
            // to accept or cancel.
            FORM.AcceptEnabled = false;
            FORM.InsertEnabled = false;
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            FORM.DlgPages = "(auto)";
            FORM.PostEvent("OnAfterInit");
        }
        /** Wird vom Framework nach der Initialisierung über PostEvent aufgerufen. Hier nun kann auf Controls zugegriffen werden. */
        public void OnAfterInit()
        {

        }
        /** Beendet den Formular-Code; wir hier verwendet, um den SubForm-Zeiger freizugeben.
         */
        public override void OnExit()
        {
            FORM.SetSubForm("", 0, 0);
        }
        public void UpdateSubform()
        {
            // Before a page has been selected there is no subform, and the refresh is skipped.
            if (FORM.SubFormPresent)
            {
                FORM.SubForm.UpdateControls();
            }
        }
        public string TextBoxSetup(int nCtlId)
        {
            // The limits are applied again each time the box asks for its source, so caller values
            // from OnInit take effect; with no parameters the box gets a limit of 32000 and a
            // width of 50.
            FORM.SubForm.GetTextBox(nCtlId).SetFixedLimits(MaxLen, LineWidth);
            return bsText;
        }
        public void OnSelect_Page1001()
        {
            // The page is shown first, so UpdateSubform finds a subform present and refreshes its
            // controls.
            FORM.SetSubForm("Page1001", 0, 0);
            UpdateSubform();
        }

        public object Source_Page1001_C2003()
        {
            /* TextBox:Textbox */
            return TextBoxSetup(2003);
        }
        /// <summary>
        /// Clearing Modify here lets OnKillFocus see only the edits made during this focus.
        /// </summary>
        public void OnSetFocus_Page1001_C2003()
        {
            /* TextBox:Textbox */
            FORM.SubForm.GetTextBox(2003).Modify = false;
        }
        public void OnKillFocus_Page1001_C2003()
        {
            /* TextBox:Textbox */
            IVbsTextBox textbox = FORM.SubForm.GetTextBox(2003);
            // Text is copied back only when it was changed, so tabbing through the box leaves
            // bsText as it was.
            if (textbox.Modify)
            {
                bsText = ((ICraftsControl)textbox).Text;
            }
        }

        /// <summary>
        /// The button's source is empty; its label comes from the Text set in
        /// Create_Page1001_IVbsPushButton_2001.
        /// </summary>
        public object Source_Page1001_C2001()
        {
            /* Button: Übernehmen */
            return "";
        }
        public void OnClick_Page1001_C2001()
        {
            /* Button: Übernehmen */
            if (FORM.ParamExists)
            {
                // The caller gets the text and the success flag only through this click; Abbrechen
                // never sets them.
                Param.m_Text = bsText;
                Param.m_Success = true;
            }
            if (bModal)
            {
                FORM.EndModal();
            }
        }


        public object Source_Page1001_C2002()
        {
            /* Button: Abbrechen */
            return "";
        }
        /// <summary>
        /// Cancelling leaves the parameter object untouched, so m_Text and m_Success keep whatever
        /// values the caller gave them.
        /// </summary>
        public void OnClick_Page1001_C2002()
        {
            /* Button: Abbrechen */
            if (bModal)
            {
                FORM.EndModal();
            }
        }
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            // This is the only page name recognised; any other name gets null.
            if (bsName == "Page1001")
            {
                return CreateSubForm_Page1001();
            }
            else
            {
                return null;
            }
        }
        public override String GetAutoDlgPages()
        {
            // Lists the single page, terminated by a semicolon like the PageTitles entry.
            return "Page1001;";
        }
        private ICraftsSubForm CreateSubForm_Page1001()
        {
            ICraftsSubForm subform;
            subform = FORM.Create_SubForm("Page1001");
            // Each control is built only if OnBeforeCreateSubFormControl approves its id, and
            // OnAfterCreateSubFormControl receives it once it is added. The order is text box
            // 2003, then buttons 2001 and 2002.
            if (OnBeforeCreateSubFormControl(subform, 2003))
            {
                /* TextBox:Textbox */
                IVbsTextBox textbox;
                textbox = Create_Page1001_IVbsTextBox_2003();
                subform.AddControl((ICraftsControl)textbox);
                OnAfterCreateSubFormControl(subform, 2003, (ICraftsControl)textbox);
            }
            if (OnBeforeCreateSubFormControl(subform, 2001))
            {
                /* Button: Übernehmen */
                IVbsPushButton pushbutton;
                pushbutton = Create_Page1001_IVbsPushButton_2001();
                subform.AddControl((ICraftsControl)pushbutton);
                OnAfterCreateSubFormControl(subform, 2001, (ICraftsControl)pushbutton);
            }
            if (OnBeforeCreateSubFormControl(subform, 2002))
            {
                /* Button: Abbrechen */
                IVbsPushButton pushbutton;
                pushbutton = Create_Page1001_IVbsPushButton_2002();
                subform.AddControl((ICraftsControl)pushbutton);
                OnAfterCreateSubFormControl(subform, 2002, (ICraftsControl)pushbutton);
            }
            return subform;
        }
        private IVbsTextBox Create_Page1001_IVbsTextBox_2003()
        {
            // The control name "C2003" and id 2003 match the handlers named Page1001_C2003 and the
            // GetTextBox(2003) lookups.
            IVbsTextBox control;
            /* TextBox:Textbox */
            control = FORM.Create_IVbsTextBox("C2003");
            ((ICraftsControl)control).Text = "Textbox";
            ((ICraftsControl)control).x = 2;
            ((ICraftsControl)control).y = 2;
            ((ICraftsControl)control).cx = -2;
            ((ICraftsControl)control).cy = -18;
            ((ICraftsControl)control).Visible = true;
            ((ICraftsControl)control).Enabled = true;
            control.TabStop = true;
            ((ICraftsControl)control).OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2003);
            // The focus handlers work as a pair: the set-focus handler clears Modify, and the
            // kill-focus handler reads it.
            control.OnSetFocus += new __OnSetFocusHandler__(this.OnSetFocus_Page1001_C2003);
            control.OnKillFocus += new __OnKillFocusHandler__(this.OnKillFocus_Page1001_C2003);
            return control;
        }
        private IVbsPushButton Create_Page1001_IVbsPushButton_2001()
        {
            // This button and Abbrechen share y = -16 and height 14. At x = -96 with width 46 it
            // ends at -50, which leaves a gap of 2 before Abbrechen at -48.
            IVbsPushButton control;
            /* Button: Übernehmen */
            control = FORM.Create_IVbsPushButton("C2001");
            ((ICraftsControl)control).Text = "Übernehmen";
            ((ICraftsControl)control).x = -96;
            ((ICraftsControl)control).y = -16;
            ((ICraftsControl)control).cx = 46;
            ((ICraftsControl)control).cy = 14;
            ((ICraftsControl)control).Visible = true;
            ((ICraftsControl)control).Enabled = true;
            control.TabStop = true;
            // Clicking runs OnClick_Page1001_C2001, which writes the parameters and may end the
            // modal run.
            control.OnClick += new __OnClickHandler__(this.OnClick_Page1001_C2001);
            return control;
        }
        private IVbsPushButton Create_Page1001_IVbsPushButton_2002()
        {
            IVbsPushButton control;
            /* Button: Abbrechen */
            control = FORM.Create_IVbsPushButton("C2002");
            ((ICraftsControl)control).Text = "Abbrechen";
            ((ICraftsControl)control).x = -48;
            ((ICraftsControl)control).y = -16;
            ((ICraftsControl)control).cx = 46;
            ((ICraftsControl)control).cy = 14;
            ((ICraftsControl)control).Visible = true;
            ((ICraftsControl)control).Enabled = true;
            control.TabStop = true;
            // Clicking runs OnClick_Page1001_C2002, which only ends a modal run.
            control.OnClick += new __OnClickHandler__(this.OnClick_Page1001_C2002);
            return control;
        }
    }
}
