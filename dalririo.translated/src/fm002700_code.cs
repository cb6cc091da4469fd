/*
 * Runs a record-maintenance form over the WARTUNGSOBJEKTE table: a main grid of objects plus a
 * toolbar and five dialog pages (Objektdaten, ObjektKunde, KndSo, Anlagen, Auftraege), all built
 * in code by control factory methods. The base class calls the overridden hooks (DalriRioMain,
 * OnInit, the Grid_ handlers) and the per-control Source_ and On… delegates wired in the
 * factories. Source_ methods read the current object through Data or through four cached address
 * and contract records. On… methods write edits back through Data and then call DATA.Update().
 * Grid_OnRecordChange moves those cached records (recOKunde, recOStandort, recOHausMstr,
 * recOVertrag) to the current object's keys before refreshing the page, and deletes, new records
 * and Meldungen updates go through one WartStamm helper. The toolbar search is debounced: a text
 * change arms a timer whose tick posts DoSearchData, which marks matching grid rows through a QFW
 * helper.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase;
using craftsMgt;
using craftsReport;
using craftsBase.Interfaces;
using craftsBase.Modules;
using saRecordLib;
using craftsMgt.Database;

namespace dalririo.translated
{
    /// <summary>
    /// COM-visible form module for form number 2700, as GetFormNo returns. With
    /// ClassInterfaceType.None no class interface is generated, so COM clients reach it only
    /// through Ifm002700_code.
    /// </summary>
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B271"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class fm002700_code : CVbsFormModule, Ifm002700_code
    {
        /// <summary>
        /// Backing field for Data. It stays null until Data is first read and is never reset
        /// anywhere in this class, so one wrapper serves the form's whole lifetime.
        /// </summary>
        private global::craftsMgt.Database.IWartungsObjekte m_DataProxy;

        /// <summary>
        /// Only hands the shell object to CVbsFormModule. All setup happens later, in DalriRioMain
        /// for state and helpers and in OnInit for toolbar, commands and grid.
        /// </summary>
        public fm002700_code(CVbsBsh param_Bsh) : base(param_Bsh) { }

        /// <summary>
        /// Typed view of the form's main record DATA, created on first access. Handlers assign its
        /// m_ fields and then call DATA.Update(), so Data and DATA are used as one record: a value
        /// set through Data is expected to be saved by the following DATA.Update().
        /// </summary>
        private global::craftsMgt.Database.IWartungsObjekte Data
        {
            get
            {
                if (m_DataProxy == null)
                {
                    m_DataProxy = new CWartungsObjekte((IsaRecord)DATA);
                }
                return m_DataProxy;
            }
        }

        /// <summary>
        /// Set in OnInit from FORM.Toolbar right after CreateToolbar. OnChange_Toolbar_C2001 and
        /// OnClick_Toolbar_C2003 pass it to the timer helpers, so it has to be set before any
        /// toolbar event arrives.
        /// </summary>
        public global::craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }
        /// <summary>
        /// Last search text taken from toolbar edit 2001, right-trimmed and upper-cased; empty
        /// means no search filter. OnChange_Toolbar_C2001 compares new text against it, and
        /// DoSearchData reads it when the timer fires.
        /// </summary>
        public string mToSearch { get; set; }
        public global::craftsMgt.Database.IWartungsObjekte mRecSearch { get; set; }
        /// <summary>
        /// WartStamm helper created once in DalriRioMain with this form. It receives the in-work
        /// checks, object and Anlagen creation and deletion, Meldungen updates, memo text and order
        /// field validation. OnExit sets it to null, so those handlers depend on running before
        /// exit.
        /// </summary>
        private WartStamm oWartung { get; set; }
        /// <summary>
        /// Shared address cursor behind luDest. Its current record acts as a one-entry cache for
        /// grid user columns. The three recO* address records and each GetMonteurName lookup are
        /// separate instances made from it with CreateNewInstance.
        /// </summary>
        public global::craftsMgt.Database.IAdressen lookupDest { get; set; }
        /// <summary>
        /// Contract cursor that luVertrag reuses as a one-entry cache keyed on m_Ident. recOVertrag
        /// is a separate instance made from it.
        /// </summary>
        public global::craftsMgt.Database.IWartungsVertraege lookupVertrag { get; set; }
        /// <summary>
        /// Search helper bound to the name WartungsObjekte. OnSearchData calls its MatchQfw to mark
        /// matching rows of DATA.
        /// </summary>
        private IQfwHelper oQfwHelper { get; set; }
        //SubForms : Standorts-,Kunden-, und Hausmeisteradresse
        public global::craftsMgt.Database.IAdressen recOKunde { get; set; }
        /// <summary>
        /// Standort address of the current object, found by Data.m_Standort on a 15-character key.
        /// The left group of the KndSo page reads from it.
        /// </summary>
        public global::craftsMgt.Database.IAdressen recOStandort { get; set; }
        /// <summary>
        /// Hausmeister address of the current object, found by Data.m_HausMstr on a 15-character
        /// key. The Hausmeister group of the KndSo page reads from it.
        /// </summary>
        public global::craftsMgt.Database.IAdressen recOHausMstr { get; set; }
        /// <summary>
        /// Contract of the current object, found by Data.m_VertragId formatted to 8 characters. It
        /// supplies the contract number, Beginn and Ende on the Objektdaten page.
        /// </summary>
        public global::craftsMgt.Database.IWartungsVertraege recOVertrag { get; set; }
        /// <summary>Focus Steuerung für Suchen</summary>
        public int mSubFormFocus { get; set; }
        /// <summary>
        /// Prefix read once in DalriRioMain. Icon columns are built by plain concatenation with
        /// file names such as 16WARTU.ico, and no separator is added in this class.
        /// </summary>
        public string iconPath { get; set; }

        /// <summary>
        /// Sets up state before OnInit. It clears the search and configures the main grid over
        /// WARTUNGSOBJEKTE with no key or record filter. It then creates WartStamm, the two
        /// lookups, the QFW helper and the cached records. The lookups are created first because
        /// the recO* instances are made from them.
        /// </summary>
        public override void DalriRioMain()
        {
            mToSearch = "";
            mRecSearch = Create_WartungsObjekte();
            
            FORM.Messages = true;
            // Relative INI path. The Anlagen and Auftraege subform grids name the same
            // FM002700.INI in their Text values.
            FORM.Profile = @"..\VBS\FM002700.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;
            FORM.TableName = "WARTUNGSOBJEKTE";
            FORM.GridName = "WARTUNGSOBJEKTE";
            // Record filtering is switched off here, although Grid_RecordFilter is overridden
            // below.
            FORM.RecordFilter = false;
            // Key filter length 0 on the main grid. Both subform grids instead use KeyFilterLen 8
            // on key 2.
            FORM.KeyFilterLen = 0;
            FORM.SubFormVisible = true;
            FORM.GridVisible = true;

            // Entries are name=title pairs separated by semicolons, for example KndSo titled
            // Standort. The names are the same strings that CreateSubFormByName switches on and
            // that DlgPages lists.
            FORM.PageTitles = "Objektdaten= Details ;KndSo= Standort ;Anlagen= Anlagen ;ObjektKunde= Kunde ;Auftraege= Aufträge ;";

            // The WartStamm created here is the one behind oWartung. Grid_OnProperties,
            // OnClick_Anlagen_C2001 and OnClick_Auftraege_C2001 do not use it: the first two
            // create their own, and the third opens orders through BSH.Main.
            oWartung = new WartStamm(this);
            lookupDest = Create_Adressen();
            lookupVertrag = Create_WartungsVertraege();
            oQfwHelper = CQfwHelper.CreateInstance(BSH, "WartungsObjekte");

            // Three instances from the same lookup, one per address role. Grid_OnRecordChange
            // positions each on its own key, so changing one role does not move the others or
            // lookupDest.
            recOKunde = lookupDest.CreateNewInstance();
            recOStandort = lookupDest.CreateNewInstance();
            recOHausMstr = lookupDest.CreateNewInstance();
            recOVertrag = lookupVertrag.CreateNewInstance();
            mSubFormFocus = 0;
            iconPath = BSH.Main.GetIconPath(); //Pfad zu den Programmeigenen ICONs 
        }


        private fm002700_code ThisObject()
        {
            return this;
        }



        public override int GetFormNo()
        {
            return 2700;
        }

        /// <summary>
        /// Rejects any call parameters and closes the form. Otherwise it builds the toolbar, sets
        /// which commands are available, and, only when the grid is set up, sorts by the key used
        /// for column 1002, marks that column, goes to the first row and defines the dialog pages.
        /// </summary>
        public override void OnInit()
        {
            // Returning right after Close keeps the toolbar and grid setup from running on a form
            // that is closing.
            if (FORM.ParamExists) { MsgBox("Dieses Formular erwartet keine Parameter."); FORM.Close(); return; }
            FORM.CreateToolbar();
            // Cached in the Toolbar property, which the timer helpers and the toolbar handlers use
            // instead of FORM.Toolbar.
            Toolbar = FORM.Toolbar;
            Toolbar.UpdateControls();

            // No Accept or Save command is offered. Each edit handler in this class writes its
            // change at once through DATA.Update() or the record's own Update.
            FORM.AcceptEnabled = false;
            FORM.InsertEnabled = true;
            FORM.DeleteEnabled = true;
            FORM.SaveEnabled = false;

            FORM.PrintEnabled = true;

            // If SetupGrid returns false, the grid stays unsorted and no dialog pages are defined,
            // but the form stays open.
            if (FORM.SetupGrid())
            {
                DATA.CurrentKey = 8; // objekt_nr;
                // Key 8 paired with marker column 1002 is the same pairing Grid_OnHdrClk uses, so
                // the start state matches a header click on that column.
                DATA.MarkColumn(1002, true);
                DATA.GoTop();

                // Same five page names as PageTitles, in a different order; the toolbar is not
                // among them.
                FORM.DlgPages = "Objektdaten;ObjektKunde;KndSo;Anlagen;Auftraege;";
                // Initial focus goes to toolbar control 2001, the search edit.
                Toolbar.FocusControl = 2001;
            }
        }

        /// <summary>
        /// Detaches the subform and drops the WartStamm and QFW helpers. Any later call into a
        /// handler that uses oWartung or oQfwHelper would find null.
        /// </summary>
        public override void OnExit()
        {
            FORM.SetSubForm("", 0, 0);
            oWartung = null;
            oQfwHelper = null;
        }

        /// <summary>
        /// Refreshes the visible page's controls, which makes them read their Source_ getters
        /// again. Does nothing when no subform is shown.
        /// </summary>
        public void UpdateSubform()
        {
            if (FORM.SubFormPresent) { FORM.SubForm.UpdateControls(); }
        }

        /// <summary>
        /// Runs on each row change. It re-finds the four cached records from the new row's foreign
        /// keys, so every page getter shows data for this row. The find results are discarded, and
        /// the page is refreshed whether or not they succeed.
        /// </summary>
        public override void Grid_OnRecordChange()
        {
            _ = recOKunde.FindFirst(KeyStr(Data.m_KdNr, 15), 15);
            _ = recOStandort.FindFirst(KeyStr(Data.m_Standort, 15), 15);
            _ = recOHausMstr.FindFirst(KeyStr(Data.m_HausMstr, 15), 15);
            // The contract id is a number, so it is formatted to an 8-character key with
            // FormatLong instead of KeyStr.
            _ = recOVertrag.FindFirst(SYSTEM.FormatLong(Data.m_VertragId, 8), 8);

            if (FORM.SubFormPresent) { FORM.SubForm.UpdateControls(); }
        }

        /// <summary>
        /// Handled like a row change, so the cached records and the page follow whichever row is
        /// current after the delete.
        /// </summary>
        public override void Grid_OnAfterDelete()
        {
            Grid_OnRecordChange();
        }

        /// <summary>
        /// Acts only on column 2002 of a real row (Recno &gt; 0). It opens the object editor
        /// through a new WartStamm with 0 as the Anlage id, where OnClick_Anlagen_C2001 passes the
        /// selected Anlage's ident.
        /// </summary>
        public override void Grid_OnProperties()
        {
            if (DATA.Recno > 0 && DATA.CurrentColumn == 2002)
            {
                WartStamm oW = new WartStamm(this);
                oW.ObjektBearbeitenEx(Data.m_Ident, 0);
            }
        }

        /// <summary>
        /// The grid's print request goes through the same report menu as the print command.
        /// </summary>
        public override void Grid_OnPrint()
        {
            OnCmdPrint();
        }

        /// <summary>
        /// A double-click acts only on column 2002. It then takes the same path as the properties
        /// action, which checks the column again and requires Recno &gt; 0.
        /// </summary>
        public override void Grid_OnDblClk()
        {
            if (DATA.CurrentColumn != 2002)
            {
                return;
            }

            Grid_OnProperties();
        }

        /// <summary>
        /// Inserts only when insert is enabled and the grid is shown; otherwise the command is
        /// ignored without a message.
        /// </summary>
        public override void OnCmdInsert()
        {
            if (FORM.InsertEnabled && FORM.GridVisible)
            {
                DATA.Insert();
            }
        }

        /// <summary>
        /// Deletes only when delete is enabled and the grid is shown; otherwise the command is
        /// ignored without a message.
        /// </summary>
        public override void OnCmdDelete()
        {
            if (FORM.DeleteEnabled && FORM.GridVisible)
            {
                DATA.Delete();
            }
        }

        /// <summary>
        /// Builds a popup menu from report records whose number starts with 27, runs the chosen
        /// report and ignores a cancel. Each menu entry is "id label;" where the id is the report
        /// number itself, so the menu choice maps straight to the report number passed to
        /// ReportCall.
        /// </summary>
        public override void OnCmdPrint()
        {
            string szMenuList = "";
            string lsMenuStra = "";
            int nTableId = 0;

            var berichte = Create_Berichte();
            berichte.CurrentKey = 0;
            // Key 0 with the 2-character prefix 27 starts the scan at the first report number
            // beginning with 27. The loop ends at the first record outside that prefix, so it
            // relies on key 0 keeping those numbers together.
            berichte.FindFirst("27", 2);
            while (berichte.Recno > 0 && Left(berichte.m_Nr, 2) == "27")
            {
                // Only 2701 and 2702 go into the first group. Example: number 2701 with title T
                // gives the entry "2701 2701   T;", id first and then the number again as part of
                // the label.
                if (berichte.m_Nr == "2701" || berichte.m_Nr == "2702")
                {
                    szMenuList = szMenuList + berichte.m_Nr + " " + berichte.m_Nr + "   " + berichte.m_Titel + ";";
                }
                // Numbers 2731 to 2740 form a second group; any other 27xx number is left out of
                // the menu.
                if (berichte.m_Nr == "2731" || berichte.m_Nr == "2732" || berichte.m_Nr == "2733" || berichte.m_Nr == "2734" || berichte.m_Nr == "2735" || berichte.m_Nr == "2736" || berichte.m_Nr == "2737" || berichte.m_Nr == "2738" || berichte.m_Nr == "2739" || berichte.m_Nr == "2740")
                {
                    lsMenuStra = lsMenuStra + berichte.m_Nr + " " + berichte.m_Nr + "   " + berichte.m_Titel + ";";
                }
                berichte.GoNext();
            }
            // The separator entry "-;" is added only when the second group has entries, so there
            // is no empty section.
            if (lsMenuStra != "")
            {
                szMenuList = szMenuList + "-;" + lsMenuStra;
            }

            // Cancel has id 100. That is outside the 2700–2899 check below, so choosing it runs
            // nothing.
            szMenuList = szMenuList + "-;100 Abbrechen;";
            nTableId = GetMenuChoice(szMenuList);

            // Every report id the menu can return (2701, 2702, 2731–2740) lies inside this range.
            if (nTableId >= 2700 && nTableId < 2900)
            {
                string szDlgOutput = "";
                BSH.ReportCall(this, nTableId, szDlgOutput);
            }
        }

        /// <summary>
        /// Leaving the grid turns search off. Grid_OnColumnChange and Grid_OnSetFocus turn it back
        /// on for the searchable columns.
        /// </summary>
        public override void Grid_OnKillFocus()
        {
            FORM.SearchEnabled = false;
        }

        /// <summary>
        /// While the grid has focus, search is enabled only on columns 1006 and 1008, the two
        /// columns that Grid_OnHdrClk also sorts by keys 9 and 10. Any other column disables it.
        /// Without focus the state is left as it is.
        /// </summary>
        public override void Grid_OnColumnChange()
        {
            if (DATA.Focus)
            {
                switch (DATA.CurrentColumn)
                {
                    case 1006:
                        FORM.SearchEnabled = true;
                        return;
                    case 1008:
                        FORM.SearchEnabled = true;
                        return;
                }
                FORM.SearchEnabled = false;
            }
        }

        /// <summary>
        /// Entering the grid applies the same column rule as a column change, so the search state
        /// matches the column where focus lands.
        /// </summary>
        public override void Grid_OnSetFocus()
        {
            Grid_OnColumnChange();
        }

        /// <summary>
        /// A header click switches the sort key and the marker for the three sortable columns. It
        /// then re-seeks the current record so the cursor stays on the same object in the new
        /// order. Clicks on other headers change nothing.
        /// </summary>
        public override void Grid_OnHdrClk()
        {
            switch (DATA.CurrentColumn)
            {
                case 1002:
                    DATA.MarkColumn(1002, true);
                    DATA.CurrentKey = 8; // objekt_nr;
                    // SeekTo with the current Recno, called after CurrentKey has changed, keeps
                    // the same record selected instead of jumping to the start of the new order.
                    DATA.SeekTo(DATA.Recno);
                    return;
                case 1006:
                    DATA.MarkColumn(1006, true);
                    DATA.CurrentKey = 9; // KdNr;
                    DATA.SeekTo(DATA.Recno);
                    return;
                case (1008):
                    DATA.MarkColumn(1008, true);
                    DATA.CurrentKey = 10; // Standort;
                    DATA.SeekTo(DATA.Recno);
                    return;
            }
        }


        /// <summary>
        /// Target of the DoSearchData event that the toolbar timer posts. It searches with the text
        /// stored in mToSearch, not with the live edit text.
        /// </summary>
        public void DoSearchData()
        {
            OnSearchData(mToSearch);
        }

        /// <summary>
        /// The three timer helpers do nothing when the subform has no control with that id, for
        /// example when OnBeforeCreateSubFormControl vetoed timer 2003.
        /// </summary>
        private void TimerControl_SetIntervall(ICraftsSubForm oSubform, int nControlID, int nIntervall)
        {
            if (oSubform.GetTimerControl(nControlID) != null)
            {
                oSubform.GetTimerControl(nControlID).SetIntervall(nIntervall);
            }
        }

        private void TimerControl_Start(ICraftsSubForm oSubform, int nControlID)
        {
            if (oSubform.GetTimerControl(nControlID) != null)
            {
                oSubform.GetTimerControl(nControlID).Start();
            }
        }

        private void TimerControl_Stop(ICraftsSubForm oSubform, int nControlID)
        {
            if (oSubform.GetTimerControl(nControlID) != null)
            {
                oSubform.GetTimerControl(nControlID).Stop();
            }
        }

        /// <summary>
        /// Guards the deletion of an object. The checks run in this order: delete enabled, object
        /// in work, Anlagen still attached, then the user's confirmation. Only after all of them
        /// does WartStamm delete the object. Each refusal returns false and leaves the record in
        /// place; true reports the delete as done.
        /// </summary>
        public override bool Grid_OnDeleteRecord()
        {
            if (!FORM.DeleteEnabled)
            {
                return false;
            }

            // Created up front, but only used for the Anlagen check that follows the in-work test.
            var anlagen = Create_WartungsAnlagen();
            if (oWartung.VorgemerktObjekt(Data.m_Ident))
            {
                Confirm("", "Dieses Objekt ist in Arbeit.");
                return false;
            }
            // Key 2 searched with the object ident as an 8-character key: the same key and length
            // the Anlagen subform grid is set up with, so any Anlage listed there blocks the
            // delete.
            anlagen.CurrentKey = 2;
            if (anlagen.FindFirst(SYSTEM.FormatLong(Data.m_Ident, 8), 8))
            {
                Confirm("", "Dieses Objekt enthält Anlagen.");
                return false;
            }
            if (!AskDelete("Objekt löschen ?"))
            {
                return false;
            }

            // Deletion is done by WartStamm using the ident, not through DATA.Delete().
            oWartung.DeleteObjektRec(Data.m_Ident);

            return true;
        }

        /// <summary>
        /// Creates a new object through WartStamm and moves the grid to it. The returned ident is
        /// passed to SeekTo as the target. The method returns false on every path, including
        /// success.
        /// </summary>
        public override bool Grid_OnInsertRecord()
        {
            int nIdent = 0;
            bool bReturnValue = false;
            // A result of 0 or less means nothing was created, and the grid is left where it was.
            nIdent = oWartung.InitNewObjektRec("", true);
            if (nIdent > 0)
            {
                DATA.Focus = true;
                DATA.SeekTo(nIdent);
            }

            return bReturnValue;
        }

        /// <summary>
        /// No key prefix is produced, which fits the main grid's KeyFilterLen 0 from DalriRioMain.
        /// </summary>
        public override string Grid_GenKeyPrefix()
        {
            return "";
        }

        /// <summary>
        /// A row passes only when its x_Nr is non-empty.
        /// </summary>
        public override bool Grid_RecordFilter()
        {
            return Data.x_Nr != "";
        }

        /// <summary>
        /// Writes an edited main-grid cell back to the object. Columns from 2000 up are computed by
        /// Grid_CalcUserCol and return false. The editable columns are 1004 Bez1, 1005 Bez2, 1006
        /// KdNr, 1008 Standort and 1012 Entfernung. Any other column below 2000 falls through to
        /// true without a change.
        /// </summary>
        public override bool Grid_OnValidate()
        {
            if (DATA.InputCol >= 2000)
            {
                return false;
            }

            Create_WartungsObjekte();

            switch (DATA.InputCol)
            {
                case (1004):
                    Data.m_Bez1 = DATA.InputText;
                    DATA.Update();
                    break;
                case 1005:
                    Data.m_Bez2 = DATA.InputText;
                    DATA.Update();
                    break;
                case 1006:
                    // An object in work may not change its customer. The edit is refused but true
                    // is returned, and on this path the page is not refreshed.
                    if (oWartung.VorgemerktObjekt(Data.m_Ident))
                    {
                        Confirm("", "Das Objekt ist in Arbeit.");
                        return true;
                    }

                    // Empty input clears the customer. Non-empty input is taken only if an address
                    // with that key exists.
                    if (DATA.InputText != "")
                    {
                        //setzen
                        recOKunde.CurrentKey = 0;
                        // The lookup uses KeyStr of the text as typed, but the value stored is
                        // UCase of the input, so typed k100 is saved as K100 when the lookup
                        // succeeds.
                        if (recOKunde.FindFirst(KeyStr(DATA.InputText, 15), 15))
                        {
                            Data.m_KdNr = UCase(DATA.InputText);
                            DATA.Update();
                        }
                        // Re-finds by the stored KdNr. After a failed lookup, recOKunde returns to
                        // the customer that is still assigned.
                        _ = recOKunde.FindFirst(KeyStr(Data.m_KdNr, 15), 15);
                    }
                    else
                    {
                        //löschen
                        Data.m_KdNr = "";
                        DATA.Update();
                        // Moves the cached customer to record 0, the position the code elsewhere
                        // treats as no record (its Recno > 0 checks), so the page shows no
                        // customer.
                        recOKunde.SeekTo(0);
                    }

                    break;
                case 1008:
                    // Same rule as column 1006, but without the in-work check, so the Standort can
                    // change while the object is in work.
                    if (DATA.InputText != "")
                    {
                        //setzen
                        recOStandort.CurrentKey = 0;
                        if (recOStandort.FindFirst(KeyStr(DATA.InputText, 15), 15))
                        {
                            Data.m_Standort = UCase(DATA.InputText);
                            DATA.Update();
                        }
                        _ = recOStandort.FindFirst(KeyStr(Data.m_Standort, 15), 15);
                    }
                    else
                    {
                        //löschen
                        Data.m_Standort = "";
                        DATA.Update();
                        recOStandort.SeekTo(0);
                    }

                    break;
                case 1012:
                    // Negative distances are ignored; any value CastDouble returns as 0 or more is
                    // stored.
                    if (SYSTEM.CastDouble(DATA.InputText) >= 0)
                    {
                        Data.m_Entfernung = SYSTEM.CastDouble(DATA.InputText);
                        DATA.Update();
                    }
                    break;
            }
            bool bReturnValue = true;
            // Refreshes the page so the cached-address fields show the newly stored keys.
            UpdateSubform();
            return bReturnValue;
        }


        /// <summary>
        /// Returns lookupDest positioned on the given address key, and searches only when the
        /// cached record's DESTDEBNR differs from the request. Within Grid_CalcUserCol, a row that
        /// has a Standort switches from the KdNr key for column 2003 to the Standort key for
        /// 2004–2007, so it costs two finds. A row without one costs at most one.
        /// </summary>
        public global::craftsMgt.Database.IAdressen luDest(string cKdNrParam)
        {
            string cKdNr = "";
            cKdNr = CStr(cKdNrParam);
            if (lookupDest.m_DESTDEBNR != cKdNr)
            {
                // Moves to record 0 before the find. The returned record is whatever FindFirst
                // leaves, whether or not it found the key.
                lookupDest.SeekTo(0);
                lookupDest.CurrentKey = 0; //"DESTDEBNR"
                lookupDest.FindFirst(KeyStr(cKdNr, 15), 15);
            }
            return lookupDest;
        }

        /// <summary>
        /// Values for the computed main-grid columns 2003–2008, taken from Data's x_ fields and the
        /// cached lookups. Columns 2004–2006 (street, postal code, town) use the Standort address
        /// when one is set and the customer otherwise. 2007 is empty without a Standort, and 2008
        /// is empty when the contract id is 0. Other column ids return an empty string.
        /// </summary>
        public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
        {
            string szReturnValue = "";

            szReturnValue = "";
            switch (nColId)
            {
                case 2003:
                    { szReturnValue = luDest(Data.x_KdNr).m_Name1; break; }
                case 2004:
                    {
                        if (Data.x_Standort == "")
                        {
                            szReturnValue = luDest(Data.x_KdNr).m_Strasse;
                        }
                        else { szReturnValue = luDest(Data.x_Standort).m_Strasse; }
                        break;
                    }
                case 2005:
                    {
                        if (Data.x_Standort == "")
                        {
                            // The postal code is padded or cut to 8 characters, then
                            // right-trimmed: "12345" stays "12345", and a 10-character code keeps
                            // its first 8.
                            szReturnValue = RTrim(SavedLeft(luDest(Data.x_KdNr).m_Plz, 8));
                        }
                        else { szReturnValue = RTrim(SavedLeft(luDest(Data.x_Standort).m_Plz, 8)); }
                        break;
                    }
                case 2006:
                    {
                        if (Data.x_Standort == "")
                        {
                            szReturnValue = luDest(Data.x_KdNr).m_Ort;
                        }
                        else { szReturnValue = luDest(Data.x_Standort).m_Ort; }
                        break;
                    }
                case 2007:
                    { if (Data.x_Standort != "") { szReturnValue = luDest(Data.x_Standort).m_Name1; } break; }
                case 2008:
                    { if (Data.x_VertragId != 0) { szReturnValue = luVertrag(Data.x_VertragId).m_Nr; } break; }
            }
            return szReturnValue;
        }

        /// <summary>
        /// Turns the all-zero date string 00.00.0000 into an empty string so unset contract dates
        /// show blank; any other value is returned unchanged.
        /// </summary>
        public string GetDatum(string mDatum)
        {
            string szReturnValue = "";
            szReturnValue = mDatum;
            if (mDatum == "00.00.0000")
            {
                szReturnValue = "";
            }

            return szReturnValue;
        }

        /// <summary>
        /// Applies the toolbar search to the main grid and shows the hit count in toolbar control
        /// 2002. WaitCount goes up on entry and down on each of the three return paths, so every
        /// exit leaves it balanced. Returns 9999 for an empty search, the match count when MatchQfw
        /// finds rows, and 0 otherwise.
        /// </summary>
        public int OnSearchData(string szText)
        {
            int nReturnValue = 0;
            nReturnValue = 0;
            WaitCount++;
            // Empty text shows all rows again. It keeps the current record if there is one and
            // otherwise goes to the top.
            if (Len(szText) == 0)
            {
                DATA.MarkedOnly = false;
                if (DATA.Recno > 0)
                {
                    DATA.SeekTo(DATA.Recno);
                }
                else
                {
                    DATA.GoTop();
                }
                FORM.Toolbar.SetControlText(2002, "Alle");
                var seek9999Result_1 = 9999;
                WaitCount--;
                return seek9999Result_1;
            }

            // MatchQfw marks matching rows of DATA. Only a positive result counts as hits, so 0
            // and negative results both take the no-hit path.
            nReturnValue = oQfwHelper.MatchQfw(DATA, szText, 0, false);
            if (0 < nReturnValue)
            {
                // Shows only the marked rows and starts at the first one. The count is shown as
                // LTrim of FormatLong(n, 4), so 12 hits appear without the padding.
                DATA.MarkedOnly = true;
                DATA.GoTop();
                FORM.Toolbar.SetControlText(2002, LTrim(SYSTEM.FormatLong(nReturnValue, 4)));
                var seekNReturnValueResult = nReturnValue;
                WaitCount--;
                return seekNReturnValueResult;
            }

            // No hits: the form beeps and shows -0-. MarkedOnly keeps whatever value it had
            // before.
            FORM.Beep();
            FORM.Toolbar.SetControlText(2002, "-0-");

            var seek0Result = 0;
            WaitCount--;
            return seek0Result;
        }

        /// <summary>
        /// Grid callback for the Auftraege page. It wraps the row passed as object in a
        /// CWartungsAuftraege and hands it to the typed implementation; a null row is passed on as
        /// null.
        /// </summary>
        public string CalcUserCol_Auftraege_C2001(object oCtl, int nColID)
        {
            return private_CalcUserCol_Auftraege_C2001(oCtl != null ? new CWartungsAuftraege(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        /// <summary>
        /// Turns order fields into display text: 2003 Monteur name, 2004 BelArt text, 2005 Art
        /// text, 2006 Status text, 2007 Anlage number, 2008 icon file. Codes not listed and unknown
        /// column ids give an empty string.
        /// </summary>
        private string private_CalcUserCol_Auftraege_C2001(IWartungsAuftraege oCtl, int nColID)
        {
            string szReturnValue = "";
            szReturnValue = "Column " + SYSTEM.FormatLong(nColID, 4);
            switch (nColID)
            {
                case 2003:
                    { szReturnValue = GetMonteurName(oCtl.x_Monteur); break; }
                case (2004):
                    {
                        // Only the exact two-character value " 1", with its leading space, shows
                        // Rechnung; every other BelArt shows nothing.
                        if (oCtl.x_BelArt == " 1")
                        {
                            szReturnValue = "Rechnung";
                        }
                        else
                        {
                            szReturnValue = "";
                        }

                        break;
                    }
                case (2005):
                    {
                        // Art 0, 1 and 2 have texts; other values give an empty cell. Column 2008
                        // reuses Art 2 to pick its icon.
                        switch (oCtl.x_Art)
                        {
                            case (0):
                                szReturnValue = "Kleine Wartung"; break;
                            case (1):
                                szReturnValue = "Grosse Wartung"; break;
                            case (2):
                                szReturnValue = "Reparatur"; break;
                            default:
                                szReturnValue = ""; break;
                        }
                        break;
                    }
                case 2006:
                    {
                        // Status 1 to 3 have texts. Status 3 is also the value that
                        // OnValidate_Auftraege_C2001 and OnColumnChange_Auftraege_C2001 treat as
                        // locked.
                        switch (oCtl.x_Status)
                        {
                            case 1:
                                szReturnValue = "Offen"; break;
                            case 2:
                                szReturnValue = "Ausgeführt"; break;
                            case 3:
                                szReturnValue = "Abgeschlossen"; break;
                            default:
                                szReturnValue = ""; break;
                        }
                        break;
                    }
                case 2007:
                    { szReturnValue = GetAnlagenNummer(oCtl.x_AnlagenId); break; }
                case 2008:
                    {
                        // Art 2 (Reparatur in column 2005) gets 16RAUFTR.ico; every other Art,
                        // including unknown ones, gets 16WAUFTR.ico.
                        if (oCtl.x_Art == 2)
                        {
                            szReturnValue = iconPath + "16RAUFTR.ico";
                        }
                        else
                        {
                            szReturnValue = iconPath + "16WAUFTR.ico";
                        }

                        break;
                    }
                default:
                    {
                        szReturnValue = "";
                        break;
                    }
            }
            return szReturnValue;
        }

        /// <summary>
        /// Looks up a Monteur's name in the address table on key 6 with a 6-character key: " 4"
        /// followed by KeyStr of the Monteur code to 4 characters. Returns an empty string when
        /// nothing is found. A new instance is made on each call, so luDest's cached position in
        /// lookupDest is not moved.
        /// </summary>
        public string GetMonteurName(string mMonteur)
        {
            var recMonteur = lookupDest.CreateNewInstance();
            recMonteur.CurrentKey = 6;
            if (recMonteur.FindFirst(" 4" + KeyStr(mMonteur, 4), 6))
            {
                return recMonteur.m_Name1;
            }
            return "";
        }

        /// <summary>
        /// Finds an Anlage by its ident on key 0 (FormatLong to 8 characters) and returns its
        /// number, or an empty string when none matches. A new record object is created on every
        /// call.
        /// </summary>
        public string GetAnlagenNummer(int mAnlage)
        {
            var anlagen = Create_WartungsAnlagen();
            anlagen.CurrentKey = 0;
            if (anlagen.FindFirst(SYSTEM.FormatLong(mAnlage, 8), 8))
            {
                return anlagen.m_Nr;
            }
            return "";
        }

        /// <summary>
        /// Same one-entry cache as luDest: it searches key 0 only when lookupVertrag is not already
        /// on the requested id. Unlike luDest it does not move to record 0 before the find.
        /// </summary>
        public global::craftsMgt.Database.IWartungsVertraege luVertrag(int VertragId)
        {
            if (lookupVertrag.m_Ident != VertragId)
            {
                lookupVertrag.CurrentKey = 0;
                _ = lookupVertrag.FindFirst(SYSTEM.FormatLong(VertragId, 8), 8);
            }
            return lookupVertrag;
        }
        //Attribut wird nur noch für den Grid verwendet
        public string CalcUserCol_Anlagen_C2001(object oCtl, int nColID)
        {
            // Grid callback for the Anlagen page. It wraps the row passed as object in a
            // CWartungsAnlagen and hands it to the typed implementation; a null row is passed on
            // as null.
            return private_CalcUserCol_Anlagen_C2001(oCtl != null ? new CWartungsAnlagen(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        /// <summary>
        /// Column 2003 shows a flat-rate amount for the Anlage, worked out by scanning its
        /// WartungsTurnus records. Column 2004 returns the Anlage icon path. Any other id returns
        /// an empty string.
        /// </summary>
        private string private_CalcUserCol_Anlagen_C2001(IWartungsAnlagen oCtl, int nColID)
        {
            string szReturnValue = "";
            IWartungsTurnus recSbTurnus;
            double dbPauschale = 0;
            double dbPauschalenSumme = 0;

            szReturnValue = "";
            recSbTurnus = Create_WartungsTurnus();
            dbPauschale = 0;
            dbPauschalenSumme = 0;

            switch (nColID)
            {
                case 2003:
                    {
                        // The scan starts at the first Turnus record found for this Anlage id and
                        // ends at the first record with another AnlagenId, so it relies on the
                        // record's key order keeping one Anlage's records together.
                        recSbTurnus.FindFirst(SYSTEM.FormatLong(oCtl.x_Ident, 8), 8);
                        while (recSbTurnus.Recno > 0 && recSbTurnus.m_AnlagenId == oCtl.x_Ident)
                        {
                            //Pauschalen aufaddieren
                            if (recSbTurnus.m_Pauschal)
                            {
                                dbPauschalenSumme += recSbTurnus.m_Pauschale;
                            }

                            // Separately, the last scanned record flagged Gross or Klein supplies
                            // a single Pauschale. A record that is also Pauschal counts toward the
                            // sum as well.
                            if (recSbTurnus.m_Gross || recSbTurnus.m_Klein)
                            {
                                dbPauschale = recSbTurnus.m_Pauschale;
                            }

                            recSbTurnus.GoNext();
                        }

                        // A positive sum overrides the single value. Example: records (Pauschal,
                        // 50) and (Gross, 80) give a sum of 50 and a single value of 80, so 50 is
                        // shown. With only the Gross record the sum is 0 and 80 is shown. When
                        // neither is positive the cell stays empty.
                        if (dbPauschale > 0)
                        {
                            szReturnValue = SYSTEM.FormatDouble(dbPauschale, 10, 2);
                        }

                        if (dbPauschalenSumme > 0)
                        {
                            szReturnValue = SYSTEM.FormatDouble(dbPauschalenSumme, 10, 2);
                        }
                        break;
                    }
                case 2004:
                    {
                        szReturnValue = iconPath + "16WARTU.ico";
                        break;
                    }
            }
            return szReturnValue;
        }

        /// <summary>
        /// Pads with spaces and cuts to exactly n characters: SavedLeft("AB", 4) is "AB  " and
        /// SavedLeft("ABCDEF", 4) is "ABCD". Used to fit values to fixed widths: 20 for the object
        /// number, 40 for the descriptions, 8 for postal codes.
        /// </summary>
        public string SavedLeft(string c, int n)
        {
            return Left(CStr(c) + Space(n), n);

        }

        /// <summary>
        /// Opens the address search, preset to the current customer. On a selection it stores the
        /// chosen DESTDEBNR as the object's KdNr, passes it to the Meldungen through WartStamm,
        /// re-finds recOKunde and refreshes the page. It needs a current row with a non-zero ident
        /// and returns false on every path.
        /// </summary>
        public bool OnSearchKunde(bool bExtended)
        {
            bool bReturnValue = false;
            string cKdNr = "";
            if (DATA.Recno != 0 && Data.m_Ident != 0)
            {
                // The first boolean argument is true; the other three follow bExtended, which is
                // false for a plain click and true for the properties action.
                var recKunde = BSH.Main.NeueWAdrSuche((CVbsFormModule)this, recOKunde.m_DESTDEBNR, true, bExtended, bExtended, bExtended);
                if (!(SYSTEM.IsEmpty(recKunde)))
                {
                    cKdNr = recKunde.m_DESTDEBNR;
                    Data.m_KdNr = cKdNr;
                    DATA.Update();
                    //Übernahme Standort in Meldungen
                    oWartung.UpdateMeldungen(Data.m_Ident, cKdNr, "");
                    _ = recOKunde.FindFirst(KeyStr(Data.m_KdNr, 15), 15);
                    FORM.SubForm.UpdateControls();
                }
            }
            return bReturnValue;
        }

        /// <summary>
        /// Same flow for the Standort: here the second boolean argument is true. The Meldungen
        /// receive the Standort as the third argument, with the customer argument empty.
        /// </summary>
        public bool OnSearchStandort(bool bExtended)
        {
            bool bReturnValue = false;
            string cStandort = "";
            if (DATA.Recno != 0 && Data.m_Ident != 0)
            {
                var recStandort = BSH.Main.NeueWAdrSuche((CVbsFormModule)this, recOStandort.m_DESTDEBNR, bExtended, true, bExtended, bExtended);
                if (!(SYSTEM.IsEmpty(recStandort)))
                {
                    cStandort = recStandort.m_DESTDEBNR;
                    Data.m_Standort = cStandort;
                    DATA.Update();
                    //Übernahme Standort in Meldungen
                    oWartung.UpdateMeldungen(Data.m_Ident, "", cStandort);
                    _ = recOStandort.FindFirst(KeyStr(Data.m_Standort, 15), 15);
                    FORM.SubForm.UpdateControls();
                }
            }
            return bReturnValue;
        }

        /// <summary>
        /// Same flow for the Hausmeister: the fourth boolean argument is true. No Meldungen update
        /// is made, unlike customer and Standort.
        /// </summary>
        public bool OnSearchHausmeister(bool bExtended)
        {
            bool bReturnValue = false;
            string cHausMstr = "";
            if (DATA.Recno != 0 && Data.m_Ident != 0)
            {
                var recStandort = BSH.Main.NeueWAdrSuche((CVbsFormModule)this, recOHausMstr.m_DESTDEBNR, bExtended, bExtended, bExtended, true);
                if (!(SYSTEM.IsEmpty(recStandort)))
                {
                    cHausMstr = recStandort.m_DESTDEBNR;
                    Data.m_HausMstr = cHausMstr;
                    DATA.Update();
                    _ = recOHausMstr.FindFirst(KeyStr(Data.m_HausMstr, 15), 15);
                    FORM.SubForm.UpdateControls();
                }
            }
            return bReturnValue;
        }

        /// <summary>
        /// Shows the toolbar page. Unlike the other OnSelect_ handlers, it leaves mSubFormFocus
        /// unchanged.
        /// </summary>
        public void OnSelect_Toolbar()
        {
            FORM.SetSubForm("Toolbar", 0, 0);
            this.UpdateSubform();
        }

        /// <summary>
        /// Returns the stored search text, so a refresh shows the trimmed, upper-cased form rather
        /// than the raw input.
        /// </summary>
        public object Source_Toolbar_C2001()
        {
            return mToSearch;
        }

        /// <summary>
        /// Debounced search. It normalises the edit text (first 50 characters, right-trimmed,
        /// upper-cased), and only when the result differs from mToSearch it stores it and arms
        /// timer 2003 with interval 80. Each further change repeats this, so the search itself runs
        /// from the timer's click event in OnClick_Toolbar_C2003.
        /// </summary>
        public void OnChange_Toolbar_C2001()
        {
            string cFind = "";
            // Example: "abc " gives ABC, and typing one more trailing space gives ABC again, so
            // the timer is not armed a second time.
            cFind = UCase(RTrim(FORM.Toolbar.GetControlText(2001, 50)));
            if (cFind != mToSearch)
            {
                mToSearch = cFind;
                this.TimerControl_SetIntervall(Toolbar, 2003, 80);
                this.TimerControl_Start(Toolbar, 2003);
            }
        }

        /// <summary>
        /// Returns empty; OnSearchData writes the hit count into control 2002 directly through
        /// SetControlText.
        /// </summary>
        public object Source_Toolbar_C2002()
        {
            return "";
        }

        /// <summary>
        /// Control 2002 is created disabled, so it takes no input and its validate handler has
        /// nothing to do.
        /// </summary>
        public void OnValidate_Toolbar_C2002() { }

        public object Source_Toolbar_C2003()
        {
            return "";
        }

        /// <summary>
        /// Timer tick: it stops the timer first, so one burst of typing gives one search, then
        /// posts the DoSearchData event.
        /// </summary>
        public void OnClick_Toolbar_C2003()
        {
            this.TimerControl_Stop(Toolbar, 2003);
            FORM.PostEvent("DoSearchData");
        }

        /// <summary>
        /// Shows the Anlagen page and sets mSubFormFocus to 4.
        /// </summary>
        public void OnSelect_Anlagen()
        {
            FORM.SetSubForm("Anlagen", 0, 0);
            UpdateSubform();
            mSubFormFocus = 4;
        }

        /// <summary>
        /// Source value of the Anlagen grid: the object ident as an 8-character key. The grid pairs
        /// it with KeyFilterLen 8 on key 2, the same key and length Grid_OnDeleteRecord uses to
        /// find the object's Anlagen.
        /// </summary>
        public object Source_Anlagen_C2001()
        {
            return SYSTEM.FormatLong(Data.m_Ident, 8);
        }

        /// <summary>
        /// Opens the object editor on the clicked Anlage, but only when both the Anlage and the
        /// object have positive idents.
        /// </summary>
        public void OnClick_Anlagen_C2001()
        {
            var recAnlagen = new CWartungsAnlagen((IsaRecord)GetSubFormGrid(2001));
            if (recAnlagen.m_Ident > 0 && Data.m_Ident > 0)
            {
                WartStamm oW = new WartStamm(this);
                oW.ObjektBearbeitenEx(Data.m_Ident, recAnlagen.m_Ident);
            }
        }

        /// <summary>
        /// Writes an edited Anlagen cell into the row's record: 1002 number, 1005 and 1006
        /// descriptions, and date columns 1007–1010, 1026 and 1027, which are converted with
        /// BSH.DateStr before storing. Each case calls Update itself; columns not listed are
        /// ignored.
        /// </summary>
        public void OnValidate_Anlagen_C2001()
        {
            IsaGridRecord oGrid = GetSubFormGrid(2001);


            var recAnlagen = new CWartungsAnlagen((IsaRecord)oGrid);
            // Passes the column id minus 1000, so input column 1007 gives 7.
            recAnlagen.FieldName(oGrid.InputCol - 1000);

            switch (oGrid.InputCol)
            {
                case 1002:
                    {
                        recAnlagen.o_Nr = oGrid.InputText;
                        recAnlagen.Update();
                        break;
                    }
                case 1005:
                    {
                        recAnlagen.o_Bez1 = oGrid.InputText;
                        recAnlagen.Update();
                        break;
                    }
                case 1006:
                    {
                        recAnlagen.o_Bez2 = oGrid.InputText;
                        recAnlagen.Update();
                        break;
                    }
                case 1007:
                    {
                        recAnlagen.o_Inbetrieb = BSH.DateStr(oGrid.InputText);
                        recAnlagen.Update();
                        break;
                    }
                case 1008:
                    {
                        recAnlagen.o_Garantie = BSH.DateStr(oGrid.InputText);
                        recAnlagen.Update();
                        break;
                    }
                case 1009:
                    {
                        recAnlagen.o_Letzte = BSH.DateStr(oGrid.InputText);
                        recAnlagen.Update();
                        break;
                    }
                case 1010:
                    {
                        recAnlagen.o_Naechste = BSH.DateStr(oGrid.InputText);
                        recAnlagen.Update();
                        break;
                    }
                case 1026:
                    {
                        recAnlagen.o_RechDatum = BSH.DateStr(oGrid.InputText);
                        recAnlagen.Update();
                        break;
                    }
                //Leistungsdatum
                case 1027:
                    {
                        recAnlagen.o_LRechDatum = BSH.DateStr(oGrid.InputText);
                        recAnlagen.Update();
                        break;
                    }
            }
        }

        /// <summary>
        /// Adds an Anlage to the current object. It refuses without a valid object and lets the
        /// user pick an Anlagen type, where an empty result cancels. WartStamm then creates the
        /// record, and on a non-zero result the grid moves to its last row and control 2001 gets
        /// focus. Returns false on every path; the record comes from WartStamm, not from the grid.
        /// </summary>
        public bool OnInsert_Anlagen_C2001()
        {
            var recAnlagen = new CWartungsAnlagen((IsaRecord)GetSubFormGrid(2001));
            if (DATA.Recno == 0 || Data.m_Ident == 0)
            {
                Confirm("", "kein gültiges Objekt.");
                return false;
            }

            var recAnlagenTypen = BSH.Main.Search_AnlagenTyp((CVbsFormModule)this, 0);
            if (SYSTEM.IsEmpty(recAnlagenTypen))
            { return false; }

            if (oWartung.InitNewAnlagenRec(Data.m_Ident, recAnlagenTypen) != 0)
            {
                // GoBottom puts the grid on the last row in its key 2 order.
                recAnlagen.GoBottom();
                FORM.SubForm.FocusControl = 2001;
            }
            return false;
        }

        /// <summary>
        /// Refuses an Anlage marked Vorgemerkt, then asks for confirmation, then deletes through
        /// WartStamm by ident and returns true.
        /// </summary>
        public bool OnDelete_Anlagen_C2001()
        {
            var recAnlagen = new CWartungsAnlagen((IsaRecord)GetSubFormGrid(2001));
            if (recAnlagen.m_Vorgemerkt)
            {
                Confirm("", "Diese Anlage ist in Arbeit.");
                return false;
            }
            if (!AskDelete("Anlage löschen ?"))
            {
                return false;
            }

            oWartung.DeleteAnlagenRec(recAnlagen.m_Ident);
            return true;
        }

        //Objektdaten 
        public void OnSelect_Objektdaten()
        {
            // Shows the Objektdaten page and sets mSubFormFocus to 1.
            FORM.SetSubForm("Objektdaten", 0, 0);
            UpdateSubform();
            mSubFormFocus = 1;
        }

        public object Source_Objektdaten_C2001()
        {
            return Data.m_Nr;
        }

        /// <summary>
        /// Changes the object number. It ignores input when there is no current object or the input
        /// is blank, refuses a number any object already has (key 1, 20 characters), and asks
        /// before storing the value padded to 20 characters. Both page and toolbar are refreshed at
        /// the end, so a refused or declined change shows the old number again.
        /// </summary>
        public void OnValidate_Objektdaten_C2001()
        {
            int nCtrlId = 0;
            nCtrlId = 2001; // Nummer;
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }
            string cInputData = FORM.SubForm.GetControlData(nCtrlId);

            if (LTrim(cInputData) == "") { return; }
            // A separate record object is used for the duplicate check, so the grid's current row
            // does not move.
            CWartungsObjekte tmpWObj = Create_WartungsObjekte();
            tmpWObj.CurrentKey = 1;
            if (tmpWObj.FindFirst(KeyStr(cInputData, 20), 20))
            {
                Confirm("", "Nummer ist bereits vergeben."); return;
            }
            // Only the answer Yes stores the number; NoYes is passed to Confirm as the button set.
            if ("Yes" == Confirm("NoYes", "Objektnummer auf " + SavedLeft(cInputData, 20) + " ändern ?"))
            {
                Data.m_Nr = SavedLeft(cInputData, 20);
                DATA.Update();
            }
            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
        }

        public object Source_Objektdaten_C2002()
        {
            return Data.m_Bez1;
        }

        /// <summary>
        /// Stores Bez1 padded or cut to 40 characters, matching TextLimit 40 on edit 2002. Nothing
        /// happens without a current object.
        /// </summary>
        public void OnValidate_Objektdaten_C2002()
        {
            int nCtrlId = 0;
            nCtrlId = 2002; // bez1;
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }
            string cInputData = FORM.SubForm.GetControlData(nCtrlId);

            Data.m_Bez1 = this.SavedLeft(cInputData, 40);
            DATA.Update();
            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
        }

        public object Source_Objektdaten_C2003()
        {
            return Data.m_Bez2;
        }

        /// <summary>
        /// Same as Bez1, for Bez2 with edit 2003 and TextLimit 40.
        /// </summary>
        public void OnValidate_Objektdaten_C2003()
        {
            int nCtrlId = 0;
            nCtrlId = 2003; // bez2;
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }
            string cInputData = FORM.SubForm.GetControlData(nCtrlId);

            Data.m_Bez2 = this.SavedLeft(cInputData, 40);
            DATA.Update();
            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
        }

        /// <summary>
        /// The distance formatted by FormatDouble(…, 10, 2) with leading spaces removed.
        /// </summary>
        public object Source_Objektdaten_C2004()
        {
            return LTrim(SYSTEM.FormatDouble(Data.m_Entfernung, 10, 2));
        }

        /// <summary>
        /// Stores CastDouble of the text as given. Grid column 1012 in Grid_OnValidate also drops
        /// negative values. Edit 2004 is created hidden.
        /// </summary>
        public void OnValidate_Objektdaten_C2004()
        {
            int nCtrlId = 0;
            nCtrlId = 2004; // mEntfernung;
            string cInputData = FORM.SubForm.GetControlData(nCtrlId);

            Data.m_Entfernung = SYSTEM.CastDouble(cInputData);
            DATA.Update();
            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
        }

        /// <summary>
        /// Contract number from recOVertrag, which Grid_OnRecordChange or button 2008 positions.
        /// </summary>
        public object Source_Objektdaten_C2005()
        {
            return recOVertrag.m_Nr;
        }

        //Vertrag
        public void OnValidate_Objektdaten_C2005()
        {
            // Typing in the contract field can only remove the link. An emptied field with a
            // linked contract sets VertragId to 0 and moves recOVertrag to record 0. A non-empty
            // entry is not applied here; contracts are assigned through button 2008.
            int nCtrlId = 0;
            nCtrlId = 2005; //Vertragsnummer

            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }
            if (FORM.SubForm.GetControlData(nCtrlId) == "" && Data.m_VertragId != 0)
            {
                Data.m_VertragId = 0;
                DATA.Update();
                recOVertrag.SeekTo(0);
                FORM.SubForm.UpdateControls();
                FORM.Toolbar.UpdateControls();
            }
        }

        /// <summary>
        /// The icon button has no text of its own to show, so its source is empty.
        /// </summary>
        public object Source_Objektdaten_C2008()
        {
            return "";
        }

        /// <summary>
        /// Opens the contract search for the object's customer, preset to the current contract. On
        /// a selection, recOVertrag moves to the chosen record and its ident is stored as
        /// VertragId. The page is refreshed either way, so Beginn and Ende (2006, 2007) follow
        /// recOVertrag.
        /// </summary>
        public void OnClick_Objektdaten_C2008()
        {
            IWartungsVertraege recVertrag;
            if (DATA.Recno == 0 || Data.m_Ident == 0)
            {
                return;
            }

            recVertrag = BSH.Main.Search_WartungsVertrag((CVbsFormModule)this, Data.m_KdNr, Data.m_VertragId);
            if (!(SYSTEM.IsEmpty(recVertrag)))
            {
                recOVertrag.SeekTo(recVertrag.Recno);
                Data.m_VertragId = recVertrag.m_Ident;
                DATA.Update();
            }
            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
        }

        /// <summary>
        /// Contract start from recOVertrag; the all-zero date shows as blank through GetDatum.
        /// </summary>
        public object Source_Objektdaten_C2006()
        {
            return GetDatum(recOVertrag.m_Beginn);
        }

        /// <summary>
        /// Contract end, blanked the same way when it is 00.00.0000.
        /// </summary>
        public object Source_Objektdaten_C2007()
        {
            return GetDatum(recOVertrag.m_Ende);
        }

        /// <summary>
        /// The checkbox reads the raw Sammel value that OnClick_Objektdaten_C2010 toggles.
        /// </summary>
        public object Source_Objektdaten_C2010()
        {
            return Data.m_Sammel;
        }

        /// <summary>
        /// 1 - m_Sammel turns 0 into 1 and 1 into 0. Nothing happens without a current object.
        /// </summary>
        public void OnClick_Objektdaten_C2010()
        {
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }
            Data.m_Sammel = 1 - Data.m_Sammel;
            DATA.Update();
        }

        /// <summary>
        /// The object text is not a field of the object record; it is read through WartStamm by
        /// ident.
        /// </summary>
        public object Source_Objektdaten_C2009()
        {
            return oWartung.GetObjektText(Data.m_Ident);
        }

        /// <summary>
        /// Writes the memo back only when focus leaves and the text box reports Modify, so tabbing
        /// through without typing makes no write. Nothing is written without a current object.
        /// </summary>
        public void OnKillFocus_Objektdaten_C2009()
        {
            IVbsTextBox recMemo = FORM.SubForm.GetTextBox(2009);
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }
            if (recMemo.Modify)
            {
                oWartung.SetObjektText(Data.m_Ident, recMemo.Text);
            }
        }

        /// <summary>
        /// Shows the KndSo page and sets mSubFormFocus to 3.
        /// </summary>
        public void OnSelect_KndSo()
        {
            FORM.SetSubForm("KndSo", 382, 104);
            UpdateSubform();
            mSubFormFocus = 3;
        }

        /// <summary>
        /// The Standort key as stored on the object, not the key of recOStandort.
        /// </summary>
        public object Source_KndSo_C2001()
        {
            return Data.m_Standort;
        }

        /// <summary>
        /// Sets the Standort from the typed key: an empty key clears it, a key found in the address
        /// table is stored as typed, anything else changes nothing. The Meldungen get the new
        /// Standort, or the literal NULL when it is cleared, as the third argument. recOStandort is
        /// then re-found from the stored value, so an unknown key makes the page show the previous
        /// Standort again.
        /// </summary>
        public void OnValidate_KndSo_C2001()
        {
            int nCtrlId = 0;
            string cSo = "";
            nCtrlId = 2001; // KdNr
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }
            cSo = FORM.SubForm.GetControlData(nCtrlId);
            // An empty key skips the lookup, so on that path recOStandort is moved only by the
            // re-find below.
            if (cSo == "" || recOStandort.FindFirst(KeyStr(cSo, 15), 15))
            {
                Data.m_Standort = cSo;
                DATA.Update();
                //Übernahme Standort in Meldungen
                if (cSo == "")
                {
                    oWartung.UpdateMeldungen(Data.m_Ident, "", "NULL");
                }
                else
                {
                    oWartung.UpdateMeldungen(Data.m_Ident, "", cSo);
                }
            }

            _ = recOStandort.FindFirst(KeyStr(Data.m_Standort, 15), 15);
            FORM.SubForm.UpdateControls();
        }

        public object Source_KndSo_C2002()
        {
            return "";
        }

        /// <summary>
        /// A click opens the basic address search (bExtended false).
        /// </summary>
        public void OnClick_KndSo_C2002()
        {
            _ = OnSearchStandort(false);
        }

        /// <summary>
        /// The properties action opens the extended search (bExtended true) for the same Standort.
        /// </summary>
        public void OnProperties_KndSo_C2002()
        {
            _ = this.OnSearchStandort(true);
        }

        /// <summary>
        /// Display getters 2003–2017 read straight from recOStandort, so they show the record from
        /// its last FindFirst in Grid_OnRecordChange or after a Standort change.
        /// </summary>
        public object Source_KndSo_C2003()
        {
            return recOStandort.m_VorName;
        }

        public object Source_KndSo_C2004()
        {
            return recOStandort.m_Name1;
        }

        public object Source_KndSo_C2005()
        {
            return recOStandort.m_Name2;
        }

        public object Source_KndSo_C2006()
        {
            return recOStandort.m_Strasse;
        }

        /// <summary>
        /// Postal code padded or cut to 8 characters, then right-trimmed, the same as main-grid
        /// column 2005.
        /// </summary>
        public object Source_KndSo_C2007()
        {
            return RTrim(this.SavedLeft(recOStandort.m_Plz, 8));
        }

        public object Source_KndSo_C2008()
        {
            return recOStandort.m_Ort;
        }

        public object Source_KndSo_C2009()
        {
            return recOStandort.m_Telefon1;
        }

        /// <summary>
        /// The properties action on a phone field passes that field's number to PhoneCall. Each
        /// phone and short-number field has its own handler for its own field.
        /// </summary>
        public void OnProperties_KndSo_C2009()
        {
            this.PhoneCall(recOStandort.m_Telefon1);
        }

        public object Source_KndSo_C2010()
        {
            return recOStandort.m_Tel1Kurz;
        }

        public void OnProperties_KndSo_C2010()
        {
            this.PhoneCall(recOStandort.m_Tel1Kurz);
        }

        public object Source_KndSo_C2011()
        {
            return recOStandort.m_Telefon2;
        }

        public void OnProperties_KndSo_C2011()
        {
            this.PhoneCall(recOStandort.m_Telefon2);
        }

        public object Source_KndSo_C2012()
        {
            return recOStandort.m_Tel2Kurz;
        }

        public void OnProperties_KndSo_C2012()
        {
            this.PhoneCall(recOStandort.m_Tel2Kurz);
        }

        public object Source_KndSo_C2013()
        {
            return recOStandort.m_Telefon3;
        }

        public void OnProperties_KndSo_C2013()
        {
            this.PhoneCall(recOStandort.m_Telefon3);
        }

        public object Source_KndSo_C2014()
        {
            return recOStandort.m_Tel3Kurz;
        }

        public void OnProperties_KndSo_C2014()
        {
            this.PhoneCall(recOStandort.m_Tel3Kurz);
        }

        /// <summary>
        /// The fax and e-mail getters have no properties handler, so only phone fields reach
        /// PhoneCall.
        /// </summary>
        public object Source_KndSo_C2015()
        {
            return recOStandort.m_FaxNummer;
        }

        public object Source_KndSo_C2016()
        {
            return recOStandort.m_FaxKurz;
        }

        public object Source_KndSo_C2017()
        {
            return recOStandort.m_EMail;
        }

        /// <summary>
        /// The Hausmeister key as stored on the object.
        /// </summary>
        public object Source_KndSo_C2018()
        {
            return Data.m_HausMstr;
        }

        /// <summary>
        /// Same rule as the Standort key: an empty or existing key is stored, then recOHausMstr is
        /// re-found so an unknown key reverts. No Meldungen update is made for the Hausmeister.
        /// </summary>
        public void OnValidate_KndSo_C2018()
        {
            int nCtrlId = 0;
            string cHausMstr = "";
            nCtrlId = 2018; // REVHAUSM
            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }

            cHausMstr = FORM.SubForm.GetControlData(nCtrlId);

            if (cHausMstr == "" || recOHausMstr.FindFirst(KeyStr(cHausMstr, 15), 15))
            {
                Data.m_HausMstr = cHausMstr;
                DATA.Update();
            }
            _ = recOHausMstr.FindFirst(KeyStr(Data.m_HausMstr, 15), 15);
            FORM.SubForm.UpdateControls();
        }

        public object Source_KndSo_C2019()
        {
            return "";
        }

        /// <summary>
        /// A plain click opens the basic search for the Hausmeister.
        /// </summary>
        public void OnClick_KndSo_C2019()
        {
            _ = OnSearchHausmeister(false);
        }

        /// <summary>
        /// The properties action opens the extended Hausmeister search.
        /// </summary>
        public void OnProperties_KndSo_C2019()
        {
            _ = OnSearchHausmeister(true);
        }

        /// <summary>
        /// Hausmeister display getters read from recOHausMstr.
        /// </summary>
        public object Source_KndSo_C2020()
        {
            return recOHausMstr.m_Name1;
        }

        public object Source_KndSo_C2021()
        {
            return recOHausMstr.m_Strasse;
        }

        /// <summary>
        /// The postal code is cut to 8 with Left (without SavedLeft's padding) and right-trimmed,
        /// then a space and the town are added: 12345 and town X give "12345 X". With an empty
        /// postal code the result starts with the space.
        /// </summary>
        public object Source_KndSo_C2022()
        {
            return RTrim(Left(recOHausMstr.m_Plz, 8)) + " " + recOHausMstr.m_Ort;
        }

        public object Source_KndSo_C2023()
        {
            return recOHausMstr.m_Telefon1;
        }

        public void OnProperties_KndSo_C2023()
        {
            this.PhoneCall(recOHausMstr.m_Telefon1);
        }

        public object Source_KndSo_C2024()
        {
            return recOHausMstr.m_Telefon2;
        }

        public void OnProperties_KndSo_C2024()
        {
            this.PhoneCall(recOHausMstr.m_Telefon2);
        }

        public object Source_KndSo_C2025()
        {
            return recOHausMstr.m_Telefon3;
        }

        public void OnProperties_KndSo_C2025()
        {
            this.PhoneCall(recOHausMstr.m_Telefon3);
        }

        /// <summary>
        /// C2026 shows Tel1Kurz, while C2023–C2025 show Telefon1–3.
        /// </summary>
        public object Source_KndSo_C2026()
        {
            return recOHausMstr.m_Tel1Kurz;
        }

        public void OnProperties_KndSo_C2026()
        {
            this.PhoneCall(recOHausMstr.m_Tel1Kurz);
        }

        /// <summary>
        /// Shows the ObjektKunde page and sets mSubFormFocus to 2.
        /// </summary>
        public void OnSelect_ObjektKunde()
        {
            FORM.SetSubForm("ObjektKunde", 382, 104);
            UpdateSubform();
            mSubFormFocus = 2;
        }

        /// <summary>
        /// The customer key as stored on the object.
        /// </summary>
        public object Source_ObjektKunde_C2001()
        {
            return Data.m_KdNr;
        }

        /// <summary>
        /// Same pattern as the Standort key on KndSo, but for KdNr, and the literal NULL goes in as
        /// the second argument when the key is cleared. Unlike main-grid column 1006 there is no
        /// in-work check, and the key is stored as typed rather than upper-cased.
        /// </summary>
        public void OnValidate_ObjektKunde_C2001()
        {
            int nCtrlId = 0;
            string cKdNr = "";
            nCtrlId = 2001; // KdNr

            if (DATA.Recno == 0 || Data.m_Ident == 0) { return; }
            cKdNr = FORM.SubForm.GetControlData(nCtrlId);


            if (cKdNr == "" || recOKunde.FindFirst(KeyStr(cKdNr, 15), 15))
            {
                Data.m_KdNr = cKdNr;
                DATA.Update();
                //Übernahme Standort in Meldungen
                if (cKdNr == "")
                {
                    oWartung.UpdateMeldungen(Data.m_Ident, "NULL", "");
                }
                else
                {
                    oWartung.UpdateMeldungen(Data.m_Ident, cKdNr, "");
                }
            }


            _ = recOKunde.FindFirst(KeyStr(Data.m_KdNr, 15), 15);
            FORM.SubForm.UpdateControls();
        }

        public object Source_ObjektKunde_C2017()
        {
            return "";
        }

        /// <summary>
        /// A plain click opens the basic customer search.
        /// </summary>
        public void OnClick_ObjektKunde_C2017()
        {
            _ = this.OnSearchKunde(false);
        }

        /// <summary>
        /// The properties action opens the extended customer search.
        /// </summary>
        public void OnProperties_ObjektKunde_C2017()
        {
            _ = this.OnSearchKunde(true);
        }

        /// <summary>
        /// Customer display getters read from recOKunde, which the last find by Data.m_KdNr
        /// positioned.
        /// </summary>
        public object Source_ObjektKunde_C2002()
        {
            return recOKunde.m_VorName;
        }

        public object Source_ObjektKunde_C2003()
        {
            return recOKunde.m_Name1;
        }

        public object Source_ObjektKunde_C2004()
        {
            return recOKunde.m_Name2;
        }

        public object Source_ObjektKunde_C2005()
        {
            return recOKunde.m_Strasse;
        }

        public object Source_ObjektKunde_C2006()
        {
            // Postal code padded or cut to 8 characters and right-trimmed.
            return RTrim(this.SavedLeft(recOKunde.m_Plz, 8));
        }

        public object Source_ObjektKunde_C2007()
        {
            return recOKunde.m_Ort;
        }

        public object Source_ObjektKunde_C2008()
        {
            return recOKunde.m_Telefon1;
        }

        /// <summary>
        /// Phone and short-number fields pass their own value to PhoneCall on the properties
        /// action.
        /// </summary>
        public void OnProperties_ObjektKunde_C2008()
        {
            this.PhoneCall(recOKunde.m_Telefon1);
        }

        public object Source_ObjektKunde_C2009()
        {
            return recOKunde.m_Tel1Kurz;
        }

        public void OnProperties_ObjektKunde_C2009()
        {
            this.PhoneCall(recOKunde.m_Tel1Kurz);
        }

        public object Source_ObjektKunde_C2010()
        {
            return recOKunde.m_Telefon2;
        }

        public void OnProperties_ObjektKunde_C2010()
        {
            this.PhoneCall(recOKunde.m_Telefon2);
        }

        public object Source_ObjektKunde_C2011()
        {
            return recOKunde.m_Tel2Kurz;
        }

        public void OnProperties_ObjektKunde_C2011()
        {
            this.PhoneCall(recOKunde.m_Tel2Kurz);
        }

        public object Source_ObjektKunde_C2012()
        {
            return recOKunde.m_Telefon3;
        }

        public void OnProperties_ObjektKunde_C2012()
        {
            this.PhoneCall(recOKunde.m_Telefon3);
        }

        public object Source_ObjektKunde_C2013()
        {
            return recOKunde.m_Tel3Kurz;
        }

        public void OnProperties_ObjektKunde_C2013()
        {
            this.PhoneCall(recOKunde.m_Tel3Kurz);
        }

        /// <summary>
        /// Fax and e-mail have no properties handler.
        /// </summary>
        public object Source_ObjektKunde_C2014()
        {
            return recOKunde.m_FaxNummer;
        }

        public object Source_ObjektKunde_C2015()
        {
            return recOKunde.m_FaxKurz;
        }

        public object Source_ObjektKunde_C2016()
        {
            return recOKunde.m_EMail;
        }

        //Auftraege
        public void OnSelect_Auftraege()
        {
            // Shows the Auftraege page and sets mSubFormFocus to 5.
            FORM.SetSubForm("Auftraege", 0, 0);
            this.UpdateSubform();
            mSubFormFocus = 5;
        }

        public object Source_Auftraege_C2001()
        {
            // Same 8-character object key as the Anlagen grid; the orders grid also uses key 2
            // with KeyFilterLen 8.
            return SYSTEM.FormatLong(Data.m_Ident, 8);
        }

        /// <summary>
        /// Only a click in column 2002 on a real row opens the order editor, which is addressed by
        /// the row's record number, not by its ident.
        /// </summary>
        public void OnClick_Auftraege_C2001()
        {
            IsaGridRecord recAuftExt = GetSubFormGrid(2001);

            var recAuftrag = new CWartungsAuftraege((IsaRecord)recAuftExt);
            if (recAuftExt.CurrentColumn == 2002 && recAuftrag.Recno > 0)
            {
                BSH.Main.WAuftragEdit(recAuftrag.Recno);
            }
        }

        /// <summary>
        /// Handles Auftraege grid edits in two stages. First, text typed into column 2007 of an
        /// order without an Anlage is taken as the number of an Anlage of this object and, once
        /// confirmed, links the order to it. For status 1 or 2 it also prepares a Meldung tied to
        /// the order and marks the Anlage Vorgemerkt. Second, unless the order has status 3, the
        /// editable columns are written back.
        /// </summary>
        public void OnValidate_Auftraege_C2001()
        {
            IsaGridRecord oGrid = GetSubFormGrid(2001);

            var recAuftrag = new CWartungsAuftraege((IsaRecord)oGrid);

            if (oGrid.InputCol == 2007 && recAuftrag.m_AnlagenId == 0 && oGrid.InputText != "")
            {
                //Suche Anlage und Kommentar
                var recAnlagen = Create_WartungsAnlagen();
                recAnlagen.CurrentKey = 2;
                // Key 2 is searched with the object ident as 8 characters followed by KeyStr of
                // the typed number to 20 characters, 28 in all, so only Anlagen of the current
                // object match.
                if (recAnlagen.FindFirst(SYSTEM.FormatLong(Data.m_Ident, 8) + KeyStr(oGrid.InputText, 20), 28))
                {
                    // Message lines are separated by CR LF: the object number, then the Anlage
                    // number and Bez1, then the question.
                    string cOut = "Objekt : " + Data.m_Nr + Chr(13) + Chr(10) + "Anlage : " + recAnlagen.m_Nr + " " + recAnlagen.m_Bez1 + Chr(13) + Chr(10) + "Übernehmen ?";
                    bool bUebernommen = "Yes" == Confirm("YesNo", cOut);
                    if (bUebernommen)
                    {
                        recAuftrag.o_AnlagenId = recAnlagen.m_Ident;
                        recAuftrag.Update();
                    }

                    // The Meldung is prepared only when the link was accepted and the status is 1
                    // or 2. Its status is set to the order status + 2, so 1 becomes 3 and 2
                    // becomes 4.
                    if (bUebernommen && (recAuftrag.m_Status == 1 || recAuftrag.m_Status == 2))
                    {
                        oWartung.MeldungenErrichten(recAnlagen.m_Ident, BSH.DateStr("H"), "");

                        var recMeldung = Create_WartungsMeldungen();
                        // The Meldung is located on key 14 by the Anlage ident as 8 characters,
                        // then given the derived status, KzStoerung 1 and the order's ident.
                        recMeldung.CurrentKey = 14;
                        recMeldung.FindFirst(SYSTEM.FormatLong(recAnlagen.m_Ident, 8), 8);
                        recMeldung.o_Status = recAuftrag.m_Status + 2;
                        recMeldung.o_KzStoerung = 1;
                        recMeldung.o_AuftragId = recAuftrag.m_Ident;
                        recMeldung.Update();
                        recAnlagen.o_Vorgemerkt = true;
                        recAnlagen.Update();
                    }
                }
                else
                {
                    Confirm("", "Anlage wurde nicht gefunden.");
                }
            }
            // The Anlage link above runs before this check, so it also applies to status-3 orders;
            // all other edits stop here for them.
            if (recAuftrag.m_Status == 3) { return; }

            switch (oGrid.InputCol)
            {
                case 1003:
                    {
                        recAuftrag.o_Nr = oGrid.InputText;
                        recAuftrag.Update();
                        break;
                    }
                case 1005:
                    {
                        recAuftrag.o_Datum = BSH.DateStr(oGrid.InputText);
                        recAuftrag.Update();
                        break;
                    }
                case 1009:
                    {
                        // Termin, Uhrzeit and Monteur are validated and stored by WartStamm on the
                        // order record. Refresh then re-reads the row so the grid shows what was
                        // stored.
                        oWartung.WAuftrag_ValidateTermin(recAuftrag, oGrid.InputText);
                        recAuftrag.Refresh();
                        break;
                    }
                case 1010:
                    {
                        oWartung.WAuftrag_ValidateUhrzeit(recAuftrag, oGrid.InputText);
                        recAuftrag.Refresh();
                        break;
                    }
                case 1011:
                    {
                        oWartung.WAuftrag_ValidateMonteur(recAuftrag, oGrid.InputText);
                        recAuftrag.Refresh();
                        break;
                    }
            }
        }

        /// <summary>
        /// Search is enabled only on column 1011, the Monteur column validated by
        /// WAuftrag_ValidateMonteur, and never for status-3 orders.
        /// </summary>
        public void OnColumnChange_Auftraege_C2001()
        {
            IsaGridRecord oGrid = GetSubFormGrid(2001);

            var recAuftrag = new CWartungsAuftraege((IsaRecord)oGrid);
            if (recAuftrag.m_Status == 3) { FORM.SearchEnabled = false; return; }

            if (oGrid.CurrentColumn == 1011) { FORM.SearchEnabled = true; return; }
            FORM.SearchEnabled = false;
        }

        /// <summary>
        /// Returns false unconditionally; this class creates no orders from this grid.
        /// </summary>
        public bool OnInsert_Auftraege_C2001()
        {
            return false;
        }

        /// <summary>
        /// Asks for confirmation, then deletes through WartStamm by ident and returns true. Unlike
        /// the edit handler, no status check is made.
        /// </summary>
        public bool OnDelete_Auftraege_C2001()
        {
            bool bReturnValue = false;
            IsaGridRecord oGrid = GetSubFormGrid(2001);

            var recAuftrag = new CWartungsAuftraege((IsaRecord)oGrid);

            if (!(AskDelete("Auftrag löschen ?")))
            {
                return bReturnValue;
            }


            oWartung.DeleteAuftragRec(recAuftrag.m_Ident);

            bReturnValue = true;
            return bReturnValue;
        }

        /// <summary>
        /// Maps a page name to its factory. The six names are the ones used in PageTitles, DlgPages
        /// and OnSelect_Toolbar; any other name returns null.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            switch (bsName)
            {
                case "Toolbar":
                    return CreateSubForm_Toolbar();
                case "Anlagen":
                    return CreateSubForm_Anlagen();
                case "Objektdaten":
                    return CreateSubForm_Objektdaten();
                case "KndSo":
                    return CreateSubForm_KndSo();
                case "ObjektKunde":
                    return CreateSubForm_ObjektKunde();
                case "Auftraege":
                    return CreateSubForm_Auftraege();
                default:
                    return null;
            }
        }

        /// <summary>
        /// The same five page names as DlgPages, without Toolbar, in another order.
        /// </summary>
        public override string GetAutoDlgPages()
        {
            return "Anlagen;Objektdaten;KndSo;ObjektKunde;Auftraege;";
        }



        /// <summary>
        /// Every control goes through the same four steps: OnBeforeCreateSubFormControl may veto it
        /// by id, the factory builds it, AddControl attaches it, and OnAfterCreateSubFormControl
        /// receives it. If timer 2003 is vetoed, the TimerControl_ helpers have nothing to act on.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            ICraftsSubForm oForm = FORM.Create_SubForm("Toolbar");

            if (OnBeforeCreateSubFormControl(oForm, 1001))
            {
                var oCtrl = Create_Toolbar_IVbsStatic_1001();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1001, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2001))
            {
                var oCtrl = Create_Toolbar_IVbsEdit_2001();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2001, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2002))
            {
                var oCtrl = Create_Toolbar_IVbsEdit_2002();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2002, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2003))
            {
                var oCtrl = Create_Toolbar_IVbsTimerControl_2003();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2003, oCtrl);
            }

            return oForm;
        }

        /// <summary>
        /// Static label in front of the search edit. It has no handlers.
        /// </summary>
        private IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1001");
            oCtrl.Text = "Suchen nach";
            oCtrl.x = 4;
            oCtrl.y = 5;
            oCtrl.cx = 40;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        /// <summary>
        /// Search edit. Its source is mToSearch and OnChange arms the search timer. It is a tab
        /// stop and is the focus target that OnInit sets.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2001");
            oCtrl.Text = "mToSearch";
            oCtrl.x = 50;
            oCtrl.y = 3;
            oCtrl.cx = -34;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = true;
            oCtrl.OnGetSource += Source_Toolbar_C2001;
            oCtrl.OnChange += OnChange_Toolbar_C2001;

            return oCtrl;
        }

        /// <summary>
        /// Hit-count display. It is disabled and not in the tab order; OnSearchData fills it. Its
        /// BackColor value is the same as on Objektdaten edit 2001.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2002");
            oCtrl.Text = "Treffer";
            oCtrl.x = -32;
            oCtrl.y = 3;
            oCtrl.cx = 30;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = false;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 14869204;
            oCtrl.OnGetSource += Source_Toolbar_C2002;
            oCtrl.OnValidate2 += OnValidate_Toolbar_C2002;

            return oCtrl;
        }

        /// <summary>
        /// Invisible timer whose OnClick is the tick handler OnClick_Toolbar_C2003. Only
        /// OnChange_Toolbar_C2001 starts it, and the tick stops it.
        /// </summary>
        private IVbsTimerControl Create_Toolbar_IVbsTimerControl_2003()
        {
            IVbsTimerControl oCtrl = null;

            oCtrl = FORM.Create_IVbsTimerControl("C2003");
            oCtrl.Text = "Zeitgeber";
            oCtrl.x = 38;
            oCtrl.y = 17;
            oCtrl.cx = 46;
            oCtrl.cy = 14;
            oCtrl.Visible = false;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.OnClick += OnClick_Toolbar_C2003;

            return oCtrl;
        }

        /// <summary>
        /// The Anlagen page holds a single grid control.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Anlagen()
        {
            ICraftsSubForm oForm = FORM.Create_SubForm("Anlagen");

            if (OnBeforeCreateSubFormControl(oForm, 2001))
            {
                var oCtrl = Create_Anlagen_IVbsSubFormGrid_2001();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2001, oCtrl);
            }

            return oForm;
        }

        /// <summary>
        /// Anlagen grid over WARTUNGSANLAGEN; its Text names FM002700.INI, section Anlagen, control
        /// C2001. Key 2 with KeyFilterLen 8 matches the 8-character ident that Source_Anlagen_C2001
        /// supplies. It uses the shared OnDesignGridLayout and the Anlagen handlers, with
        /// OnAfterInit called after they are attached.
        /// </summary>
        private IVbsSubFormGrid Create_Anlagen_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid oCtrl = null;

            oCtrl = FORM.Create_IVbsSubFormGrid("C2001");
            oCtrl.Text = @"..\VBS\FM002700.INI;Anlagen;C2001;";
            oCtrl.x = 2;
            oCtrl.y = 2;
            oCtrl.cx = -2;
            oCtrl.cy = -2;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.TableName = "WARTUNGSANLAGEN";
            oCtrl.CurrentKey = 2;
            oCtrl.KeyFilterLen = 8;
            oCtrl.InvertOrder = false;
            oCtrl.OnDesign += OnDesignGridLayout;
            oCtrl.OnCalcUserColumn += CalcUserCol_Anlagen_C2001;
            oCtrl.OnInsert += OnInsert_Anlagen_C2001;
            oCtrl.OnDelete += OnDelete_Anlagen_C2001;
            oCtrl.OnGetSource += Source_Anlagen_C2001;
            oCtrl.OnClick += OnClick_Anlagen_C2001;
            oCtrl.OnValidate2 += OnValidate_Anlagen_C2001;
            oCtrl.OnAfterInit();

            return oCtrl;
        }

        /// <summary>
        /// Builds the Objektdaten page: a group box, labels 1002–1008, fields for number and two
        /// descriptions, a hidden distance field, the contract field with its search button,
        /// read-only contract dates, the Sammel checkbox and the object memo. The button 2008 is
        /// added between 2005 and 2006, and 2010 before 2009.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Objektdaten()
        {
            ICraftsSubForm oForm = FORM.Create_SubForm("Objektdaten");

            if (OnBeforeCreateSubFormControl(oForm, 1001))
            {
                var oCtrl = Create_Objektdaten_IVbsGroupbox_1001();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1001, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1002))
            {
                var oCtrl = Create_Objektdaten_IVbsStatic_1002();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1002, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1003))
            {
                var oCtrl = Create_Objektdaten_IVbsStatic_1003();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1003, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1004))
            {
                var oCtrl = Create_Objektdaten_IVbsStatic_1004();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1004, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1005))
            {
                var oCtrl = Create_Objektdaten_IVbsStatic_1005();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1005, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1006))
            {
                var oCtrl = Create_Objektdaten_IVbsStatic_1006();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1006, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1007))
            {
                var oCtrl = Create_Objektdaten_IVbsStatic_1007();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1007, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1008))
            {
                var oCtrl = Create_Objektdaten_IVbsStatic_1008();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1008, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2001))
            {
                var oCtrl = Create_Objektdaten_IVbsEdit_2001();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2001, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2002))
            {
                var oCtrl = Create_Objektdaten_IVbsEdit_2002();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2002, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2003))
            {
                var oCtrl = Create_Objektdaten_IVbsEdit_2003();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2003, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2004))
            {
                var oCtrl = Create_Objektdaten_IVbsEdit_2004();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2004, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2005))
            {
                var oCtrl = Create_Objektdaten_IVbsEdit_2005();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2005, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2008))
            {
                var oCtrl = Create_Objektdaten_IVbsIconButton_2008();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2008, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2006))
            {
                var oCtrl = Create_Objektdaten_IVbsEdit_2006();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2006, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2007))
            {
                var oCtrl = Create_Objektdaten_IVbsEdit_2007();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2007, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2010))
            {
                var oCtrl = Create_Objektdaten_IVbsCheckbox_2010();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2010, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2009))
            {
                var oCtrl = Create_Objektdaten_IVbsTextBox_2009();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2009, oCtrl);
            }

            return oForm;
        }

        /// <summary>
        /// Frame for the whole page; it has no handlers.
        /// </summary>
        private IVbsGroupbox Create_Objektdaten_IVbsGroupbox_1001()
        {
            IVbsGroupbox oCtrl = null;

            oCtrl = FORM.Create_IVbsGroupbox("C1001");
            oCtrl.Text = "Objektdaten";
            oCtrl.x = 2;
            oCtrl.y = 2;
            oCtrl.cx = -2;
            oCtrl.cy = -2;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;

            return oCtrl;
        }

        /// <summary>
        /// Labels 1002–1004 sit at x 6 with y 17, 31 and 45, two units below the matching edits at
        /// y 15, 29 and 43.
        /// </summary>
        private IVbsStatic Create_Objektdaten_IVbsStatic_1002()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1002");
            oCtrl.Text = "Objekt-Nr.";
            oCtrl.x = 6;
            oCtrl.y = 17;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_Objektdaten_IVbsStatic_1003()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1003");
            oCtrl.Text = "Bez. 1";
            oCtrl.x = 6;
            oCtrl.y = 31;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_Objektdaten_IVbsStatic_1004()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1004");
            oCtrl.Text = "Bez. 2";
            oCtrl.x = 6;
            oCtrl.y = 45;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        /// <summary>
        /// The Entfernung label is created hidden at y 59, the same y as the Vertrag label 1006,
        /// which is the one shown in that row.
        /// </summary>
        private IVbsStatic Create_Objektdaten_IVbsStatic_1005()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1005");
            oCtrl.Text = "Entfernung";
            oCtrl.x = 6;
            oCtrl.y = 59;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = false;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_Objektdaten_IVbsStatic_1006()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1006");
            oCtrl.Text = "Vertrag";
            oCtrl.x = 6;
            oCtrl.y = 59;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_Objektdaten_IVbsStatic_1007()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1007");
            oCtrl.Text = "Beginn";
            oCtrl.x = 6;
            oCtrl.y = 73;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_Objektdaten_IVbsStatic_1008()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1008");
            oCtrl.Text = "Ende";
            oCtrl.x = 90;
            oCtrl.y = 73;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        /// <summary>
        /// Number field. TextLimit 20 matches the 20-character key in OnValidate_Objektdaten_C2001.
        /// It is not a tab stop, and its BackColor value is the same as on toolbar edit 2002.
        /// </summary>
        private IVbsEdit Create_Objektdaten_IVbsEdit_2001()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2001");
            oCtrl.Text = "Nummer";
            oCtrl.x = 35;
            oCtrl.y = 15;
            oCtrl.cx = 120;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.TextLimit = 20;
            oCtrl.BackColor = 14869204;
            oCtrl.OnGetSource += Source_Objektdaten_C2001;
            oCtrl.OnValidate2 += OnValidate_Objektdaten_C2001;

            return oCtrl;
        }

        /// <summary>
        /// First description, TextLimit 40 to match the SavedLeft width in
        /// OnValidate_Objektdaten_C2002.
        /// </summary>
        private IVbsEdit Create_Objektdaten_IVbsEdit_2002()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2002");
            oCtrl.Text = "Bez1";
            oCtrl.x = 35;
            oCtrl.y = 29;
            oCtrl.cx = 120;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = true;
            oCtrl.TextLimit = 40;
            oCtrl.OnGetSource += Source_Objektdaten_C2002;
            oCtrl.OnValidate2 += OnValidate_Objektdaten_C2002;

            return oCtrl;
        }

        /// <summary>
        /// Second description, TextLimit 40 to match OnValidate_Objektdaten_C2003.
        /// </summary>
        private IVbsEdit Create_Objektdaten_IVbsEdit_2003()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2003");
            oCtrl.Text = "Bez2";
            oCtrl.x = 35;
            oCtrl.y = 43;
            oCtrl.cx = 120;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = true;
            oCtrl.TextLimit = 40;
            oCtrl.OnGetSource += Source_Objektdaten_C2003;
            oCtrl.OnValidate2 += OnValidate_Objektdaten_C2003;

            return oCtrl;
        }

        /// <summary>
        /// Distance edit, created hidden at y 57, the row the Vertrag edit 2005 occupies.
        /// </summary>
        private IVbsEdit Create_Objektdaten_IVbsEdit_2004()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2004");
            oCtrl.Text = "Entfernung";
            oCtrl.x = 35;
            oCtrl.y = 57;
            oCtrl.cx = 120;
            oCtrl.cy = 12;
            oCtrl.Visible = false;
            oCtrl.Enabled = true;
            oCtrl.TabStop = true;
            oCtrl.OnGetSource += Source_Objektdaten_C2004;
            oCtrl.OnValidate2 += OnValidate_Objektdaten_C2004;

            return oCtrl;
        }

        /// <summary>
        /// The contract edit is 107 wide from x 35, so it ends at 142, just left of button 2008 at
        /// x 143.
        /// </summary>
        private IVbsEdit Create_Objektdaten_IVbsEdit_2005()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2005");
            oCtrl.Text = "Vertrag";
            oCtrl.x = 35;
            oCtrl.y = 57;
            oCtrl.cx = 107;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = true;
            oCtrl.OnGetSource += Source_Objektdaten_C2005;
            oCtrl.OnValidate2 += OnValidate_Objektdaten_C2005;

            return oCtrl;
        }

        /// <summary>
        /// Contract search button. It has a click handler only; the Source getter returning empty
        /// is not attached here.
        /// </summary>
        private IVbsIconButton Create_Objektdaten_IVbsIconButton_2008()
        {
            IVbsIconButton oCtrl = null;

            oCtrl = FORM.Create_IVbsIconButton("C2008");
            oCtrl.Text = @"..\icons\32help.ico";
            oCtrl.Tooltip = "Wartungsvertrag zuordnen";
            oCtrl.x = 143;
            oCtrl.y = 57;
            oCtrl.cx = 12;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = true;
            oCtrl.OnClick += OnClick_Objektdaten_C2008;

            return oCtrl;
        }

        /// <summary>
        /// Read-only contract start. It has a source getter and no validate handler, and shares
        /// BackColor value 12632256 with all display-only fields in this class.
        /// </summary>
        private IVbsEdit Create_Objektdaten_IVbsEdit_2006()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2006");
            oCtrl.Text = "Beginn";
            oCtrl.x = 35;
            oCtrl.y = 71;
            oCtrl.cx = 45;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_Objektdaten_C2006;

            return oCtrl;
        }

        /// <summary>
        /// Read-only contract end, laid out like 2006 at x 110.
        /// </summary>
        private IVbsEdit Create_Objektdaten_IVbsEdit_2007()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2007");
            oCtrl.Text = "Ende";
            oCtrl.x = 110;
            oCtrl.y = 71;
            oCtrl.cx = 45;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_Objektdaten_C2007;

            return oCtrl;
        }

        /// <summary>
        /// Sammel checkbox. Its source is the raw value, and a click toggles it between 0 and 1.
        /// </summary>
        private IVbsCheckbox Create_Objektdaten_IVbsCheckbox_2010()
        {
            IVbsCheckbox oCtrl = null;

            oCtrl = FORM.Create_IVbsCheckbox("C2010");
            oCtrl.Text = "Sammelrechnung für dieses Objekt";
            oCtrl.x = 35;
            oCtrl.y = 90;
            oCtrl.cx = 110;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = true;
            oCtrl.OnGetSource += Source_Objektdaten_C2010;
            oCtrl.OnClick += OnClick_Objektdaten_C2010;

            return oCtrl;
        }

        /// <summary>
        /// Object memo, TextLimit 32000. Its text comes from WartStamm and is written back on kill
        /// focus only when modified.
        /// </summary>
        private IVbsTextBox Create_Objektdaten_IVbsTextBox_2009()
        {
            IVbsTextBox oCtrl = null;

            oCtrl = FORM.Create_IVbsTextBox("C2009");
            oCtrl.Text = "Textbox";
            oCtrl.x = 160;
            oCtrl.y = 15;
            oCtrl.cx = -6;
            oCtrl.cy = -6;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = true;
            oCtrl.TextLimit = 32000;
            oCtrl.TextWidth = 75;
            oCtrl.OnGetSource += Source_Objektdaten_C2009;
            oCtrl.OnKillFocus += OnKillFocus_Objektdaten_C2009;

            return oCtrl;
        }

        /// <summary>
        /// Builds the KndSo page with two groups. The Standort group has key field 2001, search
        /// button 2002 and read-only fields from recOStandort. The Hausmeister group has key field
        /// 2018, button 2019 and read-only fields from recOHausMstr.
        /// </summary>
        private ICraftsSubForm CreateSubForm_KndSo()
        {
            ICraftsSubForm oForm = FORM.Create_SubForm("KndSo");

            if (OnBeforeCreateSubFormControl(oForm, 1001))
            {
                var oCtrl = Create_KndSo_IVbsGroupbox_1001();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1001, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1002))
            {
                var oCtrl = Create_KndSo_IVbsGroupbox_1002();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1002, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1003))
            {
                var oCtrl = Create_KndSo_IVbsStatic_1003();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1003, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1004))
            {
                var oCtrl = Create_KndSo_IVbsStatic_1004();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1004, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1005))
            {
                var oCtrl = Create_KndSo_IVbsStatic_1005();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1005, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1006))
            {
                var oCtrl = Create_KndSo_IVbsStatic_1006();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1006, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1007))
            {
                var oCtrl = Create_KndSo_IVbsStatic_1007();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1007, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1008))
            {
                var oCtrl = Create_KndSo_IVbsStatic_1008();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1008, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1009))
            {
                var oCtrl = Create_KndSo_IVbsStatic_1009();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1009, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1010))
            {
                var oCtrl = Create_KndSo_IVbsStatic_1010();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1010, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1011))
            {
                var oCtrl = Create_KndSo_IVbsStatic_1011();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1011, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1012))
            {
                var oCtrl = Create_KndSo_IVbsStatic_1012();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1012, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1013))
            {
                var oCtrl = Create_KndSo_IVbsStatic_1013();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1013, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1014))
            {
                var oCtrl = Create_KndSo_IVbsStatic_1014();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1014, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1015))
            {
                var oCtrl = Create_KndSo_IVbsStatic_1015();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1015, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2001))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2001();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2001, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2002))
            {
                var oCtrl = Create_KndSo_IVbsIconButton_2002();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2002, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2003))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2003();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2003, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2004))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2004();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2004, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2005))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2005();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2005, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2006))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2006();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2006, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2007))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2007();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2007, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2008))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2008();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2008, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2009))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2009();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2009, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2010))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2010();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2010, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2011))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2011();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2011, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2012))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2012();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2012, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2013))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2013();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2013, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2014))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2014();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2014, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2015))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2015();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2015, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2016))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2016();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2016, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2017))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2017();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2017, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2018))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2018();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2018, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2019))
            {
                var oCtrl = Create_KndSo_IVbsIconButton_2019();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2019, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2020))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2020();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2020, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2021))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2021();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2021, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2022))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2022();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2022, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2023))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2023();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2023, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2024))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2024();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2024, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2025))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2025();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2025, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2026))
            {
                var oCtrl = Create_KndSo_IVbsEdit_2026();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2026, oCtrl);
            }

            return oForm;
        }

        /// <summary>
        /// The Standort group runs from x 2 with width 254, so it ends at 256.
        /// </summary>
        private IVbsGroupbox Create_KndSo_IVbsGroupbox_1001()
        {
            IVbsGroupbox oCtrl = null;

            oCtrl = FORM.Create_IVbsGroupbox("C1001");
            oCtrl.Text = "Standort";
            oCtrl.x = 2;
            oCtrl.y = 2;
            oCtrl.cx = 254;
            oCtrl.cy = -2;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;

            return oCtrl;
        }

        /// <summary>
        /// The Hausmeister group starts at x 258, just right of the Standort group.
        /// </summary>
        private IVbsGroupbox Create_KndSo_IVbsGroupbox_1002()
        {
            IVbsGroupbox oCtrl = null;

            oCtrl = FORM.Create_IVbsGroupbox("C1002");
            oCtrl.Text = "Hausmeister";
            oCtrl.x = 258;
            oCtrl.y = 2;
            oCtrl.cx = 120;
            oCtrl.cy = -2;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;

            return oCtrl;
        }

        /// <summary>
        /// The Standort labels sit at x 6 and 136; the Hausmeister labels 1011–1015 sit at x 262
        /// inside their own group.
        /// </summary>
        private IVbsStatic Create_KndSo_IVbsStatic_1003()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1003");
            oCtrl.Text = "Standort";
            oCtrl.x = 6;
            oCtrl.y = 17;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_KndSo_IVbsStatic_1004()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1004");
            oCtrl.Text = "Vorname";
            oCtrl.x = 6;
            oCtrl.y = 31;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_KndSo_IVbsStatic_1005()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1005");
            oCtrl.Text = "Name";
            oCtrl.x = 6;
            oCtrl.y = 45;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_KndSo_IVbsStatic_1006()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1006");
            oCtrl.Text = "Strasse";
            oCtrl.x = 6;
            oCtrl.y = 73;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_KndSo_IVbsStatic_1007()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1007");
            oCtrl.Text = "Plz / Ort";
            oCtrl.x = 6;
            oCtrl.y = 87;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_KndSo_IVbsStatic_1008()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1008");
            oCtrl.Text = "Telefon";
            oCtrl.x = 136;
            oCtrl.y = 31;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_KndSo_IVbsStatic_1009()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1009");
            oCtrl.Text = "Fax";
            oCtrl.x = 136;
            oCtrl.y = 73;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_KndSo_IVbsStatic_1010()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1010");
            oCtrl.Text = "EMail";
            oCtrl.x = 136;
            oCtrl.y = 87;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_KndSo_IVbsStatic_1011()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1011");
            oCtrl.Text = "Nummer";
            oCtrl.x = 262;
            oCtrl.y = 17;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_KndSo_IVbsStatic_1012()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1012");
            oCtrl.Text = "Name";
            oCtrl.x = 262;
            oCtrl.y = 31;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_KndSo_IVbsStatic_1013()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1013");
            oCtrl.Text = "Strasse";
            oCtrl.x = 262;
            oCtrl.y = 45;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_KndSo_IVbsStatic_1014()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1014");
            oCtrl.Text = "Plz / Ort";
            oCtrl.x = 262;
            oCtrl.y = 59;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_KndSo_IVbsStatic_1015()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1015");
            oCtrl.Text = "Telefon";
            oCtrl.x = 262;
            oCtrl.y = 73;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        /// <summary>
        /// Standort key input. The control text is KdNr, but the bound field is Data.m_Standort
        /// through Source_KndSo_C2001, and OnValidate_KndSo_C2001 stores it.
        /// </summary>
        private IVbsEdit Create_KndSo_IVbsEdit_2001()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2001");
            oCtrl.Text = "KdNr";
            oCtrl.x = 33;
            oCtrl.y = 15;
            oCtrl.cx = 50;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = true;
            oCtrl.OnGetSource += Source_KndSo_C2001;
            oCtrl.OnValidate2 += OnValidate_KndSo_C2001;

            return oCtrl;
        }

        /// <summary>
        /// Standort search button: a click gives the basic search, the properties action the
        /// extended one.
        /// </summary>
        private IVbsIconButton Create_KndSo_IVbsIconButton_2002()
        {
            IVbsIconButton oCtrl = null;

            oCtrl = FORM.Create_IVbsIconButton("C2002");
            oCtrl.Text = @"..\icons\32kunde.ico";
            oCtrl.Tooltip = "Standortadresse suchen";
            oCtrl.x = 84;
            oCtrl.y = 15;
            oCtrl.cx = 12;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = true;
            oCtrl.OnClick += OnClick_KndSo_C2002;
            oCtrl.OnProperties += OnProperties_KndSo_C2002;

            return oCtrl;
        }

        /// <summary>
        /// Display fields 2003–2017 all share the same layout: TabStop false, BackColor 12632256
        /// and only a source getter, so nothing typed in them is stored.
        /// </summary>
        private IVbsEdit Create_KndSo_IVbsEdit_2003()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2003");
            oCtrl.Text = "Vorname";
            oCtrl.x = 33;
            oCtrl.y = 29;
            oCtrl.cx = 90;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2003;

            return oCtrl;
        }

        private IVbsEdit Create_KndSo_IVbsEdit_2004()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2004");
            oCtrl.Text = "Name1";
            oCtrl.x = 33;
            oCtrl.y = 43;
            oCtrl.cx = 90;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2004;

            return oCtrl;
        }

        private IVbsEdit Create_KndSo_IVbsEdit_2005()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2005");
            oCtrl.Text = "Name2";
            oCtrl.x = 33;
            oCtrl.y = 57;
            oCtrl.cx = 90;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2005;

            return oCtrl;
        }

        private IVbsEdit Create_KndSo_IVbsEdit_2006()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2006");
            oCtrl.Text = "Strasse";
            oCtrl.x = 33;
            oCtrl.y = 71;
            oCtrl.cx = 90;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2006;

            return oCtrl;
        }

        private IVbsEdit Create_KndSo_IVbsEdit_2007()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2007");
            oCtrl.Text = "Plz";
            oCtrl.x = 33;
            oCtrl.y = 85;
            oCtrl.cx = 32;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2007;

            return oCtrl;
        }

        private IVbsEdit Create_KndSo_IVbsEdit_2008()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2008");
            oCtrl.Text = "Ort";
            oCtrl.x = 67;
            oCtrl.y = 85;
            oCtrl.cx = 56;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2008;

            return oCtrl;
        }

        /// <summary>
        /// Phone and short-number fields 2009–2014 also have a properties handler that passes their
        /// value to PhoneCall.
        /// </summary>
        private IVbsEdit Create_KndSo_IVbsEdit_2009()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2009");
            oCtrl.Text = "Tel1";
            oCtrl.x = 160;
            oCtrl.y = 29;
            oCtrl.cx = 50;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2009;
            oCtrl.OnProperties += OnProperties_KndSo_C2009;

            return oCtrl;
        }

        private IVbsEdit Create_KndSo_IVbsEdit_2010()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2010");
            oCtrl.Text = "KTel1";
            oCtrl.x = 212;
            oCtrl.y = 29;
            oCtrl.cx = 38;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2010;
            oCtrl.OnProperties += OnProperties_KndSo_C2010;

            return oCtrl;
        }

        private IVbsEdit Create_KndSo_IVbsEdit_2011()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2011");
            oCtrl.Text = "Tel2";
            oCtrl.x = 160;
            oCtrl.y = 43;
            oCtrl.cx = 50;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2011;
            oCtrl.OnProperties += OnProperties_KndSo_C2011;

            return oCtrl;
        }

        private IVbsEdit Create_KndSo_IVbsEdit_2012()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2012");
            oCtrl.Text = "KTel2";
            oCtrl.x = 212;
            oCtrl.y = 43;
            oCtrl.cx = 38;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2012;
            oCtrl.OnProperties += OnProperties_KndSo_C2012;

            return oCtrl;
        }

        private IVbsEdit Create_KndSo_IVbsEdit_2013()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2013");
            oCtrl.Text = "Tel3";
            oCtrl.x = 160;
            oCtrl.y = 57;
            oCtrl.cx = 50;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2013;
            oCtrl.OnProperties += OnProperties_KndSo_C2013;

            return oCtrl;
        }

        private IVbsEdit Create_KndSo_IVbsEdit_2014()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2014");
            oCtrl.Text = "KTel3";
            oCtrl.x = 212;
            oCtrl.y = 57;
            oCtrl.cx = 38;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2014;
            oCtrl.OnProperties += OnProperties_KndSo_C2014;

            return oCtrl;
        }

        /// <summary>
        /// Fax fields 2015–2016 and e-mail 2017 have no properties handler.
        /// </summary>
        private IVbsEdit Create_KndSo_IVbsEdit_2015()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2015");
            oCtrl.Text = "Fax";
            oCtrl.x = 160;
            oCtrl.y = 71;
            oCtrl.cx = 50;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2015;

            return oCtrl;
        }

        private IVbsEdit Create_KndSo_IVbsEdit_2016()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2016");
            oCtrl.Text = "KFax";
            oCtrl.x = 212;
            oCtrl.y = 71;
            oCtrl.cx = 38;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2016;

            return oCtrl;
        }

        private IVbsEdit Create_KndSo_IVbsEdit_2017()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2017");
            oCtrl.Text = "EMail";
            oCtrl.x = 160;
            oCtrl.y = 85;
            oCtrl.cx = 90;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2017;

            return oCtrl;
        }

        /// <summary>
        /// Hausmeister key input. The control text is SO, but it is bound to Data.m_HausMstr.
        /// </summary>
        private IVbsEdit Create_KndSo_IVbsEdit_2018()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2018");
            oCtrl.Text = "SO";
            oCtrl.x = 290;
            oCtrl.y = 15;
            oCtrl.cx = 50;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = true;
            oCtrl.OnGetSource += Source_KndSo_C2018;
            oCtrl.OnValidate2 += OnValidate_KndSo_C2018;

            return oCtrl;
        }

        /// <summary>
        /// Hausmeister search button, with the same click and properties split as button 2002.
        /// </summary>
        private IVbsIconButton Create_KndSo_IVbsIconButton_2019()
        {
            IVbsIconButton oCtrl = null;

            oCtrl = FORM.Create_IVbsIconButton("C2019");
            oCtrl.Text = @"..\icons\32kunde.ico";
            oCtrl.Tooltip = "Hausmeisteradresse suchen";
            oCtrl.x = 341;
            oCtrl.y = 15;
            oCtrl.cx = 12;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = true;
            oCtrl.OnClick += OnClick_KndSo_C2019;
            oCtrl.OnProperties += OnProperties_KndSo_C2019;

            return oCtrl;
        }

        private IVbsEdit Create_KndSo_IVbsEdit_2020()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2020");
            oCtrl.Text = "SOName";
            oCtrl.x = 290;
            oCtrl.y = 29;
            oCtrl.cx = 83;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2020;

            return oCtrl;
        }

        private IVbsEdit Create_KndSo_IVbsEdit_2021()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2021");
            oCtrl.Text = "SOStr";
            oCtrl.x = 290;
            oCtrl.y = 43;
            oCtrl.cx = 83;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2021;

            return oCtrl;
        }

        /// <summary>
        /// Combined postal code and town of the Hausmeister, as built by Source_KndSo_C2022.
        /// </summary>
        private IVbsEdit Create_KndSo_IVbsEdit_2022()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2022");
            oCtrl.Text = "SOPlzOrt";
            oCtrl.x = 290;
            oCtrl.y = 57;
            oCtrl.cx = 83;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2022;

            return oCtrl;
        }

        private IVbsEdit Create_KndSo_IVbsEdit_2023()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2023");
            oCtrl.Text = "SOTel1";
            oCtrl.x = 290;
            oCtrl.y = 71;
            oCtrl.cx = 41;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2023;
            oCtrl.OnProperties += OnProperties_KndSo_C2023;

            return oCtrl;
        }

        private IVbsEdit Create_KndSo_IVbsEdit_2024()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2024");
            oCtrl.Text = "SOTel2";
            oCtrl.x = 333;
            oCtrl.y = 71;
            oCtrl.cx = 40;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2024;
            oCtrl.OnProperties += OnProperties_KndSo_C2024;

            return oCtrl;
        }

        private IVbsEdit Create_KndSo_IVbsEdit_2025()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2025");
            oCtrl.Text = "SOTel3";
            oCtrl.x = 290;
            oCtrl.y = 85;
            oCtrl.cx = 41;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2025;
            oCtrl.OnProperties += OnProperties_KndSo_C2025;

            return oCtrl;
        }

        /// <summary>
        /// The control text is SOTel4, but the source is the Hausmeister's Tel1Kurz.
        /// </summary>
        private IVbsEdit Create_KndSo_IVbsEdit_2026()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2026");
            oCtrl.Text = "SOTel4";
            oCtrl.x = 333;
            oCtrl.y = 85;
            oCtrl.cx = 40;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_KndSo_C2026;
            oCtrl.OnProperties += OnProperties_KndSo_C2026;

            return oCtrl;
        }

        /// <summary>
        /// Builds the customer page: a group box, labels 1002–1006 and 1008–1010 (there is no
        /// 1007), the key field 2001 followed by search button 2017, and read-only fields 2002–2016
        /// from recOKunde.
        /// </summary>
        private ICraftsSubForm CreateSubForm_ObjektKunde()
        {
            ICraftsSubForm oForm = FORM.Create_SubForm("ObjektKunde");

            if (OnBeforeCreateSubFormControl(oForm, 1001))
            {
                var oCtrl = Create_ObjektKunde_IVbsGroupbox_1001();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1001, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1002))
            {
                var oCtrl = Create_ObjektKunde_IVbsStatic_1002();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1002, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1003))
            {
                var oCtrl = Create_ObjektKunde_IVbsStatic_1003();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1003, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1004))
            {
                var oCtrl = Create_ObjektKunde_IVbsStatic_1004();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1004, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1005))
            {
                var oCtrl = Create_ObjektKunde_IVbsStatic_1005();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1005, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1006))
            {
                var oCtrl = Create_ObjektKunde_IVbsStatic_1006();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1006, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1008))
            {
                var oCtrl = Create_ObjektKunde_IVbsStatic_1008();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1008, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1009))
            {
                var oCtrl = Create_ObjektKunde_IVbsStatic_1009();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1009, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 1010))
            {
                var oCtrl = Create_ObjektKunde_IVbsStatic_1010();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 1010, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2001))
            {
                var oCtrl = Create_ObjektKunde_IVbsEdit_2001();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2001, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2017))
            {
                var oCtrl = Create_ObjektKunde_IVbsIconButton_2017();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2017, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2002))
            {
                var oCtrl = Create_ObjektKunde_IVbsEdit_2002();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2002, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2003))
            {
                var oCtrl = Create_ObjektKunde_IVbsEdit_2003();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2003, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2004))
            {
                var oCtrl = Create_ObjektKunde_IVbsEdit_2004();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2004, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2005))
            {
                var oCtrl = Create_ObjektKunde_IVbsEdit_2005();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2005, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2006))
            {
                var oCtrl = Create_ObjektKunde_IVbsEdit_2006();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2006, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2007))
            {
                var oCtrl = Create_ObjektKunde_IVbsEdit_2007();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2007, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2008))
            {
                var oCtrl = Create_ObjektKunde_IVbsEdit_2008();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2008, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2009))
            {
                var oCtrl = Create_ObjektKunde_IVbsEdit_2009();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2009, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2010))
            {
                var oCtrl = Create_ObjektKunde_IVbsEdit_2010();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2010, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2011))
            {
                var oCtrl = Create_ObjektKunde_IVbsEdit_2011();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2011, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2012))
            {
                var oCtrl = Create_ObjektKunde_IVbsEdit_2012();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2012, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2013))
            {
                var oCtrl = Create_ObjektKunde_IVbsEdit_2013();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2013, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2014))
            {
                var oCtrl = Create_ObjektKunde_IVbsEdit_2014();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2014, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2015))
            {
                var oCtrl = Create_ObjektKunde_IVbsEdit_2015();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2015, oCtrl);
            }

            if (OnBeforeCreateSubFormControl(oForm, 2016))
            {
                var oCtrl = Create_ObjektKunde_IVbsEdit_2016();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2016, oCtrl);
            }

            return oForm;
        }

        /// <summary>
        /// Group for the customer page, 268 wide from x 2.
        /// </summary>
        private IVbsGroupbox Create_ObjektKunde_IVbsGroupbox_1001()
        {
            IVbsGroupbox oCtrl = null;

            oCtrl = FORM.Create_IVbsGroupbox("C1001");
            oCtrl.Text = "Kunde";
            oCtrl.x = 2;
            oCtrl.y = 2;
            oCtrl.cx = 268;
            oCtrl.cy = -2;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;

            return oCtrl;
        }

        private IVbsStatic Create_ObjektKunde_IVbsStatic_1002()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1002");
            oCtrl.Text = "Kd.-Nr.";
            oCtrl.x = 6;
            oCtrl.y = 17;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_ObjektKunde_IVbsStatic_1003()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1003");
            oCtrl.Text = "Vorname";
            oCtrl.x = 6;
            oCtrl.y = 31;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_ObjektKunde_IVbsStatic_1004()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1004");
            oCtrl.Text = "Name";
            oCtrl.x = 6;
            oCtrl.y = 45;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_ObjektKunde_IVbsStatic_1005()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1005");
            oCtrl.Text = "Strasse";
            oCtrl.x = 6;
            oCtrl.y = 73;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_ObjektKunde_IVbsStatic_1006()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1006");
            oCtrl.Text = "Plz / Ort";
            oCtrl.x = 6;
            oCtrl.y = 87;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_ObjektKunde_IVbsStatic_1008()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1008");
            oCtrl.Text = "Telefon";
            oCtrl.x = 136;
            oCtrl.y = 31;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_ObjektKunde_IVbsStatic_1009()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1009");
            oCtrl.Text = "Fax";
            oCtrl.x = 136;
            oCtrl.y = 73;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        private IVbsStatic Create_ObjektKunde_IVbsStatic_1010()
        {
            IVbsStatic oCtrl = null;

            oCtrl = FORM.Create_IVbsStatic("C1010");
            oCtrl.Text = "EMail";
            oCtrl.x = 136;
            oCtrl.y = 87;
            oCtrl.cx = 30;
            oCtrl.cy = 8;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.InputType = craftsInputType.Static;

            return oCtrl;
        }

        /// <summary>
        /// Customer key input, bound to Data.m_KdNr through Source_ObjektKunde_C2001 and stored by
        /// OnValidate_ObjektKunde_C2001.
        /// </summary>
        private IVbsEdit Create_ObjektKunde_IVbsEdit_2001()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2001");
            oCtrl.Text = "Eingabefeld";
            oCtrl.x = 33;
            oCtrl.y = 15;
            oCtrl.cx = 50;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = true;
            oCtrl.OnGetSource += Source_ObjektKunde_C2001;
            oCtrl.OnValidate2 += OnValidate_ObjektKunde_C2001;

            return oCtrl;
        }

        /// <summary>
        /// Customer search button: a click gives the basic search, the properties action the
        /// extended one.
        /// </summary>
        private IVbsIconButton Create_ObjektKunde_IVbsIconButton_2017()
        {
            IVbsIconButton oCtrl = null;

            oCtrl = FORM.Create_IVbsIconButton("C2017");
            oCtrl.Text = @"..\icons\32kunde.ico";
            oCtrl.Tooltip = "Kundenadresse suchen";
            oCtrl.x = 84;
            oCtrl.y = 15;
            oCtrl.cx = 12;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = true;
            oCtrl.OnClick += OnClick_ObjektKunde_C2017;
            oCtrl.OnProperties += OnProperties_ObjektKunde_C2017;

            return oCtrl;
        }

        /// <summary>
        /// Every ObjektKunde field uses the control text Eingabefeld, so they are told apart only
        /// by id and position. The display fields have no validate handler.
        /// </summary>
        private IVbsEdit Create_ObjektKunde_IVbsEdit_2002()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2002");
            oCtrl.Text = "Eingabefeld";
            oCtrl.x = 33;
            oCtrl.y = 29;
            oCtrl.cx = 90;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_ObjektKunde_C2002;

            return oCtrl;
        }

        private IVbsEdit Create_ObjektKunde_IVbsEdit_2003()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2003");
            oCtrl.Text = "Eingabefeld";
            oCtrl.x = 33;
            oCtrl.y = 43;
            oCtrl.cx = 90;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_ObjektKunde_C2003;

            return oCtrl;
        }

        private IVbsEdit Create_ObjektKunde_IVbsEdit_2004()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2004");
            oCtrl.Text = "Eingabefeld";
            oCtrl.x = 33;
            oCtrl.y = 57;
            oCtrl.cx = 90;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_ObjektKunde_C2004;

            return oCtrl;
        }

        private IVbsEdit Create_ObjektKunde_IVbsEdit_2005()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2005");
            oCtrl.Text = "Eingabefeld";
            oCtrl.x = 33;
            oCtrl.y = 71;
            oCtrl.cx = 90;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_ObjektKunde_C2005;

            return oCtrl;
        }

        private IVbsEdit Create_ObjektKunde_IVbsEdit_2006()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2006");
            oCtrl.Text = "Eingabefeld";
            oCtrl.x = 33;
            oCtrl.y = 85;
            oCtrl.cx = 32;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_ObjektKunde_C2006;

            return oCtrl;
        }

        private IVbsEdit Create_ObjektKunde_IVbsEdit_2007()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2007");
            oCtrl.Text = "Eingabefeld";
            oCtrl.x = 67;
            oCtrl.y = 85;
            oCtrl.cx = 56;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_ObjektKunde_C2007;

            return oCtrl;
        }

        /// <summary>
        /// Phone and short-number fields 2008–2013 pass their value to PhoneCall on the properties
        /// action.
        /// </summary>
        private IVbsEdit Create_ObjektKunde_IVbsEdit_2008()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2008");
            oCtrl.Text = "Eingabefeld";
            oCtrl.x = 160;
            oCtrl.y = 29;
            oCtrl.cx = 50;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_ObjektKunde_C2008;
            oCtrl.OnProperties += OnProperties_ObjektKunde_C2008;

            return oCtrl;
        }

        private IVbsEdit Create_ObjektKunde_IVbsEdit_2009()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2009");
            oCtrl.Text = "Eingabefeld";
            oCtrl.x = 212;
            oCtrl.y = 29;
            oCtrl.cx = 50;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_ObjektKunde_C2009;
            oCtrl.OnProperties += OnProperties_ObjektKunde_C2009;

            return oCtrl;
        }

        private IVbsEdit Create_ObjektKunde_IVbsEdit_2010()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2010");
            oCtrl.Text = "Eingabefeld";
            oCtrl.x = 160;
            oCtrl.y = 43;
            oCtrl.cx = 50;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_ObjektKunde_C2010;
            oCtrl.OnProperties += OnProperties_ObjektKunde_C2010;

            return oCtrl;
        }

        private IVbsEdit Create_ObjektKunde_IVbsEdit_2011()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2011");
            oCtrl.Text = "Eingabefeld";
            oCtrl.x = 212;
            oCtrl.y = 43;
            oCtrl.cx = 50;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_ObjektKunde_C2011;
            oCtrl.OnProperties += OnProperties_ObjektKunde_C2011;

            return oCtrl;
        }

        private IVbsEdit Create_ObjektKunde_IVbsEdit_2012()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2012");
            oCtrl.Text = "Eingabefeld";
            oCtrl.x = 160;
            oCtrl.y = 57;
            oCtrl.cx = 50;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_ObjektKunde_C2012;
            oCtrl.OnProperties += OnProperties_ObjektKunde_C2012;

            return oCtrl;
        }

        private IVbsEdit Create_ObjektKunde_IVbsEdit_2013()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2013");
            oCtrl.Text = "Eingabefeld";
            oCtrl.x = 212;
            oCtrl.y = 57;
            oCtrl.cx = 50;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_ObjektKunde_C2013;
            oCtrl.OnProperties += OnProperties_ObjektKunde_C2013;

            return oCtrl;
        }

        /// <summary>
        /// Fax fields 2014–2015 have no properties handler.
        /// </summary>
        private IVbsEdit Create_ObjektKunde_IVbsEdit_2014()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2014");
            oCtrl.Text = "Eingabefeld";
            oCtrl.x = 160;
            oCtrl.y = 71;
            oCtrl.cx = 50;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_ObjektKunde_C2014;

            return oCtrl;
        }

        private IVbsEdit Create_ObjektKunde_IVbsEdit_2015()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2015");
            oCtrl.Text = "Eingabefeld";
            oCtrl.x = 212;
            oCtrl.y = 71;
            oCtrl.cx = 50;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_ObjektKunde_C2015;

            return oCtrl;
        }

        /// <summary>
        /// The e-mail field is 102 wide from x 160, so it ends at 262, level with the short-number
        /// fields at 212 + 50.
        /// </summary>
        private IVbsEdit Create_ObjektKunde_IVbsEdit_2016()
        {
            IVbsEdit oCtrl = null;

            oCtrl = FORM.Create_IVbsEdit("C2016");
            oCtrl.Text = "Eingabefeld";
            oCtrl.x = 160;
            oCtrl.y = 85;
            oCtrl.cx = 102;
            oCtrl.cy = 12;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = false;
            oCtrl.BackColor = 12632256;
            oCtrl.OnGetSource += Source_ObjektKunde_C2016;

            return oCtrl;
        }

        /// <summary>
        /// The Auftraege page holds a single grid control.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Auftraege()
        {
            ICraftsSubForm oForm = FORM.Create_SubForm("Auftraege");

            if (OnBeforeCreateSubFormControl(oForm, 2001))
            {
                var oCtrl = Create_Auftraege_IVbsSubFormGrid_2001();
                oForm.AddControl(oCtrl); // auf das register bringen
                OnAfterCreateSubFormControl(oForm, 2001, oCtrl);
            }

            return oForm;
        }

        /// <summary>
        /// Orders grid over WARTUNGSAUFTRAEGE with the same key 2 and KeyFilterLen 8 as the Anlagen
        /// grid. Unlike the Anlagen grid it is a tab stop and also has OnColumnChange, which
        /// switches search on column 1011.
        /// </summary>
        private IVbsSubFormGrid Create_Auftraege_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid oCtrl = null;

            oCtrl = FORM.Create_IVbsSubFormGrid("C2001");
            oCtrl.Text = @"..\VBS\FM002700.INI;Auftraege;C2001;";
            oCtrl.x = 2;
            oCtrl.y = 2;
            oCtrl.cx = -2;
            oCtrl.cy = -2;
            oCtrl.Visible = true;
            oCtrl.Enabled = true;
            oCtrl.TabStop = true;
            oCtrl.TableName = "WARTUNGSAUFTRAEGE";
            oCtrl.CurrentKey = 2;
            oCtrl.KeyFilterLen = 8;
            oCtrl.InvertOrder = false;
            oCtrl.OnDesign += OnDesignGridLayout;
            oCtrl.OnCalcUserColumn += CalcUserCol_Auftraege_C2001;
            oCtrl.OnInsert += OnInsert_Auftraege_C2001;
            oCtrl.OnDelete += OnDelete_Auftraege_C2001;
            oCtrl.OnColumnChange += OnColumnChange_Auftraege_C2001;
            oCtrl.OnGetSource += Source_Auftraege_C2001;
            oCtrl.OnClick += OnClick_Auftraege_C2001;
            oCtrl.OnValidate2 += OnValidate_Auftraege_C2001;
            oCtrl.OnAfterInit();

            return oCtrl;
        }

    }
}
