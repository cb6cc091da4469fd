using System;

using craftsBase.Interfaces;
using craftsBase.Message;
using craftsBase.Modules;

using saRecordLib;

using saXmlHtmlParser.Json;

namespace craftsClientBase
{
    /// <summary>
    /// Inherited from craftsBase.Interfaces.ICraftsForm
    /// </summary>
    public class CraftsFormHelper : ICraftsForm
    {
        /// <summary>
        /// CraftsFormHelper class constructor.
        /// </summary>
        public CraftsFormHelper(CVbsFormModule module, object parameter, ICraftsFormSite siteObject, string DialogId, string bsTitle)
        {
            m_SiteHelper = new CraftsFormSiteHelper();

            m_PARAM = parameter;
            m_module = module;
            m_site = siteObject;
            m_DialogId = DialogId;
            Title = bsTitle;

            if (m_module != null && m_site != null)
            {
                m_module.FORM = this;
            }
        }

        //----------------------------------------------------------
        // Members of ICraftsForm_Base
        // ---------------------------------------------------------
        private CVbsFormModule m_module;
        private ICraftsFormSite m_site;
        private CraftsFormSiteHelper m_SiteHelper;
        private dynamic m_PARAM;

        /// <summary>
        /// PARAM
        /// </summary>
        public object PARAM { get { return m_PARAM; } }

        /// <summary>
        /// ParamExists
        /// </summary>
        public bool ParamExists { get { return m_PARAM != null; } }

        /// <summary>
        /// Title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Buttons
        /// </summary>
        public bool AcceptEnabled { get; set; }

        /// <summary>
        /// Buttons
        /// </summary>
        public bool DeleteEnabled { get; set; } = false;

        /// <summary>
        /// Buttons
        /// </summary>
        public bool InsertEnabled { get; set; } = false;

        /// <summary>
        /// Buttons
        /// </summary>
        public bool PrintEnabled { get; set; } = false;

        /// <summary>
        /// Buttons
        /// </summary>
        public bool SaveEnabled { get; set; } = false;

        /// <summary>
        /// Buttons
        /// </summary>
        public bool SearchEnabled { get; set; } = false;

        /// <summary>
        /// Buttons
        /// </summary>
        public bool CloseEnabled { get; set; } = false;

        /// <summary>
        /// Buttons
        /// </summary>
        public bool ImportEnabled { get; set; } = false;

        /// <summary>
        /// Buttons
        /// </summary>
        public bool ExportEnabled { get; set; } = false;

        /// <summary>
        /// DlgOptionsEnabled
        /// </summary>
        public bool DlgOptionsEnabled { get; set; } = false;

        /// <summary>
        /// Edit menu actions
        /// </summary>
        public bool CopyEnabled { get; set; } = false;
        public bool PasteEnabled { get; set; } = false;

        private int m_SplitMode = 3;
        /// <summary>
        /// SplitMode:
        /// </summary>
        public int SplitMode
        {
            get
            {
                return m_SplitMode;
            }
            set
            {
                // Only the low two bits are kept: bit 1 shows the grid and bit 2 shows the sub
                // form, so 7 becomes 3 and 4 becomes 0 (both hidden).
                m_SplitMode = value & 3;
                // Sends the new layout to the client only after the first CallOnInit has created
                // it; before that the call returns without doing anything.
                UpdateFormLayout(false);
            }
        }

        /// <summary>
        /// SplitHorizontal:
        /// TRUE: the subform is above the grid.
        /// FALSE (default): the subform is left of the grid.
        /// </summary>
        public bool SplitHorizontal { get; set; } = false;

        /// <summary>
        /// SplitHorizontalX:
        /// </summary>
        public int SplitHorizontalX { get; set; } = 0;

        /// <summary>
        /// GridVisible
        /// </summary>
        public bool GridVisible
        {
            get
            {
                // Bit 1 of SplitMode; the default SplitMode of 3 makes the grid visible.
                return (SplitMode & 1) != 0;
            }
            set
            {
                if (value)
                {
                    // Goes through the SplitMode setter so the masking and the layout update run
                    // again.
                    SplitMode |= 1;
                }
                else
                {
                    SplitMode &= ~1;
                }
            }
        }

