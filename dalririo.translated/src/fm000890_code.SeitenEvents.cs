/*
 * Handles the events of a form module that books payment entries. It has a toolbar for free-text
 * search and a booking date, and an entry page whose fields are bound to oEingabe, with a grid of
 * payment records. A read-only page shows the current record's customer address, and another page
 * holds a selection grid keyed by address number. Source_ handlers fill controls, Enable_ handlers
 * gate them, and OnValidate_/OnClick_/OnChange_ handlers write input into shared state (oEingabe,
 * mToSearch, mBuchDatum, BSH options), then call UpdateControls so the controls re-read their
 * Source handlers. Typed search text arms timer 2004, whose handler posts SearchDataRequested.
 */
using System;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;
using dalririo.translated.fm000890_code_classes;

namespace dalririo.translated
{
    public partial class fm000890_code : CVbsFormModule, Ifm000890_code
    {
        // -----------------------------------------------------------------
        // Toolbar — Buttons und Such
        // -----------------------------------------------------------------
        public void OnClick_Toolbar_C2005()
        {
            // Each toggle also clears the search text and turns off the marked-only view, so
            // either state starts from an empty search over all records.
            bFreieSuche = !bFreieSuche;
            mToSearch = "";
            DATA.MarkedOnly = false;
            if (bFreieSuche)
            {
                // Alle Datensätze markieren und als Key nach der Markierung
                // sortiert aufrufen. Damit wird jeder gefundene String markiert.
                FORM.KeyFilterLen = 1;
                // Only switching free search on sets key 6 and the mark on column 1002; switching
                // it off leaves the key, filter length and marks as they are.
                DATA.CurrentKey = 6;
                DATA.MarkColumn(1002, true);
            }
            // A current record (Recno above zero) is sought again under the changed key settings;
            // with no current record the view goes to the first record instead.
            if (DATA.Recno > 0)
            {
                DATA.SeekTo(DATA.Recno);
            }
            else
            {
                DATA.GoTop();
            }
            // The hit field 2002 gets the text "Alle" on every toggle, although its Source handler
            // returns an empty string.
            FORM.Toolbar.SetControlText(2002, "Alle");
            FORM.Toolbar.UpdateControls();
        }
        public object Source_Toolbar_C2001()
        {
            return mToSearch;
        }
        public void OnChange_Toolbar_C2001()
        {
            string str = "";
            // The text is right-trimmed and upper-cased before the comparison. If "ABC" is stored,
            // typing "abc " gives "ABC" again and starts no new search.
            str = CVbsBase.UCase(CVbsBase.RTrim(Toolbar.GetControlText(2001, 80)));
            if (str != mToSearch)
            {
                mToSearch = str;
                // Each real change sets the interval of timer 2004 to 50 and starts it. The search
                // is not run here; it is posted later by OnClick_Toolbar_C2004 when the timer
                // fires.
                TimerControl_SetIntervall(Toolbar, 2004, 50);
                TimerControl_Start(Toolbar, 2004);
            }
        }
        public object Source_Toolbar_C2002()
        {

            return "";
        }
        public void OnValidate_Toolbar_C2002()
        {
            // Leerprozedur
        }
        public object Source_Toolbar_C2003()
        {
            // Shows the first six and the last two characters of the stored date string. A
            // ten-character value loses its seventh and eighth characters.
            return CVbsBase.Left(mBuchDatum, 6) + CVbsBase.Right(mBuchDatum, 2);
        }
        public bool Enable_Toolbar_C2003()
        {
            // Only users holding the Buchblatt right can change the booking date.
            return BSH.Main.TestRight("Buchblatt");
        }
        public void OnValidate_Toolbar_C2003()
        {
            int ni = 0;
            string cTxt = "";
            ni = 2003;
            cTxt = FORM.Toolbar.GetControlData(ni);
            // The raw control text is turned into the stored date string by BSH.DateStr, and
            // Source_Toolbar_C2003 shortens it again for display.
            mBuchDatum = BSH.DateStr(cTxt);
        }
        public object Source_Toolbar_C2004()
        {
            return "";
        }
        public void OnClick_Toolbar_C2004()
        {
            // The timer is stopped before posting, so one change posts SearchDataRequested once,
            // until OnChange_Toolbar_C2001 starts the timer again.
            TimerControl_Stop(Toolbar, 2004);
            FORM.PostEvent("SearchDataRequested");
        }
        
