/*
 * Drives an HTML folder browser hosted in a web view control and keeps the browsing state on the
 * server side. The page sends notifications of the form "key:param". WebView_OnNotify dispatches
 * them to handlers, which change m_CurrentFolder, copy, create or upload files, and then call
 * UpdateAll to push flags, the folder name and a content listing back through page functions.
 * Navigation up is blocked at m_Root, so SetRoot must be called before the page asks for content.
 * Chunked uploads run as uploadBegin, uploadData, uploadEnd and are tracked per name in m_Uploads.
 * Events let the owner take over opening files or react to folder changes and finished uploads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using craftsBase.Modules;
using craftsBase.Interfaces;

using craftsMgt;

namespace calriDex.Revised
{
    public class FolderViewHelper : CDalriRio
    {
        private IVbsWebViewControl m_WebView;
        private string m_Root;
        private string m_CurrentFolder;

        /// <summary>
        /// Uploads in progress, keyed by upload name. The dictionary is created on the first
        /// uploadBegin, so the data and end handlers must allow for null.
        /// </summary>
        private Dictionary<string, FolderViewHelper_Upload> m_Uploads;

        /// <summary>
        /// The three Enable flags are read only in UpdateAll, so changing one takes effect at the
        /// next refresh.
        /// </summary>
        public bool EnableCopyFile { get; set; } = true;
        public bool EnableUploadFile { get; set; } = true;
        public bool EnableCreateFolder { get; set; } = true;
        public string CurrentFolder { get { return m_CurrentFolder; } }

        public delegate void __OnFolderViewHelperOpenFileHandler__(string bsFileName);
        public delegate void __OnFolderViewHelperChangeFolderHandler__();
        public delegate void __OnFolderViewHelperUploadFileHandler__(string bsFileName);

        /// <summary>
        /// When OnOpenFile has a subscriber it replaces the default of opening the file externally.
        /// OnChangeFolder fires after a folder change or creation, and OnUploadFile fires after a
        /// saved upload.
        /// </summary>
        public event __OnFolderViewHelperOpenFileHandler__ OnOpenFile;
        public event __OnFolderViewHelperChangeFolderHandler__ OnChangeFolder;
        public event __OnFolderViewHelperUploadFileHandler__ OnUploadFile;

        public FolderViewHelper(CVbsFormModule Form, IVbsWebViewControl WebView)
            : base(Form)
        {
            m_WebView = WebView;

            // The control id is passed in the query string, for example
            // "…OleDocBrowser2.html?controlId=7", so the page knows which control it belongs to.
            string bsPath = BSH.Main.GetHtmlPath() + "OleDocBrowser2.html";
            bsPath += "?controlId=" + m_WebView.ControlId;

            // The handler is attached before NavigateTo, so messages the page sends while loading
            // are already routed here.
            m_WebView.OnNotify += new __OnNotifyHandler__(WebView_OnNotify);

            m_WebView.NavigateTo(bsPath);
        }

        // Module base methods

        public override void DalriRioMain()
        {

        }
        public override void OnInit()
        {

        }

        public override void OnDestroy()
        {
            // Removing a newly built delegate works because delegates compare equal by target and
            // method.
            m_WebView.OnNotify -= new __OnNotifyHandler__(WebView_OnNotify);
            m_WebView = null;
        }

        // public methods

        public void SetRoot(string bsRootFolder)
        {
            // Resets browsing to the new root and redraws at once.
            m_Root = bsRootFolder;
            m_CurrentFolder = m_Root;

            UpdateAll();
        }

        // private methods

        private void WebView_OnNotify(string bsMsg)
        {
            // Only the text before the first colon is the key; the parameter is everything after
            // it. For example, "uploadData:a.pdf:QUJD" gives the key "uploadData" and the
            // parameter "a.pdf:QUJD".
            string[] aParts = bsMsg.Split(':');
            string bsKey = aParts[0];
            string bsParam;
            if (aParts.Length > 1)
            {
                bsParam = bsMsg.Substring(bsKey.Length + 1);
            }
            else
            {
                bsParam = "";
            }

            switch (bsKey)
            {
                case "updateAll":
                    UpdateAll();
                    break;
                case "exploreAll":
                    BSH.ShowFolderInBrowser(FormModule, m_CurrentFolder);
                    break;
                case "addFile":
                    Handle_AddFile();
                    break;
                case "uploadBegin":
                    Handle_UploadBegin(bsParam);
                    break;
                case "uploadData":
                    Handle_UploadData(bsParam);
                    break;
                case "uploadEnd":
                    Handle_UploadEnd(bsParam);
                    break;
                case "createFolder":
                    Handle_CreateFolder();
                    break;
                case "changeFolder":
                    Handle_ChangeFolder(bsParam);
                    break;
                case "openFile":
                    // IsEntryName limits the name to a single entry of the current folder before
                    // it is joined to the path.
                    if (!IsEntryName(bsParam))
                    {
                        break;
                    }
                    if (OnOpenFile != null)
                    {
                        OnOpenFile(bsParam);
                    }
                    else
                    {
                        BSH.OpenExternalDocument(FormModule, m_CurrentFolder + "\\" + bsParam);
                    }
                    break;
                case "showFile":
                    if (IsEntryName(bsParam))
                    {
                        BSH.ShowFileInBrowser(FormModule, m_CurrentFolder + "\\" + bsParam);
                    }
                    break;

                // Unknown keys are shown to the user along with their parameter rather than being
                // ignored.
                default:
                    Confirm("", "FolderViewHelper.WebView_OnNotify\r\n" + bsKey + "\r\n"+ bsParam);
                    break;
            }
        }

        private void WebView_Invoke(string bsFunctionName, string bsParams)
        {
            m_WebView.InvokeFunction(bsFunctionName, bsParams);
        }

        private void UpdateAll()
        {
            WebView_Invoke("enableCopyFile", (EnableCopyFile ? "1" : "0"));
            WebView_Invoke("enableUploadFile", (EnableUploadFile ? "1" : "0"));
            WebView_Invoke("enableCreateFolder", (EnableCreateFolder ? "1" : "0"));

            // Clients whose ClientType starts with "Win32" get shell actions and the full path.
            // Other clients see only the last path segment, for example "Proj" for "C:\Docs\Proj".
            if (SubStr(BSH.Main.ClientType, 1, 5) == "Win32")
            {
                WebView_Invoke("enableShellActions", "1");
                WebView_Invoke("updateFolderName", m_CurrentFolder);
            }
            else
            {
                string[] aPath = m_CurrentFolder.Split('\\');

                WebView_Invoke("enableShellActions", "0");
                WebView_Invoke("updateFolderName", aPath.Last());
            }

            // The content listing is sent last, after the flags and the folder name.
            WebView_Invoke("updateFolderContent", ListContent());
        }

        private void Handle_ChangeFolder(string bsFolder)
        {
            // ".." removes the last path segment but never goes above m_Root. For example, with
            // root "C:\Docs", "C:\Docs\A\B" becomes "C:\Docs\A", and at "C:\Docs" nothing happens.
            // The root check is an exact string comparison.
            if (bsFolder == "..")
            {
                int nPos = m_CurrentFolder.LastIndexOf('\\');
                if (m_CurrentFolder == m_Root || nPos < 0)
                {
                    return;
                }
                m_CurrentFolder = m_CurrentFolder.Substring(0, nPos);
            }
            else
            {
                // Names containing invalid file-name characters such as a backslash are rejected,
                // so each step goes down exactly one level.
                if (!IsEntryName(bsFolder))
                {
                    return;
                }
                m_CurrentFolder = m_CurrentFolder + "\\" + bsFolder;
            }

            UpdateAll();

            if (OnChangeFolder != null)
            {
                OnChangeFolder();
            }
        }

        private void Handle_CreateFolder()
        {
            // The name is trimmed on both sides, and an empty or cancelled input does nothing.
            string bsDirNewName = RTrim(LTrim(FormModule.TextInput("neuer Ordner", "", 30)));
            
            if (!string.IsNullOrEmpty(bsDirNewName))
            {
                string bsPath = m_CurrentFolder + "\\" + bsDirNewName;
                if (craftsMgtTools.CreateDirEx(bsPath, false))
                {
                    // After the folder is created successfully, browsing moves into the new folder
                    // and owners are told of the change.
                    m_CurrentFolder = bsPath;
                    UpdateAll();

                    if (OnChangeFolder != null)
                    {
                        OnChangeFolder();
                    }
                }
            }
        }

        private void Handle_AddFile()
        {
            // Offers PDF files only, and the selected file is copied under its own name.
            var bsFileName = BSH.AskOpenFileName(FormModule, "*.pdf", "pdf", true);
            if (!string.IsNullOrEmpty(bsFileName))
            {
                CopyFileToCurrentFolder(bsFileName);
            }
        }

        /// <summary>
        /// copy a file to the current folder, optionally change its name
        /// </summary>
        /// <param name="bsSrcFileName"></param>
        /// <param name="bsOrgFileName"></param>
        /// <returns></returns>
        private bool CopyFileToCurrentFolder(string bsSrcFileName, string bsOrgFileName = null)
        {
            if (string.IsNullOrEmpty(bsOrgFileName))
            {
                bsOrgFileName = System.IO.Path.GetFileName(bsSrcFileName);
            }

            // Path.GetFileName removes any directory part of the given name, so the copy always
            // lands directly in the current folder.
            string bsDestFileName = m_CurrentFolder + "\\" + System.IO.Path.GetFileName(bsOrgFileName);
            // An existing file is never overwritten. Because File.Copy is also called with
            // overwrite false, a file that appears after this check ends up in the catch branch.
            if (System.IO.File.Exists(bsDestFileName))
            {
                Confirm2("", "Eine Datei mit diesem Namen ist bereits im Zielordner vorhanden", bsDestFileName);
                return false;
            }

            try
            {
                System.IO.File.Copy(bsSrcFileName, bsDestFileName, false);
            }
            catch (Exception ex)
            {
                Confirm2("", "Die Datei konnte nicht kopiert werden", craftsMgtTools.GetMessageFromException(ex));
                return false;
            }

            UpdateAll();
            return true;
        }

        private string ListContent()
        {
            string bsDirFilter = m_CurrentFolder + "\\" + "*";

            string bsResult = "";
            // Each line is "type;date;name\n", where type 0 is a file, 1 is the ".." entry and 2
            // is a folder. Files come first, then "..", then folders. For example:
            // "0;…;a.pdf\n1;;..\n2;;Sub\n". The ".." line is left out at the root.
            string bsDirList = (m_CurrentFolder != m_Root) ? "1;;..\n" : "";

            craftsMgtFileFind d = new craftsMgtFileFind();
            bool fOk = d.FindFirst(bsDirFilter);
            while (fOk)
            {
                // Entries whose name starts with '.' are skipped, which also drops the "." and
                // ".." that the search returns.
                if (d.Name[0] != '.')
                {
                    if (!d.IsDir)
                    {
                        string bsDate = d.LastWriteDate;
                        // SubStr is 1-based here, so characters 7–10, 4–5 and 1–2 turn a
                        // dd.mm.yyyy text into yyyy-mm-dd.
                        bsDate = SubStr(bsDate, 7, 4) + "-" + SubStr(bsDate, 4, 2) + "-" + SubStr(bsDate, 1, 2);
                        bsResult += "0;" + bsDate + ";" + d.Name + "\n";
                    }
                    else
                    {
                        bsDirList += "2;;" + d.Name + "\n";
                    }
                }
                fOk = d.FindNext();
            }
            d.Close();

            return bsResult + bsDirList;
        }

        private void Handle_UploadBegin(string msgParam)
        {
            if (m_Uploads == null)
            {
                m_Uploads = new Dictionary<string, FolderViewHelper_Upload>();
            }

            // The parameter is "name:length", for example "a.pdf:1200". The begin message is
            // ignored when the name is empty, the name is already uploading, or the length is not
            // positive.
            string bsUploadName = GetUploadName(msgParam);
            if (!string.IsNullOrEmpty(bsUploadName))
            {
                if (!m_Uploads.ContainsKey(bsUploadName))
                {
                    int nLen = craftsMgtTools.StringToInt(GetUploadData(msgParam));
                    if (nLen > 0)
                    {
                        FolderViewHelper_Upload upload = new FolderViewHelper_Upload(bsUploadName, nLen, CurrentFolder);
                        m_Uploads.Add(bsUploadName, upload);
                    }
                }
            }
        }

        private void Handle_UploadData(string msgParam)
        {
            string bsUploadName = GetUploadName(msgParam);
            // Chunks for a name without a matching uploadBegin are dropped silently.
            if (!string.IsNullOrEmpty(bsUploadName) && m_Uploads != null && m_Uploads.ContainsKey(bsUploadName))
            {
                m_Uploads[bsUploadName].AddData(GetUploadData(msgParam));
            }
        }

        private void Handle_UploadEnd(string msgParam)
        {
            string bsUploadName = GetUploadName(msgParam);
            if (!string.IsNullOrEmpty(bsUploadName) && m_Uploads != null && m_Uploads.ContainsKey(bsUploadName))
            {
                bool fOk;

                // The entry is removed whether or not saving succeeds, so a failed upload must
                // start again with uploadBegin.
                fOk = m_Uploads[bsUploadName].Save(FormModule);
                m_Uploads.Remove(bsUploadName);

                if (fOk)
                {
                    UpdateAll();

                    if (OnUploadFile != null)
                    {
                        OnUploadFile(bsUploadName);
                    }
                }
            }
        }

        private static bool IsEntryName(string bsName)
        {
            // The name must be non-empty, must not be "." or "..", and must contain no invalid
            // file-name characters.
            return !string.IsNullOrEmpty(bsName)
                && bsName != "."
                && bsName != ".."
                && bsName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
        }

        private string GetUploadName(string msgParam)
        {
            // If there is no colon, or the colon is the first character, the whole parameter
            // counts as the name and GetUploadData returns "". For example, "a.pdf:QUJD" gives the
            // name "a.pdf" and the data "QUJD".
            int nB = msgParam.IndexOf(':');
            if (nB <= 0)
            {
                return msgParam;
            }

            return msgParam.Substring(0, nB);
        }

        private string GetUploadData(string msgParam)
        {
            int nB = msgParam.IndexOf(':');
            if (nB <= 0)
            {
                return "";
            }

            return msgParam.Substring(nB + 1);
        }
    }
}
