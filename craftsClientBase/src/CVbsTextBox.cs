/*
 * Keeps a text box's state (text, visibility, enabled, tab stop, colour, limits) and mirrors it to
 * the client by passing JSON to AppForm.InvokeOnClient. AddToWebView must run first: it turns on
 * m_UpdateWebViewEnabled and sends the full initialize payload. Before that, the setters only
 * store their values, because UpdateWebView does nothing. Client messages come in through
 * HandleMessage, which sends focus gain and loss to handlers that refresh Text and the changed
 * flag before raising the public events. UpdateContent pulls text and enabled state from the
 * optional OnGetSource and OnGetEnabled callbacks, then pushes the result out.
 */
using craftsBase.Interfaces;
using craftsMgt;
using saXmlHtmlParser.Json;

namespace craftsClientBase
{
    public class CVbsTextBox : craftsControlBase, IVbsTextBox
    {
        /// <summary>
        /// GetJson does not include position and size, so changing them here never reaches the
        /// client through this class.
        /// </summary>
        public int x { get; set; } = 2;
        public int y { get; set; } = 2;
        public int cx { get; set; } = -2;
        public int cy { get; set; } = -2;

        private         bool m_Visible = true;
        private         bool m_Enabled = true;
        /// <summary>
        /// Set from the client's kill-focus message and cleared again after OnKillFocus handlers
        /// run, when Text is assigned, and in UpdateContent; only Modify can keep it true outside a
        /// handler.
        /// </summary>
        private         bool m_Changed;
        /// <summary>
        /// Gates every client update; it stays false until AddToWebView finds a form site, and
        /// nothing in this class sets it back to false.
        /// </summary>
        private         bool m_UpdateWebViewEnabled;
        private         string m_Text = "";
        private         bool m_TabStop = true;
        private         int m_BackColor = 0xffffff;
        private         int m_TextLimit = 32000;
        private         int m_TextWidth = 50;

        public CVbsTextBox(string bsName)
        {
            m_name = bsName;
        }

        public event __OnSetFocusHandler__ OnSetFocus;
        
        /// <summary>
        /// Returns true even with no subscribers, so HandleMessage reports onSetFocus as handled
        /// either way.
        /// </summary>
        private bool handle_OnSetFocus()
        {
            if(OnSetFocus != null)
                OnSetFocus();

        return true; }

        public event __OnKillFocusHandler__ OnKillFocus;

        /// <summary>
        /// Stores the client's text and flag before raising the event, so handlers read the edited
        /// Text and a true Changed.
        /// </summary>
        private bool handle_OnKillFocus(string changed, string newText)
        {
            m_Changed = craftsMgtTools.StringToBool(changed);
            m_Text = newText;

            if(OnKillFocus != null)
                OnKillFocus();

            // Cleared after the handlers so Changed does not report the same edit again on a later
            // focus loss.
            m_Changed = false;

        return true; }

        public bool Changed
        {
            get { return m_Changed; }
        }

        /// <summary>
        /// Shares m_Changed with Changed; setting it sends nothing to the client, since the flag is
        /// not part of GetJson.
        /// </summary>
        public bool Modify
        {
            get { return m_Changed; }
            set { m_Changed = value; }
        }

        public bool TabStop
        {
            get { return m_TabStop; }

            set
            {
                m_TabStop = value;
                UpdateWebView();
            }
        }

        public int BackColor
        {
            get { return m_BackColor; }

            set
            {
                m_BackColor = value;
                UpdateWebView();
            }
        }

        public int TextLimit
        {
            get { return m_TextLimit; }

            set
            {
                m_TextLimit = value;
                UpdateWebView();
            }
        }

        public int TextWidth
        {
            get { return m_TextWidth; }

            set
            {
                m_TextWidth = value;
                UpdateWebView();
            }
        }

        public bool ShowMeasurement { get; set; }

        /// <summary>
        /// Stores both limits without notifying the client; the next UpdateWebView or AddToWebView
        /// carries them.
        /// </summary>
        public void SetFixedLimits(int nMaxLength, int nTextWidth)
        {
            SetFixedLimits(nMaxLength, nTextWidth, false);
        }

        public void SetFixedLimits(int nMaxLength, int nTextWidth, bool bWithUpdate)
        {
            m_TextLimit = nMaxLength;
            m_TextWidth = nTextWidth;

            if(bWithUpdate)
                UpdateWebView();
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

            // Assigning text from code clears the changed flag, so Changed reads false afterwards.
            set
            {
                m_Text = value;
                m_Changed = false;
                UpdateWebView();
            }
        }

        /// <summary>
        /// InputType is neither sent in GetJson nor used elsewhere in this class.
        /// </summary>
        public craftsInputType InputType { get; set; }

        public event __OnGetSourceHandler__ OnGetSource;
        public event __OnGetEnabledHandler__ OnGetEnabled;
        public override string typeName      { get { return "textBox"; } }

        /*************************************************
        * 
        * Crafts Ui control functions overrides
        * 
       *************************************************/
        public override ICraftsControl CraftsControl { get { return this; } }

        /// <summary>
        /// Without a form site, returns false and leaves updates disabled, so later setters stay
        /// silent.
        /// </summary>
        public override bool AddToWebView()
        {
            if(m_CraftsFormSite != null)
            {
                m_UpdateWebViewEnabled = true;
                m_CraftsFormSite.AppForm.InvokeOnClient("textBoxControl_Initialize", GetJson());

            return true; }

        return false; }

        /// <summary>
        /// Returns false before AddToWebView or without a site; the property setters ignore this
        /// result.
        /// </summary>
        public override bool UpdateWebView()
        {
            if((m_CraftsFormSite != null) && m_UpdateWebViewEnabled)
            {
                m_CraftsFormSite.AppForm.InvokeOnClient("textBoxControl_Update", GetJson());
            
            return true; }

        return false; }

        /// <summary>
        /// Unknown message names return false; msgParams is read only for onKillFocus, using the
        /// keys "changed" and "text".
        /// </summary>
        public override bool HandleMessage(string msgName, JsonStructure msgParams)
        {
            switch(msgName)
            {
                case "onSetFocus":
                return handle_OnSetFocus();
                
                case "onKillFocus":
                return handle_OnKillFocus(msgParams.GetString("changed"), msgParams.GetString("text"));
            }

        return false; }

        public override void SetFocus(bool bFocus) {}

        /// <summary>
        /// Either callback may be absent; with neither, the current values are simply resent.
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

            m_Changed = false;
            UpdateWebView();
        }

        /// <summary>
        /// The same full payload serves both initialize and update; booleans become "1"/"0" and
        /// numbers decimal strings, e.g. the default BackColor 0xffffff is sent as "16777215".
        /// </summary>
        private JsonStructure GetJson()
        {
            JsonStructure json = new JsonStructure();

            json.Add("fullControlName", GetFullControlName());
            json.Add("text",            Text);
            json.Add("visible",         Visible     ? "1" : "0");
            json.Add("enabled",         Enabled     ? "1" : "0");
            json.Add("tabStop",         TabStop     ? "1" : "0");
            json.Add("backColor",       BackColor.ToString());
            json.Add("textLimit",       TextLimit.ToString());
            json.Add("textWidth",       TextWidth.ToString());
            json.Add("showMeasurement", ShowMeasurement ? "1" : "0");

            return json;
        }

    }   // of class CVbsTextBox

}