        /// <summary>
        /// SubFormVisible
        /// </summary>
        public bool SubFormVisible
        {
            get
            {
                // Bit 2 of SplitMode; the default SplitMode of 3 makes the sub form visible.
                return (SplitMode & 2) != 0;
            }
            set
            {
                if (value)
                {
                    // Goes through the SplitMode setter, so each change of visibility sends a
                    // layout update once the layout exists.
                    SplitMode |= 2;
                }
                else
                {
                    SplitMode &= ~2;
                }
            }
        }

        private CVbsMainFormGrid m_DATA;

        /// <summary>
        /// DATA
        /// </summary>
        public IsaGridRecord DATA { get { return m_DATA; } }

        /// <summary>
        /// GridName
        /// </summary>
        public string GridName { get; set; }

        private string m_LayoutName = "browse";

        /// <summary>
        /// LayoutName:
        /// </summary>
        public string LayoutName
        {
            get
            {
                return m_LayoutName;
            }
            set
            {
                m_LayoutName = value;

                // The grid exists only after CallOnInit with a TableName, so a layout name set
                // earlier is only stored and takes effect when the grid is built.
                if (m_DATA != null)
                {
                    m_DATA.ChangeLayoutName(m_LayoutName);
                }
            }
        }

        /// <summary>
        /// TableName
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// GridColors
        /// </summary>
        public bool GridColors { get; set; } = false;

        /// <summary>
        /// Profile
        /// </summary>
        public string Profile { get; set; }


        private int m_KeyFilterLen = 0;
        /// <summary>
        /// KeyFilterLen
        /// </summary>
        public int KeyFilterLen
        {
            get
            {
                return m_KeyFilterLen;
            }
            set
            {
                m_KeyFilterLen = value;

                if (m_DATA != null)
                {
                    // Uses m_module, so setting this after CallOnExit has cleared the module
                    // throws once a grid exists.
                    m_DATA.ChangeKeyFilter(-1 /* UseDefaultKey */, m_module.Grid_GenKeyPrefix(), KeyFilterLen);
                }
            }
        }

        private bool m_RecordFilter = false;

        /// <summary>
        /// RecordFilter: true shows in the grid only the records for which Grid_RecordFilter() of the
        /// module returns true.
        /// </summary>
        public bool RecordFilter
        {
            get
            {
                return m_RecordFilter;
            }
            set
            {
                m_RecordFilter = value;

                // Before CallOnInit has built the grid the value is only stored; SetupGrid applies it.
                if (m_DATA != null)
                {
                    m_DATA.SetRecordFilter(m_module.Grid_RecordFilter, m_RecordFilter);
                }
            }
        }

        /// <summary>
        /// ValidateGrid
        /// </summary>
        public bool ValidateGrid { get; set; } = false;

        private CVbsMainFormGrid m_GridWithEvents = null;

