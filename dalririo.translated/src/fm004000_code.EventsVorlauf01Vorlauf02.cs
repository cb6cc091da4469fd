/*
 * Binds the controls of two subform pages, Vorlauf01 and Vorlauf02, to fields of oBTree.mVorlauf,
 * oBTree.mVorlaufEx, a few flags on oBTree itself and the record returned by currMass(). Each
 * control number has a Source_ method that returns the value to display. Most also have an Enable_
 * method that decides whether the control is editable, and an OnValidate_ or OnClick_ handler. The
 * handler reads the control with FORM.SubForm.GetControlData or flips a flag, stores the result on
 * the shared oBTree object, and then calls UpdateVorlauf or UpdateVorlaufEx for the record it
 * changed. OnProperties_ methods reuse a neighbouring button's click handler, and
 * OnSelect_Vorlauf02 switches the subform to the second page.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;

using craftsMgt.Database;
using saXmlHtmlParser;
using craftsReport;


using saPdfLib;




namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        // ************************************************************
        // FORM C2017
        // ************************************************************

        public object Source_Vorlauf01_C2017()
        {   return oBTree.mVorlaufEx.m_Lose;
        }

        /// <summary>
        /// Editable only while VorlaufEditable2 holds and m_GAEBArtMo is false.
        /// OnClick_Vorlauf02_C2017 flips m_GAEBArtMo, so switching it on there disables C2016,
        /// C2017 and C2018 on this page.
        /// </summary>
        public bool Enable_Vorlauf01_C2017()
        {   return VorlaufEditable2()
                && !oBTree.mVorlaufEx.m_GAEBArtMo;
        }

        /// <summary>
        /// Toggles m_Lose. Like the C2016 and C2018 handlers, it follows the change with a
        /// recalculation chain rather than a single Update call.
        /// </summary>
        public void OnClick_Vorlauf01_C2017()
        {
            // StartUpDate 2002/07/18
             
            oBTree.mVorlaufEx.m_Lose = !oBTree.mVorlaufEx.m_Lose;
            
            // InitOzCalc runs before both Update calls and before CalcPosEbene. The three handlers
            // of this group use the same sequence, so a change to the order in one should be
            // mirrored in the other two.
            oBTree.InitOzCalc();
             
            // Both records are written even though only mVorlaufEx changed here. The C2016
            // handler, which changes mVorlauf, does the same.
            oBTree.UpdateVorlauf();
            oBTree.UpdateVorlaufEx();
            // CalcPosEbene runs last, after both records have been updated.
            oBTree.CalcPosEbene();

            // Refreshes the whole subform, not just this checkbox, because the chain above can
            // change values that other controls display.
            FORM.SubForm.UpdateControls();
        }


        // ************************************************************
        // FORM C2016
        // ************************************************************

        public object Source_Vorlauf01_C2016()
        {   return oBTree.mVorlauf.m_TITEL;
        }

        /// <summary>
        /// Same rule as C2017: VorlaufEditable2 must hold and m_GAEBArtMo must be false.
        /// </summary>
        public bool Enable_Vorlauf01_C2016()
        {   return VorlaufEditable2()
                && !oBTree.mVorlaufEx.m_GAEBArtMo;
        }

        /// <summary>
        /// Flips mVorlauf.m_TITEL and then runs the same InitOzCalc, UpdateVorlauf,
        /// UpdateVorlaufEx, CalcPosEbene sequence as C2017, followed by a full subform refresh.
        /// </summary>
        public void OnClick_Vorlauf01_C2016()
        {
            // StartUpDate 2002/07/18
             
            oBTree.mVorlauf.m_TITEL = !oBTree.mVorlauf.m_TITEL;
            
            oBTree.InitOzCalc();
            
            oBTree.UpdateVorlauf();
            oBTree.UpdateVorlaufEx();  
            oBTree.CalcPosEbene();

            FORM.SubForm.UpdateControls();
        }


        // ************************************************************
        // FORM C2018
        // ************************************************************

        public object Source_Vorlauf01_C2018()
        {
            // Shows m_Untertitel as text through FormatLong with the argument 1.
            // OnValidate_Vorlauf01_C2018 parses it back with CastLong.
            return SYSTEM.FormatLong(oBTree.mVorlaufEx.m_Untertitel, 1);
        }

        /// <summary>
        /// Shares the m_GAEBArtMo condition with C2016 and C2017.
        /// </summary>
        public bool Enable_Vorlauf01_C2018()
        {   return VorlaufEditable2()
                && !oBTree.mVorlaufEx.m_GAEBArtMo;
        }

        /// <summary>
        /// Reads control 2018, converts it to a long and stores it in m_Untertitel, then runs the
        /// recalculation chain and refreshes the subform. Unlike the C2024 and C2025 validators on
        /// Vorlauf02, this handler applies no range check.
        /// </summary>
        public void OnValidate_Vorlauf01_C2018()
        {
            // StartUpDate 2002/07/18
             
            int theControlID = 0;
            string theData = "";

            theControlID = 2018;
            theData = FORM.SubForm.GetControlData(theControlID);

            // Whatever CastLong returns for the text is stored as it is; there is no check between
            // the cast and the assignment.
            oBTree.mVorlaufEx.m_Untertitel = SYSTEM.CastLong(theData);
            
            oBTree.InitOzCalc();
            
            oBTree.UpdateVorlauf();
            oBTree.UpdateVorlaufEx();             
            oBTree.CalcPosEbene();

            FORM.SubForm.UpdateControls();
        }

        
        // ************************************************************
        // FORM C2029
        // ************************************************************

        public object Source_Vorlauf01_C2029()
        {   return CStr(oBTree.mVorlaufEx.m_NavDocType);
        }

        public void OnValidate_Vorlauf01_C2029()
        {   
        }

        
        // ************************************************************
        // FORM C2023
        // ************************************************************

        public object Source_Vorlauf01_C2023()
        {   return oBTree.mVorlaufEx.m_NavJobNo;
        }

        public void OnValidate_Vorlauf01_C2023()
        {   
        }

        
        // ************************************************************
        // FORM C2024
        // ************************************************************

        public object Source_Vorlauf01_C2024()
        {   return oBTree.mVorlaufEx.m_NavDocNo;
        }

        public void OnValidate_Vorlauf01_C2024()
        {
        }


        // ************************************************************
        // FORM C2025
        // ************************************************************
        
        public object Source_Vorlauf01_C2025()
        {   return oBTree.mVorlaufEx.m_NavDocNo2;
        }

        public void OnValidate_Vorlauf01_C2025()
        {   
        }


        // ************************************************************
        // FORM C2026
        // ************************************************************
        
        public object Source_Vorlauf01_C2026()
        {   return oBTree.mVorlaufEx.m_NavDocNo3;
        }

        public void OnValidate_Vorlauf01_C2026()
        {   
        }


        // ************************************************************
        // FORM C2027
        // ************************************************************
        
        public object Source_Vorlauf01_C2027()
        {   return oBTree.mVorlaufEx.m_Additional;
        }

        public void OnValidate_Vorlauf01_C2027()
        {   
            int theControlID = 0;
            theControlID = 2027;
            FORM.SubForm.GetControlData(theControlID);
        }

        /// <summary>
        /// Opens the record whose key is held in m_Additional. Nothing happens when
        /// GetFS_Bool(5284) is false or the key is empty. Otherwise the key is looked up in an
        /// IBelege obtained from Create_Belege, and the record is either opened or reported as not
        /// found.
        /// </summary>
        public void OnProperties_Vorlauf01_C2027()
        {   
            IBelege theBeleg;
            string theKey = "";

            theBeleg = Create_Belege();
            theKey =  oBTree.mVorlaufEx.m_Additional;

            // Both conditions must hold. With an empty key the lookup is skipped entirely, so no
            // "not found" message appears for an empty field.
            if (GetFS_Bool(5284) && theKey != "") 
            {
                // FindFirst is called with KeyStr(theKey, 18) and 18. On success, the m_PRJNR,
                // m_BELEGART and m_BELEGNR fields of theBeleg are read for the call below.
                if (theBeleg.FindFirst(KeyStr(theKey, 18), 18)) 
                {
                    // Opens the found record through BSH.Main.EditBeleg2005AutoRO, identified by
                    // those three fields.
                    BSH.Main.EditBeleg2005AutoRO(theBeleg.m_PRJNR, 
                                                 theBeleg.m_BELEGART, 
                                                 theBeleg.m_BELEGNR);
                }
                else 
                {
                    // This is the only branch that gives feedback. The German message says that no
                    // record was found for this key.
                    Confirm("", "Es wurde kein Beleg zu diesem Schlüssel gefunden.");
                }
            }
        }


        // ************************************************************
        // FORM C2028
        // ************************************************************
        
        public object Source_Vorlauf01_C2028()
        {   return oBTree.mVorlaufEx.m_Revision;
        }

        public void OnValidate_Vorlauf01_C2028()
        {
        }
        
        
        // ************************************************************
        // FORM C2030
        // ************************************************************
        
        public object Source_Vorlauf01_C2030()
        {   return oBTree.mVorlaufEx.m_RefText1;
        }

        /// <summary>
        /// Each reference field from C2030 to C2041 is enabled through EditEnable with its own
        /// control number and its own GetFS_Bool switch. The text, date and number of one reference
        /// can therefore be enabled independently of each other.
        /// </summary>
        public bool Enable_Vorlauf01_C2030()
        {   return EditEnable(2030, GetFS_Bool(5269));
        }

        /// <summary>
        /// Reference texts are stored exactly as entered, without trimming or upper-casing. Only
        /// UpdateVorlaufEx is called, with no recalculation and no subform refresh.
        /// </summary>
        public void OnValidate_Vorlauf01_C2030()
        {   // NeuUpdate 2002/10/09
             
            int theControlID = 0;
            string theData = "";

            theControlID = 2030;
            theData = FORM.SubForm.GetControlData(theControlID);

            oBTree.mVorlaufEx.m_RefText1 = theData;
            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2031
        // ************************************************************
        
        public object Source_Vorlauf01_C2031()
        {   return DisplayDate(oBTree.mVorlaufEx.m_RefDate1);
        }

        /// <summary>
        /// The date of the first reference uses its own switch, 5268, separate from the text's 5269
        /// and the number's 5267.
        /// </summary>
        public bool Enable_Vorlauf01_C2031()
        {   
            return EditEnable(2031, GetFS_Bool(5268));
        }

        /// <summary>
        /// Date fields pass through BSH.DateStr before they are stored, and their Source methods
        /// convert back with DisplayDate. The stored form and the displayed form can therefore
        /// differ.
        /// </summary>
        public void OnValidate_Vorlauf01_C2031()
        {   // NeuUpdate 2002/10/09
             
            int theControlID = 0;
            string theData = "";

            theControlID = 2031;
            theData = FORM.SubForm.GetControlData(theControlID);

            // The result of BSH.DateStr is stored whatever it is; this handler does no date check
            // of its own.
            oBTree.mVorlaufEx.m_RefDate1 = BSH.DateStr(theData);
            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2032
        // ************************************************************
        
        public object Source_Vorlauf01_C2032()
        {   return oBTree.mVorlaufEx.m_RefNo1;
        }

        /// <summary>
        /// Reference numbers follow the same switch pattern as texts and dates.
        /// </summary>
        public bool Enable_Vorlauf01_C2032()
        {
            return EditEnable(2032, GetFS_Bool(5267));
        }

        /// <summary>
        /// Reference numbers are kept as text, not converted to a numeric type, so leading zeros
        /// and letters are kept as typed.
        /// </summary>
        public void OnValidate_Vorlauf01_C2032()
        {   // NeuUpdate 2002/10/09
             
            int theControlID = 0;
            string theData = "";

            theControlID = 2032;
            theData = FORM.SubForm.GetControlData(theControlID);

            oBTree.mVorlaufEx.m_RefNo1 = theData;
            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2033
        // ************************************************************
        
        public object Source_Vorlauf01_C2033()
        {   return oBTree.mVorlaufEx.m_RefText2;
        }

        public bool Enable_Vorlauf01_C2033()
        {   return EditEnable(2033, GetFS_Bool(5273));
        }

        /// <summary>
        /// Second reference text follows the same store-then-UpdateVorlaufEx pattern as the first.
        /// </summary>
        public void OnValidate_Vorlauf01_C2033()
        {   // NeuUpdate 2002/10/09
             
            int theControlID = 0;
            string theData = "";

            theControlID = 2033;
            theData = FORM.SubForm.GetControlData(theControlID);

            oBTree.mVorlaufEx.m_RefText2 = theData;
            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2034
        // ************************************************************
        
        public object Source_Vorlauf01_C2034()
        {   return DisplayDate(oBTree.mVorlaufEx.m_RefDate2);
        }

        /// <summary>
        /// Switch 5272 belongs to the second reference date only.
        /// </summary>
        public bool Enable_Vorlauf01_C2034()
        {
            return EditEnable(2034, GetFS_Bool(5272));
        }

        /// <summary>
        /// Second reference date: entered text goes through BSH.DateStr, exactly as for the first
        /// date.
        /// </summary>
        public void OnValidate_Vorlauf01_C2034()
        {   // NeuUpdate 2002/10/09
             
            int theControlID = 0;
            string theData = "";

            theControlID = 2034;
            theData = FORM.SubForm.GetControlData(theControlID);

            oBTree.mVorlaufEx.m_RefDate2 = BSH.DateStr(theData);
            oBTree.UpdateVorlaufEx();
        }
        
        
        // ************************************************************
        // FORM C2035
        // ************************************************************
        
        public object Source_Vorlauf01_C2035()
        {   return oBTree.mVorlaufEx.m_RefNo2;
        }

        /// <summary>
        /// Switch 5271 governs the second reference number.
        /// </summary>
        public bool Enable_Vorlauf01_C2035()
        {
            return EditEnable(2035, GetFS_Bool(5271));
        }
        
        public void OnValidate_Vorlauf01_C2035()
        {   // NeuUpdate 2002/10/09
             
            int theControlID = 0;
            string theData = "";

            theControlID = 2035;
            theData = FORM.SubForm.GetControlData(theControlID);

            oBTree.mVorlaufEx.m_RefNo2 = theData;
            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2036
        // ************************************************************
        
        public object Source_Vorlauf01_C2036()
        {   return oBTree.mVorlaufEx.m_RefText3;
        }

        /// <summary>
        /// The third reference group uses switches 5277, 5276 and 5275 for text, date and number.
        /// </summary>
        public bool Enable_Vorlauf01_C2036()
        {
            return EditEnable(2036, GetFS_Bool(5277));
        }

        public void OnValidate_Vorlauf01_C2036()
        {   // NeuUpdate 2002/10/09
             
            int theControlID = 0;
            string theData = "";

            theControlID = 2036;
            theData = FORM.SubForm.GetControlData(theControlID);

            oBTree.mVorlaufEx.m_RefText3 = theData;
            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2037
        // ************************************************************
        
        public object Source_Vorlauf01_C2037()
        {   return DisplayDate(oBTree.mVorlaufEx.m_RefDate3);
        }

        public bool Enable_Vorlauf01_C2037()
        {   return EditEnable(2037, GetFS_Bool(5276));
        }

        /// <summary>
        /// Third reference date, converted with BSH.DateStr and written with UpdateVorlaufEx.
        /// </summary>
        public void OnValidate_Vorlauf01_C2037()
        {   // NeuUpdate 2002/10/09
             
            int theControlID = 0;
            string theData = "";

            theControlID = 2037;
            theData = FORM.SubForm.GetControlData(theControlID);

            oBTree.mVorlaufEx.m_RefDate3 = BSH.DateStr(theData);
            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2038
        // ************************************************************
        
        public object Source_Vorlauf01_C2038()
        {   return oBTree.mVorlaufEx.m_RefNo3;
        }

        public bool Enable_Vorlauf01_C2038()
        {   return EditEnable(2038, GetFS_Bool(5275));
        }

        /// <summary>
        /// Third reference number, stored as raw text.
        /// </summary>
        public void OnValidate_Vorlauf01_C2038()
        {   // NeuUpdate 2002/10/09
             
            int theControlID = 0;
            string theData = "";

            theControlID = 2038;
            theData = FORM.SubForm.GetControlData(theControlID);

            oBTree.mVorlaufEx.m_RefNo3 = theData;
            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2039
        // ************************************************************

        public object Source_Vorlauf01_C2039()
        {   return oBTree.mVorlaufEx.m_RefText4;
        }

        /// <summary>
        /// The fourth reference group uses switches 5281, 5280 and 5279.
        /// </summary>
        public bool Enable_Vorlauf01_C2039()
        {
            return EditEnable(2039, GetFS_Bool(5281));
        }

        public void OnValidate_Vorlauf01_C2039()
        {   // NeuUpdate 2002/10/09
             
            int theControlID = 0;
            string theData = "";

            theControlID = 2039;
            theData = FORM.SubForm.GetControlData(theControlID);

            oBTree.mVorlaufEx.m_RefText4 = theData;
            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2040
        // ************************************************************
        
        public object Source_Vorlauf01_C2040()
        {   return DisplayDate(oBTree.mVorlaufEx.m_RefDate4);
        }

        public bool Enable_Vorlauf01_C2040()
        {   return EditEnable(2040, GetFS_Bool(5280));
        }

        /// <summary>
        /// Fourth reference date, again converted through BSH.DateStr.
        /// </summary>
        public void OnValidate_Vorlauf01_C2040()
        {   // NeuUpdate 2002/10/09
             
            int theControlID = 0;
            string theData = "";

            theControlID = 2040;
            theData = FORM.SubForm.GetControlData(theControlID);

            oBTree.mVorlaufEx.m_RefDate4 = BSH.DateStr(theData);
            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2041
        // ************************************************************
        
        public object Source_Vorlauf01_C2041()
        {   return oBTree.mVorlaufEx.m_RefNo4;
        }

        public bool Enable_Vorlauf01_C2041()
        {   return EditEnable(2041, GetFS_Bool(5279));
        }

        /// <summary>
        /// Last reference field on Vorlauf01. Like the other eleven, it writes only mVorlaufEx and
        /// does not refresh other controls.
        /// </summary>
        public void OnValidate_Vorlauf01_C2041()
        {   // NeuUpdate 2002/10/09
             
            int theControlID = 0;
            string theData = "";

            theControlID = 2041;
            theData = FORM.SubForm.GetControlData(theControlID);

            oBTree.mVorlaufEx.m_RefNo4 = theData;
            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM SELECT vorlauf02
        // ************************************************************
        
        public void OnSelect_Vorlauf02()
        {   
            // Switches the subform to the Vorlauf02 layout, passing 382 and 240 exactly as given.
            FORM.SetSubForm("Vorlauf02", 382, 240);

            // A NoAutoUpdatePage wrapping this module is attached as UserData before the first
            // UpdateControls, so that refresh already runs with it in place.
            FORM.SubForm.UserData = new fm004000_code_classes.NoAutoUpdatePage(this);
            FORM.SubForm.UpdateControls();
            // The status line shows the page name while this page is active.
            FORM.StatusText = "Vorlauf02";
        }


        // ************************************************************
        // FORM C2001
        // ************************************************************
        
        public object Source_Vorlauf02_C2001()
        {   return oBTree.mVorlauf.m_WAEHRUNG;
        }
        
        public void OnValidate_Vorlauf02_C2001()
        {   // NeuUpdated 2002/10/09

            int theControlID = 0;
            theControlID = 2001;
            FORM.SubForm.GetControlData(theControlID);
        }


        /// <summary>
        /// The properties action of the currency field opens the same search as the C2002 button.
        /// </summary>
        public void OnProperties_Vorlauf02_C2001()
        {
            OnClick_Vorlauf02_C2002();
        }

        
        // ************************************************************
        // FORM C2002
        // ************************************************************
        
        public object Source_Vorlauf02_C2002()
        {
            // C2002 is a button, so it displays an empty string.
            return "";
        }
        
        public bool Enable_Vorlauf02_C2002()
        {
            // Uses VorlaufEditable, not VorlaufEditable2, as C2003 does too. Currency and rate
            // therefore follow a different editability rule from the rest of this page.
            return VorlaufEditable();
        }

        public void OnClick_Vorlauf02_C2002()
        {
            IWaehrungen selWaehrung;
            
            // Search_Waehrung starts from the current currency code, formatted with KeyStr and 6.
            selWaehrung = BSH.Main.Search_Waehrung(this,
                                                   KeyStr(oBTree.mVorlauf.m_WAEHRUNG, 6));

            // When the search returns nothing, currency and rate stay unchanged and the subform is
            // not refreshed.
            if (SYSTEM.IsEmpty(selWaehrung))
                return;
                
            // Code and rate change together in one ChangeWaehrungAndKurs call, taking m_Kuerzel
            // and m_Eurokurs from the chosen entry, instead of assigning mVorlauf fields here.
            oBTree.ChangeWaehrungAndKurs(selWaehrung.m_Kuerzel, selWaehrung.m_Eurokurs);
            // Seeks DATA to its own current record number, so it is positioned on that record
            // again after the change.
            DATA.SeekTo(DATA.Recno);

            // The refresh shows the new code in C2001 and the new rate in C2003.
            FORM.SubForm.UpdateControls();
        }


        // ************************************************************
        // FORM C2003
        // ************************************************************
        
        public object Source_Vorlauf02_C2003()
        {
            // The rate is formatted with 12 and 6 and then left-trimmed, so no leading spaces
            // appear in the field.
            return LTrim(SYSTEM.FormatDouble(oBTree.mVorlauf.m_KURSZUEURO, 12, 6));
        }

        public bool Enable_Vorlauf02_C2003()
        {
            return VorlaufEditable();
        }

        public void OnValidate_Vorlauf02_C2003()
        {   // NeuUpdate 2002/10/09
             
            int theControlID = 0;
            string theData = "";

            theControlID = 2003;
            theData = FORM.SubForm.GetControlData(theControlID);

            // Any rate of zero or below is replaced by 1.0 before saving. Entering 0 or -1.5
            // stores 1.0, while entering 1.2 stores 1.2. Changing the rate here leaves m_WAEHRUNG
            // as it is.
            oBTree.mVorlauf.m_KURSZUEURO = SYSTEM.CastDouble(theData);
            if (oBTree.mVorlauf.m_KURSZUEURO <= 0)
                oBTree.mVorlauf.m_KURSZUEURO = 1.0;
            oBTree.UpdateVorlauf();
        }


        // ************************************************************
        // FORM C2004
        // ************************************************************
        
        public object Source_Vorlauf02_C2004()
        {
         	return LTrim(SYSTEM.FormatDouble(oBTree.mVorlaufEx.m_CuPreis, 8, 2));
        }

        /// <summary>
        /// From here on, most Vorlauf02 controls are enabled through VorlaufEditable2. The
        /// measurement fields further down use oBTree.IsEditable instead.
        /// </summary>
        public bool Enable_Vorlauf02_C2004()
        {   return VorlaufEditable2();
        }

        public void OnValidate_Vorlauf02_C2004()
        {   // NeuUpdate 2002/10/09

            int theControlID = 0;
            string theData = "";

            theControlID = 2004;
            theData = FORM.SubForm.GetControlData(theControlID);

            // m_CuPreis takes the CastDouble result with no range check and is written with
            // UpdateVorlaufEx.
            oBTree.mVorlaufEx.m_CuPreis = SYSTEM.CastDouble(theData);
            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2011
        // ************************************************************
        
        public object Source_Vorlauf02_C2011()
        {   return oBTree.mVorlauf.m_NERECHNEN;
        }

        public bool Enable_Vorlauf02_C2011()
        {   return VorlaufEditable2();
        }

        public void OnClick_Vorlauf02_C2011()
        {   // StartUpDate 2002/07/16
             
            // Most flag toggles on this page write only the record they belong to: mVorlauf flags
            // call UpdateVorlauf and mVorlaufEx flags call UpdateVorlaufEx. None of them refreshes
            // the subform, except C2019.
            oBTree.mVorlauf.m_NERECHNEN = !oBTree.mVorlauf.m_NERECHNEN;
            oBTree.UpdateVorlauf();
        }
        

        // ************************************************************
        // FORM C2012
        // ************************************************************
        
        public object Source_Vorlauf02_C2012()
        {   return oBTree.mVorlauf.m_NEAUSCHLAG;
        }

        public bool Enable_Vorlauf02_C2012()
        {   return VorlaufEditable2();
        }

        public void OnClick_Vorlauf02_C2012()
        {   // StartUpDate 2002/07/16
             
            oBTree.mVorlauf.m_NEAUSCHLAG = !oBTree.mVorlauf.m_NEAUSCHLAG;
            oBTree.UpdateVorlauf();
        }


        // ************************************************************
        // FORM C2005
        // ************************************************************
        
        public object Source_Vorlauf02_C2005()
        {
         	// m_MITTLOHN, m_AUFLOHN, m_AUFMAT and m_AUFFREMD share the 6, 2 formatting with LTrim.
         	return LTrim(SYSTEM.FormatDouble(oBTree.mVorlauf.m_MITTLOHN, 6, 2));
        }

        public bool Enable_Vorlauf02_C2005()
        {   return VorlaufEditable2();
        }

        public void OnValidate_Vorlauf02_C2005()
        {   // NeuUpdate 2002/10/09

            int theControlID = 0;
            string theData = "";

            theControlID = 2005;
            theData = FORM.SubForm.GetControlData(theControlID);

            // These amount fields take the CastDouble result without limits. Only the rate, the
            // factor in C2031 and the counters in C2024 and C2025 are range-checked.
            oBTree.mVorlauf.m_MITTLOHN = SYSTEM.CastDouble(theData);
            oBTree.UpdateVorlauf();
        }


        // ************************************************************
        // FORM C2007
        // ************************************************************
        
        public object Source_Vorlauf02_C2007()
        {   
            return LTrim(SYSTEM.FormatDouble(oBTree.mVorlauf.m_AUFMAT, 6, 2));
        }

        public bool Enable_Vorlauf02_C2007()
        {   
            return VorlaufEditable2();
        }

        public void OnValidate_Vorlauf02_C2007()
        {   // NeuUpdate 2002/10/09
             
            int theControlID = 0;
            string theData = "";

            theControlID = 2007;
            theData = FORM.SubForm.GetControlData(theControlID);

            oBTree.mVorlauf.m_AUFMAT = SYSTEM.CastDouble(theData);
            oBTree.UpdateVorlauf();
        }


        // ************************************************************
        // FORM C2006
        // ************************************************************
        
        public object Source_Vorlauf02_C2006()
        {
        	return LTrim(SYSTEM.FormatDouble(oBTree.mVorlauf.m_AUFLOHN, 6, 2));
        }

        public bool Enable_Vorlauf02_C2006()
        {   return VorlaufEditable2();
        }

        public void OnValidate_Vorlauf02_C2006()
        {   // NeuUpdate 2002/10/09
            
            int theControlID = 0;
            string theData = "";

            theControlID = 2006;
            theData = FORM.SubForm.GetControlData(theControlID);

            oBTree.mVorlauf.m_AUFLOHN = SYSTEM.CastDouble(theData);
            oBTree.UpdateVorlauf();
        }


        // ************************************************************
        // FORM C2031
        // ************************************************************
        
        public object Source_Vorlauf02_C2031()
        {   
            // Shows m_AbwFaktor1 without LTrim, unlike the neighbouring numeric fields.
            return SYSTEM.FormatDouble(oBTree.mVorlaufEx.m_AbwFaktor1, 4, 2); 
        }

        public bool Enable_Vorlauf02_C2031()
        {   return VorlaufEditable2();
        }

        public void OnValidate_Vorlauf02_C2031()
        {   // Update 2002/10/10

            int theControlID = 0;
            double theData = 0;

            theControlID = 2031;
            theData = SYSTEM.CastDouble(FORM.SubForm.GetControlData(theControlID));

            // Only values from 0.01 to 9.99 inclusive reach SetInitFaktor1. For example, 1.25 is
            // accepted, while 0, 10 or 12.5 are dropped without a message and the factor stays as
            // it was. The factor goes through SetInitFaktor1, not a direct assignment to
            // m_AbwFaktor1, and no Update call follows here.
            if (theData >= 0.01 && theData <= 9.99)
            {   oBTree.SetInitFaktor1(theData);
            }
        }


        // ************************************************************
        // FORM C2008
        // ************************************************************
        
        public object Source_Vorlauf02_C2008()
        {   return LTrim(SYSTEM.FormatDouble(oBTree.mVorlauf.m_AUFFREMD, 6, 2));
        }

        public bool Enable_Vorlauf02_C2008()
        {   return VorlaufEditable2();
        }

        public void OnValidate_Vorlauf02_C2008()
        {   // NeuUpdate 2002/10/09
             
            int theControlID = 0;
            string theData = "";

            theControlID = 2008;
            theData = FORM.SubForm.GetControlData(theControlID);

            oBTree.mVorlauf.m_AUFFREMD = SYSTEM.CastDouble(theData);
            oBTree.UpdateVorlauf();
        }
        
        
        // ************************************************************
        // FORM C2024
        // ************************************************************

        public object Source_Vorlauf02_C2024()
        {   return LTrim(SYSTEM.FormatLong(oBTree.mVorlauf.m_ANZNACHTR, 2));
        }

        public bool Enable_Vorlauf02_C2024()
        {   return VorlaufEditable2();
        }

        public void OnValidate_Vorlauf02_C2024()
        {   // NeuUpdate 2002/10/09
             
            int theControlID = 0;
            string theData = "";
            int iWert = 0;

            theControlID = 2024;
            theData = FORM.SubForm.GetControlData(theControlID);

            // The text is parsed to an integer first, so the range check below works on the parsed
            // number.
            iWert = SYSTEM.CastLong(theData);
            
            // Accepts 0 to 61 inclusive. For example, 12 is stored and written with UpdateVorlauf,
            // while -1 or 62 leaves m_ANZNACHTR unchanged and shows no message.
            if (iWert >= 0 && iWert <= 61)
            {   oBTree.mVorlauf.m_ANZNACHTR = iWert;
                oBTree.UpdateVorlauf();
            }
        }


        // ************************************************************
        // FORM C2025
        // ************************************************************

        public object Source_Vorlauf02_C2025()
        {   return SYSTEM.FormatLong(oBTree.mVorlaufEx.m_NkMengen, 1);
        }

        public bool Enable_Vorlauf02_C2025()
        {   return VorlaufEditable2();
        }

        public void OnValidate_Vorlauf02_C2025()
        {   // NeuUpdate 2002/10/09 
             
            int theControlID = 0;
            string theData = "";
            int iWert = 0;

            theControlID = 2025;
            theData = FORM.SubForm.GetControlData(theControlID);

            iWert = SYSTEM.CastLong(theData);

            // Accepts 0 to 3 inclusive for m_NkMengen. For example, 2 is stored and written with
            // UpdateVorlaufEx, while 4 is ignored silently.
            if (iWert >= 0 && iWert <= 3)
            {   oBTree.mVorlaufEx.m_NkMengen = iWert;
                oBTree.UpdateVorlaufEx();
            }
        }


        // ************************************************************
        // FORM C2026
        // ************************************************************
        
        public object Source_Vorlauf02_C2026()
        {   return LTrim(SYSTEM.FormatLong(oBTree.mVorlauf.m_GAEBPHASE, 2));
        }

        public void OnValidate_Vorlauf02_C2026()
        {   
            int theControlID = 0;
            theControlID = 2026;
            FORM.SubForm.GetControlData(theControlID);
        }

        
        // ************************************************************
        // FORM C2027
        // ************************************************************
        
        public object Source_Vorlauf02_C2027()
        {   return oBTree.mVorlaufEx.m_GaebDvNr;
        }

        public bool Enable_Vorlauf02_C2027()
        {   return VorlaufEditable2();
        }

        /// <summary>
        /// m_GaebDvNr, m_GaebBietNr and m_GaebVergNr are stored as raw control text and written
        /// with UpdateVorlaufEx, without conversion or checks.
        /// </summary>
        public void OnValidate_Vorlauf02_C2027()
        {   // NeuUpdate 2002/10/09

            int theControlID = 0;
            string theData = "";

            theControlID = 2027;
            theData = FORM.SubForm.GetControlData(theControlID);

            oBTree.mVorlaufEx.m_GaebDvNr = theData;
            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2028
        // ************************************************************

        public object Source_Vorlauf02_C2028()
        {   return oBTree.mVorlaufEx.m_GaebBietNr;
        }

        public bool Enable_Vorlauf02_C2028()
        {   return VorlaufEditable2();
        }

        public void OnValidate_Vorlauf02_C2028()
        {   // NeuUpdate 2002/10/09

            int theControlID = 0;
            string theData = "";

            theControlID = 2028;
            theData = FORM.SubForm.GetControlData(theControlID);

            oBTree.mVorlaufEx.m_GaebBietNr = theData;
            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2029
        // ************************************************************
        
        public object Source_Vorlauf02_C2029()
        {   return oBTree.mVorlaufEx.m_GaebVergNr;
        }

        public bool Enable_Vorlauf02_C2029()
        {   return VorlaufEditable2();
        }

        public void OnValidate_Vorlauf02_C2029()
        {   // NeuUpdate 2002/10/09

            int theControlID = 0;
            string theData = "";

            theControlID = 2029;
            theData = FORM.SubForm.GetControlData(theControlID);

            oBTree.mVorlaufEx.m_GaebVergNr = theData;

            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2013
        // ************************************************************
        
        public object Source_Vorlauf02_C2013()
        {   return oBTree.mVorlauf.m_KZVK2;
        }

        public bool Enable_Vorlauf02_C2013()
        {   return VorlaufEditable2();
        }

        public void OnClick_Vorlauf02_C2013()
        {   // StartUpDate 2002/07/16
             
            // Flips m_KZVK2 on mVorlauf and writes it with UpdateVorlauf.
            oBTree.mVorlauf.m_KZVK2 = !oBTree.mVorlauf.m_KZVK2;

            oBTree.UpdateVorlauf();
        }


        // ************************************************************
        // FORM C2014
        // ************************************************************
        
        public object Source_Vorlauf02_C2014()
        {   return oBTree.mVorlauf.m_KGRPS;
        }

        public bool Enable_Vorlauf02_C2014()
        {   return VorlaufEditable2();
        }

        public void OnClick_Vorlauf02_C2014()
        {   oBTree.mVorlauf.m_KGRPS = !oBTree.mVorlauf.m_KGRPS;
            oBTree.UpdateVorlauf();
        }


        // ************************************************************
        // FORM C2010
        // ************************************************************
        
        public object Source_Vorlauf02_C2010()
        {   return oBTree.mVorlauf.m_LOHNANTEIL;
        }

        public bool Enable_Vorlauf02_C2010()
        {   return VorlaufEditable2();
        }

        public void OnClick_Vorlauf02_C2010()
        {   // StartUpDate 2002/07/16
             
            // Flips m_LOHNANTEIL and writes mVorlauf.
            oBTree.mVorlauf.m_LOHNANTEIL = !oBTree.mVorlauf.m_LOHNANTEIL;
            oBTree.UpdateVorlauf();
        }


        // ************************************************************
        // FORM C2009
        // ************************************************************
        
        public object Source_Vorlauf02_C2009()
        {   return !oBTree.mInitLohnPerH;
        }

        public bool Enable_Vorlauf02_C2009()
        {   return VorlaufEditable2();
        }
        
        public void OnClick_Vorlauf02_C2009()
        {   // StartUpDate 2002/07/16
             
            // Flipping mInitLohnPerH also flips the displayed tick. The flag lives on oBTree
            // itself, and no UpdateVorlauf or UpdateVorlaufEx call follows.
            oBTree.mInitLohnPerH = !oBTree.mInitLohnPerH;
        }

        
        // ************************************************************
        // FORM C2015
        // ************************************************************
        
        public object Source_Vorlauf02_C2015()
        {   return oBTree.mVorlauf.m_KZZUBEHOER;
        }

        public bool Enable_Vorlauf02_C2015()
        {   return VorlaufEditable2();
        }
        
        public void OnClick_Vorlauf02_C2015()
        {   // StartUpDate 2002/07/16
             
            // Flips m_KZZUBEHOER and writes mVorlauf.
            oBTree.mVorlauf.m_KZZUBEHOER = !oBTree.mVorlauf.m_KZZUBEHOER;
            oBTree.UpdateVorlauf();
        }
        


        // ************************************************************
        // FORM C2023
        // ************************************************************

        public object Source_Vorlauf02_C2023()
        {   return oBTree.mVorlaufEx.m_RWegMwst != 0;
        }

        public bool Enable_Vorlauf02_C2023()
        {   return VorlaufEditable2();
        }

        public void OnClick_Vorlauf02_C2023()
        {   
            // m_RWegMwst is numeric, and the checkbox shows any nonzero value as ticked. A click
            // maps nonzero to 0 and 0 to 1, so a stored 2 becomes 0 on the first click and 1 on
            // the second.
            if (oBTree.mVorlaufEx.m_RWegMwst != 0)
                oBTree.mVorlaufEx.m_RWegMwst = 0;
            else
                oBTree.mVorlaufEx.m_RWegMwst = 1;

            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2022
        // ************************************************************
        
        public object Source_Vorlauf02_C2022()
        {   return oBTree.mVorlauf.m_EXACT;
        }
        
        public bool Enable_Vorlauf02_C2022()
        {   return VorlaufEditable2();
        }
        
        public void OnClick_Vorlauf02_C2022()
        {   // StartUpDate 2002/07/16
             
            // Flips m_EXACT and writes mVorlauf.
            oBTree.mVorlauf.m_EXACT = !oBTree.mVorlauf.m_EXACT;
            oBTree.UpdateVorlauf();
        }
        
        
        // ************************************************************
        // FORM C2030
        // ************************************************************
        
        public object Source_Vorlauf02_C2030()
        {   return oBTree.mUniqueRefs;
        }

        /// <summary>
        /// Enabled by VorlaufEditable2, while the displayed value comes from oBTree.mUniqueRefs.
        /// </summary>
        public bool Enable_Vorlauf02_C2030()
        {   return VorlaufEditable2();
        }

        public void OnClick_Vorlauf02_C2030()
        {
        }


        // ************************************************************
        // FORM C2016
        // ************************************************************
        
        public object Source_Vorlauf02_C2016()
        {   return oBTree.mVorlaufEx.m_NewRwSusp;
        }

        public bool Enable_Vorlauf02_C2016()
        {   return VorlaufEditable2(); 
        }

        public void OnClick_Vorlauf02_C2016()
        {   // StartUpDate 2002/07/16

            // Flips m_NewRwSusp on mVorlaufEx and writes it with UpdateVorlaufEx.
            oBTree.mVorlaufEx.m_NewRwSusp = !oBTree.mVorlaufEx.m_NewRwSusp;
            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2017
        // ************************************************************
        
        public object Source_Vorlauf02_C2017()
        {   return oBTree.mVorlaufEx.m_GAEBArtMo;
        }

        public bool Enable_Vorlauf02_C2017()
        {   
            return VorlaufEditable2(); 
        }

        public void OnClick_Vorlauf02_C2017()
        {   // StartUpDate 2002/07/16
             
            // m_GAEBArtMo also gates C2016, C2017 and C2018 on Vorlauf01 through their Enable
            // methods, so switching it on disables them there. No refresh happens here; Vorlauf01
            // reevaluates them when it is next updated.
            oBTree.mVorlaufEx.m_GAEBArtMo = !oBTree.mVorlaufEx.m_GAEBArtMo;

            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2018
        // ************************************************************
        
        public object Source_Vorlauf02_C2018()
        {    
            // Ticked only when m_JOURNAL is greater than 1. A value of 2 or more shows ticked; 0
            // or 1 shows unticked.
            return  oBTree.mVorlauf.m_JOURNAL > 1;
        }

        
        // ************************************************************
        // FORM C2019
        // ************************************************************
        
        public object Source_Vorlauf02_C2019()
        {
            return oBTree.mVorlauf.m_ZUVERBUCH;
        }

        public bool Enable_Vorlauf02_C2019()
        {
            return VorlaufEditable2();
        }

        public void OnClick_Vorlauf02_C2019()
        {
            // Setting m_ZUVERBUCH clears m_VERBUCHT, but clearing m_ZUVERBUCH leaves m_VERBUCHT as
            // it was. Starting from ZUVERBUCH false and VERBUCHT true, one click gives true and
            // false.
            oBTree.mVorlauf.m_ZUVERBUCH = !oBTree.mVorlauf.m_ZUVERBUCH;

            if (oBTree.mVorlauf.m_ZUVERBUCH)
                oBTree.mVorlauf.m_VERBUCHT = false;

            // mVorlauf is written only after both flags have their final values.
            oBTree.UpdateVorlauf();

            // Unlike the other toggles on this page, this one refreshes both the subform and the
            // toolbar, because m_VERBUCHT may have changed and C2020 shows it.
            FORM.SubForm.UpdateControls();
            Toolbar.UpdateControls();
        }
        
        
        // ************************************************************
        // FORM C2020
        // ************************************************************
        
        public object Source_Vorlauf02_C2020()
        {   return  oBTree.mVorlauf.m_VERBUCHT;
        }

        // ************************************************************
        // FORM C2021
        // ************************************************************
        
        public object Source_Vorlauf02_C2021()
        {   return  oBTree.mVorlaufEx.m_LagerVerbu;
        }

        /// <summary>
        /// Enabled by VorlaufEditable2; the displayed value is m_LagerVerbu.
        /// </summary>
        public bool Enable_Vorlauf02_C2021()
        {
            return VorlaufEditable2();
        }

        public void OnClick_Vorlauf02_C2021()
        { 
        }


        // ************************************************************
        // FORM C2033
        // ************************************************************
        
        public object Source_Vorlauf02_C2033()
        {   return oBTree.mVorlaufEx.m_RndGPKfm;
        }

        public bool Enable_Vorlauf02_C2033()
        {   return VorlaufEditable2();
        }

        public void OnClick_Vorlauf02_C2033()
        {   // StartUpDate 2002/07/16
             
            // Flips m_RndGPKfm and writes mVorlaufEx.
            oBTree.mVorlaufEx.m_RndGPKfm = !oBTree.mVorlaufEx.m_RndGPKfm;
            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2032
        // ************************************************************
        
        public object Source_Vorlauf02_C2032()
        {
            // This checkbox shows only bit 0 of m_DrkFlags2.
            return SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 0);
        }

        public bool Enable_Vorlauf02_C2032()
        {   return VorlaufEditable2();
        }

        public void OnClick_Vorlauf02_C2032()
        {   // StartUpDate 2002/07/16
             
            bool bData = false;

            // Reads bit 0, then passes its inverse to bSetBit for the same bit and stores the
            // result back into m_DrkFlags2. With bit 0 set the click passes false; with it clear
            // the click passes true.
            bData = SYSTEM.bTstBit(oBTree.mVorlaufEx.m_DrkFlags2, 0);
            oBTree.mVorlaufEx.m_DrkFlags2 = SYSTEM.bSetBit(oBTree.mVorlaufEx.m_DrkFlags2, 0, !bData);

            oBTree.UpdateVorlaufEx();
        }


        // ************************************************************
        // FORM C2035 
        // ************************************************************
        
        public object Source_Vorlauf02_C2035()
        {    return currMass().m_BaRef;
        }

        /// <summary>
        /// The measurement controls C2035 to C2040, C2045 and C2046 use oBTree.IsEditable instead
        /// of VorlaufEditable2. They read and write the object returned by currMass(), not mVorlauf
        /// or mVorlaufEx.
        /// </summary>
        public bool Enable_Vorlauf02_C2035()
        {   return oBTree.IsEditable();
        }

        public void OnValidate_Vorlauf02_C2035()
        {
            // StartUpDate 2002/10/11

            int theControlID = 0;
            string theData = "";

            IBelBauabschnitte theTmp;

            theControlID = 2035;
            theData = FORM.SubForm.GetControlData(theControlID);

            // Input is upper-cased and left-trimmed before validation, so " b12" is checked as
            // "B12". false is passed as the third argument, whereas the C2039 button passes true.
            theTmp = Validate_BauabschnNr(oBTree.mVorlauf,
                                          LTrim(UCase(theData)), false);

            // On success, m_BaRef is taken from the returned record, not from the typed text, and
            // its m_Bez1 goes to the status line. On an empty result, m_BaRef keeps its old value
            // and nothing is shown. No Update call follows; the value stays on currMass().
            if (!SYSTEM.IsEmpty(theTmp))
            {   currMass().m_BaRef = theTmp.m_BaRef;

                FORM.StatusText = theTmp.m_Bez1;
            }
        }


        /// <summary>
        /// Properties on C2035 runs the C2039 button.
        /// </summary>
        public void OnProperties_Vorlauf02_C2035()
        {
            OnClick_Vorlauf02_C2039();
        }


        public object Source_Vorlauf02_C2039()
        {
            return "";
        }

        public bool Enable_Vorlauf02_C2039()
        {   return oBTree.IsEditable();
        }

        public void OnClick_Vorlauf02_C2039()
        {   // StartUpDate 2002/10/12 

            // Done wg. Bug 216

            IBelBauabschnitte theTmp;
            // Starts from the stored m_BaRef instead of the control's text, with true as the third
            // argument.
            theTmp = Validate_BauabschnNr(oBTree.mVorlauf,
                                          currMass().m_BaRef, true);

            if (!SYSTEM.IsEmpty(theTmp))
            {
                currMass().m_BaRef = theTmp.m_BaRef;

                // Only on success is C2035 redrawn with the chosen value and given focus. On an
                // empty result, focus stays where it was.
                FORM.SubForm.UpdateItem(2035);
                FORM.StatusText = theTmp.m_Bez1;

                // Focus nur bei OK
                FORM.SubForm.FocusControl = 2035;
            }
        }


        // ************************************************************
        // FORM C2036
        // ************************************************************
        
        public object Source_Vorlauf02_C2036()
        {   return LTrim(SYSTEM.FormatLong(currMass().m_AmNr, 4));
        }

        public bool Enable_Vorlauf02_C2036()
        {   return oBTree.IsEditable();
        }


        public void OnValidate_Vorlauf02_C2036()
        {   // NeuUpdate 2002/10/11

            int theControlID = 0;
            string theData = "";

            IBelAufmasse theTmp;

            theControlID = 2036;
            theData = FORM.SubForm.GetControlData(theControlID);

            // Passes the raw control text without LTrim or UCase, unlike the C2035 validator.
            theTmp = Validate_AufMassNr(oBTree.mVorlauf, theData, false);

            // m_AmNr is taken from the returned record only when the result is not empty;
            // otherwise the old number stays.
            if (!SYSTEM.IsEmpty(theTmp))
            {   currMass().m_AmNr = theTmp.m_AmNr;
                FORM.StatusText = theTmp.m_Bez1;
            }
        }


        /// <summary>
        /// Properties on C2036 runs the C2040 button.
        /// </summary>
        public void OnProperties_Vorlauf02_C2036()
        {   // NeuUpdate 2002/10/12

            OnClick_Vorlauf02_C2040();
        }


        public object Source_Vorlauf02_C2040()
        {   return "";
        }

        public bool Enable_Vorlauf02_C2040()
        {   return oBTree.IsEditable();
        }

        public void OnClick_Vorlauf02_C2040()
        {   // NeuUpdate 2002/10/12

            // Done wg. Bug 216

            IBelAufmasse theTmp;

            // The current m_AmNr, converted with CStr, is the starting value, and true is passed
            // as the third argument.
            theTmp = Validate_AufMassNr(oBTree.mVorlauf,
                                        CStr(currMass().m_AmNr), true);

            if (!SYSTEM.IsEmpty(theTmp))
            {   currMass().m_AmNr = theTmp.m_AmNr;

                FORM.StatusText = theTmp.m_Bez1;
                // On success, C2036 is redrawn with the new number and receives focus; on an empty
                // result neither happens.
                FORM.SubForm.UpdateItem(2036);

                // Focus nur bei OK
                FORM.SubForm.FocusControl = 2036;
            }
        }


        // ************************************************************
        // FORM C2045
        // ************************************************************

        public object Source_Vorlauf02_C2045()
        {   return currMass().m_Blatt;
        }

        public bool Enable_Vorlauf02_C2045()
        {   return oBTree.IsEditable();
        }

        public void OnValidate_Vorlauf02_C2045()
        {   // NeuUpdate 2002/10/11

            int theControlID = 0;
            string theData = "";

            theControlID = 2045;
            theData = FORM.SubForm.GetControlData(theControlID);

            // m_Blatt and m_Spalte are stored upper-cased and left-trimmed, with no lookup. " a "
            // becomes "A ", because only leading spaces are removed.
            currMass().m_Blatt = LTrim(UCase(theData));
        }


        
        // ************************************************************
        // FORM C2046
        // ************************************************************

        public object Source_Vorlauf02_C2046()
        {   return currMass().m_Spalte;
        }
        
        public bool Enable_Vorlauf02_C2046()
        {   return oBTree.IsEditable();
        }

        public void OnValidate_Vorlauf02_C2046()
        {   // NeuUpdate 2002/10/11

            int theControlID = 0;
            string theData = "";

            theControlID = 2046;
            theData = FORM.SubForm.GetControlData(theControlID);

            // Same treatment as m_Blatt, and again only currMass() is changed, with no Update
            // call.
            currMass().m_Spalte = LTrim(UCase(theData));
        }

        
        // ************************************************************
        // FORM C2037
        // ************************************************************
        
        public object Source_Vorlauf02_C2037()
        {   return currMass().m_RaumNr;
        }
        
        /// <summary>
        /// C2037 shows currMass().m_RaumNr and, like the other measurement fields, is enabled
        /// through oBTree.IsEditable.
        /// </summary>
        public bool Enable_Vorlauf02_C2037()
        {   return oBTree.IsEditable();
        }
    }
}
