using System.Collections.Generic;
using craftsMgt.Database;
using craftsBase.Modules;
using saRecordLib;

namespace dalririo.translated
{
    public partial class TmpBelMain : CDalriRio, ITmpBelMain
    {
        //---------------------------------------------------
        // Display lines of the print preview (tmpBelDisplay)
        //---------------------------------------------------
        // A page holds PageLen line slots, numbered from 0. Its first lines are the page header
        // ("PageHeader", then "UebertragHeader" after a carried page, then the repeated list
        // header); its last slot, PageLen - 1, only ends the page ("PageEnd", see MakePrtFileEx),
        // and the slots above it hold the page footer ("UebertragFooter" while carrying, then
        // "PageFooter"). How many lines a block takes is the number of lines of that type the
        // print layout (BelFormLineTypes) defines for the page.

        // Last line of the page header of the current page.
        private int nPrtKopfEnde { get; set; }
        // The last page was closed with a carry-over, so the next page starts with one.
        private bool bPrtUebertragOffen { get; set; }

        public void AddDispLine(string cRefKey, string cZeilenTyp, int nSubTyp)
        {
            int nNext = 0;

            nNext = recDisplay.m_ZeilenNr + 1;
            // A form feed adds no line of its own: it closes the page, unless nothing but the
            // page header stands on it yet.
            if (cZeilenTyp == "FormFeed")
            {
                if (PrtPagingOn() && LineNoFromLine(nNext) != 0 && recDisplay.m_ZeilenNr > nPrtKopfEnde)
                {
                    ClosePageEx(nNext, mVorlauf.m_UEBERTRAG);
                }
                return;
            }
            // An empty line at the top of a following page would only push the content down.
            if (cZeilenTyp == "LineFeed" && PrtPagingOn() && PageNoFromLine(nNext) > 1
                && (LineNoFromLine(nNext) == 0 || recDisplay.m_ZeilenNr == nPrtKopfEnde))
            {
                return;
            }
            PrepareDispLine();
            AppendDispLine(cRefKey, cZeilenTyp, nSubTyp);
        }

        public void AddDispLineWithTest(string cRefKey, string cZeilenTyp, int nSubTyp)
        {
            // Optional lines (a position header, the third part-invoice line) are only added
            // when the print layout defines that line type at all.
            if (CountLinesByType(cZeilenTyp) > 0)
            {
                AddDispLine(cRefKey, cZeilenTyp, nSubTyp);
            }
        }

        public void ChangeDispLineTyp(string cZeilenTyp)
        {
            // The cursor stands on the line added last; only its type changes, e.g. the last
            // text line of a position that prints its price on that line.
            if (recDisplay.Recno == 0)
            {
                return;
            }
            recDisplay.o_ZeilenTyp = cZeilenTyp;
            recDisplay.Update();
        }

        public int PrtLineCount(int nLines)
        {
            // Every printed element takes at least one line, so an element without text still
            // gets the line its number and price are printed on.
            if (nLines < 1)
            {
                return 1;
            }
            return nLines;
        }

        public void AddLineFeedOrFormFeed(object rTree)
        {
            private_AddLineFeedOrFormFeed(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null);
        }

        private void private_AddLineFeedOrFormFeed(IBelPos rTree)
        {
            // The print flags of the element decide: a new page before it, or an empty line.
            if (rTree.m_DrkFF)
            {
                AddDispLine(rTree.m_RefKey, "FormFeed", 0);
            }
            else if (rTree.m_DrkLF)
            {
                AddDispLine(rTree.m_RefKey, "LineFeed", 0);
            }
        }

        public void ArrangeLinesFromBottom(int nCount)
        {
            int nNext = 0;
            int nFrei = 0;

            if (!PrtPagingOn() || nCount < 1)
            {
                return;
            }
            PrepareDispLine();
            nNext = recDisplay.m_ZeilenNr + 1;
            nFrei = PrtFreeLines(nNext);
            // A block that no longer fits goes to the bottom of the next page.
            if (nFrei < nCount && recDisplay.m_ZeilenNr > nPrtKopfEnde)
            {
                ClosePageEx(nNext, mVorlauf.m_UEBERTRAG);
                PrepareDispLine();
                nNext = recDisplay.m_ZeilenNr + 1;
                nFrei = PrtFreeLines(nNext);
            }
            // Empty lines fill the page until exactly nCount lines are left above the footer.
            while (nFrei > nCount)
            {
                AppendDispLine("", "LineFeed", 0);
                nFrei = nFrei - 1;
            }
        }

