/*
 * Exports a document record as an electronic invoice file, in one of three forms selected by the
 * document type's kind value: 0 gives a PDF, 1 gives XML, and 2 gives a hybrid PDF with embedded
 * XML. The public entry point first asks the user whether to reuse an existing export. It then
 * runs the export and records the resulting file on the document before mailing it. Kinds 1 and 2
 * first build an intermediate x89 file with GaebExportXml and then turn it into XML with an XSLT
 * stylesheet. The shared bsAttachmentList is filled while that intermediate file is built and is
 * read back when disclaimer text is printed. Every temporary spool, PDF and x89 file is deleted
 * once the final file exists.
 */
namespace dalririo.translated
{
using System;
using System.Runtime.InteropServices;
using global::System.Collections.Generic;
using global::System.Xml;
using global::craftsMgt.Database;
using global::craftsBase.Interfaces;
using global::craftsBase.Modules;
using global::saRecordLib;

/// <summary>
/// Modul XRechnung-Export
/// Generiert die Datendatei für die elektronische Rechnungslegung
/// </summary>
[ComVisible(true)]
[Guid("7435426D-10C0-4B3A-9CA3-BF80000ED611")]
[ClassInterface(ClassInterfaceType.None)]
public class Xrechnung_Export : CDalriRio, IXrechnung_Export
{
    public Xrechnung_Export(CVbsFormModule param_Form) : base(param_Form)
    {
    }

    /// <summary>
    /// Liste der Dokumente, die der elektronischen Rechnung beigelegt werden
    /// </summary>
    public string bsAttachmentList { get; set; }

    /// <summary>
    /// Resets the attachment list so that no state is carried over from an earlier export.
    /// </summary>
    public override void DalriRioMain()
    {
        this.bsAttachmentList = "";
    }

    private Xrechnung_Export ThisObject()
    {
        return this;
    }

    public override void OnInit()
    {
    }

    public override void OnDestroy()
    {
    }

    /// <summary>
    /// ExportEDoc
    /// Exportiert ein elektronisches Dokument
    /// </summary>
    /// <param name="oBeleg">der zu exportierende Beleg</param>
    /// <param name="oFORM">die Form, in der die Funktion ausgeführt wird</param>
    public string ExportEDoc(object oBeleg, object oFORM)
    {
        // The untyped parameters are cast directly, so passing any other object types throws
        // InvalidCastException.
        return this.private_ExportEDoc((TmpBelMain)oBeleg, (ICraftsForm)oFORM);
    }

