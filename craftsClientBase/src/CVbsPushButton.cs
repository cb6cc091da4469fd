/*
 * Mirrors a push button in the web client. Setters for TabStop, Visible, Enabled and Text push a
 * "pushButtonControl_Update" message once AddToWebView has sent "pushButtonControl_Initialize" and
 * set the enabling flag. Client onClick and Properties messages raise the matching events.
 * UpdateContent takes the caption and enabled state from the OnGetSource and OnGetEnabled
 * callbacks and sends them in a single refresh.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsMgt;
using saXmlHtmlParser.Json;
using System;

namespace craftsClientBase
{
    public class CVbsPushButton : craftsControlBase, IVbsPushButton
    {
        #region IVbsPushButton
        #region constructor
        public CVbsPushButton(String bsName)
        {
            m_name = bsName;
        }
        #endregion constructor

        #region events
        public event __OnClickHandler__ OnClick;
        private bool handle_OnClick()
        {
            // The event is raised only when it has subscribers; returning true lets HandleMessage
            // tell the dispatcher that the click was consumed.
            if (OnClick != null)
            {
                OnClick();
            }
            return true;
        }

        public event __OnPropertiesHandler__ OnProperties;
        private bool handle_OnProperties()
        {
            if (OnProperties != null)
            {
                OnProperties();
            }
            return true;
        }

        #endregion events

        #region methods
        #endregion methods

        #region properties
        /// <summary>
        /// Layout defaults are only stored, and GetJson never sends them.
        /// </summary>
        public int x { get; set; } = 2;
        public int y { get; set; } = 2;
        public int cx { get; set; } = 40;
        public int cy { get; set; } = 14;
        public bool TabStop
        {
            get
            {
                return m_TabStop;
            }
            set
            {
                m_TabStop = value;
                UpdateWebView();
            }
        }
        private bool m_TabStop = true;
        public bool Visible
        {
            get
            {
                return m_Visible;
            }
            set
            {
                m_Visible = value;
                UpdateWebView();
            }
        }
        private bool m_Visible = true;
        public bool Enabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
                UpdateWebView();
            }
        }
        private bool m_Enabled = true;

        public String Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                m_Text = value;
                UpdateWebView();
            }
        }

        private String m_Text = "";

        public craftsInputType InputType
        {
            get
            {
                return m_InputType;
            }
            set
            {
                // Stored only, without a refresh; GetJson always sends "PushButton".
                m_InputType = value;
            }
        }

        private craftsInputType m_InputType = craftsInputType.Button_Center;

        #endregion properties

        #endregion IVbsPushButton
        #region implemented members of craftsControlBase

        public event __OnGetSourceHandler__ OnGetSource;
        public event __OnGetEnabledHandler__ OnGetEnabled;

        public override String typeName
        { get { return "pushButton"; } }
        public override ICraftsControl CraftsControl
        { get { return this; } }

        /// <summary>
        /// False until AddToWebView runs, which keeps UpdateWebView silent for a button that the
        /// client has not created.
        /// </summary>
        private bool m_UpdateWebViewEnabled;

        public override bool AddToWebView()
        {
            if (m_CraftsFormSite != null)
            {
                m_UpdateWebViewEnabled = true;
                m_CraftsFormSite.AppForm.InvokeOnClient("pushButtonControl_Initialize", GetJson(true));
                return true;
            }
            return false;
        }

        public override bool UpdateWebView()
        {
            if (m_CraftsFormSite != null && m_UpdateWebViewEnabled)
            {
                m_CraftsFormSite.AppForm.InvokeOnClient("pushButtonControl_Update", GetJson(false));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true only for "onClick" and "Properties"; any other name is left unhandled.
        /// </summary>
        public override bool HandleMessage(String msgName, JsonStructure msgParams)
        {
            switch (msgName)
            {
                case "onClick":
                    return handle_OnClick();
                case "Properties":
                    return handle_OnProperties();
            }
            return false;
        }

        public override void SetFocus(bool bFocus)
        {
        }
        #endregion implemented members of craftsControlBase

        public override void UpdateContent()
        {
            // The source object is turned into the caption text, and Enabled comes from its own
            // callback. Writing the fields directly avoids two separate setter refreshes before
            // the one UpdateWebView call.
            if (OnGetSource != null)
            {
                Object newContentObject = OnGetSource();
                m_Text = craftsMgtTools.ObjectToString(newContentObject);
            }
            if (OnGetEnabled != null)
            {
                m_Enabled = OnGetEnabled();
            }

            UpdateWebView();
        }
        /// <summary>
        /// Booleans are sent as "1" or "0", and the description block is attached only to the
        /// initialize message.
        /// </summary>
        private JsonStructure GetJson(bool withDescription)
        {
            var json = new JsonStructure();

            json.Add("fullControlName", GetFullControlName());
            json.Add("text", Text);
            json.Add("visible", Visible ? "1" : "0");
            json.Add("enabled", Enabled ? "1" : "0");
            json.Add("tabStop", TabStop ? "1" : "0");

            if (withDescription)
            {
                var descr = new JsonStructure();
                descr.Add("inputType", "PushButton");
                json.Add(new JsonElement("description", descr));
            }

            return json;
        }
    }
}