        /// <summary>
        /// SetupGrid: sets up the grid DATA (made by CallOnInit from TableName) after the
        /// settings of the form, connects its events with the Grid_ methods of the module
        /// and creates it in the web form. False when there is no grid.
        /// </summary>
        public bool SetupGrid()
        {
            if (m_module == null || m_site == null || m_DATA == null || m_DATA.Rec == null)
            {
                return false;
            }

            // Layouts and grid options are stored under form, grid and layout name
            // (e.g. "FM004005", "TMPBELSUSP", "browse").
            m_DATA.FormName = "FM" + m_module.GetFormNo().ToString().PadLeft(6, '0');
            m_DATA.GridName = string.IsNullOrEmpty(GridName) ? TableName : GridName;
            m_DATA.LayoutName = LayoutName;

            // The events are connected once per grid, even when the module calls SetupGrid again.
            if (m_GridWithEvents != m_DATA)
            {
                m_GridWithEvents = m_DATA;

                m_DATA.OnChange += m_module.Grid_OnRecordChange;
                m_DATA.OnColumnChange += m_module.Grid_OnColumnChange;
                m_DATA.OnClick += m_module.Grid_OnDblClk;
                m_DATA.OnHdrClick += m_module.Grid_OnHdrClk;
                m_DATA.OnProperties += m_module.Grid_OnProperties;
                m_DATA.OnPrint += m_module.Grid_OnPrint;
                m_DATA.OnInsert += m_module.Grid_OnInsertRecord;
                m_DATA.OnDelete += m_module.Grid_OnDeleteRecord;
                m_DATA.OnAfterDelete += m_module.Grid_OnAfterDelete;
                m_DATA.OnSetFocus += m_module.Grid_OnSetFocus;
                m_DATA.OnKillFocus += m_module.Grid_OnKillFocus;
                m_DATA.OnCalcUserColumn += m_module.Grid_CalcUserCol;
                m_DATA.OnDesign += m_module.OnDesignGridLayout;
                // Cells can be edited only when the form asks for validation.
                if (ValidateGrid)
                {
                    m_DATA.OnValidate += m_module.Grid_OnValidate;
                }
            }

            m_DATA.SetRecordFilter(m_module.Grid_RecordFilter, m_RecordFilter);
            m_DATA.ChangeKeyFilter(-1 /* UseDefaultKey */, m_module.Grid_GenKeyPrefix(), KeyFilterLen);
            m_DATA.LoadColumns(-1);

            // createControl and gridControl_Initialize; from now on messages for "DATA" reach the grid.
            return m_SiteHelper.AddControl(m_site, m_DATA, true);
        }

        private craftsControlContainer m_SubForm;

        /// <summary>
        /// SubFormPresent
        /// </summary>
        public bool SubFormPresent { get { return m_SubForm != null; } }

        private string m_DlgPages;

        /// <summary>
        /// DlgPages
        /// </summary>
        public string DlgPages
        {
            get
            {
                return m_DlgPages;
            }
            set
            {
                // Note: DO NOT "Parse" multiple names here !!
                // The only way to see if this happened is to compare the actually
                // created web sub-form names with "m_DlgPages"
                m_DlgPages = value;

                // An empty value and "(auto)" are treated the same, and the module decides the
                // page list.
                if (string.IsNullOrEmpty(m_DlgPages) || (m_DlgPages == "(auto)"))
                {
                    m_DlgPages = m_module.GetAutoDlgPages();
                }

                // If the module also returns no pages, neither the layout nor any sub form is
                // touched.
                if (!string.IsNullOrEmpty(m_DlgPages))
                {
                    // The layout has to go out first so the client knows the page names before the
                    // first page's OnSelect_ handler runs.
                    UpdateFormLayout(false);

                    // first sub (CraftsSubForm) form activation (all by names like "OnSelect_DlgRange"):
                    ActivateSubForm(m_DlgPages.Split(';')[0]);
                }
            }
        }

        /// <summary>
        /// PageTitles
        /// </summary>
        public string PageTitles { get; set; }



        /// <summary>
        /// SubForm
        /// </summary>
        public ICraftsSubForm SubForm { get { return m_SubForm; } }

        /// <summary>
        /// SetSubForm:
        /// </summary>
        public void SetSubForm(string bsSubFormName, int cx, int cy)
        {
            if (!string.IsNullOrEmpty(bsSubFormName))
            {
                // sync CraftsWebAppForm client
                JsonStructure msgParams = new JsonStructure();
                // The client selects the tab before the sub form is built, so the page is already
                // switched even when creation fails.
                msgParams.Add("pageName", bsSubFormName);
                m_site.AppForm.InvokeOnClient("tabControl_selectPage", msgParams);

                // now create web sub form:
                m_SubForm = CreateSubFormByName(bsSubFormName);
                if (m_SubForm != null)
                {
                    // The sub form always takes the name "SubForm" under "bodySpace4subForm"; a
                    // later call replaces the earlier reference.
                    m_SubForm.SetSiteAndNames(m_site, "bodySpace4subForm", "SubForm");
                    m_SubForm.cx = cx;
                    m_SubForm.cy = cy;

                    m_SiteHelper.AddControl(m_site, m_SubForm, true);
                }
            }
        }

