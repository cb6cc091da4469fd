/*
 * Event handlers for one form module's subform pages. Five address pages share one pattern: an
 * OnSelect_ method switches the form to that page, and Source_ methods read display values from
 * that page's record (recAKunde, recAStandort, recMieter, recKdNrRng or recHausMstr). Phone
 * controls pass the stored number to PhoneCall. The Dokumente grid adds PDF attachment rows keyed
 * by the order's ident, and the Zeit grid edits time-sheet lines through oZeitKladdenHelper, which
 * receives the header record kept current by OnChange_Zeit_C2001. CreateSubFormByName and
 * GetAutoDlgPages tie page names to builder methods such as CreateSubForm_Toolbar, which adds
 * controls one id at a time.
 */
using saRecordLib;
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;

namespace dalririo.translated
{
    public partial class fm002710_code : CVbsFormModule, Ifm002710_code
    {
        /// <summary>
        /// The method name carries the page and control id it serves. The Toolbar builders below
        /// show such Source_ methods being attached to a control's OnGetSource event, so renaming
        /// one breaks that link. This one returns recAKunde.m_Strasse unchanged.
        /// </summary>
        public object Source_Kunde_C2005()
        {
            return recAKunde.m_Strasse;
        }

        public void OnValidate_Kunde_C2005()
        {
        }

        public object Source_Kunde_C2006()
        {
            // KeyStr(m_Plz, 8) gives the value's 8-character key form, and RTrim removes any
            // trailing blanks that form adds, so the control shows the code without padding.
            return RTrim(KeyStr(recAKunde.m_Plz, 8));
        }

        public void OnValidate_Kunde_C2006()
        {
        }

        public object Source_Kunde_C2007()
        {
            return recAKunde.m_Ort;
        }

        public void OnValidate_Kunde_C2007()
        {
        }

        public object Source_Kunde_C2008()
        {
            return recAKunde.m_Telefon1;
        }

        /// <summary>
        /// After control 2008 is edited, this asks the active subform for the data of control 2008,
        /// the id this handler belongs to. The id passed must match the control's id on the page.
        /// </summary>
        public void OnValidate_Kunde_C2008()
        {
            int nIndex = 0;

            nIndex = 2008;
            FORM.SubForm.GetControlData(nIndex);

        }

        /// <summary>
        /// The properties action of the phone field dials the number held in the record field,
        /// recAKunde.m_Telefon1, rather than reading text from the control.
        /// </summary>
        public void OnProperties_Kunde_C2008()
        {
            PhoneCall(recAKunde.m_Telefon1);
        }

        public object Source_Kunde_C2009()
        {
            return recAKunde.m_Tel1Kurz;
        }

        public void OnValidate_Kunde_C2009()
        {
            int nIndex = 0;

            // The index 2009 matches this handler's control, just as 2008 does in the handler for
            // C2008.
            nIndex = 2009;
            FORM.SubForm.GetControlData(nIndex);

        }

        public void OnProperties_Kunde_C2009()
        {
            PhoneCall(recAKunde.m_Tel1Kurz);
        }

        /// <summary>
        /// SetSubForm makes "Standort" the active page, passing the same 382, 104 pair used by
        /// every address page. UpdateSubform runs afterwards so the refresh applies to the page
        /// just chosen. Calling them in the opposite order would refresh the previous page.
        /// </summary>
        public void OnSelect_Standort()
        {

            FORM.SetSubForm("Standort", 382, 104);
            UpdateSubform();

        }

        public object Source_Standort_C2001()
        {
            return recAStandort.m_DESTDEBNR;
        }

        public void OnValidate_Standort_C2001()
        {
        }

        /// <summary>
        /// This control is a button with no bound value, so its source is an empty string. Its
        /// enabling, click and properties handlers follow.
        /// </summary>
        public object Source_Standort_C2009()
        {
            return "";
        }

        public bool Enable_Standort_C2009()
        {
            // The button is enabled only while recAuftrag.m_Status is below 3. For example, status
            // 2 leaves it enabled, and status 3 or higher disables it.
            return recAuftrag.m_Status < 3;
        }

        public void OnClick_Standort_C2009()
        {
            // The click is handed to the toolbar's C2017 handler, so this button and toolbar
            // control 2017 act the same way. A change to that handler changes both.
            OnClick_Toolbar_C2017();
        }

        public void OnProperties_Standort_C2009()
        {
            // Properties is forwarded the same way, to the toolbar's C2017 properties handler.
            OnProperties_Toolbar_C2017();
        }

        public object Source_Standort_C2002()
        {
            return recAStandort.m_Name1;
        }

