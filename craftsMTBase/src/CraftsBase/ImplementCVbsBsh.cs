/*
 * Adapts the CVbsBsh host interface to one web session thread. Modal pages, file dialogs and popup
 * menus go to the owning CSessionThread, and links and files reach the browser as JSON messages
 * posted on VbsMessageStack. The constructor builds the thread-data and main companions for that
 * thread. Cleanup drops them, after which ThreadData and Main return null and RunMdiDocument stops
 * at its first check. Files are offered for download by copying them under a GUID name into the
 * session temp folder and posting a one-time link to that name. BreakState always reports false,
 * and BreakExit only shows BreakText when asked to wait.
 */
using System;
using System.IO;
using saPdfLib;
using saRecordLib;
using craftsMgt;
using craftsBase.Modules;
using craftsBase.Message;
using craftsBase.Client;
using craftsMTBase.BrireZa;
using saXmlHtmlParser.Json;
using dalririo.translated;

namespace craftsMTBase.CraftsBase
{
    public class ImplementCVbsBsh : CVbsBsh
    {
        /// <summary>
        /// Session thread this instance serves; RunModal, RunPopup and the "web:" target of every
        /// posted message use it.
        /// </summary>
        private CSessionThread m_Thread;
        private ImplementCVbsThreadData m_ThreadData;
        private ImplementCVbsMain m_Main;

        public override string BreakText 
        { 
            get; 
            set; 
        } = "";

        /// <summary>
        /// ImplementCVbsMain receives this instance so it can reach ThreadData (ComputerName reads
        /// BSH.ThreadData.SessionData), and the session's service for its folder and profile
        /// lookups.
        /// </summary>
        internal ImplementCVbsBsh(CSessionThread paramThread)
        {
            this.m_Thread = paramThread;
            m_ThreadData = new ImplementCVbsThreadData(paramThread);
            m_Main = new ImplementCVbsMain(this, paramThread.Session.Service);
        }

        /// <summary>
        /// Calls Main.Cleanup before dropping the reference; a second call would dereference the
        /// already cleared m_Main, so it must run only once.
        /// </summary>
        internal void Cleanup()
        {
            m_Main.Cleanup();
            m_Main = null;
            m_Waehrungen = null;
            m_Fs99 = null;
            m_StammTextHandler = null;
            m_BelegTextHandler = null;
            m_ThreadData = null;
        }

        #region Properties

        public override CVbsThreadData ThreadData
        {
            get { return m_ThreadData; }
        }

        public override CVbsMain Main
        {
            get { return m_Main; }
        }

        #endregion

        #region Modaler Page-Aufruf

        public override void RunModalPage(CVbsFormModule ParentForm, int FormNumber, object Parameters)
        {
            m_Thread.RunModal(FormNumber, Parameters);
        }

        #endregion

        #region Mdi Document Aufruf

        public delegate void __OnShowMdiDocument__(CSessionThread newThread);
        /// <summary>
        /// The static event reaches subscribers independent of any instance, while the instance
        /// event only reaches handlers attached to this object; RunMdiDocument raises both.
        /// </summary>
        public static event __OnShowMdiDocument__ static_OnShowMdiDocument;
        public event __OnShowMdiDocument__ OnShowMdiDocument;

        /// <summary>
        /// Null parameters are allowed, but any other type than CVbsDialogParameters is rejected
        /// with an info message. No thread is created unless at least one of the two events has a
        /// subscriber, so a created thread always has someone to receive it.
        /// </summary>
        public override void RunMdiDocument(int FormNumber, object rawParameters, string bsTitle)
        {
            if (m_ThreadData == null)
            {
                ErrorDisplay.Show("m_ThreadData == null");
                return;
            }

            if (rawParameters != null && !(rawParameters is CVbsDialogParameters))
            {
                ErrorDisplay.ShowInfo(rawParameters.GetType().ToString() + " ist kein gültiger Parametertyp");
                return;
            }

            if (static_OnShowMdiDocument == null && OnShowMdiDocument == null)
            {
                ErrorDisplay.Show("static_OnShowMdiDocument == null && OnShowMdiDocument == null");
                return;
            }

            CVbsDialogParameters parameters = (rawParameters == null ? null : (craftsBase.Modules.CVbsDialogParameters)rawParameters);
            // The new thread is created on the same session as this one, with the form number,
            // title and (possibly null) dialog parameters.
            CSessionThread newThread = m_ThreadData.Session.CreateThread(FormNumber, bsTitle, parameters);

            if (newThread == null)
            {
                ErrorDisplay.ShowInfo("CreateThread ist fehlgeschlagen.");
                return;
            }

            // erstmal newThread optional verteilen.
            if (OnShowMdiDocument !=  null)
            {
                // Instance handlers receive the thread first, then the static handlers; both get
                // the same thread object.
                OnShowMdiDocument(newThread);
            }

            // jetzt newThread verteilen.
            if (static_OnShowMdiDocument != null) 
            {
                static_OnShowMdiDocument(newThread);
            }
        }
        #endregion

