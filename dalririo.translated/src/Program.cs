/*
 * Builds a GAEB DA XML document from a loaded document (TmpBelMain) and its tree of positions, and
 * saves it to a temporary file; DoExport then passes that file on for further processing.
 * DoExportToTempFile clears the shared fields and derives the written phase m_DP from the
 * requested number. It then writes GAEBInfo, PrjInfo and either an Award or an Invoice branch, and
 * each branch builds one BoQ by walking the position tree recursively into categories, items,
 * markup items and remarks. Fields such as m_Beleg, m_DP, m_Flat, m_ItemPlane and m_BoQInfo are
 * set early in a run and read by most writers, so the order of calls inside a run matters.
 * Elements with the telvovia: prefix are added only while m_enableExtensions is set.
 */
#pragma warning disable
namespace dalririo.translated
{

/// <summary>
/// Exposed to COM with no generated class interface, so callers reach it through IGaebExportXml.
/// That is why the public entry points take object parameters and cast them before calling the
/// typed private versions.
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF80000A89D1")]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class GaebExportXml : craftsBase.Modules.CDalriRio, IGaebExportXml
{
    // Konstruktor
    public GaebExportXml(craftsBase.Modules.CVbsFormModule param_Form) : base(param_Form)
    {
    }

    // Member Variablendefinition
    public string m_GaebVersion { get; set; }
    public string m_GaebVersDate { get; set; }
    public string m_CraftsVers { get; set; }
    public string m_ProgName { get; set; }
    public string m_ProgVers { get; set; }
    public TmpBelMain m_Beleg { get; set; }
    public craftsBase.Interfaces.ICraftsForm m_Form { get; set; }
    /// <summary>
    /// Phase code that is written to DP, into the namespace URI and into the temp-file extension.
    /// It can differ from the requested number: a request of 890 is written as 89 and a request of
    /// 892 as 89B.
    /// </summary>
    public string m_DP { get; set; }
    /// <summary>
    /// Requested phase number, kept unchanged. Later steps use it to tell a flat 890 or a plain 89
    /// request apart after m_DP has been rewritten.
    /// </summary>
    public string m_OrgDP { get; set; }
    /// <summary>
    /// When false, only positions with m_Marked set are exported (see IsPositionRelevant), and the
    /// net totals of titles and of the award BoQInfo are left out.
    /// </summary>
    public bool m_fAll { get; set; }
    public System.Xml.XmlElement m_GaebDocument { get; set; }
    public System.Xml.XmlElement m_xmlRoot { get; set; }
    /// <summary>
    /// BoQInfo element of the current BoQ. CreateBoQInfo sets it, and the totals writers later
    /// append their Totals block to it, so they must run after CreateBoQ.
    /// </summary>
    public System.Xml.XmlElement m_BoQInfo { get; set; }
    /// <summary>
    /// Zero-based depth of the item part within a position number. It is used as the token index
    /// for RNoPart, and the next depth supplies RNoIndex.
    /// </summary>
    public int m_ItemPlane { get; set; }
    /// <summary>
    /// Running numbers of the first and last position of the document. They are read only when a
    /// form is present, and PrivCalcPercent scales progress between them.
    /// </summary>
    public int m_nLfdNrFirst { get; set; }
    public int m_nLfdNrLast { get; set; }
    public int m_Percent { get; set; }
    /// <summary>
    /// Number of unit price components. It is written as NoUPComps and decides how many LblUPCompN
    /// labels appear. The 84 and 890 requests force it to 0.
    /// </summary>
    public int m_AnzahlEPAnteile { get; set; }
    /// <summary>
    /// False for phases 80, 81 and 83. Those phases get no UP, IT or Totals elements.
    /// </summary>
    public bool m_WithPrices { get; set; }
    public bool m_enableExtensions { get; set; }
    /// <summary>
    /// Set only for an 890 request. Items of every title level then go into one Itemlist numbered
    /// by running number, title discounts and title sums become separate lump-sum items, and free
    /// postings after the root are appended.
    /// </summary>
    public bool m_Flat { get; set; }
    /// <summary>
    /// Amount outside the BoQ that is added to the invoice totals. WriteInvoiceBoQInfoTotals sets
    /// it to 0 just before it is used.
    /// </summary>
    public double m_TotalNetAfterBoQ { get; set; }
    /// <summary>
    /// The single Itemlist under the top BoQBody in flat mode. Every flat writer appends to it,
    /// whatever parent element it was given.
    /// </summary>
    public System.Xml.XmlElement m_FlatItemlist { get; set; }
    /// <summary>
    /// List of attachments, separated by "|", as set by SetAttachmentList. CreateInvoiceHeader
    /// parses it for an 890 request, and CreateInvoice passes it to GetDisclaimerText.
    /// </summary>
    public string m_bsAttachmentList { get; set; }
    /// <summary>
    /// Cached lookup records shared by FindMwstKennzeichen and FindMwstKennzeichen2. They are
    /// created on first use and dropped by Cleanup, so each export starts with fresh records.
    /// </summary>
    public craftsMgt.Database.IMwstKennzeichen recMwstKennzeichen { get; set; }
    public craftsMgt.Database.IBelegMwstKennzeichen recBelegMwstKennzeichen { get; set; }

    /// <summary>
    /// Sets default values for all run settings. DoExportToTempFile overwrites m_DP, m_fAll, m_Flat
    /// and the other per-run fields, so these defaults only matter for members read outside an
    /// export.
    /// </summary>
    public override void DalriRioMain()
    {
        m_GaebVersion = "3.3";
        m_GaebVersDate = "2021-05";
        m_CraftsVers = "01.26.04.00";
        m_ProgName = "it.crafts";
        // ProgName text: the program name and the version string joined by one space.
        m_ProgVers = m_ProgName + " " + m_CraftsVers;
        m_Beleg = null;
        m_Form = null;
        m_GaebDocument = null;
        m_xmlRoot = null;
        m_BoQInfo = null;
        m_FlatItemlist = null;
        recMwstKennzeichen = null;
        recBelegMwstKennzeichen = null;
        m_DP = "860";
        m_fAll = true;
        m_ItemPlane = 1;
        m_WithPrices = false;
        m_Flat = false;
        m_AnzahlEPAnteile = 0;
        m_TotalNetAfterBoQ = 0;
        m_bsAttachmentList = "";
    }

    private GaebExportXml ThisObject()
    {
        return this;
    }
    /// <summary>
    /// COM-facing wrapper: the document arrives as object and is cast, and a null argument is
    /// passed on as null. The other public wrappers follow the same pattern.
    /// </summary>
    public int GAEB_OzTokenLen(int nDeeptParam, object B)
    {
        return private_GAEB_OzTokenLen(nDeeptParam, B is null ? null : (TmpBelMain)B);
    }
    /// <summary>
    /// Returns the width configured for the number part at depth nDeeptParam (0 being the first
    /// part), taken from the document's pattern m_GaebOz. Returns 0 when the pattern defines no
    /// such depth.
    /// </summary>
    private int private_GAEB_OzTokenLen(int nDeeptParam, TmpBelMain B)
    {
        int result = 0;
        int P = 0;
        int K = 0;
        string Mode = "";
        string ch1 = "";
        string Beleg = "";
        result = nDeeptParam;
        // The appended space makes sure the pattern ends in a character that both scan loops below
        // treat as a terminator.
        Beleg = craftsBase.Modules.CVbsBase.KeyStr(B.mVorlaufEx.m_GaebOz, 9) + " ";
        ch1 = craftsBase.Modules.CVbsBase.Left(Beleg, 1);
        // A pattern starting with "#" lists one digit per depth, so the width is the digit at
        // position depth + 2. For "#324", depth 0 gives 3, depth 1 gives 2 and depth 2 gives 4.
        if (ch1 == "#")
        {
            P = 2;
            ch1 = craftsBase.Modules.CVbsBase.SubStr(Beleg, P, 1);
            // Scanning stops at the first character ordered below "1", such as "0" or the padding
            // space. Any depth not reached by then returns 0.
            while (base.StringCompare(ch1, "1") >= 0 && base.StringCompare(ch1, "9") <= 9)
            {
                if (result == 0)
                {
                    return base.SYSTEM.CastLong(ch1);
                }
                result--;
                P++;
                ch1 = craftsBase.Modules.CVbsBase.SubStr(Beleg, P, 1);
            }
            return 0;
        }
        else
        {
            // Otherwise the pattern is read as runs of equal characters, and each run's length is
            // the width of one depth. "TTPPPI" gives 2 for depth 0, 3 for depth 1 and 1 for depth
            // 2; reaching the padding space ends the outer loop and returns 0.
            Mode = ch1;
            P = 1;
            while (base.StringCompare(Mode, " ") > 0)
            {
                K = 0;
                // Counts the current run. K ends as the run length, and ch1 holds the first
                // character of the next run, which becomes the new Mode.
                while (Mode == ch1)
                {
                    K++;
                    P++;
                    ch1 = craftsBase.Modules.CVbsBase.SubStr(Beleg, P, 1);
                }
                if (result == 0)
                {
                    return K;
                }
                result--;
                Mode = ch1;
            }
            return 0;
        }
    }
    public string GAEB_OzToken(object oBeleg, string szSrc, int nDeeptParam)
    {
        return private_GAEB_OzToken(oBeleg is null ? null : (TmpBelMain)oBeleg, szSrc, nDeeptParam);
    }
    /// <summary>
    /// Extracts the part at depth nDeeptParam from a position number and fits it to the width from
    /// GAEB_OzTokenLen. For "01.02.0010", depth 1 gives "02", which is padded on the left to " 02"
    /// for width 3. A part that is too long is cut to its first characters, and a width of 0
    /// returns "". Callers trim the result.
    /// </summary>
    private string private_GAEB_OzToken(TmpBelMain oBeleg, string szSrc, int nDeeptParam)
    {
        string result = "";
        int lLenDeept = 0;
        int i = 0;
        int lLen = 0;
        result = "";
        lLen = craftsBase.Modules.CVbsBase.Len(szSrc);
        i = 1;
        lLenDeept = nDeeptParam;
        // Skips one separated part per depth. Each pass stops on a separator and steps past it,
        // unless the end of the string has already been passed.
        while (lLenDeept > 0)
        {
            while (!GAEB_EofOZToken(szSrc, lLen, i))
            {
                i++;
            }
            if (i <= lLen)
            {
                i++;
            }
            lLenDeept--;
        }
        // Collects the characters of the wanted part up to the next separator or the end of the
        // string.
        while (!GAEB_EofOZToken(szSrc, lLen, i))
        {
            result = result + craftsBase.Modules.CVbsBase.SubStr(szSrc, i, 1);
            i++;
        }
        // The width is looked up for the same depth that was extracted, so padding and truncation
        // follow the document's pattern for that level.
        lLen = GAEB_OzTokenLen(nDeeptParam, oBeleg);
        if (lLen <= 0)
        {
            return "";
        }
        if (craftsBase.Modules.CVbsBase.Len(result) > lLen)
        {
            return craftsBase.Modules.CVbsBase.SubStr(result, 1, lLen);
        }
        while (craftsBase.Modules.CVbsBase.Len(result) < lLen)
        {
            result = " " + result;
        }
        return result;
    }
    /// <summary>
    /// True when nPos lies past the end of the string or on one of the part separators ".", "/" or
    /// ","; any other character continues the current part.
    /// </summary>
    private bool GAEB_EofOZToken(string szSrc, int nLen, int nPos)
    {
        bool result = false;
        if (nLen < nPos)
        {
            result = true;
            return result;
        }

        switch (craftsBase.Modules.CVbsBase.SubStr(szSrc, nPos, 1))
        {
            case ".":
                result = true;
                break;
            case "/":
                result = true;
                break;
            case ",":
                result = true;
                break;
            default:
                result = false;
                break;
        }
        return result;
    }

    public override void OnInit()
    {
    }

    public override void OnDestroy()
    {
        Cleanup();
    }
    /// <summary>
    /// Drops the document, the form, the XML element references and the cached VAT records. It runs
    /// at the start of every export, so the previous document's records are not reused, and again
    /// when the object is destroyed.
    /// </summary>
    private void Cleanup()
    {
        m_Beleg = null;
        m_Form = null;
        m_BoQInfo = null;
        m_xmlRoot = null;
        m_GaebDocument = null;
        m_FlatItemlist = null;
        recMwstKennzeichen = null;
        recBelegMwstKennzeichen = null;
    }

    /// <summary>
    /// Must be called before the export for the list to take effect. Cleanup does not clear this
    /// value, so it stays in force for later exports of the same object.
    /// </summary>
    public void SetAttachmentList(string bsAttachmentList)
    {
        m_bsAttachmentList = bsAttachmentList;
    }


    /// <summary>
    /// Entry point that builds the file and then hands it on. Returns false when the XML could not
    /// be built.
    /// </summary>
    public bool DoExport(object oBeleg, object oForm, int nDP, bool fAll, bool enableExtensions)
    {
        return private_DoExport(oBeleg is null ? null : (TmpBelMain)oBeleg, oForm is null ? null : (craftsBase.Interfaces.ICraftsForm)oForm, nDP, fAll, enableExtensions);
    }
    /// <summary>
    /// Builds the XML into a temporary file. Only when that file exists does it pass the file, the
    /// document's own file name and its header record to BSH.Main.Run_FM000231.
    /// </summary>
    private bool private_DoExport(TmpBelMain oBeleg, craftsBase.Interfaces.ICraftsForm oForm, int nDP, bool fAll, bool enableExtensions)
    {
        bool result = false;
        string bsTempFile = "";
        bsTempFile = DoExportToTempFile(oBeleg, oForm, nDP, fAll, enableExtensions);
        if (bsTempFile != "")
        {
            BSH.Main.Run_FM000231(base.FormModule, bsTempFile, m_Beleg.GetDocumentFileName(), oBeleg.mVorlauf);
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }
    public string DoExportToTempFile(object oBeleg, object oForm, int nDP, bool fAll, bool enableExtensions)
    {
        return private_DoExportToTempFile(oBeleg is null ? null : (TmpBelMain)oBeleg, oForm is null ? null : (craftsBase.Interfaces.ICraftsForm)oForm, nDP, fAll, enableExtensions);
    }
    /// <summary>
    /// Runs one complete export and returns the path of the saved file. It returns "" when the
    /// Award or Invoice branch reported failure; in that case nothing is saved, but the XML
    /// document is closed in either case.
    /// </summary>
    private string private_DoExportToTempFile(TmpBelMain oBeleg, craftsBase.Interfaces.ICraftsForm oForm, int nDP, bool fAll, bool enableExtensions)
    {
        bool fRes = false;
        string sURI = "";
        System.Xml.XmlElement xGAEBInfo;
        craftsMgt.Database.IBelPos RET;
        string result = "";
        // Must come first so that cached VAT records and element references from a previous export
        // are not reused for this document.
        Cleanup();
        fRes = false;
        m_Beleg = oBeleg;
        m_Form = oForm;
        m_DP = craftsBase.Modules.CVbsBase.CStr(nDP);
        m_OrgDP = m_DP;
        m_fAll = fAll;
        m_enableExtensions = enableExtensions;
        m_AnzahlEPAnteile = m_Beleg.mVorlaufEx.m_AnzEPAnt;
        m_Flat = false;
        // Called before any amount is read through CalcFieldX further down.
        m_Beleg.AllesNeuSummieren();
        // Maps the requested number to the phase that is written. 84 drops the unit price
        // components; 89 forces a full export; 890 becomes a flat 89 invoice without components;
        // 892 becomes 89B with extensions switched off. Any other value is written unchanged.
        switch (m_OrgDP)
        {
            case "84":
                m_AnzahlEPAnteile = 0;
                break;
            case "89":
                m_fAll = true;
                break;
            case "890":
                m_fAll = true;
                m_DP = "89";
                // gehört nicht in den Standard.
                m_AnzahlEPAnteile = 0;
                m_Flat = true;
                break;
            case "892":
                m_fAll = true;
                m_DP = "89B";
                // keine Erweiterungsinfos bei einer Abschlagsrechnung
                m_enableExtensions = false;
                break;
        }
        // The namespace URI is built from the written phase and the GAEB version, so phase 89B
        // with version 3.3 ends in "DA89B/3.3".
        sURI = "http://www.gaeb.de/GAEB_DA_XML/DA" + m_DP + "/" + m_GaebVersion;
        m_GaebDocument = base.XML_CreateDocument("GAEB");
        m_xmlRoot = base.XML_GetRootElement(m_GaebDocument);
        base.XML_CreateAttribute(m_xmlRoot, "xmlns", sURI);
        // Der Namespace für telvovia muss immer am Anfang stehen, daher hier schon evtl. setzen.
        if (m_enableExtensions)
        {
            // The prefix has to be declared on the root before any telvovia: element is created
            // anywhere in the tree.
            base.XML_CreateAttribute(m_xmlRoot, "xmlns:telvovia", "telvovia");
        }
        // <GAEBInfo> --- wird immer generiert ---
        xGAEBInfo = base.XML_CreateStructure(m_xmlRoot, "GAEBInfo");
        base.XML_CreateElement(xGAEBInfo, "Version", m_GaebVersion);
        base.XML_CreateElement(xGAEBInfo, "VersDate", m_GaebVersDate);
        // Date is formatted from whatever BSH.DateStr returns for "H", and Time is always written
        // as 00:00:00.
        base.XML_CreateElement(xGAEBInfo, "Date", FormatDate("H"));
        base.XML_CreateElement(xGAEBInfo, "Time", "00:00:00");
        base.XML_CreateElement(xGAEBInfo, "ProgSystem", m_ProgName);
        base.XML_CreateElement(xGAEBInfo, "ProgName", m_ProgVers);
        if (m_enableExtensions)
        {
            base.XML_CreateElement(xGAEBInfo, "telvovia:Extensions", m_CraftsVers);
        }
        // </GAEBInfo>
        m_Percent = 0;
        // Only with a form is the progress display shown, closing of the form blocked, and the
        // first and last running numbers read for PrivCalcPercent.
        if (!(base.SYSTEM.IsEmpty(m_Form)))
        {
            BSH.BreakStart(base.FormModule, true);
            BSH.BreakText = "Erstelle GAEB-DA-XML...";
            BSH.BreakPercent = 0;
            m_Form.CloseEnabled = false;
            // A fresh record on the positions table is positioned on the last and then the first
            // position under this document key, to read their running numbers.
            RET = new craftsMgt.Database.CBelPos(((saRecordLib.IsaRecord)m_Beleg.LVRoot()).CreateRecord());
            ((saRecordLib.IsaRecord)RET).CurrentKey = 0;
            ((saRecordLib.IsaRecord)RET).FindLast(m_Beleg.mBelegKey, 18);
            m_nLfdNrLast = base.SYSTEM.CastLong(RET.m_LfdNr);
            ((saRecordLib.IsaRecord)RET).FindFirst(m_Beleg.mBelegKey, 18);
            m_nLfdNrFirst = base.SYSTEM.CastLong(RET.m_LfdNr);
        }
        // Set before the Award or Invoice branch because their item and totals writers read it.
        m_WithPrices = m_DP != "80" && m_DP != "81" && m_DP != "83";
        CreatePrjInfo(m_xmlRoot);
        // Every phase starting with "89", that is 89 and 89B, is exported as an invoice; all other
        // phases are exported as awards.
        if (craftsBase.Modules.CVbsBase.Left(m_DP, 2) == "89")
        {
            fRes = CreateInvoice(m_xmlRoot);
        }
        else
        {
            fRes = CreateAward(m_xmlRoot);
        }
        // The progress display is closed and the form can be closed again, whether or not the
        // branch succeeded.
        if (!(base.SYSTEM.IsEmpty(m_Form)))
        {
            BSH.BreakExit(false);
            BSH.BreakPercent = 100;
            m_Form.CloseEnabled = true;
        }
        result = "";
        if (fRes)
        {
            // The extension follows the written phase, so an 890 request produces ".x89" and an
            // 892 request ".x89B".
            result = craftsMgt.craftsMgtTools.CreateTempFileName("", ".x" + m_DP);
            base.XML_SaveDocument(m_GaebDocument, result);
        }
        base.XML_CloseDocument(m_GaebDocument);
        return result;
    }


    /// <summary>
    /// Writes PrjInfo with the project name. For phases other than 84 it also adds the BoQ label,
    /// the currency code and the currency label, read from the currency table keyed by the
    /// document's currency.
    /// </summary>
    private void CreatePrjInfo(System.Xml.XmlElement xmlParent)
    {
        System.Xml.XmlElement xPrjInfo = base.XML_CreateStructure(xmlParent, "PrjInfo");
        craftsMgt.Database.IWaehrungen REC = base.Create_Waehrungen();
        ((saRecordLib.IsaRecord)REC).CurrentKey = 1;
        ((saRecordLib.IsaRecord)REC).FindFirst(craftsBase.Modules.CVbsBase.KeyStr(m_Beleg.mVorlauf.m_WAEHRUNG, 6), 6);
        base.XML_AddElementWithCheck(xPrjInfo, "NamePrj", m_Beleg.mVorlauf.m_GAEBNAME);
        if (m_DP != "84")
        {
            base.XML_AddElementNotEmpty(xPrjInfo, "LblPrj", m_Beleg.mVorlaufEx.m_GaebLVBez);
            base.XML_CreateElement(xPrjInfo, "Cur", m_Beleg.mVorlauf.m_WAEHRUNG);
            base.XML_AddElementNotEmpty(xPrjInfo, "CurLbl", REC.m_Bemerkung);
        }
    }
    /// <summary>
    /// Writes the Award branch: DP, AwardInfo, the parties chosen by phase, then the BoQ. Phases 81
    /// and 83 write the exporter's own address as OWN, 84 writes only CTR, and all other award
    /// phases write the customer as OWN plus CTR and the construction site. Totals come last
    /// because they append to the BoQInfo created inside CreateBoQ.
    /// </summary>
    private bool CreateAward(System.Xml.XmlElement xmlParent)
    {
        System.Xml.XmlElement xTheParent = base.XML_CreateStructure(xmlParent, "Award");
        base.XML_CreateElement(xTheParent, "DP", m_DP);
        CreateAwardInfo(xTheParent);
        switch (base.SYSTEM.CastLong(m_DP))
        {
            case 81:
                CreateOWN(xTheParent, true);
                break;
            case 83:
                CreateOWN(xTheParent, true);
                break;
            case 84:
                CreateCTR(xTheParent);
                break;
            default:
                CreateOWN(xTheParent, false);
                CreateCTR(xTheParent);
                CreateCnstSite(xTheParent);
                break;
        }
        bool fResult = CreateBoQ(xTheParent);
        if (m_WithPrices)
        {
            WriteAwardBoQInfoTotals(m_BoQInfo);
        }
        return fResult;
    }
    /// <summary>
    /// Writes the currency and, depending on the phase, either BidDate from the document date (84,
    /// 85) or OpenDate from m_SUBMISSION (80 to 83). Other phases get neither date.
    /// </summary>
    private void CreateAwardInfo(System.Xml.XmlElement xmlParent)
    {
        System.Xml.XmlElement xTheParent = base.XML_CreateStructure(xmlParent, "AwardInfo");
        craftsMgt.Database.IWaehrungen REC = base.Create_Waehrungen();
        ((saRecordLib.IsaRecord)REC).CurrentKey = 1;
        ((saRecordLib.IsaRecord)REC).FindFirst(craftsBase.Modules.CVbsBase.KeyStr(m_Beleg.mVorlauf.m_WAEHRUNG, 6), 6);
        base.XML_CreateElement(xTheParent, "Cur", m_Beleg.mVorlauf.m_WAEHRUNG);
        base.XML_AddElementNotEmpty(xTheParent, "CurLbl", REC.m_Bemerkung);
        if (m_DP == "84" || m_DP == "85")
        {
            base.XML_CreateElement(xTheParent, "BidDate", FormatDate(GetBelegDatum()));
        }
        if (m_DP == "80" || m_DP == "81" || m_DP == "82" || m_DP == "83")
        {
            base.XML_CreateElement(xTheParent, "OpenDate", FormatDate(m_Beleg.mVorlauf.m_SUBMISSION));
        }
    }
    /// <summary>
    /// Writes the Invoice branch in call order: parties, disclaimer text for 89 and 890 requests,
    /// BoQ, header and creator. For 89 it then adds the recipient, booking number, invoice shares
    /// and gross total. A failed BoQ aborts the invoice and with it the export.
    /// </summary>
    private bool CreateInvoice(System.Xml.XmlElement xmlParent)
    {
        System.Xml.XmlElement xTheParent;
        string bsText = "";
        xTheParent = base.XML_CreateStructure(xmlParent, "Invoice");
        base.XML_CreateElement(xTheParent, "DP", m_DP);
        CreateOWN(xTheParent, false);
        CreateCTR(xTheParent);
        CreateCnstSite(xTheParent);
        if (m_OrgDP == "89" || m_OrgDP == "890")
        {
            bsText = m_Beleg.GetDisclaimerText(false, m_bsAttachmentList);
            Write_AddText(xTheParent, bsText);
        }
        if (!(CreateBoQ(xTheParent)))
        {
            return false;
        }
        // Needs m_BoQInfo from CreateBoQ, so this call cannot move above it.
        WriteInvoiceBoQInfoTotals(m_BoQInfo);
        CreateInvoiceHeader(xTheParent);
        CreateInvoiceCreator(xTheParent);
        if (m_DP == "89")
        {
            CreateInvoiceRecipient(xTheParent);
            base.XML_CreateElement(xTheParent, "BookingNo", craftsBase.Modules.CVbsBase.LTrim(m_Beleg.mVorlauf.m_BELEGNR));
            CreateInvoiceShares(xTheParent);
            base.XML_CreateElement(xTheParent, "TotalGross", FormatDec(m_Beleg.CalcFieldX(m_Beleg.LVRoot(), "Sum_Gesamt", false), 2));
        }
        return true;
    }
    /// <summary>
    /// Writes the invoice header. RefInvoiceNo appears only for 89B; invoice number, date and type
    /// appear for 89 or whenever extensions are on; the service start and end dates are always
    /// written. The extension part adds due data and reference numbers, plus cash discount terms
    /// when the rate is not zero at two decimals.
    /// </summary>
    private void CreateInvoiceHeader(System.Xml.XmlElement xmlParent)
    {
        System.Xml.XmlElement xTheParent;
        int i = 0;
        string bsToken = "";
        string bsUID = "";
        string bsName = "";
        string bsFileRef = "";
        xTheParent = base.XML_CreateStructure(xmlParent, "InvoiceHeader");
        if (m_DP == "89B")
        {
            base.XML_CreateElement(xTheParent, "RefInvoiceNo", craftsBase.Modules.CVbsBase.LTrim(m_Beleg.mVorlauf.m_BELEGNR));
        }
        if (m_DP == "89" || m_enableExtensions)
        {
            base.XML_CreateElement(xTheParent, "InvoiceNo", craftsBase.Modules.CVbsBase.LTrim(m_Beleg.mVorlauf.m_BELEGNR));
            base.XML_CreateElement(xTheParent, "InvoiceDate", FormatDate(GetBelegDatum()));
            base.XML_AddElementNotEmpty(xTheParent, "InvoiceType", GetInvoiceType());
        }
        base.XML_CreateElement(xTheParent, "ServiceProvisionStartDate", FormatDate(m_Beleg.mVorlauf.m_BAUBEGINN));
        base.XML_CreateElement(xTheParent, "ServiceProvisionEndDate", FormatDate(m_Beleg.mVorlauf.m_BAUFERTIG));
        if (m_enableExtensions)
        {
            // telvovia-Erweiterungen
            base.XML_CreateElement(xTheParent, "telvovia:DocumentDate", FormatDate(GetBelegDatum()));
            base.XML_CreateElement(xTheParent, "telvovia:DueDate", FormatDate(GetFaelligDatum()));
            base.XML_CreateElement(xTheParent, "telvovia:DueDays", craftsBase.Modules.CVbsBase.CStr(m_Beleg.mVorlauf.m_FAELLTAGE));
            base.XML_CreateElement(xTheParent, "telvovia:AwardNo", m_Beleg.mVorlaufEx.m_BT17);
            base.XML_CreateElement(xTheParent, "telvovia:ObjectNo", m_Beleg.mVorlaufEx.m_BT18);
            base.XML_CreateElement(xTheParent, "telvovia:OrderNo", m_Beleg.mVorlaufEx.m_BT13);
            base.XML_CreateElement(xTheParent, "telvovia:ContractNo", m_Beleg.mVorlaufEx.m_BT12);
            base.XML_CreateElement(xTheParent, "telvovia:AssignmentNo", m_Beleg.mVorlaufEx.m_BT14);
            base.XML_CreateElement(xTheParent, "telvovia:ProjectID", m_Beleg.mVorlaufEx.m_BT11);
            base.XML_CreateElement(xTheParent, "telvovia:TypeCode", craftsBase.Modules.CVbsBase.CStr(GetInvoiceTypeCode()));
            base.XML_CreateElement(xTheParent, "telvovia:CostCenter", m_Beleg.mVorlaufEx.m_BT19);
            if (!(TestDec(m_Beleg.mVorlauf.m_SKONTOSATZ, 0, 2)))
            {
                base.XML_CreateElement(xTheParent, "telvovia:CashDiscountDate", FormatDate(GetSkontoDatum()));
                base.XML_CreateElement(xTheParent, "telvovia:CashDiscountDays", craftsBase.Modules.CVbsBase.CStr(m_Beleg.mVorlauf.m_SKONTOTAGE));
                base.XML_CreateElement(xTheParent, "telvovia:CashDiscountPercent", FormatDec(m_Beleg.mVorlauf.m_SKONTOSATZ, 2));
                base.XML_CreateElement(xTheParent, "telvovia:CashDiscountBaseAmount", FormatDec(m_Beleg.mVorlaufEx.m_SkontoBasis, 2));
            }
            // Attachments are embedded only for an 890 request. Because they are extension
            // elements, this also needs extensions to be on.
            if (m_OrgDP == "890")
            {
                // ---------------------------------------
                // Anlagen einfügen
                // ---------------------------------------
                // m_bsAttachmentList == "*|10001;bsname;bspath|10002;bsname;bspath
                i = 0;
                // Walks the "|"-separated tokens by index until Token returns an empty string. "*"
                // embeds the stored attachments of this document. Any other token is read as
                // name;path, and its ID comes from the token's position: in "*|a.pdf;p" the second
                // token gets ID_10002.
                bsToken = base.SYSTEM.Token(m_bsAttachmentList, i, craftsBase.Modules.CVbsBase.ASC("|"));
                while (bsToken != "")
                {
                    if (bsToken == "*")
                    {
                        // nimm die Anlagen aus der Datenbank.
                        craftsMgt.Database.IBelegAnhang A = base.Create_BelegAnhang();
                        ((saRecordLib.IsaRecord)A).FindFirst(m_Beleg.mBelegKey, 18);
                        // Records are read in key order for as long as they match this document's
                        // project, type and number. Only records flagged as attachment and
                        // carrying a stamp are embedded.
                        while (((saRecordLib.IsaRecord)A).Recno != 0 && A.m_PrjNr == m_Beleg.mVorlauf.m_PRJNR && A.m_BelArt == m_Beleg.mVorlauf.m_BELEGART && A.m_BelNr == m_Beleg.mVorlauf.m_BELEGNR)
                        {
                            if (A.m_Attachment && A.m_Stamp != "")
                            {
                                AppendAttachment(xTheParent, A);
                            }
                            ((saRecordLib.IsaRecord)A).GoNext();
                        }
                    }
                    else
                    {
                        // spezielle Anlage mit der Syntax "10001;bsname;bspath"
                        bsUID = "ID_" + craftsBase.Modules.CVbsBase.CStr(10001 + i);
                        bsName = base.SYSTEM.Token(bsToken, 0, craftsBase.Modules.CVbsBase.ASC(";"));
                        bsFileRef = base.SYSTEM.Token(bsToken, 1, craftsBase.Modules.CVbsBase.ASC(";"));
                        AppendAttachmentDirect(xTheParent, bsUID, bsName, bsFileRef);
                    }
                    // nächste Anlage
                    i++;
                    bsToken = base.SYSTEM.Token(m_bsAttachmentList, i, craftsBase.Modules.CVbsBase.ASC("|"));
                }
            }
        }
    }

    /// <summary>
    /// Builds the ID from the record's stamp, takes the display name from the document and the
    /// physical path from BSH.Main.GetFileRefExportName, then embeds the file.
    /// </summary>
    private void AppendAttachment(System.Xml.XmlElement xmlParent, craftsMgt.Database.IBelegAnhang recAttm)
    {
        string bsUID = "";
        string bsName = "";
        string bsPath = "";
        bsUID = "ID_" + recAttm.m_Stamp;
        bsName = m_Beleg.GetAttachmentName(recAttm);
        bsPath = BSH.Main.GetFileRefExportName(base.FormModule, recAttm.m_Stamp, false, true, false);
        AppendAttachmentDirect(xmlParent, bsUID, bsName, bsPath);
    }

    /// <summary>
    /// Reads the physical file as Base64 text and writes one AdditionalDocument element with the
    /// ID, the logical file name, a MIME type derived from the extension, and the content.
    /// </summary>
    private void AppendAttachmentDirect(System.Xml.XmlElement xmlParent, string bsID, string bsLogFileName, string bsPhyFileName)
    {
        string bsB64 = "";
        int pos = 0;
        string ext = "";
        string mime = "";
        craftsMgt.craftsMgtPublicTools API = new craftsMgt.craftsMgtPublicTools();
        bsB64 = API.ReadFileAsBase64Text(bsPhyFileName);
        // The extension is the text after the last "." in the logical name, lower-cased.
        // "Report.PDF" gives "pdf" and "application/pdf"; an unlisted extension such as "tif"
        // falls through to "application/tif".
        pos = base.InStrRev(bsLogFileName, ".");
        ext = craftsBase.Modules.CVbsBase.LCase(craftsBase.Modules.CVbsBase.SubStr(bsLogFileName, pos + 1, craftsBase.Modules.CVbsBase.LEN(bsLogFileName) - pos));
        switch (ext)
        {
            case "txt":
                mime = "text/plain";
                break;
            case "csv":
                mime = "text/csv";
                break;
            case "x89b":
                mime = "application/xml";
                break;
            case "xml":
                mime = "application/xml";
                break;
            case "pdf":
                mime = "application/pdf";
                break;
            case "xlsx":
                mime = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                break;
            case "png":
                mime = "image/png";
                break;
            case "jpg":
                mime = "image/jpeg";
                break;
            case "jpeg":
                mime = "image/jpeg";
                break;
            default:
                mime = "application/" + ext;
                break;
        }
        System.Xml.XmlElement xmlAdditionalDocument = base.XML_CreateStructure(xmlParent, "telvovia:AdditionalDocument");
        base.XML_CreateElement(xmlAdditionalDocument, "telvovia:ID", bsID);
        base.XML_CreateElement(xmlAdditionalDocument, "telvovia:FileName", bsLogFileName);
        base.XML_CreateElement(xmlAdditionalDocument, "telvovia:MimeCode", mime);
        base.XML_CreateElementRaw(xmlAdditionalDocument, "telvovia:ContentBase64", bsB64);
    }

    /// <summary>
    /// Uses the tens digit of the document type: 1 gives "single invoice", 3 "part final account",
    /// 4 "final account", and anything else "". For example, type 31 gives 3. The result is passed
    /// to XML_AddElementNotEmpty.
    /// </summary>
    private string GetInvoiceType()
    {
        string result = "";
        switch (base.SYSTEM.CastLong(m_Beleg.mVorlauf.m_BELEGART) / 10)
        {
            case 1:
                result = "single invoice";
                break;
            case 3:
                result = "part final account";
                break;
            case 4:
                result = "final account";
                break;
            default:
                result = "";
                break;
        }
        return result;
    }

    /// <summary>
    /// Uses the units digit of the document type: 2 maps to 381, 3 to 875, 4 to 877, and every
    /// other digit to 380. Type 42 therefore gives 381.
    /// </summary>
    private int GetInvoiceTypeCode()
    {
        int result = 0;
        switch (base.SYSTEM.CastLong(m_Beleg.mVorlauf.m_BELEGART) % 10)
        {
            case 2:
                result = 381;
                break;
            case 3:
                result = 875;
                break;
            case 4:
                result = 877;
                break;
            default:
                result = 380;
                break;
        }
        return result;
    }


    /// <summary>
    /// Writes the amount breakdown of the root position in a fixed order: net amount, then (with
    /// extensions) a tax basis equal to the net, VAT, grand total, and amounts already paid.
    /// </summary>
    private void CreateInvoiceShares(System.Xml.XmlElement xmlParent)
    {
        // Nettobetrag
        craftsMgt.Database.IBelPos rPos = m_Beleg.LVRoot();
        CreateInvoiceShare(xmlParent, rPos, m_Beleg.CalcFieldX(rPos, "LVNETTO", false), "basic amount", "Nettobetrag", "LineTotalAmount");
        if (m_enableExtensions)
        {
            CreateInvoiceShare(xmlParent, rPos, m_Beleg.CalcFieldX(rPos, "LVNETTO", false), "basic amount", "Umsatzsteuerbasisbetrag", "TaxBasisTotalAmount");
        }
        CreateInvoiceShare(xmlParent, rPos, m_Beleg.CalcFieldX(rPos, "LVMWST", false), "VAT", "Mehrwertsteuer", "TaxTotalAmount");
        CreateInvoiceShare(xmlParent, rPos, m_Beleg.CalcFieldX(rPos, "LVBRUTTO", false), "subtotal", "Insgesamt berechnet", "GrandTotalAmount");
        // Bereits ausgeglichen
        CreateInvoiceShare(xmlParent, rPos, m_Beleg.CalcFieldX(rPos, "TRBru_BEZ", false), "amount payments received", "Bereits ausgeglichen", "TotalPrepaidAmount");
    }
    /// <summary>
    /// Writes one InvoiceShare with its type, German description and total at two decimals, and
    /// adds the subtype extension element only when extensions are on.
    /// </summary>
    private void CreateInvoiceShare(System.Xml.XmlElement xmlParent, craftsMgt.Database.IBelPos rPos, object nTotal, string bsType, string bsDescription, string bsSubType)
    {
        System.Xml.XmlElement xmlInvoiceShare = base.XML_CreateStructure(xmlParent, "InvoiceShare");
        base.XML_CreateElement(xmlInvoiceShare, "InvoiceShareType", bsType);
        base.XML_CreateElement(xmlInvoiceShare, "Description", bsDescription);
        base.XML_CreateElement(xmlInvoiceShare, "Total", FormatDec(nTotal, 2));
        if (m_enableExtensions)
        {
            base.XML_CreateElement(xmlInvoiceShare, "telvovia:SubType", bsSubType);
        }
    }

    /// <summary>
    /// CTR carries the exporter's own address without bank data. AcctsPayNo is added when a status
    /// field exists under the customer number and "KRED-NR".
    /// </summary>
    private void CreateCTR(System.Xml.XmlElement xmlParent)
    {
        System.Xml.XmlElement xTheparent = base.XML_CreateStructure(xmlParent, "CTR");
        CreateSelfAddress(xTheparent, false);
        craftsMgt.Database.IStatusfelder REC = base.Create_Statusfelder();
        ((saRecordLib.IsaRecord)REC).CurrentKey = 0;
        if (((saRecordLib.IsaRecord)REC).FindFirst(craftsBase.Modules.CVbsBase.KeyStr(m_Beleg.mVorlauf.m_KDNR, 23) + craftsBase.Modules.CVbsBase.KeyStr("KRED-NR", 10), 33))
        {
            base.XML_AddElementNotEmpty(xTheparent, "AcctsPayNo", REC.m_StText);
        }
    }

    /// <summary>
    /// bSelf selects the exporter's own address instead of the customer's. AcctRecNo is added only
    /// for the customer variant and only when the customer number is not empty.
    /// </summary>
    private void CreateOWN(System.Xml.XmlElement xmlParent, bool bSelf)
    {
        System.Xml.XmlElement xTheparent = base.XML_CreateStructure(xmlParent, "OWN");
        if (bSelf)
        {
            CreateSelfAddress(xTheparent, false);
        }
        else
        {
            CreateCustomerAddress(xTheparent);
        }
        if (!bSelf && m_Beleg.mVorlauf.m_KDNR != "")
        {
            base.XML_CreateElement(xTheparent, "AcctRecNo", m_Beleg.mVorlauf.m_KDNR);
        }
    }

    /// <summary>
    /// Reads the address record keyed by the document key plus "2". When its name, street and city
    /// and m_BT71 are all empty, no CnstSite element is written.
    /// </summary>
    private void CreateCnstSite(System.Xml.XmlElement xmlParent)
    {
        craftsMgt.Database.IBelAdresse REC = base.Create_BelAdresse();
        ((saRecordLib.IsaRecord)REC).FindFirst(m_Beleg.mBelegKey + "2", 19);
        if (REC.m_Name1 == "" && REC.m_Strasse == "" && REC.m_Ort == "" && m_Beleg.mVorlaufEx.m_BT71 == "")
        {
            return;
        }
        System.Xml.XmlElement xTheParent = base.XML_CreateStructure(xmlParent, "CnstSite");
        System.Xml.XmlElement xAdresse = base.XML_CreateStructure(xTheParent, "Address");
        // Baustadresse
        base.XML_AddElementWithCheck(xAdresse, "Name1", REC.m_Name1);
        base.XML_AddElementNotEmpty(xAdresse, "Name2", REC.m_Name2);
        base.XML_AddElementWithCheck(xAdresse, "Street", REC.m_Strasse);
        base.XML_AddElementWithCheck(xAdresse, "PCode", REC.m_Plz);
        base.XML_AddElementWithCheck(xAdresse, "City", REC.m_Ort);
        base.XML_AddElementNotEmpty(xAdresse, "Country", REC.m_LandName);
        base.XML_AddElementNotEmpty(xAdresse, "Contact", REC.m_zuHaenden);
        base.XML_AddElementNotEmpty2(xAdresse, "Phone", REC.m_Telefon1);
        base.XML_AddElementNotEmpty2(xAdresse, "Fax", REC.m_FaxNummer);
        base.XML_AddElementNotEmpty(xAdresse, "Email", REC.m_EMail);

        base.XML_AddElementNotEmpty(xTheParent, "CnstSiteIDNo", m_Beleg.mVorlaufEx.m_BT71);
        // telvovia-Extension
        if (m_enableExtensions)
        {
            // CountryID goes into the Address element, even though CnstSiteIDNo was already added
            // to the parent before it.
            base.XML_AddElementNotEmpty(xAdresse, "telvovia:CountryID", REC.m_Land);
        }
    }

    /// <summary>
    /// Writes the exporter's address with bank data. TaxNo from option 6110 is added only when
    /// GetMyVATID returns nothing. The m_PlichtAn texts are added as an extension element when they
    /// are not empty.
    /// </summary>
    private void CreateInvoiceCreator(System.Xml.XmlElement xmlParent)
    {
        System.Xml.XmlElement xTheparent;
        string bsPlichtAngaben = "";
        xTheparent = base.XML_CreateStructure(xmlParent, "InvoiceCreator");
        CreateSelfAddress(xTheparent, true);
        if (GetMyVATID() == "")
        {
            base.XML_AddElementWithCheck(xTheparent, "TaxNo", BSH.GetFs99OptString(6110));
        }
        // Each join trims trailing blanks but keeps leading ones. "A", "" and "C" give "A C", and
        // "", "B" and "" give " B".
        bsPlichtAngaben = craftsBase.Modules.CVbsBase.RTrim(craftsBase.Modules.CVbsBase.RTrim(m_Beleg.mFsAd.m_PlichtAn1 + " " + m_Beleg.mFsAd.m_PlichtAn2) + " " + m_Beleg.mFsAd.m_PlichtAn3);
        if (bsPlichtAngaben != "" && m_enableExtensions)
        {
            base.XML_AddElementNotEmpty(xTheparent, "telvovia:Pflichtangaben", bsPlichtAngaben);
        }
    }

    /// <summary>
    /// Writes the customer address and, with extensions, telvovia:LeitwegID from m_BT10.
    /// </summary>
    private void CreateInvoiceRecipient(System.Xml.XmlElement xmlParent)
    {
        System.Xml.XmlElement xTheparent = base.XML_CreateStructure(xmlParent, "InvoiceRecipient");
        CreateCustomerAddress(xTheparent);
        // telvovia-Extension
        if (m_enableExtensions)
        {
            base.XML_AddElementNotEmpty(xTheparent, "telvovia:LeitwegID", m_Beleg.mVorlaufEx.m_BT10);
        }
    }

    /// <summary>
    /// Writes the customer address from the record keyed by the document key plus "0". Empty name
    /// fields are closed up by shifting the later fields forward, so the Name1 element receives the
    /// first non-empty value among Anrede, Name1, Name2 and Branche.
    /// </summary>
    private void CreateCustomerAddress(System.Xml.XmlElement xmlParent)
    {
        System.Xml.XmlElement xTheparent;
        craftsMgt.Database.IBelAdresse REC;
        string bsAnrede = "";
        string bsName1 = "";
        string bsName2 = "";
        string bsName3 = "";
        xTheparent = base.XML_CreateStructure(xmlParent, "Address");
        REC = base.Create_BelAdresse();
        ((saRecordLib.IsaRecord)REC).FindFirst(m_Beleg.mBelegKey + "0", 19);
        bsAnrede = REC.m_Anrede;
        bsName1 = REC.m_Name1;
        bsName2 = REC.m_Name2;
        bsName3 = REC.m_Branche;
        // Example: Anrede "", Name1 "A", Name2 "" and Branche "B" end up as Name1 "A" and Name2
        // "B" in the XML, with Name3 and Name4 empty.
        if (bsName2 == "")
        {
            bsName2 = bsName3;
            bsName3 = "";
        }
        if (bsName1 == "")
        {
            bsName1 = bsName2;
            bsName2 = bsName3;
            bsName3 = "";
        }
        if (bsAnrede == "")
        {
            bsAnrede = bsName1;
            bsName1 = bsName2;
            bsName2 = bsName3;
            bsName3 = "";
        }
        base.XML_AddElementWithCheck(xTheparent, "Name1", bsAnrede);
        base.XML_AddElementNotEmpty(xTheparent, "Name2", bsName1);
        base.XML_AddElementNotEmpty(xTheparent, "Name3", bsName2);
        base.XML_AddElementNotEmpty(xTheparent, "Name4", bsName3);

        base.XML_AddElementWithCheck(xTheparent, "Street", REC.m_Strasse);
        base.XML_AddElementWithCheck(xTheparent, "PCode", REC.m_Plz);
        base.XML_AddElementWithCheck(xTheparent, "City", REC.m_Ort);
        base.XML_AddElementNotEmpty(xTheparent, "Country", REC.m_LandName);
        base.XML_AddElementNotEmpty(xTheparent, "Contact", REC.m_zuHaenden);
        base.XML_AddElementNotEmpty(xTheparent, "Phone", REC.m_Telefon1);
        base.XML_AddElementNotEmpty(xTheparent, "Fax", REC.m_FaxNummer);
        base.XML_AddElementNotEmpty(xTheparent, "Email", REC.m_EMail);
        base.XML_AddElementNotEmpty(xTheparent, "VATID", REC.m_UstId1);
        // The m_PeppolAddr value has the form scheme:value and is split at ":" into its first two
        // tokens.
        if (REC.m_PeppolAddr != "" && m_enableExtensions)
        {
            // telvovia-Extension
            base.XML_AddElementNotEmpty2(xTheparent, "telvovia:uriScheme", base.SYSTEM.Token(REC.m_PeppolAddr, 0, craftsBase.Modules.CVbsBase.ASC(":")));
            base.XML_AddElementNotEmpty2(xTheparent, "telvovia:uriValue", base.SYSTEM.Token(REC.m_PeppolAddr, 1, craftsBase.Modules.CVbsBase.ASC(":")));
        }
        if (m_enableExtensions)
        {
            base.XML_AddElementNotEmpty(xTheparent, "telvovia:CountryID", REC.m_Land);
        }
    }
    /// <summary>
    /// Writes the exporter's own address from the company record. Name, phone, fax and mail are
    /// looked up through GetUZProperty for m_UNSERZEI; when a lookup is empty, phone and fax fall
    /// back to the company record and mail to option 7110. Bank data is added only with bWithBank
    /// and a non-empty IBAN.
    /// </summary>
    private void CreateSelfAddress(System.Xml.XmlElement xmlParent, bool bWithBank)
    {
        System.Xml.XmlElement xTheParent;
        string dsPLZort = "";
        string sPLZ = "";
        int pos = 0;
        int i = 0;
        int l = 0;
        bool bPLZOk = false;
        string dsUZ = "";
        string sName = "";
        string sPhone = "";
        string sFax = "";
        string sMail = "";
        xTheParent = base.XML_CreateStructure(xmlParent, "Address");
        // Sonderbehandlung für PLZ?: [PLZ][L]  [Ort]
        dsPLZort = m_Beleg.mFsAd.m_PlzOrt;
        // m_PlzOrt is split at its first space when everything before it is a digit: "12345 Town"
        // gives PCode "12345" and City "Town". With a non-digit, or with no space after the first
        // character, PCode stays "0" and City keeps the whole text. A space at the very end leaves
        // City empty.
        sPLZ = "0";
        pos = craftsBase.Modules.CVbsBase.InStr(dsPLZort, " ");
        if (pos > 1)
        {
            bPLZOk = false;
            i = pos - 1;
            l = 1;
            while (l <= i)
            {
                // bPLZOk is set as soon as a character is not a digit, and that cancels the split.
                if (base.StringCompare(craftsBase.Modules.CVbsBase.SubStr(dsPLZort, l, 1), "0") < 0 || base.StringCompare(craftsBase.Modules.CVbsBase.SubStr(dsPLZort, l, 1), "9") > 0)
                {
                    bPLZOk = true;
                }
                l++;
            }
            if (!(bPLZOk))
            {
                sPLZ = craftsBase.Modules.CVbsBase.Left(dsPLZort, i);
                if (pos < craftsBase.Modules.CVbsBase.Len(dsPLZort))
                {
                    dsPLZort = craftsBase.Modules.CVbsBase.Right(dsPLZort, craftsBase.Modules.CVbsBase.Len(dsPLZort) - pos);
                }
                else
                {
                    dsPLZort = "";
                }
            }
        }
        dsUZ = m_Beleg.mVorlauf.m_UNSERZEI;
        sName = GetUZProperty(dsUZ, "SYSNAME4");
        sPhone = GetUZProperty(dsUZ, "SYSFON4");
        sFax = GetUZProperty(dsUZ, "SYSFAX4");
        sMail = GetUZProperty(dsUZ, "SYSMAIL4");
        if (sPhone == "")
        {
            sPhone = m_Beleg.mFsAd.m_Telefon;
        }
        if (sFax == "")
        {
            sFax = m_Beleg.mFsAd.m_FaxNr;
        }
        if (sMail == "")
        {
            sMail = BSH.GetFs99OptString(7110);
        }
        base.XML_AddElementWithCheck(xTheParent, "Name1", m_Beleg.mFsAd.m_Name1);
        base.XML_AddElementNotEmpty(xTheParent, "Name2", m_Beleg.mFsAd.m_Name2);
        base.XML_AddElementNotEmpty(xTheParent, "Name3", m_Beleg.mFsAd.m_Name3);
        base.XML_AddElementWithCheck(xTheParent, "Street", m_Beleg.mFsAd.m_Strasse);
        base.XML_AddElementWithCheck(xTheParent, "PCode", sPLZ);
        base.XML_AddElementWithCheck(xTheParent, "City", dsPLZort);
        base.XML_AddElementWithCheck(xTheParent, "Contact", sName);
        base.XML_AddElementNotEmpty2(xTheParent, "Phone", sPhone);
        base.XML_AddElementNotEmpty2(xTheParent, "Fax", sFax);
        base.XML_AddElementNotEmpty(xTheParent, "Email", sMail);
        base.XML_AddElementNotEmpty(xTheParent, "VATID", GetMyVATID());
        if (bWithBank && m_Beleg.mFsAd.m_IBAN1 != "")
        {
            System.Xml.XmlElement xBank = base.XML_CreateStructure(xTheParent, "Bank");
            base.XML_AddElementWithCheck(xBank, "LblBank", m_Beleg.mFsAd.m_Bank1_Name);
            base.XML_AddElementWithCheck(xBank, "BRNo", m_Beleg.mFsAd.m_Bank1_BLZ);
            base.XML_AddElementWithCheck(xBank, "AccNo", m_Beleg.mFsAd.m_Bank1_Konto);
            base.XML_AddElementNotEmpty2(xBank, "BIC", m_Beleg.mFsAd.m_SWIFT_BIC1);
            base.XML_AddElementNotEmpty2(xBank, "IBAN", m_Beleg.mFsAd.m_IBAN1);
            if (m_enableExtensions)
            {
                base.XML_AddElementNotEmpty2(xBank, "telvovia:AccHolder", m_Beleg.mFsAd.m_KontoInh1);
            }
        }
        if (m_Beleg.mFsAd.m_PeppolAddr != "" && m_enableExtensions)
        {
            // telvovia-Extension
            base.XML_AddElementNotEmpty2(xTheParent, "telvovia:uriScheme", base.SYSTEM.Token(m_Beleg.mFsAd.m_PeppolAddr, 0, craftsBase.Modules.CVbsBase.ASC(":")));
            base.XML_AddElementNotEmpty2(xTheParent, "telvovia:uriValue", base.SYSTEM.Token(m_Beleg.mFsAd.m_PeppolAddr, 1, craftsBase.Modules.CVbsBase.ASC(":")));
        }
    }
    /// <summary>
    /// Uses option 6112 only when the company record has no VAT ID and its number is "01".
    /// Otherwise it returns m_UstId1, which can be empty.
    /// </summary>
    private string GetMyVATID()
    {
        string sVATID = "";
        if (m_Beleg.mFsAd.m_UstId1 == "" && m_Beleg.mFsAd.m_Nr == "01")
        {
            sVATID = BSH.GetFs99OptString(6112);
        }
        else
        {
            sVATID = m_Beleg.mFsAd.m_UstId1;
        }
        return sVATID;
    }

    /// <summary>
    /// Creates BoQ with its BoQInfo and BoQBody and writes the body from the root position,
    /// starting with the document's default booking group and tax mark "001". Root extension data,
    /// and in flat mode the free postings after the root, are written only when the body succeeded.
    /// </summary>
    private bool CreateBoQ(System.Xml.XmlElement xmlParent)
    {
        // xGAEBDocument		: Root, kann so genutzt werden
        // VERLAUF C: xRoot  	ist Child von xGAEBDocument
        // VERLAUF C: xBoQ		ist Child von xRoot
        // VERLAUF C: xBoQInfo	ist Child von xBoQ
        // VERLAUF C: xBoQbody	ist Child von xBoQ
        bool bResult = false;
        System.Xml.XmlElement xTheparent;
        System.Xml.XmlElement xBoQBody;
        craftsMgt.Database.IBelPos rOzPos;
        string dsBuchGrp = "";
        string dsKzMwst = "";
        bResult = false;
        xTheparent = base.XML_CreateStructure(xmlParent, "BoQ");
        base.XML_CreateAttribute(xTheparent, "ID", "ID" + m_Beleg.GetRootPos().m_RefKey);
        CreateBoQInfo(xTheparent);
        rOzPos = m_Beleg.LVRoot();
        dsBuchGrp = m_Beleg.GetDefBuchGrp();
        dsKzMwst = "001";
        xBoQBody = base.XML_CreateStructure(xTheparent, "BoQBody");
        if (m_Flat)
        {
            // The flat Itemlist must exist before WriteBoQBody runs, because every flat writer
            // appends to m_FlatItemlist directly.
            m_FlatItemlist = base.XML_CreateStructure(xBoQBody, "Itemlist");
        }
        bResult = WriteBoQBody(rOzPos, xBoQBody, dsBuchGrp, dsKzMwst);
        if (bResult)
        {
            WriteTelvovia_PosData(xBoQBody, rOzPos, dsBuchGrp, dsKzMwst);
            if (m_Flat)
            {
                bResult = WriteElementsAfterRoot(rOzPos, m_FlatItemlist, dsBuchGrp, dsKzMwst);
            }
        }
        return bResult;
    }
    /// <summary>
    /// Writes the BoQInfo header with name, label and date, the number breakdowns for every title
    /// level, and the unit price component labels. It also stores the element in m_BoQInfo and sets
    /// m_ItemPlane for the item writers.
    /// </summary>
    private void CreateBoQInfo(System.Xml.XmlElement xmlParent)
    {
        System.Xml.XmlElement xBoQ;
        int i = 0;
        int nBoQLevels = 0;
        xBoQ = base.XML_CreateStructure(xmlParent, "BoQInfo");
        m_BoQInfo = xBoQ;
        base.XML_AddElementWithCheck(xBoQ, "Name", craftsBase.Modules.CVbsBase.SubStr(m_Beleg.mVorlauf.m_BETREFF1, 1, 20));
        if (m_DP != "84")
        {
            base.XML_AddElementWithCheck(xBoQ, "LblBoQ", m_Beleg.mVorlauf.m_BETREFF2);
            base.XML_AddElementWithCheck(xBoQ, "Date", FormatDate(GetBelegDatum()));
            base.XML_AddElementWithCheck(xBoQ, "OutlCompl", "AllTxt");
        }
        i = 0;
        // Title depth is one level for m_TITEL plus m_Untertitel, and a lot adds one more in
        // front. Example: m_TITEL set, m_Untertitel 1 and lots on give m_ItemPlane 3, so the
        // fourth part of a position number is the item and the fifth its index.
        nBoQLevels = base.IIF(m_Beleg.mVorlauf.m_TITEL, 1, 0) + m_Beleg.mVorlaufEx.m_Untertitel;
        if (m_Beleg.mVorlaufEx.m_Lose)
        {
            m_ItemPlane = nBoQLevels + 1;
        }
        else
        {
            m_ItemPlane = nBoQLevels;
        }
        // Patterns come from oOzCalc: Lot uses "T1", each title level the next T pattern, Item
        // "P1" and Index "U1". In flat mode only a six-character item breakdown is written.
        if (!(m_Flat))
        {
            if (m_Beleg.mVorlaufEx.m_Lose)
            {
                CreateBoQBkdn(xBoQ, "Lot", m_Beleg.oOzCalc.GetPattern("T1"));
                i++;
                nBoQLevels++;
            }
            // nach dem Los, untergeordnete Titelebenen:
            while (i < nBoQLevels)
            {
                CreateBoQBkdn(xBoQ, "BoQLevel", m_Beleg.oOzCalc.GetPattern("T" + craftsBase.Modules.CVbsBase.CStr(i + 1)));
                i++;
            }
            CreateBoQBkdn(xBoQ, "Item", m_Beleg.oOzCalc.GetPattern("P1"));
            CreateBoQBkdn(xBoQ, "Index", m_Beleg.oOzCalc.GetPattern("U1"));
        }
        else
        {
            // OElementsNr des Leistungsverzeichnisses bestehen nur aus 6-Stelligen Lfd Nr ohne Index
            CreateBoQBkdn(xBoQ, "Item", "6AL");
        }
        if (m_DP != "84")
        {
            base.XML_CreateElement(xBoQ, "NoUPComps", craftsBase.Modules.CVbsBase.CStr(m_AnzahlEPAnteile));
            // Labels 1 and 2 are written together once there are at least two components, and
            // labels 3 to 6 follow one by one. A count of 4 yields LblUPComp1 to LblUPComp4; a
            // count of 1 yields none.
            if (m_AnzahlEPAnteile > 1)
            {
                base.XML_CreateAttribute(base.XML_AddElementWithCheck(xBoQ, "LblUPComp1", m_Beleg.mVorlaufEx.m_BezEPAnt1), "Type", "Unknown");
                base.XML_CreateAttribute(base.XML_AddElementWithCheck(xBoQ, "LblUPComp2", m_Beleg.mVorlaufEx.m_BezEPAnt2), "Type", "Unknown");
                if (m_AnzahlEPAnteile > 2)
                {
                    base.XML_CreateAttribute(base.XML_AddElementWithCheck(xBoQ, "LblUPComp3", m_Beleg.mVorlaufEx.m_BezEPAnt3), "Type", "Unknown");
                }
                if (m_AnzahlEPAnteile > 3)
                {
                    base.XML_CreateAttribute(base.XML_AddElementWithCheck(xBoQ, "LblUPComp4", m_Beleg.mVorlaufEx.m_BezEPAnt4), "Type", "Unknown");
                }
                if (m_AnzahlEPAnteile > 4)
                {
                    base.XML_CreateAttribute(base.XML_AddElementWithCheck(xBoQ, "LblUPComp5", m_Beleg.mVorlaufEx.m_BezEPAnt5), "Type", "Unknown");
                }
                if (m_AnzahlEPAnteile > 5)
                {
                    base.XML_CreateAttribute(base.XML_AddElementWithCheck(xBoQ, "LblUPComp6", m_Beleg.mVorlaufEx.m_BezEPAnt6), "Type", "Unknown");
                }
            }
            base.XML_AddElementNotEmpty(xBoQ, "LblTime", m_Beleg.mVorlaufEx.m_BezZeit);
        }
    }
    /// <summary>
    /// Reads a three-character pattern: the first digit is the length, "N" in second place means
    /// numeric, and L or R gives the alignment. "6AL" gives Length 6, Num No and Alignment left.
    /// When the first character does not cast to a positive number, no breakdown is written.
    /// </summary>
    private void CreateBoQBkdn(System.Xml.XmlElement xmlParent, string bsType, string bsToken)
    {
        if (base.SYSTEM.CastLong(craftsBase.Modules.CVbsBase.SubStr(bsToken, 1, 1)) > 0)
        {
            System.Xml.XmlElement xTheparent = base.XML_CreateStructure(xmlParent, "BoQBkdn");
            base.XML_CreateElement(xTheparent, "Type", bsType);
            base.XML_CreateElement(xTheparent, "Length", craftsBase.Modules.CVbsBase.SubStr(bsToken, 1, 1));
            base.XML_CreateElement(xTheparent, "Num", base.IIF(craftsBase.Modules.CVbsBase.SubStr(bsToken, 2, 1) == "N", "Yes", "No"));
            switch (craftsBase.Modules.CVbsBase.SubStr(bsToken, 3, 1))
            {
                case "L":
                    base.XML_CreateElement(xTheparent, "Alignment", "left");
                    break;
                case "R":
                    base.XML_CreateElement(xTheparent, "Alignment", "right");
                    break;
            }
        }
    }
    /// <summary>
    /// The first child that is satzUTitel, or one of satzNTe, satzVB, satzZusLohn and
    /// satzInfoZeile, decides how all children are written: as titles or as one Itemlist.
    /// satzBetreff and satzKopf are passed over while searching. Flat mode skips this choice.
    /// Together with Write_BoQCtgy this forms the recursion over the tree.
    /// </summary>
    private bool WriteBoQBody(craftsMgt.Database.IBelPos oParentPos, System.Xml.XmlElement xmlBoQBody, string bsBuchGrp, string bsKzMwst)
    {
        if (m_Flat)
        {
            return WriteBoQBody_Flat(oParentPos, xmlBoQBody, bsBuchGrp, bsKzMwst);
        }
        craftsMgt.Database.IBelPos rPos = m_Beleg.GetFirstChild(oParentPos);
        while (!(base.SYSTEM.IsEmpty(rPos)))
        {
            switch (rPos.m_SatzArt)
            {
                case (int)craftsMgt.Database.SaetzeArten.satzBetreff:

                    break;
                case (int)craftsMgt.Database.SaetzeArten.satzKopf:

                    break;
                case (int)craftsMgt.Database.SaetzeArten.satzUTitel:
                    return WriteBoQBody_Titles(oParentPos, xmlBoQBody, bsBuchGrp, bsKzMwst);
                case (int)craftsMgt.Database.SaetzeArten.satzNTe:
                    return WriteBoQBody_Items(oParentPos, xmlBoQBody, bsBuchGrp, bsKzMwst);
                case (int)craftsMgt.Database.SaetzeArten.satzVB:
                    return WriteBoQBody_Items(oParentPos, xmlBoQBody, bsBuchGrp, bsKzMwst);
                case (int)craftsMgt.Database.SaetzeArten.satzZusLohn:
                    return WriteBoQBody_Items(oParentPos, xmlBoQBody, bsBuchGrp, bsKzMwst);
                case (int)craftsMgt.Database.SaetzeArten.satzInfoZeile:
                    return WriteBoQBody_Items(oParentPos, xmlBoQBody, bsBuchGrp, bsKzMwst);
            }
            rPos = m_Beleg.GetNextSibling(rPos);
        }
        return WriteBoQBody_TextOnly(oParentPos, xmlBoQBody);
    }

    /// <summary>
    /// Writes each relevant satzUTitel child as a BoQCtgy and each record of type 0 as a Remark. An
    /// item-type child among the titles shows the mixing message and returns false, which fails the
    /// export. Types 5, 8 and all others are passed over.
    /// </summary>
    private bool WriteBoQBody_Titles(craftsMgt.Database.IBelPos oParentPos, System.Xml.XmlElement xmlBoQBody, string bsBuchGrp, string bsKzMwst)
    {
        // Positionsstrukturen durchgehen
        craftsMgt.Database.IBelPos rPos = m_Beleg.GetFirstChild(oParentPos);
        while (!(base.SYSTEM.IsEmpty(rPos)))
        {
            switch (rPos.m_SatzArt)
            {
                case 5:
                    // Betreff --> muss da immer sein
                    break;
                case 8:
                    // Kopftext --> muss da immer sein
                    break;
                case (int)craftsMgt.Database.SaetzeArten.satzUTitel:
                    // untergeordnete Titel ausgeben
                    if (!(Write_BoQCtgy(rPos, xmlBoQBody, bsBuchGrp, bsKzMwst)))
                    {
                        return false;
                    }
                    break;
                case (int)craftsMgt.Database.SaetzeArten.satzNTe:
                    bool Write_BoQBody_TitlesResult = false;
                    MixedPositionMessage(rPos);
                    return Write_BoQBody_TitlesResult;
                case (int)craftsMgt.Database.SaetzeArten.satzVB:
                    bool Write_BoQBody_TitlesResult2 = false;
                    MixedPositionMessage(rPos);
                    return Write_BoQBody_TitlesResult2;
                case (int)craftsMgt.Database.SaetzeArten.satzZusLohn:
                    bool Write_BoQBody_TitlesResult3 = false;
                    MixedPositionMessage(rPos);
                    return Write_BoQBody_TitlesResult3;
                case (int)craftsMgt.Database.SaetzeArten.satzInfoZeile:
                    bool Write_BoQBody_TitlesResult4 = false;
                    MixedPositionMessage(rPos);
                    return Write_BoQBody_TitlesResult4;
                case 0:
                    Write_Remark(rPos, xmlBoQBody);
                    break;
                default:
                    // alles muss nicht ausgegeben werden.
                    break;
            }
            rPos = m_Beleg.GetNextSibling(rPos);
        }
        return true;
    }

    /// <summary>
    /// Creates one Itemlist and writes items, markup items and remarks into it in sibling order. A
    /// satzUTitel child shows the mixing message and returns false, leaving the Itemlist partly
    /// filled. The results of Write_Item and Write_MarkupItem are not checked.
    /// </summary>
    private bool WriteBoQBody_Items(craftsMgt.Database.IBelPos oParentPos, System.Xml.XmlElement xBoQBody, string bsBuchGrp, string bsKzMwst)
    {
        // Positionsstrukturen durchgehen
        System.Xml.XmlElement xItemlist = base.XML_CreateStructure(xBoQBody, "Itemlist");
        craftsMgt.Database.IBelPos rPos = m_Beleg.GetFirstChild(oParentPos);
        while (!(base.SYSTEM.IsEmpty(rPos)))
        {
            switch (rPos.m_SatzArt)
            {
                case (int)craftsMgt.Database.SaetzeArten.satzBetreff:
                    // Betreff --> muss da immer sein
                    break;
                case (int)craftsMgt.Database.SaetzeArten.satzKopf:
                    // Kopftext --> muss da immer sein
                    break;
                case (int)craftsMgt.Database.SaetzeArten.satzUTitel:
                    bool Write_BoQBody_ItemsResult = false;
                    MixedPositionMessage(rPos);
                    return Write_BoQBody_ItemsResult;
                case (int)craftsMgt.Database.SaetzeArten.satzNTe:
                    Write_Item(rPos, xItemlist, bsBuchGrp, bsKzMwst);
                    break;
                case (int)craftsMgt.Database.SaetzeArten.satzVB:
                    Write_Item(rPos, xItemlist, bsBuchGrp, bsKzMwst);
                    break;
                case (int)craftsMgt.Database.SaetzeArten.satzZusLohn:
                    Write_MarkupItem(rPos, xItemlist, bsBuchGrp, bsKzMwst);
                    break;
                case (int)craftsMgt.Database.SaetzeArten.satzInfoZeile:
                    Write_MarkupItem(rPos, xItemlist, bsBuchGrp, bsKzMwst);
                    break;
                case 0:
                    Write_Remark(rPos, xItemlist);
                    break;
                default:
                    // alles muss nicht ausgegeben werden.
                    break;
            }
            rPos = m_Beleg.GetNextSibling(rPos);
        }
        return true;
    }
    /// <summary>
    /// Walk for flat mode. Titles recurse through Write_BoQCtgyFlat, and every item, markup item
    /// and remark of every level is appended to m_FlatItemlist rather than to xmlBoQBody.
    /// </summary>
    private bool WriteBoQBody_Flat(craftsMgt.Database.IBelPos oParentPos, System.Xml.XmlElement xmlBoQBody, string bsBuchGrp, string bsKzMwst)
    {
        craftsMgt.Database.IBelPos rPos;
        System.Xml.XmlElement xItem;
        double nRi = 0;
        string bsPosTxt = "";
        rPos = m_Beleg.GetFirstChild(oParentPos);
        while (!(base.SYSTEM.IsEmpty(rPos)))
        {
            switch (rPos.m_SatzArt)
            {
                case (int)craftsMgt.Database.SaetzeArten.satzBetreff:
                    // Betreff --> muss da immer sein
                    break;
                case (int)craftsMgt.Database.SaetzeArten.satzKopf:
                    // Kopftext --> muss da immer sein
                    break;
                case (int)craftsMgt.Database.SaetzeArten.satzUTitel:
                    Write_BoQCtgyFlat(rPos, xmlBoQBody, bsBuchGrp, bsKzMwst);
                    break;
                case (int)craftsMgt.Database.SaetzeArten.satzNTe:
                    Write_Item(rPos, m_FlatItemlist, bsBuchGrp, bsKzMwst);
                    break;
                case (int)craftsMgt.Database.SaetzeArten.satzVB:
                    Write_Item(rPos, m_FlatItemlist, bsBuchGrp, bsKzMwst);
                    break;
                case (int)craftsMgt.Database.SaetzeArten.satzZusLohn:
                    Write_MarkupItem(rPos, m_FlatItemlist, bsBuchGrp, bsKzMwst);
                    break;
                case (int)craftsMgt.Database.SaetzeArten.satzInfoZeile:
                    Write_MarkupItem(rPos, m_FlatItemlist, bsBuchGrp, bsKzMwst);
                    break;
                case 0:
                    Write_Remark(rPos, m_FlatItemlist);
                    break;
                default:
                    // alles muss nicht ausgegeben werden.
                    break;
            }
            rPos = m_Beleg.GetNextSibling(rPos);
        }
        // A discount or surcharge on the root becomes its own lump-sum item after all positions.
        // With PosGP 1000 and PosPreis 950, nRi is -50 and the text reads "Rabatt auf LV-Summe".
        // Its RNoPart is the root's running number.
        if (oParentPos.m_SatzArt == BSA_LVROOT && !(TestDec(oParentPos.m_RabattDM, 0, 2)))
        {
            // Rabatt oder Zuschlag auch in ...Itemlist stellen
            xItem = base.XML_CreateStructure(m_FlatItemlist, "Item");
            base.XML_CreateAttribute(xItem, "ID", "ID" + oParentPos.m_RefKey + "_Rabatt");
            base.XML_CreateAttribute(xItem, "RNoPart", GetNextRNoPartFlat(oParentPos));
            nRi = base.SYSTEM.CastDouble(m_Beleg.CalcFieldX(oParentPos, "PosPreis", false)) - base.SYSTEM.CastDouble(m_Beleg.CalcFieldX(oParentPos, "PosGP", false));
            // die anderen Pflichtfelder
            base.XML_CreateElement(xItem, "BillQty", "1");
            base.XML_CreateElement(xItem, "QU", "PSCH");
            base.XML_CreateElement(xItem, "UP", FormatDec(nRi, 2));
            base.XML_CreateElement(xItem, "IT", FormatDec(nRi, 2));
            if (nRi < 0)
            {
                bsPosTxt = "Rabatt auf LV-Summe";
            }
            else
            {
                bsPosTxt = "Zuschlag auf LV-Summe";
            }
            WriteDescription_Simple(xItem, bsPosTxt);
            // telvovia-Extensions
            WriteTelvovia_PosData(xItem, oParentPos, bsBuchGrp, bsKzMwst);
            WriteTelvovia_XRngPauschal(xItem, nRi);
        }
        return true;
    }
    /// <summary>
    /// Walks the records that follow the root as siblings. A satzVKMwst record marks the point
    /// after VAT. Each satzPostenFrei posting before it becomes an item, while a non-zero relevant
    /// posting after it fails the export through Write_AmountItem.
    /// </summary>
    private bool WriteElementsAfterRoot(craftsMgt.Database.IBelPos rPos, System.Xml.XmlElement xmlItemlist, string bsBuchGrp, string bsKzMwst)
    {
        bool bNachMwst = false;
        bNachMwst = false;
        rPos = m_Beleg.GetNextSibling(rPos);
        while (!(base.SYSTEM.IsEmpty(rPos)))
        {
            switch (rPos.m_SatzArt)
            {
                case (int)craftsMgt.Database.SaetzeArten.satzVKMwst:
                    bNachMwst = true;
                    break;
                case (int)craftsMgt.Database.SaetzeArten.satzPostenFrei:
                    if (!(Write_AmountItem(rPos, xmlItemlist, bsBuchGrp, bsKzMwst, bNachMwst)))
                    {
                        return false;
                    }
                    break;
            }
            rPos = m_Beleg.GetNextSibling(rPos);
        }
        return true;
    }
    /// <summary>
    /// Writes one title as BoQCtgy with its own BoQBody, recurses into its children and returns
    /// their result. A title that IsPositionRelevant rejects is skipped and reported as success.
    /// </summary>
    private bool Write_BoQCtgy(craftsMgt.Database.IBelPos rPos, System.Xml.XmlElement xBoQBody, string bsBuchGrpParent, string bsKzMwstParent)
    {
        string bsBuchGrp = "";
        string bsKzMwst = "";
        string sOz = "";
        bool fRes = false;
        if (!(IsPositionRelevant(rPos)))
        {
            return true;
        }
        // Booking group and tax mark are inherited from the parent and replaced only when this
        // position sets its own. The tax mark is kept as three digits, so 7 becomes "007" and 12
        // becomes "012".
        bsBuchGrp = bsBuchGrpParent;
        if (rPos.m_BuchGrp != "" && bsBuchGrpParent != rPos.m_BuchGrp)
        {
            bsBuchGrp = rPos.m_BuchGrp;
        }
        bsKzMwst = bsKzMwstParent;
        if (rPos.m_KzMwst != 0 && base.SYSTEM.CastLong(bsKzMwstParent) != rPos.m_KzMwst)
        {
            bsKzMwst = craftsBase.Modules.CVbsBase.Right("00" + craftsBase.Modules.CVbsBase.CStr(rPos.m_KzMwst), 3);
        }
        // RNoPart is this title's part at depth m_Ebene - 1. When that part is empty, no BoQCtgy
        // is created and the children are written straight into the parent's BoQBody.
        sOz = craftsBase.Modules.CVbsBase.LTrim(craftsBase.Modules.CVbsBase.RTrim(GAEB_OzToken(m_Beleg, rPos.m_PosNr, rPos.m_Ebene - 1)));
        if (sOz == "")
        {
            return WriteBoQBody(rPos, xBoQBody, bsBuchGrp, bsKzMwst);
        }
        System.Xml.XmlElement xBoQCtgy = base.XML_CreateStructure(xBoQBody, "BoQCtgy");
        base.XML_CreateAttribute(xBoQCtgy, "ID", "ID" + rPos.m_RefKey);
        base.XML_CreateAttribute(xBoQCtgy, "RNoPart", sOz);
        // For phases other than 84 the title gets its label text and, when set, CONo, the ALNB
        // group and serial numbers, and NotApplBoQ.
        if (m_DP != "84")
        {
            System.Xml.XmlElement xLabel = base.XML_CreateStructure(xBoQCtgy, "LblTx");
            WriteSimpleTextItem(xLabel, rPos.m_Ktxt1);
            if (rPos.m_Nachtrag != 0)
            {
                base.XML_CreateElement(xBoQCtgy, "CONo", craftsBase.Modules.CVbsBase.CStr(rPos.m_Nachtrag));
            }
            if (m_Beleg.TestZZInfo(rPos))
            {
                base.XML_CreateElement(xBoQCtgy, "ALNBGroupNo", craftsBase.Modules.CVbsBase.CStr(rPos.m_ZZGrpNr));
                base.XML_CreateElement(xBoQCtgy, "ALNBSerNo", craftsBase.Modules.CVbsBase.CStr(rPos.m_ZZLfdNr));
            }
            if (rPos.m_Entfaellt)
            {
                base.XML_CreateElement(xBoQCtgy, "NotApplBoQ", "Yes");
            }
        }
        System.Xml.XmlElement xCtgyBoQBody = base.XML_CreateStructure(xBoQCtgy, "BoQBody");
        fRes = WriteBoQBody(rPos, xCtgyBoQBody, bsBuchGrp, bsKzMwst);
        // Totals are appended after the child BoQBody, and only when prices are written.
        if (m_WithPrices)
        {
            WriteBoQCtgyTotals(xBoQCtgy, rPos);
        }
        WriteTelvovia_PosData(xBoQCtgy, rPos, bsBuchGrp, bsKzMwst);
        return fRes;
    }

    /// <summary>
    /// Flat counterpart of Write_BoQCtgy. The title becomes a Remark in m_FlatItemlist and its
    /// children follow in the same list. With m_Vk2JN set, the title instead collapses into one
    /// lump-sum item of its PosPreis, labelled "Vereinbarungspreis Titel" plus its number, and its
    /// children are not written.
    /// </summary>
    private bool Write_BoQCtgyFlat(craftsMgt.Database.IBelPos rPos, System.Xml.XmlElement xBoQBody, string bsBuchGrpParent, string bsKzMwstParent)
    {
        System.Xml.XmlElement xItem;
        double nRi = 0;
        string bsBuchGrp = "";
        string bsKzMwst = "";
        string bsPosTxt = "";
        if (!(IsPositionRelevant(rPos)))
        {
            return true;
        }
        bsBuchGrp = bsBuchGrpParent;
        if (rPos.m_BuchGrp != "" && bsBuchGrpParent != rPos.m_BuchGrp)
        {
            bsBuchGrp = rPos.m_BuchGrp;
        }
        bsKzMwst = bsKzMwstParent;
        if (rPos.m_KzMwst != 0 && base.SYSTEM.CastLong(bsKzMwstParent) != rPos.m_KzMwst)
        {
            bsKzMwst = craftsBase.Modules.CVbsBase.Right("00" + craftsBase.Modules.CVbsBase.CStr(rPos.m_KzMwst), 3);
        }
        Write_Remark(rPos, m_FlatItemlist);
        BSH.BreakPercent = (double)PrivCalcPercent(rPos);
        if (rPos.m_Vk2JN)
        {
            // Vereinbarungspreis
            xItem = base.XML_CreateStructure(m_FlatItemlist, "Item");
            base.XML_CreateAttribute(xItem, "ID", "ID" + rPos.m_RefKey + "_Summe");
            base.XML_CreateAttribute(xItem, "RNoPart", GetNextRNoPartFlat(rPos));
            nRi = base.SYSTEM.CastDouble(m_Beleg.CalcFieldX(rPos, "PosPreis", false));
            // die anderen Pflichtfelder
            base.XML_CreateElement(xItem, "BillQty", "1");
            base.XML_CreateElement(xItem, "QU", "PSCH");
            base.XML_CreateElement(xItem, "UP", FormatDec(nRi, 2));
            base.XML_CreateElement(xItem, "IT", FormatDec(nRi, 2));
            bsPosTxt = "Vereinbarungspreis Titel " + rPos.m_PosNr;
            WriteDescription_Simple(xItem, bsPosTxt);
            // telvovia-Extensions
            WriteTelvovia_PosData(xItem, rPos, bsBuchGrp, bsKzMwst);
            WriteTelvovia_XRngPauschal(xItem, nRi);
            return true;
        }
        WriteBoQBody(rPos, xBoQBody, bsBuchGrp, bsKzMwst);
        // A title discount or surcharge becomes an extra lump-sum item after the title's children,
        // valued at PosPreis minus PosGP. For example, 950 minus 1000 gives -50 and the "Rabatt"
        // wording. The "_Rabatt" suffix keeps its ID apart from the title's own.
        if (!(TestDec(rPos.m_RabattDM, 0, 2)))
        {
            // Rabatt oder Zuschlag auch in ...Itemlist stellen
            xItem = base.XML_CreateStructure(m_FlatItemlist, "Item");
            base.XML_CreateAttribute(xItem, "ID", "ID" + rPos.m_RefKey + "_Rabatt");
            base.XML_CreateAttribute(xItem, "RNoPart", GetNextRNoPartFlat(rPos));
            // die Titel-Preis-Menge ist immer 1
            nRi = base.SYSTEM.CastDouble(m_Beleg.CalcFieldX(rPos, "PosPreis", false)) - base.SYSTEM.CastDouble(m_Beleg.CalcFieldX(rPos, "PosGP", false));
            // die anderen Pflichtfelder
            base.XML_CreateElement(xItem, "BillQty", "1");
            base.XML_CreateElement(xItem, "QU", "PSCH");
            base.XML_CreateElement(xItem, "UP", FormatDec(nRi, 2));
            base.XML_CreateElement(xItem, "IT", FormatDec(nRi, 2));
            if (nRi < 0)
            {
                bsPosTxt = "Rabatt auf Titelsumme " + rPos.m_PosNr;
            }
            else
            {
                bsPosTxt = "Zuschlag auf Titelsumme " + rPos.m_PosNr;
            }
            WriteDescription_Simple(xItem, bsPosTxt);
            // telvovia-Extensions
            WriteTelvovia_PosData(xItem, rPos, bsBuchGrp, bsKzMwst);
            WriteTelvovia_XRngPauschal(xItem, nRi);
        }
        return true;
    }
    /// <summary>
    /// Writes one Item. For satzNTe and satzVB, quantity, unit, discount and prices come from the
    /// position; any other type becomes one lump sum of 1 PSCH at its PosPreis. The phase decides
    /// which elements appear: award flags and Qty outside invoices, BillQty for invoices.
    /// </summary>
    private bool Write_Item(craftsMgt.Database.IBelPos rPos, System.Xml.XmlElement xmlItemlist, string bsBuchGrp, string bsKzMwstParent)
    {
        string bsKzMwst = "";
        int i = 0;
        double nMenge = 0;
        string bsMe = "";
        double nEP = 0;
        double nGP = 0;
        double nRabatt = 0;
        bool bEPAufg = false;
        double nZeit = 0;
        if (!(IsPositionRelevant(rPos)))
        {
            return true;
        }
        bsKzMwst = bsKzMwstParent;
        if (rPos.m_KzMwst != 0 && base.SYSTEM.CastLong(bsKzMwstParent) != rPos.m_KzMwst)
        {
            bsKzMwst = craftsBase.Modules.CVbsBase.Right("00" + craftsBase.Modules.CVbsBase.CStr(rPos.m_KzMwst), 3);
        }
        System.Xml.XmlElement xItem = base.XML_CreateStructure(xmlItemlist, "Item");
        BSH.BreakPercent = (double)PrivCalcPercent(rPos);
        base.XML_CreateAttribute(xItem, "ID", "ID" + rPos.m_RefKey);
        // Flat items are numbered by running number. Structured items take RNoPart from depth
        // m_ItemPlane and, when that part is present, RNoIndex from the next depth.
        if (m_Flat)
        {
            base.XML_CreateAttribute(xItem, "RNoPart", GetNextRNoPartFlat(rPos));
        }
        else
        {
            base.XML_CreateAttribute(xItem, "RNoPart", craftsBase.Modules.CVbsBase.LTrim(craftsBase.Modules.CVbsBase.RTrim(GAEB_OzToken(m_Beleg, rPos.m_PosNr, m_ItemPlane))));
            if (craftsBase.Modules.CVbsBase.LTrim(GAEB_OzToken(m_Beleg, rPos.m_PosNr, m_ItemPlane + 1)) != "")
            {
                base.XML_CreateAttribute(xItem, "RNoIndex", craftsBase.Modules.CVbsBase.LTrim(craftsBase.Modules.CVbsBase.RTrim(GAEB_OzToken(m_Beleg, rPos.m_PosNr, m_ItemPlane + 1))));
            }

        }
        if (rPos.m_SatzArt == (int)craftsMgt.Database.SaetzeArten.satzNTe || rPos.m_SatzArt == (int)craftsMgt.Database.SaetzeArten.satzVB)
        {
            nMenge = rPos.m_Menge;
            bsMe = rPos.m_Me;
            nRabatt = rPos.m_RabattVH;
            nEP = base.SYSTEM.CastDouble(m_Beleg.CalcFieldX(rPos, "PosEP", false));
            nGP = base.SYSTEM.CastDouble(m_Beleg.CalcFieldX(rPos, "PosPreis", false));
            bEPAufg = false;
            nZeit = 0;
            // With no percentage discount, an amount discount and a non-zero quantity, the unit
            // price is recomputed from the net price. For example, PosPreis 380 with quantity 4
            // gives 95.
            if (TestDec(rPos.m_RabattVH, 0, 2) && !(TestDec(rPos.m_RabattDM, 0, 2)) && !(TestDec(rPos.m_Menge, 0, 3)))
            {
                nEP = base.SYSTEM.CastDouble(m_Beleg.CalcFieldX(rPos, "PosPreis", false)) / rPos.m_Menge;
            }
            // The price breakdown is used only when the position asks for it and the document has
            // more than one price component. A flat invoice (890) writes none (NoUPComps 0).
            if (rPos.m_EPAufgl && m_Beleg.mVorlaufEx.m_AnzEPAnt > 1 && !m_Flat && (rPos.m_SatzArt == (int)craftsMgt.Database.SaetzeArten.satzNTe || rPos.m_SatzArt == (int)craftsMgt.Database.SaetzeArten.satzVB))
            {
                bEPAufg = true;
                nZeit = m_Beleg.CalcEFBZeitGaeb(rPos);
            }
        }
        else
        {
            nMenge = 1;
            bsMe = "PSCH";
            nRabatt = 0;
            nEP = base.SYSTEM.CastDouble(m_Beleg.CalcFieldX(rPos, "PosPreis", false));
            nGP = nEP;
            bEPAufg = false;
            nZeit = 0;
        }
        if (m_DP != "84" && craftsBase.Modules.CVbsBase.Left(m_DP, 2) != "89")
        {
            // These flags are written only for phases other than 84 and other than the invoices.
            if (m_Beleg.TestZZInfo(rPos))
            {
                base.XML_CreateElement(xItem, "ALNGroupNo", craftsBase.Modules.CVbsBase.CStr(rPos.m_ZZGrpNr));
                base.XML_CreateElement(xItem, "ALNSerNo", craftsBase.Modules.CVbsBase.CStr(rPos.m_ZZLfdNr));
            }
            if (rPos.m_Bedarf)
            {
                base.XML_CreateElement(xItem, "Provis", "WithoutTotal");
            }
            if (rPos.m_Entfaellt)
            {
                base.XML_CreateElement(xItem, "NotAppl", "Yes");
            }
            if (!(rPos.m_MatJN))
            { // ohne Material --> nur Arbeit = Stundenangaben
                base.XML_CreateElement(xItem, "HourIt", "Yes");
            }
            if (bEPAufg)
            {
                base.XML_CreateElement(xItem, "UPBkdn", "Yes");
            }
            if (rPos.m_Nachtrag != 0)
            {
                base.XML_CreateElement(xItem, "CONo", craftsBase.Modules.CVbsBase.CStr(rPos.m_Nachtrag));
            }
            if (rPos.m_GAEBxFrM)
            {
                base.XML_CreateElement(xItem, "QtyTBD", "Yes");
            }
        }
        // Qty is written for non-invoice phases, but for 84 only when m_GAEBxFrM is set. Invoices
        // write BillQty instead.
        if (craftsBase.Modules.CVbsBase.Left(m_DP, 2) != "89" && (m_DP != "84" || rPos.m_GAEBxFrM))
        {
            base.XML_CreateElement(xItem, "Qty", FormatDec(nMenge, 3));
        }
        if (craftsBase.Modules.CVbsBase.Left(m_DP, 2) == "89")
        {
            base.XML_CreateElement(xItem, "BillQty", FormatDec(nMenge, 3));
        }
        // Invoices add QU through XML_AddElementWithCheck, while other phases except 84 use
        // XML_AddElementNotEmpty. Phase 84 writes no unit.
        if (craftsBase.Modules.CVbsBase.Left(m_DP, 2) == "89")
        {
            base.XML_AddElementWithCheck(xItem, "QU", CalcGaebEinheit(bsMe));
        }
        else if (m_DP != "84")
        {
            base.XML_AddElementNotEmpty(xItem, "QU", CalcGaebEinheit(bsMe));
        }
        if (m_WithPrices)
        {
            base.XML_CreateElement(xItem, "UP", FormatDec(nEP, 2));
            if (bEPAufg)
            {
                // One UPCompN element per component, counted from the document's m_AnzEPAnt.
                for (i = 1; i <= m_Beleg.mVorlaufEx.m_AnzEPAnt; i++)
                {
                    base.XML_CreateElement(xItem, "UPComp" + craftsBase.Modules.CVbsBase.CStr(i), FormatDec(m_Beleg.CalcEPAnteil(rPos, i), 2));
                }
            }
            // DiscountPcnt appears only when the percentage discount is not zero at two decimals.
            if (!(TestDec(nRabatt, 0, 2)))
            {
                base.XML_CreateElement(xItem, "DiscountPcnt", FormatDec(nRabatt, 2));
            }
            base.XML_CreateElement(xItem, "IT", FormatDec(nGP, 2));
            if (bEPAufg && !(TestDec(nZeit, 0, 2)))
            {
                base.XML_CreateElement(xItem, "TimeQu", FormatDec(nZeit, 2));
            }
        }
        WriteDescription(xItem, rPos);
        // telvovia-Extension
        WriteTelvovia_PosData(xItem, rPos, bsBuchGrp, bsKzMwst);
        WriteTelvovia_ItemData(xItem, rPos);
        return true;
    }
    /// <summary>
    /// Outside phase 84, satzZusLohn and satzInfoZeile positions are written as ordinary items
    /// through Write_Item. In 84 they become MarkupItem, with the DispMenge value as Markup and
    /// PosPreis as IT, numbered the same way as structured items.
    /// </summary>
    private bool Write_MarkupItem(craftsMgt.Database.IBelPos rPos, System.Xml.XmlElement xmlItemlist, string bsBuchGrp, string bsKzMwstParent)
    {
        string bsKzMwst = "";
        if (m_DP != "84")
        {
            return Write_Item(rPos, xmlItemlist, bsBuchGrp, bsKzMwstParent);
        }
        if (!(IsPositionRelevant(rPos)))
        {
            return true;
        }
        bsKzMwst = bsKzMwstParent;
        if (rPos.m_KzMwst != 0 && base.SYSTEM.CastLong(bsKzMwstParent) != rPos.m_KzMwst)
        {
            bsKzMwst = craftsBase.Modules.CVbsBase.Right("00" + craftsBase.Modules.CVbsBase.CStr(rPos.m_KzMwst), 3);
        }
        System.Xml.XmlElement xMarkupItem = base.XML_CreateStructure(xmlItemlist, "MarkupItem");
        base.XML_CreateAttribute(xMarkupItem, "ID", "ID" + rPos.m_RefKey);
        base.XML_CreateAttribute(xMarkupItem, "RNoPart", craftsBase.Modules.CVbsBase.LTrim(craftsBase.Modules.CVbsBase.RTrim(GAEB_OzToken(m_Beleg, rPos.m_PosNr, m_ItemPlane))));
        if (craftsBase.Modules.CVbsBase.LTrim(GAEB_OzToken(m_Beleg, rPos.m_PosNr, m_ItemPlane + 1)) != "")
        {
            base.XML_CreateAttribute(xMarkupItem, "RNoIndex", craftsBase.Modules.CVbsBase.LTrim(craftsBase.Modules.CVbsBase.RTrim(GAEB_OzToken(m_Beleg, rPos.m_PosNr, m_ItemPlane + 1))));
        }
        base.XML_CreateElement(xMarkupItem, "Markup", FormatDec(m_Beleg.CalcFieldX(rPos, "DispMenge", false), 2));
        base.XML_CreateElement(xMarkupItem, "IT", FormatDec(m_Beleg.CalcFieldX(rPos, "PosPreis", false), 2));
        WriteDescription(xMarkupItem, rPos);
        // telvovia-Extension
        WriteTelvovia_PosData(xMarkupItem, rPos, bsBuchGrp, bsKzMwst);
        WriteTelvovia_ItemData(xMarkupItem, rPos);
        return true;
    }
    /// <summary>
    /// Writes one free posting after the root as a single-piece item worth m_VkMat plus m_VkLohn;
    /// 30 and 20 give UP and IT of 50. It is marked as outside the BoQ, and as a surcharge unless
    /// negative. Outside flat mode it returns false. Irrelevant or zero postings return true, and a
    /// posting after VAT shows a message and returns false.
    /// </summary>
    private bool Write_AmountItem(craftsMgt.Database.IBelPos rPos, System.Xml.XmlElement xmlItemlist, string bsBuchGrpParent, string bsKzMwstParent, bool bNachMwst)
    {
        double nPosEP = 0;
        string bsBuchGrp = "";
        string bsKzMwst = "";
        nPosEP = rPos.m_VkMat + rPos.m_VkLohn;
        if (!(m_Flat))
        {
            return false;
        }

        if (!(IsPositionRelevant(rPos)) || TestDec(nPosEP, 0, 2))
        {
            return true;
        }
        if (bNachMwst)
        {
            base.Confirm("", "Zu- oder Abschläge nach Mehrwertsteuerberechnung sind für elektronische Dokumente nicht zugelassen.");
            return false;
        }
        bsBuchGrp = bsBuchGrpParent;
        if (rPos.m_BuchGrp != "" && bsBuchGrpParent != rPos.m_BuchGrp)
        {
            bsBuchGrp = rPos.m_BuchGrp;
        }
        bsKzMwst = bsKzMwstParent;
        if (rPos.m_KzMwst != 0 && base.SYSTEM.CastLong(bsKzMwstParent) != rPos.m_KzMwst)
        {
            bsKzMwst = craftsBase.Modules.CVbsBase.Right("00" + craftsBase.Modules.CVbsBase.CStr(rPos.m_KzMwst), 3);
        }
        System.Xml.XmlElement xItem = base.XML_CreateStructure(xmlItemlist, "Item");
        BSH.BreakPercent = (double)PrivCalcPercent(rPos);
        base.XML_CreateAttribute(xItem, "ID", "ID" + rPos.m_RefKey);
        base.XML_CreateAttribute(xItem, "RNoPart", GetNextRNoPartFlat(rPos));
        // die anderen Pflichtfelder
        base.XML_CreateElement(xItem, "BillQty", "1");
        base.XML_AddElementWithCheck(xItem, "QU", "C62");
        base.XML_CreateElement(xItem, "UP", FormatDec(nPosEP, 2));
        base.XML_CreateElement(xItem, "IT", FormatDec(nPosEP, 2));
        WriteDescription(xItem, rPos);
        // telvovia-Extensions
        WriteTelvovia_PosData(xItem, rPos, bsBuchGrp, bsKzMwst);
        WriteTelvovia_XRngPauschal(xItem, nPosEP);
        base.XML_CreateElement(xItem, "telvovia:OutOfBoQ", "1");
        base.XML_CreateElement(xItem, "telvovia:IsSurcharge", base.SYSTEM.CastLong(nPosEP >= 0));
        return true;
    }
    /// <summary>
    /// Remarks carry only an ID and a description. They are skipped for phase 84 and for positions
    /// that IsPositionRelevant rejects.
    /// </summary>
    private bool Write_Remark(craftsMgt.Database.IBelPos rPos, System.Xml.XmlElement xParent)
    {
        if (!(IsPositionRelevant(rPos)) || m_DP == "84")
        {
            return true;
        }
        System.Xml.XmlElement xItem = base.XML_CreateStructure(xParent, "Remark");
        BSH.BreakPercent = (double)PrivCalcPercent(rPos);
        base.XML_CreateAttribute(xItem, "ID", "ID" + rPos.m_RefKey);
        WriteDescription(xItem, rPos);
        return true;
    }
    /// <summary>
    /// Writes a text block as AddText, with its first line as OutlineAddText and all lines as
    /// DetailAddText. An empty text writes nothing.
    /// </summary>
    private void Write_AddText(System.Xml.XmlElement xmlParent, string bsText)
    {
        if (bsText == "")
        {
            return;
        }
        craftsMgt.craftsMgtTextML oText = base.Create_TextML();
        oText.Text = bsText;
        // einzeln
        System.Xml.XmlElement xAddText = base.XML_CreateStructure(xmlParent, "AddText");
        System.Xml.XmlElement xLine = base.XML_CreateStructure(xAddText, "OutlineAddText");
        WriteSimpleTextItem(xLine, oText.Line(0));
        // alles
        xLine = base.XML_CreateStructure(xAddText, "DetailAddText");
        WriteSimpleTextItemO(xLine, oText);
    }

    private bool WriteBoQBody_TextOnly(craftsMgt.Database.IBelPos oParentPos, System.Xml.XmlElement xmlBoQBody)
    {
        return true;
    }
    private void WriteSimpleTextItem(System.Xml.XmlElement xLabel, string bsTxt)
    {
        craftsMgt.craftsMgtTextML oText = base.Create_TextML();
        oText.Text = bsTxt;
        WriteSimpleTextItemO(xLabel, oText);
    }
    /// <summary>
    /// Writes each line as a span, with a br element before every line except the first. A line
    /// equal to the one before it is skipped only within the first two lines: "A", "A", "B" give
    /// span A, br, span B. An empty first line is also skipped.
    /// </summary>
    private void WriteSimpleTextItemO(System.Xml.XmlElement xLabel, craftsMgt.craftsMgtTextML oText)
    {
        int nLen = 0;
        int i = 0;
        string bsTxt = "";
        string sSaveTxt = "";
        nLen = oText.LineCount;
        i = 0;
        sSaveTxt = "";
        while (i < nLen)
        {
            bsTxt = oText.Line(i);
            if (bsTxt != sSaveTxt || i > 1)
            {
                if (i > 0)
                {
                    base.XML_CreateElement(xLabel, "br", "");
                }
                base.XML_AddElementNotEmpty(xLabel, "span", bsTxt);
            }
            sSaveTxt = bsTxt;
            i++;
        }
    }
    /// <summary>
    /// Phase 84 writes bidder text complements instead. All other phases write the full position
    /// text from GetPosTextEx as DetailTxt and m_Ktxt1 as OutlineText.
    /// </summary>
    private void WriteDescription(System.Xml.XmlElement xItem, craftsMgt.Database.IBelPos rPos)
    {
        if (m_DP == "84")
        {
            WriteDescription84(xItem, rPos);
            return;
        }
        System.Xml.XmlElement xDesc = base.XML_CreateStructure(xItem, "Description");
        System.Xml.XmlElement xFullText = base.XML_CreateStructure(xDesc, "CompleteText");
        System.Xml.XmlElement xDetailTxt = base.XML_CreateStructure(xFullText, "DetailTxt");
        System.Xml.XmlElement xText = base.XML_CreateStructure(xDetailTxt, "Text");
        craftsMgt.craftsMgtTextML oText = m_Beleg.GetPosTextEx(rPos);
        WriteSimpleTextItemO(xText, oText);
        System.Xml.XmlElement xOutlineText = base.XML_CreateStructure(xFullText, "OutlineText");
        System.Xml.XmlElement xOutlTxt = base.XML_CreateStructure(xOutlineText, "OutlTxt");
        System.Xml.XmlElement xTextOutlTxt = base.XML_CreateStructure(xOutlTxt, "TextOutlTxt");
        WriteSimpleTextItem(xTextOutlTxt, rPos.m_Ktxt1);
    }
    /// <summary>
    /// Same structure as WriteDescription, but one given text fills both the detail and the
    /// outline. It is used for generated lump-sum items.
    /// </summary>
    private void WriteDescription_Simple(System.Xml.XmlElement xItem, string bsText)
    {
        System.Xml.XmlElement xDesc = base.XML_CreateStructure(xItem, "Description");
        System.Xml.XmlElement xFullText = base.XML_CreateStructure(xDesc, "CompleteText");
        System.Xml.XmlElement xDetailTxt = base.XML_CreateStructure(xFullText, "DetailTxt");
        System.Xml.XmlElement xText = base.XML_CreateStructure(xDetailTxt, "Text");
        WriteSimpleTextItem(xText, bsText);
        System.Xml.XmlElement xOutlineText = base.XML_CreateStructure(xFullText, "OutlineText");
        System.Xml.XmlElement xOutlTxt = base.XML_CreateStructure(xOutlineText, "OutlTxt");
        System.Xml.XmlElement xTextOutlTxt = base.XML_CreateStructure(xOutlTxt, "TextOutlTxt");
        WriteSimpleTextItem(xTextOutlTxt, bsText);
    }

    /// <summary>
    /// Reads the position's dimension records from the document key plus reference key plus "TB",
    /// for as long as they belong to this document and position. Each record with code "TB" plus a
    /// number and value "B000" starts a TextComplement for that bidder; "TB3" gives MarkLbl 3. The
    /// Description wrapper is created at the first such record, so positions without one get no
    /// Description.
    /// </summary>
    private void WriteDescription84(System.Xml.XmlElement xItem, craftsMgt.Database.IBelPos rPos)
    {
        System.Xml.XmlElement xDesc;
        System.Xml.XmlElement xFullText;
        System.Xml.XmlElement xDetailTxt;
        System.Xml.XmlElement xComplBody;
        craftsMgt.Database.IBelPosDimension req;
        int nBidder = 0;
        xDesc = null;
        xFullText = null;
        xDetailTxt = null;
        req = base.Create_BelPosDimension();
        ((saRecordLib.IsaRecord)req).FindFirst(m_Beleg.mBelegKey + rPos.m_RefKey + "TB", 26);
        while (m_Beleg.GehoertZuBeleg(req) && req.m_RefKey == rPos.m_RefKey)
        {
            if (craftsBase.Modules.CVbsBase.Len(req.m_DimCode) > 2 && craftsBase.Modules.CVbsBase.SubStr(req.m_DimCode, 1, 2) == "TB" && req.m_DimValue == "B000")
            { // Eintragung auf Position
                nBidder = base.SYSTEM.CastLong(craftsBase.Modules.CVbsBase.SubStr(req.m_DimCode, 3, craftsBase.Modules.CVbsBase.Len(req.m_DimCode) - 2));
                if (nBidder > 0)
                {
                    if (base.SYSTEM.IsEmpty(xDetailTxt))
                    {
                        xDesc = base.XML_CreateStructure(xItem, "Description");
                        xFullText = base.XML_CreateStructure(xDesc, "CompleteText");
                        xDetailTxt = base.XML_CreateStructure(xFullText, "DetailTxt");
                    }
                    xComplBody = base.XML_CreateStructure(xDetailTxt, "TextComplement");
                    base.XML_CreateAttribute(xComplBody, "MarkLbl", craftsBase.Modules.CVbsBase.CStr(nBidder));
                    base.XML_CreateAttribute(xComplBody, "Kind", "Bidder");
                    xComplBody = base.XML_CreateStructure(xComplBody, "ComplBody");
                    WriteTextComplementText(xComplBody, req);
                }
            }
            ((saRecordLib.IsaRecord)req).GoNext();
        }
    }
    /// <summary>
    /// A second record instance is positioned on the same record, so the caller's scan is not
    /// moved. It then collects the comments of that record and of the following records with the
    /// same reference and code whose value starts with "B".
    /// </summary>
    private void WriteTextComplementText(System.Xml.XmlElement xComplBody, craftsMgt.Database.IBelPosDimension recDim)
    {
        craftsMgt.craftsMgtTextML oText = base.Create_TextML();
        craftsMgt.Database.IBelPosDimension req;
        req = recDim.CreateNewInstance();
        ((saRecordLib.IsaRecord)req).SeekTo(((saRecordLib.IsaRecord)recDim).Recno);
        while (m_Beleg.GehoertZuBeleg(req) && req.m_RefKey == recDim.m_RefKey && req.m_DimCode == recDim.m_DimCode && craftsBase.Modules.CVbsBase.SubStr(req.m_DimValue, 1, 1) == "B")
        {
            oText.AppendLine(req.m_Comment);
            ((saRecordLib.IsaRecord)req).GoNext();
        }
        WriteSimpleTextItemO(xComplBody, oText);
    }

    /// <summary>
    /// Writes Totals, where Total is PosGP plus nAmountOutOfBoQ. With m_Vk2JN set, TotalLSUM from
    /// PosPreis becomes TotalNet. Otherwise a non-zero m_RabattDM adds DiscountAmt and
    /// TotAfterDisc: 1000 less 50 gives 950 for both TotAfterDisc and TotalNet. The Totals element
    /// is returned so callers can extend it.
    /// </summary>
    private System.Xml.XmlElement WriteTotals_Netto(System.Xml.XmlElement xParent, craftsMgt.Database.IBelPos rPos, double nAmountOutOfBoQ)
    {
        System.Xml.XmlElement xTotals;
        double nGP = 0;
        double nRabatt = 0;
        xTotals = base.XML_CreateStructure(xParent, "Totals");
        nGP = base.SYSTEM.CastDouble(m_Beleg.CalcFieldX(rPos, "PosGP", false)) + nAmountOutOfBoQ;
        nRabatt = rPos.m_RabattDM;
        // Gesamtpreis fuer Position
        base.XML_CreateElement(xTotals, "Total", FormatDec(nGP, 2));
        if (rPos.m_Vk2JN)
        {
            // Vereinbarungspreis
            nGP = base.SYSTEM.CastDouble(m_Beleg.CalcFieldX(rPos, "PosPreis", false)) + nAmountOutOfBoQ;
            base.XML_CreateElement(xTotals, "TotalLSUM", FormatDec(nGP, 2));
        }
        else if (!(TestDec(nRabatt, 0, 2)))
        {
            // Rabattbetrag
            base.XML_CreateElement(xTotals, "DiscountAmt", FormatDec(nRabatt, 2));
            nGP = nGP - nRabatt;
            base.XML_CreateElement(xTotals, "TotAfterDisc", FormatDec(nGP, 2));
        }
        // Nettobetrag fuer Position
        base.XML_CreateElement(xTotals, "TotalNet", FormatDec(nGP, 2));
        return xTotals;
    }
    /// <summary>
    /// Title totals are written only for a full export.
    /// </summary>
    private void WriteBoQCtgyTotals(System.Xml.XmlElement xParent, craftsMgt.Database.IBelPos rPos)
    {
        // Zwischensummen am Ende der Titel
        if (m_fAll)
        {
            WriteTotals_Netto(xParent, rPos, 0);
        }
    }

    /// <summary>
    /// Award totals for the root are written only for a full export.
    /// </summary>
    private void WriteAwardBoQInfoTotals(System.Xml.XmlElement xParent)
    {
        if (m_fAll)
        {
            WriteTotals_Netto(xParent, m_Beleg.LVRoot(), 0);
        }
    }
    /// <summary>
    /// Always writes the root totals into BoQInfo. It then adds one VATPart for each VAT-sum record
    /// of range "G" with a non-zero net amount, reading them in key order while they still belong
    /// to this document.
    /// </summary>
    private void WriteInvoiceBoQInfoTotals(System.Xml.XmlElement xParent)
    {
        craftsMgt.Database.IBelPos rRootPos = m_Beleg.LVRoot();
        m_TotalNetAfterBoQ = 0;
        System.Xml.XmlElement xTotals = WriteTotals_Netto(xParent, rRootPos, m_TotalNetAfterBoQ);
        System.Xml.XmlElement xVATRange;
        craftsMgt.Database.IBelegMwstSummen RET = base.Create_BelegMwstSummen(true);
        ((saRecordLib.IsaRecord)RET).FindFirst(m_Beleg.mBelegKey + "G", 19);
        while (m_Beleg.GehoertZuBeleg(RET) && RET.m_Bereich == "G")
        {
            if (!(TestDec(RET.m_Netto, 0, 2)))
            {
                // MwST-Bereich aufmachen
                xVATRange = base.XML_CreateStructure(xTotals, "VATPart");
                // satz
                base.XML_CreateAttribute(xVATRange, "VATPcnt", FormatDec(RET.m_Satz, 2));
                // netto
                base.XML_CreateElement(xVATRange, "TotalNetPart", FormatDec(RET.m_Netto, 2));
                // VAT
                base.XML_CreateElement(xVATRange, "VATAmount", FormatDec(RET.m_MWSt, 2));
                // The VAT mark is found through the document's VAT records by category. When that
                // lookup finds nothing, only the rate and the description are added.
                if (m_enableExtensions)
                {
                    // ermittle das Mwst-Kennzeichen auf Basis des lieferbaren Datensatzes.
                    if (!base.SYSTEM.IsEmpty(FindMwstKennzeichen2(RET.m_MWStKateg)))
                    {
                        base.XML_AddElementNotEmpty(xVATRange, "telvovia:BuchGrp", recMwstKennzeichen.m_BuchGrp);
                        base.XML_AddElementNotEmpty(xVATRange, "telvovia:KzMwst", recMwstKennzeichen.m_KzMwst);
                        base.XML_AddElementNotEmpty(xVATRange, "telvovia:CategoryCode", recMwstKennzeichen.m_CodeXRng);
                    }
                    base.XML_CreateElement(xVATRange, "telvovia:RateApplicablePercent", FormatDec(RET.m_Satz, 2));
                    // telvovia-Extension
                    base.XML_CreateElement(xVATRange, "telvovia:MWSt_Description", RET.m_Bez1 + " " + RET.m_Bez2);
                }
            }
            ((saRecordLib.IsaRecord)RET).GoNext();
        }
        // telvovia-Extensions
        if (m_enableExtensions)
        {
            base.XML_CreateElement(xTotals, "telvovia:GesamtNetto", FormatDec(m_Beleg.CalcFieldX(rRootPos, "LVNETTO", false), 2));
        }
    }

    //===============================================
    // telvovia-Extensions Utility-Methoden und Daten
    //===============================================
    private void WriteTelvovia_PosData(System.Xml.XmlElement xItem, craftsMgt.Database.IBelPos rPos, string bsBuchGrp, string bsKzMwst)
    {
        // Always adds the record type. For BSA_LVROOT, satzUTitel, satzNTe, satzVB, satzZusLohn,
        // satzInfoZeile and satzPostenFrei records it also adds the position and article numbers
        // and, when the VAT mark for the booking group and tax mark is found, its fields and rate.
        if (!(m_enableExtensions))
        {
            return;
        }
        base.XML_CreateElement(xItem, "telvovia:SatzArt", craftsBase.Modules.CVbsBase.CStr(rPos.m_SatzArt));
        if (rPos.m_SatzArt != BSA_LVROOT && rPos.m_SatzArt != (int)craftsMgt.Database.SaetzeArten.satzUTitel && rPos.m_SatzArt != (int)craftsMgt.Database.SaetzeArten.satzNTe && rPos.m_SatzArt != (int)craftsMgt.Database.SaetzeArten.satzVB && rPos.m_SatzArt != (int)craftsMgt.Database.SaetzeArten.satzZusLohn && rPos.m_SatzArt != (int)craftsMgt.Database.SaetzeArten.satzInfoZeile && rPos.m_SatzArt != (int)craftsMgt.Database.SaetzeArten.satzPostenFrei)
        {
            return;
        }
        base.XML_AddElementNotEmpty(xItem, "telvovia:PosNr", rPos.m_PosNr);
        base.XML_AddElementNotEmpty(xItem, "telvovia:ArtNr", rPos.m_ArtNr);
        if (!(base.SYSTEM.IsEmpty(FindMwstKennzeichen(bsBuchGrp, bsKzMwst))))
        {
            base.XML_AddElementNotEmpty(xItem, "telvovia:BuchGrp", recMwstKennzeichen.m_BuchGrp);
            base.XML_AddElementNotEmpty(xItem, "telvovia:KzMwst", recMwstKennzeichen.m_KzMwst);
            base.XML_AddElementNotEmpty(xItem, "telvovia:CategoryCode", recMwstKennzeichen.m_CodeXRng);
            base.XML_AddElementNotEmpty(xItem, "telvovia:RateApplicablePercent", FormatDec(recMwstKennzeichen.m_Satz, 2));
        }
    }
    /// <summary>
    /// Adds a Price block with a derived quantity and, when the position has an amount discount, a
    /// Charge block. Nothing is written when PosEP is zero at two decimals.
    /// </summary>
    private void WriteTelvovia_ItemData(System.Xml.XmlElement xItem, craftsMgt.Database.IBelPos rPos)
    {
        double EP = 0;
        double GP = 0;
        double Qty = 0;
        System.Xml.XmlElement xCharge;
        double nRabattDM = 0;
        double nRabattPcnt = 0;
        string bsChIn = "";
        string bsDescr = "";

        if (!(m_enableExtensions))
        {
            return;
        }
        EP = base.SYSTEM.CastDouble(m_Beleg.CalcFieldX(rPos, "PosEP", false));
        if (TestDec(EP, 0, 2))
        {
            return;
        }
        // EP is made positive so that the sign moves into Qty: EP -10 with GP -30 gives EP 10 and
        // Qty -3, and EP 12.5 with GP 50 gives Qty 4.
        if (EP < 0)
        {
            EP = 0 - EP;
        }
        GP = base.SYSTEM.CastDouble(m_Beleg.CalcFieldX(rPos, "PosGP", false));
        Qty = GP / EP;
        xCharge = base.XML_CreateStructure(xItem, "telvovia:Price");
        base.XML_CreateElement(xCharge, "telvovia:Qty", FormatDec(Qty, 6));
        base.XML_CreateElement(xCharge, "telvovia:EP", FormatDec(EP, 2));
        base.XML_CreateElement(xCharge, "telvovia:GP", FormatDec(GP, 2));
        // The discount amount takes the sign opposite to GP. With GP 1000 and m_RabattDM 50 this
        // gives -50, -5 percent, indicator "false" and reason "Rabatt"; with m_RabattDM -50 it
        // gives 5 percent, "true" and "Zuschlag".
        if (GP < 0)
        {
            nRabattDM = rPos.m_RabattDM;
        }
        else
        {
            nRabattDM = 0 - rPos.m_RabattDM;
        }
        if (!(TestDec(nRabattDM, 0, 2)) && !(TestDec(GP, 0, 2)))
        {
            nRabattPcnt = nRabattDM / GP * 100;
            bsChIn = base.IIF(nRabattPcnt < 0, "false", "true");
            bsDescr = base.IIF(rPos.m_RabattDM < 0, "Zuschlag", "Rabatt");
            xCharge = base.XML_CreateStructure(xItem, "telvovia:Charge");
            base.XML_CreateElement(xCharge, "telvovia:ChargeIndicator", bsChIn);
            base.XML_CreateElement(xCharge, "telvovia:ChargeBase", FormatDec(GP, 2));
            base.XML_CreateElement(xCharge, "telvovia:ChargePercent", FormatDec(nRabattPcnt, 6));
            base.XML_CreateElement(xCharge, "telvovia:ChargeAmount", FormatDec(nRabattDM, 2));
            base.XML_CreateElement(xCharge, "telvovia:ChargeReason", bsDescr);
        }
    }
    /// <summary>
    /// Price block for a generated lump-sum item: EP holds the absolute amount, GP the signed
    /// amount and Qty 1 or -1. An amount of -50 gives Qty -1, EP 50 and GP -50. A zero amount
    /// writes nothing.
    /// </summary>
    private void WriteTelvovia_XRngPauschal(System.Xml.XmlElement xItem, double nAmount)
    {
        double EP = 0;
        double GP = 0;
        double Qty = 0;
        if (!(m_enableExtensions))
        {
            return;
        }
        EP = base.SYSTEM.CastDouble(nAmount);
        if (TestDec(EP, 0, 2))
        {
            return;
        }
        GP = base.IIF(EP < 0, 0 - EP, EP);
        Qty = EP / GP;
        System.Xml.XmlElement xCharge = base.XML_CreateStructure(xItem, "telvovia:Price");
        base.XML_CreateElement(xCharge, "telvovia:Qty", FormatDec(Qty, 6));
        base.XML_CreateElement(xCharge, "telvovia:EP", FormatDec(GP, 2));
        base.XML_CreateElement(xCharge, "telvovia:GP", FormatDec(EP, 2));
    }

    /// <summary>
    /// Reuses the cached record when it already holds the requested tax mark and booking group.
    /// Otherwise the document's own VAT-mark record supplies m_AbYMD, and the master record is
    /// found by tax mark, booking group and that date. Returns null when either lookup fails.
    /// </summary>
    private craftsMgt.Database.IMwstKennzeichen FindMwstKennzeichen(string BuchGrp, string KzMwst)
    {
        if (base.SYSTEM.IsEmpty(recMwstKennzeichen))
        {
            recMwstKennzeichen = base.Create_MwstKennzeichen();
        }
        if (base.SYSTEM.IsEmpty(recBelegMwstKennzeichen))
        {
            recBelegMwstKennzeichen = base.Create_BelegMwstKennzeichen(true);
        }
        if (recMwstKennzeichen.m_KzMwst == KzMwst && recMwstKennzeichen.m_BuchGrp == BuchGrp)
        {
            return recMwstKennzeichen;
        }
        ((saRecordLib.IsaRecord)recBelegMwstKennzeichen).CurrentKey = 0;
        if (!(((saRecordLib.IsaRecord)recBelegMwstKennzeichen).FindFirst(m_Beleg.mBelegKey + craftsBase.Modules.CVbsBase.KeyStr(KzMwst, 3) + craftsBase.Modules.CVbsBase.KeyStr(BuchGrp, 10), 31)))
        {
            return null;
        }
        ((saRecordLib.IsaRecord)recMwstKennzeichen).CurrentKey = 0;
        if (!(((saRecordLib.IsaRecord)recMwstKennzeichen).FindFirst(craftsBase.Modules.CVbsBase.KeyStr(KzMwst, 3) + craftsBase.Modules.CVbsBase.KeyStr(BuchGrp, 10) + craftsBase.Modules.CVbsBase.KeyStr(recBelegMwstKennzeichen.m_AbYMD, 8), 21)))
        {
            return null;
        }
        return recMwstKennzeichen;
    }

    /// <summary>
    /// Starts from a VAT category instead: the document's VAT-mark record found on key 1 supplies
    /// the booking group, tax mark and m_AbYMD for the master lookup. It shares the cache with
    /// FindMwstKennzeichen, so either call can replace what the other found.
    /// </summary>
    private craftsMgt.Database.IMwstKennzeichen FindMwstKennzeichen2(string bsMWStKateg)
    {
        string bsBuchGrp = "";
        string bsKzMwst = "";
        if (base.SYSTEM.IsEmpty(recMwstKennzeichen))
        {
            recMwstKennzeichen = base.Create_MwstKennzeichen();
        }
        if (base.SYSTEM.IsEmpty(recBelegMwstKennzeichen))
        {
            recBelegMwstKennzeichen = base.Create_BelegMwstKennzeichen(true);
        }
        if (recMwstKennzeichen.m_MWStKateg == bsMWStKateg)
        {
            return recMwstKennzeichen;
        }
        ((saRecordLib.IsaRecord)recBelegMwstKennzeichen).CurrentKey = 1;
        if (!(((saRecordLib.IsaRecord)recBelegMwstKennzeichen).FindFirst(m_Beleg.mBelegKey + craftsBase.Modules.CVbsBase.KeyStr(bsMWStKateg, 3), 21)))
        {
            return null;
        }
        bsBuchGrp = recBelegMwstKennzeichen.m_BuchGrp;
        bsKzMwst = recBelegMwstKennzeichen.m_KzMwst;
        ((saRecordLib.IsaRecord)recMwstKennzeichen).CurrentKey = 0;
        if (!(((saRecordLib.IsaRecord)recMwstKennzeichen).FindFirst(craftsBase.Modules.CVbsBase.KeyStr(bsKzMwst, 3) + craftsBase.Modules.CVbsBase.KeyStr(bsBuchGrp, 10) + craftsBase.Modules.CVbsBase.KeyStr(recBelegMwstKennzeichen.m_AbYMD, 8), 21)))
        {
            return null;
        }
        return recMwstKennzeichen;
    }



    //===============================================
    // StringUtilities
    //===============================================
    private string FormatDate(string bsParamDate)
    {
        // Reorders the text from BSH.DateStr, read by fixed positions as day, month and year, into
        // year-month-day: characters 1-2 give the day, 4-5 the month and 7-10 the year.
        string DateStr = "";
        DateStr = BSH.DateStr(bsParamDate);
        return craftsBase.Modules.CVbsBase.SubStr(DateStr, 7, 4) + "-" + craftsBase.Modules.CVbsBase.SubStr(DateStr, 4, 2) + "-" + craftsBase.Modules.CVbsBase.SubStr(DateStr, 1, 2);
    }
    private string FormatDec(object val, int dec)
    {
        // Formats to dec decimals in a field 18 wide, trims the left padding and turns any comma
        // into a point, since the XML values use a decimal point.
        return craftsBase.Modules.CVbsBase.Replace(craftsBase.Modules.CVbsBase.LTrim(base.SYSTEM.FormatDouble(base.SYSTEM.CastDouble(val), 18, dec)), ",", ".");
    }
    private bool TestDec(double d1, double d2, int dec)
    {
        // Compares two numbers after both are rounded to dec decimals by formatting, so
        // TestDec(0.004, 0, 2) is true. Most callers use it as a zero test.
        return base.SYSTEM.FormatDouble(d1, 18, dec) == base.SYSTEM.FormatDouble(d2, 18, dec);
    }
    private void MixedPositionMessage(craftsMgt.Database.IBelPos rPos)
    {
        // Shows the mixing message with the position's number and text. Callers return false right
        // after it.
        base.Confirm2("", "Titel und Positionen dürfen in einem GAEB-LV nicht gemischt werden.", rPos.m_PosNr + " " + rPos.m_Ktxt1);
    }
    private int PrivCalcPercent(craftsMgt.Database.IBelPos rPos)
    {
        // Maps a running number onto the range between the first and last running numbers. First
        // 100, last 300 and current 150 give 25. An empty range or a number before the first gives
        // 0.
        int nResult = 0;
        int nLfdNrAbs = 0;
        int lPergentMax = 0;
        int nLfdNr = base.SYSTEM.CastLong(rPos.m_LfdNr);
        lPergentMax = m_nLfdNrLast - m_nLfdNrFirst;
        nLfdNrAbs = nLfdNr - m_nLfdNrFirst;
        if (lPergentMax > 0 && nLfdNrAbs >= 0)
        {
            nResult = base.SYSTEM.CastLong(nLfdNrAbs * 100d / lPergentMax);
        }
        else
        {
            nResult = 0;
        }
        return nResult;
    }
    private string GetBelegDatum()
    {
        // Joins day, month and year with dots before the text is passed through FormatDate.
        return m_Beleg.mVorlauf.m_TAG + "." + m_Beleg.mVorlauf.m_MONAT + "." + m_Beleg.mVorlauf.m_JAHR;
    }
    private string GetFaelligDatum()
    {
        // Both the due date and the date in GetSkontoDatum come from CalcExtraField, evaluated on
        // the root position.
        return m_Beleg.CalcExtraField("[FaelligDatum]", m_Beleg.LVRoot());
    }
    private string GetSkontoDatum()
    {
        return m_Beleg.CalcExtraField("[SkontoDatum]", m_Beleg.LVRoot());
    }

    private bool IsPositionRelevant(craftsMgt.Database.IBelPos rPos)
    {
        // A partial export keeps only marked positions. Invoices also drop positions with
        // m_Alternativ, m_Bedarf or m_Entfaellt set, and positions whose PosPreis is zero at two
        // decimals.
        if (!(m_fAll) && !(rPos.m_Marked))
        {
            return false;
        }
        if (craftsBase.Modules.CVbsBase.Left(m_DP, 2) == "89")
        {
            if (rPos.m_Alternativ || rPos.m_Bedarf || rPos.m_Entfaellt || TestDec(base.SYSTEM.CastDouble(m_Beleg.CalcFieldX(rPos, "PosPreis", false)), 0, 2))
            {
                return false;
            }
        }
        return true;
    }
    private string GetUZProperty(string bsUZ, string cPropName)
    {
        string result = "";
        result = "";
        craftsMgt.Database.IZusatztexte RET = base.Create_Zusatztexte();
        ((saRecordLib.IsaRecord)RET).CurrentKey = 0;
        // The key is the property name followed by the m_UNSERZEI value, padded to 18 characters.
        // When no record is found, the result is "".
        if (((saRecordLib.IsaRecord)RET).FindFirst(craftsBase.Modules.CVbsBase.KeyStr(cPropName + bsUZ, 18), 18))
        {
            result = RET.m_Text42;
        }
        return result;
    }
    private string CalcGaebEinheit(string mMe)
    {
        // Keeps the first four characters of the unit and drops trailing blanks: "m2" stays "m2"
        // and "Stunde" becomes "Stun".
        return craftsBase.Modules.CVbsBase.RTrim(craftsBase.Modules.CVbsBase.SubStr(mMe + "    ", 1, 4));
    }
    private string GetNextRNoPartFlat(craftsMgt.Database.IBelPos rPos)
    {
        // Flat numbering uses the running number, so items generated for a title or for the root
        // share that position's number.
        return rPos.m_LfdNr;
    }

}
}
