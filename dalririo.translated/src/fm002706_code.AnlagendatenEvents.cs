/*
 * Event handlers behind a maintenance-installation form with several subform pages. Each Source_
 * method supplies the value a control shows. The matching OnValidate, OnChange or OnClick handler
 * writes the input into the current record Data, saves it with DATA.Update, and redraws the
 * subform and often the toolbar so every Source_ method runs again. The grid pages Meldungen and
 * Abrechnen wrap the current grid row in a record object and hand most edits to oWartung.
 * OnSelect_ handlers switch the visible subform, and CreateSubFormByName builds a page when the
 * form asks for it by name.
 */
#pragma warning disable IDE0060 // Ungenutzter Parameter
namespace dalririo.translated
{
    using System.Linq;
    using craftsBase.Interfaces;
    using craftsBase.Modules;
    using saRecordLib;
    using craftsMgt.Database;

    public partial class fm002706_code : CVbsFormModule, Ifm002706_code
    {

        /// <summary>
        /// Takes the value typed into control 2018 as a key into recKundeRng. On a match, the
        /// record's m_DESTDEBNR is stored in Data.m_KdNrRng and saved. An empty input also enters
        /// this branch, so it copies whatever m_DESTDEBNR recKundeRng currently holds.
        /// </summary>
        public void OnValidate_Objekt_C2018()
        {
            int bsControl = 0;
            string bsSuchwert = "";

            bsControl = 2018;

            // Without a loaded record (Recno 0) or with m_Ident 0 there is nothing to write to, so
            // the input is dropped.
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }

            // The key passed to FindFirst is KeyStr of the input with width 15, and the length
            // argument 15 matches it.
            bsSuchwert = FORM.SubForm.GetControlData(bsControl);

            if (bsSuchwert == "" || recKundeRng.FindFirst(KeyStr(bsSuchwert, 15), 15))
            {
                // Workaround (da das Lookup noch nicht vollständig implementiert ist ...)
                // folgender Code wird benötigt, da sonst der Kundeninfo-Status verloren geht ...
                Data.m_KdNrRng = recKundeRng.m_DESTDEBNR;
                DATA.Update();
            }

            // Einstellung Rechnungsempfänger ermitteln	                                 
            recKundeRng.FindFirst(KeyStr(Data.m_KdNrRng, 15), 15);

            // recKundeRng has just been repositioned on the stored number, so redrawing makes the
            // Source_Objekt_C2019 to C2026 fields show that record's name, street, place and phone
            // numbers.
            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
        }

        /// <summary>
        /// The button has no text of its own, so its source is an empty string.
        /// </summary>
        public object Source_Objekt_C2027()
        {
            return "";
        }

        /// <summary>
        /// The click and properties events of this button share OnSearchRngAdr and differ only in
        /// the flag: false here, true for the properties event below.
        /// </summary>
        public void OnClick_Objekt_C2027()
        {
            // Search-Button
            OnSearchRngAdr(false);
            return;
        }

        public void OnProperties_Objekt_C2027()
        {
            // Lookup-Button
            OnSearchRngAdr(true);
            return;
        }

        public object Source_Objekt_C2019()
        {
            // These source methods read straight from recKundeRng, so they show whichever record
            // OnValidate_Objekt_C2018 last positioned it on.
            return recKundeRng.m_Name1;
        }

        public object Source_Objekt_C2020()
        {
            return recKundeRng.m_Strasse;
        }

        public object Source_Objekt_C2021()
        {
            // The postal code goes through SavedLeft with length 8 and then RTrim. A single space
            // and the place name follow, for example postal code "12345" with place "Bonn" gives
            // "12345 Bonn".
            return RTrim(SavedLeft(recKundeRng.m_Plz, 8)) + " " + recKundeRng.m_Ort;
        }

        public object Source_Objekt_C2023()
        {
            return recKundeRng.m_Telefon1;
        }

        /// <summary>
        /// The properties event of each phone field passes that field's number from recKundeRng to
        /// PhoneCall. The same pattern repeats for C2024, C2025 and C2026.
        /// </summary>
        public void OnProperties_Objekt_C2023()
        {
            // Phone-Executable-Aufruf
            PhoneCall(recKundeRng.m_Telefon1);
        }

        public object Source_Objekt_C2024()
        {
            return recKundeRng.m_Tel1Kurz;
        }

        public void OnProperties_Objekt_C2024()
        {
            // Wahltaste gedrückt
            PhoneCall(recKundeRng.m_Tel1Kurz);
        }

        public object Source_Objekt_C2025()
        {
            return recKundeRng.m_Telefon2;
        }

        public void OnProperties_Objekt_C2025()
        {
            // Phone-Executable-Aufruf
            PhoneCall(recKundeRng.m_Telefon2);
        }

        public object Source_Objekt_C2026()
        {
            return recKundeRng.m_Tel2Kurz;
        }

        public void OnProperties_Objekt_C2026()
        {
            PhoneCall(recKundeRng.m_Tel2Kurz);
        }

        /// <summary>
        /// SetSubForm must come first, because GetSubFormGrid(2001) afterwards looks up the grid of
        /// the subform now shown. mSubFormFocus records which page is active (1 here), and column
        /// 1002 of the grid is marked.
        /// </summary>
        public void OnSelect_Meldungen()
        {
            // Unterformular Meldungen anzeigen
            FORM.SetSubForm("Meldungen", 0, 0);
            UpdateSubform();
            mSubFormFocus = 1;
            GetSubFormGrid(2001).MarkColumn(1002, true);
        }