        // -----------------------------------------------------------------
        // Page1001 — dlg_Page1001
        // -----------------------------------------------------------------

        public void OnSelect_Page1001()
        {
            FORM.SetSubForm("Page1001", 0, 0);
            UpdateSubform();
        }

        /// <summary>
        /// *** Datum will be passed over ***
        /// </summary>
        public object Source_Page1001_C2002()
        {

            // Uses the same six-plus-two shortening as the toolbar date, applied to
            // oEingabe.cDatum.
            return CVbsBase.Left(oEingabe.cDatum, 6) + CVbsBase.Right(oEingabe.cDatum, 2);
        }
        public bool Enable_Page1001_C2002()
        {
            // All entry fields and the account button on this page return !bModal, so while the
            // form is modal the page only shows data.
            return ! bModal;
        }
        public void OnValidate_Page1001_C2002()
        {
            int ni = 0;
            string cTxt = "";
            ni = 2002;
            // Every OnValidate on this page follows one pattern. It reads the raw subform text,
            // stores it into oEingabe, then calls UpdateControls so all fields redisplay from
            // oEingabe.
            cTxt = FORM.SubForm.GetControlData(ni);
            oEingabe.cDatum = BSH.DateStr(cTxt);
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2003()
        {

            // The amount is formatted by SYSTEM.FormatDouble with 14 and 2 as arguments, and the
            // left trim removes any leading blanks from that formatting.
            return CVbsBase.LTrim(SYSTEM.FormatDouble(oEingabe.nBetrag, 14, 2));
        }
        public bool Enable_Page1001_C2003()
        {
            return ! bModal;
        }
        public void OnValidate_Page1001_C2003()
        {
            int ni = 0;
            string cTxt = "";
            ni = 2003;
            cTxt = FORM.SubForm.GetControlData(ni);
            // The typed text is converted with SYSTEM.CastDouble before it is stored as the
            // amount.
            oEingabe.nBetrag = SYSTEM.CastDouble(cTxt);
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2004()
        {

            // Displays rKonto.m_Konto, so the field shows what ValidateKonto stored there, not
            // necessarily the text the user typed.
            return oEingabe.rKonto.m_Konto;
        }
        public bool Enable_Page1001_C2004()
        {
            return ! bModal;
        }
        public void OnValidate_Page1001_C2004()
        {
            int ni = 0;
            string cTxt = "";
            ni = 2004;
            cTxt = FORM.SubForm.GetControlData(ni);
            // ValidateKonto gets the raw text and resolves the account itself. The quick-selection
            // menu of button 2009 uses the same method.
            oEingabe.ValidateKonto(cTxt);
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2009()
        {
            return "";
        }
        public bool Enable_Page1001_C2009()
        {
            return ! bModal;
        }
        public void OnClick_Page1001_C2009()
        {
            string pcMenu = "";
            int pnReturn = 0;
            // The menu string lists id and caption pairs separated by semicolons, with "-" entries
            // between groups. Choosing 1004, or making no choice, falls to the default case.
            pcMenu = "1005 Konto suchen...;-;1000 Bank;1001 Kasse;1002 Skonto;1003 nicht realisierbar;-;1004 Abbrechen;";
            pnReturn = GetMenuChoice(pcMenu);
            switch (pnReturn)
            {
                case 1000:
                    // Each quick choice passes an account number read from a BSH option to
                    // ValidateKonto. The option numbers do not follow menu order: Kasse reads 6207
                    // and Skonto 6206.
                    oEingabe.ValidateKonto(BSH.GetFs99OptString(6204));
                    break;
                case 1001:
                    oEingabe.ValidateKonto(BSH.GetFs99OptString(6207));
                    break;
                case 1002:
                    oEingabe.ValidateKonto(BSH.GetFs99OptString(6206));
                    break;
                case 1003:
                    oEingabe.ValidateKonto(BSH.GetFs99OptString(6208));
                    break;
                case 1005:
                    // "Konto suchen..." lets SachkontoSuchen find and set the account instead of
                    // using a fixed option.
                    oEingabe.SachkontoSuchen();
                    break;
                default:
                    break;
            }
            // The subform is refreshed after every choice, including a cancel.
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2005()
        {
            return oEingabe.cBelNr;
        }
        public bool Enable_Page1001_C2005()
        {
            return ! bModal;
        }
        public void OnValidate_Page1001_C2005()
        {
            int ni = 0;
            string cTxt = "";
            ni = 2005;
            cTxt = FORM.SubForm.GetControlData(ni);
            oEingabe.cBelNr = cTxt;
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2010()
        {
            return oEingabe.cVorgang;
        }
        public bool Enable_Page1001_C2010()
        {
            return ! bModal;
        }
        public void OnValidate_Page1001_C2010()
        {
            int ni = 0;
            string cTxt = "";
            ni = 2010;
            cTxt = FORM.SubForm.GetControlData(ni);
            oEingabe.cVorgang = cTxt;
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2006()
        {
            return oEingabe.cExtBelNr;
        }
        public bool Enable_Page1001_C2006()
        {
            return ! bModal;
        }
        public void OnValidate_Page1001_C2006()
        {
            int ni = 0;
            string cTxt = "";
            ni = 2006;
            cTxt = FORM.SubForm.GetControlData(ni);
            oEingabe.cExtBelNr = cTxt;
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2007()
        {
            return oEingabe.cKst;
        }
        public bool Enable_Page1001_C2007()
        {
            return ! bModal;
        }
        public void OnValidate_Page1001_C2007()
        {
            int ni = 0;
            string cTxt = "";
            ni = 2007;
            cTxt = FORM.SubForm.GetControlData(ni);
            // Upper-cased on entry, as cKtr is below, while the other text fields here keep the
            // case as typed.
            oEingabe.cKst = CVbsBase.UCase(cTxt);
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2008()
        {
            return oEingabe.cKtr;
        }
        public bool Enable_Page1001_C2008()
        {
            return ! bModal;
        }
        public void OnValidate_Page1001_C2008()
        {
            int ni = 0;
            string cTxt = "";
            ni = 2008;
            cTxt = FORM.SubForm.GetControlData(ni);
            oEingabe.cKtr = CVbsBase.UCase(cTxt);
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2012()
        {
            return oEingabe.cBuchtext;
        }
        public bool Enable_Page1001_C2012()
        {
            return ! bModal;
        }
        public void OnValidate_Page1001_C2012()
        {
            int ni = 0;
            string cTxt = "";
            ni = 2012;
            cTxt = FORM.SubForm.GetControlData(ni);
            oEingabe.cBuchtext = cTxt;
            FORM.SubForm.UpdateControls();
        }

        // ---------------------------------------------------------------
        // Grid 2001 — sgr_OP
        // ---------------------------------------------------------------
        public object Source_Page1001_C2001()
        {
            // Builds the grid row key from m_BELART with width 2, followed by m_BELNR with width
            // 8.
            return CVbsBase.KeyStr(Data.m_BELART, 2) + CVbsBase.KeyStr(Data.m_BELNR, 8);
        }
        public bool OnInsert_Page1001_C2001()
        {
            // The grid never accepts new rows.
            return false;
        }
        public bool OnDelete_Page1001_C2001()
        {
            IZahlOp oZahlOp;
            int nRecno = 0;
            // Deletion is refused while modal, when there is no current record (Recno 0), or when
            // the status is "G".
            if (bModal)
            {
                // Im Auswahldialog gibt es keine Funktion zum Löschen
                return false;
            }
            if (DATA.Recno == 0)
            {
                return false;
            }
            if (Data.m_Status == "G")
            {
                // Storniert
                return false;
            }
            // The payment object is built from the grid row. Only a payment whose m_Ausgl is zero
            // leads to the confirmation; any other value leaves the record untouched without a
            // message.
            oZahlOp = new CZahlOp(GetSubFormGrid( 2001 ));
            if (oZahlOp.m_Ausgl == 0)
            {
                if (Confirm("YesNo", "Wollen Sie diese Einzahlung löschen?") == "Yes")
                {
                    // The delete runs on a new instance that is positioned by the row's record
                    // number, not on the grid row object itself.
                    IZahlOp oDelOp = oZahlOp.CreateNewInstance();
                    oDelOp.SeekTo(oZahlOp.Recno);
                    oDelOp.Delete();
                    FORM.SubForm.UpdateControls();
                    // After the delete, BezahlteSummeBerechnen is called with the current record's
                    // project, document type and number. A true result refreshes the data in
                    // place.
                    if (oMahnwesen.BezahlteSummeBerechnen(Data.m_PRJNR, Data.m_BELART, Data.m_BELNR))
                    {
                        DATA.Refresh();
                    }
                    else
                    {
                        // On a false result the view moves to the next record and keeps its
                        // number, then goes to the top and seeks that number, so it ends on the
                        // record that followed.
                        DATA.GoNext();
                        nRecno = DATA.Recno;
                        DATA.GoTop();
                        DATA.SeekTo(nRecno);
                    }
                }
            }
            // Returns false on every path; a record is removed only through oDelOp above.
            return false;
        }

        public object Source_Page1001_C2011()
        {
            // Reads as set when BSH option 9800 is nonzero and the form is not modal. The setting
            // is kept in the BSH options, not in the record.
            return (BSH.GetFs99OptLong(9800) != 0) && ! bModal;
        }
        public bool Enable_Page1001_C2011()
        {
            // Both the Buchblatt right and a non-modal form are needed to change option 9800.
            return BSH.Main.TestRight("Buchblatt") && ! bModal;
        }
        public void OnClick_Page1001_C2011()
        {
            // Subtracting the value from 1 flips it: 0 becomes 1 and 1 becomes 0. A stored 2 would
            // become -1, which still reads as set.
            BSH.SetFs99OptLong(9800, 1 - BSH.GetFs99OptLong(9800));
            FORM.SubForm.UpdateControls();
        }
        
        // -----------------------------------------------------------------
        // Page1002 — dlg_Page1002
        // -----------------------------------------------------------------

        public void OnSelect_Page1002()
        {
            // This page is placed at 382, 104, while Page1001 and Page1003 use 0, 0.
            FORM.SetSubForm("Page1002", 382, 104);
            UpdateSubform();
        }
        public object Source_Page1002_C2001()
        {
            // Every field on this page shows luKunde data for the current record's address number,
            // with one luKunde call per field. The OnValidate handlers are empty, so nothing
            // entered here is stored.
            return luKunde(Data.m_ADRESSNR).m_DESTDEBNR;
        }
        public void OnValidate_Page1002_C2001()
        {
            // Leerprozedur
        }
        public object Source_Page1002_C2002()
        {
            return luKunde(Data.m_ADRESSNR).m_VorName;
        }
        public void OnValidate_Page1002_C2002()
        {
            // Leerprozedur
        }
        public object Source_Page1002_C2003()
        {
            return luKunde(Data.m_ADRESSNR).m_Name1;
        }
        public void OnValidate_Page1002_C2003()
        {
            // Leerprozedur
        }
        public object Source_Page1002_C2004()
        {
            return luKunde(Data.m_ADRESSNR).m_Name2;
        }
        public void OnValidate_Page1002_C2004()
        {
            // Leerprozedur
        }
        public object Source_Page1002_C2005()
        {
            return luKunde(Data.m_ADRESSNR).m_Strasse;
        }
        public void OnValidate_Page1002_C2005()
        {
            // Leerprozedur
        }
        public object Source_Page1002_C2006()
        {
            // Only the first five characters of m_Plz are shown.
            return CVbsBase.Left(luKunde(Data.m_ADRESSNR).m_Plz, 5);
        }
        public void OnValidate_Page1002_C2006()
        {
            // Leerprozedur
        }
        public object Source_Page1002_C2007()
        {
            return luKunde(Data.m_ADRESSNR).m_Ort;
        }
        public void OnValidate_Page1002_C2007()
        {
            // Leerprozedur
        }
        public object Source_Page1002_C2008()
        {
            return luKunde(Data.m_ADRESSNR).m_Telefon1;
        }
        public void OnValidate_Page1002_C2008()
        {
            // Leerprozedur
        }
        public object Source_Page1002_C2009()
        {
            return luKunde(Data.m_ADRESSNR).m_Tel1Kurz;
        }
        public void OnValidate_Page1002_C2009()
        {
            // Leerprozedur
        }
        public object Source_Page1002_C2010()
        {
            return luKunde(Data.m_ADRESSNR).m_Telefon2;
        }
        public void OnValidate_Page1002_C2010()
        {
            // Leerprozedur
        }
        public object Source_Page1002_C2011()
        {
            return luKunde(Data.m_ADRESSNR).m_Tel2Kurz;
        }
        public void OnValidate_Page1002_C2011()
        {
            // Leerprozedur
        }
        public object Source_Page1002_C2012()
        {
            return luKunde(Data.m_ADRESSNR).m_Telefon3;
        }
        public void OnValidate_Page1002_C2012()
        {
            // Leerprozedur
        }
        public object Source_Page1002_C2013()
        {
            return luKunde(Data.m_ADRESSNR).m_Tel3Kurz;
        }
        public void OnValidate_Page1002_C2013()
        {
            // Leerprozedur
        }
        public object Source_Page1002_C2014()
        {
            return luKunde(Data.m_ADRESSNR).m_FaxNummer;
        }
        public void OnValidate_Page1002_C2014()
        {
            // Leerprozedur
        }
        public object Source_Page1002_C2015()
        {
            return luKunde(Data.m_ADRESSNR).m_FaxKurz;
        }
        public void OnValidate_Page1002_C2015()
        {
            // Leerprozedur
        }
        public object Source_Page1002_C2016()
        {
            return luKunde(Data.m_ADRESSNR).m_EMail;
        }
        public void OnValidate_Page1002_C2016()
        {
            // Leerprozedur
        }

        // -----------------------------------------------------------------
        // Page1003 — dlg_Page1003
        // -----------------------------------------------------------------

        public void OnSelect_Page1003()
        {
            FORM.SetSubForm("Page1003", 0, 0);
            UpdateSubform();
        }

        // ---------------------------------------------------------------
        // Grid 2001 — ggr_Selection
        // ---------------------------------------------------------------
        public object Source_Page1003_C2001()
        {
            // The selection key is a space followed by m_ADRESSNR with width 15.
            return " " + CVbsBase.KeyStr(Data.m_ADRESSNR, 15);
        }
        public bool OnInsert_Page1003_C2001()
        {
            // Rows of the selection grid can be neither inserted nor deleted.
            return false;
        }
        public bool OnDelete_Page1003_C2001()
        {
            return false;
        }

        public object Source_Page1004_C2001()
        {
            // Fills the turnover table for the current record's address number.
            return FillKundenUmsatzTable(Data.m_ADRESSNR);
        }

        // --- Berechnung der Monate eines Grid Datensatzes ---
        public object Source_Page1004_C2002()
        {
            // The month filter is computed from the row object of grid 2001.
            return CalcKundenMonatsFilter(GetSubFormGrid( 2001 ));
        }

        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            // Returns the builder result for the toolbar and the three pages; any other name
            // yields null.
            switch (bsName)
            {
                case "Toolbar":
                    return CreateSubForm_Toolbar();
                case "Page1001":
                    return CreateSubForm_Page1001();
                case "Page1002":
                    return CreateSubForm_Page1002();
                case "Page1003":
                    return CreateSubForm_Page1003();
                default:
                    return null;
            }
        }
        public override string GetAutoDlgPages()
        {
            // Lists the three page names, each followed by a semicolon. The toolbar is not in this
            // list.
            return "Page1001;Page1002;Page1003;";
        }

        #region Dynamische Erstellung des Eingabe-Dialogs

        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            ICraftsSubForm toolbar = FORM.Create_SubForm("Toolbar");

            // Each control is built only when OnBeforeCreateSubFormControl returns true for its
            // id. After AddControl, OnAfterCreateSubFormControl receives the new instance.
            // Controls are added in the order 1001, 1002, 2005, 2001, 2002, 2003, 2004.
            if( OnBeforeCreateSubFormControl(toolbar, 1001))
            {
                IVbsStatic control = Create_Toolbar_IVbsStatic_1001();
                toolbar.AddControl(control);
                OnAfterCreateSubFormControl(toolbar, 1001, control);
            }
            if( OnBeforeCreateSubFormControl(toolbar, 1002))
            {
                IVbsStatic control = Create_Toolbar_IVbsStatic_1002();
                toolbar.AddControl(control);
                OnAfterCreateSubFormControl(toolbar, 1002, control);
            }
            if( OnBeforeCreateSubFormControl(toolbar, 2005))
            {
                IVbsCheckbox control = Create_Toolbar_IVbsCheckbox_2005();
                toolbar.AddControl(control);
                OnAfterCreateSubFormControl(toolbar, 2005, control);
            }
            if( OnBeforeCreateSubFormControl(toolbar, 2001))
            {
                IVbsEdit control = Create_Toolbar_IVbsEdit_2001();
                toolbar.AddControl(control);
                OnAfterCreateSubFormControl(toolbar, 2001, control);
            }
            if( OnBeforeCreateSubFormControl(toolbar, 2002))
            {
                IVbsEdit control = Create_Toolbar_IVbsEdit_2002();
                toolbar.AddControl(control);
                OnAfterCreateSubFormControl(toolbar, 2002, control);
            }
            if( OnBeforeCreateSubFormControl(toolbar, 2003))
            {
                IVbsEdit control = Create_Toolbar_IVbsEdit_2003();
                toolbar.AddControl(control);
                OnAfterCreateSubFormControl(toolbar, 2003, control);
            }
            if( OnBeforeCreateSubFormControl(toolbar, 2004))
            {
                IVbsTimerControl control = Create_Toolbar_IVbsTimerControl_2004();
                toolbar.AddControl(control);
                OnAfterCreateSubFormControl(toolbar, 2004, control);
            }

            return toolbar;
        }

        private IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1001");
            control.Text = "Suchen nach";
            control.x = 4;
            control.y = 5;
            control.cx = 40;
            control.cy = 8;
            // The hidden label is placed at the same x and y as the free-search checkbox 2005.
            control.Visible = false;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Toolbar_IVbsStatic_1002()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1002");
            control.Text = "Buch. Datum";
            control.x = -80;
            control.y = 5;
            control.cx = 40;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsCheckbox Create_Toolbar_IVbsCheckbox_2005()
        {
            IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2005");
            control.Text = "Freie Suche";
            control.x = 4;
            control.y = 5;
            control.cx = 46;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // The checkbox's click runs OnClick_Toolbar_C2005, which switches the free-search
            // state.
            control.OnGetSource += Source_Toolbar_C2005;
            control.OnGetEnabled += Enable_Toolbar_C2005;
            control.OnClick += OnClick_Toolbar_C2005;
            return control;
        }

        private IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            IVbsEdit control = FORM.Create_IVbsEdit("C2001");
            control.Text = "mToSearch";
            control.x = 50;
            control.y = 3;
            control.cx = -124;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += Source_Toolbar_C2001;
            // OnChange is wired here instead of OnValidate, so the search timer is armed as the
            // text changes.
            control.OnChange += OnChange_Toolbar_C2001;
            return control;
        }

        private IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            IVbsEdit control = FORM.Create_IVbsEdit("C2002");
            control.Text = "Treffer";
            control.x = -122;
            control.y = 3;
            control.cx = 30;
            control.cy = 12;
            control.Visible = true;
            // The hit field is disabled, has no tab stop and uses a fixed back color, so it only
            // shows text.
            control.Enabled = false;
            control.TabStop = false;
            control.BackColor = 14869204;
            control.OnGetSource += Source_Toolbar_C2002;
            control.OnValidate2 += OnValidate_Toolbar_C2002;
            return control;
        }

        private IVbsEdit Create_Toolbar_IVbsEdit_2003()
        {
            IVbsEdit control = FORM.Create_IVbsEdit("C2003");
            control.Text = "BuchDatum";
            control.x = -40;
            control.y = 3;
            control.cx = 38;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += Source_Toolbar_C2003;
            // Whether the date field can be edited is decided by the Buchblatt right in
            // Enable_Toolbar_C2003.
            control.OnGetEnabled += Enable_Toolbar_C2003;
            control.OnValidate2 += OnValidate_Toolbar_C2003;
            return control;
        }

        private IVbsTimerControl Create_Toolbar_IVbsTimerControl_2004()
        {
            IVbsTimerControl control = FORM.Create_IVbsTimerControl("C2004");
            control.Text = "Zeitgeber";
            control.x = 442;
            control.y = 16;
            control.cx = 46;
            control.cy = 14;
            control.Visible = false;
            control.Enabled = true;
            control.TabStop = false;
            // The timer is never visible. Its OnClick handler stops the timer and posts
            // SearchDataRequested.
            control.OnClick += OnClick_Toolbar_C2004;
            return control;
        }

        #endregion
    }
}
