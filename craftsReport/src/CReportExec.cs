/*
 * A COM-visible entry point for running reports: a configuration is loaded by name with
 * credentials, a database environment is attached from outside or opened from that configuration,
 * and then execute or executeReport runs a report module through a CReportHost built from both.
 * execute first finds the report and resource files under an install path derived from the
 * configuration, then loads the module. Every failure returns false, and most show a Confirm2
 * dialog only while messages are enabled. openConfig or the Config setter must run before
 * openDatabase or execute, and closeDatabase clears both the database and the configuration.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace craftsReport
{
    [ComVisible(true)]
    [Guid("639c9d0a-fc09-4904-a185-7eea511f1034")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CReportExec : IReportExec
    {
        craftsMgt.craftsMgtConfigData m_config;
        saRecordLib.IsaDb22Env m_database;
        /// <summary>
        /// Messages are on by default; each dialog except the .rpt refusal checks this flag first.
        /// </summary>
        bool m_bEnableMessages = true;
        /// <summary>
        /// Both format flags default to false and are only passed to FindReportFile in execute.
        /// </summary>
        bool m_bEnableXbs;
        bool m_bEnableCrystalReports;

        public bool openConfig(string bsConfigName, string bsUserName, string bsPassword)
        {
            m_config = new craftsMgt.craftsMgtConfigData();
            m_config.Init(bsConfigName);
            m_config.userName = bsUserName;
            m_config.password = bsPassword;
            // The configuration is kept even when this returns false, so later calls still use it.
            return !m_config.isNew;
        }

        public bool attachDatabase(object DbEnv)
        {
            // A null environment detaches the current database and counts as success, so later
            // hosts get a null database.
            if (DbEnv == null)
            {
                m_database = null;
                return true;
            }
            try
            {
                // A failed cast throws before the assignment, so the previously attached database
                // stays in place.
                m_database = (saRecordLib.IsaDb22Env)DbEnv;
                return true;
            }
            catch (Exception ex)
            {
                if (m_bEnableMessages)
                    craftsMgt.craftsMgtTools.Confirm2("", ex.Message, "attachDatabase");
                return false;
            }
        }

        public bool openDatabase()
        {
            var variDatabase = new craftsMgt.Database.ClassicDatabase();
            variDatabase.enableMessages = m_bEnableMessages;
            // Registers a factory that returns a new HybridDbEnv for the OnCreateEnv event.
            variDatabase.OnCreateEnv += () => new zennoTro.Hybrid.HybridDbEnv();
            // If Open fails, m_database keeps whatever was attached before.
            if (variDatabase.Open(m_config))
            {
                m_database = variDatabase;
                return true;
            }
            return false;
        }

        public void closeDatabase()
        {
            m_database?.Close();
            m_database = null;
            // The configuration is cleared as well, so it must be set again before the next
            // openDatabase or execute.
            m_config = null;
        }

        public bool execute(string bsReportName, string bsPreCode, string bsOutputFileName)
        {
            // m_config is read here, so calling this with no configuration set passes null to
            // CalcPathFromConfig.
            var variInstallDir = CReportLoader.CalcPathFromConfig(m_config);
            var variReportPath = CReportLoader.FindReportFile(bsReportName, variInstallDir,
                                m_bEnableCrystalReports, m_bEnableXbs);
            // The resource path is looked up on its own and passed to the host unchanged, even
            // when the report file is missing.
            var variResourcePath = CReportLoader.FindResourceFile(bsReportName, variInstallDir);

            if (string.IsNullOrEmpty(variReportPath))
            {
                if (m_bEnableMessages)
                    craftsMgt.craftsMgtTools.Confirm2("", "Das Reportmodul " + bsReportName + " wurde nicht gefunden.", "execute");
                return false;
            }

            var variExt = Path.GetExtension(variReportPath).ToLowerInvariant();
            // .rpt files are refused here, and their dialog is shown even when messages are
            // disabled.
            if (variExt == ".rpt")
            {
                craftsMgt.craftsMgtTools.Confirm2("", "Crystal-Reports " + variReportPath, "execute");
                return false;
            }

            var report = new CReportHost(m_config, m_database, null);
            var module = CReportLoader.LoadReportFromFile(bsReportName, variReportPath, m_bEnableMessages);
            if (module == null)
            {
                if (m_bEnableMessages)
                    craftsMgt.craftsMgtTools.Confirm2("", "Der Bericht " + bsReportName + " konnte nicht aus " + variReportPath + " geladen werden.", "execute");
                return false;
            }

            if (!report.Execute(module, bsPreCode, bsOutputFileName, variResourcePath))
            {
                if (m_bEnableMessages)
                    craftsMgt.craftsMgtTools.Confirm2("", report.ErrorMessage, "execute");
                return false;
            }
            return true;
        }

        public void enableMessages(bool bEnableMessages)
        {
            this.m_bEnableMessages = bEnableMessages;
        }

        public void enableXbsFormat(bool bEnableXbs)
        {
            this.m_bEnableXbs = bEnableXbs;
        }

        public void enableCrystalReports(bool bEnableCrystalReports)
        {
            this.m_bEnableCrystalReports = bEnableCrystalReports;
        }

        public craftsMgt.craftsMgtConfigData Config
        {
            get { return m_config; }
            set { m_config = value; }
        }

        /// <summary>
        /// Runs an already loaded module without any file lookup, reporting failure the same way as
        /// execute under the same "execute" caption.
        /// </summary>
        public bool executeReport(craftsReport.Interfaces.IReportModule report, string bsResourceFile,
            string bsPreCode, string bsOutputFileName)
        {
            var reportHost = new CReportHost(m_config, m_database, null);
            if (!reportHost.Execute(report, bsPreCode, bsOutputFileName, bsResourceFile))
            {
                if (m_bEnableMessages)
                    craftsMgt.craftsMgtTools.Confirm2("", reportHost.ErrorMessage, "execute");
                return false;
            }
            return true;
        }
    }
}