        public bool TestAddPage(int nZeile)
        {
            // Line nZeile opens a new page.
            return PrtPagingOn() && LineNoFromLine(nZeile) == 0;
        }

        public bool TestClosePage(int nZeile)
        {
            // Line nZeile lies in the footer of its page, so the page has to be closed before
            // content can be placed there.
            if (!PrtPagingOn() || LineNoFromLine(nZeile) == 0)
            {
                return false;
            }
            return LineNoFromLine(nZeile) > PrtLastContentLine(PageNoFromLine(nZeile) > 1, mVorlauf.m_UEBERTRAG);
        }

        public bool ClosePage(int nZeile)
        {
            return ClosePageEx(nZeile, mVorlauf.m_UEBERTRAG);
        }

        public bool ClosePageEx(int nZeile, bool fUebertrag)
        {
            bool bFolgeseite = false;
            int nEnde = 0;
            int nFuss = 0;
            int nUtr = 0;
            List<int> aZeilen;

            // A page whose first line is nZeile has not begun, so there is nothing to close.
            if (!PrtPagingOn() || LineNoFromLine(nZeile) == 0)
            {
                return false;
            }
            bFolgeseite = PageNoFromLine(nZeile) > 1;
            nEnde = mVorlaufPrt.m_PageLen - 1;
            nFuss = CountFormLines("PageFooter", bFolgeseite);
            nUtr = IIF(fUebertrag, CountFormLines("UebertragFooter", bFolgeseite), 0);
            // The carry-over is left out when the content already reaches into its lines.
            if (LineNoFromLine(recDisplay.m_ZeilenNr + 1) + nFuss + nUtr > nEnde)
            {
                nUtr = 0;
            }
            while (LineNoFromLine(recDisplay.m_ZeilenNr + 1) < nEnde - nFuss - nUtr)
            {
                AppendDispLine("", "LineFeed", 0);
            }
            bPrtUebertragOffen = false;
            if (nUtr > 0)
            {
                aZeilen = FormLineSubTypes("UebertragFooter", bFolgeseite);
                foreach (int nSub in aZeilen)
                {
                    AppendDispLine("", "UebertragFooter", nSub);
                }
                bPrtUebertragOffen = true;
            }
            aZeilen = FormLineSubTypes("PageFooter", bFolgeseite);
            foreach (int nSub in aZeilen)
            {
                if (LineNoFromLine(recDisplay.m_ZeilenNr + 1) < nEnde)
                {
                    AppendDispLine("", "PageFooter", nSub);
                }
            }
            AppendDispLine("", "PageEnd", 0);
            mPageCount = mPageCount + 1;
            return true;
        }

        public string FixText(string cText, int nLen)
        {
            return SavedLeft(cText, nLen);
        }

        public string FixText2(string cText, int nLen)
        {
            int nVor = 0;

            // Centred in nLen characters; a longer text is cut at the right like in FixText.
            nVor = (nLen - Len(cText)) / 2;
            if (nVor < 0)
            {
                nVor = 0;
            }
            return SavedLeft(new string(' ', nVor) + cText, nLen);
        }

        public string FixTextR(string cText, int nLen)
        {
            return SavedRight(cText, nLen);
        }

        public string CalcPrintHeaderLine(object rData, string cZeilenTyp, int nSubTyp, int nSeite)
        {
            return private_CalcPrintHeaderLine(rData != null ? new CBelPos(((IsaRecord)rData).innerRecord) : null, cZeilenTyp, nSubTyp, nSeite);
        }

        private string private_CalcPrintHeaderLine(IBelPos rData, string cZeilenTyp, int nSubTyp, int nSeite)
        {
            // A header line stands at the top of the page, its sub-type counting the lines, and
            // carries no running total.
            oBPHandler.MapRecordObject(rData);
            oBPHandler.DebugMode = false;
            oBPHandler.SkipPreviewOnly = true;
            return oBPHandler.CalcPrtLine(cZeilenTyp, nSubTyp, nSeite, SYSTEM.IsEmpty(rData) ? null : GetPosTextEx4Prt(rData),
                nSubTyp * mVorlaufPrt.m_LineSpace, this, rData, 0);
        }

