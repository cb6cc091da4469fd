/*
 * Mirrors a radio button in the web client. A button is checked when the OnGetSource value, read
 * as an integer, equals its SubType, so several buttons bound to one source act as a group.
 * Setters refresh the client through "radioButtonControl_Update" after AddToWebView has sent
 * "radioButtonControl_Initialize". Client clicks only raise OnClick; they do not change the
 * checked state kept here.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsMgt;
using saXmlHtmlParser.Json;
using System;

namespace craftsClientBase
{
    public class CVbsRadioButton : craftsControlBase, IVbsRadioButton
    {
        #region IVbsRadioButton
        #region constructor
        public CVbsRadioButton(String bsName)
        {
            m_name = bsName;
        }
        #endregion constructor

        #region events
        public event __OnClickHandler__ OnClick;
        private bool handle_OnClick()
        {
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
        /// <summary>
        /// TextAtLeft is sent only in the initialize description, so later changes do not reach the
        /// client.
        /// </summary>
        public bool TextAtLeft { get; set; }
        /// <summary>
        /// This is the value that the source must equal for the button to be checked; changing it
        /// does not refresh the client until the next UpdateContent.
        /// </summary>
        public int SubType { get; set; }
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
                m_InputType = value;
            }
        }

        private craftsInputType m_InputType = craftsInputType.TrueFalse;

        #endregion properties

        #endregion IVbsRadioButton
        #region implemented members of craftsControlBase

        public event __OnGetSourceHandler__ OnGetSource;
        public event __OnGetEnabledHandler__ OnGetEnabled;

        public override String typeName
        { get { return "radioButton"; } }
        public override ICraftsControl CraftsControl
        { get { return this; } }

        private bool m_UpdateWebViewEnabled;

        public override bool AddToWebView()
        {
            if (m_CraftsFormSite != null)
            {
                // Setting the flag before the initialize call lets later setter calls send
                // updates.
                m_UpdateWebViewEnabled = true;
                m_CraftsFormSite.AppForm.InvokeOnClient("radioButtonControl_Initialize", GetJson(true));
                return true;
            }
            return false;
        }

        public override bool UpdateWebView()
        {
            if (m_CraftsFormSite != null && m_UpdateWebViewEnabled)
            {
                m_CraftsFormSite.AppForm.InvokeOnClient("radioButtonControl_Update", GetJson(false));
                return true;
            }
            return false;
        }

        /// <summary>
        /// "onClick" and "Properties" raise events and return true; other names return false.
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
            if (OnGetSource != null)
            {
                Object newContentObject = OnGetSource();
                String checkedString = craftsMgtTools.ObjectToString(newContentObject);
                // For example, a source value of 3 checks a button with SubType 3 and unchecks one
                // with SubType 2. Without an OnGetSource subscriber the previous state is kept.
                m_Checked = craftsMgtTools.StringToInt(checkedString) == SubType;
            }
            if (OnGetEnabled != null)
            {
                m_Enabled = OnGetEnabled();
            }

            UpdateWebView();
        }
        private JsonStructure GetJson(bool withDescription)
        {
            var json = new JsonStructure();

            json.Add("fullControlName", GetFullControlName());
            json.Add("text", Text);
            json.Add("visible", Visible ? "1" : "0");
            json.Add("enabled", Enabled ? "1" : "0");
            json.Add("tabStop", TabStop ? "1" : "0");
            // The checked state is sent with both initialize and update messages, and only
            // UpdateContent changes it.
            json.Add("checked", m_Checked ? "1" : "0");

            if (withDescription)
            {
                var descr = new JsonStructure();
                descr.Add("inputType", "Bool");
                descr.Add("textAtLeft", TextAtLeft ? "1" : "0");
                json.Add(new JsonElement("description", descr));
            }

            return json;
        }

        /// <summary>
        /// Defaults to false until UpdateContent compares the source with SubType.
        /// </summary>
        private bool m_Checked;
    }
}
