/*
 * Holds the state for one edit of a BelAufmasse record. Construction creates a fresh record object
 * in m_Data and clears the flags, and PutVorlauf attaches a header record. SetSuccess raises
 * m_Success, which otherwise stays false and is cleared again in Class_Terminate.
 */
namespace dalririo.translated.fm004000_code_classes
{
    using saRecordLib;
    using saXmlHtmlParser.Xml;
    using craftsBase.Modules;
    using craftsMgt.Database;

    public class FM004002 : CVbsClass
    {
        private fm004000_code __m_DalriRio;
        #region  Public Properties 
        public bool m_Success { get; set; }
        public IBelAufmasse m_Data { get; set; }
        public IBelege m_Vorlauf { get; set; }
        public int m_InputNr { get; set; }
        public bool m_ReadOnly { get; set; }
        /// <summary>
        /// m_ReadOnly and m_Modified start false, and this class never touches them again.
        /// </summary>
        public bool m_Modified { get; set; }
        #endregion Public Properties


        public FM004002(fm004000_code x_Module) : base(x_Module.BSH)
        {
            // ! Wichtig - sonst gibt es eine unendl. Schleife im Wrapper !
            this.__m_DalriRio = x_Module;
            Class_Initialize();
        }

        ~FM004002()
        {
            Class_Terminate();
            // ! Wichtig - sonst gibt es eine unendl. Schleife im Wrapper !
            this.__m_DalriRio = null;
        }

        private void Class_Initialize()
        {
            m_Data = Create_BelAufmasse();
            m_Vorlauf = null;
            m_Success = false;
            m_InputNr = 0;
            m_ReadOnly = false;
            m_Modified = false;
        }

        private void Class_Terminate()
        {
            m_Data = null;
            m_Success = false;
            m_InputNr = 0;
            m_Vorlauf = null;
        }

        #region PutVorlauf
        /// <summary>
        /// Null clears m_Vorlauf. Any other argument must be an IsaRecord, and m_Vorlauf gets a new
        /// CBelege around its innerRecord rather than the argument itself.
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