        /// <summary>
        /// The option string is wrapped unchanged into popup parameters, and the integer RunPopup
        /// returns is passed back as the choice.
        /// </summary>
        public override int GetMenuChoice(CVbsFormModule ParentForm, string bsOptions)
        {
            var PopupMenu = new CVbsPopupMenuParameters(bsOptions);

            return m_Thread.RunPopup(PopupMenu);
        }

        #region "AskOpen/SaveFileName"

        /// <summary>
        /// The dialog is form 87, and its results are read back from the same parameter object
        /// after RunModalPage returns. Only the base name is passed in, so for example
        /// "C:\data\a.txt" becomes "a.txt". The result is "" when m_Success stays false.
        /// </summary>
        public override string AskOpenFileName(CVbsFormModule ParentForm, string cDefName, string cDefExt, bool disableModify)
        {
            var myParam = new fm000087_Parameters();

            myParam.m_Extension = cDefExt;
            myParam.m_FileName = Path.GetFileName(cDefName);
            myParam.m_DisableAddElements = disableModify;

            RunModalPage(ParentForm, 87, myParam);

            if (!myParam.m_Success)
            {
                return "";
            }

            return myParam.m_FileName;
        }

        /// <summary>
        /// Same form-87 flow as AskOpenFileName, but with m_SaveFileMode set and without the
        /// m_DisableAddElements flag.
        /// </summary>
        public override string AskSaveFileName(CVbsFormModule ParentForm, string cDefName, string cDefExt)
        {
            var myParam = new fm000087_Parameters();

            myParam.m_SaveFileMode = true;
            myParam.m_Extension = cDefExt;
            myParam.m_FileName = Path.GetFileName(cDefName);

            RunModalPage(ParentForm, 87, myParam);

            if (!myParam.m_Success)
            {
                return "";
            }

            return myParam.m_FileName;
        }

        public override string AskPathName(CVbsFormModule ParentForm)
        {
            ShowNotImplemetedMessage("AskPathName");

            return "";
        }
        #endregion

        #region "Open Documents"

        public override void OpenHyperLink(CVbsFormModule ParentForm, string bsLink, bool bInNewTab, bool bIsExtern)
        {
            OpenHyperLink2(ParentForm, bsLink, bInNewTab, bIsExtern, false, null);
        }

        /// <summary>
        /// A null or empty link posts nothing. The flags are sent as the strings "1" or "0". The
        /// download and fileName fields are added only when a file name is given, so bDownload has
        /// no effect without one; this is why the public OpenHyperLink passes null.
        /// </summary>
        private void OpenHyperLink2(CVbsFormModule ParentForm, string bsLink, bool bInNewTab, bool bIsExtern, bool bDownload, string bsFileName)
        {
            if (!string.IsNullOrEmpty(bsLink))
            {
                var jsonStruct = new JsonStructure();

                jsonStruct.Add("target", "web:" + m_Thread.ID);
                jsonStruct.Add("msg", "openHyperLink");
                jsonStruct.Add("href", bsLink);
                jsonStruct.Add("inNewTab", bInNewTab ? "1" : "0");
                jsonStruct.Add("isExtern", bIsExtern ? "1" : "0");

                if (!string.IsNullOrEmpty(bsFileName))
                {
                    jsonStruct.Add("download", bDownload ? "1" : "0");
                    jsonStruct.Add("fileName", bsFileName);
                }

                VbsMessageStack.PostMessage(ref jsonStruct);
            }
        }

