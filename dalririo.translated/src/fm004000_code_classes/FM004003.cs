/*
 * Holds the state for one edit of a BelBauabschnitte record. Construction creates the record
 * object and sets the defaults, and PutVorlauf attaches a header record. SetSuccess raises
 * m_Success, which otherwise stays false and is cleared in Class_Terminate along with m_InputNr.
 */
namespace dalririo.translated.fm004000_code_classes
{
    using saRecordLib;
    using saXmlHtmlParser.Xml;
    using craftsBase.Modules;
    using craftsMgt.Database;

    public class FM004003 : CVbsClass
    {
        private fm004000_code __m_DalriRio;
        #region  Public Properties 
        public bool m_Success { get; set; }
        public IBelBauabschnitte m_Data { get; set; }
        public IBelege m_Vorlauf { get; set; }
        /// <summary>
        /// Starts as CVbsBase.KeyStr of an empty value with width 20, the helper used for
        /// fixed-width key parts; Class_Terminate sets it to an empty string instead.
        /// </summary>
        public string m_InputNr { get; set; }
        public bool m_ReadOnly { get; set; }
        public bool m_Modified { get; set; }
        #endregion Public Properties
        
        public FM004003(fm004000_code x_Module) : base(x_Module.BSH)
        {
            // ! Wichtig - sonst gibt es eine unendl. Schleife im Wrapper !
            this.__m_DalriRio = x_Module;
            Class_Initialize();
        }

        ~FM004003()
        {
            Class_Terminate();
            // ! Wichtig - sonst gibt es eine unendl. Schleife im Wrapper !
            this.__m_DalriRio = null;
        }

        private void Class_Initialize()
        {
            m_Data = Create_BelBauabschnitte();
            m_Vorlauf = null;
            m_InputNr = CVbsBase.KeyStr("", 20);
            m_Success = false;
            m_ReadOnly = false;
            m_Modified = false;
        }

        private void Class_Terminate()
        {
            m_Data = null;
            m_Vorlauf = null;
            m_InputNr = "";
            m_Success = false;
        }

        #region PutVorlauf
        /// <summary>
        /// Null clears m_Vorlauf; any other argument must be an IsaRecord, and its innerRecord is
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