        public object Source_Meldungen_C2001()
        {
            // Data.m_Ident is formatted with FormatLong at width 8. The same width is used for the
            // key lengths in the grid click handler below.
            return SYSTEM.FormatLong(Data.m_Ident, 8);
        }

        public void OnClick_Meldungen_C2001()
        {
            // Every grid handler on this page builds a fresh CWartungsMeldungen over the grid, so
            // the record fields reflect the row the cursor is on when the event fires.
            IsaGridRecord bsGrid = GetSubFormGrid(2001);
            IWartungsMeldungen recMeldung = new CWartungsMeldungen(bsGrid);

            // Only a click in column 2002 does anything. It opens the order linked to the message,
            // and only when the row exists (Recno above 0) and has an order id.
            if (bsGrid.CurrentColumn == 2002)
            {
                IWartungsAuftraege recAuftrag = Create_WartungsAuftraege();
                if (recMeldung.Recno > 0 && recMeldung.m_AuftragId > 0)
                {
                    // Index 0 is selected before searching, and the key is m_AuftragId formatted
                    // to width 8 with the length argument 8. For example, id 42 is looked up as
                    // FormatLong(42, 8). The order's own Recno is then passed to WAuftragEdit.
                    recAuftrag.CurrentKey = 0;
                    if (recAuftrag.FindFirst(SYSTEM.FormatLong(recMeldung.m_AuftragId, 8), 8))
                    {
                        BSH.Main.WAuftragEdit(recAuftrag.Recno);
                    }
                }
            }
        }

        /// <summary>
        /// Entering or leaving the grid turns search off. Search is switched back on only by
        /// OnColumnChange_Meldungen_C2001, for the lookup columns.
        /// </summary>
        public void OnSetFocus_Meldungen_C2001()
        {
            // Meldung in der Browse steht jetzt
            FORM.SearchEnabled = false;
        }

        public void OnKillFocus_Meldungen_C2001()
        {
            // Meldung in der Browse verlässt
            FORM.SearchEnabled = false;
        }

        public void OnValidate_Meldungen_C2001()
        {
            // Which field changes depends on the edited column InputCol. Columns 1006 and 1004
            // store the raw text in o_Dringend and o_Bearbeiter and save at once. Columns 1003,
            // 1008, 1009 and 1010 go to oWartung validators, which receive the row record and the
            // text. Columns 1005, 1007 and any column not listed are ignored.
            IsaGridRecord bsGrid = GetSubFormGrid(2001);
            IWartungsMeldungen recMeldung = new CWartungsMeldungen(bsGrid);

            switch (bsGrid.InputCol)
            {
                // Dringend-Flag
                case 1006:
                    recMeldung.o_Dringend = bsGrid.InputText;
                    recMeldung.Update();
                    break;

                // Betreff geändert
                case 1004:
                    recMeldung.o_Bearbeiter = bsGrid.InputText;
                    recMeldung.Update();
                    break;

                // Monteur geändert
                case 1003:
                    oWartung.WMeldung_ValidateMonteur(recMeldung, bsGrid.InputText);
                    break;

                // Termin geändert
                case 1008:
                    oWartung.WMeldung_ValidateTermin(recMeldung, bsGrid.InputText);
                    break;

                // Uhrzeit geändert
                case 1009:
                    oWartung.WMeldung_ValidateUhrzeit(recMeldung, bsGrid.InputText);
                    break;

                // Interner Aufwand
                case 1010:
                    oWartung.WMeldung_ValidateDauer(recMeldung, bsGrid.InputText);
                    break;

                // Infofelder 
                case 1005:
                case 1007:
                    break;
            }
        }

        public void OnChange_Meldungen_C2001()
        {
            // Meldungsbemerkungen aktualisieren
            FORM.SubForm.UpdateItem(2003);
        }

        public void OnColumnChange_Meldungen_C2001()
        {
            // Search is enabled only in columns 1003, 1008 and 1009, the columns that accept a
            // lookup value. Every other column disables it.
            switch (GetSubFormGrid(2001).CurrentColumn)
            {
                case 1003: // Monteur
                case 1008: // Termin
                case 1009: // Uhrzeit
                    FORM.SearchEnabled = true;
                    break;
                default:
                    FORM.SearchEnabled = false;
                    break;
            }
        }

        /// <summary>
        /// This handler always returns false, so the grid never inserts a row on its own. The new
        /// message is created through oWartung.MeldungenErrichten for the current installation,
        /// with BSH.DateStr("H") as the date and empty text.
        /// </summary>
        public bool OnInsert_Meldungen_C2001()
        {
            IsaGridRecord bsGrid = GetSubFormGrid(2001);

            // Without an installation id there is nothing to attach a message to, so the user is
            // told and the insert ends.
            if (Data.m_Ident == 0)
            {
                Confirm("", "keine gültige Anlage.");
                return false;
            }

            // Wartungsmeldung errichten
            if (oWartung.MeldungenErrichten(Data.m_Ident, BSH.DateStr("H"), "") > 0)
            {
                bsGrid.GoTop();
                DATA.Refresh();

                // Fokus auf Bemerkung in den aktuellen Meldungszeilen
                FORM.SubForm.FocusControl = 2003;
                FORM.SubForm.UpdateControls();
            }

            return false;
        }

