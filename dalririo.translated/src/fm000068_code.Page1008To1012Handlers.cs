/*
 * Event handlers for the article form's sub-pages. Each page's OnSelect loads its layout and
 * refreshes it. Source_ handlers supply control values from the current article in Data/DATA.
 * OnValidate and OnClick handlers write edits back and call Update. OnInsert and OnDelete return
 * whether a grid row may be added or removed. Most grids are keyed by the 20-character prefix of a
 * 2-character Lkz plus an 18-character Artnr. The market-data page forwards web-view messages as
 * posted form events, and CreateSubFormByName maps the page names in GetAutoDlgPages to their
 * subform factories.
 */
namespace dalririo.translated
{
    using System;
    using saRecordLib;
    using craftsBase.Modules;
    using craftsBase.Interfaces;
    using craftsMgt;
    using craftsMgt.Database;
    using craftsReport;
    using System.Runtime.InteropServices.ComTypes;
    using calriDex.Revised;

    /*----------------------------------------------------------------------------------*/

    #pragma warning disable 0618
    public partial class fm000068_code : CVbsFormModule, Ifm000068_code
    {
        /*-- Schnellerfassung 2001 ---------------------------------------------------------*/

        public void OnValidate_Page1008_C2001()
        {
            IsaGridRecord loGrd = null;
            IDimensionstexte loRgg = null;
            int liNr = 0;

            loGrd = GetSubFormGrid(2001);
            // The text record is bound to the grid, so field writes and Update act on the row
            // being edited.
            loRgg = new CDimensionstexte(loGrd);

            switch (loGrd.InputCol)
            {
                case 1003:
                    // LFDNR
                    liNr = SYSTEM.CastLong(loGrd.InputText);
                    // Numbers outside 1–99 are ignored and leave the row unchanged.
                    if (liNr < 1 || liNr > 99) break;
                    // The number is zero-padded to two characters: if the trimmed text is "7",
                    // "00"+"7" gives "007", and Right keeps "07".
                    loRgg.o_LFDNR = CVbsBase.Right("00" + CVbsBase.LTrim(SYSTEM.FormatLong(liNr, 2)), 2);
                    loRgg.Update();
                    // Item 2002 is refreshed after each stored change, so the page shows the new
                    // number or text.
                    FORM.SubForm.UpdateItem(2002);
                    break;
                case 1007:
                    // Fremdtext
                    if (loRgg.m_KENNUNG != "F" && loRgg.m_KENNUNG != "E" && loRgg.m_KENNUNG != "B" && loRgg.m_KENNUNG != "S") break;
                    loRgg.o_TEXTZEILE = loGrd.InputText;
                    loRgg.Update();
                    FORM.SubForm.UpdateItem(2002);
                    break;
            }
        }

        public void OnColumnChange_Page1008_C2001()
        {
            // Suche aktivieren?
            if (GetSubFormGrid(2001).CurrentColumn == 1006)
            {
                // Search is turned on only while column 1006 is current and off for every other
                // column.
                FORM.SearchEnabled = true;
            }
            else
            {
                FORM.SearchEnabled = false;
            }
        }

