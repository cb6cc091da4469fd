/*
 * Holds the client session as static state: the chosen configuration's session data, the open
 * database and the BSH object that main windows use to open forms. Start selects a configuration,
 * rereads settings for it, builds session data, opens the database and runs the startup step,
 * returning false at the first failure. Close releases the database after the message loop ends or
 * when startup fails.
 */
using craftsBase.Modules;
using craftsClientBase;
using craftsMgt;
using saRecordLib;
using zennoTro.Hybrid;
using System.Windows.Forms;

namespace craftsWebViewClient
{
    static class craftsWebViewSession
    {
        private static craftsWebViewClient.craftsBase.ImplementCVbsSessionData m_SessionData;
        private static craftsMgt.Database.ClassicDatabase m_Database;
        private static craftsWebViewClient.craftsBase.ImplementCVbsBsh m_BSH;

        public static craftsWebViewClient.craftsBase.ImplementCVbsSessionData SessionData { get { return m_SessionData; } }
        public static IsaDb22Env Database { get { return m_Database; } }
        public static craftsWebViewClient.craftsBase.ImplementCVbsBsh BSH { get { return m_BSH; } }

        public static bool Start()
        {
            var m_cfg = (new craftsMgt.craftsMgtConfigSelect()).selectInteractive();
            if (m_cfg == null)
            {
                MessageBox.Show("Es wurde keine Konfiguration ausgewählt.");
                return false;
            }
            // Rereading settings under the configuration's own section lets its values override
            // those read at program start.
            Program.ReadSettings(m_cfg.name); // debug client values of the instance (velvaFen) take precedence
            craftsWebViewClient.craftsBase.ImplementCVbsSessionData.WindowsProductId = m_cfg.WindowsProductId;
            m_SessionData = new craftsWebViewClient.craftsBase.ImplementCVbsSessionData(m_cfg.sqlConnectString, m_cfg.userName, m_cfg.name, m_cfg.workDir);

            // Prepare database
            m_Database = new craftsMgt.Database.ClassicDatabase();
            // The database gets its environment through this callback, which returns a hybrid
            // environment.
            m_Database.OnCreateEnv += m_Database_OnCreateEnv;
            m_Database.enableMessages = true;
            if (!m_Database.Open(m_cfg))
            {
                // The field is cleared on failure so a later Close skips it.
                m_Database = null;
                MessageBox.Show("Die Datenbank konnte nicht geöffnet werden.");
                return false;
            }

            // BSH und telvoViaStartup
            m_BSH = new craftsWebViewClient.craftsBase.ImplementCVbsBsh();
            var m_Core = new calriDex.Revised.telvoViaStartup(m_BSH);
            // A refused startup closes the database opened above before reporting failure.
            if (!m_Core.OnStartMandant(true))
            {
                Close();
                return false;
            }
            return true;
        }

        public static void Close()
        {
            // Acts only when a database is open; it drops the BSH reference and closes the
            // database but leaves the session data in place.
            if (m_Database != null)
            {
                m_BSH = null;
                m_Database.Close();
            }
        }

        static IsaDb22Env m_Database_OnCreateEnv()
        {
            return new HybridDbEnv();
        }

    }
}
