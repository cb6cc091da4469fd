/*
 * Abstract base for the controls the form shows in the web page. Derived types give the type name,
 * their creation in the page, message handling, focus and content refresh. The base keeps the form
 * site, the control's own name and its parent's name, all set together by SetSiteAndNames, and
 * builds from the two names the full name under which the page addresses the control.
 */
using craftsBase.Interfaces;

using saXmlHtmlParser.Json;
using System.Text;

namespace craftsClientBase
{
    /// <summary>
    /// Base class of craftsWeb objects.
    /// </summary>
    public abstract class craftsControlBase
    {
        //-------------------------------------------------------------------------
        #region Abstract methods
        //-------------------------------------------------------------------------
        public abstract string typeName { get; }

        /// <summary>
        /// 
        /// </summary>
        public abstract bool AddToWebView();

        /// <summary>
        /// 
        /// </summary>
        public abstract bool UpdateWebView();

        /// <summary>
        /// 
        /// </summary>
        public abstract bool HandleMessage(string msgName, JsonStructure msgParams);

        /// <summary>
        /// 
        /// </summary>
        public abstract void SetFocus(bool bFocus);

        /// <summary>
        /// 
        /// </summary>
        public abstract void UpdateContent();

        /// <summary>
        /// 
        /// </summary>
        public abstract ICraftsControl CraftsControl { get; }
        #endregion

        //-------------------------------------------------------------------------
        #region Methods
        //-------------------------------------------------------------------------
        /// <summary>
        /// CraftsFormSite     Used for element creation and event passing (AppForm client).
        /// </summary>
        public ICraftsFormSite CraftsFormSite { get { return m_CraftsFormSite; } internal set { m_CraftsFormSite = value; } }


        /// <summary>
        /// 
        /// </summary>
        public void SetSiteAndNames(ICraftsFormSite site, string bsParentName, string bsName)
        {
            // Must run before GetFullControlName or any message to the page: a null site leaves
            // the control unable to talk to the client. A container calls this again for each
            // child when it creates it, which replaces the parent name with the container's own
            // name.
            m_CraftsFormSite = site;
            m_name = bsName;
            m_parentName = bsParentName;
        }

        /// <summary>
        /// 
        /// </summary>
        public string GetFullControlName()
        {
            // Examples: parent "SubForm", name "C12" gives "SubForm_C12"; parent "bodySpace4grid"
            // contains "body" and gives just "DATA"; an empty parent gives the name alone.
            return string.IsNullOrEmpty(parentName)
                ? name
                : parentName.IndexOf("body") != -1 ? name : parentName + "_" + name;
        }

        /// <summary>
        /// GetDebugInfo
        /// </summary>
        public virtual string GetDebugInfo()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}\r\n", GetFullControlName());

            // Virtual so derived controls can append their own details; each value ends its own
            // line.
            sb.AppendFormat("{0}\r\ntypeName: {1}\r\nparentName: {2}\r\nname: {3}\r\n",
                             GetType().ToString(), typeName, parentName, name);
            return sb.ToString();
        }
        #endregion

        //-------------------------------------------------------------------------
        #region Members
        //-------------------------------------------------------------------------
        protected ICraftsFormSite m_CraftsFormSite;

        /// <summary>
        /// Written only through SetSiteAndNames here; being protected, derived classes may also set
        /// them directly.
        /// </summary>
        protected string m_name;
        protected string m_parentName;

        /// <summary>
        /// name
        /// </summary>
        public string name { get { return m_name; } }

        /// <summary>
        /// parentName: data member will be 'body' or a 'sub form' instance:
        /// </summary>
        public string parentName { get { return m_parentName; } }

        /// <summary>
        /// Tooltip
        /// </summary>
        public string Tooltip { get; set; }
        #endregion
    }
}