        public void OnValidate_Standort_C2002()
        {
        }

        public object Source_Standort_C2003()
        {
            return recAStandort.m_Name2;
        }

        public void OnValidate_Standort_C2003()
        {
        }

        public object Source_Standort_C2004()
        {
            return recAStandort.m_Strasse;
        }

        public void OnValidate_Standort_C2004()
        {
        }

        public object Source_Standort_C2005()
        {
            // The postal code is formatted the same way as on the Kunde page: KeyStr to 8
            // characters, then RTrim.
            return RTrim(KeyStr(recAStandort.m_Plz, 8));
        }

        public void OnValidate_Standort_C2005()
        {
        }

        public object Source_Standort_C2006()
        {
            return recAStandort.m_Ort;
        }

        public void OnValidate_Standort_C2006()
        {
        }

        public object Source_Standort_C2007()
        {
            return recAStandort.m_Telefon1;
        }

        public void OnValidate_Standort_C2007()
        {
        }

        public void OnProperties_Standort_C2007()
        {
            PhoneCall(recAStandort.m_Telefon1);
        }

        public object Source_Standort_C2008()
        {
            return recAStandort.m_Tel1Kurz;
        }

        public void OnValidate_Standort_C2008()
        {
            int nIndex = 0;

            nIndex = 2008;
            // On the Standort page, id 2008 is the short phone field, so this reads back the
            // page's own control 2008.
            FORM.SubForm.GetControlData(nIndex);

        }

        public void OnProperties_Standort_C2008()
        {
            PhoneCall(recAStandort.m_Tel1Kurz);
        }

        public void OnSelect_Mieter()
        {

            // Same page switch as the other address pages, using the identical 382, 104 pair,
            // followed by a refresh.
            FORM.SetSubForm("Mieter", 382, 104);
            UpdateSubform();

        }

        public object Source_Mieter_C2001()
        {
            return recMieter.m_DESTDEBNR;
        }

        public void OnValidate_Mieter_C2001()
        {
        }

        public object Source_Mieter_C2002()
        {
            // Empty source, because C2002 on this page is a search trigger and not a data field.
            return "";
        }

        public void OnClick_Mieter_C2002()
        {
            // A click calls OnSearchMieter with false, and the properties action calls it with
            // true. The flag is the only way that routine can tell the two triggers apart.
            OnSearchMieter(false);
        }

        public void OnProperties_Mieter_C2002()
        {
            OnSearchMieter(true);
        }

        public object Source_Mieter_C2003()
        {
            return recMieter.m_Name1;
        }

        public void OnValidate_Mieter_C2003()
        {
        }

        public object Source_Mieter_C2004()
        {
            return recMieter.m_Name2;
        }

        public void OnValidate_Mieter_C2004()
        {
        }

        public object Source_Mieter_C2005()
        {
            return recMieter.m_Strasse;
        }

        public void OnValidate_Mieter_C2005()
        {
        }

        public object Source_Mieter_C2006()
        {
            // The postal code is formatted the same way as on the other address pages.
            return RTrim(KeyStr(recMieter.m_Plz, 8));
        }

        public void OnValidate_Mieter_C2006()
        {
        }

        public object Source_Mieter_C2007()
        {
            return recMieter.m_Ort;
        }

        public void OnValidate_Mieter_C2007()
        {
        }

        public object Source_Mieter_C2008()
        {
            return recMieter.m_Telefon1;
        }

        public void OnValidate_Mieter_C2008()
        {
            int nIndex = 0;

            nIndex = 2008;
            // Reads back control 2008, the first phone field on this page.
            FORM.SubForm.GetControlData(nIndex);

        }

        public void OnProperties_Mieter_C2008()
        {
            PhoneCall(recMieter.m_Telefon1);
        }

        public object Source_Mieter_C2009()
        {
            return recMieter.m_Tel1Kurz;
        }

        public void OnValidate_Mieter_C2009()
        {
        }

        public void OnProperties_Mieter_C2009()
        {
            PhoneCall(recMieter.m_Tel1Kurz);
        }

        public void OnSelect_Rechnungsanschrift()
        {

            // The billing-address page is selected and refreshed in the same order as the other
            // address pages.
            FORM.SetSubForm("Rechnungsanschrift", 382, 104);
            UpdateSubform();

        }

        public object Source_Rechnungsanschrift_C2001()
        {
            return recKdNrRng.m_DESTDEBNR;
        }

        public void OnValidate_Rechnungsanschrift_C2001()
        {
        }

        public object Source_Rechnungsanschrift_C2002()
        {
            return "";
        }

