/*
 * Handles the controls and grids of four sub-pages: Titel, BelAufmasse, Raumbuch and Zubehoer.
 * Single-value fields follow one pattern. Source_ reads a named field of the record at
 * Data.m_RefKey. Enable_ follows oBTree.IsEditable(). OnValidate_ passes the raw control text to
 * oBTree.OnFieldValidate and, only when that accepts it, refreshes DATA and redraws the controls
 * that depend on the value. The grid handlers add and remove records under the document key
 * oBTree.mBelegKey, refuse deletes while other records still refer to the row, and set
 * oBTree.modified after each change. OnSelect_BelAufmasse and OnSelect_Raumbuch attach a page
 * object to FORM.SubForm.UserData, and the Raumbuch handlers later call methods on that object
 * dynamically.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        #region ConvertedMembers

        /// <summary>
        /// Supplies control 2009 with field "RabattVH" of the position record addressed by
        /// Data.m_RefKey; 2010 and 2012 read the same record.
        /// </summary>
        public object Source_Titel_C2009()
        {
            return LuDataField(Data.m_RefKey, "RabattVH");
        }

        public bool Enable_Titel_C2009()
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Reads the control's current text and lets oBTree.OnFieldValidate decide whether to store
        /// it in "RabattVH"; a rejected value leaves data and display untouched.
        /// </summary>
        public void OnValidate_Titel_C2009()
        {
            int ctrlIndex = 0;
            string newval = "";
            ctrlIndex = 2009;
            newval = FORM.SubForm.GetControlData(ctrlIndex);
            IBelPos rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "RabattVH", newval))
            {
                // Both DATA refreshes run before the UpdateItem calls, so that 2010, 2011 and 2012
                // are redrawn after the validated value has been taken into the data.
                DATA.Refresh();
                DATA.RefreshEx(false, true);
                FORM.SubForm.UpdateItem(2010);
                FORM.SubForm.UpdateItem(2011);
                FORM.SubForm.UpdateItem(2012);
            }
        }

        public object Source_Titel_C2010()
        {
            return LuDataField(Data.m_RefKey, "RabattDM");
        }

        public bool Enable_Titel_C2010()
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Counterpart of OnValidate_Titel_C2009 for "RabattDM": on success it redraws 2009, 2011
        /// and 2012, so either of the two fields can be edited and the other follows.
        /// </summary>
        public void OnValidate_Titel_C2010()
        {
            int ctrlIndex = 0;
            string newval = "";
            ctrlIndex = 2010;
            newval = FORM.SubForm.GetControlData(ctrlIndex);
            IBelPos rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "RabattDM", newval))
            {
                DATA.Refresh();
                DATA.RefreshEx(false, true);
                FORM.SubForm.UpdateItem(2009);
                FORM.SubForm.UpdateItem(2011);
                FORM.SubForm.UpdateItem(2012);
            }
        }

        /// <summary>
        /// Shows "PosPreis"; it is only redrawn from the 2009 and 2010 validation handlers, not
        /// edited here.
        /// </summary>
        public object Source_Titel_C2012()
        {
            return LuDataField(Data.m_RefKey, "PosPreis");
        }

        /// <summary>
        /// Builds the text box from recCurrPos; the third argument is true only when Data.m_Ebene
        /// is 0.
        /// </summary>
        public object Source_Titel_C2001()
        {
            return TextBoxSetup(recCurrPos, 2001, Data.m_Ebene == 0);
        }

        /// <summary>
        /// Clearing Modify on entry lets OnKillFocus_Titel_C2001 tell whether the user typed
        /// anything while the box had focus.
        /// </summary>
        public void OnSetFocus_Titel_C2001()
        {
            FORM.SubForm.GetTextBox(2001).Modify = false;
        }

        /// <summary>
        /// Writes the text back through oBTree.SetPosText only if it changed since focus was gained
        /// and the document is editable; otherwise leaving the box does nothing.
        /// </summary>
        public void OnKillFocus_Titel_C2001()
        {
            IVbsTextBox tbbox = FORM.SubForm.GetTextBox(2001);
            if (tbbox.Modify && oBTree.IsEditable())
            {
                oBTree.SetPosText(recCurrPos, tbbox.Text);
                DATA.Refresh();
            }
        }

        /// <summary>
        /// UserData is assigned before UpdateControls so that any control queried during that
        /// update already finds the NoAutoUpdatePage object.
        /// </summary>
        public void OnSelect_BelAufmasse()
        {
            FORM.SetSubForm("BelAufmasse", 0, 0);
            FORM.SubForm.UserData = new fm004000_code_classes.NoAutoUpdatePage(this);
            FORM.SubForm.UpdateControls();
            FORM.StatusText = "Subform BelAufmasse";
        }

        /// <summary>
        /// The grid gets the document key as its source value, the same key the insert and delete
        /// handlers below use as record prefix.
        /// </summary>
        public object Source_BelAufmasse_C2001()
        {
            return oBTree.mBelegKey;
        }

        /// <summary>
        /// Returns without even refreshing the grid when the document is not editable; otherwise,
        /// if VorlaufEditable2 allows, the typed text goes into the column picked by grid.InputCol,
        /// and columns other than 1005 to 1008 are ignored.
        /// </summary>
        public void OnValidate_BelAufmasse_C2001()
        {
            if (!oBTree.IsEditable())
            {
                return;
            }
            IsaGridRecord grid = GetSubFormGrid(2001);
            // rec is built over the grid, so its o_ properties act on the grid's current row
            // before grid.Update is called.
            CBelAufmasse rec = new CBelAufmasse(grid);

            if (VorlaufEditable2())
            {
                switch (grid.InputCol)
                {
                    case 1005:
                        rec.o_Datum = grid.InputText;
                        oBTree.modified = true;
                        grid.Update();
                        break;
                    case 1006:
                        rec.o_Abgenommen = grid.InputText;
                        oBTree.modified = true;
                        grid.Update();
                        break;
                    case 1007:
                        rec.o_Bez1 = grid.InputText;
                        oBTree.modified = true;
                        grid.Update();
                        break;
                    case 1008:
                        rec.o_Statistik = grid.InputText;
                        oBTree.modified = true;
                        grid.Update();
                        break;
                }
            }
            // Refresh runs whether or not a value was written, so a refused edit is replaced by
            // the stored value.
            grid.Refresh();
        }

        /// <summary>
        /// Proposes the next number, asks the user for it and either jumps to an existing record
        /// with that number or fills a new grid row; the return value tells the grid whether to add
        /// the row.
        /// </summary>
        public bool OnInsert_BelAufmasse_C2001()
        {
            IBelAufmasse grid, rec;
            bool result_ = false;
            string nr = "";
            int nl = 0;
            grid = new CBelAufmasse(GetSubFormGrid(2001));
            rec = grid.CreateNewInstance();
            if (oBTree.IsEditable())
            {
                rec.CurrentKey = 0;
                // The lengths passed track the key prefix: 18 for mBelegKey alone, 22 once the
                // four-wide number is appended, as in the FindFirst below.
                rec.FindLast(oBTree.mBelegKey, 18);
                // Worked example: if the last record has m_AmNr 7, the proposal is 8 formatted
                // four wide and left-trimmed, so the prompt shows the bare number.
                nr = CVbsBase.LTrim(SYSTEM.FormatLong((rec.m_AmNr + 1), 4));
                nr = TextInput("Aufmaß Nr.", nr, 4);
                // The user's text is cast to a number and formatted four wide again, so the key
                // lookup always uses the same width whatever was typed; an input that casts to
                // zero or less cancels the insert.
                nl = SYSTEM.CastLong(nr);
                nr = SYSTEM.FormatLong(nl, 4);
                if (nl > 0)
                {
                    rec.CurrentKey = 0;
                    if (rec.FindFirst(oBTree.mBelegKey + nr, 22))
                    {
                        // A number that already exists is not duplicated: the grid moves to that
                        // record and result_ stays false.
                        grid.SeekTo(rec.Recno);
                    }
                    else
                    {
                        // The new row inherits project, document type and document number from
                        // oBTree.mVorlauf, gets today's date from BSH.DateStr("H"), and a label
                        // built from the trimmed number.
                        grid.x_PrjNr = oBTree.mVorlauf.m_PRJNR;
                        grid.x_BelArt = oBTree.mVorlauf.m_BELEGART;
                        grid.x_BelNr = oBTree.mVorlauf.m_BELEGNR;
                        grid.x_AmNr = nl;
                        grid.x_Datum = BSH.DateStr("H");
                        grid.x_Abgenommen = false;
                        grid.x_Statistik = true;
                        grid.x_Bez1 = "Aufmaß Nr. " + CVbsBase.LTrim(nr);
                        result_ = true;
                        oBTree.modified = true;
                    }
                }
            }
            return result_;
        }

        /// <summary>
        /// Allows the delete at once when no BelMassRef record uses this number; otherwise it asks
        /// first and, if confirmed, removes those records together with their position references
        /// before returning true.
        /// </summary>
        public bool OnDelete_BelAufmasse_C2001()
        {
            CBelAufmasse grid;
            CBelMassRef ref_;
            IBelMassPosRef rec;
            string msg = "";
            string key = "";
            string posKey = "";
            if (!oBTree.IsEditable())
            {
                return false;
            }
            grid = new CBelAufmasse(GetSubFormGrid(2001));
            ref_ = Create_BelMassRef();
            rec = Create_BelMassPosRef();
            msg =
                "Dieses Aufmaß enthält Maßketten." + CVbsBase.CHR(13) + CVbsBase.CHR(10) +
                "Aufmaß inclusive Maßketten löschen ?";
            // Key example: mBelegKey plus m_AmNr formatted four wide, searched with length 22 on
            // index 1 of BelMassRef.
            key = oBTree.mBelegKey + SYSTEM.FormatLong(grid.m_AmNr, 4);
            ref_.CurrentKey = 1;
            if (ref_.FindFirst(key, 22))
            {
                FORM.Beep();
                if ("Yes" != Confirm("NoYes", msg))
                {
                    return false;
                }
                // WaitCount is raised for the duration of the cascading delete and lowered again
                // after the loop.
                WaitCount += 1;
                // FindFirst is repeated after each Delete, so the loop ends once no record with
                // the key is left; each record's BelMassPosRef entries, keyed by mBelegKey plus
                // the six-wide m_AmRefKey (length 24), are deleted before the record itself.
                while (ref_.FindFirst(key, 22))
                {
                    rec.CurrentKey = 1;
                    posKey = oBTree.mBelegKey + CVbsBase.KeyStr(ref_.m_AmRefKey, 6);
                    while (rec.FindFirst(posKey, 24))
                    {
                        rec.Delete();
                    }
                    ref_.Delete();
                }
                WaitCount -= 1;
            }
            // Reached both when there was nothing to cascade and after a confirmed cascade; only a
            // declined prompt or a non-editable document returns false.
            oBTree.modified = true;
            return true;
        }

        /// <summary>
        /// Builds a context menu whose entries get a "-" before their text when the action is not
        /// available; delete and status reset also need a current row (Recno not 0).
        /// </summary>
        public void OnProperties_BelAufmasse_C2001()
        {
            IsaGridRecord grid;
            CBelAufmasse rec;
            string menu = "";
            string msg = "";
            grid = GetSubFormGrid(2001);
            rec = new CBelAufmasse(grid);
            menu = "";
            if (oBTree.IsEditable())
            {
                menu += "101 Neues Aufmaß;";
            }
            else
            {
                menu += "101 -Neues Aufmaß;";
            }
            if (oBTree.IsEditable() && rec.Recno != 0)
            {
                menu += "102 Aufmaß löschen;-;";
                menu += "103 REB Status rücksetzen;";
            }
            else
            {
                menu += "102 -Aufmaß löschen;-;";
                menu += "103 -REB Status rücksetzen;";
            }
            menu += "-;100 Abbrechen;";
            // Choices 101 and 102 go through grid.Insert and grid.Delete rather than acting
            // directly; 100 and any other value fall through with no action.
            switch (GetMenuChoice(menu))
            {
                case 101:
                    grid.Insert();
                    break;
                case 102:
                    grid.Delete();
                    break;
                case 103:
                    msg =
                        "REB-Start- und -Summenblattadresse der REB23.003-Ausgabe" +
                        " werden für dieses Aufmaß zurückgesetzt. Danach wird das Aufmass wieder in der REB-Ausgabe berücksichtigt.";
                    // The status reset runs only when the user answers "Yes" in the second
                    // confirmation, and marks the document modified.
                    if ("Yes" == Confirm2("YesNo", "REB Ausgabestatus zurücksetzen ?", msg))
                    {
                        oBTree.REBStatusReset(rec);
                        oBTree.modified = true;
                    }
                    break;
            }
        }

        public object Source_BelAufmasse_C2002()
        {
            return oBTree.mBelegKey;
        }

        /// <summary>
        /// Same write-through pattern as the BelAufmasse grid for columns 1005 to 1007, but guarded
        /// only by VorlaufEditable2, with no separate IsEditable check.
        /// </summary>
        public void OnValidate_BelAufmasse_C2002()
        {
            IsaGridRecord grid = GetSubFormGrid(2002);
            IBelBauabschnitte rec = new CBelBauabschnitte(grid);
            if (VorlaufEditable2())
            {
                switch (grid.InputCol)
                {
                    case 1005:
                        rec.o_Fertig = grid.InputText;
                        grid.Update();
                        oBTree.modified = true;
                        break;
                    case 1006:
                        rec.o_Bez1 = grid.InputText;
                        grid.Update();
                        oBTree.modified = true;
                        break;
                    case 1007:
                        rec.o_Bez2 = grid.InputText;
                        grid.Update();
                        oBTree.modified = true;
                        break;
                }
            }
            grid.Refresh();
        }

        /// <summary>
        /// Proposes the increment of the last m_BaRef, left-trims the user's answer and treats an
        /// empty answer as cancel.
        /// </summary>
        public bool OnInsert_BelAufmasse_C2002()
        {
            IsaGridRecord grid;
            IBelBauabschnitte rec;
            IBelBauabschnitte rec2;
            bool result_ = false;
            string nr = "";
            grid = GetSubFormGrid(2002);
            rec = new CBelBauabschnitte(grid);
            if (oBTree.IsEditable())
            {
                rec2 = rec.CreateNewInstance();
                rec2.CurrentKey = 0;
                rec2.FindLast(oBTree.mBelegKey, 18);
                nr = CVbsBase.IncString(rec2.m_BaRef);
                nr = CVbsBase.LTrim(TextInput("Bauabschnitt Nr.", nr, 20));
                if (nr != "")
                {
                    rec2.CurrentKey = 0;
                    // The number is padded to 20 for the key, so the lookup length is 38 (18 for
                    // mBelegKey plus 20); a match moves the grid there instead of inserting.
                    if (rec2.FindFirst(oBTree.mBelegKey + CVbsBase.KeyStr(nr, 20), 38))
                    {
                        grid.SeekTo(rec2.Recno);
                    }
                    else
                    {
                        // Fields are set on rec, which is built over the same grid; the padded
                        // number becomes x_BaRef and the trimmed one becomes the first label.
                        rec.x_PrjNr = oBTree.mVorlauf.m_PRJNR;
                        rec.x_BelArt = oBTree.mVorlauf.m_BELEGART;
                        rec.x_BelNr = oBTree.mVorlauf.m_BELEGNR;
                        rec.x_BaRef = CVbsBase.KeyStr(nr, 20);
                        rec.x_Fertig = false;
                        rec.x_Bez1 = CVbsBase.LTrim(nr);
                        rec.x_Bez2 = "";
                        result_ = true;
                        oBTree.modified = true;
                    }
                }
            }
            return result_;
        }

        /// <summary>
        /// Refuses deletion while any BelMassPosRef record (index 3) refers to this row's m_BaRef;
        /// otherwise it allows the delete without asking and without setting oBTree.modified.
        /// </summary>
        public bool OnDelete_BelAufmasse_C2002()
        {
            bool result_ = false;
            if (!oBTree.IsEditable())
            {
                result_ = false;
                return result_;
            }
            CBelBauabschnitte rec = new CBelBauabschnitte(GetSubFormGrid(2002));
            CBelMassPosRef rec2 = Create_BelMassPosRef();
            rec2.CurrentKey = 3;
            if (rec2.FindFirst(oBTree.mBelegKey + CVbsBase.KeyStr(rec.m_BaRef, 20), 38))
            {
                FORM.Beep();
                Confirm("", "Dieser Bauabschnitt ist bereits aufgemessen.");
                result_ = false;
            }
            else
            {
                result_ = true;
            }
            return result_;
        }

        /// <summary>
        /// The RaumBuchPage set as UserData is what Source_Raumbuch_C2002, Source_Raumbuch_C2004
        /// and OnInsert_Raumbuch_C2002 later call into dynamically, so it must be in place before
        /// UpdateControls.
        /// </summary>
        public void OnSelect_Raumbuch()
        {
            FORM.SetSubForm("Raumbuch", 0, 0);
            FORM.SubForm.UserData = new fm004000_code_classes.RaumBuchPage(this);
            FORM.SubForm.UpdateControls();
            FORM.StatusText = "Subform Raumbuch";
        }

        public object Source_Raumbuch_C2001()
        {
            return oBTree.mBelegKey;
        }

        /// <summary>
        /// Grid 2002 takes its content from the page filter for the current 2001 row, so it is
        /// redrawn whenever the selection changes.
        /// </summary>
        public void OnChange_Raumbuch_C2001()
        {
            FORM.SubForm.UpdateItem(2002);
        }

        /// <summary>
        /// Offers to add either a room or a part; the part option carries "-" when the grid has no
        /// current row (Recno 0), because a part is added under the current row's m_RaumNr.
        /// </summary>
        public bool OnInsert_Raumbuch_C2001()
        {
            IBelRaum grid, rec;
            bool result_ = false;
            string menu = "";
            string rnr = "";
            string bt = "";
            grid = new CBelRaum(GetSubFormGrid(2001));
            rec = grid.CreateNewInstance();
            result_ = false;
            if (oBTree.IsEditable())
            {
                if (grid.Recno > 0)
                {
                    menu = "101 &Raum;102 &Bauteil;-;100 Abbrechen";
                }
                else
                {
                    menu = "101 &Raum;102 -&Bauteil;-;100 Abbrechen";
                }
                switch (GetMenuChoice(menu))
                {
                    case 101:
                        rec.CurrentKey = 0;
                        // The proposal is the increment of the last room number under this
                        // document, or "000001" when none exists.
                        if (rec.FindLast(oBTree.mBelegKey, 18))
                        {
                            rnr = CVbsBase.IncString(rec.m_RaumNr);
                        }
                        else
                        {
                            rnr = "000001";
                        }
                        // KeyStr pads the answer to six characters, so an empty answer arrives as
                        // six blanks and cancels.
                        rnr = CVbsBase.KeyStr(TextInput("Raum Nr.", rnr, 6), 6);
                        if (!(rnr != "      "))
                        {
                            return result_;
                        }
                        // Key length 24 is mBelegKey (18) plus the six-wide room number; an
                        // existing room is selected with a beep instead of being duplicated.
                        if (rec.FindLast(oBTree.mBelegKey + rnr, 24))
                        {
                            grid.SeekTo(rec.Recno);
                            FORM.Beep();
                            return result_;
                        }
                        grid.x_PrjNr = oBTree.mVorlauf.m_PRJNR;
                        grid.x_BelArt = oBTree.mVorlauf.m_BELEGART;
                        grid.x_BelNr = oBTree.mVorlauf.m_BELEGNR;
                        // A room row is stored with an empty Bauteil; OnDelete_Raumbuch_C2001
                        // relies on this to tell room rows from part rows.
                        grid.x_RaumNr = rnr;
                        grid.x_Bauteil = "";
                        grid.x_Bez1 = "neuer Raum";
                        result_ = true;
                        oBTree.modified = true;
                        return result_;
                    case 102:
                        break;
                    // Choice 100 and any unknown value return false; only 102 continues below the
                    // switch.
                    default:
                        return result_;
                }
                rec.CurrentKey = 0;
                // Finds the last record under the current row's room; if that is the room row
                // itself its Bauteil is empty and numbering starts at "000001".
                rec.FindLast(oBTree.mBelegKey + CVbsBase.KeyStr(grid.m_RaumNr, 6), 24);
                if (rec.m_Bauteil != "")
                {
                    bt = CVbsBase.IncString(rec.m_Bauteil);
                }
                else
                {
                    bt = "000001";
                }
                bt = CVbsBase.KeyStr(TextInput("Bauteil Nr.", bt, 6), 6);
                if (bt != "      ")
                {
                    // Length 30 is document key (18), room (6) and part (6); an existing part is
                    // selected with a beep and nothing is inserted.
                    if (rec.FindLast(oBTree.mBelegKey + CVbsBase.KeyStr(grid.m_RaumNr, 6) + bt, 30))
                    {
                        grid.SeekTo(rec.Recno);
                        FORM.Beep();
                    }
                    else
                    {
                        grid.x_PrjNr = oBTree.mVorlauf.m_PRJNR;
                        grid.x_BelArt = oBTree.mVorlauf.m_BELEGART;
                        grid.x_BelNr = oBTree.mVorlauf.m_BELEGNR;
                        grid.x_RaumNr = grid.m_RaumNr;
                        grid.x_Bauteil = bt;
                        grid.x_Bez1 = "neues Bauteil";
                        result_ = true;
                        oBTree.modified = true;
                    }
                }
            }
            return result_;
        }

        /// <summary>
        /// For a room row, deletion is refused while the last record under the room has a part. For
        /// any row, it is also refused while a BelMassRef record (index 3) refers to its room and
        /// part. Otherwise it is allowed without prompting.
        /// </summary>
        public bool OnDelete_Raumbuch_C2001()
        {
            CBelRaum grid;
            bool result_ = false;
            grid = new CBelRaum(GetSubFormGrid(2001));
            if (oBTree.IsEditable())
            {
                if (grid.m_Bauteil == "")
                {
                    IBelRaum rec = grid.CreateNewInstance();
                    rec.CurrentKey = 0;
                    rec.FindLast(oBTree.mBelegKey + CVbsBase.KeyStr(grid.m_RaumNr, 6), 24);
                    if (rec.m_Bauteil != "")
                    {
                        Confirm("", "Dieser Raum ist nicht leer.");
                        return false;
                    }
                }
                CBelMassRef ref_ = Create_BelMassRef();
                ref_.CurrentKey = 3;
                if (ref_.FindFirst(oBTree.mBelegKey + CVbsBase.KeyStr(grid.m_RaumNr, 6) +
                    CVbsBase.KeyStr(grid.m_Bauteil, 6), 30))
                {
                    Confirm("", "Dieses Bauteil ist bereits aufgemessen.");
                    return result_;
                }
                result_ = true;
                oBTree.modified = true;
            }
            return result_;
        }

        /// <summary>
        /// Calls MassKettenFilter on UserData through dynamic binding, so it resolves at run time
        /// and throws if UserData lacks that method.
        /// </summary>
        public object Source_Raumbuch_C2002()
        {
            return ((dynamic)FORM.SubForm.UserData).MassKettenFilter();
        }

        /// <summary>
        /// Edits are taken only while the document is editable and the row's m_REBStart is empty;
        /// sheet and column values are stored upper-cased.
        /// </summary>
        public void OnValidate_Raumbuch_C2002()
        {
            IsaGridRecord grid = GetSubFormGrid(2002);
            IBelMassRef rec = new CBelMassRef(grid);
            if (oBTree.IsEditable() && rec.m_REBStart == "")
            {
                switch (grid.InputCol)
                {
                    case 1006:
                        // The typed number must resolve to an existing BelAufmasse record; if
                        // Validate_AufMassNr returns an empty result the edit is dropped and only
                        // the refresh below runs.
                        IBelAufmasse rec2 = Validate_AufMassNr(oBTree.mVorlauf, grid.InputText, false);
                        if (SYSTEM.IsEmpty(rec2))
                        {
                            break;
                        }
                        rec.o_AmNr = rec2.m_AmNr;
                        grid.Update();
                        oBTree.modified = true;
                        break;
                    case 1007:
                        rec.o_Blatt = CVbsBase.UCase(grid.InputText);
                        grid.Update();
                        oBTree.modified = true;
                        break;
                    case 1008:
                        rec.o_Spalte = CVbsBase.UCase(grid.InputText);
                        grid.Update();
                        oBTree.modified = true;
                        break;
                }
            }
            grid.Refresh();
        }

        /// <summary>
        /// Text box 2003 and grid 2004 are both derived from the current 2002 row, so both are
        /// redrawn on every selection change.
        /// </summary>
        public void OnChange_Raumbuch_C2002()
        {
            FORM.SubForm.UpdateItem(2003);
            FORM.SubForm.UpdateItem(2004);
        }

        /// <summary>
        /// The page object decides whether and how a new row is filled; this handler only adds the
        /// editability check and the modified flag.
        /// </summary>
        public bool OnInsert_Raumbuch_C2002()
        {
            bool result_ = false;
            if (!oBTree.IsEditable())
            {
                result_ = false;
                return result_;
            }
            IBelMassRef grid = new CBelMassRef(GetSubFormGrid(2002));
            if (((dynamic)FORM.SubForm.UserData).InsertMasskette(grid))
            {
                result_ = true;
                oBTree.modified = true;
            }
            else
            {
                result_ = false;
            }
            return result_;
        }

        /// <summary>
        /// Refuses while any BelMassPosRef record (index 1, length 24) uses this row's m_AmRefKey;
        /// otherwise the user must still confirm through AskDelete.
        /// </summary>
        public bool OnDelete_Raumbuch_C2002()
        {
            bool result_ = false;
            if (!oBTree.IsEditable())
            {
                result_ = false;
                return result_;
            }
            IBelMassRef rec = new CBelMassRef(GetSubFormGrid(2002));
            CBelMassPosRef rec2 = Create_BelMassPosRef();
            rec2.CurrentKey = 1;
            if (rec2.FindFirst(oBTree.mBelegKey + rec.m_AmRefKey, 24))
            {
                Confirm("", "Dieses Mass ist bereits Positionen zugeordnet.");
                result_ = false;
                return result_;
            }
            if (AskDelete(""))
            {
                oBTree.modified = true;
                result_ = true;
            }
            else
            {
                result_ = false;
            }
            return result_;
        }

        public object Source_Raumbuch_C2004()
        {
            return ((dynamic)FORM.SubForm.UserData).MassReferenzFilter();
        }

        public void OnClick_Raumbuch_C2004()
        {
        }

        /// <summary>
        /// Only column 1008 is editable, and only when MassketteZurPosEditable allows it for this
        /// record; the text must resolve to an existing BelBauabschnitte entry through
        /// Validate_BauabschnNr, or nothing is stored.
        /// </summary>
        public void OnValidate_Raumbuch_C2004()
        {
            IsaGridRecord grid = GetSubFormGrid(2004);
            IBelMassPosRef rec = new CBelMassPosRef(grid);
            if (MassketteZurPosEditable(rec) && grid.InputCol == 1008)
            {
                IBelBauabschnitte rec2 = Validate_BauabschnNr(oBTree.mVorlauf, grid.InputText, false);
                if (!SYSTEM.IsEmpty(rec2))
                {
                    rec.o_BaRef = rec2.m_BaRef;
                    grid.Update();
                    oBTree.modified = true;
                }
            }
        }

        /// <summary>
        /// Always returning false means the grid never adds rows itself.
        /// </summary>
        public bool OnInsert_Raumbuch_C2004()
        {
            return false;
        }

        /// <summary>
        /// The text is produced from the row currently selected in grid 2002.
        /// </summary>
        public object Source_Raumbuch_C2003()
        {
            return MassKetteFromMassRef(FORM.SubForm.Control(2002));
        }

        public void OnSetFocus_Raumbuch_C2003()
        {
            FORM.SubForm.GetTextBox(2003).Modify = false;
        }

        /// <summary>
        /// Uses the same Modify pattern as box 2001 on the Titel page, but with no editability
        /// check here; the 2002 record is refreshed only when MassKetteToMassRef reports success.
        /// </summary>
        public void OnKillFocus_Raumbuch_C2003()
        {
            IVbsTextBox tbbox = FORM.SubForm.GetTextBox(2003);
            if (tbbox.Modify)
            {
                IBelMassRef rec = new CBelMassRef(GetSubFormGrid(2002));
                if (MassKetteToMassRef(rec, tbbox.Text))
                {
                    rec.Refresh();
                }
            }
        }

        /// <summary>
        /// Unlike the other two pages, no UserData object is attached here; the subform is
        /// refreshed through UpdateSubform.
        /// </summary>
        public void OnSelect_Zubehoer()
        {
            FORM.SetSubForm("Zubehoer", 0, 0);
            UpdateSubform();
        }

        public object Source_Zubehoer_C2002()
        {
            return LuDataField(Data.m_RefKey, "PosNr");
        }

        public bool Enable_Zubehoer_C2002()
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Stores "PosNr" through OnFieldValidate; on success it calls RefreshEx with (true,
        /// false), the reverse of the other Zubehoer fields, and redraws no other controls.
        /// </summary>
        public void OnValidate_Zubehoer_C2002()
        {
            int ctrlIndex = 0;
            string newval = "";
            ctrlIndex = 2002;
            newval = FORM.SubForm.GetControlData(ctrlIndex);
            IBelPos rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "PosNr", newval))
            {
                DATA.Refresh();
                DATA.RefreshEx(true, false);
            }
        }

        public object Source_Zubehoer_C2003()
        {
            return LuDataField(Data.m_RefKey, "ArtNr");
        }

        public bool Enable_Zubehoer_C2003()
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// A new "ArtNr" can change many dependent values, so success redraws controls 2001, 2007
        /// and 2009 to 2014.
        /// </summary>
        public void OnValidate_Zubehoer_C2003()
        {
            int ctrlIndex = 0;
            string newval = "";
            ctrlIndex = 2003;
            newval = FORM.SubForm.GetControlData(ctrlIndex);
            IBelPos rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "ArtNr", newval))
            {
                DATA.Refresh();
                DATA.RefreshEx(false, true);
                FORM.SubForm.UpdateItem(2007);
                FORM.SubForm.UpdateItem(2009);
                FORM.SubForm.UpdateItem(2010);
                FORM.SubForm.UpdateItem(2011);
                FORM.SubForm.UpdateItem(2001);
                FORM.SubForm.UpdateItem(2014);
                FORM.SubForm.UpdateItem(2013);
                FORM.SubForm.UpdateItem(2012);
            }
        }

        /// <summary>
        /// The properties action on the article field runs the same search as button 2004 and then
        /// puts focus back on 2003.
        /// </summary>
        public void OnProperties_Zubehoer_C2003()
        {
            OnClick_Zubehoer_C2004();
            FORM.SubForm.FocusControl = 2003;
        }

        /// <summary>
        /// Button 2004 has no data of its own; its source is an empty string.
        /// </summary>
        public object Source_Zubehoer_C2004()
        {
            return "";
        }

        public bool Enable_Zubehoer_C2004()
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// After the article search, RefreshEx(true, true) and RefreshAndLinkPreview run
        /// unconditionally, whether or not the search changed anything.
        /// </summary>
        public void OnClick_Zubehoer_C2004()
        {
            OnSearchArtikelNr();
            DATA.RefreshEx(true, true);
            RefreshAndLinkPreview(DATA);
        }

        public object Source_Zubehoer_C2005()
        {
            return LuDataField(Data.m_RefKey, "Menge");
        }

        public bool Enable_Zubehoer_C2005()
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Stores "Menge" through OnFieldValidate and on success refreshes DATA, redrawing no other
        /// controls.
        /// </summary>
        public void OnValidate_Zubehoer_C2005()
        {
            int ctrlIndex = 0;
            string newval = "";
            ctrlIndex = 2005;
            newval = FORM.SubForm.GetControlData(ctrlIndex);
            IBelPos rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "Menge", newval))
            {
                DATA.Refresh();
                DATA.RefreshEx(false, true);
            }
        }

        public object Source_Zubehoer_C2006()
        {
            return LuDataField(Data.m_RefKey, "Aufwand");
        }

        public bool Enable_Zubehoer_C2006()
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// Same handling as the "Menge" field, here for "Aufwand".
        /// </summary>
        public void OnValidate_Zubehoer_C2006()
        {
            int ctrlIndex = 0;
            string newval = "";
            ctrlIndex = 2006;
            newval = FORM.SubForm.GetControlData(ctrlIndex);
            IBelPos rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "Aufwand", newval))
            {
                DATA.Refresh();
                DATA.RefreshEx(false, true);
            }
        }

        public object Source_Zubehoer_C2007()
        {
            return LuDataField(Data.m_RefKey, "Me");
        }

        public bool Enable_Zubehoer_C2007()
        {
            return oBTree.IsEditable();
        }

        /// <summary>
        /// For "Me" only DATA.Refresh runs on success; there is no RefreshEx call and no control
        /// redraw.
        /// </summary>
        public void OnValidate_Zubehoer_C2007()
        {
            int ctrlIndex = 0;
            string newval = "";
            ctrlIndex = 2007;
            newval = FORM.SubForm.GetControlData(ctrlIndex);
            IBelPos rec = LuData(Data.m_RefKey);
            if (oBTree.OnFieldValidate(rec, "Me", newval)) DATA.Refresh();
        }

        /// <summary>
        /// Runs the click handler of control 2008 and then returns focus to 2007.
        /// </summary>
        public void OnProperties_Zubehoer_C2007()
        {
            OnClick_Zubehoer_C2008();
            FORM.SubForm.FocusControl = 2007;
        }

        /// <summary>
        /// Control 2008, like 2004, has an empty string as its source value.
        /// </summary>
        public object Source_Zubehoer_C2008()
        {
            return "";
        }

        public bool Enable_Zubehoer_C2008()
        {
            return oBTree.IsEditable();
        }
        #endregion
    }
}
