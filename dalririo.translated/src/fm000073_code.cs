/*
 * Runs a document list in a grid over the table BELEGVERZEICHNIS, narrowed to one document type
 * held in mBelegArt and optionally to one project held in mPrjFilter. DalriRioMain sets defaults,
 * then OnInit reads dialog parameters, restores the saved sort key and the saved free-search
 * switch, and sets which commands are allowed. Grid events, toolbar events and context menus then
 * drive searching, opening, printing, locking, posting and status edits on the current record.
 * Toolbar typing starts timer control 2003, whose click posts SearchDataRequested, which runs
 * OnSearchData. Status lookups all share the single cached record recLuBelegStatus.
 */
namespace dalririo.translated
{
    using craftsBase.Interfaces;
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B641")]
    public class fm000073_code : craftsBase.Modules.CVbsFormModule, Ifm000073_code
    {
        /// <summary>
        /// Created on first read of Data and kept for the life of the form, so every use of Data
        /// works on the same wrapper over DATA.
        /// </summary>
        private craftsMgt.Database.IBelege m_DataProxy;

        public fm000073_code(craftsBase.Modules.CVbsBsh param_Bsh)
            : base(param_Bsh)
        {

        }

        /// <summary>
        /// Typed view of the grid record DATA. It is built lazily because DATA is only used after
        /// construction, when the form runs.
        /// </summary>
        private craftsMgt.Database.IBelege Data
        {
            get
            {
                if (this.m_DataProxy == null)
                {
                    this.m_DataProxy = new craftsMgt.Database.CBelege(this.DATA);
                }
                return this.m_DataProxy;
            }
        }

        /// <summary>
        /// Returns the dialog parameters cast to their concrete type, or null when the form was
        /// opened without parameters. Callers check FORM.ParamExists before reading it.
        /// </summary>
        private craftsBase.Modules.CVbsDialogParameters Param
        {
            get
            {
                if (this.PARAM == null)
                {
                    return null;
                }
                else
                {
                    return (craftsBase.Modules.CVbsDialogParameters)this.PARAM;
                }
            }
        }

        #region Public Variable Definitions

        /// <summary>
        /// True when the form runs as a picker dialog. It enables Accept, disables Insert, and
        /// makes a double-click accept the row instead of opening it.
        /// </summary>
        private bool bModal { get; set; }

        private craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }

        /// <summary>
        /// Current search text, stored upper-cased and right-trimmed by OnChange_Toolbar_C2001. It
        /// is cleared whenever SelectDataKey changes the key.
        /// </summary>
        private string mToSearch { get; set; }

        /// <summary>
        /// Second cursor on the same table, used by the key search so a failed FindLast does not
        /// move the visible grid.
        /// </summary>
        private craftsMgt.Database.IBelege mRecSearch { get; set; }

        /// <summary>
        /// Free-search mode switch. It is persisted inverted under bsTrechOptionName, so the stored
        /// flag is true when free search is off.
        /// </summary>
        private bool bTrech { get; set; }

        /// <summary>
        /// Option names get the trimmed document type appended in OnInit, so each type keeps its
        /// own sort key and its own free-search setting.
        /// </summary>
        private string bsSortOptionName { get; set; }

        private string bsTrechOptionName { get; set; }

        /// <summary>
        /// Two-character type code with a leading space for single digits, matching the switch
        /// cases in OnInit such as " 8" and "22".
        /// </summary>
        private string mBelegArt { get; set; }

        /// <summary>
        /// Empty for the unfiltered list. Otherwise it holds a project number brought to key width
        /// 8, which becomes part of every key prefix.
        /// </summary>
        private string mPrjFilter { get; set; }

        private IQfwHelper oQfwHelper { get; set; }

        /// <summary>
        /// Single cached status record shared by luBelegStatus, luDestStatus, setBelegStatusI and
        /// setDestStatusC. Each lookup repositions it, so a result must be read before the next
        /// lookup.
        /// </summary>
        private craftsMgt.Database.IStatusfelder recLuBelegStatus { get; set; }