        public void OnClick_Rechnungsanschrift_C2002()
        {
            // A click passes false to OnSearchRngAdr, and the properties action on the same
            // control passes true.
            OnSearchRngAdr(false);
        }

        public void OnProperties_Rechnungsanschrift_C2002()
        {
            OnSearchRngAdr(true);
        }

        public object Source_Rechnungsanschrift_C2003()
        {
            return recKdNrRng.m_Name1;
        }

        public void OnValidate_Rechnungsanschrift_C2003()
        {
        }

        public object Source_Rechnungsanschrift_C2004()
        {
            return recKdNrRng.m_Name2;
        }

        public void OnValidate_Rechnungsanschrift_C2004()
        {
        }

        public object Source_Rechnungsanschrift_C2005()
        {
            return recKdNrRng.m_Strasse;
        }

        public void OnValidate_Rechnungsanschrift_C2005()
        {
        }

        public object Source_Rechnungsanschrift_C2006()
        {
            // The postal code is padded to 8 by KeyStr and then trimmed, as on every address page.
            return RTrim(KeyStr(recKdNrRng.m_Plz, 8));
        }

        public void OnValidate_Rechnungsanschrift_C2006()
        {
        }

        public object Source_Rechnungsanschrift_C2007()
        {
            return recKdNrRng.m_Ort;
        }

        public void OnValidate_Rechnungsanschrift_C2007()
        {
        }

        public object Source_Rechnungsanschrift_C2008()
        {
            return recKdNrRng.m_Telefon1;
        }

        public void OnValidate_Rechnungsanschrift_C2008()
        {
        }

        public void OnProperties_Rechnungsanschrift_C2008()
        {
            PhoneCall(recKdNrRng.m_Telefon1);
        }

        public object Source_Rechnungsanschrift_C2009()
        {
            return recKdNrRng.m_Tel1Kurz;
        }

        public void OnValidate_Rechnungsanschrift_C2009()
        {
            int nIndex = 0;

            nIndex = 2009;
            // Reads back control 2009, the short phone field of this page.
            FORM.SubForm.GetControlData(nIndex);

        }

        public void OnProperties_Rechnungsanschrift_C2009()
        {
            PhoneCall(recKdNrRng.m_Tel1Kurz);
        }

        public void OnSelect_Hausmeister()
        {

            // Same page switch as the other address pages, using the identical 382, 104 pair,
            // followed by a refresh.
            FORM.SetSubForm("Hausmeister", 382, 104);
            UpdateSubform();

        }

        public object Source_Hausmeister_C2001()
        {
            return recHausMstr.m_DESTDEBNR;
        }

        public void OnValidate_Hausmeister_C2001()
        {
        }

        public object Source_Hausmeister_C2002()
        {
            return "";
        }

        public void OnClick_Hausmeister_C2002()
        {
            // A click passes false to OnSearchHausMstr, and the properties action passes true.
            OnSearchHausMstr(false);
        }

        public void OnProperties_Hausmeister_C2002()
        {
            OnSearchHausMstr(true);
        }

        public object Source_Hausmeister_C2003()
        {
            return recHausMstr.m_Name1;
        }

        public void OnValidate_Hausmeister_C2003()
        {
        }

        public object Source_Hausmeister_C2004()
        {
            return recHausMstr.m_Name2;
        }

        public void OnValidate_Hausmeister_C2004()
        {
        }

        public object Source_Hausmeister_C2005()
        {
            return recHausMstr.m_Strasse;
        }

        public void OnValidate_Hausmeister_C2005()
        {
        }

        public object Source_Hausmeister_C2006()
        {
            // The postal code is formatted with the same KeyStr-then-RTrim step.
            return RTrim(KeyStr(recHausMstr.m_Plz, 8));
        }

        public void OnValidate_Hausmeister_C2006()
        {
        }

        public object Source_Hausmeister_C2007()
        {
            return recHausMstr.m_Ort;
        }

        public void OnValidate_Hausmeister_C2007()
        {
        }

        public object Source_Hausmeister_C2008()
        {
            return recHausMstr.m_Telefon1;
        }

        public void OnValidate_Hausmeister_C2008()
        {
            int nIndex = 0;

            nIndex = 2008;
            // Reads back control 2008 after it is edited.
            FORM.SubForm.GetControlData(nIndex);

        }

        public void OnProperties_Hausmeister_C2008()
        {
            PhoneCall(recHausMstr.m_Telefon1);
        }

        public object Source_Hausmeister_C2009()
        {
            return recHausMstr.m_Tel1Kurz;
        }

