/*
 * Exports a document's bill of quantities as a GAEB DA XML file of data phase 31, which carries
 * quantity determination by the REB 23.003 method. DoExport reads option bits from the document
 * header, asks for a file name and a page number, and opens the REB run on the owning module. It
 * then builds the whole GAEB tree in memory: header info, a BoQBkdn list that describes how
 * position numbers are split, and a BoQBody filled by walking the position tree. WriteBoQBody
 * picks the title writer or the item writer from the first child that is not text. Titles recurse
 * through Write_BoQCtgy, and items gather their REB lines in Write_Item. Any false return aborts
 * the export without saving, and m_NextID and m_ItemPlane are shared by all writers.
 */
namespace dalririo.translated.GSave8x_classes
{
    using System;
    using saRecordLib;
    using saXmlHtmlParser.Xml;
    using craftsBase.Modules;
    using craftsMgt.Database;

    public class LocExportDP31 : CVbsClass
    {
        /// <summary>
        /// Owning module, which supplies the file-name helpers, the messages, WaitCount, the REB
        /// temp records and GAEB_OzToken/GAEB_OzTokenLen for splitting position numbers.
        /// </summary>
        private GSave8x __m_DalriRio;
        #region  Private Properties 
        
        /// <summary>
        /// Target path; it starts as a wildcard pattern and is replaced by the name the user
        /// confirms in DoExport.
        /// </summary>
        private string m_DstFile { get; set; }
        /// <summary>
        /// Page address from REB_AskNextPageNo, handed to REB_Begin; the initial value is always
        /// overwritten before use.
        /// </summary>
        private string m_cAddress { get; set; }
        /// <summary>
        /// Set from header flag bit 4; when true, Write_Item also stores the sheet and column parts
        /// of a block's first REB line on the measurement reference.
        /// </summary>
        private bool m_SetBlattSpalte { get; set; }
        
        /// <summary>
        /// True selects the 2009 REB method description; DoExport sets it from header flag bit 1,
        /// inverted.
        /// </summary>
        private bool m_UseREB2009 { get; set; }

        /// <summary>
        /// Set from header flag bit 3 and passed on to REB_Begin only.
        /// </summary>
        private bool m_bUseBlattNr { get; set; }

        /// <summary>
        /// Set from header flag bit 5; when true, lines already marked as exported are written
        /// again.
        /// </summary>
        private bool m_bExportAll { get; set; }
        /// <summary>
        /// Program name and version text written into GAEBInfo as ProgSystem and ProgName.
        /// </summary>
        private string m_gaebProgName { get; set; }
        private string m_gaebProgVers { get; set; }

        /// <summary>
        /// Next number for ID attributes. It is set to 1 only in Class_Initialize, so IDs keep
        /// rising over repeated exports with the same instance.
        /// </summary>
        private int m_NextID { get; set; }
        /// <summary>
        /// Index of the item part within the position number. DoExport fixes it before the body is
        /// written, and Write_Item uses it and the index after it for RNoPart and RNoIndex.
        /// </summary>
        private int m_ItemPlane { get; set; }
        #endregion Private Properties

        
        public LocExportDP31(GSave8x x_Module) : base(x_Module.BSH)
        {
            // ! Wichtig - sonst gibt es eine unendl. Schleife im Wrapper !
            this.__m_DalriRio = x_Module;
            Class_Initialize();
        }

        /// <summary>
        /// Runs whenever the garbage collector finalizes the object, not at a defined point.
        /// </summary>
        ~LocExportDP31()
        {
            Class_Terminate();
            // ! Wichtig - sonst gibt es eine unendl. Schleife im Wrapper !
            this.__m_DalriRio = null;
        }

        private void Class_Initialize()
        {
            m_gaebProgName = "it.crafts";
            m_gaebProgVers = "it.crafts 01.25.09.00";
            m_DstFile = "*.x31";
            m_cAddress = "0000Z0";
            m_SetBlattSpalte = false;
            m_UseREB2009 = true;
            m_NextID = 1;
            m_ItemPlane = 0;
            m_bUseBlattNr = false;
            m_bExportAll = false;
        }

        private void Class_Terminate()
        {
        }

