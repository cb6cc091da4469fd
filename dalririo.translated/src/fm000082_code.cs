/*
 * Shows a confirmation message in a web view and returns the button the user presses.
 * CreateSubForm_Page1001 creates the web view and stores it in m_WebView. It then chooses the
 * buttons from the parameter's m_Actions. OnSelect_Page1001 loads Confirm2.html, passing the
 * control's ID in the URL. When the page sends "updateAll", the form pushes the message and info
 * texts into it. Each button writes "Yes", "No", "OK" or "Cancel" into Param.m_Result and ends the
 * modal loop.
 */
using System;
using craftsBase.Modules;
using craftsBase.Interfaces;

namespace dalririo.translated
{
    public class fm000082_code : CVbsFormModule
    {
        #region Definition

        /// <summary>
        /// Set in CreateSubForm_Page1001 and cleared in OnExit; OnSelect_Page1001 and the notify
        /// handler dereference it.
        /// </summary>
        private IVbsWebViewControl m_WebView;
        //----- direct porting start -----//
        CVbsConfirmParameters Param
        {
            get { return (PARAM != null) ? (CVbsConfirmParameters)PARAM : null; }
        }
        
        //----- direct porting end -----//
        public fm000082_code(CVbsBsh param_Bsh) : base(param_Bsh)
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

        #endregion

		//----- direct porting start -----//

		public override int GetFormNo()
        {
            return 82;
        }
        //----- direct porting end -----//

        #region Event handlers

        public override void OnInit()
        {
            FORM.PageTitles = "Page1001=Meldung;";
            if (FORM.ParamExists)
            {
                // Any action set other than empty or "OK" changes the title from a message to a
                // question. For example, "YesNo" gives "Rückfrage".
                if (Param.m_Actions != "" && Param.m_Actions != "OK")
                {
                    FORM.PageTitles = "Page1001=Rückfrage;";
                }
            }

            FORM.AcceptEnabled = false;
            FORM.InsertEnabled = false;
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            FORM.DlgPages = "(auto)";
        }

        public override void OnExit()
        {
            // Drops the reference to the web view before the subform is detached.
            m_WebView = null;
            FORM.SetSubForm("", 0, 0);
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
			
            // m_WebView must already have been assigned by CreateSubForm_Page1001, or this line
            // dereferences null.
            m_WebView.OnNotify += new __OnNotifyHandler__(this.OnWebView_OnNotify);
            String sUrl = BSH.Main.GetHtmlPath();
            // The URL carries the web view's ID so that the page can identify the control.
            sUrl += "Confirm2.html?controlId=" + m_WebView.ControlId;
            m_WebView.NavigateTo(sUrl);
        }

        private void OnWebView_OnNotify(String bsMsg)
		{
            // Only the text before the first colon is compared, so both "updateAll" and
            // "updateAll:x" match.
            if (bsMsg.Split(':')[0] == "updateAll")
            {
                if (FORM.ParamExists)
                {
                    m_WebView.InvokeFunction("setMessageText", Param.m_Message);
                    m_WebView.InvokeFunction("setInfoText", Param.m_Info);
                }
                else
                {
                    // Without a parameter, the page shows fixed explanatory texts instead of a
                    // caller's message.
                    m_WebView.InvokeFunction("setMessageText", "Dieses Formular erwartet Parameter.");
                    m_WebView.InvokeFunction("setInfoText", "Dieses Formular wird genutzt, um eine Entscheidung des Benutzers abzufragen.");
                }
            }
        }

        public void OnClick_CheckBox()
        {
            // Ticking the checkbox enables the "Ja" button (2002), then disables and hides the
            // checkbox itself (2005), so the consent cannot be withdrawn.
            FORM.SubForm.Control(2002).Enabled = true;
            FORM.SubForm.Control(2005).Enabled = false;
            FORM.SubForm.Control(2005).Visible = false;
        }

        public void OnClick_Yes()
        {
            // Without a parameter there is nowhere to store the result, so the button does nothing
            // and the dialog stays open; the other three buttons behave the same.
            if (FORM.ParamExists)
            {
                Param.m_Result = "Yes";
                FORM.EndModal();
            }
        }

        public void OnClick_No()
        {
            if (FORM.ParamExists)
            {
                Param.m_Result = "No";
                FORM.EndModal();
            }
        }

        public void OnClick_OK()
        {
            if (FORM.ParamExists)
            {
                Param.m_Result = "OK";
                FORM.EndModal();
            }
        }

