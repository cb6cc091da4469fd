/*
 * Drives a grid form that lists the positions of one maintenance order and lets the user edit,
 * add, price and close them. DalriRioMain sets up the form and creates the lookup records. OnInit
 * then positions those records from the order passed in the dialog parameters and locks the order,
 * and OnExit releases the lock again. Grid events write each edited cell straight to the position
 * record and recalculate discounts through the WartStamm helper. Menu handlers add checklists,
 * packages or single positions, print reports and close the order with or without a document.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using saRecordLib;


namespace dalririo.translated
{
    [ComVisible(true)]
    [Guid("7435426D-10C0-4B3A-9CA3-BF800004B3A1")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class fm002710_code : CVbsFormModule, Ifm002710_code
    {
        public fm002710_code(CVbsBsh param_Bsh) : base(param_Bsh)
        {
        }

        /// <summary>
        /// Runs before OnInit. It binds the form to the position table with an 8-character key
        /// filter, and creates one record object for each lookup that OnInit fills. The form starts
        /// read-only and non-modal; OnInit clears the read-only flag only once it holds the order
        /// lock.
        /// </summary>
        public override void DalriRioMain()
        {
            FORM.Messages = true;
            FORM.Profile = @"..\VBS\FM002710.ini";
            FORM.GridColors = true;
            FORM.ValidateGrid = true;
            FORM.TableName = "WARTUNGSPOSTEN";
            FORM.GridName = "WARTUNGSPOSTEN";
            FORM.RecordFilter = false;
            FORM.KeyFilterLen = 8;
            FORM.SubFormVisible = true;
            FORM.GridVisible = true;
            FORM.PageTitles = "Page1001= Positionsdetails ;Langtext= Vorlaufdaten ;Zeit= Zeitkladde ;";
            // Each lookup has its own record object, so positioning one address (customer, site,
            // caretaker, tenant, invoice address) never moves another.
            recAuftrag = Create_WartungsAuftraege();
            recAnlage = Create_WartungsAnlagen();
            recAObjekt = Create_WartungsObjekte();
            recAKunde = Create_Adressen();
            recAStandort = Create_Adressen();
            recHausMstr = Create_Adressen();
            recMieter = Create_Adressen();
            recKdNrRng = Create_Adressen();
            recPosten2 = Create_WartungsPosten();
            oWartungAuftrag = new WartStamm(this);
            recAMonteur = Create_Adressen();
            recAMonteur.CurrentKey = 6;
            // Key 3 is the key OnInit searches with the order's 8-digit id to find the related
            // report.
            recAMeldung = Create_WartungsMeldungen();
            recAMeldung.CurrentKey = 3;
            bReadOnly = true;
            bModal = false;
            recZeitKladdenKopf = Create_ZeitKladdenKopf();
            oZeitKladdenHelper = new ZeitKladdenHelper(this);
            recLuLoa = Create_Lohnarten();
            recLuAnnr = Create_Adressen();
        }

        private IWartungsPosten m_DataProxy = null;
        /// <summary>
        /// Builds a typed wrapper over the grid's DATA record on first use and then reuses it, so
        /// Data and DATA address the same current row.
        /// </summary>
        private IWartungsPosten Data
        {
            get
            {
                if (m_DataProxy == null) m_DataProxy = new CWartungsPosten(DATA);
                return m_DataProxy;
            }
        }

        private fm002710_code ThisObject() { return this; }
        
        /// <summary>
        /// Gives null when no dialog parameters were passed; otherwise it casts them to the dialog
        /// parameter type that carries the order.
        /// </summary>
        private CVbsDialogParameters Param
        {
            get
            {
                if (PARAM == null) return null;
                return (CVbsDialogParameters)PARAM;
            }
        }

        /// <summary>
        /// These records are created once in DalriRioMain and positioned in OnInit; the grid, the
        /// menus and the printing code read the current order from recAuftrag.
        /// </summary>
        public IWartungsAuftraege recAuftrag { get; set; }
        public IWartungsAnlagen recAnlage { get; set; }
        public IWartungsObjekte recAObjekt { get; set; }
        public IAdressen recAKunde { get; set; }
        public IAdressen recAStandort { get; set; }
        public IAdressen recHausMstr { get; set; }
        public IAdressen recMieter { get; set; }
        public IAdressen recKdNrRng { get; set; }
        public IWartungsPosten recPosten2 { get; set; }
        public WartStamm oWartungAuftrag { get; set; }
        public IAdressen recAMonteur { get; set; }
        public IWartungsMeldungen recAMeldung { get; set; }
        public IZeitKladdenKopf recZeitKladdenKopf { get; set; }
        public ZeitKladdenHelper oZeitKladdenHelper { get; set; }

        bool bModal { get; set; }
        bool bReadOnly { get; set; }
        ICraftsSubForm Toolbar { get; set; }
        private ILohnarten recLuLoa { get; set; }
        private IAdressen recLuAnnr { get; set; }
        


        public override int GetFormNo()
        {
            return 2710;
        }

        /// <summary>
        /// With parameters, it follows a fixed chain: the order by record number, then the plant
        /// and the object by the order's 8-digit ids, then the object's five addresses by
        /// 15-character keys, then the fitter and the report. Each record is refreshed after its
        /// lookup so the pages show the new row.
        /// </summary>
        public override void OnInit()
        {
            if (FORM.ParamExists)
            {
                recAuftrag.SeekTo(Param.m_Auftrag.Recno);
                ForcedRefresh(recAuftrag);
                recAnlage.FindFirst(SYSTEM.FormatLong(recAuftrag.m_AnlagenId, 8), 8);
                ForcedRefresh(recAnlage);
                recAObjekt.FindFirst(SYSTEM.FormatLong(recAuftrag.m_ObjektId, 8), 8);
                ForcedRefresh(recAObjekt);
                recAKunde.FindFirst(KeyStr(recAObjekt.m_KdNr, 15), 15);
                ForcedRefresh(recAKunde);
                recAStandort.FindFirst(KeyStr(recAObjekt.m_Standort, 15), 15);
                ForcedRefresh(recAStandort);
                recHausMstr.FindFirst(KeyStr(recAObjekt.m_HausMstr, 15), 15);
                ForcedRefresh(recHausMstr);
                recMieter.FindFirst(KeyStr(recAObjekt.m_Mieter, 15), 15);
                ForcedRefresh(recMieter);
                recKdNrRng.FindFirst(KeyStr(recAObjekt.m_KdNrRng, 15), 15);
                ForcedRefresh(recKdNrRng);
                // The address key is " 4" plus the 4-character fitter number, 6 characters in all.
                // It matches CurrentKey 6 set in DalriRioMain, and luAnnr builds the same key.
                recAMonteur.FindFirst(" 4" + KeyStr(recAuftrag.m_Monteur, 4), 6);
                ForcedRefresh(recAMonteur);
                recAMeldung.FindFirst(SYSTEM.FormatLong(recAuftrag.m_Ident, 8), 8);
                ForcedRefresh(recAMeldung);
                // The form takes the lock only if the order is free, and only then becomes
                // writable. If another user already holds the lock, bReadOnly stays true, and
                // OnExit leaves that user's lock in place.
                if (!recAuftrag.m_Locked)
                {
                    recAuftrag.o_Locked = true;
                    recAuftrag.Update();
                    bReadOnly = false;
                }
            }
            FORM.CreateToolbar();
            Toolbar = FORM.Toolbar;
            Toolbar.UpdateControls();
            FORM.AcceptEnabled = false;
            FORM.InsertEnabled = true;
            FORM.DeleteEnabled = true;
            FORM.SaveEnabled = false;
            FORM.PrintEnabled = true;
            FORM.SearchEnabled = false;
            FORM.ExportEnabled = true;
            // The grid starts at the top under key 0 only when setup works; otherwise the dialog
            // pages are not set either.
            if (FORM.SetupGrid())
            {
                DATA.CurrentKey = 0;
                DATA.GoTop();
                FORM.DlgPages = "Langtext;Page1001;Kunde;Standort;Mieter;Rechnungsanschrift;Hausmeister;Dokumente;Zeit;";
            }
        }

        /// <summary>
        /// The subform is detached first. The order lock is then released only if OnInit set it,
        /// matching the bReadOnly flag.
        /// </summary>
        public override void OnExit()
        {
            FORM.SetSubForm("", 0, 0);
            if (!bReadOnly)
            {
                recAuftrag.o_Locked = false;
                recAuftrag.Update();
            }
            oZeitKladdenHelper = null;
        }
        /// <summary>
        /// Guards against forms that have no subform, so record changes and deletes can call this
        /// freely.
        /// </summary>
        public void UpdateSubform()
        {
            if (FORM.SubFormPresent) FORM.SubForm.UpdateControls();
        }

		public override void Grid_OnRecordChange()
        {
            FORM.StatusText = GetStatusText();
            UpdateSubform();
        }

        /// <summary>
        /// A delete moves the current row, so the same status and subform refresh as a record
        /// change is run.
        /// </summary>
        public override void Grid_OnAfterDelete()
        {
            Grid_OnRecordChange();
        }

        /// <summary>
        /// Builds a context menu whose insert entries need the order status to be below 3. The
        /// checklist entries also need both maintenance rights and a non-empty object number.
        /// GetMenuChoice returns the chosen id, and a choice outside the cases does nothing.
        /// </summary>
        public override void Grid_OnProperties()
        {
            IWartungsPosten recPosten;
            IWartungsTurnus recTurnus;
            double dblPreis = 0;
            string sMenu = "";
            bool bEnabled = false;

            int nMenu = 0;

            sMenu = "";
            bEnabled = (recAuftrag.m_Status < 3);
            sMenu += MenuStr2(101, bEnabled, false, "Position oben einfügen");
            sMenu += MenuStr2(102, bEnabled, false, "Position anfügen");
            sMenu += "-;";
            sMenu += MenuStr2(106, bEnabled, false, "Positionen aus Paket anfügen");
            bEnabled = bEnabled && BSH.Main.TestRight("HWPWartung") && BSH.Main.TestRight("Wartung") && recAObjekt.m_Nr != "";
            sMenu += "-;";
            sMenu += MenuStr2(103, bEnabled, false, "Checkliste anfügen (kleine Wartung)");
            sMenu += MenuStr2(104, bEnabled, false, "Checkliste anfügen (große Wartung)");
            sMenu += MenuStr2(105, bEnabled, false, "Checkliste anfügen (Bedarf)");
            nMenu = GetMenuChoice(sMenu);
            recPosten = Create_WartungsPosten();
            recTurnus = Create_WartungsTurnus();
            dblPreis = 0;
            switch (nMenu)
            {
                case 101:
                    {
                        // Inserting at the top renumbers from the last position backwards, adding
                        // 5 to each sequence number, then gives the new row number 1. For example,
                        // numbers 1, 2, 3 become 6, 7, 8, and the new row takes 1.
                        recPosten.CurrentKey = 0;
                        if (recPosten.FindLast(SYSTEM.FormatLong(recAuftrag.m_Ident, 8), 8))
                        {
                            // The walk stops at the start of the table (Recno 0) or at the first
                            // row of another order.
                            while (recPosten.Recno != 0 && (recPosten.m_AuftragId == recAuftrag.m_Ident))
                            {
                                recPosten.o_LfdNr = (recPosten.m_LfdNr + 5);
                                recPosten.Update();
                                recPosten.GoPrev();
                            }
                        }
                        // SeekTo(0) clears the record buffer so the following assignments describe
                        // a new row for Insert.
                        recPosten.SeekTo(0);
                        recPosten.o_AnlagenId = recAuftrag.m_AnlagenId;
                        recPosten.o_AuftragId = recAuftrag.m_Ident;
                        recPosten.o_LfdNr = 1;
                        recPosten.o_LohnJN = true;
                        recPosten.o_MatJN = true;
                        recPosten.o_Menge = 1;
                        recPosten.o_Einheit = 1;
                        recPosten.o_Grund = 3;
                        recPosten.o_Pauschal = 0;
                        recPosten.Insert();
                        // Recno stays 0 when the insert fails, and the grid is then left
                        // unchanged.
                        if (recPosten.Recno != 0)
                        {
                            DATA.GoTop();
                            DATA.CurrentColumn = 2003;
                        }
                    }
                    break;
                case 102:
                    Grid_OnInsertRecord();
                    break;
                case 103:
                    {
                        // Every interval record of the plant is scanned. The flat rate of the last
                        // record marked small wins, and the rate stays 0 if none is marked.
                        recTurnus.CurrentKey = 0;
                        recTurnus.FindFirst(SYSTEM.FormatLong(recAuftrag.m_AnlagenId, 8), 8);
                        while (recTurnus.Recno > 0 && recTurnus.m_AnlagenId == recAuftrag.m_AnlagenId)
                        {
                            if (recTurnus.m_Klein) dblPreis = recTurnus.m_Pauschale;
                            recTurnus.GoNext();
                        }
                        oWartungAuftrag.PostenErrichten(recAuftrag.m_Ident, 0, dblPreis);
                        DATA.GoBottom();
                        DATA.CurrentColumn = 2003;
                    }
                    break;
                case 104:
                    {
                        // Same scan as the small checklist, but it takes the flat rate of the last
                        // record marked large.
                        recTurnus.CurrentKey = 0;
                        recTurnus.FindFirst(SYSTEM.FormatLong(recAuftrag.m_AnlagenId, 8), 8);
                        while (recTurnus.Recno > 0 && recTurnus.m_AnlagenId == recAuftrag.m_AnlagenId)
                        {
                            if (recTurnus.m_Gross) dblPreis = recTurnus.m_Pauschale;
                            recTurnus.GoNext();
                        }
                        oWartungAuftrag.PostenErrichten(recAuftrag.m_Ident, 1, dblPreis);
                        DATA.GoBottom();
                        DATA.CurrentColumn = 2003;
                    }
                    break;
                case 105:
                    oWartungAuftrag.PostenErrichten(recAuftrag.m_Ident, 5, 0.0);
                    DATA.GoBottom();
                    DATA.CurrentColumn = 2003;
                    break;
                case 106:
                    // The grid moves to the new rows only when the helper reports that the package
                    // was added.
                    if (oWartungAuftrag.PaketAnfuegen(recAuftrag.m_Ident, 4, ""))
                    {
                        DATA.GoBottom();
                        DATA.CurrentColumn = 2003;
                    }
                    break;
            }
        }

        public override void Grid_OnPrint()
        {
            OnCmdPrint();
        }

        /// <summary>
        /// In this form bModal is never set to true, so a double-click always opens the context
        /// menu.
        /// </summary>
        public override void Grid_OnDblClk()
        {
            if (bModal) OnCmdAccept();
            else Grid_OnProperties();
        }

        /// <summary>
        /// Grid_OnDblClk routes here only when bModal is set, and bModal is set only in
        /// DalriRioMain, where it starts as false. So in this form a double-click always opens the
        /// context menu.
        /// </summary>
        public override void OnCmdInsert()
        {
            if (FORM.InsertEnabled && FORM.GridVisible) DATA.Insert();
        }
        
        public override void OnCmdDelete()
        {
            if (FORM.DeleteEnabled && FORM.GridVisible) DATA.Delete();
        }

        /// <summary>
        /// The record is re-read after saving so the grid shows the stored values.
        /// </summary>
        public override void OnCmdSave()
        {
            if (FORM.SaveEnabled && FORM.GridVisible)
            {
                DATA.Update();
                DATA.SeekTo(DATA.Recno);
            }
        }

        /// <summary>
        /// Form setting 9956 decides whether the extra report ranges are offered.
        /// </summary>
        public override void OnCmdPrint()
        {
            OnCmdPrintEx(GetFS_Bool(9956));
        }

        /// <summary>
        /// The update runs only for a real row (Recno above 0) and, when parameters exist, reports
        /// success to the caller. A modal dialog closes even when nothing was saved.
        /// </summary>
        public override void OnCmdAccept()
        {
            if (FORM.AcceptEnabled && FORM.GridVisible && Data.Recno > 0)
            {
                DATA.Update();
                if (FORM.ParamExists)
                {
                    Param.m_Success = true;
                }
            }
            if (bModal) FORM.EndModal();
        }

        /// <summary>
        /// The search command is active only on column 2003, the article column that OnCmdSearch
        /// and Grid_OnValidate look up.
        /// </summary>
        public override void Grid_OnColumnChange()
        {
            if (DATA.CurrentColumn == 2003)
            {
                FORM.SearchEnabled = true;
            }
            else
            {
                FORM.SearchEnabled = false;
            }
        }
        /// <summary>
        /// With focus in the grid, it searches master positions starting from the row's country
        /// code and article number. Focus on toolbar control 2015 searches projects instead. Closed
        /// orders (status 3 or higher) cannot change their positions.
        /// </summary>
        public override void OnCmdSearch()
        {
            string sLkz = "";
            string sArtNr = "";
            IStammpositionen recStamm = null;
            IBelege recBeleg;

            // Postennummer suchen
            if (DATA.Focus)
            {
                if (recAuftrag.m_Status >= 3) return;
                recStamm = BSH.Main.Search_Stammpositionen(this, Data.m_Lkz, Data.m_ArtNr);
                if (!SYSTEM.IsEmpty(recStamm))
                {
                    SeekPosten2();
                    // The master key is the 2-character code plus the article number, padded to 20
                    // characters. This is the same width Grid_OnValidate uses for column 2003.
                    // SeekPosten2 first aligns recPosten2 with the grid row that the helper
                    // changes.
                    oWartungAuftrag.UpdatePostenRec(recPosten2, KeyStr(KeyStr(recStamm.m_Lkz, 2) + recStamm.m_Artnr, 20), false);
                    DATA.Refresh();
                    FORM.SubForm.UpdateControls();
                    FORM.Toolbar.UpdateControls();
                }
            }
            // Projektnummer suchen
            else if (FORM.Toolbar.FocusControl == 2015)
            {
                sLkz = recAuftrag.m_PrjNr;
                sArtNr = "";
                recBeleg = BSH.Main.Search_PrjNr(this, sLkz);
                if (!SYSTEM.IsEmpty(recBeleg))
                {
                    sArtNr = recBeleg.m_PRJNR;
                    recAuftrag.o_PrjNr = sArtNr;
                    recAuftrag.Update();
                }
                FORM.Toolbar.UpdateControls();
                // After a project is chosen, or the search is cancelled, focus moves on to toolbar
                // control 2008.
                FORM.Toolbar.FocusControl = 2008;
            }
        }

        /// <summary>
        /// Builds the closing menu. An id followed by "-" is shown disabled: "open document" needs
        /// a document number, and the two closing entries are disabled once the status is exactly
        /// 3.
        /// </summary>
        public override void OnCmdExport()
        {
            string sMenu = "";
            int nMenu = 0;
            int nBelegArt = 0;
            bool bEnabled = false;
            bool bErlaubt = false;
            bool bMfrErlaubt = false;
            bEnabled = (recAuftrag.m_Status == 3);
            if (recAuftrag.m_MfrStatus == 0 && recAuftrag.m_Status < 2)
            {
                bMfrErlaubt = BSH.Main.TestRight("MfrPortal");
            }
            else bMfrErlaubt = false;
            if (recAuftrag.m_MfrStatus > 0 && recAuftrag.m_Status < 3)
            {
                bMfrErlaubt = BSH.Main.TestRight("MfrPortal");
            }
            else bMfrErlaubt = false;

            bErlaubt = (recAuftrag.m_BelNr != "");
            sMenu = IIF(bErlaubt, "301 ", "301 -") + "Beleg öffnen;-;";
            bErlaubt = !bEnabled;
            sMenu = sMenu + IIF(bErlaubt, "101 ", "101 -") + "Mit Beleg abschließen;";
            sMenu = sMenu + IIF(bErlaubt, "102 ", "102 -") + "Beleglos abschließen;";
            sMenu += "-;100 Abbrechen;";

            nMenu = this.GetMenuChoice(sMenu);

            switch (nMenu)
            {
                case 101:
                    // A document type of 0 or less ends the action without asking. WaitCount is
                    // raised while the document is created, and the order is then re-read so the
                    // new document number becomes visible before it is opened.
                    nBelegArt = oWartungAuftrag.AskAbschlussBelegArt();
                    if (nBelegArt > 0 && Confirm("YesNo", "Abschlussbeleg erstellen?") == "Yes")
                    {
                        WaitCount++;
                        oWartungAuftrag.EinzelbelegErrichten(nBelegArt, recAuftrag.m_Ident);
                        WaitCount--;
                        recAuftrag.SeekTo(recAuftrag.Recno);
                        if (recAuftrag.m_BelNr != "")
                        {
                            BSH.BelegBearbeiten(KeyStr(recAuftrag.m_PrjNr, 8), KeyStr(recAuftrag.m_BelArt, 2), KeyStr(recAuftrag.m_BelNr, 8));
                        }
                    }
                    break;
                case 102:
                    {
                        // The status is checked again here because the menu entry is enabled for
                        // any status other than 3.
                        if (recAuftrag.m_Status < 3)
                        {
                            if (Confirm("YesNo", "Auftrag ohne Beleg abschließen?") == "Yes")
                            {
                                oWartungAuftrag.AuftragAbschlissen(recAuftrag.m_Ident);
                                recAuftrag.SeekTo(recAuftrag.Recno);
                            }
                        }
                    }
                    break;
                case 301:
                    if (recAuftrag.m_BelNr != "")
                    {
                        BSH.BelegBearbeiten(KeyStr(recAuftrag.m_PrjNr, 8), KeyStr(recAuftrag.m_BelArt, 2), KeyStr(recAuftrag.m_BelNr, 8));
                    }
                    break;
            }
            // Closing may change the order's status and document fields, so the toolbar and the
            // subform are redrawn for every choice, cancel included.
            FORM.Toolbar.UpdateControls();
            FORM.SubForm.UpdateControls();
        }

        /// <summary>
        /// Clicking the header of column 2002 or 1022 sets the flat-rate flag on all rows of an
        /// open order at once. If a key-1 record exists for the order id followed by "1", every row
        /// gets 0; otherwise every row gets 1.
        /// </summary>
        public override void Grid_OnHdrClk()
        {
            IWartungsPosten recPosten;
            bool bPauschale = false;
            if (recAuftrag.m_Status >= 3) return;
            recPosten = Create_WartungsPosten();
            bPauschale = true;
            if (DATA.CurrentColumn == 2002 || DATA.CurrentColumn == 1022)
            {
                WaitCount++;
                recPosten.CurrentKey = 1;
                // The 9-character key is the 8-digit order id plus "1". For example, order 42
                // gives "      421" if FormatLong pads with spaces.
                if (recPosten.FindFirst(SYSTEM.FormatLong(recAuftrag.m_Ident, 8) + "1", 9))
                {
                    bPauschale = false;
                }
                recPosten.CurrentKey = 0;
                if (recPosten.FindFirst(SYSTEM.FormatLong(recAuftrag.m_Ident, 8), 8))
                {
                    while (recPosten.Recno > 0 && (recPosten.m_AuftragId == recAuftrag.m_Ident))
                    {
                        if (bPauschale)
                        {
                            recPosten.o_Pauschal = 1;
                        }
                        else
                        {
                            recPosten.o_Pauschal = 0;
                        }
                        recPosten.Update();
                        recPosten.GoNext();
                    }
                }
                WaitCount--;
                DATA.GoTop();
                DATA.Refresh();
            }
        }

        /// <summary>
        /// Brings the second position record to the grid's current row. If it is already there, it
        /// is refreshed to pick up values just written through DATA. The price getters and the
        /// WartStamm calls depend on this.
        /// </summary>
        public void SeekPosten2()
        {
            if (recPosten2.Recno != DATA.Recno)
            {
                recPosten2.SeekTo(DATA.Recno);
            }
            else
            {
                recPosten2.Refresh();
            }
        }

        /// <summary>
        /// Caches the last wage type looked up: the table is searched with a 3-character key only
        /// when the requested number differs from the loaded one.
        /// </summary>
        private ILohnarten luLoa(string bsNr)
        {
            if (recLuLoa.m_lohnart != bsNr)
            {
                recLuLoa.CurrentKey = 0;
                recLuLoa.FindFirst(KeyStr(bsNr, 3), 3);
            }
            return recLuLoa;
        }

        /// <summary>
        /// Caches an address in the same way, using the fitter key under key 6 that OnInit also
        /// uses.
        /// </summary>
        private IAdressen luAnnr(string bsNr)
        {
            if (recLuAnnr.m_Annr != bsNr)
            {
                recLuAnnr.CurrentKey = 6;
                recLuAnnr.FindFirst(" 4" + KeyStr(bsNr, 4), 6);
            }
            return recLuAnnr;
        }

        /// <summary>
        /// Lists the document types 1 to 40, except 22, as menu ids offset by 1000. For example,
        /// type 5 becomes id 1005 and is returned as 5. Cancel (100), or any id below 1000, returns
        /// paramDefault.
        /// </summary>
        private int SelectBelegart(CVbsFormModule paramForm, int paramDefault)
        {
            int result = 0;
            string sMenu = "";
            IBelegarten recBelArt;
            int nMenu = 0;
            sMenu = "";
            // Auszuschließende Belegarten aus dem Dialog entfernt
            recBelArt = Create_Belegarten();
            recBelArt.GoTop();
            while (recBelArt.Recno != 0)
            {
                if (recBelArt.m_Nr >= 1 && recBelArt.m_Nr <= 40 && recBelArt.m_Nr != 22)

                {
                    sMenu = sMenu + CStr(1000 + recBelArt.m_Nr) + " " + recBelArt.m_Beschr + ";";
                }
                recBelArt.GoNext();
            }
            sMenu += "-;100 Abbrechen";
            nMenu = this.GetMenuChoice(sMenu);
            if (nMenu >= 1000)
            {
                result = nMenu - 1000;
            }
            else
            {
                result = paramDefault;
            }
            return result;
        }

        /// <summary>
        /// The menu always holds reports 275… to 2759 and report 2703, plus 2707–2720 and 28…–2810
        /// when classic reports are enabled.
        /// </summary>
        private void OnCmdPrintEx(bool bEnableClassic)
        {
            string sMenu = "";
            int nMenu = 0;
            string sOption = "";
            sMenu = GetReportOptions("275", "2759") + "-;" + GetReportOptions("2703", "2703");
            if (bEnableClassic)
            {
                sMenu = sMenu + "-;" + GetReportOptions("2707", "2720") + GetReportOptions("28", "2810");
            }
            sMenu += "-;100 Abbrechen;";

            nMenu = this.GetMenuChoice(sMenu);
            // Order matters: 2750–2759 are tested before the wider 2700–2899 range. Those reports
            // get the order number; the others get the order's 8-digit id with leading spaces
            // trimmed.
            if (nMenu <= 100) return;
            else if (nMenu >= 2750 && nMenu <= 2759)
            {
                sOption = "mBelegNr=" + recAuftrag.m_Nr + ";RegisterIt=0;";
                BSH.ReportCall(this, nMenu, sOption);
            }
            else if (nMenu >= 2700 && nMenu < 2900)
            {
                sOption = "pIdent=" + LTrim(SYSTEM.FormatLong(recAuftrag.m_Ident, 8)) + ";";
                BSH.ReportCall(this, nMenu, sOption);
            }
        }

        /// <summary>
        /// Finds the first report whose number starts with bsFrom, then lists reports in key order
        /// while the number compares at most equal to bsTo. Each entry uses the report number as
        /// its menu id. No match gives an empty string.
        /// </summary>
        public string GetReportOptions(string bsFrom, string bsTo)
        {
            string result = "";
            IBerichte recBericht;
            result = "";
            recBericht = Create_Berichte();
            recBericht.CurrentKey = 0;
            if (recBericht.FindFirst(bsFrom, Len(bsFrom)))
            {
                while (recBericht.Recno != 0 && StringCompare(recBericht.m_Nr, bsTo) <= 0)
                {
                    result = result + recBericht.m_Nr + " " + recBericht.m_Nr + "   " + recBericht.m_Titel + ";";
                    recBericht.GoNext();
                }
            }
            return result;
        }

        public string GetStatusText()
        {
            string result = "";
            result = "kein Status";
            return result;
        }

        /// <summary>
        /// Returning false stops the delete: deletion must be enabled, and the order must still be
        /// open. Otherwise the user confirms.
        /// </summary>
        public override bool Grid_OnDeleteRecord()
        {
            if (!FORM.DeleteEnabled) return false;
            if (recAuftrag.m_Status >= 3) return false;
            return AskDelete("Position löschen ?");
        }

        /// <summary>
        /// Appends a position after the highest sequence number of the order, or as number 1 when
        /// the order has none. For example, a last number of 7 gives 8. Unlike the top insert, it
        /// also sets the check flag.
        /// </summary>
        public override bool Grid_OnInsertRecord()
        {
            IWartungsPosten recPosten;
            bool result = false;
            int nLfdNr = 0;
            if (!FORM.InsertEnabled) return false;
            if (recAuftrag.m_Status >= 3) return false;
            result = false;
            recPosten = Create_WartungsPosten();
            nLfdNr = 1;
            recPosten.CurrentKey = 0;
            if (recPosten.FindLast(SYSTEM.FormatLong(recAuftrag.m_Ident, 8), 8))
            {
                nLfdNr = recPosten.m_LfdNr + 1;
            }
            recPosten.SeekTo(0);
            recPosten.o_AnlagenId = recAuftrag.m_AnlagenId;
            recPosten.o_AuftragId = recAuftrag.m_Ident;
            recPosten.o_LfdNr = nLfdNr;
            recPosten.o_LohnJN = true;
            recPosten.o_MatJN = true;
            recPosten.o_Menge = 1;
            recPosten.o_Einheit = 1;
            recPosten.o_Grund = 3;
            recPosten.o_Pauschal = 0;
            recPosten.o_Check = true;
            recPosten.Insert();
            if (recPosten.Recno > 0)
            {
                DATA.GoBottom();
                DATA.CurrentColumn = 2003;
            }
            return result;
        }

        /// <summary>
        /// The 8-digit order id is the key prefix, which matches the 8-character key filter set in
        /// DalriRioMain and keeps the grid to this order's positions.
        /// </summary>
        public override string Grid_GenKeyPrefix()
        {
            return SYSTEM.FormatLong(recAuftrag.m_Ident, 8);
        }

        public override bool Grid_RecordFilter()
        {
            return false;
        }
        
        /// <summary>
        /// Writes the edited cell into the current row. For a closed order (status 3 or higher) it
        /// accepts the input but writes nothing. Several columns save twice because the discount is
        /// calculated from the saved row.
        /// </summary>
        public override bool Grid_OnValidate()
        {
            IStammpositionen recStamm;
            int nEinheit = 0;
            double dblGLohn = 0;
            double dblLohnKst = 0;
            recStamm = Create_Stammpositionen();
            if (recAuftrag.m_Status >= 3) return true;
            switch (DATA.InputCol)
            {
                case 1011:
                    Data.m_Bez1 = DATA.InputText;
                    DATA.Update();
                    break;
                case 1006:
                    // Flag columns treat any non-zero number as true, so "0" clears the flag and
                    // "1" or "-1" sets it.
                    Data.m_Berechnet = SYSTEM.CastLong(DATA.InputText) != 0;
                    DATA.Update();
                    break;
                case 1007:
                    Data.m_Menge = SYSTEM.CastDouble(DATA.InputText);
                    // A change in quantity changes the total price, so the discount amount is
                    // recalculated. PostenCalculate_Rabatt reads the saved row (the grid's xRec), so
                    // the new quantity is saved first.
                    DATA.Update();
                    oWartungAuftrag.PostenCalculate_Rabatt(DATA);
                    DATA.Update();
                    break;
                case 1016:
                    Data.m_VkLohn = SYSTEM.CastDouble(DATA.InputText);
                    // Discount amount = percent × total / 100. For example, 10 % of 250.00 gives
                    // 25.00. GetGPreis reads the saved row through recPosten2, so the new price is
                    // saved first.
                    DATA.Update();
                    Data.m_RabattEUR = Data.m_RabattVH * GetGPreis() / 100;
                    DATA.Update();
                    break;
                case 1019:
                    Data.m_VkMat = SYSTEM.CastDouble(DATA.InputText);
                    DATA.Update();
                    Data.m_RabattEUR = Data.m_RabattVH * GetGPreis() / 100;
                    DATA.Update();
                    break;
                case 1014:
                    Data.m_LohnJN = SYSTEM.CastLong(DATA.InputText) != 0;
                    DATA.Update();
                    break;
                case 1017:
                    Data.m_MatJN = SYSTEM.CastLong(DATA.InputText) != 0;
                    DATA.Update();
                    break;
                case 1015:
                    // Wage price = option 7006 value × minutes × (1 + option 7009 value / 100).
                    // For example, 0.80 × 60 = 48.00, and a 20 % surcharge gives 57.60. Saving it
                    // first lets GetGPreis see the new price.
                    Data.m_Minuten = SYSTEM.CastDouble(DATA.InputText);
                    dblLohnKst = BSH.GetFs99OptDouble(7006) * Data.m_Minuten;
                    dblGLohn = BSH.GetFs99OptDouble(7009);
                    Data.m_VkLohn = dblLohnKst * (1 + (dblGLohn / 100));
                    DATA.Update();
                    Data.m_RabattEUR = Data.m_RabattVH * GetGPreis() / 100;
                    DATA.Update();
                    break;
                case 1005:
                    Data.m_SammelRng = SYSTEM.CastLong(DATA.InputText) != 0;
                    DATA.Update();
                    break;
                case 1020:
                    // The discount amount comes from the total GetGPreis reads from the saved row,
                    // and then a single Update writes both the percent and the amount.
                    Data.m_RabattVH = SYSTEM.CastDouble(DATA.InputText);
                    Data.m_RabattEUR = Data.m_RabattVH * GetGPreis() / 100;
                    DATA.Update();
                    break;
                case 1022:
                    Data.m_Pauschal = SYSTEM.CastLong(DATA.InputText);
                    DATA.Update();
                    break;
                case 1023:
                    Data.m_Check = SYSTEM.CastLong(DATA.InputText) != 0;
                    DATA.Update();
                    break;
                case 2003:
                    // The entered article key is padded to 20 characters. Only a known master
                    // position updates the row; an unknown number leaves it as it is.
                    recStamm.CurrentKey = 0;
                    if (recStamm.FindFirst(KeyStr(DATA.InputText, 20), 20))
                    {
                        SeekPosten2();
                        oWartungAuftrag.UpdatePostenRec(recPosten2, DATA.InputText, false);
                        DATA.Refresh();
                    }
                    break;
                case 2004:
                    nEinheit = BSH.Main.ValidateMeText(DATA.InputText);
                    // A negative result means unknown unit text, and the old unit is kept. A valid
                    // unit is written like the other columns.
                    if (nEinheit >= 0)
                    {
                        Data.m_Einheit = nEinheit;
                        DATA.Update();
                    }
                    break;
                    //---- Keine Daten
                case 1008:
                    break;
                case 1009:
                    break;
                case 1010:
                    break;
                case 1012:
                    break;
                case 1013:
                    break;
                case 1018:
                    break;
                case 1021:
                    break;

            }
            FORM.SubForm.UpdateControls();
            FORM.Toolbar.UpdateControls();
            return true;
        }

        /// <summary>
        /// Fills the computed columns: the article as code plus number, the unit as text, and three
        /// prices formatted with width 10 and 2 decimals, with the padding trimmed. For example,
        /// 12.5 shows as "12.50". Other column ids show nothing.
        /// </summary>
        public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
        {
            string result = "";
            switch (nColId)
            {
                case 2003:
                    result = Data.x_Lkz + Data.x_ArtNr;
                    break;
                case 2004:
                    result = BSH.Main.GetMeText(Data.x_Einheit);
                    break;
                case 2005:
                    result = LTrim(SYSTEM.FormatDouble(oWartungAuftrag.GetPosten_Preis(oCtl), 10, 2));
                    break;
                case 2006:
                    result = LTrim(SYSTEM.FormatDouble(oWartungAuftrag.GetPosten_EP(oCtl), 10, 2));
                    break;
                case 2007:
                    result = LTrim(SYSTEM.FormatDouble(oWartungAuftrag.GetPosten_GP(oCtl), 10, 2));
                    break;
                default:
                    result = "";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Each price getter first aligns recPosten2 with the grid row, so the price always comes
        /// from the row as last saved.
        /// </summary>
        public double GetEPreis()
        {
            SeekPosten2();
            return oWartungAuftrag.GetPosten_EP(recPosten2);
        }

        public double GetGPreis()
        {
            SeekPosten2();
            return oWartungAuftrag.GetPosten_GP(recPosten2);
        }

        public double GetPreis()
        {
            SeekPosten2();
            return oWartungAuftrag.GetPosten_Preis(recPosten2);
        }

        /// <summary>
        /// Treats an empty date, or one ending in year 1900 or 0000, as no date and returns an
        /// empty string. For example, "01.01.1900" gives "", while "15.03.2021" is passed to
        /// DateStr.
        /// </summary>
        public string GetDate(string mDatum)
        {
            string result = "";
            if (mDatum != "" && Right(mDatum, 4) != "1900" && Right(mDatum, 4) != "0000")
            {
                result = BSH.DateStr(mDatum);
            }
            else
            {
                result = "";
            }
            return result;
        }

        /// <summary>
        /// Recalculates the discount amount only when a percent is set; a zero percent leaves the
        /// stored amount untouched. It returns true in every case.
        /// </summary>
        public bool RabattNeuBerechnen()
        {
            if (Data.m_RabattVH != 0)
            {
                Data.m_RabattEUR = Data.m_RabattVH * GetGPreis() / 100;
                DATA.Update();
            }
            return true;
        }
    }
    }