    /// <summary>
    /// Returns the path of the created file, or "" when the user declines a prompt or the export
    /// fails.
    /// </summary>
    private string private_ExportEDoc(TmpBelMain oBeleg, ICraftsForm oFORM)
    {
        string bsQuest = "";
        string bsText = "";
        string bsResult = null;
        string bsMailAddr = null;

        // The export stops silently unless the disclaimer check identified by this number is
        // accepted.
        if (!this.BSH.Main.CheckDisclaimer(this.FormModule, 30001))
        {
            return "";
        }

        // A non-empty XML stamp means this document was already exported. The user chooses between
        // showing the existing file, cancelling, or going on to overwrite it.
        if (oBeleg.mVorlaufEx.m_StampXml != "")
        {
            bsQuest = "Wollen Sie das vorhandene Dokument anzeigen?";
            bsText = "Es wurde bereits ein elektronisches Dokument erstellt." + CVbsBase.CHR(13) + CVbsBase.CHR(10)
                + "Sie können jetzt das existierende Dokument anzeigen." + CVbsBase.CHR(13) + CVbsBase.CHR(10)
                + "Wenn Sie mit 'Nein' antworten, wird ein neues Dokument erstellt.";

            switch (this.Confirm2("YesNoCancel", bsQuest, bsText))
            {
                case "Cancel":
                    return "";
                case "Yes":
                    oBeleg.ShowXRechnung();
                    return "";
                // "No" and any other answer need a second Yes before a new file replaces the
                // existing one.
                default:
                    bsQuest = "Neues Dokument erstellen?";
                    bsText = "Wenn Sie das vorhandene Dokument bereits versandt haben, sollten Sie diesen Vorgang nur ausführen, wenn Sie den Empfänger darüber benachrichtigt haben, dass das bisherige Dokument nicht mehr verwendet werden darf.";
                    if ("Yes" != this.Confirm2("YesNo", bsQuest, bsText))
                    {
                        return "";
                    }
                    break;
            }
        }

        bsResult = DoExport(oBeleg, oFORM);

        bsMailAddr = "";
        // On success, a file reference stamp for the new file replaces the XML stamp and the HTML
        // stamp is cleared. Both are persisted before the file is mailed to the document's invoice
        // address under the customer number.
        if (bsResult != "")
        {
            oBeleg.mVorlaufEx.m_StampXml = this.BSH.Main.GetFileRefStamp(bsResult, true, true);
            oBeleg.mVorlaufEx.m_StampHtml = "";
            oBeleg.UpdateVorlaufEx();

            bsMailAddr = oBeleg.GetInvoiceMailAddress();
            this.BSH.Main.SendMailWithProfile(this.FormModule, "", bsMailAddr, bsResult, oBeleg.mVorlauf.m_KDNR, (IsaRecord)oBeleg.mVorlauf);
        }
        else
        {
            this.Confirm("", "Es wurde kein elektronisches Dokument erstellt.");
        }

        return bsResult;
    }