        /// <summary>
        /// Untyped entry point. Null stays null; any other argument must be a TmpBelMain or an
        /// ICraftsForm, or the cast throws. The result is true only when the file was written.
        /// </summary>
        public bool DoExport(object oBeleg, object oFORM)
        {
            return private_DoExport(oBeleg == null ? null : (TmpBelMain)oBeleg, oFORM == null ? null : (craftsBase.Interfaces.ICraftsForm)oFORM);
        }

        private bool private_DoExport(TmpBelMain oBeleg, craftsBase.Interfaces.ICraftsForm oFORM)
        {
            IBelPos oPos = default(IBelPos);
            IsaXmlItem oIt = default(IsaXmlItem), oItem = default(IsaXmlItem);
            IsaXmlItem oBkdn = default(IsaXmlItem);
            string cTmp = "";
            IsaXmlItem oMethodDescri = default(IsaXmlItem);
            int nHierarchy = 0;
            int nCnt = 0;

            // Root of the position tree; its children are the top-level titles or items.
            oPos = oBeleg.LVRoot();
            // The four option bits are read again on every export and override the defaults from
            // Class_Initialize; bit 1 is inverted, so a clear bit means the 2009 method.
            m_UseREB2009 = !SYSTEM.bTstBit(oBeleg.mVorlaufEx.m_DrkFlags2, 1);
            m_SetBlattSpalte = SYSTEM.bTstBit(oBeleg.mVorlaufEx.m_DrkFlags2, 4);
            m_bUseBlattNr = SYSTEM.bTstBit(oBeleg.mVorlaufEx.m_DrkFlags2, 3);
            m_bExportAll = SYSTEM.bTstBit(oBeleg.mVorlaufEx.m_DrkFlags2, 5);


            // Proposes a name with extension x31, then lets the user confirm or change it. An
            // empty result ends the export with false before anything has been started.
            m_DstFile = __m_DalriRio.REB_AufmassName(__m_DalriRio.FormModule, oBeleg.mVorlauf, false, "x31");
            m_DstFile = BSH.AskSaveFileName(__m_DalriRio.FormModule, m_DstFile, "x31");
            if ((CVbsBase.Len(m_DstFile)) == 0)
            {
                return false;
            }

            // An empty page number also aborts. This happens before WaitCount is raised, so there
            // is nothing to undo.
            m_cAddress = __m_DalriRio.REB_AskNextPageNo(oBeleg);
            if ((m_cAddress == ("")))
            {
                return false;
            }

            // WaitCount is raised once here, and every return after this point is preceded by
            // exactly one matching decrement, on the REB_Begin failure, the body failure and the
            // normal path alike.
            __m_DalriRio.WaitCount = __m_DalriRio.WaitCount + 1;
            if (!__m_DalriRio.REB_Begin(oBeleg, m_cAddress, m_bUseBlattNr))
            {
                __m_DalriRio.WaitCount = __m_DalriRio.WaitCount - 1;
                return false;
            }

            // Root element of the document; nothing is written to disk before Save below.
            oIt = Create_XmlItem();
            oIt.Name = "GAEB";
            oIt.IsRecord = true;
            oIt.Expanded = true;
            oIt.AddAttribute("xmlns", "http://www.gaeb.de/GAEB_DA_XML/DA31/3.2");
            oMethodDescri = oIt.AddStructure("GAEBInfo");

            // GAEB.GAEBInfo
            cTmp = BSH.DateStr("H");
            // Reorders the string from DateStr into hyphen-joined parts: its last four characters
            // first, then two characters from position 4, then its first two characters.
            cTmp = CVbsBase.Right(cTmp, 4) + "-" + CVbsBase.SubStr(cTmp, 4, 2) + "-" + CVbsBase.Left(cTmp, 2);
            oMethodDescri.Set("Version", "3.2");
            oMethodDescri.Set("VersDate", "2013-10");
            oMethodDescri.Set("Date", cTmp);
            // The time is always written as midnight rather than the current time.
            oMethodDescri.Set("Time", "00:00:00");
            oMethodDescri.Set("ProgSystem", m_gaebProgName);
            oMethodDescri.Set("ProgName", m_gaebProgVers);

            // GAEB.QtyDeterm
            oMethodDescri = oIt.AddStructure("QtyDeterm");

            // GAEB.QtyDeterm.QtyDetermInfo
            oMethodDescri.AddStructure("QtyDetermInfo").Set("MethodDescription", IIF(m_UseREB2009, "REB23003-2009", "REB23003-1979"));
            // DP goes onto QtyDeterm itself, because oMethodDescri still refers to QtyDeterm; only
            // the chained call above writes into QtyDetermInfo.
            oMethodDescri.Set("DP", "31");

            // GAEB.QtyDeterm.BoQ
            oItem = oMethodDescri.AddStructure("BoQ");
            AddIDAttribute(oItem);

            nHierarchy = 0;
            // Counts the title levels: one for a main title plus the number of subtitles. Example:
            // title set, 2 subtitles and lots give 1 + 2 + 1 = 4.
            nCnt = IIF(oBeleg.mVorlauf.m_TITEL, 1, 0) + oBeleg.mVorlaufEx.m_Untertitel;
            // Lots take hierarchy index 0 and add one level, so the title levels then start at
            // index 1.
            if ((oBeleg.mVorlaufEx.m_Lose))
            {
                oBkdn = oItem.AddStructure("BoQBkdn");
                oBkdn.Set("Type", "Lot");
                oBkdn.Set("Length", __m_DalriRio.GAEB_OzTokenLen(nHierarchy, oBeleg));
                oBkdn.Set("Num", "Yes");
                nHierarchy = nHierarchy + 1;
                nCnt = nCnt + 1;
            }

            // Adds one BoQLevel for each remaining level. In the example with lots, indexes 1, 2
            // and 3 are written; with a title, 2 subtitles and no lots, indexes 0, 1 and 2 are
            // written.
            while (!(nHierarchy >= nCnt))
            {
                oBkdn = oItem.AddStructure("BoQBkdn");
                oBkdn.Set("Type", "BoQLevel");
                oBkdn.Set("Length", __m_DalriRio.GAEB_OzTokenLen(nHierarchy, oBeleg));
                oBkdn.Set("Num", "Yes");
                nHierarchy = nHierarchy + 1;
            }

            // The item part comes right after the last title level, so its index equals nCnt; in
            // the example with lots, Item uses index 4.
            m_ItemPlane = nCnt;
            oBkdn = oItem.AddStructure("BoQBkdn");
            oBkdn.Set("Type", "Item");
            oBkdn.Set("Length", __m_DalriRio.GAEB_OzTokenLen(m_ItemPlane, oBeleg));
            oBkdn.Set("Num", "Yes");

            // An Index entry is written only when the layout has a token after the item part;
            // Write_Item reads the same index, m_ItemPlane + 1, for RNoIndex.
            if ((__m_DalriRio.GAEB_OzTokenLen(m_ItemPlane + 1, oBeleg)) > 0)
            {
                oBkdn = oItem.AddStructure("BoQBkdn");
                oBkdn.Set("Type", "Index");
                oBkdn.Set("Length", __m_DalriRio.GAEB_OzTokenLen(m_ItemPlane + 1, oBeleg));
                oBkdn.Set("Num", "No");
            }

            // GAEB.QtyDeterm.BoQ.BoQBody
            oMethodDescri = oItem.AddStructure("BoQBody");
            // A false body result can come only from MixedPositionMessage, which has already shown
            // its message. The tree is discarded and no file is written.
            if (!(WriteBoQBody(oBeleg, oPos, oMethodDescri)))
            {
                __m_DalriRio.WaitCount = __m_DalriRio.WaitCount - 1;
                oIt.RemoveChilds();
                oIt = null;
                return false;
            }

            __m_DalriRio.WaitCount = __m_DalriRio.WaitCount - 1;

            // Saves the tree with ASCii storage; a failed write reports the target name and
            // returns false.
            if (!(oIt.Save(m_DstFile, XmlStorageType.ASCii)))
            {
                oIt.RemoveChilds();
                oIt = null;
                __m_DalriRio.Confirm2("", "Fehler beim Schreiben der GAEB-Datei.", m_DstFile);
                return false;
            }

            oIt.RemoveChilds();
            oIt = null;
            __m_DalriRio.Confirm2("", "GAEB-DA-XML DP31 wurde erfolgreich ausgegeben.", m_DstFile);

            return true;
        }

