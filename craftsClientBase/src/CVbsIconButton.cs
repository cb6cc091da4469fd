/*
 * Mirrors an icon button in the web client. Text holds a file path, and only its last
 * backslash-separated part is joined to the icon directory that the owning CVbsBsh provides.
 * Setters refresh the client through "iconButtonControl_Update" once AddToWebView has sent
 * "iconButtonControl_Initialize". Client onClick and Properties messages raise the matching
 * events, and UpdateContent pulls text and enabled state from the callbacks.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using saXmlHtmlParser.Json;
using System;

namespace craftsClientBase
{
    public class CVbsIconButton : craftsControlBase, IVbsIconButton
    {
        #region IVbsIconButton
        #region constructor
        /// <summary>
        /// The bsh is kept because GetJson asks m_BSH.Main for the icon directory on every
        /// initialize and update.
        /// </summary>
        public CVbsIconButton(String bsName, CVbsBsh bsh)
        {
            m_name = bsName;
            m_BSH = bsh;
        }
        private CVbsBsh m_BSH;
        #endregion constructor

        #region events

        public event __OnClickHandler__ OnClick;
        private bool handle_OnClick()
        {
            // Events fire only when subscribed, and the method returns true so that HandleMessage
            // reports the click as handled.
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
                // Stored only; GetJson always sends the "IconButton" input type.
                m_InputType = value;
            }
        }

        private craftsInputType m_InputType = craftsInputType.Button_Center;

        #endregion properties

        #endregion IVbsIconButton
        #region implemented members of craftsControlBase

        public event __OnGetSourceHandler__ OnGetSource;
        public event __OnGetEnabledHandler__ OnGetEnabled;

        public override String typeName
        { get { return "iconButton"; } }
        public override ICraftsControl CraftsControl
        { get { return this; } }

        /// <summary>
        /// Stays false until AddToWebView runs, so setters that are called before that point send
        /// nothing.
        /// </summary>
        private bool m_UpdateWebViewEnabled;

        public override bool AddToWebView()
        {
            if (m_CraftsFormSite != null)
            {
                m_UpdateWebViewEnabled = true;
                m_CraftsFormSite.AppForm.InvokeOnClient("iconButtonControl_Initialize", GetJson(true));
                return true;
            }
            return false;
        }

        public override bool UpdateWebView()
        {
            if (m_CraftsFormSite != null && m_UpdateWebViewEnabled)
            {
                m_CraftsFormSite.AppForm.InvokeOnClient("iconButtonControl_Update", GetJson(false));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only "onClick" and "Properties" are recognized; other names return false.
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

        /// <summary>
        /// Text and Enabled are written to their fields directly, so the setters' own refreshes are
        /// skipped and a single UpdateWebView call sends both.
        /// </summary>
        public override void UpdateContent()
        {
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
        private JsonStructure GetJson(bool withDescription)
        {
            // The text is split on backslashes so that only the file name is kept. For example,
            // "img\\tools\\save.ico" gives "save.ico", which is appended to GetIconPath()'s result
            // as it stands, with no separator added. Text without a backslash is appended whole.
            String[] splitItems = Text.Split(Char.Parse(@"\"));

            String iconPath = m_BSH.Main.GetIconPath();

            if (splitItems.Length > 0)
            {
                iconPath += splitItems[splitItems.Length - 1];
            }

            var json = new JsonStructure();

            json.Add("fullControlName", GetFullControlName());
            // The client receives the resolved icon path in "text", not the raw Text value.
            json.Add("text", iconPath);
            json.Add("visible", Visible ? "1" : "0");
            json.Add("enabled", Enabled ? "1" : "0");
            json.Add("tabStop", TabStop ? "1" : "0");

            if (withDescription)
            {
                var descr = new JsonStructure();
                descr.Add("inputType", "IconButton");
                json.Add(new JsonElement("description", descr));
            }

            return json;
        }
    }
}