        public void PreviewClearDropped(object recFrom, bool bValidateAfter)
        {
            ItmpBelDisplay recTo;
            ItmpBelDisplay recNext;

            // The lines of dropped positions are filled from the content lines below them, so
            // the preview stays usable without being rebuilt; page header and footer lines keep
            // their places.
            recTo = Create_tmpBelDisplay();
            recNext = Create_tmpBelDisplay();
            if (bUIEnabled) { WaitCount = WaitCount + 1; }
            while (FindDroppedLine(recTo))
            {
                recNext.CurrentKey = 0;
                recNext.SeekTo(recTo.Recno);
                if (FindNextContentLine(recNext))
                {
                    MoveDisplayData(recTo, recNext);
                }
                else
                {
                    // Nothing follows any more: the line stays as an empty one.
                    recTo.o_PosRefKey = "";
                    recTo.o_ZeilenTyp = "LineFeed";
                    recTo.o_SubTyp = 0;
                    recTo.Update();
                }
            }
            if (bUIEnabled) { WaitCount = WaitCount - 1; }
            if (bValidateAfter)
            {
                bPreviewOK = true;
            }
        }

        public void MoveDisplayData(object recTo, object recFrom)
        {
            private_MoveDisplayData(recTo != null ? new CtmpBelDisplay(((IsaRecord)recTo).innerRecord) : null, recFrom != null ? new CtmpBelDisplay(((IsaRecord)recFrom).innerRecord) : null);
        }

        private void private_MoveDisplayData(ItmpBelDisplay recTo, ItmpBelDisplay recFrom)
        {
            // The line number stays; what the line shows moves, and the source line is free
            // afterwards.
            recTo.o_PosRefKey = recFrom.m_PosRefKey;
            recTo.o_ZeilenTyp = recFrom.m_ZeilenTyp;
            recTo.o_SubTyp = recFrom.m_SubTyp;
            recTo.o_Uebertrag = recFrom.m_Uebertrag;
            recTo.Update();
            recFrom.o_ZeilenTyp = "Dropped";
            recFrom.Update();
        }

        public bool FindDroppedLine(object recDisp)
        {
            return private_FindDroppedLine(recDisp != null ? new CtmpBelDisplay(((IsaRecord)recDisp).innerRecord) : null);
        }

        private bool private_FindDroppedLine(ItmpBelDisplay recDisp)
        {
            // First line of this document, in line order, that still refers to a dropped
            // position.
            recDisp.CurrentKey = 0;
            recDisp.FindFirst(mBelegKey, 18);
            while (GehoertZuBelegPamXX(recDisp))
            {
                if (recDisp.m_ZeilenTyp == "Dropped")
                {
                    return true;
                }
                recDisp.GoNext();
            }
            return false;
        }

        public bool FindNextContentLine(object recDisp)
        {
            return private_FindNextContentLine(recDisp != null ? new CtmpBelDisplay(((IsaRecord)recDisp).innerRecord) : null);
        }

        private bool private_FindNextContentLine(ItmpBelDisplay recDisp)
        {
            // Content lines belong to a position; dropped lines and the page's own lines
            // (header, footer, filling) are passed over.
            recDisp.GoNext();
            while (GehoertZuBelegPamXX(recDisp))
            {
                if (recDisp.m_ZeilenTyp != "Dropped" && recDisp.m_PosRefKey != "")
                {
                    return true;
                }
                recDisp.GoNext();
            }
            return false;
        }

        public bool GetDrkUPos(object rTree)
        {
            return private_GetDrkUPos(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null);
        }

        private bool private_GetDrkUPos(IBelPos rTree)
        {
            // A position's own print settings (DrkIndi) override those of the document.
            return IIF(rTree.m_DrkIndi, rTree.m_DrkUpos, mVorlauf.m_DRKUPOS);
        }

        public bool GetDrkZube(object rTree)
        {
            return private_GetDrkZube(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null);
        }

        private bool private_GetDrkZube(IBelPos rTree)
        {
            // The position's own flag for accessories is the same field as for sub-positions.
            return IIF(rTree.m_DrkIndi, rTree.m_DrkUpos, mVorlauf.m_DRKZUBEHOE);
        }

