/*
 * Holds a mask object, a position and a success flag; all start empty or false, and nothing in
 * this class sets them afterwards.
 */
namespace dalririo.translated.fm004000_code_classes
{
    using saRecordLib;
    using saXmlHtmlParser.Xml;
    using craftsBase.Modules;
    using craftsMgt.Database;

    public class FM004006 : CVbsClass
    {
        private fm004000_code __m_DalriRio;
        #region  Public Properties 
        public bool m_Success { get; set; }
        public VorlaufdatenMaske m_Maske { get; set; }
        /// <summary>
        /// m_Maske and m_Position start null and are assigned only from outside; Class_Terminate
        /// resets m_Success alone.
        /// </summary>
        public IBelPos m_Position { get; set; }
        #endregion Public Properties

        
        public FM004006(fm004000_code x_Module) : base(x_Module.BSH)
        {
            // ! Wichtig - sonst gibt es eine unendl. Schleife im Wrapper !
            this.__m_DalriRio = x_Module;
            Class_Initialize();
        }

        ~FM004006()
        {
            Class_Terminate();
            // ! Wichtig - sonst gibt es eine unendl. Schleife im Wrapper !
            this.__m_DalriRio = null;
        }

        private void Class_Initialize()
        {
            m_Success = false;
            m_Maske = null;
            m_Position = null;
        }

        private void Class_Terminate()
        {
            m_Success = false;
        }
    }
}
