/*
 * Carries a document's project number, document type and document number into fm004010_code, and
 * returns m_Success once the user confirms there.
 */
using System.Windows.Forms;
using craftsBase.Modules;
using saRecordLib;
using craftsBase.Interfaces;
using craftsMgt.Database;
using saXmlHtmlParser;

namespace dalririo.translated
{
public class FM004010_Parameters
{
    public bool m_Success { get; set; }

    public string m_PrjNr { get; set; } = "";

    public string m_BelArt { get; set; } = "";

    public string m_BelNr { get; set; } = "";
}

}