    /// <summary>
    /// Validates the document type, picks a target name and dispatches on the kind. Each return
    /// after BreakStart goes through BreakExit so the progress display is always closed.
    /// </summary>
    private string DoExport(TmpBelMain oBeleg, ICraftsForm oFORM)
    {
        IBelegDocumentType rec;
        string bsFilter = "";
        string bsFileName = "";
        string bsFileName_x89 = "";
        string bsSpoolName = "";

        rec = this.Create_BelegDocumentType();
        // An empty type code, or one not found under key 10 when padded to 10 characters, aborts
        // the export.
        if ((oBeleg.mVorlauf.m_EDocType == "") || !((IsaRecord)rec).FindFirst(CVbsBase.KeyStr(oBeleg.mVorlauf.m_EDocType, 10), 10))
        {
            this.Confirm("", "Diesem Beleg ist kein elektronisches Dokumentenformat zugeordnet.");
            return "";
        }

        // Kinds above 1 (hybrid and later) require an extra license right. Kinds above 2 are
        // rejected further down.
        if (SYSTEM.CastLong(rec.m_Kind) > 1 && !this.BSH.Main.TestRight("ZUGFeRD"))
        {
            this.Confirm("", "Hybriddokumente sind kein Bestandteil Ihrer Lizenz.");
            return "";
        }
        
        // Wrapping both lists in commas makes the match exact. For example, type "RE" matches
        // ",AB,RE," as ",RE,", while "R" would not match.
        bsFilter = "," + CVbsBase.LTrim(oBeleg.mVorlauf.m_BELEGART) + ",";

        if (CVbsBase.InStr("," + rec.m_ApplTo + ",", bsFilter) < 1)
        {
            this.Confirm("", "Der Dokumententyp " + rec.m_Code + " ist nicht auf Belegart " + CVbsBase.LTrim(oBeleg.mVorlauf.m_BELEGART) + " anwendbar."); 
            return "";
        }

        if (SYSTEM.CastLong(rec.m_Kind) > 2)
        {
            this.Confirm("", "Nicht unterstütztes Dokumentenformat: " + CVbsBase.CStr(rec.m_Kind));
            return "";
        }

        bsFileName = "";
        if (SYSTEM.CastLong(rec.m_Kind) == 1)
        {
            bsFileName = GetOutputTargetName(oBeleg, "xml", true);
        }
        else
        {
            bsFileName = GetOutputTargetName(oBeleg, "pdf", true);
        }

        // An empty name means the save dialog produced no target, so the export ends before any
        // progress display is opened.
        if (bsFileName == "")
        {
            return bsFileName;
        }

        this.BSH.BreakStart(this.FormModule, false);
        this.BSH.BreakText = "Das Dokument wird erstellt.";

        bsFileName_x89 = "";
        // For hybrid exports, the x89 file is built before spooling. The attachment list it fills
        // is then printed into the disclaimer of the PDF image.
        if (SYSTEM.CastLong(rec.m_Kind) == 2)
        {
            bsFileName_x89 = Createx89WithAttachments(oBeleg, oFORM, rec);
            if (bsFileName_x89 == "")
            {
                this.BSH.BreakExit(false);
                return "";
            }
        }

        bsSpoolName = "";
        // Kinds 0 and 2 need a spooled print image. The disclaimer is set only for that spool run
        // and then cleared again so later prints are unaffected.
        if (SYSTEM.CastLong(rec.m_Kind) != 1)
        {
            if (SYSTEM.CastLong(rec.m_Kind) == 0)
            {
                this.bsAttachmentList = (rec.m_AddDocs) ? "*" : "";
            }

            oBeleg.SetDisclaimer(oBeleg.GetDisclaimerText(true, this.bsAttachmentList));
            oBeleg.InvalidatePreview();
            bsSpoolName = oBeleg.SpoolenEx(false, false);
            oBeleg.SetDisclaimer("");
        }

        // XML-only exports spool nothing here, so the x89 file is built at this point instead.
        if (SYSTEM.CastLong(rec.m_Kind) == 1)
        {
            bsFileName_x89 = Createx89WithAttachments(oBeleg, oFORM, rec);
            if (bsFileName_x89 == "")
            {
                this.BSH.BreakExit(false);
                return "";
            }
        }

        switch (SYSTEM.CastLong(rec.m_Kind))
        {
            case 0:
                bsFileName = CreatePdfOutput(bsFileName, oBeleg, rec, bsSpoolName, rec.m_AddDocs);
                break;
            case 1:
                bsFileName = CreateXmlOutput(bsFileName, oBeleg, rec, bsFileName_x89);
                break;
            case 2:
                bsFileName = CreateHybridOutput(bsFileName, oBeleg, rec, bsSpoolName, bsFileName_x89);
                break;
        }

        // The intermediate files are deleted after the output step. DropFile skips names left
        // empty by the branches not taken.
        DropFile(bsSpoolName);
        DropFile(bsFileName_x89);
        var result = bsFileName;
        this.BSH.BreakText = bsFileName;
        this.BSH.BreakExit(false);
        return result;
    }

    /// <summary>
    /// Converts the spool file into the chosen PDF path, embedding stored attachments when the
    /// type's m_AddDocs flag is set. Returns "" if the conversion fails.
    /// </summary>
    private string CreatePdfOutput(string bsPdfName, TmpBelMain oBeleg, IBelegDocumentType recDocType, string bsSpoolName, bool bWithAttachments)
    {
        string bsFileName;
        string bsAttFile;
        IBelegAnhang recAtt;
        
        this.BSH.BreakText = "PDF-Datei wird erzeugt...";
        saPdfLib.saPdfLibEnv objPdfEnv = new saPdfLib.saPdfLibEnv();
        if (SYSTEM.IsEmpty(objPdfEnv))
        {
            this.Confirm("", "Ein Objekt vom Typ 'saPdfLib.saPdfLibEnv' konnte nicht erstellt werden.");
            return "";
        }

        this.BSH.BreakText = "Anhänge hinzufügen...";
        saPdfLib.Interfaces.IsaPdfLib_Converter objConv = objPdfEnv.CreateConverter();
        if (recDocType.m_AddDocs)
        { 
            recAtt = this.Create_BelegAnhang();
            ((IsaRecord)recAtt).FindFirst(oBeleg.mBelegKey, 18);
            while ((((IsaRecord)recAtt).Recno != 0) && (recAtt.m_PrjNr == oBeleg.mVorlauf.m_PRJNR) && (recAtt.m_BelArt == oBeleg.mVorlauf.m_BELEGART) && (recAtt.m_BelNr == oBeleg.mVorlauf.m_BELEGNR))
            {
                // Only records flagged as attachments that also have a stored file stamp are
                // embedded. The stamp is resolved to an exported file name first.
                if (recAtt.m_Attachment && recAtt.m_Stamp != "")
                {
                    bsAttFile = oBeleg.GetAttachmentName(recAtt);
                    bsFileName = this.BSH.Main.GetFileRefExportName(this.FormModule, recAtt.m_Stamp, false, true, false);
                    objConv.AddEmbeddedFile(bsFileName, bsAttFile, "", "/Data", "");
                }
                ((IsaRecord)recAtt).GoNext();
            }
        }
        
        this.BSH.BreakText = "PDF schreiben...";
        if (!objConv.ConvertPrtFile(bsPdfName, bsSpoolName, false))
        {
            bsPdfName = "";
        }

        return bsPdfName;
    }