        private craftsControlContainer CreateSubFormByName(string bsSubFormName)
        {
            try
            {
                // Any exception, including a failed cast to craftsControlContainer, is turned into
                // null here.
                return (craftsControlContainer)m_module.CreateSubFormByName(bsSubFormName);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Activates a sub form (not web, just craftsBase sub form):
        /// </summary>
        private void ActivateSubForm(string bsName)
        {
            // The handler is found by its name: page "DlgRange" calls the public method
            // "OnSelect_DlgRange" with no parameters.
            string bsMethodName = "OnSelect_" + bsName;

            try
            {
                // A missing method makes GetMethod return null, and the NullReferenceException
                // this causes is reported like any other failure.
                m_module.GetType().GetMethod(bsMethodName).Invoke(m_module, null /* no params */);
            }
            catch (Exception ex)
            {
                craftsBase.Client.ErrorDisplay.Show("CraftsFormHelper.ActivateSubForm('" + bsName + "')\r\n" +
                                   bsMethodName + "\r\n" + ex.Message);
            }
        }

        private int m_ToolSpace = 21;

        /// <summary>
        /// ToolSpace:
        /// </summary>
        public int ToolSpace
        {
            get
            {
                return m_ToolSpace;
            }
            set
            {
                m_ToolSpace = value;
                UpdateFormLayout(false);
            }
        }

        private craftsControlContainer m_Toolbar;

        /// <summary>
        /// Toolbar
        /// </summary>
        public ICraftsSubForm Toolbar { get { return m_Toolbar; } }

        /// <summary>
        /// CreateToolbar:
        /// </summary>
        public void CreateToolbar()
        {
            CreateToolbarEx("Toolbar" /* bsSubFormName */);
        }

        /// <summary>
        /// CreateToolbarEx:
        /// </summary>
        public void CreateToolbarEx(string bsSubFormName)
        {
            if (!string.IsNullOrEmpty(bsSubFormName))
            {
                // The reference is replaced even when creation fails, so a failed call leaves
                // Toolbar null.
                m_Toolbar = CreateSubFormByName(bsSubFormName);
                if (m_Toolbar != null)
                {
                    // The toolbar is placed under "bodySpace4toolBar" with the fixed name
                    // "Toolbar", no matter which sub form name was used.
                    m_Toolbar.SetSiteAndNames(m_site, "bodySpace4toolBar", "Toolbar");

                    m_SiteHelper.AddControl(m_site, m_Toolbar, true);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool CallDalriRioMain()
        {
            // Returns false without calling the module once CallOnExit has cleared the module or
            // the site.
            if (m_module != null && m_site != null)
            {
                try
                {
                    m_module.DalriRioMain(); // module of dialog "CraftsFormHelper"
                    return true;
                }
                catch (Exception ex)
                {
                    craftsBase.Client.ErrorDisplay.Show(ex.Message, m_module.GetType().ToString() + ".DalriRioMain()");
                }
            }

            return false;
        }


        /// <summary>
        /// Called to close the form
        /// </summary>
        public bool CallOnExit()
        {
            if (m_module != null && m_site != null)
            {
                try
                {
                    // An exception from OnExit is reported, but the form is still detached and
                    // true is still returned.
                    m_module.OnExit(); // module of dialog "CraftsFormHelper"
                }
                catch (Exception ex)
                {
                    craftsBase.Client.ErrorDisplay.Show(ex.Message, m_module.GetType().ToString() + ".OnExit()");
                    // (no return here)
                }

                // Clearing these makes every later CallDalriRioMain, CallOnInit and CallOnExit
                // return false and do nothing.
                m_module = null;
                m_site = null;

                return true;
            }

            return false;
        }


        /// <summary>
        /// 
        /// </summary>
        public bool CallOnInit()
        {
            if (m_module != null && m_site != null)
            {
                // The first layout message is sent unconditionally here; after it the property
                // setters send their own updates.
                UpdateFormLayout(true);

                if (!string.IsNullOrEmpty(TableName))
                {
                    // The grid is created only when TableName is set; without it DATA stays null
                    // and OnInit still runs.
                    m_DATA = new CVbsMainFormGrid(m_module.BSH);

                    // sync WebAppForm (grid of DATA member will be created)
                    m_DATA.SetSiteAndNames(m_site, "bodySpace4grid" /* parentName */, "DATA");
                    // The site and names are set before the record so the client side of the grid
                    // "DATA" exists under "bodySpace4grid".
                    m_DATA.SetRecord(m_module.BSH.CreateRecord(TableName));
                }

                try
                {
                    m_module.OnInit(); // module of dialog "CraftsFormHelper"
                    return true;
                }
                catch (Exception ex)
                {
                    craftsBase.Client.ErrorDisplay.Show(ex.Message, m_module.GetType().ToString() + ".OnInit()");
                }
            }

            return false;
        }


        /// <summary>
        /// Calls a public instance method of the module by name using reflection; returns null when
        /// there is no module or the call fails.
        /// </summary>
        public object InvokeModuleMemberByName(string bsEvent, object[] args, bool ShowError)
        {
            object obResult = null;
            if (m_module == null)
            {
                return obResult;
            }

            var moduleType = m_module.GetType();
            try
            {
                // With args null the method must take no parameters; a mismatch or missing name
                // ends in the catch.
                obResult = moduleType.InvokeMember(
                    name: bsEvent,
                    invokeAttr: System.Reflection.BindingFlags.InvokeMethod,
                    binder: null,
                    target: m_module,
                    args: args);
            }
            catch (Exception ex)
            {
                if (ShowError)
                {
                    craftsBase.Client.ErrorDisplay.Show("InvokeMemberByName(" +
                                            moduleType.ToString() + ", " + bsEvent + ")\r\n" +
                                            craftsMgt.craftsMgtTools.GetMessageFromException(ex));
                }
            }

            return obResult;
        }


        private string m_DialogId = null;

        public void SetDialogId(string DialogId)
        {
            m_DialogId = DialogId;
        }

        public string GetDialogId()
        {
            return m_DialogId;
        }

        //  msg	"PostMessage"
        //	target    "app:BrowseQuery"
        //	EventName	"DlgExecQuery_Store"
        public void PostEvent(string bsEventName)
        {
            PostEvent(bsEventName, null);
        }

        //  msg	"PostMessage"
        //	target    "app:BrowseQuery"
        //	EventName	"DlgExecQuery_Store"
        //  UserData	{...}  // optional
        public void PostEvent(string bsEventName, JsonStructure userData)
        {
            var msg = new JsonStructure();
            // The message goes to the module of this dialog through the message stack, not to the
            // web client.
            msg.Add("target", "app:" + m_DialogId);
            msg.Add("msg", "PostMessage");
            msg.Add("EventName", bsEventName);
            if (userData != null)
            {
                msg.Add(new JsonElement("UserData", userData));
            }

            VbsMessageStack.PostMessage(ref msg);
        }

        // InvokeOnClient:	JSON message sent to web client
        //  msg	"invoke"
        //  target    "web:BrowseQuery"
        //	windowName	""
        //	frameName	""
        // NOTE: msgParams is a string holding pure JSON data, no internal quotes!
        // Client will do JSON.parse(msgParams)
        public void InvokeOnClient(string bsFunctionName, JsonStructure msgParams)
        {
            string bsScript = bsFunctionName + "();";
            if (msgParams != null)
            {
                // Line breaks are removed and backslashes are doubled, and single quotes become
                // "\047", so the JSON fits inside the single-quoted JavaScript string literal.
                string bsParams = msgParams.AsJson().Replace("\r", "").Replace("\n", "")
                                           .Replace("\\", "\\\\")
                                           .Replace("\'", "\\047") + "";
                // The client receives, for example, updateWaitCount('{"waitCount":"1"}') and must
                // parse that argument itself.
                bsScript = bsFunctionName + "('" + bsParams + "');";
            }
            var msg = new JsonStructure();
            msg.Add("target", "web:" + m_DialogId);
            msg.Add("msg", "invoke");
            msg.Add("script", bsScript);
            VbsMessageStack.PostMessage(ref msg);
        }

        /// <summary>
        /// 
        /// </summary>
        public void Close()
        {
            // Throws once CallOnExit has cleared m_site.
            m_site.ClosePage();
        }

        /// <summary>
        /// 
        /// </summary>
        public void EndModal()
        {
            m_site.CloseModalPage();
        }

        /// <summary>
        /// 
        /// </summary>
        public bool HandleMessage(JsonStructure msg)
        {
            // Main's services that need a form module (the document history) take the one whose message runs;
            // after a modal page's message the form that opened it is the active one again.
            CVbsFormModule oVorher = m_module.BSH.Main.AktivesFormular;
            m_module.BSH.Main.AktivesFormular = m_module;
            bool fHandled = HandleFormMessage(msg);
            m_module.BSH.Main.AktivesFormular = oVorher ?? m_module;
            // After each message the page learns whether the commands the form offers changed.
            UpdateCommands();
            return fHandled;
        }

        private bool HandleFormMessage(JsonStructure msg)
        {
            string msgName = msg.GetString("msg");
            switch (msgName)
            {
                // The client sends "webSiteInit" and then "webSiteReady": DalriRioMain runs
                // first, and OnInit runs after the grid is set up.
                case "webSiteInit":
                    CallDalriRioMain();
                    return true;
                case "webSiteReady":
                    CallOnInit(); // sync DATA member and than call module OnInit
                    return true;
                case "PostMessage":
                    // The event name from the client is invoked as a method on the module, the
                    // same way PostEvent sends it.
                    InvokeModuleMemberByName(msg.GetString("EventName"), null /* no args */, true /* if failed => error */);
                    return true;
            }

            // Anything that is not a form-level message is passed on to the controls and to tab
            // clicks.
            if (DispatchControlMessage(msgName, msg))
            {
                return true;
            }

            if (ShowUnhandledMessageError)
            {
                craftsBase.Client.ErrorDisplay.ShowInfo(msg.AsJson(), "CraftsFormHelper::HandleVbsMessage");
            }
            return false;
        }

        private string m_Commands = null;

        /// <summary>
        /// Tells the page which of the commands OnCmdInsert ... OnCmdExport the form offers: those its
        /// module handles itself, and Insert and Delete while the form enables them on a visible grid
        /// (then the base class handles those two). Sent only when the list changes.
        /// </summary>
        private void UpdateCommands()
        {
            if (m_module == null || !IsFormLayoutInitialized)
            {
                return;
            }

            string bsCommands = "";
            foreach (string bsCommand in new string[] { "Insert", "Delete", "Save", "Print", "Accept", "Search", "Import", "Export" })
            {
                bool fOwn = m_module.GetType().GetMethod("OnCmd" + bsCommand).DeclaringType != typeof(CVbsFormModule);
                bool fBase = GridVisible && ((bsCommand == "Insert" && InsertEnabled) || (bsCommand == "Delete" && DeleteEnabled));
                if (fOwn || fBase)
                {
                    bsCommands += bsCommand + ";";
                }
            }

            if (bsCommands != m_Commands)
            {
                m_Commands = bsCommands;
                JsonStructure msgParams = new JsonStructure();
                msgParams.Add("commands", bsCommands);
                m_site.AppForm.InvokeOnClient("updateCommands", msgParams);
            }
        }

        /// <summary>
        /// ShowUnhandledMessageError
        /// </summary>
        public bool ShowUnhandledMessageError { get; set; }

        /// <summary>
        /// 
        /// </summary>
        public bool DispatchControlMessage(string msgName, JsonStructure msgParams)
        {
            // The controls get the first chance, so a control that handles "onTabClick" stops the
            // page switch.
            if (m_SiteHelper.DispatchControlMessage(msgName, msgParams))
            {
                return true;
            }

            if (msgName == "onTabClick")
            {
                // A tab click only runs the OnSelect_ handler of the module; SetSubForm is not
                // called here.
                ActivateSubForm(msgParams.GetString("pageName"));
                return true;
            }

            return false;
        }

        /// <summary>
        /// MapLocalFile
        /// </summary>
        public event __OnMapLocalFileHandler__ OnMapLocalFile;

        /// <summary>
        /// MapLocalFile
        /// </summary>
        public string MapLocalFile(string bsName)
        {
            // With no handler attached the name is returned unchanged.
            if (OnMapLocalFile == null)
            {
                return bsName;
            }

            return OnMapLocalFile(bsName);
        }

        /// <summary>
        /// Messages
        /// </summary>
        public bool Messages { get; set; }


        /// <summary>
        /// StatusText
        /// </summary>
        public string StatusText { get; set; }



        /// <summary>
        /// 
        /// </summary>
        public void Beep()
        {
            // Not needed for client only operation.
        }

        /// <summary>
        /// 
        /// </summary>
        public ICraftsSubForm Create_SubForm(string bsName)
        {
            // dummy (not needed for client only operation).
            return new craftsControlContainer(bsName);
        }

        /// <summary>
        /// 
        /// </summary>
        public IVbsStatic Create_IVbsStatic(string bsName)
        {
            return new CVbsStatic(bsName);
        }
        public IVbsStatic Create_IVbsStatic(string bsName, int x, int y, int cx, int cy, string bsText)
        {
            return new CVbsStatic(bsName) { x = x, y = y, cx = cx, cy = cy, Text = bsText };
        }

        /// <summary>
        /// 
        /// </summary>
        public IVbsGroupbox Create_IVbsGroupbox(string bsName)
        {
            return new CVbsGroupbox(bsName);
        }
        public IVbsGroupbox Create_IVbsGroupbox(string bsName, int x, int y, int cx, int cy, string bsText)
        {
            return new CVbsGroupbox(bsName) { x = x, y = y, cx = cx, cy = cy, Text = bsText };
        }

        /// <summary>
        /// 
        /// </summary>
        public IVbsEdit Create_IVbsEdit(string bsName)
        {
            return new CVbsEdit(bsName);
        }
        public IVbsEdit Create_IVbsEdit(string bsName, int x, int y, int cx, int cy, string bsText)
        {
            return new CVbsEdit(bsName) { x = x, y = y, cx = cx, cy = cy, Text = bsText };
        }

        /// <summary>
        /// 
        /// </summary>
        public IVbsTextBox Create_IVbsTextBox(string bsName)
        {
            return new CVbsTextBox(bsName);
        }

        /// <summary>
        /// 
        /// </summary>
        public IVbsPushButton Create_IVbsPushButton(string bsName)
        {
            return new CVbsPushButton(bsName);
        }
        public IVbsPushButton Create_IVbsPushButton(string bsName, int x, int y, int cx, int cy, string bsText)
        {
            return new CVbsPushButton(bsName) { x = x, y = y, cx = cx, cy = cy, Text = bsText };
        }

        /// <summary>
        /// 
        /// </summary>
        public IVbsIconButton Create_IVbsIconButton(string bsName)
        {
            return new CVbsIconButton(bsName, m_module.BSH);
        }

        /// <summary>
        /// 
        /// </summary>
        public IVbsCheckbox Create_IVbsCheckbox(string bsName)
        {
            return new CVbsCheckbox(bsName);
        }
        public IVbsCheckbox Create_IVbsCheckbox(string bsName, int x, int y, int cx, int cy, string bsText)
        {
            return new CVbsCheckbox(bsName) { x = x, y = y, cx = cx, cy = cy, Text = bsText };
        }

        /// <summary>
        /// 
        /// </summary>
        public IVbsRadioButton Create_IVbsRadioButton(string bsName)
        {
            return new CVbsRadioButton(bsName);
        }

        /// <summary>
        /// 
        /// </summary>
        public IVbsCombobox Create_IVbsCombobox(string bsName)
        {
            return new CVbsCombobox(bsName);
        }

        /// <summary>
        /// 
        /// </summary>
        public IVbsTimerControl Create_IVbsTimerControl(string bsName)
        {
            return new CVbsTimerControl(bsName);
        }

        /// <summary>
        /// Create_IVbsSubFormGrid
        /// </summary>
        public IVbsSubFormGrid Create_IVbsSubFormGrid(string bsName)
        {
            return new CVbsSubFormGrid(bsName, m_module.BSH);
        }
        public IVbsSubFormGrid Create_IVbsSubFormGrid(string bsName, int x, int y, int cx, int cy, string bsText)
        {
            return new CVbsSubFormGrid(bsName, m_module.BSH) { x = x, y = y, cx = cx, cy = cy, Text = bsText };
        }

        /// <summary>
        /// 
        /// </summary>
        public IVbsWebViewControl Create_IVbsWebViewControl(string bsName)
        {
            return new CVbsWebViewControl(bsName);
        }

        // WEB ONLY METHODS:
        private bool IsFormLayoutInitialized { get { return m_IsFormLayoutInitialized; } }

        /// <summary>
        /// UpdateFormLayout
        /// </summary>
        public void UpdateFormLayout(bool fCreate)
        {
            // Before the first forced call nothing is sent, because the client form does not exist
            // yet.
            if (IsFormLayoutInitialized || fCreate)
            {
                JsonStructure msgParams = new JsonStructure();
                msgParams.Add("title", Title);
                msgParams.Add("gridVisible", GridVisible ? "1" : "0");
                msgParams.Add("subFormVisible", SubFormVisible ? "1" : "0");
                msgParams.Add("toolSpace", ToolSpace.ToString());
                msgParams.Add("splitHorizontal", SplitHorizontal ? "1" : "0");
                msgParams.Add("splitHorizontalX", SplitHorizontalX.ToString());
                if (!string.IsNullOrEmpty(DlgPages))
                {
                    // Sent as "Name" or "Name=Caption" entries joined by ";", with the captions
                    // taken from PageTitles.
                    msgParams.Add("subFormNames", GetWebSubFormNames()/*Name_1=Caption_1_{$[T_Search]}*/);
                }
                m_site.AppForm.InvokeOnClient("updateFormLayout", msgParams);

                m_IsFormLayoutInitialized = true;
            }
        }

        private int m_WaitCount = 0;

        /// <summary>
        /// WaitCount
        /// </summary>
        public int WaitCount
        {
            get
            {
                return m_WaitCount;
            }
            set
            {
                int prevWaitCount = m_WaitCount;

                // Negative values are stored as 0, so an extra decrement cannot leave the count
                // below zero.
                m_WaitCount = (value >= 0) ? value : 0;

                if (IsFormLayoutInitialized)
                {
                    // Only changes from 0 to a positive count or back to 0 are sent; going from 1
                    // to 2 sends nothing.
                    if ((prevWaitCount <= 0 && m_WaitCount > 0) // activate
                        || (m_WaitCount == 0))                  // deactivate
                    {
                        // update now:
                        JsonStructure msgParams = new JsonStructure();
                        msgParams.Add("waitCount", m_WaitCount.ToString());
                        m_site.AppForm.InvokeOnClient("updateWaitCount", msgParams);
                    }
                }
            }
        }
        private bool m_IsFormLayoutInitialized = false;

        private string GetWebSubFormNames()
        {
            craftsMgt.craftsMgtTokenDictionary titLst = craftsMgt.craftsMgtTools.ListTokens(PageTitles);

            System.Text.StringBuilder bsResult = new System.Text.StringBuilder();

            bool fMultiple = false;
            // Empty entries are skipped, so "A;;B" gives "A;B" with no empty page.
            foreach (string bsSubFormName in DlgPages.Split(';'))
            {
                if (!string.IsNullOrEmpty(bsSubFormName))
                {
                    // The separator goes before every name except the first, so there is no
                    // leading ";".
                    if (fMultiple)
                    {
                        bsResult.Append(";");
                    }
                    fMultiple = true;

                    string bsCaption = titLst.Get(bsSubFormName);
                    if (string.IsNullOrEmpty(bsCaption))
                    {
                        bsResult.Append(bsSubFormName);
                    }
                    else
                    {
                        bsResult.Append(bsSubFormName + "=" + bsCaption);
                    }
                }
            }

            return bsResult.ToString();
        }
    }
}
