/*
 * Answers the CVbsMain environment queries for the web client: client type, login, machine
 * identity and the folders the program uses. Most paths come from the session's CService and its
 * profile values. ComputerName is the session's client id, reached through the owning
 * ImplementCVbsBsh's ThreadData, and ProductId formats that id into a fixed dashed key. Relative
 * folders are resolved from the work folder or module path through SYSTEM.GetFullPathName.
 */
using System;
using System.IO;
using craftsMgt;
using craftsBase.Modules;
using craftsMTBase.BrireZa;

namespace craftsMTBase.CraftsBase
{
    internal class ImplementCVbsMain : CVbsMain
    {
        private CService m_Service;

        /// <summary>
        /// The base receives the owning ImplementCVbsBsh, which is what the BSH reference in
        /// ComputerName resolves to.
        /// </summary>
        internal ImplementCVbsMain(ImplementCVbsBsh param_Bsh, CService param_Service) : base(param_Bsh)
        {
            m_Service = param_Service;
        }

        #region CVbsMain - Member-Überschreibung
        public override string ClientType
        {
            get
            {
                return "Web";
            }
        }

        public override string LoginName
        {
            get
            {
                // Environment.UserName is the account the server process runs under, not the
                // browser user.
                return Environment.UserName;
            }
        }

        public override string ComputerName
        {
            get
            {
                return BSH.ThreadData.SessionData.clientId;
            }
        }

        /// <summary>
        /// Keeps only ASCII letters and digits, upper-cases them and left-pads to 20 with '0', then
        /// splits the result into four dash-separated groups of five. For example, "ab-12.c"
        /// becomes "AB12C", then "000000000000000AB12C", then "00000-00000-00000-AB12C". PadLeft
        /// never truncates, so ids longer than 20 characters keep only their first 20.
        /// </summary>
        public override string ProductId
        {
            get
            {
                string result = "";
                string myComputerName = ComputerName;

                for (int i = 0; i < myComputerName.Length; i++)
                {
                    var ch = myComputerName[i];

                    if (ch >= 'A' && ch <= 'Z'
                        || ch >= 'a' && ch <= 'z'
                        || ch >= '0' && ch <= '9'
                    ) {
                        result = result + ch.ToString();
                    }
                }

                result = result.ToUpperInvariant().PadLeft(20, '0');
                return result.Substring(0, 5) + "-"
                        + result.Substring(5, 5) + "-"
                        + result.Substring(10, 5) + "-"
                        + result.Substring(15, 5);
            }
        }

        public override string GetModulePath()
        {
            return craftsMgtTools.GetMainModulePath();
        }

        public override string GetExportPath()
        {
            // The work folder must end in a backslash for the concatenation to work; for
            // "C:\w\work\" the result is "C:\w\export\".
            return SYSTEM.GetFullPathName(GetWorkDir() + "..\\export\\");
        }

        public override string GetDefDataPath()
        {
            return SYSTEM.GetFullPathName(GetModulePath() + "defdata\\");
        }

        public override string GetIconPath()
        {
            return m_Service.GetProfileValue("IconPath");
        }

        public override string GetHtmlPath()
        {
            return m_Service.GetProfileValue("HtmlPath");
        }

        public override string GetFoxPath()
        {
            return m_Service.FoxFolder;
        }

        public override string GetWorkDir()
        {
            return m_Service.WorkFolder;
        }

        public override string GetOleDocDst()
        {
            // The stored value is used only if it is non-empty and names an existing directory;
            // otherwise the path falls back to OLEDOCS beside the work folder.
            string relDir = GetFs99BigString(5294, 5);

            if (!string.IsNullOrEmpty(relDir) && Directory.Exists(relDir))
            {
                return relDir;
            }

            return SYSTEM.GetFullPathName(GetWorkDir() + "..\\OLEDOCS");
        }

        public override void SetOleDocDst(string cPath)
        {
            ShowNotImplemetedMessage("SetOleDocDst");
        }

        #endregion CVbsMain - Member-Überschreibung

        public override void MsgYield()
        {
            // Sleep(0) only gives up the rest of the current time slice; no message loop is
            // pumped.
            System.Threading.Thread.Sleep(0);
        }

        /// <summary>
        /// Always false in the web client.
        /// </summary>
        public override bool IsLinkedAlias(string orgTableName, string linkTableName)
        {
            return false;
        }

        public override bool SetClipboardText(string bsText)
        {
            ShowNotImplemetedMessage("SetClipboardText");

            return true;
        }

        private void ShowNotImplemetedMessage(string bsName)
        {
            craftsBase.Client.ErrorDisplay.Show("Die Funktion ImplementCVbsMain." + bsName + " ist nicht implementiert.");
        }
    }
}
