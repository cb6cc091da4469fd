/*
 * Shows the recently used documents of the current workstation and user as a grid over the
 * RecentFiles table, and lets the user open, accept, print or manage them. DalriRioMain configures
 * the form and must run before OnInit, which builds the toolbar and grid and posts OnAfterInit to
 * move to the first row. Each grid row only holds project, document type and document number, so
 * luAmvz resolves it to the full Belege record in the cached rAmvz cursor. Double-click, accept
 * and the context menu all go through that lookup, and they delete the recent entry when the
 * document no longer exists. Status lookups share the single recLuBelegStatus record, and each
 * lookup repositions it for every caller.
 */
namespace dalririo.translated
{
    using System;
    using System.Runtime.InteropServices;
    using craftsBase.Interfaces;
    using craftsBase.Modules;
    using DATAFM = craftsMgt.Database;
    using craftsMgt.Database;
    using saRecordLib;

    /// <summary>
    /// FM000078: Formular für zuletzt verwendete Belege
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("7435426D-10C0-4B3A-9CA3-BF800004BD21")]
    public class fm000078_code : CVbsFormModule, Ifm000078_code
    {
        /// <summary>
        /// Only passes the shell object to the base class; all form configuration happens later in
        /// DalriRioMain and OnInit.
        /// </summary>
        public fm000078_code(CVbsBsh param_Bsh)
            : base(param_Bsh)
        {
        }

        /// <summary>
        /// Creates the typed RecentFiles wrapper around DATA on first access and returns that same
        /// instance afterwards, so its fields follow whatever row the grid is currently positioned
        /// on.
        /// </summary>
        private DATAFM.IRecentFiles Data
        {
            get
            {
                if (m_DataProxy == null)
                {
                    m_DataProxy = new DATAFM.CRecentFiles(DATA);
                }
                return m_DataProxy;
            }
        }

        /// <summary>
        /// When the caller opened the form with a parameter, that parameter is a Belege record, and
        /// it is cast to that type here; without a parameter this returns null.
        /// </summary>
        private DATAFM.IBelege Param
        {
            get
            {
                if (PARAM == null)
                {
                    return null;
                }
                return (DATAFM.IBelege)PARAM;
            }
        }

        /// <summary>
        /// Holds the wrapper built by Data; it stays null until Data is first read.
        /// </summary>
        private DATAFM.IRecentFiles m_DataProxy;

        /// <summary>
        /// OnInit sets this to true when a form parameter exists; it switches double-click between
        /// accepting and opening, and it turns off printing and the context menu.
        /// </summary>
        private bool bModal
        {
            get
            {
                return m_bModal;
            }
            set
            {
                m_bModal = value;
            }
        }
        private bool m_bModal;

        private ICraftsSubForm Toolbar
        {
            get
            {
                return m_Toolbar;
            }
            set
            {
                m_Toolbar = value;
            }
        }
        private ICraftsSubForm m_Toolbar;

        /// <summary>
        /// Holds the computer name cut or padded by KeyStr to 20 characters; it forms the first
        /// part of the key prefix for new rows.
        /// </summary>
        private string bsComputer
        {
            get
            {
                return m_bsComputer;
            }
            set
            {
                m_bsComputer = value;
            }
        }
        private string m_bsComputer;

        /// <summary>
        /// Holds the login name at 50 characters; together with the 20-character computer name it
        /// makes the 70-character prefix that KeyFilterLen expects.
        /// </summary>
        private string bsLoginName
        {
            get
            {
                return m_bsLoginName;
            }
            set
            {
                m_bsLoginName = value;
            }
        }
        private string m_bsLoginName;

        /// <summary>
        /// Lookup cursor for luAmvz. It keeps the last document found, so a repeated lookup for the
        /// same key skips the index search, and a Recno of 0 means that no document matched.
        /// </summary>
        public DATAFM.IBelege rAmvz
        {
            get
            {
                return m_rAmvz;
            }
            set
            {
                m_rAmvz = value;
            }
        }
        private DATAFM.IBelege m_rAmvz;

        /// <summary>
        /// A single status record shared by every status lookup; luBelegStatus and luDestStatus
        /// reposition it and return this same instance, so a later lookup replaces what an earlier
        /// caller read.
        /// </summary>
        private DATAFM.IStatusfelder recLuBelegStatus
        {
            get
            {
                return m_recLuBelegStatus;
            }
            set
            {
                m_recLuBelegStatus = value;
            }
        }
        private DATAFM.IStatusfelder m_recLuBelegStatus;

        /// <summary>
        /// Caches the phase texts as one semicolon-separated string of 100 tokens; an empty string
        /// means the list has not been built yet, and DalriRioMain resets it to empty.
        /// </summary>
        private string m_BauPhaseList
        {
            get
            {
                return m_m_BauPhaseList;
            }
            set
            {
                m_m_BauPhaseList = value;
            }
        }
        private string m_m_BauPhaseList;

        public override void DalriRioMain()
        {

            // Opens the Belege record that luAmvz uses to resolve grid rows to documents.
            rAmvz = Create_Belege();
            // KeyStr brings both values to fixed widths (20 and 50) so the concatenated prefix
            // always has the same length.
            bsComputer = KeyStr(BSH.Main.ComputerName, 20);
            bsLoginName = KeyStr(BSH.Main.LoginName, 50);
            FORM.Messages = true;
            FORM.Profile = "..\\VBS\\FM000078.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;
            FORM.TableName = "RecentFiles";
            FORM.GridName = "RecentFiles";
            FORM.RecordFilter = false;
            // 70 equals 20 + 50 from bsComputer and bsLoginName, so the filter length covers
            // exactly the prefix that Grid_GenKeyPrefix produces.
            FORM.KeyFilterLen = 70;
            FORM.SubFormVisible = false;
            FORM.GridVisible = true;
            // Opens the status record that every status lookup in this form shares.
            recLuBelegStatus = Create_Statusfelder();
            m_BauPhaseList = "";
            return;
        }

        private fm000078_code ThisObject()
        {
            return this;
        }

        public override int GetFormNo()
        {
            return 78;
        }

        /// <summary>
        /// The enable flags must be set after the toolbar exists so it reflects them, and the grid
        /// is positioned only when SetupGrid succeeds.
        /// </summary>
        public override void OnInit()
        {
            // A parameter means the form was opened to pick a document, so it runs modal and
            // offers Accept.
            if (FORM.ParamExists)
            {
                bModal = true;
            }
            else
            {
                bModal = false;
            }
            FORM.CreateToolbar();
            Toolbar = FORM.Toolbar;
            // Refreshes the toolbar controls right after creation; the enable flags below are
            // assigned after this call.
            Toolbar.UpdateControls();
            FORM.AcceptEnabled = bModal;
            FORM.InsertEnabled = true;
            FORM.DeleteEnabled = true;
            FORM.SaveEnabled = false;
            // Printing is offered only when the form is not used for picking a document.
            FORM.PrintEnabled = !bModal;
            if (FORM.SetupGrid())
            {
                // Selects index 1 before the posted OnAfterInit moves to the first row, so GoTop
                // runs on that index.
                DATA.CurrentKey = 1;
                // Posting defers the positioning until initialisation has finished, instead of
                // calling OnAfterInit directly.
                FORM.PostEvent("OnAfterInit");
            }
            return;

        }

        public void OnAfterInit()
        {
            // Runs through the event posted by OnInit and only after SetupGrid succeeded.
            DATA.GoTop();
            return;

        }

        public override void OnExit()
        {
            // Detaches any subform with an empty name and zero sizes when the form closes.
            FORM.SetSubForm("", 0, 0);
            return;

        }

        public override void Grid_OnProperties()
        {
            // Properties opens the full context menu, while printing opens only the print part
            // (bAllFunction false); both are skipped in modal mode.
            OnPropertiesEx(true);
            return;

        }

        public override void Grid_OnPrint()
        {
            OnPropertiesEx(false);
            return;

        }

        public override void Grid_OnDblClk()
        {
            // In modal mode a double-click picks the document for the caller; otherwise it opens
            // the document or project.
            if (bModal)
                OnCmdAccept();
            else
                OnDefaultAction();
            return;
        }

        public override void OnCmdInsert()
        {
            // Both flags are checked again because the command can arrive while the grid is hidden
            // or inserting is disabled.
            if (FORM.InsertEnabled && FORM.GridVisible)
                DATA.Insert();
            return;
        }

        public override void OnCmdDelete()
        {
            if (FORM.DeleteEnabled && FORM.GridVisible)
                DATA.Delete();
            return;
        }

        public override void OnCmdPrint()
        {
            OnPropertiesEx(false);
            return;
        }

        public override void OnCmdAccept()
        {
            // Resolves the current recent-file row to its document before deciding anything.
            luAmvz(Data.m_PrjNr, Data.m_BelArt, Data.m_BelNr);
            // The document behind this entry no longer exists, so the stale recent entry is
            // removed and the form stays open, even in modal mode.
            if (rAmvz.Recno == 0)
            {
                DATA.Delete();
                return;
            }
            // Positions the caller's parameter record on the chosen document, so the caller finds
            // the pick there, and refreshes that document in the recent list.
            if (FORM.AcceptEnabled && Data.Recno > 0 && FORM.ParamExists)
            {
                Param.SeekTo(rAmvz.Recno);
                BSH.Main.AddBelegToRecentFiles(Param);
            }
            if (bModal)
                FORM.EndModal();
        }

        public void OnDefaultAction()
        {
            // The same stale-entry handling as in OnCmdAccept: it resolves the row and removes it
            // when its document is gone.
            luAmvz(Data.m_PrjNr, Data.m_BelArt, Data.m_BelNr);
            if (rAmvz.Recno == 0)
            {
                DATA.Delete();
                return;
            }
            // Type " 0" (two characters with a leading space) marks a project entry, which opens
            // the project window instead of a document.
            if (rAmvz.m_BELEGART == " 0")
            {
                BSH.Main.ProjektOeffnen(Data.m_PrjNr);
                return;
            }
            // Only types 1 to 40 whose phase starts with 0, 1 or 3 are opened, for example type "
            // 5" with phase "0x"; any other combination does nothing, and a disabled type shows a
            // message.
            if (SYSTEM.CastLong(rAmvz.m_BELEGART) >= 1 && SYSTEM.CastLong(rAmvz.m_BELEGART) <= 40)
            {
                if (KeyStr(rAmvz.m_PHASE, 1) == "0" || KeyStr(rAmvz.m_PHASE, 1) == "3" || KeyStr(rAmvz.m_PHASE, 1) == "1")
                {
                    if (BSH.Main.IsBelegArtEnabled(rAmvz.m_BELEGART))
                    {
                        BSH.BelegBearbeiten(rAmvz.m_PRJNR, rAmvz.m_BELEGART, rAmvz.m_BELEGNR);
                        return;
                    }
                    Confirm("", "Diese Belegart ist nicht erlaubt.");
                }
            }
            return;
        }

        public bool IsBelegArtRelevant(string bsBa)
        {
            // Converts the type to a number and accepts every value up to 40 except 20; for
            // example "20" gives false and " 7" gives true.
            int a = 0;
            a = SYSTEM.CastLong(bsBa);
            return a <= 40 && !(a == 20);
        }

        public string CalcUserCol_BelegGrid(object oCtl, int nColID)
        {
            // Wraps the inner record of the untyped grid control as CBelege so the typed method
            // can read its fields; a null control is passed on as null.
            return private_CalcUserCol_BelegGrid((oCtl != null) ? new CBelege(((IsaRecord)oCtl).innerRecord) : null, nColID);
        }
        private string private_CalcUserCol_BelegGrid(DATAFM.IBelege oCtl, int nColID)
        {
            // Maps a Belege grid column id to display text; every case except the default reads
            // fields from oCtl.
            string a = "";
            switch (nColID)
            {
                case 2003:
                    // Builds the date as day.month plus the last two characters of the year, taken
                    // by Right.
                    a = oCtl.x_TAG + "." + oCtl.x_MONAT + "." + Right(oCtl.x_JAHR, 2);
                    break;
                case 2004:
                    a = BSH.Main.CalcBelArtPicture(oCtl.x_BELEGART);
                    break;
                case 2005:
                    a = BSH.Main.CalcBelStatusPicture(oCtl.x_PHASE);
                    break;
                case 2007:
                    // Shows the integer value of the document's SHOW-WEB status, which the shared
                    // status record provides after the lookup.
                    a = CStr(luBelegStatus2(oCtl, "SHOW-WEB").m_StWertI);
                    break;
                case 2013:
                    a = GetBauPhaseText(oCtl.x_BAUPHAAKT);
                    break;
                case 2014:
                    // The return value is not used because the lookup positions the shared
                    // recLuBelegStatus, and the next line reads that record.
                    luBelegStatus2(oCtl, "TRANSACTIO");
                    // Non-empty status text means that transaction backup data exists, so the
                    // column shows when it was taken; otherwise the column stays blank.
                    if (recLuBelegStatus.m_StText != "")
                        a = recLuBelegStatus.m_StDateTime;
                    else
                        a = "";
                    break;
                default:
                    // Unknown ids show "Column " followed by the id formatted to width 4, which
                    // makes unmapped columns visible.
                    a = "Column " + SYSTEM.FormatLong(nColID, 4);
                    break;
            }
            return a;
        }

        /// <summary>
        /// Builds the context menu as a string of "id text;" entries with "-;" as separators, lets
        /// the user choose, and runs the action. When a condition fails, the text of the entry
        /// starts with "-". The result is true only for 401, or when the special functions submenu
        /// returns true; OnPropertiesEx then calls OnDefaultAction.
        /// </summary>
        private bool OnKontext_BelegGrid2(DATAFM.IBelege oGrid, IsaGridRecord oGrid2, bool bPrint, bool bFunktions)
        {
            string tmpName = "";
            bool fEditTable = false;
            string sFltString = "";
            IBeleg_vbs cBeleg;
            BelBuch objBelBuch;
            bool bOhneAvis = false;
            int nChoice = default;
            int nBookmark = default;

            // Re-reads the record so the phase and booking flags checked below are current.
            oGrid.Refresh();
            // A click in the phase column (2013) lets the user pick a construction phase, but only
            // for documents whose phase starts with "0"; the menu is not shown in that case.
            if (!SYSTEM.IsEmpty(oGrid2) && oGrid2.CurrentColumn == 2013)
            {
                if (KeyStr(oGrid.m_PHASE, 1) == "0")
                {
                    oGrid.o_BAUPHAAKT = SelectBauPhase(oGrid, oGrid.m_BAUPHAAKT);
                    oGrid.Update();
                }
                return false;
            }
            fEditTable = false;
            tmpName = "";
            if (bFunktions)
            {
                // Open is offered only for phase "0" and a document type that is enabled.
                if (KeyStr(oGrid.m_PHASE, 1) == "0" && BSH.Main.IsBelegArtEnabled(oGrid.m_BELEGART))
                    tmpName += "401 Ö&ffnen;";
                else
                    tmpName += "401 -Öffnen;";
                if (!SYSTEM.IsEmpty(oGrid2))
                    tmpName += "402 Neuer Beleg;";
                // Delete takes the "-" form when the document is locked (phase "1"), already
                // booked, or when there is no grid record.
                if (KeyStr(oGrid.m_PHASE, 1) == "1" || oGrid.m_VERBUCHT || SYSTEM.IsEmpty(oGrid2))
                    tmpName += "403 -Beleg Löschen;";
                else if (BSH.Main.IsBelegArtEnabled(oGrid.m_BELEGART))
                    tmpName += "403 Beleg &Löschen;";
                else
                    tmpName += "403 -Beleg Löschen;";
                // Project window and duplicate entries appear only when a document record is
                // positioned.
                if (oGrid.Recno > 0)
                {
                    tmpName += "-;";
                    tmpName += "404 Projektfenster;";
                    tmpName += "405 Duplizieren...;";
                }
                tmpName += "-;";
            }
            if (bPrint)
            {
                if (KeyStr(oGrid.m_PHASE, 1) == "0")
                    tmpName += "101 Seiten&vorschau;";
                else
                    tmpName += "101 -Seitenvorschau;";
                // The summary and short calculation reports are offered only for types 0 to 9 in
                // phase "0"; entry 105 is added only for the Win32 client type.
                if (SYSTEM.CastLong(oGrid.m_BELEGART) >= 0 && SYSTEM.CastLong(oGrid.m_BELEGART) <= 9 && KeyStr(oGrid.m_PHASE, 1) == "0")
                {
                    tmpName += "103 &Zusammenstellung;104 &Kalkulation (kurz);";
                    if (BSH.Main.ClientType == "Win32")
                        tmpName += "105 Auf&maßspiegel;";
                }
                else
                {
                    tmpName += "103 -Zusammenstellung;104 -Kalkulation (kurz);";
                    if (BSH.Main.ClientType == "Win32")
                        tmpName += "105 -Aufmaßspiegel;";
                }
                // The two statistics entries appear only when the user holds the right tested by
                // TestRight("HWP500").
                if (BSH.Main.TestRight("HWP500"))
                {
                    tmpName += "107 Statistik nach Belegen;";
                    tmpName += "108 Statistik nach Positionen;";
                }
                tmpName += "106 &Journal;";
            }
            // The separator goes between the print block and the functions block only when both
            // are present; & on two booleans yields the same result as &&.
            if (bFunktions & bPrint)
                tmpName += "-;";
            if (bFunktions)
            {
                if (KeyStr(oGrid.m_PHASE, 1) == "0")
                    tmpName += "202 &XML exportieren;";
                else
                    tmpName += "202 -XML exportieren;";
                // Import takes the "-" form once the first phase digit is 3 or more; for example
                // "2" gives 2 < 3, so the entry is offered.
                if (SYSTEM.CastLong(KeyStr(oGrid.m_PHASE, 1)) < 3)
                    tmpName += "203 XML importieren;";
                else
                    tmpName += "203 -XML importieren;";
                tmpName += "-;";
                if (KeyStr(oGrid.m_PHASE, 1) == "1")
                    tmpName += "301 Sperre auf&heben;";
                else
                    tmpName += "301 -Sperre aufheben;";
                // Booking into the journal requires an unlocked document of type 1 to 4 that is
                // marked to be booked and is not booked yet.
                if (KeyStr(oGrid.m_PHASE, 1) != "1" && SYSTEM.CastLong(oGrid.m_BELEGART) >= 1 && SYSTEM.CastLong(oGrid.m_BELEGART) <= 4 && oGrid.m_ZUVERBUCH && !oGrid.m_VERBUCHT)
                    tmpName += "302 In &Kladde verbuchen;";
                else
                    tmpName += "302 -In Kladde verbuchen;";
                if (KeyStr(oGrid.m_PHASE, 1) != "1" && SYSTEM.CastLong(oGrid.m_BELEGART) >= 1 && SYSTEM.CastLong(oGrid.m_BELEGART) <= 4)
                    tmpName += "303 In &Mahnwesen übernehmen;";
                else
                    tmpName += "303 -In Mahnwesen übernehmen;";
                if (KeyStr(oGrid.m_PHASE, 1) != "1" && !oGrid.m_VERBUCHT)
                    tmpName += "306 als verbucht markieren;";
                else
                    tmpName += "306 -als verbucht markieren;";
                tmpName += "-;";
                tmpName += "501 Aktualisieren;";
                if (oGrid.Recno != 0)
                    tmpName += "502 Sonderfunktionen;";
            }
            // GetMenuChoice returns the id of the chosen entry; any value that no case handles
            // does nothing.
            nChoice = GetMenuChoice(tmpName);
            switch (nChoice)
            {
                case 101: // 101 Seitenvorschau;
                    TmpBelMain.BelegDrucken(this, oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR); // 101 Seitenvorschau;
                    break;
                case 103: // 103 *Zusammenstellung;104 Kalkulation (kurz);105 *Aufmaßspiegel;
                    // The filter key is 18 characters long: project 8, type 2 and number 8, which
                    // is the same layout luAmvz searches with.
                    sFltString = "FltKey=" + KeyStr(oGrid.m_PRJNR, 8) + KeyStr(oGrid.m_BELEGART, 2) + KeyStr(oGrid.m_BELEGNR, 8);
                    BSH.ReportCall(this, 402, sFltString);
                    break;
                case 104: // 103 Zusammenstellung;*104 Kalkulation (kurz);105 *Aufmaßspiegel;
                    // When the totals are not marked exact, the user may first recalculate them:
                    // the document is opened, marked exact, recalculated, saved and closed.
                    // WaitCount is raised around this work and lowered again even when Open fails.
                    if (!oGrid.m_EXACT && Confirm("YesNo", "Belegsummen aktualisieren?") == "Yes")
                    {
                        WaitCount++;
                        cBeleg = new Beleg_vbs(this);
                        if (!SYSTEM.IsEmpty(cBeleg))
                        {
                            if (cBeleg.Open(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR))
                            {
                                cBeleg.Vorlauf.m_EXACT = true;
                                cBeleg.Vorlauf.Update();
                                cBeleg.SummenAktuell();
                                cBeleg.Save();
                                cBeleg.Close();
                            }
                            WaitCount--;
                        }
                    }
                    // Unlike case 103, this filter string ends with a semicolon.
                    sFltString = "FltKey=" + KeyStr(oGrid.m_PRJNR, 8) + KeyStr(oGrid.m_BELEGART, 2) + KeyStr(oGrid.m_BELEGNR, 8) + ";";
                    BSH.ReportCall(this, 404, sFltString);
                    break;
                case 105: // 103 Zusammenstellung;104 Kalkulation (kurz);*105 Aufmaßspiegel;
                    sFltString = "FltKey=" + KeyStr(oGrid.m_PRJNR, 8) + KeyStr(oGrid.m_BELEGART, 2) + KeyStr(oGrid.m_BELEGNR, 8) + ";";
                    BSH.ReportCall(this, 406, sFltString);
                    break;
                case 107:
                    sFltString = "pProjekt=" + KeyStr(oGrid.m_PRJNR, 8) + ";";
                    BSH.ReportCall(this, 8100, sFltString);
                    break;
                case 108:
                    sFltString = "pBelegFlt=" + KeyStr(oGrid.m_PRJNR, 8) + KeyStr(oGrid.m_BELEGART, 2) + KeyStr(oGrid.m_BELEGNR, 8) + ";";
                    BSH.ReportCall(this, 8101, sFltString);
                    break;
                case 106: // 106 &Journal;
                    BelegGrid_Journal(oGrid);
                    break;
                case 202: // 202 &XML exportieren;
                    BelegExport_XML(oGrid);
                    break;
                case 203: // 203 XML importieren;
                    BelegImport_XML(oGrid);
                    // After the import the record number is kept, the cursor goes to the top, and
                    // then it seeks back, so the grid re-reads the possibly changed document; a
                    // record number of 0 leaves it at the top.
                    nBookmark = oGrid.Recno;
                    oGrid.GoTop();
                    if (nBookmark > 0)
                    {
                        oGrid.SeekTo(nBookmark);
                    }
                    break;
                case 301: // 301 Sperre aufheben;
                    BelegSperreAufheben(oGrid, oGrid2);
                    break;
                case 302: // 302 In Kladde verbuchen;
                    // Booking is refused until the setting read by GetFS_Bool(6170) is true.
                    if (!GetFS_Bool(6170))
                        Confirm("", "Bitte erst die Fibu-Einrichtungsdaten überprüfen und bestätigen.");
                    else
                    {
                        objBelBuch = new BelBuch(this);
                        if ("Yes" == Confirm("YesNo", "Beleg verbuchen ?"))
                        {
                            WaitCount++;
                            bOhneAvis = false;
                            objBelBuch.InKladdeVerbuchen(oGrid.Recno, true, bOhneAvis);
                            WaitCount--;
                        }
                        // Refreshes whether or not the user confirmed, so the booking flags shown
                        // are current.
                        oGrid.Refresh();
                        objBelBuch = null;
                    }
                    break;
                case 303: // 303 In Mahnwesen übernehmen;
                    objBelBuch = new BelBuch(this);
                    if ("Yes" == Confirm("YesNo", "Beleg ins Mahnwesen übernehmen ?"))
                    {
                        WaitCount++;
                        objBelBuch.MahnwesenAktualisieren(oGrid, true, true);
                        WaitCount--;
                    }
                    oGrid.Refresh();
                    objBelBuch = null;
                    break;
                case 306: // 306 als verbucht markieren;
                    BelegStatusVerbuchtSet(oGrid);
                    break;
                case 401: // 401 Öffnen;
                    // The caller opens the document through OnDefaultAction when this method
                    // returns true.
                    fEditTable = true;
                    break;
                case 402: // 402 Neuer Beleg;
                    oGrid.Insert();
                    break;
                case 403: // 403 Beleg Löschen;
                    oGrid.Delete();
                    break;
                case 404: // 404 Projektfenster;
                    BSH.Main.ProjektOeffnen(oGrid.m_PRJNR);
                    break;
                case 405: // 405 Duplizieren...;
                    BSH.Main.CloneBeleg(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
                    break;
                case 501: // 501 Aktualisieren;
                    // Re-seeks the current record to reload it; with no current record it falls
                    // back to the top.
                    if (oGrid.Recno != 0)
                    {
                        oGrid.SeekTo(oGrid.Recno);
                    }
                    if (oGrid.Recno == 0)
                    {
                        oGrid.GoTop();
                    }
                    break;
                case 502: // 502 Sonderfunktionen;
                    // Passes on the submenu's result, so entry 101 there can also lead to opening
                    // the document.
                    fEditTable = OnKontext_BelegGridEx(oGrid);
                    break;
                default:
                    break;
            }
            return fEditTable;
        }

        /// <summary>
        /// Removes the editing lock from a document whose phase starts with "1". Before the lock is
        /// lifted, the user can restore the transaction backup.
        /// </summary>
        private void BelegSperreAufheben(DATAFM.IBelege oGrid, IsaGridRecord oGrid2)
        {
            string bsMsg = "";
            string bsMsg2 = "";
            string bsStatusfeldValue = "";
            string bsStatusfeldDateTime = "";
            // The transaction status is read before the record is refreshed and before any prompt,
            // and its text and time are kept in locals for the later messages.
            luBelegStatus(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR, "TRANSACTIO");
            bsStatusfeldValue = recLuBelegStatus.m_StText;
            bsStatusfeldDateTime = recLuBelegStatus.m_StDateTime;
            bsMsg = "Der Beleg ist für die Bearbeitung gesperrt." + CHR(13) + CHR(10) + "Wollen Sie die Sperre jetzt wirklich aufheben ?";
            bsMsg2 = "Der Sperrzustand deutet darauf hin, dass zur Zeit ein anderer Benutzer an diesem Beleg arbeitet." + CHR(13) + CHR(10) + "Sie sollten die Sperre nur dann aufheben, wenn Sie sicher sind, dass dieser Beleg momentan tatsächlich nicht bearbeitet wird.";
            oGrid.Refresh();
            // Only a locked document (phase "1") can be unlocked; anything else returns without a
            // prompt.
            if (KeyStr(oGrid.m_PHASE, 1) != "1")
                return;
            // A double confirmation must end in "Yes"; any other answer leaves the lock in place.
            if ("Yes" != Confirm2("NoNoYes", bsMsg, bsMsg2))
                return;
            /// Sperre aufheben
            luBelegStatus(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR, "TRANSACTIO");
            // When backup data exists, Cancel aborts everything, Yes restores the backup, and No
            // skips the restore. After Yes or No the transaction is closed with the close
            // procedure.
            if (bsStatusfeldValue != "")
            {
                bsMsg = "Zustand vor der Bearbeitung am " + bsStatusfeldDateTime + " wiederherstellen?";
                bsMsg2 = "Es liegen Transaktionssicherungsdaten vom " + bsStatusfeldDateTime + " vor." + CHR(13) + CHR(10) + "Durch die Wiederherstellung dieser Daten kann auf eine konsistente Version vor Beginn der abgebrochenen Bearbeitung aufgesetzt werden.";
                switch (Confirm2("YesNoCancel", bsMsg, bsMsg2))
                {
                    case "Cancel":
                        // no action
                        return;

                    case "Yes":
                        BSH.Main.Beleg_Sql_TrnCall(this, "[dbo].[nornefen_TrnRestore_Beleg]", oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
                        break;
                }
                BSH.Main.Beleg_Sql_TrnCall(this, "[dbo].[nornefen_TrnClose_Beleg]", oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
                // Moves a separate Belege instance to the top and the bottom before the grid
                // record is refreshed.
                DATAFM.IBelege rTmp = oGrid.CreateNewInstance();
                rTmp.GoTop();
                rTmp.GoBottom();
                oGrid.Refresh();
            }
            // Phase "00" lifts the lock; the record is written, and then the grid itself is
            // refreshed.
            oGrid.o_PHASE = "00";
            oGrid.Update();
            oGrid2.Refresh();
        }

        public void BelegGrid_Journal(object oGrid)
        {
            // Wraps the inner record of the untyped grid record as CBelege before building the
            // journal filter.
            private_BelegGrid_Journal((oGrid != null) ? new CBelege(((IsaRecord)oGrid).innerRecord) : null);
        }
        private void private_BelegGrid_Journal(DATAFM.IBelege oGrid)
        {
            string sFltString = "";
            // Types 1 to 4 get a journal over types 1 to 4, limited to this customer and project,
            // from day "01" up to today. The start date puts "01" in front of the last eight
            // characters of today's date string, so with a DD.MM.YYYY format it becomes the first
            // of the current month.
            if (SYSTEM.CastLong(oGrid.m_BELEGART) >= 1 && SYSTEM.CastLong(oGrid.m_BELEGART) <= 4)
            {
                sFltString = "BisDatum=" + BSH.DateStr("H") + ";";
                sFltString = sFltString + "VonDatum=01" + Right(BSH.DateStr("H"), 8) + ";";
                sFltString = sFltString + "VonKnd=" + KeyStr(oGrid.m_KDNR, 15) + ";";
                sFltString = sFltString + "BisKnd=" + KeyStr(oGrid.m_KDNR, 15) + ";";
                sFltString = sFltString + "VonPrj=" + KeyStr(oGrid.m_PRJNR, 8) + ";";
                sFltString = sFltString + "BisPrj=" + KeyStr(oGrid.m_PRJNR, 8) + ";";
                sFltString = sFltString + "BelegArt= 1;";
                sFltString = sFltString + "BisBelArt= 4;";
            }
            else if (SYSTEM.CastLong(oGrid.m_BELEGART) == 0)
            {
                // Type 0 filters only by customer and type 0, with no date or project limits.
                sFltString = "VonKnd=" + KeyStr(oGrid.m_KDNR, 15) + ";";
                sFltString = sFltString + "BisKnd=" + KeyStr(oGrid.m_KDNR, 15) + ";";
                sFltString = sFltString + "BelegArt=" + KeyStr(oGrid.m_BELEGART, 2) + ";";
                sFltString = sFltString + "BisBelArt=" + KeyStr(oGrid.m_BELEGART, 2) + ";";
            }
            else
            {
                // Every other type gets the same date, customer and project limits as types 1 to
                // 4, but its type range covers only its own type.
                sFltString = "BisDatum=" + BSH.DateStr("H") + ";";
                sFltString = sFltString + "VonDatum=01" + Right(BSH.DateStr("H"), 8) + ";";
                sFltString = sFltString + "VonKnd=" + KeyStr(oGrid.m_KDNR, 15) + ";";
                sFltString = sFltString + "BisKnd=" + KeyStr(oGrid.m_KDNR, 15) + ";";
                sFltString = sFltString + "VonPrj=" + KeyStr(oGrid.m_PRJNR, 8) + ";";
                sFltString = sFltString + "BisPrj=" + KeyStr(oGrid.m_PRJNR, 8) + ";";
                sFltString = sFltString + "BelegArt=" + KeyStr(oGrid.m_BELEGART, 2) + ";";
                sFltString = sFltString + "BisBelArt=" + KeyStr(oGrid.m_BELEGART, 2) + ";";
            }
            BSH.ReportCall(this, 407, sFltString);
            return;
        }


        /**
         * Export eines Belegs nach XML
         * @param        oVorlauf        der zu exportierende Beleg
         * 
         */
        public void BelegExport_XML(object oVorlauf)
        {
            // Wraps the untyped record as CBelege and hands it to the export helper.
            private_BelegExport_XML((oVorlauf != null) ? new CBelege(((IsaRecord)oVorlauf).innerRecord) : null);
        }
        private void private_BelegExport_XML(DATAFM.IBelege oVorlauf)
        {
            BelegImpEx c = new BelegImpEx(this);
            // The export helper receives the document together with a true flag.
            c.Export_XML(oVorlauf, true);
            return;
        }


        public void BelegImport_XML(object oVorlauf)
        {
            // Wraps the untyped record as CBelege before the import dialog runs.
            private_BelegImport_XML((oVorlauf != null) ? new CBelege(((IsaRecord)oVorlauf).innerRecord) : null);
        }
        private void private_BelegImport_XML(DATAFM.IBelege oVorlauf)
        {
            BelegImpEx c = new BelegImpEx(this);
            // Runs the import through the helper's dialog for the given document;
            // OnKontext_BelegGrid2 re-positions the grid afterwards.
            c.Import_XML_WithDialog(oVorlauf);
        }

        public bool OnKontext_BelegGridEx(object oGrid)
        {
            // Wraps the untyped record as CBelege and returns the submenu result unchanged.
            return private_OnKontext_BelegGridEx((oGrid != null) ? new CBelege(((IsaRecord)oGrid).innerRecord) : null);
        }
        /// <summary>
        /// Shows the special functions submenu. The history entries appear only if the BelegArchiv
        /// table exists, and every edit entry takes the "-" form unless the document is in phase
        /// "0" and a record is positioned. The result is true only for entry 101, which makes the
        /// caller open the document.
        /// </summary>
        private bool private_OnKontext_BelegGridEx(DATAFM.IBelege oGrid)
        {
            bool return_v = default;
            string fsMenu = "";
            string sKey = "";
            oGrid.Refresh();
            if (BSH.TestTable("BelegArchiv"))
            {
                fsMenu = fsMenu + "104 Historie anzeigen;";
                fsMenu = fsMenu + "105 zur Historie hinzufügen;";
                fsMenu = fsMenu + "-;";
            }
            if (KeyStr(oGrid.m_PHASE, 1) != "0" || oGrid.Recno == 0)
            {
                fsMenu = fsMenu + "101 -Zu Version 3.3 kompatibel öffnen;";
                fsMenu = fsMenu + "106 -als verbucht markieren;";
                fsMenu = fsMenu + "102 -Verbuchungsstatus zurücksetzen;";
                fsMenu = fsMenu + "103 -Beleg prüfen / reparieren;";
            }
            else
            {
                fsMenu = fsMenu + "101 Zu Version 3.3 kompatibel öffnen;";
                if (KeyStr(oGrid.m_PHASE, 1) == "0" && !oGrid.m_VERBUCHT)
                    fsMenu = fsMenu + "106 als verbucht markieren;";
                else
                    fsMenu = fsMenu + "106 -als verbucht markieren;";
                // Resetting the booked status needs a booked phase-"0" document and a non-zero
                // value of the option read by GetFs99OptLong(5370).
                if (KeyStr(oGrid.m_PHASE, 1) == "0" && oGrid.m_VERBUCHT && BSH.GetFs99OptLong(5370) != 0)
                    fsMenu = fsMenu + "102 Verbuchungsstatus zurücksetzen;";
                else
                    fsMenu = fsMenu + "102 -Verbuchungsstatus zurücksetzen;";
                fsMenu = fsMenu + "103 Beleg prüfen / reparieren;";
            }
            fsMenu = fsMenu + "-;";
            fsMenu = fsMenu + "100 Abbrechen;";
            switch (GetMenuChoice(fsMenu))
            {
                case 101: // Zu Version 3.3 kompatibel öffnen
                    DATAFM.IBelKopfExt rRD2 = Create_BelKopfExt();
                    // Searches the extension record with the 18-character document key and sets
                    // its program version to 0; the result is true even when no record is found.
                    if (rRD2.FindFirst(KeyStr(oGrid.m_PRJNR, 8) + KeyStr(oGrid.m_BELEGART, 2) + KeyStr(oGrid.m_BELEGNR, 8), 18))   // Vorgang zu Beleg
                    {
                        rRD2.o_ProgVers = 0;
                        rRD2.Update();
                    }
                    return_v = true;
                    break;
                case 102: // Verbuchstatus rücksetzen
                    BelegStatusVerbuchtReset(oGrid);
                    break;
                case 106: // als verbucht markieren
                    BelegStatusVerbuchtSet(oGrid);
                    break;
                case 103: // Beleg prüfen / reparieren
                    // A separate instance positioned on the same record number is passed to the
                    // document window, rather than the menu's record itself.
                    DATAFM.IBelege recAmvz = oGrid.CreateNewInstance();
                    recAmvz.SeekTo(oGrid.Recno);
                    sKey = "Überprüfen " + recAmvz.m_BELARTTEXT + " " + LTrim(recAmvz.m_BELEGNR);
                    BSH.RunMdiDocument(4012, recAmvz, CStr(sKey));
                    break;
                case 104: // Archiv anzeigen
                    DATAFM.IBelege rRD3 = oGrid.CreateNewInstance();
                    rRD3.SeekTo(oGrid.Recno);
                    sKey = "Archiv zu " + rRD3.m_BELARTTEXT + " " + LTrim(rRD3.m_BELEGNR);
                    BSH.RunMdiDocument(79, rRD3, CStr(sKey));
                    break;
                case 105: // Beleg archivieren
                    DATAFM.IBelege rRD4 = oGrid.CreateNewInstance();
                    rRD4.SeekTo(oGrid.Recno);
                    sKey = "manuell archiviert";
                    // The name may be up to 80 characters and is trimmed on both sides; an empty
                    // name saves nothing to the history.
                    sKey = TextInput("Bezeichnung", sKey, 80);
                    sKey = RTrim(LTrim(sKey));
                    if (sKey != "")
                    {
                        BSH.Main.BelegInHistorySpeichern(rRD4, sKey);
                    }
                    break;
            }
            return return_v;
        }

        public void BelegStatusVerbuchtReset(object oGrid)
        {
            // Wraps the untyped record as CBelege before the booked status is reset.
            private_BelegStatusVerbuchtReset((oGrid != null) ? new CBelege(((IsaRecord)oGrid).innerRecord) : null);
        }
        private void private_BelegStatusVerbuchtReset(DATAFM.IBelege oGrid)
        {
            string bsMsg = "";
            string bsMsg2 = "";
            bsMsg = "Der Beleg ist bereits verbucht." + CHR(13) + CHR(10) + "Wollen Sie den Verbuchtstatus jetzt wirklich aufheben ?";
            bsMsg2 = "Wenn Sie den Verbuchtstatus aufheben, können Sie diesen Beleg nochmals verbuchen." + CHR(13) + CHR(10) + "Das Aufheben des Verbuchtstatus storniert jedoch nicht die Buchungssätze selbst. Dieses müssen Sie dann noch entsprechend der Anleitung zu Ihrer Finanzbuchhaltung zusätzlich durchführen.";
            oGrid.Refresh();
            // Only documents in phase "0" can have their booked status reset, and only after a
            // double confirmation that ends in "Yes".
            if (KeyStr(oGrid.m_PHASE, 1) == "0")
            {
                if ("Yes" == Confirm2("NoNoYes", bsMsg, bsMsg2))
                {
                    /// Verbuchstatus aufheben
                    oGrid.o_VERBUCHT = false;
                    oGrid.Update();
                }
            }
            return;
        }

        public void BelegStatusVerbuchtSet(object oGrid)
        {
            // Wraps the untyped record as CBelege before the booked status is set.
            private_BelegStatusVerbuchtSet((oGrid != null) ? new CBelege(((IsaRecord)oGrid).innerRecord) : null);
        }
        private void private_BelegStatusVerbuchtSet(DATAFM.IBelege oGrid)
        {
            string bsMsg = "";
            string bsMsg2 = "";
            bsMsg = "Wollen Sie den Verbuchtstatus jetzt wirklich setzen ?";
            bsMsg2 = "Wenn Sie den Verbuchtstatus setzen, können Sie diesen Beleg nicht mehr ändern." + CHR(13) + CHR(10);
            oGrid.Refresh();
            // For phase "0" documents, after a Yes answer, the document is marked booked and its
            // to-be-booked flag is cleared in the same update.
            if (KeyStr(oGrid.m_PHASE, 1) == "0")
            {
                if ("Yes" == Confirm2("YesNo", bsMsg, bsMsg2))
                {
                    /// Verbuchstatus setzen
                    oGrid.o_VERBUCHT = true;
                    oGrid.o_ZUVERBUCH = false;
                    oGrid.Update();
                }
            }
            return;
        }

        /// event feedback for the automatic control window
        public bool OnValidateBelegGrid(object recGrid)
        {
            // Casts the untyped argument to the grid record type; null is passed on unchanged.
            return private_OnValidateBelegGrid(recGrid != null ? (saRecordLib.IsaGridRecord)recGrid : null);
        }
        /// event feedback for the automatic control window
        private bool private_OnValidateBelegGrid(saRecordLib.IsaGridRecord recGrid)
        {
            bool return_v = default;
            // Wraps the grid's inner record so the typed o_ fields can receive the input.
            DATAFM.IBelege recAmvz = new CBelege(recGrid.innerRecord);
            return_v = true;
            // Writes the input into the field that the input column selects. The result is true
            // for columns 1022, 1057, 1097, 1099 and 2007, and false for column 2013 and for
            // unknown columns.
            switch (recGrid.InputCol)
            {
                case 1022: // Fertig?
                    recAmvz.o_FERTIGJN = recGrid.InputText;
                    // Marking a document as finished also sets its SHOW-WEB status to 0.
                    if (recAmvz.m_FERTIGJN)
                    {
                        setBelegStatusI(recAmvz, "SHOW-WEB", 0);
                    }
                    break;
                case 1057: // Vorhaben
                    // The project text is cut or padded to 20 characters and then right-trimmed.
                    recAmvz.o_VORHABEN = RTrim(KeyStr(recGrid.InputText, 20));
                    break;
                case 1097:
                    recAmvz.o_BEZAHLT = recGrid.InputText;
                    break;
                case 1099:
                    recAmvz.o_ZAHLDATUM = BSH.DateStr(recGrid.InputText);
                    break;
                /// Aktueller Statuswert
                case 2007:
                    // The text is converted to an integer; setBelegStatusI creates a status row
                    // only for a non-zero value.
                    setBelegStatusI(recAmvz, "SHOW-WEB", SYSTEM.CastLong(recGrid.InputText));
                    break;
                /// Bauphase
                case 2013:
                    recAmvz.o_BAUPHAAKT = recGrid.InputText;
                    // The phase value is stored, but the result is false, unlike the other handled
                    // columns.
                    return_v = false;
                    break;
                default:
                    return_v = false;
                    break;
            }
            return return_v;
        }

        private DATAFM.IStatusfelder luBelegStatus(string bsPrjNr, string bsBelArt, string bsBelNr, string bsStatus)
        {
            // Searches again only when one of the four key parts differs from the cached record.
            // Index 1 uses a 28-character key: status 10, project 8, type 2, number 8. If nothing
            // is found, Recno is 0.
            if (recLuBelegStatus.m_PrjNr != bsPrjNr || recLuBelegStatus.m_BelArt != bsBelArt || recLuBelegStatus.m_BelNr != bsBelNr || recLuBelegStatus.m_StatId != bsStatus)
            {
                recLuBelegStatus.CurrentKey = 1;
                recLuBelegStatus.FindFirst(KeyStr(bsStatus, 10) + KeyStr(bsPrjNr, 8) + KeyStr(bsBelArt, 2) + KeyStr(bsBelNr, 8), 28);
            }
            return recLuBelegStatus;
        }

        private DATAFM.IStatusfelder luBelegStatus2(DATAFM.IBelege recAmvz, string bsStatus)
        {
            // Reads the x_ fields of the document, where setBelegStatusI uses the m_ fields.
            return luBelegStatus(recAmvz.x_PRJNR, recAmvz.x_BELEGART, recAmvz.x_BELEGNR, bsStatus);
        }

        /// Set Statusfeld-Wert
        private void setBelegStatusI(DATAFM.IBelege recAmvz, string bsStatus, int nWert)
        {
            // An existing status row is updated to any value, including 0. A missing row is
            // created only for a non-zero value, so setting 0 on a document without a row writes
            // nothing.
            DATAFM.IStatusfelder rec1044 = luBelegStatus(recAmvz.m_PRJNR, recAmvz.m_BELEGART, recAmvz.m_BELEGNR, bsStatus);
            if (rec1044.Recno != 0)
            {
                rec1044.o_StWertI = SYSTEM.CastLong(nWert);
                rec1044.Update();
            }
            else
            {
                if (SYSTEM.CastLong(nWert) != 0)
                {
                    rec1044.o_PrjNr = recAmvz.m_PRJNR;
                    rec1044.o_BelArt = recAmvz.m_BELEGART;
                    rec1044.o_BelNr = recAmvz.m_BELEGNR;
                    // The status id is stored padded to 10 characters, matching the width of the
                    // search key.
                    rec1044.o_StatId = KeyStr(bsStatus, 10);
                    rec1044.o_StWertI = SYSTEM.CastLong(nWert);
                    rec1044.Insert();
                }
            }
        }

        private DATAFM.IStatusfelder luDestStatus(string bsKdNr, string bsStatus)
        {
            // Searches again when the cached record belongs to a project or its customer or status
            // differs. Index 0 uses a 33-character key: customer 23 and status 10.
            if (recLuBelegStatus.m_PrjNr != "" || recLuBelegStatus.m_KdNr != bsKdNr || recLuBelegStatus.m_StatId != bsStatus)
            {
                recLuBelegStatus.CurrentKey = 0;
                recLuBelegStatus.FindFirst(KeyStr(bsKdNr, 23) + KeyStr(bsStatus, 10), 33);
            }
            return recLuBelegStatus;
        }
        /// Set Statusfeld-Wert
        private void setDestStatusC(string bsKdNr, string bsStatus, string bsValue)
        {
            // The shared record is inserted as a customer-level row with an empty project when the
            // lookup found nothing (Recno 0); otherwise only its text is updated.
            luDestStatus(bsKdNr, bsStatus);
            if (recLuBelegStatus.Recno == 0)
            {
                recLuBelegStatus.o_KdNr = bsKdNr;
                recLuBelegStatus.o_PrjNr = "";
                recLuBelegStatus.o_StatId = bsStatus;
                recLuBelegStatus.o_StText = bsValue;
                recLuBelegStatus.Insert();
            }
            else
            {
                recLuBelegStatus.o_StText = bsValue;
                recLuBelegStatus.Update();
            }
        }

        private string GetBauPhaseList()
        {
            DATAFM.IZusatztexte recZusatz;
            int i = 0;
            string tmpName = "";
            string sKey = "";
            // Builds the list once per form run. It looks up keys SYSPRJSTAT_00 to SYSPRJSTAT_99,
            // so i = 7 becomes "07" through Right("0" + "7", 2). Each key is padded to 18
            // characters.
            if (m_BauPhaseList == "")
            {
                recZusatz = Create_Zusatztexte();
                for (i = 0; i < 100; i++)
                {
                    tmpName = Right("0" + CStr(i), 2);
                    sKey = KeyStr("SYSPRJSTAT_" + tmpName, 18);
                    recZusatz.CurrentKey = 0;
                    recZusatz.FindFirst(sKey, 18);
                    // Semicolons inside a text become commas so each phase stays exactly one
                    // token. Every i appends one token, so the token index equals the phase
                    // number.
                    m_BauPhaseList = m_BauPhaseList + Replace(recZusatz.m_Text42, ";", ",") + ";";
                }
            }
            return m_BauPhaseList;
        }

        private string GetBauPhaseText(int nPhase)
        {
            // Returns the token whose position equals the phase number in the semicolon-separated
            // list.
            return SYSTEM.Token(GetBauPhaseList(), nPhase, ASC(";"));
        }

        private int SelectBauPhase(object paramControl, int nPhaseDefault)
        {
            int return_v = default;
            string tmpName = "";
            string sZusatz = "";
            int i = 0;
            int nAnswer = default;
            tmpName = "";
            // Menu ids are 1000 plus the phase number, and phases with empty text are left out.
            // Phase 0 is always listed, and it shows "(leer)" when its text is empty.
            for (i = 0; i < 100; i++)
            {
                sZusatz = SYSTEM.Token(GetBauPhaseList(), i, ASC(";"));
                if (i == 0 && sZusatz == "")
                    sZusatz = "(leer)";
                if (sZusatz != "")
                {
                    tmpName = tmpName + CStr(i + 1000) + " " + sZusatz + ";";
                }
            }
            tmpName = tmpName + "-;";
            tmpName = tmpName + "100 Abbrechen;";
            nAnswer = GetMenuChoice(tmpName);
            // Choosing 1003 returns phase 3; Cancel (100) or any id below 1000 keeps
            // nPhaseDefault.
            if (nAnswer >= 1000)
            {
                return_v = nAnswer - 1000;
            }
            else
            {
                return_v = nPhaseDefault;
            }
            return return_v;
        }
        public override bool Grid_OnDeleteRecord()
        {
            // Deleting is allowed exactly when the form's delete flag is set.
            if (!FORM.DeleteEnabled)
            {
                return false;
            }
            return true;
        }

        public override bool Grid_OnInsertRecord()
        {
            bool fFinished = false;
            // Creates a new project document through the shell. The last argument is 1 when the
            // user holds the right tested by TestRight("Rng_Neu"), and 6 otherwise.
            DATAFM.IBelege rBeleg = BSH.Main.NeuerProjektBeleg((CVbsFormModule)this, " TAGLOHN", "", BSH.Main.BelegArtenMaske(0), (BSH.Main.TestRight("Rng_Neu")) ? 1 : 6);
            if (rBeleg != null)
            {
                // Puts the new document into the recent list, moves the grid to its row, and posts
                // OnDefaultAction so the document opens after this handler returns. The method
                // returns false on every path.
                var oRecFile = BSH.Main.AddBelegToRecentFiles(rBeleg);
                if (oRecFile != null)
                {
                    DATA.SeekTo(oRecFile.Recno);
                    FORM.PostEvent("OnDefaultAction");
                }
            }

            return fFinished;

        }

        /// <summary>
        /// Prefix for new row keys; it must match the 70-character key filter set in DalriRioMain.
        /// </summary>
        public override string Grid_GenKeyPrefix()
        {
            // Joins the 20-character computer part and the 50-character login part.
            return bsComputer + bsLoginName;
        }   // computerName&LoginName


        public override bool Grid_RecordFilter()
        {
            // Keeps record filtering off, matching FORM.RecordFilter = false in DalriRioMain.
            return false;
        }


        public DATAFM.IBelege luAmvz(string p, string a, string n)
        {
            // Searches again only when project, type or number differs from the cached rAmvz.
            // Index 0 uses an 18-character key (8 + 2 + 8), and a failed search leaves Recno at 0,
            // which callers treat as a stale entry.
            if (rAmvz.m_PRJNR != p || rAmvz.m_BELEGART != a || rAmvz.m_BELEGNR != n)
            {
                rAmvz.CurrentKey = 0;
                rAmvz.FindFirst(KeyStr(p, 8) + KeyStr(a, 2) + KeyStr(n, 8), 18);
            }
            return rAmvz;
        }


        public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
        {
            string sText = "";
            sText = "";
            // Computes the RecentFiles grid columns. Column 2003 uses only the row itself, while
            // every other case first resolves the document through luAmvz. Unknown ids give an
            // empty string.
            switch (nColId)
            {
                case 2003:
                    sText = BSH.Main.CalcBelArtPicture(this.Data.x_BelArt);
                    break;
                case 2004:  // timestamp
                    this.luAmvz(this.Data.x_PrjNr, this.Data.x_BelArt, this.Data.x_BelNr);
                    // Unlike the Belege grid column, this date shows the year as stored.
                    sText = this.rAmvz.m_TAG + "." + this.rAmvz.m_MONAT + "." + this.rAmvz.m_JAHR;
                    break;
                case 2005:  // kdnr
                    this.luAmvz(this.Data.x_PrjNr, this.Data.x_BelArt, this.Data.x_BelNr);
                    sText = this.rAmvz.m_KDNR;
                    break;
                case 2006: //kdname
                    this.luAmvz(this.Data.x_PrjNr, this.Data.x_BelArt, this.Data.x_BelNr);
                    sText = this.rAmvz.m_NAME1;
                    break;
                case 2007: // betreff
                    this.luAmvz(this.Data.x_PrjNr, this.Data.x_BelArt, this.Data.x_BelNr);
                    sText = this.rAmvz.m_BETREFF1;
                    break;
                case 2008: // phase
                    this.luAmvz(this.Data.x_PrjNr, this.Data.x_BelArt, this.Data.x_BelNr);
                    sText = BSH.Main.CalcBelStatusPicture(this.rAmvz.m_PHASE);
                    break;
                case 2009: // netto
                    // The net amount appears only for types 1 to 40; the value is formatted to
                    // width 14 with 2 decimals and left-trimmed, and other types stay blank.
                    if (SYSTEM.CastLong(this.Data.x_BelArt) >= 1 && SYSTEM.CastLong(this.Data.x_BelArt) <= 40)
                    {
                        this.luAmvz(this.Data.x_PrjNr, this.Data.x_BelArt, this.Data.x_BelNr);
                        sText = LTrim(SYSTEM.FormatDouble(this.rAmvz.m_NETTO, 14, 2));
                    }
                    break;

                case 2010:  // Belegart
                    this.luAmvz(this.Data.x_PrjNr, this.Data.x_BelArt, this.Data.x_BelNr);
                    sText = this.rAmvz.m_BELARTTEXT;
                    break;

                case 2014:  // transaktions
                    // Shows the time of the backup only when transaction backup text exists, as in
                    // column 2014 of the Belege grid.
                    luBelegStatus(this.Data.x_PrjNr, this.Data.x_BelArt, this.Data.x_BelNr, "TRANSACTIO");
                    if (recLuBelegStatus.m_StText != "")
                    {
                        sText = recLuBelegStatus.m_StDateTime;
                    }
                    else
                    {
                        sText = "";
                    }
                    break;

            }
            return sText;
        }

        /// <summary>
        /// Does nothing in modal mode and removes stale entries. It passes a separate Belege
        /// instance on the same record to the context menu, with DATA as the grid record. Only
        /// types 1 to 40 get a menu, so project entries get none, and the result is always false.
        /// </summary>
        public bool OnPropertiesEx(bool bAllFunction)
        {
            bool return_v = default;
            return_v = false;
            if (bModal)
            {
                return return_v;
            }
            luAmvz(Data.m_PrjNr, Data.m_BelArt, Data.m_BelNr);
            if (rAmvz.Recno == 0)
            {
                DATA.Delete();
                return return_v;
            }
            DATAFM.IBelege rBeleg = rAmvz.CreateNewInstance();
            rBeleg.SeekTo(rAmvz.Recno);

            if (SYSTEM.CastLong(rBeleg.m_BELEGART) >= 1 && SYSTEM.CastLong(rBeleg.m_BELEGART) <= 40)
            {
                // A true result (Open or a submenu entry) opens the document after the menu
                // closes.
                if (OnKontext_BelegGrid2(rBeleg, DATA, true, bAllFunction))
                {
                    OnDefaultAction();
                }
                // Refreshes the recent-files grid after any menu action on a typed document.
                DATA.Refresh();
            }
            return return_v;
        }

        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            ICraftsSubForm return_v = default;
            // Only the name "Toolbar" creates a subform; any other name returns null.
            if (bsName == "Toolbar")
            {
                return_v = CreateSubForm_Toolbar();
            }
            return return_v;
        }
        public override string GetAutoDlgPages()
        {
            // The form has no automatic dialog pages.
            string return_v = default;
            return_v = "";
            return return_v;
        }
        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            ICraftsSubForm return_v = default;
            return_v = FORM.Create_SubForm("Toolbar");
            // The before-hook can veto control 1001. When it allows the control, the control is
            // created, added, and then passed to the after-hook.
            if (OnBeforeCreateSubFormControl(return_v, 1001))
            {
                IVbsStatic nControl = default;
                nControl = Create_Toolbar_IVbsStatic_1001();
                return_v.AddControl(nControl);
                OnAfterCreateSubFormControl(return_v, 1001, nControl);
            }
            return return_v;
        }
        private IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            IVbsStatic return_v = default;
            // Creates the static control C1001, which holds the toolbar's caption text.
            return_v = FORM.Create_IVbsStatic("C1001");
            return_v.Text = "Zuletzt an diesem Platz verwendete Belege";
            return_v.x = 4;
            return_v.y = 5;
            return_v.cx = -2;
            return_v.cy = 8;
            return_v.Visible = true;
            return_v.Enabled = true;
            return_v.InputType = craftsInputType.Static;
            return return_v;
        }
    }

}