        public void OnValidate_Hausmeister_C2009()
        {
            int nIndex = 0;

            nIndex = 2009;
            // Reads back control 2009 after it is edited.
            FORM.SubForm.GetControlData(nIndex);

        }

        public void OnProperties_Hausmeister_C2009()
        {
            PhoneCall(recHausMstr.m_Tel1Kurz);
        }

        public void OnSelect_Dokumente()
        {

            // Unlike the address pages, the document page is selected with 0, 0 instead of 382,
            // 104.
            FORM.SetSubForm("Dokumente", 0, 0);
            UpdateSubform();

        }

        public object Source_Dokumente_C2001()
        {
            // The grid's source is recAuftrag.m_Ident formatted to 8 places.
            // OnInsert_Dokumente_C2001 uses the same 8-place form as the start of the attachment
            // key it searches.
            return SYSTEM.FormatLong(recAuftrag.m_Ident, 8);
        }

        public void OnClick_Dokumente_C2001()
        {
            // Wraps the grid's current row in a CWartungsAnhang. An attachment window opens only
            // when the row has a non-empty m_Stamp, so a row without a stamp does nothing on
            // click.
            IWartungsAnhang oWartungsAnhang = new CWartungsAnhang((IsaRecord)GetSubFormGrid(2001));
            if (oWartungsAnhang.m_Stamp != "")
            {
                BSH.Main.OpenAttachmentWindow(this, oWartungsAnhang.m_Stamp);
            }

        }

        public void OnValidate_Dokumente_C2001()
        {
        }

        /// <summary>
        /// Fills in the new grid row for an attachment. It returns true once the row's fields are
        /// set. It returns false when no file was chosen, and in that case no field is written.
        /// </summary>
        public bool OnInsert_Dokumente_C2001()
        {
            IWartungsAnhang recWartungsAnhang = null;
            string sFileName = "";
            string sStamp = "";
            string sExtension = "";
            IWartungsAnhang recx = null;
            int nLfdNr = 0;
            string sKey = "";

            recWartungsAnhang = new CWartungsAnhang((IsaRecord)GetSubFormGrid(2001));

            // The file dialog is limited to the "*.pdf" pattern. An empty name means the user
            // chose nothing, so the insert ends at once with false.
            sFileName = BSH.AskOpenFileName(this, "*.pdf", "pdf", false);
            if (sFileName == "")
            {
                return false;
            }

            // The stamp obtained here is stored in x_Stamp, and OnClick_Dokumente_C2001 later
            // passes that stamp to OpenAttachmentWindow to show the file.
            sStamp = BSH.Main.GetFileRefStamp(sFileName, true, true);

            DocHelper oDocHelper = new DocHelper(this);
            sExtension = oDocHelper.FileExtension(sFileName);

            // The search for the highest existing number runs on a second instance, recx, not on
            // recWartungsAnhang, which is the row being filled.
            recx = recWartungsAnhang.CreateNewInstance();
            // The key is the order ident in 8 places plus "   0", a 4-character position 0. This
            // matches x_PosNr = 0 set below, so every attachment of the order shares the same key
            // prefix.
            sKey = SYSTEM.FormatLong(recAuftrag.m_Ident, 8) + "   0";

            // FindLast matches on the full key length. For example, if rows with LfdNr 1, 2 and 3
            // exist for this order, the last one found has 3 and the new row gets 4. With no
            // match, numbering starts at 1.
            if (recx.FindLast(sKey, sKey.Length))
            {
                nLfdNr = recx.m_LfdNr + 1;
            }
            else
            {
                nLfdNr = 1;
            }

            // The row is tied to the order, and its object and equipment ids are copied from
            // recAuftrag. x_PosNr must stay 0 for the key built above to find this row on the next
            // insert.
            recWartungsAnhang.x_AuftragId = recAuftrag.m_Ident;
            recWartungsAnhang.x_PosNr = 0;
            recWartungsAnhang.x_LfdNr = nLfdNr;
            recWartungsAnhang.x_ObjektId = recAuftrag.m_ObjektId;
            recWartungsAnhang.x_AnlagenId = recAuftrag.m_AnlagenId;
            recWartungsAnhang.x_Stamp = sStamp;
            recWartungsAnhang.x_OrgName = sFileName;
            recWartungsAnhang.x_Extension = sExtension;

            return true;
        }

        public bool OnDelete_Dokumente_C2001()
        {
            bool result = false;

            // The user's answer decides the result. Returning false leaves the row in place.
            result = AskDelete("Anhangszuordnung löschen?");

            return result;
        }

