/*
 * Shows a child grid whose form, grid and layout are named in its Text property. OnAfterInit
 * parses these names and loads the columns. UpdateContent turns the OnGetSource value into a key
 * filter and moves to the first row. AddToWebView sends the columns in a "gridControl_Initialize"
 * message, while UpdateWebView only returns true.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using saXmlHtmlParser.Json;
using System;

namespace craftsClientBase
{
    public class CVbsSubFormGrid : craftsGrid, IVbsSubFormGrid
    {
        #region IVbsSubFormGrid
        #region constructor
        public CVbsSubFormGrid(String bsName, CVbsBsh bsh) : base(bsh)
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
        public int cx { get; set; } = -2;
        public int cy { get; set; } = -2;
        public bool Visible { get; set; } = true;
        public String Text { get; set; } = "";
        public craftsInputType InputType { get; set; }
        public bool TabStop { get; set; }

        #endregion properties

        #endregion IVbsSubFormGrid

        #region implemented members of craftsControlBase

        public event __OnGetSourceHandler__ OnGetSource;
        public event __OnGetEnabledHandler__ OnGetEnabled;



        #endregion implemented members of craftsControlBase
        public override ICraftsControl CraftsControl { get { return this; } }
        public int KeyFilterLen
        {
            get { return m_KeyFilterLen; }
            set { m_KeyFilterLen = value; }
        }
        /// <summary>
        /// Text must hold at least three ';'-separated parts. For example,
        /// "forms\\orders.frm;lines;std" gives FormName "orders" (the last path part, cut at its
        /// first dot), GridName "lines" and LayoutName "std". Fewer parts throw
        /// IndexOutOfRangeException.
        /// </summary>
        public void OnAfterInit()
        {
            String[] textParts = Text.Split(';');
            String[] pathParts = textParts[0].Split('\\');
            FormName = pathParts[pathParts.Length - 1].Split('.')[0];
            GridName = textParts[1];
            LayoutName = textParts[2];
            LoadColumns(-1);
        }

        public override void UpdateContent()
        {
            // The source value becomes the grid's key filter. GoTop runs even without a source, so
            // each refresh moves back to the first row.
            if (OnGetSource != null)
            {
                Object newContentObject = OnGetSource();
                String keyFilter = craftsMgtTools.ObjectToString(newContentObject);
                ChangeKeyFilter(-1, keyFilter, -1);
            }
            GoTop();
        }

        public override bool AddToWebView()
        {
            if (m_CraftsFormSite != null)
            {
                var initJson = new JsonStructure();
                initJson.Add("fullControlName", GetFullControlName());

                var columnArray = new JsonArray();
                foreach (craftsGridColumn col in Columns)
                {
                    columnArray.Add(col.AsJson());
                }
                initJson.Add(new JsonElement("columns", columnArray));

                m_CraftsFormSite.AppForm.InvokeOnClient("gridControl_Initialize", initJson);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Nothing is sent to the client; it just reports success.
        /// </summary>
        public override bool UpdateWebView()
        {
            return true;
        }
    }
}