        public bool OnInsert_Page1008_C2001()
        {
            IDimensionstexte loRgg = null;
            IDimensionstexte loRggNew = null;
            string lsLfdnr = "";
            string lsKennung = "";
            string lsMenu = "";

            loRgg = new CDimensionstexte(GetSubFormGrid(2001));
            // Without a current article record (Recno 0) there is no key to attach a line to, so
            // the insert is refused.
            if (DATA.Recno == 0) return false;
            // A separate instance is used for the search, so the grid-bound record keeps its
            // position while the new row is filled in.
            loRggNew = loRgg.CreateNewInstance();
            lsKennung = "";
            lsMenu = "101 freier Text;102 Textblock;103 Einfügetext;-;100 Abbrechen;";
            // Menu choice 101 yields "F", 102 "T" and 103 "E". Cancel (100) or any other result
            // leaves the code empty, and the insert is refused below.
            switch (GetMenuChoice(lsMenu))
            {
                case 101:
                    lsKennung = "F";
                    break;
                case 102:
                    lsKennung = "T";
                    break;
                case 103:
                    lsKennung = "E";
                    break;
            }
            if (lsKennung == "") return false;
            // "01" is the number used when the article has no text lines yet.
            lsLfdnr = "01";
            loRggNew.CurrentKey = 0;
            // FindLast on the 20-character Lkz+Artnr prefix finds the article's highest existing
            // line. The new number is derived from that line's LFDNR.
            if (loRggNew.FindLast(CVbsBase.KeyStr(Data.m_Lkz, 2) + CVbsBase.KeyStr(Data.m_Artnr, 18), 20))
            {
                lsLfdnr = loRggNew.m_LFDNR;
                // Line numbers are two digits wide, so when the last one is 99 or higher the
                // insert is refused with a beep.
                if (SYSTEM.CastLong(lsLfdnr) >= 99)
                {
                    FORM.Beep();
                    return false;
                }
                lsLfdnr = CVbsBase.IncString(lsLfdnr);
            }
            loRgg.x_LKZ = Data.m_Lkz;
            loRgg.x_ARTNR = Data.m_Artnr;
            loRgg.x_LFDNR = lsLfdnr;
            loRgg.x_KENNUNG = lsKennung;
            loRgg.x_LKZTEXTNR = Data.m_Lkz;
            loRgg.x_TEXTNR = Data.m_Artnr;
            // For "F" the text reference becomes "FREI". "T" and "E" keep the article's own Artnr
            // as TEXTNR.
            switch (lsKennung)
            {
                case "B":
                    loRgg.x_TEXTNR = "BITMAP";
                    break;
                case "F":
                    loRgg.x_TEXTNR = "FREI";
                    break;
                case "S":
                    loRgg.x_TEXTNR = "SBL-NR.";
                    break;
            }
            return true;
        }

        public bool OnDelete_Page1008_C2001()
        {
            return AskDelete("");
        }

        public void OnSelect_Page1009()
        {
            FORM.SetSubForm("Page1009", 0, 0);
            UpdateSubform();
            mSubformFocus = 1009;
        }

        public object Source_Page1009_C2001()
        {
            // The same 20-character key as the text-line search, padded to 2 and 18 characters, so
            // the grid shows only lines of the current article.
            return CVbsBase.KeyStr(Data.m_Lkz, 2) + CVbsBase.KeyStr(Data.m_Artnr, 18);
        }

        public void OnClick_Page1009_C2001()
        {}

        public bool OnInsert_Page1009_C2001() // ReadOnly -> kein Insert
        {
            return false;
        }

        public bool OnDelete_Page1009_C2001()
        {
            return false;
        }

        /*-- OEM 2001 ---------------------------------------------------------*/

        public void OnSelect_Page1010()
        {
            FORM.SetSubForm("Page1010", 0, 0);
            UpdateSubform();
            mSubformFocus = 1010;
        }

        public object Source_Page1010_C2001()
        {
            // The grid source key comes from GetAlternativenKey for the current article record.
            return GetAlternativenKey(DATA);
        }

        public void OnClick_Page1010_C2001()
        {
            IStammpositionen recTmp = new CStammpositionen(GetSubFormGrid(2001));
            // Rows without a record (Recno 0) are ignored. Otherwise the main record jumps to the
            // clicked row's record.
            if (recTmp.Recno > 0)
            {
                DATA.SeekTo(recTmp.Recno);
            }
        }

        public bool OnInsert_Page1010_C2001() // ReadOnly -> kein Insert
        {
            return false;
        }

        public bool OnDelete_Page1010_C2001()
        {
            return false;
        }

        /*-- Katalogdaten ---------------------------------------------------*/