        public void OnSelect_Zeit()
        {

            // The time page is selected with 0, 0, like the document page.
            FORM.SetSubForm("Zeit", 0, 0);
            UpdateSubform();

        }

        public object Source_Zeit_C2001()
        {

            // The grid's source is the order number in its 20-character key form.
            return KeyStr(recAuftrag.m_Nr, 20);

        }

        /// <summary>
        /// After a cell edit, the edited column is mapped to a field of the time-sheet line and
        /// passed to the helper. The helper also receives recZeitKladdenKopf.
        /// </summary>
        public void OnValidate_Zeit_C2001()
        {
            IsaGridRecord oSubrec = null;
            IZeitKladdenZeile recZeitKladdenZeile = null;
            string sFieldname = "";
            string sFieldvalue = "";

            oSubrec = GetSubFormGrid(2001);
            recZeitKladdenZeile = new CZeitKladdenZeile((IsaRecord)oSubrec);

            sFieldname = "";
            // Only input columns below 2000 are field columns. The field index is InputCol - 1000;
            // for example, column 1005 gives field 5. For columns of 2000 or more the name stays
            // empty and nothing is validated or saved.
            if (oSubrec.InputCol < 2000)
            {
                sFieldname = recZeitKladdenZeile.FieldName(oSubrec.InputCol - 1000);
                sFieldvalue = oSubrec.InputText;
            }

            if (sFieldname != "")
            {
                oZeitKladdenHelper.ValidateField(recZeitKladdenKopf, recZeitKladdenZeile, sFieldname, sFieldvalue);
                // Update writes the row only after ValidateField has run, so any value the helper
                // sets is saved along with the edit.
                oSubrec.Update();
            }

        }

        public void OnChange_Zeit_C2001()
        {
            IZeitKladdenZeile recZeitKladdenZeile = new CZeitKladdenZeile((IsaRecord)GetSubFormGrid(2001));

            // When the grid row changes, the header record is moved on key 0 to the entry matching
            // the row's m_Code in 20-character form. This keeps recZeitKladdenKopf in step with
            // the current row for the ValidateField calls made in this file.
            recZeitKladdenKopf.CurrentKey = 0;
            recZeitKladdenKopf.FindFirst(KeyStr(recZeitKladdenZeile.m_Code, 20), 20);

        }

        /// <summary>
        /// Returns false on every path. The new line is created through
        /// oZeitKladdenHelper.InsertZeitKladdenZeile instead of by the grid's own insert.
        /// </summary>
        public bool OnInsert_Zeit_C2001()
        {
            bool result = false;
            IsaGridRecord oSubrec = null;
            IZeitKladdenZeile rec = null;
            IZeitKladdenZeile recOut = null;
            IZeitKladdenKopf recx = null;

            oSubrec = GetSubFormGrid(2001);
            rec = new CZeitKladdenZeile((IsaRecord)oSubrec);
            result = false;

            // Without an m_Monteur on the order there is no time sheet to add to, so the user is
            // told and the method stops.
            if (recAuftrag.m_Monteur == "")
            {
                Confirm("", "Es ist kein Monteur zugeordnet.");
                return result;
            }

            // Uses a second header instance searched on key 2 by the m_Monteur value in 4
            // characters, so recZeitKladdenKopf keeps its position. If no header matches, the user
            // is told and nothing is inserted.
            recx = recZeitKladdenKopf.CreateNewInstance();
            recx.CurrentKey = 2;

            if (!recx.FindFirst(KeyStr(recAuftrag.m_Monteur, 4), 4))
            {
                Confirm("", "Es ist keine Zeitbuchblatt für Annr = '" + recAuftrag.m_Monteur + "' vorhanden.");
                return result;
            }

            recOut = oZeitKladdenHelper.InsertZeitKladdenZeile(recx, rec);

            // When the helper returns a record, the new line gets the order's m_Nr, m_PrjNr,
            // m_BelArt and m_BelNr. It is then written with Update.
            if (!SYSTEM.IsEmpty(recOut))
            {
                recOut.o_ServiceBer = recAuftrag.m_Nr;
                recOut.o_PrjNr = recAuftrag.m_PrjNr;
                recOut.o_BelArt = recAuftrag.m_BelArt;
                recOut.o_BelNr = recAuftrag.m_BelNr;
                recOut.Update();

                // After a successful insert, the grid moves to its bottom row and to column 1005.
                oSubrec.GoBottom();
                oSubrec.CurrentColumn = 1005;
            }

            return result;

        }

