using craftsBase.Client;
using craftsBase.Interfaces;
using craftsBase.Message;
using craftsBase.Modules;

using craftsClientBase;

using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;

using saXmlHtmlParser;
using saXmlHtmlParser.Json;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace craftsWebViewClient
{
    internal interface IWebMessageLoopSite
    {
        bool ForwardWebMessages(ref JsonArray msg);
    }

    internal interface IAppMessageLoopSite
    {
        bool ForwardAppMessages(ref JsonArray msg);
    }

    internal static class MessageLoopIntervall
    {
        /// <summary>
        /// Both intervals are in milliseconds.
        /// </summary>
        internal const int App = 200;
        internal const int Web = 200;
    }

    public partial class CraftsFormControl : UserControl, IWebMessageLoopSite, IAppMessageLoopSite, ICraftsFormSite
    {

        private string       m_DialogId;
        private string       DialogId
        {
            get
            {
                return m_DialogId;
            }
        }

        private AppMessageLoop m_AppMsgLoop;
        private WebMessageLoop m_WebMsgLoop;

        private bool m_ModuleIsOk;

        /// <summary>
        /// Without a module only the empty web view is created; no timer is started and no page is
        /// loaded.
        /// </summary>
        public CraftsFormControl(CVbsFormModule module = null, object parameter = null, string bsTitle = "CraftsDialog")
        {

            InitializeComponent();

            this.Text = bsTitle;

            if (null != module)
            {

                // 0. create an ICraftsForm object
                m_AppForm = new CraftsFormHelper(module, parameter, this, DialogId, bsTitle);

                // 1. call module main
                m_ModuleIsOk = AppForm.CallDalriRioMain();

                // 2. start monitoring close requests
                m_CloseRequestedMonitor = new System.Windows.Forms.Timer();
                m_CloseRequestedMonitor.Tick += M_CloseRequestedMonitor_Tick;
                // Close requests from the page only set a flag; this timer acts on it on the UI
                // thread within about 400 ms.
                m_CloseRequestedMonitor.Interval = 400;
                m_CloseRequestedMonitor.Start();

                // 3. initialize the web component
                InitWebView21();
            }
        }

private bool m_CloseRequested;
    private System.Windows.Forms.Timer m_CloseRequestedMonitor;

    #region handle page closing (forced or user-interactive)

    public bool Handle_PageClosing()
    {
        if (m_ModuleIsOk)
        {
            // The flag is cleared before the exit call so that OnExit runs at most once even if
            // closing is re-entered.
            m_ModuleIsOk = false;
            // call module exit function
            AppForm.CallOnExit();
        }

        return true;
    }

    #endregion

    public void Handle_PageClosed()
    {
        // unregister the DialogId with VbsMessageStack
        if (false == string.IsNullOrEmpty(this.DialogId))
        {
            VbsMessageStack.UnregisterTarget(this.DialogId);
        }

        // release our AppMessageLoop
        m_AppMsgLoop = null;

        // release our WebMessageLoop
        m_WebMsgLoop = null;

        // release our CloseRequestedMonitor
        m_CloseRequestedMonitor.Stop();
        // Handle_PageClosed must run only once; a second call finds the timer null.
        m_CloseRequestedMonitor = null;
    }

    private void M_CloseRequestedMonitor_Tick(object sender, EventArgs e)
    {
        if (m_CloseRequested)
        {
            // The flag is cleared first so a refused close is not retried on every tick.
            m_CloseRequested = false; 

            ClosePageInteractive();
        }
    }

    /// <summary>
    /// This is the first function that should be called when the page is about to
    /// be closed interactively.
    /// </summary>
    /// <returns></returns>
    public bool ClosePageInteractive()
    {
        object onCloseResult = m_AppForm.InvokeModuleMemberByName("QueryCloseEnabled", null, false);

        // Only an explicit false from the module blocks closing; null or non-boolean results allow
        // it.
        if ((onCloseResult is Boolean) && false == (bool)onCloseResult)
        {
            // close is inhibited by the module.
            return false;
        }

        ClosePage();

        return true;
    }



    #region InitWebView21

    /// <summary>
    /// EnsureCoreWebView2Async initializes the CoreWebView2
    /// using a specific user data folder below LocalApplicationData.
    /// For more information about managing user data folder location,
    /// navigate to https://aka.ms/webview2userdatafolder
    /// </summary>
    private async void InitWebView21()
    {
        webView21.CoreWebView2InitializationCompleted += __on_CoreWebView2InitializationCompleted;

        #region Use LocalApplicationData%/telvovia/<craftsWebViewClient> as UserDataFolder
        // set default (if anything goes wrong)
        //
        string cUserDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\telvovia";

        try
        {
            if (false == Directory.Exists(cUserDataFolder))
            {
                Directory.CreateDirectory(cUserDataFolder);
            }

            AssemblyName processAsName = typeof(CraftsFormControl).Assembly.GetName();
            cUserDataFolder = cUserDataFolder + "\\" + processAsName.Name;

            if (false == Directory.Exists(cUserDataFolder))
            {
                Directory.CreateDirectory(cUserDataFolder);
            }
        }
        catch (Exception)
        {
            // With a null folder WebView2 falls back to its default user data location.
            cUserDataFolder = null;
        }
        #endregion
        
        #region browser executable folder
        string cBrowserExecutableFolder = null;

        if (false == string.IsNullOrEmpty(cBrowserExecutableFolder))
        {
            // ignore the folder if it does not exist
            if (false == Directory.Exists(cBrowserExecutableFolder))
            {
                cBrowserExecutableFolder = null;
            }
        }
        #endregion

        try
        {
            // Initialization failures are swallowed; the control then stays blank and the
            // completion handler sees IsSuccess false.
            var env = await CoreWebView2Environment.CreateAsync(cBrowserExecutableFolder, cUserDataFolder);

            await webView21.EnsureCoreWebView2Async(env);
        }
        catch (Exception)
        {

        }
    }

    private void __on_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
    {
        // Without a working CoreWebView2 no mapping or navigation is attempted.
        if (false == e.IsSuccess)
            return;

        webView21.WebMessageReceived += OnWebMessageReceived;


        // MapLocalApplications
        foreach (KeyValuePair<string, string> item in craftsWebViewSettings.LocalMappings)
        {
            // Settings keys are host names and values are folders; the order of arguments is
            // reversed on purpose.
            MapLocalApplication2(item.Value, item.Key);
        }
        m_AppForm.OnMapLocalFile += MapLocalFile;

        // Navigate to a web page at an absolute URL.
        NavigateTo(craftsWebViewSettings.DefaultFormUri);
    }
    #endregion

    #region MapLocalApplications

    Dictionary<string, string> m_MappedFolders;

    private bool MapLocalApplication2(string bsFolderName, string bsUrl)
    {
        Microsoft.Web.WebView2.Core.CoreWebView2HostResourceAccessKind
            eAccessKind = Microsoft.Web.WebView2.Core.CoreWebView2HostResourceAccessKind.Allow
            ;

        try
        {
            // Mapping happens first, so a folder is remembered only if WebView2 accepted it; an
            // empty folder name throws and returns false.
            webView21.CoreWebView2.SetVirtualHostNameToFolderMapping(bsUrl, bsFolderName, eAccessKind);

            if (null == m_MappedFolders)
            {
                // lazy init
                m_MappedFolders = new Dictionary<string, string>();
            }

            // store without trailing backslash
            if (bsFolderName[bsFolderName.Length - 1] == '\\')
            {
                bsFolderName = bsFolderName.Substring(0, bsFolderName.Length - 1);
            }

            // add, if not already mapped...
            if (false == m_MappedFolders.ContainsKey(bsFolderName.ToLowerInvariant()))
            {
                // Keys are lower-case without trailing backslash, so "C:\App\" and "c:\app" count
                // as the same folder.
                m_MappedFolders.Add(bsFolderName.ToLowerInvariant(), bsUrl);
            }

            return true;
        }
        catch
        {
            return false;
        }
    }

    private string MapLocalFile(string bsLocalName)
    {
        // select the local file to be mapped
        // map file-name, 

        // check if we already have a mapped URL through SetVirtualHostNameToFolderMapping
        // if we have a mapping - translate "local-file" into "host-file" in mapped URL
        // if we have no mapping; check if we can map a folder named parent-of-local-file
        // if successful - return the mapped URL
        // if unsuccessful - return the unmappable name - with fingers crossed :-) that it might work...

        if (null == m_MappedFolders)
        {
            // lazy init
            m_MappedFolders = new Dictionary<string, string>();
        }

        string bsLocalNameLower = bsLocalName.ToLowerInvariant();
        // Only keys strictly shorter than the name can match, so a folder never maps to itself.
        int local_length = bsLocalNameLower.Length;
        foreach (string key in m_MappedFolders.Keys)
        {
            int key_length = key.Length;
            // The key must be followed by a backslash in the name, so "c:\app" does not match
            // "c:\apple\x"; the first match in dictionary order wins.
            if (key_length < local_length && bsLocalNameLower[key_length] == '\\')
            {
                // the folder name is a substring of the local name
                if (bsLocalNameLower.Substring(0, key_length) == key)
                {
                    // transform "local-match" in "host"
                    return "https://" + m_MappedFolders[key] + bsLocalName.Substring(key_length).Replace('\\', '/');
                }
            }
        }

        // try to create a URL (return the fully qualified URL in any case)
        int iEndOfFolder = bsLocalName.LastIndexOf('\\');

        // Index above 2 keeps drive roots like "C:\" from being mapped; e.g. "C:\a\b\f.pdf" maps
        // "C:\a" as "mapped-path-N".
        if (iEndOfFolder > 2)
        {
            string bsNewFolder = bsLocalName.Substring(0, iEndOfFolder);
            string bsNewMappedName = "mapped-path-" +
                m_MappedFolders.Count.ToString();

            iEndOfFolder = bsNewFolder.LastIndexOf('\\');

            if (iEndOfFolder > 2)
            {
                bsNewFolder = bsNewFolder.Substring(0, iEndOfFolder);
            }

            if (MapLocalApplication2(bsNewFolder, bsNewMappedName))
            {
                // The recursion ends because the new folder is now a prefix; if the folder was
                // already a key, MapLocalApplication2 still succeeds and the name may not match
                // again.
                return MapLocalFile(bsLocalName);
            }
        }

        // return the full qualified "local-name" since mapping failed...
        return bsLocalName;
    }

    #endregion

    #region webView21

    private void NavigateTo(string bsUrl)
    {
        webView21.Source = new System.Uri(bsUrl, System.UriKind.Absolute);
    }

    /// <summary>
    ///  Callback method for handling JSON messages sent by postMessage from script
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnWebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs e)
    {
        string cJsonString           = e.TryGetWebMessageAsString();
        JsonParser craftsJsonParser  = new JsonParser();
        JsonStructure webMessageFrom = craftsJsonParser.Parse(cJsonString);

        if (null == webMessageFrom)
        {
            MessageLog.Append("CraftsDialog.HandleWebMessage", "NOT_PARSED", cJsonString);
            ErrorDisplay.Show("Message not parsed:\r\n\r\n" + cJsonString, "craftsWebViewClient.CraftsDialog.OnWebMessageReceived");
            return;
        }

        string cMessageType = webMessageFrom.GetString("msg");

        MessageLog.Append("CraftsDialog.OnWebMessageReceived", cMessageType, webMessageFrom);

        // Only webSiteInit and closeRequested are handled here; every other message goes to the
        // script message stack.
        switch (cMessageType)
        {
            case "webSiteInit":
                OnWebSiteInit(webMessageFrom);
                break;

            case "closeRequested":
                m_CloseRequested = true;
                break;
            default:
                // post received message into vbs message loop
                VbsMessageStack.PostMessage(ref webMessageFrom);
                break;
        }
    }

    private void OnWebSiteInit(JsonStructure msg)
    {
        // extract the "dlg:%06d" from webSiteInit
        string target = msg.GetString("target");

        // have: "target": "dlg:%06d"
        if (false == string.IsNullOrEmpty(target))
        {
            // split
            string[] sptargets = target.Split(new char[] { ':' });

            // not to chance, it has to be 2 elements
            if (2 == sptargets.Length)
            {
                // sptargets[0] == "dlg"
                // sptargets[1] == "%06d"
                // accept this as our dialog id
                m_DialogId = sptargets[1];
                // The dialog id comes from the page, so the message loops exist only after
                // webSiteInit has arrived.
                AppForm.SetDialogId(m_DialogId);

                // now we use our dialog id to construct a WebMessageLoop object
                m_WebMsgLoop = new WebMessageLoop(this.DialogId, this);

                // now we use our dialog id to construct an AppMessageLoop object
                m_AppMsgLoop = new AppMessageLoop(this.DialogId, this);

                // The target is registered only if the module's main routine succeeded.
                if (m_ModuleIsOk)
                    VbsMessageStack.RegisterTarget(this.DialogId);
            }
        }
    }

    public bool ForwardWebMessages(ref JsonArray msgArray)
    {
        MessageLog.Append("CraftsDialog.ForwardWebMessages", "BEGIN", "");

        foreach (JsonStructure msg in msgArray)
        {
            MessageLog.Append("CraftsDialog.ForwardWebMessages", msg.GetString("msg"), msg);

            // send the web-message to client side through WebView2
            webView21.CoreWebView2.PostWebMessageAsString(msg.AsJson());

        }

        MessageLog.Append("CraftsDialog.ForwardWebMessages", "END", "");

        return true;
    }

    public bool ForwardAppMessages(ref JsonArray msgArray)
    {
        MessageLog.Append("CraftsDialog.ForwardAppMessages", "BEGIN", "");

        foreach (JsonStructure msg in msgArray)
        {
            string aName = msg.GetString("msg");
            MessageLog.Append("CraftsDialog.ForwardAppMessages", aName, msg);

            // call HandleMessage with the app-message
            m_AppForm.HandleMessage(msg);

        }

        MessageLog.Append("CraftsDialog.ForwardAppMessages", "END", "");

        return true;
    }
    #endregion

    #region ICraftsFormSite

    // craftForm
    private CraftsFormHelper m_AppForm;

    public ICraftsForm AppForm
    {
        get
        {
            return m_AppForm;
        }
    }

    public void ClosePage()
    {
        // A modal page is closed through its form; the tab path runs the closing and closed steps
        // itself.
        if (this.Parent is craftsWebViewClient.ModalForm)
        {
            ((craftsWebViewClient.ModalForm)this.Parent).Close();
        }
        else if (this.Parent is System.Windows.Forms.TabPage)
        {
            Handle_PageClosing();
            System.Windows.Forms.TabPage aPage = (System.Windows.Forms.TabPage)this.Parent;
            var tabControl = (System.Windows.Forms.TabControl)aPage.Parent;
            // The module is told first, then the tab is removed, then the loops and timer are
            // released.
            tabControl.TabPages.Remove(aPage);
            Handle_PageClosed();
            return;
        }
        else
            System.Windows.Forms.MessageBox.Show("CraftsForlmControl.ClosePage not handled for " + Parent.GetType().ToString() + ".");

    }

    public void CloseModalPage()
    {
        ClosePage();
    }

    #endregion
    }
}