        /// <summary>
        /// oParentPos must be an IsaRecord. Its innerRecord is wrapped in a new CBelPos, so the
        /// private method works on a fresh wrapper; the other public Write methods convert their
        /// arguments the same way.
        /// </summary>
        public bool WriteBoQBody(object oBeleg, object oParentPos, object xBoQBody)
        {
            return private_WriteBoQBody(oBeleg == null ? null : (TmpBelMain)oBeleg, oParentPos == null ? null : new CBelPos(((IsaRecord)oParentPos).innerRecord), xBoQBody == null ? null : (IsaXmlItem)xBoQBody);
        }

        /// <summary>
        /// Only the first child that is not text (5) or empty text (8) decides the body type. Type
        /// 4 hands the whole level to the title writer, and 6, 7, 9 and 17 hand it to the item
        /// writer. Other types, including 0, are passed over in this scan. The chosen writer walks
        /// all children again from the start and checks for mixing itself.
        /// </summary>
        private bool private_WriteBoQBody(TmpBelMain oBeleg, IBelPos oParentPos, IsaXmlItem xBoQBody)
        {
            IBelPos oChild = default(IBelPos);

            // Prüfen, ob Positionen oder Titeln
            oChild = oBeleg.GetFirstChild(oParentPos);
            while (!(SYSTEM.IsEmpty(oChild)))
            {
                switch (oChild.m_SatzArt)
                {
                    case ((short)5):  // normaler Text
                    {
                        break;
                    }

                    case ((short)8):  // Leertext
                    {
                        break;
                    }

                    case ((short)4):  // Titel
                    {
                        return WriteBoQBody_Titles(oBeleg, oParentPos, xBoQBody);
                    }

                    case ((short)7):  // Normai Ausschreibungsposition
                    {
                        return WriteBoQBody_Items(oBeleg, oParentPos, xBoQBody);
                    }

                    case ((short)6):  // Eventual Ausschreibungsposition
                    {
                        return WriteBoQBody_Items(oBeleg, oParentPos, xBoQBody);
                    }

                    case ((short)9):
                    {
                        return WriteBoQBody_Items(oBeleg, oParentPos, xBoQBody);
                    }

                    case ((short)17):  // Eventualeinordnung
                    {
                        return WriteBoQBody_Items(oBeleg, oParentPos, xBoQBody);
                    }
                }

                oChild = oBeleg.GetNextSibling(oChild);
            }

            // Nur sinnlose Texte vorhanden
            return WriteBoQBody_TextOnly(oBeleg, oParentPos, xBoQBody);
        }

