/*
 * Moves one Beleg between the database tables and a single XML tree. The Beleg is identified by
 * project number, Beleg type and Beleg number. Export builds the tree in
 * private_Create_XML_TreeEx: header, addresses, a nested tree of positions with their texts, then
 * the measurement, section, room, total-store and calculation-group lists. It then saves the tree
 * to a file. Import loads such a file, finds or creates the header record, deletes the dependent
 * rows under the key and rebuilds them from the matching XML sections. Both directions read table
 * names from the TableName properties, so SetBelegTableNames switches position and total-store
 * access to the temporary tables until SetDefaultTableNames restores them.
 */
using System;
using System.Runtime.InteropServices;
using saRecordLib;
using craftsBase;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saXmlHtmlParser.Xml;


namespace dalririo.translated
{
    /// <summary>
    /// Exposed to COM through its implemented interfaces rather than a generated class interface,
    /// so COM callers reach the public methods that take object parameters and cast them inside.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800006DAA1")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BelegImpEx : CDalriRio, IBelegImpEx
    {
        /// <summary>
        /// Running sequence number for imported positions. OnInit sets it, and InsertPosEbene
        /// advances it with IncString before each accepted position, so it keeps counting across
        /// every level of the tree; nothing else in this class resets it.
        /// </summary>
        public string cLfdNr
        { get; set; } // ''000000
        /// <summary>
        /// 1 means texts in the XML are Base64. localLoadBelegText then encodes and
        /// localSaveBelegText decodes through globText; any other value passes text through
        /// unchanged. Export sets it to 1, and import reads it from Options/Base64Text.
        /// </summary>
        public int mTxtBase64
        { get; set; }
      
        /// <summary>
        /// Table names used by every lookup in this class. SetDefaultTableNames fills all sixteen,
        /// and SetBelegTableNames replaces the position and two total-store names.
        /// </summary>
        public string TableNameBelPos
        { get; set; } // "BELEGPOSITIONEN"
        public string TableNameBelKopfExt
        { get; set; } // "BELEGKOPF_ERWEITERUNG"
        public string TableNameBelKopf
        { get; set; } // "BELEGVERZEICHNIS"
        public string TableNameBelAddr
        { get; set; } // "BELEGADRESSEN"
        public string TableNameBelTexte
        { get; set; } // "BELEGPOSITIONSTEXTE"
        public string TableNameBelNe
        { get; set; } // "PROJEKTNICHTEISEN"
        public string TableNameBelMassKett
        { get; set; } // "BELEGMASSKETTENREFERENZ"
        public string TableNameBelMassRef
        { get; set; } // "AUFMASSREFERENZ"
        public string TableNameBelAufmass
        { get; set; } // "BELAUFMASSE"
        public string TableNameBelBauAb
        { get; set; } // "BELBAUABSCHNITTE"
        public string TableNameBelRaum
        { get; set; } // "BELRAUM"
        public string TableNameBelSuSp
        { get; set; } // "BELSUMMENSPEICHER"
        public string TableNameBelSuSpRef
        { get; set; } // "BELSUMMENSPEICHERREFS"
        public string TableNameBelKalkGrp
        { get; set; } // "BELKALKGRUPPEN"
        public string TableNameBelStatus
        { get; set; } // "STATUSFELDER"
        public string TableNameBelDim
        { get; set; } // "BELPOSDIMENSION"
        
        /// <summary>
        /// Converter shared by the text helpers: setting Text and reading TextBase64 encodes, and
        /// setting TextBase64 and reading Text decodes. It is created in OnInit and dropped in
        /// OnDestroy, so text export or import needs OnInit first.
        /// </summary>
        public craftsMgt.craftsMgtTextML globText
        { get; set; }
        /// <summary>
        /// True only while Export_XML_Beleg or Export_XML_Beleg2 runs with fFullText. Then the
        /// position kinds marked in the export switch also get a TextFull element.
        /// </summary>
        public bool gb_FullText
        { get; set; } // False
        /// <summary>
        /// Source of full position texts for localLoadFullText. It is set only for the duration of
        /// the Export_XML_Beleg methods and is null otherwise, which keeps TextFull out of plain
        /// exports.
        /// </summary>
        public ITmpBelMain gb_Beleg
        { get; set; }
        /// <summary>
        /// Keys of the last Beleg written by Scan_XML_Tree, set at its end together with the next
        /// two properties; OnInit clears all three.
        /// </summary>
        public string m_bsLastPrjNr
        { get; set; }
        public string m_bsLastBelArt
        { get; set; }
        public string m_bsLastBelNr
        { get; set; }

        /// <summary>
        /// Hands the form module to the base class; field setup happens in OnInit, not here.
        /// </summary>
        public BelegImpEx(CVbsFormModule param_Form) : base(param_Form)
        {
        }

        public override void DalriRioMain()
        {
        }

        BelegImpEx ThisObject()
        {
            return this;
        }

        /// <summary>
        /// Starts the recursive position import for one Beleg. recPos is never inserted: it only
        /// carries the key and the RefKey "000000", which InsertPosEbene copies into every
        /// top-level position as its ParentRef. The Ne and dimension records are created once here
        /// and reused at every depth.
        /// </summary>
        bool InsertPositionen(IsaXmlItem xEbene, string varPrjNr, string varBelArt, string varBelNr)
        {
            IBelPos recPos;
            IBelNe recNe;
            IBelPosDimension recDim;
            recPos = new CBelPos(BSH.CreateRecord(TableNameBelPos));
            recNe = new CBelNe(BSH.CreateRecord(TableNameBelNe));
            recDim = new CBelPosDimension(BSH.CreateRecord(TableNameBelDim));
            recPos.o_PrjNr = varPrjNr;
            recPos.o_BelArt = varBelArt;
            recPos.o_BelNr = varBelNr;
            recPos.o_RefKey = "000000";
            return InsertPosEbene(xEbene, recPos, recNe, recDim);
        }

        /// <summary>
        /// Imports one XML "Ebene" element. Its first child must be named "Tiefe" and gives the
        /// level written to each position; otherwise nothing is imported and false is returned.
        /// Every later sibling whose name appears in the switch becomes one position row with that
        /// SatzArt code, the same codes private_Create_XML_TreeEx writes; other names are skipped.
        /// A position's nested "Ebene" is imported recursively with that position as parent.
        /// </summary>
        bool InsertPosEbene(IsaXmlItem xEbene, IBelPos recPosParent,
            IBelNe recNe, IBelPosDimension recDim)
        {
            IBelPos recPos;
            IsaXmlItem xChild;
            IsaXmlItem xEle;
            object varTiefe;
            int nSatzArt = 0;
            // Children are written through a record from recPosParent.CreateNewInstance().
            // recPosParent is only read, for the key and for its RefKey, which becomes the
            // ParentRef of every child.
            recPos = recPosParent.CreateNewInstance();
            xChild = xEbene.FirstChild;
            // An empty Ebene, or one not starting with Tiefe, counts as failure. The top-level
            // caller reports it; nested calls do not check the result.
            if (SYSTEM.IsEmpty(xChild))
            {
                return false;
            }
            if (xChild.Name != "Tiefe")
            {
                return false;
            }
            varTiefe = xChild.Data;
            xChild = xChild.NextSibling;
            while (!SYSTEM.IsEmpty(xChild))
            {
                // Reset for each sibling, so an element name not in the switch stays at -1 and is
                // passed over without using up a sequence number.
                nSatzArt = -1;
                switch (xChild.Name)
                {
                    case "Textposition":
                        nSatzArt = 0;
                        break;
                    case "LVRoot":
                        nSatzArt = 1;
                        break;
                    case "Titel":
                        nSatzArt = 4;
                        break;
                    case "Paket":
                        nSatzArt = 6;
                        break;
                    case "Position":
                        nSatzArt = 7;
                        break;
                    case "Zubehoer":
                        nSatzArt = 8;
                        break;
                    case "Zwischensumme":
                        nSatzArt = 9;
                        break;
                    case "Mehrwertsteuer":
                        nSatzArt = 12;
                        break;
                    case "Betragszeile":
                        nSatzArt = 13;
                        break;
                    case "Teilrechnung":
                        nSatzArt = 15;
                        break;
                    case "Summenspeicher":
                        nSatzArt = 16;
                        break;
                    case "Summenreferenz":
                        nSatzArt = 17;
                        break;
                    case "Bildverweis":
                        nSatzArt = 50;
                        break;
                    case "Standardfloskel":
                        nSatzArt = 51;
                        break;
                }
                if (nSatzArt != -1)
                {
                    // Each accepted element takes the next counter value, so LfdNr follows
                    // document order across all levels. For example, three top-level positions
                    // with one child under the first are numbered: first, its child, second,
                    // third.
                    cLfdNr = IncString(cLfdNr);
                    recPos.SeekTo(0);
                    recPos.o_PrjNr = recPosParent.m_PrjNr;
                    recPos.o_BelArt = recPosParent.m_BelArt;
                    recPos.o_BelNr = recPosParent.m_BelNr;
                    recPos.o_LfdNr = cLfdNr;
                    recPos.o_Ebene = varTiefe;
                    recPos.o_SatzArt = nSatzArt;
                    // The parent link is the parent's RefKey; top-level rows get "000000" from
                    // InsertPositionen.
                    recPos.o_ParentRef = recPosParent.m_RefKey;
                    // ScanPosFromXml fills the remaining fields from the element's children and
                    // returns its nested Ebene, if there is one.
                    xEle = ScanPosFromXml(recPos, xChild, recNe, recDim);
                    // A position whose RefKey is still empty after the scan is neither inserted
                    // nor descended into, so its whole subtree is dropped.
                    if (recPos.m_RefKey != "")
                    {
                        recPos.Insert();
                        if (!SYSTEM.IsEmpty(xEle))
                        {
                            // Recursion runs after Insert, with recPos as the parent whose RefKey
                            // the nested rows take as ParentRef; its return value is not checked.
                            InsertPosEbene(xEle, recPos, recNe, recDim);
                        }
                    }
                }
                xChild = xChild.NextSibling;
            }
            return true;
        }

        /// <summary>
        /// Copies one position element into oRec. Text children go to the text store, Nichteisen
        /// and PosDimension children go to their own tables, and every other child is set on oRec
        /// as the field of that name. Returns the nested "Ebene" child, or null, for the caller to
        /// import after inserting oRec. Texts and sub-rows are keyed by oRec's current RefKey, so
        /// the RefKey has to appear before them in the element, which is the order export writes.
        /// </summary>
        IsaXmlItem ScanPosFromXml(IBelPos oRec, IsaXmlItem oXml,
            IBelNe recNe, IBelPosDimension recDim)
        {
            IsaXmlItem xChild;
            IsaXmlItem xEle;
            IsaXmlItem xChildNe;
            object varVal;
            xEle = null;
            xChild = oXml.FirstChild;
            while (!SYSTEM.IsEmpty(xChild))
            {
                switch (xChild.Name)
                {
                    // Only remembered here; the caller imports it once oRec has been inserted.
                    case "Ebene":
                        xEle = xChild;
                        break;
                    // Text kinds by number: 0 TextAng, 1 TextRng, 2 TextDim, 3 TextExt, 8
                    // TextKalk. These are the numbers export loads them with, and empty texts are
                    // not saved.
                    case "TextAng":
                        if (CStr(xChild.Data) != "")
                        {
                            localSaveBelegText(0, oRec.m_PrjNr, oRec.m_BelArt, oRec.m_BelNr, oRec.m_RefKey, xChild.Data);
                        }
                        break;
                    case "TextRng":
                        if (CStr(xChild.Data) != "")
                        {
                            localSaveBelegText(1, oRec.m_PrjNr, oRec.m_BelArt, oRec.m_BelNr, oRec.m_RefKey, xChild.Data);
                        }
                        break;
                    case "TextDim":
                        if (CStr(xChild.Data) != "")
                        {
                            localSaveBelegText(2, oRec.m_PrjNr, oRec.m_BelArt, oRec.m_BelNr, oRec.m_RefKey, xChild.Data);
                        }
                        break;
                    case "TextExt":
                        if (CStr(xChild.Data) != "")
                        {
                            localSaveBelegText(3, oRec.m_PrjNr, oRec.m_BelArt, oRec.m_BelNr, oRec.m_RefKey, xChild.Data);
                        }
                        break;
                    case "TextKalk":
                        if (CStr(xChild.Data) != "")
                        {
                            localSaveBelegText(8, oRec.m_PrjNr, oRec.m_BelArt, oRec.m_BelNr, oRec.m_RefKey, xChild.Data);
                        }
                        break;
                    // Each child of Nichteisen becomes one row whose NeKz is the child's element
                    // name. This reverses export, which names each child after its NeKz;
                    // ScanRecordFromXml inserts the row.
                    case "Nichteisen":
                        recNe.SeekTo(0);
                        xChildNe = xChild.FirstChild;
                        while (!SYSTEM.IsEmpty(xChildNe))
                        {
                            recNe.SeekTo(0);
                            recNe.o_PrjNr = oRec.m_PrjNr;
                            recNe.o_BelArt = oRec.m_BelArt;
                            recNe.o_BelNr = oRec.m_BelNr;
                            recNe.o_RefKey = oRec.m_RefKey;
                            recNe.o_NeKz = xChildNe.Name;
                            ScanRecordFromXml(recNe, xChildNe, true);
                            xChildNe = xChildNe.NextSibling;
                        }
                        break;
                    case "PosDimension":
                        // Skipped when no dimension record was supplied.
                        if (SYSTEM.IsEmpty(recDim))
                        {
                            break;
                        }
                        // One PosDimension element gives one inserted dimension row keyed to this
                        // position.
                        recDim.SeekTo(0);
                        recDim.o_PrjNr = oRec.m_PrjNr;
                        recDim.o_BelArt = oRec.m_BelArt;
                        recDim.o_BelNr = oRec.m_BelNr;
                        recDim.o_RefKey = oRec.m_RefKey;
                        ScanRecordFromXml(recDim, xChild, true);
                        break;
                    default:
                        // Any other element is taken as a field name, and its data is handed to
                        // Set by reference.
                        varVal = xChild.Data;
                        oRec.Set(xChild.Name, ref varVal);
                        break;
                }
                xChild = xChild.NextSibling;
            }
            return xEle;
        }

        /// <summary>
        /// Must run before any export or import: it sets the counter and text mode, creates
        /// globText and loads the default table names.
        /// </summary>
        public override void OnInit()
        {
            // ' hier steht die Initialisierung
            cLfdNr = "000000";
            mTxtBase64 = 1;
            gb_FullText = false;
            gb_Beleg = null;
            globText = base.Create_TextML();

            m_bsLastPrjNr = "";
            m_bsLastBelArt = "";
            m_bsLastBelNr = "";
            SetDefaultTableNames();
        }

        /// <summary>
        /// Drops the shared state. globText is null afterwards, so text export and import need
        /// OnInit again.
        /// </summary>
        public override void OnDestroy()
        {
            gb_FullText = false;
            gb_Beleg = null;
            globText = null;
        }

        /// <summary>
        /// Points every table property at the permanent Beleg tables; this is also the way back
        /// after SetBelegTableNames.
        /// </summary>
        public void SetDefaultTableNames()
        {
            TableNameBelPos = "BELEGPOSITIONEN";
            TableNameBelKopfExt = "BELEGKOPF_ERWEITERUNG";
            TableNameBelKopf = "BELEGVERZEICHNIS";
            TableNameBelAddr = "BELEGADRESSEN";
            TableNameBelTexte = "BELEGPOSITIONSTEXTE";
            TableNameBelNe = "PROJEKTNICHTEISEN";
            TableNameBelMassKett = "BELEGMASSKETTENREFERENZ";
            TableNameBelMassRef = "AUFMASSREFERENZ";
            TableNameBelAufmass = "BELAUFMASSE";
            TableNameBelBauAb = "BELBAUABSCHNITTE";
            TableNameBelRaum = "BELRAUM";
            TableNameBelSuSp = "BELSUMMENSPEICHER";
            TableNameBelSuSpRef = "BELSUMMENSPEICHERREFS";
            TableNameBelKalkGrp = "BELKALKGRUPPEN";
            TableNameBelStatus = "STATUSFELDER";
            TableNameBelDim = "BELPOSDIMENSION";
        }

        /// <summary>
        /// Starts from the defaults and swaps only positions, total stores and their references to
        /// the temporary tables. Headers, addresses, texts and the other lists still come from the
        /// permanent tables.
        /// </summary>
        public void SetBelegTableNames()
        {
            SetDefaultTableNames();
            TableNameBelPos = "TMPBELTREE";
            TableNameBelSuSp = "TMPBELSUSP";
            TableNameBelSuSpRef = "TMPBELSUSPREF";
        }

        // '***************************************************
        // ' Beleg XML-Export
        // '***************************************************

        public bool Export_XML_Beleg(object oBTree, bool fAsk, bool fFullText)
        {
            // COM entry point: casts the untyped argument to ITmpBelMain and returns true when a
            // file was written.
            return private_Export_XML_Beleg(oBTree != null ? (ITmpBelMain)oBTree : null, fAsk, fFullText);
        }

        bool private_Export_XML_Beleg(ITmpBelMain oBTree, bool fAsk, bool fFullText)
        {
            // These exports read positions and totals from the TMPBEL tables. The table names are
            // restored below, together with the two flags.
            SetBelegTableNames();
            gb_FullText = fFullText;
            gb_Beleg = oBTree;
            bool rsltExport_XML;
            // Exports the header record the temporary tree refers to; position and total-store
            // rows then come from the temporary tables chosen above.
            rsltExport_XML = Export_XML(oBTree.IVorlauf, fAsk);
            gb_FullText = false;
            gb_Beleg = null;
            SetDefaultTableNames();
            return rsltExport_XML;
        }

        /// <summary>
        /// Same as Export_XML_Beleg, but returns the saved path, or "" when nothing was written.
        /// </summary>
        public string Export_XML_Beleg2(object oBTree, bool fAsk, bool fFullText)
        {
            return private_Export_XML_Beleg2(oBTree != null ? (ITmpBelMain)oBTree : null, fAsk, fFullText);
        }

        string private_Export_XML_Beleg2(ITmpBelMain oBTree, bool fAsk, bool fFullText)
        {
            // Same bracket as private_Export_XML_Beleg: the temporary tables and the full-text
            // source are active only during the export call and are reset afterwards.
            SetBelegTableNames();
            gb_FullText = fFullText;
            gb_Beleg = oBTree;
            string rsltExport_XML2;
            rsltExport_XML2 = Export_XML2(oBTree.IVorlauf, fAsk);
            gb_FullText = false;
            gb_Beleg = null;
            SetDefaultTableNames();
            return rsltExport_XML2;
        }

        public bool Export_XML(object mVorlauf, bool fAsk)
        {
            // Wraps the passed record's inner record in CBelege so the typed method can read the
            // key fields.
            return private_Export_XML(mVorlauf != null ? new CBelege(((IsaRecord)mVorlauf).innerRecord) : null, fAsk);
        }

        /// <summary>
        /// Reduces Export_XML2's result to a flag: any non-empty path means the file was saved.
        /// </summary>
        bool private_Export_XML(IBelege mVorlauf, bool fAsk)
        {
            bool bRet;
            bRet = false;
            if (Export_XML2(mVorlauf, fAsk) != "")
            {
                bRet = true;
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }

        public string Export_XML2(object mVorlauf, bool fAsk)
        {
            return private_Export_XML2(mVorlauf != null ? new CBelege(((IsaRecord)mVorlauf).innerRecord) : null, fAsk);
        }

        /// <summary>
        /// Picks the target path, builds the tree and saves it. Returns the path, or "" when the
        /// path is empty, the tree cannot be built or saving fails. With fAsk the user picks the
        /// file starting from the archive name; without it GetArchivBelegName decides, which can be
        /// a temporary file.
        /// </summary>
        string private_Export_XML2(IBelege mVorlauf, bool fAsk)
        {
            string cSavePath;
            IsaXmlItem xRoot;
            cSavePath = "";
            if (fAsk)
            {
                cSavePath = CStr(AskArchivSaveName(mVorlauf));
            }
            else
            {
                cSavePath = CStr(GetArchivBelegName(mVorlauf));
            }
            // An empty path ends the export before any tree is built.
            if (cSavePath == "")
            {
                return "";
            }
            // WaitCount is raised around each long step and lowered right after, so it returns to
            // its start value on every path out of this method.
            WaitCount = WaitCount + 1;
            xRoot = Create_XML_TreeEx(mVorlauf, fAsk);
            WaitCount = WaitCount - 1;
            if (SYSTEM.IsEmpty(xRoot))
            {
                return "";
            }
            WaitCount = WaitCount + 1;
            // The archive folder beside the work folder is made on the first save.
            craftsMgtTools.CreateDirEx(System.IO.Path.GetDirectoryName(cSavePath), false);
            // On a failed save the user is shown the file name, and the empty return tells the
            // caller nothing was written.
            if (!xRoot.Save(cSavePath, XmlStorageType.xmlStreamDefault))
            {
                Confirm2("", "Fehler beim Belegexport.", CStr("Dateiname: " + cSavePath));
                cSavePath = "";
            }
            // The tree is emptied explicitly after saving, on success and on failure.
            xRoot.RemoveChilds();
            xRoot = null;
            string private_Export_XML2Ret = cSavePath;
            WaitCount = WaitCount - 1;
            return private_Export_XML2Ret;
        }

        public string Export_XML3(object mVorlauf, string cXmlFileName)
        {
            return private_Export_XML3(mVorlauf != null ? new CBelege(((IsaRecord)mVorlauf).innerRecord) : null, cXmlFileName);
        }

        /// <summary>
        /// Like private_Export_XML2, but writes to a name the caller gives, with no dialog and
        /// without creating the folder first; returns that name or "".
        /// </summary>
        string private_Export_XML3(IBelege mVorlauf, string cXmlFileName)
        {
            WaitCount = WaitCount + 1;
            IsaXmlItem xRoot;
            xRoot = Create_XML_TreeEx(mVorlauf, false);
            WaitCount = WaitCount - 1;
            if (SYSTEM.IsEmpty(xRoot))
            {
                return "";
            }
            WaitCount = WaitCount + 1;
            if (!xRoot.Save(cXmlFileName, XmlStorageType.xmlStreamDefault))
            {
                Confirm2("", "Fehler beim Belegexport.", CStr("Dateiname: " + cXmlFileName));
                cXmlFileName = "";
            }
            xRoot.RemoveChilds();
            xRoot = null;
            string private_Export_XML3Ret = cXmlFileName;
            WaitCount = WaitCount - 1;
            return private_Export_XML3Ret;
        }

        public IsaXmlItem Create_XML_Tree(object mVorlauf)
        {
            return private_Create_XML_Tree(mVorlauf != null ? new CBelege(((IsaRecord)mVorlauf).innerRecord) : null);
        }

        /// <summary>
        /// Builds the tree without saving it; same as Create_XML_TreeEx with fAsk false.
        /// </summary>
        IsaXmlItem private_Create_XML_Tree(IBelege mVorlauf)
        {
            return Create_XML_TreeEx(mVorlauf, false);
        }

        public IsaXmlItem Create_XML_TreeEx(object mVorlauf, bool fAsk)
        {
            return private_Create_XML_TreeEx(mVorlauf != null ? new CBelege(((IsaRecord)mVorlauf).innerRecord) : null, fAsk);
        }

        /// <summary>
        /// Builds the complete export tree for one header record. Every table is read the same way:
        /// FindFirst on the key prefix, then GoNext while the row still carries the same project,
        /// type and number. The loops also stop when GoNext leaves Recno unchanged, which ends them
        /// at the end of a table. Progress text and percent go to BSH's break display, which is
        /// started here and closed at the end.
        /// </summary>
        IsaXmlItem private_Create_XML_TreeEx(IBelege mVorlauf, bool fAsk)
        {
            int nI;
            long nLastRecno;
            //
            IsaXmlItem xRoot;            
            IsaXmlItem xEle;
            string cKey;
            int nCurrEbene;
            int nLast;
            int nCurr;
            IBelPos recPos;
            IsaRecord recInner;
            IBelNe recNe;
            IsaXmlItem xNe;
            IBelPosDimension recDim;
            IsaXmlItem xDim;
            IBelMassRef recMassKett;
            IBelMassPosRef recMassRef;
            IsaXmlItem xMassRef;
            IBelAufmasse recAufmass;
            IsaXmlItem xAufmass;
            IBelBauabschnitte recBauab;
            IsaXmlItem xBauab;
            IBelRaum recRaum;
            IsaXmlItem xRaum;
            IBelSummenSpeicher recSuSp;
            IsaXmlItem xSuSp;
            IBelSummenSpeicherRefs recSuSpRef;
            IsaXmlItem xSuSpRef;
            IBelKalkGruppen recKalkGrp;
            IsaXmlItem xKalkGrp;

            // ' alle Beleg Abschnitte werden in ein XML-File exportiert

            nCurrEbene = 0;
            nI = 0;
            nLastRecno = 0;
            nLast = 0;
            xRoot = Create_XmlItem();
            if (SYSTEM.IsEmpty(xRoot))
            {
                return null;
            }
            recPos = new CBelPos(BSH.CreateRecord(TableNameBelPos));
            // Key prefix for every lookup below. The 18 passed with it is the number of characters
            // compared, 8 + 2 + 8.
            cKey = KeyStr(mVorlauf.m_PRJNR, 8) + KeyStr(mVorlauf.m_BELEGART, 2) + KeyStr(mVorlauf.m_BELEGNR, 8);
            // The LfdNr of the last and first position of this Beleg bound the progress percentage
            // in the position loop.
            recPos.FindLast(cKey, 18);
            nLast = SYSTEM.CastLong(recPos.m_LfdNr);
            recPos.FindFirst(cKey, 18);
            nCurr = SYSTEM.CastLong(recPos.m_LfdNr);
            BSH.BreakStart(FormModule, false);
            BSH.BreakText = "XML Export Start";
            // ' Root-Tag, PRJNR, BELEGART, BELEGNR, VERSION, DATE
            xRoot.Name = "Beleg";
            xRoot.AddAttribute("PRJNR", mVorlauf.m_PRJNR);
            xRoot.AddAttribute("BELEGART", mVorlauf.m_BELEGART);
            xRoot.AddAttribute("BELEGNR", mVorlauf.m_BELEGNR);
            xRoot.AddAttribute("Version", "03.06K/03");
            xRoot.AddAttribute("Date", BSH.DateStr("S"));
            IsaXmlItem rsltAddStructure;
            // Options record how the file is encoded. LoadXmlFile reloads as Base64 when XmlMode
            // is missing or 1, and import reads Base64Text into mTxtBase64. Export always writes
            // texts Base64, hence mTxtBase64 = 1 here.
            rsltAddStructure = xRoot.AddStructure("Options");
            mTxtBase64 = 1;
            rsltAddStructure.Set("XmlMode", 0);
            rsltAddStructure.Set("Base64Text", 1);
            BSH.BreakText = "XML Vorlauf...";
            IsaXmlItem rsltAddStructure2;
            rsltAddStructure2 = xRoot.AddStructure("Vorlauf");
            // Header fields from index 6 on become child values of Vorlauf; earlier fields are not
            // written.
            TransferRecToXmlItem(rsltAddStructure2, mVorlauf, 6, 999);
            BSH.BreakPercent = 0;
            IsaRecord rsltCreateRecord;
            rsltCreateRecord = BSH.CreateRecord(TableNameBelKopfExt);
            // Extension fields join the same Vorlauf element, so import sorts each child back by
            // asking both records for a field of that name. NavJobNo and NavDocNo are also put on
            // the root, where import reads them.
            if (rsltCreateRecord.FindFirst(cKey, 18))
            {
                TransferRecToXmlItem(rsltAddStructure2, rsltCreateRecord, 4, 999);
            }
            xRoot.SetAttribute("NavJobNo", rsltCreateRecord.Get("NavJobNo"));
            xRoot.SetAttribute("NavDocNo", rsltCreateRecord.Get("NavDocNo"));
            rsltCreateRecord = null;
            BSH.BreakPercent = 0;
            // The four address kinds share one table and are told apart by a one-character suffix
            // on the key: 0 Kunde, 1 Bauleitung, 2 Objekt, 3 Mieter, compared over 19 characters.
            recInner = BSH.CreateRecord(TableNameBelAddr);
            IsaXmlItem rsltAddStructure3;
            rsltAddStructure3 = xRoot.AddStructure("Kunde");
            recInner.FindFirst(cKey + "0", 19);
            TransferRecToXmlItem(rsltAddStructure3, recInner, 5, 999);
            BSH.BreakPercent = 0;
            IsaXmlItem rsltAddStructure4;
            rsltAddStructure4 = xRoot.AddStructure("Bauleitung");
            recInner.FindFirst(cKey + "1", 19);
            TransferRecToXmlItem(rsltAddStructure4, recInner, 5, 999);
            BSH.BreakPercent = 0;
            IsaXmlItem rsltAddStructure5;
            rsltAddStructure5 = xRoot.AddStructure("Objekt");
            recInner.FindFirst(cKey + "2", 19);
            TransferRecToXmlItem(rsltAddStructure5, recInner, 5, 999);
            BSH.BreakPercent = 0;
            IsaXmlItem rsltAddStructure6;
            rsltAddStructure6 = xRoot.AddStructure("Mieter");
            recInner.FindFirst(cKey + "3", 19);
            TransferRecToXmlItem(rsltAddStructure6, recInner, 5, 999);
            recInner = null;
            BSH.BreakPercent = 100;
            BSH.BreakText = "XML Positionen...";
            BSH.BreakPercent = 0;
            xEle = null;
            recPos = new CBelPos(BSH.CreateRecord(TableNameBelPos));
            recNe = new CBelNe(BSH.CreateRecord(TableNameBelNe));
            recDim = new CBelPosDimension(BSH.CreateRecord(TableNameBelDim));
            // ' Positionen in Memory
            nCurrEbene = -1;
            IsaXmlItem rsltAddStructure7;
            rsltAddStructure7 = xRoot.AddStructure("Positionen");
            recPos.CurrentKey = 0;
            recPos.FindFirst(cKey, 18);
            nLastRecno = 0;
            while (recPos.Recno != 0 && (recPos.Recno != nLastRecno) & (recPos.m_PrjNr == mVorlauf.m_PRJNR) & (recPos.m_BelArt == mVorlauf.m_BELEGART) & (recPos.m_BelNr == mVorlauf.m_BELEGNR))
            {
                // Percent of the way from the first to the last LfdNr of this Beleg; see
                // XmlBelegCalcPercent.
                BSH.BreakPercent = XmlBelegCalcPercent(nCurr, SYSTEM.CastLong(recPos.m_LfdNr), nLast);

                // ' xml anschaffen
                if (recPos.m_Ebene > nCurrEbene)
                {
                    xEle = rsltAddStructure7.AddStructure("Ebene");
                    xEle.AddAttribute("Tiefe", recPos.m_Ebene);
                }
                if (recPos.m_Ebene < nCurrEbene)
                {
                    // Going up, each level is two steps in the tree: the position element, then
                    // its parent Ebene. Example: from level 2 back to level 0 the loop runs twice
                    // and climbs four parents, from the level-2 Ebene to the level-0 Ebene.
                    for (nI = 1; nI <= nCurrEbene - recPos.m_Ebene; nI++)
                    {
                        xEle = xEle.Parent;
                        xEle = xEle.Parent;
                    }
                }
                nCurrEbene = recPos.m_Ebene;

                bool fTxtFull = false;
                // ' nSatzArt prüfen und entsprechendes Struktur-Element erstellen
                fTxtFull = false;
                // SatzArt codes map to element names exactly as in InsertPosEbene. fTxtFull marks
                // the kinds that get a TextFull element when a full-text export is running.
                switch (recPos.m_SatzArt)
                {
                    case 0:
                        rsltAddStructure7 = xEle.AddStructure("Textposition");
                        fTxtFull = gb_FullText;
                        break;
                    case 1:
                        rsltAddStructure7 = xEle.AddStructure("LVRoot");
                        break;
                    case 4:
                        rsltAddStructure7 = xEle.AddStructure("Titel");
                        fTxtFull = gb_FullText;
                        break;
                    case 6:
                        rsltAddStructure7 = xEle.AddStructure("Paket");
                        fTxtFull = gb_FullText;
                        break;
                    case 7:
                        rsltAddStructure7 = xEle.AddStructure("Position");
                        fTxtFull = gb_FullText;
                        break;
                    case 8:
                        rsltAddStructure7 = xEle.AddStructure("Zubehoer");
                        fTxtFull = gb_FullText;
                        break;
                    case 9:
                        rsltAddStructure7 = xEle.AddStructure("Zwischensumme");
                        fTxtFull = gb_FullText;
                        break;
                    case 12:
                        rsltAddStructure7 = xEle.AddStructure("Mehrwertsteuer");
                        break;
                    case 13:
                        rsltAddStructure7 = xEle.AddStructure("Betragszeile");
                        break;
                    case 15:
                        rsltAddStructure7 = xEle.AddStructure("Teilrechnung");
                        break;
                    case 16:
                        rsltAddStructure7 = xEle.AddStructure("Summenspeicher");
                        fTxtFull = gb_FullText;
                        break;
                    case 17:
                        rsltAddStructure7 = xEle.AddStructure("Summenreferenz");
                        fTxtFull = gb_FullText;
                        break;
                    case 50:
                        rsltAddStructure7 = xEle.AddStructure("Bildverweis");
                        break;
                    case 51:
                        rsltAddStructure7 = xEle.AddStructure("Standardfloskel");
                        break;
                }

                // ' Zeiger auf Record umsetzen
                rsltAddStructure7.AddAttribute("RefKey", recPos.m_RefKey);
                TransferRecToXmlItem(rsltAddStructure7, recPos, 8, 999);


                object cBelegText;
                // All five text kinds are appended, even when empty; import skips the empty ones.
                cBelegText = localLoadBelegText(0, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey);
                rsltAddStructure7.SetAppend("TextAng", cBelegText);
                cBelegText = localLoadBelegText(1, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey);
                rsltAddStructure7.SetAppend("TextRng", cBelegText);
                cBelegText = localLoadBelegText(2, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey);
                rsltAddStructure7.SetAppend("TextDim", cBelegText);
                cBelegText = localLoadBelegText(3, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey);
                rsltAddStructure7.SetAppend("TextExt", cBelegText);
                cBelegText = localLoadBelegText(8, recPos.m_PrjNr, recPos.m_BelArt, recPos.m_BelNr, recPos.m_RefKey);
                rsltAddStructure7.SetAppend("TextKalk", cBelegText);

                // TextFull is only added during the Export_XML_Beleg calls, where gb_Beleg is set.
                if (fTxtFull && !SYSTEM.IsEmpty(gb_Beleg))
                {
                    cBelegText = localLoadFullText(recPos);
                    rsltAddStructure7.SetAppend("TextFull", cBelegText);
                }

                // Ne rows are only looked up for positions flagged with NeFlag. The 24-character
                // prefix adds the 6-character RefKey to the Beleg key.
                if (recPos.m_NeFlag)
                {
                    if (recNe.FindFirst(KeyStr(mVorlauf.m_PRJNR, 8) + KeyStr(mVorlauf.m_BELEGART, 2) + KeyStr(mVorlauf.m_BELEGNR, 8)
                        + KeyStr(recPos.m_RefKey, 6), 24))
                    {
                        IsaXmlItem rsltAddStructure8;
                        rsltAddStructure8 = rsltAddStructure7.AddStructure("Nichteisen");
                        while (recNe.Recno != 0 && recNe.m_PrjNr == mVorlauf.m_PRJNR && recNe.m_BelArt == mVorlauf.m_BELEGART &&
                            recNe.m_BelNr == mVorlauf.m_BELEGNR && recNe.m_RefKey == recPos.m_RefKey)
                        {
                            // Each Ne row becomes a child named after its NeKz, with the fields
                            // from index 6 on as attributes.
                            xNe = rsltAddStructure8.AddStructure(recNe.m_NeKz);
                            TransferRecToXmlAttributes(xNe, recNe, 6, 999);
                            recNe.GoNext();
                        }
                    }
                }

                // Dimension rows are looked up for every position, whatever its flags, under the
                // same 24-character prefix.
                if (!SYSTEM.IsEmpty(recDim) && recDim.FindFirst(KeyStr(mVorlauf.m_PRJNR, 8) + KeyStr(mVorlauf.m_BELEGART, 2) + KeyStr(mVorlauf.m_BELEGNR, 8)
                    + KeyStr(recPos.m_RefKey, 6), 24))
                {
                    while (recDim.Recno != 0 && recDim.m_PrjNr == mVorlauf.m_PRJNR && recDim.m_BelArt == mVorlauf.m_BELEGART &&
                            recDim.m_BelNr == mVorlauf.m_BELEGNR && recDim.m_RefKey == recPos.m_RefKey)
                    {
                        xDim = rsltAddStructure7.AddStructure("PosDimension");
                        TransferRecToXmlAttributes(xDim, recDim, 5, 999);
                        recDim.GoNext();
                    }
                }

                // Remembered so the loop condition can stop when GoNext does not move.
                nLastRecno = recPos.Recno;
                recPos.GoNext();
            }
            recPos = null;
            recNe = null;
            // ' Nichteisenspeicher beenden

            BSH.BreakText = "XML Maßketten...";
            BSH.BreakPercent = 0;
            IsaXmlItem rsltAddStructure9;
            rsltAddStructure9 = xRoot.AddStructure("Massketten");
            // ' Massketten
            recMassKett = new CBelMassRef(BSH.CreateRecord(TableNameBelMassKett));
            recMassKett.FindFirst(cKey, 18);
            nLastRecno = 0;
            while (recMassKett.Recno != 0 && (recMassKett.Recno != nLastRecno) & (recMassKett.m_PrjNr == mVorlauf.m_PRJNR)
                & (recMassKett.m_BelArt == mVorlauf.m_BELEGART) & (recMassKett.m_BelNr == mVorlauf.m_BELEGNR))
            {
                IsaXmlItem rsltAddStructure10;
                rsltAddStructure10 = rsltAddStructure9.AddStructure("BelMassRef");
                // Fields up to FieldCount - 2 go out as attributes; REBStart and REBSumme are
                // appended below as child values instead. Example: with 12 fields, fields 4 to 10
                // become attributes.
                TransferRecToXmlAttributes(rsltAddStructure10, recMassKett, 4, recMassKett.FieldCount - 2);

                object cBelegText;
                // Measurement chain texts are text kind 9 and are keyed by AmRefKey, not RefKey.
                cBelegText = localLoadBelegText(9, recMassKett.m_PrjNr, recMassKett.m_BelArt, recMassKett.m_BelNr, recMassKett.m_AmRefKey);
                rsltAddStructure10.SetAppend("TextMass", cBelegText);

                // Texte
                rsltAddStructure10.SetAppend("REBStart", recMassKett.m_REBStart);
                rsltAddStructure10.SetAppend("REBSumme", recMassKett.m_REBSumme);

                nLastRecno = recMassKett.Recno;
                recMassKett.GoNext();
            }
            recMassKett = null;

            BSH.BreakText = "XML Aufmaßreferenz...";
            BSH.BreakPercent = 0;
            IsaXmlItem rsltAddStructure11;
            rsltAddStructure11 = xRoot.AddStructure("Masszuordnung");
            // ' Aufmaßreferenz
            recMassRef = new CBelMassPosRef(BSH.CreateRecord(TableNameBelMassRef));
            recMassRef.FindFirst(cKey, 18);
            nLastRecno = 0;
            while (recMassRef.Recno != 0 && (recMassRef.Recno != nLastRecno) & (recMassRef.m_PrjNr == mVorlauf.m_PRJNR)
                & (recMassRef.m_BelArt == mVorlauf.m_BELEGART) & (recMassRef.m_BelNr == mVorlauf.m_BELEGNR))
            {
                xMassRef = rsltAddStructure11.AddStructure("BelMassPosRef");
                // Same range rule as for Massketten; BaRef and REBSumme follow as child values.
                TransferRecToXmlAttributes(xMassRef, recMassRef, 4, recMassRef.FieldCount - 2);
                xMassRef.SetAppend("BaRef", recMassRef.m_BaRef);
                xMassRef.SetAppend("REBSumme", recMassRef.m_REBSumme);
                nLastRecno = recMassRef.Recno;
                recMassRef.GoNext();
            }
            recMassRef = null;

            IsaXmlItem rsltAddStructure12;
            rsltAddStructure12 = xRoot.AddStructure("Aufmasse");
            // ' Aufmaßpositionen
            recAufmass = new CBelAufmasse(BSH.CreateRecord(TableNameBelAufmass));
            recAufmass.FindFirst(cKey, 18);
            nLastRecno = 0;
            while (recAufmass.Recno != 0 && (recAufmass.Recno != nLastRecno) & (recAufmass.m_PrjNr == mVorlauf.m_PRJNR)
                & (recAufmass.m_BelArt == mVorlauf.m_BELEGART) & (recAufmass.m_BelNr == mVorlauf.m_BELEGNR))
            {
                xAufmass = rsltAddStructure12.AddStructure("BelAufmasse");
                TransferRecToXmlAttributes(xAufmass, recAufmass, 4, 999);
                nLastRecno = recAufmass.Recno;
                recAufmass.GoNext();
            }
            recAufmass = null;

            IsaXmlItem rsltAddStructure13;
            rsltAddStructure13 = xRoot.AddStructure("Bauabschnitte");
            // ' BauAbschnitte
            recBauab = new CBelBauabschnitte(BSH.CreateRecord(TableNameBelBauAb));
            recBauab.FindFirst(cKey, 18);
            nLastRecno = 0;
            while (recBauab.Recno != 0 && (recBauab.Recno != nLastRecno) & (recBauab.m_PrjNr == mVorlauf.m_PRJNR)
                & (recBauab.m_BelArt == mVorlauf.m_BELEGART) & (recBauab.m_BelNr == mVorlauf.m_BELEGNR))
            {
                xBauab = rsltAddStructure13.AddStructure("BelBauabschnitte");
                TransferRecToXmlAttributes(xBauab, recBauab, 4, 999);
                nLastRecno = recBauab.Recno;
                recBauab.GoNext();
            }
            recBauab = null;

            IsaXmlItem rsltAddStructure14;
            rsltAddStructure14 = xRoot.AddStructure("Raeume");
            // ' Raeume
            recRaum = new CBelRaum(BSH.CreateRecord(TableNameBelRaum));
            recRaum.FindFirst(cKey, 18);
            nLastRecno = 0;
            while (recRaum.Recno != 0 && (recRaum.Recno != nLastRecno) & (recRaum.m_PrjNr == mVorlauf.m_PRJNR) &
                (recRaum.m_BelArt == mVorlauf.m_BELEGART) & (recRaum.m_BelNr == mVorlauf.m_BELEGNR))
            {
                xRaum = rsltAddStructure14.AddStructure("BelRaum");
                TransferRecToXmlAttributes(xRaum, recRaum, 4, 999);
                nLastRecno = recRaum.Recno;
                recRaum.GoNext();
            }
            recRaum = null;

            BSH.BreakText = "XML Summenspeicher...";
            BSH.BreakPercent = 0;
            IsaXmlItem rsltAddStructure15;
            rsltAddStructure15 = xRoot.AddStructure("Summenspeicher");
            // ' Summenspeicher
            recSuSp = new CBelSummenSpeicher(BSH.CreateRecord(TableNameBelSuSp));
            recSuSp.FindFirst(cKey, 18);
            nLastRecno = 0;
            while (recSuSp.Recno != 0 && (recSuSp.Recno != nLastRecno) & (recSuSp.m_PrjNr == mVorlauf.m_PRJNR) &
                (recSuSp.m_BelArt == mVorlauf.m_BELEGART) & (recSuSp.m_BelNr == mVorlauf.m_BELEGNR))
            {
                // ' gelöschte nicht wegschreiben
                if (recSuSp.m_Status < 2)
                {
                    xSuSp = rsltAddStructure15.AddStructure("BelSummenspeicher");
                    // ' eigentlichen Schlüssel entsprechend der Positionsnumerierung schreiben
                    xSuSp.SetAttribute("SuSpNr", recSuSp.m_SuSpNr);
                    TransferRecToXmlItem(xSuSp, recSuSp, 5, 999);
                }
                nLastRecno = recSuSp.Recno;
                recSuSp.GoNext();
            }
            recSuSp = null;

            IsaXmlItem rsltAddStructure16;
            rsltAddStructure16 = xRoot.AddStructure("Summenspeicherzuordnung");
            // ' Summenspeicherreferenz
            recSuSpRef = new CBelSummenSpeicherRefs(BSH.CreateRecord(TableNameBelSuSpRef));
            recSuSpRef.FindFirst(cKey, 18);
            nLastRecno = 0;
            while (recSuSpRef.Recno != 0 && (recSuSpRef.Recno != nLastRecno) & (recSuSpRef.m_PrjNr == mVorlauf.m_PRJNR)
                & (recSuSpRef.m_BelArt == mVorlauf.m_BELEGART) & (recSuSpRef.m_BelNr == mVorlauf.m_BELEGNR))
            {
                // ' gelöschte nicht wegschreiben
                if (recSuSpRef.m_Status < 2)
                {
                    xSuSpRef = rsltAddStructure16.AddStructure("BelSummenSpeicherRefs");
                    TransferRecToXmlAttributes(xSuSpRef, recSuSpRef, 4, 999);
                }
                nLastRecno = recSuSpRef.Recno;
                recSuSpRef.GoNext();
            }
            recSuSpRef = null;

            BSH.BreakText = "XML Belegkalkulationsgruppen...";
            BSH.BreakPercent = 0;
            IsaXmlItem rsltAddStructure17;
            rsltAddStructure17 = xRoot.AddStructure("Kalkulationsgruppen");
            // ' Belegkalkulationsgruppen
            recKalkGrp = new CBelKalkGruppen(BSH.CreateRecord(TableNameBelKalkGrp));
            recKalkGrp.FindFirst(cKey, 18);
            nLastRecno = 0;
            while (recKalkGrp.Recno != 0 && (recKalkGrp.Recno != nLastRecno) & (recKalkGrp.m_PrjNr == mVorlauf.m_PRJNR)
                & (recKalkGrp.m_BelArt == mVorlauf.m_BELEGART) & (recKalkGrp.m_BelNr == mVorlauf.m_BELEGNR))
            {
                xKalkGrp = rsltAddStructure17.AddStructure("BelKalkGruppen");
                TransferRecToXmlAttributes(xKalkGrp, recKalkGrp, 4, 999);
                nLastRecno = recKalkGrp.Recno;
                recKalkGrp.GoNext();
            }
            recKalkGrp = null;

            BSH.BreakText = "XML Export OK";
            BSH.BreakPercent = 100;
            // Closes the break display opened at the start. The caller owns the returned tree and
            // empties it after saving.
            BSH.BreakExit(false);
            return xRoot;
        }

        // '***************************************************
        // ' Beleg XML-Import
        // '***************************************************

        public bool Import_XML_WithDialog(object rParam)
        {
            return private_Import_XML_WithDialog(rParam != null ? new CBelege(((IsaRecord)rParam).innerRecord) : null);
        }

        /// <summary>
        /// Needs a header record to propose the file name; returns false when none is given or the
        /// open dialog returns an empty name.
        /// </summary>
        bool private_Import_XML_WithDialog(IBelege rParam)
        {
            bool bRet;
            string cXmlFileName;
            bRet = false;
            cXmlFileName = "";
            if (SYSTEM.IsEmpty(rParam))
            {
                bRet = false;
                return bRet;
            }
            cXmlFileName = AskArchivOpenName(rParam);
            if (cXmlFileName == "")
            {
                bRet = false;
            }
            else
            {
                bRet = Import_XML(rParam.m_PRJNR, rParam.m_BELEGART, rParam.m_BELEGNR, cXmlFileName);
            }
            return bRet;
        }

        /// <summary>
        /// Loads the file into a fresh tree and hands it to InfoDialog_XML, which reads the target
        /// keys back from the dialog parameters before importing. The tree is emptied afterwards
        /// whatever the result.
        /// </summary>
        public bool Import_XML(string pPrjNr, string pBelArt, string pBelNr, string cXmlFileName)
        {
            bool bRet;
            IsaXmlItem xRoot;
            bRet = false;
            xRoot = Create_XmlItem();
            if (SYSTEM.IsEmpty(xRoot))
            {
                bRet = false;
                return bRet;
            }
            if (LoadXmlFile(xRoot, CStr(cXmlFileName)))
            {
                bRet = InfoDialog_XML(pPrjNr, pBelArt, pBelNr, xRoot);
            }
            else
            {
                bRet = false;
            }
            xRoot.RemoveChilds();
            xRoot = null;
            return bRet;
        }

        public int Import_XML_Direct(string cXmlFileName, bool fOpenIt, bool fAskOverwrite)
        {
            // Shorthand for Import_XML_DirectEx with an editable Beleg and the file's own
            // numbering.
            return Import_XML_DirectEx(cXmlFileName, fOpenIt, fAskOverwrite, false, false);
        }

        /// <summary>
        /// Imports a file without the info dialog. VorlaufFromXml finds or creates the header from
        /// the root attributes, then Scan_XML_Tree rebuilds the dependent rows under that header's
        /// key. Returns the header's Recno, or 0 when loading fails, overwriting is declined or the
        /// scan returns false. With fOpenIt a successful import is passed to BSH.Main.EditBeleg2005
        /// with fReadOnly after the wait counter has been lowered.
        /// </summary>
        public int Import_XML_DirectEx(string cXmlFileName, bool fOpenIt, bool fAskOverwrite, bool fReadOnly, bool fNav60NewNumber)
        {
            int Import_XML_DirectExRet;
            WaitCount = WaitCount + 1;
            IBelege recVorlauf;
            recVorlauf = null;
            Import_XML_DirectExRet = 0;
            IsaXmlItem xRoll;
            xRoll = Create_XmlItem();
            if (!SYSTEM.IsEmpty(xRoll))
            {
                if (LoadXmlFile(xRoll, CStr(cXmlFileName)))
                {
                    recVorlauf = VorlaufFromXml(xRoll, fAskOverwrite, fNav60NewNumber);
                    if (!SYSTEM.IsEmpty(recVorlauf))
                    {
                        // Keys are brought to the widths 8, 2 and 8 with KeyStr, the form used for
                        // all lookups.
                        if (Scan_XML_Tree(KeyStr(recVorlauf.m_PRJNR, 8), KeyStr(recVorlauf.m_BELEGART, 2), KeyStr(recVorlauf.m_BELEGNR, 8), xRoll))
                        {
                            Import_XML_DirectExRet = recVorlauf.Recno;
                        }
                        else
                        {
                            // A failed scan removes the header row again, including one
                            // VorlaufFromXml has just inserted.
                            recVorlauf.Delete();
                        }
                    }
                }
                xRoll.RemoveChilds();
                xRoll = null;
            }
            WaitCount = WaitCount - 1;
            if (fOpenIt && Import_XML_DirectExRet != 0 && !SYSTEM.IsEmpty(recVorlauf))
            {
                BSH.Main.EditBeleg2005(recVorlauf.m_PRJNR, recVorlauf.m_BELEGART, recVorlauf.m_BELEGNR, fReadOnly);
            }
            return Import_XML_DirectExRet;
        }

        public IBelege VorlaufFromXml(object xRoot, bool fAskOverwrite, bool fNav60NewNumber)
        {
            return private_VorlaufFromXml(xRoot != null ? (IsaXmlItem)xRoot : null, fAskOverwrite, fNav60NewNumber);
        }

        /// <summary>
        /// Finds or creates the header row for the keys on the XML root and returns it, or null
        /// when the user declines to overwrite or no row is positioned.
        /// </summary>
        IBelege private_VorlaufFromXml(IsaXmlItem xRoot, bool fAskOverwrite, bool fNav60NewNumber)
        {
            IBelege rsltPrivate_VorlaufFromXml;
            string cText;
            string cTit;
            string cKey;
            string cPrjNr;
            string cBelArt;
            string cBelNr;
            IBelege recVorlauf;

            // ' Sätze in Schlüsseldateien einbzw. updaten
            recVorlauf = new CBelege(BSH.CreateRecord(TableNameBelKopf));
            cPrjNr = CStr(xRoot.GetValueOf("PRJNR"));
            cBelArt = CStr(xRoot.GetValueOf("BELEGART"));
            cBelNr = CStr(xRoot.GetValueOf("BELEGNR"));
            cText = "Wollen Sie den vorhandenen Beleg überschreiben ?";
            cTit = "In der Datenbank existiert bereits ein Beleg mit den Schlüsselfeldern " + cPrjNr + "/" + cBelArt + "/" + cBelNr + ". Sie sind im Begriff diesen Beleg durch den Inhalt der xml-Datei zu ersetzen. Dieser Vorgang kann nicht zurückgenommen werden.";
            // ' neue Belegnummer für vereinfachten NAV-Bauprozess 6.0
            if (fNav60NewNumber)
            {
                // NAV numbering: the type becomes "8" followed by the last character of the
                // two-character type. The number is one above the highest existing number of that
                // type, searched by key 2 over its first two characters. Example: type "12", with
                // 41 the highest number in type "82", gives type "82" and number 42 at width 8;
                // with none found the number is 1.
                cBelArt = "8" + Right(KeyStr(cBelArt, 2), 1);
                cBelNr = SYSTEM.FormatLong(1, 8);
                recVorlauf.CurrentKey = 2;
                if (recVorlauf.FindLast(KeyStr(cBelArt, 2), 2))
                {
                    cBelNr = SYSTEM.FormatLong(1 + SYSTEM.CastLong(recVorlauf.m_BELEGNR), 8);
                }
                recVorlauf.SeekTo(0);
            }
            // Only a complete key is looked up. An existing header is kept and is overwritten
            // later by Scan_XML_Tree, after confirmation when fAskOverwrite is set.
            if (cPrjNr != "" && cBelNr != "" && cBelArt != "")
            {
                recVorlauf.CurrentKey = 0;
                cKey = KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8);
                if (!recVorlauf.FindFirst(cKey, 18))
                {
                    recVorlauf.o_PRJNR = cPrjNr;
                    recVorlauf.o_BELEGART = cBelArt;
                    recVorlauf.o_BELEGNR = cBelNr;
                    recVorlauf.Insert();
                }
                else
                {
                    if (fAskOverwrite)
                    {
                        // Any answer but "Yes" returns null before any row has been inserted or
                        // updated.
                        if ("Yes" != Confirm2("NoYes", cText, cTit))
                        {
                            rsltPrivate_VorlaufFromXml = null;
                            return rsltPrivate_VorlaufFromXml;
                        }
                    }
                }
                // New and existing headers are both set to phase "0" here.
                recVorlauf.o_PHASE = "0";
                recVorlauf.Update();
            }
            // Recno 0 means no header row is positioned, which callers treat as failure.
            if (recVorlauf.Recno != 0)
            {
                rsltPrivate_VorlaufFromXml = recVorlauf;
            }
            else
            {
                rsltPrivate_VorlaufFromXml = null;
            }
            return rsltPrivate_VorlaufFromXml;
        }

        public bool Scan_XML_Tree(string pPrjNr, string pBelArt, string pBelNr, object xRoot)
        {
            return private_Scan_XML_Tree(pPrjNr, pBelArt, pBelNr, xRoot != null ? (IsaXmlItem)xRoot : null);
        }

        /// <summary>
        /// Writes a parsed tree into the database under the given keys, section by section. Header
        /// and address rows are found or created, then updated field by field. Every other table
        /// first has all rows under the key deleted and is then refilled from its XML section, so a
        /// missing section leaves that table empty for this Beleg. Sections are found by element
        /// name, so their order in the file does not matter.
        /// </summary>
        bool private_Scan_XML_Tree(string pPrjNr, string pBelArt, string pBelNr, IsaXmlItem xRoot)
        {
            bool bRet;
            bool fPhaseOpen;
            string cPrjNr;
            string cBelArt;
            string cBelNr;
            IsaXmlItem xChild;
            IsaXmlItem xSatz;
            IBelege recVorlauf;
            IBelKopfExt recVorlaufExt;
            IBelAdresse recAdr;
            IsaXmlItem xInner;
            IsaRecord recInner;
            IBelNe recNe;
            IBelPos recPos;
            IBelPosDimension recDim;
            IsaXmlItem xPos;
            IsaXmlItem xCurrEbene;
            IBelMassRef recMassKett;
            IsaXmlItem xMassKett;
            string cRefKey;
            IBelMassPosRef recMassRef;
            IsaXmlItem xMassRef;
            string cLfdNr;
            IBelAufmasse recAufmass;
            IsaXmlItem xAufmass;
            IBelBauabschnitte recBauAb;
            IsaXmlItem xBauAb;
            IBelRaum recRaum;
            IsaXmlItem xRaum;
            IBelSummenSpeicher recSuSp;
            IsaXmlItem xSuSp;
            IBelSummenSpeicherRefs recSuSpRef;
            IsaXmlItem xSuSpRef;
            IBelKalkGruppen recKalkGrp;
            IsaXmlItem xKalkGrp;


            cPrjNr = "";
            cBelArt = "";
            cBelNr = "";
            cRefKey = "";
            cPrjNr = KeyStr(pPrjNr, 8);
            cBelArt = KeyStr(pBelArt, 2);
            cBelNr = KeyStr(pBelNr, 8);
            bRet = false;

            // The break display is opened here and closed at the end; each section resets the
            // percent to 0.
            BSH.BreakStart(FormModule, false);
            BSH.BreakText = "XML Import Start";
            // ' Vorlaufsätze laden
            BSH.BreakText = "XML Vorlauf...";
            // The text mode for every text saved below comes from the file's Options.
            mTxtBase64 = SYSTEM.CastLong(xRoot.GetValueOf("Options/Base64Text"));

            fPhaseOpen = false;
            recVorlauf = null;

            // The header is only touched when the file has a Vorlauf section. Otherwise recVorlauf
            // stays null, and the phase, last-key and history steps at the end are skipped.
            xChild = xRoot.FindItemName("Vorlauf");
            if (!SYSTEM.IsEmpty(xChild))
            {
                recVorlauf = new CBelege(BSH.CreateRecord(TableNameBelKopf));
                // A missing header is created with phase "0", so the phase check below then marks
                // it as well.
                if (!recVorlauf.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8), 18))
                {
                    recVorlauf.o_PRJNR = cPrjNr;
                    recVorlauf.o_BELEGART = cBelArt;
                    recVorlauf.o_BELEGNR = cBelNr;
                    recVorlauf.o_PHASE = "0";
                    recVorlauf.Insert();
                }

                // The extension row is created if missing, keyed like the header.
                recVorlaufExt = new CBelKopfExt(BSH.CreateRecord(TableNameBelKopfExt));
                if (!recVorlaufExt.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8), 18))
                {
                    recVorlaufExt.o_PrjNr = cPrjNr;
                    recVorlaufExt.o_BelArt = cBelArt;
                    recVorlaufExt.o_BelNr = cBelNr;
                    recVorlaufExt.Insert();
                }
                // Reset before the file's values are applied, so the file can still set it.
                recVorlaufExt.o_ProgVers = 0;

                xSatz = xChild.FirstChild;
                while (!SYSTEM.IsEmpty(xSatz))
                {
                    // Each Vorlauf child goes to the header if it has a field of that name, else
                    // to the extension. FieldIndex 0 is taken as "no such field", and names
                    // unknown to both are dropped. This undoes export, which put both records'
                    // fields into one element.
                    if (recVorlauf.FieldIndex(xSatz.Name) != 0)
                    {
                        object rsltData;
                        rsltData = xSatz.Data;
                        recVorlauf.Set(xSatz.Name, ref rsltData);
                    }
                    else if (recVorlaufExt.FieldIndex(xSatz.Name) != 0)
                    {
                        object rsltData;
                        rsltData = xSatz.Data;
                        recVorlaufExt.Set(xSatz.Name, ref rsltData);
                    }
                    xSatz = xSatz.NextSibling;
                }

                // These two come from root attributes, where export writes them.
                recVorlaufExt.o_NavJobNo = CStr(xRoot.GetValueOf("NavJobNo"));
                recVorlaufExt.o_NavDocNo = CStr(xRoot.GetValueOf("NavDocNo"));

                // ' PHASE sollte nur Zahlenwert bzw. 0 sein. JJJJMMTT wurde früher mal gespeichert.
                // ' Beim Test-Import schon passiert.
                if (recVorlauf.m_PHASE == "0" || recVorlauf.m_PHASE == "1" || recVorlauf.m_PHASE == "2")
                {
                    recVorlauf.o_PHASE = "1";
                    fPhaseOpen = true;
                }
                recVorlauf.Update();
                recVorlaufExt.Update();
            }

            recVorlaufExt = null;
            // ' Kunden laden
            BSH.BreakPercent = 0;
            recAdr = new CBelAdresse(BSH.CreateRecord(TableNameBelAddr));
            xInner = xRoot.FindItemName("Kunde");
            if (!SYSTEM.IsEmpty(xInner))
            {
                // Each address kind is keyed by the Beleg key plus its digit, compared over 19
                // characters. A missing row is inserted empty, then filled and updated.
                if (!recAdr.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8) + KeyStr("0", 1), 19))
                {
                    recAdr.o_PrjNr = cPrjNr;
                    recAdr.o_BelArt = cBelArt;
                    recAdr.o_BelNr = cBelNr;
                    recAdr.o_LfdNr = "0";
                    recAdr.Insert();
                }
                // false, because the row already exists at this point; Update is called instead of
                // Insert.
                ScanRecordFromXml(recAdr, xInner, false);
                recAdr.Update();
            }
            // ' Bauleitung laden
            BSH.BreakPercent = 0;
            xInner = xRoot.FindItemName("Bauleitung");
            if (!SYSTEM.IsEmpty(xInner))
            {
                if (!recAdr.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8) + KeyStr("1", 1), 19))
                {
                    recAdr.o_PrjNr = cPrjNr;
                    recAdr.o_BelArt = cBelArt;
                    recAdr.o_BelNr = cBelNr;
                    recAdr.o_LfdNr = "1";
                    recAdr.Insert();
                }
                ScanRecordFromXml(recAdr, xInner, false);
                recAdr.Update();
            }
            // ' Objekt laden
            BSH.BreakPercent = 0;
            xInner = xRoot.FindItemName("Objekt");
            if (!SYSTEM.IsEmpty(xInner))
            {
                if (!recAdr.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8) + KeyStr("2", 1), 19))
                {
                    recAdr.o_PrjNr = cPrjNr;
                    recAdr.o_BelArt = cBelArt;
                    recAdr.o_BelNr = cBelNr;
                    recAdr.o_LfdNr = "2";
                    recAdr.Insert();
                }
                ScanRecordFromXml(recAdr, xInner, false);
                recAdr.Update();
            }
            // ' Mieter laden
            BSH.BreakPercent = 0;
            xInner = xRoot.FindItemName("Mieter");
            if (!SYSTEM.IsEmpty(xInner))
            {
                if (!recAdr.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8) + KeyStr("3", 1), 19))
                {
                    recAdr.o_PrjNr = cPrjNr;
                    recAdr.o_BelArt = cBelArt;
                    recAdr.o_BelNr = cBelNr;
                    recAdr.o_LfdNr = "3";
                    recAdr.Insert();
                }
                ScanRecordFromXml(recAdr, xInner, false);
                recAdr.Update();
            }
            recAdr = null;
            // ' Textspeicher löschen
            BSH.BreakPercent = 0;
            // Texts are deleted only if the table exists; positions then recreate theirs through
            // localSaveBelegText.
            if (BSH.TestTable(TableNameBelTexte))
            {
                recInner = BSH.CreateRecord(TableNameBelTexte);
                // Deletes one row per FindFirst until no row with the prefix is left; the same
                // pattern empties each table below.
                while (recInner.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8), 18))
                {
                    recInner.Delete();
                }
                recInner = null;
            }
            BSH.BreakPercent = 100;
            BSH.BreakText = "XML Positionen...";
            BSH.BreakPercent = 0;
            // Ne, position and dimension rows are all removed before InsertPositionen writes new
            // ones, because ScanPosFromXml inserts Ne and dimension rows as it meets them.
            recNe = new CBelNe(BSH.CreateRecord(TableNameBelNe));
            while (recNe.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8), 18))
            {
                recNe.Delete();
            }
            recNe = null;
            recPos = new CBelPos(BSH.CreateRecord(TableNameBelPos));
            recPos.CurrentKey = 0;
            while (recPos.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8), 18))
            {
                recPos.Delete();
            }
            recPos = null;
            recDim = new CBelPosDimension(BSH.CreateRecord(TableNameBelDim));
            while (recDim.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8), 18))
            {
                recDim.Delete();
            }
            recDim = null;

            xPos = xRoot.FindItemName("Positionen");
            if (!SYSTEM.IsEmpty(xPos))
            {
                // Only the first Ebene under Positionen is imported. A failure is reported to the
                // user, and the import goes on with the other sections.
                xCurrEbene = xPos.FindItemName("Ebene");
                if (!SYSTEM.IsEmpty(xCurrEbene))
                {
                    if (!InsertPositionen(xCurrEbene, cPrjNr, cBelArt, cBelNr))
                    {
                        Confirm("", "Beim Laden des LV ist ein Fehler aufgetreten.");
                    }
                }
            }

            // Massketten einlesen
            BSH.BreakText = "XML Maßketten...";
            BSH.BreakPercent = 0;
            recMassKett = new CBelMassRef(BSH.CreateRecord(TableNameBelMassKett));
            // ' erstmal diesen alten Kram löschen
            while (recMassKett.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8), 18))
            {
                recMassKett.Delete();
            }
            // Each child of Massketten becomes one inserted row, keyed to this Beleg, with its
            // fields taken by name from the child's elements.
            xMassKett = xRoot.FindItemName("Massketten");
            if (!SYSTEM.IsEmpty(xMassKett))
            {
                xChild = xMassKett.FirstChild;
                while (!SYSTEM.IsEmpty(xChild))
                {
                    recMassKett.SeekTo(0);
                    recMassKett.o_PrjNr = cPrjNr;
                    recMassKett.o_BelArt = cBelArt;
                    recMassKett.o_BelNr = cBelNr;
                    xSatz = xChild.FirstChild;
                    while (!SYSTEM.IsEmpty(xSatz))
                    {
                        // The AmRefKey value is kept so that a following TextMass child is saved
                        // under it, as text kind 9, the kind export loads.
                        if (UCase(xSatz.Name) == UCase("AmRefKey"))
                        {
                            cRefKey = KeyStr(CStr(xSatz.Data), 6);
                        }
                        if (recMassKett.FieldIndex(xSatz.Name) != 0)
                        {
                            object rsltData;
                            rsltData = xSatz.Data;
                            recMassKett.Set(xSatz.Name, ref rsltData);
                        }
                        // Texte
                        if (UCase(xSatz.Name) == UCase("TextMass") && CStr(xSatz.Data) != "")
                        {
                            localSaveBelegText(9, cPrjNr, cBelArt, cBelNr, cRefKey, CStr(xSatz.Data));
                        }
                        xSatz = xSatz.NextSibling;
                    }
                    // Inserted once per element, after all its children are set.
                    recMassKett.Insert();
                    xChild = xChild.NextSibling;
                }
            }
            recMassKett = null;

            BSH.BreakText = "XML Aufmaßreferenz...";
            BSH.BreakPercent = 0;
            // ' Aufmaßreferenz
            recMassRef = new CBelMassPosRef(BSH.CreateRecord(TableNameBelMassRef));
            // ' erstmal diesen alten Kram löschen
            while (recMassRef.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8), 18))
            {
                recMassRef.Delete();
            }
            // ' Nachfolgendes Element-Tag entspricht dem Satz-Namen von BelMassRef.CFG
            xMassRef = xRoot.FindItemName("Masszuordnung");
            // A local variable that hides the cLfdNr property, so numbering here starts fresh for
            // each import and does not move the position counter.
            cLfdNr = "000001";
            if (!SYSTEM.IsEmpty(xMassRef))
            {
                xChild = xMassRef.FirstChild;
                while (!SYSTEM.IsEmpty(xChild))
                {
                    recMassRef.SeekTo(0);
                    recMassRef.o_PrjNr = cPrjNr;
                    recMassRef.o_BelArt = cBelArt;
                    recMassRef.o_BelNr = cBelNr;
                    // false, because LfdNr still has to be set before Insert.
                    ScanRecordFromXml(recMassRef, xChild, false);
                    // Set after the scan, so each row's LfdNr is its place in the section whatever
                    // the file contains.
                    recMassRef.o_LfdNr = cLfdNr;
                    cLfdNr = IncString(cLfdNr);
                    recMassRef.Insert();
                    xChild = xChild.NextSibling;
                }
            }
            recMassRef = null;

            recAufmass = new CBelAufmasse(BSH.CreateRecord(TableNameBelAufmass));
            // ' erstmal diesen alten Kram löschen
            while (recAufmass.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8), 18))
            {
                recAufmass.Delete();
            }
            // ' Nachfolgendes Element-Tag entspricht dem Satz-Namen von BelAufmass.CFG
            xAufmass = xRoot.FindItemName("Aufmasse");
            if (!SYSTEM.IsEmpty(xAufmass))
            {
                xChild = xAufmass.FirstChild;
                while (!SYSTEM.IsEmpty(xChild))
                {
                    recAufmass.SeekTo(0);
                    recAufmass.o_PrjNr = cPrjNr;
                    recAufmass.o_BelArt = cBelArt;
                    recAufmass.o_BelNr = cBelNr;
                    // true: ScanRecordFromXml inserts each row itself.
                    ScanRecordFromXml(recAufmass, xChild, true);
                    xChild = xChild.NextSibling;
                }
            }
            recAufmass = null;

            recBauAb = new CBelBauabschnitte(BSH.CreateRecord(TableNameBelBauAb));
            // ' erstmal diesen alten Kram löschen
            while (recBauAb.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8), 18))
            {
                recBauAb.Delete();
            }
            // ' Nachfolgendes Element-Tag entspricht dem Satz-Namen von BelBauABschnitte.CFG
            xBauAb = xRoot.FindItemName("Bauabschnitte");
            if (!SYSTEM.IsEmpty(xBauAb))
            {
                xChild = xBauAb.FirstChild;
                while (!SYSTEM.IsEmpty(xChild))
                {
                    recBauAb.SeekTo(0);
                    recBauAb.o_PrjNr = cPrjNr;
                    recBauAb.o_BelArt = cBelArt;
                    recBauAb.o_BelNr = cBelNr;
                    ScanRecordFromXml(recBauAb, xChild, true);
                    xChild = xChild.NextSibling;
                }
            }
            recBauAb = null;

            recRaum = new CBelRaum(BSH.CreateRecord(TableNameBelRaum));
            // ' erstmal diesen alten Kram löschen
            while (recRaum.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8), 18))
            {
                recRaum.Delete();
            }
            // ' Nachfolgendes Element-Tag entspricht dem Satz-Namen von BelRaum.CFG
            xRaum = xRoot.FindItemName("Raeume");
            if (!SYSTEM.IsEmpty(xRaum))
            {
                xChild = xRaum.FirstChild;
                while (!SYSTEM.IsEmpty(xChild))
                {
                    recRaum.SeekTo(0);
                    recRaum.o_PrjNr = cPrjNr;
                    recRaum.o_BelArt = cBelArt;
                    recRaum.o_BelNr = cBelNr;
                    ScanRecordFromXml(recRaum, xChild, true);
                    xChild = xChild.NextSibling;
                }
            }
            recRaum = null;

            BSH.BreakText = "XML Summenspeicher...";
            BSH.BreakPercent = 0;
            recSuSp = new CBelSummenSpeicher(BSH.CreateRecord(TableNameBelSuSp));
            // ' erstmal diesen alten Kram löschen
            while (recSuSp.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8), 18))
            {
                recSuSp.Delete();
            }
            // ' Nachfolgendes Element-Tag entspricht dem Satz-Namen von BelSummenSpeicher.CFG
            xSuSp = xRoot.FindItemName("Summenspeicher");
            if (!SYSTEM.IsEmpty(xSuSp))
            {
                xChild = xSuSp.FirstChild;
                while (!SYSTEM.IsEmpty(xChild))
                {
                    recSuSp.SeekTo(0);
                    recSuSp.o_PrjNr = cPrjNr;
                    recSuSp.o_BelArt = cBelArt;
                    recSuSp.o_BelNr = cBelNr;
                    ScanRecordFromXml(recSuSp, xChild, true);
                    xChild = xChild.NextSibling;
                }
            }
            recSuSp = null;

            recSuSpRef = new CBelSummenSpeicherRefs(BSH.CreateRecord(TableNameBelSuSpRef));
            // ' erstmal diesen alten Kram löschen
            while (recSuSpRef.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8), 18))
            {
                recSuSpRef.Delete();
            }
            // ' Nachfolgendes Element-Tag entspricht dem Satz-Namen von BelSummenSpeicherzuordnung.CFG
            xSuSpRef = xRoot.FindItemName("Summenspeicherzuordnung");
            if (!SYSTEM.IsEmpty(xSuSpRef))
            {
                xChild = xSuSpRef.FirstChild;
                while (!SYSTEM.IsEmpty(xChild))
                {
                    recSuSpRef.SeekTo(0);
                    recSuSpRef.o_PrjNr = cPrjNr;
                    recSuSpRef.o_BelArt = cBelArt;
                    recSuSpRef.o_BelNr = cBelNr;
                    ScanRecordFromXml(recSuSpRef, xChild, true);
                    xChild = xChild.NextSibling;
                }
            }
            recSuSpRef = null;

            BSH.BreakText = "XML Kalkulationsgruppen...";
            BSH.BreakPercent = 0;
            // Calculation groups are only handled when the table exists; otherwise the section is
            // ignored.
            if (BSH.TestTable(TableNameBelKalkGrp))
            {
                recKalkGrp = new CBelKalkGruppen(BSH.CreateRecord(TableNameBelKalkGrp));
                // ' erstmal diesen alten Kram löschen
                while (recKalkGrp.FindFirst(KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8), 18))
                {
                    recKalkGrp.Delete();
                }
                xKalkGrp = xRoot.FindItemName("Kalkulationsgruppen");
                if (!SYSTEM.IsEmpty(xKalkGrp))
                {
                    xChild = xKalkGrp.FirstChild;
                    while (!SYSTEM.IsEmpty(xChild))
                    {
                        recKalkGrp.SeekTo(0);
                        recKalkGrp.o_PrjNr = cPrjNr;
                        recKalkGrp.o_BelArt = cBelArt;
                        recKalkGrp.o_BelNr = cBelNr;
                        ScanRecordFromXml(recKalkGrp, xChild, true);
                        xChild = xChild.NextSibling;
                    }
                }
                recKalkGrp = null;
            }
            // Ends the phase marking begun above, only when this method set it.
            if (fPhaseOpen && !SYSTEM.IsEmpty(recVorlauf))
            {
                recVorlauf.o_PHASE = "0";
                recVorlauf.Update();
            }
            // Remembers the imported keys and records a history entry for the Beleg.
            if (!SYSTEM.IsEmpty(recVorlauf))
            {
                m_bsLastPrjNr = recVorlauf.m_PRJNR;
                m_bsLastBelArt = recVorlauf.m_BELEGART;
                m_bsLastBelNr = recVorlauf.m_BELEGNR;
                BSH.Main.BelegInHistorySpeichern(recVorlauf, "Aus XML importiert");
            }
            recVorlauf = null;
            BSH.BreakText = "XML Import OK";
            BSH.BreakPercent = 100;
            BSH.BreakExit(false);
            bRet = true;
            return true;
        }

        // '---------------------------------------------------------------------------------------
        // ' Procedure : XmlBelegCalcPercent
        // ' Purpose   : Berechnung der Prozentwerte
        // '---------------------------------------------------------------------------------------
        // '
        int XmlBelegCalcPercent(int nFirst, int nCurr, int nLast)
        {
            int XmlBelegCalcPercentRet;
            int nPercent;
            int nZ;
            int nN;
            nPercent = 0;
            nN = nLast - nFirst;
            nZ = nCurr - nFirst;
            if (nN > 0 && nZ >= 0)
            {
                nPercent = SYSTEM.CastLong(nZ * 100d / nN);
            }
            else
            {
                nPercent = 0;
            }
            XmlBelegCalcPercentRet = nPercent;
            return XmlBelegCalcPercentRet;
        }

        /// <summary>
        /// Loads one text of kind nArt for a position from BSH. When mTxtBase64 is 1 it is returned
        /// Base64-encoded through globText; otherwise it is returned as loaded.
        /// </summary>
        string localLoadBelegText(int nArt, string cPrjNr, string cBelArt, string cBelNr,
            string cRefKey)
        {
            string localLoadBelegTextRet;
            string cTextBase64;
            // ' hier weil savebelegtext noch nicht global sein kann
            cTextBase64 = "";
            if (mTxtBase64 == 1)
            {
                globText.Text = BSH.LoadBelegText(nArt, cPrjNr, cBelArt, cBelNr, cRefKey);
                cTextBase64 = globText.TextBase64;
            }
            else
            {
                cTextBase64 = BSH.LoadBelegText(nArt, cPrjNr, cBelArt, cBelNr, cRefKey);
            }
            localLoadBelegTextRet = cTextBase64;
            return localLoadBelegTextRet;
        }

        /// <summary>
        /// Reverse of localLoadBelegText: when mTxtBase64 is 1, cData is decoded through globText,
        /// then saved as text kind nArt under the given keys.
        /// </summary>
        void localSaveBelegText(int nArt, string cPrjNr, string cBelArt, string cBelNr,
            string cRefKey, object cData)
        {
            // ' hier weil savebelegtext noch nicht global sein kann
            if (mTxtBase64 == 1)
            {
                globText.TextBase64 = CStr(cData);
                BSH.SaveBelegText(nArt, cPrjNr, cBelArt, cBelNr, cRefKey, globText.Text);
            }
            else
            {
                BSH.SaveBelegText(nArt, cPrjNr, cBelArt, cBelNr, cRefKey, CStr(cData));
            }
        }

        // '---------------------------------------------------------------------------------------
        // ' Procedure : localLoadFullText
        // '---------------------------------------------------------------------------------------
        // '
        string localLoadFullText(IBelPos rPos)
        {
            string localLoadFullTextRet;
            string cInnerText;
            craftsMgt.craftsMgtTextML FullBelegText;
            FullBelegText = gb_Beleg.GetPosTextEx(rPos);

            if (mTxtBase64 == 1)
            {
                cInnerText = FullBelegText.TextBase64;
            }
            else
            {
                cInnerText = FullBelegText.Text;
            }
            localLoadFullTextRet = cInnerText;
            return localLoadFullTextRet;
        }

        // '---------------------------------------------------------------------------------------
        // ' Procedure : ScanRecordFromXml
        // ' Purpose   : einlesen eines uebergaenglich xml-Knotens in das angereichte IsaRecord
        // '           bei bCallInsert wird proteletisch die Insert Methode via Set gerufen. Dies ist bedeutenned um die Objekttestroutine dort ausuefuehren zu lassen
        // '---------------------------------------------------------------------------------------
        // '
        void ScanRecordFromXml(IsaRecord oRec, IsaXmlItem oXml, bool bCallInsert)
        {
            IsaXmlItem xChild;
            xChild = oXml.FirstChild;
            while (xChild != null)
            {
                object rsltData;
                rsltData = xChild.Data;
                oRec.Set(xChild.Name, ref rsltData);
                xChild = xChild.NextSibling;
            }
            if (bCallInsert)
            {
                oRec.Insert();
            }
        }

        /// <summary>
        /// Appends fields nStart to nEnd as child values named by the field names, with nEnd cut to
        /// FieldCount. Example: FieldCount 20, nStart 8 and nEnd 999 give fields 8 to 20; an nStart
        /// above the count adds nothing.
        /// </summary>
        void TransferRecToXmlItem(IsaXmlItem xElement, IsaRecord mRec, int nStart, int nEnd)
        {
            int nCount;
            int nI;
            //
            nCount = mRec.FieldCount;
            if (nCount > nEnd)
            {
                nCount = nEnd;
            }
            for (nI = nStart; nI <= nCount; nI++)
            {
                xElement.SetAppend(mRec.FieldName(nI), mRec.GetI(nI));
            }
        }

        /// <summary>
        /// Same range rule as TransferRecToXmlItem, but writes the fields as attributes of
        /// xElement.
        /// </summary>
        void TransferRecToXmlAttributes(IsaXmlItem xElement, IsaRecord mRec, int nStart, int nEnd)
        {
            int nCount;
            int nI;
            //
            nCount = mRec.FieldCount;
            if (nCount > nEnd)
            {
                nCount = nEnd;
            }
            for (nI = nStart; nI <= nCount; nI++)
            {
                xElement.AddAttribute(mRec.FieldName(nI), mRec.GetI(nI));
            }
        }

        /// <summary>
        /// Loads the file into xRoot and sets mTxtBase64 from its Options. A file without
        /// Options/XmlMode, or with XmlMode 1, is loaded again as Base64 storage; export writes
        /// XmlMode 0, so its files load once. On any failure xRoot is left empty and false is
        /// returned.
        /// </summary>
        bool LoadXmlFile(IsaXmlItem xRoot, string cXmlFileName)
        {
            xRoot.RemoveChilds();
            if (!xRoot.Load(cXmlFileName, XmlStorageType.xmlStreamDefault))
            {
                xRoot.RemoveChilds();
                return false;
            }
            // 'File ist in falschem Format (XmlMode = 1) neu Base64-codiert
            if (xRoot.FindItemName("Options/XmlMode") == null || xRoot.GetInt("Options/XmlMode") == 1)
            {
                xRoot.RemoveChilds();
                if (!xRoot.Load(cXmlFileName, XmlStorageType.xmlBase64))
                {
                    xRoot.RemoveChilds();
                    return false;
                }
            }
            mTxtBase64 = xRoot.GetInt("Options/Base64Text");
            return true;
        }

        /// <summary>
        /// Shows the XML info dialog with the given keys. Once it confirms, the keys are read back
        /// from the dialog parameters, and a header with those keys must already exist, else false
        /// is returned. Only then is the tree imported.
        /// </summary>
        bool InfoDialog_XML(string pPrjNr, string pBelArt, string pBelNr, IsaXmlItem xRoot)
        {
            CVbsDialogParameters Gb_Parameter;
            IBelege recVorlauf;
            Gb_Parameter = new CVbsDialogParameters();
            Gb_Parameter.m_PrjNr = KeyStr(pPrjNr, 8);
            Gb_Parameter.m_BelArt = KeyStr(pBelArt, 2);
            Gb_Parameter.m_BelNr = KeyStr(pBelNr, 8);
            if (!BSH.Main.XMLBelegInfoDlg(FormModule, Gb_Parameter, xRoot))
            {
                return false;
            }
            recVorlauf = new CBelege(BSH.CreateRecord(TableNameBelKopf));
            if (!recVorlauf.FindFirst(KeyStr(Gb_Parameter.m_PrjNr, 8) + KeyStr(Gb_Parameter.m_BelArt, 2) + KeyStr(Gb_Parameter.m_BelNr, 8), 18))
            {
                return false;
            }
            WaitCount = WaitCount + 1;
            bool Scan_XML_TreeRet;
            Scan_XML_TreeRet = Scan_XML_Tree(Gb_Parameter.m_PrjNr, Gb_Parameter.m_BelArt, Gb_Parameter.m_BelNr, xRoot);
            WaitCount = WaitCount - 1;
            return Scan_XML_TreeRet;
        }

        // '---------------------------------------------------------------------------------------
        // ' Procedure : AskArchivSaveName
        // ' Purpose   : Nachfrage nach dem Ablagedateinamen
        // '---------------------------------------------------------------------------------------
        // '
        string AskArchivSaveName(IBelege mVorlauf)
        {
            string AskArchivSaveNameRet;
            string cPath;
            AskArchivSaveNameRet = "";
            cPath = "";
            cPath = GetArchivBelegNameEx(mVorlauf, false);
            AskArchivSaveNameRet = BSH.AskSaveFileName(FormModule, cPath, "xml");
            return AskArchivSaveNameRet;
        }

        /// <summary>
        /// Offers an open dialog for xml files, starting at the same archive name as
        /// AskArchivSaveName.
        /// </summary>
        string AskArchivOpenName(IBelege mVorlauf)
        {
            string AskArchivOpenNameRet;
            string cPath;
            AskArchivOpenNameRet = "";
            cPath = "";
            cPath = GetArchivBelegNameEx(mVorlauf, false);
            AskArchivOpenNameRet = BSH.AskOpenFileName(FormModule, cPath, "xml", false);
            return AskArchivOpenNameRet;
        }

        // '---------------------------------------------------------------------------------------
        // ' Procedure : GetArchivBelegName
        // ' Purpose   : break out -> neue Function fuer Objektzugriff
        // '---------------------------------------------------------------------------------------
        // '
        public string GetArchivBelegName(IBelege mVorlauf)
        {
            return GetArchivBelegNameEx(mVorlauf, BSH.Main.GetArchivIsTemp());
        }

        /// <summary>
        /// In temporary mode BSH's temp name is returned directly. Otherwise the name is the
        /// 18-character key, formatted by FormatArchivName, with ".xml", in an ARCHIV folder
        /// reached through ".." from the work directory; SYSTEM.GetFullPathName turns that into the
        /// returned full path.
        /// </summary>
        public string GetArchivBelegNameEx(IBelege mVorlauf, bool fTmp)
        {
            string GetArchivBelegNameExRet;
            string cPath;
            cPath = "";
            if (fTmp)
            {
                return BSH.Main.GetLocalTempName("xml");
            }
            else
            {
                cPath = KeyStr(mVorlauf.m_PRJNR, 8) + KeyStr(mVorlauf.m_BELEGART, 2) + KeyStr(mVorlauf.m_BELEGNR, 8);
                cPath = BSH.Main.GetWorkDir() + "..\\ARCHIV\\" + BSH.Main.FormatArchivName(cPath) + ".xml";
            }
            GetArchivBelegNameExRet = "";
            GetArchivBelegNameExRet = SYSTEM.GetFullPathName(cPath);
            return GetArchivBelegNameExRet;
        }
    }
}