        public void OnSelect_Page1012()
        {
            // Unlike the other pages, this layout is placed at a fixed offset of 382, 104.
            FORM.SetSubForm("Page1012", 382, 104);
            UpdateSubform();
        }

        public object Source_Page1012_C2005() // Lieferant
        {
            return recDest.m_Name1;
        }

        public void OnValidate_Page1012_C2005() // Lieferant
        {
        }
        public object Source_Page1012_C2006() // Kurzbez
        {
            return "";
        }

        public void OnClick_Page1012_C2006() // Kurzbez
        {
            FORM.PostEvent("GoToArtikelOnline");
        }
        public object Source_Page1012_C2002() // Katalogseite
        {
            return CVbsBase.RTrim(Data.m_Katalogseite);
        }

        public void OnValidate_Page1012_C2002() // Katalogseite
        {
            int liNr = 0;
            string lsTemp = "";

            liNr = 2002;
            lsTemp = FORM.SubForm.GetControlData(liNr);
            // The page reference is stored upper-cased and saved at once.
            Data.m_Katalogseite = CVbsBase.UCase(lsTemp);
            DATA.Update();
        }

        public object Source_Page1012_C2001() // FremdJN
        {
            return Data.m_KzFremdJN;
        }

        public void OnClick_Page1012_C2001() // FremdJN
        {
            // Each click flips the flag and saves it immediately.
            Data.m_KzFremdJN = !Data.m_KzFremdJN;
            DATA.Update();
        }

        public object Source_Page1012_C2007() // Alt.Lagerartikel
        {
            // Shows the alternative stock article as its 2-character Lkz followed by the Artnr.
            return CVbsBase.KeyStr(Data.m_Lkzlager, 2) + Data.m_Artnrlager;
        }

        public void OnValidate_Page1012_C2007() // Alt.Lagerartikel
        {
            string lsTemp = "";

            lsTemp = FORM.SubForm.GetControlData(2007);
            // Blank input clears both stock-article fields.
            if (CVbsBase.RTrim(lsTemp) == "")
            {
                Data.m_Lkzlager = "";
                Data.m_Artnrlager = "";
                DATA.Update();
            }
            // The input is padded to 20 characters and looked up as a master key. Only on a hit
            // are the first 2 characters stored as Lkzlager and the last 18 as Artnrlager. A miss
            // leaves the stored values as they were.
            if (Create_Stammpositionen().FindFirst(CVbsBase.KeyStr(lsTemp, 20), 20))
            {
                Data.m_Lkzlager = CVbsBase.Left(CVbsBase.KeyStr(lsTemp, 20), 2);
                Data.m_Artnrlager = CVbsBase.Right(CVbsBase.KeyStr(lsTemp, 20), 18);
                DATA.Update();
            }
        }

        public object Source_Page1012_C2008() // Suche Lager
        {
            return "";
        }

        public bool Enable_Page1012_C2008() // Suche Lager
        {
            // The stock search button is enabled only when the form is not running modally.
            return !bModal;
        }

        public void OnClick_Page1012_C2008() // Suche Lager
        {}

        public object Source_Page1012_C2003() // StdAufwand
        {
            return SYSTEM.FormatDouble(BSH.Main.GetArtikelStatusD(Data, "StdAufwand"), 4, 2);
        }

        public void OnValidate_Page1012_C2003() // StdAufwand
        {
            double ldTemp = 0;

            ldTemp = SYSTEM.CastDouble(FORM.SubForm.GetControlData(2003));
            // Values outside 0 to 9.99 are ignored without a message, so the old value stays.
            if (ldTemp >= 0 && ldTemp <= 9.99)
            {
                BSH.Main.SetArtikelStatusD(Data, "StdAufwand", ldTemp);
            }
        }