        public bool WriteBoQBody_Items(object oBeleg, object oParentPos, object xBoQBody)
        {
            return private_WriteBoQBody_Items(oBeleg == null ? null : (TmpBelMain)oBeleg, oParentPos == null ? null : new CBelPos(((IsaRecord)oParentPos).innerRecord), xBoQBody == null ? null : (IsaXmlItem)xBoQBody);
        }

        /// <summary>
        /// Writes one Itemlist for all children of the parent. Types 7 and 6 become Item elements,
        /// 9 and 17 go to Write_MarkupItem and 0 goes to Write_Remark. A title among them stops the
        /// walk with a message and false, which makes DoExport drop the whole tree.
        /// </summary>
        private bool private_WriteBoQBody_Items(TmpBelMain oBeleg, IBelPos oParentPos, IsaXmlItem xBoQBody)
        {
            IBelPos oChild = default(IBelPos);
            IsaXmlItem oItem = default(IsaXmlItem);
            bool fResult = false;

            oItem = xBoQBody.AddStructure("Itemlist");
            oChild = oBeleg.GetFirstChild(oParentPos);
            while (!(SYSTEM.IsEmpty(oChild)))
            {
                switch (oChild.m_SatzArt)
                {
                    case ((short)5):  // normaler Text
                    {
                        break;
                    }

                    case ((short)8):  // Leertext
                    {
                        break;
                    }

                    case ((short)4):  // Titel
                    {
                        MixedPositionMessage(oChild);
                        return fResult;
                    }

                    case ((short)7):  // Normai Ausschreibungsposition
                    {
                        Write_Item(oBeleg, oChild, oItem);
                        break;
                    }

                    case ((short)6):  // Eventual Ausschreibungsposition
                    {
                        Write_Item(oBeleg, oChild, oItem);
                        break;
                    }

                    case ((short)9):
                    {
                        Write_MarkupItem(oBeleg, oChild, oItem);
                        break;
                    }

                    case ((short)17):  // Eventualeinordnung
                    {
                        Write_MarkupItem(oBeleg, oChild, oItem);
                        break;
                    }

                    case ((short)0):
                    {
                        Write_Remark(oBeleg, oChild, oItem);
                        break;
                    }
                }

                oChild = oBeleg.GetNextSibling(oChild);
            }

            return true;
        }

