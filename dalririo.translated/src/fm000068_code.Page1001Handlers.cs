/*
 * Event handlers for a form module that edits one article record, exposed through Data for field
 * access and DATA for saving, seeking and key changes, plus a few lookup helpers used by other
 * code. Each screen control has a Source_* handler that formats a value from Data for display and
 * an OnValidate_*, OnChange_* or OnClick_* handler that reads the control, writes back into Data,
 * calls DATA.Update and then refreshes whichever controls show values derived from the changed
 * field. Page 1001 holds descriptive and classification fields, page 1002 holds purchase price and
 * labour fields, and the toolbar drives searching and two list filters. State shared across
 * handlers includes mToSearch, bTrech, bNurLager, mSubformFocus and the cached lookup records
 * lookupBeleg, lookupKa and recPreis.
 */
using System;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt.Database;
using saRecordLib;
using saXmlHtmlParser;
using craftsReport;
using saPdfLib;
using calriDex;

namespace dalririo.translated
{
    public partial class fm000068_code : CVbsFormModule, Ifm000068_code
    {

        #region Ereignis-orientierter Teil

        /// <summary>
        /// Returns the cached lookupBeleg unchanged when its project, type and number already
        /// match, so repeated calls for the same document do no search. Otherwise it searches key 0
        /// with an 18-character key built from widths 8 + 2 + 8. The FindFirst result is not
        /// checked, so the same object is returned whether or not a record was found.
        /// </summary>
        public IBelege luBeleg(string cPrjNr, string cBelArt, string cBelNr)
        {
            if (lookupBeleg.m_PRJNR == cPrjNr && (lookupBeleg.m_BELEGART == cBelArt && lookupBeleg.m_BELEGNR == cBelNr))
            {
                return lookupBeleg;
            }
            // The key index is set before the search because FindFirst works on the active key,
            // and this must be key 0 for the 18-character composite to match.
            lookupBeleg.CurrentKey = 0;
            lookupBeleg.FindFirst(CVbsBase.KeyStr(cPrjNr, 8) + CVbsBase.KeyStr(cBelArt, 2) + CVbsBase.KeyStr(cBelNr, 8), 18);
            return lookupBeleg;
        }

        /// <summary>
        /// Looks up recPreis by country code (2) plus article number (18), 20 characters in all,
        /// and returns 0 when no price record exists. Otherwise GP.CalcVk1Mat is divided by
        /// GP.CalcEinheit when the factor is nonzero. For example, 12.00 with factor 100 gives
        /// 0.12, and with factor 0 it stays 12.00.
        /// </summary>
        public double luPreisM(string cLkz, string cArtnr)
        {
            double function_result = 0;
            double nFaktor = 0;

            function_result = 0;
            if (!recPreis.FindFirst(CVbsBase.KeyStr(cLkz, 2) + CVbsBase.KeyStr(cArtnr, 18), 20))
            {
                return function_result;
            }
            nFaktor = GP.CalcEinheit();
            function_result = GP.CalcVk1Mat();
            if (nFaktor != 0)
            {
                // Mengeneinheit berücksichtigen
                function_result = function_result / nFaktor;
            }
            return function_result;
        }

        /// <summary>
        /// Uses the same 20-character price lookup as luPreisM and returns 0 when nothing is found,
        /// but GP.CalcVk1Lohn is returned as is, with no division by a unit factor.
        /// </summary>
        public double luPreisL(string cLkz, string cArtnr)
        {
            double function_result = 0;

            function_result = 0;
            if (!recPreis.FindFirst(CVbsBase.KeyStr(cLkz, 2) + CVbsBase.KeyStr(cArtnr, 18), 20))
            {
                return function_result;
            }
            function_result = GP.CalcVk1Lohn();
            return function_result;
        }

        /// <summary>
        /// Searches lookupKa again only when its m_Nr differs from mNr, using mNr formatted to
        /// width 2 as the key. It returns m_VhMat formatted to width 10 with 2 decimals and
        /// left-trimmed, for example " 12.50" becomes "12.50". The search result is not checked, so
        /// the value comes from whatever record lookupKa then holds.
        /// </summary>
        public string GetKGMat(int mNr)
        {
            if (SYSTEM.CastLong(lookupKa.m_Nr) != SYSTEM.CastLong(mNr))
            {
                lookupKa.FindFirst(SYSTEM.FormatLong(SYSTEM.CastLong(mNr), 2), 2);
            }
            return CVbsBase.LTrim(SYSTEM.FormatDouble(lookupKa.m_VhMat, 10, 2));
        }

        /// <summary>
        /// Shares lookupKa with GetKGMat, so calling both for the same mNr triggers at most one
        /// search. This one returns m_VhLohn in the same format.
        /// </summary>
        public string GetKGLohn(int mNr)
        {
            if (SYSTEM.CastLong(lookupKa.m_Nr) != SYSTEM.CastLong(mNr))
            {
                lookupKa.FindFirst(SYSTEM.FormatLong(SYSTEM.CastLong(mNr), 2), 2);
            }
            return CVbsBase.LTrim(SYSTEM.FormatDouble(lookupKa.m_VhLohn, 10, 2));
        }

