/*
 * Starts the desktop client. It reads settings, starts a session, runs the first main window until
 * it closes, then closes the session. ReadSettings copies optional overrides from a named INI
 * section into the shared settings. It runs once with the default section and again during session
 * start with the chosen configuration's name, so later non-empty values win.
 */
using craftsBase.Client;
using craftsClientBase;
using craftsMgt;
using craftsMgt.saConfigManagerLib;
using calriDex.Revised;
using System;
using System.Windows.Forms;
using System.Linq;
using System.Security.Principal;


namespace craftsWebViewClient
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ReadSettings();

            // If session start fails, no window is shown and the session has already cleaned up
            // after itself.
            if (craftsWebViewSession.Start())
            {
                var m_MainForm = new MainForm();
                Application.Run(m_MainForm);
                craftsWebViewSession.Close();
            }
            return;
        }

        /// <summary>
        /// Reads optional overrides from the WebViewClient section of the service INI file, and
        /// once a configuration is chosen from its section (what velvaFen saves). An
        /// empty value keeps the built-in default.
        /// </summary>
        internal static void ReadSettings(string bsProfile = "WebViewClient")
        {
            IsaConfigManager m_ConfigManager = saConfigManagerLibFactory.CreateInstance();
            var m_Process = System.Diagnostics.Process.GetCurrentProcess();

            // INI from Service-Process
            // -------------------------------------------------------------

            string bsIniFile = craftsMgtServiceConfig.GetConfigFileName("telvovia-Web");

            var aRead = m_ConfigManager.ProfileStringRead(bsIniFile, bsProfile, "WebViewFolder", "", 1024);
            if (!string.IsNullOrEmpty(aRead)) // wird ggf automatisch ermittelt
                craftsWebViewSettings.MainResourcePath = aRead;

            aRead = m_ConfigManager.ProfileStringRead(bsIniFile, bsProfile, "WebViewMainPage", "", 1024);
            // The main page value is relative and is appended to ApplicationPath.
            if (!string.IsNullOrEmpty(aRead))
                craftsWebViewSettings.DefaultFormUri = craftsWebViewSettings.ApplicationPath + aRead;

            aRead = m_ConfigManager.ProfileStringRead(bsIniFile, bsProfile, "MessageLog", "", 1024);
            if (!string.IsNullOrEmpty(aRead))
                MessageLog.LogFileName = aRead; // Local Message Log

            aRead = m_ConfigManager.ProfileStringRead(bsIniFile, bsProfile, "StartForms", "", 1024);
            if (!string.IsNullOrEmpty(aRead))
                craftsWebViewSettings.StartForms = aRead; // FormNumbers

            // Rows per page is the tallest screen's height divided by 24 px per row, for example
            // 1080 / 24 = 45. With no screen reported it falls back to 50.
            int nRowsPerPage = 0;
            foreach (Screen screen in Screen.AllScreens)
            {
                int n = screen.Bounds.Height / 24;
                if (n > nRowsPerPage) nRowsPerPage = n;
            }
            craftsGrid.RowsPerPage = nRowsPerPage == 0 ? 50 : nRowsPerPage;

        }

    }
}
