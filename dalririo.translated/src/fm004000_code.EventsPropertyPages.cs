// ==========================================================================
// Modul: fm004000_code - Kalkulation zeitenermittelt
// ==========================================================================

using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated
{
    using craftsBase.Interfaces;
    using craftsBase.Modules;
    using craftsReport.Interfaces;

    /// <summary>Kalkulation zeitenermittelt</summary>
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code // class definition
    {
        #region PROPERTIES

        #region PROPTEXTDEBUG           Textdebug

        /// <summary>Text manuelle änderung</summary>
        public void OnValidate_TextDebug_C2003()
        {
            // Control 2003 edits the record found by Data.m_RefKey, not recCurrPos. The cache and
            // preview calls run before the field is written, the same order the C2010 and C2011
            // handlers use.
            const int HNO = 2003;
            string NEWTEXT;

            NEWTEXT = FORM.SubForm.GetControlData(HNO);

            var oRec = LuData(Data.m_RefKey);
            oBTree.ClearPosTextCache();
            oBTree.InvalidatePreviewRefs(oRec);
            // The text goes straight into o_Ktxt3 without passing through oBTree.OnFieldValidate,
            // unlike the text number in C2004.
            oRec.o_Ktxt3 = NEWTEXT;
            // Clearing o_Saved before Update marks the record as changed, and oBTree.modified then
            // flags the whole tree. Each toggle handler below repeats this pair.
            oRec.o_Saved = false;
            oRec.Update();
            oBTree.modified = true;
            DATA.Refresh();
        }

        /// <summary>zugriffsquelle KZ</summary>
        public object Source_TextDebug_C2004()
        {
            object functionReturnValue = null;
            // Shows the text number of recCurrPos, while the validate handler writes through the
            // record looked up by Data.m_RefKey.
            functionReturnValue = recCurrPos.m_TxtNr;
            return functionReturnValue;
        }

        /// <summary>texteingabe KZ</summary>
        public bool Enable_TextDebug_C2004()
        {
            var functionReturnValue = false;

            // Editing follows the tree's editable state only. No record type is excluded here,
            // unlike the C2013, C2014 and C2011 switches.
            functionReturnValue = oBTree.IsEditable();
            return functionReturnValue;
        }

        /// <summary>Text einfügen</summary>
        public void OnValidate_TextDebug_C2004()
        {
            const int HNO = 2004;
            string NEWTEXT;

            // The raw control text is handed over unparsed. oBTree.OnFieldValidate receives it as
            // the value for the field named "TxtNr".
            NEWTEXT = FORM.SubForm.GetControlData(HNO);

            var oRec = LuData(Data.m_RefKey);
            oBTree.OnFieldValidate(oRec, "TxtNr", NEWTEXT);

            // Here the preview refs are invalidated after DATA and the subform are refreshed, the
            // reverse of the order in the C2003 handler.
            DATA.Refresh();
            UpdateSubform();
            oBTree.InvalidatePreviewRefs(DATA);
        }

        /// <summary>Text suchen</summary>
        public void OnProperties_TextDebug_C2004()
        {
            // Runs the same search as the C2012 button, then puts focus back on the text number
            // field 2004 so the user lands on the value the search may have changed.
            OnClick_TextDebug_C2012();
            FORM.SubForm.FocusControl = 2004;
        }

        /// <summary>zugriffsquelle Suche</summary>
        public object Source_TextDebug_C2012()
        {
            object functionReturnValue = null;
            // The search field always shows empty; typed text is not kept between refreshes.
            functionReturnValue = "";
            return functionReturnValue;
        }

        /// <summary>texteingabe Suche</summary>
        public bool Enable_TextDebug_C2012()
        {
            var functionReturnValue = false;

            functionReturnValue = oBTree.IsEditable();
            return functionReturnValue;
        }

        /// <summary>Textsuche</summary>
        public void OnClick_TextDebug_C2012()
        {
            // OnSearchLangtextEx(false) reports through its result whether anything changed. Only
            // a true result invalidates the preview and redraws the subform.
            if (OnSearchLangtextEx(false))
            {
                oBTree.InvalidatePreviewRefs(DATA);
                UpdateSubform();
            }
        }

        /// <summary>zugriffsquelle Combo</summary>
        public object Source_TextDebug_C2010()
        {
            object functionReturnValue = null;
            // SelectKzDrk1Combo receives the control object 2010 itself. Its return value becomes
            // the control's source.
            functionReturnValue = SelectKzDrk1Combo(FORM.SubForm.Control(2010));
            return functionReturnValue;
        }

        /// <summary>Combo betätigen</summary>
        public bool Enable_TextDebug_C2010()
        {
            var functionReturnValue = false;

            functionReturnValue = oBTree.IsEditable();
            return functionReturnValue;
        }

        /// <summary>Combo geändert</summary>
        public void OnChange_TextDebug_C2010()
        {
            const int HNO = 2010;
            IVbsCombobox hCombo;
            IBelPos pos;

            // Reads the combo's selection; the lookup below fetches the record fresh by
            // Data.m_RefKey.
            hCombo = GetComboBox(FORM.SubForm, HNO);

            pos = LuData(Data.m_RefKey);
            oBTree.ClearPosTextCache();
            oBTree.InvalidatePreviewRefs(pos);
            // The zero-based selected index is stored as the KzDrk1 code, so the combo's item
            // order must match the code values.
            pos.o_KzDrk1 = hCombo.CbSelectedIndex;
            pos.o_Saved = false;
            pos.Update();

            oBTree.modified = true;
            // RefreshEx(true, false) reloads DATA. UpdateItem(2005) then redraws only the node
            // text box, which can depend on the print code just set.
            DATA.RefreshEx(true, false);
            FORM.SubForm.UpdateItem(2005);
        }

        /// <summary>zugriffsquelle Frei-Format-LF</summary>
        public object Source_TextDebug_C2013()
        {
            object functionReturnValue = null;
            // Bound to the DrkLF flag of recCurrPos; the switch below inverts this same flag.
            functionReturnValue = recCurrPos.m_DrkLF;
            return functionReturnValue;
        }

        /// <summary>texteingabe Frei-Format-LF</summary>
        public bool Enable_TextDebug_C2013()
        {
            var functionReturnValue = false;

            // Records whose m_SatzArt equals BSA_LVROOT keep the switch disabled even in an
            // editable tree.
            functionReturnValue = oBTree.IsEditable() && !(recCurrPos.m_SatzArt == BSA_LVROOT);
            return functionReturnValue;
        }

        /// <summary>Schalter Frei-Format-LF</summary>
        public void OnClick_TextDebug_C2013()
        {
            // Toggles on recCurrPos directly; there is no LuData lookup and no text cache or
            // preview invalidation before the change.
            recCurrPos.o_DrkLF = !recCurrPos.m_DrkLF;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            DATA.Refresh();
            oBTree.modified = true;
            // Called after DATA.Refresh, so the preview is rebuilt from the reloaded data.
            RefreshAndLinkPreview(DATA);
        }

        /// <summary>zugriffsquelle Frei-Format-FF</summary>
        public object Source_TextDebug_C2014()
        {
            object functionReturnValue = null;
            // Same pattern as the LF switch, but bound to the DrkFF flag.
            functionReturnValue = recCurrPos.m_DrkFF;
            return functionReturnValue;
        }

        /// <summary>texteingabe Frei-Format-FF</summary>
        public bool Enable_TextDebug_C2014()
        {
            var functionReturnValue = false;

            // As with C2013, records of type BSA_LVROOT cannot use this switch.
            functionReturnValue = oBTree.IsEditable() && !(recCurrPos.m_SatzArt == BSA_LVROOT);
            return functionReturnValue;
        }

        /// <summary>Schalter Frei-Format-FF</summary>
        public void OnClick_TextDebug_C2014()
        {
            // Inverts DrkFF on recCurrPos, then saves, refreshes and relinks the preview exactly
            // like the LF switch.
            recCurrPos.o_DrkFF = !recCurrPos.m_DrkFF;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            DATA.Refresh();
            oBTree.modified = true;
            RefreshAndLinkPreview(DATA);
        }

        /// <summary>zugriffsquelle Floskel-Umbruch</summary>
        public object Source_TextDebug_C2015()
        {
            object functionReturnValue = null;
            // The displayed state comes from Data.m_FloskelJN.
            functionReturnValue = Data.m_FloskelJN;
            return functionReturnValue;
        }

        /// <summary>texteingabe Floskel-Umbruch</summary>
        public bool Enable_TextDebug_C2015()
        {
            var functionReturnValue = false;

            // Only the tree's editable state gates this switch; root records are not excluded.
            functionReturnValue = oBTree.IsEditable();
            return functionReturnValue;
        }

        /// <summary>Schalter Floskel-Umbruch</summary>
        public void OnClick_TextDebug_C2015()
        {
            // The click inverts m_FloskelJN on recCurrPos and finishes with UpdateSubform instead
            // of a preview relink.
            recCurrPos.o_FloskelJN = !recCurrPos.m_FloskelJN;
            recCurrPos.o_Saved = false;
            recCurrPos.Update();
            oBTree.modified = true;
            DATA.Refresh();
            UpdateSubform();
        }

        /// <summary>zugriffsquelle sonstige Darstellung</summary>
        public object Source_TextDebug_C2011()
        {
            object functionReturnValue = null;
            // KzDrk2 is shown as a checkbox: any value above zero reads as checked. For example, 1
            // and 3 both show checked, while 0 shows unchecked.
            functionReturnValue = recCurrPos.m_KzDrk2 > 0;
            return functionReturnValue;
        }

        /// <summary>texteingabe sonstige Darstellung</summary>
        public bool Enable_TextDebug_C2011()
        {
            var functionReturnValue = false;

            // Same gate as C2013 and C2014: the tree must be editable and the record must not be
            // of type BSA_LVROOT.
            functionReturnValue = oBTree.IsEditable() && !(recCurrPos.m_SatzArt == BSA_LVROOT);
            return functionReturnValue;
        }

        /// <summary>Schalter sonstige Darstellung</summary>
        public void OnClick_TextDebug_C2011()
        {
            var oRec = LuData(Data.m_RefKey);
            oBTree.ClearPosTextCache();
            oBTree.InvalidatePreviewRefs(oRec);
            // Only 0 turns into 1; any other value, for example 3, turns into 0. A second click
            // therefore does not restore a value other than 1.
            oRec.o_KzDrk2 = IIF(oRec.m_KzDrk2 == 0, 1, 0);
            oRec.o_Saved = false;
            oRec.Update();

            oBTree.modified = true;
            // Refresh and RefreshEx(true, false) are both called, one after the other.
            DATA.Refresh();
            DATA.RefreshEx(true, false);
        }

        /// <summary>zugriffsquelle Nomatter</summary>
        public object Source_TextDebug_C2006()
        {
            object functionReturnValue = null;
            // All four text-type switches (C2006, C2007, C2008, C2009) read the same mDebugTextArt
            // field. Each switch differs only in the code its click writes.
            functionReturnValue = mDebugTextArt;
            return functionReturnValue;
        }

        /// <summary>Schalter Nomatter</summary>
        public void OnClick_TextDebug_C2006()
        {
            // Nomatter writes code 0. The switches use codes 0 (Nomatter), 1 (Wieausfuehren), 2
            // (Wofuer) and 3 (Allgemeiner Text).
            mDebugTextArt = 0;
            // UpdateSubform redraws the page so the other switches and the text box follow the new
            // mDebugTextArt.
            UpdateSubform();
        }

        /// <summary>zugriffsquelle Wofuer</summary>
        public object Source_TextDebug_C2008()
        {
            object functionReturnValue = null;
            functionReturnValue = mDebugTextArt;
            return functionReturnValue;
        }

        /// <summary>Schalter Wofuer</summary>
        public void OnClick_TextDebug_C2008()
        {
            // Wofuer writes code 2, although its control number lies between those of the code 1
            // and code 3 switches.
            mDebugTextArt = 2;
            UpdateSubform();
        }

        /// <summary>zugriffsquelle Wieausfuehren</summary>
        public object Source_TextDebug_C2007()
        {
            object functionReturnValue = null;
            functionReturnValue = mDebugTextArt;
            return functionReturnValue;
        }

        /// <summary>Schalter Wieausfuehren</summary>
        public void OnClick_TextDebug_C2007()
        {
            // Wieausfuehren writes code 1.
            mDebugTextArt = 1;
            UpdateSubform();
        }

        /// <summary>zugriffsquelle Allgemeiner Text</summary>
        public object Source_TextDebug_C2009()
        {
            object functionReturnValue = null;
            functionReturnValue = mDebugTextArt;
            return functionReturnValue;
        }

        /// <summary>Schalter Allgemeiner Text</summary>
        public void OnClick_TextDebug_C2009()
        {
            // Allgemeiner Text writes code 3.
            mDebugTextArt = 3;
            UpdateSubform();
        }

        /// <summary>zugriffsquelle Text-Combo</summary>
        public object Source_TextDebug_C2016()
        {
            object functionReturnValue = null;
            // This source passes the control number 2016, unlike the C2010 source, which passes
            // the control object.
            functionReturnValue = SelectTextDebugCombo(2016);
            return functionReturnValue;
        }

        /// <summary>Combo geändert</summary>
        public void OnChange_TextDebug_C2016()
        {
            const int HNO = 2016;
            IVbsCombobox hCombo;

            hCombo = GetComboBox(FORM.SubForm, HNO);
            // The combo and the four switches share mDebugTextArt. A selected index i is stored as
            // code i, so item positions must line up with codes 0 to 3.
            mDebugTextArt = hCombo.CbSelectedIndex;
            UpdateSubform();
        }

        /// <summary>knotentext bearbeiten</summary>
        public object Source_TextDebug_C2005()
        {
            object functionReturnValue = null;
            // The box is set up from recCurrPos. The third argument is true only when Data.m_Ebene
            // is 0.
            functionReturnValue = DebugTextBoxSetup(recCurrPos, 2005, Data.m_Ebene == 0);
            return functionReturnValue;
        }

        /// <summary>Knotentext Focus-Start</summary>
        public void OnSetFocus_TextDebug_C2005()
        {
            // Resetting Modify when focus arrives lets the kill-focus handler tell whether the
            // user typed during this focus.
            FORM.SubForm.GetTextBox(2005).Modify = false;
        }

        /// <summary>knotentext updaten</summary>
        public void OnKillFocus_TextDebug_C2005()
        {
            const int HNO = 2005;

            var oTextBox = FORM.SubForm.GetTextBox(HNO);

            // Nothing is written when the box was not touched or the tree is read-only; in both
            // cases any typed text is dropped silently.
            if (oTextBox.Modify && oBTree.IsEditable())
            {
                // DebugTextBoxValidate decides whether the text was taken over. The preview is
                // invalidated only when it returns true.
                if (DebugTextBoxValidate(oTextBox.Text))
                {
                    oBTree.InvalidatePreviewRefs(DATA);
                }
            }
        }

        #endregion

        #region PROPKGRUPPEN            KGruppen

        /// <summary>Aktion:Subformular wird geöffnet</summary>
        public void OnSelect_KGruppen()
        {
            // initialisieren
            FORM.SetSubForm("KGruppen");
            // UpdateSubform fills the new page after SetSubForm has switched to it.
            UpdateSubform();
        }

        /// <summary>zugriffsquelle KGruppentext</summary>
        public object Source_KGruppen_C2001()
        {
            object functionReturnValue = null;
            // The KGrpFilter result becomes the source of the group grid.
            functionReturnValue = KGrpFilter();
            return functionReturnValue;
        }

        /// <summary>Eingabe in ein Grid-Feld</summary>
        public void OnValidate_KGruppen_C2001()
        {
            IsaGridRecord hGrid;
            ItmpKGSummen tmpKGSummen;

            bool bUpdate = false;

            hGrid = GetSubFormGrid(2001);
            // Wraps the current grid row so its group sums and wage shares (m_LohnAnt1,
            // m_LohnAnt2) can be read and passed on.
            tmpKGSummen = new CtmpKGSummen(hGrid);

            // The wrapper is built before this check, but nothing is written when the tree is not
            // editable.
            if (!oBTree.IsEditable())
            {
                return;
            }

            // Each editable column id maps to one field name that KGrpValidate understands.
            // Unknown columns leave bUpdate false.
            switch (hGrid.InputCol)
            {
                case 1012: // EK-Zeiten
                    // SYSTEM.CastDouble converts the typed text. Every case passes the converted
                    // number rather than the raw string.
                    bUpdate = oBTree.KGrpValidate(recCurrPos, tmpKGSummen, "Zeit", SYSTEM.CastDouble(hGrid.InputText));
                    break;

                case 1008: // EK-Lohn neu
                    bUpdate = oBTree.KGrpValidate(recCurrPos, tmpKGSummen, "EkLohn", SYSTEM.CastDouble(hGrid.InputText));
                    break;

                case 1006: // EK-Material neu
                    bUpdate = oBTree.KGrpValidate(recCurrPos, tmpKGSummen, "EkMat", SYSTEM.CastDouble(hGrid.InputText));
                    break;

                case 1017: // AK-Lohn
                    bUpdate = oBTree.KGrpValidate(recCurrPos, tmpKGSummen, "AufLohn", SYSTEM.CastDouble(hGrid.InputText));
                    break;

                case 1016: // AK-Material
                    bUpdate = oBTree.KGrpValidate(recCurrPos, tmpKGSummen, "AufMat", SYSTEM.CastDouble(hGrid.InputText));
                    break;

                case 2003: // Ek-Lohn je Std.
                    bUpdate = oBTree.KGrpValidate(recCurrPos, tmpKGSummen, "EkLohnJeStd", SYSTEM.CastDouble(hGrid.InputText));
                    break;

                case 2004: // Vk-Lohn je Std.
                    bUpdate = oBTree.KGrpValidate(recCurrPos, tmpKGSummen, "VkLohnJeStd", SYSTEM.CastDouble(hGrid.InputText));
                    break;

                case 2005: // Ek-Lohn Std. ANT1 
                    // Column 2005 shows the rate without share 1, so the share is added back
                    // before storing. For example, input 30 with m_LohnAnt1 5 stores EkLohnJeStd
                    // 35.
                    bUpdate = oBTree.KGrpValidate(recCurrPos, tmpKGSummen, "EkLohnJeStd", SYSTEM.CastDouble(hGrid.InputText) + tmpKGSummen.m_LohnAnt1);
                    break;

                case 2006: // Ek-Lohn Std. ANT2
                    // Column 2006 works the same way with share 2. For example, input 30 with
                    // m_LohnAnt2 2 stores 32.
                    bUpdate = oBTree.KGrpValidate(recCurrPos, tmpKGSummen, "EkLohnJeStd", SYSTEM.CastDouble(hGrid.InputText) + tmpKGSummen.m_LohnAnt2);
                    break;

                case 2007: // Ek-Lohn Std. ANT1 + ANT2
                    // Column 2007 adds both shares. For example, input 30 with shares 5 and 2
                    // stores 37 as EkLohnJeStd.
                    bUpdate = oBTree.KGrpValidate(recCurrPos, tmpKGSummen, "EkLohnJeStd", SYSTEM.CastDouble(hGrid.InputText) + tmpKGSummen.m_LohnAnt1 + tmpKGSummen.m_LohnAnt2);
                    break;

                default:
                    bUpdate = false;
                    break;

            }
            // DATA and the toolbar are refreshed only when KGrpValidate reported a change.
            if (bUpdate)
            {
                DATA.Refresh();
                DATA.RefreshEx(true, true);
                Toolbar.UpdateControls();
            }
        }

        /// <summary>einfügen inaktiv</summary>
        public bool OnInsert_KGruppen_C2001()
        {
            bool functionReturnValue = false;

            // Returns false in every case, so this grid never reports an insert.
            functionReturnValue = false;
            return functionReturnValue;
        }

        /// <summary>löschen inaktiv</summary>
        public bool OnDelete_KGruppen_C2001()
        {
            bool functionReturnValue = false;

            // Returns false in every case, so this grid never reports a delete.
            functionReturnValue = false;
            return functionReturnValue;
        }

        /// <summary>Kopfmenü</summary>
        public void OnProperties_KGruppen_C2001()
        {
            IsaGridRecord hGrid;
            ItmpKGSummen tmpKGSummen;
            IBelKalkGruppen belKGruppen;

            string MENUTEXT = "";
            string INPUTTEXT = "";
            double INPUTVALUE = 0;

            bool bUpdate = false;

            hGrid = GetSubFormGrid(2001);
            // Wraps the row under the cursor. Its group number drives the factor lookup and the
            // input prompt below.
            tmpKGSummen = new CtmpKGSummen(hGrid);
            var mKGrp = tmpKGSummen.m_KGruppe;

            bUpdate = false;


            // Each menu entry is an id followed by its text and a semicolon. A text starting with
            // a minus is the entry used when the action is not available, and "-;" is a separator
            // line.
            MENUTEXT += "101 Werte aktualisieren;";

            // "Zeitfaktor vorgeben" gets the minus form when the tree is not editable.
            if (oBTree.IsEditable())
                MENUTEXT += "203 Zeitfaktor vorgeben;";
            else
                MENUTEXT += "203 -Zeitfaktor vorgeben;";

            // The group sum list gets its active form only on records of type BSA_LVROOT.
            if (Data.m_SatzArt == BSA_LVROOT)
                MENUTEXT += "202 Gruppensummenliste;";
            else
                MENUTEXT += "202 -Gruppensummenliste;";

            MENUTEXT += "-;100 Abbrechen";

            switch (GetMenuChoice(MENUTEXT))
            {
                case 101:  // KG-Summen aktualisieren

                    // m_SuSpValid is cleared while KGrpFilter(DATA, true) recalculates and set
                    // back afterwards. DATA.Update then stores that state together with the
                    // record.
                    Data.m_SuSpValid = false;
                    oBTree.KGrpFilter(DATA, true);
                    Data.m_SuSpValid = true;

                    DATA.Update();
                    recCurrPos.Refresh();
                    // Moves the grid to its first row after the recalculation.
                    hGrid.GoTop();

                    break;

                case 202: // Gruppensummenliste
                    OnGruppenSummenListe();
                    break;

                case 203: // Zeitfaktor vorgeben

                    // The document's default factor from mVorlaufEx is the starting value, used
                    // when no per-document group table exists or no row matches.
                    INPUTVALUE = oBTree.mVorlaufEx.m_AbwFaktor1;

                    if (BSH.TestTable("BELKALKGRUPPEN"))
                    {
                        belKGruppen = Create_BelKalkGruppen();
                        // The lookup key is the document key plus the group number as two digits,
                        // compared over 20 characters. For example, group 3 appends "03".
                        if (belKGruppen.FindFirst(oBTree.mBelegKey + SYSTEM.FormatLong(mKGrp, 2), 20))
                        {
                            INPUTVALUE = belKGruppen.m_Faktor1;
                        }
                    }

                    INPUTTEXT = "Zeitfaktor für Gruppe " + SYSTEM.FormatLong(mKGrp, 2);

                    // The current factor is offered formatted as FormatDouble(INPUTVALUE, 4, 2);
                    // the typed answer is converted back to a double.
                    INPUTVALUE = SYSTEM.CastDouble(TextInput(
                        INPUTTEXT,
                        SYSTEM.FormatDouble(INPUTVALUE, 4, 2), 4));

                    // Only factors from 0.1 to 9.99 inclusive are passed to KGrpValidate. For
                    // example, 0.05 or 10 leaves everything unchanged, because bUpdate stays
                    // false.
                    if (INPUTVALUE >= 0.1 && INPUTVALUE <= 9.99)
                    {
                        bUpdate = oBTree.KGrpValidate(recCurrPos, tmpKGSummen, "Faktor1", INPUTVALUE);
                    }

                    break;

            } // Switch 

            // Choices 101 and 202 never set bUpdate; only an accepted factor refreshes DATA and
            // the toolbar here.
            if (bUpdate)
            {
                DATA.Refresh();
                DATA.RefreshEx(true, true);
                Toolbar.UpdateControls();
            }

            // Focus returns to the grid after every choice, including Abbrechen.
            FORM.SubForm.FocusControl = 2001;
        }

        #endregion

        #region PROPUSTNW               UStNachw

        /// <summary>Aktion:Subformular wird geöffnet</summary>
        public void OnSelect_UStNachw()
        {
            // initialisieren
            FORM.SetSubForm("UStNachw");
            UpdateSubform();
        }

        /// <summary>zugriffsquelle UStNachwText</summary>
        public object Source_UStNachw_C2001()
        {
            object functionReturnValue = null;
            // The grid source is the fixed string "2", not a value of the current record.
            functionReturnValue = "2";
            return functionReturnValue;
        }

        /// <summary>Nachweis Umsatzsteuer ändern</summary>
        public void OnValidate_UStNachw_C2001()
        {
        }

        /// <summary>einfügen inaktiv</summary>
        public bool OnInsert_UStNachw_C2001()
        {
            bool functionReturnValue = false;

            // Returns false in every case.
            functionReturnValue = false;
            return functionReturnValue;
        }

        /// <summary>löschen inaktiv</summary>
        public bool OnDelete_UStNachw_C2001()
        {
            bool functionReturnValue = false;

            // Returns false in every case.
            functionReturnValue = false;
            return functionReturnValue;
        }
        #endregion

        #region PROPGEWINN              Gewinn

        /// <summary>Aktion:Subformular wird geöffnet</summary>
        public void OnSelect_Gewinn()
        {
            FORM.SetSubForm("Gewinn");
            UpdateSubform();
        }

        /// <summary>zugriffsquelle GewinnText</summary>
        public object Source_Gewinn_C2001()
        {
            object functionReturnValue = null;
            // Fixed source string "3" for the profit grid, in the same way the tax page uses "2".
            functionReturnValue = "3";
            return functionReturnValue;
        }

        /// <summary>Eingabe in ein Grid-Feld</summary>
        public void OnValidate_Gewinn_C2001()
        {
            var oGrid = GetSubFormGrid(2001);
            // Edits are handed to OnValidate_DetailGrid with the column id and raw text. No
            // editable check is made in this handler.
            OnValidate_DetailGrid(oGrid, oGrid.InputCol, oGrid.InputText);
        }

        /// <summary>einfügen inaktiv</summary>
        public bool OnInsert_Gewinn_C2001()
        {
            bool functionReturnValue = false;

            // Returns false in every case.
            functionReturnValue = false;
            return functionReturnValue;
        }

        /// <summary>löschen inaktiv</summary>
        public bool OnDelete_Gewinn_C2001()
        {
            bool functionReturnValue = false;

            // Returns false in every case.
            functionReturnValue = false;
            return functionReturnValue;
        }
        #endregion

        #region PROPHISTORIE            Belege Historie

        /// <summary>Aktion:Subformular wird geöffnet</summary>
        public void OnSelect_Historie()
        {
            // When OpenBelegHistorie fails, a message is shown and the page is not switched, so
            // the previous subform stays active.
            if (!OpenBelegHistorie())
            {
                Confirm("", "Tabelle 'tmpHistorie' ist nicht offen.");
                return;
            }

            // initialisieren
            FORM.SetSubForm("Historie");
            UpdateSubform();
        }

        /// <summary>zugriffsquelle HistorieText</summary>
        public object Source_Historie_C2001()
        {

            // Passing false here and true in the menu refresh selects between plain display and
            // recalculation. Both use the article number and the customer number.
            return CalcHistorie(Data.m_ArtNr, oBTree.mVorlauf.m_KDNR, false);
        }

        /// <summary>Nichts sinnvolles zu tun</summary>
        public void OnValidate_Historie_C2001()
        {
        }

        /// <summary>einfügen inaktiv</summary>
        public bool OnInsert_Historie_C2001()
        {
            bool functionReturnValue = false;

            // Returns false in every case.
            functionReturnValue = false;
            return functionReturnValue;
        }

        /// <summary>löschen inaktiv</summary>
        public bool OnDelete_Historie_C2001()
        {
            bool functionReturnValue = false;

            // Returns false in every case.
            functionReturnValue = false;
            return functionReturnValue;
        }

        /// <summary>Kopfmenü</summary>
        public void OnProperties_Historie_C2001()
        {
            ItmpHist hHist;
            string MENUTEXT = "";

            // The wrapper is created before the menu so that GoTop can move the grid to its first
            // row after a recalculation.
            hHist = new CtmpHist(GetSubFormGrid(2001));

            MENUTEXT = "101 Aktualisieren;" + "-;" + "100 Abbrechen;";
            // Only choice 101 acts; Abbrechen and a dismissed menu do nothing.
            if (GetMenuChoice(MENUTEXT) == 101)
            {
                CalcHistorie(Data.m_ArtNr, oBTree.mVorlauf.m_KDNR, true);
                hHist.GoTop();
            }
        }

        #endregion

        #region PROPKGRUPPENSCHEMA      Berechnungs-Schemata
        /// <summary>
        /// Opens the page and runs OnGruppenSummenSchema. It then redraws with UpdateControls
        /// instead of UpdateSubform.
        /// </summary>
        public void OnSelect_KGrpSchema()
        {
            FORM.SetSubForm("KGrpSchema");
            OnGruppenSummenSchema();
            FORM.SubForm.UpdateControls();
        }

        /// <summary>zugriffsquelle Belegschlüssel</summary>
        public object Source_KGrpSchema_C2001()
        {

            // The document key is the grid's source.
            return oBTree.mBelegKey;
        }

        /// <summary>Wert eingegeben</summary>
        public void OnValidate_KGrpSchema_C2001()
        {
        }

        /// <summary>einfügen inaktiv</summary>
        public bool OnInsert_KGrpSchema_C2001()
        {

            // Returns false in every case.
            return false;
        }

        /// <summary>löschen inaktiv</summary>
        public bool OnDelete_KGrpSchema_C2001()
        {

            // Returns false in every case.
            return false;
        }
        #endregion

        #region PROPSUSPREFS            Suchfelder

        /// <summary>
        /// Opens the sum-store reference page and fills it through UpdateSubform.
        /// </summary>
        public void OnSelect_SuSpRefs()
        {
            // initialisieren
            FORM.SetSubForm("SuSpRefs");
            UpdateSubform();
        }

        /// <summary>zugriffsquelle Belegschlüssel</summary>
        public object Source_SuSpRefs_C2001()
        {

            // The grid source is the document key, so the grid shows that document's rows.
            return oBTree.mBelegKey;
        }

        /// <summary>Wert eingegeben</summary>
        public void OnValidate_SuSpRefs_C2001()
        {
            IsaGridRecord hGrid;
            IBelSummenSpeicher belSuSp;
            IBelSummenSpeicherRefs belSpRef;

            hGrid = GetSubFormGrid(2001);
            // Wraps the current grid row as a sum-store record. Its m_SuSpNr identifies which
            // store the checkbox refers to.
            belSuSp = new CBelSummenSpeicher(hGrid);

            // Only column 2003 is handled, and only in an editable tree; edits anywhere else are
            // ignored.
            if (oBTree.IsEditable() && hGrid.InputCol == 2003)
            {
                // Finds the link between the current position (Data.m_RefKey) and this sum store;
                // the result is checked with SYSTEM.IsEmpty below.
                belSpRef = oBTree.GetSupRefFromPos(Data.m_RefKey, belSuSp.m_SuSpNr);
                // Any nonzero number in the column counts as checked, and 0 counts as unchecked.
                if (SYSTEM.CastLong(hGrid.InputText) != 0)
                {
                    // With no link yet, a new one is added for Data. An existing link with status
                    // 1 or lower is left as is.
                    if (SYSTEM.IsEmpty(belSpRef))
                    {
                        oBTree.AddPosToSuSp(Data, belSuSp.m_SuSpNr);
                        oBTree.modified = true;
                    }
                    else if (belSpRef.m_Status >= 2)
                    {
                        // A link with status 2 or higher is turned back into status 1 instead of
                        // adding a second link.
                        belSpRef.o_Status = 1;
                        belSpRef.Update();
                        oBTree.modified = true;
                    }
                }
                else
                {
                    if (!SYSTEM.IsEmpty(belSpRef))
                    {
                        // Unchecking keeps the link and sets its status to 2, so checking again
                        // later reuses it through the branch above. The store's refs are then
                        // invalidated.
                        belSpRef.o_Status = 2;
                        belSpRef.Update();
                        oBTree.InvalidateSuSpRefs(belSuSp.m_SuSpNr);
                        oBTree.modified = true;
                    }
                }
            }
        }

        /// <summary>einfügen inaktiv</summary>
        public bool OnInsert_SuSpRefs_C2001()
        {

            // Returns false in every case.
            return false;
        }

        /// <summary>löschen inaktiv</summary>
        public bool OnDelete_SuSpRefs_C2001()
        {

            // Returns false in every case.
            return false;
        }
        #endregion

        #region PROPBELKALKGRUPPEN      individuelle KalkGruppen
        public void OnSelect_BelKGruppen()
        {
            // initialisieren
            FORM.SetSubForm("BelKGruppen");
            // The page gets a NoAutoUpdatePage object in UserData and is drawn once with
            // UpdateControls instead of UpdateSubform.
            FORM.SubForm.UserData = new fm004000_code_classes.NoAutoUpdatePage(this);
            FORM.SubForm.UpdateControls();
            FORM.StatusText = "belegindividuelle Kalkulationsgruppentabelle";
        }

        /// <summary>zugriffsquelle Belegschlüssel</summary>
        public object Source_BelKGruppen_C2001()
        {
            // The grid is filtered by the document key.
            return oBTree.mBelegKey;
        }

        /// <summary>Werte eingegeben</summary>
        public void OnValidate_BelKGruppen_C2001()
        {
            IsaGridRecord hGrid;
            IBelKalkGruppen oRec;
            double NEWVALUE = 0;

            hGrid = GetSubFormGrid(2001);
            // The record is wrapped before the editable check, so a read-only tree only skips the
            // writes.
            oRec = new CBelKalkGruppen(hGrid);

            if (!oBTree.IsEditable())
            {
                return;
            }

            // The input is converted to a number for every column. The name column 1010 ignores
            // that number and stores the raw text.
            NEWVALUE = SYSTEM.CastDouble(hGrid.InputText);

            switch (hGrid.InputCol)
            {
                case 1005: // Einstandspreis-Vorhalt

                    // Negative values are ignored in every numeric column; 0 is accepted.
                    if (NEWVALUE >= 0)
                    {
                        // One input sets four surcharge fields at once: VhMat, VhSonst, VhNe and
                        // VhFremd.
                        oRec.o_VhMat = NEWVALUE;
                        oRec.o_VhSonst = NEWVALUE;
                        oRec.o_VhNe = NEWVALUE;
                        oRec.o_VhFremd = NEWVALUE;
                        // The change is stored through hGrid.Update, and oBTree.modified flags the
                        // tree as changed.
                        hGrid.Update();
                        oBTree.modified = true;
                    }

                    break;

                case 1006: // Endpreis-Vorhalt

                    if (NEWVALUE >= 0)
                    {
                        oRec.o_VhLohn = NEWVALUE;
                        hGrid.Update();
                        oBTree.modified = true;
                    }

                    break;

                case 1010: // Name Kalk-Gruppe

                    // Any text, including an empty one, becomes the group name.
                    oRec.o_Name = hGrid.InputText;
                    hGrid.Update();
                    oBTree.modified = true;

                    break;


                case 1011: // Einst Ant1-Bewertung

                    if (NEWVALUE >= 0)
                    {
                        oRec.o_LohnAnt1 = NEWVALUE;
                        hGrid.Update();
                        oBTree.modified = true;
                    }

                    break;

                case 1012: // End Ant2-Bewertung

                    if (NEWVALUE >= 0)
                    {
                        oRec.o_LohnAnt2 = NEWVALUE;
                        hGrid.Update();
                        oBTree.modified = true;
                    }

                    break;

                case 1013: // KG-Faktor

                    if (NEWVALUE >= 0)
                    {
                        oRec.o_Faktor1 = NEWVALUE;
                        hGrid.Update();
                        oBTree.modified = true;
                    }
                    break;

                case 1014: // LSt-Eigenanteil

                    if (NEWVALUE >= 0)
                    {
                        oRec.o_MLohnH = NEWVALUE;
                        hGrid.Update();
                        oBTree.modified = true;
                    }

                    break;
            }
        }

        /// <summary>einfügen inaktiv</summary>
        public bool OnInsert_BelKGruppen_C2001()
        {

            return false;
        }

        /// <summary>löschen inaktiv</summary>
        public bool OnDelete_BelKGruppen_C2001()
        {

            return false;
        }

        /// <summary>zugriffsquelle Menüschalter</summary>
        public object Source_BelKGruppen_C2002()
        {
            return "";
        }

        /// <summary>aktivierung Menüschalter</summary>
        public bool Enable_BelKGruppen_C2002()
        {
            // The menu button is active only while the tree is editable.
            var functionReturnValue = false;

            functionReturnValue = oBTree.IsEditable();
            return functionReturnValue;
        }

        /// <summary>Kopfmenü</summary>
        public void OnClick_BelKGruppen_C2002()
        {
            string MESSAGE;
            string CAPTION;
            string MENUTEXT;

            MENUTEXT = "";
            // Whether the tree already has its own group table (bBelKGruppen) decides which action
            // is offered. Create is active only without a table, and delete only with one.
            if (!oBTree.bBelKGruppen)
            {
                MENUTEXT += "101 &Tabelle errichten;";
                MENUTEXT += "102 -Tabelle löschen;";
            }
            else
            {
                MENUTEXT += "101 -&Tabelle errichten;";
                MENUTEXT += "102 Tabelle löschen;";
            }
            MENUTEXT += "-;100 Abbrechen;";

            switch (GetMenuChoice(MENUTEXT))
            {
                case 101:
                    MESSAGE = "Wollen Sie für diesen Beleg eine individuelle Kalkulationsgruppentabelle errichten ?";
                    CAPTION = "Sie sind im Begriff die Kalkulationsgruppen des Firmenstamms ";
                    CAPTION += "für diesen Beleg nochmals zu duplizieren.";
                    // Confirm2 answers with a string; only the exact answer "Yes" proceeds.
                    if ("Yes" == Confirm2("NoYes", MESSAGE, CAPTION))
                    {
                        // The page is refocused and redrawn only when CreateBelKGruppen reports
                        // success.
                        if (oBTree.CreateBelKGruppen())
                        {
                            FORM.SubForm.FocusControl = 2001;
                            FORM.SubForm.UpdateControls();
                        }
                    }
                    break;

                case 102:
                    MESSAGE = "Wollen Sie die für diesen Beleg angepassten Kalkulationsgruppen entfernen ?";
                    CAPTION = "Sie sind im Begriff die Kalkulationsgruppen des Beleges ";
                    CAPTION += "zu entfernen. Danach gelten wieder die Vorgaben des ";
                    CAPTION += "allgemeinen Firmenstammes.";
                    if ("Yes" == Confirm2("NoYes", MESSAGE, CAPTION))
                    {
                        // After a successful drop, focus and redraw follow in the same way as
                        // after a create.
                        if (oBTree.DropBelKGruppen())
                        {
                            FORM.SubForm.FocusControl = 2001;
                            FORM.SubForm.UpdateControls();
                        }
                    }
                    break;
            }
        }

        #endregion

        #region PROPVORLREF             Referenzen

        /// <summary>Subformular öffnen</summary>
        public void OnSelect_Referenzen()
        {
            // initialisieren
            FORM.SetSubForm("Referenzen");
            // Opens the reference list and fills it through UpdateSubform.
            UpdateSubform();
        }

        /// <summary>zugriffsquelle Suchfilter</summary>
        public object Source_Referenzen_C2001()
        {
            // The filter is the document key followed by the article number as a key string of
            // length 20.
            return oBTree.mBelegKey + KeyStr(Data.m_ArtNr, 20);
        }

        /// <summary>Doppelklick auf Gridzeile</summary>
        public void OnClick_Referenzen_C2001()
        {
            var oRec = new CBelPos(GetSubFormGrid(2001));
            // A record number of 0 means there is no row under the click, so nothing happens.
            if (oRec.Recno != 0)
            {
                // A separate instance is placed on the clicked record number and kept in
                // recToNavigate. The move itself happens later, when the posted OnNavigateToRecno
                // event is handled.
                recToNavigate = oRec.CreateNewInstance();
                recToNavigate.SeekTo(oRec.Recno);
                FORM.PostEvent("OnNavigateToRecno");
            }
        }

        /// <summary>Wert eingegeben</summary>
        public void OnValidate_Referenzen_C2001()
        {
        }

        /// <summary>einfügen inaktiv</summary>
        public bool OnInsert_Referenzen_C2001()
        {

            return false;
        }

        /// <summary>löschen inaktiv</summary>
        public bool OnDelete_Referenzen_C2001()
        {

            return false;
        }
        #endregion

        #region PROPGAEBVORLAUF         GAEB-Vorlauf
        public void OnSelect_GAEBVorlauf()
        {
            IOptionValue oRec;

            // The structure table is opened from xOptionValue.str under the path from
            // BSH.Main.GetFoxPath(). It is opened only when it is not open yet, and then renamed
            // to the alias used below.
            if (!BSH.TestTable("tempBelGliederung"))
            {
                BSH.ChangeTableAlias(BSH.OpenTempTable(BSH.Main.GetFoxPath() + "xOptionValue.str"), "tempBelGliederung");
            }
            oRec = new COptionValue(BSH.CreateRecord("tempBelGliederung"));

            // Default rows are created only when no row for this document key is found, compared
            // over 18 characters.
            if (!oRec.FindFirst(oBTree.mBelegKey, 18))
            {
                // LogName is set once before the first Insert; the later rows set only Key1 and
                // Key2 before each Insert.
                oRec.o_LogName = oBTree.mBelegKey;
                // Ten rows are created: keys 01 to 08 paired with T1 to T8, then P1 and U1 paired
                // with themselves.
                oRec.o_Key1 = "01";
                oRec.o_Key2 = "T1";
                oRec.Insert();
                oRec.o_Key1 = "02";
                oRec.o_Key2 = "T2";
                oRec.Insert();
                oRec.o_Key1 = "03";
                oRec.o_Key2 = "T3";
                oRec.Insert();
                oRec.o_Key1 = "04";
                oRec.o_Key2 = "T4";
                oRec.Insert();
                oRec.o_Key1 = "05";
                oRec.o_Key2 = "T5";
                oRec.Insert();
                oRec.o_Key1 = "06";
                oRec.o_Key2 = "T6";
                oRec.Insert();
                oRec.o_Key1 = "07";
                oRec.o_Key2 = "T7";
                oRec.Insert();
                oRec.o_Key1 = "08";
                oRec.o_Key2 = "T8";
                oRec.Insert();
                oRec.o_Key1 = "P1";
                oRec.o_Key2 = "P1";
                oRec.Insert();
                oRec.o_Key1 = "U1";
                oRec.o_Key2 = "U1";
                oRec.Insert();
            }

            // Opens the page at the fixed size of 382 by 240, with a NoAutoUpdatePage in UserData
            // and the custom-formula switch 2032 as its context button.
            FORM.SetSubForm("GAEBVorlauf", 382, 240);
            FORM.SubForm.UserData = new fm004000_code_classes.NoAutoUpdatePage(this);
            FORM.SubForm.KontextButton = 2032;

            FORM.SubForm.UpdateControls();
            FORM.StatusText = "GAEBVorlauf";
        }

        /// <summary>zugriffsquelle OZ-Maske</summary>
        public object Source_GAEBVorlauf_C2023()
        {
            // The mask text comes from the OZ calculator, not from a stored field.
            return oBTree.oOzCalc.GetOzMaske();
        }

        /// <summary>texteingabe OZ-Maske</summary>
        public bool Enable_GAEBVorlauf_C2023()
        {
            var functionReturnValue = false;

            // The mask can be edited only while VorlaufEditable2 holds, the ÖNORM mode is off and
            // no custom formula is set. The formula switch 2032 therefore locks both mask fields.
            functionReturnValue = VorlaufEditable2() && !oBTree.mVorlaufEx.m_GAEBArtMo && oBTree.mVorlaufEx.m_OzFormel == "";

            return functionReturnValue;
        }

        /// <summary>Text eingegeben OZ-Maske</summary>
        public void OnValidate_GAEBVorlauf_C2023()
        {
            const int HNO = 2023;

            string NEWTEXT;

            NEWTEXT = FORM.SubForm.GetControlData(HNO);

            // Setting a mask only stores both header parts; unlike the switches below, it does not
            // reinitialise the calculator or recalculate levels.
            oBTree.oOzCalc.SetOzMaske(NEWTEXT);
            oBTree.UpdateVorlauf();
            oBTree.UpdateVorlaufEx();

            FORM.SubForm.UpdateControls();
        }

        /// <summary>zugriffsquelle Lose verwenden</summary>
        public object Source_GAEBVorlauf_C2028()
        {
            object functionReturnValue = null;
            // Bound to the Lose flag of the extended header.
            functionReturnValue = oBTree.mVorlaufEx.m_Lose;
            return functionReturnValue;
        }

        /// <summary>texteingabe Lose verwenden</summary>
        public bool Enable_GAEBVorlauf_C2028()
        {
            var functionReturnValue = false;

            // Disabled while the ÖNORM mode (m_GAEBArtMo) is on.
            functionReturnValue = VorlaufEditable2() && !oBTree.mVorlaufEx.m_GAEBArtMo;

            return functionReturnValue;
        }

        /// <summary>Schalter Lose verwenden</summary>
        public void OnClick_GAEBVorlauf_C2028()
        {
            oBTree.mVorlaufEx.m_Lose = !oBTree.mVorlaufEx.m_Lose;

            // The calculator is rebuilt from the new flag before the headers are stored and
            // CalcPosEbene recalculates the position levels. The title and subtitle handlers use
            // the same order.
            oBTree.InitOzCalc();
            oBTree.UpdateVorlauf();
            oBTree.UpdateVorlaufEx();
            oBTree.CalcPosEbene();

            FORM.SubForm.UpdateControls();
        }

        /// <summary>zugriffsquelle Titel verwenden</summary>
        public object Source_GAEBVorlauf_C2029()
        {
            object functionReturnValue = null;
            // The title flag lives in mVorlauf, not in mVorlaufEx like the Lose flag.
            functionReturnValue = oBTree.mVorlauf.m_TITEL;
            return functionReturnValue;
        }

        /// <summary>texteingabe Titel verwenden</summary>
        public bool Enable_GAEBVorlauf_C2029()
        {
            var functionReturnValue = false;

            // Uses the same gate as the Lose switch.
            functionReturnValue = VorlaufEditable2() && !oBTree.mVorlaufEx.m_GAEBArtMo;

            return functionReturnValue;
        }

        /// <summary>Schalter Titel verwenden</summary>
        public void OnClick_GAEBVorlauf_C2029()
        {
            // Toggles the title flag, then reinitialises, stores and recalculates levels in the
            // same order as the Lose switch.
            oBTree.mVorlauf.m_TITEL = !oBTree.mVorlauf.m_TITEL;

            oBTree.InitOzCalc();
            oBTree.UpdateVorlauf();
            oBTree.UpdateVorlaufEx();
            oBTree.CalcPosEbene();

            FORM.SubForm.UpdateControls();
        }

        /// <summary>zugriffsquelle Untertitel</summary>
        public object Source_GAEBVorlauf_C2030()
        {
            object functionReturnValue = null;
            // The subtitle count is shown with FormatLong at width 1.
            functionReturnValue = SYSTEM.FormatLong(oBTree.mVorlaufEx.m_Untertitel, 1);
            return functionReturnValue;
        }

        /// <summary>texteingabe Untertitel</summary>
        public bool Enable_GAEBVorlauf_C2030()
        {
            var functionReturnValue = false;

            // Uses the same gate as the other structure switches.
            functionReturnValue = VorlaufEditable2() && !oBTree.mVorlaufEx.m_GAEBArtMo;

            return functionReturnValue;
        }

        /// <summary>Text eingegeben Untertitel</summary>
        public void OnValidate_GAEBVorlauf_C2030()
        {
            const int HNO = 2030;

            string NEWTEXT;

            NEWTEXT = FORM.SubForm.GetControlData(HNO);

            // SYSTEM.CastLong converts the text, and the reinit, store and level recalculation
            // then follow as in the switches above.
            oBTree.mVorlaufEx.m_Untertitel = SYSTEM.CastLong(NEWTEXT);
            oBTree.InitOzCalc();
            oBTree.UpdateVorlauf();
            oBTree.UpdateVorlaufEx();
            oBTree.CalcPosEbene();

            FORM.SubForm.UpdateControls();
        }

        /// <summary>zugriffsquelle GAEB-OZ-Maske</summary>
        public object Source_GAEBVorlauf_C2024()
        {
            object functionReturnValue = null;
            // Read from the calculator, like the OZ mask in C2023.
            functionReturnValue = oBTree.oOzCalc.GetGaebOzMaske();
            return functionReturnValue;
        }

        /// <summary>texteingabe GAEB-OZ-Maske</summary>
        public bool Enable_GAEBVorlauf_C2024()
        {
            var functionReturnValue = false;

            // Same condition as the OZ mask: editable header, no ÖNORM mode and no custom formula.
            functionReturnValue = VorlaufEditable2() && !oBTree.mVorlaufEx.m_GAEBArtMo && oBTree.mVorlaufEx.m_OzFormel == "";

            return functionReturnValue;
        }

        /// <summary>Text eingegeben GAEB-OZ-Maske</summary>
        public void OnValidate_GAEBVorlauf_C2024()
        {
            const int HNO = 2024;

            string NEWTEXT;

            NEWTEXT = FORM.SubForm.GetControlData(HNO);

            // As with C2023, the mask and both header parts are stored without calling InitOzCalc
            // or CalcPosEbene.
            oBTree.oOzCalc.SetGaebOzMaske(NEWTEXT);
            oBTree.UpdateVorlauf();
            oBTree.UpdateVorlaufEx();

            FORM.SubForm.UpdateControls();
        }

        /// <summary>zugriffsquelle mit OENORM-Ordnungszahl</summary>
        public object Source_GAEBVorlauf_C2027()
        {
            object functionReturnValue = null;
            // Bound to m_GAEBArtMo. This flag also disables most other controls on this page.
            functionReturnValue = oBTree.mVorlaufEx.m_GAEBArtMo;
            return functionReturnValue;
        }

        /// <summary>texteingabe mit OENORM-Ordnungszahl</summary>
        public bool Enable_GAEBVorlauf_C2027()
        {
            var functionReturnValue = false;

            // Unlike most controls here, this switch stays usable while the mode is on, so it can
            // be turned off again.
            functionReturnValue = VorlaufEditable2();

            return functionReturnValue;
        }

        /// <summary>Schalter mit OENORM-Ordnungszahl</summary>
        public void OnClick_GAEBVorlauf_C2027()
        {
            // Turning the mode on also sets FREMDPROJ and stores the base header. Turning it off
            // leaves FREMDPROJ as it is.
            oBTree.mVorlaufEx.m_GAEBArtMo = !oBTree.mVorlaufEx.m_GAEBArtMo;
            oBTree.UpdateVorlaufEx();

            if (oBTree.mVorlaufEx.m_GAEBArtMo)
            {
                oBTree.mVorlauf.m_FREMDPROJ = true;
                oBTree.UpdateVorlauf();
            }

            FORM.SubForm.UpdateControls();
        }

        /// <summary>zugriffsquelle OENORM-OZ-Maske</summary>
        public object Source_GAEBVorlauf_C2025()
        {
            object functionReturnValue = null;
            // Read from the calculator; no handler for changing it is present here.
            functionReturnValue = oBTree.oOzCalc.GetOenormMaske();
            return functionReturnValue;
        }

        /// <summary>zugriffsquelle mit VOB-Ordnungszahl</summary>
        public object Source_GAEBVorlauf_C2026()
        {
            object functionReturnValue = null;
            // The checkbox shows the inverse of FREMDPROJ, so switching the ÖNORM mode on clears
            // it.
            functionReturnValue = !oBTree.mVorlauf.m_FREMDPROJ;
            return functionReturnValue;
        }

        /// <summary>
        /// Disabled while the ÖNORM mode is on, so FREMDPROJ cannot be cleared here while that mode
        /// is on.
        /// </summary>
        public bool Enable_GAEBVorlauf_C2026()
        {
            var functionReturnValue = false;

            functionReturnValue = VorlaufEditable2() && !oBTree.mVorlaufEx.m_GAEBArtMo;

            return functionReturnValue;
        }

        /// <summary>
        /// Inverts FREMDPROJ and stores the base header. The page is not redrawn here, unlike in
        /// the other switches.
        /// </summary>
        public void OnClick_GAEBVorlauf_C2026()
        {
            oBTree.mVorlauf.m_FREMDPROJ = !oBTree.mVorlauf.m_FREMDPROJ;
            oBTree.UpdateVorlauf();
        }

        /// <summary>zugriffsquelle eigene Formel</summary>
        public object Source_GAEBVorlauf_C2032()
        {
            object functionReturnValue = null;
            // The checkbox is on whenever a custom formula text is stored.
            functionReturnValue = oBTree.mVorlaufEx.m_OzFormel != "";
            return functionReturnValue;
        }

        /// <summary>texteingabe eigene Formel</summary>
        public bool Enable_GAEBVorlauf_C2032()
        {
            var functionReturnValue = false;

            // Gated only by VorlaufEditable2, so it stays usable in the ÖNORM mode.
            functionReturnValue = VorlaufEditable2();

            return functionReturnValue;
        }

        /// <summary>Schalter eigene Formel</summary>
        public void OnClick_GAEBVorlauf_C2032()
        {
            // An existing formula is discarded only after a "Yes" answer; any other answer returns
            // without a change.
            if (oBTree.mVorlaufEx.m_OzFormel != "")
            {
                if ("Yes" != Confirm("NoNoYes", "Detailierte Gliederung verwerfen?"))
                {
                    return;
                }
                oBTree.mVorlaufEx.m_OzFormel = "";
            }
            else
            {
                if ("Yes" != Confirm("YesNo", "Detailierte Gliederung aktivieren?"))
                {
                    return;
                }
                // Activating copies the calculator's current formula into the header, which then
                // locks the mask fields 2023 and 2024.
                oBTree.mVorlaufEx.m_OzFormel = oBTree.oOzCalc.GetOzFormel();
            }

            // Here the extended header is stored before InitOzCalc, the reverse of the order in
            // the Lose, title and subtitle switches.
            oBTree.UpdateVorlaufEx();
            oBTree.InitOzCalc();

            FORM.SubForm.UpdateControls();
        }

        /// <summary>zugriffsquelle Beleg-Schlüssel</summary>
        public object Source_GAEBVorlauf_C2031()
        {
            object functionReturnValue = null;
            // Shows the document key.
            functionReturnValue = oBTree.mBelegKey;
            return functionReturnValue;
        }

        /// <summary>texteingabe Beleg-Schlüssel</summary>
        public bool Enable_GAEBVorlauf_C2031()
        {
            var functionReturnValue = false;

            // Uses the same gate as the other structure switches.
            functionReturnValue = VorlaufEditable2() && !oBTree.mVorlaufEx.m_GAEBArtMo;

            return functionReturnValue;
        }
        #endregion

        #endregion
    }
}