        /// <summary>
        /// Casts the untyped argument to IsaRecord and wraps its innerRecord in CStammpositionen. A
        /// null argument is passed on as null, and a non-IsaRecord argument throws
        /// InvalidCastException.
        /// </summary>
        public double CalcMLohnStd(System.Object rTeil)
        {
            return private_CalcMLohnStd(rTeil != null ? new CStammpositionen(((IsaRecord)(rTeil)).innerRecord) : null);
        }

        /// <summary>
        /// Returns the record's own m_Eklohnh when it is positive, otherwise 60 times system option
        /// 7006. For example, an option value of 0.75 gives 45. A zero or negative m_Eklohnh
        /// therefore always falls back to the option-based value.
        /// </summary>
        private double private_CalcMLohnStd(IStammpositionen rTeil)
        {
            double function_result = 0;

            if (rTeil.m_Eklohnh > 0)
            {
                function_result = rTeil.m_Eklohnh;
            }
            else
            {
                function_result = 60 * this.BSH.GetFs99OptDouble(7006);
            }
            return function_result;
        }

        #endregion

        #region WebView

        /// <summary>
        /// Aktualisiert eine WebView Control.
        /// </summary>
        /// <param name="nId">nId als Long: ID der WebView-Controls</param>
        /// <param name="bsUri">bsUri als String: Uri als String zum Fortsetzen in Erweiterungen benutzt</param>


        public string UpdateWebViewControl(int nId, string bsUri)
        {
            // Navigates the WebView control with ID nId, then returns bsUri unchanged to the
            // caller.
            FORM.SubForm.GetWebViewControl(nId).NavigateTo(bsUri);
            return bsUri;
        }
        #endregion

        #region EreignisProzeduren pro Seite

        // EP und EF PAGE 1010
        public string CalcUserCol_Page1010_C2001(System.Object oCtl, int nColID)
        {
            // Each of the four CalcUserCol handlers wraps the row in its page's record type, and
            // the private part ignores the record entirely. It returns "Column " followed by
            // nColID formatted to width 4, so column 7 gets the same label on every page.
            return private_CalcUserCol_Page1010_C2001(oCtl != null ? new CStammpositionen(((IsaRecord)(oCtl)).innerRecord) : null, nColID);
        }

        private string private_CalcUserCol_Page1010_C2001(IStammpositionen oCtl, int nColID)
        {
            return "Column " + SYSTEM.FormatLong(nColID, 4);
        }

        // EP und EF PAGE 1008
        public string CalcUserCol_Page1008_C2001(System.Object oCtl, int nColID)
        {
            // Same label as the page 1010 handler, but the row is wrapped as CDimensionstexte.
            return private_CalcUserCol_Page1008_C2001(oCtl != null ? new CDimensionstexte(((IsaRecord)(oCtl)).innerRecord) : null, nColID);
        }

        private string private_CalcUserCol_Page1008_C2001(IDimensionstexte oCtl, int nColID)
        {
            return "Column " + SYSTEM.FormatLong(nColID, 4);
        }

        // EP und EF MERKLISTE
        public string CalcUserCol_Merkliste_C2001(System.Object oCtl, int nColID)
        {
            // Same label again, with the row wrapped as CtmpBasket.
            return private_CalcUserCol_Merkliste_C2001(oCtl != null ? new CtmpBasket(((IsaRecord)(oCtl)).innerRecord) : null, nColID);
        }

        private string private_CalcUserCol_Merkliste_C2001(ItmpBasket oCtl, int nColID)
        {
            return "Column " + SYSTEM.FormatLong(nColID, 4);
        }

        // EP und EF Dimensionen
        public string CalcUserCol_Dimensionen_C2001(System.Object oCtl, int nColID)
        {
            // Same label again, with the row wrapped as CStammPosDimensionen.
            return private_CalcUserCol_Dimensionen_C2001(oCtl != null ? new CStammPosDimensionen(((IsaRecord)(oCtl)).innerRecord) : null, nColID);
        }

        private string private_CalcUserCol_Dimensionen_C2001(IStammPosDimensionen oCtl, int nColID)
        {
            return "Column " + SYSTEM.FormatLong(nColID, 4);
        }
        #endregion

        #region Toolbar
        /// <summary>
        /// When m_Textkz is 2, GetLangtext is used whatever bShowInvoiceText says. Otherwise the
        /// flag chooses between GetLangtextR (true) and GetLangtext (false).
        /// </summary>
        public string GetTextToShow()
        {
            string function_result = "";
            if (Data.m_Textkz == 2)
            {
                function_result = GetLangtext();
                return function_result;
            }
            if (bShowInvoiceText)
            {
                function_result = GetLangtextR();
            }
            else
            {
                function_result = GetLangtext();
            }
            return function_result;
        }

        /// <summary>
        /// Mirrors the selection in GetTextToShow so that edited text is saved to the same field it
        /// was read from. The return value is false on every path.
        /// </summary>
        public bool SaveTextToShow(string bsText)
        {
            bool function_result = false;
            if (Data.m_Textkz == 2)
            {
                SetLangtext(bsText);
                return function_result;
            }
            if (bShowInvoiceText)
            {
                SetLangtextR(bsText);
            }
            else
            {
                SetLangtext(bsText);
            }
            return function_result;
        }
        #endregion

        #region Ereignisprozeduren Subform1

        /// <summary>
        /// Loads page 1001 into the subform before UpdateSubform refreshes it, then records 1001 in
        /// mSubformFocus.
        /// </summary>
        public void OnSelect_Page1001()
        {
            FORM.SetSubForm("Page1001", 382, 104);
            UpdateSubform();
            mSubformFocus = 1001;
        }

