/*
 * Input and result of an e-mail dialog: profile, document record, recipient address record, target
 * address and attachment, with m_Success reporting the outcome.
 */
using saRecordLib;

using craftsMgt.Database;

namespace craftsBase.Modules
{
    public class CVbsEMailDialogParameters
    {
        public bool m_Success { get; set; }
        public string m_Profile { get; set; } = "";
        public IsaRecord m_recDoc { get; set; }
        public IAdressen m_recDest { get; set; }
        public string m_SendTo { get; set; } = "";
        public string m_Attachment { get; set; } = "";
    }
}
