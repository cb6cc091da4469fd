/*
 * Container control (page, dialog, sub form or toolbar) that owns child controls keyed by name.
 * Children are registered with AddControl. AddToWebView then creates the container in the page,
 * and for each child sends createControl with its position before the child adds itself. Client
 * messages carry a "control" name like "SubForm_C12". HandleMessage checks the first part against
 * this container's name and passes the message to the child named by the second part. The id
 * accessors reach children registered under "C" + id.
 */
using System;

using craftsBase.Interfaces;

using saRecordLib;

using saXmlHtmlParser.Json;

namespace craftsClientBase
{
    /// <summary>
    /// Inherited from craftsBase.Interfaces.ICraftsSubform)
    /// </summary>
    public class craftsControlContainer : craftsControlBase, ICraftsControl, ICraftsSubForm
    {
        /// <summary>
        /// craftsWebContainer class constructor.
        /// </summary>
        public craftsControlContainer()
        {
            PageName = "";
        }
        /// <summary>
        /// craftsWebContainer class constructor.
        /// </summary>
        public craftsControlContainer(string bsName)
        {
            // The given name becomes the PageName only; the control name that addresses it comes
            // later from SetSiteAndNames.
            PageName = bsName;
        }

        // ---------------------------------------------------------
        // Members of craftsWebControlBase
        // ---------------------------------------------------------
        public override string typeName { get { return "container"; } }