        /// <summary>
        /// Shows the country code padded to width 2 followed by the article number. The matching
        /// OnValidate is empty, so edits to this control are never stored.
        /// </summary>
        public System.Object Source_Page1001_C2001()
        {
            return CVbsBase.KeyStr(Data.m_Lkz, 2) + Data.m_Artnr;
        }

        public void OnValidate_Page1001_C2001()
        { }

        public System.Object Source_Page1001_C2002()
        {
            return CVbsBase.RTrim(Data.m_Suchen);
        }

        /// <summary>
        /// Stores the search term upper-cased. The same read, upper-case, store and DATA.Update
        /// pattern is used for order number, EAN code, goods group, discount group and group, while
        /// Bez1, Bez2 and Merkmal are stored exactly as typed.
        /// </summary>
        public void OnValidate_Page1001_C2002()
        {
            int nCID = 0;

            string cWert = "";
            nCID = 2002;
            cWert = FORM.SubForm.GetControlData(nCID);
            Data.m_Suchen = CVbsBase.UCase(cWert);
            DATA.Update();
        }

        public System.Object Source_Page1001_C2026()
        {
            return "";
        }

        /// <summary>
        /// The button is enabled only when bsIdsAction is non-empty. Its click posts the event
        /// "GoToArtikelOnline" rather than acting directly.
        /// </summary>
        public bool Enable_Page1001_C2026()
        {
            return bsIdsAction != "";
        }

        public void OnClick_Page1001_C2026()
        {
            FORM.PostEvent("GoToArtikelOnline");

        }

        public System.Object Source_Page1001_C2007()
        {
            return CVbsBase.RTrim(Data.m_Bez1);
        }

        public void OnValidate_Page1001_C2007()
        {
            int nCID = 0;

            string cWert = "";
            nCID = 2007;
            cWert = FORM.SubForm.GetControlData(nCID);
            // Stored without UCase, unlike the search and code fields.
            Data.m_Bez1 = cWert;
            DATA.Update();
        }

        public System.Object Source_Page1001_C2008()
        {
            return CVbsBase.RTrim(Data.m_Bez2);
        }

        public void OnValidate_Page1001_C2008()
        {
            int nCID = 0;

            string cWert = "";
            nCID = 2008;
            cWert = FORM.SubForm.GetControlData(nCID);
            Data.m_Bez2 = cWert;
            DATA.Update();
        }

        public System.Object Source_Page1001_C2009()
        {
            return CVbsBase.RTrim(Data.m_Merkmal);
        }

        public void OnValidate_Page1001_C2009()
        {
            int nCID = 0;

            string cWert = "";
            nCID = 2009;
            cWert = FORM.SubForm.GetControlData(nCID);
            Data.m_Merkmal = cWert;
            DATA.Update();
        }

        public System.Object Source_Page1001_C2010()
        {
            return CVbsBase.RTrim(Data.m_Bstnr);
        }

        public void OnValidate_Page1001_C2010()
        {
            int nCID = 0;

            string cWert = "";
            nCID = 2010;
            cWert = FORM.SubForm.GetControlData(nCID);
            Data.m_Bstnr = CVbsBase.UCase(cWert);
            DATA.Update();
        }

        public System.Object Source_Page1001_C2003()
        {
            return CVbsBase.RTrim(Data.m_EANcode);
        }

        public void OnValidate_Page1001_C2003()
        {
            int nCID = 0;

            string cWert = "";
            nCID = 2003;
            cWert = FORM.SubForm.GetControlData(nCID);
            Data.m_EANcode = CVbsBase.UCase(cWert);
            DATA.Update();
        }

        public System.Object Source_Page1001_C2004()
        {
            return CVbsBase.RTrim(Data.m_Wargru);
        }

        public void OnValidate_Page1001_C2004()
        {
            int nCID = 0;

            string cWert = "";
            nCID = 2004;
            cWert = FORM.SubForm.GetControlData(nCID);
            Data.m_Wargru = CVbsBase.UCase(cWert);
            DATA.Update();
        }

        public System.Object Source_Page1001_C2017()
        {
            return "";
        }

        /// <summary>
        /// Opens the goods-group search using the current country code and goods group. Data
        /// changes only when a non-empty record comes back, and then all subform controls are
        /// refreshed, not just this field.
        /// </summary>
        public void OnClick_Page1001_C2017()
        {
            IRabWaGruppen rec = null;

            rec = this.BSH.Main.Search_WarGru(this, Data.m_Lkz, Data.m_Wargru);
            if (!SYSTEM.IsEmpty(rec))
            {
                Data.m_Wargru = rec.m_IDENT;
                DATA.Update();
                FORM.SubForm.UpdateControls();
            }
        }

        public System.Object Source_Page1001_C2005()
        {
            return CVbsBase.RTrim(Data.m_Rabgru);
        }