        /// <summary>
        /// Cache of 100 semicolon-separated phase texts, built once by GetBauPhaseList. An empty
        /// value means it has not been built yet.
        /// </summary>
        private string m_BauPhaseList { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the defaults that OnInit may later override from the dialog parameters. The type "
        /// 8" and an empty project filter are used when no parameters are given.
        /// </summary>
        public override void DalriRioMain()
        {
            this.bModal = false;
            this.mToSearch = "";
            this.mRecSearch = this.Create_Belege();
            this.bTrech = true;
            this.bsSortOptionName = "Dlg73_Sorting";
            this.bsTrechOptionName = "Dlg73_TRechOff";
            this.mBelegArt = " 8";
            this.mPrjFilter = "";
            // Helper for the free search that OnSearchData runs through MatchQfw on the "Belege"
            // data.
            this.oQfwHelper = CQfwHelper.CreateInstance(this.BSH, "Belege");
            this.FORM.Messages = true;
            this.FORM.Profile = "..\\VBS\\FM000073.ini";
            this.FORM.GridColors = true;
            this.FORM.ValidateGrid = true;
            this.FORM.TableName = "BELEGVERZEICHNIS";
            this.FORM.GridName = "BELEGVERZEICHNIS";
            this.FORM.RecordFilter = false;
            // A key filter length of 2 matches the two characters of mBelegArt, which
            // Grid_GenKeyPrefix returns when no project filter is set.
            this.FORM.KeyFilterLen = 2;
            this.FORM.SubFormVisible = false;
            this.FORM.GridVisible = true;
            this.FORM.PageTitles = "";
            this.recLuBelegStatus = this.Create_Statusfelder();
            this.m_BauPhaseList = "";
        }

        private fm000073_code ThisObject()
        {
            return this;
        }

        public override int GetFormNo()
        {
            return 73;
        }

        /// <summary>
        /// Reads the parameters, derives the per-type option names, builds the toolbar, sets the
        /// command permissions and finally selects the saved sort key. SelectDataKey touches
        /// Toolbar, so the toolbar must be created before the grid setup runs.
        /// </summary>
        public override void OnInit()
        {
            if (this.FORM.ParamExists)
            {
                this.bModal = this.Param.m_bModal;
                this.mBelegArt = this.Param.m_BelegArt;
                this.mPrjFilter = this.Param.m_PrjNr;
                // The key width of 8 plus the two type characters gives the 10-character prefix
                // that SelectDataKey uses as KeyFilterLen when a project filter is set.
                if (this.mPrjFilter != "")
                {
                    this.mPrjFilter = craftsBase.Modules.CVbsBase.KeyStr(this.mPrjFilter, 8);
                }
            }
            // For example, with mBelegArt " 8" this gives "Dlg73_TRechOff_8" and
            // "Dlg73_Sorting_8".
            this.bsTrechOptionName += "_" + craftsBase.Modules.CVbsBase.LTrim(this.mBelegArt);
            this.bsSortOptionName += "_" + craftsBase.Modules.CVbsBase.LTrim(this.mBelegArt);
            // The stored option records that free search is off, so its negation is the current
            // mode. An option that was never stored presumably reads as false, which leaves free
            // search on.
            this.bTrech = !(this.GetPrivate_Bool(this.bsTrechOptionName));
            this.FORM.CreateToolbar();
            this.Toolbar = this.FORM.Toolbar;
            this.Toolbar.UpdateControls();
            this.FORM.AcceptEnabled = this.bModal;
            // Type 22 never allows inserting; Grid_OnInsertRecord refuses it as well.
            this.FORM.InsertEnabled = (!(this.bModal) && (this.SYSTEM.CastLong(this.mBelegArt) != 22));
            this.FORM.DeleteEnabled = false;
            this.FORM.SaveEnabled = false;
            this.FORM.PrintEnabled = false;
            // The delete right depends on the type code. Types 1 to 4 and 22 share the right
            // "Rng_Loe", and any type not listed may always delete.
            switch (this.mBelegArt)
            {
                case " 0":
                    this.FORM.DeleteEnabled = this.BSH.Main.TestRight("Prj_Loe");
                    break;
                case " 1":
                    this.FORM.DeleteEnabled = this.BSH.Main.TestRight("Rng_Loe");
                    break;
                case " 2":
                    this.FORM.DeleteEnabled = this.BSH.Main.TestRight("Rng_Loe");
                    break;
                case " 3":
                    this.FORM.DeleteEnabled = this.BSH.Main.TestRight("Rng_Loe");
                    break;
                case " 4":
                    this.FORM.DeleteEnabled = this.BSH.Main.TestRight("Rng_Loe");
                    break;
                case " 7":
                    this.FORM.DeleteEnabled = this.BSH.Main.TestRight("Auftr_Loe");
                    break;
                case " 8":
                    this.FORM.DeleteEnabled = this.BSH.Main.TestRight("Ang_Loe");
                    break;
                case "22":
                    this.FORM.DeleteEnabled = this.BSH.Main.TestRight("Rng_Loe");
                    break;
                default:
                    this.FORM.DeleteEnabled = true;
                    break;
            }
            if (this.FORM.SetupGrid())
            {
                // Restores the sort key saved by Grid_OnHdrClk. A saved value that SelectDataKey
                // does not recognise falls back to key 2.
                this.SelectDataKey(this.GetPrivate_Long(this.bsSortOptionName), false);
            }
            else
            {
                this.MsgBox("Error on SetupGrid");
            }
            // Queued rather than called directly, so OnAfterInit runs once the form has finished
            // initialising. The string matches the public method below.
            this.FORM.PostEvent("OnAfterInit");
        }

        public override void OnExit()
        {
            // Detaches any sub form and drops the search helper when the form closes.
            this.FORM.SetSubForm("", 0, 0);
            this.oQfwHelper = null;
        }

        public override void Grid_OnRecordChange()
        {
            // Printing needs a current record, so it is enabled only while Recno is not 0.
            this.FORM.PrintEnabled = (this.DATA.Recno != 0);
        }

        public override void Grid_OnAfterDelete()
        {
            this.Grid_OnRecordChange();
        }

        /// <summary>
        /// Offers the full context menu, both functions and print. When the chosen entry reports
        /// itself handled (Open, or a special function that asks for it), the record is opened
        /// through the double-click path.
        /// </summary>
        public override void Grid_OnProperties()
        {
            if (this.OnKontext_BelegGrid2(this.Data, this.DATA, true, true))
            {
                this.Grid_OnDblClk();
            }
        }

        /// <summary>
        /// Offers only the print part of the menu. A true result leads to the same double-click
        /// handling as in Grid_OnProperties.
        /// </summary>
        public override void Grid_OnPrint()
        {
            if (this.OnKontext_BelegGrid2(this.Data, this.DATA, true, false))
            {
                this.Grid_OnDblClk();
            }
        }

        /// <summary>
        /// In a picker dialog a double-click selects the row. Otherwise the row is refreshed and
        /// opened for editing only when the first phase character is "0" or "3"; any other phase,
        /// including the locked phase "1", does nothing.
        /// </summary>
        public override void Grid_OnDblClk()
        {
            if (this.bModal)
            {
                this.OnCmdAccept();
                return;
            }
            this.DATA.Refresh();
            if ((craftsBase.Modules.CVbsBase.KeyStr(this.Data.m_PHASE, 1) == "0") || (craftsBase.Modules.CVbsBase.KeyStr(this.Data.m_PHASE, 1) == "3"))
            {
                this.BSH.BelegBearbeiten(this.Data.m_PRJNR, this.Data.m_BELEGART, this.Data.m_BELEGNR);
            }
        }

        public override void OnCmdInsert()
        {
            // Each command checks its enabled flag again, so a toolbar or keyboard call cannot
            // bypass the permissions set in OnInit.
            if (this.FORM.InsertEnabled && this.FORM.GridVisible)
            {
                this.DATA.Insert();
            }
        }

        public override void OnCmdDelete()
        {
            if (this.FORM.DeleteEnabled && this.FORM.GridVisible)
            {
                this.DATA.Delete();
            }
        }

        public override void OnCmdSave()
        {
            if (this.FORM.SaveEnabled && this.FORM.GridVisible)
            {
                this.DATA.Update();
                // Seeks back to the same record after the update, so the grid keeps its position.
                this.DATA.SeekTo(this.DATA.Recno);
            }
        }

        public override void OnCmdPrint()
        {
            if (this.FORM.PrintEnabled)
            {
                this.Grid_OnPrint();
            }
        }

        /// <summary>
        /// Accepts only when a record is current. The caller's parameter cursor is moved to the
        /// same Recno and m_Success is set before the modal loop ends, so the caller reads the
        /// picked record from Param.m_Data.
        /// </summary>
        public override void OnCmdAccept()
        {
            if (this.FORM.AcceptEnabled && this.FORM.GridVisible && (this.Data.Recno > 0))
            {
                if (this.FORM.ParamExists)
                {
                    this.Param.m_Data.SeekTo(this.DATA.Recno);
                    this.Param.m_Success = true;
                }
                if (this.bModal)
                {
                    this.FORM.EndModal();
                }
            }
        }

        /// <summary>
        /// Maps a header click to a sort key: column 1003 gives key 2, 1057 gives 3, 2003 gives 7,
        /// 1012 gives 8 and 1022 gives 15. Any other column returns without changes.
        /// </summary>
        public override void Grid_OnHdrClk()
        {
            switch (this.DATA.CurrentColumn)
            {
                case 1003:
                    {
                        this.SelectDataKey(2, true);
                        break;
                    }
                case 1057:
                    {
                        this.SelectDataKey(3, true);
                        break;
                    }
                case 2003:
                    {
                        this.SelectDataKey(7, true);
                        break;
                    }
                case 1012:
                    {
                        this.SelectDataKey(8, true);
                        break;
                    }
                case 1022:
                    this.SelectDataKey(15, true);
                    break;
                default:
                    return;
            }
            // The sort key is only remembered for the unfiltered list, because a project filter
            // always forces key 9.
            if (this.mPrjFilter == "")
            {
                this.SetPrivate_Long(this.bsSortOptionName, this.DATA.CurrentKey);
            }
        }

        /// <summary>
        /// With a project filter, focus moves to toolbar control 2001, which then shows the project
        /// number and is disabled.
        /// </summary>
        public void OnAfterInit()
        {
            if (this.mPrjFilter != "")
            {
                this.Toolbar.FocusControl = 2001;
            }
        }

        /// <summary>
        /// Target of the event posted by the toolbar timer. It searches with the last typed text.
        /// </summary>
        public void SearchDataRequested()
        {
            this.OnSearchData(this.mToSearch);
        }

        /// <summary>
        /// Types up to 40 count, except 20. For example "20" gives false, "40" gives true and "41"
        /// gives false.
        /// </summary>
        public bool IsBelegArtRelevant(string bsBa)
        {
            int lnBelegArt = 0;
            lnBelegArt = this.SYSTEM.CastLong(bsBa);
            return (lnBelegArt <= 40) && (lnBelegArt != 20);
        }

        /// <summary>
        /// Entry point for computed columns. It wraps the inner record of the grid control in a
        /// typed document view before computing.
        /// </summary>
        public string CalcUserCol_BelegGrid(object oCtl, int nColID)
        {
            return private_CalcUserCol_BelegGrid((oCtl == null ? null : new craftsMgt.Database.CBelege(((saRecordLib.IsaRecord)oCtl).innerRecord)), nColID);
        }

        /// <summary>
        /// Computes the display text of a virtual column. Columns 2007 and 2014 read the shared
        /// status record, so each row causes a status lookup, which is skipped when the row's key
        /// matches the cached one.
        /// </summary>
        private string private_CalcUserCol_BelegGrid(craftsMgt.Database.IBelege oCtl, int nColID)
        {
            string retSCalcUserCol_BelegGrid = "";
            switch (nColID)
            {
                case 2003:
                    // Builds a short date from the parts, for example "05", "03" and "2024" become
                    // "05.03.24".
                    retSCalcUserCol_BelegGrid = oCtl.x_TAG + "." + oCtl.x_MONAT + "." + craftsBase.Modules.CVbsBase.Right(oCtl.x_JAHR, 2);
                    break;
                case 2004:
                    retSCalcUserCol_BelegGrid = this.BSH.Main.CalcBelArtPicture(oCtl.x_BELEGART);
                    break;
                case 2005:
                    retSCalcUserCol_BelegGrid = this.BSH.Main.CalcBelStatusPicture(oCtl.x_PHASE);
                    break;
                case 2007:
                    retSCalcUserCol_BelegGrid = craftsBase.Modules.CVbsBase.CStr(this.luBelegStatus2(oCtl, "SHOW-WEB").m_StWertI);
                    break;
                case 2013:
                    retSCalcUserCol_BelegGrid = this.GetBauPhaseText(oCtl.x_BAUPHAAKT);
                    break;
                case 2014:
                    // The call result is not used; the lookup leaves its record in
                    // recLuBelegStatus, which is read below.
                    this.luBelegStatus2(oCtl, "TRANSACTIO");
                    if (this.recLuBelegStatus.m_StText != "")
                    {
                        retSCalcUserCol_BelegGrid = this.recLuBelegStatus.m_StDateTime;
                    }
                    else
                    {
                        retSCalcUserCol_BelegGrid = "";
                    }
                    break;
                default:
                    // Unknown columns show their id, so a column set up in the grid profile
                    // without a case here stays visible as a placeholder.
                    retSCalcUserCol_BelegGrid = "Column " + this.SYSTEM.FormatLong(nColID, 4);
                    break;
            }

            return retSCalcUserCol_BelegGrid;
        }

        /// <summary>
        /// Builds a context menu as a string of "id text;" entries, with "-;" between groups. Each
        /// entry whose condition fails is added as the same id with "-" before its text. bFunktions
        /// adds the edit, export, lock and posting groups, and bPrint adds the print group. It then
        /// runs the chosen action. Only 401 and a special-function result from 502 set the return
        /// value to true.
        /// </summary>
        private bool OnKontext_BelegGrid2(craftsMgt.Database.IBelege oGrid, saRecordLib.IsaGridRecord oGrid2, bool bPrint, bool bFunktions)
        {
            bool retBOnKontext_BelegGrid2 = false;

            string lsMenu = "";
            bool lbHandled = false;
            string lsItem = "";

            IBeleg_vbs loBeleg_vbs = null;
            BelBuch loBelBuch = null;
            bool lbSaveZuVerbuch = false;

            int lnMen = 0;
            int lnPrevRecno = 0;
            oGrid.Refresh();

            // A click on phase column 2013 does not open the menu. For an open record with phase
            // "0" it picks a construction phase and saves it; in every case it returns false here.
            if (!(this.SYSTEM.IsEmpty(oGrid2)))
            {
                if (oGrid2.CurrentColumn == 2013)
                {
                    if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")
                    {
                        oGrid.o_BAUPHAAKT = this.SelectBauPhase(oGrid, oGrid.m_BAUPHAAKT);
                        oGrid.Update();
                    }
                    return retBOnKontext_BelegGrid2;
                }
            }
            lbHandled = false;
            lsMenu = "";

            if (bFunktions)
            {
                if ((craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0") && this.BSH.Main.IsBelegArtEnabled(oGrid.m_BELEGART))
                {
                    lsMenu = lsMenu + "401 Ö&ffnen;";
                }
                else
                {
                    lsMenu = lsMenu + "401 -Öffnen;";
                }
                if (!(this.SYSTEM.IsEmpty(oGrid2)))
                {
                    lsMenu = lsMenu + "402 Neuer Beleg;";
                }
                // Deleting is offered only for a record that is neither locked (phase "1") nor
                // already posted, when a grid is present and the type is enabled.
                if ((craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "1") || oGrid.m_VERBUCHT || this.SYSTEM.IsEmpty(oGrid2))
                {
                    lsMenu = lsMenu + "403 -Beleg Löschen;";
                }
                else if (this.BSH.Main.IsBelegArtEnabled(oGrid.m_BELEGART))
                {
                    lsMenu = lsMenu + "403 Beleg &Löschen;";
                }
                else
                {
                    lsMenu = lsMenu + "403 -Beleg Löschen;";
                }
                if (oGrid.Recno > 0)
                {
                    lsMenu = lsMenu + "-;";
                    lsMenu = lsMenu + "404 Projektfenster;";
                    lsMenu = lsMenu + "405 Duplizieren...;";
                }
                lsMenu = lsMenu + "-;";
            }
            if (bPrint)
            {
                if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")
                {
                    lsMenu = lsMenu + "101 Seiten&vorschau;";
                }
                else
                {
                    lsMenu = lsMenu + "101 -Seitenvorschau;";
                }
                // The summary and short calculation entries need type 0 to 9 and phase "0"; entry
                // 105 is listed only for a Win32 client.
                if ((this.SYSTEM.CastLong(oGrid.m_BELEGART) >= 0) && (this.SYSTEM.CastLong(oGrid.m_BELEGART) <= 9) && (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0"))
                {
                    lsMenu = lsMenu + "103 &Zusammenstellung;104 &Kalkulation (kurz);";
                    if (this.BSH.Main.ClientType == "Win32")
                    {
                        lsMenu = lsMenu + "105 Auf&maßspiegel;";
                    }
                }
                else
                {
                    lsMenu = lsMenu + "103 -Zusammenstellung;104 -Kalkulation (kurz);";
                    if (this.BSH.Main.ClientType == "Win32")
                    {
                        lsMenu = lsMenu + "105 -Aufmaßspiegel;";
                    }
                }
                if (this.BSH.Main.TestRight("HWP500"))
                {
                    lsMenu = lsMenu + "107 Statistik nach Belegen;";
                    lsMenu = lsMenu + "108 Statistik nach Positionen;";
                }
                lsMenu = lsMenu + "106 &Journal;";
            }
            if (bFunktions & bPrint)
            {
                lsMenu = lsMenu + "-;";
            }
            if (bFunktions)
            {
                if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")
                {
                    lsMenu = lsMenu + "202 &XML exportieren;";
                }
                else
                {
                    lsMenu = lsMenu + "202 -XML exportieren;";
                }
                // Import is offered for phases 0 to 2. This relies on CastLong of the first phase
                // character.
                if (this.SYSTEM.CastLong(craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1)) < 3)
                {
                    lsMenu = lsMenu + "203 XML importieren;";
                }
                else
                {
                    lsMenu = lsMenu + "203 -XML importieren;";
                }
                lsMenu = lsMenu + "-;";
                if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "1")
                {
                    lsMenu = lsMenu + "301 Sperre auf&heben;";
                }
                else
                {
                    lsMenu = lsMenu + "301 -Sperre aufheben;";
                }
                // Posting to the journal needs a record that is not locked, has type 1 to 4, is
                // marked to be posted and has not been posted yet.
                if (((craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1") && (this.SYSTEM.CastLong(oGrid.m_BELEGART) >= 1) && (this.SYSTEM.CastLong(oGrid.m_BELEGART) <= 4) && oGrid.m_ZUVERBUCH) && !(oGrid.m_VERBUCHT))
                {
                    lsMenu = lsMenu + "302 In &Kladde verbuchen;";
                }
                else
                {
                    lsMenu = lsMenu + "302 -In Kladde verbuchen;";
                }
                if ((craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1") && (this.SYSTEM.CastLong(oGrid.m_BELEGART) >= 1) && (this.SYSTEM.CastLong(oGrid.m_BELEGART) <= 4))
                {
                    lsMenu = lsMenu + "303 In &Mahnwesen übernehmen;";
                }
                else
                {
                    lsMenu = lsMenu + "303 -In Mahnwesen übernehmen;";
                }
                if ((craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1") && !(oGrid.m_VERBUCHT))
                {
                    lsMenu = lsMenu + "306 als verbucht markieren;";
                }
                else
                {
                    lsMenu = lsMenu + "306 -als verbucht markieren;";
                }
                lsMenu = lsMenu + "-;";
                lsMenu = lsMenu + "501 Aktualisieren;";
                if (oGrid.Recno != 0)
                {
                    lsMenu = lsMenu + "502 Sonderfunktionen;";
                }
            }

            lnMen = this.GetMenuChoice(lsMenu);
            switch (lnMen)
            {
                case 101:
                    {
                        TmpBelMain.BelegDrucken(this, oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
                        break;
                    }
                case 103:
                    {
                        // The filter key is project (8) + type (2) + number (8), 18 characters in
                        // all, the same layout as the BelKopfExt lookup in
                        // private_OnKontext_BelegGridEx.
                        lsItem = "FltKey=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGNR, 8);
                        this.BSH.ReportCall(this, 402, lsItem);
                        break;
                    }
                case 104:
                    {
                        // When the stored totals are not marked exact and the user agrees, the
                        // document is opened, marked exact, its totals are recalculated and it is
                        // saved before the report is called, so the report reads current totals.
                        if ((!oGrid.m_EXACT) && (this.Confirm("YesNo", "Belegsummen aktualisieren?") == "Yes"))
                        {
                            this.WaitCount++;
                            loBeleg_vbs = new Beleg_vbs(this);
                            if (!(this.SYSTEM.IsEmpty(loBeleg_vbs)))
                            {
                                if (loBeleg_vbs.Open(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR))
                                {
                                    loBeleg_vbs.Vorlauf.m_EXACT = true;
                                    loBeleg_vbs.Vorlauf.Update();
                                    loBeleg_vbs.SummenAktuell();
                                    loBeleg_vbs.Save();
                                    loBeleg_vbs.Close();
                                }
                                this.WaitCount--;
                            }
                        }
                        lsItem = "FltKey=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGNR, 8) + ";";
                        this.BSH.ReportCall(this, 404, lsItem);
                        break;
                    }
                case 105:
                    {
                        lsItem = "FltKey=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGNR, 8) + ";";
                        this.BSH.ReportCall(this, 406, lsItem);
                        break;
                    }
                case 106:
                    {
                        this.BelegGrid_Journal(oGrid);
                        break;
                    }
                case 107:
                    {
                        lsItem = "pProjekt=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";";
                        this.BSH.ReportCall(this, 8100, lsItem);
                        break;
                    }
                case 108:
                    {
                        lsItem = "pBelegFlt=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGNR, 8) + ";";
                        this.BSH.ReportCall(this, 8101, lsItem);
                        break;
                    }
                case 202:
                    {
                        this.BelegExport_XML(oGrid);
                        break;
                    }
                case 203:
                    {
                        this.BelegImport_XML(oGrid);
                        // Importing may change the table, so the grid is re-read from the top and
                        // then moved back to the record that was current before, if there was one.
                        lnPrevRecno = oGrid.Recno;
                        oGrid.GoTop();
                        if (lnPrevRecno > 0)
                        {
                            oGrid.SeekTo(lnPrevRecno);
                        }
                        break;
                    }
                case 301:
                    {
                        this.BelegSperreAufheben(oGrid, oGrid2);
                        break;
                    }
                case 302:
                    {
                        // Posting is refused until the accounting setup flag 6170 is set. The
                        // break leaves the menu switch without posting.
                        if (!(this.GetFS_Bool(6170)))
                        {
                            this.Confirm("", "Bitte erst die Fibu-Einrichtungsdaten überprüfen und bestätigen.");
                            break;
                        }
                        loBelBuch = new BelBuch(this);
                        if (this.Confirm("YesNo", "Beleg verbuchen ?") == "Yes")
                        {
                            this.WaitCount++;
                            lbSaveZuVerbuch = false;
                            // Posts the current record with lbSaveZuVerbuch set to false.
                            // WaitCount brackets the long operation.
                            loBelBuch.InKladdeVerbuchen(oGrid.Recno, true, lbSaveZuVerbuch);
                            this.WaitCount--;
                        }
                        // Refreshes after posting or cancelling, so posted state shows in the
                        // grid.
                        oGrid.Refresh();
                        loBelBuch = null;
                        break;
                    }
                case 303:
                    {
                        loBelBuch = new BelBuch(this);
                        if (this.Confirm("YesNo", "Beleg ins Mahnwesen übernehmen ?") == "Yes")
                        {
                            this.WaitCount++;
                            loBelBuch.MahnwesenAktualisieren(oGrid, true, true);
                            this.WaitCount--;
                        }
                        oGrid.Refresh();
                        loBelBuch = null;
                        break;
                    }
                case 306:
                    {
                        this.BelegStatusVerbuchtSet(oGrid);
                        break;
                    }

                case 401:
                    {
                        // Only reports the record as handled; the callers then open it through
                        // Grid_OnDblClk.
                        lbHandled = true;
                        break;
                    }

                case 402:
                    {
                        oGrid.Insert();
                        break;
                    }
                case 403:
                    {
                        oGrid.Delete();
                        break;
                    }
                case 404:
                    {
                        this.BSH.Main.ProjektOeffnen(oGrid.m_PRJNR);
                        break;
                    }
                case 405:
                    {
                        this.BSH.Main.CloneBeleg(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
                        break;
                    }
                case 501:
                    {
                        // Reloads the current record, or goes to the top when no record is current
                        // or the seek left none current.
                        if (oGrid.Recno != 0)
                        {
                            oGrid.SeekTo(oGrid.Recno);
                        }
                        if (oGrid.Recno == 0)
                        {
                            oGrid.GoTop();
                        }
                        break;
                    }

                case 502:
                    {
                        lbHandled = this.OnKontext_BelegGridEx(oGrid);
                        break;
                    }

            }

            return lbHandled;
        }

        /// <summary>
        /// Clears the edit lock. It acts only when the first phase character is "1" and the user
        /// picks "Yes" in a dialog that defaults to "No". When transaction backup data exists, the
        /// user may first restore the state saved before the aborted edit; Cancel leaves the lock
        /// in place. The phase is then set to "00".
        /// </summary>
        private void BelegSperreAufheben(craftsMgt.Database.IBelege oGrid, saRecordLib.IsaGridRecord oGrid2)
        {
            string lstext = "";
            string lstext2 = "";
            string lsTrnShort = "";
            string lsTrnTime = "";
            // Reads the transaction status before the refresh and confirmation, and keeps its text
            // and time in locals for the later dialog.
            this.luBelegStatus(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR, "TRANSACTIO");
            lsTrnShort = this.recLuBelegStatus.m_StText;
            lsTrnTime = this.recLuBelegStatus.m_StDateTime;
            lstext = "Der Beleg ist für die Bearbeitung gesperrt.";
            lstext += craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10);
            lstext += "Wollen Sie die Sperre jetzt wirklich aufheben ?";
            lstext2 = "Der Sperrzustand deutet darauf hin, dass zur Zeit ein anderer Benutzer an diesem Beleg arbeitet.";
            lstext2 += craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10);
            lstext2 += "Sie sollten die Sperre nur dann aufheben, wenn Sie sicher sind, dass dieser Beleg momentan tatsächlich nicht bearbeitet wird.";
            oGrid.Refresh();
            if (craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1")
            {
                return;
            }
            if (this.Confirm2("NoNoYes", lstext, lstext2) != "Yes")
            {
                return;
            }
            // The result is not used here; the decision below rests on lsTrnShort, which was read
            // before the confirmation.
            this.luBelegStatus(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR, "TRANSACTIO");
            if (lsTrnShort != "")
            {
                lstext = "Zustand vor der Bearbeitung am " + lsTrnTime + " wiederherstellen?";
                lstext2 = "Es liegen Transaktionssicherungsdaten vom " + lsTrnTime + " vor.";
                lstext2 += craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10);
                lstext2 += "Durch die Wiederherstellung dieser Daten kann auf eine konsistente Version vor Beginn der abgebrochenen Bearbeitung aufgesetzt werden.";
                switch (this.Confirm2("YesNoCancel", lstext, lstext2))
                {
                    case "Cancel":
                        return;
                    case "Yes":
                        // Restores the saved state through a stored procedure. Both "Yes" and "No"
                        // then go on to the close procedure below.
                        this.BSH.Main.Beleg_Sql_TrnCall(this, "[dbo].[itcproc_TrnRestore_Beleg]", oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
                        break;
                }
                this.BSH.Main.Beleg_Sql_TrnCall(this, "[dbo].[itcproc_TrnClose_Beleg]", oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
                craftsMgt.Database.IBelege loVorlauf = oGrid.CreateNewInstance();
                loVorlauf.GoTop();
                loVorlauf.GoBottom();
                oGrid.Refresh();
            }
            // Resets the phase only after any restore and close, so the document is unlocked last.
            oGrid.o_PHASE = "00";
            oGrid.Update();
            // Refreshes the grid record as well, so the list shows the new phase.
            oGrid2.Refresh();
        }

        public void BelegGrid_Journal(object oGrid)
        {
            private_BelegGrid_Journal((oGrid == null ? null : new craftsMgt.Database.CBelege(((saRecordLib.IsaRecord)oGrid).innerRecord)));
        }

        /// <summary>
        /// Builds the options of journal report 407 from the type. For types 1 to 4 the range runs
        /// from the first of the current month to today for this customer and project, over types 1
        /// to 4. For type 0 it is customer and type only, with no date or project range. Any other
        /// type gets dates, customer, project and its own type.
        /// </summary>
        private void private_BelegGrid_Journal(craftsMgt.Database.IBelege oGrid)
        {
            string lsOptions = "";
            if ((this.SYSTEM.CastLong(oGrid.m_BELEGART) >= 1) && (this.SYSTEM.CastLong(oGrid.m_BELEGART) <= 4))
            {
                // The start date keeps the last 8 characters of today's date and puts "01" in
                // front; for a date shaped "dd.mm.yyyy" that is the first day of the same month.
                lsOptions = "BisDatum=" + this.BSH.DateStr("H") + ";" + "VonDatum=01" + craftsBase.Modules.CVbsBase.Right(this.BSH.DateStr("H"), 8) + ";" + "VonKnd=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";" + "BisKnd=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";" + "VonPrj=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";" + "BisPrj=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";" + "BelegArt= 1;BisBelArt= 4;";
            }
            else if (this.SYSTEM.CastLong(oGrid.m_BELEGART) == 0)
            {
                lsOptions = "VonKnd=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";" + "BisKnd=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";" + "BelegArt=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";" + "BisBelArt=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";";
            }
            else
            {
                lsOptions = "BisDatum=" + this.BSH.DateStr("H") + ";" + "VonDatum=01" + craftsBase.Modules.CVbsBase.Right(this.BSH.DateStr("H"), 8) + ";" + "VonKnd=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";" + "BisKnd=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";" + "VonPrj=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";" + "BisPrj=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";" + "BelegArt=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";" + "BisBelArt=" + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";";
            }
            this.BSH.ReportCall(this, 407, lsOptions);
        }

        public void BelegExport_XML(object oVorlauf)
        {
            private_BelegExport_XML((oVorlauf == null ? null : new craftsMgt.Database.CBelege(((saRecordLib.IsaRecord)oVorlauf).innerRecord)));
        }

        /// <summary>
        /// Exports the record through a BelegImpEx helper created for this form.
        /// </summary>
        private void private_BelegExport_XML(craftsMgt.Database.IBelege oVorlauf)
        {
            BelegImpEx loImpEx = new BelegImpEx(this);
            loImpEx.Export_XML(oVorlauf, true);
            return;
        }

        public void BelegImport_XML(object oVorlauf)
        {
            private_BelegImport_XML((oVorlauf == null ? null : new craftsMgt.Database.CBelege(((saRecordLib.IsaRecord)oVorlauf).innerRecord)));
        }

        /// <summary>
        /// Imports into the record through the helper's dialog. The caller re-reads the grid
        /// afterwards.
        /// </summary>
        private void private_BelegImport_XML(craftsMgt.Database.IBelege oVorlauf)
        {
            BelegImpEx loImpEx = new BelegImpEx(this);
            loImpEx.Import_XML_WithDialog(oVorlauf);
            return;
        }

        public bool OnKontext_BelegGridEx(object oGrid)
        {
            return private_OnKontext_BelegGridEx((oGrid == null ? null : new craftsMgt.Database.CBelege(((saRecordLib.IsaRecord)oGrid).innerRecord)));
        }

        /// <summary>
        /// Second-level menu for special functions. The history entries appear only when table
        /// BelegArchiv exists. All record entries are offered in their "-" form unless a record is
        /// current and its phase is "0". Resetting the posted state also needs the record to be
        /// posted and option 5370 to be nonzero.
        /// </summary>
        private bool private_OnKontext_BelegGridEx(craftsMgt.Database.IBelege oGrid)
        {
            bool lbOnKontext_BelegGridEx = false;
            string lsMenu = "";
            string lsItem = "";
            oGrid.Refresh();
            if (this.BSH.TestTable("BelegArchiv"))
            {
                lsMenu = lsMenu + "104 Historie anzeigen;";
                lsMenu = lsMenu + "105 zur Historie hinzufügen;";
                lsMenu = lsMenu + "-;";
            }
            if ((craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "0") || oGrid.Recno == 0)
            {
                lsMenu = lsMenu + "101 -Zu Version 3.3 kompatibel öffnen;";
                lsMenu = lsMenu + "106 -als verbucht markieren;";
                lsMenu = lsMenu + "102 -Verbuchungsstatus zurücksetzen;";
                lsMenu = lsMenu + "103 -Beleg prüfen / reparieren;";
            }
            else
            {
                lsMenu = lsMenu + "101 Zu Version 3.3 kompatibel öffnen;";
                if ((craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0") && !(oGrid.m_VERBUCHT))
                {
                    lsMenu = lsMenu + "106 als verbucht markieren;";
                }
                else
                {
                    lsMenu = lsMenu + "106 -als verbucht markieren;";
                }
                if ((craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0") && oGrid.m_VERBUCHT && (this.BSH.GetFs99OptLong(5370) != 0))
                {
                    lsMenu = lsMenu + "102 Verbuchungsstatus zurücksetzen;";
                }
                else
                {
                    lsMenu = lsMenu + "102 -Verbuchungsstatus zurücksetzen;";
                }
                lsMenu = lsMenu + "103 Beleg prüfen / reparieren;";
            }
            lsMenu = lsMenu + "-;100 Abbrechen;";
            switch (this.GetMenuChoice(lsMenu))
            {
                case 101:
                    {
                        craftsMgt.Database.IBelKopfExt loBelKopfExt = this.Create_BelKopfExt();
                        // Looks up the header extension by the 18-character key of project, type
                        // and number, and sets its stored program version to 0. It then returns
                        // true, so the caller opens the record.
                        if ((loBelKopfExt.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_BELEGNR, 8), 18)))
                        {
                            loBelKopfExt.o_ProgVers = 0;
                            loBelKopfExt.Update();
                        }
                        lbOnKontext_BelegGridEx = true;
                        break;
                    }
                case 102:
                    {
                        this.BelegStatusVerbuchtReset(oGrid);
                        break;
                    }
                case 106:
                    {
                        this.BelegStatusVerbuchtSet(oGrid);
                        break;
                    }
                case 103:
                    {
                        // Hands a separate cursor, positioned on the same record, to the new
                        // document window, so that window moves independently of this grid.
                        craftsMgt.Database.IBelege loOwnGrid = oGrid.CreateNewInstance();
                        loOwnGrid.SeekTo(oGrid.Recno);
                        lsItem = "Überprüfen " + loOwnGrid.m_BELARTTEXT + " " + craftsBase.Modules.CVbsBase.LTrim(loOwnGrid.m_BELEGNR);
                        this.BSH.RunMdiDocument(4012, loOwnGrid, craftsBase.Modules.CVbsBase.CStr(lsItem));
                        break;
                    }
                case 104:
                    {
                        craftsMgt.Database.IBelege loOwnGrid = oGrid.CreateNewInstance();
                        loOwnGrid.SeekTo(oGrid.Recno);
                        lsItem = "Archiv zu " + loOwnGrid.m_BELARTTEXT + " " + craftsBase.Modules.CVbsBase.LTrim(loOwnGrid.m_BELEGNR);
                        this.BSH.RunMdiDocument(79, loOwnGrid, craftsBase.Modules.CVbsBase.CStr(lsItem));
                        break;
                    }
                case 105:
                    {
                        craftsMgt.Database.IBelege loOwnGrid = oGrid.CreateNewInstance();
                        loOwnGrid.SeekTo(oGrid.Recno);
                        lsItem = "manuell archiviert";
                        // Asks for a label, default "manuell archiviert", of at most 80
                        // characters. Trimmed empty input stores nothing.
                        lsItem = this.TextInput("Bezeichnung", lsItem, 80);
                        lsItem = craftsBase.Modules.CVbsBase.RTrim(craftsBase.Modules.CVbsBase.LTrim(lsItem));
                        if (lsItem != "")
                        {
                            this.BSH.Main.BelegInHistorySpeichern(loOwnGrid, lsItem);
                        }
                        break;
                    }

            }

            return lbOnKontext_BelegGridEx;
        }

        public void BelegStatusVerbuchtReset(object oGrid)
        {
            private_BelegStatusVerbuchtReset((oGrid == null ? null : new craftsMgt.Database.CBelege(((saRecordLib.IsaRecord)oGrid).innerRecord)));
        }

        /// <summary>
        /// Resets the posted flag only for a record with phase "0", after a dialog that defaults to
        /// "No". The second text says that the bookings themselves remain in accounting.
        /// </summary>
        private void private_BelegStatusVerbuchtReset(craftsMgt.Database.IBelege oGrid)
        {
            string lstext = "";
            string lstext2 = "";
            lstext = "Der Beleg ist bereits verbucht.";
            lstext += craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10);
            lstext += "Wollen Sie den Verbuchtstatus jetzt wirklich aufheben ?";
            lstext2 = "Wenn Sie den Verbuchtstatus aufheben, können Sie diesen Beleg nochmals verbuchen.";
            lstext2 += craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10);
            lstext2 += "Das Aufheben des Verbuchtstatus storniert jedoch nicht die Buchungssätze selbst. Dieses müssen Sie dann noch entsprechend der Anleitung zu Ihrer Finanzbuchhaltung zusätzlich durchführen.";
            oGrid.Refresh();
            if ((craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0") && (this.Confirm2("NoNoYes", lstext, lstext2) == "Yes"))
            {
                oGrid.o_VERBUCHT = false;
                oGrid.Update();
            }
        }

        public void BelegStatusVerbuchtSet(object oGrid)
        {
            private_BelegStatusVerbuchtSet((oGrid == null ? null : new craftsMgt.Database.CBelege(((saRecordLib.IsaRecord)oGrid).innerRecord)));
        }

        /// <summary>
        /// Marks a record as posted and clears its to-be-posted flag in the same update. It needs
        /// phase "0" and the user's "Yes".
        /// </summary>
        private void private_BelegStatusVerbuchtSet(craftsMgt.Database.IBelege oGrid)
        {
            string lstext = "";
            string lstext2 = "";
            lstext = "Wollen Sie den Verbuchtstatus jetzt wirklich setzen ?";
            lstext2 = "Wenn Sie den Verbuchtstatus setzen, können Sie diesen Beleg nicht mehr ändern.";
            lstext2 += craftsBase.Modules.CVbsBase.CHR(13) + craftsBase.Modules.CVbsBase.CHR(10);
            oGrid.Refresh();
            if ((craftsBase.Modules.CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0") && (this.Confirm2("YesNo", lstext, lstext2) == "Yes"))
            {
                oGrid.o_VERBUCHT = true;
                oGrid.o_ZUVERBUCH = false;
                oGrid.Update();
            }
        }

        public bool OnValidateBelegGrid(object recGrid)
        {
            return private_OnValidateBelegGrid((recGrid == null ? null : (saRecordLib.IsaGridRecord)recGrid));
        }

        /// <summary>
        /// Writes an edited grid cell back to the record and returns true when the column was
        /// handled. Values go through typed setters, for example column 1099 is normalised by
        /// DateStr.
        /// </summary>
        private bool private_OnValidateBelegGrid(saRecordLib.IsaGridRecord recGrid)
        {
            bool retBOnValidateBelegGrid = false;
            craftsMgt.Database.IBelege tmpObj0 = new craftsMgt.Database.CBelege(recGrid.innerRecord);

            switch (recGrid.InputCol)
            {
                case 1022:
                    tmpObj0.o_FERTIGJN = recGrid.InputText;
                    // A record that is set to finished has its "SHOW-WEB" status reset to 0.
                    if (tmpObj0.m_FERTIGJN)
                    {
                        this.setBelegStatusI(tmpObj0, "SHOW-WEB", 0);
                    }
                    retBOnValidateBelegGrid = true;
                    break;
                case 1057:
                    // Keeps at most 20 characters and drops trailing spaces.
                    tmpObj0.o_VORHABEN = craftsBase.Modules.CVbsBase.RTrim(craftsBase.Modules.CVbsBase.KeyStr(recGrid.InputText, 20));
                    retBOnValidateBelegGrid = true;
                    break;
                case 1097:
                    tmpObj0.o_BEZAHLT = recGrid.InputText;
                    retBOnValidateBelegGrid = true;
                    break;
                case 1099:
                    tmpObj0.o_ZAHLDATUM = this.BSH.DateStr(recGrid.InputText);
                    retBOnValidateBelegGrid = true;
                    break;
                case 2007:
                    this.setBelegStatusI(tmpObj0, "SHOW-WEB", this.SYSTEM.CastLong(recGrid.InputText));
                    retBOnValidateBelegGrid = true;
                    break;
                case 2013:
                    tmpObj0.o_BAUPHAAKT = recGrid.InputText;
                    break;
                default:
                    retBOnValidateBelegGrid = false;
                    break;
            }

            return retBOnValidateBelegGrid;
        }

        /// <summary>
        /// Positions the shared status record on the status of one document, using key 1 and a
        /// 28-character prefix: status (10) + project (8) + type (2) + number (8). The seek is
        /// skipped when the loaded record already has these values, so repeated calls for the same
        /// row cost nothing.
        /// </summary>
        private craftsMgt.Database.IStatusfelder luBelegStatus(string bsPrjNr, string bsBelArt, string bsBelNr, string bsStatus)
        {
            if (this.recLuBelegStatus.m_PrjNr != bsPrjNr || this.recLuBelegStatus.m_BelArt != bsBelArt || this.recLuBelegStatus.m_BelNr != bsBelNr || this.recLuBelegStatus.m_StatId != bsStatus)
            {
                this.recLuBelegStatus.CurrentKey = 1;
                this.recLuBelegStatus.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(bsStatus, 10) + craftsBase.Modules.CVbsBase.KeyStr(bsPrjNr, 8) + craftsBase.Modules.CVbsBase.KeyStr(bsBelArt, 2) + craftsBase.Modules.CVbsBase.KeyStr(bsBelNr, 8), 28);
            }
            return recLuBelegStatus;
        }

        private craftsMgt.Database.IStatusfelder luBelegStatus2(craftsMgt.Database.IBelege recAmvz, string bsStatus)
        {
            return luBelegStatus(recAmvz.x_PRJNR, recAmvz.x_BELEGART, recAmvz.x_BELEGNR, bsStatus);
        }

        /// <summary>
        /// Stores an integer status. An existing row is updated, even to 0. A missing row is
        /// inserted only for a nonzero value, so a missing row means 0: setting 0 on a document
        /// without a row writes nothing, and setting 3 inserts a row.
        /// </summary>
        private void setBelegStatusI(craftsMgt.Database.IBelege recAmvz, string bsStatus, int nWert)
        {
            craftsMgt.Database.IStatusfelder loFelder = this.luBelegStatus(recAmvz.m_PRJNR, recAmvz.m_BELEGART, recAmvz.m_BELEGNR, bsStatus);
            if (loFelder.Recno != 0)
            {
                loFelder.o_StWertI = this.SYSTEM.CastLong(nWert);
                loFelder.Update();
            }
            else if (this.SYSTEM.CastLong(nWert) != 0)
            {
                loFelder.o_PrjNr = recAmvz.m_PRJNR;
                loFelder.o_BelArt = recAmvz.m_BELEGART;
                loFelder.o_BelNr = recAmvz.m_BELEGNR;
                loFelder.o_StatId = craftsBase.Modules.CVbsBase.KeyStr(bsStatus, 10);
                loFelder.o_StWertI = this.SYSTEM.CastLong(nWert);
                loFelder.Insert();
            }
        }

        /// <summary>
        /// Positions the shared status record on a customer-level status, with an empty project,
        /// using key 0 and a 33-character prefix: customer (23) + status (10). A record that
        /// belongs to a project always forces a new seek.
        /// </summary>
        private craftsMgt.Database.IStatusfelder luDestStatus(string bsKdNr, string bsStatus)
        {
            if (this.recLuBelegStatus.m_PrjNr != "" || this.recLuBelegStatus.m_KdNr != bsKdNr || this.recLuBelegStatus.m_StatId != bsStatus)
            {
                this.recLuBelegStatus.CurrentKey = 0;
                this.recLuBelegStatus.FindFirst(craftsBase.Modules.CVbsBase.KeyStr(bsKdNr, 23) + craftsBase.Modules.CVbsBase.KeyStr(bsStatus, 10), 33);
            }
            return recLuBelegStatus;
        }

        /// <summary>
        /// Inserts the customer-level text status when the lookup found no record, otherwise it
        /// updates the text of the found record.
        /// </summary>
        private void setDestStatusC(string bsKdNr, string bsStatus, string bsValue)
        {
            this.luDestStatus(bsKdNr, bsStatus);
            if (this.recLuBelegStatus.Recno == 0)
            {
                this.recLuBelegStatus.o_KdNr = bsKdNr;
                this.recLuBelegStatus.o_PrjNr = "";
                this.recLuBelegStatus.o_StatId = bsStatus;
                this.recLuBelegStatus.o_StText = bsValue;
                this.recLuBelegStatus.Insert();
            }
            else
            {
                this.recLuBelegStatus.o_StText = bsValue;
                this.recLuBelegStatus.Update();
            }
        }

        /// <summary>
        /// Builds the list once from the additional texts "SYSPRJSTAT_00" to "SYSPRJSTAT_99", each
        /// key brought to width 18. Semicolons inside a text become commas, so each entry stays one
        /// token and token n is phase n. Right("0"+n, 2) gives "07" for 7 and "12" for 12.
        /// </summary>
        private string GetBauPhaseList()
        {
            craftsMgt.Database.IZusatztexte loZusatz;
            int lnI = 0;
            string lsNo = "";
            string lsTxtKey = "";

            if (this.m_BauPhaseList == "")
            {
                loZusatz = this.Create_Zusatztexte();
                for (lnI = 0; lnI < 100; lnI++)
                {
                    lsNo = craftsBase.Modules.CVbsBase.Right("0" + craftsBase.Modules.CVbsBase.CStr(lnI), 2);
                    lsTxtKey = craftsBase.Modules.CVbsBase.KeyStr("SYSPRJSTAT_" + lsNo, 18);
                    loZusatz.CurrentKey = 0;
                    loZusatz.FindFirst(lsTxtKey, 18);
                    this.m_BauPhaseList = this.m_BauPhaseList + craftsBase.Modules.CVbsBase.Replace(loZusatz.m_Text42, ";", ",") + ";";
                }
            }
            return this.m_BauPhaseList;
        }

        private string GetBauPhaseText(int nPhase)
        {
            // Uses the same token indexing as SelectBauPhase, so the number stored by that menu
            // shows its own text.
            return this.SYSTEM.Token(this.GetBauPhaseList(), nPhase, craftsBase.Modules.CVbsBase.ASC(";"));
        }

        /// <summary>
        /// Offers every non-empty phase as menu id 1000 + index, and lists entry 0 as "(leer)" when
        /// it has no text. Choosing 1005 returns 5; "Abbrechen" (100) or any id below 1000 returns
        /// nPhaseDefault unchanged.
        /// </summary>
        private int SelectBauPhase(object paramControl, int nPhaseDefault)
        {
            int retNSelectBauPhase = 0;
            string lsList = "";
            string lsItem = "";
            int lnI = 0;
            int lnSel = 0;
            lsList = "";
            for (lnI = 0; lnI < 100; lnI++)
            {
                lsItem = this.SYSTEM.Token(this.GetBauPhaseList(), lnI, craftsBase.Modules.CVbsBase.ASC(";"));
                if (lnI == 0 && lsItem == "")
                {
                    lsItem = "(leer)";
                }
                if (lsItem != "")
                {
                    lsList = lsList + craftsBase.Modules.CVbsBase.CStr(lnI + 1000) + " " + lsItem + ";";
                }
            }
            lsList = lsList + "-;100 Abbrechen;";
            lnSel = this.GetMenuChoice(lsList);
            if (lnSel >= 1000)
            {
                retNSelectBauPhase = lnSel - 1000;
            }
            else
            {
                retNSelectBauPhase = nPhaseDefault;
            }
            return retNSelectBauPhase;

        }

        /// <summary>
        /// The timer helpers do nothing when the sub form has no timer with that id, for example
        /// when OnBeforeCreateSubFormControl skipped it.
        /// </summary>
        private void TimerControl_SetIntervall(craftsBase.Interfaces.ICraftsSubForm oSubform, int nControlID, int nIntervall)
        {
            if (!(oSubform.GetTimerControl(nControlID) == null))
            {
                oSubform.GetTimerControl(nControlID).SetIntervall(nIntervall);
            }
        }

        private void TimerControl_Start(craftsBase.Interfaces.ICraftsSubForm oSubform, int nControlID)
        {
            if (!(oSubform.GetTimerControl(nControlID) == null))
            {
                oSubform.GetTimerControl(nControlID).Start();
            }
        }

        private void TimerControl_Stop(craftsBase.Interfaces.ICraftsSubForm oSubform, int nControlID)
        {
            if (!(oSubform.GetTimerControl(nControlID) == null))
            {
                oSubform.GetTimerControl(nControlID).Stop();
            }
        }

        public string GetStatusText()
        {
            return "kein Status";
        }

        /// <summary>
        /// Refuses without a prompt when deleting is not allowed; otherwise the answer of
        /// AskDeleteBeleg decides.
        /// </summary>
        public override bool Grid_OnDeleteRecord()
        {
            if (!(this.FORM.DeleteEnabled))
            {
                return false;
            }
            return this.AskDeleteBeleg("Beleg löschen ?", this.Data);
        }

        /// <summary>
        /// Creates the new document through NeuerProjektBeleg, opens it for editing and moves the
        /// grid to it. It returns false on every path; the grid's own insert is not used. Type 22
        /// and missing rights for types 7 and 8 stop the process before any record is created.
        /// </summary>
        public override bool Grid_OnInsertRecord()
        {
            int lnA = 0;
            if (!(this.FORM.InsertEnabled))
            {
                this.FORM.Beep();
                return false;
            }
            switch (this.SYSTEM.CastLong(this.mBelegArt))
            {
                case 5:
                    lnA = 5;
                    break;
                case 6:
                    lnA = 6;
                    break;
                case 7:
                    {
                        if (!(this.BSH.Main.TestRight("Auftr_Neu")))
                        {
                            this.Confirm("", "Ihre Benutzerrechte erlauben diese Funktion nicht.");
                            return false;
                        }
                        lnA = 7;
                        break;
                    }
                case 8:
                    {
                        if (!(this.BSH.Main.TestRight("Ang_Neu")))
                        {
                            this.Confirm("", "Ihre Benutzerrechte erlauben diese Funktion nicht.");
                            return false;
                        }
                        lnA = 8;
                        break;
                    }
                case 9:
                    lnA = 9;
                    break;
                case 22:
                    return false;
                default:
                    lnA = this.SYSTEM.CastLong(this.mBelegArt);
                    break;
            }
            craftsMgt.Database.IBelege loVorlauf = this.BSH.Main.NeuerProjektBeleg(this, " TAGLOHN", "", "", lnA);
            if (!(this.SYSTEM.IsEmpty(loVorlauf)))
            {
                this.BSH.BelegBearbeiten(loVorlauf.m_PRJNR, loVorlauf.m_BELEGART, loVorlauf.m_BELEGNR);
                this.DATA.SeekTo(loVorlauf.Recno);
            }
            return false;
        }

        /// <summary>
        /// Key prefix for searches: the project filter, if any, and the two type characters. For
        /// example "" + " 8" gives " 8", and a filter of 8 characters gives 10, matching
        /// KeyFilterLen.
        /// </summary>
        public override string Grid_GenKeyPrefix()
        {
            return this.mPrjFilter + this.mBelegArt;
        }

        public override bool Grid_RecordFilter()
        {
            return false;
        }

        public override bool Grid_OnValidate()
        {
            // The validation result is not passed on; this always reports success to the grid.
            this.OnValidateBelegGrid(this.DATA);
            return true;
        }

        /// <summary>
        /// Switches the grid's sort key and marks the matching header column, clearing any search
        /// marks and search text. Without a project filter, keys 3, 7, 8 and 15 keep their columns
        /// and any other key becomes key 2. With a filter, key 9 with a 10-character prefix is
        /// always used. bGoCurrent keeps the current record when there is one; otherwise the grid
        /// goes to the top.
        /// </summary>
        public bool SelectDataKey(int nKey, bool bGoCurrent)
        {
            bool retBSelectDataKey = false;
            this.DATA.MarkedOnly = false;
            this.mToSearch = "";
            if (this.mPrjFilter == "")
            {
                this.FORM.KeyFilterLen = 2;
                switch (nKey)
                {
                    case 3:
                        {
                            this.DATA.CurrentKey = nKey;
                            this.DATA.MarkColumn(1057, true);
                            break;
                        }
                    case 7:
                        {
                            this.DATA.CurrentKey = nKey;
                            this.DATA.MarkColumn(2003, true);
                            break;
                        }
                    case 8:
                        {
                            this.DATA.CurrentKey = nKey;
                            this.DATA.MarkColumn(1012, true);
                            break;
                        }
                    case 15:
                        {
                            this.DATA.CurrentKey = nKey;
                            this.DATA.MarkColumn(1022, true);
                            break;
                        }
                    default:
                        {
                            this.DATA.CurrentKey = 2;
                            this.DATA.MarkColumn(1003, true);
                            break;
                        }
                }
                if (bGoCurrent && this.DATA.Recno > 0)
                {
                    this.DATA.SeekTo(this.DATA.Recno);
                }
                else
                {
                    this.DATA.GoTop();
                }
            }
            else
            {
                this.FORM.KeyFilterLen = 10;
                this.DATA.CurrentKey = 9;
                this.DATA.MarkColumn(2003, true);
                this.DATA.GoTop();
            }
            this.Toolbar.UpdateControls();
            return retBSelectDataKey;
        }

        public override string Grid_CalcUserCol(saRecordLib.IsaGridRecord oCtl, int nColId)
        {
            return CalcUserCol_BelegGrid(oCtl, nColId);
        }

        /// <summary>
        /// Searches in one of two ways. Empty text clears the search and returns 9999. In free
        /// search, matching records are marked, the grid shows only those and the hit count is
        /// returned. Otherwise the text becomes a key for the current sort order and the grid moves
        /// to the last record with that prefix; this path returns 0 whether or not a record was
        /// found.
        /// </summary>
        public int OnSearchData(string szText)
        {
            int retNOnSearchData = 0;
            string lsKey = "";
            int lnKeyLen = 0;
            int lnTreffer = 0;
            if (craftsBase.Modules.CVbsBase.Len(szText) == 0)
            {
                this.SelectDataKey(this.DATA.CurrentKey, true);
                this.Toolbar.SetControlText(2002, "Alle");
                retNOnSearchData = 9999;
                return retNOnSearchData;
            }
            if (this.bTrech)
            {
                this.WaitCount++;
                // For example, type " 8" with text "ABC" matches "BV8VB ABC".
                lsKey = "BV" + craftsBase.Modules.CVbsBase.LTrim(this.mBelegArt) + "VB ";
                lnTreffer = this.oQfwHelper.MatchQfw(this.DATA, lsKey + szText, 0, false);
                if (0 < lnTreffer)
                {
                    this.DATA.MarkedOnly = true;
                    this.DATA.GoTop();
                    this.Toolbar.SetControlText(2002, craftsBase.Modules.CVbsBase.LTrim(this.SYSTEM.FormatLong(lnTreffer, 4)));
                    retNOnSearchData = lnTreffer;
                    this.WaitCount--;
                    return retNOnSearchData;
                }
                // No hit leaves the previous view in place, beeps and shows "-0-".
                this.FORM.Beep();
                this.Toolbar.SetControlText(2002, "-0-");
                retNOnSearchData = 0;
                this.WaitCount--;
                return retNOnSearchData;
            }
            // The search cursor uses the grid's key, so the prefix built below matches the order
            // in which the grid is sorted.
            this.mRecSearch.CurrentKey = this.DATA.CurrentKey;
            switch (this.DATA.CurrentKey)
            {
                case 2:
                    lsKey = craftsBase.Modules.CVbsBase.KeyStrR(szText, 8);
                    break;
                case 7:
                    lsKey = this.BSH.DateStr(szText);
                    // Reorders a "dd.mm.yyyy" date into "yyyymmdd", the order of sort key 7.
                    lsKey = craftsBase.Modules.CVbsBase.Right(lsKey, 4) + craftsBase.Modules.CVbsBase.SubStr(lsKey, 4, 2) + craftsBase.Modules.CVbsBase.Left(lsKey, 2);
                    break;
                default:
                    lsKey = craftsBase.Modules.CVbsBase.UCase(szText);
                    break;
            }
            lsKey = this.Grid_GenKeyPrefix() + lsKey;
            lnKeyLen = craftsBase.Modules.CVbsBase.Len(lsKey);
            this.FORM.StatusText = craftsBase.Modules.CVbsBase.CStr(lsKey);
            this.WaitCount++;
            // FindLast on the separate cursor, with the full key length as the prefix length; only
            // a hit moves the visible grid.
            if (this.mRecSearch.FindLast(lsKey, lnKeyLen))
            {
                this.DATA.SeekTo(this.mRecSearch.Recno);
                this.Toolbar.SetControlText(2002, "OK");
            }
            else
            {
                this.Toolbar.SetControlText(2002, "???");
            }
            this.WaitCount--;
            return retNOnSearchData;
        }

        /// <summary>
        /// With a project filter, the search box shows the project number instead of the search
        /// text and is disabled by Enable_Toolbar_C2001.
        /// </summary>
        public object Source_Toolbar_C2001()
        {
            return this.IIF(this.mPrjFilter == "", this.mToSearch, "Projektnr. " + this.mPrjFilter);
        }

        public bool Enable_Toolbar_C2001()
        {
            return (this.mPrjFilter == "");
        }

        /// <summary>
        /// Starts the 50-unit timer only when the normalised text has changed, so the search runs
        /// once the timer fires rather than inside the change handler.
        /// </summary>
        public void OnChange_Toolbar_C2001()
        {
            string lsSearch = "";
            lsSearch = craftsBase.Modules.CVbsBase.UCase(craftsBase.Modules.CVbsBase.RTrim(this.Toolbar.GetControlText(2001, 80)));
            if (lsSearch != this.mToSearch)
            {
                this.mToSearch = lsSearch;
                this.TimerControl_SetIntervall(this.Toolbar, 2003, 50);
                this.TimerControl_Start(this.Toolbar, 2003);
            }
        }

        public object Source_Toolbar_C2002()
        {
            return "Alle";
        }

        public void OnValidate_Toolbar_C2002()
        {

        }

        public object Source_Toolbar_C2003()
        {
            return "";
        }

        /// <summary>
        /// Stops the timer first so that it does not fire again, then queues the search as an
        /// event.
        /// </summary>
        public void OnClick_Toolbar_C2003()
        {
            this.TimerControl_Stop(this.Toolbar, 2003);
            this.FORM.PostEvent("SearchDataRequested");
        }

        public object Source_Toolbar_C2004()
        {
            return this.bTrech;
        }

        public bool Enable_Toolbar_C2004()
        {
            return (this.mPrjFilter == "");
        }

        /// <summary>
        /// Turning free search off clears the marks by re-selecting the current key while keeping
        /// position. Turning it on only clears the text. The inverted value is saved so that OnInit
        /// restores the mode for this type.
        /// </summary>
        public void OnClick_Toolbar_C2004()
        {
            if (this.bTrech)
            {
                this.bTrech = false;
                this.SelectDataKey(this.DATA.CurrentKey, true);
            }
            else
            {
                this.bTrech = true;
                this.mToSearch = "";
                this.Toolbar.UpdateControls();
            }
            this.SetPrivate_Bool(this.bsTrechOptionName, !(this.bTrech));
        }

        /// <summary>
        /// Only the sub form named "Toolbar" is known; any other name returns null.
        /// </summary>
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            if (bsName == "Toolbar")
            {
                return this.CreateSubForm_Toolbar();
            }
            return null;
        }

        public override string GetAutoDlgPages()
        {
            return "";
        }

        /// <summary>
        /// Builds the toolbar from four controls: search box 2001, hit display 2002, hidden timer
        /// 2003 and free-search checkbox 2004. OnBeforeCreateSubFormControl may skip any of them,
        /// which is why the timer helpers check for null.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            ICraftsSubForm loSubForm = this.FORM.Create_SubForm("Toolbar");
            if (this.OnBeforeCreateSubFormControl(loSubForm, 2001))
            {
                craftsBase.Interfaces.IVbsEdit loCtlC2001 = this.Create_Toolbar_IVbsEdit_2001();
                loSubForm.AddControl(loCtlC2001);
                this.OnAfterCreateSubFormControl(loSubForm, 2001, loCtlC2001);
            }
            if (this.OnBeforeCreateSubFormControl(loSubForm, 2002))
            {
                craftsBase.Interfaces.IVbsEdit loCtlC2002 = this.Create_Toolbar_IVbsEdit_2002();
                loSubForm.AddControl(loCtlC2002);
                this.OnAfterCreateSubFormControl(loSubForm, 2002, loCtlC2002);
            }
            if (this.OnBeforeCreateSubFormControl(loSubForm, 2003))
            {
                craftsBase.Interfaces.IVbsTimerControl loCtlC2003 = this.Create_Toolbar_IVbsTimerControl_2003();
                loSubForm.AddControl(loCtlC2003);
                this.OnAfterCreateSubFormControl(loSubForm, 2003, loCtlC2003);
            }
            if (this.OnBeforeCreateSubFormControl(loSubForm, 2004))
            {
                craftsBase.Interfaces.IVbsCheckbox loCtlC2004 = this.Create_Toolbar_IVbsCheckbox_2004();
                loSubForm.AddControl(loCtlC2004);
                this.OnAfterCreateSubFormControl(loSubForm, 2004, loCtlC2004);
            }
            return loSubForm;
        }

        /// <summary>
        /// Negative sizes and positions such as cx = -34 appear together with the hit box at x =
        /// -32; the layout rules they follow belong to the form library.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            craftsBase.Interfaces.IVbsEdit retIVbsEditC2001 = this.FORM.Create_IVbsEdit("C2001");
            retIVbsEditC2001.Text = "mToSearch";
            retIVbsEditC2001.x = 50;
            retIVbsEditC2001.y = 3;
            retIVbsEditC2001.cx = -34;
            retIVbsEditC2001.cy = 12;
            retIVbsEditC2001.Visible = true;
            retIVbsEditC2001.Enabled = true;
            retIVbsEditC2001.TabStop = true;
            retIVbsEditC2001.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Toolbar_C2001);
            retIVbsEditC2001.OnGetEnabled += new craftsBase.Interfaces.__OnGetEnabledHandler__(this.Enable_Toolbar_C2001);
            retIVbsEditC2001.OnChange += new craftsBase.Interfaces.__OnChangeHandler__(this.OnChange_Toolbar_C2001);
            return retIVbsEditC2001;
        }

        private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            craftsBase.Interfaces.IVbsEdit retIVbsEditC2002 = this.FORM.Create_IVbsEdit("C2002");
            retIVbsEditC2002.Text = "Treffer";
            retIVbsEditC2002.x = -32;
            retIVbsEditC2002.y = 3;
            retIVbsEditC2002.cx = 30;
            retIVbsEditC2002.cy = 12;
            retIVbsEditC2002.Visible = true;
            retIVbsEditC2002.Enabled = false;
            retIVbsEditC2002.TabStop = false;
            retIVbsEditC2002.BackColor = 14869204;
            retIVbsEditC2002.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Toolbar_C2002);
            retIVbsEditC2002.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(this.OnValidate_Toolbar_C2002);
            return retIVbsEditC2002;
        }

        /// <summary>
        /// The timer is invisible. Its OnClick handler is the hook through which a debounced search
        /// is started.
        /// </summary>
        private craftsBase.Interfaces.IVbsTimerControl Create_Toolbar_IVbsTimerControl_2003()
        {
            craftsBase.Interfaces.IVbsTimerControl retIVbsTimerControlC2003 = this.FORM.Create_IVbsTimerControl("C2003");
            retIVbsTimerControlC2003.Text = "Zeitgeber";
            retIVbsTimerControlC2003.x = 24;
            retIVbsTimerControlC2003.y = 13;
            retIVbsTimerControlC2003.cx = 46;
            retIVbsTimerControlC2003.cy = 14;
            retIVbsTimerControlC2003.Visible = false;
            retIVbsTimerControlC2003.Enabled = true;
            retIVbsTimerControlC2003.TabStop = false;
            retIVbsTimerControlC2003.OnClick += new craftsBase.Interfaces.__OnClickHandler__(this.OnClick_Toolbar_C2003);
            return retIVbsTimerControlC2003;
        }

        private craftsBase.Interfaces.IVbsCheckbox Create_Toolbar_IVbsCheckbox_2004()
        {
            craftsBase.Interfaces.IVbsCheckbox retIVbsCheckboxC2004 = this.FORM.Create_IVbsCheckbox("C2004");
            retIVbsCheckboxC2004.Text = "freie Suche";
            retIVbsCheckboxC2004.x = 4;
            retIVbsCheckboxC2004.y = 5;
            retIVbsCheckboxC2004.cx = 46;
            retIVbsCheckboxC2004.cy = 8;
            retIVbsCheckboxC2004.Visible = true;
            retIVbsCheckboxC2004.Enabled = true;
            retIVbsCheckboxC2004.TabStop = false;
            retIVbsCheckboxC2004.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Toolbar_C2004);
            retIVbsCheckboxC2004.OnGetEnabled += new craftsBase.Interfaces.__OnGetEnabledHandler__(this.Enable_Toolbar_C2004);
            retIVbsCheckboxC2004.OnClick += new craftsBase.Interfaces.__OnClickHandler__(this.OnClick_Toolbar_C2004);
            return retIVbsCheckboxC2004;
        }

        #endregion
    }
}
