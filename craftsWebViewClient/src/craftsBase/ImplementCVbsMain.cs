/*
 * Supplies the CVbsMain services for the WebView2 client: the client identity, the user and
 * machine names, and the folders that modules use for modules, exports, default data, icons, HTML,
 * Fox and OLE documents. Values that depend on the session are read through the host's thread data
 * on every call. The icon, HTML and Fox paths come from craftsWebViewSettings.
 */
using System;
using System.Windows.Forms;

using craftsBase.Client;
using craftsBase.Modules;

using craftsClientBase;

using saRecordLib;


namespace craftsWebViewClient.craftsBase
{
    internal class ImplementCVbsMain : CVbsMain
    {

        internal ImplementCVbsMain(ImplementCVbsBsh param_Bsh) : base(param_Bsh)
        {
        }


        // overrides //

        #region property accessor 
        public override string ClientType
        {
            get 
            {
                return "Win32_WebView2";
            }
        }

        public override string LoginName
        {
            get 
            { 
                return System.Environment.UserName;
            }
        }

        public override string ComputerName
        {
            get 
            { 
                // This is read from the session data on every access rather than stored here.
                return BSH.ThreadData.SessionData.clientId; 
            }
        }

        public override string ProductId
        {
            get 
            {
                return ImplementCVbsSessionData.WindowsProductId;
            }
        }
        #endregion

        #region get/set path names
        public override string GetModulePath()
        {
            return craftsMgt.craftsMgtTools.GetMainModulePath();
        }
        public override string GetExportPath()
        {
            // No separator is inserted, so the work directory must end with a backslash. The ".."
            // step places the export folder beside the work directory before
            // SYSTEM.GetFullPathName is applied.
            return SYSTEM.GetFullPathName(GetWorkDir() + "..\\export\\");
        }
        public override string GetDefDataPath()
        {
            return SYSTEM.GetFullPathName(GetModulePath() + "defdata\\");
        }
        public override string GetIconPath()
        {
            return craftsWebViewSettings.IconPath;
        }
        public override string GetHtmlPath()
        {
            return craftsWebViewSettings.HtmlPath;
        }
        public override string GetFoxPath()
        {
            return craftsWebViewSettings.FoxPath;
        }
        public override string GetWorkDir()
        {
            return BSH.ThreadData.SessionData.workDir;
        }
        public override string GetOleDocDst()
        {
            string bsPath = GetFs99BigString(5294, 5);

            // The stored path is used only if it is non-empty and the directory exists. Otherwise
            // the OLEDOCS folder beside the work directory is returned.
            if (false == string.IsNullOrEmpty(bsPath) && System.IO.Directory.Exists(bsPath))
            {
                return bsPath;
            }
            return SYSTEM.GetFullPathName(GetWorkDir() + "..\\OLEDOCS");
        }

        public override void SetOleDocDst(string cPath)
        {
            ShowNotImplemetedMessage("SetOleDocDst");
        }

        #endregion

        public override void MsgYield()
        {
            // Processes pending window messages so the UI stays responsive while a module runs a
            // long loop on the UI thread.
            Application.DoEvents();
        }

        public override bool IsLinkedAlias(string orgTableName, string linkTableName)
        {
            return false;
        }

        public override bool SetClipboardText(string bsText)
        {
            // Clipboard.SetText throws for a null or empty string, so true is returned only after
            // the text has been set.
            Clipboard.SetText(bsText);

            return true;
        }

        #region ShowNotImplemetedMessage

        private void ShowNotImplemetedMessage(string bsName)
        {
            global::craftsBase.Client.ErrorDisplay.Show("Die Funktion craftsWebViewCraftsMain." + bsName + " ist nicht implementiert.");
        }

        #endregion
    }
}
