using System;
using System.Runtime.InteropServices;
using saXmlHtmlParser.Xml;

namespace dalririo.translated
{
    /// <summary>
    /// Dual COM interface of GAEBScan8x (GAEB 90 / GAEB 2000 service specification import); its
    /// GUID is the class GUID with the last digit 0, as with the other interfaces of this series.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF8000068F70")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IGAEBScan8x
    {
        /// <summary>
        /// Reads the GAEB structure oXML into the document oBel; false when a required GAEB
        /// element is missing.
        /// </summary>
        bool ScanLV(TmpBelMain oBel, IsaXmlItem oXML);
    }
}