        public bool WriteBoQBody_Titles(object oBeleg, object oParentPos, object xBoQBody)
        {
            return private_WriteBoQBody_Titles(oBeleg == null ? null : (TmpBelMain)oBeleg, oParentPos == null ? null : new CBelPos(((IsaRecord)oParentPos).innerRecord), xBoQBody == null ? null : (IsaXmlItem)xBoQBody);
        }

        /// <summary>
        /// Walks the children in order. Each title becomes a BoQCtgy that recurses into its own
        /// children, and a false from that recursion is returned at once. Any item type (6, 7, 9,
        /// 17) gives the mixed-content message and false. Type 0 goes to Write_Remark with the body
        /// itself as parent.
        /// </summary>
        private bool private_WriteBoQBody_Titles(TmpBelMain oBeleg, IBelPos oParentPos, IsaXmlItem xBoQBody)
        {
            IBelPos oChild = default(IBelPos);
            bool fResult = false;

            oChild = oBeleg.GetFirstChild(oParentPos);
            while (!(SYSTEM.IsEmpty(oChild)))
            {
                switch (oChild.m_SatzArt)
                {
                    case ((short)5):  // normaler Text
                    {
                        break;
                    }

                    case ((short)8):  // Leertext
                    {
                        break;
                    }

                    case ((short)4):  // Titel
                    {
                        if (!(Write_BoQCtgy(oBeleg, oChild, xBoQBody)))
                        {
                            return fResult;
                        }

                        break;
                    }

                    case ((short)7):  // Normai Ausschreibungsposition
                    {
                        MixedPositionMessage(oChild);
                        return fResult;
                    }

                    case ((short)6):  // Eventual Ausschreibungsposition
                    {
                        MixedPositionMessage(oChild);
                        return fResult;
                    }

                    case ((short)9):
                    {
                        MixedPositionMessage(oChild);
                        return fResult;
                    }

                    case ((short)17):  // Eventualeinordnung
                    {
                        MixedPositionMessage(oChild);
                        return fResult;
                    }

                    case ((short)0):
                    {
                        Write_Remark(oBeleg, oChild, xBoQBody);
                        break;
                    }
                }

                oChild = oBeleg.GetNextSibling(oChild);
            }

            return true;
        }

        public bool WriteBoQBody_TextOnly(object oBeleg, object oParentPos, object xBoQBody)
        {
            return private_WriteBoQBody_TextOnly(oBeleg == null ? null : (TmpBelMain)oBeleg, oParentPos == null ? null : new CBelPos(((IsaRecord)oParentPos).innerRecord), xBoQBody == null ? null : (IsaXmlItem)xBoQBody);
        }

        private bool private_WriteBoQBody_TextOnly(TmpBelMain oBeleg, IBelPos oParentPos, IsaXmlItem xBoQBody)
        {
            return true;
        }

        #region Write_BoQCtgy
        public bool Write_BoQCtgy(object oBeleg, object rPos, object xBoQBody)
        {
            return private_Write_BoQCtgy(oBeleg == null ? null : (TmpBelMain)oBeleg, rPos == null ? null : new CBelPos(((IsaRecord)rPos).innerRecord), xBoQBody == null ? null : (IsaXmlItem)xBoQBody);
        }

