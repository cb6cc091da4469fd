/*
 * Holds the session settings passed to the constructor and exposes them read-only. The machine
 * name and the temp path are read from the environment on each access, and the temp prefix is a
 * fixed string.
 */
using System;
using craftsBase.Modules;
using saRecordLib;

namespace craftsWebViewClient.craftsBase
{
    internal class ImplementCVbsSessionData : CVbsSessionData
    {
        private string m_sqlConnectString;

        private string m_userName;
        private string m_configName;
        private string m_workDir;

        public override string sqlConnectString {
            get { return m_sqlConnectString; }
        }

        public override string userName {
            get { return m_userName; }
        }

        public override string clientId {
            get { return System.Environment.MachineName; } 
        }

        public override string configName {
            get { return m_configName; } 
        }
        public override string workDir {
            get { return m_workDir; }
        }

        public override string tempPath { 
            get { return System.IO.Path.GetTempPath();  }
        }
        public override string tempPrefix { 
            get { return "telvovia-local_";  }
        }

        internal ImplementCVbsSessionData(string p_sqlConnectString, string p_userName, string p_configName, string p_workDir)
        {
            m_sqlConnectString = p_sqlConnectString;
            m_userName         = p_userName;
            m_configName       = p_configName;
            m_workDir          = p_workDir;
        }

        /// <summary>
        /// Static, so one value is shared by every session instance. ImplementCVbsMain.ProductId
        /// reads it, and it stays null until it is assigned.
        /// </summary>
        public static string WindowsProductId { get; set; }

    }
}
