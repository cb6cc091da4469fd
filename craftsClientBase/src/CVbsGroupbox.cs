/*
 * Mirrors a static group box frame in the web client: it sends a "groupBoxControl_Initialize"
 * message once it is added and then a "groupBoxControl_Update" message whenever Text or Visible
 * changes. It handles no client messages, and UpdateContent does nothing, so its caption changes
 * only through the Text setter.
 */
using craftsBase;
using craftsBase.Interfaces;
using saXmlHtmlParser.Json;
using System;

namespace craftsClientBase
{
    public class CVbsGroupbox : craftsControlBase, IVbsGroupbox
    {
        #region IVbsGroupbox
        #region constructor
        public CVbsGroupbox(String bsName)
        {
            m_name = bsName;
        }
        #endregion constructor

        #region events
        #endregion events

        #region methods
        #endregion methods

        #region properties
        public int x { get; set; } = 2;
        public int y { get; set; } = 2;
        public int cx { get; set; } = 40;
        public int cy { get; set; } = 8;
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
        /// <summary>
        /// Enabled is a plain stored value: GetJson does not send it, and setting it does not
        /// refresh the client.
        /// </summary>
        public bool Enabled { get; set; } = true;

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
                m_InputType = value;
            }
        }

        private craftsInputType m_InputType = craftsInputType.Label_Center;

        #endregion properties

        #endregion IVbsGroupbox

        #region implemented members of craftsControlBase

        public event __OnGetSourceHandler__ OnGetSource;
        public event __OnGetEnabledHandler__ OnGetEnabled;

        public override String typeName
        { get { return "groupBox"; } }
        public override ICraftsControl CraftsControl
        { get { return this; } }

        /// <summary>
        /// Becomes true in AddToWebView; until then the Text and Visible setters only store their
        /// values.
        /// </summary>
        private bool m_UpdateWebViewEnabled;

        public override bool AddToWebView()
        {
            if (m_CraftsFormSite != null)
            {
                m_UpdateWebViewEnabled = true;
                m_CraftsFormSite.AppForm.InvokeOnClient("groupBoxControl_Initialize", GetJson(true));
                return true;
            }
            return false;
        }

        public override bool UpdateWebView()
        {
            if (m_CraftsFormSite != null && m_UpdateWebViewEnabled)
            {
                m_CraftsFormSite.AppForm.InvokeOnClient("groupBoxControl_Update", GetJson(false));
                return true;
            }
            return false;
        }

        public override bool HandleMessage(String msgName, JsonStructure msgParams)
        {
            // Every client message is reported as unhandled.
            return false;
        }

        public override void SetFocus(bool bFocus)
        {
        }
        #endregion implemented members of craftsControlBase

        public override void UpdateContent()
        {
        }

        /// <summary>
        /// Only name, text and visibility are sent. The description always says "Label_Center",
        /// whatever InputType holds.
        /// </summary>
        private JsonStructure GetJson(bool withDescription)
        {
            var json = new JsonStructure();

            json.Add("fullControlName", GetFullControlName());
            json.Add("text", Text);
            json.Add("visible", Visible ? "1" : "0");

            if (withDescription)
            {
                var descr = new JsonStructure();
                descr.Add("inputType", "Label_Center");
                json.Add(new JsonElement("description", descr));
            }

            return json;
        }
    }
}