        public object Source_Page1012_C2004() // StdFaktor
        {
            // Reads the "StdFaktor2" status value, the same name that OnValidate_Page1012_C2004
            // writes.
            return CVbsBase.LTrim(SYSTEM.FormatDouble(BSH.Main.GetArtikelStatusD(Data, "StdFaktor2"), 5, 2));
        }

        public void OnValidate_Page1012_C2004() // StdFaktor
        {
            double ldTemp = 0;

            ldTemp = SYSTEM.CastDouble(FORM.SubForm.GetControlData(2004));
            // Accepts 0 to 99.99. Other input is dropped silently.
            if (ldTemp >= 0 && ldTemp <= 99.99)
            {
                BSH.Main.SetArtikelStatusD(Data, "StdFaktor2", ldTemp);
            }
        }
        /*-- Warenkorb 2001 ---------------------------------------------------------*/

        public void OnSelect_Merkliste()
        {
            FORM.SetSubForm("Merkliste", 0, 0);
            UpdateSubform();
        }

        public object Source_Merkliste_C2001()
        {
            return "";
        }

        public void OnClick_Merkliste_C2001()
        {
            ItmpBasket loRgg;
            
            IStammpositionen loStamm;

            loRgg = new CtmpBasket(GetSubFormGrid(2001));
            // Nothing happens for an empty row or when the basket row is already the current
            // article.
            if (loRgg.Recno == 0) return;
            if (Data.m_Lkz == loRgg.m_Lkz && Data.m_Artnr == loRgg.m_Artnr) return;
            // WaitCount is raised for the search and lowered at the end on both paths.
            WaitCount += 1;
            // A new instance does the lookup so DATA keeps its position if the article is not
            // found.
            loStamm = Data.CreateNewInstance();
            if (loStamm.FindFirst(CVbsBase.KeyStr(loRgg.m_Lkz, 2) + CVbsBase.KeyStr(loRgg.m_Artnr, 18), 20))
            {
                DATA.SeekTo(loStamm.Recno);
                mToSearch = "";
                // The toolbar search text is reset to "Alle" along with mToSearch. KeyFilterLen is
                // 1 when bNurLager is set and 0 otherwise, and MarkedOnly is cleared, so the
                // article is not hidden by a filter.
                Toolbar.SetControlText(2002, "Alle");
                Toolbar.UpdateControls();
                FORM.KeyFilterLen = IIF(bNurLager, 1, 0);
                DATA.MarkedOnly = false;
                // The second SeekTo positions on the article again after the filter settings have
                // changed.
                DATA.SeekTo(loStamm.Recno);
            }
            WaitCount -= 1;
        }

        public void OnValidate_Merkliste_C2001()
        {
            IsaGridRecord loGrd;
            ItmpBasket loRgg;

            loGrd = GetSubFormGrid(2001);
            loRgg = new CtmpBasket(loGrd);
            // Only edits in column 1007 are stored, as the quantity.
            if (loGrd.InputCol == 1007)
            {
                loRgg.o_Menge = SYSTEM.CastDouble(loGrd.InputText);
                loRgg.Update();
            }
        }
        
        public bool OnInsert_Merkliste_C2001()
        {
            return false;
        }

        public bool OnDelete_Merkliste_C2001()
        {
            return AskDelete("Diese Position aus dem Warenkorb entfernen?");
        }

        public void OnSelect_Dimensionen()
        {
            FORM.SetSubForm("Dimensionen", 0, 0);
            UpdateSubform();
        }

        public object Source_Dimensionen_C2001()
        {
            return CVbsBase.KeyStr(Data.m_Lkz, 2) + CVbsBase.KeyStr(Data.m_Artnr, 18);
        }

