/*
 * Supplies the per-control callbacks for four subform pages (Page1001 to Page1004) of this form
 * module, reading from and writing to the shared `Data` record and the `oKonditionen` object. Each
 * `OnSelect_` handler installs its page with `FORM.SetSubForm` and then calls `UpdateSubform`.
 * `Source_` handlers return the text or flag a control shows, and `Enable_` handlers decide
 * whether a button is active. Most `OnValidate_` and `OnClick_` handlers write the edited value
 * into a `Data` field and then call `DATA.Update`, many of them also calling `UpdateSyncStatus`.
 * When a change affects another control's text or enabled state, the handler calls
 * `FORM.SubForm.UpdateItem` for that control's number.
 */
namespace dalririo.translated {
    using craftsBase.Modules;
    using craftsBase.Interfaces;
    using saRecordLib;
    using craftsMgt.Database;

    public partial class fm000052_code : CVbsFormModule, Ifm000052_code {
        /// <summary>
        /// Installs the Page1001 subform and sets `KontextButton` to 2021 on `FORM.SubForm` once
        /// `SetSubForm` has run, then refreshes the page through `UpdateSubform`.
        /// </summary>
        public void OnSelect_Page1001() {
            FORM.SetSubForm("Page1001", 402, 104);
            FORM.SubForm.KontextButton = 2021;
            UpdateSubform();
        }
        /// <summary>
        /// Text fields on these pages are shown with trailing blanks removed by `RTrim`, so stored
        /// padding never reaches the control.
        /// </summary>
        public object Source_Page1001_C2002() { // Anrede
            return CVbsBase.RTrim(Data.m_Anrede);
        }    
        /// <summary>
        /// Stores "Anrede" in `mSearchField` and turns search on; `OnKillFocus_Page1001_C2002`
        /// turns it off again, so search stays enabled only while this control has focus.
        /// </summary>
        public void OnSetFocus_Page1001_C2002() {
            mSearchField = "Anrede";
            FORM.SearchEnabled = true;
        }    
        public void OnKillFocus_Page1001_C2002() {
            FORM.SearchEnabled = false;
        }    
        /// <summary>
        /// Reads the control text and stores it unchanged in `m_Anrede`, then calls
        /// `UpdateSyncStatus` before `DATA.Update`; most plain text handlers below follow this same
        /// read, assign, update order.
        /// </summary>
        public void OnValidate_Page1001_C2002() {
            string value = "";
            value = FORM.SubForm.GetControlData(2002);
            Data.m_Anrede = value;
            UpdateSyncStatus();
            DATA.Update();
        }    
        public object Source_Page1001_C2003() {
            return CVbsBase.RTrim(Data.m_VorName);
        }    
        public void OnValidate_Page1001_C2003() {
            int cnr = 0;
            string value = "";
            cnr = 2003;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_VorName = value;
            UpdateSyncStatus();
            DATA.Update();
        }    
        public object Source_Page1001_C2004() {
            return CVbsBase.RTrim(Data.m_Name1);
        }    
        /// <summary>
        /// Besides storing `m_Name1`, this handler fills `m_SUCHEN` with the upper-cased name, but
        /// only when `m_SUCHEN` is exactly "". For example, entering "Meier" with `m_SUCHEN` empty
        /// sets `m_SUCHEN` to "MEIER", while an existing `m_SUCHEN` is kept.
        /// </summary>
        public void OnValidate_Page1001_C2004() {
            int cnr = 0;
            string value = "";
            cnr = 2004;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Name1 = value;
            if(Data.m_SUCHEN == "") {
            	Data.m_SUCHEN = CVbsBase.UCase(value);
            }
            UpdateSyncStatus();
            DATA.Update();
            // In card mode the window title is rebuilt from `m_DESTDEBNR` and the new `m_Name1`,
            // so it follows every name edit; outside card mode the title is left alone.
            if(bCardMode) {
                FORM.Title = "Adresse " + Data.m_DESTDEBNR + " " + Data.m_Name1;
            }
        }    
        public object Source_Page1001_C2005() {
            return CVbsBase.RTrim(Data.m_Name2);
        }    
        public void OnValidate_Page1001_C2005() {
            int cnr = 0;
            string value = "";
            cnr = 2005;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Name2 = value;
            UpdateSyncStatus();
            DATA.Update();
        }    
        public object Source_Page1001_C2019() {
            return CVbsBase.RTrim(Data.m_zuHaenden);
        }    
        public void OnValidate_Page1001_C2019() {
            int cnr = 0;
            string value = "";
            cnr = 2019;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_zuHaenden = value;
            UpdateSyncStatus();
            DATA.Update();
        }    
        public object Source_Page1001_C2006() {
            return CVbsBase.RTrim(Data.m_Strasse);
        }    
        public void OnValidate_Page1001_C2006() {
            int cnr = 0;
            string value = "";
            cnr = 2006;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Strasse = value;
            UpdateSyncStatus();
            DATA.Update();
        }    
        /// <summary>
        /// Button controls return "" as their source because they show no data value of their own;
        /// their behaviour sits in the matching `OnClick_` handler.
        /// </summary>
        public object Source_Page1001_C2020() {
            return "";
        }    
        public void OnClick_Page1001_C2020() {
            RouteFromDest();
        }    
        public object Source_Page1001_C2001() {
            // Displays `m_Plz` in the same `KeyStr(..., 8)` form that `OnValidate_Page1001_C2001`
            // uses for its comparison, with trailing blanks removed.
            return CVbsBase.RTrim(CVbsBase.KeyStr(Data.m_Plz, 8));
        }    
        public void OnSetFocus_Page1001_C2001() {
        }    
        public void OnKillFocus_Page1001_C2001() {
        }    
        /// <summary>
        /// Postcode validation has four outcomes. While `mSearching` is set it does nothing. A
        /// blank entry clears `m_Plz`. An entry equal to the stored key returns early without a
        /// lookup or a focus change. Any other entry goes to `BSH.Main.Validate_PLZ`, and a
        /// non-empty result sets both `m_Plz` and `m_Ort`.
        /// </summary>
        public void OnValidate_Page1001_C2001() {
            string cs = "";
            cs = FORM.SubForm.GetControlData(2001);
            if(mSearching) {
                return;
            }
            // Leading blanks are removed before `KeyStr` so that, for example, "  12345" and
            // "12345" normalise to the same key and compare equal with the stored value.
            cs = CVbsBase.KeyStr(CVbsBase.LTrim(cs), 8);
            if(CVbsBase.Len(CVbsBase.RTrim(cs)) == 0) {
                // In this path `DATA.Update` runs before `UpdateSyncStatus`, the reverse of the
                // order used after a successful lookup.
                Data.m_Plz = "";
                DATA.Update();
                UpdateSyncStatus();
                return;
            }
            if(CVbsBase.RTrim(cs) == CVbsBase.RTrim(CVbsBase.KeyStr(Data.m_Plz, 8))) {
                return;
            }
            // `IsEmpty` on the result decides the outcome: when the lookup returns nothing,
            // `m_Plz` and `m_Ort` keep their old values, but focus still moves to the Ort control.
            IPostleitzahlen oPostleitzahlen = BSH.Main.Validate_PLZ(this, cs);
            if(!SYSTEM.IsEmpty(oPostleitzahlen)) {
                // The stored postcode is the eight-place `KeyStr` form of the looked-up code
                // followed by its `m_PlzSub` part, and the Ort control 2007 is refreshed to show
                // the `m_Ort` taken from the same record.
                Data.m_Plz = CVbsBase.KeyStr(oPostleitzahlen.m_Plz, 8) + oPostleitzahlen.m_PlzSub;
                Data.m_Ort = oPostleitzahlen.m_Ort;
                UpdateSyncStatus();
                DATA.Update();
                FORM.SubForm.UpdateItem(2007);
            }
            // Focus moves to Ort on every path that reaches a lookup, whether or not a record was
            // found.
            FORM.SubForm.FocusControl = 2007;
        }    
        public object Source_Page1001_C2023() {
            return "";
        }    
        /// <summary>
        /// The postcode search button delegates to `OnSearch_Plz`.
        /// </summary>
        public void OnClick_Page1001_C2023() {
            OnSearch_Plz();
        }    
        public object Source_Page1001_C2007() {
            return CVbsBase.RTrim(Data.m_Ort);
        }    
        public void OnValidate_Page1001_C2007() {
            int cnr = 0;
            string value = "";
            cnr = 2007;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Ort = value;
            UpdateSyncStatus();
            DATA.Update();
        }    
        public object Source_Page1001_C2008() {
            // `m_HomePage` is returned without trimming, unlike most text fields on this page.
            return Data.m_HomePage;
        }    
        /// <summary>
        /// After storing the homepage, control 2022 is refreshed so that its `Enable_` result,
        /// which depends on `m_HomePage` being non-empty, is evaluated again.
        /// </summary>
        public void OnValidate_Page1001_C2008() {
            int cnr = 0;
            string value = "";
            cnr = 2008;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_HomePage = value;
            UpdateSyncStatus();
            DATA.Update();
            FORM.SubForm.UpdateItem(2022);
        }    
        public object Source_Page1001_C2022() {
            return "";
        }    
        public bool Enable_Page1001_C2022() {
            return Data.m_HomePage != "";
        }    
        /// <summary>
        /// Repeats the non-empty check from `Enable_Page1001_C2022` before passing the address to
        /// `BSH.OpenHyperLink` with two `true` flags.
        /// </summary>
        public void OnClick_Page1001_C2022() {
            if(Data.m_HomePage != "") {
                BSH.OpenHyperLink(this, Data.m_HomePage, true, true);
            }
        }    
        public object Source_Page1001_C2011() {
            return Data.m_Telefon1;
        }    
        /// <summary>
        /// Each phone number has two ways to dial: the field's `OnProperties_` handler and a
        /// separate button whose `Enable_` returns true only while the stored number is not "".
        /// Both paths pass the stored value to `PhoneCall`.
        /// </summary>
        public void OnValidate_Page1001_C2011() {
            int cnr = 0;
            string value = "";
            cnr = 2011;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Telefon1 = value;
            UpdateSyncStatus();
            DATA.Update();
        }    
        public void OnProperties_Page1001_C2011() {
            PhoneCall(Data.m_Telefon1);
        }    
        public object Source_Page1001_C2024() {
            return "";
        }    
        public bool Enable_Page1001_C2024() {
            return Data.m_Telefon1 != "";
        }    
        public void OnClick_Page1001_C2024() {
            PhoneCall(Data.m_Telefon1);
        }    
        public object Source_Page1001_C2015() {
            return CVbsBase.RTrim(Data.m_Tel1Kurz);
        }    
        /// <summary>
        /// The short-number fields (`m_Tel1Kurz` to `m_Tel3Kurz`), `m_Telefon3`, and both fax
        /// fields are stored with `DATA.Update` alone, without calling `UpdateSyncStatus`.
        /// </summary>
        public void OnValidate_Page1001_C2015() {
            int cnr = 0;
            string value = "";
            cnr = 2015;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Tel1Kurz = value;
            DATA.Update();
        }    
        public void OnProperties_Page1001_C2015() {
            PhoneCall(Data.m_Tel1Kurz);
        }    
        public object Source_Page1001_C2027() {
            return "";
        }    
        public bool Enable_Page1001_C2027() {
            return Data.m_Tel1Kurz != "";
        }    
        public void OnClick_Page1001_C2027() {
            PhoneCall(Data.m_Tel1Kurz);
        }    
        public object Source_Page1001_C2012() {
            return Data.m_Telefon2;
        }    
        public void OnValidate_Page1001_C2012() {
            int cnr = 0;
            string value = "";
            cnr = 2012;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Telefon2 = value;
            UpdateSyncStatus();
            DATA.Update();
        }    
        public void OnProperties_Page1001_C2012() {
            PhoneCall(Data.m_Telefon2);
        }    
        public object Source_Page1001_C2025() {
            return "";
        }    
        public bool Enable_Page1001_C2025() {
            return Data.m_Telefon2 != "";
        }    
        public void OnClick_Page1001_C2025() {
            PhoneCall(Data.m_Telefon2);
        }    
        public object Source_Page1001_C2016() {
            return CVbsBase.RTrim(Data.m_Tel2Kurz);
        }    
        public void OnValidate_Page1001_C2016() {
            int cnr = 0;
            string value = "";
            cnr = 2016;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Tel2Kurz = value;
            DATA.Update();
        }    
        public void OnProperties_Page1001_C2016() {
            PhoneCall(Data.m_Tel2Kurz);
        }    
        public object Source_Page1001_C2028() {
            return "";
        }    
        public bool Enable_Page1001_C2028() {
            return Data.m_Tel2Kurz != "";
        }    
        public void OnClick_Page1001_C2028() {
            PhoneCall(Data.m_Tel2Kurz);
        }    
        public object Source_Page1001_C2013() {
            return Data.m_Telefon3;
        }    
        public void OnValidate_Page1001_C2013() {
            int cnr = 0;
            string value = "";
            cnr = 2013;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Telefon3 = value;
            DATA.Update();
        }    
        public void OnProperties_Page1001_C2013() {
            PhoneCall(Data.m_Telefon3);
        }    
        public object Source_Page1001_C2026() {
            return "";
        }    
        public bool Enable_Page1001_C2026() {
            return Data.m_Telefon3 != "";
        }    
        public void OnClick_Page1001_C2026() {
            PhoneCall(Data.m_Telefon3);
        }    
        public object Source_Page1001_C2017() {
            return CVbsBase.RTrim(Data.m_Tel3Kurz);
        }    
        public void OnValidate_Page1001_C2017() {
            int cnr = 0;
            string value = "";
            cnr = 2017;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Tel3Kurz = value;
            DATA.Update();
        }    
        public void OnProperties_Page1001_C2017() {
            PhoneCall(Data.m_Tel3Kurz);
        }    
        public object Source_Page1001_C2029() {
            return "";
        }    
        public bool Enable_Page1001_C2029() {
            return Data.m_Tel3Kurz != "";
        }    
        public void OnClick_Page1001_C2029() {
            PhoneCall(Data.m_Tel3Kurz);
        }    
        /// <summary>
        /// The two fax fields have only source and validate handlers, with no dial button.
        /// </summary>
        public object Source_Page1001_C2014() {
            return CVbsBase.RTrim(Data.m_FaxNummer);
        }    
        public void OnValidate_Page1001_C2014() {
            int cnr = 0;
            string value = "";
            cnr = 2014;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_FaxNummer = value;
            DATA.Update();
        }    
        public object Source_Page1001_C2018() {
            return CVbsBase.RTrim(Data.m_FaxKurz);
        }    
        public void OnValidate_Page1001_C2018() {
            int cnr = 0;
            string value = "";
            cnr = 2018;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_FaxKurz = value;
            DATA.Update();
        }    
        public object Source_Page1001_C2009() {
            return CVbsBase.RTrim(Data.m_EMail);
        }
        public void OnValidate_Page1001_C2009() {
            int cnr = 0;
            string value = "";
            cnr = 2009;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_EMail = value;
            UpdateSyncStatus();
            DATA.Update();
        }
        public object Source_Page1001_C2010() {
            return "";
        }
        public bool Enable_Page1001_C2010() {
            return Data.m_EMail != "";
        }
        /// <summary>
        /// Sends the stored address to `BSH.MailTo`; control 2010 is enabled only while `m_EMail`
        /// is not "".
        /// </summary>
        public void OnClick_Page1001_C2010() {
            BSH.MailTo(this, Data.m_EMail);
        }
        public object Source_Page1001_C2021() {
            return "";
        }
        public void OnClick_Page1001_C2021() {
        }
        /// <summary>
        /// Installs Page1002 with different `SetSubForm` arguments than Page1001 and sets no
        /// context button.
        /// </summary>
        public void OnSelect_Page1002() {
            FORM.SetSubForm("Page1002", 548, 104);
            UpdateSubform();
        }
        public object Source_Page1002_C2002() {
            return CVbsBase.RTrim(Data.m_SUCHEN);
        }
        /// <summary>
        /// The search key is always stored in upper case, and control 2024 is refreshed afterwards.
        /// </summary>
        public void OnValidate_Page1002_C2002() {
            int cnr = 0;
            string value = "";
            cnr = 2002;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_SUCHEN = CVbsBase.UCase(value);
            UpdateSyncStatus();
            DATA.Update();
            FORM.SubForm.UpdateItem(2024);
        }
        public object Source_Page1002_C2001() {
            return CVbsBase.RTrim(Data.m_BrAnrede);
        }
        public void OnValidate_Page1002_C2001() {
            int cnr = 0;
            string value = "";
            cnr = 2001;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_BrAnrede = value;
            DATA.Update();
        }
        public object Source_Page1002_C2003() {
            return CVbsBase.RTrim(Data.m_zuHaeAnre);
        }
        public void OnValidate_Page1002_C2003() {
            int cnr = 0;
            string value = "";
            cnr = 2003;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_zuHaeAnre = value;
            DATA.Update();
        }
        public object Source_Page1002_C2004() {
            return CVbsBase.RTrim(Data.m_Psf);
        }
        public void OnValidate_Page1002_C2004() {
            int cnr = 0;
            string value = "";
            cnr = 2004;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Psf = value;
            DATA.Update();
        }
        public object Source_Page1002_C2005() {
            return CVbsBase.RTrim(CVbsBase.KeyStr(Data.m_PsfPlz, 8));
        }
        public void OnSetFocus_Page1002_C2005() {
        }
        public void OnKillFocus_Page1002_C2005() {
        }
        /// <summary>
        /// Works like the Page1001 postcode check, but the target field is `m_PsfPlz`. It does not
        /// compare against the stored value, sets no Ort, calls no `UpdateSyncStatus`, and moves no
        /// focus. When the lookup returns nothing, `m_PsfPlz` keeps its old value.
        /// </summary>
        public void OnValidate_Page1002_C2005() {
            int cnr = 0;
            string cs = "";
            cnr = 2005;
            cs = FORM.SubForm.GetControlData(cnr);
            if(mSearching) {
                return;
            }
            cs = CVbsBase.KeyStr(CVbsBase.LTrim(cs), 8);
            if(CVbsBase.Len(CVbsBase.RTrim(cs)) == 0) {
                Data.m_PsfPlz = "";
                DATA.Update();
                return;
            }
            IPostleitzahlen oPostleitzahlen = BSH.Main.Validate_PLZ(this, cs);
            if( ! SYSTEM.IsEmpty(oPostleitzahlen)) {
                Data.m_PsfPlz = CVbsBase.KeyStr(oPostleitzahlen.m_Plz, 8) + oPostleitzahlen.m_PlzSub;
                DATA.Update();
                return;
            }
        }
        public object Source_Page1002_C2006() {
            return CVbsBase.RTrim(Data.m_Selection1);
        }
        /// <summary>
        /// Selection fields are stored upper-cased, and here `DATA.Update` runs before
        /// `UpdateSyncStatus`.
        /// </summary>
        public void OnValidate_Page1002_C2006() {
            int cnr = 0;
            string value = "";
            cnr = 2006;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Selection1 = CVbsBase.UCase(value);
            DATA.Update();
            UpdateSyncStatus();
        }
        public object Source_Page1002_C2007() {
            return CVbsBase.RTrim(Data.m_Selection2);
        }
        public void OnValidate_Page1002_C2007() {
            int cnr = 0;
            string value = "";
            cnr = 2007;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Selection2 = CVbsBase.UCase(value);
            DATA.Update();
            UpdateSyncStatus();
        }
        public object Source_Page1002_C2008() {
            return CVbsBase.RTrim(Data.m_Branche);
        }
        public void OnValidate_Page1002_C2008() {
            int cnr = 0;
            string value = "";
            cnr = 2008;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Branche = value;
            DATA.Update();
        }
        /// <summary>
        /// The combo box's selected entry and its change handling are delegated to
        /// `SelectComboKondition` and `ValidateComboKondition`, both on the combo box fetched for
        /// control 2013.
        /// </summary>
        public object Source_Page1002_C2013() {
            return SelectComboKondition(GetComboBox(FORM.SubForm, 2013));
        }
        public void OnChange_Page1002_C2013() {
            ValidateComboKondition(GetComboBox(FORM.SubForm, 2013));
        }
        public object Source_Page1002_C2011() {
            return Data.m_SpKzJn;
        }
        /// <summary>
        /// Toggles `m_SpKzJn` and saves it; Page1003 control 2006 flips the same field, so the two
        /// checkboxes always agree.
        /// </summary>
        public void OnClick_Page1002_C2011() {
            Data.m_SpKzJn = ! Data.m_SpKzJn;
            DATA.Update();
        }
        public object Source_Page1002_C2009() {
            return CVbsBase.RTrim(Data.m_FibuKonto);
        }
        /// <summary>
        /// An account number is accepted as follows. A blank entry clears `m_FibuKonto`. A parsed
        /// value below 10000 shows a message and returns without storing, so the previous account
        /// stays. Any other value, including 10000 itself, is stored as `FormatLong` with width 8
        /// with leading blanks stripped by `LTrim`.
        /// </summary>
        public void OnValidate_Page1002_C2009() {
            int cnr = 0;
            string cs = "";
            int nKonto = 0;
            cnr = 2009;
            cs = FORM.SubForm.GetControlData(cnr);
            // The text is converted with `CastLong` before the blank check, but the number is used
            // only once the text has been found not to be blank.
            nKonto = SYSTEM.CastLong(cs);
            if(CVbsBase.RTrim(cs) == "") {
                Data.m_FibuKonto = "";
                DATA.Update();
                return;
            }
            if(nKonto < 10000) {
                Confirm("", "Die Kontonummer muß einen Wert > 10000 haben.");
                return;
            }
            Data.m_FibuKonto = CVbsBase.LTrim(SYSTEM.FormatLong(nKonto, 8));
            DATA.Update();
        }
        public object Source_Page1002_C2027() {
            return "";
        }
        /// <summary>
        /// Both type codes compared here carry a leading blank, so the button is enabled only when
        /// `m_DESTTYP` is exactly " 0" or " 3".
        /// </summary>
        public bool Enable_Page1002_C2027() {
            return Data.m_DESTTYP == " 0" || Data.m_DESTTYP == " 3";
        }
        /// <summary>
        /// The account button has two branches. If `m_FibuKonto` is set but not found in
        /// `Kontenplan`, it offers to create the account and then returns, whatever the answer.
        /// Otherwise, meaning the field is empty or the account exists, it opens a debtor or
        /// creditor search seeded with `m_FibuKonto`.
        /// </summary>
        public void OnClick_Page1002_C2027() {
            IKontenplan oKonto = Create_Kontenplan();
            // The lookup key is "P" followed by the account in eight-place `KeyStr` form, and the
            // 9 passed as length equals 1 + 8, so the whole key is matched.
            if(Data.m_FibuKonto != "" && ! oKonto.FindFirst("P" + CVbsBase.KeyStr(Data.m_FibuKonto, 8), 9)) {
                if("Yes" == Confirm("YesNo", "Konto " + Data.m_FibuKonto + " anlegen?")) {
                    oKonto.o_Typ = "P";
                    oKonto.o_Konto = Data.m_FibuKonto;
                    oKonto.o_Name = Data.m_Name1;
                    // A new account is created with type "P", with `m_Name1` as its name, and with
                    // `o_KzKasse` set to "L" for `m_DESTTYP` " 3" or " " for any other type.
                    oKonto.o_KzKasse = IIF(Data.m_DESTTYP == " 3", "L", " ");
                    oKonto.Insert();
                    Confirm("", "Das Konto wurde angelegt.");
                }
                return;
            }
            // Only " 0" opens the debtor search; every other type opens the creditor search, and
            // since the button is enabled only for " 0" or " 3", that means " 3".
            if(Data.m_DESTTYP == " 0") {
                oKonto = BSH.Main.Search_Debitor(this, Data.m_FibuKonto);
            } else {
                oKonto = BSH.Main.Search_Kreditor(this, Data.m_FibuKonto);
            }
            // A selection from the search is applied only if it is not empty, differs from the
            // current account, and the user confirms; control 2009 is then refreshed to show the
            // new number.
            if( ! SYSTEM.IsEmpty(oKonto) && oKonto.m_Konto != Data.m_FibuKonto) {
                if("Yes" == Confirm("YesNo", "Soll das Konto in " + oKonto.m_Konto + " geändert werden?")) {
                    Data.m_FibuKonto = oKonto.m_Konto;
                    DATA.Update();
                    FORM.SubForm.UpdateItem(2009);
                }
            }
        }
        public object Source_Page1002_C2010() {
            return Data.m_KzDivers;
        }
        public void OnClick_Page1002_C2010() {
            Data.m_KzDivers = ! Data.m_KzDivers;
            DATA.Update();
        }
        public object Source_Page1002_C2012() {
            return CVbsBase.RTrim(Data.m_UstId1);
        }
        public void OnValidate_Page1002_C2012() {
            int cnr = 0;
            string value = "";
            cnr = 2012;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_UstId1 = CVbsBase.UCase(value);
            FORM.SubForm.UpdateItem(2029);
            DATA.Update();
        }
        public object Source_Page1002_C2021() {
            // The `UStG13b` flag is read and toggled on `oKonditionen` rather than on a `Data`
            // field, and the button is always enabled.
            return oKonditionen.GetUStG13b();
        }
        public bool Enable_Page1002_C2021() {
            return true;
        }
        public void OnClick_Page1002_C2021() {
            oKonditionen.SetUStG13b( ! oKonditionen.GetUStG13b());
        }
        public object Source_Page1002_C2016() {
            // The credit limit is formatted to width 9 with two decimals and shown without leading
            // blanks; input is converted back with `CastDouble`.
            return CVbsBase.LTrim(SYSTEM.FormatDouble(Data.m_KreditLimi, 9, 2));
        }
        public void OnValidate_Page1002_C2016() {
            int cnr = 0;
            string value = "";
            cnr = 2016;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_KreditLimi = SYSTEM.CastDouble(value);
            DATA.Update();
        }
        public object Source_Page1002_C2018() {
            return Data.m_MahnenJN;
        }
        public void OnClick_Page1002_C2018() {
            Data.m_MahnenJN = ! Data.m_MahnenJN;
            DATA.Update();
        }
        public object Source_Page1002_C2024() {
            // Values shown under the keys "RE-SCHEMA", "LEITWEG-ID", "KRED-NR" and "EMAIL-RNG"
            // come from `luDestStatus`, keyed by `m_DESTDEBNR`, and changes are written back
            // through `setDestStatusC`.
            return luDestStatus(Data.m_DESTDEBNR, "RE-SCHEMA").m_StText;
        }
        /// <summary>
        /// The "RE-SCHEMA" entry can be edited only for `m_DESTTYP` " 3".
        /// </summary>
        public bool Enable_Page1002_C2024() {
            return Data.m_DESTTYP == " 3";
        }
        public void OnValidate_Page1002_C2024() {
            int cnr = 0;
            string value = "";
            cnr = 2024;
            value = FORM.SubForm.GetControlData(cnr);
            // Only the "RE-SCHEMA" value is cut or padded to ten places with `KeyStr` before it is
            // stored.
            setDestStatusC(Data.m_DESTDEBNR, "RE-SCHEMA", CVbsBase.KeyStr(value, 10));
        }
        public object Source_Page1002_C2022() {
            return oKonditionen.GetKonditionValid();
        }
        /// <summary>
        /// After the validity flag is toggled, controls 2014, 2015 and 2017 are refreshed because
        /// their `Enable_` handlers return that flag.
        /// </summary>
        public void OnClick_Page1002_C2022() {
            oKonditionen.SetKonditionValid( ! oKonditionen.GetKonditionValid());
            FORM.SubForm.UpdateItem(2014);
            FORM.SubForm.UpdateItem(2015);
            FORM.SubForm.UpdateItem(2017);
        }
        public object Source_Page1002_C2014() {
            return CVbsBase.LTrim(SYSTEM.FormatLong(oKonditionen.GetFaelligTage(), 2));
        }
        public bool Enable_Page1002_C2014() {
            return oKonditionen.GetKonditionValid();
        }
        /// <summary>
        /// `m_SkontoTole` is handled as a fixed 50-character layout: places 1 to 4 for
        /// `SkontoSatz`, 5 to 6 for `SkontoTage`, 7 to 8 for `FaelligTage`, and 9 to 50 for the
        /// rest. This handler keeps places 1 to 6 and 9 to 50 and writes the new two-place day
        /// count into 7 to 8, giving 6 + 2 + 42 = 50.
        /// </summary>
        public void OnValidate_Page1002_C2014() {
            int nData = 0;
            string cs = "";
            nData = SYSTEM.CastLong(FORM.SubForm.GetControlData(2014));
            cs = CVbsBase.KeyStr(Data.m_SkontoTole, 50);
            // The 50-place length holds only while `FormatLong(nData, 2)` yields exactly two
            // characters.
            cs = CVbsBase.SubStr(cs, 1, 6) + SYSTEM.FormatLong(nData, 2) + CVbsBase.SubStr(cs, 9, 42);
            Data.m_SkontoTole = cs;
            DATA.Update();
        }
        public object Source_Page1002_C2015() {
            return CVbsBase.LTrim(SYSTEM.FormatLong(oKonditionen.GetSkontoTage(), 2));
        }
        public bool Enable_Page1002_C2015() {
            return oKonditionen.GetKonditionValid();
        }
        /// <summary>
        /// Writes `SkontoTage` into places 5 to 6 while keeping places 1 to 4 and 7 to 50, giving 4
        /// + 2 + 44 = 50 characters.
        /// </summary>
        public void OnValidate_Page1002_C2015() {
            int nData = 0;
            string cs = "";
            nData = SYSTEM.CastLong(FORM.SubForm.GetControlData(2015));
            cs = CVbsBase.KeyStr(Data.m_SkontoTole, 50);
            cs = CVbsBase.SubStr(cs, 1, 4) + SYSTEM.FormatLong(nData, 2) + CVbsBase.SubStr(cs, 7, 44);
            Data.m_SkontoTole = cs;
            DATA.Update();
        }
        public object Source_Page1002_C2017() {
            return CVbsBase.LTrim(SYSTEM.FormatDouble(oKonditionen.GetSkontoSatz(), 4, 2));
        }
        public bool Enable_Page1002_C2017() {
            return oKonditionen.GetKonditionValid();
        }
        /// <summary>
        /// Writes the rate as `FormatDouble(nData, 4, 2)` into places 1 to 4 and keeps places 5 to
        /// 50, giving 4 + 46 = 50; the layout holds only while that formatted value is four
        /// characters long.
        /// </summary>
        public void OnValidate_Page1002_C2017() {
            double nData = 0;
            string cs = "";
            nData = SYSTEM.CastDouble(FORM.SubForm.GetControlData(2017));
            cs = CVbsBase.KeyStr(Data.m_SkontoTole, 50);
            cs = SYSTEM.FormatDouble(nData, 4, 2) + CVbsBase.SubStr(cs, 5, 46);
            Data.m_SkontoTole = cs;
            DATA.Update();
        }
        public object Source_Page1002_C2023() {
            return oKonditionen.GetLastschriftBank1();
        }
        public void OnClick_Page1002_C2023() {
            oKonditionen.SetLastschriftBank1( ! oKonditionen.GetLastschriftBank1());
        }
        public object Source_Page1002_C2025() {
            return CVbsBase.RTrim(Data.m_EDocType);
        }
        /// <summary>
        /// An entered document type is cut or padded to ten places and then right-trimmed. A
        /// non-empty value must match the start of a `BelegDocumentType` key over its own length.
        /// If no record matches, the handler returns and `m_EDocType` keeps its old value. If one
        /// matches, the `m_Code` of the first match is stored, so for example "AB" stores the code
        /// of the first record whose key begins with "AB". An empty value clears the field.
        /// </summary>
        public void OnValidate_Page1002_C2025() {
            string value = "";
            value = FORM.SubForm.GetControlData(2025);
            value = CVbsBase.RTrim(CVbsBase.KeyStr(value, 10));
            IBelegDocumentType oType = Create_BelegDocumentType();
            if(value != "") {
                if( ! oType.FindFirst(value, CVbsBase.LEN(value))) {
                    return;
                }
                value = oType.m_Code;
            }
            Data.m_EDocType = value;
            DATA.Update();
        }
        public object Source_Page1002_C2026() {
            return "";
        }
        /// <summary>
        /// Opens the document type search seeded with the current code, and stores and redisplays
        /// only a non-empty selection.
        /// </summary>
        public void OnClick_Page1002_C2026() {
            IBelegDocumentType oData = BSH.Main.Search_BelegDocumentType(this, Data.m_EDocType);
            if( ! SYSTEM.IsEmpty(oData)) {
                Data.m_EDocType = oData.m_Code;
                DATA.Update();
                FORM.SubForm.UpdateItem(2025);
            }
        }
        public object Source_Page1002_C2019() {
            return luDestStatus(Data.m_DESTDEBNR, "LEITWEG-ID").m_StText;
        }
        /// <summary>
        /// Changing the "LEITWEG-ID" entry refreshes control 2029, whose text comes from
        /// `GetPeppolAddr`; `OnValidate_Page1002_C2012` refreshes the same control after a change
        /// to `m_UstId1`.
        /// </summary>
        public void OnValidate_Page1002_C2019() {
            int cnr = 0;
            string value = "";
            cnr = 2019;
            value = FORM.SubForm.GetControlData(cnr);
            setDestStatusC(Data.m_DESTDEBNR, "LEITWEG-ID", value);
            FORM.SubForm.UpdateItem(2029);
        }
        public object Source_Page1002_C2020() {
            return luDestStatus(Data.m_DESTDEBNR, "KRED-NR").m_StText;
        }
        public void OnValidate_Page1002_C2020() {
            int cnr = 0;
            string value = "";
            cnr = 2020;
            value = FORM.SubForm.GetControlData(cnr);
            setDestStatusC(Data.m_DESTDEBNR, "KRED-NR", value);
        }
        public object Source_Page1002_C2028() {
            return luDestStatus(Data.m_DESTDEBNR, "EMAIL-RNG").m_StText;
        }
        public void OnValidate_Page1002_C2028() {
            int cnr = 0;
            string value = "";
            cnr = 2028;
            value = FORM.SubForm.GetControlData(cnr);
            setDestStatusC(Data.m_DESTDEBNR, "EMAIL-RNG", value);
        }
        public object Source_Page1002_C2029() {
            return GetPeppolAddr();
        }
        public void OnValidate_Page1002_C2029() {
            // Whatever is typed into control 2029 is stored directly in `m_PeppolAddr`, without
            // trimming or case change.
            Data.m_PeppolAddr = FORM.SubForm.GetControlData(2029);
            DATA.Update();
        }
        /// <summary>
        /// Installs Page1003 with zero for both numeric `SetSubForm` arguments.
        /// </summary>
        public void OnSelect_Page1003() {
            FORM.SetSubForm("Page1003", 0, 0);
            UpdateSubform();
        }
        public object Source_Page1003_C2001() {
            return CVbsBase.RTrim(Data.m_Info1);
        }
        public void OnValidate_Page1003_C2001() {
            int cnr = 0;
            string value = "";
            cnr = 2001;
            value = FORM.SubForm.GetControlData(cnr);
            // All four info fields are stored upper-cased, followed by `UpdateSyncStatus` and
            // `DATA.Update`.
            Data.m_Info1 = CVbsBase.UCase(value);
            UpdateSyncStatus();
            DATA.Update();
        }
        public object Source_Page1003_C2002() {
            return CVbsBase.RTrim(Data.m_Info2);
        }
        public void OnValidate_Page1003_C2002() {
            int cnr = 0;
            string value = "";
            cnr = 2002;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Info2 = CVbsBase.UCase(value);
            UpdateSyncStatus();
            DATA.Update();
        }
        public object Source_Page1003_C2003() {
            return CVbsBase.RTrim(Data.m_Info3);
        }
        public void OnValidate_Page1003_C2003() {
            int cnr = 0;
            string value = "";
            cnr = 2003;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Info3 = CVbsBase.UCase(value);
            UpdateSyncStatus();
            DATA.Update();
        }
        public object Source_Page1003_C2004() {
            return CVbsBase.RTrim(Data.m_Info4);
        }
        public void OnValidate_Page1003_C2004() {
            int cnr = 0;
            string value = "";
            cnr = 2004;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Info4 = CVbsBase.UCase(value);
            UpdateSyncStatus();
            DATA.Update();
        }
        public object Source_Page1003_C2007() {
            return CVbsBase.RTrim(Data.m_Land);
        }
        public void OnValidate_Page1003_C2007() {
            int cnr = 0;
            string value = "";
            cnr = 2007;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_Land = value;
            DATA.Update();
        }
        public object Source_Page1003_C2008() {
            return CVbsBase.RTrim(Data.m_LandName);
        }
        public void OnValidate_Page1003_C2008() {
            int cnr = 0;
            string value = "";
            cnr = 2008;
            value = FORM.SubForm.GetControlData(cnr);
            Data.m_LandName = value;
            DATA.Update();
        }
        /// <summary>
        /// The multi-line text is read from `BSH.LoadTextBlob` under 21 and "KI", keyed by
        /// `m_DESTDEBNR`, rather than from a `Data` field.
        /// </summary>
        public object Source_Page1003_C2005() {
            return BSH.LoadTextBlob(21, "KI", Data.m_DESTDEBNR);
        }
        /// <summary>
        /// Clears the text box's `Modify` flag on entry, so that `OnKillFocus_Page1003_C2005` saves
        /// only edits made during this visit to the control.
        /// </summary>
        public void OnSetFocus_Page1003_C2005() {
            FORM.SubForm.GetTextBox(2005).Modify = false;
        }
        public void OnKillFocus_Page1003_C2005() {
            IVbsTextBox oTextBox = FORM.SubForm.GetTextBox(2005);
            // The blob is written back only when `Modify` shows the text was changed, and it is
            // saved under the same 21, "KI" and `m_DESTDEBNR` key it was loaded from, with `false`
            // as the last argument.
            if(oTextBox.Modify) {
                BSH.SaveTextBlob(21, "KI", Data.m_DESTDEBNR, oTextBox.Text, false);
            }
        }
        public object Source_Page1003_C2006() {
            return Data.m_SpKzJn;
        }
        /// <summary>
        /// Flips the same `m_SpKzJn` field as Page1002 control 2011.
        /// </summary>
        public void OnClick_Page1003_C2006() {
            Data.m_SpKzJn = ! Data.m_SpKzJn;
            DATA.Update();
        }
        public void OnSelect_Page1004() {
            FORM.SetSubForm("Page1004", 0, 0);
            UpdateSubform();
        }
        public object Source_Page1004_C2001() {
            // Shows `m_DESTDEBNR` in its fifteen-place `KeyStr` form without trimming.
            return CVbsBase.KeyStr(Data.m_DESTDEBNR, 15);
        }
    }
}
