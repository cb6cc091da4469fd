/*
 * Runs a modal options dialog with two pages, driven by a VorlaufdatenMaske that the caller
 * supplies in the parameter object. OnInit stores that mask in mEingabe, fills the header texts
 * for the position and sets the first Accept state. Pages are built by name in
 * CreateSubFormByName, using the names from GetAutoDlgPages, and each control is wired at creation
 * to Source_, Enable_, OnClick_, OnChange_ or OnValidate_ callbacks that read or write mask
 * fields. Checkbox and combo handlers update the mask, recompute AcceptEnabled through CheckAccept
 * and refresh the page, and several of them also force m_Option7 or tick the checkbox that belongs
 * to a combo. The Accept buttons post OnCmdAccept, which sets m_Success and ends the modal run
 * only after a Yes answer, while the Cancel buttons end the run without touching m_Success. OnInit
 * has to run before any page callback, because those callbacks use mEingabe without checking it.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase.Modules;
using craftsBase.Interfaces;



namespace dalririo.translated
{
    /// <summary>
    /// The GUID identifies this class to COM clients, so it must stay the same as long as anything
    /// registered against it is still in use.
    /// </summary>
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B551")]
    [ClassInterface(ClassInterfaceType.None)]
    public class fm004006_code : CVbsFormModule, Ifm004006_code
    {
        /// <summary>
        /// The shell object is passed on to CVbsFormModule and nothing of this dialog is prepared
        /// here. mEingabe, mPosNr and mPosText receive their values only in OnInit, so nothing that
        /// reads them should run before OnInit has passed its parameter check.
        /// </summary>
        public fm004006_code(CVbsBsh param_Bsh)
            : base(param_Bsh) { }

        /// <summary>
        /// Gives typed access to the caller's parameter object. It is null when no parameter was
        /// passed, which is why OnInit checks ParamExists before touching it.
        /// </summary>
        private new translated.fm004000_code_classes.FM004006 Param => PARAM == null ? null : (translated.fm004000_code_classes.FM004006)(object)PARAM;

        /// <summary>
        /// Holds the mask taken from Param.m_Maske in OnInit. CheckAccept and every Source_,
        /// Enable_ and event method below read it without a null check, so none of them can run
        /// usefully before OnInit has assigned it. Both pages work on this same object, which is
        /// why a flag such as m_Option7 shows the same state on page 1001 and on page 1002.
        /// </summary>
        public translated.fm004000_code_classes.VorlaufdatenMaske mEingabe { get; set; }

        /// <summary>
        /// Position number for the read-only C2001 header edit on both pages. Only the BSA_TITEL
        /// branch in OnInit fills it. The filter branch, the default branch and the case with no
        /// position all leave it as the empty string that OnInit assigns first.
        /// </summary>
        public string mPosNr { get; set; }

        /// <summary>
        /// Header text for the read-only C2002 edit on both pages. It ends up as "alle im Filter",
        /// as the position's m_Ktxt1, as "Nettobetrag", or empty when the caller passed no position
        /// at all.
        /// </summary>
        public string mPosText { get; set; }

        public override void DalriRioMain()
        {
            // Sets up the form before OnInit: the profile file, the subform area shown instead of
            // a grid, and the titles of the two pages.
            FORM.Messages = true;
            // The profile file name repeats the form number 4006 that GetFormNo reports, so a
            // change to one of them should be matched in the other.
            FORM.Profile = @"..\VBS\FM004006.ini";
            FORM.SubFormVisible = true;
            FORM.GridVisible = false;
            FORM.ToolSpace = 0;
            // Each entry has the form name=title and ends with a semicolon. The names Page1001 and
            // Page1002 have to stay in step with GetAutoDlgPages, OnSelect_Page1001,
            // OnSelect_Page1002 and CreateSubFormByName, because all four refer to the pages by
            // exactly these strings.
            FORM.PageTitles = @"Page1001=Klassisch;Page1002=Erweitert;";
        }

        /// <summary>
        /// Returns the module itself, typed as fm004006_code. It reads and changes no state.
        /// </summary>
        private fm004006_code ThisObject()
        {
            return this;
        }


        /// <summary>
        /// The value matches the 4006 in the class name and in the FM004006.ini profile that
        /// DalriRioMain sets.
        /// </summary>
        public override int GetFormNo()
        {
            // The form number this module reports for itself.
            return 4006;
        }



        // Form Event Handler
        public override void OnInit()
        {
            // Parameter vorhanden?
            if (FORM.ParamExists == false)
            {
                // Without a parameter there is no mask to work on, so the user gets a message and
                // the form closes. mEingabe stays unassigned in this case, which is why the code
                // has to stop here.
                MsgBox("Für dieses Formular sind Parameter erforderlich.");
                FORM.Close();
                // The return keeps OnInit from reading Param.m_Maske and Param.m_Position and from
                // setting the button states below. Without it, every later step would work on a
                // parameter that is not there.
                return;
            }

            // Eingabe vom Aufrufer in private Speicher legen
            mEingabe = Param.m_Maske;

            // zu bearbeitende Positionsnummer / Bezeichnung LV-Position sammeln
            mPosNr = "";
            mPosText = "";
            // The header fields stay empty when the caller passes no position. A position of
            // record type 4 shows bridator number and short text. If a filter is active, that
            // takes precedence over the record type.
            if (SYSTEM.IsEmpty(Param.m_Position) == false)
            {
                // The filter flag is read from the mask, not from the position. A filtered run
                // therefore shows "alle im Filter" with an empty number, whatever record type the
                // passed position has.
                if (Param.m_Maske.m_Gefilterte == true)
                {
                    // Filter wurde angewendet
                    mPosText = "alle im Filter";
                }
                else if (Param.m_Position.m_SatzArt == BSA_TITEL)
                {
                    // Position
                    mPosNr = Param.m_Position.m_PosNr;
                    // Only this branch writes mPosNr. Example: a BSA_TITEL position with number
                    // and short text shows both in the header, while a filtered run or any other
                    // record type shows text only.
                    mPosText = Param.m_Position.m_Ktxt1;
                }
                else
                {
                    // nichts oder LV
                    mPosText = "Nettobetrag";
                }
            }

            // Acceptbutton ...
            FORM.AcceptEnabled = CheckAccept();

            // Jetzt Formular deaktiv schalten 
            FORM.InsertEnabled = false;
            // Insert, delete, save and print stay off for the whole run, because no method in this
            // class switches them back on. Accept and Cancel, together with whatever closing the
            // form itself offers, are what is left to end the dialog.
            FORM.DeleteEnabled = false;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = false;

            // "(auto)" makes the form take bridator page list from GetAutoDlgPages.
            FORM.DlgPages = "(auto)";
        }

        public override void OnExit()
        {
            // Detaches the current subform when the form exits.
            FORM.SetSubForm("");
        }

        /// <summary>
        /// OnSelect_Page1001 and OnSelect_Page1002 call this right after SetSubForm, so that the
        /// page just set reads its values and enabled states from the mask through its Source_ and
        /// Enable_ callbacks.
        /// </summary>
        public void UpdateSubform()
        {
            // Guarded because this helper also runs during page selection, before a subform may be
            // present. The click and change handlers call SubForm directly, because they can only
            // fire from a subform that is already shown.
            if (FORM.SubFormPresent) FORM.SubForm.UpdateControls();
        }

        //Events      
        public override void OnCmdAccept()
        {
            // m_Success is set only after a Yes answer. Every other way out of the dialog,
            // including the cancel buttons, leaves it unchanged for the caller.
            if (FORM.AcceptEnabled == true && FORM.ParamExists == true)
            {
                // The comparison is against the literal "Yes" that Confirm returns for the "YesNo"
                // style. Any other answer keeps the dialog open.
                if ("Yes" == Confirm("YesNo", "Wollen Sie die ausgewählen Änderungen ausführen?"))
                {
                    // m_Success is written on the parameter object itself. Within OnCmdAccept it
                    // is the one value that reports a confirmed run back to the caller, and it is
                    // never set back to false here.
                    Param.m_Success = true;
                    // EndModal comes after the flag, so the caller finds m_Success already set
                    // once the modal run ends. A No answer skips both lines and leaves the dialog
                    // open for more changes.
                    FORM.EndModal();
                }
            }
            else
            {
                // This branch also runs when there is no parameter, even if Accept is enabled.
                Confirm("", "Es sind keine Änderungen ausgewählt.");
            }
        }
        
        public string GetStatusText()
        {
            // The status text is always the fixed string "kein Status".
            return "kein Status";
        }

        /// <summary>
        /// Accept is enabled as soon as any one of the listed flags is set, and the first true flag
        /// ends the check. The listed flags are the page 1001 flags, the m_bSet* flags from page
        /// 1002, and m_ZeitAusStamm. Any new option has to be added here, or choosing only that
        /// option will leave Accept greyed out.
        /// </summary>
        public bool CheckAccept()
        {
            // Funktion prüft auf gewählte Kästchen
            // und stellt fest, ob der Accept-Schalter eingeschaltet wird

            // Eingabepage 1001 
            if (mEingabe.m_Option1 == true) return true;   // Einkaufspreise aus Artikelstamm holen 
            // The page 1001 flags come first. The order does not affect the result, because the
            // method returns true at the first set flag and returns false only after every listed
            // flag was found false.
            if (mEingabe.m_Option2 == true) return true;   // Nichteiseneinkauf auf Tagespreisbasis neu be
            if (mEingabe.m_Option3 == true) return true;   // Stammdaten aus der Positionsnummer ermitteln

            // m_Option4, m_Option5 and m_Option6 are also set by the VK2 combo, the
            // deviating-print combo and the Lohn combo. Picking a value in one of those combos is
            // therefore enough to enable Accept, even if the checkbox was never clicked.
            if (mEingabe.m_Option4 == true) return true;	// von einem Aktuellen Preis den VK2 bilden und einschalten 
            if (mEingabe.m_Option5 == true) return true;	// Druck Abweichend aus ja oder nein 
            if (mEingabe.m_Option6 == true) return true;	// Lohn einschalten oder ausschalten 

            // m_Option8 is checked before m_Option7 here, which has no effect on the result. It is
            // ticked either by checkbox C2010 or by picking an entry in the blank-line combo
            // C2017.
            if (mEingabe.m_Option8 == true) return true;   // Leerzeile vor der Position ausgeben 
            if (mEingabe.m_Option7 == true) return true;   // VK1 Material neu berechnen
            // m_Option9 and m_Option9T belong to the two print-order rows. The combos C2012 and
            // C2035 set them whenever a known entry is picked, but not on the early return for an
            // unknown index.
            if (mEingabe.m_Option9 == true) return true;
            if (mEingabe.m_Option9T == true) return true;
            // Set by checkbox C2031 on page 1001. Switching it on also forces m_Option7, so either
            // flag alone would already enable Accept.
            if (mEingabe.m_Option17 == true) return true;  //  Positionstexte mit Ursprungs-TX drucken      

            // m_bMatJN is set by checkbox C2032 or by picking any entry in the Material combo
            // C2033, which stores its index in m_nMatJN.
            if (mEingabe.m_bMatJN == true) return true;   // Materialanteil ja/nein 

            // Option auf Page 1002 
            if (mEingabe.m_bSetRab1 == true) return true;
            // On page 1002 only the checkbox flags are tested. The values behind them, such as
            // m_nRab1, m_nKGruppe or m_bsKreditor, are not, so a typed value counts toward Accept
            // only through its ticked checkbox.
            if (mEingabe.m_bSetRab2 == true) return true;
            if (mEingabe.m_bSetKGruppe == true) return true;

            // m_bSetBeschKZ and m_bSetKreditor enable their edits C2010 and C2013 through the
            // Enable callbacks. Unlike most page 1002 calculation flags, switching them on does
            // not force m_Option7.
            if (mEingabe.m_bSetBeschKZ == true) return true;
            if (mEingabe.m_bSetKreditor == true) return true;

            // Picking an entry in the non-ferrous combo or the accessories combo on page 1002 sets
            // these flags, so a combo choice alone enables Accept. It also forces m_Option7.
            if (mEingabe.m_bSetRWegNe == true) return true;
            if (mEingabe.m_bSetRWegZb == true) return true;

            // These are the surcharge flags for labour and material. Each of them forces m_Option7
            // when it is switched on, so CheckAccept would also return true through that flag.
            if (mEingabe.m_bSetAufLohn == true) return true;
            if (mEingabe.m_bSetAufMat == true) return true;

            // The checkboxes behind m_bSetVhMontage and m_bSetVhFracht are enabled through
            // GetFS_Bool(5342), so the user changes these flags only while that returns true. A
            // flag that is already set in the mask still counts here.
            if (mEingabe.m_bSetVhMontage == true) return true;
            if (mEingabe.m_bSetVhFracht == true) return true;

            // Neue Option Zeit und Lohn
            if (mEingabe.m_ZeitAusStamm == true) return true;

            // m_Option10 to m_Option16 are not tested directly. Inside the dialog they can be
            // ticked only while m_Option5 is set, and switching m_Option5 off clears them, so the
            // m_Option5 check above already covers them.
            return false;
        }

        public string SelectKzDruckCombo(object oCombo, int nKzDrk1, int nKzDrk2)
        {
            // Source_Page1001_C2012 and Source_Page1001_C2035 call this with the subform control
            // and the stored code pair. The as cast hands the control on in its combobox type.
            return private_SelectKzDruckCombo(oCombo as IVbsCombobox, nKzDrk1, nKzDrk2);
        }

        /// <summary>
        /// Fills the print-order combo and selects the entry that matches the stored pair (nKzDrk1,
        /// nKzDrk2). The pair encodes the selection as follows. With nKzDrk2 = 0, the list index is
        /// nKzDrk1 itself (0 to 9). With nKzDrk2 &gt; 0, it is an LR variant, and nKzDrk1 must be
        /// one of 1, 3, 4, 6, 8 or 9. For example, (4, 1) selects index 12, which is "V- 1+3+LR".
        /// </summary>
        private string private_SelectKzDruckCombo(IVbsCombobox oCombo, int nKzDrk1, int nKzDrk2)
        {
            // Laufzeitcombo füllen
            if (oCombo.CbGetCount == 0)
            {
                // Listeneinträge 
                oCombo.CbAppendString("0- 1+2");
                // The entries are appended only while the combo is empty, so repeated Source calls
                // during refreshes do not add the sixteen entries twice. Entries 0 to 9 start with
                // their own digit, which lets nKzDrk1 act directly as the list index when nKzDrk2
                // is 0.
                oCombo.CbAppendString("1- L");
                oCombo.CbAppendString("2- 1+D");
                oCombo.CbAppendString("3- L+D");

                oCombo.CbAppendString("4- 1+3+L");
                oCombo.CbAppendString("5- 1+3+D");
                oCombo.CbAppendString("6- 1+3+L+D");
                oCombo.CbAppendString("7- 1+2+3");

                oCombo.CbAppendString("8- 1+2+L+3");
                oCombo.CbAppendString("9- L+3");

                // Entries 10 to 15 are the LR variants. Each repeats a base entry with L replaced
                // by LR: R pairs with 1- L, U with 3- L+D, V with 4- 1+3+L, X with 6, Y with 8 and
                // Z with 9. The switch below and OnChange_Page1001_C2012 translate through this
                // pairing in opposite directions.
                oCombo.CbAppendString("R- LR");
                oCombo.CbAppendString("U- LR+D");
                oCombo.CbAppendString("V- 1+3+LR");
                oCombo.CbAppendString("X- 1+3+LR+D");

                oCombo.CbAppendString("Y- 1+2+LR+3");
                oCombo.CbAppendString("Z- LR+3");
            }

            // An nKzDrk1 value outside 1/3/4/6/8/9 with nKzDrk2 > 0 matches no case, so the
            // previous selection of the combo stays as it was.
            if (nKzDrk2 > 0)
            {
                // Kennzeichnung für LR
                switch (nKzDrk1)
                {
                    // Worked case: the pair (6, 1) reaches case 6 and selects index 13, "X-
                    // 1+3+LR+D". The pair (2, 1) matches no case, because "2- 1+D" has no LR form
                    // in the list.
                    case 1: 
                        oCombo.CbSelectedIndex = 10;
                        break;        // R 
                    case 3: 
                        oCombo.CbSelectedIndex = 11;
                        break;      // U 
                    case 4: 
                        oCombo.CbSelectedIndex = 12;
                        break;      // V 
                    case 6: 
                        oCombo.CbSelectedIndex = 13;
                        break;      // X 
                    case 8: 
                        oCombo.CbSelectedIndex = 14;
                        break;      // Y 
                    case 9: 
                        oCombo.CbSelectedIndex = 15;
                        break;      // Z 
                }
            }

            // A negative nKzDrk2 matches neither branch, so the selection is left untouched in
            // that case as well.
            if (nKzDrk2 == 0)
            {
                // Worked case: the pair (7, 0) selects index 7, "7- 1+2+3". The value goes to
                // CbSelectedIndex unchanged.
                oCombo.CbSelectedIndex = nKzDrk1;
            }

            // Returns the text of the selection as it stands after the steps above. When the pair
            // matched nothing, that is the selection the combo already had.
            return oCombo.CbSelectedText;
        }

        /// <summary>
        /// Combo fill-and-select helpers exist twice: the public variant takes a plain object so
        /// COM callers can reach it, and the private one works on the cast IVbsCombobox.
        /// </summary>
        public string SelectVK2Combo(object oCombo) // Frage z. VK2 neu berechnen      (eingefügt)
        {
            // Source_Page1001_C2019 calls this with control 2019 of the current subform.
            return private_SelectVK2Combo(oCombo as IVbsCombobox);
        }

        // Frage z. VK2 neu berechnen  
        private string private_SelectVK2Combo(IVbsCombobox oCombo) // Frage z. VK2 neu berechnen   (eingefügt)
        {
            // The list is built only while the combo is empty, so the three entries are appended
            // once, however often the Source callback runs.
            if (oCombo.CbGetCount == 0)
            {
                oCombo.CbAppendString("VK2 ausschalten");
                oCombo.CbAppendString("VK2 einschalten");
                oCombo.CbAppendString("VK2 aus aktuellem Preis bilden und einschalten");
            }

            // The selection follows nOption4, and OnChange_Page1001_C2019 writes each picked index
            // back into it. Before any change, the value is whatever the caller put into the mask.
            oCombo.CbSelectedIndex = mEingabe.nOption4;
            return oCombo.CbSelectedText;
        }

        public string SelectLohnCombo(object oCombo)
        {
            // Source_Page1001_C2020 calls this with control 2020 of the current subform.
            return private_SelectLohnCombo(oCombo as IVbsCombobox);
        }

        private string private_SelectLohnCombo(IVbsCombobox oCombo)     // Lohn einschalten oder ausschalten 
        {
            // Two entries, appended only into an empty combo. Index 0 switches the labour share
            // off and index 1 switches it on.
            if (oCombo.CbGetCount == 0)
            {
                oCombo.CbAppendString("Lohnanteil ausschalten");
                oCombo.CbAppendString("Lohnanteil einschalten");
            }

            // nOption6 selects the entry. OnChange_Page1001_C2020 writes the picked index back, so
            // the displayed entry and the mask stay in step.
            oCombo.CbSelectedIndex = mEingabe.nOption6;
            return oCombo.CbSelectedText;
        }

        public string SelectAbwCombo(object oCombo)
        {
            // Source_Page1001_C2015 calls this with control 2015 of page 1001.
            return private_SelectAbwCombo(oCombo as IVbsCombobox);
        }

        private string private_SelectAbwCombo(IVbsCombobox oCombo) // Druck Abweichend aus ja oder nein 
        {
            // Index 0 deactivates deviating print and index 1 activates it. The entries are
            // appended only into an empty combo.
            if (oCombo.CbGetCount == 0)
            {
                oCombo.CbAppendString("Abweichenden Druck deaktivieren");
                oCombo.CbAppendString("Abweichenden Druck aktivieren");
            }

            // The selection follows nOption5. That value is kept apart from the m_Option5 flag,
            // which is the flag that enables the dependent print controls.
            oCombo.CbSelectedIndex = mEingabe.nOption5;
            return oCombo.CbSelectedText;
        }

        public string SelectUPosMengeCombo(object oCombo)
        {
            // Source_Page1001_C2016 calls this. The combo belongs to the deviating-print group, so
            // Enable_Page1001_C2016 ties it to m_Option5.
            return private_SelectUPosMengeCombo(oCombo as IVbsCombobox);
        }

        private string private_SelectUPosMengeCombo(IVbsCombobox oCombo) // Unterpositionsmenge drucken 
        {
            // Index 0 suppresses the sub-position quantity and index 1 prints it.
            if (oCombo.CbGetCount == 0)
            {
                oCombo.CbAppendString("Unterpositionsmenge nicht drucken");
                oCombo.CbAppendString("Unterpositionsmenge drucken");
            }

            // nOption10 goes with m_Option10, the flag of checkbox C2014. Switching deviating
            // print off clears that flag but keeps this index.
            oCombo.CbSelectedIndex = mEingabe.nOption10;
            return oCombo.CbSelectedText;
        }

        public string SelectZeileCombo(object oCombo)
        {
            // Source_Page1001_C2017 calls this for the combo beside checkbox C2010.
            return private_SelectZeileCombo(oCombo as IVbsCombobox);
        }

        private string private_SelectZeileCombo(IVbsCombobox oCombo)
        {
            if (oCombo.CbGetCount == 0)
            {
                // Index 0 turns off the blank line before a position, and index 1 turns it on.
                oCombo.CbAppendString("Leerzeile vor der Position deaktivieren");
                oCombo.CbAppendString("Leerzeile vor der Position aktivieren");
            }

            // nOption8 sets the selection. OnChange_Page1001_C2017 writes the picked index into
            // nOption8 and also ticks m_Option8.
            oCombo.CbSelectedIndex = mEingabe.nOption8;
            return oCombo.CbSelectedText;
        }

        public string SelectMengeCombo(object oCombo)
        {
            // Source_Page1001_C2018 calls this for the quantity combo of the deviating-print
            // group.
            return private_SelectMengeCombo(oCombo as IVbsCombobox);
        }

        private string private_SelectMengeCombo(IVbsCombobox oCombo) // Menge nicht drucken 
        {
            if (oCombo.CbGetCount == 0)
            {
                // Index 0 means the quantity is not printed and index 1 means it is. The entries
                // are appended only into an empty combo.
                oCombo.CbAppendString("Menge nicht drucken");
                oCombo.CbAppendString("Menge drucken");
            }

            // nOption11 goes with m_Option11, the flag of checkbox C2007. Switching deviating
            // print off clears the flag but keeps this index.
            oCombo.CbSelectedIndex = mEingabe.nOption11;
            return oCombo.CbSelectedText;
        }

        public string SelectEPCombo(object oCombo)
        {
            // Source_Page1001_C2023 calls this for the unit-price combo.
            return private_SelectEPCombo(oCombo as IVbsCombobox);
        }

        private string private_SelectEPCombo(IVbsCombobox oCombo) // EPreis nicht drucken 
        {
            if (oCombo.CbGetCount == 0)
            {
                // Index 0 hides unit prices and index 1 prints them.
                oCombo.CbAppendString("Einzelpreise nicht drucken");
                oCombo.CbAppendString("Einzelpreise drucken");
            }

            // nOption12 goes with m_Option12, the flag of checkbox C2021.
            oCombo.CbSelectedIndex = mEingabe.nOption12;
            return oCombo.CbSelectedText;
        }

        public string SelectGPCombo(object oCombo)
        {
            // Source_Page1001_C2024 calls this for the total-price combo.
            return private_SelectGPCombo(oCombo as IVbsCombobox);
        }

        private string private_SelectGPCombo(IVbsCombobox oCombo)   // Gpreise nicht drucken 
        {
            if (oCombo.CbGetCount == 0)
            {
                // Index 0 hides total prices and index 1 prints them.
                oCombo.CbAppendString("Gesamtpreise nicht drucken");
                oCombo.CbAppendString("Gesamtpreise drucken");
            }

            // nOption13 goes with m_Option13, the flag of checkbox C2022.
            oCombo.CbSelectedIndex = mEingabe.nOption13;
            return oCombo.CbSelectedText;
        }

        public string SelectUPosCombo(object oCombo)
        {
            // Source_Page1001_C2027 calls this for the sub-position combo.
            return private_SelectUPosCombo(oCombo as IVbsCombobox);
        }

        private string private_SelectUPosCombo(IVbsCombobox oCombo) // Up nicht drucken 
        {
            if (oCombo.CbGetCount == 0)
            {
                // Index 0 leaves sub-positions out of the print and index 1 prints them.
                oCombo.CbAppendString("Unterpositionen nicht drucken");
                oCombo.CbAppendString("Unterpositionen drucken");
            }

            // nOption14 goes with m_Option14, the flag of checkbox C2025.
            oCombo.CbSelectedIndex = mEingabe.nOption14;
            return oCombo.CbSelectedText;
        }

        public string SelectUPosPrCombo(object oCombo)
        {
            // Source_Page1001_C2028 calls this for the sub-position price combo.
            return private_SelectUPosPrCombo(oCombo as IVbsCombobox);
        }

        private string private_SelectUPosPrCombo(IVbsCombobox oCombo) // Upreise nicht drucken 
        {
            if (oCombo.CbGetCount == 0)
            {
                // Index 0 hides sub-position prices and index 1 prints them.
                oCombo.CbAppendString("Unterpositionspreise nicht drucken");
                oCombo.CbAppendString("Unterpositionpreise drucken");
            }

            // nOption15 goes with m_Option15, the flag of checkbox C2026.
            oCombo.CbSelectedIndex = mEingabe.nOption15;
            return oCombo.CbSelectedText;
        }

        public string SelectZubeCombo(object oCombo)
        {
            // Source_Page1001_C2030 calls this for the last row of the deviating-print group.
            return private_SelectZubeCombo(oCombo as IVbsCombobox);
        }

        private string private_SelectZubeCombo(IVbsCombobox oCombo) // Zubehör ausweisen/nicht drucken 
        {
            if (oCombo.CbGetCount == 0)
            {
                // Index 0 leaves accessories unlisted and index 1 lists them.
                oCombo.CbAppendString("Zubehör nicht ausweisen");
                oCombo.CbAppendString("Zubehör ausweisen");
            }

            // nOption16 goes with m_Option16, the flag of checkbox C2029.
            oCombo.CbSelectedIndex = mEingabe.nOption16;
            return oCombo.CbSelectedText;
        }

        public string SelectMatCombo(object oCombo) // Materialanteil ja/nein 
        {
            // Source_Page1001_C2033 calls this for the Material combo.
            return private_SelectMatCombo(oCombo as IVbsCombobox);
        }

        // Materialanteil ja/nein 
        private string private_SelectMatCombo(IVbsCombobox oCombo)
        {
            // Materialanteil einschalten oder nicht
            if (oCombo.CbGetCount == 0)
            {
                // Index 0 switches the material share off and index 1 switches it on.
                oCombo.CbAppendString("Materialanteil ausschalten");
                oCombo.CbAppendString("Materialanteil einschalten");
            }

            // Unlike the other page 1001 combos, this one reads m_nMatJN, the companion value of
            // the m_bMatJN flag, rather than an nOption field.
            oCombo.CbSelectedIndex = mEingabe.m_nMatJN;
            return oCombo.CbSelectedText;
        }

        public string SelectRWegNeCombo(object oCombo)
        {
            // Source_Page1002_C2015 calls this. On page 1001 the same ID 2015 belongs to the
            // deviating-print combo instead.
            return private_SelectRWegNeCombo(oCombo as IVbsCombobox);
        }

        // RWeg-Combo_Ne 
        private string private_SelectRWegNeCombo(IVbsCombobox oCombo)
        {
            // Three entries. Index 0 means no non-ferrous calculation, 1 means calculate with a
            // surcharge, and 2 means resell at purchase price.
            if (oCombo.CbGetCount == 0)
            {
                oCombo.CbAppendString("Nichteisen nicht berechnen");
                oCombo.CbAppendString("Nichteisen mit Aufschlag kalkulieren");
                oCombo.CbAppendString("Nichteisen zum EK weiterverkaufen");
            }
            // m_nRWegNe selects the entry, and OnChange_Page1002_C2015 writes each picked index
            // back into it.
            oCombo.CbSelectedIndex = mEingabe.m_nRWegNe;
            return oCombo.CbSelectedText;
        }

        public string SelectRWegZbCombo(object oCombo)
        {
            // Source_Page1002_C2017 calls this. On page 1001 the ID 2017 is the blank-line combo
            // instead.
            return private_SelectRWegZbCombo(oCombo as IVbsCombobox);
        }

        // RWeg-Combo_ZB 
        private string private_SelectRWegZbCombo(IVbsCombobox oCombo)
        {
            if (oCombo.CbGetCount == 0)
            {
                // The list has the same three-way layout as the non-ferrous combo, here for
                // accessories, so index 2 again means resale at purchase price.
                oCombo.CbAppendString("Zubehör nicht berechnen");
                oCombo.CbAppendString("Zubehör mit Aufschlag kalkulieren");
                oCombo.CbAppendString("Zubehör zum EK weiterverkaufen");
            }
            // m_nRWegZb selects the entry, and OnChange_Page1002_C2017 writes each picked index
            // back into it.
            oCombo.CbSelectedIndex = mEingabe.m_nRWegZb;
            return oCombo.CbSelectedText;
        }

        public void OnSelect_Page1001()
        {
            // The name has to match a case in CreateSubFormByName and an entry in GetAutoDlgPages.
            FORM.SetSubForm("Page1001");
            // UpdateSubform runs after the switch, so the page just set reads its values from the
            // mask.
            UpdateSubform();
        }

        /// <summary>
        /// Both pages bind C2001 to mPosNr and C2002 to mPosText, so the header looks the same on
        /// either page.
        /// </summary>
        public object Source_Page1001_C2001()
        {
            return mPosNr;
        }

        public object Source_Page1001_C2002()
        {
            return mPosText;
        }

        /// <summary>
        /// The flag is returned boxed as object, like every checkbox source in this class.
        /// </summary>
        public object Source_Page1001_C2003()
        {
            return mEingabe.m_Option1;
        }

        public void OnClick_Page1001_C2003()
        {
            // Switching on any option that changes purchase data also switches on m_Option7, which
            // is labelled "VK1 Material neu berechnen". Switching the option off again leaves
            // m_Option7 as it is, so the user has to clear it by hand.
            mEingabe.m_Option1 = mEingabe.m_Option1 == true ? false : true;
            if (mEingabe.m_Option1 == true) mEingabe.m_Option7 = true;

            // CheckAccept runs after both writes, so it sees the new m_Option1 and, when that was
            // switched on, the forced m_Option7.
            FORM.AcceptEnabled = CheckAccept();
            // SubForm is used here without the presence check that UpdateSubform makes. This
            // handler is attached only to a checkbox that lives on a built subform.
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2004()
        {
            return mEingabe.m_Option2;
        }

        public void OnClick_Page1001_C2004()
        {
            mEingabe.m_Option2 = mEingabe.m_Option2 == true ? false : true;
            // This follows the same rule as C2003: turning the option on forces m_Option7 on, and
            // turning it off does not reset it.
            if (mEingabe.m_Option2 == true) mEingabe.m_Option7 = true;

            // Recomputed after the toggle and after the forced m_Option7, in that order, as in the
            // C2003 handler.
            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2031()
        {
            // Checkbox C2031 reads m_Option17.
            return mEingabe.m_Option17;
        }

        public void OnClick_Page1001_C2031()
        {
            mEingabe.m_Option17 = mEingabe.m_Option17 == true ? false : true;
            // This follows the same rule as C2003 for m_Option17.
            if (mEingabe.m_Option17 == true) mEingabe.m_Option7 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2009()
        {
            // Reads the same flag as Source_Page1002_C2011, so the two checkboxes on the two pages
            // show one shared value.
            return mEingabe.m_Option7;
        }

        public void OnClick_Page1001_C2009()
        {
            // m_Option7 can be toggled by hand from either page, because C2009 here and C2011 on
            // page 1002 read and write the same flag.
            mEingabe.m_Option7 = (mEingabe.m_Option7 == true ? false : true);

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2005()
        {
            // Checkbox C2005 reads m_Option3.
            return mEingabe.m_Option3;
        }

        public void OnClick_Page1001_C2005()
        {
            // Toggling m_Option3 leaves m_Option7 alone, unlike C2003, C2004 and C2031.
            mEingabe.m_Option3 = mEingabe.m_Option3 == true ? false : true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2036()
        {
            // Checkbox C2036 reads m_ZeitAusStamm.
            return mEingabe.m_ZeitAusStamm;
        }

        public void OnClick_Page1001_C2036()
        {
            // A plain toggle with no effect on other flags. CheckAccept still counts it as its
            // last test.
            mEingabe.m_ZeitAusStamm = mEingabe.m_ZeitAusStamm == true ? false : true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2006()
        {
            // C2006 is the checkbox that sits on the same row as the VK2 combo C2019.
            return mEingabe.m_Option4;
        }

        public void OnClick_Page1001_C2006()
        {
            // Unticking m_Option4 keeps nOption4, so the combo still shows the earlier choice when
            // the option is ticked again.
            mEingabe.m_Option4 = mEingabe.m_Option4 == true ? false : true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2019()
        {
            // The Source call fills the combo on its first use and then selects the entry stored
            // in nOption4.
            return SelectVK2Combo(FORM.SubForm.Control(2019));
        }

        public void OnChange_Page1001_C2019()
        {
            int nCtl = 0;

            // nCtl is the ID of the combo that this handler belongs to. It has to match the C2019
            // name given when the combo was created.
            nCtl = 2019;
            IVbsCombobox oCombo = GetComboBox(FORM.SubForm, nCtl);
            // Choosing a value in a combo also ticks the checkbox that belongs to it. That way,
            // picking a value is enough to activate the option and enable Accept.
            mEingabe.nOption4 = oCombo.CbSelectedIndex;
            // The index is stored as is. The three VK2 entries map to nOption4 values 0, 1 and 2
            // in list order.
            mEingabe.m_Option4 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2008()
        {
            // C2008 is the checkbox that sits on the same row as the Lohn combo C2020.
            return mEingabe.m_Option6;
        }

        public void OnClick_Page1001_C2008()
        {
            // Unticking keeps nOption6 as it was, so the Lohn combo keeps showing its last entry.
            mEingabe.m_Option6 = mEingabe.m_Option6 == true ? false : true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2020()
        {
            // Fills the Lohn combo on first use and then selects the entry stored in nOption6.
            return SelectLohnCombo(FORM.SubForm.Control(2020));
        }

        public void OnChange_Page1001_C2020()
        {
            int nCtl = 0;

            nCtl = 2020;
            // GetComboBox takes the current subform and the ID 2020 to reach this combo before its
            // index is read.
            IVbsCombobox oCombo = GetComboBox(FORM.SubForm, nCtl);
            mEingabe.nOption6 = oCombo.CbSelectedIndex;
            // The Lohn combo stores 0 for off and 1 for on, in list order, and also ticks
            // m_Option6.
            mEingabe.m_Option6 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2032()
        {
            // C2032 is the checkbox that sits on the same row as the Material combo C2033.
            return mEingabe.m_bMatJN;
        }

        public void OnClick_Page1001_C2032()
        {
            // The ! form gives the same toggle as the ternary expressions used elsewhere.
            mEingabe.m_bMatJN = !mEingabe.m_bMatJN;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2033()
        {
            // Fills the Material combo on first use and then selects the entry stored in m_nMatJN.
            return SelectMatCombo(FORM.SubForm.Control(2033));
        }

        public void OnChange_Page1001_C2033()
        {
            int nCtl = 0;

            nCtl = 2033;
            IVbsCombobox oCombo = GetComboBox(FORM.SubForm, nCtl);
            // The Material combo stores 0 for off and 1 for on in m_nMatJN, and also ticks
            // m_bMatJN.
            mEingabe.m_nMatJN = oCombo.CbSelectedIndex;
            mEingabe.m_bMatJN = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2010()
        {
            // C2010 is the checkbox that sits on the same row as the blank-line combo C2017.
            return mEingabe.m_Option8;
        }

        public void OnClick_Page1001_C2010()
        {
            // Unticking keeps nOption8, so the combo keeps its last entry.
            mEingabe.m_Option8 = (mEingabe.m_Option8 == true ? false : true);

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2017()
        {
            // Fills the blank-line combo on first use and then selects the entry stored in
            // nOption8.
            return SelectZeileCombo(FORM.SubForm.Control(2017));
        }

        public void OnChange_Page1001_C2017()
        {
            int nCtl = 0;

            nCtl = 2017;
            IVbsCombobox oCombo = GetComboBox(FORM.SubForm, nCtl);
            // The blank-line combo stores 0 or 1 in nOption8 and also ticks m_Option8.
            mEingabe.nOption8 = oCombo.CbSelectedIndex;
            mEingabe.m_Option8 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2011()
        {
            // C2011 is the print-order checkbox that sits beside combo C2012.
            return mEingabe.m_Option9;
        }

        public void OnClick_Page1001_C2011()
        {
            // Unticking keeps m_KzDrk1 and m_KzDrk2, so the combo still shows the stored print
            // order.
            mEingabe.m_Option9 = mEingabe.m_Option9 == true ? false : true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2012()
        {
            // Passes the stored pair along, and private_SelectKzDruckCombo turns it into a list
            // index.
            return SelectKzDruckCombo(FORM.SubForm.Control(2012), mEingabe.m_KzDrk1, mEingabe.m_KzDrk2);
        }

        public void OnChange_Page1001_C2012()
        {
            int nCtl = 0;

            nCtl = 2012;
            IVbsCombobox oCombo = GetComboBox(FORM.SubForm, nCtl);
            // This is the reverse of the mapping in private_SelectKzDruckCombo. Indices 0 to 9 are
            // stored directly, with m_KzDrk2 = 0. Indices 10 to 15 store the paired base code with
            // m_KzDrk2 = 1. For example, index 14 ("Y") becomes m_KzDrk1 = 8 and m_KzDrk2 = 1.
            if (oCombo.CbSelectedIndex < 10)
            {
                // Worked case: index 5 stores m_KzDrk1 = 5 and m_KzDrk2 = 0, which
                // private_SelectKzDruckCombo maps straight back to index 5 on the next Source
                // call.
                mEingabe.m_KzDrk1 = oCombo.CbSelectedIndex;
                mEingabe.m_KzDrk2 = 0;
                mEingabe.m_Option9 = true;

                // Accept and the refresh follow after the pair and the flag are written, as in the
                // LR branch below.
                FORM.AcceptEnabled = CheckAccept();
                FORM.SubForm.UpdateControls();
            }
            else
            {
                switch (oCombo.CbSelectedIndex)
                {
                    case 10:
                        mEingabe.m_KzDrk1 = 1;
                        break;
                    case 11:
                        mEingabe.m_KzDrk1 = 3;
                        break;
                    case 12:
                        mEingabe.m_KzDrk1 = 4;
                        break;
                    case 13:
                        mEingabe.m_KzDrk1 = 6;
                        break;
                    case 14:
                        mEingabe.m_KzDrk1 = 8;
                        break;
                    case 15:
                        mEingabe.m_KzDrk1 = 9;
                        break;
                    // Any other index, such as -1 when nothing is selected, leaves the stored
                    // values, the flag and the accept state unchanged.
                    default:
                        return;
                }
                // m_KzDrk2 is set only after a matching case. The default branch returns early, so
                // a half-written pair is never stored.
                mEingabe.m_KzDrk2 = 1;
                // Round trip: index 12 stores (4, 1), and on the next refresh
                // Source_Page1001_C2012 selects index 12 again through case 4.
                mEingabe.m_Option9 = true;

                FORM.AcceptEnabled = CheckAccept();
                FORM.SubForm.UpdateControls();
            }
        }

        public object Source_Page1001_C2034()
        {
            // C2034 is the title print-order checkbox that sits beside combo C2035.
            return mEingabe.m_Option9T;
        }

        public void OnClick_Page1001_C2034()
        {
            // Unticking keeps m_KzDrk1T and m_KzDrk2T.
            mEingabe.m_Option9T = mEingabe.m_Option9T == true ? false : true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2035()
        {
            // Uses the same list and mapping as C2012, but with the title pair m_KzDrk1T and
            // m_KzDrk2T.
            return SelectKzDruckCombo(FORM.SubForm.Control(2035), mEingabe.m_KzDrk1T, mEingabe.m_KzDrk2T);
        }

        public void OnChange_Page1001_C2035()
        {
            int nCtl = 0;

            nCtl = 2035;
            IVbsCombobox oCombo = GetComboBox(FORM.SubForm, nCtl);
            // This is the same encoding as C2012, but it writes the title fields m_KzDrk1T,
            // m_KzDrk2T and m_Option9T.
            if (oCombo.CbSelectedIndex < 10)
            {
                // Worked case: index 9 stores m_KzDrk1T = 9 with m_KzDrk2T = 0.
                mEingabe.m_KzDrk1T = oCombo.CbSelectedIndex;
                mEingabe.m_KzDrk2T = 0;
                mEingabe.m_Option9T = true;

                FORM.AcceptEnabled = CheckAccept();
                FORM.SubForm.UpdateControls();
            }
            else
            {
                switch (oCombo.CbSelectedIndex)
                {
                    case 10:
                        mEingabe.m_KzDrk1T = 1;
                        break;
                    case 11:
                        mEingabe.m_KzDrk1T = 3;
                        break;
                    case 12:
                        mEingabe.m_KzDrk1T = 4;
                        break;
                    case 13:
                        mEingabe.m_KzDrk1T = 6;
                        break;
                    case 14:
                        mEingabe.m_KzDrk1T = 8;
                        break;
                    case 15:
                        mEingabe.m_KzDrk1T = 9;
                        break;
                    // An index outside 10 to 15 leaves the title values and the accept state
                    // unchanged.
                    default:
                        return;
                }
                
                mEingabe.m_KzDrk2T = 1;
                // Round trip: index 15 stores (9, 1) for the title, and the next Source call
                // selects index 15 again.
                mEingabe.m_Option9T = true;

                FORM.AcceptEnabled = CheckAccept();
                FORM.SubForm.UpdateControls();
            }
        }

        public object Source_Page1001_C2013()
        {
            // C2013 is the checkbox that sits on the same row as the deviating-print combo C2015.
            // It has no Enable callback of its own.
            return mEingabe.m_Option5;
        }

        public void OnClick_Page1001_C2013()
        {
            // Switching the "deviating print" option off clears all seven sub-options that depend
            // on it (m_Option10 to m_Option16). Otherwise, hidden choices could still be passed to
            // the caller while their controls are disabled. The nOption10 to nOption16 combo
            // values are kept.
            mEingabe.m_Option5 = mEingabe.m_Option5 == true ? false : true;
            // Only switching off clears anything. Switching on again restores none of the cleared
            // flags, so the sub-options have to be ticked again one by one.
            if (mEingabe.m_Option5 == false)
            {
                mEingabe.m_Option10 = false;
                mEingabe.m_Option11 = false;
                mEingabe.m_Option12 = false;
                mEingabe.m_Option13 = false;
                mEingabe.m_Option14 = false;
                mEingabe.m_Option15 = false;
                mEingabe.m_Option16 = false;
            }

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2015()
        {
            // Fills the deviating-print combo on first use and then selects the entry stored in
            // nOption5.
            return SelectAbwCombo(FORM.SubForm.Control(2015));
        }

        public void OnChange_Page1001_C2015()
        {
            int nCtl = 0;

            nCtl = 2015;
            IVbsCombobox oCombo = GetComboBox(FORM.SubForm, nCtl);
            // Stores the picked index in nOption5. Unlike the C2013 toggle, this path sets
            // m_Option5 and never clears the sub-option flags.
            mEingabe.nOption5 = oCombo.CbSelectedIndex;
            // Choosing a value here switches m_Option5 on, which also enables the dependent print
            // controls through the Enable_* callbacks.
            mEingabe.m_Option5 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2007()
        {
            // C2007 reads m_Option11, the flag that goes with the quantity combo C2018.
            return mEingabe.m_Option11;
        }

        /// <summary>
        /// This and all the other Enable_Page1001 callbacks for C2007, C2014, C2016, C2018 and
        /// C2021 to C2030 depend on m_Option5. Those controls can only be used while deviating
        /// print is active.
        /// </summary>
        public bool Enable_Page1001_C2007()
        {
            return mEingabe.m_Option5;
        }

        public void OnClick_Page1001_C2007()
        {
            // The toggle works on m_Option11 alone. Enable_Page1001_C2007 ties the checkbox to
            // m_Option5.
            mEingabe.m_Option11 = mEingabe.m_Option11 == true ? false : true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2018()
        {
            // Fills the quantity combo on first use and then selects the entry stored in
            // nOption11.
            return SelectMengeCombo(FORM.SubForm.Control(2018));
        }

        public bool Enable_Page1001_C2018()
        {
            // Applies the same m_Option5 rule as the other controls of the deviating-print group.
            return mEingabe.m_Option5;
        }

        public void OnChange_Page1001_C2018()
        {
            int nCtl = 0;

            nCtl = 2018;
            IVbsCombobox oCombo = GetComboBox(FORM.SubForm, nCtl);
            mEingabe.nOption11 = oCombo.CbSelectedIndex;
            // The index is stored as 0 or 1, following the two list entries, and the checkbox that
            // belongs to it is ticked.
            mEingabe.m_Option11 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2021()
        {
            // C2021 reads m_Option12, the flag that goes with combo C2023.
            return mEingabe.m_Option12;
        }

        public bool Enable_Page1001_C2021()
        {
            return mEingabe.m_Option5;
        }

        public void OnClick_Page1001_C2021()
        {
            // Unticking keeps nOption12.
            mEingabe.m_Option12 = mEingabe.m_Option12 == true ? false : true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2023()
        {
            // Fills the unit-price combo on first use and then selects the entry stored in
            // nOption12.
            return SelectEPCombo(FORM.SubForm.Control(2023));
        }

        public bool Enable_Page1001_C2023()
        {
            return mEingabe.m_Option5;
        }

        public void OnChange_Page1001_C2023()
        {
            int nCtl = 0;

            nCtl = 2023;
            IVbsCombobox oCombo = GetComboBox(FORM.SubForm, nCtl);
            // Writes nOption12 and ticks m_Option12, the flag of checkbox C2021.
            mEingabe.nOption12 = oCombo.CbSelectedIndex;
            mEingabe.m_Option12 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2022()
        {
            // C2022 reads m_Option13, the flag that goes with combo C2024.
            return mEingabe.m_Option13;
        }

        public bool Enable_Page1001_C2022()
        {
            return mEingabe.m_Option5;
        }

        public void OnClick_Page1001_C2022()
        {
            // Unticking keeps nOption13.
            mEingabe.m_Option13 = mEingabe.m_Option13 == true ? false : true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2024()
        {
            // Fills the total-price combo on first use and then selects the entry stored in
            // nOption13.
            return SelectGPCombo(FORM.SubForm.Control(2024));
        }

        public bool Enable_Page1001_C2024()
        {
            return mEingabe.m_Option5;
        }

        public void OnChange_Page1001_C2024()
        {
            int nCtl = 0;

            nCtl = 2024;
            IVbsCombobox oCombo = GetComboBox(FORM.SubForm, nCtl);
            // Writes nOption13 and ticks m_Option13, the flag of checkbox C2022.
            mEingabe.nOption13 = oCombo.CbSelectedIndex;
            mEingabe.m_Option13 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2025()
        {
            // C2025 reads m_Option14, the flag that goes with combo C2027.
            return mEingabe.m_Option14;
        }

        public bool Enable_Page1001_C2025()
        {
            return mEingabe.m_Option5;
        }

        public void OnClick_Page1001_C2025()
        {
            mEingabe.m_Option14 = mEingabe.m_Option14 == true ? false : true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2027()
        {
            // Fills the sub-position combo on first use and then selects the entry stored in
            // nOption14.
            return SelectUPosCombo(FORM.SubForm.Control(2027));
        }

        public bool Enable_Page1001_C2027()
        {
            return mEingabe.m_Option5;
        }

        public void OnChange_Page1001_C2027()
        {
            int nCtl = 0;

            nCtl = 2027;
            IVbsCombobox oCombo = GetComboBox(FORM.SubForm, nCtl);
            // Writes nOption14 and ticks m_Option14, the flag of checkbox C2025.
            mEingabe.nOption14 = oCombo.CbSelectedIndex;
            mEingabe.m_Option14 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2014()
        {
            // C2014 reads m_Option10, the flag that goes with combo C2016.
            return mEingabe.m_Option10;
        }

        public bool Enable_Page1001_C2014()
        {
            return mEingabe.m_Option5;
        }

        public void OnClick_Page1001_C2014()
        {
            mEingabe.m_Option10 = mEingabe.m_Option10 == true ? false : true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2016()
        {
            // Fills the sub-position quantity combo on first use and then selects the entry stored
            // in nOption10.
            return SelectUPosMengeCombo(FORM.SubForm.Control(2016));
        }

        public bool Enable_Page1001_C2016()
        {
            return mEingabe.m_Option5;
        }

        public void OnChange_Page1001_C2016()
        {
            int nCtl = 0;

            nCtl = 2016;
            IVbsCombobox oCombo = GetComboBox(FORM.SubForm, nCtl);
            // Writes nOption10 and ticks m_Option10, the flag of checkbox C2014.
            mEingabe.nOption10 = oCombo.CbSelectedIndex;
            mEingabe.m_Option10 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2026()
        {
            // C2026 reads m_Option15, the flag that goes with combo C2028.
            return mEingabe.m_Option15;
        }

        public bool Enable_Page1001_C2026()
        {
            return mEingabe.m_Option5;
        }

        public void OnClick_Page1001_C2026()
        {
            mEingabe.m_Option15 = mEingabe.m_Option15 == true ? false : true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2028()
        {
            // Fills the sub-position price combo on first use and then selects the entry stored in
            // nOption15.
            return SelectUPosPrCombo(FORM.SubForm.Control(2028));
        }

        public bool Enable_Page1001_C2028()
        {
            return mEingabe.m_Option5;
        }

        public void OnChange_Page1001_C2028()
        {
            int nCtl = 0;

            nCtl = 2028;
            IVbsCombobox oCombo = GetComboBox(FORM.SubForm, nCtl);
            // Writes nOption15 and ticks m_Option15, the flag of checkbox C2026.
            mEingabe.nOption15 = oCombo.CbSelectedIndex;
            mEingabe.m_Option15 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2029()
        {
            // C2029 reads m_Option16, the flag that goes with combo C2030.
            return mEingabe.m_Option16;
        }

        public bool Enable_Page1001_C2029()
        {
            return mEingabe.m_Option5;
        }

        public void OnClick_Page1001_C2029()
        {
            mEingabe.m_Option16 = mEingabe.m_Option16 == true ? false : true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2030()
        {
            // Fills the accessories combo on first use and then selects the entry stored in
            // nOption16.
            return SelectZubeCombo(FORM.SubForm.Control(2030));
        }

        public bool Enable_Page1001_C2030()
        {
            return mEingabe.m_Option5;
        }

        public void OnChange_Page1001_C2030()
        {
            int nCtl = 0;

            nCtl = 2030;
            IVbsCombobox oCombo = GetComboBox(FORM.SubForm, nCtl);
            // Writes nOption16 and ticks m_Option16, the flag of checkbox C2029.
            mEingabe.nOption16 = oCombo.CbSelectedIndex;
            mEingabe.m_Option16 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1001_C2037()
        {
            // A push button carries no value, so this source returns an empty string.
            return "";
        }

        /// <summary>
        /// Accept button on page 1001.
        /// </summary>
        public void OnClick_Page1001_C2037()
        {
            // The accept button posts the event instead of calling OnCmdAccept directly, so it
            // takes the same path as the form's own accept command, including the AcceptEnabled
            // check.
            FORM.PostEvent("OnCmdAccept");
        }

        public object Source_Page1001_C2038()
        {
            // Returns an empty string, as the other push-button sources do.
            return "";
        }

        public void OnClick_Page1001_C2038()
        {
            // The dialog closes without setting m_Success. The caller can tell a cancel apart from
            // a confirmed run by that flag.
            if (FORM.ParamExists == true) FORM.EndModal();
        }

        public void OnSelect_Page1002()
        {
            // The name has to match a case in CreateSubFormByName.
            FORM.SetSubForm("Page1002");
            // Refreshes the page just set so that it reads the mask.
            UpdateSubform();
        }

        public object Source_Page1002_C2001()
        {
            // Returns the same header value as C2001 on page 1001.
            return mPosNr;
        }

        public object Source_Page1002_C2002()
        {
            return mPosText;
        }

        public object Source_Page1002_C2003()
        {
            // On this page C2003 is the Rabatt 1 checkbox, not the page 1001 purchase-price option
            // that uses the same ID.
            return mEingabe.m_bSetRab1;
        }

        public void OnClick_Page1002_C2003()
        {
            // Toggling Rabatt 1 does not force m_Option7, unlike the calculation group and the
            // surcharge flags.
            mEingabe.m_bSetRab1 = mEingabe.m_bSetRab1 == true ? false : true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1002_C2007()
        {
            // Displayed with two decimals in a field of width 6, then left-trimmed so that the
            // padding from FormatDouble is removed. This matches TextLimit = 6 and Decimals = 2 on
            // the edit control.
            return LTrim(SYSTEM.FormatDouble(mEingabe.m_nRab1, 6, 2));
        }

        public bool Enable_Page1002_C2007()
        {
            // The edit follows its checkbox. Unticking Rabatt 1 disables the field but keeps
            // m_nRab1.
            return mEingabe.m_bSetRab1;
        }

        /// <summary>
        /// The typed text is converted with CastDouble and written back at once. The value is
        /// stored even while the "Rabatt 1" flag is off, but the Enable callback keeps the field
        /// disabled in that state.
        /// </summary>
        public void OnValidate_Page1002_C2007()
        {
            int nCtl = 0;
            string sData = "";

            nCtl = 2007;
            // sData is the edit's content as text, and CastDouble converts it into the stored
            // number.
            sData = FORM.SubForm.GetControlData(nCtl);
            // The value is stored without any range check, so values outside the expected
            // percentage range pass through to the caller.
            mEingabe.m_nRab1 = SYSTEM.CastDouble(sData);
        }

        public object Source_Page1002_C2004()
        {
            // C2004 is the Rabatt 2 checkbox.
            return mEingabe.m_bSetRab2;
        }

        public void OnClick_Page1002_C2004()
        {
            // Like Rabatt 1, this toggle has no effect on m_Option7.
            mEingabe.m_bSetRab2 = mEingabe.m_bSetRab2 == true ? false : true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1002_C2008()
        {
            // Uses the same width-6, two-decimal display as the Rabatt 1 field.
            return LTrim(SYSTEM.FormatDouble(mEingabe.m_nRab2, 6, 2));
        }

        public bool Enable_Page1002_C2008()
        {
            // Editable only while Rabatt 2 is ticked.
            return mEingabe.m_bSetRab2;
        }

        public void OnValidate_Page1002_C2008()
        {
            int nCtl = 0;
            string sData = "";

            nCtl = 2008;
            // The validate handlers on this page only store the value. They neither recompute
            // Accept nor refresh, because CheckAccept looks at the checkbox flags alone.
            sData = FORM.SubForm.GetControlData(nCtl);
            mEingabe.m_nRab2 = SYSTEM.CastDouble(sData);
        }

        public object Source_Page1002_C2005()
        {
            // C2005 is the calculation-group checkbox.
            return mEingabe.m_bSetKGruppe;
        }

        public void OnClick_Page1002_C2005()
        {
            mEingabe.m_bSetKGruppe = mEingabe.m_bSetKGruppe == true ? false : true;
            // Changing the calculation group forces m_Option7 on, following the same rule as the
            // page 1001 price options.
            if (mEingabe.m_bSetKGruppe == true) mEingabe.m_Option7 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1002_C2009()
        {
            // The group is shown as bridator plain number. The edit control limits input to two
            // characters.
            return CStr(mEingabe.m_nKGruppe);
        }

        public bool Enable_Page1002_C2009()
        {
            // Editable only while the calculation-group flag is set. Unticking it keeps
            // m_nKGruppe.
            return mEingabe.m_bSetKGruppe;
        }

        public void OnValidate_Page1002_C2009()
        {
            int nCtl = 0;
            string sData = "";

            nCtl = 2009;
            sData = FORM.SubForm.GetControlData(nCtl);
            // CastLong converts the text to a whole number before it is stored.
            mEingabe.m_nKGruppe = SYSTEM.CastLong(sData);
        }

        public object Source_Page1002_C2006()
        {
            // C2006 is the procurement-code checkbox.
            return mEingabe.m_bSetBeschKZ;
        }

        public void OnClick_Page1002_C2006()
        {
            // The procurement-code flag does not touch m_Option7, unlike the calculation options.
            mEingabe.m_bSetBeschKZ = !mEingabe.m_bSetBeschKZ;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1002_C2010()
        {
            // Shows the code as stored, which is upper case once the validate handler has run.
            return mEingabe.m_bsBeschKZ;
        }

        public bool Enable_Page1002_C2010()
        {
            // Editable only while the procurement-code flag is set.
            return mEingabe.m_bSetBeschKZ;
        }

        public void OnValidate_Page1002_C2010()
        {
            int nCtl = 0;
            string sData = "";

            nCtl = 2010;
            sData = FORM.SubForm.GetControlData(nCtl);
            // The procurement code is stored in upper case, whatever case the user typed.
            mEingabe.m_bsBeschKZ = UCase(sData);
        }

        public object Source_Page1002_C2012()
        {
            // On this page C2012 is the supplier-number checkbox. On page 1001 the same ID is the
            // print-order combo.
            return mEingabe.m_bSetKreditor;
        }

        public void OnClick_Page1002_C2012()
        {
            // Toggles the flag with no effect on m_Option7 or on the stored m_bsKreditor.
            mEingabe.m_bSetKreditor = !mEingabe.m_bSetKreditor;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1002_C2013()
        {
            // Shows the stored supplier number, upper-cased by the validate handler.
            return mEingabe.m_bsKreditor;
        }

        public bool Enable_Page1002_C2013()
        {
            // Editable only while the supplier flag is set.
            return mEingabe.m_bSetKreditor;
        }

        public void OnValidate_Page1002_C2013()
        {
            int nCtl = 0;
            string sData = "";

            nCtl = 2013;
            sData = FORM.SubForm.GetControlData(nCtl);
            // The supplier number is stored in upper case. The edit control limits it to 20
            // characters.
            mEingabe.m_bsKreditor = UCase(sData);
        }

        public object Source_Page1002_C2011()
        {
            // Reads the same m_Option7 as Source_Page1001_C2009.
            return mEingabe.m_Option7;
        }

        public void OnClick_Page1002_C2011()
        {
            // This is the same m_Option7 flag as the C2009 checkbox on page 1001, so a change here
            // also shows there.
            mEingabe.m_Option7 = mEingabe.m_Option7 == true ? false : true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1002_C2014()
        {
            // C2014 is the checkbox for the non-ferrous combo C2015.
            return mEingabe.m_bSetRWegNe;
        }

        public void OnClick_Page1002_C2014()
        {
            mEingabe.m_bSetRWegNe = mEingabe.m_bSetRWegNe == true ? false : true;
            // Turning on the non-ferrous calculation path forces m_Option7 on.
            if (mEingabe.m_bSetRWegNe == true) mEingabe.m_Option7 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1002_C2015()
        {
            // Fills the non-ferrous combo on first use and then selects the entry stored in
            // m_nRWegNe.
            return SelectRWegNeCombo(FORM.SubForm.Control(2015));
        }

        public void OnChange_Page1002_C2015()
        {
            int nCtl = 0;

            nCtl = 2015;
            IVbsCombobox oCombo = GetComboBox(FORM.SubForm, nCtl);
            // The three combo entries map to m_nRWegNe 0, 1 and 2 in list order. Choosing one also
            // turns on the matching flag and m_Option7.
            mEingabe.m_nRWegNe = oCombo.CbSelectedIndex;
            mEingabe.m_bSetRWegNe = true;            // Schalter einschalten
            mEingabe.m_Option7 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1002_C2016()
        {
            // C2016 is the checkbox for the accessories combo C2017.
            return mEingabe.m_bSetRWegZb;
        }

        public void OnClick_Page1002_C2016()
        {
            // Unticking keeps m_nRWegZb and leaves m_Option7 set, as with the non-ferrous flag.
            mEingabe.m_bSetRWegZb = mEingabe.m_bSetRWegZb == true ? false : true;
            if (mEingabe.m_bSetRWegZb == true) mEingabe.m_Option7 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1002_C2017()
        {
            // Fills the accessories combo on first use and then selects the entry stored in
            // m_nRWegZb.
            return SelectRWegZbCombo(FORM.SubForm.Control(2017));
        }

        public void OnChange_Page1002_C2017()
        {
            int nCtl = 0;

            nCtl = 2017;
            IVbsCombobox oCombo = GetComboBox(FORM.SubForm, nCtl);
            // The accessories path uses the same 0, 1 and 2 mapping as the non-ferrous combo,
            // stored in m_nRWegZb.
            mEingabe.m_nRWegZb = oCombo.CbSelectedIndex;
            mEingabe.m_bSetRWegZb = true;            // Schalter einschalten
            mEingabe.m_Option7 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1002_C2018()
        {
            // C2018 is the labour-surcharge checkbox.
            return mEingabe.m_bSetAufLohn;
        }

        public void OnClick_Page1002_C2018()
        {
            mEingabe.m_bSetAufLohn = mEingabe.m_bSetAufLohn == true ? false : true;
            // The labour and material surcharge flags also force m_Option7 on when they are
            // switched on.
            if (mEingabe.m_bSetAufLohn == true) mEingabe.m_Option7 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1002_C2019()
        {
            // Shows m_nAufLohn with two decimals, matching the edit's TextLimit 6 and Decimals 2.
            return LTrim(SYSTEM.FormatDouble(mEingabe.m_nAufLohn, 6, 2));
        }

        public bool Enable_Page1002_C2019()
        {
            // Editable only while the labour surcharge is ticked.
            return mEingabe.m_bSetAufLohn;
        }

        public void OnValidate_Page1002_C2019()
        {
            int nCtl = 0;
            string sData = "";

            nCtl = 2019;
            sData = FORM.SubForm.GetControlData(nCtl);
            // Stores the value converted by CastDouble, with no Accept recalculation.
            mEingabe.m_nAufLohn = SYSTEM.CastDouble(sData);
        }

        public object Source_Page1002_C2020()
        {
            // C2020 is the material-surcharge checkbox.
            return mEingabe.m_bSetAufMat;
        }

        public void OnClick_Page1002_C2020()
        {
            mEingabe.m_bSetAufMat = mEingabe.m_bSetAufMat == true ? false : true;
            // Forces m_Option7 when switched on, as the labour surcharge does.
            if (mEingabe.m_bSetAufMat == true) mEingabe.m_Option7 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1002_C2021()
        {
            // Shows m_nAufMat with two decimals, in the same format as the other percentage
            // fields.
            return LTrim(SYSTEM.FormatDouble(mEingabe.m_nAufMat, 6, 2));
        }

        public bool Enable_Page1002_C2021()
        {
            // Editable only while the material surcharge is ticked.
            return mEingabe.m_bSetAufMat;
        }

        public void OnValidate_Page1002_C2021()
        {
            int nCtl = 0;
            string sData = "";

            nCtl = 2021;
            sData = FORM.SubForm.GetControlData(nCtl);
            // Stores m_nAufMat as converted by CastDouble.
            mEingabe.m_nAufMat = SYSTEM.CastDouble(sData);
        }

        public object Source_Page1002_C2022()
        {
            // C2022 is the freight checkbox.
            return mEingabe.m_bSetVhFracht;
        }

        public bool Enable_Page1002_C2022()
        {
            // Whether the freight option can be used depends on GetFS_Bool(5342), not on any
            // option in this dialog.
            return GetFS_Bool(5342);

        }

        public void OnClick_Page1002_C2022()
        {
            // Toggles the flag and forces m_Option7 when it is switched on. The checkbox is
            // enabled through GetFS_Bool(5342).
            mEingabe.m_bSetVhFracht = mEingabe.m_bSetVhFracht == true ? false : true;
            if (mEingabe.m_bSetVhFracht == true) mEingabe.m_Option7 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1002_C2024()
        {
            // Shows m_nVhFracht with two decimals.
            return LTrim(SYSTEM.FormatDouble(mEingabe.m_nVhFracht, 6, 2));
        }

        public bool Enable_Page1002_C2024()
        {
            // The freight percentage field is editable only while bridator checkbox is ticked.
            return mEingabe.m_bSetVhFracht;

        }

        public void OnValidate_Page1002_C2024()
        {
            int nCtl = 0;
            string sData = "";

            nCtl = 2024;
            sData = FORM.SubForm.GetControlData(nCtl);
            // Stores m_nVhFracht as converted by CastDouble.
            mEingabe.m_nVhFracht = SYSTEM.CastDouble(sData);
        }

        public object Source_Page1002_C2025()
        {
            // C2025 is the assembly checkbox.
            return mEingabe.m_bSetVhMontage;
        }

        public bool Enable_Page1002_C2025()
        {
            // The assembly checkbox uses the same GetFS_Bool(5342) condition as freight.
            return GetFS_Bool(5342);
        }

        public void OnClick_Page1002_C2025()
        {
            mEingabe.m_bSetVhMontage = mEingabe.m_bSetVhMontage == true ? false : true;
            // Turning on the assembly surcharge forces m_Option7 on.
            if (mEingabe.m_bSetVhMontage == true) mEingabe.m_Option7 = true;

            FORM.AcceptEnabled = CheckAccept();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Page1002_C2026()
        {
            // Shows m_nVhMontage with two decimals.
            return LTrim(SYSTEM.FormatDouble(mEingabe.m_nVhMontage, 6, 2));
        }

        public bool Enable_Page1002_C2026()
        {
            // The edit's state depends on m_bSetVhMontage alone, even while GetFS_Bool(5342)
            // disables the checkbox. A flag that is already set keeps the field editable in that
            // case.
            return mEingabe.m_bSetVhMontage;
        }

        public void OnValidate_Page1002_C2026()
        {
            int nCtl = 0;
            string sData = "";

            nCtl = 2026;
            sData = FORM.SubForm.GetControlData(nCtl);
            // Stores m_nVhMontage as converted by CastDouble.
            mEingabe.m_nVhMontage = SYSTEM.CastDouble(sData);
        }

        public object Source_Page1002_C2023()
        {
            // Returns an empty string, because the button has no value.
            return "";
        }

        /// <summary>
        /// Accept button on page 1002. It behaves the same as C2037 on page 1001.
        /// </summary>
        public void OnClick_Page1002_C2023()
        {
            // Uses the same PostEvent path as the page 1001 Accept button, so the AcceptEnabled
            // and parameter checks apply here too.
            FORM.PostEvent("OnCmdAccept");
        }

        public object Source_Page1002_C2027()
        {
            return "";
        }

        /// <summary>
        /// Cancel button on page 1002. It behaves the same as C2038 on page 1001.
        /// </summary>
        public void OnClick_Page1002_C2027()
        {
            // When ParamExists is false, this click does nothing and the dialog stays open.
            if (FORM.ParamExists == true) FORM.EndModal();
        }
        /// <summary>
        /// The names handled here must match the page names that GetAutoDlgPages returns and that
        /// OnSelect_* passes to SetSubForm. An unknown name returns null.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            // The case labels are the names passed to SetSubForm and listed by GetAutoDlgPages.
            switch (bsName)
            {
                case "Page1001":
                    return CreateSubForm_Page1001();
                case "Page1002":
                    return CreateSubForm_Page1002();
                default:
                    return null;
            }
        }

        /// <summary>
        /// The order of this list sets the page order. PageTitles in DalriRioMain labels the same
        /// names.
        /// </summary>
        public override string GetAutoDlgPages()
        {
            // The names are separated by semicolons and end with one, in the same form as the
            // PageTitles string in DalriRioMain.
            return "Page1001;Page1002;";
        }

        /// <summary>
        /// Builds page 1001. Each control is created only when OnBeforeCreateSubFormControl allows
        /// bridator ID, and OnAfterCreateSubFormControl then receives the finished control.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1001()
        {
            // The subform gets the same name that CreateSubFormByName matched.
            ICraftsSubForm oSubForm = FORM.Create_SubForm("Page1001");
            // Every block follows the same pattern: ask the before-hook about the ID, build the
            // control with its callbacks, add it, then pass it to the after-hook. When an ID is
            // refused, that control is left off the page and its after-hook is skipped.
            if (OnBeforeCreateSubFormControl(oSubForm, 1001) == true)
            {
                IVbsGroupbox oControl = Create_Page1001_IVbsGroupbox_1001();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 1001, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 1002) == true)
            {
                IVbsGroupbox oControl = Create_Page1001_IVbsGroupbox_1002();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 1002, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 1003) == true)
            {
                IVbsGroupbox oControl = Create_Page1001_IVbsGroupbox_1003();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 1003, oControl);
            }

            // The two read-only header edits follow the three group boxes.
            if (OnBeforeCreateSubFormControl(oSubForm, 2001) == true)
            {
                IVbsEdit oControl = Create_Page1001_IVbsEdit_2001();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2001, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2002) == true)
            {
                IVbsEdit oControl = Create_Page1001_IVbsEdit_2002();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2002, oControl);
            }

            // The left column follows in screen order, from the checkbox at y 48 down to the
            // Material pair at y 160.
            if (OnBeforeCreateSubFormControl(oSubForm, 2003) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2003();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2003, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2004) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2004();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2004, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2031) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2031();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2031, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2009) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2009();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2009, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2005) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2005();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2005, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2036) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2036();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2036, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2006) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2006();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2006, oControl);
            }

            // Each combo is added right after the checkbox on its row: 2006 then 2019, 2008 then
            // 2020, and 2032 then 2033.
            if (OnBeforeCreateSubFormControl(oSubForm, 2019) == true)
            {
                IVbsCombobox oControl = Create_Page1001_IVbsCombobox_2019();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2019, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2008) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2008();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2008, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2020) == true)
            {
                IVbsCombobox oControl = Create_Page1001_IVbsCombobox_2020();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2020, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2032) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2032();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2032, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2033) == true)
            {
                IVbsCombobox oControl = Create_Page1001_IVbsCombobox_2033();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2033, oControl);
            }

            // The right column starts here, again row by row, from the blank-line pair at y 48
            // down to the accessories pair at y 188.
            if (OnBeforeCreateSubFormControl(oSubForm, 2010) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2010();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2010, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2017) == true)
            {
                IVbsCombobox oControl = Create_Page1001_IVbsCombobox_2017();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2017, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2011) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2011();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2011, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2012) == true)
            {
                IVbsCombobox oControl = Create_Page1001_IVbsCombobox_2012();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2012, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2034) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2034();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2034, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2035) == true)
            {
                IVbsCombobox oControl = Create_Page1001_IVbsCombobox_2035();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2035, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2013) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2013();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2013, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2015) == true)
            {
                IVbsCombobox oControl = Create_Page1001_IVbsCombobox_2015();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2015, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2007) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2007();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2007, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2018) == true)
            {
                IVbsCombobox oControl = Create_Page1001_IVbsCombobox_2018();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2018, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2021) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2021();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2021, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2023) == true)
            {
                IVbsCombobox oControl = Create_Page1001_IVbsCombobox_2023();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2023, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2022) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2022();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2022, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2024) == true)
            {
                IVbsCombobox oControl = Create_Page1001_IVbsCombobox_2024();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2024, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2025) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2025();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2025, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2027) == true)
            {
                IVbsCombobox oControl = Create_Page1001_IVbsCombobox_2027();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2027, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2014) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2014();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2014, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2016) == true)
            {
                IVbsCombobox oControl = Create_Page1001_IVbsCombobox_2016();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2016, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2026) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2026();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2026, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2028) == true)
            {
                IVbsCombobox oControl = Create_Page1001_IVbsCombobox_2028();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2028, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2029) == true)
            {
                IVbsCheckbox oControl = Create_Page1001_IVbsCheckbox_2029();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2029, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2030) == true)
            {
                IVbsCombobox oControl = Create_Page1001_IVbsCombobox_2030();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2030, oControl);
            }

            // The two buttons are added last, below both group boxes.
            if (OnBeforeCreateSubFormControl(oSubForm, 2037) == true)
            {
                IVbsPushButton oControl = Create_Page1001_IVbsPushButton_2037();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2037, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2038) == true)
            {
                IVbsPushButton oControl = Create_Page1001_IVbsPushButton_2038();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2038, oControl);
            }
            // The page is returned even when the hooks refused every control.
            return oSubForm;
        }

        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
        {
            // Header frame across the top. It starts at y 2 with height 28, so it ends at y 30,
            // just above the option frames that start at y 32.
            IVbsGroupbox oControl = FORM.Create_IVbsGroupbox("C1001");
            oControl.Text = "Ebene";
            oControl.x = 2;
            oControl.y = 2;
            oControl.cx = -2;
            oControl.cy = 28;
            oControl.Visible = true;
            oControl.Enabled = true;
            return oControl;
        }

        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1002()
        {
            IVbsGroupbox oControl = FORM.Create_IVbsGroupbox("C1002");
            oControl.Text = "Optionen Vorlauf";
            oControl.x = 2;
            oControl.y = 32;
            // Left frame: x 2 plus width 160 ends at 162, which leaves a 2-unit gap before the
            // right frame at x 164.
            oControl.cx = 160;
            oControl.cy = 170;
            oControl.Visible = true;
            oControl.Enabled = true;
            return oControl;
        }

        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1003()
        {
            IVbsGroupbox oControl = FORM.Create_IVbsGroupbox("C1003");
            oControl.Text = "Optionen Druck";
            oControl.x = 164;
            oControl.y = 32;
            oControl.cx = -2;
            // Both option frames are 170 high from y 32, so they end at y 202, 2 units above the
            // buttons at y 204.
            oControl.cy = 170;
            oControl.Visible = true;
            oControl.Enabled = true;
            return oControl;
        }

        private IVbsEdit Create_Page1001_IVbsEdit_2001()
        {
            IVbsEdit oControl = FORM.Create_IVbsEdit("C2001");
            oControl.Text = "PosNr";
            oControl.x = 8;
            oControl.y = 14;
            oControl.cx = 50;
            oControl.cy = 12;
            oControl.Visible = true;
            // Disabled and out of the tab order, so the header number cannot be edited here.
            oControl.Enabled = false;
            oControl.TabStop = false;
            oControl.BackColor = 14869204;
            // The header edits are read-only and get their value only through OnGetSource.
            oControl.OnGetSource += Source_Page1001_C2001;
            return oControl;
        }

        private IVbsEdit Create_Page1001_IVbsEdit_2002()
        {
            IVbsEdit oControl = FORM.Create_IVbsEdit("C2002");
            oControl.Text = "PosText";
            oControl.x = 60;
            oControl.y = 14;
            oControl.cx = -6;
            oControl.cy = 12;
            oControl.Visible = true;
            oControl.Enabled = false;
            oControl.TabStop = false;
            oControl.BackColor = 14869204;
            oControl.OnGetSource += Source_Page1001_C2002;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2003()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2003");
            oControl.Text = "Einkaufspreise aus Artikelstamm holen";
            oControl.x = 8;
            oControl.y = 48;
            // The left-column checkboxes are 140 wide from x 8 and end at 148, inside the frame
            // that ends at 162.
            oControl.cx = 140;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2003;
            oControl.OnClick += OnClick_Page1001_C2003;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2004()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2004");
            oControl.Text = "Nichteiseneinkauf auf Tagespreisbasis neu berechnen";
            oControl.x = 8;
            // The rows are 14 units apart: 48, 62, 76 and so on.
            oControl.y = 62;
            oControl.cx = 140;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2004;
            oControl.OnClick += OnClick_Page1001_C2004;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2031()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2031");
            oControl.Text = "Stammdaten aus Positionsnummer ermitteln";
            oControl.x = 8;
            oControl.y = 76;
            oControl.cx = 140;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2031;
            oControl.OnClick += OnClick_Page1001_C2031;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2009()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2009");
            // Same caption as C2011 on page 1002, and both bind m_Option7.
            oControl.Text = "VK1 Material neu berechnen";
            oControl.x = 8;
            oControl.y = 90;
            oControl.cx = 140;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2009;
            oControl.OnClick += OnClick_Page1001_C2009;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2005()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2005");
            oControl.Text = "leere Artikelnummern durch Positionsnummer ersetzen";
            oControl.x = 8;
            oControl.y = 104;
            oControl.cx = 140;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2005;
            oControl.OnClick += OnClick_Page1001_C2005;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2036()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2036");
            oControl.Text = "Zeit und VK1 Lohn aus Stammdaten ermitteln";
            oControl.x = 8;
            oControl.y = 118;
            oControl.cx = 140;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2036;
            oControl.OnClick += OnClick_Page1001_C2036;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2006()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2006");
            // Has no caption of its own. The combo C2019 beside it carries the wording.
            oControl.Text = "";
            oControl.x = 8;
            oControl.y = 132;
            // Width 10 from x 8 ends at 18, where the combo starts.
            oControl.cx = 10;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2006;
            oControl.OnClick += OnClick_Page1001_C2006;
            return oControl;
        }

        private IVbsCombobox Create_Page1001_IVbsCombobox_2019()
        {
            IVbsCombobox oControl = FORM.Create_IVbsCombobox("C2019");
            oControl.Text = "VK2Combo";
            oControl.x = 18;
            // Sits one unit above its checkbox row at y 132, as every combo beside a checkbox on
            // this page does.
            oControl.y = 131;
            // x 18 plus width 138 ends at 156, inside the left frame.
            oControl.cx = 138;
            oControl.cy = 100;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2019;
            // Combos are wired through OnChange, while checkboxes use OnClick.
            oControl.OnChange += OnChange_Page1001_C2019;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2008()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2008");
            // Has no caption. The Lohn combo C2020 beside it carries the text.
            oControl.Text = "";
            oControl.x = 8;
            oControl.y = 146;
            oControl.cx = 10;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2008;
            oControl.OnClick += OnClick_Page1001_C2008;
            return oControl;
        }

        private IVbsCombobox Create_Page1001_IVbsCombobox_2020()
        {
            IVbsCombobox oControl = FORM.Create_IVbsCombobox("C2020");
            oControl.Text = "LohnCombo";
            oControl.x = 18;
            oControl.y = 145;
            oControl.cx = 138;
            oControl.cy = 100;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2020;
            oControl.OnChange += OnChange_Page1001_C2020;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2032()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2032");
            // Has no caption. The Material combo C2033 beside it carries the text.
            oControl.Text = "";
            oControl.x = 8;
            oControl.y = 160;
            oControl.cx = 10;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2032;
            oControl.OnClick += OnClick_Page1001_C2032;
            return oControl;
        }

        private IVbsCombobox Create_Page1001_IVbsCombobox_2033()
        {
            IVbsCombobox oControl = FORM.Create_IVbsCombobox("C2033");
            oControl.Text = "MatCombo";
            oControl.x = 18;
            oControl.y = 159;
            oControl.cx = 138;
            oControl.cy = 100;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2033;
            oControl.OnChange += OnChange_Page1001_C2033;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2010()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2010");
            // Has no caption. The blank-line combo C2017 beside it carries the text.
            oControl.Text = "";
            oControl.x = 170;
            oControl.y = 48;
            oControl.cx = 10;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2010;
            oControl.OnClick += OnClick_Page1001_C2010;
            return oControl;
        }

        private IVbsCombobox Create_Page1001_IVbsCombobox_2017()
        {
            IVbsCombobox oControl = FORM.Create_IVbsCombobox("C2017");
            oControl.Text = "ZeileCombo";
            // The right-column combos start at x 180 and are 138 wide, so they end at 318.
            oControl.x = 180;
            oControl.y = 47;
            oControl.cx = 138;
            oControl.cy = 100;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2017;
            oControl.OnChange += OnChange_Page1001_C2017;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2011()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2011");
            oControl.Text = "Druckfolge ändern auf";
            oControl.x = 170;
            oControl.y = 62;
            // Width 70 from x 170 ends at 240, where the narrower print-order combo starts.
            oControl.cx = 70;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2011;
            oControl.OnClick += OnClick_Page1001_C2011;
            return oControl;
        }

        private IVbsCombobox Create_Page1001_IVbsCombobox_2012()
        {
            IVbsCombobox oControl = FORM.Create_IVbsCombobox("C2012");
            oControl.Text = "KzDruck";
            oControl.x = 240;
            oControl.y = 61;
            // Width 78 from x 240 also ends at 318, in line with the full-width combos.
            oControl.cx = 78;
            oControl.cy = 100;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2012;
            oControl.OnChange += OnChange_Page1001_C2012;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2034()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2034");
            oControl.Text = "Druckfolge für Titel";
            oControl.x = 170;
            oControl.y = 76;
            oControl.cx = 70;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2034;
            oControl.OnClick += OnClick_Page1001_C2034;
            return oControl;
        }

        private IVbsCombobox Create_Page1001_IVbsCombobox_2035()
        {
            IVbsCombobox oControl = FORM.Create_IVbsCombobox("C2035");
            oControl.Text = "nKzDrkTitel";
            oControl.x = 240;
            oControl.y = 75;
            oControl.cx = 78;
            oControl.cy = 100;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2035;
            oControl.OnChange += OnChange_Page1001_C2035;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2013()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2013");
            // Has no caption. The deviating-print combo C2015 carries the text. It also has no
            // Enable callback, because it is the switch for the group below it.
            oControl.Text = "";
            oControl.x = 170;
            oControl.y = 90;
            oControl.cx = 10;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2013;
            oControl.OnClick += OnClick_Page1001_C2013;
            return oControl;
        }

        private IVbsCombobox Create_Page1001_IVbsCombobox_2015()
        {
            IVbsCombobox oControl = FORM.Create_IVbsCombobox("C2015");
            oControl.Text = "AbwDruckCombo";
            oControl.x = 180;
            oControl.y = 89;
            oControl.cx = 138;
            oControl.cy = 100;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2015;
            oControl.OnChange += OnChange_Page1001_C2015;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2007()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2007");
            oControl.Text = "";
            oControl.x = 170;
            oControl.y = 104;
            oControl.cx = 10;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2007;
            // Registers the callback that enables this control only while m_Option5 is set.
            oControl.OnGetEnabled += Enable_Page1001_C2007;
            oControl.OnClick += OnClick_Page1001_C2007;
            return oControl;
        }

        private IVbsCombobox Create_Page1001_IVbsCombobox_2018()
        {
            IVbsCombobox oControl = FORM.Create_IVbsCombobox("C2018");
            oControl.Text = "MengeCombo";
            oControl.x = 180;
            oControl.y = 103;
            oControl.cx = 138;
            oControl.cy = 100;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2018;
            // Follows the same Enable rule as C2007.
            oControl.OnGetEnabled += Enable_Page1001_C2018;
            oControl.OnChange += OnChange_Page1001_C2018;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2021()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2021");
            oControl.Text = "";
            oControl.x = 170;
            oControl.y = 118;
            oControl.cx = 10;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2021;
            oControl.OnGetEnabled += Enable_Page1001_C2021;
            oControl.OnClick += OnClick_Page1001_C2021;
            return oControl;
        }

        private IVbsCombobox Create_Page1001_IVbsCombobox_2023()
        {
            IVbsCombobox oControl = FORM.Create_IVbsCombobox("C2023");
            oControl.Text = "EPCombo";
            oControl.x = 180;
            oControl.y = 117;
            oControl.cx = 138;
            oControl.cy = 100;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2023;
            oControl.OnGetEnabled += Enable_Page1001_C2023;
            oControl.OnChange += OnChange_Page1001_C2023;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2022()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2022");
            oControl.Text = "";
            oControl.x = 170;
            oControl.y = 132;
            oControl.cx = 10;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2022;
            oControl.OnGetEnabled += Enable_Page1001_C2022;
            oControl.OnClick += OnClick_Page1001_C2022;
            return oControl;
        }

        private IVbsCombobox Create_Page1001_IVbsCombobox_2024()
        {
            IVbsCombobox oControl = FORM.Create_IVbsCombobox("C2024");
            oControl.Text = "GPCombo";
            oControl.x = 180;
            oControl.y = 131;
            oControl.cx = 138;
            oControl.cy = 100;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2024;
            oControl.OnGetEnabled += Enable_Page1001_C2024;
            oControl.OnChange += OnChange_Page1001_C2024;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2025()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2025");
            oControl.Text = "";
            oControl.x = 170;
            oControl.y = 146;
            oControl.cx = 10;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2025;
            oControl.OnGetEnabled += Enable_Page1001_C2025;
            oControl.OnClick += OnClick_Page1001_C2025;
            return oControl;
        }

        private IVbsCombobox Create_Page1001_IVbsCombobox_2027()
        {
            IVbsCombobox oControl = FORM.Create_IVbsCombobox("C2027");
            oControl.Text = "UPosCombo";
            oControl.x = 180;
            oControl.y = 145;
            oControl.cx = 138;
            oControl.cy = 100;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2027;
            oControl.OnGetEnabled += Enable_Page1001_C2027;
            oControl.OnChange += OnChange_Page1001_C2027;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2014()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2014");
            oControl.Text = "";
            oControl.x = 170;
            oControl.y = 160;
            oControl.cx = 10;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2014;
            oControl.OnGetEnabled += Enable_Page1001_C2014;
            oControl.OnClick += OnClick_Page1001_C2014;
            return oControl;
        }

        private IVbsCombobox Create_Page1001_IVbsCombobox_2016()
        {
            IVbsCombobox oControl = FORM.Create_IVbsCombobox("C2016");
            oControl.Text = "UPosMengeCombo";
            oControl.x = 180;
            oControl.y = 159;
            oControl.cx = 138;
            oControl.cy = 100;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2016;
            oControl.OnGetEnabled += Enable_Page1001_C2016;
            oControl.OnChange += OnChange_Page1001_C2016;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2026()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2026");
            oControl.Text = "";
            oControl.x = 170;
            // The right column continues 14 units apart past the left column's last row at 160,
            // reaching 174 and 188.
            oControl.y = 174;
            oControl.cx = 10;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2026;
            oControl.OnGetEnabled += Enable_Page1001_C2026;
            oControl.OnClick += OnClick_Page1001_C2026;
            return oControl;
        }

        private IVbsCombobox Create_Page1001_IVbsCombobox_2028()
        {
            IVbsCombobox oControl = FORM.Create_IVbsCombobox("C2028");
            oControl.Text = "UPosPrCombo";
            oControl.x = 180;
            oControl.y = 173;
            oControl.cx = 138;
            oControl.cy = 100;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2028;
            oControl.OnGetEnabled += Enable_Page1001_C2028;
            oControl.OnChange += OnChange_Page1001_C2028;
            return oControl;
        }

        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2029()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2029");
            oControl.Text = "";
            oControl.x = 170;
            oControl.y = 188;
            oControl.cx = 10;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2029;
            oControl.OnGetEnabled += Enable_Page1001_C2029;
            oControl.OnClick += OnClick_Page1001_C2029;
            return oControl;
        }

        private IVbsCombobox Create_Page1001_IVbsCombobox_2030()
        {
            IVbsCombobox oControl = FORM.Create_IVbsCombobox("C2030");
            oControl.Text = "ZubeCombo";
            oControl.x = 180;
            oControl.y = 187;
            oControl.cx = 138;
            oControl.cy = 100;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1001_C2030;
            oControl.OnGetEnabled += Enable_Page1001_C2030;
            oControl.OnChange += OnChange_Page1001_C2030;
            return oControl;
        }

        private IVbsPushButton Create_Page1001_IVbsPushButton_2037()
        {
            IVbsPushButton oControl = FORM.Create_IVbsPushButton("C2037");
            oControl.Text = "Übernehmen";
            // The buttons sit side by side: -96 plus width 46 gives -50, which is 2 units before
            // the cancel button at -48.
            oControl.x = -96;
            // y 204 places the buttons 2 units below the frames' lower edge at 202.
            oControl.y = 204;
            oControl.cx = 46;
            oControl.cy = 14;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            // The click handler posts OnCmdAccept instead of ending the dialog itself.
            oControl.OnClick += OnClick_Page1001_C2037;
            return oControl;
        }

        private IVbsPushButton Create_Page1001_IVbsPushButton_2038()
        {
            IVbsPushButton oControl = FORM.Create_IVbsPushButton("C2038");
            oControl.Text = "Abbrechen";
            oControl.x = -48;
            oControl.y = 204;
            oControl.cx = 46;
            oControl.cy = 14;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            // Cancel ends the modal run without setting m_Success.
            oControl.OnClick += OnClick_Page1001_C2038;
            return oControl;
        }

        /// <summary>
        /// Builds page 1002 in the same way as page 1001. Control IDs are local to each page, so an
        /// ID such as 2015 or 2017 means a different control here than on page 1001.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1002()
        {
            ICraftsSubForm oSubForm = FORM.Create_SubForm("Page1002");
            // Uses the same hook pattern as page 1001. The group boxes reuse the names C1001 to
            // C1003 but have other captions.
            if (OnBeforeCreateSubFormControl(oSubForm, 1001) == true)
            {
                IVbsGroupbox oControl = Create_Page1002_IVbsGroupbox_1001();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 1001, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 1002) == true)
            {
                IVbsGroupbox oControl = Create_Page1002_IVbsGroupbox_1002();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 1002, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 1003) == true)
            {
                IVbsGroupbox oControl = Create_Page1002_IVbsGroupbox_1003();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 1003, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2001) == true)
            {
                IVbsEdit oControl = Create_Page1002_IVbsEdit_2001();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2001, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2002) == true)
            {
                IVbsEdit oControl = Create_Page1002_IVbsEdit_2002();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2002, oControl);
            }

            // In the left column, each value edit follows its checkbox in the add order, for
            // example 2003 then 2007 and 2004 then 2008.
            if (OnBeforeCreateSubFormControl(oSubForm, 2003) == true)
            {
                IVbsCheckbox oControl = Create_Page1002_IVbsCheckbox_2003();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2003, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2007) == true)
            {
                IVbsEdit oControl = Create_Page1002_IVbsEdit_2007();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2007, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2004) == true)
            {
                IVbsCheckbox oControl = Create_Page1002_IVbsCheckbox_2004();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2004, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2008) == true)
            {
                IVbsEdit oControl = Create_Page1002_IVbsEdit_2008();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2008, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2005) == true)
            {
                IVbsCheckbox oControl = Create_Page1002_IVbsCheckbox_2005();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2005, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2009) == true)
            {
                IVbsEdit oControl = Create_Page1002_IVbsEdit_2009();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2009, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2006) == true)
            {
                IVbsCheckbox oControl = Create_Page1002_IVbsCheckbox_2006();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2006, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2010) == true)
            {
                IVbsEdit oControl = Create_Page1002_IVbsEdit_2010();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2010, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2012) == true)
            {
                IVbsCheckbox oControl = Create_Page1002_IVbsCheckbox_2012();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2012, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2013) == true)
            {
                IVbsEdit oControl = Create_Page1002_IVbsEdit_2013();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2013, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2011) == true)
            {
                IVbsCheckbox oControl = Create_Page1002_IVbsCheckbox_2011();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2011, oControl);
            }

            // Right-column pairs follow: checkbox 2014 with combo 2015, 2016 with 2017, then the
            // surcharge and percentage checkboxes with their edits.
            if (OnBeforeCreateSubFormControl(oSubForm, 2014) == true)
            {
                IVbsCheckbox oControl = Create_Page1002_IVbsCheckbox_2014();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2014, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2015) == true)
            {
                IVbsCombobox oControl = Create_Page1002_IVbsCombobox_2015();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2015, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2016) == true)
            {
                IVbsCheckbox oControl = Create_Page1002_IVbsCheckbox_2016();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2016, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2017) == true)
            {
                IVbsCombobox oControl = Create_Page1002_IVbsCombobox_2017();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2017, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2018) == true)
            {
                IVbsCheckbox oControl = Create_Page1002_IVbsCheckbox_2018();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2018, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2019) == true)
            {
                IVbsEdit oControl = Create_Page1002_IVbsEdit_2019();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2019, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2020) == true)
            {
                IVbsCheckbox oControl = Create_Page1002_IVbsCheckbox_2020();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2020, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2021) == true)
            {
                IVbsEdit oControl = Create_Page1002_IVbsEdit_2021();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2021, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2022) == true)
            {
                IVbsCheckbox oControl = Create_Page1002_IVbsCheckbox_2022();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2022, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2024) == true)
            {
                IVbsEdit oControl = Create_Page1002_IVbsEdit_2024();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2024, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2025) == true)
            {
                IVbsCheckbox oControl = Create_Page1002_IVbsCheckbox_2025();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2025, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2026) == true)
            {
                IVbsEdit oControl = Create_Page1002_IVbsEdit_2026();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2026, oControl);
            }

            // The buttons come last, with IDs 2023 and 2027 in place of page 1001's 2037 and 2038.
            if (OnBeforeCreateSubFormControl(oSubForm, 2023) == true)
            {
                IVbsPushButton oControl = Create_Page1002_IVbsPushButton_2023();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2023, oControl);
            }

            if (OnBeforeCreateSubFormControl(oSubForm, 2027) == true)
            {
                IVbsPushButton oControl = Create_Page1002_IVbsPushButton_2027();
                oSubForm.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubForm, 2027, oControl);
            }
            return oSubForm;
        }

        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1001()
        {
            // Uses the same geometry as the page 1001 header frame, so the header sits in the same
            // place on both pages.
            IVbsGroupbox oControl = FORM.Create_IVbsGroupbox("C1001");
            oControl.Text = "Ebene";
            oControl.x = 2;
            oControl.y = 2;
            oControl.cx = -2;
            oControl.cy = 28;
            oControl.Visible = true;
            oControl.Enabled = true;
            return oControl;
        }

        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1002()
        {
            IVbsGroupbox oControl = FORM.Create_IVbsGroupbox("C1002");
            oControl.Text = "Werte ändern in...";
            oControl.x = 2;
            oControl.y = 32;
            // Same width of 160 as the page 1001 left frame.
            oControl.cx = 160;
            oControl.cy = 170;
            oControl.Visible = true;
            oControl.Enabled = true;
            return oControl;
        }

        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1003()
        {
            IVbsGroupbox oControl = FORM.Create_IVbsGroupbox("C1003");
            oControl.Text = "Kalkulationsgrundlagen";
            oControl.x = 164;
            oControl.y = 32;
            oControl.cx = -2;
            oControl.cy = 170;
            oControl.Visible = true;
            oControl.Enabled = true;
            return oControl;
        }

        private IVbsEdit Create_Page1002_IVbsEdit_2001()
        {
            IVbsEdit oControl = FORM.Create_IVbsEdit("C2001");
            oControl.Text = "PosNr";
            oControl.x = 8;
            oControl.y = 14;
            oControl.cx = 50;
            oControl.cy = 12;
            oControl.Visible = true;
            // A read-only header edit, identical to the one on page 1001.
            oControl.Enabled = false;
            oControl.TabStop = false;
            oControl.BackColor = 14869204;
            oControl.OnGetSource += Source_Page1002_C2001;
            return oControl;
        }

        private IVbsEdit Create_Page1002_IVbsEdit_2002()
        {
            IVbsEdit oControl = FORM.Create_IVbsEdit("C2002");
            oControl.Text = "PosText";
            oControl.x = 60;
            oControl.y = 14;
            oControl.cx = -6;
            oControl.cy = 12;
            oControl.Visible = true;
            oControl.Enabled = false;
            oControl.TabStop = false;
            oControl.BackColor = 14869204;
            oControl.OnGetSource += Source_Page1002_C2002;
            return oControl;
        }

        private IVbsCheckbox Create_Page1002_IVbsCheckbox_2003()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2003");
            oControl.Text = "Rabatt 1 ändern";
            oControl.x = 8;
            oControl.y = 48;
            // The left-column checkboxes here are 106 wide. From x 8 they end at 114, 2 units
            // before the value edits at x 116.
            oControl.cx = 106;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1002_C2003;
            oControl.OnClick += OnClick_Page1002_C2003;
            return oControl;
        }

        private IVbsEdit Create_Page1002_IVbsEdit_2007()
        {
            IVbsEdit oControl = FORM.Create_IVbsEdit("C2007");
            // This Text value is only a caption. The value shown comes from Source_Page1002_C2007.
            oControl.Text = "LTrim(SYSTEM.FormatDouble(mEingabe.m_nRab1,6,2))";
            // x 116 plus width 40 ends at 156, inside the left frame that ends at 162.
            oControl.x = 116;
            oControl.y = 46;
            oControl.cx = 40;
            oControl.cy = 12;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            // TextLimit 6 matches the width 6 that Source_Page1002_C2007 passes to FormatDouble.
            oControl.TextLimit = 6;
            oControl.Decimals = 2;
            oControl.OnGetSource += Source_Page1002_C2007;
            oControl.OnGetEnabled += Enable_Page1002_C2007;
            // Edits are wired through OnValidate2, which calls the handler that stores the typed
            // value.
            oControl.OnValidate2 += OnValidate_Page1002_C2007;
            return oControl;
        }

        private IVbsCheckbox Create_Page1002_IVbsCheckbox_2004()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2004");
            oControl.Text = "Rabatt 2 ändern";
            oControl.x = 8;
            oControl.y = 62;
            oControl.cx = 106;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1002_C2004;
            oControl.OnClick += OnClick_Page1002_C2004;
            return oControl;
        }

        private IVbsEdit Create_Page1002_IVbsEdit_2008()
        {
            IVbsEdit oControl = FORM.Create_IVbsEdit("C2008");
            oControl.Text = "LTrim(SYSTEM.FormatDouble(mEingabe.m_nRab2,6,2))";
            oControl.x = 116;
            oControl.y = 60;
            oControl.cx = 40;
            oControl.cy = 12;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.TextLimit = 6;
            oControl.Decimals = 2;
            oControl.OnGetSource += Source_Page1002_C2008;
            oControl.OnGetEnabled += Enable_Page1002_C2008;
            oControl.OnValidate2 += OnValidate_Page1002_C2008;
            return oControl;
        }

        private IVbsCheckbox Create_Page1002_IVbsCheckbox_2005()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2005");
            oControl.Text = "Kalkulationsgruppe";
            oControl.x = 8;
            oControl.y = 76;
            oControl.cx = 106;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1002_C2005;
            oControl.OnClick += OnClick_Page1002_C2005;
            return oControl;
        }

        private IVbsEdit Create_Page1002_IVbsEdit_2009()
        {
            IVbsEdit oControl = FORM.Create_IVbsEdit("C2009");
            // This text is only a caption. Source_Page1002_C2009 supplies the value that is shown.
            oControl.Text = "CStr(mEingabe.m_nKGruppe)";
            oControl.x = 116;
            oControl.y = 74;
            oControl.cx = 40;
            oControl.cy = 12;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            // Limits input to two characters, which is the same width the calculation group is
            // shown with.
            oControl.TextLimit = 2;
            oControl.OnGetSource += Source_Page1002_C2009;
            oControl.OnGetEnabled += Enable_Page1002_C2009;
            oControl.OnValidate2 += OnValidate_Page1002_C2009;
            return oControl;
        }

        private IVbsCheckbox Create_Page1002_IVbsCheckbox_2006()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2006");
            oControl.Text = "Beschaffungskennzeichen";
            oControl.x = 8;
            oControl.y = 90;
            oControl.cx = 106;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1002_C2006;
            oControl.OnClick += OnClick_Page1002_C2006;
            return oControl;
        }

        private IVbsEdit Create_Page1002_IVbsEdit_2010()
        {
            IVbsEdit oControl = FORM.Create_IVbsEdit("C2010");
            // This text is only a caption. The value comes from Source_Page1002_C2010.
            oControl.Text = "mEingabe.m_bsBeschKZ";
            oControl.x = 116;
            oControl.y = 88;
            oControl.cx = 40;
            oControl.cy = 12;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1002_C2010;
            oControl.OnGetEnabled += Enable_Page1002_C2010;
            oControl.OnValidate2 += OnValidate_Page1002_C2010;
            return oControl;
        }

        private IVbsCheckbox Create_Page1002_IVbsCheckbox_2012()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2012");
            oControl.Text = "Kreditorennummer";
            oControl.x = 8;
            oControl.y = 104;
            oControl.cx = 106;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1002_C2012;
            oControl.OnClick += OnClick_Page1002_C2012;
            return oControl;
        }

        private IVbsEdit Create_Page1002_IVbsEdit_2013()
        {
            IVbsEdit oControl = FORM.Create_IVbsEdit("C2013");
            oControl.Text = "Kreditor";
            oControl.x = 116;
            oControl.y = 102;
            oControl.cx = 40;
            oControl.cy = 12;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.TextLimit = 20;
            oControl.OnGetSource += Source_Page1002_C2013;
            oControl.OnGetEnabled += Enable_Page1002_C2013;
            oControl.OnValidate2 += OnValidate_Page1002_C2013;
            return oControl;
        }

        private IVbsCheckbox Create_Page1002_IVbsCheckbox_2011()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2011");
            // Same caption and flag as C2009 on page 1001.
            oControl.Text = "VK1 Material neu berechnen";
            oControl.x = 8;
            oControl.y = 118;
            oControl.cx = 106;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1002_C2011;
            oControl.OnClick += OnClick_Page1002_C2011;
            return oControl;
        }

        private IVbsCheckbox Create_Page1002_IVbsCheckbox_2014()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2014");
            // Has no caption. The non-ferrous combo C2015 carries the text.
            oControl.Text = "";
            oControl.x = 170;
            oControl.y = 48;
            oControl.cx = 10;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1002_C2014;
            oControl.OnClick += OnClick_Page1002_C2014;
            return oControl;
        }

        private IVbsCombobox Create_Page1002_IVbsCombobox_2015()
        {
            IVbsCombobox oControl = FORM.Create_IVbsCombobox("C2015");
            oControl.Text = "RWEG-Ne-Combo";
            oControl.x = 180;
            // On this page the combo sits 2 units above its checkbox row at y 48, not 1 unit as on
            // page 1001.
            oControl.y = 46;
            oControl.cx = 138;
            oControl.cy = 100;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1002_C2015;
            oControl.OnChange += OnChange_Page1002_C2015;
            return oControl;
        }

        private IVbsCheckbox Create_Page1002_IVbsCheckbox_2016()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2016");
            // Has no caption. The accessories combo C2017 carries the text.
            oControl.Text = "";
            oControl.x = 170;
            oControl.y = 62;
            oControl.cx = 10;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1002_C2016;
            oControl.OnClick += OnClick_Page1002_C2016;
            return oControl;
        }

        private IVbsCombobox Create_Page1002_IVbsCombobox_2017()
        {
            IVbsCombobox oControl = FORM.Create_IVbsCombobox("C2017");
            oControl.Text = "RWEG-ZB-Combo";
            oControl.x = 180;
            oControl.y = 60;
            oControl.cx = 138;
            oControl.cy = 100;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1002_C2017;
            oControl.OnChange += OnChange_Page1002_C2017;
            return oControl;
        }

        private IVbsCheckbox Create_Page1002_IVbsCheckbox_2018()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2018");
            // The caption starts with two spaces, as the other captioned right-column checkboxes
            // on this page do.
            oControl.Text = "  Aufschlag Lohn %";
            oControl.x = 170;
            oControl.y = 76;
            // x 170 plus width 106 ends at 276, 2 units before the edit at x 278.
            oControl.cx = 106;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1002_C2018;
            oControl.OnClick += OnClick_Page1002_C2018;
            return oControl;
        }

        private IVbsEdit Create_Page1002_IVbsEdit_2019()
        {
            IVbsEdit oControl = FORM.Create_IVbsEdit("C2019");
            oControl.Text = "Eingabefeld";
            // x 278 plus width 40 ends at 318, the same right edge as the combos.
            oControl.x = 278;
            oControl.y = 74;
            oControl.cx = 40;
            oControl.cy = 12;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.TextLimit = 6;
            oControl.Decimals = 2;
            oControl.OnGetSource += Source_Page1002_C2019;
            oControl.OnGetEnabled += Enable_Page1002_C2019;
            oControl.OnValidate2 += OnValidate_Page1002_C2019;
            return oControl;
        }

        private IVbsCheckbox Create_Page1002_IVbsCheckbox_2020()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2020");
            oControl.Text = "  Aufschlag Material %";
            oControl.x = 170;
            oControl.y = 90;
            oControl.cx = 106;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1002_C2020;
            oControl.OnClick += OnClick_Page1002_C2020;
            return oControl;
        }

        private IVbsEdit Create_Page1002_IVbsEdit_2021()
        {
            IVbsEdit oControl = FORM.Create_IVbsEdit("C2021");
            oControl.Text = "Eingabefeld";
            oControl.x = 278;
            oControl.y = 88;
            oControl.cx = 40;
            oControl.cy = 12;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.TextLimit = 6;
            oControl.Decimals = 2;
            oControl.OnGetSource += Source_Page1002_C2021;
            oControl.OnGetEnabled += Enable_Page1002_C2021;
            oControl.OnValidate2 += OnValidate_Page1002_C2021;
            return oControl;
        }

        private IVbsCheckbox Create_Page1002_IVbsCheckbox_2022()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2022");
            oControl.Text = "  Prozent Fracht";
            oControl.x = 170;
            oControl.y = 104;
            oControl.cx = 106;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1002_C2022;
            // The Enable callback here reads GetFS_Bool(5342), not a mask flag.
            oControl.OnGetEnabled += Enable_Page1002_C2022;
            oControl.OnClick += OnClick_Page1002_C2022;
            return oControl;
        }

        private IVbsEdit Create_Page1002_IVbsEdit_2024()
        {
            IVbsEdit oControl = FORM.Create_IVbsEdit("C2024");
            oControl.Text = "Eingabefeld";
            oControl.x = 278;
            oControl.y = 102;
            oControl.cx = 40;
            oControl.cy = 12;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.TextLimit = 6;
            oControl.Decimals = 2;
            oControl.OnGetSource += Source_Page1002_C2024;
            oControl.OnGetEnabled += Enable_Page1002_C2024;
            oControl.OnValidate2 += OnValidate_Page1002_C2024;
            return oControl;
        }

        private IVbsCheckbox Create_Page1002_IVbsCheckbox_2025()
        {
            IVbsCheckbox oControl = FORM.Create_IVbsCheckbox("C2025");
            oControl.Text = "  Prozent Montage";
            oControl.x = 170;
            oControl.y = 118;
            oControl.cx = 106;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnGetSource += Source_Page1002_C2025;
            oControl.OnGetEnabled += Enable_Page1002_C2025;
            // Follows the same GetFS_Bool(5342) rule as the freight checkbox.
            oControl.OnClick += OnClick_Page1002_C2025;
            return oControl;
        }

        private IVbsEdit Create_Page1002_IVbsEdit_2026()
        {
            IVbsEdit oControl = FORM.Create_IVbsEdit("C2026");
            oControl.Text = "Eingabefeld";
            oControl.x = 278;
            oControl.y = 116;
            oControl.cx = 40;
            oControl.cy = 12;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.TextLimit = 6;
            oControl.Decimals = 2;
            oControl.OnGetSource += Source_Page1002_C2026;
            oControl.OnGetEnabled += Enable_Page1002_C2026;
            oControl.OnValidate2 += OnValidate_Page1002_C2026;
            return oControl;
        }

        private IVbsPushButton Create_Page1002_IVbsPushButton_2023()
        {
            IVbsPushButton oControl = FORM.Create_IVbsPushButton("C2023");
            oControl.Text = "Übernehmen";
            // Same position as the page 1001 Accept button.
            oControl.x = -96;
            oControl.y = 204;
            oControl.cx = 46;
            oControl.cy = 14;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.OnClick += OnClick_Page1002_C2023;
            return oControl;
        }

        private IVbsPushButton Create_Page1002_IVbsPushButton_2027()
        {
            IVbsPushButton oControl = FORM.Create_IVbsPushButton("C2027");
            oControl.Text = "Abbrechen";
            oControl.x = -48;
            oControl.y = 204;
            oControl.cx = 46;
            oControl.cy = 14;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            // Cancel ends the modal run without setting m_Success, like C2038 on page 1001.
            oControl.OnClick += OnClick_Page1002_C2027;
            return oControl;
        }
    }
}