        public bool OnInsert_Dimensionen_C2001()
        {
            IsaGridRecord loGrd = null;
            IStammPosDimensionen loRgg = null;
            IStammPosDimensionen loDim = null;
            IStammPosDimensionen loFind = null;
            string lsKey = "";

            loGrd = GetSubFormGrid(2001);
            loRgg = new CStammPosDimensionen(loGrd);
            // The dimension comes from a search dialog. An empty result means nothing was chosen,
            // and the insert is refused.
            loDim = BSH.Main.Search_Dimension(this);
            if (SYSTEM.IsEmpty(loDim)) return false;
            loFind = loRgg.CreateNewInstance();
            // The key is 60 characters: Lkz(2) + Artnr(18) + DimCode(20) + DimValue(20). It is
            // searched over its full length, so a match is an exact duplicate.
            lsKey = CVbsBase.KeyStr(Data.m_Lkz, 2) + CVbsBase.KeyStr(Data.m_Artnr, 18) + CVbsBase.KeyStr(loDim.m_DimCode, 20) + CVbsBase.KeyStr(loDim.m_DimValue, 20);
            if (loFind.FindFirst(lsKey, CVbsBase.Len(lsKey)))
            {
                // For a duplicate, the grid moves to the existing row instead of inserting a
                // second one.
                loRgg.SeekTo(loFind.Recno);
                return false;
            }
            // All fields are copied from the chosen dimension under the current article's key.
            // Returning true lets the grid add the row.
            loRgg.x_Lkz = Data.m_Lkz;
            loRgg.x_Artnr = Data.m_Artnr;
            loRgg.x_DimCode = loDim.m_DimCode;
            loRgg.x_DimValue = loDim.m_DimValue;
            loRgg.x_Quantity = loDim.m_Quantity;
            loRgg.x_Comment = loDim.m_Comment;
            loRgg.x_CalcSumm = loDim.m_CalcSumm;
            loRgg.x_AttmStamp = loDim.m_AttmStamp;
            return true;
        }

        public bool OnDelete_Dimensionen_C2001()
        {
            return AskDelete("Soll diese Dimension gelöscht werden?");
        }

        // Karteikarte: Marktdaten

        public void OnSelect_OMD()
        {
            FORM.SetSubForm("OMD", 0, 0);
            // The web view is navigated and its notify handler attached before the page refresh
            // requests its content.
            OmdWebView_Init();
            UpdateSubform();
        }

        public object Source_OMD_C2001() // WebView
        {
            return OmdWebView_Update();
        }

        public object Source_OMD_C2002() // Timer
        {
            return "";
        }

        public void OnClick_OMD_C2002() // TimerClick
        {
            // The timer is stopped before the update event is posted, so each tick leads to a
            // single update.
            TimerControl_Stop(FORM.SubForm, 2002);
            FORM.PostEvent("OmdWebView_HandleUpdate");
        }

        public override bool Grid_OnInsertRecord()
        {
            CVbsDialogParameters lrDlgPar = null;

            // Insert needs both the form's insert flag and the "Stamm_Neu" right. A missing right
            // is reported and the insert refused.
            if (!FORM.InsertEnabled) return false;
            if (!BSH.Main.TestRight("Stamm_Neu"))
            {
                BSH.Main.RightMsg("Stamm_Neu", "Neue Position anlegen");
                return false;
            }
            // Dialog page 69 is prefilled with the current Lkz padded to 2 and the Artnr after the
            // current one, via IncString and padded to 18.
            lrDlgPar = new CVbsDialogParameters { m_Lkz = CVbsBase.KeyStr(Data.m_Lkz, 2), m_Nr = CVbsBase.KeyStr(CVbsBase.IncString(Data.m_Artnr), 18) };
            RunModalPage(69, lrDlgPar);
            // When the dialog does not report success, no record is created.
            if (lrDlgPar.m_Success == false) return false;
            // The chosen keys also serve as the text reference, and quantities and factors start
            // at 1 with Kzlager "N".
            Data.x_Lkz = lrDlgPar.m_Lkz;
            Data.x_Artnr = lrDlgPar.m_Nr;
            Data.x_Lkztextnr = lrDlgPar.m_Lkz;
            Data.x_Textnr = lrDlgPar.m_Nr;
            Data.x_Kzlager = "N";
            Data.x_Einheit = 1;
            Data.x_Kglohn = 1;
            Data.x_Kgmat = 1;
            Data.x_Pe = 1;
            Data.x_Gebinde = 1;
            return true;
        }

