/*
 * Helpers for the document that TmpBelMain manages: they prompt the user about which positions to
 * act on, look records up, delete temporary rows, build file names and paths, and replace the
 * document's positions with the contents of a GAEB file. Most of them read the header records
 * mVorlauf and mVorlaufEx for customer number, project, document type and number, or GAEB
 * settings. ReplaceFromGaeb runs the longest path. It finds the file type, loads the file into an
 * XML item and picks a scanner. Then it asks for confirmation, deletes every position, scans the
 * file into this document and records the source file as dimensions on the root position. Many
 * public methods take plain objects so scripts can call them, and pass typed wrappers on to
 * private counterparts.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using craftsMgt.Database;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsBase.Client;
using saRecordLib;
using saXmlHtmlParser.Xml;
using craftsMgt;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        #region Private Funktionen

        /// <summary>
        /// Registers the source file on the root position as dimension "GAEB DP" plus the GAEB
        /// phase, attribute "URSPRUNG", with cGaebType as value and the file's reference stamp.
        /// When a scanned XML tree is given, it also stores that tree as a second dimension,
        /// "EINGELESEN", under the same name.
        /// </summary>
        private void private_RegisterSourceGaebFile(string cName, string cGaebType, IsaXmlItem xmlScanned)
        {
            IBelPos recDim_new = null;
            string cDimName = "";
            string cDimAttr1 = "";
            string cDimAttmStamp = "";
            string cTempXml = "";

            recDim_new = GetRootPos();
            // The dimension name carries the header's GAEB phase, so files read in different
            // phases get separate dimensions.
            cDimName = "GAEB DP" + CVbsBase.CStr(mVorlauf.m_GAEBPHASE);
            cDimAttr1 = "URSPRUNG";
            cDimAttmStamp = BSH.Main.GetFileRefStamp(cName, true, true);
            SetPosDimensionEx(recDim_new, cDimName, cDimAttr1, 1, cGaebType, false, cDimAttmStamp);
            if (SYSTEM.IsEmpty(xmlScanned) == false) {
                // The scanned tree is tagged with a namespace and the GAEB type, saved to a local
                // temp file, and registered through that file's reference stamp. The temp file is
                // dropped only after the stamp has been taken.
                cTempXml = BSH.Main.GetLocalTempName("xml");
                xmlScanned.SetAttribute("xmlns:bedav", "http://schemas.example/gaeb/");
                xmlScanned.SetAttribute("bedav:GaebType", cGaebType);
                xmlScanned.Save(cTempXml, XmlStorageType.cvbsXml);
                cDimAttr1 = "EINGELESEN";
                cDimAttmStamp = BSH.Main.GetFileRefStamp(cTempXml, true, true);
                SetPosDimensionEx(recDim_new, cDimName, cDimAttr1, 1, "eingelesene GAEB Zwischendaten", false, cDimAttmStamp);
                BSH.Main.DropFile(cTempXml);
            }
        }

        #endregion

        /// <summary>
        /// Startet die oben Definierte Funktion, so daß auch von vbscript aus auf die Funktion unter private_AskOnlyMarked zugegriffen werden kann.
        /// </summary>
        public string AskOnlyMarked(object recPos, string cInfo)
        {
            // Script entry point: the incoming record is wrapped as IBelPos through its
            // innerRecord, and null is passed on as null.
            return private_AskOnlyMarked(recPos != null ? (IBelPos)new CBelPos(((IsaRecord)recPos).innerRecord) : null, cInfo);
        }
        /// <summary>
        /// Asks whether to apply an action to all elements. The text cInfo is followed by two CR LF
        /// line breaks and, if needed, the meaning of the buttons.
        /// </summary>
        private string private_AskOnlyMarked(IBelPos recPos, string cInfo)
        {
            string info_AskOnlyMarked;
            string sInfoTxt;
            string sBemerkungstxt;

            // Default result, kept when the two-button question is not answered with "Yes".
            info_AskOnlyMarked = "Cancel";

            sInfoTxt = "Auf alle Elemente anwenden?";
            sBemerkungstxt = cInfo + CVbsBase.CHR(13) + CVbsBase.CHR(10) + CVbsBase.CHR(13) + CVbsBase.CHR(10);

            // With a marked position, the user gets three choices, and the answer from Confirm2 is
            // returned as it is. Without one, only Yes or No is offered, and "No" is turned into
            // "Cancel", so the caller never sees "No" from that branch.
            if (recPos.m_Marked) {
                sBemerkungstxt += "Ja --> Alle Elemente werden bearbeitet." + CVbsBase.CHR(13) + CVbsBase.CHR(10);
                sBemerkungstxt += "Nein --> Nur markierte Elemente werden bearbeitet." + CVbsBase.CHR(13) + CVbsBase.CHR(10);
                info_AskOnlyMarked = Confirm2("YesNoCancel", sInfoTxt, sBemerkungstxt);
            } else {
                if ("Yes" == Confirm2("YesNo", sInfoTxt, sBemerkungstxt)) {
                    info_AskOnlyMarked = "Yes";
                }
            }

            return info_AskOnlyMarked;
        }

        /// <summary>
        /// Ermittelt, ob nur markierte oder auch unmarkierte Elemente angefasst werden sollen
        /// </summary>
        public string AskOnlyMarkedOrFilter(object recPos)
        {
            // Script entry point; converts the object to IBelPos the same way as AskOnlyMarked.
            return private_AskOnlyMarkedOrFilter(recPos != null ? (IBelPos)new CBelPos(((IsaRecord)recPos).innerRecord) : null);
        }
        /// <summary>
        /// Builds a menu and maps the chosen number to "All", "Marked", "Filter", "Filter+" or
        /// "Cancel". Entry 100, and any other value GetMenuChoice returns, gives "Cancel".
        /// </summary>
        private string private_AskOnlyMarkedOrFilter(IBelPos recPos)
        {
            string info_AskOnlyMarkedOrFilter;
            long nMenu;
            string cMenu;

            cMenu = "101 Alle Positionen;";
            // With a record filter active, the "Nur markierte" entry always carries the leading
            // hyphen and the two filter entries do not. Without a filter, the filter entries carry
            // the hyphen, and the marked entry carries it only when recPos is not marked.
            if (IsRecordFilter() == true) {
                cMenu += "102 -Nur markierte;103 Gefilterte Positionen;104 Gefilterte mit Zubehör;";
            } else {
                cMenu += IIF(recPos.m_Marked, "102 Nur markierte;", "102 -Nur markierte;");
                cMenu += "103 -Gefilterte Positionen;104 -Gefilterte mit Zubehör;";
            }
            cMenu += "-;100 Abbrechen;";

            nMenu = GetMenuChoice(cMenu);
            switch (nMenu) {
                case 101: {
                        info_AskOnlyMarkedOrFilter = "All";
                        break;
                    }

                case 102: {
                        info_AskOnlyMarkedOrFilter = "Marked";
                        break;
                    }

                case 103: {
                        info_AskOnlyMarkedOrFilter = "Filter";
                        break;
                    }

                case 104: {
                        info_AskOnlyMarkedOrFilter = "Filter+";
                        break;
                    }

                default: {
                        info_AskOnlyMarkedOrFilter = "Cancel";
                        break;
                    }
            }

            return info_AskOnlyMarkedOrFilter;
        }

        /// <summary>
        /// DisableSaveAlways
        /// </summary>
        public void DisableSaveAlways(bool bDisable)
        {
            // Only stores the flag; BelegSpoolen sets it from the header's booked state before
            // spooling.
            bDisableSaveAlways = bDisable;
        }

        /// <summary>
        /// FindeGAEBPreis
        /// </summary>
        public bool FindGaebPrice(object rPos, object rGaebPrice)
        {
            return private_FindGaebPrice(rPos != null ? (IBelPos)new CBelPos(((IsaRecord)rPos).innerRecord) : null, rGaebPrice != null ? (ItmpGAEBImport)new CtmpGAEBImport(((IsaRecord)rGaebPrice).innerRecord) : null);
        }
        /// <summary>
        /// Looks for the price row of a position in the GAEB import table. It first tries key 1
        /// with the raw OZ padded to 20 characters. If that finds nothing, it tries key 4 with the
        /// public OZ that CalcPublicOz derives from the header's OZ mask. An empty OZ returns false
        /// with no lookup.
        /// </summary>
        private bool private_FindGaebPrice(IBelPos rPos, ItmpGAEBImport rGaebPrice)
        {
            if (rPos.m_GAEBxOZ != "") {
                rGaebPrice.CurrentKey = 1;
                if (rGaebPrice.FindFirst(CVbsBase.KeyStr(rPos.m_GAEBxOZ, 20), 20)) {
                    return true;
                }

                rGaebPrice.CurrentKey = 4;
                if (rGaebPrice.FindFirst(CVbsBase.KeyStr(CalcPublicOz(rPos.m_GAEBxOZ, mVorlaufEx.m_GaebOz, true), 20), 20)) {
                    return true;
                }
            }

            return false;
        }

        public string GetDocumentFileName()
        {
            string info_GetDocumentFileName;
            // Reorders the characters at positions 7-10, 4-5 and 1-2 of the date string and joins
            // them with hyphens. The result is then followed by "_", the document type text, "-"
            // and the document number with leading blanks trimmed.
            info_GetDocumentFileName = BSH.DateStr("H");
            info_GetDocumentFileName = CVbsBase.SubStr(info_GetDocumentFileName, 7, 4) + "-" + CVbsBase.SubStr(info_GetDocumentFileName, 4, 2) + "-" + CVbsBase.SubStr(info_GetDocumentFileName, 1, 2);

            info_GetDocumentFileName += "_" + mVorlauf.m_BELARTTEXT + "-" + CVbsBase.LTrim(mVorlauf.m_BELEGNR);
            return info_GetDocumentFileName;
        }

        public string GetInvoiceMailAddress()
        {
            // The search key is 33 characters: the customer number padded to 23, plus the status
            // name padded to 10, matching the length passed to FindFirst.
            recStatus.CurrentKey = 0;
            // Looks up the status entry "EMAIL-RNG" for the customer number. A miss returns an
            // empty string.
            if (recStatus.FindFirst(CVbsBase.KeyStr(mVorlauf.m_KDNR, 23) + CVbsBase.KeyStr("EMAIL-RNG", 10), 33) == false) {
                return "";
            }
            return recStatus.m_StText;
        }

        /// <summary>
        /// Wird sinnvoller Weise verwendet, wenn der Satz nicht mehr durch Bewegung im Menübaum geschrieben werden soll, weil zb. auf einem anderen Tab weitergearbeitet wird.
        /// </summary>
        public void UpdateVorlauf()
        {
            // The header is written only when the document is not read-only, and only then is the
            // document flagged as modified.
            if (mReadOnly == false) {
                mVorlauf.Update();
                modified = true;
            }
        }

        /// <summary>
        /// Speichert einen EX Satz.
        /// </summary>
        public void UpdateVorlaufEx()
        {
            // Same rule as UpdateVorlauf, applied to the extension record.
            if (mReadOnly == false) {
                mVorlaufEx.Update();
                modified = true;
            }
        }

        public IsaRecord IVorlauf
        {
            get
            {
                // Exposes the raw record behind the typed header wrapper, for callers that work
                // with IsaRecord.
                return mVorlauf.innerRecord;
            }
        }

        public IsaRecord IVorlaufEx
        {
            get
            {
                return mVorlaufEx.innerRecord;
            }
        }

        /// <summary>
        /// Hilfsfunktion zur Prüfung, ob ein Alias zu einer Tabelle existiert.
        /// </summary>
        /// <returns>Wahr, wenn ein solcher Alias existiert</returns>
        private bool IsLinkedAlias(string orgTableName, string linkTableName)
        {
            return BSH.Main.IsLinkedAlias(orgTableName, linkTableName);
        }

        public string IncRefKey(string cKey)
        {
            return CVbsBase.IncString(cKey);
        }

        /// <summary>
        /// Ist ein Satz zu diesem Beleg zugehörig?
        /// </summary>
        public bool GehoertZuBeleg(object oRec_Param)
        {
            IsaRecord oRec = (IsaRecord)oRec_Param;
            // Matches on the named fields PrjNr, BelArt and BelNr. A record with Recno 0 never
            // matches. GehoertZuBelegPamXX does the same check by field index.
            return (oRec.Recno != 0 && (string)oRec.Get("PrjNr") == mVorlauf.m_PRJNR && (string)oRec.Get("BelArt") == mVorlauf.m_BELEGART && (string)oRec.Get("BelNr") == mVorlauf.m_BELEGNR);
        }

        // Beim Einfügen einer Position müssen alle Eltern-Zeilen nachprüfen, ob sie nun auch sichtbar sind.
        public bool PositionSichtbarMachen(object param_Rec)
        {
            // Makes a position visible by first making its parent visible, recursing up the tree,
            // and then unfolding that parent.
            IBelPos recPos = new CBelPos((IsaRecord)param_Rec);

            if (recPos.m_Visible == false) {
                IBelPos recParent = GetParent(recPos);
                // An invisible position without a parent cannot be revealed, so false is returned
                // at once.
                if (recParent == null) {
                    return false;
                }

                if (PositionSichtbarMachen(recParent) == false) {
                    return false;
                }

                AufKlappen(recParent);
                // Rereads the record, because unfolding the parent changes m_Visible in storage,
                // not in this copy.
                recPos.Refresh();
            }

            return recPos.m_Visible;
        }

        private bool OpenTargetBelegInForm(object /*ICraftsForm*/ oFORM, ITmpBelMain DST, bool bCloseAllways)
        {
            // Asks the form module to switch to the target document. Any exception is shown to the
            // user and turned into false.
            try {
                if (((fm004000_code)(object)FormModule).ChangeDocument(DST, bCloseAllways)) {
                    return true;
                }
            } catch (Exception e) {
                ErrorDisplay.Show(e.Message, null);
            }
            return false;
        }


        public IStammPakete SearchStammPaket(string cOldNr, int nLocation)
        {
            // Delegates the package search to the main helper, using the form module and the old
            // number.
            return BSH.Main.Search_Paket(FormModule, cOldNr);
        }

        /// <summary>
        /// Löscht tmp-Kunden und tmp-Stammdaten zu diesem Tab
        /// </summary>
        private void DropTempData()
        {
            IsaRecord recDel;

            // tmpBelegPos löschen, falls nötig
            if (IsLinkedAlias("BELEGPOSITIONEN", recTree.TableName) == false) {
                recTree.CurrentKey = 3;
                if (recTree.FindFirst(mBelegKey, 18)) {
                    recDel = recTree.CreateRecord();
                    // A second record deletes the current row only after the cursor has moved on,
                    // so the delete does not disturb the scan. The loop ends at the first row that
                    // belongs to another document or at Recno 0.
                    while (GehoertZuBelegPamXX(recTree)) {
                        recDel.SeekTo(recTree.Recno);
                        recTree.GoNext();
                        recDel.Delete();
                    }
                }
            }

            // tmpBelSummenSpeicher löschen, falls nötig
            if (IsLinkedAlias("BelSummenSpeicher", recSuSp.TableName) == false) {
                recSuSp.CurrentKey = 0;
                if (recSuSp.FindFirst(mBelegKey, 18)) {
                    recDel = recSuSp.CreateRecord();
                    while (GehoertZuBelegPamXX(recSuSp)) {
                        recDel.SeekTo(recSuSp.Recno);
                        recSuSp.GoNext();
                        recDel.Delete();
                    }
                }
            }

            // tmpBelSummenSpeicherRefs löschen, falls nötig
            if (IsLinkedAlias("BelSummenSpeicherRefs", recSuSpRef.TableName) == false) {
                recSuSpRef.CurrentKey = 0;
                if (recSuSpRef.FindFirst(mBelegKey, 18)) {
                    recDel = recSuSpRef.CreateRecord();
                    while (GehoertZuBelegPamXX(recSuSpRef)) {
                        recDel.SeekTo(recSuSpRef.Recno);
                        recSuSpRef.GoNext();
                        recDel.Delete();
                    }
                }
            }

            // tmpKGSummen löschen, falls nötig
            IsaRecord tmpKGSummen = BSH.CreateRecord("tmpKGSummen");
            tmpKGSummen.CurrentKey = 0;
            if (tmpKGSummen.FindFirst(mBelegKey, 18)) {
                recDel = tmpKGSummen.CreateRecord();
                while (GehoertZuBelegPamXX(tmpKGSummen)) {
                    recDel.SeekTo(tmpKGSummen.Recno);
                    tmpKGSummen.GoNext();
                    recDel.Delete();
                }
            }
        }



        /// <summary>
        /// Sollte die Position ein Attachment haben, wird dieses auf das
        /// lokale System kopiert, der vollständige Dateiname zurückgegeben.
        /// </summary>
        public string GetDimAttachmentAsFile(object oDim)
        {
            // Returns a local path to the position dimension's attachment, or "" when there is no
            // record, no stamp, no file reference or no blob to extract.
            IBelPosDimension rec = oDim != null ? (IBelPosDimension)new CBelPosDimension(((IsaRecord)oDim).innerRecord) : null;

            if (rec == null) {
                return "";
            }
            if (rec.m_AttmStamp == "") {
                return "";
            }
            string key = CVbsBase.KeyStr(rec.m_AttmStamp, 32);

            IFileRef fileRef = Create_FileRef();
            // The stamp, padded to 32 characters, is tried on keys 1, 2, 3 and then 0; only when
            // all four miss does the method return "".
            fileRef.CurrentKey = 1;
            if (fileRef.FindFirst(key, 32) == false) {
                fileRef.CurrentKey = 2;
                if (fileRef.FindFirst(key, 32) == false) {
                    fileRef.CurrentKey = 3;
                    if (fileRef.FindFirst(key, 32) == false) {
                        fileRef.CurrentKey = 0;
                        if (fileRef.FindFirst(key, 32) == false) {
                            return "";
                        }
                    }
                }
            }

            // If the registered location still holds the file, that path is returned and no blob
            // is read.
            string targetPath = CVbsBase.CStr(fileRef.m_Location + fileRef.m_BaseName);
            if (System.IO.File.Exists(targetPath)) {
                return targetPath;
            }

            if (fileRef.m_BlobId == 0) {
                return "";
            }


            // Extracts the blob into the local temp directory under the original base name. If a
            // file of that name already exists there, a fresh temp name with the same extension is
            // used.
            targetPath = BSH.Main.GetLocalTempPath();
            targetPath += fileRef.m_BaseName;

            if (System.IO.File.Exists(targetPath)) {
                targetPath = BSH.Main.GetLocalTempName(fileRef.m_Extension);
            }

            if (BSH.ThreadData.Database.Blob_SelectToFile(targetPath, fileRef.m_BlobId) == false) {
                return "";
            }

            return targetPath;

        }


        /// <summary>
        /// Adresszeilenabfrage + vorlaufPrt.m_Priority2 für Adresszeile_DIN5008_pAm03
        /// </summary>
        public string Adresszeile(object oAdrParam, int nZeile)
        {
            // The address mode of the print header picks the layout. Modes 1 and 2 both call the
            // DIN 5008 helper with 7, and differ only in the boolean argument. Every other mode
            // uses the four-line VERS36 layout. A null address gives "".
            if (oAdrParam != null) {
                IBelAdresse rec = new CBelAdresse(((IsaRecord)oAdrParam).innerRecord);

                switch (mVorlaufPrt.m_AddrMode) {
                    // Anschriftenfeld nach DIN 5008: Adr 23, Priorität 7
                    case 1: {
                            return BSH.Main.Adresszeile_DIN5008_pAm03(rec, nZeile, false, 7);
                        }
                    // Anschriftenfeld nach DIN 5008: Adr 23, Priorität 2
                    case 2: {
                            return BSH.Main.Adresszeile_DIN5008_pAm03(rec, nZeile, true, 7);
                        }
                    // Anschriftenfeld nach VERS36: Adr 35 (4 - Zeilen)
                    default:
                        return BSH.Main.Adresszeile_Vers36(rec, nZeile);
                }
            }

            return "";
        }

        public bool ReplaceFromGaeb(string cName)
        {
            // Stops at once if replacing from GAEB is not enabled. Without a file name, the user
            // is asked to pick one.
            if (!ReplaceFromGaebEnabled(true)) {
                return false;
            }

            GAEBFileSelect gaebFile = new GAEBFileSelect(FormModule);
            if (string.IsNullOrEmpty(cName)) {
                cName = gaebFile.SelectImportFileName();
            }
            // WaitCount is raised around the file type check and the loading. Every path that
            // leaves before the matching decrement lowers it first, as the empty-type case does.
            WaitCount++;
            string gaebType = gaebFile.GetGaebType(cName);
            int gaebPhase = 0;

            IsaXmlItem xmlScanned;
            xmlScanned = Create_XmlItem();
            IGaebLVScanner gaebLVScanner = null;

            // GAEB XML files are loaded as XML, and GAEB 2000 files are loaded directly. Any other
            // recognised type is first converted to a temporary GAEB 2000 file. If loading fails,
            // the scanner stays null and the phase stays 0, so nothing is replaced.
            switch (gaebType) {
                case "": {
                        WaitCount--;
                        return false;
                    }

                case "GaebXml": {
                        if (xmlScanned.Load(cName, XmlStorageType.cvbsXml) == false) {
                            break;
                        }

                        gaebLVScanner = new GAEBScan8xXml31(FormModule);
                        gaebPhase = GetGaebDatenPhase(xmlScanned);

                        break;
                    }

                case "Gaeb2000": {
                        if (xmlScanned.Load(cName, XmlStorageType.File) == false) {
                            break;
                        }

                        gaebLVScanner = new GAEBScan8x(FormModule);
                        gaebPhase = GetGaebDatenPhase(xmlScanned);
                        break;
                    }

                default: {
                        // The converted temporary file is loaded in place of cName.
                        string cTempGaeb = gaebFile.KonvertToTempGAEB2K(cName);
                        if (!string.IsNullOrEmpty(cTempGaeb)) {
                            if (xmlScanned.Load(cTempGaeb, XmlStorageType.File)) {
                                gaebLVScanner = new GAEBScan8x(FormModule);
                                gaebPhase = GetGaebDatenPhase(xmlScanned);
                            }
                        }

                        break;
                    }
            }
            WaitCount--;

            bool result = false;
            // Only data phases 81, 83, 86 and 88 lead to a replacement; every other phase leaves
            // the result false.
            switch (gaebPhase) {
                case 81:
                case 83:
                case 86:
                case 88: {
                        if (gaebLVScanner != null) {
                            if ("Yes" == Confirm("YesNo", "Beleg mit GAEB-Inhalt überschreiben ?")) {
                                WaitCount++;
                                // grob sind ab hier die Stammdaten ok, man kann auch mit Breakstart anfangen

                                BSH.BreakStart(FormModule, false);
                                BSH.BreakText = "Positionen löschen...";
                                // The order matters: all existing positions are deleted before the
                                // scanner fills the document, and the source is registered last,
                                // so the dimensions land on the new root position.
                                AllePositionenLoeschen();
                                BSH.BreakText = "GAEB Verarbeitung...";
                                gaebLVScanner.ScanLV(ThisObject(), xmlScanned);
                                BSH.BreakText = "Datei registrieren...";
                                RegisterSourceGaebFile(cName, gaebType, xmlScanned);
                                BSH.BreakExit(false);

                                result = true;
                                WaitCount--;
                            }
                        }

                        break;
                    }
            }
            // The loaded tree is emptied whether or not a replacement took place.
            xmlScanned.RemoveChilds();
            return result;
        }

        /// <summary>
        /// Lets the user pick a picture and returns a path relative to the shared BITMAPS folder
        /// when the file lies there, so the stored value does not depend on the drive layout.
        /// </summary>
        public string AskPictureFileName(string cDefName, string cDefExt)
        {
            string cFoundPath = BSH.AskOpenFileName(FormModule, cDefName, cDefExt, false);
            if (string.IsNullOrEmpty(cFoundPath)) {
                return "";
            }

            // exakt CraftsMgtResources2005Public + "BITMAPS\LOGO_RECHNUNG.BMP":
            // Angabe soll nach Möglichkeit unabhängig vom konkreten Filesystem immer gleich bleiben
            string cFullPath, cTrgFile, cTrgName, cTrgExt;

            cFullPath = CVbsBase.UCase(SYSTEM.GetFullPathName(cFoundPath));
            if (CVbsBase.Len(cFullPath) < 5) {
                return "";
            }

            // Only names with a three-character extension pass; for example, "C:\X\LOGO.BMP" gives
            // cTrgExt ".BMP" and cTrgFile "C:\X\LOGO".
            cTrgExt = CVbsBase.Right(cFullPath, 4);
            if (CVbsBase.Left(cTrgExt, 1) != ".") {
                return "";
            }

            cTrgFile = CVbsBase.Left(cFullPath, CVbsBase.LEN(cFullPath) - 4);
            int i = CVbsBase.LEN(cTrgFile);
            int counter = 1;

            // Walks back from the end until the character before position i is a backslash. For
            // "C:\X\LOGO", i stops at 6 with counter 4, so cTrgName is "LOGO".
            while ((i > 1) && CVbsBase.SubStr(cTrgFile, i - 1, 1) != "\\") {
                i--;
                counter++;
            }

            cTrgName = CVbsBase.Right(cTrgFile, counter);

            // aus StPfad: .\STAMD\OFFERTE.DBF --> ...\CraftsMgtResources2005Public + "BITMAPS\OFFERTE.BMP"

            cTrgFile = CVbsBase.UCase(SYSTEM.GetFullPathName(@"..\BITMAPS\" + cTrgName + cTrgExt));

            // Both paths are in full, upper-case form, so a match means the picked file is exactly
            // ..\BITMAPS\ plus its name. Otherwise the path the user picked is returned unchanged.
            if (cFullPath == cTrgFile) {
                return @"..\BITMAPS\" + cTrgName + cTrgExt;
            } else {
                return cFoundPath;
            }
        }

        public void InitOzCalc()
        {
            // Hands the current header records to the OZ calculator; CalcGaebOzR works with
            // whatever was passed in the latest call.
            oOzCalc.Init(mVorlauf.innerRecord, mVorlaufEx.innerRecord);
        }

        /// <summary>
        /// Kann ausserhalb der Form aufgerufen werden.
        /// </summary>
        public string CalcGaebOzR(IBelPos recPos)
        {
            return oOzCalc.CalcGaebOzR(recPos.innerRecord);
        }

        public bool GehoertZuBelegPamXX(IsaRecord oRec)
        {
            // Compares fields 1 to 3 by position with project, document type and document number.
            // It is used while deleting temporary rows, whose tables keep these fields first.
            return (oRec.Recno != 0 && (string)oRec.GetI(1) == mVorlauf.m_PRJNR && (string)oRec.GetI(2) == mVorlauf.m_BELEGART && (string)oRec.GetI(3) == mVorlauf.m_BELEGNR);
        }

        public void SetFORM(ICraftsForm oFORM, fm004000_code oFormScript = null)
        {
            // The form module in the base class is replaced only when a script object is passed;
            // otherwise the existing one stays.
            mFORM = oFORM;

            if (oFormScript != null) {
                base.m_FormModule = oFormScript;
            }
        }

        public static void BelegSpoolen(CVbsFormModule Form, string bsPrjNr, string bsBelArt, string bsBelNr)
        {
            // Loads the document read-only into a new instance, using a key built from 8, 2 and 8
            // padded characters. It spools only when loading succeeded, and closes the document in
            // every case.
            TmpBelMain oTmpBelMain = new TmpBelMain(null);
            bool bLoaded = oTmpBelMain.BelegLadenReadOnly(CVbsBase.KeyStr(bsPrjNr, 8) + CVbsBase.KeyStr(bsBelArt, 2) + CVbsBase.KeyStr(bsBelNr, 8), null);
            oTmpBelMain.DisableSaveAlways(oTmpBelMain.mVorlauf.m_VERBUCHT);
            if (bLoaded) {
                oTmpBelMain.Spoolen();
            }

            oTmpBelMain.BelegSchliessen(null);
        }

        public static void BelegDrucken(CVbsFormModule Form, string bsPrjNr, string bsBelArt, string bsBelNr)
        {
            Form.Confirm("", "TmpBelMain.BelegDrucken ist nicht implementiert");
        }

        /// <summary>
        /// AskSaveFileNameWithCheck
        /// </summary>
        public string AskSaveFileNameWithCheck(string bsFileNameParam, string bsExtension)
        {
            string result = bsFileNameParam;
            string bsFrage = "Wollen Sie die bereits vorhandene Datei mit gleichem Namen ersetzen?";

            // Reopens the save dialog, with the last chosen name as default, until the user
            // cancels, picks a file that does not exist, or agrees to overwrite. "No" leads back
            // to the dialog.
            for (; ; ) {
                result = BSH.AskSaveFileName(FormModule, result, bsExtension);

                if (string.IsNullOrEmpty(result)) {
                    return "";
                }
                if (System.IO.File.Exists(result) == false) {
                    return result;
                }

                switch (Confirm2("YesNoCancel", bsFrage, result)) {
                    case "Yes": {
                            return result;
                        }

                    case "Cancel": {
                            return "";
                        }
                }
            }
        }

        private string TextInput(string bsPrompt, string bsDefault, int nMaxLen)
        {
            // Forwards the prompt, default text and maximum length to the form module's text
            // input.
            return FormModule.TextInput(bsPrompt, bsDefault, nMaxLen);
        }
    }
}
