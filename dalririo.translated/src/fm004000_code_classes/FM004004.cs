/*
 * Holds the state for one edit of a BelRaum record. Construction creates the record object and
 * blank key-formatted room and component numbers, and PutVorlauf attaches a header record.
 * SetSuccess raises m_Success, which otherwise stays false.
 */
namespace dalririo.translated.fm004000_code_classes
{
    using saRecordLib;
    using saXmlHtmlParser.Xml;
    using craftsBase.Modules;
    using craftsMgt.Database;

    public class FM004004 : CVbsClass
    {
        private fm004000_code __m_DalriRio;
        #region  Public Properties 
        public bool m_Success { get; set; }
        public IBelRaum m_Data { get; set; }
        public IBelege m_Vorlauf { get; set; }
        /// <summary>
        /// m_RaumNr and m_Bauteil start as KeyStr of an empty value with width 6, and
        /// Class_Terminate leaves both unchanged.
        /// </summary>
        public string m_RaumNr { get; set; }
        public string m_Bauteil { get; set; }
        public bool m_ReadOnly { get; set; }
        public bool m_Modified { get; set; }
        #endregion Public Properties

        
        public FM004004(fm004000_code x_Module) : base(x_Module.BSH)
        {
            // ! Wichtig - sonst gibt es eine unendl. Schleife im Wrapper !
            this.__m_DalriRio = x_Module;
            Class_Initialize();
        }

        ~FM004004()
        {
            Class_Terminate();
            // ! Wichtig - sonst gibt es eine unendl. Schleife im Wrapper !
            this.__m_DalriRio = null;
        }

        private void Class_Initialize()
        {
            m_Data = Create_BelRaum();
            m_Vorlauf = null;
            m_Success = false;
            m_RaumNr = CVbsBase.KeyStr("", 6);
            m_Bauteil = CVbsBase.KeyStr("", 6);
            m_ReadOnly = false;
            m_Modified = false;
        }

        private void Class_Terminate()
        {
            m_Data = null;
            m_Vorlauf = null;
            m_Success = false;
        }

        #region PutVorlauf
        /// <summary>
        /// Null clears m_Vorlauf; any other argument must be an IsaRecord, and its innerRecord is
        /// wrapped in a new CBelege rather than stored as passed.
        /// </summary>
        public void PutVorlauf(object oVorlauf)
        {
            private_PutVorlauf(oVorlauf == null ? null : new CBelege(((IsaRecord)oVorlauf).innerRecord));
        }

        private void private_PutVorlauf(IBelege oVorlauf)
        {
            m_Vorlauf = oVorlauf;
        }
        #endregion

        #region SetSuccess
        public void SetSuccess()
        {
            m_Success = true;
        }
        #endregion
    }
}