        public bool GetDrkUPosPr(object rTree)
        {
            return private_GetDrkUPosPr(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null);
        }

        private bool private_GetDrkUPosPr(IBelPos rTree)
        {
            return IIF(rTree.m_DrkIndi, rTree.m_DrkUposPr, mVorlauf.m_DRKUPOSPR);
        }

        public IBelFormLineTypes FindFormDetailGroup(object recDisplay, object recPos, bool fNotBkGnd)
        {
            return private_FindFormDetailGroup(recDisplay != null ? new CtmpBelDisplay(((IsaRecord)recDisplay).innerRecord) : null, recPos != null ? new CBelPos(((IsaRecord)recPos).innerRecord) : null, fNotBkGnd);
        }

        public void OnFillZwisumm(object rTree)
        {
            private_OnFillZwisumm(rTree != null ? new CBelPos(((IsaRecord)rTree).innerRecord) : null);
        }

        private void private_OnFillZwisumm(IBelPos rTree)
        {
            int i = 0;
            int nLineCount = 0;

            AddLineFeedOrFormFeed(rTree);
            nLineCount = PrtLineCount(GetPosTextO(rTree).LineCount);
            i = 1;
            while (i <= nLineCount)
            {
                AddDispLine(rTree.m_RefKey, "ZwisummText", i - 1);
                i = i + 1;
            }
            // The subtotal lines of the layout follow its text; without them the last text line
            // carries the amount.
            if (!OnFillLinesByType(rTree, "Zwisumme", false))
            {
                ChangeDispLineTyp("ZwisummTextMitSumme");
            }
        }

        //---------------------------------------------------
        // Filling by element type (called from FillPreviewRekursiv)
        //---------------------------------------------------
        private bool OnFillLinesByType(IBelPos rTree, string cZeilenTyp, bool fZusammen)
        {
            return OnFillLinesByTypeEx(rTree, cZeilenTyp, fZusammen, 0);
        }

        private bool OnFillLinesByTypeEx(IBelPos rTree, string cZeilenTyp, bool fZusammen, object nMinZeilen)
        {
            string cRefKey = "";
            int nBedarf = 0;
            List<int> aZeilen;

            // Adds one display line for every line of this type in the print layout. With
            // fZusammen the block is kept on one page, and nMinZeilen asks for that many free
            // lines before the block starts; otherwise a new page is begun first.
            aZeilen = FormLineSubTypes(cZeilenTyp, PageNoFromLineEx(recDisplay.m_ZeilenNr + 1) > 1);
            if (aZeilen.Count == 0)
            {
                return false;
            }
            if (!SYSTEM.IsEmpty(rTree))
            {
                cRefKey = rTree.m_RefKey;
            }
            nBedarf = SYSTEM.CastLong(nMinZeilen);
            if (fZusammen && aZeilen.Count > nBedarf)
            {
                nBedarf = aZeilen.Count;
            }
            if (nBedarf > 0 && PrtPagingOn())
            {
                PrepareDispLine();
                if (PrtFreeLines(recDisplay.m_ZeilenNr + 1) < nBedarf && recDisplay.m_ZeilenNr > nPrtKopfEnde)
                {
                    ClosePageEx(recDisplay.m_ZeilenNr + 1, mVorlauf.m_UEBERTRAG);
                    PrepareDispLine();
                    aZeilen = FormLineSubTypes(cZeilenTyp, PageNoFromLineEx(recDisplay.m_ZeilenNr + 1) > 1);
                }
            }
            foreach (int nSub in aZeilen)
            {
                AddDispLine(cRefKey, cZeilenTyp, nSub);
            }
            return aZeilen.Count > 0;
        }

        private int CountLinesByType(string cZeilenTyp)
        {
            return FormLineSubTypes(cZeilenTyp, PageNoFromLineEx(recDisplay.m_ZeilenNr + 1) > 1).Count;
        }

        // The texts before and after the bill of quantities.
        private void OnFillRootText(IBelPos rTree)
        {
            OnFillTextLines(rTree, "RootText");
        }

        private void OnFillTextPos(IBelPos rTree)
        {
            OnFillTextLines(rTree, "TextPos");
        }