        public bool OnDelete_Zeit_C2001()
        {
            bool result = false;
            IZeitKladdenZeile rec = null;

            rec = new CZeitKladdenZeile((IsaRecord)GetSubFormGrid(2001));
            // A delete is offered only for a row with a non-zero Recno that is not marked
            // m_Gesperrt. Any other row returns false without asking the user.
            if ((rec.Recno != 0) && !rec.m_Gesperrt)
            {
                result = AskDelete("");
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// The properties action opens a lookup that depends on the current column. A value picked
        /// there is applied only if ValidateField accepts it, and only then is the row saved.
        /// Column 1016, and any column not listed, does nothing.
        /// </summary>
        public void OnProperties_Zeit_C2001()
        {
            IsaGridRecord oSubrec = null;
            IZeitKladdenZeile rec = null;
            IAdressen p_Annr_recADR = null;
            ILohnarten p_Loa_recLHA = null;
            IKostenstellen p_Kst_recKST = null;
            IBelege p_PrjNr_recBEL = null;
            int nBelegart = 0;
            IBelege p_BelNr_recBEL = null;

            oSubrec = GetSubFormGrid(2001);
            rec = new CZeitKladdenZeile((IsaRecord)oSubrec);

            switch (oSubrec.CurrentColumn)
            {
                case 1003: // Annr
                    // The search starts from the row's current m_Annr. An empty result from the
                    // search leaves the row unchanged.
                    p_Annr_recADR = BSH.Main.Search_Annr(this, rec.m_Annr);
                    if (!SYSTEM.IsEmpty(p_Annr_recADR))
                    {
                        if (oZeitKladdenHelper.ValidateField(recZeitKladdenKopf, rec, "Annr", p_Annr_recADR.m_Annr))
                        {
                            rec.Update();
                        }
                    }

                    break;

                case 1004: // Loa
                    p_Loa_recLHA = BSH.Main.Search_Lohnart(this);
                    if (!SYSTEM.IsEmpty(p_Loa_recLHA))
                    {
                        if (oZeitKladdenHelper.ValidateField(recZeitKladdenKopf, rec, "Loa", p_Loa_recLHA.m_lohnart))
                        {
                            rec.Update();
                        }
                    }

                    break;

                case 1013: // prjnr
                    p_PrjNr_recBEL = BSH.Main.Search_PrjNr(this, rec.m_PrjNr);
                    if (!SYSTEM.IsEmpty(p_PrjNr_recBEL))
                    {
                        if (oZeitKladdenHelper.ValidateField(recZeitKladdenKopf, rec, "PrjNr", p_PrjNr_recBEL.m_PRJNR))
                        {
                            rec.Update();
                        }
                    }

                    break;

                case 1014: // belart
                    // A type is applied only when the selection returns a value greater than 0. It
                    // is passed to ValidateField as a string through CStr.
                    nBelegart = SelectBelegart(this, SYSTEM.CastLong(rec.m_BelArt));
                    if (nBelegart > 0)
                    {
                        if (oZeitKladdenHelper.ValidateField(recZeitKladdenKopf, rec, "BelArt", CStr(nBelegart)))
                        {
                            rec.Update();
                        }
                    }

                    break;

                case 1015: // belnr
                    // The document search needs a type. The row's m_BelArt is used, and when it
                    // converts to 0, the value 7 is used instead.
                    nBelegart = SYSTEM.CastLong(rec.m_BelArt);
                    if (nBelegart == 0)
                    {
                        nBelegart = 7;
                    }

                    p_BelNr_recBEL = BSH.Main.Search_BelegeEx(this, nBelegart, rec.m_PrjNr);
                    if (!SYSTEM.IsEmpty(p_BelNr_recBEL))
                    {
                        // m_PRJNR is validated first. Only if it is accepted are BelArt and BelNr
                        // set from the same document, and the results of those two calls are not
                        // checked before Update.
                        if (oZeitKladdenHelper.ValidateField(recZeitKladdenKopf, rec, "PrjNr", p_BelNr_recBEL.m_PRJNR))
                        {
                            oZeitKladdenHelper.ValidateField(recZeitKladdenKopf, rec, "BelArt", p_BelNr_recBEL.m_BELEGART);
                            oZeitKladdenHelper.ValidateField(recZeitKladdenKopf, rec, "BelNr", p_BelNr_recBEL.m_BELEGNR);
                            rec.Update();
                        }
                    }

                    break;

                case 1016: // prozentsatz
                    break;

                case 1017: // kst
                    // The search starts from the row's current m_Kst. The picked entry's
                    // m_KSTNUMMER is validated and saved only when ValidateField accepts it.
                    p_Kst_recKST = BSH.Main.Search_Kostenstelle(this, rec.m_Kst);
                    if (!SYSTEM.IsEmpty(p_Kst_recKST))
                    {
                        if (oZeitKladdenHelper.ValidateField(recZeitKladdenKopf, rec, "Kst", p_Kst_recKST.m_KSTNUMMER))
                        {
                            rec.Update();
                        }
                    }

                    break;
            }

        }

        /// <summary>
        /// Maps a page name to its builder method. Any name not listed returns null. Every name
        /// from GetAutoDlgPages appears here, and Toolbar is the only name here that is not in that
        /// list.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            switch (bsName)
            {
                case "Toolbar":
                    return CreateSubForm_Toolbar();
                case "Page1001":
                    return CreateSubForm_Page1001();
                case "Langtext":
                    return CreateSubForm_Langtext();
                case "Kunde":
                    return CreateSubForm_Kunde();
                case "Standort":
                    return CreateSubForm_Standort();
                case "Mieter":
                    return CreateSubForm_Mieter();
                case "Rechnungsanschrift":
                    return CreateSubForm_Rechnungsanschrift();
                case "Hausmeister":
                    return CreateSubForm_Hausmeister();
                case "Dokumente":
                    return CreateSubForm_Dokumente();
                case "Zeit":
                    return CreateSubForm_Zeit();
                default:
                    return null;
            }

        }

        public override string GetAutoDlgPages()
        {
            string result = "";

            // The page list is a semicolon-separated string that also ends with a semicolon. It
            // holds nine names in display order, and each name must match a case in
            // CreateSubFormByName.
            result = "Page1001;Langtext;" + "Kunde;Standort;Mieter;Rechnungsanschrift;Hausmeister;Dokumente;Zeit;";

            return result;
        }

        /// <summary>
        /// Builds the toolbar page. For each control id, OnBeforeCreateSubFormControl can stop that
        /// control from being created. If it allows it, the control is built, added with
        /// AddControl, and then passed to OnAfterCreateSubFormControl. Controls are added in the
        /// order written here.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            ICraftsSubForm result = null;

            result = FORM.Create_SubForm("Toolbar");

            if (OnBeforeCreateSubFormControl(result, 1007))
            {
                IVbsStatic NewControl1007 = Create_Toolbar_IVbsStatic_1007();
                result.AddControl(NewControl1007);
                OnAfterCreateSubFormControl(result, 1007, NewControl1007);
            }

            if (OnBeforeCreateSubFormControl(result, 1001))
            {
                IVbsStatic NewControl1001 = Create_Toolbar_IVbsStatic_1001();
                result.AddControl(NewControl1001);
                OnAfterCreateSubFormControl(result, 1001, NewControl1001);
            }

            if (OnBeforeCreateSubFormControl(result, 1003))
            {
                IVbsStatic NewControl1003 = Create_Toolbar_IVbsStatic_1003();
                result.AddControl(NewControl1003);
                OnAfterCreateSubFormControl(result, 1003, NewControl1003);
            }

            if (OnBeforeCreateSubFormControl(result, 2003))
            {
                IVbsCheckbox NewControl2003 = Create_Toolbar_IVbsCheckbox_2003();
                result.AddControl(NewControl2003);
                OnAfterCreateSubFormControl(result, 2003, NewControl2003);
            }

            if (OnBeforeCreateSubFormControl(result, 2014))
            {
                IVbsEdit NewControl2014 = Create_Toolbar_IVbsEdit_2014();
                result.AddControl(NewControl2014);
                OnAfterCreateSubFormControl(result, 2014, NewControl2014);
            }

            if (OnBeforeCreateSubFormControl(result, 2004))
            {
                IVbsEdit NewControl2004 = Create_Toolbar_IVbsEdit_2004();
                result.AddControl(NewControl2004);
                OnAfterCreateSubFormControl(result, 2004, NewControl2004);
            }

            if (OnBeforeCreateSubFormControl(result, 2009))
            {
                IVbsIconButton NewControl2009 = Create_Toolbar_IVbsIconButton_2009();
                result.AddControl(NewControl2009);
                OnAfterCreateSubFormControl(result, 2009, NewControl2009);
            }

            if (OnBeforeCreateSubFormControl(result, 2016))
            {
                IVbsEdit NewControl2016 = Create_Toolbar_IVbsEdit_2016();
                result.AddControl(NewControl2016);
                OnAfterCreateSubFormControl(result, 2016, NewControl2016);
            }

            if (OnBeforeCreateSubFormControl(result, 2017))
            {
                IVbsIconButton NewControl2017 = Create_Toolbar_IVbsIconButton_2017();
                result.AddControl(NewControl2017);
                OnAfterCreateSubFormControl(result, 2017, NewControl2017);
            }

            if (OnBeforeCreateSubFormControl(result, 2015))
            {
                IVbsEdit NewControl2015 = Create_Toolbar_IVbsEdit_2015();
                result.AddControl(NewControl2015);
                OnAfterCreateSubFormControl(result, 2015, NewControl2015);
            }

            if (OnBeforeCreateSubFormControl(result, 2005))
            {
                IVbsEdit NewControl2005 = Create_Toolbar_IVbsEdit_2005();
                result.AddControl(NewControl2005);
                OnAfterCreateSubFormControl(result, 2005, NewControl2005);
            }

            if (OnBeforeCreateSubFormControl(result, 2008))
            {
                IVbsIconButton NewControl2008 = Create_Toolbar_IVbsIconButton_2008();
                result.AddControl(NewControl2008);
                OnAfterCreateSubFormControl(result, 2008, NewControl2008);
            }

            return result;
        }

