/*
 * Moves form definitions between the form tables and XML files. Export looks up the header by form
 * number, builds a "BelegFormular" tree with a Header element, appends one LineType element per
 * top-level line type with its LineData children, saves the tree and clears it. Import opens and
 * checks such a file, creates or confirms the header, deletes all line types and line data of the
 * target form, and rebuilds them from the tree. The extension import reads a
 * "BelegFormular_Extension" file and inserts its line types after a named position without
 * deleting anything. WaitCount is raised and lowered around each longer step.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase.Modules;
using craftsMgt.Database;
using saXmlHtmlParser.Xml;
using saRecordLib;

namespace dalririo.translated
{
    /// <summary>
    /// Exposed to COM with a fixed GUID and no generated class interface, so COM callers reach it
    /// only through IFormImpExp.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800006FAC1")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FormImpExp : CDalriRio, IFormImpExp
    {
        public FormImpExp(CVbsFormModule param_Form) : base(param_Form) { }

        public override void DalriRioMain()
        {
        }

        FormImpExp ThisObject() { return this; }

        public override void OnInit()
        {
        }

        public override void OnDestroy()
        {
        }

        /// <summary>
        /// Returns false if no header exists for nFormNo, if the file dialog returns an empty name,
        /// or if no tree could be built; otherwise it returns the result of Save. The form number
        /// is formatted to width 8 and searched with key length 8.
        /// </summary>
        public bool FormularExport(int nFormNo, string paramFileName)
        {
            IsaXmlItem xRoot;
            string cFileName;

            cFileName = paramFileName;
            IBelFormHeader BelFormHeader = Create_BelFormHeader();
            if ( !BelFormHeader.FindFirst(SYSTEM.FormatLong(nFormNo, 8), 8) )
                return false;

            if (cFileName == "")
            {
                // With no file name given, the proposed name is the template path plus the form
                // name plus ".xml", and the user may change it in the save dialog.
                cFileName = BSH.Main.GetTemplatePath() + BelFormHeader.m_FormName + ".xml";
                cFileName = BSH.AskSaveFileName(FormModule, cFileName, "xml");
            }
            if (cFileName == "") return false;

            xRoot = CreateFormXMLTree(nFormNo);
            if (SYSTEM.IsEmpty(xRoot)) return false;

            WaitCount++;
            // An empty filter exports every top-level line type unchanged, and -1 leaves PageId
            // alone; the found/not-found result is ignored here.
            AddLineTypesToXML(xRoot, nFormNo, "", "", -1);

            bool bOK = xRoot.Save(cFileName);

            // The tree's children are removed whether or not Save succeeded, and bOK is returned
            // afterwards.
            CloseFormXMLTree(xRoot);
            WaitCount--;

            return bOK;
        }

        //#####################
		//# AddLineTypesToXML #
		//#####################
		public bool AddLineTypesToXML(object xRoot, int nFormNo, string cTypFilter, string cNewTyp, int nNewPageId)
        {
            // Takes object so COM callers can pass the tree; any non-null argument that is not an
            // IsaXmlItem makes the cast throw InvalidCastException.
            return private_AddLineTypesToXML(((xRoot == null) ? null : ((IsaXmlItem)(xRoot))), nFormNo, cTypFilter, cNewTyp, nNewPageId);
        }

        /// <summary>
        /// Walks line types in key 1 order from the first record of the form until Recno is 0 or
        /// the form number changes. Only line types with an empty PosRef are written, and only
        /// those whose TypGruppe equals cTypFilter when a filter is given. The return value tells
        /// whether at least one line type matched.
        /// </summary>
        bool private_AddLineTypesToXML(IsaXmlItem xRoot, int nFormNo, string cTypFilter, string cNewTyp, int nNewPageId)
        {
            int i;
            bool blnFound;
            IsaXmlItem xTypes;
            IsaXmlItem xData;
            IBelFormLineTypes BelFormLineTypes;
            IBelFormLineData BelFormLineData;

            blnFound = false;
            BelFormLineTypes = Create_BelFormLineTypes();
            BelFormLineTypes.CurrentKey = 1;
            BelFormLineData = Create_BelFormLineData();
            if (BelFormLineTypes.FindFirst(SYSTEM.FormatLong(nFormNo, 8), 8))
            {
                while (BelFormLineTypes.Recno != 0 && BelFormLineTypes.m_FormNr == nFormNo)
                {
                    if (BelFormLineTypes.m_PosRef == "")
                    {
                        if (cTypFilter == "" || cTypFilter == BelFormLineTypes.m_TypGruppe)
                        {
                            blnFound = true;

                            if (cTypFilter != "")
                            {
                                // These values are set before the fields are read below, so the
                                // exported LineType carries the new group and page id instead of
                                // the stored ones.
                                if (cNewTyp != "") BelFormLineTypes.o_TypGruppe = cNewTyp;
                                if (nNewPageId >= 0) BelFormLineTypes.o_PageId = nNewPageId;
                            }

                            xTypes = AddXmlStruct(xRoot, "LineType");
                            // Fields 2 to 4 become attributes of the LineType element, and fields
                            // 6 to 18 except 16 become child elements; fields 5 and 16 are not
                            // exported.
                            for (i = 2; i <= 4; i++)
                                AddXmlFieldA(xTypes, BelFormLineTypes, BelFormLineTypes.FieldName(i));
                            for (i = 6; i <= 18; i++)
                            {
                                if (i != 16)
                                    AddXmlField(xTypes, BelFormLineTypes, BelFormLineTypes.FieldName(i));
                            }
                            // The line data key is the form number plus the line type's LfdNr,
                            // each of width 8 (16 characters in total). The result of FindFirst is
                            // not checked; the loop below stops on Recno 0 or on the first record
                            // of another form or line type.
                            BelFormLineData.FindFirst(SYSTEM.FormatLong(nFormNo, 8) + SYSTEM.FormatLong(BelFormLineTypes.m_LfdNr, 8), 16);
                            while (BelFormLineData.Recno != 0 && (BelFormLineData.m_FormNr == BelFormLineTypes.m_FormNr && BelFormLineData.m_LfdNr == BelFormLineTypes.m_LfdNr))
                            {
                                xData = AddXmlStruct(xTypes, "LineData");
                                for (i = 4; i <= 18; i++)
                                    AddXmlField(xData, BelFormLineData, BelFormLineData.FieldName(i));
                                BelFormLineData.GoNext();
                            }
                        }
                    }
                    // Runs for every visited record, whether or not it was exported, so the outer
                    // loop always advances.
                    BelFormLineTypes.GoNext();
                }
            }

            return blnFound;
        }

        //#####################
		//# CreateFormXMLTree #
		//#####################
		public IsaXmlItem CreateFormXMLTree(int nFormNo)
        {
            IsaXmlItem xRoot;
            int i;
            IsaXmlItem xHeader;
            IBelFormHeader BelFormHeader;

            BelFormHeader = Create_BelFormHeader();
            // Returns null when the header does not exist, so callers test the result with
            // SYSTEM.IsEmpty.
            if (!BelFormHeader.FindFirst(SYSTEM.FormatLong(nFormNo, 8), 8)) return null;

            WaitCount++;
            xRoot = Create_XmlItem();
            xRoot.Name = "BelegFormular";
            xHeader = AddXmlStruct(xRoot, "Header");
            // Header fields 2 to 42 are written, then 46 up to FieldCount; fields 43 to 45 are
            // never exported. For example, FieldCount 50 adds fields 46 to 50, and FieldCount 44
            // adds only 2 to 42.
            for (i = 2; i <= 42; i++)
                AddXmlField(xHeader, BelFormHeader, BelFormHeader.FieldName(i));
            if (BelFormHeader.FieldCount >= 46)
            {
                for (i = 46; i <= BelFormHeader.FieldCount; i++)
                    AddXmlField(xHeader, BelFormHeader, BelFormHeader.FieldName(i));
            }
            WaitCount--;

            return xRoot;
        }

        //#################
		//# FormularImport #
		//#################
		public craftsMgt.Database.IBelFormHeader FormularImport(int paramFormNo, string paramFileName)
        {
            IsaXmlItem xRoot;
            craftsMgt.Database.IBelFormHeader funcresult;

            xRoot = OpenFormXMLFile(paramFileName);
            if (SYSTEM.IsEmpty(xRoot)) return null;

            funcresult = ImportFormXMLTree(paramFormNo, xRoot);
            CloseFormXMLTree(xRoot);

            return funcresult;
        }

        //#####################
		//# ImportFormXMLTree #
		//#####################
        public IBelFormHeader ImportFormXMLTree(int paramFormNo, object xRoot)
        {
            // Takes object for COM callers and casts it as the other wrappers do.
            return private_ImportFormXMLTree(paramFormNo, ((xRoot == null) ? null : ((IsaXmlItem)(xRoot))));
        }
        craftsMgt.Database.IBelFormHeader private_ImportFormXMLTree(int paramFormNo, IsaXmlItem xRoot)
        {
            IsaXmlItem xHeader;
            IsaXmlItem xTypes;
            IsaXmlItem xData;
            craftsMgt.Database.IBelFormHeader BelFormHeader;
            craftsMgt.Database.IBelFormLineTypes BelFormLineTypes;
            craftsMgt.Database.IBelFormLineData BelFormLineData;
            int i;
            int nFormNo;
            int lfd;
            // Imported line types get LfdNr 100, 200, 300 and so on. The unused numbers between
            // them are what FormularImportExtension later inserts into.
            int LFD_INC = 100;

            BelFormHeader = Create_BelFormHeader();
            BelFormLineTypes = Create_BelFormLineTypes();
            BelFormLineData = Create_BelFormLineData();

            // Only the first LineType item is found here; the loop below reaches the others
            // through NextSibling. OpenFormXMLFile has already required both items when the tree
            // came from it.
            xHeader = xRoot.FindItemName("Header");
            xTypes = xRoot.FindItemName("LineType");

            nFormNo = paramFormNo;
            // A form number of 0 makes the user type one in a text input. Anything outside 1 to
            // 999, including input that casts to 0, cancels the import.
            if (nFormNo == 0) nFormNo = SYSTEM.CastLong(base.FormModule.TextInput("Formular Nr.", "", 3));
            if (nFormNo < 1 || nFormNo > 999) return null;

            // For an existing form, the user must answer "Yes" to the overwrite question. For a
            // new form, a header with only number, name and DefForm 1 is inserted first, and the
            // remaining fields are filled below.
            if (BelFormHeader.FindFirst(SYSTEM.FormatLong(nFormNo, 8), 8))
            {
                if ("Yes" != base.Confirm("NoNoYes", CStr(BelFormHeader.m_FormName + " überschreiben ?")))
                    return null;
            }
            else
            {
                if ("Yes" != base.Confirm("YesNo", CStr(xHeader.GetValueOf("FormName") + " importieren ?")))
                    return null;

                BelFormHeader.o_FormNr = nFormNo;
                BelFormHeader.o_FormName = xHeader.GetValueOf("FormName");
                BelFormHeader.o_DefForm = 1;
                BelFormHeader.Insert();
            }

            WaitCount++;
            while (BelFormLineData.FindFirst(SYSTEM.FormatLong(BelFormHeader.m_FormNr, 8), 8)) BelFormLineData.Delete();
            while (BelFormLineTypes.FindFirst(SYSTEM.FormatLong(BelFormHeader.m_FormNr, 8), 8)) BelFormLineTypes.Delete();

            // Header fields start at 4 here although export writes from 2, so fields 2 and 3 keep
            // the values of the record. Fields missing from the XML are left unchanged by
            // ScanXmlField.
            for (i = 4; i <= 42; i++)
                ScanXmlField(xHeader, BelFormHeader, BelFormHeader.FieldName(i));
            if (BelFormHeader.FieldCount >= 46)
            {
                for (i = 46; i <= BelFormHeader.FieldCount; i++)
                    ScanXmlField(xHeader, BelFormHeader, BelFormHeader.FieldName(i));
            }
            BelFormHeader.Update();

            lfd = LFD_INC;
            while (!SYSTEM.IsEmpty(xTypes))
            {
                // Siblings are compared case-insensitively, and any element with another name is
                // skipped.
                if (UCase(xTypes.Name) == UCase("LineType"))
                {
                    BelFormLineTypes.SeekTo(0);
                    for (i = 2; i <= 18; i++)
                    {
                        if (i != 16)
                            ScanXmlField(xTypes, BelFormLineTypes, BelFormLineTypes.FieldName(i));
                    }
                    // FormNr and LfdNr are set after the scan, so values for them in the XML are
                    // overwritten by the target form and the running number.
                    BelFormLineTypes.o_FormNr = BelFormHeader.m_FormNr;
                    BelFormLineTypes.o_LfdNr = lfd;
                    BelFormLineTypes.Insert();
                    lfd = lfd + LFD_INC;

                    xData = xTypes.FindItemName("LineData");
                    BelFormLineData.SeekTo(0);
                    while (!SYSTEM.IsEmpty(xData))
                    {
                        if (UCase(xData.Name) == UCase("LineData"))
                        {
                            BelFormLineData.o_FormNr = BelFormLineTypes.m_FormNr;
                            BelFormLineData.o_LfdNr = BelFormLineTypes.m_LfdNr;
                            // SubNr is one more than the value held in the buffer from the
                            // previous LineData insert, unless a scanned field in 4 to 18
                            // overwrites it. The buffer is reset with SeekTo(0) once per line
                            // type, not per LineData.
                            BelFormLineData.o_SubNr = BelFormLineData.m_SubNr + 1;

                            for (i = 4; i <= 18; i++)
                                ScanXmlField(xData, BelFormLineData, BelFormLineData.FieldName(i));
                            BelFormLineData.Insert();
                        }
                        xData = xData.NextSibling;
                    }
                }
                xTypes = xTypes.NextSibling;
            }
            WaitCount--;

            return BelFormHeader;
        }

        //###################
		//# OpenFormXMLFile #
		//###################
		public IsaXmlItem OpenFormXMLFile(string paramFileName)
        {
            IsaXmlItem xRoot;
            string cFileName;
            bool bOK;
            IsaXmlItem xHeader;
            IsaXmlItem xTypes;

            cFileName = paramFileName;
            if (cFileName == "")
            {
                cFileName = BSH.Main.GetTemplatePath() + "*.xml";
                cFileName = BSH.AskOpenFileName(base.FormModule, cFileName, "xml", false);
            }
            if (cFileName == "") return null;

            WaitCount++;
            xRoot = Create_XmlItem();
            bOK = xRoot.Load(cFileName);
            if (bOK)
            {
                xHeader = xRoot.FindItemName("Header");
                xTypes = xRoot.FindItemName("LineType");
                if (xRoot.Name != "BelegFormular" || SYSTEM.IsEmpty(xHeader) || SYSTEM.IsEmpty(xTypes)) bOK = false;
            }
            WaitCount--;

            if (!bOK)
            {
                Confirm("", "Das ist keine gültige Formulardatei.");
                xRoot.RemoveChilds();
                xRoot = null;
                return null;
            }

            return xRoot;
        }

        //####################
		//# CloseFormXMLTree #
		//####################
		public bool CloseFormXMLTree(object xRoot)
        {
            return private_CloseFormXMLTree(((xRoot == null) ? null : ((IsaXmlItem)(xRoot))));
        }
        /// <summary>
        /// Removes every child of the tree and always reports true; it is called on trees from
        /// CreateFormXMLTree or OpenFormXMLFile once they are no longer needed.
        /// </summary>
        bool private_CloseFormXMLTree(IsaXmlItem xRoot)
        {
            xRoot.RemoveChilds();
            return true;
        }

        //###############
        //# AddXmlStruct #
        //###############
        IsaXmlItem AddXmlStruct(IsaXmlItem xParent, string cName)
        {
            IsaXmlItem xItem;
            xItem = xParent.AddStructure(cName);
            return xItem;
        }

        //##############
        //# AddXmlValue #
        //##############
        IsaXmlItem AddXmlValue(IsaXmlItem xParent, string cName, object cContent)
        {
            IsaXmlItem xItem;
            xItem = xParent.AddStructure(cName);
            xItem.Data = cContent;
            return xItem;
        }

        //#############
        //# AddXmlAttrib #
        //#############
        void AddXmlAttrib(IsaXmlItem xParent, string cName, object cContent)
        {
            xParent.AddAttribute(cName, cContent);
        }

        //#############
        //# AddXmlField #
        //#############
        void AddXmlField(IsaXmlItem xParent, IsaRecord xRecord, string cName)
        {
            IsaXmlItem xItem;
            // Writes the record field's current value as a child element named after the field.
            xItem = AddXmlValue(xParent, cName, xRecord.Get(CStr(cName)));
        }

        //##############
        //# AddXmlFieldA #
        //##############
        void AddXmlFieldA(IsaXmlItem xParent, IsaRecord xRecord, string cName)
        {
            // Same as AddXmlField, but stores the value as an attribute on xParent instead of as a
            // child element.
            AddXmlAttrib(xParent, cName, xRecord.Get(CStr(cName)));
        }

        //##############
        //# ScanXmlField #
        //##############
        void ScanXmlField(IsaXmlItem xParent, IsaRecord xRecord, string cName)
        {
            IsaXmlItem xItem;
            object myData;
            xItem = xParent.FindItemName(cName);
            if (SYSTEM.IsEmpty(xItem)) xItem = xParent.FindItemName(UCase(cName));
            if (!SYSTEM.IsEmpty(xItem))
            {
                myData = xItem.Data;
                xRecord.Set(cName, ref myData);
            }
        }

        //#########################
		//# FormularImportExtension
		//#########################
		public bool FormularImportExtension(int paramFormNo, string cFileNameParam)
        {
            IsaXmlItem xRoot;
            IsaXmlItem xTypes;
            bool bOK;
            string cFileName;
            int i;
            string InsertAfter;
            craftsMgt.Database.IBelFormLineTypes BelFormLineTypes;
            int lfdStart;
            int lfd;
            int j;
            craftsMgt.Database.IBelFormLineData BelFormLineData;

            xTypes = null;

            cFileName = cFileNameParam;
            if (cFileName == "")
            {
                cFileName = BSH.Main.GetTemplatePath() + "*.xml";
                cFileName = BSH.AskOpenFileName(base.FormModule, cFileName, "xml", false);
            }
            if (cFileName == "") return false;

            WaitCount++;
            xRoot = Create_XmlItem();
            bOK = xRoot.Load(cFileName);
            if (bOK)
            {
                xTypes = xRoot.FindItemName("LineType");
                if (xRoot.Name != "BelegFormular_Extension" || SYSTEM.IsEmpty(xTypes)) bOK = false;
            }
            WaitCount--;

            if (!bOK)
            {
                Confirm("", "Das ist keine gültige Formularergänzungsdatei.");
                xRoot.RemoveChilds();
                xRoot = null;
                return false;
            }

            i = 0;
            // Counts the LineType elements into i, which is the number of LfdNr values the
            // insertion needs.
            while (!SYSTEM.IsEmpty(xTypes))
            {
                if (xTypes.Name == "LineType") ++i;
                xTypes = xTypes.NextSibling;
            }

            InsertAfter = xRoot.Get("InsertAfter");

            BelFormLineTypes = Create_BelFormLineTypes();
            BelFormLineTypes.CurrentKey = 0;
            // The search key is 8 + 1 + 20 = 29 characters (form number, "0", InsertAfter padded
            // by KeyStr) on key 0. FindLast picks the last line type matching it.
            if (!BelFormLineTypes.FindLast(SYSTEM.FormatLong(paramFormNo, 8) + "0" + KeyStr(InsertAfter, 20), 29))
            {
                Confirm("", "Die Einfügeposition " + InsertAfter + " ist nicht vorhanden.");
                xRoot.RemoveChilds();
                xRoot = null;
                return false;
            }
            lfdStart = BelFormLineTypes.m_LfdNr + 1;

            // After switching to key 1, GoNext reaches the line type that follows the matched one.
            // If that line type belongs to the same form and its LfdNr is not above lfdStart + i,
            // the new numbers would collide. For example, matched 200 with 3 new types gives
            // lfdStart 201: a next LfdNr of 300 passes, while 202 is refused.
            BelFormLineTypes.CurrentKey = 1;
            BelFormLineTypes.GoNext();
            if (BelFormLineTypes.Recno != 0 && BelFormLineTypes.m_FormNr == paramFormNo && BelFormLineTypes.m_LfdNr <= lfdStart + i)
            {
                Confirm("", "An der Einfügeposition " + InsertAfter + " ist nicht genügend Platz vorhanden.");
                xRoot.RemoveChilds();
                xRoot = null;
                return false;
            }

            lfd = lfdStart;
            BelFormLineData = Create_BelFormLineData();
            xTypes = xRoot.FindItemName("LineType");
            while (!SYSTEM.IsEmpty(xTypes))
            {
                if (xTypes.Name == "LineType")
                {
                    BelFormLineTypes.SeekTo(0);
                    for (i = 2; i <= 18; i++)
                    {
                        if (i != 16)
                            ScanXmlField(xTypes, BelFormLineTypes, BelFormLineTypes.FieldName(i));
                    }
                    BelFormLineTypes.o_FormNr = paramFormNo;
                    // Unlike the full import, numbering here steps by 1 from lfdStart.
                    BelFormLineTypes.o_LfdNr = lfd;
                    BelFormLineTypes.Insert();
                    ++lfd;

                    IsaXmlItem mydatxml = xTypes.FindItemName("LineData");
                    BelFormLineData.SeekTo(0);
                    // Line data of each inserted line type is handled as in the full import; SubNr
                    // continues from the buffer after SeekTo(0).
                    for (; !SYSTEM.IsEmpty(mydatxml); mydatxml = mydatxml.NextSibling)
                    {
                        if (UCase(mydatxml.Name) == UCase("LineData"))
                        {
                            BelFormLineData.o_FormNr = BelFormLineTypes.m_FormNr;
                            BelFormLineData.o_LfdNr = BelFormLineTypes.m_LfdNr;
                            BelFormLineData.o_SubNr = BelFormLineData.m_SubNr + 1;

                            for (j = 4; j <= 18; j++)
                                ScanXmlField(mydatxml, BelFormLineData, BelFormLineData.FieldName(j));
                            BelFormLineData.Insert();
                        }
                    }
                }
                xTypes = xTypes.NextSibling;
            }
            bool funcresult = true;
            xRoot.RemoveChilds();
            xRoot = null;
            Confirm("", "Die Daten wurden ergänzt.");
            return funcresult;
        }
    }
}
