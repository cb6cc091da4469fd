/*
 * Holds the configuration of one named service instance and hands out its sessions and database
 * connections. Start must run first: it records the name, finds the config file, proves the
 * database opens, creates the session list and points the message log at a timestamped file in the
 * service folder. Settings come from the INI section named after the instance through
 * GetProfileValue. SqlConnectString and WorkFolder are read on each access, while SqlFolder and
 * FoxFolder are read once and cached. CreateSession adds to the list that ShutDown aborts and
 * drops, and a session takes itself out through RemoveSession when it closes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;
using System.Text;
using craftsBase.Client;
using craftsBase.Message;
using craftsMgt;
using saRecordLib;
using craftsBase.Modules;
using saXmlHtmlParser.Json;
using calriDex.Revised;
using craftsMgt.Database;
using zennoTro.Hybrid;

namespace craftsMTBase.BrireZa
{
    public class CService
    {
        // --- environment ---
        private String m_Name;
        /// <summary>
        /// Set by Start from the service base name; GetProfileValue reads from this file, so values
        /// read before Start use a null path.
        /// </summary>
        private String m_ConfigFileName;
        private List<CSession> m_Sessions;
        private String m_SqlFolder;
        private String m_FoxFolder;
        // kernel32 does not exist under Mono: same call, managed INI reader of craftsMgt
        private static int GetPrivateProfileString(String section, String key, String def, StringBuilder retVal, int size, String filePath)
        {
            // Copies the value into retVal, replacing what was there, and returns its length; size
            // is passed on to the reader unchanged.
            String bsValue = craftsMgt.saConfigManagerLib.saConfigManagerLibFactory.CreateInstance().ProfileStringRead(filePath, section, key, def, size);
            retVal.Clear().Append(bsValue);
            return bsValue.Length;
        }

        public static String ServiceBaseName
        {
            get { return "telvovia-Web"; }
        }
        public String Name
        {
            get { return m_Name; }
        }
        public String SqlConnectString
        {
            get
            {
                // The setting is decrypted on each access and nothing is cached.
                return new craftsMgtPublicTools().DecryptString(GetProfileValue("SqlConnect") , null , null);
            }
        }
        public String SqlFolder
        {
            get
            {
                // Cached after the first non-empty result. A missing setting falls back to the sql
                // subfolder of the main module path, so later reads skip the file either way.
                if (String.IsNullOrEmpty(m_SqlFolder)) {
                    m_SqlFolder = GetProfileValue("SqlFolder");
                    if (String.IsNullOrEmpty(m_SqlFolder)) m_SqlFolder = craftsMgtTools.GetMainModulePath() + @"sql\";
                }
                return m_SqlFolder;
            }
        }
        public String FoxFolder
        {
            get
            {
                if (String.IsNullOrEmpty(m_FoxFolder)) {
                    m_FoxFolder = GetProfileValue("FoxFolder");
                    if (String.IsNullOrEmpty(m_FoxFolder)) m_FoxFolder = craftsMgtTools.GetMainModulePath() + @"fox\";
                }
                return m_FoxFolder;
            }
        }
        public  String WorkFolder
        {
            get
            {
                // Read on each access with no built-in default, so an empty setting gives the
                // empty string.
                return GetProfileValue("WorkFolder");
            }
        }
        public String tempPath
        {
            get { return Path.GetTempPath(); }
        }
        public String tempPrefix
        {
            // With Name "default" this gives "telvovia-default_".
            get { return "telvovia-" + Name + "_"; }
        }

        /// <summary>
        /// Returns false when the database cannot be opened. The session list then stays null, so
        /// CreateSession keeps returning null. The connection opened here only proves access and is
        /// closed at once.
        /// </summary>
        public bool Start(String bsName="default", String bsConfigFileName=null)
        {
            m_Name = bsName;
            m_ConfigFileName = craftsMgtServiceConfig.GetConfigFileName(ServiceBaseName);
            ErrorDisplay.ShowInfo("Starte Service " + Name);
            ErrorDisplay.ShowInfo(m_ConfigFileName);
            IsaDb22Env db = OpenDatabase();
            if (db == null)
            {
                return false;
            }
            else
            {
                db.Close();
            }
            // A non-null list marks the service as started; CreateSession and RemoveSession do
            // nothing without it.
            m_Sessions = new List<CSession>();
            ErrorDisplay.ShowInfo("Der Service " + Name + " wurde gestartet.");
            DateTime DT = DateTime.Now;
            // Log names follow yyyy-MM-dd_HH-mm-ss_message.log from the local start time,
            // zero-padded so they sort by time; each start gets a new file.
            String DayFolder = DT.Year.ToString() + "-" + DT.Month.ToString().PadLeft(2,'0') + "-" + DT.Day.ToString().PadLeft(2, '0');
            String TimeFolder = DT.Hour.ToString().PadLeft(2,'0') + "-" + DT.Minute.ToString().PadLeft(2,'0') + "-" + DT.Second.ToString().PadLeft(2, '0');
            String LogFileName = DayFolder + "_" + TimeFolder + "_message.log";
            String LogFilePath = Path.Combine( craftsMgtServiceConfig.GetServiceFolder(ServiceBaseName , Name) , LogFileName);
            if (!String.IsNullOrEmpty(LogFilePath))
            {
                MessageLog.LogFileName = LogFilePath;
                // Logging stays on unless MessageLogSuspend converts to true.
                MessageLog.Enabled = !craftsMgtTools.StringToBool(GetProfileValue("MessageLogSuspend"));
                ErrorDisplay.ShowInfo("MessageLog: " + LogFilePath);
                if (!MessageLog.Enabled) {
                    ErrorDisplay.ShowInfo("MessageLog: disabled");
                }
            }
            return true;
        }
        public void ShutDown()
        {
            ErrorDisplay.ShowInfo("ShutDown Begin " + Name);
            if (m_Sessions != null) 
            {
                ErrorDisplay.ShowInfo("Sessions to abort:");
                foreach (CSession Session in m_Sessions)
                {
                    ErrorDisplay.ShowInfo("Session " + Session.ID);
                }
                // Abort only flags each session's workers and does not call RemoveSession, so the
                // list is not changed while it is iterated. Listing every ID first records which
                // sessions were open before any abort.
                foreach (CSession Session in m_Sessions) Session.Abort();
                // After this, CreateSession returns null until Start runs again.
                m_Sessions = null;
            }
            ErrorDisplay.ShowInfo("ShutDown End " + Name);
        }
        /// <summary>
        /// Returns null when the service is not started or has been shut down.
        /// </summary>
        public CSession CreateSession()
        {
            CSession Session = null;
            if (m_Sessions != null)
            {
                Session = new CSession(this);
                m_Sessions.Add(Session);
            }
            return Session;
        }
        public void RemoveSession(CSession Session)
        {
            if ((m_Sessions != null) && ( m_Sessions.Contains(Session) ))
            {
                m_Sessions.Remove(Session);
                ErrorDisplay.ShowInfo("Session " + Session.ID + " wurde vom Service entfernt.");
            }
        }
        public IsaDb22Env OpenDatabase()
        {
            // The static structure folder is set before each new database object is built, so
            // every connection uses the current SqlFolder.
            ClassicDatabase.sqlStructFolder = SqlFolder;
            ClassicDatabase db = new ClassicDatabase();
            // Each call yields a separate connection that the caller owns and must Close; the
            // service start, each session login and each worker open their own.
            db.OnCreateEnv += Database_OnCreateEnv;
            db.OnAfterClose += Database_OnAfterClose;
            db.enableMessages = false;
            // On failure the error is shown and null returned, so callers test for null.
            if (!db.Open(SqlConnectString))
            {
                ErrorDisplay.Show("Die Datenbank konnte nicht geöffnet werden.");
                return null;
            }
            else
            {
                return db;
            }
        }
        private IsaDb22Env Database_OnCreateEnv()
        {
            return new HybridDbEnv();
        }
        private void Database_OnAfterClose()
        {

        }
        /// <summary>
        /// Reads bsValueName from the section named after this instance. An empty result gives a
        /// built-in default for five keys and the empty string for any other key.
        /// </summary>
        public String GetProfileValue(String bsValueName) 
        {
            StringBuilder sb = new StringBuilder(1024);
            int n = GetPrivateProfileString(Name, bsValueName, "", sb, 1024, m_ConfigFileName);
            if (sb.Length==0) 
            {
                switch(bsValueName)
                {
                    // Description of default values:
                    case "WebLoginPage" : return "/html/webApp/login.html";
                    case "WebMainPage"  : return "/html/webApp/craftsPage.html";
                    // Form number and title separated by ';', split apart by
                    // CSession.CreateThread: this default gives form 85 with title Startseite.
                    case "StartForm"    : return "85;Startseite";
                    case "IconPath"     : return "../icons/";
                    case "HtmlPath"     : return "../";
                }
            }


            return sb.ToString();
        }
    }
}