        private IQfwHelper CreateQfwHelper()
        {
            // The helper works on "Lagerpositionen" when bNurLager is set, otherwise on
            // "Stammpositionen".
            return CQfwHelper.CreateInstance(BSH, bNurLager ? "Lagerpositionen" : "Stammpositionen");
        }

        private void SuchVorschlagPflegen()
        {
            CSearchHintMgt loSh = new CSearchHintMgt(BSH);
            // The typed search term is kept only when it is non-empty and gbSearchHits is
            // positive. The article's description, feature and EAN code text is passed every time.
            if (mToSearch != "" && gbSearchHits > 0) loSh.SuchVorschlagPflegen(mToSearch, 8, false);
            string copyStr = Data.m_Bez1 + " " + Data.m_Bez2 + " " + Data.m_Merkmal + " " + Data.m_EANcode;
            loSh.SuchVorschlagPflegen(copyStr, 4, false);
        }

        private void OmdWebView_Invoke(string bsFunctionName, string bsParams)
        {
            IVbsWebViewControl loWebView = FORM.SubForm.GetWebViewControl(2001);
            loWebView.InvokeFunction(bsFunctionName, bsParams);
        }

        private void OmdWebView_Init()
        {
            IVbsWebViewControl loWebView = FORM.SubForm.GetWebViewControl(2001);
            // The control id is passed in the query string so the page can address its messages to
            // this web view.
            string lsUrl = String.Concat(BSH.Main.GetHtmlPath(), "FM000068OmdPage.html?controlId=", loWebView.ControlId);

            loWebView.OnNotify += OmdWebView_OnNotify;
            loWebView.NavigateTo(lsUrl);
        }

        private void OmdWebView_OnNotify(string bsMsg)
        {
            // "needContent" and "showMenu" are turned into posted form events. Any other message
            // is shown in a Confirm2 dialog with its text.
            switch (bsMsg)
            {
                case "needContent":
                    FORM.PostEvent("OmdWebView_HandleNeedContent");
                    break;
                case "showMenu":
                    FORM.PostEvent("OmdWebView_HandleShowMenu");
                    break;
                default:
                    Confirm2("", "WebMessage not handled", bsMsg);
                    break;
            }
        }

        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            // Each page name maps to its own factory. Unknown names return null.
            switch (bsName)
            {
                case "Page1001": return CreateSubForm_Page1001();
                case "Toolbar": return CreateSubForm_Toolbar();
                case "Page1002": return CreateSubForm_Page1002();
                case "Page1003": return CreateSubForm_Page1003();
                case "Page1004": return CreateSubForm_Page1004();
                case "Page1005": return CreateSubForm_Page1005();
                case "Page1006": return CreateSubForm_Page1006();
                case "Page1007": return CreateSubForm_Page1007();
                case "Page1008": return CreateSubForm_Page1008();
                case "Page1009": return CreateSubForm_Page1009();
                case "Page1010": return CreateSubForm_Page1010();
                case "Page1012": return CreateSubForm_Page1012();
                case "Merkliste": return CreateSubForm_Merkliste();
                case "Dimensionen": return CreateSubForm_Dimensionen();
                case "OMD": return CreateSubForm_OMD();
                default: return null;
            }
        }

        public override string GetAutoDlgPages()
        {
            // A semicolon-terminated list naming the same pages that CreateSubFormByName builds,
            // except Toolbar.
            return "Page1001;Page1002;Page1003;Page1004;Page1005;Page1006;Page1007;Page1008;Page1009;Page1010;Page1012;Merkliste;Dimensionen;OMD;";
        }
    }
    #pragma warning restore 0618
}
