/*
 * Shows a choice menu in a web view and returns the number of the chosen entry. OnSelect_Page1001
 * loads GetMenuChoice.html for the web view created in CreateSubForm_Page1001. The page asks for
 * data with "updateAll" and receives the option string. It reports a pick with
 * "selected:<number>", which goes through OnChoice into Param.m_Result before the modal loop ends.
 * Cancel reports choice 0.
 */
using System;
using craftsBase.Modules;
using craftsBase.Interfaces;

namespace dalririo.translated
{
    public class fm000083_code : CVbsFormModule
    {
        #region Definition

        private IVbsWebViewControl m_WebView;
        CVbsPopupMenuParameters Param
        {
            get { return (PARAM != null) ? (CVbsPopupMenuParameters)PARAM : null; }
        }
        public fm000083_code(CVbsBsh param_Bsh) : base(param_Bsh)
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
            FORM.PageTitles = "Page1001=Auswahl;";
            
            FORM.AcceptEnabled = false;
            FORM.InsertEnabled = false;
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;
            FORM.DlgPages = "(auto)";
        }

        public override void OnExit()
        {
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
			
            // m_WebView must already be set by CreateSubForm_Page1001 when this runs.
            m_WebView.OnNotify += new __OnNotifyHandler__(this.OnWebView_OnNotify);
            String sUrl = BSH.Main.GetHtmlPath();
            sUrl += "GetMenuChoice.html?controlId=" + m_WebView.ControlId;
            m_WebView.NavigateTo(sUrl);
        }

        private void OnWebView_OnNotify(String bsMsg)
		{
            String[] loParts = bsMsg.Split(':');
            String lsPart1 = loParts[0];
            // lsPart2 is everything after the first colon, so any later colons stay in it. For
            // example, "selected:105" gives "selected" and "105", and a message with no colon
            // gives "".
            String lsPart2 = loParts.Length > 1 ? bsMsg.Substring(lsPart1.Length + 1) : "";
            
            if (lsPart1 == "updateAll")
            {
                if (FORM.ParamExists)
                {
                    m_WebView.InvokeFunction("setOptions", Param.m_bsOptions);
                }
                else
                {
                    // Without a parameter, a fixed sample option list is sent so that the page can
                    // still be shown.
                    m_WebView.InvokeFunction("setOptions", "101 Punkt 101;102 -Punkt 102;102 +-Punkt 103;104 -+Punkt 104;|;105 +Punkt 105;-;100 Abbrechen;");
                }
            }
            if (lsPart1 == "selected")
            {
                // The numeric text after "selected:" is converted and passed on as the chosen
                // entry.
                OnChoice(SYSTEM.CastLong(lsPart2));
            }
        }

        private void OnChoice(int nChoice)
        {
            if (FORM.ParamExists)
            {
                // The chosen number goes to the caller; 0 is the value that Cancel sends.
                Param.m_Result = nChoice;
                FORM.EndModal();
            }
            else
            {
                // Without a parameter, the choice is only shown in a message and the dialog stays
                // open.
                Confirm("","Die Auswahl ist " + CStr(nChoice));
            }
        }
        
        private void OnClick_Cancel()
        {
            OnChoice(0);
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
            loIVbsPushButton = FORM.Create_IVbsPushButton("C2002", -48, -16, 46, 14, "Abbrechen");
            loIVbsPushButton.OnClick += new __OnClickHandler__(this.OnClick_Cancel);
            loSubForm.AddControl(loIVbsPushButton);

            return loSubForm;
        }
        #endregion

    }
}