    /// <summary>
    /// Applies the type's stylesheet to the x89 file. The result is the XML path, or "" when the
    /// transformation fails.
    /// </summary>
    private string CreateXmlOutput(string bsXmlName, TmpBelMain oBeleg, IBelegDocumentType recDocType, string bsFileName_x89)
    {
        string bsStyleSheet;

        this.BSH.BreakText = "XML-Datei wird erzeugt...";
        bsStyleSheet = this.BSH.Main.GetOleDocTemplateName(recDocType.m_Stylesheet);
        return this.TransFormX89(bsFileName_x89, bsStyleSheet, bsXmlName);
    }

    /// <summary>
    /// Builds the XML beside the x89 file, then creates a PDF/A from the spool file with that XML
    /// and the type's metadata template embedded.
    /// </summary>
    private string CreateHybridOutput(string bsPdfName, TmpBelMain oBeleg, IBelegDocumentType recDocType, string bsSpoolName, string bsFileName_x89)
    {
        string bsStyleSheet;
        string bsXmlName;

        this.BSH.BreakText = "Hybrid-Datei wird erzeugt...";
        // Replaces the extension after the last dot. For example, "C:\t\a.x89" gives the dot at
        // position 7, so the result is "C:\t\a.xml". A name without a dot yields just "xml".
        bsXmlName = CVbsBase.Left(bsFileName_x89, this.InStrRev(CVbsBase.LCase(bsFileName_x89), ".")) + "xml";
        bsStyleSheet = this.BSH.Main.GetOleDocTemplateName(recDocType.m_Stylesheet);
        bsXmlName = this.TransFormX89(bsFileName_x89, bsStyleSheet, bsXmlName);
        if (bsXmlName == "")
        {
            return "";
        }

        saPdfLib.saPdfLibEnv objPdfEnv = new saPdfLib.saPdfLibEnv();
        if (SYSTEM.IsEmpty(objPdfEnv))
        {
            this.Confirm("", "Ein Objekt vom Typ 'saPdfLib.saPdfLibEnv' konnte nicht erstellt werden.");
            return "";
        }

        this.BSH.BreakText = "PDF-Datei erstellen...";
        saPdfLib.Interfaces.IsaPdfLib_Converter objConv = objPdfEnv.CreateConverter();
        objConv.SetPdfA(true, false);
        // Embedded file name, MIME type, relationship and description all come from the document
        // type record.
        objConv.AddEmbeddedFile(bsXmlName, recDocType.m_EmbFile, recDocType.m_EmbMimeTyp, recDocType.m_EmbRelate, recDocType.m_EmbDescr);
        objConv.AddMetadata(this.BSH.Main.GetOleDocTemplateName(recDocType.m_MetaFile), recDocType.m_MetaParams);
        if (!objConv.ConvertPrtFile(bsPdfName, bsSpoolName, false))
        {
            bsPdfName = "";
        }

        return bsPdfName;
    }