        /// <summary>
        /// Wraps one title in a BoQCtgy with the next ID and a nested BoQBody, which WriteBoQBody
        /// fills with the title's children. Through WriteBoQBody and WriteBoQBody_Titles this
        /// follows the title tree to any depth.
        /// </summary>
        private bool private_Write_BoQCtgy(TmpBelMain oBeleg, IBelPos rPos, IsaXmlItem xBoQBody)
        {
            IsaXmlItem oX = default(IsaXmlItem);

            // Kategorieebene auftrennen
            oX = xBoQBody.AddStructure("BoQCtgy");
            AddIDAttribute(oX);
            // Takes the part of the position number at index m_Ebene - 1, the same index numbering
            // from 0 that DoExport uses for the BoQBkdn lengths.
            oX.AddAttribute("RNoPart", __m_DalriRio.GAEB_OzToken(oBeleg, rPos.m_PosNr, rPos.m_Ebene - 1));

            oX = oX.AddStructure("BoQBody");

            // Ab hier völlig wie WriteBoQBody
            return WriteBoQBody(oBeleg, rPos, oX);
        }
        #endregion

        /// <summary>
        /// Adds an Item with its number parts. It then follows the position's references, found by
        /// document key plus RefKey, to their REB lines and appends each line as a takeoff row. The
        /// result is true whether or not any lines were found.
        /// </summary>
        private bool Write_Item(TmpBelMain oBeleg, IBelPos rPos, IsaXmlItem xItemlist)
        {
            IsaXmlItem oX = default(IsaXmlItem);
            ItempRebLines rsREB = default(ItempRebLines);
            IBelMassRef rsAMREF = default(IBelMassRef);
            IBelMassPosRef rsAMPREF = default(IBelMassPosRef);
            bool bExpFlg = false;

            oX = xItemlist.AddStructure("Item");
            AddIDAttribute(oX);
            oX.AddAttribute("RNoPart", __m_DalriRio.GAEB_OzToken(oBeleg, rPos.m_PosNr, m_ItemPlane));
            // LTrim makes an all-blank token count as absent, so RNoIndex is left out in that
            // case.
            if ((CVbsBase.LTrim(__m_DalriRio.GAEB_OzToken(oBeleg, rPos.m_PosNr, m_ItemPlane + 1))) != (""))
            {
                oX.AddAttribute("RNoIndex", __m_DalriRio.GAEB_OzToken(oBeleg, rPos.m_PosNr, m_ItemPlane + 1));
            }

            rsREB = __m_DalriRio.REB_tempRecord();
            rsAMREF = Create_BelMassRef();
            rsAMPREF = Create_BelMassPosRef();
            rsAMPREF.CurrentKey = 2;
            // Finding no reference leaves the Item without quantity rows.
            if (!(rsAMPREF.FindFirst(oBeleg.mBelegKey + CVbsBase.KeyStr(rPos.m_RefKey, 6), 24)))
            {
                return true;
            }

            // Walks the references in key order while they still belong to the same project,
            // document type, document number and position; a Recno of 0 also ends the walk.
            while ((rsAMPREF.Recno != 0) && (rsAMPREF.m_PrjNr == rPos.m_PrjNr) && (rsAMPREF.m_BelArt == rPos.m_BelArt) && (rsAMPREF.m_BelNr == rPos.m_BelNr) && (rsAMPREF.m_PosRefKey == rPos.m_RefKey))
            {
                rsREB.CurrentKey = 2;
                // Each reference finds its REB line by m_LfdNr; a reference without a matching
                // line is skipped.
                if ((rsREB.FindFirst(oBeleg.mBelegKey + CVbsBase.KeyStr(rsAMPREF.m_LfdNr, 6), 24)))
                {
                    bExpFlg = rsREB.m_Exported;
                    // Lines already marked as exported are written again only when export-all (bit
                    // 5) is set.
                    if ((m_bExportAll) || (!(bExpFlg)))
                    {
                        // A line with its own REBLineRef, or with no AmRefKey, is written alone,
                        // and its line address becomes the reference's REB sum. Otherwise the line
                        // starts a block of lines that share one AmRefKey.
                        if ((!(rsREB.m_REBLineRef == "")) || (rsREB.m_AmRefKey == ""))
                        {
                            RebZeileZurPosition(oX, rsREB.m_LineData);
                            rsAMPREF.o_REBSumme = rsREB.m_REBLine;
                            rsAMPREF.Update();
                        }
                        else
                        {
                            // Loads the measurement reference for the block and records the first
                            // line's address as the REB start.
                            rsAMREF.CurrentKey = 0;
                            rsAMREF.FindFirst(oBeleg.mBelegKey + CVbsBase.KeyStr(rsREB.m_AmRefKey, 6), 24);
                            rsAMREF.o_REBStart = rsREB.m_REBLine;
                            if ((m_SetBlattSpalte))
                            {
                                // Example: a line address ABCDEF gives Blatt ABCD and Spalte EF.
                                rsAMREF.o_Blatt = CVbsBase.Left(rsREB.m_REBLine, 4);
                                rsAMREF.o_Spalte = CVbsBase.Right(rsREB.m_REBLine, 2);
                            }

                            // Writes each following REB line with the same project, document type,
                            // number and AmRefKey. o_REBSumme is overwritten every time, so it
                            // ends with the address of the block's last line.
                            while (!(!((rsREB.Recno != 0) && (rsREB.m_PrjNr == rsAMREF.m_PrjNr) && (rsREB.m_BelArt == rsAMREF.m_BelArt) && (rsREB.m_BelNr == rsAMREF.m_BelNr) && (rsREB.m_AmRefKey == rsAMREF.m_AmRefKey))))
                            {
                                RebZeileZurPosition(oX, rsREB.m_LineData);
                                rsAMREF.o_REBSumme = rsREB.m_REBLine;
                                rsREB.GoNext();
                            }

                            rsAMPREF.o_REBSumme = rsAMREF.m_REBSumme;
                            // Exported-Kennzeichen nur in der ersten Datei setzen. 
                            // Weitere Dateien, wie REB wenn VorlaufBlattspalte gesetzt ist,
                            // sollen die bisherigen Einstellungen nicht überschreiben.
                            if (!(bExpFlg))
                            {
                                rsAMREF.Update();
                                rsAMPREF.Update();
                            }
                        }
                    }
                }

                // Nächsten Aufmaßbezug dazu suchen
                rsAMPREF.GoNext();
            }

            return true;
        }

