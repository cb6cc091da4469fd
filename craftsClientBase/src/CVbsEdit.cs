/*
 * Mirrors a text edit field that is shown in a web client. Property setters store values and push
 * an "editControl_Update" message. AddToWebView sends the full "editControl_Initialize" message
 * and unlocks those updates, and HandleMessage turns client messages back into field changes and
 * events. Text and a change flag are shared by both directions: a client onChange marks the text
 * dirty, while onValidate, the Text setter and UpdateContent clear it. UpdateContent pulls text
 * and enabled state from the OnGetSource and OnGetEnabled callbacks before refreshing the client.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsMgt;
using saXmlHtmlParser.Json;
using System;

namespace craftsClientBase
{
    public class CVbsEdit : craftsControlBase, IVbsEdit
    {
        #region IVbsEdit
        #region events

        public event __OnSetFocusHandler__ OnSetFocus;
        /// <summary>
        /// Each handle_ method raises its event only when it has subscribers and returns true,
        /// which HandleMessage passes back to mark the message as handled.
        /// </summary>
        private bool handle_OnSetFocus()
        {
            if (OnSetFocus != null)
            {
                OnSetFocus();
            }
            return true;
        }

        public event __OnKillFocusHandler__ OnKillFocus;
        private bool handle_OnKillFocus()
        {
            if (OnKillFocus != null)
            {
                OnKillFocus();
            }
            return true;
        }


        public event __OnChangeHandler__ OnChange;
        private bool handle_OnChange(String newText)
        {
            // Text and the dirty flag are set before OnChange fires, so subscribers that read Text
            // or Changed already see the client's new value.
            m_Text = newText;
            m_Changed = true;
            if (OnChange != null)
            {
                OnChange();
            }
            return true;
        }
        /// <summary>
        /// True only between a client onChange and the next onValidate, Text assignment or
        /// UpdateContent.
        /// </summary>
        private bool m_Changed;
        public bool Changed
        {
            get
            {
                return m_Changed;
            }
        }

        public event __OnValidate2Handler__ OnValidate2;
        private bool handle_OnValidate(String newText)
        {
            // Changed is cleared only after OnValidate2 has run, so validation subscribers can
            // still see that the text was edited.
            m_Text = newText;
            if (OnValidate2 != null)
            {
                OnValidate2();
            }
            m_Changed = false;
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
        /// Layout values are only stored: GetJson does not send them, and setting them does not
        /// refresh the client.
        /// </summary>
        public int x { get; set; } = 2;
        public int y { get; set; } = 2;
        public int cx { get; set; } = 60;
        public int cy { get; set; } = 12;
        public bool TabStop
        {
            get
            {
                return m_TabStop;
            }
            set
            {
                // Like every refreshing setter here, this stores first and then calls
                // UpdateWebView, which sends nothing until AddToWebView has run; values set
                // earlier reach the client in the initialize message.
                m_TabStop = value;
                UpdateWebView();
            }
        }
        private bool m_TabStop = true;
        public int BackColor
        {
            get
            {
                return m_BackColor;
            }
            set
            {
                m_BackColor = value;
                UpdateWebView();
            }
        }
        private int m_BackColor = 0xffffff;
        public int TextLimit
        {
            get
            {
                return m_TextLimit;
            }
            set
            {
                // Zero or negative values fall back to 255; for example, 0 becomes 255 and 40
                // stays 40.
                m_TextLimit = value > 0 ? value : 255;
                UpdateWebView();
            }
        }
        private int m_TextLimit = 255;
        public int Decimals
        {
            get
            {
                return m_Decimals;
            }
            set
            {
                // Only 1 to 6 are kept, and anything else becomes 0; for example, 8 becomes 0,
                // which also switches the client input type back to plain "Text".
                m_Decimals = (value > 0 && value <= 6) ? value : 0;
                UpdateWebView();
            }
        }
        private int m_Decimals;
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
                // A value assigned in code counts as unchanged, unlike text that arrives through
                // onChange.
                m_Changed = false;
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
            // InputType is stored without a refresh, and GetJson derives the input type it sends
            // from Decimals instead.
            set
            {
                m_InputType = value;
            }
        }

        private craftsInputType m_InputType;

        #endregion properties

        #endregion IVbsEdit
        public CVbsEdit(String bsName)
        {
            m_name = bsName;
        }

        #region implemented members of craftsControlBase

        public event __OnGetSourceHandler__ OnGetSource;
        public event __OnGetEnabledHandler__ OnGetEnabled;

        public override String typeName
        { get { return "edit"; } }
        public override ICraftsControl CraftsControl
        { get { return this; } }

        /// <summary>
        /// Set by AddToWebView; it keeps UpdateWebView from sending updates for a control that the
        /// client has not initialized yet.
        /// </summary>
        private bool m_UpdateWebViewEnabled;

        public override bool AddToWebView()
        {
            if (m_CraftsFormSite != null)
            {
                m_UpdateWebViewEnabled = true;
                m_CraftsFormSite.AppForm.InvokeOnClient("editControl_Initialize", GetJson(true));
                return true;
            }
            return false;
        }

        public override bool UpdateWebView()
        {
            if (m_CraftsFormSite != null && m_UpdateWebViewEnabled)
            {
                m_CraftsFormSite.AppForm.InvokeOnClient("editControl_Update", GetJson(false));
                return true;
            }
            return false;
        }

        public override bool HandleMessage(String msgName, JsonStructure msgParams)
        {
            switch (msgName)
            {
                case "onChange":
                    // Client text arrives in the "text" parameter; unknown message names fall
                    // through and return false.
                    return handle_OnChange(msgParams.GetString("text"));
                case "onSetFocus":
                    return handle_OnSetFocus();
                case "onKillFocus":
                    return handle_OnKillFocus();
                case "onValidate":
                    return handle_OnValidate(msgParams.GetString("text"));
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
        /// Pulls fresh values from the callbacks, resets the dirty flag because the field now
        /// matches its source, and refreshes the client once, so no events are raised.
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
            m_Changed = false;
            UpdateWebView();
        }
        /// <summary>
        /// Booleans are sent as "1" or "0". The description block, with limit, decimals and input
        /// type, goes only with the initialize message, so later changes to TextLimit or Decimals
        /// are not resent.
        /// </summary>
        private JsonStructure GetJson(bool withDescription)
        {
            var json = new JsonStructure();

            json.Add("fullControlName", GetFullControlName());
            json.Add("text", Text);
            json.Add("visible", Visible ? "1" : "0");
            json.Add("enabled", Enabled ? "1" : "0");
            json.Add("tabStop", TabStop ? "1" : "0");
            // backColor is omitted when it is white (0xffffff, the default), so the client keeps
            // its own background.
            if (CalcBackColor() != 0xffffff)
            {
                json.Add("backColor", CalcBackColor().ToString());
            }

            if (withDescription)
            {
                var descr = new JsonStructure();
                descr.Add("inputType", Decimals == 0 ? "Text" : "Text_Right");
                descr.Add("limit", TextLimit.ToString());
                descr.Add("decimals", Decimals.ToString());
                // This tells the client whether an OnChange subscriber exists when the control is
                // initialized; subscribers added later are not reported.
                descr.Add("handleOnChange", OnChange != null ? "1" : "0");
                json.Add(new JsonElement("description", descr));
            }

            return json;
        }
        private int CalcBackColor()
        {
            return BackColor;
        }

    }
}
