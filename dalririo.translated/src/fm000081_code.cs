/*
 * Shows a one-field text input dialog with OK and Cancel buttons. It starts from a default prompt,
 * empty text and a limit of 80 characters. When a CVbsTextInputParameters object is passed, it
 * copies all three values from it and runs modal. The typed text is stored in m_Text on
 * validation. OK writes m_Text and a success flag back to the parameter.
 */
using System;
using craftsBase.Modules;
using craftsBase.Interfaces;
//----- api start -----//
using System.Windows.Forms;
//----- api end -----//

namespace dalririo.translated
{
    public class fm000081_code : CVbsFormModule
    {
        #region Definition
//----- direct porting start -----//
        CVbsTextInputParameters Param
        {
            get { return (PARAM != null) ? (CVbsTextInputParameters)PARAM : null; }
        }
        
//----- direct porting end -----//
        private bool bModal;
        private String m_Prompt = "Bitte geben Sie einen Wert ein.";
        private String m_Text = "";
        private int m_MaxLen = 80;
        public fm000081_code(CVbsBsh param_Bsh)
            : base(param_Bsh)
        {
        }

#endregion

#region Main

        public override void DalriRioMain()
        {
            FORM.SubFormVisible = true;
            FORM.GridVisible = false;
            FORM.ToolSpace = 2;  
        }
        //----- direct porting start -----//
        public override int GetFormNo()
        {
            return 81;
        }
        //----- direct porting end -----//
#endregion

#region Event handlers

        public override void OnInit()
        {
            if (FORM.ParamExists)
            {
                // Copies prompt, initial text and maximum length from the caller. The length
                // applies both to the edit's TextLimit and to the read in
                // OnValidate_Page1001_C2001.
                m_Prompt = Param.m_Prompt;
                m_Text = Param.m_Text;
                m_MaxLen = Param.m_MaxLen;
                bModal = true;
            }

            // Semicolons in the prompt are replaced because ";" ends a PageTitles entry. For
            // example, "Name; Ort" becomes "Page1001=Name- Ort;".
            FORM.PageTitles = "Page1001=" + m_Prompt.Replace(";", "-") + ";";
            FORM.AcceptEnabled = bModal;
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
            if (FORM.SubFormPresent)
            {
                FORM.SubForm.UpdateControls();
            }
        }

        public override void OnCmdAccept()
        {
            if (FORM.ParamExists)
            {
                // m_Success and the text are written back only here. Cancel leaves the parameter
                // object unchanged.
                Param.m_Success = true;
                Param.m_Text = m_Text;
            }
            if (bModal)
            {
                FORM.EndModal();
            }
        }


#endregion

        public override ICraftsSubForm CreateSubFormByName(String bsName)
        {
            if (bsName == "Page1001") return CreateSubForm_Page1001();
            else return null;
        }
        //------ direct porting start ------//
        public override String GetAutoDlgPages()
        {
            return "Page1001;";
        }
        //------ direct porting end ------//

#region Events Page1001
        public void OnSelect_Page1001()
        {
            FORM.SetSubForm("Page1001", 0, 0);
            UpdateSubform();
        }

        public object Source_Page1001_C2001()
        {
            return m_Text;
        }

        public void OnValidate_Page1001_C2001()
        {
            // Reads at most m_MaxLen characters from the edit into m_Text, which is the value
            // OnCmdAccept passes back.
            m_Text = FORM.SubForm.GetControlText(2001, m_MaxLen);
            UpdateSubform();
        }

        public void OnClick_Page1001_C2002()
        {
            // The OK button runs the same path as the form's Accept command.
            OnCmdAccept();
        }

        public void OnClick_Page1001_C2003()
        {
            // A modal dialog is ended; a non-modal one is closed.
            if (bModal)
            {
                FORM.EndModal();
            }
            else
            {
                FORM.Close();
            }
        }

#endregion

#region Create Forms
        ICraftsSubForm CreateSubForm_Page1001()
        {
            ICraftsSubForm loSubForm = FORM.Create_SubForm("Page1001");
            // The group box uses the prompt as its caption, while the edit starts with m_Text and
            // is bound to it.
            loSubForm.AddControl(FORM.Create_IVbsGroupbox("C1001", 2, 2, -2, 28, m_Prompt));

            IVbsEdit loIVbsEdit;
            loIVbsEdit = FORM.Create_IVbsEdit("C2001", 6, 14, -6, 12, m_Text);
            loIVbsEdit.TextLimit = m_MaxLen;
            loIVbsEdit.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2001);
            loIVbsEdit.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1001_C2001);
            loSubForm.AddControl(loIVbsEdit);

            IVbsPushButton loIVbsPushButton;
            loIVbsPushButton = FORM.Create_IVbsPushButton("C2002", -96, 32, 46, 14, "OK");
            loIVbsPushButton.OnClick += new __OnClickHandler__(this.OnClick_Page1001_C2002);
            loSubForm.AddControl(loIVbsPushButton);

            loIVbsPushButton = FORM.Create_IVbsPushButton("C2003", -48, 32, 46, 14, "Abbrechen");
            loIVbsPushButton.OnClick += new __OnClickHandler__(this.OnClick_Page1001_C2003);
            loSubForm.AddControl(loIVbsPushButton);

            return loSubForm;
        }

#endregion
    }
}