        // One display line of the given type per printed line of the position's text.
        private void OnFillTextLines(IBelPos rTree, string cZeilenTyp)
        {
            int i = 0;
            int nLineCount = 0;

            AddLineFeedOrFormFeed(rTree);
            nLineCount = PrtLineCount(GetPosTextO(rTree).LineCount);
            i = 1;
            while (i <= nLineCount)
            {
                AddDispLine(rTree.m_RefKey, cZeilenTyp, i - 1);
                i = i + 1;
            }
        }

        private void OnFillZubehoer(IBelPos rTree)
        {
            int i = 0;
            int nLineCount = 0;

            // Accessories print as sub-positions of their position; their prices only when the
            // position prints sub-position prices.
            if (rTree.m_Menge == 0 && mVorlauf.m_DRKNULLWER)
            {
                return;
            }
            AddLineFeedOrFormFeed(rTree);
            AddDispLineWithTest(rTree.m_RefKey, "UPosHdr", 0);
            nLineCount = GetPosTextO(rTree).LineCount;
            if ((mVorlauf.m_DRKARTNR && rTree.m_ArtNr != "") || rTree.m_Nachtrag != 0 || (m_bAltMode33 && (rTree.m_Alternativ || rTree.m_Bedarf || rTree.m_Entfaellt)))
            {
                nLineCount = nLineCount + 1;
            }
            nLineCount = PrtLineCount(nLineCount);
            i = 1;
            while (i <= nLineCount)
            {
                AddDispLine(rTree.m_RefKey, "UPosText", i - 1);
                i = i + 1;
            }
            if (GetDrkUPosPr(GetParent(rTree)))
            {
                if (mVorlauf.m_DRKLM)
                {
                    OnFillLinesByType(rTree, "UPosSummeLM", false);
                }
                else
                {
                    ChangeDispLineTyp("UPosTextMitSumme");
                }
            }
        }

        private void OnFillPicture(IBelPos rTree)
        {
            int i = 0;
            int nLineCount = 0;

            // A picture takes as many lines as its quantity says and is kept on one page; only
            // the first line of the band draws it (MakePrtFileEx).
            AddLineFeedOrFormFeed(rTree);
            nLineCount = PrtLineCount(SYSTEM.CastLong(rTree.m_Menge));
            if (PrtPagingOn())
            {
                PrepareDispLine();
                if (PrtFreeLines(recDisplay.m_ZeilenNr + 1) < nLineCount && recDisplay.m_ZeilenNr > nPrtKopfEnde)
                {
                    ClosePageEx(recDisplay.m_ZeilenNr + 1, mVorlauf.m_UEBERTRAG);
                }
            }
            i = 1;
            while (i <= nLineCount)
            {
                AddDispLine(rTree.m_RefKey, "PictureBand", i - 1);
                i = i + 1;
            }
        }

        private void OnFillSubPaket(IBelPos rTree)
        {
            // A package inside a package prints like any sub-position (OnFillLeistung).
            OnFillLeistung(rTree);
        }

        private void OnFillDefPaket(IBelPos rTree)
        {
            // A package of its own prints like a position; its parts follow when sub-positions
            // are printed.
            OnFillLeistung(rTree);
        }

        //---------------------------------------------------
        // Helpers of the page layout
        //---------------------------------------------------
        private bool PrtPagingOn()
        {
            // Without a print layout (no page length) the lines run on without pages.
            return mVorlaufPrt.m_PageLen > 1;
        }

        private int PageNoFromLineEx(int nZeile)
        {
            if (!PrtPagingOn())
            {
                return 1;
            }
            return PageNoFromLine(nZeile);
        }

        private int PrtLastContentLine(bool bFolgeseite, bool fUebertrag)
        {
            int nLast = 0;

            nLast = mVorlaufPrt.m_PageLen - 2 - CountFormLines("PageFooter", bFolgeseite);
            if (fUebertrag)
            {
                nLast = nLast - CountFormLines("UebertragFooter", bFolgeseite);
            }
            return nLast;
        }

        private int PrtFreeLines(int nZeile)
        {
            // Content lines left on the page of line nZeile, counting nZeile itself.
            return PrtLastContentLine(PageNoFromLine(nZeile) > 1, mVorlauf.m_UEBERTRAG) - LineNoFromLine(nZeile) + 1;
        }