        private IVbsStatic Create_Toolbar_IVbsStatic_1007()
        {
            IVbsStatic result = null;

            result = FORM.Create_IVbsStatic("C1007");

            result.Text = "Standort";
            result.x = 115;
            result.y = 5;
            result.cx = 40;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.InputType = craftsInputType.Static;

            return result;
        }

        private IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            IVbsStatic result = null;

            result = FORM.Create_IVbsStatic("C1001");

            result.Text = "Suchen nach";
            result.x = 4;
            result.y = 5;
            result.cx = 40;
            result.cy = 8;
            // This label is created hidden, while every other label built in this file is visible.
            result.Visible = false;
            result.Enabled = true;
            result.InputType = craftsInputType.Static;

            return result;
        }

        private IVbsStatic Create_Toolbar_IVbsStatic_1003()
        {
            IVbsStatic result = null;

            result = FORM.Create_IVbsStatic("C1003");

            result.Text = "Projekt";
            result.x = -120;
            result.y = 5;
            result.cx = 30;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.InputType = craftsInputType.Static;

            return result;
        }

        private IVbsCheckbox Create_Toolbar_IVbsCheckbox_2003()
        {
            IVbsCheckbox result = null;

            result = FORM.Create_IVbsCheckbox("C2003");

            result.Text = "schreibgeschützt";
            result.x = -180;
            result.y = 5;
            result.cx = 50;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = false;

            // This is where a Source_ method is bound: the checkbox reads its value through
            // Source_Toolbar_C2003 via OnGetSource.
            result.OnGetSource += Source_Toolbar_C2003;

            return result;
        }

