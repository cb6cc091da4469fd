using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using craftsBase.Client;
using craftsBase.Message;
using craftsMgt;
using craftsMTBase.CraftsBase;
using saXmlHtmlParser.Json;

namespace craftsMTBase.BrireZa
{
    /// <summary>
    /// HTTP side of one service instance; the contract is at the top of html/webApp/crafts.js. Listens on
    /// the prefixes of the setting HttpListen (several separated by ';'); &lt;root&gt; is the path of the prefix.
    ///   POST &lt;root&gt;login             login (user, password, clientId), starts the StartForm dialog
    ///   POST &lt;root&gt;app/&lt;s&gt;/&lt;d&gt;      one message of the page to "app:&lt;d&gt;"
    ///   GET  &lt;root&gt;web/&lt;s&gt;/&lt;d&gt;      all waiting messages to "web:&lt;d&gt;" as a JSON array
    ///   GET  &lt;root&gt;iis/onetimeLink.aspx?download=&lt;name&gt;   one-time download from the temp folder
    ///   GET  &lt;root&gt;&lt;folder name&gt;/...  files of the WebRootFolders ("html" = html\ beside the program unless set)
    /// </summary>
    public class CWebServer
    {
        // VbsMessageStack has no lock: every access of the host to it and to m_Dialogs goes through this one.
        static readonly Object m_StackLock = new Object();
        // The host's own lines on its sessions and dialogs name their id; they stay in the log.
        static readonly Regex m_HostLine = new Regex(@"^(Thread|Modal|Popup at|Session|Abort Session Begin|Abort Session End) \{[0-9a-f-]{36}\}");
        [ThreadStatic] static bool m_bShowing;

