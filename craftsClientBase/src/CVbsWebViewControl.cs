/*
 * Keeps the state of an embedded web view and mirrors it to the client through
 * AppForm.InvokeOnClient. AddToWebView enables updates and sends an initialize payload that alone
 * carries the description with the input type. Later setters send update payloads, and NavigateTo
 * and InvokeFunction send the current state plus a src or an innerMessage entry. A client
 * "onNotify" message raises OnNotify with its innerMessage string. UpdateContent refreshes text
 * and enabled state from optional callbacks.
 */
using craftsBase.Interfaces;
using craftsMgt;
using saXmlHtmlParser.Json;

namespace craftsClientBase
{
    internal class CVbsWebViewControl : craftsControlBase, IVbsWebViewControl
    {
        /// <summary>
        /// GetJson does not include position and size, so these values never reach the client
        /// through this class.
        /// </summary>
        public int x { get; set; } = 2;
        public int y { get; set; } = 2;
        public int cx { get; set; } = 40;
        public int cy { get; set; } = 8;

        private         bool                        m_Visible = true;
        private         bool                        m_Enabled = true;
        /// <summary>
        /// Stays false until AddToWebView finds a form site; until then, setters, NavigateTo and
        /// InvokeFunction send nothing.
        /// </summary>
        private         bool                        m_UpdateWebViewEnabled;
        private         string                      m_Text = "";
        private         bool                        m_TabStop = true;
        private         craftsInputType             m_InputType = craftsInputType.WEBVIEW;

        public CVbsWebViewControl(string bsName)
        {
            m_name = bsName;
        }

        /// <summary>
        /// Same value that GetJson sends as fullControlName.
        /// </summary>
        public string ControlId { get { return GetFullControlName(); } }

        public bool TabStop
        {
            get { return m_TabStop; }
            set
            {
                m_TabStop = value;
                UpdateWebView();
            }
        }

        /// <summary>
        /// Sends the whole current state with src added; an empty or null URL omits src, so the
        /// call still returns true but carries only state.
        /// </summary>
        public bool NavigateTo(string bsUrl)
        {
            if((m_CraftsFormSite != null) && m_UpdateWebViewEnabled)
            {
                m_CraftsFormSite.AppForm.InvokeOnClient("webViewControl_Navigate", GetJson(false, bsUrl));
                return true;
            }

            return false;
        }


        /// <summary>
        /// Function name and parameters travel nested under innerMessage; an empty function name
        /// omits that entry while still returning true.
        /// </summary>
        public bool InvokeFunction(string bsFunction, string bsParameters)
        {
            if((m_CraftsFormSite != null) && m_UpdateWebViewEnabled)
            {
                m_CraftsFormSite.AppForm.InvokeOnClient("webViewControl_Invoke", GetJson(false, null, bsFunction, bsParameters));
            
                return true;
            }

            return false;
        }

        public event __OnNotifyHandler__ OnNotify;

        /// <summary>
        /// Unlike the text box handlers, returns false when nobody subscribes, so HandleMessage
        /// then reports the message as unhandled.
        /// </summary>
        private bool HandleOnNotify(string bsInnerMessage)
        {
            if(OnNotify != null)
            {
                OnNotify(bsInnerMessage);

                return true;
            }

            return false;
        }

        public bool Visible
        {
            get { return m_Visible; }
            
            set
            {
                m_Visible = value;
                UpdateWebView();
            }
        }

        public bool Enabled
        {
            get { return m_Enabled; }
            set
            {
                m_Enabled = value;
                UpdateWebView();
            }
        }

        public string Text
        {
            get { return m_Text; }
            set
            {
                m_Text = value;
                UpdateWebView();
            }
        }

        /// <summary>
        /// Changing it does not call UpdateWebView, and only the initialize payload carries it, so
        /// a change after AddToWebView is not sent.
        /// </summary>
        public craftsInputType InputType
        {
            get { return m_InputType; }
            set { m_InputType = value; }
        }

        public event __OnGetSourceHandler__ OnGetSource;
        public event __OnGetEnabledHandler__ OnGetEnabled;
        public override string typeName      { get { return "webView"; } }

        
        /*************************************************
        * 
        * Crafts Ui control functions overrides
        * 
       *************************************************/
        public override ICraftsControl CraftsControl { get { return this; } }

        /// <summary>
        /// Only this call passes withDescription true, so the input type reaches the client once.
        /// </summary>
        public override bool AddToWebView()
        {
            if(m_CraftsFormSite != null)
            {
                m_UpdateWebViewEnabled = true;
                m_CraftsFormSite.AppForm.InvokeOnClient("webViewControl_Initialize", GetJson(true));

            return true; }

        return false; }

        public override bool UpdateWebView()
        {
            if((m_CraftsFormSite != null) && m_UpdateWebViewEnabled)
            {
                m_CraftsFormSite.AppForm.InvokeOnClient("webViewControl_Update", GetJson(false));
            
            return true; }

        return false; }
    
        /// <summary>
        /// Only "onNotify" is recognised; its payload is the "innerMessage" string.
        /// </summary>
        public override bool HandleMessage(string msgName, JsonStructure msgParams)
        {
            if(msgName == "onNotify")
                return HandleOnNotify(msgParams.GetString("innerMessage"));
        
        return false; }
    
        public override void SetFocus(bool bFocus) {}
        /// <summary>
        /// No changed flag exists here, so only text and enabled are refreshed before the update is
        /// sent.
        /// </summary>
        public override void UpdateContent()
        {
            if(OnGetSource != null)
            {
                object o = OnGetSource();
                m_Text = craftsMgtTools.ObjectToString(o);
            }

            if(OnGetEnabled != null)
                m_Enabled = OnGetEnabled();

            UpdateWebView();
        }

        /// <summary>
        /// "src" and "innerMessage" are added only for non-empty values, e.g. GetJson(false,
        /// "page.html") yields fullControlName, text, visible, enabled, tabStop and src.
        /// </summary>
        private JsonStructure GetJson(bool withDescription, string bsSrcAttribute=null, string bsFunction=null, string bsParams=null)
        {
            JsonStructure json = new JsonStructure();

            json.Add("fullControlName", GetFullControlName());
            json.Add("text", Text);
            json.Add("visible", Visible ? "1" : "0");
            json.Add("enabled", Enabled ? "1" : "0");
            json.Add("tabStop", TabStop ? "1" : "0");

            if(!string.IsNullOrEmpty(bsSrcAttribute))
                json.Add("src", bsSrcAttribute);

            if(!string.IsNullOrEmpty(bsFunction))
            {
                JsonStructure innerMessage = new JsonStructure();

                innerMessage.Add("functionName", bsFunction);
                // Null or empty parameters are sent as an empty string, so functionParams is
                // always present.
                innerMessage.Add("functionParams", string.IsNullOrEmpty(bsParams) ? "" : bsParams);

                json.Add(new JsonElement("innerMessage", innerMessage));
            }

            // Added only for the initialize call; updates, navigation and invocation omit it.
            if(withDescription)
            {
                JsonStructure nested = new JsonStructure();
                nested.Add("inputType", m_InputType.ToString());
                
                json.Add(new JsonElement("description", nested));
            }

            return json;
        }

    }   // of class CVbsWebViewControl

}