        /// <summary>
        /// Deletion needs the user's confirmation. The entry is removed by installation id plus the
        /// row's m_Datum and m_LfdNr, so those three values must identify one message. The return
        /// value tells the grid whether a row was removed: true only after the delete and refresh.
        /// </summary>
        public bool OnDelete_Meldungen_C2001()
        {
            IWartungsMeldungen recMeldung = new CWartungsMeldungen(GetSubFormGrid(2001));

            if (AskDelete("Meldung löschen ?"))
            {
                oWartung.MeldungenEntfernen(Data.m_Ident, recMeldung.m_Datum, recMeldung.m_LfdNr);
                DATA.Refresh();

                // Focus im Subformular auf die aktuellen Meldungszeilen
                FORM.SubForm.FocusControl = 2003;
                return true;
            }
            return false;
        }

        public object Source_Meldungen_C2003()
        {
            // GetMeldungsZeilen reads the remarks lines of the row the grid cursor is on.
            return GetMeldungsZeilen(GetSubFormGrid(2001));
        }

        public void OnSetFocus_Meldungen_C2003()
        {
            // aktuelle Bemerkung ist editierbar
            FORM.SubForm.GetTextBox(2003).Modify = false;
        }

        public void OnKillFocus_Meldungen_C2003()
        {
            // aktuelle Bemerkung wird verlassen, bei Edit (SHIFT-F10) Änderung interpretieren ..
            IVbsTextBox f = FORM.SubForm.GetTextBox(2003);
            // The text is saved through SaveMeldungsZeilen into the current grid row only when
            // Modify was set after focus entered. Merely passing through the box writes nothing.
            if (f.Modify)
            {
                SaveMeldungsZeilen(GetSubFormGrid(2001), f.Text);
            }
        }

        public void OnSelect_Anlagendaten()
        {
            // Unterformular Anlagendaten anzeigen
            FORM.SetSubForm("Anlagendaten", 0, 0);
            UpdateSubform();

            // Marks the Anlagendaten page as the active subform, with value 2, in mSubFormFocus.
            mSubFormFocus = 2;
        }

        public object Source_Anlagendaten_C2002()
        {
            return Data.m_Nr;
        }

        /// <summary>
        /// Changes the installation number after three checks. Blank input (only spaces) is
        /// ignored. When recObjekt is positioned, a number already used under that object is
        /// refused. Finally the user must answer Yes.
        /// </summary>
        public void OnValidate_Anlagendaten_C2002()
        {
            int bsControl = 0;
            string bsInhalt = "";

            bsControl = 2002;
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }

            bsInhalt = CStr(FORM.SubForm.GetControlData(bsControl));

            if (LTrim(bsInhalt) == "")
            {
                return;
            }
            if (recObjekt.Recno > 0)
            {
                // Prüfen, ob die gewünschte Anlagenummer bereits vorhanden ist
                IsaRecord recAnlage = BSH.CreateRecord("WartungsAnlagen");
                // Index 2 is searched with FormatLong(recObjekt.m_Ident, 8) followed by
                // KeyStr(input, 20), 8 + 20 = 28 characters, which matches the length argument.
                // For example, object 7 with input "A-1" gives a 28-character key. Any hit ends
                // the handler with a message, and the record is not changed.
                recAnlage.CurrentKey = 2;
                if (recAnlage.FindFirst(SYSTEM.FormatLong(recObjekt.m_Ident, 8) + KeyStr(bsInhalt, 20), 28))
                {
                    Confirm("", "Diese Anlagennummer ist bereits vorhanden.");
                    return;
                }
            }
            if ((Confirm("NoYes", "Anlagennummer auf " + bsInhalt + " ändern ?") == "Yes"))
            {
                // Übernahme der Anlagennummer an den Datensatz
                Data.m_Nr = KeyStr(bsInhalt, 20);
                DATA.Update();
            }