    /// <summary>
    /// Builds optional attachment files, records each one in bsAttachmentList, and then exports the
    /// x89 intermediate file with that list. The attachment files are deleted after the export.
    /// </summary>
    private string Createx89WithAttachments(TmpBelMain oBeleg, ICraftsForm oFORM, IBelegDocumentType recDocType)
    {
        string bsAttName = "";
        string bsFilePos2 = "";
        string bsFileSummar = "";
        string bsFilePDF = "";
        
        this.bsAttachmentList = "";
        if (recDocType.m_AddDocs)
        {
            // For example, with stored documents and an x89b attachment the list becomes
            // "*|Rechnung-123.x89b;C:\tmp\a.x89b|".
            this.bsAttachmentList = this.bsAttachmentList + "*|";
        }
        
        bsFilePos2 = "";
        if (recDocType.m_AddX89B)
        {
            this.BSH.BreakText = "GAEB x89B erstellen...";
            GaebExportXml objExport = new GaebExportXml(this.FormModule);
            bsFilePos2 = objExport.DoExportToTempFile(oBeleg, oFORM, 892, true, false);
            bsAttName = oBeleg.mVorlauf.m_BELARTTEXT + "-" + CVbsBase.LTrim(oBeleg.mVorlauf.m_BELEGNR) + ".x89b";
            this.bsAttachmentList = this.bsAttachmentList + bsAttName + ";" + bsFilePos2 + "|";
        }
        
        bsFileSummar = "";
        if (recDocType.m_AddSummar)
        {
            this.BSH.BreakText = "Zusammenstellung erstellen...";
            oBeleg.InvalidatePreview();
            // The summary spool is converted to PDF and its spool file removed. A failed
            // conversion adds no list entry.
            bsFileSummar = this.ConvertToSimplePdf(oBeleg.SpoolenEx(true, false), true);
            if (bsFileSummar != "")
            {
                bsAttName = "Zusammenstellung-" + CVbsBase.LTrim(oBeleg.mVorlauf.m_BELEGNR) + ".pdf";
                this.bsAttachmentList = this.bsAttachmentList + bsAttName + ";" + bsFileSummar + "|";
            }
        }

        bsFilePDF = "";
        if (recDocType.m_AddPDF)
        {
            this.BSH.BreakText = "Druckabbild erstellen...";
            oBeleg.InvalidatePreview();
            // The disclaimer printed on this PDF image already lists the attachments collected
            // above. Attachments added after this point would not appear on it.
            oBeleg.SetDisclaimer(oBeleg.GetDisclaimerText(true, this.bsAttachmentList));
            bsFilePDF = this.ConvertToSimplePdf(oBeleg.SpoolenEx(false, false), true);
            oBeleg.SetDisclaimer("");
            if (bsFilePDF != "")
            {
                bsAttName = oBeleg.mVorlauf.m_BELARTTEXT + "-" + CVbsBase.LTrim(oBeleg.mVorlauf.m_BELEGNR) + ".pdf";
                this.bsAttachmentList = this.bsAttachmentList + bsAttName + ";" + bsFilePDF + "|";
            }
        }

        this.BSH.BreakText = "GAEB Zwischendatei erstellen...";
        GaebExportXml objExport2 = new GaebExportXml(this.FormModule);
        objExport2.SetAttachmentList(this.bsAttachmentList);
        // Returns the intermediate file path, which DoExport treats as failed when it is "".
        string result = objExport2.DoExportToTempFile(oBeleg, oFORM, 890, true, true);

        DropFile(bsFilePos2);
        DropFile(bsFileSummar);
        DropFile(bsFilePDF);

        return result;
    }
    
