/*
 * Keeps the client's paths and start options as static values; each getter fills in a default on
 * first read when the value is unset or empty. Defaults build on each other: the icon, HTML and
 * default page paths extend ApplicationPath, while the fox folder and the local mapping use
 * MainResourcePath. Setting a base value before the first read of a dependent one changes that
 * dependent value too, but later changes to the base leave an already filled value as it is.
 */
using System.Collections.Generic;

namespace craftsWebViewClient
{
    static class craftsWebViewSettings
    {
        private static Dictionary<string,string> m_LocalMappings;
        private static string m_ApplicationPath;
        private static string m_IconPath;
        private static string m_HtmlPath;
        private static string m_FoxPath;
        private static string m_DefaultFormUri;
        private static string m_MainResourcePath;
        private static string m_StartForms;

        public static Dictionary<string,string> LocalMappings
        {
            get
            {
                // The table is created on first read with one entry from the loopback host to the
                // resource folder; setting it replaces the whole table.
                if (m_LocalMappings ==null)
                {
                    m_LocalMappings = new Dictionary<string, string>();
                    m_LocalMappings.Add("127.0.0.1", MainResourcePath);
                }
                return m_LocalMappings;
            }
            set { m_LocalMappings = value; }

        }
        public static string ApplicationPath {
            get
            {
                // Because every getter tests for null or empty, setting an empty string brings the
                // default back on the next read.
                if (string.IsNullOrEmpty(m_ApplicationPath)) m_ApplicationPath = "https://127.0.0.1";
                return m_ApplicationPath;
            }
            set { m_ApplicationPath = value; }
        }
        public static string IconPath {
            get
            {
                if (string.IsNullOrEmpty(m_IconPath)) m_IconPath = ApplicationPath + "/html/icons/";
                return m_IconPath;
            }
            set { m_IconPath = value; }
        }
        public static string HtmlPath
        {
            get
            {
                if (string.IsNullOrEmpty(m_HtmlPath)) m_HtmlPath = ApplicationPath + "/html/";
                return m_HtmlPath;
            }
            set { m_HtmlPath = value; }
        }
        public static string FoxPath
        {
            get
            {
                if (string.IsNullOrEmpty(m_FoxPath)) m_FoxPath = MainResourcePath + "fox/";
                return m_FoxPath;
            }
            set { m_FoxPath = value; }
        }
        public static string DefaultFormUri { 
            get
            {
                if (string.IsNullOrEmpty(m_DefaultFormUri))  m_DefaultFormUri = ApplicationPath+ "/html/webApp/craftsPage4webView.html";
                return m_DefaultFormUri;
            }
            set { m_DefaultFormUri = value; }
        }
        public static string MainResourcePath { 
            get
            {
                if (string.IsNullOrEmpty(m_MainResourcePath))
                {
                    // Uses this assembly's folder and appends a backslash when it is missing, so
                    // C:\App becomes C:\App\ and FoxPath can add fox/ directly.
                    m_MainResourcePath = System.IO.Path.GetDirectoryName(typeof(craftsWebViewSettings).Assembly.Location); // under Mono, MainModule is mono itself
                    if (m_MainResourcePath.Substring(m_MainResourcePath.Length - 1) != @"\") m_MainResourcePath = m_MainResourcePath + @"\";
                }
                return m_MainResourcePath;
            }
            set { m_MainResourcePath = value; }
        }
        public static string StartForms { 
            get
            {
                // The list is semicolon-separated form numbers, split by MainForm.ShowStartPages.
                // The default is the single number 85.
                if (string.IsNullOrEmpty(m_StartForms)) m_StartForms = "85";
                return m_StartForms;
            }
            set { m_StartForms = value; }
        }
    }
}