        public void OnClick_Cancel()
        {
            if (FORM.ParamExists)
            {
                Param.m_Result = "Cancel";
                FORM.EndModal();
            }
        }

        #endregion

        #region Create Forms
        ICraftsSubForm CreateSubForm_Page1001()
        {
            ICraftsSubForm loSubForm = FORM.Create_SubForm("Page1001");

            IVbsWebViewControl loWebView = FORM.Create_IVbsWebViewControl("C2001");
            loWebView.x = 2;
            loWebView.y = 2;
            loWebView.cx = -2;
            loWebView.cy = -18;
            loSubForm.AddControl(loWebView);

            this.m_WebView = loWebView;

            IVbsPushButton loIVbsPushButton;
            if (FORM.ParamExists)
            {
                // "OK", an empty string and any unrecognised value all fall to the single OK
                // button. "YesNo" and "NoYes" give the same two buttons.
                switch (Param.m_Actions)
                {
                    case "OK":
                    default:
                        loIVbsPushButton = FORM.Create_IVbsPushButton("C2002", -48, -16, 46, 14, "OK");
                        loIVbsPushButton.OnClick += new __OnClickHandler__(this.OnClick_OK);
                        loSubForm.AddControl(loIVbsPushButton);
                        break;
                    case "YesNoCancel":
                        loIVbsPushButton = FORM.Create_IVbsPushButton("C2002", -144, -16, 46, 14, "Ja");
                        loIVbsPushButton.OnClick += new __OnClickHandler__(this.OnClick_Yes);
                        loSubForm.AddControl(loIVbsPushButton);

                        loIVbsPushButton = FORM.Create_IVbsPushButton("C2003", -96, -16, 46, 14, "Nein");
                        loIVbsPushButton.OnClick += new __OnClickHandler__(this.OnClick_No);
                        loSubForm.AddControl(loIVbsPushButton);

                        loIVbsPushButton = FORM.Create_IVbsPushButton("C2004", -48, -16, 46, 14, "Abbrechen");
                        loIVbsPushButton.OnClick += new __OnClickHandler__(this.OnClick_Cancel);
                        loSubForm.AddControl(loIVbsPushButton);
                        break;
                    case "YesNo":
                    case "NoYes":
                        loIVbsPushButton = FORM.Create_IVbsPushButton("C2002", -96, -16, 46, 14, "Ja");
                        loIVbsPushButton.OnClick += new __OnClickHandler__(this.OnClick_Yes);
                        loSubForm.AddControl(loIVbsPushButton);

                        loIVbsPushButton = FORM.Create_IVbsPushButton("C2003", -48, -16, 46, 14, "Nein");
                        loIVbsPushButton.OnClick += new __OnClickHandler__(this.OnClick_No);
                        loSubForm.AddControl(loIVbsPushButton);
                        break;
                    case "NoNoYes":
                        // For "NoNoYes", "Ja" starts disabled and is enabled only by
                        // OnClick_CheckBox.
                        IVbsCheckbox loCheckbox = FORM.Create_IVbsCheckbox("C2005", 2, -14, -98, 8, "Ich bin einverstanden.");
                        loCheckbox.OnClick += new __OnClickHandler__(this.OnClick_CheckBox);
                        loSubForm.AddControl(loCheckbox);

                        loIVbsPushButton = FORM.Create_IVbsPushButton("C2002", -96, -16, 46, 14, "Ja");
                        loIVbsPushButton.Enabled = false;
                        loIVbsPushButton.OnClick += new __OnClickHandler__(this.OnClick_Yes);
                        loSubForm.AddControl(loIVbsPushButton);

                        loIVbsPushButton = FORM.Create_IVbsPushButton("C2003", -48, -16, 46, 14, "Nein");
                        loIVbsPushButton.OnClick += new __OnClickHandler__(this.OnClick_No);
                        loSubForm.AddControl(loIVbsPushButton);
                        break;
                }
            }
            else
            {
                // Without a parameter, only an OK button is shown, and OnClick_OK ignores it.
                loIVbsPushButton = FORM.Create_IVbsPushButton("C2002", -48, -16, 46, 14, "OK");
                loIVbsPushButton.OnClick += new __OnClickHandler__(this.OnClick_OK);
                loSubForm.AddControl(loIVbsPushButton);
            }
            return loSubForm;
        }
        #endregion

    }
}