        /// <summary>
        /// For "report.xlsx" the copy is named tempPrefix + "&lt;guid&gt;.xlsx" in tempPath, while
        /// the returned link carries only "&lt;guid&gt;.xlsx" without the prefix. The fresh GUID
        /// keeps each copy and link distinct.
        /// </summary>
        private string CreateOneTimeLink(string bsOrgFileName)
        {
            string tmpPath = this.ThreadData.SessionData.tempPath;
            string extFileName = System.Guid.NewGuid().ToString().ToLowerInvariant() + Path.GetExtension(bsOrgFileName);
            string localFileName = this.ThreadData.SessionData.tempPrefix + extFileName;
            string newFileName = Path.Combine(tmpPath, localFileName);

            // Any copy failure (missing source, missing temp folder) yields null, which both
            // callers treat as "no link" through their IsNullOrEmpty check.
            try
            {
                // kopiere eine und nur eine Datei, die über den Link verfügbar sein soll.
                File.Copy(bsOrgFileName, newFileName);

                // liefere den dazugehörigen Link
                return "iis/onetimeLink.aspx?download=" + extFileName;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public override void OpenExternalDocument(CVbsFormModule ParentForm, string bsFileName)
        {
            string link = CreateOneTimeLink(bsFileName);

            if (string.IsNullOrEmpty(link))
            {
                // The user is told with the original file name, and nothing is posted to the
                // browser.
                ParentForm.Confirm2("", "Es konnte kein Verweis erstellt werden.", bsFileName);
                return;
            }

            string newBaseName = Path.GetFileName(bsFileName);

            // Opens in a new tab with download "0"; the file name sent is the original base name,
            // not the GUID name behind the link.
            OpenHyperLink2(ParentForm, link, true, false, false, newBaseName);
        }

        public override void ShowFileInBrowser(CVbsFormModule ParentForm, string bsFileName)
        {
            string link = CreateOneTimeLink(bsFileName);

            if (string.IsNullOrEmpty(link))
            {
                ParentForm.Confirm2("", "Es konnte kein Verweis erstellt werden.", bsFileName);
                return;
            }

            string newBaseName = Path.GetFileName(bsFileName);

            // Differs from OpenExternalDocument only in sending download "1" with the original
            // base name.
            OpenHyperLink2(ParentForm, link, true, false, true, newBaseName);
        }

        public override void ShowFolderInBrowser(CVbsFormModule ParentForm, string bsFolderName)
        {
            ShowNotImplemetedMessage("ShowFolderInBrowser(" + bsFolderName + ")");
        }
        #endregion

        /// <summary>
        /// Empty: the web client shows no progress dialog, so nothing needs preparing.
        /// </summary>
        public override void BreakStart(CVbsFormModule ParentForm, bool bEnableBreak)
        {

        }

        public override void BreakExit(bool bWait4Confirm)
        {
            if (bWait4Confirm)
            {
                // the page's message box, as ErrorDisplay shows the program's messages (CWebServer.ShowOnPage)
                ErrorDisplay.ShowInfo(BreakText);
            }
        }

        /// <summary>
        /// Stored but not read anywhere in this class.
        /// </summary>
        public override double BreakPercent
        { 
            get; 
            set;
        }

        public override bool BreakState
        {
            get { return false; }
        }

        #region "ViewPrtFile"

        /// <summary>
        /// Converts the print file into a PDF under a fresh GUID name in the session temp folder.
        /// The license expiration date from Main is set before converting. On success the one-time
        /// link opens in a new tab. On failure the link is cleared and the user sees both the
        /// source and target paths.
        /// </summary>
        public override void ViewPrtFile(CVbsFormModule ParentForm, string bsPrtFileName, bool bUnlink)
        {
            string tmpPath = this.ThreadData.SessionData.tempPath;
            string extFileName = System.Guid.NewGuid().ToString().ToLowerInvariant() + ".pdf";
            string localFileName = this.ThreadData.SessionData.tempPrefix + extFileName;
            string newFileName = Path.Combine(tmpPath, localFileName);
            string link = "iis/onetimeLink.aspx?download=" + extFileName;

            saPdfLibEnv pdfEnv = new saPdfLibEnv();

            pdfEnv.SetLicenseDate(Main.GetLicenceExpirationDate());
            if (!pdfEnv.CreateConverter().ConvertPrtFile(newFileName, bsPrtFileName, false))
            {
                link = null;
                ParentForm.Confirm2("", "ViewPrtFile konnte kein pdf erstellen.", bsPrtFileName + "\r\n" + newFileName);
            }

            if (bUnlink)
            {
                // Deletes the source print file whether or not the conversion succeeded.
                craftsMgtTools.DeleteFile(bsPrtFileName);
            }

            if (!string.IsNullOrEmpty(link))
            {
                // Goes through OpenHyperLink, so no download or fileName fields are sent for the
                // PDF.
                OpenHyperLink(ParentForm, link, true, false);
            }
        }
        #endregion

        public override void PrintPrtFile(CVbsFormModule ParentForm, string bsName, string cDeviceName)
        {
            ParentForm.Confirm("", "Die direkte Druckausgabe ist in der Webansicht nicht vorgesehen.");
        }

        #region "private Hilfsfunktionen"

        private void ShowNotImplemetedMessage(string bsName)
        {
            ErrorDisplay.Show("Die Funktion ImplementCVbsBsh." + bsName + " ist nicht implementiert.");
        }
        #endregion
    }
}