            // Control-Update
            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
        }

        public object Source_Anlagendaten_C2004()
        {
            return Data.m_Bez1;
        }

        /// <summary>
        /// The text is stored exactly as the control returns it, without trimming, and saved at
        /// once. OnValidate_Anlagendaten_C2005 does the same for m_Bez2.
        /// </summary>
        public void OnValidate_Anlagendaten_C2004()
        {
            int bsControl = 0;
            string bsInhalt = "";

            bsControl = 2004;
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }

            bsInhalt = FORM.SubForm.GetControlData(bsControl);
            Data.m_Bez1 = bsInhalt;
            DATA.Update();

            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
        }

        public object Source_Anlagendaten_C2005()
        {
            return Data.m_Bez2;
        }

        public void OnValidate_Anlagendaten_C2005()
        {
            int bsControl = 0;
            string bsInhalt = "";

            bsControl = 2005;
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }

            bsInhalt = FORM.SubForm.GetControlData(bsControl);
            Data.m_Bez2 = bsInhalt;
            DATA.Update();

            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
        }

        public object Source_Anlagendaten_C2003()
        {
            // Dates are kept in the form BSH.DateStr produces and are shown through GetDatum. The
            // other date sources on this page work the same way.
            return GetDatum(Data.m_Inbetrieb);
        }

        public void OnValidate_Anlagendaten_C2003()
        {
            int bsControl = 0;
            string bsInhalt = "";

            bsControl = 2003;
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }

            bsInhalt = FORM.SubForm.GetControlData(bsControl);

            // The typed text is converted with BSH.DateStr before saving. Unlike the m_Naechste
            // and m_RechDatum handlers, this one does not force an empty value for empty input.
            Data.m_Inbetrieb = BSH.DateStr(bsInhalt);
            DATA.Update();

            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
        }

        public object Source_Anlagendaten_C2014()
        {
            return GetDatum(Data.m_Garantie);
        }

        public void OnValidate_Anlagendaten_C2014()
        {
            int bsControl = 0;
            string bsInhalt = "";

            bsControl = 2014;
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }

            bsInhalt = FORM.SubForm.GetControlData(bsControl);

            Data.m_Garantie = BSH.DateStr(bsInhalt);
            DATA.Update();

            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
        }

        public object Source_Anlagendaten_C2006()
        {
            return GetDatum(Data.m_Naechste);
        }

        public void OnValidate_Anlagendaten_C2006()
        {
            int bsControl = 0;
            string bsInhalt = "";

            bsControl = 2006;
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }

            bsInhalt = FORM.SubForm.GetControlData(bsControl);

            Data.m_Naechste = BSH.DateStr(bsInhalt);
            // An empty input sets m_Naechste to "", whatever DateStr returned for "", so clearing
            // the field always clears the stored date.
            if (bsInhalt == "")
            {
                Data.m_Naechste = "";
            }
            DATA.Update();

            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
        }

        public object Source_Anlagendaten_C2007()
        {
            return GetDatum(Data.m_RechDatum);
        }
        public void OnValidate_Anlagendaten_C2007()
        {
            int bsControl = 0;
            string bsInhalt = "";

            bsControl = 2007;
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }

            bsInhalt = FORM.SubForm.GetControlData(bsControl);

            Data.m_RechDatum = BSH.DateStr(bsInhalt);
            // The same rule as for m_Naechste: empty input stores an empty m_RechDatum.
            if (bsInhalt == "")
            {
                Data.m_RechDatum = "";
            }
            DATA.Update();

            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
        }

        public object Source_Anlagendaten_C2012()
        {
            return GetDatum(Data.m_Termin);
        }

        public void OnValidate_Anlagendaten_C2012()
        {
            int bsControl = 0;
            string bsInhalt = "";

            bsControl = 2012;
            bsInhalt = FORM.SubForm.GetControlData(bsControl);

            // The appointment date is converted with BSH.DateStr and saved. There is no Recno or
            // m_Ident check before the write.
            Data.m_Termin = BSH.DateStr(bsInhalt);
            DATA.Update();

            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
        }

        public object Source_Anlagendaten_C2011()
        {
            return Data.m_Uhrzeit;
        }

        /// <summary>
        /// The input's first two characters are read as hours and its last two as minutes. It is
        /// accepted only for hours 1 to 24 and minutes 0 to 60. Anything else clears m_Uhrzeit, and
        /// the result is saved in both cases.
        /// </summary>
        public void OnValidate_Anlagendaten_C2011()
        {
            string bsControlData = "";
            int bsStunden = 0;
            int bsMinuten = 0;

            bsControlData = FORM.SubForm.GetControlData(2011);

            // Uhrzeitformatcheck
            bsStunden = SYSTEM.CastLong(Left(bsControlData, 2));
            bsMinuten = SYSTEM.CastLong(Right(bsControlData, 2));

            if (bsStunden >= 1 && bsStunden <= 24 && bsMinuten >= 0 && bsMinuten <= 60)
            {
                // Each part is padded to two digits. For example, "0930" gives 9 and 30, stored as
                // "09:30". "0000" fails because hours are 0 and stores "". "930" reads hours 93
                // and also stores "".
                Data.m_Uhrzeit = Right("00" + CStr(bsStunden), 2) + ":" + Right("00" + CStr(bsMinuten), 2);
            }
            else
            {
                Data.m_Uhrzeit = "";
            }
            DATA.Update();
            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
        }

        public object Source_Anlagendaten_C2008()
        {
            return Data.m_Monteur;
        }

        public void OnValidate_Anlagendaten_C2008()
        {
            int bsControl = 0;
            string bsInhalt = "";

            bsControl = 2008;
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }

            bsInhalt = FORM.SubForm.GetControlData(bsControl);

            IsaRecord recAdressen = BSH.CreateRecord("Adressstamm");
            recAdressen.CurrentKey = 6;
            // The code is accepted only if the address master, on index 6, has an entry under " 4"
            // followed by the 4-wide KeyStr of the input, a 6-character key. Otherwise m_Monteur
            // keeps its old value, and the redraw puts it back in the control.
            if (recAdressen.FindFirst(" 4" + KeyStr(bsInhalt, 4), 6))
            {
                Data.m_Monteur = bsInhalt;
                DATA.Update();
            }

            FORM.SubForm.UpdateControls();
        }

        public object Source_Anlagendaten_C2009()
        {
            return "";
        }

        /// <summary>
        /// The lookup opens with the current m_Monteur and stores the chosen entry's m_Annr. If the
        /// lookup returns an empty result, the record stays unchanged.
        /// </summary>
        public void OnClick_Anlagendaten_C2009()
        {
            if (DATA.Recno == 0 || Data.m_Ident == 0)
            {
                return;
            }
            // Lookup
            IAdressen recLookup = BSH.Main.Search_Annr(this, Data.m_Monteur);
            if (!SYSTEM.IsEmpty(recLookup))
            {
                Data.m_Monteur = recLookup.m_Annr;
                DATA.Update();
            }

            FORM.SubForm.UpdateControls();
        }

        public object Source_Anlagendaten_C2010()
        {
            // Shows the code, two spaces and the name that GetMonteurName finds for that code.
            return Data.m_Monteur + "  " + GetMonteurName(Data.m_Monteur);
        }

        public object Source_Anlagendaten_C2001()
        {
            // The installation's free text is held by oWartung under Data.m_Ident rather than in a
            // field of Data.
            return oWartung.GetAnlagenText(Data.m_Ident);
        }

        public void OnSetFocus_Anlagendaten_C2001()
        {
            // Gateway-Text in der Edit steht jetzt
            IVbsTextBox bsField = FORM.SubForm.GetTextBox(2001);
            // Modify is cleared on entry, so the lost-focus handler writes back only text the user
            // actually changed.
            bsField.Modify = false;
        }

        public void OnKillFocus_Anlagendaten_C2001()
        {
            // Gateway-Text in Edit verlässt
            IVbsTextBox bsField = FORM.SubForm.GetTextBox(2001);

            // No text is written without a loaded record with a non-zero id. When the text was
            // modified, it goes to oWartung.SetAnlagenText under the same id it was read from.
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }

            if (bsField.Modify)
            {
                oWartung.SetAnlagenText(Data.m_Ident, bsField.Text);
            }
        }

        public void OnSelect_Objektdaten()
        {
            // Unterformular Objekt anzeigen
            FORM.SetSubForm("Objektdaten", 382, 104);
            UpdateSubform();

            mSubFormFocus = 7;
        }

        public object Source_Objektdaten_C2016()
        {
            // The count is formatted to width 2 and then has its leading spaces trimmed, so 5 is
            // shown as "5".
            return LTrim(SYSTEM.FormatLong(Data.m_AnzBT, 2));
        }

        public void OnValidate_Objektdaten_C2016()
        {
            int bsControl = 0;
            string bsEingabe = "";

            bsControl = 2016;
            // Trailing spaces are removed first, then only values from 0 to 99 are stored. For
            // example, "5 " becomes 5. Empty input, or a value outside that range as CastLong
            // reads it, leaves m_AnzBT unchanged, with no save and no redraw.
            bsEingabe = RTrim(FORM.SubForm.GetControlData(bsControl));

            if (Len(bsEingabe) > 0 && SYSTEM.CastLong(bsEingabe) >= 0 && SYSTEM.CastLong(bsEingabe) <= 99)
            {
                Data.m_AnzBT = SYSTEM.CastLong(bsEingabe);
                DATA.Update();
                FORM.SubForm.UpdateControls();
            }
        }

        public object Source_Objektdaten_C2015()
        {
            return LTrim(SYSTEM.FormatLong(Data.m_AnzMD, 2));
        }

        public void OnValidate_Objektdaten_C2015()
        {
            int bsControl = 0;
            string bsEingabe = "";

            bsControl = 2015;
            // This is the same 0 to 99 rule as for m_AnzBT, but without RTrim, so the raw control
            // text goes to CastLong.
            bsEingabe = FORM.SubForm.GetControlData(bsControl);

            if (Len(bsEingabe) > 0 && SYSTEM.CastLong(bsEingabe) >= 0 && SYSTEM.CastLong(bsEingabe) <= 99)
            {
                Data.m_AnzMD = SYSTEM.CastLong(bsEingabe);
                DATA.Update();
                FORM.SubForm.UpdateControls();
            }
        }

        public object Source_Objektdaten_C2017()
        {
            // ja/nein
            return Data.m_KzCheck == 1;
        }

        public void OnClick_Objektdaten_C2017()
        {
            // A click turns 0 into 1 and any other value into 0, then saves and redraws.
            if (Data.m_KzCheck == 0)
            {
                Data.m_KzCheck = 1;
            }
            else
            {
                Data.m_KzCheck = 0;
            }
            DATA.Update();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Objektdaten_C2004()
        {
            // Each combo shows its text through GetComboText with its own index: 1 to 5 for
            // controls 2004, 2007, 2008, 2009 and 2013, which match m_Dimension1 to m_Dimension5.
            return GetComboText(FORM.SubForm.Control(2004), 1);
        }

        public void OnChange_Objektdaten_C2004()
        {
            int bsControl = 0;
            bsControl = 2004;
            // On change, the combo's selected text (not an index) goes into m_Dimension1 and is
            // saved. The handlers for 2007, 2008, 2009 and 2013 do the same for m_Dimension2 to
            // m_Dimension5.
            IVbsCombobox bsText = GetComboBox(FORM.SubForm, bsControl);
            Data.m_Dimension1 = bsText.CbSelectedText;
            DATA.Update();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Objektdaten_C2007()
        {
            return GetComboText(FORM.SubForm.Control(2007), 2);
        }

        public void OnChange_Objektdaten_C2007()
        {
            int bsControl = 0;
            bsControl = 2007;
            IVbsCombobox bsText = GetComboBox(FORM.SubForm, bsControl);
            Data.m_Dimension2 = bsText.CbSelectedText;
            DATA.Update();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Objektdaten_C2008()
        {
            return GetComboText(FORM.SubForm.Control(2008), 3);
        }

        public void OnChange_Objektdaten_C2008()
        {
            int bsControl = 0;
            bsControl = 2008;
            IVbsCombobox bsText = GetComboBox(FORM.SubForm, bsControl);
            Data.m_Dimension3 = bsText.CbSelectedText;
            DATA.Update();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Objektdaten_C2009()
        {
            return GetComboText(FORM.SubForm.Control(2009), 4);
        }

        public void OnChange_Objektdaten_C2009()
        {
            int bsControl = 0;
            bsControl = 2009;
            IVbsCombobox bsText = GetComboBox(FORM.SubForm, bsControl);
            Data.m_Dimension4 = bsText.CbSelectedText;
            DATA.Update();
            FORM.SubForm.UpdateControls();
        }

        public object Source_Objektdaten_C2013()
        {
            return GetComboText(FORM.SubForm.Control(2013), 5);
        }

        public void OnChange_Objektdaten_C2013()
        {
            int bsControl = 0;
            bsControl = 2013;
            IVbsCombobox bsText = GetComboBox(FORM.SubForm, bsControl);
            Data.m_Dimension5 = bsText.CbSelectedText;
            DATA.Update();
            FORM.SubForm.UpdateControls();
        }

        /// <summary>
        /// This page switch does not change mSubFormFocus.
        /// </summary>
        public void OnSelect_Monteur()
        {
            // Unterformular Monteur anzeigen
            FORM.SetSubForm("Monteur", 0, 0);
            UpdateSubform();
        }

        public object Source_Monteur_C2001()
        {
            // The text for this page is kept by oWartung under Data.m_Ident. It uses the same
            // focus and Modify pattern as the installation text on the Anlagendaten page.
            return oWartung.GetMonteurText(Data.m_Ident);
        }

        public void OnSetFocus_Monteur_C2001()
        {
            // Gateway-Text in der Edit steht jetzt / Modify zurücksetzen
            IVbsTextBox bsField = FORM.SubForm.GetTextBox(2001);
            bsField.Modify = false;
        }

        public void OnKillFocus_Monteur_C2001()
        {
            // Gateway-Text in Edit verlässt
            IVbsTextBox bsField = FORM.SubForm.GetTextBox(2001);
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }

            // The text is written through SetMonteurText only if the user modified it after the
            // box got focus.
            if (bsField.Modify)
            {
                oWartung.SetMonteurText(Data.m_Ident, bsField.Text);
            }
        }

        public void OnSelect_Abrechnen()
        {
            // Unterformular Abrechnen anzeigen
            FORM.SetSubForm("Abrechnen", 0, 0);
            UpdateSubform();
            // Active page value 5, and column 2006 of the order grid is marked after the grid
            // exists.
            mSubFormFocus = 5;
            GetSubFormGrid(2001).MarkColumn(2006, true);
        }

        public object Source_Abrechnen_C2001()
        {
            return SYSTEM.FormatLong(Data.m_Ident, 8);
        }

        public void OnClick_Abrechnen_C2001()
        {
            IsaGridRecord bsGrid = GetSubFormGrid(2001);

            // A click in column 2002 opens the order whose record number is the grid row's own
            // Recno. Rows with Recno 0 are skipped.
            if (bsGrid.CurrentColumn == 2002)
            {
                if (bsGrid.Recno > 0)
                {
                    BSH.Main.WAuftragEdit(bsGrid.Recno);
                }
            }
        }

        public void OnValidate_Abrechnen_C2001()
        {
            IsaGridRecord bsGrid = GetSubFormGrid(2001);
            IWartungsAuftraege recAuftrag = new CWartungsAuftraege(bsGrid);

            // An order with status 3 accepts no edits from the grid.
            if (recAuftrag.m_Status == 3)
            {
                // ist abgeschlossen, keine Änderung ..
                return;
            }

            // Columns 1003 and 1005 are written straight into the order record: the number as
            // typed, the date through BSH.DateStr. Columns 1011, 1009 and 1010 go to the oWartung
            // order validators. Columns 1004, 1006, 1007, 1008 and any other column are ignored.
            switch (bsGrid.InputCol)
            {
                // Belegnummer
                case 1003:
                    recAuftrag.o_Nr = bsGrid.InputText;
                    recAuftrag.Update();
                    break;

                // Belegdatum
                case 1005:
                    recAuftrag.o_Datum = BSH.DateStr(bsGrid.InputText);
                    recAuftrag.Update();
                    break;

                // Monteur
                case 1011:
                    oWartung.WAuftrag_ValidateMonteur(recAuftrag, bsGrid.InputText);
                    break;

                // Termin
                case 1009:
                    oWartung.WAuftrag_ValidateTermin(recAuftrag, bsGrid.InputText);
                    break;

                // Uhrzeit
                case 1010:
                    oWartung.WAuftrag_ValidateUhrzeit(recAuftrag, bsGrid.InputText);
                    break;

                // Nachfrage / Mailadresse / Eigen-Nr / AuftrNr , Bestellung
                case 1004:
                case 1006:
                case 1007:
                case 1008:
                    break;
            }
        }

        public void OnColumnChange_Abrechnen_C2001()
        {
            // Search is enabled only for the appointment, time and technician columns, 1009 to
            // 1011.
            switch (GetSubFormGrid(2001).CurrentColumn)
            {
                case 1009: // Termin
                case 1010: // Uhrzeit
                case 1011: // Monteur
                    FORM.SearchEnabled = true;
                    break;
                default:
                    FORM.SearchEnabled = false;
                    break;
            }
        }

        public bool OnInsert_Abrechnen_C2001()
        {
            IsaGridRecord bsGrid = GetSubFormGrid(2001);
            int choice = 0;
            string bsChoice = "";
            int bsOrder = 0;
            int bsAuftrag = 0;

            // The menu text lists "code label" entries separated by ";", with "-" as a separator
            // line. GetMenuChoice returns the code of the picked entry.
            bsChoice = "100 Wartungsauftrag";
            bsChoice = bsChoice + ";101 Reparaturauftrag";
            bsChoice = bsChoice + ";-";
            bsChoice = bsChoice + ";102 Abbrechen";
            choice = GetMenuChoice(bsChoice);

            // The menu is shown before the installation check, so without an installation the user
            // picks an entry and then gets the message.
            if (Data.m_Ident == 0)
            {
                Confirm("", "keine gültige Anlage.");
                return false;
            }
            // Code 100 gives order type 1 and 101 gives type 2. Any other result, including 102 or
            // a dismissed menu, ends without creating anything.
            switch (choice)
            {
                case 100:
                    bsOrder = 1;
                    break;
                case 101:
                    bsOrder = 2;
                    break;
                default:
                    return false;
            }

            // A positive result is the new order's id. It is opened for editing and then located
            // in the grid with SeekTo. The handler returns false in every case, so the grid adds
            // no row itself.
            bsAuftrag = oWartung.AuftragErrichtenEinzel(Data.m_Ident, bsOrder);
            if (bsAuftrag > 0)
            {
                BSH.Main.WAuftragEdit(bsAuftrag);
                bsGrid.SeekTo(bsAuftrag);
            }
            return false;
        }

        /// <summary>
        /// After confirmation, oWartung deletes the order by the row's m_Ident and DATA is
        /// reloaded. The return value tells the grid whether a delete happened.
        /// </summary>
        public bool OnDelete_Abrechnen_C2001()
        {
            IWartungsAuftraege recAuftrag = new CWartungsAuftraege(GetSubFormGrid(2001));

            if (AskDelete("Auftrag löschen ?"))
            {
                oWartung.DeleteAuftragRec(recAuftrag.m_Ident);
                DATA.Refresh();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The properties event of the main grid depends on DATA.CurrentColumn. Column 1013 opens a
        /// technician lookup and stores the chosen m_Annr in Data. Column 2003 opens a type lookup,
        /// after which oWartung.UpdateAnlagenTyp changes the installation.
        /// </summary>
        public override void Grid_OnProperties()
        {
            switch (DATA.CurrentColumn)
            {
                case 1013: // Monteur
                    IAdressen recMonteur = BSH.Main.Search_Annr(this, Data.m_Monteur);
                    //Lookup
                    if (!(recMonteur is null))
                    {
                        Data.m_Monteur = recMonteur.m_Annr;
                        DATA.Update();
                        FORM.SubForm.UpdateControls();
                    }
                    break;

                case 2003: // Anlagen-Typ
                    IWartungsTypen recTyp = BSH.Main.Search_AnlagenTyp(this, 0);
                    if (!(recTyp is null))
                    {
                        oWartung.UpdateAnlagenTyp(Data.m_Ident, recTyp.m_Ident, true, true);
                        // The type change is made by oWartung, not through Data, so DATA is
                        // reloaded with Refresh instead of being saved with Update.
                        DATA.Refresh();
                        FORM.SubForm.UpdateControls();
                    };
                    break;
            }
        }

        public void OnProperties_Abrechnen_C2001()
        {
            // Terminänderung im Auftrag
            IsaGridRecord bsGrid = GetSubFormGrid(2001);
            IWartungsAuftraege recAuftrag = new CWartungsAuftraege(bsGrid);

            // The properties event is blocked from status 2 upward, which is earlier than the
            // status-3 check in OnValidate_Abrechnen_C2001.
            if (recAuftrag.m_Status >= 2)
            {
                // ist abgeschlossen, keine Änderung ..
                return;
            }
            IAdressen recMonteur;
            switch (bsGrid.CurrentColumn)
            {
                // Termin + Uhrzeit
                case 1009:
                case 1010:
                    // Columns 1009 and 1010 both open the interactive appointment dialog for the
                    // order. Column 1011 runs a technician lookup that starts from the
                    // installation's m_Monteur and passes the choice to WAuftrag_ValidateMonteur.
                    oWartung.WAuftrag_TerminInteraktiv(recAuftrag);
                    break;

                // Monteur
                case 1011:
                    recMonteur = BSH.Main.Search_Annr(this, Data.m_Monteur);
                    if (!(recMonteur is null))
                    {
                        oWartung.WAuftrag_ValidateMonteur(recAuftrag, recMonteur.m_Annr);
                    }
                    break;
            }
        }

        /// <summary>
        /// Maps a page name to its builder. Any name not listed gives null. "Toolbar" can be built
        /// here although it does not appear in GetAutoDlgPages.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            switch (bsName)
            {
                case "Toolbar":
                    return CreateSubForm_Toolbar();
                case "Wartung":
                    return CreateSubForm_Wartung();
                case "Anlagenteile":
                    return CreateSubForm_Anlagenteile();
                case "Messdaten":
                    return CreateSubForm_Messdaten();
                case "Objekt":
                    return CreateSubForm_Objekt();
                case "Meldungen":
                    return CreateSubForm_Meldungen();
                case "Anlagendaten":
                    return CreateSubForm_Anlagendaten();
                case "Objektdaten":
                    return CreateSubForm_Objektdaten();
                case "Monteur":
                    return CreateSubForm_Monteur();
                case "Abrechnen":
                    return CreateSubForm_Abrechnen();
            }
            return null;
        }

        public override string GetAutoDlgPages()
        {
            // Returns the page names in display order. Every name, including the last, is followed
            // by ";".
            string result = "";
            result = result + "Wartung;";
            result = result + "Anlagenteile;";
            result = result + "Messdaten;";
            result = result + "Objekt;";
            result = result + "Meldungen;";
            result = result + "Anlagendaten;";
            result = result + "Objektdaten;";
            result = result + "Monteur;";
            result = result + "Abrechnen;";
            return result;
        }

        /// <summary>
        /// Builds the toolbar one control at a time, in the order listed.
        /// OnBeforeCreateSubFormControl decides for each id whether it is created. A created
        /// control is added to the subform before OnAfterCreateSubFormControl sees it, and a
        /// refused id is simply missing from the toolbar.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            ICraftsSubForm bsSubForm = FORM.Create_SubForm("Toolbar");
            if (OnBeforeCreateSubFormControl(bsSubForm, 1002))
            {
                IVbsStatic bsControl = Create_Toolbar_IVbsStatic_1002();
                bsSubForm.AddControl(bsControl);
                OnAfterCreateSubFormControl(bsSubForm, 1002, bsControl);
            }
            if (OnBeforeCreateSubFormControl(bsSubForm, 1001))
            {
                IVbsStatic bsControl = Create_Toolbar_IVbsStatic_1001();
                bsSubForm.AddControl(bsControl);
                OnAfterCreateSubFormControl(bsSubForm, 1001, bsControl);
            }
            if (OnBeforeCreateSubFormControl(bsSubForm, 1004))
            {
                IVbsStatic bsControl = Create_Toolbar_IVbsStatic_1004();
                bsSubForm.AddControl(bsControl);
                OnAfterCreateSubFormControl(bsSubForm, 1004, bsControl);
            }
            if (OnBeforeCreateSubFormControl(bsSubForm, 1003))
            {
                IVbsStatic bsControl = Create_Toolbar_IVbsStatic_1003();
                bsSubForm.AddControl(bsControl);
                OnAfterCreateSubFormControl(bsSubForm, 1003, bsControl);
            }
            if (OnBeforeCreateSubFormControl(bsSubForm, 2002))
            {
                IVbsEdit bsControl = Create_Toolbar_IVbsEdit_2002();
                bsSubForm.AddControl(bsControl);
                OnAfterCreateSubFormControl(bsSubForm, 2002, bsControl);
            }
            if (OnBeforeCreateSubFormControl(bsSubForm, 2001))
            {
                IVbsEdit bsControl = Create_Toolbar_IVbsEdit_2001();
                bsSubForm.AddControl(bsControl);
                OnAfterCreateSubFormControl(bsSubForm, 2001, bsControl);
            }
            if (OnBeforeCreateSubFormControl(bsSubForm, 2006))
            {
                IVbsIconButton bsControl = Create_Toolbar_IVbsIconButton_2006();
                bsSubForm.AddControl(bsControl);
                OnAfterCreateSubFormControl(bsSubForm, 2006, bsControl);
            }
            if (OnBeforeCreateSubFormControl(bsSubForm, 2004))
            {
                IVbsEdit bsControl = Create_Toolbar_IVbsEdit_2004();
                bsSubForm.AddControl(bsControl);
                OnAfterCreateSubFormControl(bsSubForm, 2004, bsControl);
            }
            if (OnBeforeCreateSubFormControl(bsSubForm, 2007))
            {
                IVbsIconButton bsControl = Create_Toolbar_IVbsIconButton_2007();
                bsSubForm.AddControl(bsControl);
                OnAfterCreateSubFormControl(bsSubForm, 2007, bsControl);
            }
            if (OnBeforeCreateSubFormControl(bsSubForm, 2003))
            {
                IVbsEdit bsControl = Create_Toolbar_IVbsEdit_2003();
                bsSubForm.AddControl(bsControl);
                OnAfterCreateSubFormControl(bsSubForm, 2003, bsControl);
            }
            if (OnBeforeCreateSubFormControl(bsSubForm, 2005))
            {
                IVbsIconButton bsControl = Create_Toolbar_IVbsIconButton_2005();
                bsSubForm.AddControl(bsControl);
                OnAfterCreateSubFormControl(bsSubForm, 2005, bsControl);
            }
            if (OnBeforeCreateSubFormControl(bsSubForm, 2008))
            {
                IVbsIconButton bsControl = Create_Toolbar_IVbsIconButton_2008();
                bsSubForm.AddControl(bsControl);
                OnAfterCreateSubFormControl(bsSubForm, 2008, bsControl);
            }
            return bsSubForm;
        }
    }
}
