/*
 * Manages the dimension rows (recPosDim) that belong to positions, and decides which positions
 * pass a user-set record filter. Positions get their dimensions by copying them from another
 * position, by parsing XML items, or by pushing a value down a subtree; the positions also get a
 * to-do code, icon and menu. The filter state lives in fields that the combo handlers write: a
 * Fill method rebuilds a combo and then calls its Select method, and an OnChange method stores the
 * choice and clears the value that depends on it. CalcRecordFilter then reads those fields for
 * each record. Most lookups move the shared recPosDim cursor and set its CurrentKey first, so a
 * caller that is walking recPosDim loses its position.
 */
using craftsBase.Interfaces;
using craftsMgt.Database;
using saXmlHtmlParser.Xml;
using System.Runtime.CompilerServices;
using saXmlHtmlParser;
using craftsBase.Modules;
using saPdfLib;
using saRecordLib;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        // Methods
        private void PosDimensionsKopieren(IBelPos pDst, IBelPos pSrc)
        {
            // Builds a prefix from the source's PrjNr (8), BelArt (2), BelNr (8) and RefKey (6),
            // which is 24 characters if KeyStr pads to the width it is given. It then copies every
            // matching dimension row onto the destination's four key fields. Nothing happens when
            // recPosDim is empty.
            string text = "";
            if (SYSTEM.IsEmpty(this.recPosDim))
            {
                return;
            }
            text += KeyStr(pSrc.m_PrjNr, 8);
            text += KeyStr(pSrc.m_BelArt, 2);
            text += KeyStr(pSrc.m_BelNr, 8);
            text += KeyStr(pSrc.m_RefKey, 6);
            this.recPosDim.CurrentKey = 0;
            // Len(text) makes FindFirst match the whole built prefix. If nothing matches, no
            // instance is created and nothing is inserted.
            if (this.recPosDim.FindFirst(text, Len(text)))
            {
                // One separate instance is created before the loop and reused for every copied
                // row, while recPosDim itself serves as the read cursor.
                IBelPosDimension posDim = this.recPosDim.CreateNewInstance();
                // FindFirst only positions on the first match, so the loop checks all four key
                // fields itself. It stops at the first row of another position or when Recno is 0.
                while ((((pSrc.m_PrjNr == this.recPosDim.m_PrjNr) && (pSrc.m_BelArt == this.recPosDim.m_BelArt)) && ((pSrc.m_BelNr == this.recPosDim.m_BelNr) && (pSrc.m_RefKey == this.recPosDim.m_RefKey))) && (this.recPosDim.Recno != 0))
                {
                    // The whole buffer is copied first, so fields such as the code, value,
                    // quantity and comment carry over. Only the key fields are then overwritten
                    // with the destination's values.
                    posDim.CopyBufferFrom(this.recPosDim);
                    posDim.o_PrjNr = pDst.m_PrjNr;
                    posDim.o_BelArt = pDst.m_BelArt;
                    posDim.o_BelNr = pDst.m_BelNr;
                    posDim.o_RefKey = pDst.m_RefKey;
                    posDim.Insert();
                    // GoNext moves the read cursor forward. Without it the loop would insert the
                    // same source row over and over.
                    this.recPosDim.GoNext();
                }
            }
        }

        private void CBDDimensionenKopieren(IBelPos rTree, IsaXmlItem rFrom)
        {
            // Creates one dimension row for each direct child of rFrom named "Dimension" and skips
            // other children. Nothing is done unless BSH.TestTable reports the BelPosDimension
            // table.
            IsaXmlItem item;
            string str = "";
            if (this.BSH.TestTable("BelPosDimension"))
            {
                for (item = rFrom.FirstChild; !SYSTEM.IsEmpty(item); item = item.NextSibling)
                {
                    if (item.Name == "Dimension")
                    {
                        // The item data is a pipe-separated string read by token index 0 to 5. For
                        // example, "abc|x1|2.5|note|1|" gives DimCode "ABC", DimValue "X1",
                        // Quantity 2.5 via CastDouble, Comment "note", CalcSumm 1 and an empty
                        // AttmStamp.
                        str = CStr(item.Data);
                        // A fresh instance is created for each item, so no field values carry over
                        // from the previous dimension.
                        IBelPosDimension posDim = this.recPosDim.CreateNewInstance();
                        posDim.o_PrjNr = rTree.m_PrjNr;
                        posDim.o_BelArt = rTree.m_BelArt;
                        posDim.o_BelNr = rTree.m_BelNr;
                        posDim.o_RefKey = rTree.m_RefKey;
                        // Code and value are upper-cased. Comment and stamp are stored as given.
                        posDim.o_DimCode = UCase(SYSTEM.Token(str, 0, ASC("|")));
                        posDim.o_DimValue = UCase(SYSTEM.Token(str, 1, ASC("|")));
                        posDim.o_Quantity = SYSTEM.CastDouble(SYSTEM.Token(str, 2, ASC("|")));
                        posDim.o_Comment = SYSTEM.Token(str, 3, ASC("|"));
                        posDim.o_CalcSumm = SYSTEM.CastLong(SYSTEM.Token(str, 4, ASC("|")));
                        posDim.o_AttmStamp = SYSTEM.Token(str, 5, ASC("|"));
                        posDim.Insert();
                    }
                }
            }
        }

        public IBelPosDimension FindImportedGaebDim(bool bUrsprung)
        {
            // Looks only at the root position. It tries the DP83, DP81 and DP86 codes in that
            // order, with the suffix URSPRUNG when bUrsprung is true and EINGELESEN otherwise, and
            // the first code found wins.
            IBelPosDimension position;
            if (bUrsprung)
            {
                position = this.GetPosDimension(this.GetRootPos(), "GAEB DP83:URSPRUNG");
                if (SYSTEM.IsEmpty(position))
                {
                    position = this.GetPosDimension(this.GetRootPos(), "GAEB DP81:URSPRUNG");
                }
                if (SYSTEM.IsEmpty(position))
                {
                    position = this.GetPosDimension(this.GetRootPos(), "GAEB DP86:URSPRUNG");
                }
            }
            else
            {
                position = this.GetPosDimension(this.GetRootPos(), "GAEB DP83:EINGELESEN");
                if (SYSTEM.IsEmpty(position))
                {
                    position = this.GetPosDimension(this.GetRootPos(), "GAEB DP81:EINGELESEN");
                }
                if (SYSTEM.IsEmpty(position))
                {
                    position = this.GetPosDimension(this.GetRootPos(), "GAEB DP86:EINGELESEN");
                }
            }
            // The empty-stamp check runs only after a code has been chosen. A DP83 row with an
            // empty AttmStamp therefore yields null even if a DP81 row with a stamp exists.
            if (!SYSTEM.IsEmpty(position) && (position.m_AttmStamp == ""))
            {
                position = null;
            }
            return position;
        }

        public string SearchDimValue(object rData, string cDimCode)
        {
            // rData must be null or an IsaRecord; any other type makes the cast throw
            // InvalidCastException. Its innerRecord is wrapped in a new CBelPos. The other record
            // wrappers follow this pattern, while the combo wrappers cast to IVbsCombobox instead.
            return this.private_SearchDimValue((rData != null) ? new CBelPos(((IsaRecord)rData).innerRecord) : null, cDimCode);
        }

        private string private_SearchDimValue(IBelPos rData, string cDimCode)
        {
            return "";
        }

        public void VerteileDimension(object rData, object rDim)
        {
            this.private_VerteileDimension((rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null), (rDim != null ? new CBelPosDimension(((IsaRecord)rDim).innerRecord) : null));
        }

        private void private_VerteileDimension(IBelPos rData, IBelPosDimension rDim)
        {
            // Walks only the direct children of rData. The recursive call goes through the public
            // wrapper, so every level below rData is reached. rDim must not be null if rData has
            // any children.
            IBelPos child;
            for (child = this.GetFirstChild(rData); !SYSTEM.IsEmpty(child); child = this.GetNextSibling(child))
            {
                // The field name is the dimension code plus "::V". For example, code "ABC" with
                // value "X1" writes "X1" into the field "ABC::V" on each child.
                this.ValidPosDimField(child, rDim.m_DimCode + "::V", rDim.m_DimValue);
                this.VerteileDimension(child, rDim);
            }
        }

        public int CalculateToDo(object rPos)
        {
            return this.private_CalculateToDo((rPos != null) ? new CBelPos(((IsaRecord)rPos).innerRecord) : null);
        }

        private int private_CalculateToDo(IBelPos rPos)
        {
            // Returns 0 for nothing to do, 4 when flag bit 8 is set, 2 for a zero price, or 1 for
            // an empty text supplement row. The checks run in that order, so a flagged position
            // returns 4 even when its price is also zero.
            string str = "";
            // Only the BSA_PAKET, BSA_LSTG and BSA_TEXT record types are rated, and only at or
            // above the level in mPosEbene. All others get 0.
            if (((rPos.x_SatzArt != BSA_PAKET) && (rPos.x_SatzArt != BSA_LSTG)) && (rPos.x_SatzArt != BSA_TEXT))
            {
                return 0;
            }
            if (rPos.x_Ebene > this.mPosEbene)
            {
                return 0;
            }
            if (SYSTEM.bTstBit(rPos.m_Flags, 8))
            {
                return 4;
            }
            // The price test compares the two-decimal formatted text of VkMat plus VkLohn with
            // "0,00", which has a comma. Text positions never take this branch.
            if (((LTrim(SYSTEM.FormatDouble(rPos.x_VkMat + rPos.x_VkLohn, 18, 2)) == "0,00") && (rPos.x_SatzArt != BSA_TEXT)))
            {
                return 2;
            }
            // Assuming an 18-character mBelegKey, as the FindFirst(mBelegKey, 18) calls elsewhere
            // suggest, the key is 18 + 6 + 20 + 2 = 46 characters, which matches the 46 passed to
            // FindFirst on key 5.
            str = this.mBelegKey + KeyStr(rPos.x_RefKey, 6) + KeyStr("B000", 20) + "TB";
            this.recPosDim.CurrentKey = 5;
            // Dots and apostrophes are removed before the empty test. A comment of "..''"
            // therefore still counts as empty and yields 1.
            if (this.recPosDim.FindFirst(str, 46) && (Replace(Replace(this.recPosDim.m_Comment, ".", ""), "'", "") == ""))
            {
                return 1;
            }
            return 0;
        }

        public string CalculateToDoIcon(object rPos)
        {
            return this.private_CalculateToDoIcon((rPos != null) ? new CBelPos(((IsaRecord)rPos).innerRecord) : null);
        }

        private string private_CalculateToDoIcon(IBelPos rPos)
        {
            string str = "";
            int num = 0;
            // Code 4 (flag set) maps to the 24navachtu icon, codes 1 and 2 map to 24achtu, and 0
            // gives an empty path.
            num = this.CalculateToDo(rPos);
            if (num > 3)
            {
                str = this.BSH.Main.GetIconPath() + @"24navachtu.ico";
            }
            else if (num > 0)
            {
                str = this.BSH.Main.GetIconPath() + @"24achtu.ico";
            }
            else
            {
                str = "";
            }
            return str;
        }

        public bool SelectToDoChoice(object rPos)
        {
            return this.private_SelectToDoChoice((rPos != null) ? new CBelPos(((IsaRecord)rPos).innerRecord) : null);
        }

        private bool private_SelectToDoChoice(IBelPos rPos)
        {
            // The type and level checks match CalculateToDo. Positions they exclude return false
            // without showing a menu.
            bool flag = false;
            string cMenuCombo = "";
            bool disabled = false;
            string cKey;
            if (((rPos.x_SatzArt != BSA_PAKET) && (rPos.x_SatzArt != BSA_LSTG)) && (rPos.x_SatzArt != BSA_TEXT))
            {
                flag = false;
                return flag;
            }
            if (rPos.x_Ebene > this.mPosEbene)
            {
                flag = false;
                return flag;
            }
            disabled = SYSTEM.bTstBit(rPos.m_Flags, 8);
            // The menu holds entries 0x65, 0x66 and 0x67, then a separator and entry 100. The
            // disabled flags mirror the to-do conditions, and the first entry is passed the
            // current state of bit 8.
            cMenuCombo = this.MenuStr2(0x65, true, disabled, "Markierung gesetzt.");
            disabled = false;
            if (((LTrim(SYSTEM.FormatDouble(rPos.x_VkMat + rPos.x_VkLohn, 18, 2)) == "0,00") && (rPos.x_SatzArt != BSA_TEXT)))
            {
                disabled = true;
            }
            cMenuCombo += this.MenuStr2(0x66, false, disabled, "Es ist kein Preis angegeben.");
            disabled = false;
            // This uses the same 46-character key-5 lookup as CalculateToDo and moves the shared
            // recPosDim cursor.
            cKey = this.mBelegKey + KeyStr(rPos.x_RefKey, 6) + KeyStr("B000", 20) + "TB";
            this.recPosDim.CurrentKey = 5;
            if (this.recPosDim.FindFirst(cKey, 46) && (Replace(this.recPosDim.m_Comment, ".", "") == ""))
            {
                disabled = true;
            }
            cMenuCombo += this.MenuStr2(0x67, false, disabled, "Textergaenzung ist noch frei.");
            cMenuCombo += "-;100 Abbrechen;";
            // Only choice 0x65 (101) changes anything: it flips bit 8 of m_Flags, clears o_Saved
            // and writes the record. Every other choice, including 100, returns false.
            if (this.GetMenuChoice(cMenuCombo) == 0x65)
            {
                disabled = SYSTEM.bTstBit(rPos.m_Flags, 8);
                rPos.o_Flags = SYSTEM.bSetBit(rPos.m_Flags, 8, !disabled);
                rPos.o_Saved = false;
                rPos.Update();
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        public IBelAdresse BelegDruckAdresse()
        {
            // All the address getters reposition and return the same mRecBelAdr object. A
            // reference kept from one call changes when another getter runs.
            this.mRecBelAdr.CurrentKey = 0;
            // When bit 7 of m_DrkFlags1 is set, the print address is the one with suffix "1",
            // which is the same row BelegBauleiterAdresse returns. Otherwise it uses suffix "0",
            // the same row as BelegKundenAdresse.
            if (SYSTEM.bTstBit(this.mVorlaufEx.m_DrkFlags1, 7))
            {
                // The 19-character search covers the 18-character key plus the one-digit address
                // suffix. The FindFirst result is not checked, so the record is returned in
                // whatever state FindFirst left it.
                this.mRecBelAdr.FindFirst(this.mBelegKey + "1", 19);
                return this.mRecBelAdr;
            }
            this.mRecBelAdr.FindFirst(this.mBelegKey + "0", 19);
            return this.mRecBelAdr;
        }

        public IBelAdresse BelegKundenAdresse()
        {
            this.mRecBelAdr.CurrentKey = 0;
            // This is the same lookup with a fixed suffix. The getters below use "1", "2" and "3"
            // in the same way.
            this.mRecBelAdr.FindFirst(this.mBelegKey + "0", 19);
            return this.mRecBelAdr;
        }

        public IBelAdresse BelegBauleiterAdresse()
        {
            this.mRecBelAdr.CurrentKey = 0;
            this.mRecBelAdr.FindFirst(this.mBelegKey + "1", 19);
            return this.mRecBelAdr;
        }

        public IBelAdresse BelegObjektAdresse()
        {
            this.mRecBelAdr.CurrentKey = 0;
            this.mRecBelAdr.FindFirst(this.mBelegKey + "2", 19);
            return this.mRecBelAdr;
        }

        public IBelAdresse BelegMieterAdresse()
        {
            this.mRecBelAdr.CurrentKey = 0;
            this.mRecBelAdr.FindFirst(this.mBelegKey + "3", 19);
            return this.mRecBelAdr;
        }

        public int GetFilterType1()
        {
            // CalcRecordFilter treats a value above 1 as comment mode for the first dimension
            // filter, and GetFilterType2 does the same for the second.
            return this.mFilterType1;
        }

        public void SetFilterType1(int n)
        {
            this.mFilterType1 = n;
        }

        public int GetFilterType2()
        {
            return this.mFilterType2;
        }

        public void SetFilterType2(int n)
        {
            this.mFilterType2 = n;
        }

        public bool IsRecordFilter()
        {
            bool flag = false;
            // bDisableFilter overrides every criterion without clearing it, so the filter comes
            // back once the flag is cleared.
            if (this.bDisableFilter)
            {
                flag = false;
                return flag;
            }
            return this.IsRecordFilterSet();
        }

        public bool IsRecordFilterSet()
        {
            if (this.bFltMarkierte)
            {
                return true;
            }
            if (this.bFltPosEbene)
            {
                return true;
            }
            if (this.bFltSatzArten)
            {
                return true;
            }
            if (this.cFltArtNr != "")
            {
                return true;
            }
            // A dimension code counts as set even when its value is empty, but
            // CalcDimensionsFilter lets every record through in that case. So this can report true
            // while no record is excluded.
            if (this.cFltDimCode != "")
            {
                return true;
            }
            if (this.cFltDimCode2 != "")
            {
                return true;
            }
            // A negative nKGrpFilter means the group filter is off. 0 and above are active.
            if (this.nKGrpFilter >= 0)
            {
                return true;
            }
            // A field filter counts only when both the name and the value are set. This matches
            // the early return in CalcFieldFilter.
            if ((this.cFltFieldName != "") && (this.cFltFieldValue != ""))
            {
                return true;
            }
            if ((this.cFltFieldName2 != "") && (this.cFltFieldValue2 != ""))
            {
                return true;
            }
            return false;
        }

        public bool CalcRecordFilter(object oRec)
        {
            return this.private_CalcRecordFilter((oRec != null) ? new CBelPos(((IsaRecord)oRec).innerRecord) : null);
        }

        private bool private_CalcRecordFilter(IBelPos oRec)
        {
            // The criteria are checked in sequence and the first failure rejects the record. The
            // record passes only if every active criterion accepts it.
            if (this.bFltMarkierte && (oRec.x_Marked == false))
            {
                return false;
            }
            if (this.bFltPosEbene && (oRec.x_Ebene != this.mPosEbene))
            {
                return false;
            }
            // With the type filter on, only types 6, 7 and 8 can pass, each through its own flag.
            // Every other type is rejected even if all three flags are set.
            if (this.bFltSatzArten)
            {
                switch (oRec.x_SatzArt)
                {
                    case 6:
                        if (!this.bFltSatzArt6)
                        {
                            return false;
                        }
                        break;

                    case 7:
                        if (!this.bFltSatzArt7)
                        {
                            return false;
                        }
                        break;

                    case 8:
                        if (!this.bFltSatzArt8)
                        {
                            return false;
                        }
                        break;

                    default:
                        return false;
                }
            }
            if ((this.cFltArtNr != "") && (oRec.x_ArtNr != this.cFltArtNr))
            {
                return false;
            }
            // The filter-type getters decide whether each dimension filter compares comments (type
            // above 1) or dimension values.
            if (this.CalcDimensionsFilter(oRec, this.cFltDimCode, this.cFltDimValue, this.GetFilterType1() > 1) == false)
            {
                return false;
            }
            if (this.CalcDimensionsFilter(oRec, this.cFltDimCode2, this.cFltDimValue2, this.GetFilterType2() > 1) == false)
            {
                return false;
            }
            // An active group filter rejects every record that is not BSA_LSTG. For example, with
            // nKGrpFilter 3 a text position fails even before the group is compared.
            if (this.nKGrpFilter >= 0)
            {
                if (oRec.x_SatzArt == BSA_LSTG)
                {
                    if (oRec.x_KGruppe != this.nKGrpFilter)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            if (this.CalcFieldFilter(oRec, this.cFltFieldName, this.cFltFieldValue) == false)
            {
                return false;
            }
            if (this.CalcFieldFilter(oRec, this.cFltFieldName2, this.cFltFieldValue2) == false)
            {
                return false;
            }
            return true;
        }

        private bool CalcFieldFilter(IBelPos oRec, string cFieldName, string cFieldValue)
        {
            // An inactive filter, meaning an empty name or value, accepts everything. Otherwise
            // the record's field value is compared with the chosen value as an exact string.
            bool flag = false;
            string cStr = "";
            if ((cFieldName == "") || (cFieldValue == ""))
            {
                flag = true;
                return flag;
            }
            cStr = CStr(oRec.xGet(cFieldName));
            // An empty field value is replaced by "-n.a.-", the same entry FillFltrValCombo
            // offers. Choosing "-n.a.-" therefore selects records where this field is empty.
            if (cStr == "")
            {
                cStr = "-n.a.-";
            }
            flag = cFieldValue == cStr ? true : false;
            return flag;
        }

        private bool CalcDimensionsFilter(IBelPos oRec, string cDimCode, string cDimValue, bool bComment)
        {
            // Only the first recPosDim row that matches the prefix is examined. With the assumed
            // 18-character mBelegKey, the prefix is 44 characters before the value is appended.
            string text = "";
            if (cDimCode == "")
            {
                return true;
            }
            if (bComment)
            {
                // "-n.a.-" accepts positions that have no row for the code, or whose first row for
                // it has an empty comment.
                if (cDimValue == "-n.a.-")
                {
                    text = this.mBelegKey + KeyStr(oRec.x_RefKey, 6) + KeyStr(cDimCode, 20);
                    this.recPosDim.CurrentKey = 0;
                    if (this.recPosDim.FindFirst(text, Len(text)))
                    {
                        return this.recPosDim.m_Comment == "";
                    }
                }
                else
                {
                    // Comments are keyed 50 wide on key 4, giving 94 characters. The record passes
                    // if a row is found or the value is empty.
                    text = this.mBelegKey + KeyStr(oRec.x_RefKey, 6) + KeyStr(cDimCode, 20) + KeyStr(cDimValue, 50);
                    this.recPosDim.CurrentKey = 4;
                    if (!this.recPosDim.FindFirst(text, Len(text)) && (cDimValue != ""))
                    {
                        return false;
                    }
                }
                return true;
            }
            // In value mode "-n.a.-" works the same way but tests DimValue. For example, code
            // "ABC" passes a position with no ABC row, or one whose ABC value is empty.
            if (cDimValue == "-n.a.-")
            {
                text = this.mBelegKey + KeyStr(oRec.x_RefKey, 6) + KeyStr(cDimCode, 20);
                this.recPosDim.CurrentKey = 0;
                if (this.recPosDim.FindFirst(text, Len(text)))
                {
                    return this.recPosDim.m_DimValue == "";
                }
                return true;
            }
            // Values are keyed 20 wide on key 0, giving 64 characters. An empty value always
            // passes, because the not-found branch also requires a non-empty value.
            text = this.mBelegKey + KeyStr(oRec.x_RefKey, 6) + KeyStr(cDimCode, 20) + KeyStr(cDimValue, 20);
            this.recPosDim.CurrentKey = 0;
            if (!this.recPosDim.FindFirst(text, Len(text)) && (cDimValue != ""))
            {
                return false;
            }
            return true;
        }

        public string SelectFltrCombo(object oCombo, int nFilter)
        {
            return this.private_SelectFltrCombo((oCombo != null) ? (IVbsCombobox)oCombo : null, nFilter);
        }

        private string private_SelectFltrCombo(IVbsCombobox oCombo, int nFilter)
        {
            // nFilter 0 and 2 read the first dimension code, 1 and 3 the second, and 4 and 5 the
            // two field names. Any other number returns "" and leaves the combo untouched.
            string cText = "";
            switch (nFilter)
            {
                case 0:
                    cText = this.cFltDimCode;
                    break;

                case 1:
                    cText = this.cFltDimCode2;
                    break;

                case 2:
                    cText = this.cFltDimCode;
                    break;

                case 3:
                    cText = this.cFltDimCode2;
                    break;

                case 4:
                    cText = this.cFltFieldName;
                    break;

                case 5:
                    cText = this.cFltFieldName2;
                    break;

                default:
                    return "";
            }
            // An empty combo is seeded with "(kein Filter)" and the current value, so selecting by
            // text below can find that value.
            if (oCombo.CbGetCount == 0)
            {
                oCombo.CbAppendString("(kein Filter)");
                if (cText != "")
                {
                    oCombo.CbAppendString(cText);
                }
            }
            if (cText == "")
            {
                oCombo.CbSelectedIndex = 0;
            }
            else
            {
                oCombo.CbSelectedText = cText;
            }
            // Returns whatever text the combo then reports as selected, so callers see the
            // placeholder entry when no filter is set.
            return oCombo.CbSelectedText;
        }

        public string FillFltrCombo(object oCombo, int nFilter)
        {
            return this.private_FillFltrCombo((oCombo != null) ? (IVbsCombobox)oCombo : null, nFilter);
        }

        private string private_FillFltrCombo(IVbsCombobox oCombo, int nFilter)
        {
            int index = 0;
            // Index 0 is always "(kein Filter)". OnChangeFltrCombo turns that index back into an
            // empty filter value.
            oCombo.CbResetContent();
            oCombo.CbAppendString("(kein Filter)");
            this.WaitCount++;
            if ((nFilter >= 0) && (nFilter <= 3))
            {
                if (!SYSTEM.IsEmpty(this.recPosDim))
                {
                    // Key 2 is searched elsewhere with the prefix mBelegKey plus the 20-character
                    // code (38 characters). FindLast on that prefix lands on the last row of the
                    // current code, and GoNext moves to the next code, so each code is added once.
                    this.recPosDim.CurrentKey = 2;
                    this.recPosDim.FindFirst(this.mBelegKey, 18);
                    while (this.GehoertZuBelegPamXX(this.recPosDim))
                    {
                        if (this.recPosDim.m_DimCode != "")
                        {
                            oCombo.CbAppendString(this.recPosDim.m_DimCode);
                        }
                        this.recPosDim.FindLast(this.mBelegKey + KeyStr(this.recPosDim.m_DimCode, 20), 38);
                        this.recPosDim.GoNext();
                    }
                }
            }
            else if ((nFilter >= 4) && (nFilter <= 5))
            {
                // For the field filters the combo lists recTree field names from index 7 up to
                // FieldCount inclusive.
                for (index = 7; index <= this.recTree.FieldCount; index++)
                {
                    oCombo.CbAppendString(this.recTree.FieldName(index));
                }
            }
            this.WaitCount--;
            // The combo is no longer empty at this point, so the select step only sets the
            // selection and adds no seed entries.
            return this.SelectFltrCombo(oCombo, nFilter);
        }

        public void OnChangeFltrCombo(object oCombo, int nFilter, object oCombo2)
        {
            this.private_OnChangeFltrCombo((oCombo != null) ? (IVbsCombobox)oCombo : null, nFilter, (oCombo2 != null) ? (IVbsCombobox)oCombo2 : null);
        }

        private void private_OnChangeFltrCombo(IVbsCombobox oCombo, int nFilter, IVbsCombobox oCombo2)
        {
            // Index 0 is the placeholder entry and clears the filter. nFilter 0 and 2, and
            // likewise 1 and 3, write the same fields. Which comparison applies is decided only by
            // the filter type.
            string cValue = "";
            if (oCombo.CbSelectedIndex == 0)
            {
                cValue = "";
            }
            else
            {
                cValue = oCombo.CbSelectedText;
            }
            switch (nFilter)
            {
                case 0:
                    this.cFltDimCode = cValue;
                    this.cFltDimValue = "";
                    break;

                case 1:
                    this.cFltDimCode2 = cValue;
                    this.cFltDimValue2 = "";
                    break;

                case 2:
                    this.cFltDimCode = cValue;
                    this.cFltDimValue = "";
                    break;

                case 3:
                    this.cFltDimCode2 = cValue;
                    this.cFltDimValue2 = "";
                    break;

                case 4:
                    this.cFltFieldName = cValue;
                    this.cFltFieldValue = "";
                    break;

                case 5:
                    this.cFltFieldName2 = cValue;
                    this.cFltFieldValue2 = "";
                    break;
            }
            // Changing the code invalidates the dependent value, which is cleared above. The value
            // combo oCombo2 must be non-null and is emptied so FillFltrValCombo can rebuild it.
            oCombo2.CbResetContent();
        }

        public string SelectFltrValCombo(object oCombo, int nFilter)
        {
            return this.private_SelectFltrValCombo((oCombo != null) ? (IVbsCombobox)oCombo : null, nFilter);
        }

        private string private_SelectFltrValCombo(IVbsCombobox oCombo, int nFilter)
        {
            // Unlike the code combo, an out-of-range nFilter does not return early here. cText
            // stays "" and index 0 is selected.
            string cText = "";
            switch (nFilter)
            {
                case 0:
                    cText = this.cFltDimValue;
                    break;

                case 1:
                    cText = this.cFltDimValue2;
                    break;

                case 2:
                    cText = this.cFltDimValue;
                    break;

                case 3:
                    cText = this.cFltDimValue2;
                    break;

                case 4:
                    cText = this.cFltFieldValue;
                    break;

                case 5:
                    cText = this.cFltFieldValue2;
                    break;
            }
            if (oCombo.CbGetCount == 0)
            {
                oCombo.CbAppendString("(leer)");
                if (cText != "")
                {
                    oCombo.CbAppendString(cText);
                }
            }
            if (cText == "")
            {
                oCombo.CbSelectedIndex = 0;
            }
            else
            {
                oCombo.CbSelectedText = cText;
            }
            return oCombo.CbSelectedText;
        }

        public string FillFltrValCombo(object oCombo, int nFilter)
        {
            return this.private_FillFltrValCombo((oCombo != null) ? (IVbsCombobox)oCombo : null, nFilter);
        }

        private string private_FillFltrValCombo(IVbsCombobox oCombo, int nFilter)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            // Index 0 "(egal)" means that any value is accepted. When a code or field name is set,
            // "-n.a.-" follows it and stands for an empty or missing value.
            oCombo.CbResetContent();
            oCombo.CbAppendString("(egal)");
            switch (nFilter)
            {
                case 0:
                    str = this.cFltDimCode;
                    str2 = this.cFltDimValue;
                    break;

                case 1:
                    str = this.cFltDimCode2;
                    str2 = this.cFltDimValue2;
                    break;

                case 2:
                    str = this.cFltDimCode;
                    str2 = this.cFltDimValue;
                    break;

                case 3:
                    str = this.cFltDimCode2;
                    str2 = this.cFltDimValue2;
                    break;

                case 4:
                    str = this.cFltFieldName;
                    str2 = this.cFltFieldValue;
                    break;

                case 5:
                    str = this.cFltFieldName2;
                    str2 = this.cFltFieldValue2;
                    break;
            }
            // With no code or field chosen, only "(egal)" is offered.
            if (str != "")
            {
                this.WaitCount++;
                if ((nFilter >= 0) && (nFilter <= 1))
                {
                    if (!SYSTEM.IsEmpty(this.recPosDim))
                    {
                        oCombo.CbAppendString("-n.a.-");
                        this.recPosDim.CurrentKey = 2;
                        // This is the same skip-to-next-distinct pattern as the code list. The
                        // 58-character FindLast prefix is 18 + 20 code + 20 value, so each value
                        // of the chosen code appears once.
                        this.recPosDim.FindFirst(this.mBelegKey + KeyStr(str, 20), 38);
                        while (this.GehoertZuBelegPamXX(this.recPosDim) && (this.recPosDim.m_DimCode == str))
                        {
                            if (this.recPosDim.m_DimValue != "")
                            {
                                oCombo.CbAppendString(this.recPosDim.m_DimValue);
                            }
                            this.recPosDim.FindLast(this.mBelegKey + KeyStr(str, 20) + KeyStr(this.recPosDim.m_DimValue, 20), 58);
                            this.recPosDim.GoNext();
                        }
                    }
                }
                else if ((nFilter >= 2) && (nFilter <= 3))
                {
                    if (!SYSTEM.IsEmpty(this.recPosDim))
                    {
                        oCombo.CbAppendString("-n.a.-");
                        // Key 3 orders the rows by comment. The 88-character prefix is 18 + 20 +
                        // 50, matching the 50-character width CalcDimensionsFilter uses for
                        // comments.
                        this.recPosDim.CurrentKey = 3;
                        this.recPosDim.FindFirst(this.mBelegKey + KeyStr(str, 20), 38);
                        while (this.GehoertZuBelegPamXX(this.recPosDim) && (this.recPosDim.m_DimCode == str))
                        {
                            if (this.recPosDim.m_Comment != "")
                            {
                                oCombo.CbAppendString(this.recPosDim.m_Comment);
                            }
                            this.recPosDim.FindLast(this.mBelegKey + KeyStr(str, 20) + KeyStr(this.recPosDim.m_Comment, 50), 88);
                            this.recPosDim.GoNext();
                        }
                    }
                }
                else if ((nFilter >= 4) && (nFilter <= 5))
                {
                    str3 = "";
                    this.recTree.CurrentKey = 0;
                    // For field filters every recTree row of the current key is read, and values
                    // are added in record order rather than sorted.
                    this.recTree.FindFirst(this.mBelegKey, 18);
                    oCombo.CbAppendString("-n.a.-");
                    while (this.GehoertZuBelegPamXX(this.recTree))
                    {
                        str2 = CStr(this.recTree.Get(str));
                        // Field values seen so far are kept tab-separated in one string; the
                        // lookup includes the surrounding tabs so only exact repeats are
                        // skipped.
                        if ((str2 != "") && (InStr(CHR(9) + str3, CHR(9) + str2 + CHR(9)) < 1))
                        {
                            str3 = str3 + str2 + CHR(9);
                            oCombo.CbAppendString(CStr(str2));
                        }
                        this.recTree.GoNext();
                    }
                }
                this.WaitCount--;
            }
            // The selection comes from the stored filter fields. The local str2 is reused as a
            // loop variable above and plays no part in it.
            return this.SelectFltrValCombo(oCombo, nFilter);
        }

        public void OnChangeFltrValueCombo(object oCombo, int nFilter)
        {
            this.private_OnChangeFltrValueCombo((oCombo != null) ? (IVbsCombobox)oCombo : null, nFilter);
        }

        private void private_OnChangeFltrValueCombo(IVbsCombobox oCombo, int nFilter)
        {
            // Choosing index 0 "(egal)" stores an empty value. CalcDimensionsFilter and
            // CalcFieldFilter both treat an empty value as letting every record pass, while the
            // code or field name stays set.
            string cValue = "";
            if (oCombo.CbSelectedIndex == 0)
            {
                cValue = "";
            }
            else
            {
                cValue = oCombo.CbSelectedText;
            }
            switch (nFilter)
            {
                case 0:
                    this.cFltDimValue = cValue;
                    return;

                case 1:
                    this.cFltDimValue2 = cValue;
                    return;

                case 2:
                    this.cFltDimValue = cValue;
                    return;

                case 3:
                    this.cFltDimValue2 = cValue;
                    return;

                case 4:
                    this.cFltFieldValue = cValue;
                    return;

                case 5:
                    this.cFltFieldValue2 = cValue;
                    return;
            }
        }

        public string SelectFltrTypeCombo(object oCombo, int nFilter)
        {
            return this.private_SelectFltrTypeCombo((oCombo != null) ? (IVbsCombobox)oCombo : null, nFilter);
        }

        private string private_SelectFltrTypeCombo(IVbsCombobox oCombo, int nFilter)
        {
            // Each pair of filter numbers maps to one label: 0 and 1 to "Dimension", 2 and 3 to
            // "Dim.Bez.", and 4 and 5 to "Feld". The method returns that label even if the combo
            // cannot select it, and "" for other numbers.
            string cText = "";
            switch (nFilter)
            {
                case 0:
                    cText = "Dimension";
                    break;

                case 1:
                    cText = "Dimension";
                    break;

                case 2:
                    cText = "Dim.Bez.";
                    break;

                case 3:
                    cText = "Dim.Bez.";
                    break;

                case 4:
                    cText = "Feld";
                    break;

                case 5:
                    cText = "Feld";
                    break;
            }
            if (oCombo.CbGetCount == 0)
            {
                oCombo.CbAppendString("Dimension");
                oCombo.CbAppendString("Dim.Bez.");
                oCombo.CbAppendString("Feld");
            }
            oCombo.CbSelectedText = cText;
            return cText;
        }

        public void ResetFilter(int nFilter)
        {
            // Clears only the code or name and the value of the given slot. The combos, the filter
            // types and the other criteria are left unchanged, and 0 and 2 clear the same fields.
            switch (nFilter)
            {
                case 0:
                    this.cFltDimCode = "";
                    this.cFltDimValue = "";
                    break;

                case 1:
                    this.cFltDimCode2 = "";
                    this.cFltDimValue2 = "";
                    break;

                case 2:
                    this.cFltDimCode = "";
                    this.cFltDimValue = "";
                    break;

                case 3:
                    this.cFltDimCode2 = "";
                    this.cFltDimValue2 = "";
                    break;

                case 4:
                    this.cFltFieldName = "";
                    this.cFltFieldValue = "";
                    break;

                case 5:
                    this.cFltFieldName2 = "";
                    this.cFltFieldValue2 = "";
                    break;
            }
        }

        public string FillKGrpFltrCombo(object oCombo, int nToSelect)
        {
            return this.private_FillKGrpFltrCombo((oCombo != null) ? (IVbsCombobox)oCombo : null, nToSelect);
        }

        private string private_FillKGrpFltrCombo(IVbsCombobox oCombo, int nToSelect)
        {
            // Positions are read through a separate instance o from recTree. Index 0 is "(egal)".
            IBelPos o;
            IKalkulationsgruppen kalkulationsgruppen;
            string str = "";
            oCombo.CbResetContent();
            oCombo.CbAppendString("(egal)");
            this.WaitCount++;
            o = this.recTree.CreateNewInstance();
            kalkulationsgruppen = this.Create_Kalkulationsgruppen();
            o.CurrentKey = 10;
            o.FindFirst(this.mBelegKey, 18);
            while (this.GehoertZuBelegPamXX(o))
            {
                // The group number is formatted two wide. The FindLast prefix of 20 (18 + 2) then
                // jumps to the last position of that group, so each group present in the positions
                // of mBelegKey is listed once as the number followed by its name.
                str = SYSTEM.FormatLong(o.m_KGruppe, 2);
                kalkulationsgruppen.FindFirst(str, 2);
                oCombo.CbAppendString(CStr(str + " " + kalkulationsgruppen.m_Name));
                o.FindLast(this.mBelegKey + str, 20);
                o.GoNext();
            }
            this.WaitCount--;
            return this.SelectKGrpFltrCombo(oCombo, nToSelect);
        }

        public string SelectKGrpFltrCombo(object oCombo, int nToSelect)
        {
            // The combo argument must be null or an IVbsCombobox; any other type makes the cast
            // throw.
            return this.private_SelectKGrpFltrCombo((oCombo != null) ? (IVbsCombobox)oCombo : null, nToSelect);
        }
    }


}
