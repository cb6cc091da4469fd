using System;
using System.Runtime.InteropServices;
using saXmlHtmlParser.Xml;

namespace dalririo.translated
{
    /// <summary>
    /// Dual COM interface of GAEBScan8xXml31 (GAEB DA XML 3.x service specification import); its
    /// GUID is the class GUID with the last digit 0.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF80000B7FF0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGAEBScan8xXml31
    {
        /// <summary>
        /// Reads the GAEB XML document oXML into the document oBel; false when it holds no
        /// service specification.
        /// </summary>
        bool ScanLV(TmpBelMain oBel, IsaXmlItem oXML);
    }
}
