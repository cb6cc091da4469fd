/*
 * A label control that keeps its text, visibility and alignment and pushes them to the browser
 * view through the form site's client calls. AddToWebView sends a full initialize payload that
 * includes the alignment description, and it turns on updates. After that, each Text or Visible
 * assignment sends a smaller update payload without the description. Until then, or while there is
 * no form site, the setters only store values. Alignment goes out only at initialization, so
 * changing InputType later does not reach the view.
 */
using craftsBase;
using craftsBase.Interfaces;
using saXmlHtmlParser.Json;
using System;

namespace craftsClientBase
{
    /// <summary>
    /// Static label; shows text and visibility only and maps the label alignment to the three the
    /// view supports.
    /// </summary>
    public class CVbsStatic : craftsControlBase, IVbsStatic
    {
        #region IVbsStatic

        #region constructor
        public CVbsStatic(String bsName)
        {
            // Only the name is set here; updates stay off until the control is placed.
            m_name = bsName;
        }
        #endregion constructor
        #region events
        #endregion events

        #region methods
        #endregion methods

        #region properties
        /// <summary>
        /// Position and size are plain values, and GetJson never writes them into either payload.
        /// </summary>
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
                // This runs even when the value is unchanged. Before a successful AddToWebView it
                // returns false and sends nothing.
                UpdateWebView();
            }
        }
        private bool m_Visible = true;
        /// <summary>
        /// Enabled is a plain property and is never sent to the view.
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
                // There is no UpdateWebView call here because the update payload carries no
                // alignment; the new value is read only by a later AddToWebView.
                m_InputType = value;
            }
        }

        private craftsInputType m_InputType = craftsInputType.Label_Center;

        #endregion properties

        #endregion IVbsStatic

        #region implemented members of craftsControlBase

        public event __OnGetSourceHandler__ OnGetSource;
        public event __OnGetEnabledHandler__ OnGetEnabled;

        public override String typeName
        { get { return "label"; } }
        public override ICraftsControl CraftsControl
        { get { return this; } }

        /// <summary>
        /// This stays false until AddToWebView finds a form site, which keeps setters that run
        /// before placement from calling the client.
        /// </summary>
        private bool m_UpdateWebViewEnabled;

        /// <summary>
        /// Placing the control turns on updates so later Text and Visible changes are pushed.
        /// </summary>
        public override bool AddToWebView()
        {
            // Without a site the flag is left false, so later Text or Visible changes stay silent
            // too.
            if (m_CraftsFormSite != null)
            {
                m_UpdateWebViewEnabled = true;
                m_CraftsFormSite.AppForm.InvokeOnClient("labelControl_Initialize", GetJson(true));
                return true;
            }
            return false;
        }

        public override bool UpdateWebView()
        {
            // Both checks are needed: the site must exist, and the initialize call must have been
            // sent first.
            if (m_CraftsFormSite != null && m_UpdateWebViewEnabled)
            {
                m_CraftsFormSite.AppForm.InvokeOnClient("labelControl_Update", GetJson(false));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Labels handle no browser messages.
        /// </summary>
        public override bool HandleMessage(String msgName, JsonStructure msgParams)
        {
            return false;
        }

        /// <summary>
        /// Labels take no focus, so the request is ignored.
        /// </summary>
        public override void SetFocus(bool bFocus)
        {
        }
        #endregion implemented members of craftsControlBase

        public override void UpdateContent()
        {
        }

        private JsonStructure GetJson(bool withDescription)
        {
            var json = new JsonStructure();

            json.Add("fullControlName", GetFullControlName());
            json.Add("text", Text);
            // Visibility is sent as the string "1" or "0", not as a JSON boolean.
            json.Add("visible", Visible ? "1" : "0");

            if (withDescription)
            {
                var descr = new JsonStructure();
                // The view knows only left, centre and right: Label_Center and Label_LeftCenter map
                // to centre, both right variants to right, and every other value to
                // left.
                switch (m_InputType)
                {
                    case craftsInputType.Label_Center:
                    case craftsInputType.Label_LeftCenter:
                        descr.Add("inputType", "Label_Center");
                        break;
                    case craftsInputType.Label_Right:
                    case craftsInputType.Label_RightCenter:
                        descr.Add("inputType", "Label_Right");
                        break;
                    default:
                        descr.Add("inputType", "Label_Left");
                        break;
                }

                // The alignment is nested under "description". For example, Label_RightCenter
                // produces description.inputType "Label_Right".
                json.Add(new JsonElement("description", descr));
            }

            return json;
        }
    }
}