        private void PrepareDispLine()
        {
            int nNext = 0;

            if (!PrtPagingOn())
            {
                return;
            }
            nNext = recDisplay.m_ZeilenNr + 1;
            if (TestClosePage(nNext))
            {
                ClosePageEx(nNext, mVorlauf.m_UEBERTRAG);
                nNext = recDisplay.m_ZeilenNr + 1;
            }
            if (TestAddPage(nNext))
            {
                StartPage(nNext);
            }
        }

        private void StartPage(int nZeile)
        {
            bool bFolgeseite = false;
            string cKopf = "";

            bFolgeseite = PageNoFromLine(nZeile) > 1;
            foreach (int nSub in FormLineSubTypes("PageHeader", bFolgeseite))
            {
                AppendDispLine("", "PageHeader", nSub);
            }
            if (bPrtUebertragOffen)
            {
                foreach (int nSub in FormLineSubTypes("UebertragHeader", bFolgeseite))
                {
                    AppendDispLine("", "UebertragHeader", nSub);
                }
                bPrtUebertragOffen = false;
            }
            // While the bill of quantities or the title summary is printed, each following page
            // repeats its column header.
            if (bFolgeseite && mVorlaufPrt.m_bAutoHead)
            {
                cKopf = IIF(nPrtHeadType == 2, "LVHeader2", IIF(nPrtHeadType == 1, "LVHeader", ""));
                if (cKopf != "")
                {
                    foreach (int nSub in FormLineSubTypes(cKopf, bFolgeseite))
                    {
                        AppendDispLine("", cKopf, nSub);
                    }
                }
            }
            nPrtKopfEnde = recDisplay.m_ZeilenNr;
        }

        private void AppendDispLine(string cRefKey, string cZeilenTyp, int nSubTyp)
        {
            recDisplay.o_ZeilenNr = recDisplay.m_ZeilenNr + 1;
            recDisplay.o_PosRefKey = cRefKey;
            recDisplay.o_ZeilenTyp = cZeilenTyp;
            recDisplay.o_SubTyp = nSubTyp;
            recDisplay.o_Uebertrag = 0;
            recDisplay.Insert();
        }

        private int CountFormLines(string cZeilenTyp, bool bFolgeseite)
        {
            return FormLineSubTypes(cZeilenTyp, bFolgeseite).Count;
        }

        private List<int> FormLineSubTypes(string cZeilenTyp, bool bFolgeseite)
        {
            List<int> aZeilen;

            // The lines are looked up like CBelPosHandler looks them up for printing: the
            // layout's own for this kind of page, then for the other kind, then those of the
            // standard layout 1.
            aZeilen = FormLineSubTypesOf(mVorlaufPrt.m_FormNr, IIF(bFolgeseite, "1", "0"), cZeilenTyp);
            if (aZeilen.Count == 0)
            {
                aZeilen = FormLineSubTypesOf(mVorlaufPrt.m_FormNr, IIF(bFolgeseite, "0", "1"), cZeilenTyp);
            }
            if (aZeilen.Count == 0 && mVorlaufPrt.m_FormNr != 1)
            {
                aZeilen = FormLineSubTypesOf(1, IIF(bFolgeseite, "1", "0"), cZeilenTyp);
                if (aZeilen.Count == 0)
                {
                    aZeilen = FormLineSubTypesOf(1, IIF(bFolgeseite, "0", "1"), cZeilenTyp);
                }
            }
            return aZeilen;
        }

        private List<int> FormLineSubTypesOf(int nFormNr, string cPageId, string cZeilenTyp)
        {
            List<int> aZeilen = new List<int>();
            IBelFormLineTypes recLT;
            string cKey = "";

            recLT = Create_BelFormLineTypes();
            recLT.CurrentKey = 0;
            cKey = SYSTEM.FormatLong(nFormNr, 8) + cPageId + KeyStr(cZeilenTyp, 20);
            recLT.FindFirst(cKey, 29);
            // Lines bound to one position (PosRef) are that position's own copies and are not
            // counted.
            while (recLT.Recno != 0 && recLT.m_FormNr == nFormNr && CStr(recLT.m_PageId) == cPageId && KeyStr(recLT.m_ZeilenTyp, 20) == KeyStr(cZeilenTyp, 20))
            {
                if (recLT.m_PosRef == "" && !aZeilen.Contains(recLT.m_SubTyp))
                {
                    aZeilen.Add(recLT.m_SubTyp);
                }
                recLT.GoNext();
            }
            return aZeilen;
        }
    }
}
