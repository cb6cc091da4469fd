/*
 * Shows the main form's record grid in the web client. It sends the grid's columns as JSON in a
 * "gridControl_Initialize" message and resends them with "gridControl_Update". ChangeLayoutName
 * switches the layout, reloads and resends the columns, and then repositions on the current record
 * or the first one. Its content comes from the craftsGrid base, so UpdateContent does nothing
 * here.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using saXmlHtmlParser.Json;
using System;

namespace craftsClientBase
{
    public class CVbsMainFormGrid : craftsGrid, ICraftsControl
    {
        #region ICraftsControl
        #region constructor
        public CVbsMainFormGrid(CVbsBsh bsh) : base(bsh)
        {
        }
        #endregion constructor

        #region events
        #endregion events

        #region methods
        /// <summary>
        /// The order matters: columns are reloaded before UpdateWebView so that the update carries
        /// the new layout, and Rows is emptied before repositioning. A nonzero Recno is sought
        /// again, and otherwise the grid goes to the top.
        /// </summary>
        public void ChangeLayoutName(String bsName)
        {
            m_LayoutName = bsName;
            LoadColumns(-1);
            UpdateWebView();
            Rows.Clear();
            if (Recno != 0)
            {
                SeekTo(Recno);
            }
            else
            {
                GoTop();
            }
        }

        #endregion methods

        #region properties
        /// <summary>
        /// Plain stored values; nothing here sends them to the client.
        /// </summary>
        public int x { get; set; }
        public int y { get; set; }
        public int cx { get; set; }
        public int cy { get; set; }
        public bool Visible { get; set; } = true;
        public String Text { get; set; } = "";
        public craftsInputType InputType { get; set; }

        #endregion properties
        #endregion ICraftsControl

        #region implemented members of craftsControlBase

        public event __OnGetSourceHandler__ OnGetSource;
        public event __OnGetEnabledHandler__ OnGetEnabled;

        #endregion implemented members of craftsControlBase
        public override ICraftsControl CraftsControl { get { return this; } }

        public override void UpdateContent()
        {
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
                // The flag is set only inside this branch, where the form site is present, and
                // UpdateWebView relies on it alone.
                m_UpdateWebViewEnabled = true;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the same column payload as AddToWebView but sends it as an update.
        /// </summary>
        public override bool UpdateWebView()
        {
            if (m_UpdateWebViewEnabled)
            {
                var initJson = new JsonStructure();
                initJson.Add("fullControlName", GetFullControlName());
                var columnArray = new JsonArray();
                foreach (craftsGridColumn col in Columns)
                {
                    columnArray.Add(col.AsJson());
                }
                initJson.Add(new JsonElement("columns", columnArray));

                m_CraftsFormSite.AppForm.InvokeOnClient("gridControl_Update", initJson);

                return true;
            }
            return false;
        }

        private bool m_UpdateWebViewEnabled;
    }
}
