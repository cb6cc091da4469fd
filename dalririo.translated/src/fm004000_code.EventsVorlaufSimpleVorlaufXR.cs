/*
 * Connects the controls of three sub-form pages to the document's header data: the VorlaufSimple
 * page, the XRechnung page (VorlaufXR) and the Önorm page. Each handler name pairs a page with a
 * control number. A Source_ method returns the value to show, an Enable_ method decides whether
 * the control is editable, and OnValidate_ or OnClick_ writes changes back. Validate handlers read
 * the control text with GetControlData, using the same number as in the name, and store it in
 * oBTree.mVorlauf, oBTree.mVorlaufEx or the customer address from BelegKundenAdresse. They then
 * persist through UpdateVorlauf, UpdateVorlaufEx, or Update plus TransferKundeToVorlauf. Handlers
 * whose change affects other controls, such as computed dates or lookup results, finish with a
 * full sub-form UpdateControls so every Source_ method is queried again.
 */
using craftsBase.Modules;
using craftsMgt.Database;
using dalririo.translated.fm004000_code_classes;

namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Stores control 2003 unchanged in m_UNSERZEI. The field is assigned before UpdateVorlauf
        /// is called, so the update sees the new value; every validate handler in this file keeps
        /// that order.
        /// </summary>
        public void OnValidate_VorlaufSimple_C2003()
        {
            // No trimming or case change is applied here, unlike controls 2044, 2016 and 2018,
            // which uppercase their input.
            int C2003 = 0; string Value = ""; C2003 = 2003; Value = base.FORM.SubForm.GetControlData(C2003); oBTree.mVorlauf.m_UNSERZEI = Value; oBTree.UpdateVorlauf();
        }
        public object Source_VorlaufSimple_C2001()
        {
            return oBTree.mVorlauf.m_BELARTTEXT;
        }
        /// <summary>
        /// Text fields on this page are gated by VorlaufEditable, while the date fields 2004/2005
        /// and the check boxes use VorlaufEditable2. Which predicate a control calls decides when
        /// it locks.
        /// </summary>
        public bool Enable_VorlaufSimple_C2001()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufSimple_C2001()
        {
            int C2001 = 0; string Value = ""; C2001 = 2001; Value = base.FORM.SubForm.GetControlData(C2001); oBTree.mVorlauf.m_BELARTTEXT = Value; oBTree.UpdateVorlauf();
        }
        public object Source_VorlaufSimple_C2004()
        {
            // The stored start date passes through BSH.DateStr and then DisplayDate before it is
            // shown. Validation applies BSH.DateStr in the other direction, so both sides use the
            // same conversion.
            return DisplayDate(BSH.DateStr(oBTree.mVorlauf.m_BAUBEGINN));
        }
        public bool Enable_VorlaufSimple_C2004()
        {
            return VorlaufEditable2();
        }
        public void OnValidate_VorlaufSimple_C2004()
        {
            int C2004 = 0; string Value = ""; C2004 = 2004; Value = base.FORM.SubForm.GetControlData(C2004);
            // The typed text is converted with BSH.DateStr before storing. m_BAUBEGINN therefore
            // holds DateStr's result rather than the raw input.
            oBTree.mVorlauf.m_BAUBEGINN = BSH.DateStr(Value);
            oBTree.UpdateVorlauf();
        }
        public object Source_VorlaufSimple_C2005()
        {
            return DisplayDate(BSH.DateStr(oBTree.mVorlauf.m_BAUFERTIG));
        }
        public bool Enable_VorlaufSimple_C2005()
        {
            return VorlaufEditable2();
        }
        public void OnValidate_VorlaufSimple_C2005()
        {
            int C2005 = 0; string Value = ""; C2005 = 2005; Value = base.FORM.SubForm.GetControlData(C2005);
            // Same conversion as for 2004, applied to the completion date m_BAUFERTIG.
            oBTree.mVorlauf.m_BAUFERTIG = BSH.DateStr(Value);
            oBTree.UpdateVorlauf();
        }
        public object Source_VorlaufSimple_C2006()
        {
            return oBTree.mVorlauf.m_BETREFF1;
        }
        public bool Enable_VorlaufSimple_C2006()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufSimple_C2006()
        {
            int C2006 = 0; string Value = ""; C2006 = 2006; Value = base.FORM.SubForm.GetControlData(C2006); oBTree.mVorlauf.m_BETREFF1 = Value; oBTree.UpdateVorlauf(); Toolbar.UpdateControls();
        }
        public object Source_VorlaufSimple_C2040()
        {
            return oBTree.mVorlauf.m_BETREFF2;
        }
        public bool Enable_VorlaufSimple_C2040()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufSimple_C2040()
        {
            int C2040 = 0; string Value = ""; C2040 = 2040; Value = base.FORM.SubForm.GetControlData(C2040); oBTree.mVorlauf.m_BETREFF2 = Value; oBTree.UpdateVorlauf();
        }
        public object Source_VorlaufSimple_C2041()
        {
            return oBTree.mVorlauf.m_BETREFF3;
        }
        public bool Enable_VorlaufSimple_C2041()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufSimple_C2041()
        {
            int C2041 = 0; string Value = ""; C2041 = 2041; Value = base.FORM.SubForm.GetControlData(C2041); oBTree.mVorlauf.m_BETREFF3 = Value; oBTree.UpdateVorlauf();
        }
        public object Source_VorlaufSimple_C2044()
        {
            return oBTree.mVorlauf.m_VORHABEN;
        }
        public bool Enable_VorlaufSimple_C2044()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufSimple_C2044()
        {
            int C2044 = 0; string Value = ""; C2044 = 2044;
              Value = base.FORM.SubForm.GetControlData(C2044);
            // UCase is applied before storing, so an entry "abc" is saved and shown again as
            // "ABC".
            oBTree.mVorlauf.m_VORHABEN = CVbsBase.UCase(Value);
            oBTree.UpdateVorlauf();
        }
        public object Source_VorlaufSimple_C2027()
        {
            return oBTree.mVorlauf.m_FAELLTAGE;
        }
        public bool Enable_VorlaufSimple_C2027()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufSimple_C2027()
        {
            int C2027 = 0; string Value = ""; C2027 = 2027; Value = base.FORM.SubForm.GetControlData(C2027);
            // CastLong turns the text into a number before storing. The full sub-form refresh
            // comes after UpdateVorlauf, so the read-only control 2028, computed by FaelligAm, is
            // re-read once the new day count is in place.
            oBTree.mVorlauf.m_FAELLTAGE = SYSTEM.CastLong(Value); oBTree.UpdateVorlauf(); base.FORM.SubForm.UpdateControls();
        }
        public object Source_VorlaufSimple_C2028()
        {
            // Control 2028 has no Enable or validate handler in this file. Its value is produced
            // by oBTree.FaelligAm each time the control is queried.
            return oBTree.FaelligAm();
        }
        public object Source_VorlaufSimple_C2029()
        {
            return oBTree.mVorlauf.m_SKONTOTAGE;
        }
        public bool Enable_VorlaufSimple_C2029()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufSimple_C2029()
        {
            int C2029 = 0; string Value = ""; C2029 = 2029; Value = base.FORM.SubForm.GetControlData(C2029);
            // Same pattern as 2027 for the discount days. The refresh lets the computed control
            // 2031 (SkontoBis) show its new value.
            oBTree.mVorlauf.m_SKONTOTAGE = SYSTEM.CastLong(Value); oBTree.UpdateVorlauf(); base.FORM.SubForm.UpdateControls();
        }
        public object Source_VorlaufSimple_C2030()
        {
            // The rate is formatted by FormatDouble with the arguments 4 and 2, and LTrim removes
            // any leading blanks from the resulting string.
            return CVbsBase.LTrim(SYSTEM.FormatDouble(oBTree.mVorlauf.m_SKONTOSATZ, 4, 2));
        }
        public bool Enable_VorlaufSimple_C2030()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufSimple_C2030()
        {
            // CastDouble converts the entered rate. Unlike 2027 and 2029, no sub-form refresh
            // follows, so other controls keep their displayed values until the next refresh.
            int C2030 = 0; string Value = ""; C2030 = 2030; Value = base.FORM.SubForm.GetControlData(C2030); oBTree.mVorlauf.m_SKONTOSATZ = SYSTEM.CastDouble(Value); oBTree.UpdateVorlauf();
        }
        public object Source_VorlaufSimple_C2031()
        {
            return oBTree.SkontoBis();
        }
        public object Source_VorlaufSimple_C2032()
        {
            // The check box is inverted: it shows checked when m_FREMDPROJ is false. The click
            // handler flips the flag, so box and flag always change together.
            return (oBTree.mVorlauf.m_FREMDPROJ == false);
        }
        public bool Enable_VorlaufSimple_C2032()
        {
            // Besides VorlaufEditable2, the box locks whenever m_GAEBArtMo is true.
            return (VorlaufEditable2() && oBTree.mVorlaufEx.m_GAEBArtMo == false);
        }
        public void OnClick_VorlaufSimple_C2032()
        {
            // Toggles and persists only; no controls are refreshed afterwards.
            oBTree.mVorlauf.m_FREMDPROJ = !oBTree.mVorlauf.m_FREMDPROJ; oBTree.UpdateVorlauf();
        }
        public object Source_VorlaufSimple_C2033()
        {
            // Control 2033 reads its mask from the oOzCalc object rather than directly from a
            // header field.
            return oBTree.oOzCalc.GetOzMaske();
        }
        public bool Enable_VorlaufSimple_C2033()
        {
            // Editable only if VorlaufEditable2 holds, m_GAEBArtMo is false and m_OzFormel is
            // empty. Any non-empty m_OzFormel locks the mask field.
            return (VorlaufEditable2() && oBTree.mVorlaufEx.m_GAEBArtMo == false && oBTree.mVorlaufEx.m_OzFormel == "");
        }
        public void OnValidate_VorlaufSimple_C2033()
        {
            int C2033 = 0; string Value = ""; C2033 = 2033; Value = base.FORM.SubForm.GetControlData(C2033);
            // The mask is handed to oOzCalc, then both UpdateVorlauf and UpdateVorlaufEx run. The
            // sub-form refresh follows so that control 2034 and its enable state, which depend on
            // GetTitel, are evaluated again.
            oBTree.oOzCalc.SetOzMaske(Value); oBTree.UpdateVorlauf(); oBTree.UpdateVorlaufEx(); base.FORM.SubForm.UpdateControls();
        }
        public object Source_VorlaufSimple_C2034()
        {
            // Checked whenever oOzCalc reports a title level above zero.
            return oBTree.oOzCalc.GetTitel() > 0;
        }
        public bool Enable_VorlaufSimple_C2034()
        {
            // Enabled only while GetTitel() is below 2. With 0 or 1 the user can toggle; with 2 or
            // more the box is locked.
            return (VorlaufEditable2() && oBTree.mVorlaufEx.m_GAEBArtMo == false && oBTree.oOzCalc.GetTitel() < 2);
        }
        public void OnClick_VorlaufSimple_C2034()
        {
            // The branch uses the current title level. Above 0 clears m_TITEL; 0 sets it. Both
            // branches set m_Lose to false and m_Untertitel to 0, so any toggle drops lots and
            // subtitle levels.
            if (oBTree.oOzCalc.GetTitel() > 0)
            {
                oBTree.mVorlaufEx.m_Lose = false;
                oBTree.mVorlauf.m_TITEL = false;
                oBTree.mVorlaufEx.m_Untertitel = 0;
            }
            else
            {
                oBTree.mVorlaufEx.m_Lose = false;
                oBTree.mVorlauf.m_TITEL = true;
                oBTree.mVorlaufEx.m_Untertitel = 0;
            }
            // InitOzCalc runs after the flags change and before both records are written and
            // CalcPosEbene is called. The sub-form refresh comes last, so 2033 and 2034 show the
            // reinitialised state.
            oBTree.InitOzCalc(); oBTree.UpdateVorlauf(); oBTree.UpdateVorlaufEx(); oBTree.CalcPosEbene(); base.FORM.SubForm.UpdateControls();
        }
        public object Source_VorlaufSimple_C2042()
        {
            return oBTree.mVorlauf.m_KGRPS;
        }
        public bool Enable_VorlaufSimple_C2042()
        {
            return VorlaufEditable2();
        }
        public void OnClick_VorlaufSimple_C2042()
        {
            // Toggles m_KGRPS and persists it; control 2043 below works the same way for m_KZVK2.
            oBTree.mVorlauf.m_KGRPS = !oBTree.mVorlauf.m_KGRPS; oBTree.UpdateVorlauf();
        }
        public object Source_VorlaufSimple_C2043()
        {
            return oBTree.mVorlauf.m_KZVK2;
        }
        public bool Enable_VorlaufSimple_C2043()
        {
            return VorlaufEditable2();
        }
        public void OnClick_VorlaufSimple_C2043()
        {
            oBTree.mVorlauf.m_KZVK2 = !oBTree.mVorlauf.m_KZVK2; oBTree.UpdateVorlauf();
        }
        public object Source_VorlaufSimple_C2035()
        {
            // Control 2035 only displays the form name from mVorlaufPrt; this file gives it no
            // Enable or validate handler.
            return oBTree.mVorlaufPrt.m_FormName;
        }
        public object Source_VorlaufSimple_C2038()
        {
            return "";
        }
        public void OnClick_VorlaufSimple_C2038()
        {
            // FormNr starts as the current form number. It is passed to the edit call or used as
            // the preselection in the selection dialog.
            int FormNr = 0;
            FormNr = oBTree.mVorlaufPrt.m_FormNr;
            // A menu is shown only when m_DefForm is 0; otherwise the handler goes straight to the
            // selection dialog with the current number.
            if (oBTree.mVorlaufPrt.m_DefForm == 0)
            {
                // Choice 101 edits the current form, then reloads it by the same number and
                // returns without the selection dialog. Choice 102 clears FormNr, so SelectBelForm
                // is called with 0 instead of the current number. Every other result, including
                // 100, leaves without changes.
                switch(GetMenuChoice("101 Eigenschaften;102 anderes Formular;-;100 Abbrechen;"))
                {
                    case (101):
                        BSH.Main.BelegFormularBearbeiten(FormNr);
                        oBTree.FormularLadenByFormNo(FormNr); return;
                    case (102): FormNr = 0; break;
                    default: return;
                }
            }
            FormNr = BSH.Main.SelectBelForm(this, FormNr);
            // Only a positive number from SelectBelForm is applied; 0 or less leaves the loaded
            // form as it was.
            if (FormNr > 0)
            {
                // After loading, InvalidatePreview is called before SetPreviewValid. The toolbar
                // and then the sub-form are refreshed so the new form name in 2035 appears.
                oBTree.FormularLadenByFormNo(FormNr); oBTree.InvalidatePreview(); oBTree.SetPreviewValid(); Toolbar.UpdateControls(); base.FORM.SubForm.UpdateControls();
            }
        }
        public object Source_VorlaufSimple_C2036()
        {
            return oBTree.mVorlauf.m_EDocType;
        }
        public bool Enable_VorlaufSimple_C2036()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufSimple_C2036()
        {
            int C2036 = 0; string Value = ""; C2036 = 2036; Value = base.FORM.SubForm.GetControlData(C2036);
            // The input goes through KeyStr with length 10, then trailing blanks are cut. The same
            // normalisation is repeated in the XR page's handler for 2010.
            Value = CVbsBase.RTrim(CVbsBase.KeyStr(Value, 10));
            // The lookup object is created in every case but is used only when the value is
            // non-empty.
            IBelegDocumentType BelegDocumentType = Create_BelegDocumentType();
            // An empty value skips the lookup and clears m_EDocType.
            if (Value != "")
            {
                // FindFirst gets the entered text and its length. On a miss the handler returns
                // silently and the stored type stays unchanged. On a hit the record's m_Code is
                // stored, not the typed text.
                if (BelegDocumentType.FindFirst(Value, CVbsBase.LEN(Value)) == false)
                    return;
                Value = BelegDocumentType.m_Code;
            }
            oBTree.mVorlauf.m_EDocType = Value; oBTree.UpdateVorlauf();
        }
        public object Source_VorlaufSimple_C2037()
        {
            return "";
        }
        public bool Enable_VorlaufSimple_C2037()
        {
            return VorlaufEditable();
        }
        public void OnClick_VorlaufSimple_C2037()
        {
            // The search dialog opens preselected with the current code. The result is checked
            // with IsEmpty, and only a found record changes m_EDocType.
            IBelegDocumentType BelegDocumentType = BSH.Main.Search_BelegDocumentType(this, oBTree.mVorlauf.m_EDocType);
            if (SYSTEM.IsEmpty(BelegDocumentType) == false)
            {
                oBTree.mVorlauf.m_EDocType = BelegDocumentType.m_Code; oBTree.UpdateVorlauf(); base.FORM.SubForm.UpdateControls();
            }
        }
        public object Source_VorlaufSimple_C2007()
        {
            // Shows the debtor number of the document's customer address rather than a header
            // field.
            return oBTree.BelegKundenAdresse().m_DestDebNr;
        }
        public bool Enable_VorlaufSimple_C2007()
        {
            return AdressenEditable();
        }
        public void OnValidate_VorlaufSimple_C2007()
        {
            int C2007 = 0; string Value = ""; C2007 = 2007; Value = base.FORM.SubForm.GetControlData(C2007);
            IBelAdresse BelAdresse = oBTree.BelegKundenAdresse();
            // The entered number is uppercased and passed to AdresseAusStammdaten together with
            // the address object. The full refresh then makes every address control on the page
            // read that object again.
            oBTree.AdresseAusStammdaten(BelAdresse, CVbsBase.UCase(Value)); base.FORM.SubForm.UpdateControls();
        }
        public object Source_VorlaufSimple_C2022()
        {
            return "";
        }
        public void OnClick_VorlaufSimple_C2022()
        {
            // The address search is preselected with the current debtor number. This button has no
            // Enable handler in this file.
            IBelAdresse BelAdresse = oBTree.BelegKundenAdresse(); IAdressen Adressen = BSH.Main.Search_Adressen(this, BelAdresse.m_DestDebNr);
            // AdressenEditable is checked only after the dialog closes, so a selection made while
            // addresses are locked is discarded.
            if (SYSTEM.IsEmpty(Adressen) == false && AdressenEditable())
            {
                // The customer address is fetched again after the dialog instead of reusing the
                // earlier reference, and is then filled from the chosen record's debtor number.
                BelAdresse = oBTree.BelegKundenAdresse(); oBTree.AdresseAusStammdaten(BelAdresse, Adressen.m_DESTDEBNR); base.FORM.SubForm.UpdateControls();
            }
        }
        public object Source_VorlaufSimple_C2008()
        {
            return oBTree.BelegKundenAdresse().m_UstId1;
        }
        public bool Enable_VorlaufSimple_C2008()
        {
            return AdressenEditable();
        }
        public void OnValidate_VorlaufSimple_C2008()
        {
            int C2008 = 0; string Value = ""; C2008 = 2008; Value = base.FORM.SubForm.GetControlData(C2008);
            // Address fields are written through the o_ member, while Source reads the m_ member.
            // Update on the address runs before TransferKundeToVorlauf receives it; the same three
            // steps are used by the address controls that follow.
            IBelAdresse BelAdresse = oBTree.BelegKundenAdresse(); BelAdresse.o_UstId1 = Value; BelAdresse.Update(); oBTree.TransferKundeToVorlauf(BelAdresse);
        }
        public object Source_VorlaufSimple_C2009()
        {
            return oBTree.BelegKundenAdresse().m_Anrede;
        }
        public bool Enable_VorlaufSimple_C2009()
        {
            return AdressenEditable();
        }
        public void OnValidate_VorlaufSimple_C2009()
        {
            int C2009 = 0; string Value = ""; C2009 = 2009; Value = base.FORM.SubForm.GetControlData(C2009);
            IBelAdresse BelAdresse = oBTree.BelegKundenAdresse(); BelAdresse.o_Anrede = Value; BelAdresse.Update(); oBTree.TransferKundeToVorlauf(BelAdresse);
        }
        public object Source_VorlaufSimple_C2010()
        {
            return oBTree.BelegKundenAdresse().m_Vorname;
        }
        public bool Enable_VorlaufSimple_C2010()
        {
            return AdressenEditable();
        }
        public void OnValidate_VorlaufSimple_C2010()
        {
            int C2010 = 0; string Value = ""; C2010 = 2010; Value = base.FORM.SubForm.GetControlData(C2010);
            IBelAdresse BelAdresse = oBTree.BelegKundenAdresse(); BelAdresse.o_Vorname = Value; BelAdresse.Update(); oBTree.TransferKundeToVorlauf(BelAdresse);
        }
        public object Source_VorlaufSimple_C2011()
        {
            return oBTree.BelegKundenAdresse().m_Name1;
        }
        public bool Enable_VorlaufSimple_C2011()
        {
            return AdressenEditable();
        }
        public void OnValidate_VorlaufSimple_C2011()
        {
            int C2011 = 0; string Value = ""; C2011 = 2011; Value = base.FORM.SubForm.GetControlData(C2011);
            IBelAdresse BelAdresse = oBTree.BelegKundenAdresse(); BelAdresse.o_Name1 = Value; BelAdresse.Update(); oBTree.TransferKundeToVorlauf(BelAdresse);
        }
        public object Source_VorlaufSimple_C2012()
        {
            return oBTree.BelegKundenAdresse().m_Name2;
        }
        public bool Enable_VorlaufSimple_C2012()
        {
            return AdressenEditable();
        }
        public void OnValidate_VorlaufSimple_C2012()
        {
            int C2012 = 0; string Value = ""; C2012 = 2012; Value = base.FORM.SubForm.GetControlData(C2012);
            IBelAdresse BelAdresse = oBTree.BelegKundenAdresse(); BelAdresse.o_Name2 = Value; BelAdresse.Update(); oBTree.TransferKundeToVorlauf(BelAdresse);
        }
        public object Source_VorlaufSimple_C2013()
        {
            return oBTree.BelegKundenAdresse().m_Branche;
        }
        public bool Enable_VorlaufSimple_C2013()
        {
            return AdressenEditable();
        }
        public void OnValidate_VorlaufSimple_C2013()
        {
            int C2013 = 0; string Value = ""; C2013 = 2013; Value = base.FORM.SubForm.GetControlData(C2013);
            IBelAdresse BelAdresse = oBTree.BelegKundenAdresse(); BelAdresse.o_Branche = Value; BelAdresse.Update(); oBTree.TransferKundeToVorlauf(BelAdresse);
        }
        public object Source_VorlaufSimple_C2014()
        {
            return oBTree.BelegKundenAdresse().m_zuHaenden;
        }
        public bool Enable_VorlaufSimple_C2014()
        {
            return AdressenEditable();
        }
        public void OnValidate_VorlaufSimple_C2014()
        {
            int C2014 = 0; string Value = ""; C2014 = 2014; Value = base.FORM.SubForm.GetControlData(C2014);
            IBelAdresse BelAdresse = oBTree.BelegKundenAdresse(); BelAdresse.o_zuHaenden = Value; BelAdresse.Update(); oBTree.TransferKundeToVorlauf(BelAdresse);
        }
        public object Source_VorlaufSimple_C2015()
        {
            return oBTree.BelegKundenAdresse().m_Strasse;
        }
        public bool Enable_VorlaufSimple_C2015()
        {
            return AdressenEditable();
        }
        public void OnValidate_VorlaufSimple_C2015()
        {
            int C2015 = 0; string Value = ""; C2015 = 2015; Value = base.FORM.SubForm.GetControlData(C2015);
            IBelAdresse BelAdresse = oBTree.BelegKundenAdresse(); BelAdresse.o_Strasse = Value; BelAdresse.Update(); oBTree.TransferKundeToVorlauf(BelAdresse);
        }
        public object Source_VorlaufSimple_C2016()
        {
            return oBTree.BelegKundenAdresse().m_Plz;
        }
        public bool Enable_VorlaufSimple_C2016()
        {
            return AdressenEditable();
        }
        public void OnValidate_VorlaufSimple_C2016()
        {
            // The postal code is right-trimmed and uppercased before anything else. An empty
            // result ends the handler, so clearing the field leaves the stored code unchanged.
            int C2016 = 0; string Value = ""; C2016 = 2016; Value = CVbsBase.UCase(CVbsBase.RTrim(base.FORM.SubForm.GetControlData(C2016)));
            if (Value != "")
            {
                IBelAdresse BelAdresse = oBTree.BelegKundenAdresse();
                // Validate_PLZ returns a postal-code record or an empty result. When it is empty,
                // nothing is written.
                IPostleitzahlen Postleitzahlen = BSH.Main.Validate_PLZ(this, Value);
                if (SYSTEM.IsEmpty(Postleitzahlen) == false)
                {
                    // A found record supplies code, sub-code and city together. The refresh is
                    // needed because the city control 2017 changes as well.
                    BelAdresse.o_Plz = Postleitzahlen.m_Plz; BelAdresse.o_PlzSub = Postleitzahlen.m_PlzSub; BelAdresse.o_Ort = Postleitzahlen.m_Ort; BelAdresse.Update(); oBTree.TransferKundeToVorlauf(BelAdresse); base.FORM.SubForm.UpdateControls();
                }
            }
        }
        public object Source_VorlaufSimple_C2017()
        {
            return oBTree.BelegKundenAdresse().m_Ort;
        }
        public bool Enable_VorlaufSimple_C2017()
        {
            return AdressenEditable();
        }
        public void OnValidate_VorlaufSimple_C2017()
        {
            int C2017 = 0; string Value = ""; C2017 = 2017; Value = base.FORM.SubForm.GetControlData(C2017);
            // A city typed by hand resets o_PlzSub to empty, so only a lookup through control 2016
            // sets the sub-code.
            IBelAdresse BelAdresse = oBTree.BelegKundenAdresse(); BelAdresse.o_Ort = Value; BelAdresse.o_PlzSub = ""; BelAdresse.Update(); oBTree.TransferKundeToVorlauf(BelAdresse);
        }
        public object Source_VorlaufSimple_C2018()
        {
            return oBTree.BelegKundenAdresse().m_Land;
        }
        public bool Enable_VorlaufSimple_C2018()
        {
            return AdressenEditable();
        }
        public void OnValidate_VorlaufSimple_C2018()
        {
            int C2018 = 0; string Value = ""; C2018 = 2018; Value = base.FORM.SubForm.GetControlData(C2018);
            // The country value is uppercased before it is stored.
            IBelAdresse BelAdresse = oBTree.BelegKundenAdresse(); BelAdresse.o_Land = CVbsBase.UCase(Value); BelAdresse.Update(); oBTree.TransferKundeToVorlauf(BelAdresse);
        }
        public object Source_VorlaufSimple_C2019()
        {
            return oBTree.BelegKundenAdresse().m_LandName;
        }
        public bool Enable_VorlaufSimple_C2019()
        {
            return AdressenEditable();
        }
        public void OnValidate_VorlaufSimple_C2019()
        {
            int C2019 = 0; string Value = ""; C2019 = 2019; Value = base.FORM.SubForm.GetControlData(C2019);
            IBelAdresse BelAdresse = oBTree.BelegKundenAdresse(); BelAdresse.o_LandName = Value; BelAdresse.Update(); oBTree.TransferKundeToVorlauf(BelAdresse);
        }
        public object Source_VorlaufSimple_C2020()
        {
            return oBTree.BelegKundenAdresse().m_EMail;
        }
        public bool Enable_VorlaufSimple_C2020()
        {
            return AdressenEditable();
        }
        public void OnValidate_VorlaufSimple_C2020()
        {
            int C2020 = 0; string Value = ""; C2020 = 2020; Value = base.FORM.SubForm.GetControlData(C2020);
            // This is the only plain address field that refreshes the whole sub-form after
            // storing.
            IBelAdresse BelAdresse = oBTree.BelegKundenAdresse(); BelAdresse.o_EMail = Value; BelAdresse.Update(); oBTree.TransferKundeToVorlauf(BelAdresse); base.FORM.SubForm.UpdateControls();
        }
        public object Source_VorlaufSimple_C2021()
        {
            return "";
        }
        public void OnClick_VorlaufSimple_C2021()
        {
            // The mail address is read from the customer address at the moment of the click, not
            // from the control text.
            BSH.MailTo(this, oBTree.BelegKundenAdresse().m_EMail);
        }
        public object Source_VorlaufSimple_C2023()
        {
            return oBTree.BelegKundenAdresse().m_Telefon1;
        }
        public bool Enable_VorlaufSimple_C2023()
        {
            // Always true, so telephone 1 stays editable even when AdressenEditable locks the
            // other address controls.
            return true;
        }
        public void OnValidate_VorlaufSimple_C2023()
        {
            int C2023 = 0; string Value = ""; C2023 = 2023; Value = base.FORM.SubForm.GetControlData(C2023);
            IBelAdresse BelAdresse = oBTree.BelegKundenAdresse(); BelAdresse.o_Telefon1 = Value; BelAdresse.Update(); oBTree.TransferKundeToVorlauf(BelAdresse);
        }
        public object Source_VorlaufSimple_C2024()
        {
            return oBTree.BelegKundenAdresse().m_Telefon2;
        }
        public bool Enable_VorlaufSimple_C2024()
        {
            return AdressenEditable();
        }
        public void OnValidate_VorlaufSimple_C2024()
        {
            int C2024 = 0; string Value = ""; C2024 = 2024; Value = base.FORM.SubForm.GetControlData(C2024);
            IBelAdresse BelAdresse = oBTree.BelegKundenAdresse(); BelAdresse.o_Telefon2 = Value; BelAdresse.Update(); oBTree.TransferKundeToVorlauf(BelAdresse);
        }
        public object Source_VorlaufSimple_C2025()
        {
            // This control edits m_BT10 in mVorlaufEx, the same field as XR control 2001. It is
            // persisted with UpdateVorlaufEx rather than UpdateVorlauf.
            return oBTree.mVorlaufEx.m_BT10;
        }
        public bool Enable_VorlaufSimple_C2025()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufSimple_C2025()
        {
            int C2025 = 0; string Value = ""; C2025 = 2025; Value = base.FORM.SubForm.GetControlData(C2025); oBTree.mVorlaufEx.m_BT10 = Value; oBTree.UpdateVorlaufEx();
        }
        public object Source_VorlaufSimple_C2026()
        {
            return oBTree.BelegKundenAdresse().m_BrAnrede;
        }
        public bool Enable_VorlaufSimple_C2026()
        {
            return AdressenEditable();
        }
        public void OnValidate_VorlaufSimple_C2026()
        {
            int C2026 = 0; string Value = ""; C2026 = 2026; Value = base.FORM.SubForm.GetControlData(C2026);
            IBelAdresse BelAdresse = oBTree.BelegKundenAdresse(); BelAdresse.o_BrAnrede = Value; BelAdresse.Update(); oBTree.TransferKundeToVorlauf(BelAdresse);
        }
        public object Source_VorlaufSimple_C2039()
        {
            // Control 2039 returns an empty string and has no other handler in this file.
            return "";
        }

        public void OnSelect_VorlaufXR()
        {
            // Switches the sub-form to the XRechnung page, using the same size arguments as the
            // Önorm page.
            base.FORM.SetSubForm("VorlaufXR", 382, 240);
            // A new NoAutoUpdatePage built on this module replaces the sub-form's UserData on
            // every selection, before the first UpdateControls.
            base.FORM.SubForm.UserData = new NoAutoUpdatePage(this);
            base.FORM.SubForm.UpdateControls();
            base.FORM.StatusText = "Vorlauf XRechnung";
        }
        public object Source_VorlaufXR_C2001()
        {
            return oBTree.mVorlaufEx.m_BT10;
        }
        public bool Enable_VorlaufXR_C2001()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufXR_C2001()
        {
            int C2001 = 0; string Value = ""; C2001 = 2001; Value = base.FORM.SubForm.GetControlData(C2001);
            // Each XR text field (2001 to 2009) copies its text unchanged into a BT member of
            // mVorlaufEx and calls UpdateVorlaufEx. None of them refresh other controls.
            oBTree.mVorlaufEx.m_BT10 = Value; oBTree.UpdateVorlaufEx();
        }
        public object Source_VorlaufXR_C2002()
        {
            return oBTree.mVorlaufEx.m_BT11;
        }
        public bool Enable_VorlaufXR_C2002()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufXR_C2002()
        {
            int C2002 = 0; string Value = ""; C2002 = 2002; Value = base.FORM.SubForm.GetControlData(C2002);
            oBTree.mVorlaufEx.m_BT11 = Value; oBTree.UpdateVorlaufEx();
        }
        public object Source_VorlaufXR_C2003()
        {
            return oBTree.mVorlaufEx.m_BT12;
        }
        public bool Enable_VorlaufXR_C2003()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufXR_C2003()
        {
            int C2003 = 0; string Value = ""; C2003 = 2003; Value = base.FORM.SubForm.GetControlData(C2003);
            oBTree.mVorlaufEx.m_BT12 = Value; oBTree.UpdateVorlaufEx();
        }
        public object Source_VorlaufXR_C2004()
        {
            return oBTree.mVorlaufEx.m_BT13;
        }
        public bool Enable_VorlaufXR_C2004()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufXR_C2004()
        {
            int C2004 = 0; string Value = ""; C2004 = 2004; Value = base.FORM.SubForm.GetControlData(C2004);
            oBTree.mVorlaufEx.m_BT13 = Value; oBTree.UpdateVorlaufEx();
        }
        public object Source_VorlaufXR_C2005()
        {
            return oBTree.mVorlaufEx.m_BT14;
        }
        public bool Enable_VorlaufXR_C2005()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufXR_C2005()
        {
            int C2005 = 0; string Value = ""; C2005 = 2005; Value = base.FORM.SubForm.GetControlData(C2005);
            oBTree.mVorlaufEx.m_BT14 = Value; oBTree.UpdateVorlaufEx();
        }
        public object Source_VorlaufXR_C2006()
        {
            return oBTree.mVorlaufEx.m_BT17;
        }
        public bool Enable_VorlaufXR_C2006()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufXR_C2006()
        {
            int C2006 = 0; string Value = ""; C2006 = 2006; Value = base.FORM.SubForm.GetControlData(C2006);
            oBTree.mVorlaufEx.m_BT17 = Value; oBTree.UpdateVorlaufEx();
        }
        public object Source_VorlaufXR_C2007()
        {
            return oBTree.mVorlaufEx.m_BT18;
        }
        public bool Enable_VorlaufXR_C2007()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufXR_C2007()
        {
            int C2007 = 0; string Value = ""; C2007 = 2007; Value = base.FORM.SubForm.GetControlData(C2007);
            oBTree.mVorlaufEx.m_BT18 = Value; oBTree.UpdateVorlaufEx();
        }
        public object Source_VorlaufXR_C2008()
        {
            return oBTree.mVorlaufEx.m_BT19;
        }
        public bool Enable_VorlaufXR_C2008()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufXR_C2008()
        {
            int C2008 = 0; string Value = ""; C2008 = 2008; Value = base.FORM.SubForm.GetControlData(C2008);
            oBTree.mVorlaufEx.m_BT19 = Value; oBTree.UpdateVorlaufEx();
        }
        public object Source_VorlaufXR_C2009()
        {
            return oBTree.mVorlaufEx.m_BT71;
        }
        public bool Enable_VorlaufXR_C2009()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufXR_C2009()
        {
            int C2009 = 0; string Value = ""; C2009 = 2009; Value = base.FORM.SubForm.GetControlData(C2009);
            oBTree.mVorlaufEx.m_BT71 = Value; oBTree.UpdateVorlaufEx();
        }
        public object Source_VorlaufXR_C2010()
        {
            return oBTree.mVorlauf.m_EDocType;
        }
        public bool Enable_VorlaufXR_C2010()
        {
            return VorlaufEditable();
        }
        public void OnValidate_VorlaufXR_C2010()
        {
            int C2010 = 0; string Value = ""; C2010 = 2010; Value = base.FORM.SubForm.GetControlData(C2010);
            // Same normalisation and lookup as VorlaufSimple 2036: trim, look up by length, store
            // the record's code, or store empty when the input is blank.
            Value = CVbsBase.RTrim(CVbsBase.KeyStr(Value, 10));
            IBelegDocumentType BelegDocumentType = Create_BelegDocumentType();
            if (Value != "")
            {
                if (BelegDocumentType.FindFirst(Value, CVbsBase.LEN(Value)) == false)
                    return;
                Value = BelegDocumentType.m_Code;
            }
            oBTree.mVorlauf.m_EDocType = Value; oBTree.UpdateVorlauf();
        }
        public object Source_VorlaufXR_C2011()
        {
            return "";
        }
        public bool Enable_VorlaufXR_C2011()
        {
            return VorlaufEditable();
        }
        public void OnClick_VorlaufXR_C2011()
        {
            // Same search flow as VorlaufSimple 2037, followed by a sub-form refresh so 2010 shows
            // the chosen code.
            IBelegDocumentType BelegDocumentType = BSH.Main.Search_BelegDocumentType(this, oBTree.mVorlauf.m_EDocType);
            if (SYSTEM.IsEmpty(BelegDocumentType) == false)
            {
                oBTree.mVorlauf.m_EDocType = BelegDocumentType.m_Code; oBTree.UpdateVorlauf(); base.FORM.SubForm.UpdateControls();
            }
        }
        public object Source_VorlaufXR_C2013()
        {
            // Control 2013 displays m_StampXml as it is stored.
            return oBTree.mVorlaufEx.m_StampXml;
        }
        public object Source_VorlaufXR_C2012()
        {
            return "";
        }
        public bool Enable_VorlaufXR_C2012()
        {
            // The view button 2012 is enabled only while m_StampXml is non-empty.
            return oBTree.mVorlaufEx.m_StampXml != "";
        }
        public void OnClick_VorlaufXR_C2012()
        {
            // The click is handed entirely to oBTree.ShowXRechnung.
            oBTree.ShowXRechnung();
        }
        public object Source_VorlaufXR_C2014()
        {
            return "";
        }
        public void OnSelect_VorlaufOenorm()
        {
            // Selecting the Önorm page follows the same setup sequence as the XR page: set the
            // sub-form, attach a new NoAutoUpdatePage, refresh, set the status text.
            base.FORM.SetSubForm("VorlaufOenorm", 382, 240);
            base.FORM.SubForm.UserData = new NoAutoUpdatePage(this);
            base.FORM.SubForm.UpdateControls();
            base.FORM.StatusText = "Vorlauf Önorm";
        }
        public object Source_VorlaufOenorm_C2001()
        {
            // Control 2001 on the Önorm page shows m_ONLB_Kenn from mVorlaufEx; this file defines
            // no Enable or validate handler for it.
            return oBTree.mVorlaufEx.m_ONLB_Kenn;
        }
    }
}