    /// <summary>
    /// Runs an XSLT 2.0 transformation from the x89 file to the given path. On failure, the error
    /// message and the three file paths are shown on separate lines and "" is returned.
    /// </summary>
    private string TransFormX89(string bsFileName_x89, string bsStyleSheet, string bsXmlName)
    {
        string bsErr;
        
        this.BSH.BreakText = "XML-Transformation";
        this.BSH.BreakText = bsStyleSheet;
        saXmlHtmlParser.Xsl.XslTransformerFactory objXslFact = new saXmlHtmlParser.Xsl.XslTransformerFactory();
        if (SYSTEM.IsEmpty(objXslFact))
        {
            this.Confirm("", "Die erforderliche Komponente saXmlHtmlParser.Xsl.XslTransformerFactory ist nicht installiert.");
            return "";
        }
        saXmlHtml.Interfaces.Xsl.IXslTransformer objTrans = objXslFact.CreateTransformer("2.0");
        if (!objTrans.Transform(bsFileName_x89, bsStyleSheet, bsXmlName))
        {
            bsErr = objTrans.GetErrorMessage() + CVbsBase.CHR(13) + CVbsBase.CHR(10) + CVbsBase.CHR(13) + CVbsBase.CHR(10) + bsFileName_x89 + CVbsBase.CHR(13) + CVbsBase.CHR(10) + bsStyleSheet + CVbsBase.CHR(13) + CVbsBase.CHR(10) + bsXmlName;
            this.Confirm2("", "Die Xslt-Transformation konnte nicht ausgeführt werden.", bsErr);
            return "";
        }

        return bsXmlName;
    }

    /// <summary>
    /// Writes the PDF next to the spool file with a .pdf extension. When requested, the spool file
    /// is deleted even if conversion fails, in which case "" is returned.
    /// </summary>
    private string ConvertToSimplePdf(string bsSplName, bool bDropSpoolFile)
    {
        string bsPdfName;

        this.BSH.BreakText = bsSplName;
        this.BSH.BreakText = "zu PDF verarbeiten...";
        bsPdfName = CVbsBase.Left(bsSplName, this.InStrRev(CVbsBase.LCase(bsSplName), ".")) + "pdf";
        saPdfLib.saPdfLibEnv objPdfEnv = new saPdfLib.saPdfLibEnv();
        if (SYSTEM.IsEmpty(objPdfEnv))
        {
            this.Confirm("", "Ein Objekt vom Typ 'saPdfLib.saPdfLibEnv' konnte nicht erstellt werden.");
            return "";
        }
        if (!objPdfEnv.CreateConverter().ConvertPrtFile(bsPdfName, bsSplName, false))
        {
            bsPdfName = "";
        }

        if (bDropSpoolFile)
        {
            DropFile(bsSplName);
        }

        return bsPdfName;
    }

    /// <summary>
    /// Ignoring empty names lets callers pass paths that were never set.
    /// </summary>
    private void DropFile(string bsFileName)
    {
        if (bsFileName != "")
        {
            this.BSH.Main.DropFile(bsFileName);
        }
    }

    /// <summary>
    /// The default name is placed in the customer's address folder when a customer number exists,
    /// otherwise it has no folder. For example, folder "D:\K1" gives "D:\K1\" + default name +
    /// ".xml".
    /// </summary>
    private string GetOutputTargetName(TmpBelMain oBeleg, string bsExtension, bool bAsk)
    {
        string bsResult = "";
        string bsFolder = "";
        string bsDefName = "";

        bsFolder = "";
        if (oBeleg.mVorlauf.m_KDNR != "")
        {
            DocHelper objHelper = new DocHelper(this.FormModule);
            bsFolder = objHelper.GetAdrFolder(oBeleg.mVorlauf.m_KDNR) + "\\";
        }

        bsDefName = bsFolder + oBeleg.GetDefaultTargetName() + "." + bsExtension;

        if (bAsk)
        {
            bsResult = this.BSH.AskSaveFileName(this.FormModule, bsDefName, bsExtension);
        }
        else
        {
            bsResult = bsDefName;
        }

        return bsResult;
    }
}
}
