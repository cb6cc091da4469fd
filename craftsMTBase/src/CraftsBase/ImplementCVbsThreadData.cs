/*
 * Gives the base CVbsThreadData access to one CSessionThread's session and database by reading
 * them from the thread on every call.
 */
using saRecordLib;
using craftsMTBase.BrireZa;
using craftsBase.Modules;

namespace craftsMTBase.CraftsBase
{
    internal class ImplementCVbsThreadData : CVbsThreadData
    {
        private CSessionThread m_Thread;

        public ImplementCVbsThreadData(CSessionThread paramThread)
        {
            m_Thread = paramThread;
        }

        public CSession Session
        {
            get
            {
                return m_Thread.Session;
            }
        }

        /// <summary>
        /// Returns the CSession itself as CVbsSessionData, so Session and SessionData are the same
        /// object.
        /// </summary>
        public override CVbsSessionData SessionData
        {
            get
            {
                return m_Thread.Session;
            }
        }

        public override IsaDb22Env Database
        {
            get
            {
                return m_Thread.Database;
            }
        }
    }
}