        /// <summary>
        /// 
        /// </summary>
        public override bool AddToWebView()
        {
            // Without a site nothing is sent and false is returned, so SetSiteAndNames must come
            // first.
            if (m_CraftsFormSite != null)
            {
                // create the container (page or dialog)
                {
                    // The container is initialized in the page before any child, so the children's
                    // createControl messages find their parent there.
                    JsonStructure msgParams = new JsonStructure();
                    msgParams.Add("fullControlName", GetFullControlName());
                    m_CraftsFormSite.AppForm.InvokeOnClient("containerControl_Initialize", msgParams);
                }

                // Each child gets its space from CreateControlSpace before its own AddToWebView.
                // An unnamed or untyped child makes CreateControlSpace throw, and this method lets
                // that exception pass on.
                foreach (craftsControlBase cntrl in Controls.Values)
                {
                    // create the control space
                    CreateControlSpace(cntrl);

                    // create the control instance
                    cntrl.AddToWebView();
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// 
        /// </summary>
        public override bool UpdateWebView()
        {
            // The container itself has nothing to refresh in the page.
            return true;
        }

        /// <summary>
        /// 
        /// </summary>
        public override bool HandleMessage(string msgName, JsonStructure msgParams)
        {
            // determine the addressed control (first two parts of control name)
            string control = msgParams.GetString("control");
            // A message with no "control" value is not for a child; false lets other handlers try
            // it.
            if (string.IsNullOrEmpty(control))
            {
                return false;
            }

            // "SubForm_C12_x" splits into "SubForm", "C12", "x". Only the first two parts count. A
            // container whose name contains '_' never matches.
            string[] astrControl = control.Split('_');
            if (astrControl.Length < 2 || astrControl[0] != name)
            {
                return false;
            }

            if (Controls.ContainsKey(astrControl[1]))
            {
                return Controls[astrControl[1]].HandleMessage(msgName, msgParams);
            }

            // The container name matched but no child has that name. The message is shown as an
            // error and reported as unhandled.
            craftsBase.Client.ErrorDisplay.Show(msgName + ":\r\n" + msgParams.AsJson(), name + " unhandled messages received.");
            return false;
        }

        /// <summary>
        /// 
        /// </summary>
        public override void SetFocus(bool bFocus)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public override void UpdateContent()
        {
            // Nested containers pass this on to their own children, so the whole tree is
            // refreshed.
            foreach (craftsControlBase control in Controls.Values)
            {
                control.UpdateContent();
            }
        }

        /// <summary>
        /// CraftsControl    returns this if cntrl is a VBS control. Otherwise nothing.
        /// </summary>
        override public ICraftsControl CraftsControl { get { return this; } }

        //--------------------------------------------------------------------------
        // Members of ISWCControl
        //--------------------------------------------------------------------------
        public int x { get; set; }
        /// <summary>
        /// The position and size are read by the parent container's CreateControlSpace when this
        /// container is itself a child.
        /// </summary>
        public int y { get; set; }
        public int cx { get; set; }
        public int cy { get; set; }
        public craftsInputType InputType { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public string Text { get; set; } = "";

        public event __OnGetSourceHandler__ OnGetSource;
        public event __OnGetEnabledHandler__ OnGetEnabled;

        // -----------------------------------
        // Members of ICraftsSubForm
        // -----------------------------------

        /// <summary>
        /// PageName
        /// </summary>
        public string PageName { get; set; }

        /// <summary>
        /// FocusControl
        /// </summary>
        public int FocusControl { get; set; }

        /// <summary>
        /// KontextButton
        /// </summary>
        public int KontextButton { get; set; }

        /// <summary>
        /// UserData
        /// </summary>
        public object UserData { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public void UpdateControls()
        {
            UpdateContent();
        }

        /// <summary>
        /// 
        /// </summary>
        public void UpdateItem(int id)
        {
            // The cast relies on the child's CraftsControl being a craftsControlBase, as a
            // container's own CraftsControl is.
            ICraftsControl c = Control(id);
            if (c != null)
            {
                ((craftsControlBase)c).UpdateContent();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public void ShowItem(int id, bool bShow, bool bTabStop)
        {
            ICraftsControl c = Control(id);
            if (c != null)
            {
                // Only visibility changes here; the tab stop argument is not used.
                c.Visible = bShow;
            }
        }

        /// <summary>
        /// GetControlText    The 'maxLen' is measured in bytes. maxLen == 0 stands for Unlimited.
        /// </summary>
        public string GetControlText(int id, int maxLen)
        {
            // The cut is by string length in characters: "Hallo" with maxLen 3 gives "Hal". A
            // maxLen of 0 or less returns the whole text.
            string bsText = GetControlData(id);
            return (maxLen > 0 && bsText.Length > maxLen) ? bsText.Substring(0, maxLen) : bsText;
        }

        /// <summary>
        /// 
        /// </summary>
        public void SetControlText(int id, string bsText)
        {
            ICraftsControl c = Control(id);
            if (c != null)
            {
                // An id with no child is ignored.
                c.Text = bsText;
            }
        }


        /// <summary>
        /// Returns the data of an control.
        /// </summary>
        public string GetControlData(int id)
        {
            ICraftsControl c = Control(id);

            // A missing child yields "" rather than null.
            return (c == null) ? "" : c.Text;
        }

        /// <summary>
        /// AddControl_
        /// </summary>
        public bool AddControl(ICraftsControl controlToAdd)
        {
            // Returns false only when the object is not a craftsControlBase; the result of the
            // name check below is discarded.
            try
            {
                AddControl((craftsControlBase)controlToAdd);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public ICraftsControl Control(int id)
        {
            // Id 12 looks up key "C12", so children meant for the id accessors must be named "C" +
            // id.
            string cname = "C" + id.ToString();
            return Controls.ContainsKey(cname) ? Controls[cname].CraftsControl : null;
        }
        /// <summary>
        /// These casts return null for a missing child and throw when the child has another type.
        /// </summary>
        public IVbsTextBox GetTextBox(int id)
        {
            return (IVbsTextBox)Control(id);
        }
        public IsaGridRecord GetGrid(int id)
        {
            return (IsaGridRecord)Control(id);
        }
        public IVbsCombobox GetComboBox(int id)
        {
            return (IVbsCombobox)Control(id);
        }
        public IVbsTimerControl GetTimerControl(int id)
        {
            return (IVbsTimerControl)Control(id);
        }
        public IVbsWebViewControl GetWebViewControl(int id)
        {
            return (IVbsWebViewControl)Control(id);
        }



        //--------------------------------------------------------------------------
        //
        // Sub Forms:
        //
        //--------------------------------------------------------------------------

        private System.Collections.Generic.Dictionary<string, craftsControlBase> m_Controls
            = new System.Collections.Generic.Dictionary<string, craftsControlBase>();
        /// <summary>
        /// Keys are the children's names, so a child's name must be set before AddControl.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, craftsControlBase> Controls { get { return m_Controls; } }
        public bool AddControl(craftsControlBase control)
        {
            // The first control under a name stays; a later one with the same name is not added.
            if (Controls.ContainsKey(control.name))
            {
                return false; // duplicate name
            }

            Controls.Add(control.name, control);

            return true;
        }
        private void CreateControlSpace(craftsControlBase control)
        {
            if (string.IsNullOrEmpty(control.name) || string.IsNullOrEmpty(control.typeName))
            {
                throw new NotSupportedException("craftsWebContainer::CreateControlSpace\r\n(String.IsNullOrEmpty(name) || String.IsNullOrEmpty(typeName))");
            }

            // The child takes this container's site and name as parent. Its full name becomes
            // "Container_Child" unless the container name contains "body", the form the page must
            // use in messages that HandleMessage routes.
            control.SetSiteAndNames(m_CraftsFormSite, name, control.name);

            JsonStructure msgParams = new JsonStructure();
            msgParams.Add("typeName", control.typeName);
            msgParams.Add("id", control.name);
            msgParams.Add("parentId", control.parentName);

            JsonStructure position = new JsonStructure();
            // The coordinates are sent to the page as JSON numbers.
            position.Add("x", (double)control.CraftsControl.x);
            position.Add("y", (double)control.CraftsControl.y);
            position.Add("cx", (double)control.CraftsControl.cx);
            position.Add("cy", (double)control.CraftsControl.cy);
            msgParams.Add(new JsonElement("position", position));

            CraftsFormSite.AppForm.InvokeOnClient("createControl", msgParams);
        }
    }
}