        /// <summary>
        /// Stores the upper-cased discount group, then looks it up with key "R" + country code (2)
        /// + group (6), 9 characters in all. If found, m_WERT2 becomes m_Rabatt1 and prices are
        /// recomputed: TEIL_CalcBrutto when m_Preiskz is 2, otherwise TEIL_CalcNetto. If not found,
        /// the group is still saved and m_Rabatt1 keeps its old value.
        /// </summary>
        public void OnValidate_Page1001_C2005()
        {
            int nCID = 0;

            string cWert = "";
            IRabWaGruppen recRab = null;

            nCID = 2005;
            cWert = FORM.SubForm.GetControlData(nCID);
            Data.m_Rabgru = CVbsBase.UCase(cWert);
            recRab = Create_RabWaGruppen();
            if (recRab.FindFirst("R" + CVbsBase.KeyStr(Data.m_Lkz, 2) + CVbsBase.KeyStr(Data.m_Rabgru, 6), 9))
            {
                Data.m_Rabatt1 = recRab.m_WERT2;
                if (Data.m_Preiskz == 2)
                {
                    TC.TEIL_CalcBrutto(Data);
                }
                else
                {
                    TC.TEIL_CalcNetto(Data);
                }
            }
            DATA.Update();
            FORM.SubForm.UpdateControls();
        }

        public System.Object Source_Page1001_C2016()
        {
            return "";
        }

        /// <summary>
        /// Does the same as validating control 2005, but through the search dialog, and only when a
        /// record is picked. An empty result leaves Data and the controls untouched.
        /// </summary>
        public void OnClick_Page1001_C2016()
        {
            IRabWaGruppen rec = null;

            rec = this.BSH.Main.Search_RabGru(this, Data.m_Lkz, Data.m_Rabgru);
            if (!SYSTEM.IsEmpty(rec))
            {
                Data.m_Rabgru = rec.m_IDENT;
                Data.m_Rabatt1 = rec.m_WERT2;
                if (Data.m_Preiskz == 2)
                {
                    TC.TEIL_CalcBrutto(Data);
                }
                else
                {
                    TC.TEIL_CalcNetto(Data);
                }
                DATA.Update();
                FORM.SubForm.UpdateControls();
            }
        }

        public System.Object Source_Page1001_C2018()
        {
            return this.BSH.Main.GetMeText(Data.m_Einheit);
        }

        public void OnValidate_Page1001_C2018()
        {
            int nCID = 0;
            string cWert = "";
            int nNr = 0;

            nCID = 2018;
            cWert = FORM.SubForm.GetControlData(nCID);
            // A negative result from ValidateMeText rejects the input, leaving m_Einheit unchanged
            // and skipping DATA.Update.
            nNr = this.BSH.Main.ValidateMeText(cWert);
            if (nNr >= 0)
            {
                Data.m_Einheit = nNr;
                DATA.Update();
            }
        }

        public System.Object Source_Page1001_C2022()
        {
            return "";
        }

        public void OnClick_Page1001_C2022()
        {
            int nIndex = 0;

            // A negative index from the choice dialog means nothing was chosen. On a valid choice,
            // control 2018 is refreshed so its unit text follows the new m_Einheit.
            nIndex = this.BSH.Main.GetMeChoice(this);
            if (nIndex >= 0)
            {
                Data.m_Einheit = nIndex;
                DATA.Update();
                FORM.SubForm.UpdateItem(2018);
            }
        }

        public System.Object Source_Page1001_C2011()
        {
            return SelectKzPreisCombo(FORM.SubForm.Control(2011));
        }

        public void OnChange_Page1001_C2011()
        {
            IVbsCombobox oCtl = GetComboBox(FORM.SubForm, 2011);
            // m_Preiskz is the combo index plus one, so the first entry stores 1 and the second
            // stores 2. Control 2012 is refreshed because which field it shows depends on
            // m_Preiskz.
            Data.m_Preiskz = oCtl.CbSelectedIndex + 1;
            DATA.Update();
            FORM.SubForm.UpdateItem(2012);
        }

        public System.Object Source_Page1001_C2012()
        {
            // Shows m_Ekmat when m_Preiskz is 2, otherwise m_Bruttoek, formatted to width 10 with
            // 2 decimals.
            return CVbsBase.LTrim(SYSTEM.FormatDouble(IIF(Data.m_Preiskz == 2, Data.m_Ekmat, Data.m_Bruttoek), 10, 2));
        }

        public void OnValidate_Page1001_C2012()
        {
            int nCID = 0;
            string cWert = "";

            nCID = 2012;
            cWert = FORM.SubForm.GetControlData(nCID);
            // The parsed value goes through TC.TEIL_ChangeEkPreis rather than straight into a
            // field. Control 2013, which shows m_Datumpreis, is refreshed afterwards.
            TC.TEIL_ChangeEkPreis(Data, SYSTEM.CastDouble(cWert));
            DATA.Update();
            FORM.SubForm.UpdateItem(2013);
        }

        public System.Object Source_Page1001_C2013()
        {
            return Data.m_Datumpreis;
        }

        public void OnValidate_Page1001_C2013()
        {
            int nCID = 0;
            string cWert = "";

            nCID = 2013;
            cWert = FORM.SubForm.GetControlData(nCID);
            Data.m_Datumpreis = this.BSH.DateStr(cWert);
            DATA.Update();
        }

        public System.Object Source_Page1001_C2014()
        {
            return SelectPeCombo(FORM.SubForm.Control(2014));
        }

        public void OnChange_Page1001_C2014()
        {
            IVbsCombobox oCtl = GetComboBox(FORM.SubForm, 2014);
            // Stores the combo index zero-based, unlike m_Preiskz, which adds one.
            Data.m_Pe = oCtl.CbSelectedIndex;
            DATA.Update();
        }

