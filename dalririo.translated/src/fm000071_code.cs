/*
 * Runs form 71, a grid over the BELEGVERZEICHNIS table. It works either as a free browser or as a
 * modal picker when the caller passes dialog parameters. DalriRioMain sets the form properties and
 * creates the helper records. OnInit then picks modal or free mode, builds the toolbar and grid,
 * restores the saved sort key and, in modal mode, moves to the caller's record. Grid events feed
 * the handlers below; OnKontext_BelegGrid2 builds a context menu from the record's phase, type,
 * booking flags and user rights, then runs the chosen action. The object-typed public methods wrap
 * their argument's inner record in a CBelege and hand it to a private counterpart.
 */
using System;

using saRecordLib;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;

namespace dalririo.translated
{
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF800004B381")]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class fm000071_code : CVbsFormModule, Ifm000071_code
    {
        public fm000071_code(CVbsBsh param_Bsh)
            : base(param_Bsh)
        {
        }

        /// <summary>
        /// Cache for the typed view over DATA. Data creates it on first access and returns the same
        /// instance afterwards, so every typed read in this form goes through one wrapper.
        /// </summary>
        private IBelege m_DataProxy = null;
        private IBelege Data
        {
            get
            {
                if (m_DataProxy == null)
                {
                    m_DataProxy = new CBelege((IsaRecord)this.DATA);
                }
                return m_DataProxy;
            }
        }

        /// <summary>
        /// Yields null when the form was opened without parameters. Code that reaches m_Data or
        /// m_Success must first check that FORM.ParamExists is true.
        /// </summary>
        private craftsBase.Modules.CVbsDialogParameters Param
        {
            get
            {
                return this.PARAM == null ? null : (craftsBase.Modules.CVbsDialogParameters)this.PARAM;
            }
        }

        /// <summary>
        /// Set in OnInit from FORM.ParamExists. It makes double-click accept instead of opening the
        /// project, enables Accept, and makes OnCmdAccept end the modal dialog.
        /// </summary>
        private bool bModal { get; set; }

        private ICraftsSubForm Toolbar { get; set; }

        /// <summary>
        /// Search text that SearchDataToolbar passes to OnSearchData. DalriRioMain resets it to
        /// empty.
        /// </summary>
        private string mToSearch { get; set; }

        private IBelege mRecSearch { get; set; }

        /// <summary>
        /// Chooses in MarkKeyColumn between marking column 0 and marking the column that belongs to
        /// the current key.
        /// </summary>
        private bool mSearchKey { get; set; }

        /// <summary>
        /// Becomes true only when the user holds both the HWPWartung and the Wartung rights.
        /// </summary>
        private bool bWartungEnabled { get; set; }

        /// <summary>
        /// Becomes true only when OnInit opens the tmpObjekteAnlagen temp table.
        /// </summary>
        private bool bServiceEnabled { get; set; }

        private IStammpositionen recTeil { get; set; }

        private IStatusfelder recluState { get; set; }

        private IQfwHelper oQfwHelper { get; set; }

        private IDocHelper oDocHelper { get; set; }

        private bool bSimpleDocView { get; set; }

        private bool bServiceStatusFilter { get; set; }

        private IWartungsObjekte luObj { get; set; }

        private IWartungsAnlagen luAnl { get; set; }

        /******************************************************************************
         Globale object-Variable
         *****************************************************************************/
        private Object oBrowserEvents { get; set; }

        /******************************************************************************
         Globale string-Variable
         *****************************************************************************/
        private string bsSortOptionName { get; set; }

        private string iconPath { get; set; }

        /// <summary>
        /// Status record that is read right after a status lookup, by the 2014 column and by
        /// BelegSperreAufheben for text and date-time.
        /// </summary>
        private IStatusfelder recLuBelegStatus { get; set; }

        private string m_BauPhaseList { get; set; }

        private IAdressen recLuDest { get; set; }
        
        private calriDex.Revised.FolderViewHelper m_FolderViewHelper = null;
        
        public override void DalriRioMain()
        {
            this.mToSearch = "";
            // Separate search record, so searching does not move the grid's own DATA position.
            this.mRecSearch = this.Create_Belege();
            this.FORM.Messages = true;
            this.FORM.Profile = @"..\VBS\FM000071.ini";
            this.FORM.GridColors = true;
            this.FORM.ValidateGrid = true;
            this.FORM.TableName = "BELEGVERZEICHNIS";
            this.FORM.GridName = "BELEGVERZEICHNIS";
            this.FORM.RecordFilter = false;
            // Two characters are used as the key filter length.
            this.FORM.KeyFilterLen = 2;
            // The subform shows only in free mode. A parameterized, modal open hides it.
            this.FORM.SubFormVisible = !this.FORM.ParamExists;
            this.FORM.GridVisible = true;
            // Pairs in the form page=title, separated by semicolons, give the display title for
            // each dialog page name.
            this.FORM.PageTitles = "Auftrge=Aufträge;Office=Ablage;Page1017=Wartung;Service=Monteurberichte;";
            this.recTeil = this.Create_Stammpositionen();
            this.recluState = this.Create_Statusfelder();
            // Query helper bound to the "Belege" context of this form's BSH.
            this.oQfwHelper = (IQfwHelper)CQfwHelper.CreateInstance((CVbsBsh)this.BSH, "Belege");
            this.oDocHelper = (IDocHelper)new DocHelper((CVbsFormModule)this);
            // The doc helper is built from the module first and only then given FORM. Calls that
            // need the form must come after SetFORM.
            this.oDocHelper.SetFORM((ICraftsForm)this.FORM);
            // Feature switch read from setting 5293.
            this.bSimpleDocView = this.GetFS_Bool(5293);
            // Per-user flag stored under the private key "Form71_ServiceFilter".
            this.bServiceStatusFilter = this.GetPrivate_Bool("Form71_ServiceFilter");
            this.luObj = this.Create_WartungsObjekte();
            this.luAnl = this.Create_WartungsAnlagen();
            // Private setting key for the sort key. OnInit reads it to restore the order, and
            // MarkKeyColumn writes the current key back to it.
            this.bsSortOptionName = "Dlg71_Sorting";
            this.iconPath = this.BSH.Main.GetIconPath();
            this.recLuBelegStatus = this.Create_Statusfelder();
            this.m_BauPhaseList = "";
            this.recLuDest = this.Create_Adressen();
        }

        private fm000071_code ThisObject()
        {
            return (fm000071_code)this;
        }

        public override int GetFormNo()
        {
            return 71;
        }

        /// <summary>
        /// Runs after DalriRioMain. Steps that depend on the grid run only when SetupGrid succeeds;
        /// OnAfterInit is posted in either case.
        /// </summary>
        public override void OnInit()
        {
            int nLastRecno = 0;
            nLastRecno = 0;
            // A parameterized open is modal. The caller's current record number is kept so the
            // grid can move to it once the grid is set up.
            if (this.FORM.ParamExists)
            {
                this.bModal = true;
                nLastRecno = this.Param.m_Data.Recno;
            }
            else
            {
                this.bModal = false;
            }
            // The temp table is opened and aliased only when it is not yet present and
            // Wartungsobjekte exists, so a repeated init does not open it twice.
            if (!this.BSH.TestTable("tmpObjekteAnlagen") && this.BSH.TestTable("Wartungsobjekte"))
            {
                this.BSH.ChangeTableAlias(this.BSH.OpenTempTable(this.BSH.Main.GetFoxPath() + "TMPOBAN.STR"), "tmpObjekteAnlagen");
                this.bServiceEnabled = true;
            }
            if (this.BSH.Main.TestRight("HWPWartung") && this.BSH.Main.TestRight("Wartung"))
            {
                this.bWartungEnabled = true;
            }
            // The toolbar must exist before its reference is stored and its controls are updated.
            this.FORM.CreateToolbar();
            this.Toolbar = this.FORM.Toolbar;
            this.Toolbar.UpdateControls();
            this.FORM.AcceptEnabled = this.bModal;
            this.FORM.InsertEnabled = true;
            // Delete and Insert begin in these states, but Grid_OnSetFocus and Grid_OnKillFocus
            // toggle both as focus moves in and out of the grid.
            this.FORM.DeleteEnabled = false;
            this.FORM.SaveEnabled = false;
            this.FORM.PrintEnabled = false;
            this.FORM.DlgOptionsEnabled = true;
            if (this.FORM.SetupGrid())
            {
                // Restores the sort key last saved under "Dlg71_Sorting".
                this.SelectDataKey(this.GetPrivate_Long(this.bsSortOptionName), false);
                // nLastRecno stays 0 in free mode, so only a modal open seeks.
                if (nLastRecno > 0)
                {
                    this.DATA.SeekTo(nLastRecno);
                }
                if (!this.FORM.ParamExists)
                {
                    // Dialog pages are computed only in free mode.
                    this.FORM.DlgPages = this.CalcDlgPageCollection();
                }
            }
            // Posted rather than called directly, so OnAfterInit, which sets the toolbar focus
            // control, runs once init has returned.
            this.FORM.PostEvent("OnAfterInit");
        }

        /// <summary>
        /// Detaches the subform and drops the helper references when the form closes.
        /// </summary>
        public override void OnExit()
        {
            this.FORM.SetSubForm("", 0, 0);
            this.oBrowserEvents = null;
            this.oQfwHelper = null;
        }

        public void UpdateSubform()
        {
            // Guards against a form that has no subform loaded.
            if (this.FORM.SubFormPresent)
            {
                this.FORM.SubForm.UpdateControls();
            }
        }
        
        /// <summary>
        /// Runs on every move in the grid. It refreshes the status text and the subform so both
        /// follow the current record; Grid_OnAfterDelete reuses it.
        /// </summary>
        public override void Grid_OnRecordChange()
        {
            this.FORM.StatusText = this.GetStatusText();
            UpdateSubform();
        }

        public override void Grid_OnAfterDelete()
        {
            this.Grid_OnRecordChange();
        }

        /// <summary>
        /// Acts only on column 2002 and only after the user confirms. DATA is refreshed before the
        /// phase is read, so the check uses current values. The document opens only for a real
        /// record (Recno &gt; 0) whose phase key is "0" or "1". The second refresh picks up any
        /// changes made while editing.
        /// </summary>
        public override void Grid_OnProperties()
        {
            int CCol = this.DATA.CurrentColumn;
            if (CCol != 2002)
            {
                return;
            }
            if ("Yes" != this.Confirm("YesNo", "Als Beleg öffnen?"))
            {
                return;
            }
            this.DATA.Refresh();
            if (this.DATA.Recno > 0 && (CVbsBase.KeyStr(this.Data.m_PHASE, 1) == "0" || CVbsBase.KeyStr(this.Data.m_PHASE, 1) == "1"))
            {
                this.BSH.BelegBearbeiten(this.Data.m_PRJNR, this.Data.m_BELEGART, this.Data.m_BELEGNR);
            }
            this.DATA.Refresh();
        }

        public override void Grid_OnPrint()
        {
            this.OnCmdPrint();
        }

        /// <summary>
        /// In modal mode a double-click accepts the row and closes the dialog; otherwise it opens
        /// the project of the current row.
        /// </summary>
        public override void Grid_OnDblClk()
        {
            if (this.bModal == true)
            {
                this.OnCmdAccept();
                return;
            }
            this.BSH.Main.ProjektOeffnen(this.Data.m_PRJNR);
        }

        public override void OnCmdInsert()
        {
            // Honors the flag that focus changes toggle, so the command does nothing while the
            // grid lacks focus.
            if (!this.FORM.InsertEnabled)
            {
                return;
            }
            this.DATA.Insert();
        }

        public override void OnCmdDelete()
        {
            if (!this.FORM.DeleteEnabled)
            {
                return;
            }
            this.DATA.Delete();
        }

        /// <summary>
        /// Writes the row and, when parameters exist, moves the caller's m_Data to the same record
        /// number and sets m_Success. In modal mode the dialog ends even when no row was accepted,
        /// for example with Recno 0, and m_Success keeps its prior value.
        /// </summary>
        public override void OnCmdAccept()
        {
            if (this.FORM.AcceptEnabled && this.FORM.GridVisible && this.Data.Recno > 0)
            {
                this.DATA.Update();
                if (this.FORM.ParamExists == true)
                {
                    this.Param.m_Data.SeekTo(this.DATA.Recno);
                    this.Param.m_Success = true;
                }
            }
            if (this.bModal == true)
            {
                this.FORM.EndModal();
            }
        }

        /// <summary>
        /// Maps the current key to the header column to mark, the reverse of the mapping in
        /// Grid_OnHdrClk. For example, key 15 marks column 1022, which a click on 1022 selects. Any
        /// unlisted key marks 1003, the column that selects key 2. The key is then saved so the
        /// next OnInit restores it.
        /// </summary>
        public void MarkKeyColumn()
        {
            if (!this.mSearchKey)
            {
                this.DATA.MarkColumn(0, true);
            }
            else
            {
                switch (this.DATA.CurrentKey)
                {
                    case 15:
                        this.DATA.MarkColumn(1022, true);
                        break;
                    case 3:
                        this.DATA.MarkColumn(1057, true);
                        break;
                    case 7:
                        this.DATA.MarkColumn(2003, true);
                        break;
                    case 8:
                        this.DATA.MarkColumn(1012, true);
                        break;
                    default:
                        this.DATA.MarkColumn(1003, true);
                        break;
                }
            }
            this.SetPrivate_Long(this.bsSortOptionName, this.DATA.CurrentKey);
        }

        public override void Grid_OnHdrClk()
        {
            // Only these five header columns change the sort key; clicks on other headers are
            // ignored.
            switch (this.DATA.CurrentColumn)
            {
                case 1003:
                    this.SelectDataKey(2, true);
                    break;
                case 1022:
                    this.SelectDataKey(15, true);
                    break;
                case 1057:
                    this.SelectDataKey(3, true);
                    break;
                case 2003:
                    this.SelectDataKey(7, true);
                    break;
                case 1012:
                    this.SelectDataKey(8, true);
                    break;
            }
        }

        public override void Grid_OnSetFocus()
        {
            this.FORM.InsertEnabled = true;
            this.FORM.DeleteEnabled = true;
        }

        public override void Grid_OnKillFocus()
        {
            this.FORM.InsertEnabled = false;
            this.FORM.DeleteEnabled = false;
        }

        public void OnAfterInit()
        {
            // Sets the toolbar's focus control to id 2001 once init has finished.
            this.Toolbar.FocusControl = 2001;
        }

        public void SearchDataToolbar()
        {
            this.OnSearchData(this.mToSearch);
        }
        
        /// <summary>
        /// Accepts any type number up to 40 except 20. For example, "12" gives true while "20" and
        /// "41" give false.
        /// </summary>
        public bool IsBelegArtRelevant(string bsBa)
        {
            int lnBa = 0;
            lnBa = this.SYSTEM.CastLong(bsBa);
            return lnBa <= 40 && lnBa != 20;
        }

        public string CalcUserCol_BelegGrid(Object oCtl, int nColID)
        {
            // A null control passes on as null; otherwise the control's inner record is wrapped in
            // a typed CBelege for the private version.
            return this.private_CalcUserCol_BelegGrid(oCtl == null ? null : new CBelege(((IsaRecord)oCtl).innerRecord), nColID);
        }

        /// <summary>
        /// Returns the display text for a computed grid column, keyed by column id.
        /// </summary>
        private string private_CalcUserCol_BelegGrid(IBelege oCtl, int nColID)
        {
            string lsCol = "";
            switch (nColID)
            {
                case 2003:
                    // Day and month are joined with dots, and Right keeps only the last two
                    // characters of the year.
                    lsCol = oCtl.x_TAG + "." + oCtl.x_MONAT + "." + CVbsBase.Right(oCtl.x_JAHR, 2);
                    break;
                case 2004:
                    lsCol = this.BSH.Main.CalcBelArtPicture(oCtl.x_BELEGART);
                    break;
                case 2005:
                    lsCol = this.BSH.Main.CalcBelStatusPicture(oCtl.x_PHASE);
                    break;
                case 2007:
                    // Shows the integer value of the "SHOW-WEB" status as text.
                    lsCol = CVbsBase.CStr(this.luBelegStatus2(oCtl, "SHOW-WEB").m_StWertI);
                    break;
                case 2013:
                    lsCol = this.GetBauPhaseText(oCtl.x_BAUPHAAKT);
                    break;
                case 2014:
                    // The lookup's result is not used here; the column reads recLuBelegStatus
                    // afterwards. It shows the stored date-time when a "TRANSACTIO" status text
                    // exists, and an empty string otherwise.
                    this.luBelegStatus2(oCtl, "TRANSACTIO");
                    if (this.recLuBelegStatus.m_StText != "")
                    {
                        lsCol = this.recLuBelegStatus.m_StDateTime;
                    }
                    else
                    {
                        lsCol = "";
                    }
                    break;
                default:
                    // Unknown ids yield placeholder text built from "Column " and the id formatted
                    // by FormatLong with width 4.
                    lsCol = "Column " + this.SYSTEM.FormatLong(nColID, 4);
                    break;
            }
            return lsCol;
        }

        /// <summary>
        /// Builds the context menu as a string of "id label;" entries, shows it, and runs the
        /// chosen id. The method returns true only when 401 (open) is chosen, or when the 502
        /// handler returns true. bFunktions adds the edit, XML, lock and booking groups; bPrint
        /// adds the print group.
        /// </summary>
        private bool OnKontext_BelegGrid2(IBelege oGrid, IsaGridRecord oGrid2, bool bPrint, bool bFunktions)
        {
            string llaMExt = "";
            bool OnKontext_BelegGridEx = false;
            string lsPath = "";
            IBeleg_vbs obelObj = default(IBeleg_vbs);
            BelBuch objBelBuch = default(BelBuch);
            bool lbInit = false;
            int nMenu = 0;
            int nRecno = 0;
            oGrid.Refresh();
            // With a grid record given, a click on column 2013 skips the menu. If the phase key is
            // "0" it lets the user pick a construction phase and saves it, then returns false.
            if (!this.SYSTEM.IsEmpty(oGrid2))
            {
                if (oGrid2.CurrentColumn == 2013)
                {
                    if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")
                    {
                        oGrid.o_BAUPHAAKT = this.SelectBauPhase(oGrid, oGrid.m_BAUPHAAKT);
                        oGrid.Update();
                    }
                    return false;
                }
            }
            OnKontext_BelegGridEx = false;
            llaMExt = "";
            if (bFunktions == true)
            {
                // Each entry is written either in its plain form or, when its condition fails,
                // with a dash before the label, under the same id.
                if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0" && this.BSH.Main.IsBelegArtEnabled(oGrid.m_BELEGART))
                    llaMExt = llaMExt + "401 Ö&ffnen;";
                else
                    llaMExt = llaMExt + "401 -Öffnen;";
                // "Neuer Beleg" appears only when a grid record was passed.
                if (!this.SYSTEM.IsEmpty(oGrid2))
                    llaMExt = llaMExt + "402 Neuer Beleg;";
                // Delete gets the dash form when the phase key is "1", the document is booked, or
                // no grid record was passed. Otherwise it gets the plain form when the document
                // type is enabled.
                if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "1" || oGrid.m_VERBUCHT == true || this.SYSTEM.IsEmpty(oGrid2))
                {
                    llaMExt = llaMExt + "403 -Beleg Löschen;";
                }
                else if (this.BSH.Main.IsBelegArtEnabled(oGrid.m_BELEGART))
                {
                    llaMExt = llaMExt + "403 Beleg &Löschen;";
                }
                else
                {
                    llaMExt = llaMExt + "403 -Beleg Löschen;";
                }
                // The project window and duplicate entries are added only for a real record.
                if (oGrid.Recno > 0)
                {
                    llaMExt = llaMExt + "-;";
                    llaMExt = llaMExt + "404 Projektfenster;";
                    llaMExt = llaMExt + "405 Duplizieren...;";
                }
                llaMExt = llaMExt + "-;";
            }
            if (bPrint == true)
            {
                if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")
                {
                    llaMExt = llaMExt + "101 Seiten&vorschau;";
                }
                else
                {
                    llaMExt = llaMExt + "101 -Seitenvorschau;";
                }
                // Summary and short calculation get the plain form only for types 0 to 9 with
                // phase key "0". The Aufmaßspiegel entry exists only on a "Win32" client and is
                // left out elsewhere.
                if (this.SYSTEM.CastLong(oGrid.m_BELEGART) >= 0 && this.SYSTEM.CastLong(oGrid.m_BELEGART) <= 9 && CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")
                {
                    llaMExt = llaMExt + "103 &Zusammenstellung;104 &Kalkulation (kurz);";
                    llaMExt = llaMExt + (this.BSH.Main.ClientType == "Win32" ? "105 Auf&maßspiegel;" : "");
                }
                else
                {
                    llaMExt = llaMExt + "103 -Zusammenstellung;104 -Kalkulation (kurz);";
                    llaMExt = llaMExt + (this.BSH.Main.ClientType == "Win32" ? "105 -Aufmaßspiegel;" : "");
                }
                // The two statistics entries are added only for users with the HWP500 right.
                llaMExt = llaMExt + (this.BSH.Main.TestRight("HWP500") ? "107 Statistik nach Belegen;108 Statistik nach Positionen;" : "");
                llaMExt = llaMExt + "106 &Journal;";
            }
            // Adds a separator between the print group and the function group only when both are
            // shown.
            if ((bFunktions & bPrint))
                llaMExt = llaMExt + "-;";
            if (bFunktions == true)
            {
                if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")
                {
                    llaMExt = llaMExt + "202 &XML exportieren;";
                }
                else
                {
                    llaMExt = llaMExt + "202 -XML exportieren;";
                }
                // The phase key is read as a number, so phases "0" to "2" give the plain import
                // entry and "3" and above the dash form.
                if (this.SYSTEM.CastLong(CVbsBase.KeyStr(oGrid.m_PHASE, 1)) < 3)
                {
                    llaMExt = llaMExt + "203 XML importieren;";
                }
                else
                {
                    llaMExt = llaMExt + "203 -XML importieren;";
                }
                llaMExt = llaMExt + "-;";
                if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "1")
                {
                    llaMExt = llaMExt + "301 Sperre auf&heben;";
                }
                else
                {
                    llaMExt = llaMExt + "301 -Sperre aufheben;";
                }
                // Booking gets the plain form only when the phase key is not "1", the type is 1 to
                // 4, m_ZUVERBUCH is set and the document is not yet booked.
                if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1" && this.SYSTEM.CastLong(oGrid.m_BELEGART) >= 1 && this.SYSTEM.CastLong(oGrid.m_BELEGART) <= 4 && oGrid.m_ZUVERBUCH && oGrid.m_VERBUCHT == false)
                {
                    llaMExt = llaMExt + "302 In &Kladde verbuchen;";
                }
                else
                {
                    llaMExt = llaMExt + "302 -In Kladde verbuchen;";
                }
                if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1" && this.SYSTEM.CastLong(oGrid.m_BELEGART) >= 1 && this.SYSTEM.CastLong(oGrid.m_BELEGART) <= 4)
                {
                    llaMExt = llaMExt + "303 In &Mahnwesen übernehmen;";
                }
                else
                {
                    llaMExt = llaMExt + "303 -In Mahnwesen übernehmen;";
                }
                if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1" && oGrid.m_VERBUCHT == false)
                {
                    llaMExt = llaMExt + "306 als verbucht markieren;";
                }
                else
                {
                    llaMExt = llaMExt + "306 -als verbucht markieren;";
                }
                llaMExt = llaMExt + "-;";
                llaMExt = llaMExt + "501 Aktualisieren;";
                if (oGrid.Recno != 0)
                {
                    llaMExt = llaMExt + "502 Sonderfunktionen;";
                }
            }
            // Ids that have no case below cause no action, and the method returns false for them.
            nMenu = this.GetMenuChoice(llaMExt);
            switch (nMenu)
            {
                case 101:
                    TmpBelMain.BelegDrucken(this, oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
                    break;
                case 103:
                    // The filter key joins project, type and number, each taken through KeyStr at
                    // widths 8, 2 and 8.
                    lsPath = "FltKey=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + CVbsBase.KeyStr(oGrid.m_BELEGNR, 8);
                    this.BSH.ReportCall(this, 402, lsPath);
                    break;
                case 104:
                    // When the totals are not marked exact and the user agrees, the document is
                    // opened, marked exact, recalculated, saved and closed. Report 404 runs
                    // afterwards whether or not that happened.
                    if (oGrid.m_EXACT == false && "Yes" == this.Confirm("YesNo", "Belegsummen aktualisieren?"))
                    {
                        this.WaitCount++;
                        obelObj = new Beleg_vbs(this);
                        if (!this.SYSTEM.IsEmpty(obelObj))
                        {
                            if (obelObj.Open(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR))
                            {
                                obelObj.Vorlauf.m_EXACT = true;
                                obelObj.Vorlauf.Update();
                                obelObj.SummenAktuell();
                                obelObj.Save();
                                obelObj.Close();
                            }
                            this.WaitCount--;
                        }
                    }
                    lsPath = "FltKey=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + CVbsBase.KeyStr(oGrid.m_BELEGNR, 8) + ";";
                    this.BSH.ReportCall(this, 404, lsPath);
                    break;
                case 105:
                    lsPath = "FltKey=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + CVbsBase.KeyStr(oGrid.m_BELEGNR, 8) + ";";
                    this.BSH.ReportCall(this, 406, lsPath);
                    break;
                case 106:
                    this.BelegGrid_Journal(oGrid);
                    break;
                case 107:
                    lsPath = "pProjekt=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";";
                    this.BSH.ReportCall(this, 8100, lsPath);
                    break;
                case 108:
                    lsPath = "pBelegFlt=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + CVbsBase.KeyStr(oGrid.m_BELEGNR, 8) + ";";
                    this.BSH.ReportCall(this, 8101, lsPath);
                    break;
                case 202:
                    this.BelegExport_XML(oGrid);
                    break;
                case 203:
                    this.BelegImport_XML(oGrid);
                    // After an import the position is kept, the record is reread from the top,
                    // then the grid seeks back to the same record number.
                    nRecno = oGrid.Recno;
                    oGrid.GoTop();
                    if (nRecno > 0)
                    {
                        oGrid.SeekTo(nRecno);
                    }
                    break;
                case 301:
                    this.BelegSperreAufheben(oGrid, oGrid2);
                    break;
                case 302:
                    // Booking goes ahead only when setting 6170 is true; otherwise a message
                    // appears and nothing is booked.
                    if (!this.GetFS_Bool(6170))
                    {
                        this.Confirm("", "Bitte erst die Fibu-Einrichtungsdaten überprüfen und bestätigen.");
                        break;
                    }
                    objBelBuch = new BelBuch(this);
                    if ("Yes" == this.Confirm("YesNo", "Beleg verbuchen ?"))
                    {
                        this.WaitCount++;
                        lbInit = false;
                        objBelBuch.InKladdeVerbuchen(oGrid.Recno, true, lbInit);
                        this.WaitCount--;
                    }
                    oGrid.Refresh();
                    objBelBuch = null;
                    break;
                case 303:
                    objBelBuch = new BelBuch(this);
                    if ("Yes" == this.Confirm("YesNo", "Beleg ins Mahnwesen übernehmen ?"))
                    {
                        this.WaitCount++;
                        objBelBuch.MahnwesenAktualisieren(oGrid, true, true);
                        this.WaitCount--;
                    }
                    oGrid.Refresh();
                    objBelBuch = null;
                    break;
                case 306:
                    this.BelegStatusVerbuchtSet(oGrid);
                    break;
                case 401:
                    OnKontext_BelegGridEx = true;
                    break;
                case 402:
                    oGrid.Insert();
                    break;
                case 403:
                    oGrid.Delete();
                    break;
                case 404:
                    this.BSH.Main.ProjektOeffnen(oGrid.m_PRJNR);
                    break;
                case 405:
                    this.BSH.Main.CloneBeleg(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
                    break;
                case 501:
                    // Refreshes by seeking to the current record; a record number of 0 goes to the
                    // top instead.
                    if (oGrid.Recno != 0)
                    {
                        oGrid.SeekTo(oGrid.Recno);
                    }
                    if (oGrid.Recno == 0)
                    {
                        oGrid.GoTop();
                    }
                    break;
                case 502:
                    OnKontext_BelegGridEx = this.OnKontext_BelegGridEx(oGrid);
                    break;
            }
            return OnKontext_BelegGridEx;
        }

        /// <summary>
        /// Lifts the edit lock of a document whose phase key is "1". The transaction status text
        /// and date-time are read before the refresh and confirmation. When a status text exists,
        /// the user can restore the pre-edit state (Yes), skip the restore (No), or abort with the
        /// lock still in place (Cancel). Yes and No both close the transaction. In every path that
        /// does not abort, the phase becomes "00" and both grids are refreshed.
        /// </summary>
        private void BelegSperreAufheben(IBelege oGrid, IsaGridRecord oGrid2)
        {
            string llaMsg = "";
            string lsHint = "";
            string lsState = "";
            string lsDateTime = "";
            this.luBelegStatus(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR, "TRANSACTIO");
            lsState = this.recLuBelegStatus.m_StText;
            lsDateTime = this.recLuBelegStatus.m_StDateTime;
            llaMsg = "Der Beleg ist für die Bearbeitung gesperrt." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Wollen Sie die Sperre jetzt wirklich aufheben ?";
            lsHint = "Der Sperrzustand deutet darauf hin, dass zur Zeit ein anderer Benutzer an diesem Beleg arbeitet." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Sie sollten die Sperre nur dann aufheben, wenn Sie sicher sind, dass dieser Beleg momentan tatsächlich nicht bearbeitet wird.";
            oGrid.Refresh();
            // Returns without change when the record is not locked.
            if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1")
            {
                return;
            }
            if ("Yes" != this.Confirm2("NoNoYes", llaMsg, lsHint))
            {
                return;
            }
            luBelegStatus(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR, "TRANSACTIO");
            if (lsState != "")
            {
                llaMsg = "Zustand vor der Bearbeitung am " + lsDateTime + " wiederherstellen?";
                lsHint = "Es liegen Transaktionssicherungsdaten vom " + lsDateTime + " vor." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Durch die Wiederherstellung dieser Daten kann auf eine konsistente Version vor Beginn der abgebrochenen Bearbeitung aufgesetzt werden.";
                switch (this.Confirm2("YesNoCancel", llaMsg, lsHint))
                {
                    case "Cancel":
                        return;
                    case "Yes":
                        this.BSH.Main.Beleg_Sql_TrnCall(this, "[dbo].[itcproc_TrnRestore_Beleg]", oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
                        break;
                }
                this.BSH.Main.Beleg_Sql_TrnCall(this, "[dbo].[itcproc_TrnClose_Beleg]", oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
                // A fresh instance is moved to the top and bottom before the grid is refreshed.
                IBelege loTemp = (IBelege)oGrid.CreateNewInstance();
                loTemp.GoTop();
                loTemp.GoBottom();
                oGrid.Refresh();
            }
            oGrid.o_PHASE = "00";
            oGrid.Update();
            oGrid2.Refresh();
        }

        public void BelegGrid_Journal(object oGrid)
        {
            // Wraps the record in CBelege for the private version; a null argument passes on as
            // null.
            this.private_BelegGrid_Journal(oGrid == null ? null : new CBelege(((IsaRecord)oGrid).innerRecord));
        }

        /// <summary>
        /// Builds the parameters for report 407 from the record's type. Types 1 to 4 get a range
        /// from the first to today, set by putting "01" before the last eight characters of today's
        /// date string, plus bounds on customer and project and the fixed type range 1 to 4. Type 0
        /// gets only customer and type bounds. Any other type gets the date, customer and project
        /// bounds limited to its own type.
        /// </summary>
        private void private_BelegGrid_Journal(IBelege oGrid)
        {
            string lsParam = "";
            if (this.SYSTEM.CastLong(oGrid.m_BELEGART) >= 1 && this.SYSTEM.CastLong(oGrid.m_BELEGART) <= 4)
            {
                lsParam = "BisDatum=" + this.BSH.DateStr("H") + ";"
                    + "VonDatum=01" + CVbsBase.Right(this.BSH.DateStr("H"), 8) + ";"
                    + "VonKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";"
                    + "BisKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";"
                    + "VonPrj=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";"
                    + "BisPrj=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";"
                    + "BelegArt= 1;"
                    + "BisBelArt= 4;";
            }
            else if (this.SYSTEM.CastLong(oGrid.m_BELEGART) == 0)
            {
                lsParam = "VonKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";"
                + "BisKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";"
                + "BelegArt=" + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";"
                + "BisBelArt=" + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";";
            }
            else
            {
                lsParam = "BisDatum=" + this.BSH.DateStr("H") + ";"
                + "VonDatum=01" + CVbsBase.Right(this.BSH.DateStr("H"), 8) + ";"
                + "VonKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";"
                + "BisKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";"
                + "VonPrj=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";"
                + "BisPrj=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";"
                + "BelegArt=" + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";"
                + "BisBelArt=" + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";";
            }
            this.BSH.ReportCall(this, 407, lsParam);
        }

        public void BelegExport_XML(object oVorlauf)
        {
            // Wraps the record in CBelege for the private version; a null argument passes on as
            // null.
            this.private_BelegExport_XML(oVorlauf == null ? null : new CBelege(((IsaRecord)oVorlauf).innerRecord));
        }

        /// <summary>
        /// Creates a new BelegImpEx for each call and exports the given record as XML, passing true
        /// as the second argument.
        /// </summary>
        private void private_BelegExport_XML(IBelege oVorlauf)
        {
            BelegImpEx objBelImpEx;
            objBelImpEx = new BelegImpEx(this);
            objBelImpEx.Export_XML(oVorlauf, true);
        }

        public void BelegImport_XML(object oVorlauf)
        {
            // Wraps the record in CBelege for the private version; a null argument passes on as
            // null.
            this.private_BelegImport_XML(oVorlauf == null ? null : new CBelege(((IsaRecord)oVorlauf).innerRecord));
        }

        /// <summary>
        /// Creates a new BelegImpEx for each call and runs the dialog-driven XML import for the
        /// given record; OnKontext_BelegGrid2 then repositions the grid.
        /// </summary>
        private void private_BelegImport_XML(IBelege oVorlauf)
        {
            BelegImpEx objBelImpEx;
            objBelImpEx = new BelegImpEx(this);
            objBelImpEx.Import_XML_WithDialog(oVorlauf);
        }

        /// <summary>
        /// Wraps the record in CBelege and returns the private handler's result.
        /// OnKontext_BelegGrid2 passes that result on for menu id 502.
        /// </summary>
        public bool OnKontext_BelegGridEx(object oGrid)
        {
            return this.private_OnKontext_BelegGridEx(oGrid == null ? null : new CBelege(((IsaRecord)oGrid).innerRecord));
        }
    }
}
