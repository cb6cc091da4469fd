/*
 * Event handlers for five sub-forms of one form module: the unit-price share page "EPAnteile", the
 * tenderer grid "Bieter", the tenderer price page "BieterPreise", the "Dimensionen" grid and the
 * "Gemeinkosten" page. Each OnSelect_ handler switches the form to its sub-form and redraws it.
 * The Source_ handlers mostly read fields of the current position through LuDataField keyed by
 * Data.m_RefKey, and most Enable_ handlers depend on oBTree.IsEditable(). Validation usually reads
 * the control text, passes it to OnValidateField under a field name and calls UpdateSubform.
 * Tenderer data goes through oTender, and the grids 2001 and 2002 on the price page are linked
 * through a key built from the current tenderer row.
 */
using System;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated {
    // Code-File Module fm004000_code deklarieren.
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code {
        // EventHandler(OnSelect) : SubForm
        public void OnSelect_EPAnteile() {
            // Kenn holds the label text for one share row, rebuilt for each share that passes its
            // test.
            string Kenn = "";
            string Strich = "";
            // Dotted filler appended to each share label, so the label runs out into a leader line
            // beside its input field.
            Strich = ".. . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . .";
            // Subform
            base.FORM.SetSubForm("EPAnteile");
            // Share i is labelled only when the header's share count m_AnzEPAnt is at least i and
            // its name is not empty; with a count of 3 and an empty second name, only controls
            // 1002 and 1004 get new text and 1003 keeps what it had.
            if(this.oBTree.mVorlaufEx.m_AnzEPAnt >= 1 && this.oBTree.mVorlaufEx.m_BezEPAnt1 != "") {
                Kenn = this.oBTree.mVorlaufEx.m_BezEPAnt1 + Strich;
                base.FORM.SubForm.SetControlText(1002, Kenn);
            }
            if(this.oBTree.mVorlaufEx.m_AnzEPAnt >= 2 && this.oBTree.mVorlaufEx.m_BezEPAnt2 != "") {
                Kenn = this.oBTree.mVorlaufEx.m_BezEPAnt2 + Strich;
                base.FORM.SubForm.SetControlText(1003, Kenn);
            }
            if(this.oBTree.mVorlaufEx.m_AnzEPAnt >= 3 && this.oBTree.mVorlaufEx.m_BezEPAnt3 != "") {
                Kenn = this.oBTree.mVorlaufEx.m_BezEPAnt3 + Strich;
                base.FORM.SubForm.SetControlText(1004, Kenn);
            }
            if(this.oBTree.mVorlaufEx.m_AnzEPAnt >= 4 && this.oBTree.mVorlaufEx.m_BezEPAnt4 != "") {
                Kenn = this.oBTree.mVorlaufEx.m_BezEPAnt4 + Strich;
                base.FORM.SubForm.SetControlText(1005, Kenn);
            }
            if(this.oBTree.mVorlaufEx.m_AnzEPAnt >= 5 && this.oBTree.mVorlaufEx.m_BezEPAnt5 != "") {
                Kenn = this.oBTree.mVorlaufEx.m_BezEPAnt5 + Strich;
                base.FORM.SubForm.SetControlText(1006, Kenn);
            }
            if(this.oBTree.mVorlaufEx.m_AnzEPAnt >= 6 && this.oBTree.mVorlaufEx.m_BezEPAnt6 != "") {
                Kenn = this.oBTree.mVorlaufEx.m_BezEPAnt6 + Strich;
                base.FORM.SubForm.SetControlText(1007, Kenn);
            }
            // UpdateSubform runs once after all labels are set, so the first redraw of the page
            // already shows the new texts.
            UpdateSubform();
        }
        // EventHandler : INPUT. Eingabe der Artikelposition
        public Object Source_EPAnteile_C2028() {
            // The position number is read from the current position, the one whose key is
            // Data.m_RefKey.
            return LuDataField(Data.m_RefKey, "PosNr");
        }
        public bool Enable_EPAnteile_C2028() { // EingabeFeld=[2028]
            // The position number can be changed only while the document tree allows edits.
            return this.oBTree.IsEditable();
        }
        public void OnValidate_EPAnteile_C2028() { // EingabeFeld=[2028]
            int Control = 0;
            string Eingabe = "";
            Control = 2028;
            // Typical validate pattern: read the raw control text, hand it to OnValidateField
            // under the position field name, then redraw so fields derived from it show the new
            // state.
            Eingabe = base.FORM.SubForm.GetControlData(Control);
            OnValidateField("PosNr", Eingabe);
            UpdateSubform();
        }
        // EventHandler : INPUT. Eingabe des GAEB-Einheitenzeichens
        public Object Source_EPAnteile_C2019() {
            return LuDataField(Data.m_RefKey, "GAEBxOZ");
        }
        // EventHandler : INPUT. Eingabe der Zeit
        public Object Source_EPAnteile_C2016() {
            return LuDataField(Data.m_RefKey, "EFBZeit");
        }
        public void OnValidate_EPAnteile_C2016() { // EingabeFeld=[2016]
        }
        public Object Source_EPAnteile_C2017() {
            // The time label comes from the header record mVorlaufEx rather than from the
            // position.
            return oBTree.mVorlaufEx.m_BezZeit;
        }
        public void OnValidate_EPAnteile_C2017() { // EingabeFeld=[2017]
        }
        // EventHandler : INPUT. Eingabe des EP-Anteils 1
        public Object Source_EPAnteile_C2003() {
            // Share amounts 1 to 6 map to the fields EPAnt1Btr to EPAnt6Btr of the current
            // position, in control order 2003 to 2008.
            return LuDataField(Data.m_RefKey, "EPAnt1Btr");
        }
        public void OnValidate_EPAnteile_C2003() { // EingabeFeld=[2003]
            int Control = 0;
            Control = 2003;
            base.FORM.SubForm.GetControlData(Control);
        }
        // EventHandler : INPUT. Eingabe des EP-Anteils 2
        public Object Source_EPAnteile_C2004() {
            return LuDataField(Data.m_RefKey, "EPAnt2Btr");
        }
        public void OnValidate_EPAnteile_C2004() { // EingabeFeld=[2004]
        }
        // EventHandler : INPUT. Eingabe des EP-Anteils 3
        public Object Source_EPAnteile_C2005() {
            return LuDataField(Data.m_RefKey, "EPAnt3Btr");
        }
        public void OnValidate_EPAnteile_C2005() { // EingabeFeld=[2005]
        }
        // EventHandler : INPUT. Eingabe des EP-Anteils 4
        public Object Source_EPAnteile_C2006() {
            return LuDataField(Data.m_RefKey, "EPAnt4Btr");
        }
        public void OnValidate_EPAnteile_C2006() { // EingabeFeld=[2006]
        }
        // EventHandler : INPUT. Eingabe des EP-Anteils 5
        public Object Source_EPAnteile_C2007() {
            return LuDataField(Data.m_RefKey, "EPAnt5Btr");
        }
        public void OnValidate_EPAnteile_C2007() { // EingabeFeld=[2007]
        }
        // EventHandler : INPUT. Eingabe des EP-Anteils 6
        public Object Source_EPAnteile_C2008() {
            return LuDataField(Data.m_RefKey, "EPAnt6Btr");
        }
        public void OnValidate_EPAnteile_C2008() { // EingabeFeld=[2008]
        }
        // EventHandler : CHECKBOX. Eingabe der Dezimalstellenanzahl für EP-Anteil 1
        public Object Source_EPAnteile_C2009() {
            // Checkboxes 2009 to 2014 show EPAnt1VH to EPAnt6VH of the current position.
            return LuDataField(Data.m_RefKey, "EPAnt1VH");
        }
        public bool Enable_EPAnteile_C2009() { // EingabeFeld=[2009]
            // Checkbox i is enabled only when the share count is at least i+1, so it never applies
            // to the last configured share; with m_AnzEPAnt = 4, checkboxes 2009, 2010 and 2011
            // are enabled and 2012 and 2013 are not.
            return this.oBTree.mVorlaufEx.m_AnzEPAnt >= 2;
        }
        public void OnValidate_EPAnteile_C2009() { // EingabeFeld=[2009]
            int Control = 0;
            string Eingabe = "";
            Control = 2009;
            Eingabe = base.FORM.SubForm.GetControlData(Control);
            // The checkbox value is passed as the control text, like the text inputs, and
            // OnValidateField stores it in EPAnt1VH.
            OnValidateField("EPAnt1VH", Eingabe);
            UpdateSubform();
        }
        // EventHandler : CHECKBOX. Eingabe der Dezimalstellenanzahl für EP-Anteil 2
        public Object Source_EPAnteile_C2010() {
            return LuDataField(Data.m_RefKey, "EPAnt2VH");
        }
        public bool Enable_EPAnteile_C2010() { // EingabeFeld=[2010]
            return this.oBTree.mVorlaufEx.m_AnzEPAnt >= 3;
        }
        public void OnValidate_EPAnteile_C2010() { // EingabeFeld=[2010]
            int Control = 0;
            string Eingabe = "";
            Control = 2010;
            Eingabe = base.FORM.SubForm.GetControlData(Control);
            OnValidateField("EPAnt2VH", Eingabe);
            UpdateSubform();
        }
        // EventHandler : CHECKBOX. Eingabe der Dezimalstellenanzahl für EP-Anteil 3
        public Object Source_EPAnteile_C2011() {
            return LuDataField(Data.m_RefKey, "EPAnt3VH");
        }
        public bool Enable_EPAnteile_C2011() { // EingabeFeld=[2011]
            return this.oBTree.mVorlaufEx.m_AnzEPAnt >= 4;
        }
        public void OnValidate_EPAnteile_C2011() { // EingabeFeld=[2011]
            int Control = 0;
            string Eingabe = "";
            Control = 2011;
            Eingabe = base.FORM.SubForm.GetControlData(Control);
            OnValidateField("EPAnt3VH", Eingabe);
            UpdateSubform();
        }
        // EventHandler : CHECKBOX. Eingabe der Dezimalstellenanzahl für EP-Anteil 4
        public Object Source_EPAnteile_C2012() {
            return LuDataField(Data.m_RefKey, "EPAnt4VH");
        }
        public bool Enable_EPAnteile_C2012() { // EingabeFeld=[2012]
            return this.oBTree.mVorlaufEx.m_AnzEPAnt >= 5;
        }
        public void OnValidate_EPAnteile_C2012() { // EingabeFeld=[2012]
            int Control = 0;
            string Eingabe = "";
            Control = 2012;
            Eingabe = base.FORM.SubForm.GetControlData(Control);
            OnValidateField("EPAnt4VH", Eingabe);
            UpdateSubform();
        }
        // EventHandler : CHECKBOX. Eingabe der Dezimalstellenanzahl für EP-Anteil 5
        public Object Source_EPAnteile_C2013() {
            return LuDataField(Data.m_RefKey, "EPAnt5VH");
        }
        public bool Enable_EPAnteile_C2013() { // EingabeFeld=[2013]
            return this.oBTree.mVorlaufEx.m_AnzEPAnt >= 6;
        }
        public void OnValidate_EPAnteile_C2013() { // EingabeFeld=[2013]
            int Control = 0;
            string Eingabe = "";
            Control = 2013;
            Eingabe = base.FORM.SubForm.GetControlData(Control);
            OnValidateField("EPAnt5VH", Eingabe);
            UpdateSubform();
        }
        // EventHandler : CHECKBOX. Eingabe der Dezimalstellenanzahl für EP-Anteil 6
        public Object Source_EPAnteile_C2014() {
            return LuDataField(Data.m_RefKey, "EPAnt6VH");
        }
        public bool Enable_EPAnteile_C2014() { // EingabeFeld=[2014]
            // The checkbox for share 6 stays disabled whatever the share count is, in line with
            // the i+1 rule above, since no seventh share exists.
            return false;
        }
        public void OnValidate_EPAnteile_C2014() { // EingabeFeld=[2014]
            int Control = 0;
            string Eingabe = "";
            Control = 2014;
            Eingabe = base.FORM.SubForm.GetControlData(Control);
            OnValidateField("EPAnt6VH", Eingabe);
            UpdateSubform();
        }
        // EventHandler : INPUT. Eingabe der Ausgangsart für BZ-Position im Bild
        public Object Source_EPAnteile_C2029() {
            // BZU_PosNr and BZ2_PosNr are two separate position references with their own GAEB
            // fields (2030 and 2032), and both are edited the same way.
            return LuDataField(Data.m_RefKey, "BZU_PosNr");
        }
        public bool Enable_EPAnteile_C2029() { // EingabeFeld=[2029]
            return this.oBTree.IsEditable();
        }
        public void OnValidate_EPAnteile_C2029() { // EingabeFeld=[2029]
            int Control = 0;
            string Eingabe = "";
            Control = 2029;
            Eingabe = base.FORM.SubForm.GetControlData(Control);
            OnValidateField("BZU_PosNr", Eingabe);
            UpdateSubform();
        }
        // EventHandler : INPUT. Eingabe der GAEB-Bedingung für BZ-Position im Bild
        public Object Source_EPAnteile_C2030() {
            return LuDataField(Data.m_RefKey, "BZU_GAEBxOZ");
        }
        public void OnValidate_EPAnteile_C2030() { // EingabeFeld=[2030]
        }
        // EventHandler : INPUT. Eingabe der Ausgangsart für BZ-Position im Zwischenspeicher
        public Object Source_EPAnteile_C2031() {
            return LuDataField(Data.m_RefKey, "BZ2_PosNr");
        }
        public bool Enable_EPAnteile_C2031() { // EingabeFeld=[2031]
            return this.oBTree.IsEditable();
        }
        public void OnValidate_EPAnteile_C2031() { // EingabeFeld=[2031]
            int Control = 0;
            string Eingabe = "";
            Control = 2031;
            Eingabe = base.FORM.SubForm.GetControlData(Control);
            OnValidateField("BZ2_PosNr", Eingabe);
            UpdateSubform();
        }
        // EventHandler : INPUT. Eingabe der GAEB-Bedingung für BZ-Position im Zwischenspeicher
        public Object Source_EPAnteile_C2032() {
            return LuDataField(Data.m_RefKey, "BZ2_GAEBxOZ");
        }
        // EventHandler : INPUT. Eingabe der Zusammenzählgruppe
        public Object Source_EPAnteile_C2020() {
            // ZZGrpNr and ZZLfdNr are edited through the same read, validate and redraw pattern,
            // and both are gated by IsEditable.
            return LuDataField(Data.m_RefKey, "ZZGrpNr");
        }
        public bool Enable_EPAnteile_C2020() { // EingabeFeld=[2020]
            return this.oBTree.IsEditable();
        }
        public void OnValidate_EPAnteile_C2020() { // EingabeFeld=[2020]
            int Control = 0;
            string Eingabe = "";
            Control = 2020;
            Eingabe = base.FORM.SubForm.GetControlData(Control);
            OnValidateField("ZZGrpNr", Eingabe);
            UpdateSubform();
        }
        // EventHandler : INPUT. Eingabe der lfd. Strich-nummer für ZZ
        public Object Source_EPAnteile_C2021() {
            return LuDataField(Data.m_RefKey, "ZZLfdNr");
        }
        public bool Enable_EPAnteile_C2021() { // EingabeFeld=[2021]
            return this.oBTree.IsEditable();
        }
        public void OnValidate_EPAnteile_C2021() { // EingabeFeld=[2021]
            int Control = 0;
            string Eingabe = "";
            Control = 2021;
            Eingabe = base.FORM.SubForm.GetControlData(Control);
            OnValidateField("ZZLfdNr", Eingabe);
            UpdateSubform();
        }
        // EventHandler : RADIO. Eingabe der EP-Aufgliederung: keine
        public Object Source_EPAnteile_C2015() {
            // The three radio buttons 2015, 2001 and 2002 are all bound to EPAufglType; each
            // button stands for one value (0, 1 or 2).
            return LuDataField(Data.m_RefKey, "EPAufglType");
        }
        public bool Enable_EPAnteile_C2015() { // EingabeFeld=[2015]
            return this.oBTree.IsEditable();
        }
        public void OnClick_EPAnteile_C2015() { // EingabeFeld=[2015]
            int Wert = 0;
            Wert = 0;
            // The value is written and the page redrawn only when it really changes; if
            // EPAufglType is already 0, clicking this button does nothing.
            if(base.SYSTEM.CastLong(LuDataField(Data.m_RefKey, "EPAufglType")) != Wert) {
                OnValidateField("EPAufglType", Wert);
                UpdateSubform();
            }
        }
        // EventHandler : RADIO. Eingabe der EP-Aufgliderung: wie Langtext
        public Object Source_EPAnteile_C2001() {
            return LuDataField(Data.m_RefKey, "EPAufglType");
        }
        public bool Enable_EPAnteile_C2001() { // EingabeFeld=[2001]
            return this.oBTree.IsEditable();
        }
        public void OnClick_EPAnteile_C2001() { // EingabeFeld=[2001]
            int Wert = 0;
            Wert = 1;
            // When EPAufglType is 2 and this button is clicked, CastLong gives 2, which differs
            // from 1, so 1 is validated into the field and the page is redrawn.
            if(base.SYSTEM.CastLong(LuDataField(Data.m_RefKey, "EPAufglType")) != Wert) {
                OnValidateField("EPAufglType", Wert);
                UpdateSubform();
            }
        }
        // EventHandler : RADIO. Eingabe der EP-Aufgliderung: MIT Faktor
        public Object Source_EPAnteile_C2002() {
            return LuDataField(Data.m_RefKey, "EPAufglType");
        }
        public bool Enable_EPAnteile_C2002() { // EingabeFeld=[2002]
            return this.oBTree.IsEditable();
        }
        public void OnClick_EPAnteile_C2002() { // EingabeFeld=[2002]
            int Wert = 0;
            Wert = 2;
            if(base.SYSTEM.CastLong(LuDataField(Data.m_RefKey, "EPAufglType")) != Wert) {
                OnValidateField("EPAufglType", Wert);
                UpdateSubform();
            }
        }
        // EventHandler : INPUT. Option GAEB-Leistungsbeschreibung übergeben
        public Object Source_EPAnteile_C2018() {
            return LuDataField(Data.m_RefKey, "GAEBxFrM");
        }
        public bool Enable_EPAnteile_C2018() { // EingabeFeld=[2018]
            return this.oBTree.IsEditable();
        }
        public void OnClick_EPAnteile_C2018() { // EingabeFeld=[2018]
            // Toggle: the negated current value of m_GAEBxFrM on the data record is passed to
            // OnValidateField, so each click flips the option.
            OnValidateField("GAEBxFrM", !this.Data.m_GAEBxFrM);
            UpdateSubform();
        }
        // EventHandler : INPUT. ausgeben in Datei mit TRenn 01 und der Langtext mit TRenn LT
        public Object Source_EPAnteile_C2022() {
            // Controls 2022 to 2027 all display the same GAEBxTyp field of the current position.
            return LuDataField(Data.m_RefKey, "GAEBxTyp");
        }
        public bool Enable_EPAnteile_C2022() { // EingabeFeld=[2022]
            return this.oBTree.IsEditable();
        }
        public void OnClick_EPAnteile_C2022() { // EingabeFeld=[2022]
        }
        // EventHandler : INPUT. ausgeben in Datei mit TRenn 55 und der Rest normale ZEileneingabe im Text
        public Object Source_EPAnteile_C2023() {
            return LuDataField(Data.m_RefKey, "GAEBxTyp");
        }
        public bool Enable_EPAnteile_C2023() { // EingabeFeld=[2023]
            return this.oBTree.IsEditable();
        }
        public void OnClick_EPAnteile_C2023() { // EingabeFeld=[2023]
        }
        // EventHandler : INPUT. ausgeben in Datei wie Kurztext, wird im Leistungsverzeichnis mit Kurztext abgerechnet
        public Object Source_EPAnteile_C2024() {
            return LuDataField(Data.m_RefKey, "GAEBxTyp");
        }
        public bool Enable_EPAnteile_C2024() { // EingabeFeld=[2024]
            return this.oBTree.IsEditable();
        }
        public void OnClick_EPAnteile_C2024() { // EingabeFeld=[2024]
        }
        // EventHandler : INPUT. ausgeben in Datei mit TRenn 03 und Langtext
        public Object Source_EPAnteile_C2025() {
            return LuDataField(Data.m_RefKey, "GAEBxTyp");
        }
        public bool Enable_EPAnteile_C2025() { // EingabeFeld=[2025]
            return this.oBTree.IsEditable();
        }
        public void OnClick_EPAnteile_C2025() { // EingabeFeld=[2025]
        }
        // EventHandler : INPUT. ausgeben in Datei mit TRenn 04 und Langtext
        public Object Source_EPAnteile_C2026() {
            return LuDataField(Data.m_RefKey, "GAEBxTyp");
        }
        public bool Enable_EPAnteile_C2026() { // EingabeFeld=[2026]
            return this.oBTree.IsEditable();
        }
        public void OnClick_EPAnteile_C2026() { // EingabeFeld=[2026]
        }
        // EventHandler : INPUT. ausgeben in Datei mit TRenn 20 und Langtext
        public Object Source_EPAnteile_C2027() {
            return LuDataField(Data.m_RefKey, "GAEBxTyp");
        }
        public bool Enable_EPAnteile_C2027() { // EingabeFeld=[2027]
            return this.oBTree.IsEditable();
        }
        public void OnClick_EPAnteile_C2027() { // EingabeFeld=[2027]
        }
        // EventHandler(OnSelect) : SubForm
        public void OnSelect_Bieter() {
            // An empty tender number means no tenderer comparison is loaded yet, so one is opened
            // from the current document before the grid is shown.
            if(oTender.GetTenderNo() == "") {
                oTender.OpenByBeleg(oBTree, false);
            }
            // Subform
            base.FORM.SetSubForm("Bieter");
            UpdateSubform();
        }
        // EventHandler : INPUT. Eingabe der Los-Nummer
        public Object Source_Bieter_C2001() {
            // The tender number, passed through KeyStr with width 20, is the grid key for the
            // tenderer list; the same prefix begins the detail key in Source_BieterPreise_C2002.
            return CVbsBase.KeyStr(GetTenderNo(), 20);
        }
        public void OnValidate_Bieter_C2001() { // EingabeFeld=[2001]
            IsaGridRecord Grid; // Grid
            ITenderer iTenderer;
            Grid = base.GetSubFormGrid(2001);
            // CTenderer wraps the grid record so the current row can be read and written through
            // named members.
            iTenderer = new CTenderer(Grid);
            // Only edits in column 1004 are stored, as the tenderer name; edits in any other
            // column leave the record unchanged.
            if(Grid.InputCol == 1004) {
                iTenderer.o_TdName = Grid.InputText;
                Grid.Update();
            }
        }
        public bool OnInsert_Bieter_C2001() { // EingabeFeld=[2001]
            // The return value tells the grid whether to keep a user insert or delete, as
            // OnInsert_Dimensionen_C2001 shows by returning true only after filling the new row;
            // both handlers here return false, so tenderer rows cannot be added or removed from
            // this grid.
            return false;
        }
        public bool OnDelete_Bieter_C2001() { // EingabeFeld=[2001]
            return false;
        }
        // EventHandler : INPUT. Eingabe für Button : Aktionsmenü
        public Object Source_Bieter_C2002() {
            return "";
        }
        public void OnClick_Bieter_C2002() { // EingabeFeld=[2002]
            string TmpMenu = "";
            TmpMenu = "";
            // Menu entries take the form "id text;", and a "-" before the text marks an entry that
            // is unavailable in the current state: opening is offered only when no comparison is
            // loaded, while saving and closing are offered only when one is.
            if(oTender.GetTenderNo() != "") {
                TmpMenu = TmpMenu + "101 -Bietervergleich öffne&n;";
                TmpMenu = TmpMenu + "102 Bietervergleich &speichern;";
                TmpMenu = TmpMenu + "103 Bietervergleich s&chließen;";
            } else {
                TmpMenu = TmpMenu + "101 Bietervergleich öffne&n;";
                TmpMenu = TmpMenu + "102 -Bietervergleich &speichern;";
                TmpMenu = TmpMenu + "103 -Bietervergleich s&chließen;";
            }
            // "-;" adds a separator; choosing 100 (Abbrechen) or closing the menu falls through to
            // the default case and changes nothing.
            TmpMenu = TmpMenu + "-;100 Abbrechen;";
            // Action
            switch(GetMenuChoice(TmpMenu)) {
            // Bietervergleich öffne&n
            case 101:
                // Focus and redraw happen only when opening succeeds; a failed open leaves the
                // page as it was.
                if(OeffneBieterVergleich()) {
                    base.FORM.SubForm.FocusControl = 2001;
                    base.FORM.SubForm.UpdateControls();
                }
                break;
            // Bietervergleich &speichern
            case 102:
                // Saving has no success check here, so focus returns to grid 2001 and the page is
                // redrawn in any case.
                oTender.Save();
                base.FORM.SubForm.FocusControl = 2001;
                base.FORM.SubForm.UpdateControls();
                break;
            // Bietervergleich s&chließen
            case 103:
                if(SchliesseBieterVergleich()) {
                    base.FORM.SubForm.FocusControl = 2001;
                    base.FORM.SubForm.UpdateControls();
                }
                break;
            default:
                break;
            }
        }
        // EventHandler(OnSelect) : SubForm
        public void OnSelect_BieterPreise() {
            // Subform
            base.FORM.SetSubForm("BieterPreise");
            UpdateSubform();
        }
        // EventHandler : INPUT. Eingabe der Los-Nummer
        public Object Source_BieterPreise_C2001() {
            return CVbsBase.KeyStr(GetTenderNo(), 20);
        }
        public void OnValidate_BieterPreise_C2001() { // EingabeFeld=[2001]
            IsaGridRecord Tenderer; // Grid
            ITenderer iTenderer;
            string Fieldname = "";
            string TdCode = "";
            Tenderer = base.GetSubFormGrid(2001);
            iTenderer = new CTenderer(Tenderer);
            // The tenderer number is turned into a letter suffix for the field name: CHR(64 + n)
            // makes tenderer 1 "A" and tenderer 2 "B", so an edit in column 2005 on tenderer 2's
            // row validates "BtrEP_B".
            TdCode = CVbsBase.CHR(64 + iTenderer.m_Tenderer);
            // Columns 2004 to 2009 map to quantity, unit price, discount, price, purchase and
            // amount fields; any other column leaves Fieldname empty, and the edit is then
            // ignored.
            switch(Tenderer.InputCol) {
            case 2004:
                Fieldname = "BtrMenge_" + TdCode;
                break;
            case 2005:
                Fieldname = "BtrEP_" + TdCode;
                break;
            case 2006:
                Fieldname = "BtrRab_" + TdCode;
                break;
            case 2007:
                Fieldname = "BtrPreis_" + TdCode;
                break;
            case 2008:
                Fieldname = "BtrPurch_" + TdCode;
                break;
            case 2009:
                Fieldname = "BtrAmou_" + TdCode;
                break;
            }
            if(Fieldname != "") {
                // After oTender validates the value, both the grid and the main data view are
                // refreshed, because a changed amount can affect values shown outside this grid.
                this.oTender.ValidateField(Data, Fieldname, Tenderer.InputText);
                Tenderer.Refresh();
                base.DATA.Refresh();
            }
        }
        public void OnChange_BieterPreise_C2001() { // EingabeFeld=[2001]
            // The detail grid 2002 is keyed by the current tenderer row (see
            // Source_BieterPreise_C2002), so it has to be reloaded each time the row in grid 2001
            // changes.
            base.FORM.SubForm.UpdateItem(2002);
        }
        public bool OnInsert_BieterPreise_C2001() { // EingabeFeld=[2001]
            return false;
        }
        public bool OnDelete_BieterPreise_C2001() { // EingabeFeld=[2001]
            return false;
        }
        public Object Source_BieterPreise_C2002() { // EingabeFeld=[2002]
            // Detail key = tender number (width 20) + position RefKey (width 6) + tenderer number
            // formatted to 2 places, which limits grid 2002 to the price details of one tenderer
            // for the current position.
            return CVbsBase.KeyStr(GetTenderNo(), 20)+CVbsBase.KeyStr(this.Data.m_RefKey, 6) + base.SYSTEM.FormatLong(base.SYSTEM.CastLong(base.GetSubFormGrid(2001).Get("Tenderer")), 2);
        }
        public void OnValidate_BieterPreise_C2002() { // EingabeFeld=[2002]
            IsaGridRecord Details; // Grid
            string Fieldname = "";
            Details = base.GetSubFormGrid(2002);
            // Columns 1005 to 1013 map to price-detail fields; column 1009 and any other unlisted
            // column leave Fieldname empty, so the edit is not validated.
            switch(Details.InputCol) {
            case 1005:
                Fieldname = "Lkz";
                break;
            case 1006:
                Fieldname = "Artnr";
                break;
            case 1007:
                Fieldname = "Bez1";
                break;
            case 1008:
                Fieldname = "Bez2";
                break;
            case 1010:
                Fieldname = "QtyUnit";
                break;
            case 1011:
                Fieldname = "PriceUnit";
                break;
            case 1012:
                Fieldname = "Price";
                break;
            case 1013:
                Fieldname = "RequQty";
                break;
            }
            // Grid 2001 is refreshed only when ValidatePriceDetailField returns a value greater
            // than 1; any smaller result leaves the tenderer grid as it is.
            if(Fieldname != "" && oTender.ValidatePriceDetailField(Data, Details, Fieldname, Details.InputText) > 1) {
                base.GetSubFormGrid(2001).Refresh();
            }
        }
        public bool OnInsert_BieterPreise_C2002() { // EingabeFeld=[2002]
            IsaGridRecord Details; // Grid
            int Tenderer = 0;
            Details = base.GetSubFormGrid(2002);
            ITenderPriceDetail iPriceDetail = new CTenderPriceDetail(Details);
            // The tenderer number is read from the current row of grid 2001, so the new detail
            // belongs to the tenderer selected there.
            Tenderer = base.SYSTEM.CastLong(base.GetSubFormGrid(2001).Get("Tenderer"));
            // The detail record is created by oTender, not by the grid, which is why the handler
            // returns false; the grid only moves to the bottom to show the new entry when one was
            // created.
            iPriceDetail = oTender.AddPriceDetail(Data, Tenderer);
            if(!base.SYSTEM.IsEmpty(iPriceDetail)) {
                Details.GoBottom();
            }
            return false;
        }
        public bool OnDelete_BieterPreise_C2002() { // EingabeFeld=[2002]
            IsaGridRecord Details; // Grid
            Details = base.GetSubFormGrid(2002);
            ITenderPriceDetail Detail = new CTenderPriceDetail(Details);
            // Recno 0 means the grid has no current record, so there is nothing to drop.
            if(Detail.Recno != 0) {
                oTender.DropPriceDetail(Detail);
                // After the drop the grid moves to its first record, since the record it stood on
                // no longer exists.
                Details.GoTop();
            }
            return false;
        }
        public bool RecFilter_BieterPreise_C2002() { // EingabeFeld=[2002]
            // Every price-detail record that matches the grid key is shown; no extra filter
            // applies.
            return true;
        }
        public void OnProperties_BieterPreise_C2002() { // EingabeFeld=[2002]
            IsaGridRecord Details; // Grid
            ITenderPriceDetail Detail;
            IStammpositionen Stamm;
            int Ret = 0;
            Details = base.GetSubFormGrid(2002);
            Detail = new CTenderPriceDetail(Details);
            switch(Details.CurrentColumn) {
            // Stammposition
            case 1006:
                // The article search opens with the row's current Lkz and Artnr as a starting
                // point; an empty result means the user chose nothing and the row is left
                // unchanged.
                Stamm = this.BSH.Main.Search_Stammpositionen(this, Detail.m_Lkz, Detail.m_Artnr);
                if(!base.SYSTEM.IsEmpty(Stamm)) {
                    // Lkz is written directly, while Artnr is routed through
                    // ValidatePriceDetailField, so the same checks and follow-up updates run as
                    // for a typed article number.
                    Detail.o_Lkz = Stamm.m_Lkz;
                    if(this.oTender.ValidatePriceDetailField(Data, Details, "Artnr", Stamm.m_Artnr) > 1) {
                        base.GetSubFormGrid(2001).Refresh();
                    }
                }
                break;
            // Mengeneinheit
            case 1010:
                // A negative result from GetMeChoice means no unit was chosen; any value of 0 or
                // more is turned into the unit text and saved to the row with Update.
                Ret = this.BSH.Main.GetMeChoice(this);
                if(Ret >= 0) {
                    Detail.o_QtyUnit = this.BSH.Main.GetMeText(Ret);
                    Detail.Update();
                }
                break;
            default:
                break;
            }
        }
        // EventHandler(OnSelect) : SubForm
        public void OnSelect_Dimensionen() {
            // Subform
            base.FORM.SetSubForm("Dimensionen");
            UpdateSubform();
        }
        public Object Source_Dimensionen_C2001() {
            // Dimension rows are keyed by the document key plus the position RefKey;
            // OnInsert_Dimensionen_C2001 builds its duplicate check on the same prefix.
            return oBTree.mBelegKey+ Data.m_RefKey;
        }
        public void OnClick_Dimensionen_C2001() { // EingabeFeld=[2001]
            IBelPosDimension Dimension = new CBelPosDimension(base.GetSubFormGrid(2001));
            // Only rows with an attachment stamp pass it on to GetFileRefExportName; a click on a
            // row without a stamp does nothing.
            if(Dimension.m_AttmStamp != "") {
                BSH.Main.GetFileRefExportName(this, Dimension.m_AttmStamp, true, true, true);
            }
        }
        public void OnValidate_Dimensionen_C2001() { // EingabeFeld=[2001]
            IBelPos BelPos;
            IBelPosDimension Dimension;
            IsaGridRecord Dimensions; // Grid
            string Fieldname;
            string Content;
            // In a read-only document the edit is dropped without any message.
            if(!this.oBTree.IsEditable()) {
                return;
            }
            Dimensions = base.GetSubFormGrid(2001);
            Dimension = new CBelPosDimension(Dimensions);
            Fieldname = "";
            Content = Dimensions.InputText;
            // Columns 1006 to 1009 map to value, quantity, comment and sum flag; other columns
            // leave Fieldname empty, and the edit is not passed on.
            switch(Dimensions.InputCol) {
            // Dimensionswert
            case 1006:
                Fieldname = "DimValue";
                break;
            // Menge
            case 1007:
                Fieldname = "Quantity";
                break;
            // Kommentar
            case 1008:
                Fieldname = "Comment";
                break;
            // Summe bilden
            case 1009:
                Fieldname = "CalcSumm";
                break;
            }
            BelPos = LuData(Data.m_RefKey);
            // The document is marked modified only when OnDimFieldValidate accepts the value, so a
            // rejected edit does not trigger a save prompt.
            if(Fieldname != "" && this.oBTree.OnDimFieldValidate(BelPos, Dimension, Fieldname, Content)){
                this.oBTree.modified = true;
            }
        }
        public bool OnInsert_Dimensionen_C2001() { // EingabeFeld=[2001]
            IBelPosDimension dim1;
            string TmpMenu = "";
            string DimCode = "";
            IBelPosDimension NewDimension;
            IStammPosDimensionen stamm;
            string Key = "";
            IBelPos BelPos;
            string DimValue = "";
            string Comment = "";
            string AttmStamp = "";
            bool CalcSumm = false;
            double Quantity = 0;
            if(!this.oBTree.IsEditable()) {
                return false;
            }
            dim1 = new CBelPosDimension(base.GetSubFormGrid(2001));
            TmpMenu = "";
            TmpMenu = TmpMenu + "101 Manuelle Dimension...;";
            TmpMenu = TmpMenu + "102 Vorgabedimension...;";
            TmpMenu = TmpMenu + "-;100 Abbrechen;";
            // A second instance is used for the duplicate search below, while dim1 stays the grid
            // record that gets filled as the new row.
            NewDimension = dim1.CreateNewInstance();
            // Action
            switch(GetMenuChoice(TmpMenu)) {
            // Manuelle Dimension...
            case 101:
                DimCode = "";
                // The code is entered with a width of 20, trimmed on both sides and converted to
                // upper case, so " abc " is stored as "ABC".
                DimCode = CVbsBase.UCase(CVbsBase.LTrim(CVbsBase.RTrim(base.TextInput("Dimensionscode", DimCode, 20))));
                if(DimCode == "") {
                    return false;
                }
                // The manual key ends after the dimension code, so the prefix search finds any
                // existing row with that code, whatever its value, and refuses the insert.
                Key = this.oBTree.mBelegKey + Data.m_RefKey + CVbsBase.KeyStr(DimCode, 20);
                if(NewDimension.FindFirst(Key, CVbsBase.Len(Key))) {
                    base.Confirm("", "Dieser Eintrag ist bereits vorhanden.");
                    return false;
                }
                // The new row takes its document and position keys from the current position, and
                // its value, quantity, comment, sum flag and stamp start empty or zero; returning
                // true lets the grid keep it.
                dim1.x_PrjNr = Data.m_PrjNr;
                dim1.x_BelArt = Data.m_BelArt;
                dim1.x_BelNr = Data.m_BelNr;
                dim1.x_RefKey = Data.m_RefKey;
                dim1.x_DimCode = DimCode;
                dim1.x_DimValue = "";
                dim1.x_Quantity = 0;
                dim1.x_Comment = "";
                dim1.x_CalcSumm = false;
                dim1.x_AttmStamp = "";
                oBTree.modified = true;
                return true;
            // Vorgabedimension...
            case 102:
                stamm = this.BSH.Main.Search_Dimension(this);
                if(base.SYSTEM.IsEmpty(stamm)) {
                    return false;
                }
                Quantity = 0;
                DimCode = stamm.m_DimCode;
                if(DimCode == "") {
                    return false;
                }
                DimValue = stamm.m_DimValue;
                Comment = stamm.m_Comment;
                CalcSumm = stamm.m_CalcSumm;
                AttmStamp = stamm.m_AttmStamp;
                // The default quantity is copied only for positions whose SatzArt is BSA_LSTG; for
                // every other record type it stays 0.
                if(Data.m_SatzArt == BSA_LSTG) {
                    Quantity = stamm.m_Quantity;
                }
                // Unlike the manual case, this key also includes the dimension value, so the same
                // code with a different value can be added, while an exact code and value pair is
                // refused.
                Key = this.oBTree.mBelegKey + Data.m_RefKey + CVbsBase.KeyStr(DimCode, 20) + CVbsBase.KeyStr(DimValue, 20);
                if(NewDimension.FindFirst(Key, CVbsBase.Len(Key))) {
                    base.Confirm("", "Dieser Eintrag ist bereits vorhanden.");
                    return false;
                }
                dim1.x_PrjNr = Data.m_PrjNr;
                dim1.x_BelArt = Data.m_BelArt;
                dim1.x_BelNr = Data.m_BelNr;
                dim1.x_RefKey = Data.m_RefKey;
                dim1.x_DimCode = DimCode;
                dim1.x_DimValue = DimValue;
                dim1.x_Quantity = Quantity;
                dim1.x_Comment = Comment;
                dim1.x_CalcSumm = CalcSumm;
                dim1.x_AttmStamp = AttmStamp;
                this.oBTree.modified = true;
                bool ReturnValue = true;
                // A default dimension with its sum flag set marks the position: bit 4 of its flags
                // is set, it is flagged unsaved and written back, and OnCmdDimSummenBilden is
                // posted so the sum is built after this handler returns.
                if(stamm.m_CalcSumm) {
                    BelPos = LuData(Data.m_RefKey);
                    BelPos.o_Flags = base.SYSTEM.bSetBit(BelPos.m_Flags, 4, true);
                    BelPos.o_Saved = false;
                    BelPos.Update();
                    base.DATA.Refresh();
                    base.FORM.PostEvent("OnCmdDimSummenBilden");
                }
                return ReturnValue;
            default:
                break;
            }
            return false;
        }
        public bool OnDelete_Dimensionen_C2001() { // EingabeFeld=[2001]
            if(!this.oBTree.IsEditable()) {
                return false;
            }
            if(!base.AskDelete("")) {
                return false;
            }
            // The sum flag is read from the row still current in the grid, before the grid deletes
            // it on the true result, so OnAfterDeleteDimension is posted only when a summing row
            // is removed.
            if(new CBelPosDimension(base.GetSubFormGrid(2001)).m_CalcSumm) {
                base.FORM.PostEvent("OnAfterDeleteDimension");
            }
            this.oBTree.modified = true;
            return true;
        }
        public void OnProperties_Dimensionen_C2001() { // EingabeFeld=[2001]
            IBelPosDimension DimensionProp;
            IBelPosDimension NewDimension;
            string TmpMenu = "";
            bool EnableDel = false;
            bool EnableDist = false;
            DimensionProp = new CBelPosDimension(base.GetSubFormGrid(2001));
            // Recno 0 means no current row exists, so Entfernen and Verteilen are shown as
            // unavailable and only Einfügen remains.
            if(DimensionProp.Recno != 0) {
                EnableDel = true;
                EnableDist = true;
            } else {
                EnableDel = false;
                EnableDist = false;
            }
            TmpMenu = "";
            TmpMenu = TmpMenu + "101 Einfügen...;";
            TmpMenu = TmpMenu + base.IIF(EnableDel,"102 Entfernen...;","102 -Entfernen...;");
            TmpMenu = TmpMenu + base.IIF(EnableDist,"103 Verteilen...;","103 -Verteilen...;");
            TmpMenu = TmpMenu + "-;100 Abbrechen;";
            // Action
            switch(GetMenuChoice(TmpMenu)) {
            // Einfügen
            case 101:
                DimensionProp.Insert();
                break;
            // Entfernen
            case 102:
                DimensionProp.Delete();
                break;
            // Verteilen
            case 103:
                // Distribution runs on a second instance positioned on the current record, and
                // only after a Yes to the confirmation; the data view is then fully refreshed with
                // RefreshEx(true).
                NewDimension = DimensionProp.CreateNewInstance();
                NewDimension.SeekTo(DimensionProp.Recno);
                if("Yes" == base.Confirm("YesNo","Dimensionwert verteilen ?")) {
                    this.oBTree.VerteileDimension(base.DATA, NewDimension);
                    base.DATA.RefreshEx(true);
                }
                break;
            default:
                break;
            }
        }
        // EventHandler(OnSelect) : SubForm
        public void OnSelect_Gemeinkosten() {
            // Subform
            base.FORM.SetSubForm("Gemeinkosten");
            UpdateSubform();
        }
        // EventHandler : INPUT. Kalkulationstext
        public Object Source_Gemeinkosten_C2001() {
            // The calculation text is produced by GetKalkulationText from the current data view
            // rather than read from a single position field.
            return GetKalkulationText(base.DATA);
        }
        public void OnSetFocus_Gemeinkosten_C2001() { // EingabeFeld=[2001]
            // The Modify flag is cleared on entry, so on leaving the field it shows whether the
            // user changed the text during this visit.
            base.FORM.SubForm.GetTextBox(2001).Modify = false;
        }
        public void OnKillFocus_Gemeinkosten_C2001() { // EingabeFeld=[2001]
            // EditFeld
            IVbsTextBox Textbox; // EditFeld
            Textbox = base.FORM.SubForm.GetTextBox(2001);
            // The text is written back only when it was changed and the document is editable, so
            // just tabbing through the field does not store anything.
            if(Textbox.Modify && this.oBTree.IsEditable()) {
                SetKalkulationText(base.DATA, Textbox.Text);
            }
        }
        // EventHandler : INPUT. Eingabe des Gemeinkosten in Euro ohne MWSt-Anteil
        public Object Source_Gemeinkosten_C2002() {
            return LuDataField(Data.m_RefKey, "PosEkMat");
        }
        public void OnValidate_Gemeinkosten_C2002() { // EingabeFeld=[2002]
        }
        // EventHandler : INPUT. Eingabe des Gemeinkosten in USt. Anteil
        public Object Source_Gemeinkosten_C2003() {
            return LuDataField(Data.m_RefKey, "PosEkLohn");
        }
        public void OnValidate_Gemeinkosten_C2003() { // EingabeFeld=[2003]
        }
        // EventHandler : INPUT. Eingabe des Gemeinkosten in Fremdwährung
        public Object Source_Gemeinkosten_C2008() {
            return LuDataField(Data.m_RefKey, "PosEkFremd");
        }
        public void OnValidate_Gemeinkosten_C2008() { // EingabeFeld=[2008]
        }
        // EventHandler : INPUT. Zeilengewinnberechnung
        public Object Source_Gemeinkosten_C2004() {
            return LuDataField(Data.m_RefKey, "PosEk");
        }
        public void OnValidate_Gemeinkosten_C2004() { // EingabeFeld=[2004]
        }
        public Object Source_Gemeinkosten_C2005() {
            // The value is formatted with width 14 and 2 decimals, and LTrim removes the leading
            // padding before display.
            return CVbsBase.LTrim(base.SYSTEM.FormatDouble(oBTree.mVorlauf.m_GEMEINK, 14, 2));
        }
        public bool Enable_Gemeinkosten_C2005() { // EingabeFeld=[2005]
            return this.oBTree.IsEditable();
        }
        public void OnValidate_Gemeinkosten_C2005() { // EingabeFeld=[2005]
            int Control = 0;
            string Eingabe = "";
            Control = 2005;
            Eingabe = base.FORM.SubForm.GetControlData(Control);
            // The entered text is converted with CastDouble and stored in the header record
            // mVorlauf instead of in a position field; UpdateVorlauf writes the header before the
            // page is redrawn.
            oBTree.mVorlauf.m_GEMEINK = base.SYSTEM.CastDouble(Eingabe);
            oBTree.UpdateVorlauf();
            UpdateSubform();
        }
        public Object Source_Gemeinkosten_C2006() {
            return CVbsBase.LTrim(base.SYSTEM.FormatDouble(oBTree.mVorlauf.m_GEMEINKVH, 14, 2));
        }
        public bool Enable_Gemeinkosten_C2006() { // EingabeFeld=[2006]
            return this.oBTree.IsEditable();
        }
        public void OnValidate_Gemeinkosten_C2006() { // EingabeFeld=[2006]
            int Control = 0;
            string Eingabe = "";
            Control = 2006;
            Eingabe = base.FORM.SubForm.GetControlData(Control);
            // Same flow as control 2005, but for m_GEMEINKVH: convert the text, store it in the
            // header, write the header, redraw.
            oBTree.mVorlauf.m_GEMEINKVH = base.SYSTEM.CastDouble(Eingabe);
            oBTree.UpdateVorlauf();
            UpdateSubform();
        }
        // EventHandler : CHECKBOX. Angebotssumme runden
        public Object Source_Gemeinkosten_C2009() {
            // The checkbox gets an empty string as its source rather than a stored field.
            return "";
        }
        public bool Enable_Gemeinkosten_C2009() { // EingabeFeld=[2009]
            return this.oBTree.IsEditable();
        }
    }
}