        /// <summary>
        /// Appends one QTakeoff row under the item's QtyDeterm and reuses a QtyDeterm that already
        /// exists. All lines of one item therefore share one QtyDeterm, each in its own
        /// QDetermItem.
        /// </summary>
        private void RebZeileZurPosition(IsaXmlItem xItem, string cLineData)
        {
            IsaXmlItem oQD = default(IsaXmlItem), oQDI = default(IsaXmlItem);
            String cTmp = "";

            // Bereits vorhandenes QtyDeterm holen
            oQD = xItem.FindItemName("QtyDeterm");
            if ((SYSTEM.IsEmpty(oQD)))
            {
                oQD = xItem.AddStructure("QtyDeterm");
            }

            oQDI = oQD.AddStructure("QDetermItem").AddStructure("QTakeoff");
            // Blanks the first 11 characters and keeps 69 characters from position 12. Appending
            // 69 spaces first lets a short line be padded instead of cut off.
            cTmp = Space(11) + CVbsBase.SubStr(cLineData + Space(69), 12, 69);
            oQDI.AddAttribute("Row", cTmp);
        }

        private bool Write_MarkupItem(TmpBelMain oBeleg, IBelPos rPos, IsaXmlItem xItemlist)
        {
            return true;
        }

        private bool Write_Remark(TmpBelMain oBeleg, IBelPos rPos, IsaXmlItem xParent)
        {
            return true;
        }

        /// <summary>
        /// Shows the titles-and-positions message with the position number and first short text.
        /// The callers return false right after.
        /// </summary>
        private void MixedPositionMessage(IBelPos rPos) =>
            __m_DalriRio.Confirm2("", "Titel und Positionen dürfen nicht gemischt werden.", rPos.m_PosNr + " " + rPos.m_Ktxt1);

        /// <summary>
        /// Gives ID-1, ID-2 and so on in creation order; each call uses up one number.
        /// </summary>
        private void AddIDAttribute(IsaXmlItem x)
        {
            x.AddAttribute("ID", "ID-" + CVbsBase.CStr(m_NextID));
            m_NextID = m_NextID + 1;
        }
    }
}