        public System.Object Source_Page1001_C2015()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Gebinde, 12, 3));
        }

        public void OnValidate_Page1001_C2015()
        {
            int nCID = 0;
            double nWert = 0;

            nCID = 2015;
            nWert = SYSTEM.CastDouble(FORM.SubForm.GetControlData(nCID));
            // Negative input is ignored with no store and no update, and zero is replaced by 1.
            // For example, "0" stores 1, "-2" keeps the old value and "2.5" stores 2.5.
            if (nWert < 0)
            {
                return;
            }
            if (nWert == 0)
            {
                nWert = 1;
            }
            Data.m_Gebinde = nWert;
            DATA.Update();
        }

        public System.Object Source_Page1001_C2023()
        {
            return SelectArtDimCombo(FORM.SubForm.Control(2023));
        }

        public bool Enable_Page1001_C2023()
        {
            // The dimension combo is enabled only when mRecArtDim is non-empty.
            // OnChange_Page1001_C2023 checks the same condition, so a change event with no
            // dimension record writes nothing.
            return !SYSTEM.IsEmpty(mRecArtDim);
        }

        public void OnChange_Page1001_C2023()
        {
            IVbsCombobox oCtl = GetComboBox(FORM.SubForm, 2023);
            if (!SYSTEM.IsEmpty(mRecArtDim))
            {
                // Index 0 clears m_D6, and any other entry stores the text shown in the combo.
                if (oCtl.CbSelectedIndex == 0)
                {
                    Data.m_D6 = "";
                }
                else
                {
                    Data.m_D6 = oCtl.CbSelectedText;
                }
                DATA.Update();
            }
        }

        public System.Object Source_Page1001_C2019()
        {
            // The checkbox shows true when m_Kzpos is not "L", which is the inverse of the stored
            // flag.
            return Data.m_Kzpos != "L";
        }

        public void OnClick_Page1001_C2019()
        {
            // Toggles m_Kzpos between "L" and a blank. Controls 2019 and 2020 share m_Kzpos, so
            // setting one replaces the other's value, which is why the other checkbox is
            // refreshed. For example, with m_Kzpos "A", a click here stores "L" and control 2020's
            // source becomes true.
            if (Data.m_Kzpos == "L")
            {
                Data.m_Kzpos = " ";
            }
            else
            {
                Data.m_Kzpos = "L";
            }
            DATA.Update();
            FORM.SubForm.UpdateItem(2020);
        }

        public System.Object Source_Page1001_C2020()
        {
            return Data.m_Kzpos != "A";
        }

        public void OnClick_Page1001_C2020()
        {
            if (Data.m_Kzpos == "A")
            {
                Data.m_Kzpos = " ";
            }
            else
            {
                Data.m_Kzpos = "A";
            }
            DATA.Update();
            FORM.SubForm.UpdateItem(2019);
        }

        public System.Object Source_Page1001_C2021()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Zeit, 10, 2));
        }

        public void OnValidate_Page1001_C2021()
        {
            int nCID = 0;
            string cWert = "";

            nCID = 2021;
            cWert = FORM.SubForm.GetControlData(nCID);
            Data.m_Zeit = SYSTEM.CastDouble(cWert);
            DATA.Update();
        }

        public System.Object Source_Page1001_C2024()
        {
            return SelectMwstCombo(FORM.SubForm.Control(2024));
        }

        public void OnChange_Page1001_C2024()
        {
            IVbsCombobox oCtl = GetComboBox(FORM.SubForm, 2024);
            Data.m_Kzmwst = oCtl.CbSelectedIndex;
            DATA.Update();
        }

        public System.Object Source_Page1001_C2025()
        {
            return SelectKzDrkCombo(FORM.SubForm.Control(2025));
        }

        public void OnChange_Page1001_C2025()
        {
            IVbsCombobox oCtl = GetComboBox(FORM.SubForm, 2025);

            // Indexes 0 to 9 store the index in m_Kzdrk1 and set m_Kzdrk2 to 0. Indexes 10 to 15
            // map to the pairs (1,1), (3,1), (4,1), (6,1), (8,1) and (9,1), so index 12 gives
            // m_Kzdrk1 4 and m_Kzdrk2 1. Any higher index matches no case, leaving both fields
            // unchanged while DATA.Update still runs.
            if (oCtl.CbSelectedIndex < 10)
            {
                Data.m_Kzdrk1 = oCtl.CbSelectedIndex;
                Data.m_Kzdrk2 = 0;

                DATA.Update();
                return;
            }
            switch (oCtl.CbSelectedIndex)
            {
                case 10:
                    Data.m_Kzdrk1 = 1;
                    Data.m_Kzdrk2 = 1;
                    break;
                case 11:
                    Data.m_Kzdrk1 = 3;
                    Data.m_Kzdrk2 = 1;
                    break;
                case 12:
                    Data.m_Kzdrk1 = 4;
                    Data.m_Kzdrk2 = 1;
                    break;
                case 13:
                    Data.m_Kzdrk1 = 6;
                    Data.m_Kzdrk2 = 1;
                    break;
                case 14:
                    Data.m_Kzdrk1 = 8;
                    Data.m_Kzdrk2 = 1;
                    break;
                case 15:
                    Data.m_Kzdrk1 = 9;
                    Data.m_Kzdrk2 = 1;
                    break;
            }
            DATA.Update();
        }

        public System.Object Source_Page1001_C2006()
        {
            return CVbsBase.RTrim(Data.m_Gruppe);
        }

        public void OnValidate_Page1001_C2006()
        {
            int nCID = 0;
            string cWert = "";

            nCID = 2006;
            cWert = FORM.SubForm.GetControlData(nCID);
            Data.m_Gruppe = CVbsBase.UCase(cWert);
            DATA.Update();
        }

        #endregion

        #region Ereignisprozeduren Toolbar Subform

        public void OnSelect_Toolbar()
        {
            // Loads the toolbar at position 0, 0. Unlike the pages, this does not change
            // mSubformFocus.
            FORM.SetSubForm("Toolbar", 0, 0);
            UpdateSubform();
        }

        public System.Object Source_Toolbar_C2001()
        {
            return mToSearch;
        }

        public void OnChange_Toolbar_C2001()
        {
            string cText = "";

            // Reads up to 80 characters, right-trims and upper-cases them. Only when the result
            // differs from mToSearch is it stored and timer 2003 given a 50 interval and started,
            // so an unchanged text does not restart the timer.
            cText = CVbsBase.UCase(CVbsBase.RTrim(Toolbar.GetControlText(2001, 80)));
            if (cText != mToSearch)
            {
                mToSearch = cText;
                TimerControl_SetIntervall(Toolbar, 2003, 50);
                TimerControl_Start(Toolbar, 2003);
            }
        }

        public System.Object Source_Toolbar_C2004()
        {
            return bTrech;
        }

        public void OnClick_Toolbar_C2004()
        {
            // Flips bTrech and clears the search text and marked-only mode. KeyFilterLen is
            // recomputed from bNurLager, which this handler does not change.
            bTrech = !bTrech;
            mToSearch = "";
            FORM.KeyFilterLen = IIF(bNurLager, 1, 0);
            DATA.MarkedOnly = false;
            // Keeps the current record when there is one (Recno greater than 0), otherwise moves
            // to the first record.
            if (DATA.Recno > 0)
            {
                DATA.SeekTo(DATA.Recno);
            }
            else
            {
                DATA.GoTop();
            }
            Toolbar.UpdateControls();
            Toolbar.SetControlText(2002, "Alle");
            // Saves the negation of bTrech, so a stored true means the option is off.
            SetPrivate_Bool("Dlg68_TRechOff", !bTrech);
        }

        public System.Object Source_Toolbar_C2005()
        {
            return bNurLager;
        }

        public void OnClick_Toolbar_C2005()
        {
            // Flips the stock-only filter, clears the search, sets KeyFilterLen to 1 when the
            // filter is on and 0 when off, and recreates oQfwHelper.
            bNurLager = !bNurLager;
            mToSearch = "";
            FORM.KeyFilterLen = IIF(bNurLager, 1, 0);
            DATA.MarkedOnly = false;
            oQfwHelper = CreateQfwHelper();
            if (bNurLager)
            {
                // With the filter on, key 7 is used and the current record is kept only if it
                // exists and m_Kzlager is "J"; otherwise it moves to the top. MarkColumnsByDataKey
                // runs after each key switch.
                DATA.CurrentKey = 7;
                MarkColumnsByDataKey();
                if ((DATA.Recno > 0) && (Data.m_Kzlager == "J"))
                {
                    DATA.SeekTo(DATA.Recno);
                }
                else
                {
                    DATA.GoTop();
                }
            }
            else
            {
                DATA.CurrentKey = 0;
                MarkColumnsByDataKey();
                if (DATA.Recno > 0)
                {
                    DATA.SeekTo(DATA.Recno);
                }
                else
                {
                    DATA.GoTop();
                }
            }
            Toolbar.UpdateControls();
            Toolbar.SetControlText(2002, "Alle");
            // Saves bNurLager directly, not negated as with the Dlg68_TRechOff setting.
            SetPrivate_Bool("Dlg68_bNurLager", bNurLager);
        }

        public System.Object Source_Toolbar_C2002()
        {
            return "";
        }

        public void OnValidate_Toolbar_C2002()
        { }

        public System.Object Source_Toolbar_C2003()
        {
            return "";
        }

        public void OnClick_Toolbar_C2003()
        {
            // Stops timer 2003 first, then posts "SearchDataRequested".
            TimerControl_Stop(Toolbar, 2003);
            FORM.PostEvent("SearchDataRequested");
        }
        #endregion

        #region Ereignisprozeduren Subform2

        public void OnSelect_Page1002()
        {
            // Same setup as page 1001, with mSubformFocus set to 1002.
            FORM.SetSubForm("Page1002", 382, 104);
            UpdateSubform();
            mSubformFocus = 1002;
        }

        public System.Object Source_Page1002_C2001()
        {
            return this.BSH.Main.GetMeText(Data.m_Einheit);
        }

        public void OnValidate_Page1002_C2001()
        {
            int nCID = 0;
            string cWert = "";
            int nNr = 0;

            nCID = 2001;
            cWert = FORM.SubForm.GetControlData(nCID);
            // Works like the page 1001 unit check, and additionally refreshes control 2020 when
            // the unit is accepted.
            nNr = this.BSH.Main.ValidateMeText(cWert);
            if (nNr >= 0)
            {
                Data.m_Einheit = nNr;
                DATA.Update();
                FORM.SubForm.UpdateItem(2020);
            }
        }

        public System.Object Source_Page1002_C2002()
        {
            return "";
        }

        public void OnClick_Page1002_C2002()
        {
            int nIndex = 0;

            nIndex = this.BSH.Main.GetMeChoice(this);
            if (nIndex >= 0)
            {
                Data.m_Einheit = nIndex;
                DATA.Update();
                FORM.SubForm.UpdateItem(2001);
                FORM.SubForm.UpdateItem(2020);
            }
        }

        public System.Object Source_Page1002_C2003()
        {
            return SelectPeCombo(FORM.SubForm.Control(2003));
        }

        public void OnChange_Page1002_C2003()
        {
            IVbsCombobox oCtl = GetComboBox(FORM.SubForm, 2003);
            Data.m_Pe = oCtl.CbSelectedIndex;
            // Besides the packaging unit, the price date is stamped with BSH.DateStr("H"), and
            // controls 2011, 2016, 2018 and 2020 are refreshed.
            Data.m_Datumpreis = this.BSH.DateStr("H");
            DATA.Update();
            FORM.SubForm.UpdateItem(2011);
            FORM.SubForm.UpdateItem(2016);
            FORM.SubForm.UpdateItem(2018);
            FORM.SubForm.UpdateItem(2020);
        }

        public System.Object Source_Page1002_C2004()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Gebinde, 12, 3));
        }

        public void OnValidate_Page1002_C2004()
        {
            int nCID = 0;
            double nWert = 0;

            nCID = 2004;
            nWert = SYSTEM.CastDouble(FORM.SubForm.GetControlData(nCID));
            // Follows the same rules as page 1001: negative is ignored and zero becomes 1. The
            // date stamp and refreshes happen only for accepted values, because the negative case
            // returns first.
            if (nWert < 0)
            {
                return;
            }
            if (nWert == 0)
            {
                nWert = 1;
            }
            Data.m_Gebinde = nWert;
            Data.m_Datumpreis = this.BSH.DateStr("H");
            DATA.Update();
            FORM.SubForm.UpdateItem(2011);
            FORM.SubForm.UpdateItem(2016);
            FORM.SubForm.UpdateItem(2018);
            FORM.SubForm.UpdateItem(2020);
        }

        public System.Object Source_Page1002_C2005()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Bruttoek, 10, 2));
        }

        public void OnValidate_Page1002_C2005()
        {
            int nCID = 0;
            string cWert = "";

            nCID = 2005;
            cWert = FORM.SubForm.GetControlData(nCID);
            // Stores the gross purchase price, stamps the price date and calls TC.CalcNetto before
            // DATA.Update. Control 2008, which shows m_Ekmat, is among those refreshed afterwards.
            Data.m_Bruttoek = SYSTEM.CastDouble(cWert);
            Data.m_Datumpreis = this.BSH.DateStr("H");
            TC.CalcNetto();
            DATA.Update();
            FORM.SubForm.UpdateItem(2008);
            FORM.SubForm.UpdateItem(2011);
            FORM.SubForm.UpdateItem(2016);
            FORM.SubForm.UpdateItem(2018);
        }

        public System.Object Source_Page1002_C2006()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Rabatt1, 6, 2));
        }

        public void OnValidate_Page1002_C2006()
        {
            int nCID = 0;
            string cWert = "";

            nCID = 2006;
            cWert = FORM.SubForm.GetControlData(nCID);
            // Discount 1 follows the same chain as the gross price: store, date stamp,
            // TC.CalcNetto, update, then refresh 2008, 2011, 2016 and 2018.
            Data.m_Rabatt1 = SYSTEM.CastDouble(cWert);
            Data.m_Datumpreis = this.BSH.DateStr("H");
            TC.CalcNetto();
            DATA.Update();
            FORM.SubForm.UpdateItem(2008);
            FORM.SubForm.UpdateItem(2011);
            FORM.SubForm.UpdateItem(2016);
            FORM.SubForm.UpdateItem(2018);
        }

        public System.Object Source_Page1002_C2007()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Rabatt2, 6, 2));
        }

        public void OnValidate_Page1002_C2007()
        {
            int nCID = 0;
            string cWert = "";

            nCID = 2007;
            cWert = FORM.SubForm.GetControlData(nCID);
            // Discount 2 follows the identical chain to discount 1.
            Data.m_Rabatt2 = SYSTEM.CastDouble(cWert);
            Data.m_Datumpreis = this.BSH.DateStr("H");
            TC.CalcNetto();
            DATA.Update();
            FORM.SubForm.UpdateItem(2008);
            FORM.SubForm.UpdateItem(2011);
            FORM.SubForm.UpdateItem(2016);
            FORM.SubForm.UpdateItem(2018);
        }

        public System.Object Source_Page1002_C2008()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Ekmat, 10, 2));
        }

        public void OnValidate_Page1002_C2008()
        {
            int nCID = 0;
            string cWert = "";

            nCID = 2008;
            cWert = FORM.SubForm.GetControlData(nCID);
            // A direct edit of m_Ekmat gets no date stamp, no TC.CalcNetto call and no refresh of
            // other controls.
            Data.m_Ekmat = SYSTEM.CastDouble(cWert);
            DATA.Update();
        }

        public System.Object Source_Page1002_C2009()
        {
            // Shows TC.CalcEinheit() times TC.CalcEkNe100() divided by 100, to 5 decimals. For
            // example, 100 and 250 give 250.00000. The matching OnValidate reads the control and
            // discards the value.
            return CVbsBase.LTrim(SYSTEM.FormatDouble(TC.CalcEinheit() * TC.CalcEkNe100() / 100, 12, 5));
        }

        public void OnValidate_Page1002_C2009()
        {
            int nCID = 0;
            nCID = 2009;
            FORM.SubForm.GetControlData(nCID);
        }

        public System.Object Source_Page1002_C2010()
        {
            // Computed value whose validate handler is empty, so edits to it are never stored.
            return CVbsBase.LTrim(SYSTEM.FormatDouble(TC.CalcZubehoer(), 10, 2));
        }
        public void OnValidate_Page1002_C2010()
        { }

        public System.Object Source_Page1002_C2011()
        {
            // Computed value whose validate handler reads the control and discards the result.
            return CVbsBase.LTrim(SYSTEM.FormatDouble(TC.CalcEkAllMat(), 10, 2));
        }

        public void OnValidate_Page1002_C2011()
        {
            int nCID = 0;

            nCID = 2011;
            FORM.SubForm.GetControlData(nCID);
        }

        public System.Object Source_Page1002_C2036()
        {
            // Shown and stored with 4 decimals, more than the 2 used by the other price fields.
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_SollEkJe1, 12, 4));
        }

        public void OnValidate_Page1002_C2036()
        {
            int nCID = 0;
            string cWert = "";

            nCID = 2036;
            cWert = FORM.SubForm.GetControlData(nCID);
            Data.m_SollEkJe1 = SYSTEM.CastDouble(cWert);
            DATA.Update();
        }

        public System.Object Source_Page1002_C2028()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Menge, 8, 2));
        }

        public void OnValidate_Page1002_C2028()
        {
            int nCID = 0;
            string cWert = "";

            nCID = 2028;
            cWert = FORM.SubForm.GetControlData(nCID);
            Data.m_Menge = SYSTEM.CastDouble(cWert);
            DATA.Update();
        }

        public System.Object Source_Page1002_C2012()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_Zeit, 10, 2));
        }

        public void OnValidate_Page1002_C2012()
        {
            int nCID = 0;
            string cWert = "";

            nCID = 2012;
            cWert = FORM.SubForm.GetControlData(nCID);
            Data.m_Zeit = SYSTEM.CastDouble(cWert);
            DATA.Update();
            // Refreshes controls 2015, 2023, 2025 and 2027, which are the ones updated after a
            // time change.
            FORM.SubForm.UpdateItem(2015);
            FORM.SubForm.UpdateItem(2023);
            FORM.SubForm.UpdateItem(2025);
            FORM.SubForm.UpdateItem(2027);
        }

        public System.Object Source_Page1002_C2013()
        {
            // Passes DATA through the public CalcMLohnStd wrapper, so it shows m_Eklohnh when
            // positive and the option-based default otherwise.
            return CVbsBase.LTrim(SYSTEM.FormatDouble(CalcMLohnStd(DATA), 6, 2));
        }

        public void OnValidate_Page1002_C2013()
        {
            int nCID = 0;
            string cWert = "";

            nCID = 2013;
            cWert = FORM.SubForm.GetControlData(nCID);
            Data.m_Eklohnh = SYSTEM.CastDouble(cWert);
            // Negative input is clamped to 0, which makes control 2013 fall back to the default
            // rate. Control 2013 itself is refreshed so the clamped or default value is shown.
            if (Data.m_Eklohnh < 0)
            {
                Data.m_Eklohnh = 0;
            }
            DATA.Update();
            FORM.SubForm.UpdateItem(2013);
            FORM.SubForm.UpdateItem(2014);
            FORM.SubForm.UpdateItem(2015);
            FORM.SubForm.UpdateItem(2023);
            FORM.SubForm.UpdateItem(2025);
        }

        public System.Object Source_Page1002_C2014()
        {
            // The checkbox is true when TC.IsFistLohn() returns false.
            return !TC.IsFistLohn();
        }

        public void OnClick_Page1002_C2014()
        {
            // Toggles between the rate CalcMLohnStd uses as its default, 60 times option 7006, and
            // 0. With an option of 0.5 the first click stores 30 and the next stores 0.
            if (Data.m_Eklohnh <= 0)
            {
                Data.m_Eklohnh = 60 * this.BSH.GetFs99OptDouble(7006);
            }
            else
            {
                Data.m_Eklohnh = 0;
            }
            DATA.Update();
            FORM.SubForm.UpdateItem(2013);
            FORM.SubForm.UpdateItem(2015);
            FORM.SubForm.UpdateItem(2023);
            FORM.SubForm.UpdateItem(2025);
        }

        public System.Object Source_Page1002_C2015()
        {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(TC.CalcEkLohn(), 10, 2));
        }

        public void OnValidate_Page1002_C2015()
        {
        }

        public System.Object Source_Page1002_C2035()
        {
            return Data.m_KzVk2JN;
        }

        public void OnClick_Page1002_C2035()
        {
            // The boolean flag is toggled with no other recalculation and no control refresh.
            Data.m_KzVk2JN = !Data.m_KzVk2JN;
            DATA.Update();
        }

        public System.Object Source_Page1002_C2021()
        {
            // Mirrors control 2019 on page 1001: true when m_Kzpos is not "L".
            return Data.m_Kzpos != "L";
        }

        #endregion
    }
}
