/*
 * Event handlers for four subforms of one form module: ZwiSu, SuSp, Aufmass and TeilRech. Each
 * control id has a Source_ method that supplies its value, mostly a field of the record at
 * Data.m_RefKey read through LuDataField. Edits come back through OnValidate, OnClick or OnChange
 * handlers, which write through oBTree.OnFieldValidate or SetPosText and then refresh DATA and
 * redraw the dependent controls with UpdateItem. The Aufmass handlers keep pending entry values in
 * currMass() until a save call writes them to the position and the grid 2001 is moved to the
 * returned key. WaitCount is raised and lowered around longer writes, and recToNavigate carries a
 * found position to a posted navigation event.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using calriDex.Revised;
using saRecordLib;


namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Passes the raw control text for 2005 to OnFieldValidate as field "AufMat" and leaves any
        /// conversion to it. Only an accepted value refreshes the data and redraws control 2007,
        /// which shows "VkMat", so a rejected entry leaves the other controls as they were.
        /// </summary>
        public void OnValidate_ZwiSu_C2005()
        {
            int id = 0;
            string Wert = "";

            id = 2005;
            Wert = FORM.SubForm.GetControlData(id);

            // The record is fetched again by Data.m_RefKey on each event, so the handler always
            // works on the row that is current at the time of the edit.
            IBelPos recData = LuData(Data.m_RefKey);

            if (oBTree.OnFieldValidate(recData, "AufMat", Wert))
            {
                DATA.Refresh();
                FORM.SubForm.UpdateItem(2007);
            }
        }

        /// <summary>
        /// Control 2007 only displays "VkMat". Its OnValidate handler below is empty, so text typed
        /// into it is never written back.
        /// </summary>
        public object Source_ZwiSu_C2007()
        {
            return LuDataField(Data.m_RefKey, "VkMat");
        }

        public void OnValidate_ZwiSu_C2007()
        {
        }

        public object Source_ZwiSu_C2002()
        {
            return LuDataField(Data.m_RefKey, "LohnJN");
        }

        /// <summary>
        /// Passes the negation of the stored m_LohnJN, so each click flips the flag: false becomes
        /// true, and the next click makes it false again. Control 2008 ("VkLohn") is redrawn only
        /// when the change is accepted.
        /// </summary>
        public void OnClick_ZwiSu_C2002()
        {
            IBelPos recData = LuData(Data.m_RefKey);

            if (oBTree.OnFieldValidate(recData, "LohnJN", !recData.m_LohnJN))
            {
                DATA.Refresh();
                FORM.SubForm.UpdateItem(2008);
            }
        }

        public object Source_ZwiSu_C2004()
        {
            return LuDataField(Data.m_RefKey, "EkLohn");
        }

        public void OnValidate_ZwiSu_C2004()
        {
        }

        public object Source_ZwiSu_C2006()
        {
            return LuDataField(Data.m_RefKey, "AufLohn");
        }

        /// <summary>
        /// Same pattern as control 2005, but for field "AufLohn". An accepted value redraws control
        /// 2008 ("VkLohn") instead of 2007.
        /// </summary>
        public void OnValidate_ZwiSu_C2006()
        {
            int id = 0;
            string Wert = "";

            id = 2006;
            Wert = FORM.SubForm.GetControlData(id);

            IBelPos recData = LuData(Data.m_RefKey);

            if (oBTree.OnFieldValidate(recData, "AufLohn", Wert))
            {
                DATA.Refresh();
                FORM.SubForm.UpdateItem(2008);
            }
        }

        public object Source_ZwiSu_C2008()
        {
            return LuDataField(Data.m_RefKey, "VkLohn");
        }

        public void OnValidate_ZwiSu_C2008()
        {
        }

        public object Source_ZwiSu_C2011()
        {
            return LuDataField(Data.m_RefKey, "ZSNeutral");
        }

        /// <summary>
        /// Toggles "ZSNeutral" the same way as the LohnJN click. On acceptance it only refreshes
        /// DATA and redraws no single control.
        /// </summary>
        public void OnClick_ZwiSu_C2011()
        {
            IBelPos recData = LuData(Data.m_RefKey);

            if (oBTree.OnFieldValidate(recData, "ZSNeutral", !recData.m_ZSNeutral))
            {
                DATA.Refresh();
            }
        }

        public object Source_ZwiSu_C2009()
        {
            return LuDataField(Data.m_RefKey, "ZSAbStart");
        }

        /// <summary>
        /// Toggles "ZSAbStart". An accepted change redraws controls 2003, 2004, 2007 and 2008, so
        /// all four show values recalculated after the flag change.
        /// </summary>
        public void OnClick_ZwiSu_C2009()
        {
            IBelPos recData = LuData(Data.m_RefKey);

            if (oBTree.OnFieldValidate(recData, "ZSAbStart", !recData.m_ZSAbStart))
            {
                DATA.Refresh();
                FORM.SubForm.UpdateItem(2003);
                FORM.SubForm.UpdateItem(2004);
                FORM.SubForm.UpdateItem(2007);
                FORM.SubForm.UpdateItem(2008);
            }
        }

        public object Source_ZwiSu_C2010()
        {
            return LuDataField(Data.m_RefKey, "ZSWieVor");
        }

        /// <summary>
        /// Toggles "ZSWieVor" with the same redraw set as the ZSAbStart click: controls 2003, 2004,
        /// 2007 and 2008.
        /// </summary>
        public void OnClick_ZwiSu_C2010()
        {
            IBelPos recData = LuData(Data.m_RefKey);

            if (oBTree.OnFieldValidate(recData, "ZSWieVor", !recData.m_ZSWieVor))
            {
                DATA.Refresh();
                FORM.SubForm.UpdateItem(2003);
                FORM.SubForm.UpdateItem(2004);
                FORM.SubForm.UpdateItem(2007);
                FORM.SubForm.UpdateItem(2008);
            }
        }

        /// <summary>
        /// TextBoxSetup gets recCurrPos rather than the record at Data.m_RefKey. Its third argument
        /// is true only when Data.m_Ebene is 0.
        /// </summary>
        public object Source_ZwiSu_C2012()
        {
            return TextBoxSetup(recCurrPos, 2012, Data.m_Ebene == 0);
        }

        /// <summary>
        /// Clearing Modify when the box gains focus lets OnKillFocus tell whether the user typed
        /// during this visit to the box.
        /// </summary>
        public void OnSetFocus_ZwiSu_C2012()
        {
            FORM.SubForm.GetTextBox(2012).Modify = false;
        }

        /// <summary>
        /// The text is written with SetPosText only when Modify was set after the box gained focus.
        /// Leaving the box unchanged causes neither a write nor a refresh.
        /// </summary>
        public void OnKillFocus_ZwiSu_C2012()
        {
            IVbsTextBox oTxtBox = FORM.SubForm.GetTextBox(2012);

            if (oTxtBox.Modify)
            {
                oBTree.SetPosText(recCurrPos, oTxtBox.Text);

                DATA.Refresh();
            }
        }

        /// <summary>
        /// Loads the SuSp subform with the two numeric arguments as given, fills its controls
        /// through UpdateSubform, and sets the status text.
        /// </summary>
        public void OnSelect_SuSp()
        {
            FORM.SetSubForm("SuSp", 382, 104);
            UpdateSubform();
            FORM.StatusText = "Subform SuSp";
        }

        public object Source_SuSp_C2001()
        {
            return LuDataField(Data.m_RefKey, "PosNr");
        }

        /// <summary>
        /// Unlike the ZwiSu handlers, this one refreshes DATA whatever OnFieldValidate returns, so
        /// a rejected PosNr is redrawn from the stored record.
        /// </summary>
        public void OnValidate_SuSp_C2001()
        {
            int id = 0;
            string Wert = "";

            id = 2001;
            Wert = FORM.SubForm.GetControlData(id);

            IBelPos recData = LuData(Data.m_RefKey);

            oBTree.OnFieldValidate(recData, "PosNr", Wert);

            DATA.Refresh();
        }

        public object Source_SuSp_C2002()
        {
            return LuDataField(Data.m_RefKey, "ArtNr");
        }

        /// <summary>
        /// Button controls such as 2015 and 2016 have an empty-string Source. Their work is done in
        /// the matching OnClick handler.
        /// </summary>
        public object Source_SuSp_C2015()
        {
            return "";
        }

        public void OnClick_SuSp_C2015()
        {
            OnSearchSummenspeicher();
        }

        /// <summary>
        /// The combo box content and selection are prepared by SelectSuSpTypCombo for control 2003.
        /// </summary>
        public object Source_SuSp_C2003()
        {
            return SelectSuSpTypCombo(FORM.SubForm.Control(2003));
        }

        /// <summary>
        /// The selected index, an integer and not the item text, is stored as "SuSpTyp". DATA is
        /// refreshed whether or not the value was accepted, and then controls 2005 ("SuSpBasis")
        /// and 2006 ("PosPreis") are redrawn.
        /// </summary>
        public void OnChange_SuSp_C2003()
        {
            IVbsCombobox oCB = GetComboBox(FORM.SubForm, 2003);

            IBelPos recData = LuData(Data.m_RefKey);

            oBTree.OnFieldValidate(recData, "SuSpTyp", oCB.CbSelectedIndex);

            DATA.RefreshEx(true, true);

            FORM.SubForm.UpdateItem(2005);
            FORM.SubForm.UpdateItem(2006);
        }

        public object Source_SuSp_C2004()
        {
            return LuDataField(Data.m_RefKey, "Menge");
        }

        /// <summary>
        /// Writes "Menge" from the raw text, refreshes unconditionally with RefreshEx(true, true),
        /// and redraws control 2006 ("PosPreis").
        /// </summary>
        public void OnValidate_SuSp_C2004()
        {
            int id = 0;
            string Wert = "";

            id = 2004;
            Wert = FORM.SubForm.GetControlData(id);

            IBelPos recData = LuData(Data.m_RefKey);

            oBTree.OnFieldValidate(recData, "Menge", Wert);

            DATA.RefreshEx(true, true);

            FORM.SubForm.UpdateItem(2006);
        }

        /// <summary>
        /// Controls 2005 to 2012 of SuSp are display-only. They have no write handlers here and
        /// show the values after each refresh.
        /// </summary>
        public object Source_SuSp_C2005()
        {
            return LuDataField(Data.m_RefKey, "SuSpBasis");
        }

        public object Source_SuSp_C2006()
        {
            return LuDataField(Data.m_RefKey, "PosPreis");
        }

        public object Source_SuSp_C2007()
        {
            return LuDataField(Data.m_RefKey, "EkMat");
        }

        public object Source_SuSp_C2008()
        {
            return LuDataField(Data.m_RefKey, "Zeit");
        }

        public object Source_SuSp_C2009()
        {
            return LuDataField(Data.m_RefKey, "EkLohn");
        }

        public object Source_SuSp_C2010()
        {
            return LuDataField(Data.m_RefKey, "EkNe");
        }

        public object Source_SuSp_C2011()
        {
            return LuDataField(Data.m_RefKey, "VkMat");
        }

        public object Source_SuSp_C2012()
        {
            return LuDataField(Data.m_RefKey, "VkLohn");
        }

        /// <summary>
        /// Same setup as the ZwiSu text box 2012, with the same Data.m_Ebene == 0 flag.
        /// </summary>
        public object Source_SuSp_C2013()
        {
            return TextBoxSetup(recCurrPos, 2013, Data.m_Ebene == 0);
        }

        /// <summary>
        /// Clears Modify so OnKillFocus_SuSp_C2013 can detect edits made during this focus visit.
        /// </summary>
        public void OnSetFocus_SuSp_C2013()
        {
            FORM.SubForm.GetTextBox(2013).Modify = false;
        }

        /// <summary>
        /// Writes the text through SetPosText against recCurrPos only if the box was modified since
        /// it gained focus.
        /// </summary>
        public void OnKillFocus_SuSp_C2013()
        {
            IVbsTextBox oTxtBox = FORM.SubForm.GetTextBox(2013);

            if (oTxtBox.Modify)
            {
                oBTree.SetPosText(recCurrPos, oTxtBox.Text);

                DATA.Refresh();
            }
        }

        public object Source_SuSp_C2014()
        {
            return LuDataField(Data.m_RefKey, "ZSNeutral");
        }

        /// <summary>
        /// Toggles "ZSNeutral" like the ZwiSu click, but refreshes with RefreshEx(false, true)
        /// instead of Refresh.
        /// </summary>
        public void OnClick_SuSp_C2014()
        {
            IBelPos recData = LuData(Data.m_RefKey);

            if (oBTree.OnFieldValidate(recData, "ZSNeutral", !recData.m_ZSNeutral))
            {
                DATA.RefreshEx(false, true);
            }
        }

        public object Source_SuSp_C2016()
        {
            return "";
        }

        public void OnClick_SuSp_C2016()
        {
            // WaitCount is raised for the whole recalculation and lowered after the controls are
            // redrawn.
            IBelPos rData = LuData(Data.m_RefKey);
            WaitCount++;

            // The record is marked with o_SuSpValid false and stored with Update before
            // CalcSuSpParents runs, so the parent calculation sees the stored flag on this row.
            rData.o_SuSpValid = false;

            ((IsaRecord)rData).Update();
            oBTree.CalcSuSpParents(rData);

            DATA.RefreshEx(true, true);
            FORM.SubForm.UpdateControls();
            WaitCount--;
        }

        #region Aufmass Program Code

        /// <summary>
        /// m_Input is cleared before UpdateSubform, so input control 2012 opens empty on every
        /// selection of this subform. Control 2018 is made the context button.
        /// </summary>
        public void OnSelect_Aufmass()
        {
            FORM.SetSubForm("Aufmass", 0, 0);
            currMass().m_Input = "";
            UpdateSubform();
            FORM.SubForm.KontextButton = 2018;
            // Focus starts on the position-number field 2019 only when the option read with
            // GetFs99OptLong(5264) is nonzero.
            if (BSH.GetFs99OptLong(5264) != 0)
            {
                FORM.SubForm.FocusControl = 2019;
            }
        }

        public object Source_Aufmass_C2019()
        {
            return LuDataField(Data.m_RefKey, "PosNr");
        }

        public void OnSetFocus_Aufmass_C2019()
        {
        }

        /// <summary>
        /// Commas in the typed position number are replaced with dots before the search, so "3,2"
        /// is searched as "3.2". Empty input does nothing. A found position is not opened here: it
        /// is stored in recToNavigate and picked up by the posted "OnNavigateToRecno" event. A
        /// failed search only beeps.
        /// </summary>
        public void OnValidate_Aufmass_C2019()
        {
            int i = 0;
            IBelPos recGefPos;
            string sInput = "";

            i = 2019;
            sInput = FORM.SubForm.GetControlData(i);
            sInput = Replace(sInput, ",", ".");

            if (sInput != "")
            {
                recGefPos = oBTree.PositionsNummerSuchen(sInput);

                if (!(SYSTEM.IsEmpty(recGefPos)))
                {
                    recToNavigate = recGefPos;
                    FORM.PostEvent("OnNavigateToRecno");
                }
                else
                {
                    FORM.Beep();
                }
            }
        }

        /// <summary>
        /// Shows the pending m_BaRef kept in currMass() and not a field of the current record.
        /// </summary>
        public object Source_Aufmass_C2003()
        {
            return currMass().m_BaRef;
        }

        public void OnSetFocus_Aufmass_C2003()
        {
        }

        /// <summary>
        /// The key is upper-cased and left-trimmed before the lookup, so "  b1" is looked up as
        /// "B1". The false third argument is the value used for typed input, while the click
        /// handler passes true. If no record matches, m_BaRef keeps its old value.
        /// </summary>
        public void OnValidate_Aufmass_C2003()
        {
            int i = 0;
            string sKey = "";
            IBelBauabschnitte recBa;

            i = 2003;
            sKey = FORM.SubForm.GetControlData(i);

            recBa = Validate_BauabschnNr(oBTree.mVorlauf, LTrim(UCase(sKey)), false);

            if (!(SYSTEM.IsEmpty(recBa)))
            {
                currMass().m_BaRef = recBa.m_BaRef;
                FORM.StatusText = recBa.m_Bez1;
            }
        }

        /// <summary>
        /// Opening properties on field 2003 runs the 2009 button click and then returns focus to
        /// 2003, whether or not a record was chosen.
        /// </summary>
        public void OnProperties_Aufmass_C2003()
        {
            OnClick_Aufmass_C2009();
            FORM.SubForm.FocusControl = 2003;
        }

        public object Source_Aufmass_C2009()
        {
            return "";
        }

        /// <summary>
        /// Looks up the current m_BaRef with true as the third argument. Only a returned record
        /// updates m_BaRef, redraws 2003, shows its m_Bez1 and focuses 2003.
        /// </summary>
        public void OnClick_Aufmass_C2009()
        {
            IBelBauabschnitte recBa;

            recBa = Validate_BauabschnNr(oBTree.mVorlauf, currMass().m_BaRef, true);

            if (!(SYSTEM.IsEmpty(recBa)))
            {
                currMass().m_BaRef = recBa.m_BaRef;
                FORM.SubForm.UpdateItem(2003);
                FORM.StatusText = recBa.m_Bez1;
                FORM.SubForm.FocusControl = 2003;
            }
        }

        /// <summary>
        /// m_AmNr is formatted with FormatLong(…, 4), and LTrim removes any leading spaces from the
        /// result.
        /// </summary>
        public object Source_Aufmass_C2004()
        {
            return LTrim(SYSTEM.FormatLong(currMass().m_AmNr, 4));
        }

        public void OnSetFocus_Aufmass_C2004()
        {
        }

        /// <summary>
        /// A matching Aufmass record sets m_AmNr and redraws input 2012 and buttons 2015 to 2017.
        /// It does not redraw field 2004 itself, which still shows the typed text.
        /// </summary>
        public void OnValidate_Aufmass_C2004()
        {
            int i = 0;
            string sKey = "";
            IBelAufmasse recAm;

            i = 2004;
            sKey = FORM.SubForm.GetControlData(i);

            recAm = Validate_AufMassNr(oBTree.mVorlauf, sKey, false);

            if (!(SYSTEM.IsEmpty(recAm)))
            {
                currMass().m_AmNr = recAm.m_AmNr;
                FORM.StatusText = recAm.m_Bez1;
                FORM.SubForm.UpdateItem(2012);
                FORM.SubForm.UpdateItem(2015);
                FORM.SubForm.UpdateItem(2016);
                FORM.SubForm.UpdateItem(2017);
            }
        }

        /// <summary>
        /// Delegates to the 2010 button click, then focuses 2004 again, as the 2003 properties
        /// handler does.
        /// </summary>
        public void OnProperties_Aufmass_C2004()
        {
            OnClick_Aufmass_C2010();
            FORM.SubForm.FocusControl = 2004;
        }

        public object Source_Aufmass_C2010()
        {
            return "";
        }

        /// <summary>
        /// The numeric m_AmNr is converted with CStr for the lookup. Because the chosen number may
        /// differ from the current one, this path also redraws 2004 along with 2012 and 2015 to
        /// 2017.
        /// </summary>
        public void OnClick_Aufmass_C2010()
        {
            IBelAufmasse recAm;

            recAm = Validate_AufMassNr(oBTree.mVorlauf, CVbsBase.CStr(currMass().m_AmNr), true);

            if (!(SYSTEM.IsEmpty(recAm)))
            {
                currMass().m_AmNr = recAm.m_AmNr;
                FORM.SubForm.UpdateItem(2004);
                FORM.SubForm.UpdateItem(2012);
                FORM.SubForm.UpdateItem(2015);
                FORM.SubForm.UpdateItem(2016);
                FORM.SubForm.UpdateItem(2017);
                FORM.StatusText = recAm.m_Bez1;
                FORM.SubForm.FocusControl = 2004;
            }
        }

        public object Source_Aufmass_C2005()
        {
            return currMass().m_Blatt;
        }

        public void OnSetFocus_Aufmass_C2005()
        {
        }

        /// <summary>
        /// Stores any text upper-cased and left-trimmed. No lookup is made, so every input is
        /// accepted as the pending m_Blatt.
        /// </summary>
        public void OnValidate_Aufmass_C2005()
        {
            int i = 0;
            string sInput = "";

            i = 2005;
            sInput = FORM.SubForm.GetControlData(i);

            currMass().m_Blatt = LTrim(UCase(sInput));
        }

        public object Source_Aufmass_C2006()
        {
            return currMass().m_Spalte;
        }

        public void OnSetFocus_Aufmass_C2006()
        {
        }

        /// <summary>
        /// Same handling as Blatt: any text becomes the pending m_Spalte after UCase and LTrim.
        /// </summary>
        public void OnValidate_Aufmass_C2006()
        {
            int i = 0;
            string sInput = "";

            i = 2006;
            sInput = FORM.SubForm.GetControlData(i);

            currMass().m_Spalte = LTrim(UCase(sInput));
        }

        public object Source_Aufmass_C2007()
        {
            return currMass().m_RaumNr;
        }

        public void OnSetFocus_Aufmass_C2007()
        {
        }

        /// <summary>
        /// The room lookup uses the typed number together with the pending m_Bauteil. On a match
        /// both m_RaumNr and m_Bauteil are taken from the found record, so 2008 is redrawn in case
        /// the Bauteil changed.
        /// </summary>
        public void OnValidate_Aufmass_C2007()
        {
            int i = 0;
            string sInput = "";
            IBelRaum recRaum;

            i = 2007;
            sInput = FORM.SubForm.GetControlData(i);

            recRaum = Validate_RaumNr(oBTree.mVorlauf, sInput, currMass().m_Bauteil, false);

            if (!(SYSTEM.IsEmpty(recRaum)))
            {
                currMass().m_RaumNr = recRaum.m_RaumNr;
                currMass().m_Bauteil = recRaum.m_Bauteil;
                FORM.SubForm.UpdateItem(2008);
                FORM.StatusText = recRaum.m_Bez1;
            }
        }

        public void OnProperties_Aufmass_C2007()
        {
            OnClick_Aufmass_C2011();
            FORM.SubForm.FocusControl = 2007;
        }

        public object Source_Aufmass_C2008()
        {
            return currMass().m_Bauteil;
        }

        public void OnSetFocus_Aufmass_C2008()
        {
        }

        /// <summary>
        /// Mirror of the room validation: the pending m_RaumNr plus the typed Bauteil are looked
        /// up. Both values are taken from the match, and 2007 is redrawn.
        /// </summary>
        public void OnValidate_Aufmass_C2008()
        {
            int i = 0;
            string sInput = "";
            IBelRaum recRaum;

            i = 2008;
            sInput = FORM.SubForm.GetControlData(i);

            recRaum = Validate_Bauteil(oBTree.mVorlauf, currMass().m_RaumNr, sInput, false);

            if (!(SYSTEM.IsEmpty(recRaum)))
            {
                currMass().m_RaumNr = recRaum.m_RaumNr;
                currMass().m_Bauteil = recRaum.m_Bauteil;
                FORM.SubForm.UpdateItem(2007);
                FORM.StatusText = recRaum.m_Bez1;
            }
        }

        /// <summary>
        /// The room field 2007 and the Bauteil field 2008 share the 2011 lookup button. This call
        /// then puts focus back on 2008.
        /// </summary>
        public void OnProperties_Aufmass_C2008()
        {
            OnClick_Aufmass_C2011();
            FORM.SubForm.FocusControl = 2008;
        }

        public object Source_Aufmass_C2011()
        {
            return "";
        }

        /// <summary>
        /// Passes both pending values with true as the last argument. A result updates both fields
        /// and redraws both controls, and focus moves to 2008 even when the dialog was opened from
        /// 2007; OnProperties_Aufmass_C2007 then moves it back to 2007.
        /// </summary>
        public void OnClick_Aufmass_C2011()
        {
            IBelRaum recRaum;

            recRaum = Validate_Bauteil(oBTree.mVorlauf, currMass().m_RaumNr, currMass().m_Bauteil, true);

            if (!(SYSTEM.IsEmpty(recRaum)))
            {
                currMass().m_RaumNr = recRaum.m_RaumNr;
                currMass().m_Bauteil = recRaum.m_Bauteil;
                FORM.SubForm.UpdateItem(2007);
                FORM.SubForm.UpdateItem(2008);
                FORM.StatusText = recRaum.m_Bez1;
                FORM.SubForm.FocusControl = 2008;
            }
        }

        public object Source_Aufmass_C2012()
        {
            return SetupMassInputControl(2012, currMass().m_Input);
        }

        /// <summary>
        /// Input 2012 and buttons 2015 and 2016 share the MassEnabled(0) condition; the buttons
        /// also require oBTree.IsEditable().
        /// </summary>
        public bool Enable_Aufmass_C2012()
        {
            return currMass().MassEnabled(0);
        }

        public void OnSetFocus_Aufmass_C2012()
        {
        }

        /// <summary>
        /// Only buffers the text in m_Input. Nothing is saved until a save button, the grid insert
        /// or a menu action calls SaveToPosition.
        /// </summary>
        public void OnValidate_Aufmass_C2012()
        {
            int i = 0;
            string sInput = "";

            i = 2012;
            sInput = FORM.SubForm.GetControlData(i);

            currMass().m_Input = sInput;
        }

        public object Source_Aufmass_C2013()
        {
            return "";
        }

        /// <summary>
        /// SaveToPosition returns the new row key. Only a positive key clears the input, redraws
        /// 2012, moves grid 2001 to the new row and refreshes. With 0 or a negative key the typed
        /// input stays so it can be corrected.
        /// </summary>
        public void OnClick_Aufmass_C2013()
        {
            int lngKey = 0;
            IsaGridRecord oGrid;

            lngKey = currMass().SaveToPosition(Data.m_RefKey);
            oGrid = GetSubFormGrid(2001);

            if (lngKey > 0)
            {
                currMass().m_Input = "";

                FORM.SubForm.UpdateItem(2012);

                oGrid.SeekTo(lngKey);
                DATA.Refresh();
            }
        }

        public object Source_Aufmass_C2014()
        {
            return "";
        }

        /// <summary>
        /// Offers a two-item menu. Choice 100, or any other returned value, matches neither branch
        /// and does nothing.
        /// </summary>
        public void OnClick_Aufmass_C2014()
        {
            IBelPos recPos;
            string s01 = "";
            string s02 = "";
            IFormeln oFormel;
            int lngKey = 0;
            double rng = 0;
            IBelMassRef recMs;
            IBelMassPosRef recMsP;
            IsaGridRecord oGrid;
            int Choice = 0;
            string Menu = "";

            oGrid = GetSubFormGrid(2001);
            Menu = "101 &Aufmass als Positionsmenge;102 &Formel übernehmen;-;100 Abbrechen;";
            Choice = GetMenuChoice(Menu);

            // POSMENGE
            if (Choice == 101)
            {
                // Sums m_Wert over every measurement linked to the current position. The outer
                // loop walks the link records (key 2) found under mBelegKey plus the six-wide
                // KeyStr of the position key. For each link, the inner loop walks the records (key
                // 0) with that link's m_AmRefKey. For example, one link with values 2.5 and 4.0
                // and a second link with 1.5 give rng = 8.0.
                recPos = LuData(Data.m_RefKey);
                recMs = Create_BelMassRef();
                recMsP = Create_BelMassPosRef();
                rng = 0;
                ((IsaRecord)recMs).CurrentKey = 0;
                ((IsaRecord)recMsP).CurrentKey = 2;

                if (((IsaRecord)recMsP).FindFirst(oBTree.mBelegKey + KeyStr(recPos.m_RefKey, 6), 24))
                {
                    // FindFirst only positions the record, so each loop stops as soon as GoNext
                    // leaves the document (GehoertZuBeleg) or reaches a different reference key.
                    while (oBTree.GehoertZuBeleg(recMsP) && (recMsP.m_PosRefKey == recPos.m_RefKey))

                    {
                        if (((IsaRecord)recMs).FindFirst(oBTree.mBelegKey + KeyStr(recMsP.m_AmRefKey, 6), 24))
                        {
                            while (oBTree.GehoertZuBeleg(recMs) && (recMs.m_AmRefKey == recMsP.m_AmRefKey))

                            {
                                rng = rng + recMs.m_Wert;
                                ((IsaRecord)recMs).GoNext();
                            }
                        }

                        ((IsaRecord)recMsP).GoNext();
                    }
                }

                // With no linked records, rng stays 0 and "Menge" is set to 0. The full RefreshEx
                // runs only if that value is accepted.
                if (oBTree.OnFieldValidate(recPos, "Menge", rng))
                {
                    DATA.RefreshEx(true, true);
                }
            }

            // Both early returns, on no formula chosen or on an empty result from
            // Replace_Parameter, happen before anything is saved.
            if (Choice == 102)
            {
                CFormelMgt oFormelMgt = new CFormelMgt(this.BSH);
                oFormel = oFormelMgt.Search_Formel();

                if (SYSTEM.IsEmpty(oFormel))
                {
                    return;
                }

                s01 = oFormelMgt.Replace_Parameter(oFormel);

                if (s01 == "")
                {
                    return;
                }

                // The "=" is appended after parameter substitution, so a substituted formula "4*5"
                // becomes "4*5=".
                s01 = s01 + "=";
                // The pending input is saved first. If that returns no positive key, the formula
                // is discarded and neither the grid nor the chain changes.
                lngKey = currMass().SaveToPosition(Data.m_RefKey);

                if (lngKey > 0)
                {
                    currMass().m_Input = "";
                    FORM.SubForm.UpdateItem(2012);
                    oGrid.SeekTo(lngKey);

                    // The chain is read from the grid row just reached with SeekTo, and the
                    // formula line is added last. For example, the existing chain "2*3" and the
                    // formula "4*5=" give "2*3" + CR LF + "4*5=". An empty chain gets no line
                    // break before the formula.
                    s02 = MassKetteFromPosRef(FORM.SubForm.Control(2001));

                    if (s02 != "")
                    {
                        s02 = s02 + Chr(13) + Chr(10);
                    }

                    s01 = s02 + s01;

                    // Grid 2001 and the chain text 2002 are redrawn only if MassKetteToPosRef
                    // accepted the new chain, but DATA is refreshed in either case.
                    if (MassKetteToPosRef(oGrid, s01))
                    {
                        oGrid.Refresh();
                        FORM.SubForm.UpdateItem(2002);
                    }

                    DATA.Refresh();
                }
            }
        }

        public object Source_Aufmass_C2015()
        {
            return "";
        }

        public bool Enable_Aufmass_C2015()
        {
            return currMass().MassEnabled(0) && oBTree.IsEditable();
        }

        /// <summary>
        /// WaitCount brackets only the save call. On success, the grid display offset is set to
        /// GRID_ENSURE_MOVEDOWN before SeekTo so that the next refresh places the new row
        /// accordingly, and NEP_Aufmasswarnung runs after the data refresh.
        /// </summary>
        public void OnClick_Aufmass_C2015()
        {
            int lngKey = 0;
            IsaGridRecord oGrid;

            WaitCount++;
            lngKey = currMass().SaveToPosition(Data.m_RefKey);
            WaitCount--;
            oGrid = GetSubFormGrid(2001);

            if (lngKey > 0)
            {
                currMass().m_Input = "";

                FORM.SubForm.UpdateItem(2012);

                oGrid.DisplayOffset4NextRefresh = GRID_ENSURE_MOVEDOWN;
                oGrid.SeekTo(lngKey);
                DATA.Refresh();
                oBTree.NEP_Aufmasswarnung(DATA);
            }

            // Focus is set whether or not the save succeeded: to position number 2019 when the
            // option read with GetFs99OptLong(7064) is 0, otherwise to the chain text 2002.
            if (BSH.GetFs99OptLong(7064) == 0)
            {
                FORM.SubForm.FocusControl = 2019;
            }
            else
            {
                FORM.SubForm.FocusControl = 2002;
            }
        }

        public object Source_Aufmass_C2016()
        {
            return "";
        }

        public bool Enable_Aufmass_C2016()
        {
            return currMass().MassEnabled(0) && oBTree.IsEditable();
        }

        /// <summary>
        /// Fills m_Input from FormelAusfuellen only for the duration of SaveToPositionEx and clears
        /// it afterwards, so any text that was pending in 2012 is replaced and then lost. An empty
        /// cText skips the save, but the focus rule below still runs.
        /// </summary>
        public void OnClick_Aufmass_C2016()
        {
            string cText = "";
            int AddedKey = 0;
            IsaGridRecord oGrid;

            oGrid = GetSubFormGrid(2001);

            cText = FormelAusfuellen();

            if (cText != "")
            {
                currMass().m_Input = cText;
                AddedKey = currMass().SaveToPositionEx(Data.m_RefKey, false, false);
                currMass().m_Input = "";
                FORM.SubForm.UpdateItem(2012);

                // Here any nonzero key moves the grid, unlike the > 0 checks in the other save
                // handlers. This handler also does no DATA.Refresh.
                if (AddedKey != 0)
                {
                    oGrid.SeekTo(AddedKey);
                }
            }

            if (BSH.GetFs99OptLong(7064) == 0)
            {
                FORM.SubForm.FocusControl = 2019;
            }
            else
            {
                FORM.SubForm.FocusControl = 2002;
            }
        }

        public object Source_Aufmass_C2017()
        {
            return "";
        }

        /// <summary>
        /// Unlike 2015 and 2016, this button depends only on whether the document is editable, not
        /// on MassEnabled.
        /// </summary>
        public bool Enable_Aufmass_C2017()
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Recomputes "Menge" with the same two-level walk as menu choice 101 in
        /// OnClick_Aufmass_C2014, so a change to the walk belongs in both places. Here the
        /// refreshes run even if the value is rejected.
        /// </summary>
        public void OnClick_Aufmass_C2017()
        {
            IBelPos recPos;
            IBelMassRef recMs;
            IBelMassPosRef recMsP;
            double rng = 0;

            recPos = LuData(Data.m_RefKey);

            recMs = Create_BelMassRef();
            ((IsaRecord)recMs).CurrentKey = 0;
            recMsP = Create_BelMassPosRef();
            ((IsaRecord)recMsP).CurrentKey = 2;
            rng = 0;

            if (((IsaRecord)recMsP).FindFirst(oBTree.mBelegKey + KeyStr(recPos.m_RefKey, 6), 24))
            {
                while (oBTree.GehoertZuBeleg(recMsP) && recMsP.m_PosRefKey == recPos.m_RefKey)
                {
                    if (((IsaRecord)recMs).FindFirst(oBTree.mBelegKey + KeyStr(recMsP.m_AmRefKey, 6), 24))
                    {
                        while (oBTree.GehoertZuBeleg(recMs) && recMs.m_AmRefKey == recMsP.m_AmRefKey)
                        {
                            rng = rng + recMs.m_Wert;
                            ((IsaRecord)recMs).GoNext();
                        }
                    }

                    ((IsaRecord)recMsP).GoNext();
                }
            }

            oBTree.OnFieldValidate(recPos, "Menge", rng);

            DATA.Refresh();
            DATA.RefreshEx(true, true);
        }

        /// <summary>
        /// Grid 2001 is given the string mBelegKey followed by the current row key, without the
        /// KeyStr padding used in the lookups above.
        /// </summary>
        public object Source_Aufmass_C2001()
        {
            return oBTree.mBelegKey + Data.m_RefKey;
        }

        /// <summary>
        /// Handles an edited grid cell only when MassketteZurPosEditable allows the row. Column
        /// 1007 stores a date converted by DateStr on the link record itself. Columns 2004 and 2005
        /// store Blatt or Spalte on the record found through the link's m_AmRefKey, then refresh
        /// the link record so the row shows the new value. Any other column is ignored, and only
        /// the changed cases set oBTree.modified.
        /// </summary>
        public void OnValidate_Aufmass_C2001()
        {
            IsaGridRecord oGrid;
            IBelMassPosRef recMsP;
            IBelMassRef recMs;

            oGrid = GetSubFormGrid(2001);
            recMsP = new CBelMassPosRef((IsaRecord)oGrid);

            if (MassketteZurPosEditable(recMsP))
            {
                switch (oGrid.InputCol)
                {
                    case 1007:
                        {
                            recMsP.o_Datum = this.BSH.DateStr(oGrid.InputText);
                            ((IsaRecord)recMsP).Update();
                            oBTree.modified = true;
                            break;
                        }
                    case 2004:
                        {
                            recMs = Create_BelMassRef();
                            ((IsaRecord)recMs).CurrentKey = 0;

                            if (((IsaRecord)recMs).FindFirst(oBTree.mBelegKey + recMsP.m_AmRefKey, 24))
                            {
                                recMs.o_Blatt = oGrid.InputText;
                                ((IsaRecord)recMs).Update();
                                ((IsaRecord)recMsP).Refresh();
                                oBTree.modified = true;
                            }
                            break;
                        }
                    case 2005:
                        {
                            recMs = Create_BelMassRef();
                            ((IsaRecord)recMs).CurrentKey = 0;

                            if (((IsaRecord)recMs).FindFirst(oBTree.mBelegKey + recMsP.m_AmRefKey, 24))
                            {
                                recMs.o_Spalte = oGrid.InputText;
                                ((IsaRecord)recMs).Update();
                                ((IsaRecord)recMsP).Refresh();
                                oBTree.modified = true;
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Moving to another grid row redraws the chain text 2002 for that row.
        /// </summary>
        public void OnChange_Aufmass_C2001()
        {
            FORM.SubForm.UpdateItem(2002);
        }

        /// <summary>
        /// Runs only when the document is editable, and then adds a row by saving the pending
        /// input. Every path returns false, including a successful save.
        /// </summary>
        public bool OnInsert_Aufmass_C2001()
        {
            IsaGridRecord oGrid;
            int lngKey = 0;

            oGrid = GetSubFormGrid(2001);

            if (oBTree.IsEditable())
            {
                lngKey = currMass().SaveToPosition(Data.m_RefKey);

                if (lngKey != 0)
                {
                    currMass().m_Input = "";

                    FORM.SubForm.UpdateItem(2012);

                    oGrid.DisplayOffset4NextRefresh = GRID_ENSURE_MOVEDOWN;
                    oGrid.SeekTo(lngKey);
                    DATA.Refresh();

                    oBTree.modified = true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true only when the document is editable and AskDelete is confirmed, and sets
        /// oBTree.modified before returning it.
        /// </summary>
        public bool OnDelete_Aufmass_C2001()
        {
            bool isTrue;
            if (oBTree.IsEditable() && AskDelete(""))
            {
                isTrue = true;
                oBTree.modified = true;
                return isTrue;
            }
            return false;
        }

        public object Source_Aufmass_C2002()
        {
            // The chain text is built from the current grid row through MassKetteFromPosRef and
            // prepared by SetupMasskettenControl.
            return SetupMasskettenControl(2002, MassKetteFromPosRef(FORM.SubForm.Control(2001)));
        }

        public bool Enable_Aufmass_C2002()
        {
            return MassketteZurPosEditable(FORM.SubForm.Control(2001));
        }

        /// <summary>
        /// Clearing Modify on focus lets OnKillFocus_Aufmass_C2002 skip the write when the chain
        /// was not edited.
        /// </summary>
        public void OnSetFocus_Aufmass_C2002()
        {
            FORM.SubForm.GetTextBox(2002).Modify = false;
        }

        /// <summary>
        /// Writes the edited chain through a separate record created by the grid and positioned at
        /// its Recno. The grid is refreshed only if MassKetteToPosRef succeeds, and WaitCount is
        /// raised around the write. An empty grid result skips the write entirely.
        /// </summary>
        public void OnKillFocus_Aufmass_C2002()
        {
            IVbsTextBox oTxtBox;
            IsaGridRecord oGrid;
            IBelMassPosRef recMsP;
            string cInput = "";

            oTxtBox = FORM.SubForm.GetTextBox(2002);

            if (oTxtBox.Modify)
            {
                cInput = oTxtBox.Text;
                oGrid = GetSubFormGrid(2001);

                if (!(SYSTEM.IsEmpty(oGrid)))
                {
                    WaitCount = WaitCount + 1;

                    recMsP = new CBelMassPosRef(oGrid.CreateRecord());
                    ((IsaRecord)recMsP).SeekTo(oGrid.Recno);

                    if (MassKetteToPosRef(recMsP, cInput))
                    {
                        oGrid.Refresh();
                    }

                    WaitCount = WaitCount - 1;
                }
            }
        }

        public object Source_Aufmass_C2018()
        {
            return "";
        }

        /// <summary>
        /// OnSelect_Aufmass makes 2018 the context button, and its click handler performs no
        /// action.
        /// </summary>
        public void OnClick_Aufmass_C2018()
        {
        }

        #endregion

        #region Teilrechnungs program code

        public void OnSelect_TeilRech()
        {
            FORM.SetSubForm("TeilRech", 0, 0);
            UpdateSubform();
        }

        public object Source_TeilRech_C2010()
        {
            return "";
        }

        /// <summary>
        /// Searches by the project number and BELEGART of mVorlauf. Only a selected result is
        /// assigned to the current position, followed by a redraw of the whole subform.
        /// </summary>
        public void OnClick_TeilRech_C2010()
        {
            IBelege recTRg;
            IBelPos rZTrgPos;

            recTRg = BSH.Main.Search_TeilRechnungen((CVbsFormModule)this, oBTree.mVorlauf.m_PRJNR, oBTree.mVorlauf.m_BELEGART);

            if (!(SYSTEM.IsEmpty(recTRg)))
            {
                rZTrgPos = LuData(Data.m_RefKey);
                oBTree.TeilrechnungZuordnen(rZTrgPos, recTRg);
                UpdateSubform();
            }
        }

        public object Source_TeilRech_C2001()
        {
            return LuDataField(Data.m_RefKey, "EkLohn");
        }

        /// <summary>
        /// Values are parsed with CastDouble and accepted only between -9999999999.99 and
        /// 99999999999.99. Values outside that range, such as 1e12, are dropped silently with no
        /// redraw. An accepted value refreshes the data and the whole subform.
        /// </summary>
        public void OnValidate_TeilRech_C2001()
        {
            int i = 0;
            IBelPos rZTrgPos;
            double rng = 0;

            i = 2001;
            rng = SYSTEM.CastDouble(FORM.SubForm.GetControlData(i));

            if (rng >= -9999999999.99 && rng <= 99999999999.99)
            {
                rZTrgPos = LuData(Data.m_RefKey);

                if (oBTree.OnFieldValidate(rZTrgPos, "EkLohn", rng))
                {
                    DATA.Refresh();
                    UpdateSubform();
                }
            }
        }

        public object Source_TeilRech_C2002()
        {
            return LuDataField(Data.m_RefKey, "AufLohn");
        }

        /// <summary>
        /// "AufLohn" accepts only values from 0 to 99.99: 15.5 is written, while 100 or -1 are
        /// ignored without feedback.
        /// </summary>
        public void OnValidate_TeilRech_C2002()
        {
            int i = 0;
            IBelPos rZTrgPos;
            double rng = 0;

            i = 2002;
            rng = SYSTEM.CastDouble(FORM.SubForm.GetControlData(i));

            if (rng >= 0 && rng <= 99.99)
            {
                rZTrgPos = LuData(Data.m_RefKey);

                if (oBTree.OnFieldValidate(rZTrgPos, "AufLohn", rng))
                {
                    DATA.Refresh();
                    UpdateSubform();
                }
            }
        }

        public object Source_TeilRech_C2003()
        {
            // "PosMWStLohn" is shown here without a write handler.
            return LuDataField(Data.m_RefKey, "PosMWStLohn");
        }

        public object Source_TeilRech_C2004()
        {
            return LuDataField(Data.m_RefKey, "VkLohn");
        }

        /// <summary>
        /// Same range check and refresh sequence as the "EkLohn" field 2001, applied to "VkLohn".
        /// </summary>
        public void OnValidate_TeilRech_C2004()
        {
            int i = 0;
            IBelPos rZTrgPos;
            double rng = 0;

            i = 2004;
            rng = SYSTEM.CastDouble(FORM.SubForm.GetControlData(i));

            if (rng >= -9999999999.99 && rng <= 99999999999.99)
            {
                rZTrgPos = LuData(Data.m_RefKey);

                if (oBTree.OnFieldValidate(rZTrgPos, "VkLohn", rng))
                {
                    DATA.Refresh();
                    UpdateSubform();
                }
            }
        }

        public object Source_TeilRech_C2005()
        {
            return LuDataField(Data.m_RefKey, "EkMat");
        }

        /// <summary>
        /// Same range check and refresh sequence as 2001, applied to "EkMat".
        /// </summary>
        public void OnValidate_TeilRech_C2005()
        {
            int i = 0;
            IBelPos rZTrgPos;
            double rng = 0;

            i = 2005;
            rng = SYSTEM.CastDouble(FORM.SubForm.GetControlData(i));

            if (rng >= -9999999999.99 && rng <= 99999999999.99)
            {
                rZTrgPos = LuData(Data.m_RefKey);

                if (oBTree.OnFieldValidate(rZTrgPos, "EkMat", rng))
                {
                    DATA.Refresh();
                    UpdateSubform();
                }
            }
        }

        /// <summary>
        /// "AufMat" is shown on this subform without a write handler.
        /// </summary>
        public object Source_TeilRech_C2006()
        {
            return LuDataField(Data.m_RefKey, "AufMat");
        }
        #endregion
    }
}