        private IVbsEdit Create_Toolbar_IVbsEdit_2014()
        {
            IVbsEdit result = null;

            result = FORM.Create_IVbsEdit("C2014");

            result.Text = "Beschriftung";
            result.x = 2;
            result.y = 5;
            result.cx = 20;
            result.cy = 8;
            result.Visible = true;
            // The edit is disabled and not a tab stop, so it only displays the value from
            // Source_Toolbar_C2014.
            result.Enabled = false;
            result.TabStop = false;
            result.BackColor = 13487565;

            result.OnGetSource += Source_Toolbar_C2014;

            return result;
        }

        private IVbsEdit Create_Toolbar_IVbsEdit_2004()
        {
            IVbsEdit result = null;

            result = FORM.Create_IVbsEdit("C2004");

            result.Text = "Objekt";
            result.x = 22;
            result.y = 3;
            result.cx = 70;
            result.cy = 12;
            result.Visible = true;
            // Like C2014, this edit is display-only. Its value comes from Source_Toolbar_C2004.
            result.Enabled = false;
            result.TabStop = false;
            result.BackColor = 12632256;

            result.OnGetSource += Source_Toolbar_C2004;

            return result;
        }

        private IVbsIconButton Create_Toolbar_IVbsIconButton_2009()
        {
            IVbsIconButton result = null;

            result = FORM.Create_IVbsIconButton("C2009");

            // For an icon button, Text holds a relative icon path, not a caption.
            result.Text = @"..\icons\32search.ico";
            result.Tooltip = "Objektkarte öffnen";
            result.x = 93;
            result.y = 3;
            result.cx = 12;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;

            // The button starts with Enabled set to true. It also has an OnGetEnabled handler
            // attached, so Enable_Toolbar_C2009 is what decides its enabled state.
            result.OnGetEnabled += Enable_Toolbar_C2009;
            result.OnClick += OnClick_Toolbar_C2009;
            result.OnProperties += OnProperties_Toolbar_C2009;

            return result;
        }

    }

}