        CService                           m_Service        = null;
        HttpListener                       m_Listener       = null;
        Thread                             m_ListenThread   = null;
        Timer                              m_DialogSweep    = null;
        List<String>                       m_RootPaths      = new List<String>();
        Dictionary<String, String>         m_WebRootFolders = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase);
        Dictionary<String, String>         m_MimeTypes      = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase);
        // dialog id -> worker; a modal dialog stands with the worker in whose thread it runs.
        Dictionary<String, CSessionThread> m_Dialogs        = new Dictionary<String, CSessionThread>();
        // session -> time of the last request of one of its pages
        Dictionary<CSession, DateTime>     m_LastRequest    = new Dictionary<CSession, DateTime>();
        // the start dialog of each session (its StartForm, opened at login)
        HashSet<String>                    m_StartPages     = new HashSet<String>();

        /// <summary>
        /// A session none of whose pages has asked for this long has lost them (the browser ended before their
        /// webSiteClosing went out): it ends. The pages ask several times a second (a background tab at least once
        /// a minute); a computer that slept a few minutes keeps its session.
        /// </summary>
        public static TimeSpan SessionTimeout = TimeSpan.FromMinutes(5);

        public CWebServer(CService paramService)
        {
            m_Service = paramService;
        }

        /// <summary>
        /// Reads HttpListen, WebRootFolders and MimeTypes of the instance and starts listening.
        /// </summary>
        public bool Start()
        {
            String bsListen = m_Service.GetProfileValue("HttpListen");
            m_Listener = new HttpListener();
            try
            {
                foreach (String bsEntry in bsListen.Split(new char[] { ';', '|', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    String bsPrefix = bsEntry.EndsWith("/") ? bsEntry : bsEntry + "/";
                    m_Listener.Prefixes.Add(bsPrefix);
                    m_RootPaths.Add(bsPrefix.Substring(bsPrefix.IndexOf('/', bsPrefix.IndexOf("://") + 3)));
                }
                if (m_RootPaths.Count == 0)
                {
                    ErrorDisplay.Show("HttpListen ist für " + m_Service.Name + " nicht eingestellt.");
                    return false;
                }
                // The longest matching path wins.
                m_RootPaths.Sort((a, b) => b.Length - a.Length);
                m_WebRootFolders["html"] = craftsMgtTools.GetMainModulePath() + "html";
                foreach (KeyValuePair<String, String> Pair in ReadPairs(m_Service.GetProfileValue("WebRootFolders")))
                    m_WebRootFolders[Pair.Key] = Path.Combine(craftsMgtTools.GetMainModulePath(), Pair.Value.Replace('\\', Path.DirectorySeparatorChar));
                foreach (KeyValuePair<String, String> Pair in ReadPairs(m_Service.GetProfileValue("MimeTypes")))
                    m_MimeTypes["." + Pair.Key.TrimStart('.')] = Pair.Value;
                m_Listener.Start();
            }
            catch (Exception ex)
            {
                ErrorDisplay.Show("HttpListen " + bsListen + ": " + craftsMgtTools.GetMessageFromException(ex));
                return false;
            }
            ImplementCVbsBsh.static_OnShowMdiDocument += OnShowMdiDocument;
            m_ListenThread = new Thread(ListenLoop);
            m_ListenThread.IsBackground = true;
            m_ListenThread.Start();
            m_DialogSweep = new Timer(DropEndedDialogs, null, 1000, 1000);
            ErrorDisplay.ShowInfo("HttpListen: " + bsListen);
            return true;
        }

        public void Stop()
        {
            ImplementCVbsBsh.static_OnShowMdiDocument -= OnShowMdiDocument;
            if (m_DialogSweep != null) m_DialogSweep.Dispose();
            if (m_Listener != null) m_Listener.Close();
            if (m_ListenThread != null) m_ListenThread.Join(5000);
            ErrorDisplay.ShowInfo("HttpListen beendet.");
        }

        /// <summary>
        /// A setting of key/value pairs "Key=Value|Key=Value", split at the first '=' of each pair; velvaFen's
        /// SettingKeyValueGrid shows and writes it.
        /// </summary>
        public static List<KeyValuePair<String, String>> ReadPairs(String bsValue)
        {
            List<KeyValuePair<String, String>> Pairs = new List<KeyValuePair<String, String>>();
            foreach (String bsPair in bsValue.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int nEq = bsPair.IndexOf('=');
                if (nEq > 0) Pairs.Add(new KeyValuePair<String, String>(bsPair.Substring(0, nEq).Trim(), bsPair.Substring(nEq + 1).Trim()));
            }
            return Pairs;
        }

        private void ListenLoop()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext Context;
                try
                {
                    Context = m_Listener.GetContext();
                }
                catch (Exception)
                {
                    break;      // Stop
                }
                ThreadPool.QueueUserWorkItem(HandleRequest, Context);
            }
        }

        private void HandleRequest(Object o)
        {
            HttpListenerContext Context = (HttpListenerContext)o;
            HttpListenerRequest Request = Context.Request;
            try
            {
                String bsRoot = m_RootPaths.Find(r => Request.Url.AbsolutePath.StartsWith(r, StringComparison.OrdinalIgnoreCase));
                String[] Parts = (bsRoot == null) ? new String[] { "?" } : Request.Url.AbsolutePath.Substring(bsRoot.Length).Split('/');
                for (int i = 0; i < Parts.Length; i++) Parts[i] = Uri.UnescapeDataString(Parts[i]);
                bool bGet = (Request.HttpMethod == "GET");
                bool bPost = (Request.HttpMethod == "POST");

                if (bPost && (Parts.Length == 1) && (Parts[0] == "login"))     HandleLogin(Context, bsRoot);
                else if (bPost && (Parts.Length == 3) && (Parts[0] == "app"))  HandleAppMessage(Context, Parts[1], Parts[2]);
                else if (bGet && (Parts.Length == 3) && (Parts[0] == "web"))   HandleWebMessages(Context, Parts[1], Parts[2]);
                else if (bGet && (Parts.Length == 2) && (Parts[0] == "iis") && String.Equals(Parts[1], "onetimeLink.aspx", StringComparison.OrdinalIgnoreCase))
                    HandleDownload(Context, Request.QueryString["download"]);
                else if (bGet && (Parts.Length == 1) && (Parts[0] == ""))      Context.Response.Redirect(bsRoot + m_Service.GetProfileValue("WebLoginPage").TrimStart('/'));
                else if (bGet)                                                 HandleFile(Context, Parts);
                else                                                           Send(Context, 404, null, null);
            }
            catch (Exception ex)
            {
                ErrorDisplay.ShowInfo(craftsMgtTools.GetMessageFromException(ex), "brireZa " + Request.HttpMethod + " " + Request.RawUrl);
                try { Send(Context, 500, null, null); } catch (Exception) { }
            }
            finally
            {
                try { Context.Response.Close(); } catch (Exception) { }
            }
        }

        #region Login and messages

        private void HandleLogin(HttpListenerContext Context, String bsRoot)
        {
            NameValueCollection Form = HttpUtility.ParseQueryString(ReadBody(Context.Request));
            String bsUser = Form["user"] ?? "";
            String bsClientId = Form["clientId"];
            if (String.IsNullOrEmpty(bsClientId)) bsClientId = Context.Request.RemoteEndPoint.Address.ToString();

            CSession Session;
            lock (m_Service) Session = m_Service.CreateSession();
            if (Session == null)
            {
                SendLoginRefused(Context, "Der Service " + m_Service.Name + " ist nicht bereit.");
                return;
            }
            if (!Session.Start(bsUser, Form["password"] ?? "", bsClientId))
            {
                lock (m_Service) Session.Close();
                ErrorDisplay.ShowInfo("Anmeldung von " + bsUser + " (" + bsClientId + ") abgelehnt.");
                SendLoginRefused(Context, "Benutzer oder Kennwort ist falsch.");
                return;
            }
            CSessionThread Worker = Session.CreateThread(0, null, null);
            // The worker takes messages only once it has registered its target and created its form; if it
            // fails before that, it has removed itself from the session.
            for (int i = 3000; (Worker != null) && (!Worker.Running || Worker.FormStartPending) && (i > 0); i--)
            {
                if (Session.IsInactive) Worker = null;
                else                    Thread.Sleep(10);
            }
            if (Worker == null)
            {
                lock (m_Service) Session.Close();
                SendLoginRefused(Context, "Der Startdialog konnte nicht geöffnet werden.");
                return;
            }
            lock (m_StackLock) { m_Dialogs[Worker.ID] = Worker; m_LastRequest[Session] = DateTime.Now; m_StartPages.Add(Worker.ID); }

            JsonStructure Answer = JsonAnswer(true);
            Answer.Add("sessionId", Session.ID);
            Answer.Add("dialogId", Worker.ID);
            Answer.Add("page", bsRoot + m_Service.GetProfileValue("WebMainPage").TrimStart('/'));
            SendJson(Context, Answer.AsJson());
        }

        private void SendLoginRefused(HttpListenerContext Context, String bsMessage)
        {
            JsonStructure Answer = JsonAnswer(false);
            Answer.Add("message", bsMessage);
            SendJson(Context, Answer.AsJson());
        }

        private void HandleAppMessage(HttpListenerContext Context, String bsSessionId, String bsDialogId)
        {
            JsonStructure msg = new JsonParser().Parse(ReadBody(Context.Request));
            if (msg == null)
            {
                Send(Context, 400, null, null);
                return;
            }
            msg.Add("target", "app:" + bsDialogId);
            bool bPosted;
            lock (m_StackLock)
            {
                CSessionThread Worker = FindDialog(bsSessionId, bsDialogId);
                // a dialog whose session ended (aborted, still running down) takes the page's last messages as done
                bPosted = (Worker != null) && Worker.Running && (Worker.Aborted || VbsMessageStack.PostMessage(ref msg));
                // The start page closes (the browser ends; the closing messages of other pages, above all of
                // nested modal dialogs, often get lost then): the session ends with all its dialogs, as at
                // SessionTimeout.
                if (bPosted && (msg.GetString("msg") == "webSiteClosing") && m_StartPages.Remove(bsDialogId))
                {
                    m_LastRequest.Remove(Worker.Session);
                    lock (m_Service) Worker.Session.Close();
                }
            }
            if (bPosted) SendJson(Context, JsonAnswer(true).AsJson());
            else         Send(Context, 404, null, null);
        }

        private void HandleWebMessages(HttpListenerContext Context, String bsSessionId, String bsDialogId)
        {
            StringBuilder sb = new StringBuilder("[");
            lock (m_StackLock)
            {
                CSessionThread Worker = FindDialog(bsSessionId, bsDialogId);
                if ((Worker == null) || !Worker.Running)
                {
                    Send(Context, 404, null, null);
                    return;
                }
                JsonStructure msg;
                while ((msg = VbsMessageStack.GetWebMessage(bsDialogId)) != null)
                {
                    // Modal dialogs run in the worker's thread; the page learns their id only from modalBegin.
                    switch (msg.GetString("msg"))
                    {
                        case "modalBegin" : m_Dialogs[msg.GetString("dialogId")] = Worker;  break;
                        case "modalEnd"   : m_Dialogs.Remove(msg.GetString("dialogId"));     break;
                    }
                    if (sb.Length > 1) sb.Append(',');
                    sb.Append(msg.AsJson());
                }
            }
            sb.Append(']');
            SendJson(Context, sb.ToString());
        }

        /// <summary>
        /// A dialog that another one opened (RunMdiDocument); the page learns of it from newFormCreated.
        /// </summary>
        private void OnShowMdiDocument(CSessionThread newThread)
        {
            lock (m_StackLock) m_Dialogs[newThread.ID] = newThread;
        }

        /// <summary>
        /// An ended worker (BSH set, no longer running) leaves the list with the modal dialogs that stood with
        /// it: a page that was closed polls no more, so no 404 would remove them. A session past SessionTimeout
        /// closes as at the service's ShutDown: each of its dialogs, modal ones and popups included, leaves its
        /// loop and runs its form's OnExit. Runs once a second.
        /// </summary>
        private void DropEndedDialogs(Object o)
        {
            lock (m_StackLock)
            {
                foreach (String bsId in new List<String>(m_Dialogs.Keys))
                    if (!m_Dialogs[bsId].Running && (m_Dialogs[bsId].BSH != null)) { m_Dialogs.Remove(bsId); m_StartPages.Remove(bsId); }
                foreach (CSession Session in new List<CSession>(m_LastRequest.Keys))
                    if (Session.IsInactive || (DateTime.Now - m_LastRequest[Session] > SessionTimeout))
                    {
                        m_LastRequest.Remove(Session);
                        if (!Session.IsInactive) lock (m_Service) Session.Close();
                    }
            }
        }

        /// <summary>
        /// The worker of the dialog if it belongs to this session, else null; the session's pages still ask.
        /// Only under m_StackLock.
        /// </summary>
        private CSessionThread FindDialog(String bsSessionId, String bsDialogId)
        {
            CSessionThread Worker;
            if (!m_Dialogs.TryGetValue(bsDialogId, out Worker) || (Worker.Session.ID != bsSessionId)) return null;
            m_LastRequest[Worker.Session] = DateTime.Now;
            return Worker;
        }

        /// <summary>
        /// A message of the program (ErrorDisplay) raised in a worker's thread goes to the page of that
        /// worker (CSessionThread.MessagePageID) as "showMessage", which shows it in a message box as the
        /// desktop client does. A message that the posting itself raises (the page ended) stays in the log.
        /// </summary>
        public static void ShowOnPage(String bsMsg, String bsHeadLine)
        {
            CSessionThread Worker = CSessionThread.Current;
            String bsPage = (Worker == null) ? null : Worker.MessagePageID;
            if ((bsPage == null) || m_bShowing || m_HostLine.IsMatch(bsMsg)) return;
            JsonStructure msg = new JsonStructure();
            msg.Add("target", "web:" + bsPage);
            msg.Add("msg", "showMessage");
            msg.Add("title", bsHeadLine ?? "");
            msg.Add("text", bsMsg);
            m_bShowing = true;
            try
            {
                lock (m_StackLock) VbsMessageStack.PostMessage(ref msg);
            }
            finally
            {
                m_bShowing = false;
            }
        }

        private static JsonStructure JsonAnswer(bool bOk)
        {
            // The page checks a real boolean, not "1"/"0".
            JsonStructure Answer = new JsonStructure();
            Answer.Add("ok", bOk);
            return Answer;
        }
        #endregion

        #region Files

        /// <summary>
        /// One-time link of ImplementCVbsBsh.CreateOneTimeLink: the file tempPrefix + name in the temp folder is
        /// served once and then deleted.
        /// </summary>
        private void HandleDownload(HttpListenerContext Context, String bsName)
        {
            // Only names as CreateOneTimeLink builds them (guid and extension): no path out of the temp folder.
            if (String.IsNullOrEmpty(bsName) || !Regex.IsMatch(bsName, @"^[0-9A-Za-z\-]+(\.[0-9A-Za-z]+)?$"))
            {
                Send(Context, 404, null, null);
                return;
            }
            String bsFile = Path.Combine(m_Service.tempPath, m_Service.tempPrefix + bsName);
            byte[] Data;
            try
            {
                Data = File.ReadAllBytes(bsFile);
                File.Delete(bsFile);
            }
            catch (Exception)
            {
                Send(Context, 404, null, null);
                return;
            }
            Send(Context, 200, GetMimeType(bsName), Data);
        }

        private void HandleFile(HttpListenerContext Context, String[] Parts)
        {
            String bsFolder;
            if ((Parts.Length < 2) || !m_WebRootFolders.TryGetValue(Parts[0], out bsFolder))
            {
                Send(Context, 404, null, null);
                return;
            }
            for (int i = 1; i < Parts.Length; i++)
            {
                if ((Parts[i] == "") || (Parts[i] == ".") || (Parts[i] == "..") || (Parts[i].IndexOfAny(new char[] { '/', '\\', ':' }) >= 0))
                {
                    Send(Context, 404, null, null);
                    return;
                }
            }
            String bsFile = Path.Combine(bsFolder, String.Join(Path.DirectorySeparatorChar.ToString(), Parts, 1, Parts.Length - 1));
            if (!File.Exists(bsFile))
            {
                Send(Context, 404, null, null);
                return;
            }
            Send(Context, 200, GetMimeType(bsFile), File.ReadAllBytes(bsFile));
        }

        /// <summary>
        /// First the setting MimeTypes (".svg=image/svg+xml"), else the framework's list.
        /// </summary>
        private String GetMimeType(String bsFile)
        {
            String bsType;
            if (m_MimeTypes.TryGetValue(Path.GetExtension(bsFile), out bsType)) return bsType;
            return MimeMapping.GetMimeMapping(bsFile);
        }
        #endregion

        #region HTTP

        private static String ReadBody(HttpListenerRequest Request)
        {
            using (StreamReader Reader = new StreamReader(Request.InputStream, Encoding.UTF8))
                return Reader.ReadToEnd();
        }

        private static void SendJson(HttpListenerContext Context, String bsJson)
        {
            Context.Response.Headers["Cache-Control"] = "no-store";
            Send(Context, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(bsJson));
        }

        private static void Send(HttpListenerContext Context, int nStatus, String bsContentType, byte[] Data)
        {
            HttpListenerResponse Response = Context.Response;
            Response.StatusCode = nStatus;
            if (bsContentType != null) Response.ContentType = bsContentType;
            if (Data == null) Data = new byte[0];
            Response.ContentLength64 = Data.Length;
            Response.OutputStream.Write(Data, 0, Data.Length);
        }
        #endregion
    }
}
