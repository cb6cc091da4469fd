/*
 * Captures the current session data and database from craftsWebViewSession once, at construction.
 * If those are reassigned later, an existing instance keeps the old references.
 */
using craftsBase.Modules;
using saRecordLib;

namespace craftsWebViewClient.craftsBase
{
    internal class ImplementCVbsThreadData : CVbsThreadData
    {
        private CVbsSessionData m_SessionData;

        private IsaDb22Env m_Database;

        // public
        public override CVbsSessionData SessionData { 
            get { return m_SessionData; }
        }

        public override IsaDb22Env Database { 
            get { return m_Database; } 
        }

        // internal
        internal ImplementCVbsThreadData()
        {
            m_SessionData = craftsWebViewSession.SessionData;
            m_Database    = craftsWebViewSession.Database;

        }
    }
}
