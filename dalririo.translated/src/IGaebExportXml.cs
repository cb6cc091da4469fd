/*
 * Declares the COM dual interface of a GAEB XML exporter. Nearly all of its state is exposed as
 * settable properties: version and program strings, the source document and form, XML nodes,
 * counters, flags, and tax-code records. Exports run through DoExport, or through
 * DoExportToTempFile, which returns a string.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase.Interfaces;
using craftsMgt.Database;
using saXmlHtmlParser.Xml;

namespace dalririo.translated
{
    /// <summary>Verschieden</summary>
    [ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF80000A89D0")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IGaebExportXml
    {
        string m_GaebVersion { get; set; }
        string m_GaebVersDate { get; set; }
        string m_CraftsVers { get; set; }
        string m_ProgName { get; set; }
        string m_ProgVers { get; set; }
        TmpBelMain m_Beleg { get; set; }
        ICraftsForm m_Form { get; set; }
        string m_DP { get; set; }
        string m_OrgDP { get; set; }
        bool m_fAll { get; set; }
        /// <summary>
        /// These nodes use System.Xml types, unlike the IsaXmlItem used elsewhere in these
        /// interfaces, and the two XML libraries are not interchangeable.
        /// </summary>
        System.Xml.XmlElement m_GaebDocument { get; set; }
        System.Xml.XmlElement m_xmlRoot { get; set; }
        System.Xml.XmlElement m_BoQInfo { get; set; }
        int m_ItemPlane { get; set; }
        int m_nLfdNrFirst { get; set; }
        int m_nLfdNrLast { get; set; }
        int m_Percent { get; set; }
        int m_AnzahlEPAnteile { get; set; }
        bool m_WithPrices { get; set; }
        bool m_enableExtensions { get; set; }
        bool m_Flat { get; set; }
        double m_TotalNetAfterBoQ { get; set; }
        System.Xml.XmlElement m_FlatItemlist { get; set; }
        string m_bsAttachmentList { get; set; }
        IMwstKennzeichen recMwstKennzeichen { get; set; }
        IBelegMwstKennzeichen recBelegMwstKennzeichen { get; set; }

        /// <summary>
        /// These two members repeat IGSave8x's signatures exactly, so a single class could
        /// implement both interfaces.
        /// </summary>
        int GAEB_OzTokenLen(int nDeeptParam, object B);
        string GAEB_OzToken(object oBeleg, string szSrc, int nDeeptParam);
        void SetAttachmentList(string bsAttachmentList);
        /// <summary>
        /// Both export methods take the same five arguments. nDP is an int here, while m_DP and
        /// m_OrgDP are strings.
        /// </summary>
        bool DoExport(object oBeleg, object oForm, int nDP, bool fAll, bool enableExtensions);
        string DoExportToTempFile(object oBeleg, object oForm, int nDP, bool fAll, bool enableExtensions);
    }
}
