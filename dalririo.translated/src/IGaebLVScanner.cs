using saXmlHtmlParser.Xml;

namespace dalririo.translated
{
    /// <summary>
    /// Not marked ComVisible and has no GUID, so it is meant for managed callers only.
    /// </summary>
    public interface IGaebLVScanner
    {
        /// <summary>
        /// Scans a GAEB formated LV and put the data to a Rapidex-BelMain  
        /// </summary>
        bool ScanLV(TmpBelMain oBel, saXmlHtmlParser.Xml.IsaXmlItem oXML);
    }
}
