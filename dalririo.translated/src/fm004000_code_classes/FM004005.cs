/*
 * Holds the state for one edit of a BelSummenSpeicher record. Construction creates the record
 * object, and PutVorlauf attaches a header record. SetSuccess raises m_Success, which otherwise
 * stays false and is cleared again in Class_Terminate.
 */
namespace dalririo.translated.fm004000_code_classes
{
    using saRecordLib;
    using saXmlHtmlParser.Xml;
    using craftsBase.Modules;
    using craftsMgt.Database;

    public class FM004005 : CVbsClass
    {
        private fm004000_code __m_DalriRio;
        #region  Public Properties 
        public bool m_Success { get; set; }
        public IBelSummenSpeicher m_Data { get; set; }
        public IBelege m_Vorlauf { get; set; }
        #endregion Public Properties
        
        public FM004005(fm004000_code x_Module) : base(x_Module.BSH)
        {
            // ! Wichtig - sonst gibt es eine unendl. Schleife im Wrapper !
            this.__m_DalriRio = x_Module;
            Class_Initialize();
        }

        ~FM004005()
        {
            Class_Terminate();
            // ! Wichtig - sonst gibt es eine unendl. Schleife im Wrapper !
            this.__m_DalriRio = null;
        }

        private void Class_Initialize()
        {
            // The record object is created with the argument true; Class_Terminate drops it again.
            m_Data = Create_BelSummenSpeicher(true);
            m_Vorlauf = null;
            m_Success = false;
        }

        private void Class_Terminate()
        {
            m_Data = null;
            m_Vorlauf = null;
            m_Success = false;
        }

        #region PutVorlauf
        /// <summary>
        /// Null clears m_Vorlauf; any other argument must be an IsaRecord, whose innerRecord is
        /// wrapped in a new CBelege.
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
