/*
 * Drives a browser form over the KONTENPLAN table: a main grid of accounts, a toolbar with a
 * filter combo and a delayed incremental search, and three tab subforms showing postings,
 * addresses with their documents, and editable properties of the current account. DalriRioMain
 * sets the form configuration and opens helper record sets for postings, bank entries, payment
 * documents, balance lines and, when the table exists, SkrMap. OnInit reads the optional dialog
 * parameters to choose modal or stand-alone mode and the caller's key filter, then sets up the
 * grid, its index and the start row. Each row change re-evaluates the delete and insert buttons,
 * repositions recBank through LockupBank and refreshes the visible subform, whose source callbacks
 * then read Data and recBank. The filter strings decide which index, menus, reports and
 * account-creation path apply, and edits flow back through Grid_OnValidate or the page handlers,
 * which assign fields through Data and commit with DATA.Update().
 */
using System;
using System.Runtime.InteropServices;
using craftsBase;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated
{
    /// <summary>
    /// Exposed to COM under a fixed GUID with no generated class interface, so COM callers reach
    /// the form only through Ifm002114_code.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF800004B321")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class fm002114_code : CVbsFormModule, Ifm002114_code
    {
        /// <summary>
        /// Only forwards the shell object to the base form module; all state is set up in
        /// DalriRioMain, not here.
        /// </summary>
        public fm002114_code(CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }
#region AutoDesign VBCLASS


/// <summary>
/// Backing field for Data; stays null until the first read of Data creates the typed wrapper.
/// </summary>
private IKontenplan m_DataProxy;
        /// <summary>
        /// Typed view of the grid record DATA, built once and then reused. Throughout the class
        /// fields are assigned through Data and committed through DATA.Update(), so both names are
        /// used for the same current row.
        /// </summary>
        private IKontenplan Data
        {
            get
            {
                if (m_DataProxy == null)
                { m_DataProxy = new CKontenplan(DATA); }
                return m_DataProxy;
            }
        }

        /// <summary>
        /// Caller-supplied dialog parameters cast to CVbsDialogParameters, or null when the form
        /// was opened without any. OnInit reads it only after FORM.ParamExists, and OnCmdAccept
        /// only gets past its guard when bModal, taken from these parameters, enabled Accept.
        /// </summary>
        private CVbsDialogParameters Param
        {
            get
            {
                if( PARAM == null)
                {
                    return null;
                }
                return (CVbsDialogParameters)PARAM;
            }
        }
        /// <summary>
        /// True when a caller opened the form as a picker; it enables Accept and makes a
        /// double-click on the account column accept the row instead of opening the account sheet.
        /// </summary>
        public bool bModal { get; set; }
        /// <summary>
        /// Cached toolbar subform; the filter combo, search edit and search timer are all looked up
        /// through it.
        /// </summary>
        public ICraftsSubForm Toolbar { get; set; }
        /// <summary>
        /// Upper-cased, right-trimmed text of the toolbar search edit; DoSearchData passes it to
        /// OnSearchData once the timer fires.
        /// </summary>
        public string mToSearch { get; set; }
        /// <summary>
        /// Separate Kontenplan cursor used for probing: searches and the account checks in
        /// Grid_OnValidate move this record, and DATA is only moved to its Recno after a hit.
        /// </summary>
        public IKontenplan mRecSearch { get; set; }
        /// <summary>
        /// Filter handed in by the caller, such as "S", "SB" or "P". Its first character picks the
        /// grid name, the dialog pages and the report list, and the whole string picks the combo
        /// entries and the Kontoart menu.
        /// </summary>
        public string cKeyFilter { get; set; }
        /// <summary>
        /// Filter currently chosen in the toolbar combo. It is the key prefix for new rows, the
        /// search prefix, the status text and the switch for Grid_OnInsertRecord; an empty value
        /// turns Insert off.
        /// </summary>
        public string cCurrentKeyFilter { get; set; }
        /// <summary>
        /// Postings cursor on key 0 (type plus 8-character account). It answers whether an account
        /// has postings and supplies the last posting's balance and date for grid columns.
        /// </summary>
        private IBuchungszeilen recKAZL { get; set; }
        /// <summary>
        /// Bank entry for the current account, positioned by LockupBank; the bank fields on page
        /// 1003 read it and write it back.
        /// </summary>
        private IBankenzuordnung recBank { get; set; }
        /// <summary>
        /// Payment-document cursor used by CalcBelegOffen to compute the open amount of a document.
        /// </summary>
        private IZahlBelege recZWAC { get; set; }
        /// <summary>
        /// Balance-line cursor; rows with list number "7000" and account type "A" hold the closing
        /// account of a balance-sheet account.
        /// </summary>
        private IBilanzzeilen recKABI { get; set; }
        /// <summary>
        /// Finance helper used to compute the balance at the closing day for grid column 2017.
        /// </summary>
        private CFibu oFibu { get; set; }
        /// <summary>
        /// Closing day fetched once from oFibu so each cell of column 2017 can reuse it.
        /// </summary>
        private string bsAbschlussTag { get; set; }
        /// <summary>
        /// Read from setting 6240 with "3" as default; the SKR03/SKR04 mapping edits and the
        /// mapping menu entry only act when it equals "3".
        /// </summary>
        public string SkrTyp { get; set; }
        /// <summary>
        /// Whether the grid currently shows the "SkrMap" layout instead of "browse"; toggled by
        /// menu entry 105.
        /// </summary>
        public bool ShowSkrMap { get; set; }
        /// <summary>
        /// Mapping cursor, left null when the SkrMap table is missing; OnPropertiesKontoBkmk only
        /// offers the mapping entry when it is set.
        /// </summary>
        public ISkrMap SkrMap { get; set; }

#endregion


        /// <summary>
        /// Sets the fixed form configuration and creates the helper cursors. Two-letter key filters
        /// and dialog-driven values are not final here: OnInit overwrites KeyFilterLen, GridName
        /// and both filter fields when dialog parameters exist.
        /// </summary>
        public override void DalriRioMain()
        {
            mToSearch = "";
            // The search cursor is created before any filter is known, since the same instance
            // serves every later search and account check.
            mRecSearch = Create_Kontenplan();
            cKeyFilter = "";
            // Both filters start equal; only the toolbar combo later makes cCurrentKeyFilter
            // differ from cKeyFilter.
            cCurrentKeyFilter = cKeyFilter;
            FORM.Messages = true;
            FORM.Profile = "..\\VBS\\FM002114.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;
            FORM.TableName = "KONTENPLAN";
            FORM.GridName = "KONTENPLAN";
            FORM.RecordFilter = false;
            // A key filter length of 0 goes with the empty filter set just above; OnInit sets it
            // to the length of a passed filter.
            FORM.KeyFilterLen = 0;
            FORM.SubFormVisible = true;
            FORM.GridVisible = true;
            // Declares the three tab pages by id; OnInit later chooses which of them DlgPages
            // shows for the current filter.
            FORM.PageTitles = "Page1001=Bewegungen;Page1002=Adressen und Rechnungen;Page1003=Eigenschaften;";
            recKAZL = Create_Buchungszeilen();
            recBank = Create_Bankenzuordnung();
            recZWAC = Create_ZahlBelege();
            recKABI = Create_Bilanzzeilen();
            // The finance helper receives this form, and the closing day is read from it right
            // away so later grid cells do not ask again.
            oFibu = new CFibu(this);
            bsAbschlussTag = oFibu.GetAbschlussTag();
            // Setting 6240 decides whether the SKR03 side of the mapping is edited from here;
            // without a stored value the default "3" is used.
            SkrTyp = GetFS_String2(6240, "3");
            ShowSkrMap = false;
            SkrMap = null;
            // SkrMap is only created when the table exists, so GetSkrMap and the mapping columns
            // depend on that table being present.
            if (BSH.TestTable("SkrMap")) { SkrMap = Create_SkrMap(); }
        }


        private fm002114_code ThisObject()
        {
            return this;
        }
        /// <summary>
        /// Form number reported to the base framework; the same number appears in the class name
        /// and the profile path.
        /// </summary>
        public override int GetFormNo()
        {
            return 2114;
        }
        /// <summary>
        /// Applies the dialog parameters, creates the toolbar, sets button states, picks the grid
        /// name and index and positions the start row. Grid index, cursor and pages are only set
        /// when FORM.SetupGrid() succeeds.
        /// </summary>
        public override void OnInit()
        {
            // Record number to open on; 0 means no caller record, which leads to GoTop below.
            int mPosition = 0;
            // case 001 : dialog
            mPosition = 0;
            // With parameters the form runs as a picker: modal flag, type filter and start row all
            // come from the caller.
            if (FORM.ParamExists)
            {
                bModal = Param.m_bModal;
                cKeyFilter = Param.m_TypFilter;
                cCurrentKeyFilter = cKeyFilter;
                // The key filter length follows the caller's filter, e.g. "SB" gives 2 and "S"
                // gives 1.
                FORM.KeyFilterLen = Len(cKeyFilter);
                // Only a non-empty caller record supplies a start row; otherwise mPosition stays
                // 0.
                if (!SYSTEM.IsEmpty(Param.m_Data))
                {
                    mPosition = Param.m_Data.Recno;
                }
            } // hasparam
            else
            {
                // case 010 : stand-alone aufruf
                bModal = false;
            }
            // F <= M : buttonbar initialisieren
            // F <= M : buttons einstellen
            FORM.CreateToolbar();
            // The toolbar is cached after CreateToolbar so later combo, edit and timer lookups go
            // through the same subform.
            Toolbar = FORM.Toolbar;
            Toolbar.UpdateControls();
            // Accept exists only in modal mode, which is also what keeps OnCmdAccept from touching
            // Param in stand-alone mode.
            FORM.AcceptEnabled = bModal;
            FORM.InsertEnabled = true;
            FORM.DeleteEnabled = true;
            // Save stays disabled, so OnCmdSave does nothing unless this flag is changed
            // elsewhere.
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = true;
            // F <= M : grid convert to browser
            // 001 : grid name
            if (KeyStr(cKeyFilter, 1) == "P")
            { FORM.GridName = "Personenkonten"; }
            else
            {
                // Any first filter character other than "P", including an empty filter, selects
                // the Sachkonten grid.
                FORM.GridName = "Sachkonten";
            }
            // 002 : grid
            if (FORM.SetupGrid())
            {
                // 001 : grid index
                switch (cKeyFilter)
                {
                // Every listed two-character filter, and "P " with a trailing blank, uses index 5;
                // single "S", single "P" and the empty filter fall to index 0.
                // OnChange_Toolbar_C2003 uses the same split when the filter changes later.
                case "SB":
                    DATA.CurrentKey = 5;
                    break;
                case "SK":
                    DATA.CurrentKey = 5;
                    break;
                case "SU":
                    DATA.CurrentKey = 5;
                    break;
                case "SN":
                    DATA.CurrentKey = 5;
                    break;
                case "PL":
                    DATA.CurrentKey = 5;
                    break;
                case "P ":
                    DATA.CurrentKey = 5;
                    break;
                default:
                    DATA.CurrentKey = 0;
                    break;
                }
                // 002 : cursor position
                if (mPosition != 0)
                {
                    // Opens on the caller's current row so a picker starts at the record already
                    // chosen.
                    DATA.SeekTo(mPosition);
                }
                else
                {
                    // case 020 : goto top
                    DATA.GoTop();
                }
                // 003 : Dialog page selection

                // F <= M : select record
                switch (KeyStr(cKeyFilter, 1))
            {
                // Sachkonten show postings and properties, Personenkonten show postings and
                // addresses, and an empty or other filter shows postings only.
                case "S":
                    FORM.DlgPages = "Page1001;Page1003;";
                    break;
                case "P":
                    FORM.DlgPages = "Page1001;Page1002;";
                    break;
                default:
                    FORM.DlgPages = "Page1001;";
                    break;
                }
                // case 003 : toolbar combobox
                Toolbar.FocusControl = 2001;
            }
        }

        /// <summary>
        /// Releases the subform before dropping the finance helper, so no subform callback runs
        /// against a released oFibu.
        /// </summary>
        public override void OnExit()
        {
            // release subform
            FORM.SetSubForm("", 0, 0);

            oFibu = null;
        }

        /// <summary>
        /// Refreshes the visible subform's controls so their source callbacks reread Data and
        /// recBank; called after every change to the current account or its bank entry.
        /// </summary>
        public void UpdateSubform()
        {
            // movement grid
            if (FORM.SubFormPresent)
            {
                FORM.SubForm.UpdateControls();
            }
        }

        /// <summary>
        /// Runs on each row change. Delete is enabled only when FindFirst finds no posting for type
        /// plus the 8-character account (9 key characters), e.g. "S" and "1200" checks the key
        /// built from "S" and KeyStr("1200", 8). Insert depends only on whether a current filter
        /// exists.
        /// </summary>
        public override void Grid_OnRecordChange()
        {
            recKAZL.CurrentKey = 0;
            // When the account has postings, Delete stays disabled and Grid_OnDeleteRecord sends
            // the user to KontoAufloesen instead of deleting.
            FORM.DeleteEnabled = !recKAZL.FindFirst(Data.m_Typ + KeyStr(Data.m_Konto, 8), 9);
            FORM.InsertEnabled = cCurrentKeyFilter != "";
            FORM.StatusText = GetStatusText();
            // The bank entry is repositioned before the subform refresh so the page 1003 bank
            // fields show the new account's data.
            LockupBank();
            UpdateSubform();
        }

        public override void Grid_OnAfterDelete()
        {
            // Re-runs the row-change logic for the row that became current after the delete, so
            // buttons, bank entry and subform match it.
            Grid_OnRecordChange();
        }

        /// <summary>
        /// Opens the popup for the column under the cursor; each branch writes its own changes, so
        /// nothing is committed here afterwards.
        /// </summary>
        public override void Grid_OnProperties()
        {
            switch (DATA.CurrentColumn)
            {
            // 002 : propertie
            case 2002:
                OnPropertiesKontoBkmk();
                break;
            case 2004:
                OnPropertiesKontoart();
                break;
            case 2006:
                OnPropertiesKzPrj();
                break;
            case 2007:
                OnPropertiesBilpos();
                break;
            case 2009:
                // The DATEV flag popup returns the old value on cancel, so Update then stores an
                // unchanged value.
                Data.m_VkzDatev = SelectVkzDatev(FORM, Data.m_VkzDatev);
                Data.Update();
                break;
            }
        }

        public override void Grid_OnPrint()
        {
            OnCmdPrint();
        }

        public override void Grid_OnDblClk()
        {
            // Only the account column 2002 reacts: in modal mode it accepts the row, otherwise it
            // opens the account sheet through Mdi_KontenBlatt.
            if (DATA.CurrentColumn == 2002)
            {
                if (bModal)
                { OnCmdAccept(); }
                else
                {
                    // case 010 : konto anzeigen
                    Mdi_KontenBlatt(Data.m_Typ, Data.m_Konto);
                }
            }
        }

        public override void OnCmdInsert()
        {
            // Both the button flag and a visible grid are required, so the toolbar command cannot
            // bypass the state set in Grid_OnRecordChange.
            if (FORM.InsertEnabled && FORM.GridVisible)
            {
                DATA.Insert();
            }
        }

        public override void OnCmdDelete()
        {
            // Guarded like Insert; Delete is disabled for accounts with postings by
            // Grid_OnRecordChange.
            if (FORM.DeleteEnabled && FORM.GridVisible)
            {
                DATA.Delete();
            }
        }

        public override void OnCmdSave()
        {
            if (FORM.SaveEnabled && FORM.GridVisible)
            {
                // After Update the grid seeks to the same record number to reload the row.
                DATA.Update();
                DATA.SeekTo(DATA.Recno);
            }
        }

        /// <summary>
        /// Builds a popup menu of reports whose entries depend on the user's rights and the first
        /// character of cKeyFilter, then calls the chosen report with the current account as
        /// parameters. Menu items use the form "id text;" with "-;" lines between groups, and
        /// GetMenuChoice returns the chosen id.
        /// </summary>
        public override void OnCmdPrint()
        {
            string ReportChoice = "";
            string ReportParam = "";
            string ZeitraumKey = "";

            // With printing disabled nothing is shown at all.
            if (!FORM.PrintEnabled) { return; }
            // The booking-period key is read before the menu so entries 102 and 105 can pass it
            // on.
            ZeitraumKey = BSH.Main.GetBuchPeriodeKey();
            if (BSH.Main.TestRight("SQL") && BSH.Main.TestRight("Fibu"))
            {
                // Entry 102 needs both the SQL and the Fibu right; without them it is left out of
                // the menu entirely.
                ReportChoice = "102 Kontenblatt (" + Data.m_Konto + ") ausführlich;";
            }
            else
            {
                ReportChoice = "";
            }
            if (BSH.Main.TestRight("Fibu"))
            {
                ReportChoice += "101 Kontenblatt (" + Data.m_Konto + ") klassisch;";
            }
            else
            {
                // Without the Fibu right entry 101 is still added, but its text starts with "-";
                // the ids stay the same either way.
                ReportChoice += "101 -Kontenblatt (" + Data.m_Konto + ") klassisch;";
            }

            if (BSH.Main.TestRight("Buchblatt"))
            {
                ReportChoice += "105 Kontoauszug;-;";
            }
            else
            {
                ReportChoice += "105 -Kontoauszug;-;";
            }

            // Left of an empty filter is empty, so an unfiltered form only offers the
            // account-level entries and cancel.
            switch (Left(cKeyFilter, 1))
            {
            case "S":
                if (BSH.Main.TestRight("Fibu"))
                {
                    ReportChoice += "106 Saldenliste Sachkonten;";
                }
                else
                {
                    ReportChoice += "106 -Saldenliste Sachkonten;";
                }

                if (BSH.Main.TestRight("Fibu") && BSH.Main.TestRight("SQL"))
                {
                    ReportChoice += "109 Saldenbilanz;";
                    ReportChoice += "110 Gewinn und Verlust;";
                }
                else
                {
                    ReportChoice += "109 -Saldenbilanz;";
                    ReportChoice += "110 -Gewinn und Verlust;";
                }

                ReportChoice += "103 Sachkontenplan;";
                break;
            case "P":
                if (BSH.Main.TestRight("Buchblatt"))
                {
                    ReportChoice += "107 Saldenliste Kreditoren;";
                    ReportChoice += "108 Saldenliste Debitoren;";

                    // Both branches end the "P" case themselves; the entries differ only in the
                    // "-" prefix on the text.
                    break;
                }
                else
                {
                    ReportChoice += "107 -Saldenliste Kreditoren;";
                    ReportChoice += "108 -Saldenliste Debitoren;";

                    break;
                }
            default:


                break;
            }

            ReportChoice += "-;";
            ReportChoice += "100 Abbrechen";

            // Menu ids and report numbers differ: 101 calls 1003, 102 calls 1019, 103 calls 1009,
            // 105 calls 1004, and 106 to 110 call 1006 to 1012. Choice 100 or any id not listed
            // runs no report.
            switch (GetMenuChoice(ReportChoice))
            {
            case 101:
                // Single-account report: from and to account are both the current account,
                // restricted to its type.
                ReportParam = "VonKto=" + Data.m_Konto + ";BisKto=" + Data.m_Konto + ";FltTyp=" + Data.m_Typ + ";";
                BSH.ReportCall(this, 1003, ReportParam);
                break;
            case 102:
                // The detailed sheet also passes the period key and a filter length of 6.
                ReportParam = "FltKtoVon=" + Data.m_Konto + ";FltKtoBis=" + Data.m_Konto + ";FltTyp=" + Data.m_Typ + ";Zeitraum=" + ZeitraumKey + ";FilterLen=6;";
                BSH.ReportCall(this, 1019, ReportParam); // konten-bewegungsblatt ausführlich
                break;
            case 103:
                BSH.ReportCall(this, 1009, ""); // sachkontenplan
                break;
            case 105:
                // The period key is split into year and month: its first four characters become
                // FltJahr and characters 5 and 6 become FltMon.
                ReportParam = "VonKto=" + Data.m_Konto + ";BisKto=" + Data.m_Konto + ";FltTyp=" + Data.m_Typ + ";FltJahr=" + Left(ZeitraumKey, 4) + ";FltMon=" + SubStr(ZeitraumKey, 5, 2) + ";";
                BSH.ReportCall(this, 1004, ReportParam); // kontoauszug
                break;
            case 106:
                BSH.ReportCall(this, 1006, ""); // saldenliste sachkonten
                break;
            case 107:
                BSH.ReportCall(this, 1007, ""); // saldenliste kreditoren
                break;
            case 108:
                BSH.ReportCall(this, 1008, ""); // saldenliste debitoren
                break;
            case 109:
                BSH.ReportCall(this, 1011, ""); // saldenbilanz
                break;
            case 110:
                BSH.ReportCall(this, 1012, ""); // gewinn & verlust
                break;
                
       }
        }

        /// <summary>
        /// Hands the current row back to the caller: the caller's record is sought to the same
        /// record number, success is flagged, and the modal loop ends. Sachkonto_Anlegen relies on
        /// exactly these two outputs after RunModalPage.
        /// </summary>
        public override void OnCmdAccept()
        {
            if (FORM.AcceptEnabled && Data.Recno > 0)
            {
                Param.m_Data.SeekTo(DATA.Recno);
                Param.m_Success = true;
                FORM.EndModal();
            }
        }

        /// <summary>
        /// Positions recBank on the bank entry that belongs to the current account, keyed by type
        /// plus KzKasse. A bank account ("SB") looks up its own number, a transit account ("SG")
        /// the bank account in its AutoKonto; all other kinds do no lookup.
        /// </summary>
        public void LockupBank()
        {
            recBank.CurrentKey = 0;
            switch (Data.m_Typ + Data.m_KzKasse)
            {
            case "SB":
                // The bank entry is found by the 8-character account number on recBank's key 0.
                recBank.FindFirst(KeyStr(Data.m_Konto, 8), 8);
                break;
            case "SG":
                // A transit account shows the bank entry of its target account, so page 1003
                // displays the target bank's data.
                recBank.FindFirst(KeyStr(Data.m_AutoKonto, 8), 8);
                break;
            default:
                // case 010 : without konto or else
                recBank.GoTop();
                // For other kinds recBank is moved with GoTop and then GoPrev instead of a search;
                // the page 1003 bank handlers branch on recBank.Recno <= 0 to insert a new entry.
                recBank.GoPrev();
                break;
            }
        }

        public override void Grid_OnSetFocus()
        {
            // Gaining focus re-applies the column rule, so the search button matches the column
            // the grid lands on.
            Grid_OnColumnChange();
        }

        public override void Grid_OnKillFocus()
        {
            // Without grid focus the search button is always off.
            FORM.SearchEnabled = false;
        }

        public override void Grid_OnColumnChange()
        {
            // Only the project-flag column 1015 enables the search button, which OnCmdSearch uses
            // as a picker for that column.
            if (DATA.CurrentColumn == 1015)
            {
                FORM.SearchEnabled = true;
            }
            else
            {
                FORM.SearchEnabled = false;
            }
        }

        /// <summary>
        /// Acts only when the grid has focus and the cursor is on column 1015. Menu id minus 100
        /// becomes KzPrj, e.g. 112 stores 12 and 100 stores 0; any other choice leaves the row
        /// unchanged.
        /// </summary>
        public override void OnCmdSearch()
        {
            string Menu = "";
            if (DATA.Focus && DATA.CurrentColumn == 1015)
            {
                Menu = "101 &Zeitverbrauch;102 EK &Lohn;103 EK &Mat.;104 EK &Fremd;105 EK &Sonst.;112 &VK Lohn;113 V&K Mat.;115 VK S&onst.;119 VK &USt.;-;100 &nicht bewerten;";
                switch (GetMenuChoice(Menu))
                {
                case 100:
                    Data.m_KzPrj = 0;
                    DATA.Update();
                    break;
                case 101:
                    Data.m_KzPrj = 1;
                    DATA.Update();
                    break;
                case 102:
                    Data.m_KzPrj = 2;
                    DATA.Update();
                    break;
                case 103:
                    Data.m_KzPrj = 3;
                    DATA.Update();
                    break;
                case 104:
                    Data.m_KzPrj = 4;
                    DATA.Update();
                    break;
                case 105:
                    Data.m_KzPrj = 5;
                    DATA.Update();
                    break;
                case 112:
                    Data.m_KzPrj = 12;
                    DATA.Update();
                    break;
                case 113:
                    Data.m_KzPrj = 13;
                    DATA.Update();
                    break;
                case 115:
                    Data.m_KzPrj = 15;
                    DATA.Update();
                    break;
                case 119:
                    Data.m_KzPrj = 19;
                    DATA.Update();
                    break;
                        
                }
            }
        }

        /// <summary>
        /// Sets the account kind through KzKasse and KzUst. Only the exact caller filters "S" and
        /// "P" get a menu; any two-character or empty filter returns without showing one.
        /// </summary>
        public void OnPropertiesKontoart()
        {
            string MenuChoice = "";
            switch (cKeyFilter)
            {
            case "S":
                // Ids 101 to 106 are Sachkonto kinds, 201 and 202 person kinds; cancel (100)
                // changes nothing.
                MenuChoice = "101 Sachkonto;102 Bank;103 Kasse;104 Transit;105 Umsatzsteuer;106 Vorsteuer;-;100 Abbrechen;";
                break;
            case "P":
                MenuChoice = "201 Debitor;202 Kreditor;-;100 Abbrechen;";
                break;
            default:
                
                    // zugriff auf KwFs von anderen sichten ausgeschlossen
                    return;
                    
            }
            switch (GetMenuChoice(MenuChoice))
            {
            case 101:
                Data.m_KzKasse = "N";
                Data.m_KzUst = "";
                DATA.Update();
                break;
            case 102:
                Data.m_KzKasse = "B";
                Data.m_KzUst = "";
                DATA.Update();
                break;
            case 103:
                Data.m_KzKasse = "K";
                Data.m_KzUst = "";
                DATA.Update();
                break;
            case 104:
                Data.m_KzKasse = "G";
                Data.m_KzUst = "";
                DATA.Update();
                break;
            case 105:
                // Sales tax and input tax share KzKasse "U" and differ only in KzUst "U" or "V",
                // which is how CalcKontoArt tells them apart.
                Data.m_KzKasse = "U";
                Data.m_KzUst = "U";
                DATA.Update();
                break;
            case 106:
                Data.m_KzKasse = "U";
                Data.m_KzUst = "V";
                DATA.Update();
                break;
            case 201:
                // A debtor has an empty KzKasse, so type "P" alone is what CalcKontoArt shows as
                // "Debitor".
                Data.m_KzKasse = "";
                Data.m_KzUst = "";
                DATA.Update();
                break;
            case 202:
                Data.m_KzKasse = "L";
                Data.m_KzUst = "";
                DATA.Update();
                break;
                
        }

            // The subform is refreshed even after cancel, since the page 1003 buttons enable by
            // KzKasse.
            UpdateSubform();
        }

        /// <summary>
        /// Sets where a Sachkonto lands in the statements: BilZeile chooses balance sheet ("BILA")
        /// or profit and loss ("GUV"), and Passiv chooses the side. Person accounts return before
        /// any menu.
        /// </summary>
        public void OnPropertiesBilpos()
        {
            string strMenuChoice = "";
            if (Data.m_Typ != "S") { return; }
            strMenuChoice = "101 Aktiva;102 Passiva;103 Kosten;104 Erträge;-;100 Abbrechen;";
            switch (GetMenuChoice(strMenuChoice))
            {
            // CalcBilanzPos reads these pairs back: BILA with false is Aktiva, BILA with true
            // Passiva, GUV with false Kosten, GUV with true Erträge.
            case 101:
                Data.m_BilZeile = "BILA";
                Data.m_Passiv = false;
                DATA.Update();
                break;
            case 102:
                Data.m_BilZeile = "BILA";
                Data.m_Passiv = true;
                DATA.Update();
                break;
            case 103:
                Data.m_BilZeile = "GUV";
                Data.m_Passiv = false;
                DATA.Update();
                break;
            case 104:
                Data.m_BilZeile = "GUV";
                Data.m_Passiv = true;
                DATA.Update();
                break;
                
        }

            UpdateSubform();
        }

        /// <summary>
        /// Person accounts never keep a project flag: a non-zero value is reset to 0 without a
        /// menu. For other types menu id minus 100 is stored, e.g. 128 stores 28.
        /// </summary>
        public void OnPropertiesKzPrj()
        {
            string strMenuChoice = "";
            if (Data.m_Typ == "P")
            {
                if (Data.m_KzPrj != 0)
                {
                    Data.m_KzPrj = 0;
                    DATA.Update();
                }
            }
            else
            {
                strMenuChoice = "101 &Zeitverbrauch;102 EK &Lohn;103 EK &Material;104 EK &Fremdl.;105 EK &Sonstiges;112 &VK Lohn;113 V&K Material;115 VK S&onst.;119 VK &USt.;128 Zahlung;-;100 &nicht bewerten;";
                switch (GetMenuChoice(strMenuChoice))
                {
                case 100:
                    Data.m_KzPrj = 0;
                    DATA.Update();
                    break;
                case 101:
                    Data.m_KzPrj = 1;
                    DATA.Update();
                    break;
                case 102:
                    Data.m_KzPrj = 2;
                    DATA.Update();
                    break;
                case 103:
                    Data.m_KzPrj = 3;
                    DATA.Update();
                    break;
                case 104:
                    Data.m_KzPrj = 4;
                    DATA.Update();
                    break;
                case 105:
                    Data.m_KzPrj = 5;
                    DATA.Update();
                    break;
                case 112:
                    Data.m_KzPrj = 12;
                    DATA.Update();
                    break;
                case 113:
                    Data.m_KzPrj = 13;
                    DATA.Update();
                    break;
                case 115:
                    Data.m_KzPrj = 15;
                    DATA.Update();
                    break;
                case 119:
                    Data.m_KzPrj = 19;
                    DATA.Update();
                    break;
                case 128:
                    Data.m_KzPrj = 28;
                    DATA.Update();
                    break;
                        
                }
            }
        }

        /// <summary>
        /// Copies the current tax account into every other account of the same type with the same
        /// tax key: each gets this account's number as AutoKonto and its AutoSatz. Two fresh
        /// instances are used so the grid row DATA is not moved while the loop runs.
        /// </summary>
        public void UstSchlPflegeLauf()
        {
            IKontenplan paramRecord = null;
            IKontenplan WaitRecord = null;
            string s = "";
            paramRecord = Data.CreateNewInstance();
            WaitRecord = paramRecord.CreateNewInstance();
            // paramRecord is fixed on the grid row, while WaitRecord walks the table.
            paramRecord.SeekTo(DATA.Recno);
            s = "Umsatzsteuerschlüssel und Prozentsatz (" + paramRecord.m_Schl + ") in die refernzierenden Sachkonten einpflegen ?";
            // Declining returns before WaitCount is raised, so the counter stays balanced.
            if ("Yes" != Confirm("NoYes", s))
            { return; }
            WaitCount++;
            WaitRecord.CurrentKey = 0;
            // Key 0 is searched on the type alone (1 character), and the loop stops as soon as
            // Recno is 0 or the type changes, so it covers the run of rows with that type in key 0
            // order.
            WaitRecord.FindFirst(paramRecord.m_Typ, 1);
            while (WaitRecord.Recno != 0 && WaitRecord.m_Typ == paramRecord.m_Typ)
            {
                // The source account itself is skipped. For example, tax account "4000" with key
                // "X" and rate 19 gives every other same-type account with key "X" AutoKonto
                // "4000" and AutoSatz 19.
                if (WaitRecord.m_Schl == paramRecord.m_Schl && WaitRecord.m_Konto != paramRecord.m_Konto)
                {
                    WaitRecord.o_AutoKonto = paramRecord.m_Konto;
                    WaitRecord.o_AutoSatz = paramRecord.m_AutoSatz;
                    WaitRecord.Update();
                }
                WaitRecord.GoNext();
            }
            WaitCount--;
            // Re-seeking the grid row reloads it so the grid shows the rows changed by the loop.
            DATA.SeekTo(DATA.Recno);
        }

        /// <summary>
        /// Entry point posted by name from OnClick_Toolbar_C2004 through FORM.PostEvent, so the
        /// search runs after the timer tick.
        /// </summary>
        public void DoSearchData()
        {
            OnSearchData(mToSearch);
        }

        /// <summary>
        /// Creates a person account from an address the user picks. Returns null when the user
        /// cancels or a check fails, the existing Kontenplan record when the account already
        /// exists, and the new record otherwise.
        /// </summary>
        private IKontenplan Personenkonto_Anlegen(string cTypFilter)
        {
            IAdressen tmpAdresse = null;
            IKontenplan tmpKonto = null;
            int nKonto = 0;
            string cKonto = "";
            tmpKonto = Create_Kontenplan();

            // Filter "L" searches suppliers only; any other filter searches all addresses.
            if (cTypFilter == "L")
            { tmpAdresse = BSH.Main.Search_Lieferanten(this, ""); }
            else
            {
                tmpAdresse = BSH.Main.Search_Adressen(this, "");
            }
            if (SYSTEM.IsEmpty(tmpAdresse)) { return null; }
            // Adresse ist nur Personenkonto zugeordnet worden wenn ausgew‰hlt, keine neueingabe
            if (tmpAdresse.m_FibuKonto == "")
            {
                Confirm("", "Dieser Adresse ist kein Konto zugeordnet.");
                return null;
            }
            // The stored number is taken as an integer and must lie between 10000 and 99999999,
            // i.e. five to eight digits.
            nKonto = SYSTEM.CastLong(tmpAdresse.m_FibuKonto);
            // see datev-schnittstelle
            // case 010 : pr¸fung in fibu-nummer kreis
            if (nKonto < 10000 || nKonto > 99999999)
            {
                Confirm("", "Das Konto muss zwischen 10000 und 99999999 liegen.");
                return null;
            }
            // case 010 : konto not in selected f i l t e r
            if (cTypFilter == "L" && tmpAdresse.m_DESTTYP != " 3")
            {
                Confirm("", "Diese Adresse ist kein Lieferant.");
                return null;
            }
            // The number is formatted 8 wide and LTrim drops any leading blanks, so "12345" stays
            // "12345" and is the form written to both tables.
            cKonto = LTrim(SYSTEM.FormatLong(nKonto, 8));
            // An existing "P" account is returned, not null, so Grid_OnInsertRecord still moves
            // the grid onto it.
            if (tmpKonto.FindFirst("P" + KeyStr(cKonto, 8), 9))
            {
                Confirm("", "Dieses Konto existiert bereits.");
                return tmpKonto;
            }
            // F <= M : person
            tmpAdresse.o_FibuKonto = cKonto;
            tmpAdresse.Update();
            tmpKonto.o_Typ = "P";
            tmpKonto.o_Konto = cKonto;
            tmpKonto.o_Name = tmpAdresse.m_Name1;
            if (tmpAdresse.m_DESTTYP == " 3")
            {
                // The supplier mark follows the address type, not the filter, so an unfiltered
                // insert of a supplier address still becomes a creditor.
                tmpKonto.o_KzKasse = "L"; // lieferant
            }
            tmpKonto.Insert();
            return tmpKonto;

        }

        /// <summary>
        /// Checks that the type-plus-account key (1 + 8 characters) exists before opening document
        /// 2127 with that record; a missing account only shows a message.
        /// </summary>
        public void Mdi_KontenBlatt(string cTyp, string cKonto)
        {
            string strTitle = "";
            IKontenplan tmpRecord = null;
            tmpRecord = Create_Kontenplan();
            if (!tmpRecord.FindFirst(KeyStr(cTyp, 1) + KeyStr(cKonto, 8), 9))
            {
                Confirm("", "Dieses Konto ist nicht vorhanden.");
                return;
            }
            strTitle = "Kontenblatt " + cKonto;
            BSH.RunMdiDocument(2127, tmpRecord, CStr(strTitle));
        }

        /// <summary>
        /// Semicolon list of DATEV flag texts addressed by position; "-" is shown as "(nicht
        /// exportieren)" in the popup.
        /// </summary>
        private string GetVkzDatevList()
        {
            return "-;exportieren;bereits exportiert";
        }

        private string GetVkzDatev(int nLayout)
        {
            // Returns the token at position nLayout; the loops in SelectVkzDatev and
            // ValidateVkzDatev start at 0 and stop at the first empty token.
            return SYSTEM.Token(GetVkzDatevList(), nLayout, ASC(";"));
        }

        /// <summary>
        /// Builds a popup with ids 1000 plus the list position. Choosing id 1000 + i returns i,
        /// e.g. 1002 gives 2; cancel (100) or any id below 1000 returns paramDefault unchanged.
        /// </summary>
        private int SelectVkzDatev(ICraftsForm paramForm, int paramDefault)
        {
            int mNew = 0;
            string strHelpMenu = "";
            string mHelpText = "";
            int i = 0;
            int nSelect = 0;
            // F <= W : vorschlagsmen¸ anzeigen (popup-menu)
            strHelpMenu = "";
            i = 0;
            mHelpText = GetVkzDatev(i);
            while (mHelpText != "")
            {
                if (mHelpText == "-")
                {
                    mHelpText = "(nicht exportieren)";
                }
                strHelpMenu = strHelpMenu + CStr(1000 + i) + " " + mHelpText + ";";
                i++;
                mHelpText = GetVkzDatev(i);
            }
            strHelpMenu += "-;100 Abbrechen;";
            nSelect = GetMenuChoice(strHelpMenu);
            if (nSelect >= 1000)
            {
                mNew = nSelect - 1000;
            }
            else
            {
                mNew = paramDefault;
            }
            return mNew;
        }

        /// <summary>
        /// Accepts typed text as a case-insensitive prefix of a list entry and returns the position
        /// of the first match, e.g. "EX" matches "exportieren". An empty input matches the first
        /// entry the loop reaches; no match keeps paramDefault.
        /// </summary>
        private int ValidateVkzDatev(string paramInput, int paramDefault)
        {
            string strHelpText = "";
            int i = 0;
            i = 0;
            strHelpText = GetVkzDatev(i);
            while (strHelpText != "")
            {
                if (Len(paramInput) <= Len(strHelpText) && UCase(paramInput) == UCase(Left(strHelpText, Len(paramInput))))
                {
                    return i;
                }
                i++;
                strHelpText = GetVkzDatev(i);
            }
            return paramDefault;
        }

        /// <summary>
        /// Moves the shared SkrMap cursor onto the row for bsKonto and returns that same cursor, so
        /// callers may keep reading SkrMap directly. It searches only when the current row's
        /// account differs from bsKonto: key 0 for SKR03 numbers when SkrTyp is "3", key 1 for
        /// SKR04 otherwise. Callers test Recno != 0 for a found row.
        /// </summary>
        private ISkrMap GetSkrMap(string bsKonto)
        {
            if( SkrTyp == "3")
            {
                if (SkrMap.m_SKR03 != bsKonto)
                {
                    SkrMap.CurrentKey = 0;
                    SkrMap.FindFirst(KeyStr(bsKonto, 8), 8);
                }
            } else
            {
                if( SkrMap.m_SKR04 != bsKonto )
                {
                    SkrMap.CurrentKey = 1;
                    SkrMap.FindFirst(KeyStr(bsKonto, 8), 8);
                }
            }
            return SkrMap;
        }

        /// <summary>
        /// SKR03 column edits are only handled when the chart type is "3"; otherwise the input is
        /// dropped.
        /// </summary>
        private void Validate_SKR03(string bsKonto, string bsInput)
        {
            if (SkrTyp == "3")
            {
                Validate_SKR03_4SKR03(bsKonto, bsInput);
            }
        }

        /// <summary>
        /// Maintains the SkrMap row for the current SKR03 account. An empty input deletes an
        /// existing row; input that differs from the current account is ignored; an existing row is
        /// left as is. Otherwise a type "3" account is ensured, created after confirmation with the
        /// current name, and a new map row is inserted.
        /// </summary>
        private void Validate_SKR03_4SKR03(string bsKonto, string bsInput)
        {
            if (bsInput == "")
            {
                GetSkrMap(bsKonto);
                if (SkrMap.Recno != 0) { SkrMap.Delete(); }
                return;
            }
            if (bsInput != bsKonto)
            { return; }
            GetSkrMap(bsKonto);
            if (SkrMap.Recno != 0)
            { return; }
            IKontenplan tmpRecord =  Create_Kontenplan();
            if (!tmpRecord.FindFirst("3" + KeyStr(bsKonto, 8), 9))
            {
                if ("Yes" != Confirm("YesNo", "Konto im SKR03 anlegen?"))
                { return; }
                tmpRecord.o_Typ = "3";
                tmpRecord.o_Konto = KeyStr(bsInput, 8);
                tmpRecord.o_Name = Data.m_Name;
                tmpRecord.Insert();
            }
            // SeekTo(0) is used to start from an empty record before the fields are set and Insert
            // is called.
            SkrMap.SeekTo(0);
            SkrMap.o_SKR03 = bsKonto;
            SkrMap.o_Bez03 = tmpRecord.m_Name;
            SkrMap.Insert();
        }

        /// <summary>
        /// Like Validate_SKR03, only active for chart type "3".
        /// </summary>
        private void Validate_SKR04(string bsKonto, string bsInput)
        {
            if (SkrTyp == "3")
            {
                Validate_SKR04_4SKR03(bsKonto, bsInput);
            }
        }

        /// <summary>
        /// Sets or clears the SKR04 side of an existing mapping; without a mapping row it only
        /// reports that the account is not mapped. An empty input clears number and name; any other
        /// input is saved as an SKR04 account, created after confirmation if missing.
        /// </summary>
        private void Validate_SKR04_4SKR03(string bsKonto, string bsInput)
        {
            GetSkrMap(bsKonto);
            if (SkrMap.Recno == 0)
            {
                Confirm("", "Konto ist nicht zugeordnet.");
                return;
            }
            if (bsInput == "")
            {
                SkrMap.o_SKR04 = "";
                SkrMap.o_Bez04 = "";
                SkrMap.Update();
                return;
            }
            IKontenplan tmpRecord = Create_Kontenplan();
            if (!tmpRecord.FindFirst("4" + KeyStr(bsInput, 8), 9))
            {
                if ("Yes" != Confirm("YesNo", "Konto im SKR04 anlegen?") )
                { return; }
                // SkrMap is a shared cursor that Grid_CalcUserCol also moves, so it is sought
                // again for bsKonto before its Bez03 is copied into the new account.
                GetSkrMap(bsKonto);
                tmpRecord.o_Typ = "4";
                tmpRecord.o_Konto = KeyStr(bsInput, 8);
                tmpRecord.o_Name = SkrMap.m_Bez03;
                tmpRecord.Insert();
            }
            // The stored number comes from the found or inserted Kontenplan record, not from the
            // raw input.
            SkrMap.o_SKR04 = tmpRecord.m_Konto;
            SkrMap.o_Bez04 = tmpRecord.m_Name;
            SkrMap.Update();
        }

        /// <summary>
        /// Renames the SKR03 side of a mapping and mirrors the name into the type "3" account,
        /// inserting that account when it does not exist. Nothing happens without a mapping row or
        /// with an empty SKR03 number.
        /// </summary>
        private void Validate_Bez03(string bsKonto, string bsInput)
        {
            IKontenplan tmpRecord = Create_Kontenplan();
            GetSkrMap(bsKonto);
            if (SkrMap.Recno != 0 && SkrMap.m_SKR03 != "")
            {
                SkrMap.o_Bez03 = bsInput;
                SkrMap.Update();
                if (tmpRecord.FindFirst("3" + KeyStr(SkrMap.m_SKR03, 8), 9))
                {
                    tmpRecord.o_Name = SkrMap.m_Bez03;
                    tmpRecord.Update();
                }
                else
                {
                    tmpRecord.o_Typ = "3";
                    tmpRecord.o_Konto = SkrMap.m_SKR03;
                    tmpRecord.o_Name = SkrMap.m_Bez03;
                    tmpRecord.Insert();
                }
            }
        }

        /// <summary>
        /// Same as Validate_Bez03 for the SKR04 side and type "4" accounts.
        /// </summary>
        private void Validate_Bez04(string bsKonto, string bsInput)
        {
            IKontenplan tmpRecord = Create_Kontenplan();
            GetSkrMap(bsKonto);
            if (SkrMap.Recno != 0 && SkrMap.m_SKR04 != "")
            {
                SkrMap.o_Bez04 = bsInput;
                SkrMap.Update();
                if (tmpRecord.FindFirst("4" + KeyStr(SkrMap.m_SKR04, 8), 9))
                {
                    tmpRecord.o_Name = SkrMap.m_Bez04;
                    tmpRecord.Update();
                }
                else
                {
                    tmpRecord.o_Typ = "4";
                    tmpRecord.o_Konto = SkrMap.m_SKR04;
                    tmpRecord.o_Name = SkrMap.m_Bez04;
                    tmpRecord.Insert();
                }
            }
        }

        /// <summary>
        /// Builds the context menu of the account column. The sheet entry appears only outside
        /// modal mode, the tax entry only for tax accounts (type "S", KzKasse "U") whose key is
        /// neither empty nor "000", and the mapping toggle only with chart type "3", a Sachkonten
        /// filter and a SkrMap table.
        /// </summary>
        private void OnPropertiesKontoBkmk()
        {
            string Menu = "";

            Menu = "";
            if (!bModal)
            {
                Menu += "103 Kontenblatt;";
            }
            if (Data.m_KzKasse == "U" && Data.m_Typ == "S" && Data.m_Schl != "" && Data.m_Schl != "000")
            {
                Menu += "104 Umsatzsteuersatz einpflegen;";
            }
            // A separator is added only when one of the optional entries came before the fixed
            // ones.
            if (Menu != "")
            {
                Menu += "-;";
            }
            Menu += "101 Konto errichte&n;102 Konto lös&chen;";
            if (SkrTyp == "3" && KeyStr(cKeyFilter, 1) == "S" && SkrMap != null)
            {
                if( ShowSkrMap )
                {
                    // While the mapping layout is shown the entry text starts with "+", marking
                    // the toggle as on.
                    Menu += "-;105 +SKR04 Zuordnung anzeigen;";
                }
                else
                {
                    Menu += "-;105 SKR04 Zuordnung anzeigen;";
                }
            }
            Menu += "-;100 Abbrechen;";
            switch (GetMenuChoice(Menu))
            {
            case 101:
                DATA.Insert();
                break;
            case 102:
                DATA.Delete();
                break;
            case 103:
                Mdi_KontenBlatt(Data.m_Typ, Data.m_Konto);
                break;
            case 104:
                UstSchlPflegeLauf();
                break;
            case 105:
                // Toggling switches the grid layout between "SkrMap" and "browse"; the mapping
                // columns 2010 to 2015 are computed by Grid_CalcUserCol.
                ShowSkrMap = !ShowSkrMap;
                if (ShowSkrMap) { DATA.LayoutName = "SkrMap"; } else { DATA.LayoutName = "browse"; }
                break;
            }
        }

        /// <summary>
        /// The three timer helpers do nothing when the subform has no timer with that id.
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
        /// The status bar shows the raw current filter code, e.g. "SB", or nothing when no filter
        /// is set.
        /// </summary>
        public string GetStatusText()
        {
            return cCurrentKeyFilter;
        }

        /// <summary>
        /// Grid callback before a delete. When Delete is disabled because the account has postings,
        /// the user is routed to KontoAufloesen and its result is returned. Otherwise declining the
        /// question returns false, and a bank account's entry positioned by LockupBank is deleted
        /// together with the account.
        /// </summary>
        public override bool Grid_OnDeleteRecord()
        {
            if (!FORM.DeleteEnabled)
            {
                return KontoAufloesen();
            }
            if (!AskDelete(""))
            { return false; }
            if (Data.m_KzKasse == "B" && recBank.Recno > 0)
            {
                recBank.Delete();
            }
            return true;
        }

        /// <summary>
        /// Creates a new account according to the current filter instead of a blank grid row. Every
        /// path returns false; when a helper yields a record with a positive Recno the grid is
        /// moved onto it.
        /// </summary>
        public override bool Grid_OnInsertRecord()
        {
            IKontenplan tmpKonto = null;
            if (!FORM.InsertEnabled)
            { return false; }

            switch (cCurrentKeyFilter)
            {
            // Two-letter Sachkonten filters pass their second letter as the kind for the creation
            // dialog, plain "S" passes an empty kind.
            case "SB":
                tmpKonto = Sachkonto_Anlegen("B");
                break;
            case "SK":
                tmpKonto = Sachkonto_Anlegen("K");
                break;
            case "SU":
                tmpKonto = Sachkonto_Anlegen("U");
                break;
            case "SN":
                tmpKonto = Sachkonto_Anlegen("N");
                break;
            case "S":
                tmpKonto = Sachkonto_Anlegen("");
                break;
            case "PL":
                // The creditor filter restricts the address search to suppliers; plain "P" allows
                // any address.
                tmpKonto = Personenkonto_Anlegen("L");
                break;
            case "P":
                tmpKonto = Personenkonto_Anlegen("");
                break;
            // Filters not listed here, including "P ", only show a message and create nothing.
            default:
                    MsgBox("todo Filter " + cCurrentKeyFilter);
                    break;
        }

            if (SYSTEM.IsEmpty(tmpKonto))
            { return false; }
            if (tmpKonto.Recno <= 0)
            { return false; }
            // showin
            DATA.SeekTo(tmpKonto.Recno);
            return false;
        }

        /// <summary>
        /// New grid rows get the current filter as key prefix, e.g. "SB" for bank accounts.
        /// </summary>
        public override string Grid_GenKeyPrefix()
        {
            return cCurrentKeyFilter;
        }

        /// <summary>
        /// No row is filtered out by this callback; selection by account kind comes from the key
        /// filter.
        /// </summary>
        public override bool Grid_RecordFilter()
        {
            bool bRecFilter = true;
            return bRecFilter;
        }

        /// <summary>
        /// Stores the text typed into grid column DATA.InputCol in the matching field, then commits
        /// and refreshes the subform. Columns 1003 to 1015 are account fields, while 2008 to 2015
        /// are computed columns whose edits go to recKABI or SkrMap. Unknown columns return true
        /// without an update.
        /// </summary>
        public override bool Grid_OnValidate()
        {
            int nc = DATA.InputCol;
            switch (nc)
            {
            // header eingabe
            case 1003:
                // Tax keys are stored upper-case, the form that OnPropertiesKontoBkmk compares
                // with "000".
                Data.m_Schl = UCase(DATA.InputText);
                break;
            case 1006:
                // A non-empty automatic account must exist as a Sachkonto ("S" plus 8 characters);
                // otherwise a message appears and the method returns before anything is stored. An
                // empty input clears the field.
                if (DATA.InputText != "")
                {
                    mRecSearch.CurrentKey = 0;
                    if (!mRecSearch.FindFirst("S" + KeyStr(DATA.InputText, 8), 9))
                    {
                        MsgBox("Dieses Konto ist nicht vorhanden.");
                        return true;
                    }
                }
                Data.m_AutoKonto = UCase(DATA.InputText);
                break;
            case 1007:
                Data.m_AutoSatz = SYSTEM.CastDouble(DATA.InputText);
                break;
            case 1005:
                Data.m_Name = DATA.InputText;
                break;
            case 1004:
                // Any non-zero number marks the account as passive; text that is not a number
                // presumably gives 0 and therefore active.
                Data.m_Passiv = SYSTEM.CastLong(DATA.InputText) != 0;
                break;
            case 1011:
                // Only the first character counts: "B" means balance sheet, "G" profit and loss,
                // blank clears; any other letter leaves BilZeile unchanged though the row is still
                // updated.
                switch (KeyStr(DATA.InputText, 1))
                {
                case "B":
                    Data.m_BilZeile = "BILA";
                    break;
                case "G":
                    Data.m_BilZeile = "GUV";
                    break;
                case " ":
                    Data.m_BilZeile = "";
                    break;
                        
                }

                break;
            case 1008:
                // Only person accounts take this column, and only "L" (creditor) or blank;
                // Sachkonto kinds are set through OnPropertiesKontoart.
                if (Data.m_Typ == "P")
                {
                    switch (KeyStr(DATA.InputText, 1))
                    {
                    case "L":
                        Data.m_KzKasse = "L";
                        break;
                    case " ":
                        Data.m_KzKasse = " ";
                        break;
                          
                 }

                }
                break;
            case 1009:
                Data.m_UstSeite = UCase(DATA.InputText);
                break;
            case 1010:
                Data.m_UstSpalte = UCase(DATA.InputText);
                break;
            // detail eingabe
            case 1013:
                // The target account is checked the same way as column 1006.
                if (DATA.InputText != "")
                {
                    mRecSearch.CurrentKey = 0;
                    if (!mRecSearch.FindFirst("S" + KeyStr(DATA.InputText, 8), 9))
                    {
                        MsgBox("Dieses Konto ist nicht vorhanden.");
                        return true;
                    }
                }
                Data.m_DstKonto = UCase(DATA.InputText);
                break;
            case 1015:
                Data.m_KzPrj = SYSTEM.CastLong(DATA.InputText);
                break;
            case 2008:
                // The closing account is written to the balance lines, not to the account row.
                SetJWKontoA(DATA.InputText);
                break;
            case 2009:
                // Typed text is matched against the DATEV list; no match keeps the old value.
                Data.m_VkzDatev = ValidateVkzDatev(DATA.InputText, Data.m_VkzDatev);
                break;
            case 2010:
                Validate_SKR03(Data.m_Konto, DATA.InputText);
                break;
            case 2011:
                Validate_Bez03(Data.m_Konto, DATA.InputText);
                break;
            case 2012:
                Validate_SKR04(Data.m_Konto, DATA.InputText);
                break;
            case 2013:
                Validate_Bez04(Data.m_Konto, DATA.InputText);
                break;
            case 2014:
                // Balance and cash marks of the mapping are written only when a mapping row exists
                // for the account.
                if (GetSkrMap(Data.m_Konto).Recno != 0)
                { SkrMap.o_Bilanz = DATA.InputText; SkrMap.Update(); }
                break;
            case 2015:
                if (GetSkrMap(Data.m_Konto).Recno != 0)
                { SkrMap.o_KzKasse = DATA.InputText; SkrMap.Update(); }
                break;
            default:
                    return true;
                    
            }

            bool result = true;
            DATA.Update();
            UpdateSubform();
            return result;
        }

#region AutoDesign FORMULAR 

        /* Generated by AutoDesign */


        public string CalcUserCol_Page1001_C2001(object oCtl, int nColID)
        { return private_CalcUserCol_Page1001_C2001(oCtl != null ? new CBuchungszeilen(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID); }
        /// <summary>
        /// Date column of the postings grid: Tag, Monat and the last two characters of Jahr joined
        /// with dots; every other column is empty.
        /// </summary>
        private string private_CalcUserCol_Page1001_C2001(IBuchungszeilen oCtl, int nColID)
        {
            string CalcUserCol_Page1001_C2001 = "";
            // in diener Routine wird die gesamte gesendete Zeile bearbeitet.
            CalcUserCol_Page1001_C2001 = "";
            if (nColID == 2003)
            {
                CalcUserCol_Page1001_C2001 = oCtl.x_Tag + "." + oCtl.x_Monat + "." + Right(oCtl.x_Jahr, 2);
            }
            return CalcUserCol_Page1001_C2001;
        }


        /// <summary>
        /// Computes the display columns of the main grid from Data's x_ fields, not the m_ fields
        /// used elsewhere. Postings-based columns look up the last posting under type plus
        /// 8-character account on key 0.
        /// </summary>
        public override string Grid_CalcUserCol(saRecordLib.IsaGridRecord oCtl, int nColId)
        {
            string Grid_CalcUserCol = "";
            Grid_CalcUserCol = "";
            switch (nColId)
            {
            case 2003:
                recKAZL.CurrentKey = 0;
                if (recKAZL.FindLast(Data.x_Typ + KeyStr(Data.x_Konto, 8), 9))
                {
                    // Shows the balance after the last posting, formatted 12 wide with 2 decimals
                    // and left-trimmed.
                    Grid_CalcUserCol = LTrim(SYSTEM.FormatDouble(recKAZL.m_SaldoNeu, 12, 2));
                }
                break;
            case 2004:
                if ((Data.x_Typ == "P" && Data.x_Name == ""))
                {
                    // A person account without a name is filled from its address; CalcDestName
                    // also writes that name into the Kontenplan table.
                    Data.x_Name = CalcDestName(Data.x_Konto);
                }
                Grid_CalcUserCol = CalcKontoArt(Data.x_Typ, Data.x_KzKasse, Data.x_KzUst);
                break;
            case 2005:
                recKAZL.CurrentKey = 0;
                if (recKAZL.FindLast(Data.x_Typ + KeyStr(Data.x_Konto, 8), 9))
                {
                    Grid_CalcUserCol = recKAZL.m_Tag + "." + recKAZL.m_Monat + "." + Right(recKAZL.m_Jahr, 2);
                }
                break;
            case 2006:
                Grid_CalcUserCol = CalcKzProjekt(Data.x_KzPrj);
                break;
            case 2007:
                Grid_CalcUserCol = CalcBilanzPos(Data.x_Typ, Data.x_KzKasse, Data.x_BilZeile, Data.x_Passiv);
                break;
            case 2008:
                Grid_CalcUserCol = GetJWKontoA(Data.x_Typ, Data.x_Konto, Data.x_BilZeile);
                break;
            case 2009:
                Grid_CalcUserCol = GetVkzDatev(Data.x_VkzDatev);
                break;
            case 2010:
                Grid_CalcUserCol = GetSkrMap(Data.x_Konto).m_SKR03;
                break;
            case 2011:
                Grid_CalcUserCol = GetSkrMap(Data.x_Konto).m_Bez03;
                break;
            case 2012:
                Grid_CalcUserCol = GetSkrMap(Data.x_Konto).m_SKR04;
                break;
            case 2013:
                Grid_CalcUserCol = GetSkrMap(Data.x_Konto).m_Bez04;
                break;
            case 2014:
                Grid_CalcUserCol = GetSkrMap(Data.x_Konto).m_Bilanz;
                break;
            case 2015:
                Grid_CalcUserCol = GetSkrMap(Data.x_Konto).m_KzKasse;
                break;
            case 2017:
                // Saldo aus der KZAL
                Grid_CalcUserCol = LTrim(SYSTEM.FormatDouble(oFibu.SaldoAm(Data.x_Typ, Data.x_Konto, bsAbschlussTag), 14, 2));
                break;
            }
            return Grid_CalcUserCol;
        }



        /// <summary>
        /// Maps type plus KzKasse to a kind label, using KzUst only for tax accounts. For example
        /// "S", "U", "V" gives "Vorsteuer" and "P", "", "" gives "Debitor"; unknown pairs show the
        /// raw codes, e.g. "? S[X,]".
        /// </summary>
        public string CalcKontoArt(string cTyp, string cKzKasse, string cKzUst)
        {
            string CalcKontoArt = "";
            switch (cTyp + cKzKasse)
            {
            case "SB":
                CalcKontoArt = "Bank";
                break;
            case "SK":
                CalcKontoArt = "Kasse";
                break;
            case "SG":
                CalcKontoArt = "Transit";
                break;
            case "SU":
                if (cKzUst == "V")
                {
                    CalcKontoArt = "Vorsteuer";
                }
                else
                {
                    CalcKontoArt = "Umsatzsteuer";
                }
                break;
            case "SN":
                CalcKontoArt = "Sachkonto";
                break;
            case "PL":
                CalcKontoArt = "Kreditor";
                break;
            case "P":
                CalcKontoArt = "Debitor";
                break;
            default:
                CalcKontoArt = "? " + cTyp + "[" + cKzKasse + "," + cKzUst + "]";
                break;
            }
            return CalcKontoArt;
        }


        public string SelectFilterCombo(object oCtl)
        { return private_SelectFilterCombo(oCtl != null ? (IVbsCombobox)oCtl : null); }
        /// <summary>
        /// Fills the filter combo the first time it is asked, i.e. while it has no items, with the
        /// entries allowed by the caller's filter, and selects the first one. Later calls only
        /// return the selected text. The texts must match the cases in OnChange_Toolbar_C2003,
        /// whose default clears the filter.
        /// </summary>
        private string private_SelectFilterCombo(IVbsCombobox oCtl)
        {
            string SelectFilterCombo = "";
            if (oCtl.CbGetCount <= 0)
            {
                switch (cKeyFilter)
                {
                case "SB":
                    oCtl.CbAppendString("Banken");
                    break;
                case "SK":
                    oCtl.CbAppendString("Kassen");
                    break;
                case "SU":
                    oCtl.CbAppendString("Umsatzsteuer");
                    break;
                case "SN":
                    oCtl.CbAppendString("Sachkonten N");
                    break;
                case "S":
                    oCtl.CbAppendString("Sachkonten *");
                    oCtl.CbAppendString("Sachkonten N");
                    oCtl.CbAppendString("Banken");
                    oCtl.CbAppendString("Kassen");
                    oCtl.CbAppendString("Umsatzsteuer");
                    break;
                case "PL":
                    oCtl.CbAppendString("Kreditoren");
                    break;
                case "P ":
                    oCtl.CbAppendString("Debitoren");
                    break;
                case "P":
                    oCtl.CbAppendString("Personen");
                    oCtl.CbAppendString("Kreditoren");
                    break;
                default:
                    oCtl.CbAppendString("alle");
                    oCtl.CbAppendString("Sachkonten *");
                    oCtl.CbAppendString("Sachkonten N");
                    oCtl.CbAppendString("Banken");
                    oCtl.CbAppendString("Kassen");
                    oCtl.CbAppendString("Umsatzsteuer");
                    oCtl.CbAppendString("Personen");
                    oCtl.CbAppendString("Kreditoren");
                    break;
                }
                oCtl.CbSelectedIndex = 0;
            }
            SelectFilterCombo = oCtl.CbSelectedText;
            return SelectFilterCombo;
        }


        /// <summary>
        /// Formats a bank code to 8 characters and groups it 3-3-2, e.g. "12345678" gives "123 456
        /// 78".
        /// </summary>
        public string FormatBLZ(string cBLZ)
        {
            string FormatBLZ = "";
            string sz = "";
            sz = KeyStr(cBLZ, 8);
            FormatBLZ = Left(sz, 3) + " " + SubStr(sz, 4, 3) + " " + Right(sz, 2);
            return FormatBLZ;
        }


        public string CalcUserCol_Page1002_C2002(object oCtl, int nColID)
        { return private_CalcUserCol_Page1002_C2002(oCtl != null ? new CBelege(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID); }
        /// <summary>
        /// Computed columns of the documents grid: date, type and status pictures, and open amount;
        /// any other column shows "Column" with its id.
        /// </summary>
        private string private_CalcUserCol_Page1002_C2002(IBelege oCtl, int nColID)
        {
            string CalcUserCol_Page1002_C2002 = "";
            // in diener Routine wird die gesamte gesendete Zeile bearbeitet.
            CalcUserCol_Page1002_C2002 = "";
            switch (nColID)
            {
            case 2003:
                CalcUserCol_Page1002_C2002 = oCtl.x_TAG + "." + oCtl.x_MONAT + "." + Right(oCtl.x_JAHR, 2);
                break;
            case 2004:
                CalcUserCol_Page1002_C2002 = BSH.Main.CalcBelArtPicture(oCtl.x_BELEGART);
                break;
            case 2005:
                CalcUserCol_Page1002_C2002 = BSH.Main.CalcBelStatusPicture(oCtl.x_PHASE);
                break;
            case 2006:
                CalcUserCol_Page1002_C2002 = CalcBelegOffen(oCtl.x_PRJNR, oCtl.x_BELEGART, oCtl.x_BELEGNR);
                break;
            default:
                CalcUserCol_Page1002_C2002 = "Column " + SYSTEM.FormatLong(nColID, 4);
                break;
            }
            return CalcUserCol_Page1002_C2002;
        }


        /// <summary>
        /// Open amount of a document: its payment record is found by project (8), document type (2)
        /// and number (8), 18 key characters in all, and the result is gross minus paid, formatted
        /// with 2 decimals. For gross 119 and paid 50 it shows 69 with two decimals; with no
        /// payment record the cell is empty.
        /// </summary>
        public string CalcBelegOffen(string cPrjNr, string cBelArt, string cBelNr)
        {
            string CalcBelegOffen = "";
            string bsKey = "";
            bsKey = KeyStr(cPrjNr, 8) + KeyStr(cBelArt, 2) + KeyStr(cBelNr, 8);
            recZWAC.CurrentKey = 0;
            if (!recZWAC.FindFirst(bsKey, 18))
            {
                return "";
            }
            bsKey = SYSTEM.FormatDouble(recZWAC.m_Brutto - recZWAC.m_BezahltSum, 12, 2);
            return LTrim(bsKey);
        }


        /// <summary>
        /// Incremental search for the toolbar text; the result is false on every path, and a miss
        /// beeps. With no filter it tries keys 0 and 1 with prefix "S" and then "P"; with a filter
        /// it tries the two indexes of the current group, 5 and 6 or 0 and 1, with the filter as
        /// prefix.
        /// </summary>
        public bool OnSearchData(string mText)
        {
            bool OnSearchData = false;
            int nLen = 0;
            int i = 0;
            nLen = LEN(mText);
            if (nLen == 0)
            { return OnSearchData; }
            // lookup
            if (cCurrentKeyFilter == "")
            {
                for (i = 0; i <= 1; i++)
                {
                    mRecSearch.CurrentKey = i;
                    // The search length is the text length plus the one prefix character, so "12"
                    // looks for the first key starting "S12".
                    if (mRecSearch.FindFirst("S" + mText, nLen + 1))
                    {
                        // The grid switches to the index that found the hit before seeking, so the
                        // row appears in that order.
                        DATA.CurrentKey = i;
                        DATA.SeekTo(mRecSearch.Recno);
                        return OnSearchData;
                    }
                    if (mRecSearch.FindFirst("P" + mText, nLen + 1))
                    {
                        DATA.CurrentKey = i;
                        DATA.SeekTo(mRecSearch.Recno);
                        return OnSearchData;
                    }
                }
                FORM.Beep();
                return OnSearchData;
            }
            if (DATA.CurrentKey == 5 || DATA.CurrentKey == 6)
            {
                for (i = 5; i <= 6; i++)
                {
                    mRecSearch.CurrentKey = i;
                    // With filter "SB" and text "12" the key searched is "SB12" with length 4,
                    // first on index 5, then on 6.
                    if (mRecSearch.FindFirst(cCurrentKeyFilter + mText, nLen + Len(cCurrentKeyFilter)))
                    {
                        DATA.CurrentKey = i;
                        DATA.SeekTo(mRecSearch.Recno);
                        return OnSearchData;
                    }
                }
                FORM.Beep();
                return OnSearchData;
            }
            if (DATA.CurrentKey == 0 || DATA.CurrentKey == 1)
            {
                for (i = 0; i <= 1; i++)
                {
                    mRecSearch.CurrentKey = i;
                    if (mRecSearch.FindFirst(cCurrentKeyFilter + mText, nLen + Len(cCurrentKeyFilter)))
                    {
                        DATA.CurrentKey = i;
                        DATA.SeekTo(mRecSearch.Recno);
                        return OnSearchData;
                    }
                }
                FORM.Beep();
                return OnSearchData;
            }
            // Any other current index runs no search and does not beep.
            return OnSearchData;
        }


        /// <summary>
        /// Looks up the address by account number on address key 8 and, when it exists together
        /// with the "P" account and has a name, writes that name into the account and returns it.
        /// Otherwise it returns "keine Adresse" and changes nothing.
        /// </summary>
        public string CalcDestName(string cKonto)
        {
            IKontenplan rKonto = Create_Kontenplan();
            IAdressen rAdr = Create_Adressen();
            rAdr.CurrentKey = 8;
            if (rAdr.FindFirst(KeyStr(cKonto, 8), 8) && rKonto.FindFirst("P" + KeyStr(cKonto, 8), 9) && rAdr.m_Name1 != "")
            {
                rKonto.o_Name = rAdr.m_Name1;
                rKonto.Update();
                return rAdr.m_Name1;
            }
            return "keine Adresse";
        }


        /// <summary>
        /// Balance position label: person accounts by KzKasse ("L" gives Passiva, else Aktiva),
        /// Sachkonten by BilZeile and Passiv; without a BilZeile the result is "?".
        /// </summary>
        public string CalcBilanzPos(string cTyp, string cKzKasse, string cBilKz, bool lPassiv)
        {
            string CalcBilanzPos = "";
            if (cTyp == "P")
            {
                if (cKzKasse == "L")
                {
                    CalcBilanzPos = "Passiva";
                }
                else
                {
                    CalcBilanzPos = "Aktiva";
                }
                return CalcBilanzPos;
            }
            if (cBilKz == "BILA")
            {
                if (lPassiv)
                {
                    CalcBilanzPos = "Passiva";
                }
                else
                {
                    CalcBilanzPos = "Aktiva";
                }
                return CalcBilanzPos;
            }
            if (cBilKz == "GUV")
            {
                if (lPassiv)
                {
                    CalcBilanzPos = "Erträge";
                }
                else
                {
                    CalcBilanzPos = "Kosten";
                }
                return CalcBilanzPos;
            }
            CalcBilanzPos = "?";
            return CalcBilanzPos;
        }


        /// <summary>
        /// Label for the project flag; the codes match the ids stored by the KzPrj menus (menu id
        /// minus 100). Unknown codes show "???" and 0 shows nothing.
        /// </summary>
        public string CalcKzProjekt(int nKzPrj)
        {
            string CalcKzProjekt = "";
            switch (nKzPrj)
            {
            case 0:
                CalcKzProjekt = "";
                break;
            case 1:
                CalcKzProjekt = "Zeitverbrauch";
                break;
            case 2:
                CalcKzProjekt = "EK Lohn";
                break;
            case 3:
                CalcKzProjekt = "EK Material";
                break;
            case 4:
                CalcKzProjekt = "EK Fremdl.";
                break;
            case 5:
                CalcKzProjekt = "EK Sonstiges";
                break;
            case 12:
                CalcKzProjekt = "VK Lohn";
                break;
            case 13:
                CalcKzProjekt = "VK Material";
                break;
            case 15:
                CalcKzProjekt = "VK Sonstiges";
                break;
            case 19:
                CalcKzProjekt = "VK USt.";
                break;
            case 28:
                CalcKzProjekt = "Zahlung";
                break;
            default:
                CalcKzProjekt = "???";
                break;
            }
            return CalcKzProjekt;
        }


        /// <summary>
        /// Reads the closing account. Empty without a balance-line record set and for person
        /// accounts; balance-sheet accounts look up the "7000" line of type "A" on key 1 (4 + 1 + 8
        /// = 13 key characters) and return KtoBis; all other accounts return setting 6244, or
        /// "0884" when that is empty.
        /// </summary>
        public string GetJWKontoA(string mTyp, string mKonto, string mBilZeile)
        {
            string Result = "";
            // case 001:aufruf von calculate /view
            Result = "";
            if (SYSTEM.IsEmpty(recKABI))
            { return Result; }
            if (mTyp != "P")
            {
                // bilanzkonto, nach bilanzzeile unterscheiden
                if (mBilZeile == "BILA")
                {
                    // aus dem jahresabschluß suchen
                    recKABI.CurrentKey = 1;
                    if (recKABI.FindFirst("7000A" + KeyStr(mKonto, 8), 13))
                    {
                        Result = recKABI.m_KtoBis;
                    }
                }
                else
                {
                    // gewinn- und verlust-konto
                    Result = BSH.GetFs99OptString(6244);
                    if (Result == "") { Result = "0884"; }
                }
            }
            return Result;
        }


        /// <summary>
        /// Stores the closing account of the current balance-sheet account and returns the input
        /// trimmed and fixed to 8 characters. A missing "7000" line is created first; accounts not
        /// marked "BILA" only beep.
        /// </summary>
        public string SetJWKontoA(string cKontoParam)
        {
            string Result = "";
            Result = KeyStr(LTrim(cKontoParam), 8);
            if (SYSTEM.IsEmpty(recKABI))
            { return Result; }
            if (Data.m_BilZeile == "BILA")
            {
                // case 010 : fired from DataCenter not modal
                recKABI.CurrentKey = 1;
                if (!recKABI.FindFirst("7000A" + KeyStr(Data.m_Konto, 8), 13))
                {
                    // The new line gets the next running number after the last "7000" line on key
                    // 0, e.g. 41 gives 42.
                    recKABI.CurrentKey = 0;
                recKABI.FindLast("7000", 4);
                recKABI.o_LstNr = "7000";
                recKABI.o_LfdNr = recKABI.m_LfdNr + 1;
                    recKABI.o_KtoTyp = "A";
                    recKABI.o_KtoVon = Data.m_Konto;
                recKABI.Insert();
                }
                // KtoBis is written for both an existing and a freshly inserted line.
                recKABI.o_KtoBis = Result;
                recKABI.Update();
            }
            else
            {
                // case 007
                FORM.Beep();
            }
            return Result;
        }

        // bewegungen
        public string CalcUserCol_Page1001_C2002(object oCtl, int nColID)
        { return private_CalcUserCol_Page1001_C2002(oCtl != null ? new CBuchungszeilen(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID); }
        /// <summary>
        /// The postings detail grid has no computed columns; any column shows "Column" and its id.
        /// </summary>
        private string private_CalcUserCol_Page1001_C2002(IBuchungszeilen oCtl, int nColID)
        {
            string CalcUserCol_Page1001_C2002 = "";
            // in diener Routine wird die gesamte gesendete Zeile bearbeitet.
            CalcUserCol_Page1001_C2002 = "Column " + SYSTEM.FormatLong(nColID, 4);
            return CalcUserCol_Page1001_C2002;
        }


        // adressen
        public string CalcUserCol_Page1002_C2001(object oCtl, int nColID)
        { return private_CalcUserCol_Page1002_C2001(oCtl != null ? new CAdressen(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID); }
        /// <summary>
        /// The address grid has no computed columns; any column shows "Column" and its id.
        /// </summary>
        private string private_CalcUserCol_Page1002_C2001(IAdressen oCtl, int nColID)
        {
            string CalcUserCol_Page1002_C2001 = "";
            // in diener Routine wird die gesamte gesendete Zeile bearbeitet.
            CalcUserCol_Page1002_C2001 = "Column " + SYSTEM.FormatLong(nColID, 4);
            return CalcUserCol_Page1002_C2001;
        }


        // BEWEGUNGEN
        public void OnSelect_Page1001()
        {
            // Shows the postings page at its default position and refreshes it for the current
            // account.
            FORM.SetSubForm("Page1001", 0, 0);
            UpdateSubform();
        }
        public object Source_Page1001_C2001()
        {
            // Key for the postings grid: type (1) plus account (8), matching its KeyFilterLen of 9
            // and the key used in Grid_OnRecordChange.
            return KeyStr(Data.m_Typ, 1) + KeyStr(Data.m_Konto, 8);
        }
        public void OnValidate_Page1001_C2001()
        {
            // hier wird geprÅft ob der InputText gÅltig ist.
            saRecordLib.IsaGridRecord mGrid = GetSubFormGrid(2001);
            CBuchungszeilen oRecord = new CBuchungszeilen((saRecordLib.IsaRecord)mGrid);
            switch (mGrid.InputCol)
            {
            case 1015:
                break;
            case 1020:
                break;
        }
        }

        /// <summary>
        /// Updating control 2002 makes the second postings grid reread its source, the transaction
        /// number of the row now selected here.
        /// </summary>
        public void OnChange_Page1001_C2001()
        {
            // hier wird die Dialogkomponente aktualisiert welche die in diesem Event
            // Åbergebene Information anzeit, so daß Quelle und Ziel im Bild aktuell
            // sind. Im subForm werden haeufig die Zahlen der grids angezeigt. Um
            // die Verbindung herzustellen bekommt eine jede formular-komponete die
            // source aus der komponenten zum verbinden der Date, z.B. DataCenter angezeigt.
            FORM.SubForm.UpdateItem(2002);
        }

        /// <summary>
        /// The subform grids return false for every insert and delete request.
        /// </summary>
        public bool OnInsert_Page1001_C2001()
        { return false; }
        public bool OnDelete_Page1001_C2001()
        { return false; }
        public object Source_Page1001_C2002()
        {
            // The second postings grid is keyed by the selected posting's 8-character transaction
            // number on its key 1.
            return KeyStr(GetSubFormGrid(2001).Get("TransNo"), 8);
        }

        public void OnValidate_Page1001_C2002()
        {
            // hier wird geprÅft ob der InputText gÅltig ist.
        }

        public bool OnInsert_Page1001_C2002()
        { return false; }
        public bool OnDelete_Page1001_C2002()
        { return false; }
        // ADRESSEN
        public void OnSelect_Page1002()
        {
            // Shows the addresses page and refreshes it for the current account.
            FORM.SetSubForm("Page1002", 0, 0);
            UpdateSubform();
        }
        public object Source_Page1002_C2001()
        {
            // Addresses are filtered by the 8-character account number on address key 8, as in
            // CalcDestName.
            return KeyStr(Data.m_Konto, 8);
        }
        public void OnClick_Page1002_C2001()
        {
            // kein WERTEBEREICH -> STANDARD, in der ausgelagerten Methode ist sie geschehen.
        }

        public void OnValidate_Page1002_C2001()
        {
            // hier wird geprÅft ob der InputText gÅltig ist.
        }

        public void OnChange_Page1002_C2001()
        {
            // hier wird die Dialogkomponente aktualisiert welche die in diesem Event
            // Åbergebene Information anzeit, so daß Quelle und Ziel im Bild aktuell
            // sind. Im subForm werden haeufig die Zahlen der grids angezeigt. Um
            // die Verbindung herzustellen bekommt eine jede formular-komponete die
            // source aus der komponenten zum verbinden der Date, z.B. DataCenter angezeigt.
            FORM.SubForm.UpdateItem(2002);
        }

        public bool OnInsert_Page1002_C2001()
        { return false; }
        public bool OnDelete_Page1002_C2001()
        { return false; }
        public object Source_Page1002_C2002()
        {
            // Documents follow the selected address through its 15-character DESTDEBNR, matching
            // KeyFilterLen 15 on document key 5.
            return KeyStr(GetSubFormGrid(2001).Get("DESTDEBNR"), 15);
        }

        /// <summary>
        /// Opens the clicked document in the document editor and refreshes that grid row
        /// afterwards; clicks on no row do nothing.
        /// </summary>
        public void OnClick_Page1002_C2002()
        {
            // kein WERTEBEREICH -> STANDARD, in der ausgelagerten Methode ist sie geschehen.
            IBelege tmpRecord = new CBelege((saRecordLib.IsaRecord)GetSubFormGrid(2002));
            if (tmpRecord.Recno > 0)
            {
                BSH.BelegBearbeiten(tmpRecord.m_PRJNR, tmpRecord.m_BELEGART, tmpRecord.m_BELEGNR);
                tmpRecord.Refresh();
            }
        }

        public void OnValidate_Page1002_C2002()
        {
            // hier wird geprÅft ob der InputText gÅltig ist.
        }

        public bool OnInsert_Page1002_C2002()
        { return false; }
        public bool OnDelete_Page1002_C2002()
        { return false; }
        /// <summary>
        /// Shows only documents whose BELEGART, read as a number, is 1 to 4 or 22, e.g. "03" is
        /// shown and "10" hidden.
        /// </summary>
        public bool RecFilter_Page1002_C2002()
        {
            bool RecFilter_Page1002_C2002 = false;
            // von der methode verwendeter container
            saRecordLib.IsaGridRecord mGrid = GetSubFormGrid(2002);
            CBelege mRecord = new CBelege((saRecordLib.IsaRecord)mGrid);
            int mValue = 0;
            mValue = SYSTEM.CastLong(mRecord.x_BELEGART);
            // modus 1 : standard
            if ((mValue >= 1 && mValue <= 4) || mValue == 22)
            {
                RecFilter_Page1002_C2002 = true;
            }
            else
            {
                RecFilter_Page1002_C2002 = false;
            }
            return RecFilter_Page1002_C2002;
        }
        // EIGENSCHAFTEN
        public void OnSelect_Page1003()
        {
            // The properties page uses a fixed size of 382 by 104, unlike the other pages.
            FORM.SetSubForm("Page1003", 382, 104);
            UpdateSubform();
        }
        public object Source_Page1003_C2001()
        {
            return RTrim(Data.m_Name);
        }
        /// <summary>
        /// Stores the edited name directly in the current account and commits it.
        /// </summary>
        public void OnValidate_Page1003_C2001()
        {
            int mControlID = 0;
            string mValue = "";
            mControlID = 2001;
            mValue = FORM.SubForm.GetControlData(mControlID);
            Data.m_Name = mValue;
            DATA.Update();
        }

        private IVbsEdit Create_Page1003_IVbsEdit_2001()
        {
            IVbsEdit ctl = FORM.Create_IVbsEdit("C2001");
            ctl.Text = "Bezeichnung";
            ctl.x = 50;
            ctl.y = 14;
            ctl.cx = 100;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            // The name edit accepts at most 42 characters.
            ctl.TextLimit = 42;
            ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2001);
            ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1003_C2001);
            return ctl;
        }
        public object Source_Page1003_C2002()
        {
            return RTrim(Data.m_Schl);
        }
        /// <summary>
        /// Tax keys typed here are stored upper-case, like grid column 1003.
        /// </summary>
        public void OnValidate_Page1003_C2002()
        {
            int mControlID = 0;
            string mValue = "";
            mControlID = 2002;
            mValue = FORM.SubForm.GetControlData(mControlID);
            Data.m_Schl = UCase(mValue);
            DATA.Update();
        }

        private IVbsEdit Create_Page1003_IVbsEdit_2002()
        {
            IVbsEdit ctl = FORM.Create_IVbsEdit("C2002");
            ctl.Text = "Ust Schl";
            ctl.x = 50;
            ctl.y = 28;
            ctl.cx = 30;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.BackColor = 12632256;
            ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2002);
            ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1003_C2002);
            return ctl;
        }
        public object Source_Page1003_C2004()
        {
            return "";
        }
        /// <summary>
        /// Picking a tax account is only possible for normal Sachkonten (KzKasse "N").
        /// </summary>
        public bool Enable_Page1003_C2004()
        {
            return Data.m_Typ == "S" && Data.m_KzKasse == "N";
        }
        /// <summary>
        /// Copies key, rate and number of the chosen sales-tax account ("U") into the current
        /// account, so AutoKonto points to that tax account.
        /// </summary>
        public void OnClick_Page1003_C2004()
        {
            IKontenplan OKKONTO = BSH.Main.Search_Sachkonto2(this, "U", "");
            if (!SYSTEM.IsEmpty(OKKONTO))
            {
                Data.m_Schl = OKKONTO.m_Schl;
                Data.m_AutoSatz = OKKONTO.m_AutoSatz;
                Data.m_AutoKonto = OKKONTO.m_Konto;
                DATA.Update();
                UpdateSubform();
            }
        }

        private IVbsIconButton Create_Page1003_IVbsIconButton_2004()
        {
            IVbsIconButton ctl = FORM.Create_IVbsIconButton("C2004");
            ctl.Text = "..\\icons\\32help.ico";
            ctl.Tooltip = "Umsatzsteuerkonto zuordnen";
            ctl.x = 82;
            ctl.y = 28;
            ctl.cx = 12;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2004);
            ctl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2004);
            return ctl;
        }
        public object Source_Page1003_C2011()
        {
            return "";
        }
        public bool Enable_Page1003_C2011()
        {
            return Data.m_Typ == "S" && Data.m_KzKasse == "N";
        }
        /// <summary>
        /// Clears key, rate and automatic account together after confirmation; only enabled for
        /// normal Sachkonten.
        /// </summary>
        public void OnClick_Page1003_C2011()
        {
            if ("Yes" == Confirm("YesNo", "USt.-Schlüssel entfernen."))
            {
                Data.m_Schl = "";
                Data.m_AutoSatz = 0.0;
                Data.m_AutoKonto = "";
                DATA.Update();
                UpdateSubform();
            }
        }

        private IVbsIconButton Create_Page1003_IVbsIconButton_2011()
        {
            IVbsIconButton ctl = FORM.Create_IVbsIconButton("C2011");
            ctl.Text = "..\\icons\\32delete.ico";
            ctl.x = 96;
            ctl.y = 28;
            ctl.cx = 12;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = false;
            ctl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2011);
            ctl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2011);
            return ctl;
        }
        public object Source_Page1003_C2003()
        {
            return RTrim(Data.m_AutoKonto);
        }
        /// <summary>
        /// The automatic account from this field is stored upper-case.
        /// </summary>
        public void OnValidate_Page1003_C2003()
        {
            int mControlID = 0;
            string mValue = "";
            mControlID = 2003;
            mValue = FORM.SubForm.GetControlData(mControlID);
            Data.m_AutoKonto = UCase(mValue);
            DATA.Update();
        }

        private IVbsEdit Create_Page1003_IVbsEdit_2003()
        {
            IVbsEdit ctl = FORM.Create_IVbsEdit("C2003");
            ctl.Text = "Autokonto";
            ctl.x = 50;
            ctl.y = 42;
            ctl.cx = 30;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.BackColor = 12632256;
            ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2003);
            ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1003_C2003);
            return ctl;
        }
        public object Source_Page1003_C2005()
        {
            return "";
        }
        /// <summary>
        /// The target-bank button is only enabled for transit accounts (KzKasse "G").
        /// </summary>
        public bool Enable_Page1003_C2005()
        {
            return Data.m_Typ == "S" && Data.m_KzKasse == "G";
        }
        /// <summary>
        /// Links a transit account to a chosen bank account ("B") and renames it "Transit " plus
        /// the bank name. Choosing the account that is already linked changes nothing.
        /// </summary>
        public void OnClick_Page1003_C2005()
        {
            IKontenplan OKKONTO = BSH.Main.Search_Sachkonto2(this, "B", "");
            if (!SYSTEM.IsEmpty(OKKONTO) && OKKONTO.m_Konto != Data.m_AutoKonto)
            {
                Data.m_Name = "Transit " + OKKONTO.m_Name;
                Data.m_AutoKonto = OKKONTO.m_Konto;
                DATA.Update();
                // LockupBank looks transit accounts up by AutoKonto, so it must run again after
                // AutoKonto changes.
                LockupBank();
                UpdateSubform();
            }
        }

        private IVbsIconButton Create_Page1003_IVbsIconButton_2005()
        {
            IVbsIconButton ctl = FORM.Create_IVbsIconButton("C2005");
            ctl.Text = "..\\icons\\32help.ico";
            ctl.Tooltip = "Zielkonto auswählen";
            ctl.x = 82;
            ctl.y = 42;
            ctl.cx = 12;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2005);
            ctl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2005);
            return ctl;
        }
        public object Source_Page1003_C2010()
        {
            return GetJWKontoA(Data.m_Typ, Data.m_Konto, Data.m_BilZeile);
        }
        /// <summary>
        /// The closing account can only be edited for balance-sheet accounts, matching the BILA
        /// check in SetJWKontoA.
        /// </summary>
        public bool Enable_Page1003_C2010()
        {
            return Data.m_BilZeile == "BILA";
        }
        public void OnValidate_Page1003_C2010()
        {
            int mControlID = 0;
            string mValue = "";
            mControlID = 2010;
            mValue = FORM.SubForm.GetControlData(mControlID);
            SetJWKontoA(mValue);
        }

        private IVbsEdit Create_Page1003_IVbsEdit_2010()
        {
            IVbsEdit ctl = FORM.Create_IVbsEdit("C2010");
            ctl.Text = "Abschlusskonto";
            ctl.x = 50;
            ctl.y = 56;
            ctl.cx = 30;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            // The 8-character limit matches the key width that SetJWKontoA stores.
            ctl.TextLimit = 8;
            ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2010);
            ctl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2010);
            ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1003_C2010);
            return ctl;
        }
        public object Source_Page1003_C2006()
        {
            return recBank.m_KontoNr;
        }
        /// <summary>
        /// Bank account number editing is only enabled for bank accounts (type "S", KzKasse "B").
        /// </summary>
        public bool Enable_Page1003_C2006()
        {
            return Data.m_Typ == "S" && Data.m_KzKasse == "B";
        }
        /// <summary>
        /// Writes the account number into the bank entry; without a positioned entry a new one is
        /// inserted for this account with empty bank code and name.
        /// </summary>
        public void OnValidate_Page1003_C2006()
        {
            int mControlID = 0;
            string mValue = "";
            mControlID = 2006;
            mValue = FORM.SubForm.GetControlData(mControlID);
            recBank.o_KontoNr = UCase(mValue);
            // eintrag anlegen wenn noch keiner vorhanden
            if (recBank.Recno <= 0)
            {
                recBank.o_FibuKonto = Data.m_Konto;
                recBank.o_BLZ = "";
                recBank.o_Bankname = "";
                recBank.Insert();
            }
            else
            {
                recBank.Update();
            }
        }

        private IVbsEdit Create_Page1003_IVbsEdit_2006()
        {
            IVbsEdit ctl = FORM.Create_IVbsEdit("C2006");
            ctl.Text = "Bankkontonr.";
            ctl.x = 240;
            ctl.y = 14;
            ctl.cx = 60;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.TextLimit = 10;
            ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2006);
            ctl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2006);
            ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1003_C2006);
            return ctl;
        }
        public object Source_Page1003_C2007()
        {
            // The bank code is displayed grouped by FormatBLZ.
            return FormatBLZ(recBank.m_BLZ);
        }
        public void OnValidate_Page1003_C2007()
        {
            int mControlID = 0;
            string mValue = "";
            mControlID = 2007;
            mValue = FORM.SubForm.GetControlData(mControlID);
        }

        private IVbsEdit Create_Page1003_IVbsEdit_2007()
        {
            IVbsEdit ctl = FORM.Create_IVbsEdit("C2007");
            ctl.Text = "Bankleitzahl";
            ctl.x = 240;
            ctl.y = 28;
            ctl.cx = 60;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.BackColor = 12632256;
            ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2007);
            ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1003_C2007);
            return ctl;
        }
        public object Source_Page1003_C2009()
        {
            return "";
        }
        public bool Enable_Page1003_C2009()
        {
            return Data.m_KzKasse == "B";
        }
        /// <summary>
        /// Looks up a bank by code and copies code and name into the bank entry, inserting an entry
        /// for this account with empty account number when none is positioned.
        /// </summary>
        public void OnClick_Page1003_C2009()
        {
            IBankleitzahlen OKBANK = BSH.Main.Search_BLZ(this, recBank.m_BLZ);
            if (!SYSTEM.IsEmpty(OKBANK))
            {
                recBank.o_BLZ = OKBANK.m_BLZ;
                recBank.o_Bankname = OKBANK.m_Bankname;
                if (recBank.Recno <= 0)
                {
                    recBank.o_FibuKonto = Data.m_Konto;
                    recBank.o_KontoNr = "";
                    recBank.Insert();
                }
                else
                {
                    recBank.Update();
                }
                UpdateSubform();
            }
        }

        private IVbsIconButton Create_Page1003_IVbsIconButton_2009()
        {
            IVbsIconButton ctl = FORM.Create_IVbsIconButton("C2009");
            ctl.Text = "..\\icons\\32help.ico";
            ctl.Tooltip = "Bankleitzahl suchen";
            ctl.x = 302;
            ctl.y = 28;
            ctl.cx = 12;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2009);
            ctl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2009);
            return ctl;
        }
        public object Source_Page1003_C2008()
        {
            return recBank.m_Bankname;
        }
        public void OnValidate_Page1003_C2008()
        {
            // hier wird geprÅft ob der InputText gÅltig ist.
        }

        private IVbsEdit Create_Page1003_IVbsEdit_2008()
        {
            IVbsEdit ctl = FORM.Create_IVbsEdit("C2008");
            ctl.Text = "Bankname";
            ctl.x = 240;
            ctl.y = 42;
            // The bank name edit gets a negative width, the same kind of value used for grid sizes
            // on the other pages.
            ctl.cx = -8;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.BackColor = 12632256;
            ctl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2008);
            ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1003_C2008);
            return ctl;
        }

        // TOOLBAR
        public void OnSelect_Toolbar()
        {
            FORM.SetSubForm("Toolbar", 0, 0);
            UpdateSubform();
        }
        public object Source_Toolbar_C2003()
        {
            // The combo's shown value comes from SelectFilterCombo, which also fills it on first
            // use.
            return SelectFilterCombo(GetComboBox(Toolbar, 2003));
        }
        /// <summary>
        /// Maps the chosen combo text to a filter, key prefix length and index: two-letter filters
        /// use length 2 and index 5, "S" and "P" length 1 and index 0, anything else no filter. The
        /// grid then goes to its top row and the row-change logic reruns, since Insert depends on
        /// the filter.
        /// </summary>
        public void OnChange_Toolbar_C2003()
        {
            switch (GetComboBox(Toolbar, 2003).CbSelectedText)
            {
            case "Banken":
                cCurrentKeyFilter = "SB";
                FORM.KeyFilterLen = 2;
                DATA.CurrentKey = 5;
                break;
            case "Kassen":
                cCurrentKeyFilter = "SK";
                FORM.KeyFilterLen = 2;
                DATA.CurrentKey = 5;
                break;
            case "Umsatzsteuer":
                cCurrentKeyFilter = "SU";
                FORM.KeyFilterLen = 2;
                DATA.CurrentKey = 5;
                break;
            case "Sachkonten N":
                cCurrentKeyFilter = "SN";
                FORM.KeyFilterLen = 2;
                DATA.CurrentKey = 5;
                break;
            case "Sachkonten *":
                cCurrentKeyFilter = "S";
                FORM.KeyFilterLen = 1;
                DATA.CurrentKey = 0;
                break;
            case "Kreditoren":
                cCurrentKeyFilter = "PL";
                FORM.KeyFilterLen = 2;
                DATA.CurrentKey = 5;
                break;
            case "Personen":
                cCurrentKeyFilter = "P";
                FORM.KeyFilterLen = 1;
                DATA.CurrentKey = 0;
                break;
            default:
                // unterscheidung nach anfang des kontos s=sachkonto, p=person
                // filterfunktion gibt es im Æbergeordneten Dialog nicht mehr
                // nicht die richtige ebene
                cCurrentKeyFilter = "";
                FORM.KeyFilterLen = 0;
                DATA.CurrentKey = 0;
                break;
        }
            DATA.GoTop();
            Grid_OnRecordChange();
            Toolbar.UpdateControls();
        }
        public object Source_Toolbar_C2001()
        {
            return mToSearch;
        }
        /// <summary>
        /// Restarts the search timer with interval 50 whenever the trimmed, upper-cased text really
        /// changes, so rapid typing leads to one search after the pause.
        /// </summary>
        public void OnChange_Toolbar_C2001()
        {
            string strInput = "";
            strInput = UCase(RTrim(Toolbar.GetControlText(2001, 50)));
            if (strInput != mToSearch)
            {
                mToSearch = strInput;
                TimerControl_SetIntervall(Toolbar, 2004, 50);
                TimerControl_Start(Toolbar, 2004);
            }
        }

        public object Source_Toolbar_C2002()
        {
            return "";
        }
        public void OnValidate_Toolbar_C2002()
        {
            // hier wird geprÅft ob der InputText gÅltig ist.
        }

        public object Source_Toolbar_C2004()
        {
            return "";
        }
        /// <summary>
        /// The timer is stopped before the search is posted, so each pause triggers only one
        /// DoSearchData.
        /// </summary>
        public void OnClick_Toolbar_C2004()
        {
            TimerControl_Stop(Toolbar, 2004);
            FORM.PostEvent("DoSearchData");
        }


        /// <summary>
        /// Creates a Sachkonto through the modal Kontenplan page 2104 with the given kind as
        /// filter. tmpRecord wraps the dialog's data record before the dialog runs; OnCmdAccept
        /// seeks that record to the chosen row, so after success tmpRecord is on it. Cancel returns
        /// null.
        /// </summary>
        private IKontenplan Sachkonto_Anlegen(string cTypFilter)
        {
            craftsBase.Modules.CVbsDialogParameters ctlParam = new craftsBase.Modules.CVbsDialogParameters(this, "Kontenplan");
            IKontenplan tmpRecord = new CKontenplan(ctlParam.m_Data);
            ctlParam.m_TypFilter = cTypFilter;
            ctlParam.m_bModal = true;
            RunModalPage(2104, ctlParam);
            if (!ctlParam.m_Success)
            { return null; }
            return tmpRecord;
        }

        /// <summary>
        /// Asks for a target account to move the current account to; the menu lists the same-type
        /// target first. Cancel, no target, the account itself or declining the confirmation return
        /// false; after confirmation only a message is shown, and the result is false as well.
        /// </summary>
        public bool KontoAufloesen()
        {
            bool KontoAufloesen = false;
            string BsMenu = "";
            IKontenplan tmpNeu = null;
            BsMenu = "";
            if (Data.m_Typ == "P")
            {
                BsMenu = "102 auf anderes &Personenkonto übertragen;101 auf &Sachkonto übertragen;-;100 Abbrechen;";
            }
            else
            {
                BsMenu = "101 auf anderes &Sachkonto übertragen;102 auf &Personenkonto übertragen;-;100 Abbrechen;";
            }
            tmpNeu = null;
            switch (GetMenuChoice(BsMenu))
            {
            case 101:
                tmpNeu = BSH.Main.Search_Sachkonto2(this, "", "");
                break;
            case 102:
                tmpNeu = BSH.Main.Search_Personenkonto(this, "");
                break;
            default:
                return KontoAufloesen;
            }
            // delete confirm box
            if (tmpNeu == null)
            { return KontoAufloesen; }
            if (tmpNeu.m_Typ == Data.m_Typ && tmpNeu.m_Konto == Data.m_Konto)
            { return KontoAufloesen; }
            if ("Yes" != Confirm("NoNoYes", "Konto " + Data.m_Name + " jetzt auflösen ?"))
            { return KontoAufloesen; }

            Confirm("", "Die Funktion KontoAufloesen() ist nicht implementiert.");

            return KontoAufloesen;
        }

        // AUTO BEGIN: Create SubForm - do not delete or change!
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            // Maps a subform name to its builder; unknown names give null.
            switch (bsName)
            {
                case "Page1001" : return CreateSubForm_Page1001();
                case "Page1002" : return CreateSubForm_Page1002();
                case "Page1003" : return CreateSubForm_Page1003();
                case "Toolbar" : return CreateSubForm_Toolbar();
                default: return null;
            }
        }

        public override string GetAutoDlgPages()
        {
            // All three pages are listed here; OnInit narrows DlgPages by filter.
            string which = "Page1001;Page1002;Page1003;";
            return which;
        }

        /// <summary>
        /// Builds the postings page with two grids; OnBeforeCreateSubFormControl can refuse each
        /// control, and OnAfterCreateSubFormControl sees each one after it is added.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1001()
        {
            ICraftsSubForm subForm = FORM.Create_SubForm("Page1001");

            // Control C2001   "[IVbsSubFormGrid]" : IVbsSubFormGrid()
            if (OnBeforeCreateSubFormControl(subForm, 2001))
            {
                IVbsSubFormGrid ctl2001 = Create_Page1001_IVbsSubFormGrid_2001();
                subForm.AddControl(ctl2001);
                OnAfterCreateSubFormControl(subForm, 2001, ctl2001);
            }

            // Control C2002   "[IVbsSubFormGrid]" : IVbsSubFormGrid()
            if (OnBeforeCreateSubFormControl(subForm, 2002))
            {
                IVbsSubFormGrid ctl2002 = Create_Page1001_IVbsSubFormGrid_2002();
                subForm.AddControl(ctl2002);
                OnAfterCreateSubFormControl(subForm, 2002, ctl2002);
            }

             return subForm;
        }
        /// <summary>
        /// Postings grid keyed by type plus account (key 0, 9 characters), with its layout read
        /// from section Page1001 of the form's ini profile.
        /// </summary>
        private IVbsSubFormGrid Create_Page1001_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid ctl2001 = FORM.Create_IVbsSubFormGrid("C2001");
            ctl2001.Text = "..\\VBS\\FM002114.ini;Page1001;C2001;";
            ctl2001.x = 2;
            ctl2001.y = 2;
            ctl2001.cx = -182;
            ctl2001.cy = -2;
            ctl2001.Visible = true;
            ctl2001.Enabled = true;
            ctl2001.TabStop = true;
            ctl2001.TableName = "BUCHUNGSZEILEN";
            ctl2001.CurrentKey = 0;
            ctl2001.KeyFilterLen = 9;
            ctl2001.InvertOrder = false;
            ctl2001.OnDesign += new __OnGridDesignHandler__( OnDesignGridLayout);
            ctl2001.OnCalcUserColumn += new __OnCalcUserColumnHandler__( CalcUserCol_Page1001_C2001);
            ctl2001.OnInsert += new __OnInsertHandler__( OnInsert_Page1001_C2001);
            ctl2001.OnDelete += new __OnDeleteHandler__( OnDelete_Page1001_C2001);
            ctl2001.OnGetSource += new __OnGetSourceHandler__( Source_Page1001_C2001);
            ctl2001.OnValidate2 += new __OnValidate2Handler__( OnValidate_Page1001_C2001);
            ctl2001.OnChange += new __OnChangeHandler__( OnChange_Page1001_C2001);
            // OnAfterInit runs after all handlers are attached, so initialisation already sees
            // them.
            ctl2001.OnAfterInit();
            return ctl2001;
        }
        /// <summary>
        /// Second postings grid keyed by transaction number (key 1, 8 characters) and refreshed by
        /// OnChange_Page1001_C2001.
        /// </summary>
        private IVbsSubFormGrid Create_Page1001_IVbsSubFormGrid_2002()
        {
            IVbsSubFormGrid ctl2002 = FORM.Create_IVbsSubFormGrid("C2002");
            ctl2002.Text = "..\\VBS\\FM002114.INI;Page1001;C2002;";
            ctl2002.x = -180;
            ctl2002.y = 2;
            ctl2002.cx = -2;
            ctl2002.cy = -2;
            ctl2002.Visible = true;
            ctl2002.Enabled = true;
            ctl2002.TabStop = true;
            ctl2002.TableName = "BUCHUNGSZEILEN";
            ctl2002.CurrentKey = 1;
            ctl2002.KeyFilterLen = 8;
            ctl2002.InvertOrder = false;
            ctl2002.OnDesign += new __OnGridDesignHandler__( OnDesignGridLayout);
            ctl2002.OnCalcUserColumn += new __OnCalcUserColumnHandler__( CalcUserCol_Page1001_C2002);
            ctl2002.OnInsert += new __OnInsertHandler__( OnInsert_Page1001_C2002);
            ctl2002.OnDelete += new __OnDeleteHandler__( OnDelete_Page1001_C2002);
            ctl2002.OnGetSource += new __OnGetSourceHandler__( Source_Page1001_C2002);
            ctl2002.OnValidate2 += new __OnValidate2Handler__( OnValidate_Page1001_C2002);
            ctl2002.OnAfterInit();
            return ctl2002;
        }
        private ICraftsSubForm CreateSubForm_Page1002()
        {
            ICraftsSubForm subForm = FORM.Create_SubForm("Page1002");

            // Control C2001   "[IVbsSubFormGrid]" : IVbsSubFormGrid()
            if (OnBeforeCreateSubFormControl(subForm, 2001))
            {
                IVbsSubFormGrid ctl2001 = Create_Page1002_IVbsSubFormGrid_2001();
                subForm.AddControl(ctl2001);
                OnAfterCreateSubFormControl(subForm, 2001, ctl2001);
            }

            // Control C2002   "[IVbsSubFormGrid]" : IVbsSubFormGrid()
            if (OnBeforeCreateSubFormControl(subForm, 2002))
            {
                IVbsSubFormGrid ctl2002 = Create_Page1002_IVbsSubFormGrid_2002();
                subForm.AddControl(ctl2002);
                OnAfterCreateSubFormControl(subForm, 2002, ctl2002);
            }

             return subForm;
        }
        /// <summary>
        /// Addresses on ADRESSSTAMM key 8, filtered by the 8-character account from
        /// Source_Page1002_C2001.
        /// </summary>
        private IVbsSubFormGrid Create_Page1002_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid ctl2001 = FORM.Create_IVbsSubFormGrid("C2001");
            ctl2001.Text = "..\\VBS\\FM002114.ini;Page1002;C2001;";
            ctl2001.x = 2;
            ctl2001.y = 2;
            ctl2001.cx = 150;
            ctl2001.cy = -2;
            ctl2001.Visible = true;
            ctl2001.Enabled = true;
            ctl2001.TabStop = true;
            ctl2001.TableName = "ADRESSSTAMM";
            ctl2001.CurrentKey = 8;
            ctl2001.KeyFilterLen = 8;
            ctl2001.InvertOrder = false;
            ctl2001.OnDesign += new __OnGridDesignHandler__( OnDesignGridLayout);
            ctl2001.OnCalcUserColumn += new __OnCalcUserColumnHandler__( CalcUserCol_Page1002_C2001);
            ctl2001.OnInsert += new __OnInsertHandler__( OnInsert_Page1002_C2001);
            ctl2001.OnDelete += new __OnDeleteHandler__( OnDelete_Page1002_C2001);
            ctl2001.OnGetSource += new __OnGetSourceHandler__( Source_Page1002_C2001);
            ctl2001.OnClick += new __OnDblClickHandler__( OnClick_Page1002_C2001);
            ctl2001.OnValidate2 += new __OnValidate2Handler__( OnValidate_Page1002_C2001);
            ctl2001.OnChange += new __OnChangeHandler__( OnChange_Page1002_C2001);
            ctl2001.OnAfterInit();
            return ctl2001;
        }
        /// <summary>
        /// Documents on BELEGVERZEICHNIS key 5 with a 15-character prefix; RecFilter_Page1002_C2002
        /// hides the document types not listed there.
        /// </summary>
        private IVbsSubFormGrid Create_Page1002_IVbsSubFormGrid_2002()
        {
            IVbsSubFormGrid ctl2002 = FORM.Create_IVbsSubFormGrid("C2002");
            ctl2002.Text = "..\\VBS\\FM002114.INI;Page1002;C2002;";
            ctl2002.x = 154;
            ctl2002.y = 2;
            ctl2002.cx = -2;
            ctl2002.cy = -2;
            ctl2002.Visible = true;
            ctl2002.Enabled = true;
            ctl2002.TabStop = true;
            ctl2002.TableName = "BELEGVERZEICHNIS";
            ctl2002.CurrentKey = 5;
            ctl2002.KeyFilterLen = 15;
            ctl2002.InvertOrder = false;
            ctl2002.OnDesign += new __OnGridDesignHandler__( OnDesignGridLayout);
            ctl2002.OnCalcUserColumn += new __OnCalcUserColumnHandler__( CalcUserCol_Page1002_C2002);
            ctl2002.OnRecordFilter += new __OnRecordFilterHandler__( RecFilter_Page1002_C2002);
            ctl2002.OnInsert += new __OnInsertHandler__( OnInsert_Page1002_C2002);
            ctl2002.OnDelete += new __OnDeleteHandler__( OnDelete_Page1002_C2002);
            ctl2002.OnGetSource += new __OnGetSourceHandler__( Source_Page1002_C2002);
            ctl2002.OnClick += new __OnDblClickHandler__( OnClick_Page1002_C2002);
            ctl2002.OnValidate2 += new __OnValidate2Handler__( OnValidate_Page1002_C2002);
            ctl2002.OnAfterInit();
            return ctl2002;
        }
        /// <summary>
        /// Builds the properties page: a group box, text labels on the left and right columns, and
        /// the edit fields and icon buttons whose handlers are defined above.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1003()
        {
            ICraftsSubForm subForm = FORM.Create_SubForm("Page1003");

            // Control C1001   "[IVbsGroupbox Create_C1001(IVbsGroupbox)]" : IVbsGroupbox()
            if (OnBeforeCreateSubFormControl(subForm, 1001))
            {
                IVbsGroupbox ctl1001 = Create_Page1003_IVbsGroupbox_1001();
                subForm.AddControl(ctl1001);
                OnAfterCreateSubFormControl(subForm, 1001, ctl1001);
            }

            // Control C1002   "[IVbsStatic]" : IVbsStatic()
            if (OnBeforeCreateSubFormControl(subForm, 1002))
            {
                IVbsStatic ctl1002 = Create_Page1003_IVbsStatic_1002();
                subForm.AddControl(ctl1002);
                OnAfterCreateSubFormControl(subForm, 1002, ctl1002);
            }

            // Control C1003   "[IVbsStatic]" : IVbsStatic()
            if (OnBeforeCreateSubFormControl(subForm, 1003))
            {
                IVbsStatic ctl1003 = Create_Page1003_IVbsStatic_1003();
                subForm.AddControl(ctl1003);
                OnAfterCreateSubFormControl(subForm, 1003, ctl1003);
            }

            // Control C1004   "[IVbsStatic]" : IVbsStatic()
            if (OnBeforeCreateSubFormControl(subForm, 1004))
            {
                IVbsStatic ctl1004 = Create_Page1003_IVbsStatic_1004();
                subForm.AddControl(ctl1004);
                OnAfterCreateSubFormControl(subForm, 1004, ctl1004);
            }

            // Control C1008   "[IVbsStatic]" : IVbsStatic()
            if (OnBeforeCreateSubFormControl(subForm, 1008))
            {
                IVbsStatic ctl1008 = Create_Page1003_IVbsStatic_1008();
                subForm.AddControl(ctl1008);
                OnAfterCreateSubFormControl(subForm, 1008, ctl1008);
            }

            // Control C1005   "[IVbsStatic]" : IVbsStatic()
            if (OnBeforeCreateSubFormControl(subForm, 1005))
            {
                IVbsStatic ctl1005 = Create_Page1003_IVbsStatic_1005();
                subForm.AddControl(ctl1005);
                OnAfterCreateSubFormControl(subForm, 1005, ctl1005);
            }

            // Control C1006   "[IVbsStatic]" : IVbsStatic()
            if (OnBeforeCreateSubFormControl(subForm, 1006))
            {
                IVbsStatic ctl1006 = Create_Page1003_IVbsStatic_1006();
                subForm.AddControl(ctl1006);
                OnAfterCreateSubFormControl(subForm, 1006, ctl1006);
            }

            // Control C1007   "[IVbsStatic]" : IVbsStatic()
            if (OnBeforeCreateSubFormControl(subForm, 1007))
            {
                IVbsStatic ctl1007 = Create_Page1003_IVbsStatic_1007();
                subForm.AddControl(ctl1007);
                OnAfterCreateSubFormControl(subForm, 1007, ctl1007);
            }

            // Control C2001   "[IVbsEdit Create_C2001(object)]" : IVbsEdit()
            if (OnBeforeCreateSubFormControl(subForm, 2001))
            {
                IVbsEdit ctl2001 = Create_Page1003_IVbsEdit_2001();
                subForm.AddControl(ctl2001);
                OnAfterCreateSubFormControl(subForm, 2001, ctl2001);
            }

            // Control C2002   "[IVbsEdit Create_C2002(int)]" : IVbsEdit()
            if (OnBeforeCreateSubFormControl(subForm, 2002))
            {
                IVbsEdit ctl2002 = Create_Page1003_IVbsEdit_2002();
                subForm.AddControl(ctl2002);
                OnAfterCreateSubFormControl(subForm, 2002, ctl2002);
            }

            // Control C2004   "[int NONAME(class)]" : IVbsIconButton()
            if (OnBeforeCreateSubFormControl(subForm, 2004))
            {
                IVbsIconButton ctl2004 = Create_Page1003_IVbsIconButton_2004();
                subForm.AddControl(ctl2004);
                OnAfterCreateSubFormControl(subForm, 2004, ctl2004);
            }

            // Control C2011   "[int NONAME(class)]" : IVbsIconButton()
            if (OnBeforeCreateSubFormControl(subForm, 2011))
            {
                IVbsIconButton ctl2011 = Create_Page1003_IVbsIconButton_2011();
                subForm.AddControl(ctl2011);
                OnAfterCreateSubFormControl(subForm, 2011, ctl2011);
            }

            // Control C2003   "[IVbsEdit Create_C2003(object)]" : IVbsEdit()
            if (OnBeforeCreateSubFormControl(subForm, 2003))
            {
                IVbsEdit ctl2003 = Create_Page1003_IVbsEdit_2003();
                subForm.AddControl(ctl2003);
                OnAfterCreateSubFormControl(subForm, 2003, ctl2003);
            }

            // Control C2005   "[int NONAME(class)]" : IVbsIconButton()
            if (OnBeforeCreateSubFormControl(subForm, 2005))
            {
                IVbsIconButton ctl2005 = Create_Page1003_IVbsIconButton_2005();
                subForm.AddControl(ctl2005);
                OnAfterCreateSubFormControl(subForm, 2005, ctl2005);
            }

            // Control C2010   "[IVbsEdit Create_C2010(object)]" : IVbsEdit()
            if (OnBeforeCreateSubFormControl(subForm, 2010))
            {
                IVbsEdit ctl2010 = Create_Page1003_IVbsEdit_2010();
                subForm.AddControl(ctl2010);
                OnAfterCreateSubFormControl(subForm, 2010, ctl2010);
            }

            // Control C2006   "[IVbsEdit Create_C2006(object)]" : IVbsEdit()
            if (OnBeforeCreateSubFormControl(subForm, 2006))
            {
                IVbsEdit ctl2006 = Create_Page1003_IVbsEdit_2006();
                subForm.AddControl(ctl2006);
                OnAfterCreateSubFormControl(subForm, 2006, ctl2006);
            }

            // Control C2007   "[IVbsEdit Create_C2007(object)]" : IVbsEdit()
            if (OnBeforeCreateSubFormControl(subForm, 2007))
            {
                IVbsEdit ctl2007 = Create_Page1003_IVbsEdit_2007();
                subForm.AddControl(ctl2007);
                OnAfterCreateSubFormControl(subForm, 2007, ctl2007);
            }

            // Control C2009   "[int NONAME(class)]" : IVbsIconButton()
            if (OnBeforeCreateSubFormControl(subForm, 2009))
            {
                IVbsIconButton ctl2009 = Create_Page1003_IVbsIconButton_2009();
                subForm.AddControl(ctl2009);
                OnAfterCreateSubFormControl(subForm, 2009, ctl2009);
            }

            // Control C2008   "[IVbsEdit Create_C2008(object)]" : IVbsEdit()
            if (OnBeforeCreateSubFormControl(subForm, 2008))
            {
                IVbsEdit ctl2008 = Create_Page1003_IVbsEdit_2008();
                subForm.AddControl(ctl2008);
                OnAfterCreateSubFormControl(subForm, 2008, ctl2008);
            }

             return subForm;
        }
        private IVbsGroupbox Create_Page1003_IVbsGroupbox_1001()
        {
            IVbsGroupbox ctl1001 = FORM.Create_IVbsGroupbox("C1001");
            ctl1001.Text = "allgemeine Eigenschaften";
            ctl1001.x = 2;
            ctl1001.y = 2;
            ctl1001.cx = -2;
            ctl1001.cy = -2;
            ctl1001.Visible = true;
            ctl1001.Enabled = true;
            return ctl1001;
        }
        private IVbsStatic Create_Page1003_IVbsStatic_1002()
        {
            IVbsStatic ctl1002 = FORM.Create_IVbsStatic("C1002");
            ctl1002.Text = "Bezeichnung";
            ctl1002.x = 8;
            ctl1002.y = 16;
            ctl1002.cx = 40;
            ctl1002.cy = 8;
            ctl1002.Visible = true;
            ctl1002.Enabled = true;
            ctl1002.InputType = craftsInputType.Static;
            return ctl1002;
        }
        private IVbsStatic Create_Page1003_IVbsStatic_1003()
        {
            IVbsStatic ctl1003 = FORM.Create_IVbsStatic("C1003");
            ctl1003.Text = "USt.Schlüssel";
            ctl1003.x = 8;
            ctl1003.y = 30;
            ctl1003.cx = 40;
            ctl1003.cy = 8;
            ctl1003.Visible = true;
            ctl1003.Enabled = true;
            ctl1003.InputType = craftsInputType.Static;
            return ctl1003;
        }
        private IVbsStatic Create_Page1003_IVbsStatic_1004()
        {
            IVbsStatic ctl1004 = FORM.Create_IVbsStatic("C1004");
            ctl1004.Text = "Zielkonto";
            ctl1004.x = 8;
            ctl1004.y = 44;
            ctl1004.cx = 40;
            ctl1004.cy = 8;
            ctl1004.Visible = true;
            ctl1004.Enabled = true;
            ctl1004.InputType = craftsInputType.Static;
            return ctl1004;
        }
        private IVbsStatic Create_Page1003_IVbsStatic_1008()
        {
            IVbsStatic ctl1008 = FORM.Create_IVbsStatic("C1008");
            ctl1008.Text = "JW Abschluß";
            ctl1008.x = 8;
            ctl1008.y = 58;
            ctl1008.cx = 40;
            ctl1008.cy = 8;
            ctl1008.Visible = true;
            ctl1008.Enabled = true;
            ctl1008.InputType = craftsInputType.Static;
            return ctl1008;
        }
        private IVbsStatic Create_Page1003_IVbsStatic_1005()
        {
            IVbsStatic ctl1005 = FORM.Create_IVbsStatic("C1005");
            ctl1005.Text = "Bankkonto";
            ctl1005.x = 198;
            ctl1005.y = 16;
            ctl1005.cx = 40;
            ctl1005.cy = 8;
            ctl1005.Visible = true;
            ctl1005.Enabled = true;
            ctl1005.InputType = craftsInputType.Static;
            return ctl1005;
        }
        private IVbsStatic Create_Page1003_IVbsStatic_1006()
        {
            IVbsStatic ctl1006 = FORM.Create_IVbsStatic("C1006");
            ctl1006.Text = "Bankleitzahl";
            ctl1006.x = 198;
            ctl1006.y = 30;
            ctl1006.cx = 40;
            ctl1006.cy = 8;
            ctl1006.Visible = true;
            ctl1006.Enabled = true;
            ctl1006.InputType = craftsInputType.Static;
            return ctl1006;
        }
        private IVbsStatic Create_Page1003_IVbsStatic_1007()
        {
            IVbsStatic ctl1007 = FORM.Create_IVbsStatic("C1007");
            ctl1007.Text = "Bankname";
            ctl1007.x = 198;
            ctl1007.y = 44;
            ctl1007.cx = 40;
            ctl1007.cy = 8;
            ctl1007.Visible = true;
            ctl1007.Enabled = true;
            ctl1007.InputType = craftsInputType.Static;
            return ctl1007;
        }
        /// <summary>
        /// Builds the toolbar: filter combo 2003, search edit 2001, a disabled hits field 2002 and
        /// the hidden timer 2004 that triggers the delayed search.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            ICraftsSubForm subForm = FORM.Create_SubForm("Toolbar");

            // Control C2003   "[IVbsCombobox]" : IVbsCombobox()
            if (OnBeforeCreateSubFormControl(subForm, 2003))
            {
                IVbsCombobox ctl2003 = Create_Toolbar_IVbsCombobox_2003();
                subForm.AddControl(ctl2003);
                OnAfterCreateSubFormControl(subForm, 2003, ctl2003);
            }

            // Control C2001   "[mToSearch]" : IVbsEdit()
            if (OnBeforeCreateSubFormControl(subForm, 2001))
            {
                IVbsEdit ctl2001 = Create_Toolbar_IVbsEdit_2001();
                subForm.AddControl(ctl2001);
                OnAfterCreateSubFormControl(subForm, 2001, ctl2001);
            }

            // Control C2002   "[IVbsEdit]" : IVbsEdit()
            if (OnBeforeCreateSubFormControl(subForm, 2002))
            {
                IVbsEdit ctl2002 = Create_Toolbar_IVbsEdit_2002();
                subForm.AddControl(ctl2002);
                OnAfterCreateSubFormControl(subForm, 2002, ctl2002);
            }

            // Control C2004   "[Zeitgeber]" : IVbsTimerControl()
            if (OnBeforeCreateSubFormControl(subForm, 2004))
            {
                IVbsTimerControl ctl2004 = Create_Toolbar_IVbsTimerControl_2004();
                subForm.AddControl(ctl2004);
                OnAfterCreateSubFormControl(subForm, 2004, ctl2004);
            }

             return subForm;
        }
        /// <summary>
        /// The combo gets its items from SelectFilterCombo through its source callback and applies
        /// the choice in OnChange_Toolbar_C2003.
        /// </summary>
        private IVbsCombobox Create_Toolbar_IVbsCombobox_2003()
        {
            IVbsCombobox ctl2003 = FORM.Create_IVbsCombobox("C2003");
            ctl2003.Text = "Combobox";
            ctl2003.x = 2;
            ctl2003.y = 3;
            ctl2003.cx = 56;
            ctl2003.cy = 100;
            ctl2003.Visible = true;
            ctl2003.Enabled = true;
            ctl2003.TabStop = true;
            ctl2003.OnGetSource += new __OnGetSourceHandler__( Source_Toolbar_C2003);
            ctl2003.OnChange += new __OnChangeHandler__( OnChange_Toolbar_C2003);
            return ctl2003;
        }
        /// <summary>
        /// Search edit; OnInit gives it focus through Toolbar.FocusControl 2001.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            IVbsEdit ctl2001 = FORM.Create_IVbsEdit("C2001");
            ctl2001.Text = "mToSearch";
            ctl2001.x = 60;
            ctl2001.y = 3;
            ctl2001.cx = -34;
            ctl2001.cy = 12;
            ctl2001.Visible = true;
            ctl2001.Enabled = true;
            ctl2001.TabStop = true;
            ctl2001.OnGetSource += new __OnGetSourceHandler__( Source_Toolbar_C2001);
            ctl2001.OnChange += new __OnChangeHandler__( OnChange_Toolbar_C2001);
            return ctl2001;
        }
        private IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            IVbsEdit ctl2002 = FORM.Create_IVbsEdit("C2002");
            ctl2002.Text = "Treffer";
            ctl2002.x = -32;
            ctl2002.y = 3;
            ctl2002.cx = 30;
            ctl2002.cy = 12;
            ctl2002.Visible = true;
            ctl2002.Enabled = false;
            ctl2002.TabStop = false;
            ctl2002.BackColor = 14869204;
            ctl2002.OnGetSource += new __OnGetSourceHandler__( Source_Toolbar_C2002);
            ctl2002.OnValidate2 += new __OnValidate2Handler__( OnValidate_Toolbar_C2002);
            return ctl2002;
        }
        /// <summary>
        /// Invisible timer; its click handler fires the posted search, and the TimerControl helpers
        /// set its interval, start it and stop it.
        /// </summary>
        private IVbsTimerControl Create_Toolbar_IVbsTimerControl_2004()
        {
            IVbsTimerControl ctl2004 = FORM.Create_IVbsTimerControl("C2004");
            ctl2004.Text = "Zeitgeber";
            ctl2004.x = 30;
            ctl2004.y = 15;
            ctl2004.cx = 46;
            ctl2004.cy = 14;
            ctl2004.Visible = false;
            ctl2004.Enabled = true;
            ctl2004.TabStop = false;
            ctl2004.OnClick += new __OnClickHandler__( OnClick_Toolbar_C2004);
            return ctl2004;
        }
// AUTO END: Create SubForm - do not delete or change!
#endregion

    }
}
