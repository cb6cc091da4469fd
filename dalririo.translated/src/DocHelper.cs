using System;
using System.IO;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated
{
    /// <summary>
    /// Documents of the filing (OLE documents): a folder per project, address and user under the
    /// filing folder (Main.GetOleDocDst), names of new documents, opening, and the references in the
    /// table DokumentenVerweise. A short document name is relative to the filing folder.
    /// </summary>
    public class DocHelper : CDalriRio, IDocHelper
    {
        public DocHelper(CVbsFormModule Form) : base(Form)
        {
        }

        public override void DalriRioMain()
        {
        }

        public override void OnInit()
        {
            mFileFind = new craftsMgtFileFind();
        }

        public override void OnDestroy()
        {
            mFORM = null;
        }

        public IcraftsMgtFileFind mFileFind { get; set; }

        public ICraftsForm mFORM { get; set; }

        public void SetFORM(object oFORM)
        {
            mFORM = oFORM as ICraftsForm;
        }

        #region Namen

        private string OleDocDst
        {
            get { return BSH.Main.GetOleDocDst(); }
        }

        public bool IsDirectory(string cDocName)
        {
            return Directory.Exists(MakeOleDocName(cDocName));
        }

        public bool FileExists(string cDocName)
        {
            return File.Exists(MakeOleDocName(cDocName));
        }

        /// <summary>
        /// Extension without the dot: "lv.x83" gives "x83".
        /// </summary>
        public string FileExtension(string cDocName)
        {
            return Path.GetExtension(CStr(cDocName).Replace('\\', '/')).TrimStart('.');
        }

        /// <summary>
        /// Name without folder and extension: "c:\a\lv.x83" gives "lv".
        /// </summary>
        public string FileStammName(string cDocName)
        {
            return Path.GetFileNameWithoutExtension(CStr(cDocName).Replace('\\', '/'));
        }

        /// <summary>
        /// Does the document lie in the filing (a short name or a path under the filing folder)?
        /// </summary>
        public bool IsOleDocName(string cDocName)
        {
            if (string.IsNullOrEmpty(cDocName))
            {
                return false;
            }
            string bsDst = SYSTEM.GetFullPathName(OleDocDst).TrimEnd('\\', '/');
            string bsName = SYSTEM.GetFullPathName(MakeOleDocName(cDocName));
            return bsName.Length > bsDst.Length
                && bsName.StartsWith(bsDst, StringComparison.OrdinalIgnoreCase)
                && (bsName[bsDst.Length] == '\\' || bsName[bsDst.Length] == '/');
        }

        /// <summary>
        /// Full name: a short name lies in the filing folder, a path stays as it is.
        /// </summary>
        public string MakeOleDocName(string cDocName)
        {
            string bsName = CStr(cDocName);
            if (bsName == "" || Path.IsPathRooted(bsName.Replace('\\', '/')))
            {
                return bsName;
            }
            return OleDocDst.TrimEnd('\\', '/') + "\\" + bsName;
        }

        /// <summary>
        /// Icon of the list by kind: folder, PDF, text, spreadsheet, picture, otherwise file.
        /// </summary>
        public string IconName(string cDocName)
        {
            if (IsDirectory(cDocName))
            {
                return "16ordner";
            }
            switch (FileExtension(cDocName).ToLowerInvariant())
            {
                case "pdf":
                    return "16pdf";
                case "doc":
                case "docx":
                case "odt":
                case "rtf":
                case "txt":
                    return "16text";
                case "xls":
                case "xlsx":
                case "ods":
                case "csv":
                    return "16tabell";
                case "jpg":
                case "jpeg":
                case "png":
                case "gif":
                case "bmp":
                    return "16bild";
            }
            return "16datei";
        }

        /// <summary>
        /// Pictures show themselves: their full name; other documents have no picture ("").
        /// </summary>
        public string PictureName(string cDocName)
        {
            return IconName(cDocName) == "16bild" ? MakeOleDocName(cDocName) : "";
        }

        #endregion

        #region Ordner

        /// <summary>
        /// Folder of prefix and number under the filing folder; it is created when it is missing.
        /// </summary>
        private string GetFolder(string bsPrefix, string bsNr)
        {
            string bsFolder = OleDocDst.TrimEnd('\\', '/') + "\\" + bsPrefix + CStr(bsNr).Trim();
            craftsMgtTools.CreateDirEx(bsFolder, false);
            return bsFolder;
        }

        public string GetPrjFolder(string cNr)
        {
            return GetFolder(BSH.Main.GetOleDocFolderPrefixPrj(), cNr);
        }

        public string GetAdrFolder(string cNr)
        {
            return GetFolder(BSH.Main.GetOleDocFolderPrefixAdr(), cNr);
        }

        public string GetUserFolder()
        {
            return GetFolder(BSH.Main.GetOleDocFolderPrefixUsr(), BSH.CurrentUserName);
        }

        #endregion

        #region Neue Dokumente

        /// <summary>
        /// Name for a new document in the folder of the project, else of the address, else of the
        /// user: cDefName with the extension cExtension (without the dot); where the file exists, with a
        /// counter "(1)", "(2)", ... With fAsk the user chooses the name; "" when cancelled.
        /// </summary>
        public string NewOleDocName(string cPrjNr, string cAdrNr, string cExtension, bool fAsk, string cDefName)
        {
            string bsFolder;
            if (CStr(cPrjNr).Trim() != "")
            {
                bsFolder = GetPrjFolder(cPrjNr);
            }
            else if (CStr(cAdrNr).Trim() != "")
            {
                bsFolder = GetAdrFolder(cAdrNr);
            }
            else
            {
                bsFolder = GetUserFolder();
            }

            string bsName = CStr(cDefName).Trim();
            if (bsName == "")
            {
                bsName = "Dokument";
            }
            string bsExt = CStr(cExtension).TrimStart('.');
            if (bsExt != "")
            {
                bsExt = "." + bsExt;
            }
            string bsResult = bsFolder + "\\" + bsName + bsExt;
            for (int nIdx = 1; File.Exists(bsResult); nIdx++)
            {
                bsResult = bsFolder + "\\" + bsName + "(" + nIdx + ")" + bsExt;
            }

            if (fAsk)
            {
                bsResult = BSH.AskSaveFileName(FormModule, bsResult, CStr(cExtension).TrimStart('.'));
            }
            return bsResult;
        }

        /// <summary>
        /// Creates for the document (ITmpBelMain) a file from the template cObjectName (name with or
        /// without extension in the template folder) in the project folder, adds it as a reference and opens it.
        /// </summary>
        public void CreateOleDoc4Beleg(object oBTree, string cObjectName)
        {
            ITmpBelMain oBeleg = oBTree as ITmpBelMain;
            if (oBeleg == null || oBeleg.mVorlauf == null)
            {
                return;
            }
            string bsVorlage = FindTemplate(cObjectName);
            if (bsVorlage == "")
            {
                Confirm2("", "Die Vorlage " + cObjectName + " fehlt.", BSH.Main.GetOleDocTemplateName(""));
                return;
            }

            IBelege recAmvz = oBeleg.mVorlauf;
            string bsZiel = NewOleDocName(recAmvz.m_PRJNR, recAmvz.m_KDNR, FileExtension(bsVorlage), false,
                FileStammName(bsVorlage) + "_" + LTrim(recAmvz.m_BELEGART) + "-" + LTrim(recAmvz.m_BELEGNR));
            try
            {
                File.Copy(bsVorlage, bsZiel);
            }
            catch (Exception e)
            {
                Confirm2("", "Das Dokument konnte nicht angelegt werden.", bsZiel + "\r\n" + e.Message);
                return;
            }
            RegisterOleDoc(bsZiel, recAmvz.m_KDNR, recAmvz.m_PRJNR, FileStammName(bsVorlage) + " " + LTrim(recAmvz.m_BELEGNR));
            ShellOpen(bsZiel);
        }

        /// <summary>
        /// Full name of the template; without an extension the first file of that name; "" if none.
        /// </summary>
        private string FindTemplate(string cObjectName)
        {
            string bsVorlage = BSH.Main.GetOleDocTemplateName(cObjectName);
            if (File.Exists(bsVorlage))
            {
                return bsVorlage;
            }
            string bsFound = "";
            if (mFileFind.FindFirst(bsVorlage + ".*"))
            {
                bsFound = Path.Combine(Path.GetDirectoryName(bsVorlage), mFileFind.Name);
            }
            mFileFind.Close();
            return bsFound;
        }

        /// <summary>
        /// Adds the document to DokumentenVerweise (running number per project, description,
        /// today's date); documents of the filing with their short name. False without the table.
        /// </summary>
        public bool RegisterOleDoc(string cDocname, string cDestnr, string cPrjnr, string cDescrip)
        {
            if (!BSH.TestTable("DokumentenVerweise"))
            {
                return false;
            }
            IOLE_Dokumente rec = Create_OLE_Dokumente();
            rec.CurrentKey = 0;
            int nLfdNr = 1;
            if (rec.FindLast(KeyStr(cPrjnr, 8) + "  " + KeyStr("", 8), 18))
            {
                nLfdNr = rec.m_LfdNr + 1;
            }
            rec.SeekTo(0);
            rec.m_PrjNr = CStr(cPrjnr);
            rec.m_KdNr = CStr(cDestnr);
            rec.m_LfdNr = nLfdNr;
            rec.m_FileName = ShortOleDocName(cDocname);
            rec.m_Bemerkung = CStr(cDescrip);
            rec.m_Datum = BSH.DateStr("H");
            rec.Insert();
            return rec.Recno != 0;
        }

        /// <summary>
        /// Short name (relative to the filing folder) for documents of the filing, else the name itself.
        /// </summary>
        private string ShortOleDocName(string cDocName)
        {
            if (!IsOleDocName(cDocName))
            {
                return CStr(cDocName);
            }
            string bsDst = SYSTEM.GetFullPathName(OleDocDst).TrimEnd('\\', '/');
            return SYSTEM.GetFullPathName(MakeOleDocName(cDocName)).Substring(bsDst.Length + 1);
        }

        #endregion

        #region Öffnen

        public void ShellOpen(string cDocName)
        {
            BSH.OpenExternalDocument(FormModule, MakeOleDocName(cDocName));
        }

        #endregion

        #region Verweise (Satz als object)

        /// <summary>
        /// The caller's record as a reference to a document (DokumentenVerweise).
        /// </summary>
        private IOLE_Dokumente DocRec(object rec)
        {
            return new COLE_Dokumente(((IsaRecord)rec).innerRecord);
        }

        public void R_ShellOpen(object rec)
        {
            ShellOpen(DocRec(rec).m_FileName);
        }

        /// <summary>
        /// Reference for an address: customer number and today's date; nChoice 0 without a file, else
        /// the user chooses the file (false when cancelled).
        /// </summary>
        public bool R_InitOleDoc4Dest(object recDoc, object recDest, int nChoice)
        {
            IOLE_Dokumente rDoc = DocRec(recDoc);
            rDoc.m_KdNr = CStr(((IsaRecord)recDest).Get("DESTDEBNR"));
            return InitOleDoc(rDoc, nChoice);
        }

        /// <summary>
        /// Reference for a document: project, document type, number, customer and today's date;
        /// nChoiceParam as for R_InitOleDoc4Dest.
        /// </summary>
        public bool R_InitOleDoc4Amvz(object recDoc, object recAmvz, int nChoiceParam)
        {
            IOLE_Dokumente rDoc = DocRec(recDoc);
            IsaRecord rAmvz = (IsaRecord)recAmvz;
            rDoc.m_PrjNr = CStr(rAmvz.Get("PRJNR"));
            rDoc.m_BelArt = CStr(rAmvz.Get("BELEGART"));
            rDoc.m_BelNr = CStr(rAmvz.Get("BELEGNR"));
            rDoc.m_KdNr = CStr(rAmvz.Get("KDNR"));
            return InitOleDoc(rDoc, nChoiceParam);
        }

        private bool InitOleDoc(IOLE_Dokumente rDoc, int nChoice)
        {
            rDoc.m_Datum = BSH.DateStr("H");
            if (nChoice == 0)
            {
                return true;
            }
            string bsFile = BSH.AskOpenFileName(FormModule, "", "");
            if (bsFile == "")
            {
                return false;
            }
            rDoc.m_FileName = ShortOleDocName(bsFile);
            return true;
        }

        public bool R_ExistsOnAdrFolder(object recDoc)
        {
            return File.Exists(R_MakeAdrOleDocName(recDoc));
        }

        public bool R_ExistsOnPrjFolder(object recDoc)
        {
            return File.Exists(R_MakePrjOleDocName(recDoc));
        }

        public bool R_Exists(object recDoc)
        {
            return FileExists(DocRec(recDoc).m_FileName);
        }

        public bool R_IsFolder(object recDoc)
        {
            return IsDirectory(DocRec(recDoc).m_FileName);
        }

        public bool R_IsOleDocName(object recDoc)
        {
            return IsOleDocName(DocRec(recDoc).m_FileName);
        }

        /// <summary>
        /// Is the reference stored with a short name (no folder in front) in the table?
        /// </summary>
        public bool R_IsShortOleDocName(object recDoc)
        {
            string bsName = DocRec(recDoc).m_FileName;
            return bsName != "" && !Path.IsPathRooted(bsName.Replace('\\', '/'));
        }

        /// <summary>
        /// Name of the reference's file in the folder of its address.
        /// </summary>
        public string R_MakeAdrOleDocName(object recDoc)
        {
            IOLE_Dokumente rDoc = DocRec(recDoc);
            return GetAdrFolder(rDoc.m_KdNr) + "\\" + Path.GetFileName(rDoc.m_FileName.Replace('\\', '/'));
        }

        /// <summary>
        /// Name of the reference's file in the folder of its project.
        /// </summary>
        public string R_MakePrjOleDocName(object recDoc)
        {
            IOLE_Dokumente rDoc = DocRec(recDoc);
            return GetPrjFolder(rDoc.m_PrjNr) + "\\" + Path.GetFileName(rDoc.m_FileName.Replace('\\', '/'));
        }

        #endregion
    }
}
