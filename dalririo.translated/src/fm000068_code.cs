/*
 * Drives form 68, a grid over STAMMPOSITIONEN article records with tabbed sub-pages, stock
 * movements, a basket list and Open Masterdata content. DalriRioMain creates the helper records
 * and fixes the form settings. OnInit then chooses modal or global mode from the dialog
 * parameters, restores the last article and sort key, and binds the three TeilCalc helpers to
 * their records. Each grid record change resolves the address record for the row's Lkz. That
 * lookup sets the IDS action and OMD client type, which GoToArtikelOnline and the OMD methods
 * check before doing any work. OnExit saves the current article key for the next OnInit.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase.Modules;
using craftsBase.Interfaces;
using saRecordLib;
using craftsMgt;
using craftsMgt.Database;

namespace dalririo.translated
{
  [ClassInterface(ClassInterfaceType.None)]
  [ComVisible(true)]
  [Guid("7435426D-10C0-4B3A-9CA3-BF800004BBF1")]
  public partial class fm000068_code : CVbsFormModule, Ifm000068_code
  {
    /// <summary>
    /// Backing field for Data. It stays null until Data is first read.
    /// </summary>
    private IStammpositionen m_DataProxy = null;

    public fm000068_code(CVbsBsh param_Bsh) : base(param_Bsh)
    {
    }

    /// <summary>
    /// Builds a CStammpositionen from the form's DATA record on first access and returns the same
    /// instance on every later read.
    /// </summary>
    private IStammpositionen Data
    {
      get
      {
        if (m_DataProxy == null)
        {
          m_DataProxy = new CStammpositionen(DATA);
        }

        return m_DataProxy;
      }
    }

    /// <summary>
    /// Returns null when no dialog parameters were passed. Otherwise it casts PARAM, so a PARAM of
    /// any other type throws InvalidCastException.
    /// </summary>
    private CVbsDialogParameters Param
    {
      get
      {
        if (PARAM == null)
          return null;
        else
          return (CVbsDialogParameters)PARAM;
      }
    }
    /// <summary>
    /// Set by OnInit: true when the form was opened with parameters. It enables Accept, decides
    /// what a double-click does and makes OnCmdAccept call EndModal.
    /// </summary>
    private bool bModal
    {
      get;
      set;
    }
    /// <summary>
    /// Holds the inverse of the private setting Dlg68_TRechOff, read once in DalriRioMain.
    /// </summary>
    private bool bTrech
    {
      get;
      set;
    }
    /// <summary>
    /// When true, OnInit forces key 7 with a key filter of length 1, and Grid_OnHdrClk ignores
    /// header clicks so that filter stays in place.
    /// </summary>
    private bool bNurLager
    {
      get;
      set;
    }
    private IArtikelDimensionsTypen mRecArtDim
    {
      get;
      set;
    }
    private IStammpositionen mRecSearch
    {
      get;
      set;
    }
    private IQfwHelper oQfwHelper
    {
      get;
      set;
    }
    private int gbSearchHits
    {
      get;
      set;
    }
    /// <summary>
    /// Read from option 7032. Values below 20 are replaced by 42.
    /// </summary>
    private int nBreite
    {
      get;
      set;
    }
    public bool bIAmGlobal
    {
      get;
      set;
    }
    private IStammpositionen rSearch
    {
      get;
      set;
    }
    /// <summary>
    /// A 20-character key, 2 for Lkz and 18 for Artnr, in the same layout that OnExit writes to
    /// Dlg68_LkzArtNr.
    /// </summary>
    private string mLastKey
    {
      get;
      set;
    }
    /// <summary>
    /// Bound to Data in OnInit, while ZU is bound to lookupZube and GP to recPreis. Each stays
    /// unbound if SetupGrid fails.
    /// </summary>
    private TeilCalc TC
    {
      get;
      set;
    }
    private INichteisen lookupNe
    {
      get;
      set;
    }
    private TeilCalc ZU
    {
      get;
      set;
    }
    private IStammpositionen lookupZube
    {
      get;
      set;
    }
    private TeilCalc GP
    {
      get;
      set;
    }
    private IStammpositionen recPreis
    {
      get;
      set;
    }
    private int mLagerVorgang
    {
      get;
      set;
    }
    public double mLagerMenge
    {
      get;
      set;
    }
    public double mLagerEK
    {
      get;
      set;
    }
    public double mLagerPE
    {
      get;
      set;
    }
    /// <summary>
    /// OnCmdSearch acts only when this equals 1008.
    /// </summary>
    private int mSubformFocus
    {
      get;
      set;
    }
    private object oLagerColor
    {
      get;
      set;
    }
    private IStammpositionen recClip
    {
      get;
      set;
    }
    private IBelege lookupBeleg
    {
      get;
      set;
    }
    private IKalkulationsgruppen lookupKa
    {
      get;
      set;
    }
    private ILagerbewegungen recLaBew
    {
      get;
      set;
    }
    /// <summary>
    /// Lkz of the last row whose address was resolved. It starts empty, so rows with an empty Lkz
    /// never trigger a lookup until a non-empty Lkz has been seen.
    /// </summary>
    private string CurrentLkz
    {
      get;
      set;
    }
    private IAdressen recDest
    {
      get;
      set;
    }
    private IStatusfelder recStatus
    {
      get;
      set;
    }
    private IIdsFunctions oIds
    {
      get;
      set;
    }
    /// <summary>
    /// An empty value means no IDS action is available, and GoToArtikelOnline then does nothing.
    /// </summary>
    private string bsIdsAction
    {
      get;
      set;
    }
    /// <summary>
    /// An empty value makes GetOmdData, RefreshOmdData and ReceiveOmdData skip all OMD work.
    /// </summary>
    private string bsOmdClientType
    {
      get;
      set;
    }
    /// <summary>
    /// From option 5415. Zero or a negative value turns off re-downloading stored OMD data by age.
    /// </summary>
    private int nOmdExpiringDays
    {
      get;
      set;
    }
    /// <summary>
    /// Captured once in DalriRioMain with format "S". GetOmdData compares against this value, so it
    /// does not advance while the form stays open.
    /// </summary>
    private string bsSysDate
    {
      get;
      set;
    }
    /// <summary>
    /// Created lazily by the OMD methods from recDest. Grid_OnRecordChange resets it to null
    /// whenever the Lkz changes, so a new client is built for the new address.
    /// </summary>
    private IcraftsMgtOmdClient oOmd
    {
      get;
      set;
    }
    private bool UseMerkListe
    {
      get;
      set;
    }
    private object oDlgHelper
    {
      get;
      set;
    }
    private string iconPath
    {
      get;
      set;
    }
    private bool bShowInvoiceText
    {
      get;
      set;
    }
    /// <summary>
    /// A separate movement record used only by luLastEk as a one-entry cache, so its positioning
    /// never moves recLaBew.
    /// </summary>
    public ILagerbewegungen recLuLastEk
    {
      get;
      set;
    }
    public override void DalriRioMain()
    {
      this.mToSearch = "";
      this.bTrech = !this.GetPrivate_Bool("Dlg68_TRechOff");
      this.bNurLager = this.GetPrivate_Bool("Dlg68_bNurLager");
      this.mRecArtDim = null;
      this.mRecSearch = this.Create_Stammpositionen();
      this.oQfwHelper = this.CreateQfwHelper();
      this.gbSearchHits = 0;
      // Example: an option value of 0 becomes 42, while 25 is kept.
      this.nBreite = this.BSH.GetFs99OptLong(7032);
      if (this.nBreite < 20)
      {
        this.nBreite = 42;
      }
      this.bIAmGlobal = false;
      // Created only when the table exists. Otherwise mRecArtDim stays null.
      if (this.BSH.TestTable("ARTIKELDIMENSIONSTYPEN"))
      {
        this.mRecArtDim = this.Create_ArtikelDimensionsTypen();
      }
      this.rSearch = this.Create_Stammpositionen();
      this.FORM.Messages = true;
      this.FORM.Profile = "..\\VBS\\FM000068.ini";
      this.FORM.GridColors = true;
      this.FORM.ValidateGrid = true;
      this.FORM.TableName = "STAMMPOSITIONEN";
      this.FORM.GridName = "STAMMPOSITIONEN";
      this.FORM.RecordFilter = false;
      this.FORM.KeyFilterLen = 0;
      this.FORM.SubFormVisible = true;
      this.FORM.GridVisible = true;
      // Semicolon-separated Key=Title pairs naming the sub-pages.
      this.FORM.PageTitles = "Page1001=Allgemein;Page1002=Kalkulation;Page1007=Langtext;Page1008=Dimensionstext;Page1003=Nichteisen;Page1004=Zubeh\x00F6r;Page1005=Lager;OMD=Open Masterdata;Merkliste=Warenkorb;Page1006=Kassenpreis;Page1009=Verkauft;Page1010=Alternativen;Page1012=Sonstiges;";
      // Three independent calculators, each later bound to its own record in OnInit.
      this.TC = new TeilCalc(this.BSH);
      this.lookupNe = this.Create_Nichteisen();
      this.ZU = new TeilCalc(this.BSH);
      this.lookupZube = this.Create_Stammpositionen();
      this.GP = new TeilCalc(this.BSH);
      this.recPreis = this.Create_Stammpositionen();
      this.mLagerVorgang = 0;
      this.mLagerMenge = 1;
      this.mLagerEK = 0;
      this.mLagerPE = 1;
      this.mSubformFocus = 0;
      this.recClip = this.Create_Stammpositionen();
      this.lookupBeleg = this.Create_Belege();
      this.lookupKa = this.Create_Kalkulationsgruppen();
      this.recLaBew = this.Create_Lagerbewegungen("Lagerbewegungen");
      this.CurrentLkz = "";
      this.recDest = this.Create_Adressen();
      this.recStatus = this.Create_Statusfelder();
      this.oIds = new IdsFunctions(this);
      this.bsIdsAction = "";
      this.bsOmdClientType = "";
      this.nOmdExpiringDays = this.BSH.GetFs99OptLong(5415);
      this.bsSysDate = this.BSH.DateStr("S");
      this.oOmd = null;
      this.UseMerkListe = false;
      this.iconPath = this.BSH.Main.GetIconPath();
      this.bShowInvoiceText = false;
      // Kept apart from recLaBew because private_OnValidateLagerbewegungen positions recLaBew on
      // the newest movement.
      this.recLuLastEk = this.Create_Lagerbewegungen("Lagerbewegungen");
    }
    private fm000068_code ThisObject()
    {
      return this;
    }
    public override int GetFormNo()
    {
      return 68;
    }
    public override void OnInit()
    {
      // Holds a record number to seek to. Zero means no record has been chosen yet.
      int bsFormNo = 0;
      if (this.FORM.ParamExists)
      {
        // In parameter mode the caller's record number becomes the start position, and basket mode
        // is taken from the parameters.
        this.bModal = true;
        bsFormNo = this.Param.m_Data.Recno;
        this.UseMerkListe = this.Param.m_UseMerkListe;
      }
      else
      {
        this.bModal = false;
      }
      // Must follow the parameter read, because it depends on UseMerkListe.
      this.OpenMerkListe();
      this.FORM.CreateToolbar();
      this.Toolbar = this.FORM.Toolbar;
      this.Toolbar.UpdateControls();
      this.FORM.AcceptEnabled = this.bModal;
      this.FORM.InsertEnabled = true;
      this.FORM.DeleteEnabled = true;
      this.FORM.SaveEnabled = false;
      this.FORM.PrintEnabled = true;
      if (!this.bModal)
      {
        this.bIAmGlobal = true;
      }
      // Without a caller record, the article saved by OnExit is looked up on key 0 using the full
      // 20-character Lkz plus Artnr key.
      if (bsFormNo == 0)
      {
        this.mLastKey = this.GetPrivate_String("Dlg68_LkzArtNr");
        this.rSearch.CurrentKey = 0;
        if (this.rSearch.FindFirst(CVbsBase.KeyStr(this.mLastKey, 20), 20))
        {
          bsFormNo = this.rSearch.Recno;
        }
      }
      // All grid binding depends on SetupGrid. On failure only a message box is shown.
      if (this.FORM.SetupGrid())
      {
        this.TC.AssignData(this.Data);
        this.ZU.AssignData(this.lookupZube);
        this.GP.AssignData(this.recPreis);
        if (this.bNurLager)
        {
          this.DATA.CurrentKey = 7;
          this.FORM.KeyFilterLen = 1;
        }
        else
        {
          // Restores the sort key that MarkColumnsByDataKey last stored.
          this.DATA.CurrentKey = this.GetPrivate_Long("Dlg68_OrderKey");
        }
        // Also writes the active key back to Dlg68_OrderKey.
        this.MarkColumnsByDataKey();
        if (bsFormNo > 0)
        {
          this.DATA.SeekTo(bsFormNo);
        }
        else
        {
          this.DATA.GoTop();
        }
        // OnAfterInit is posted rather than called, so the toolbar focus is set once
        // initialisation has finished.
        this.FORM.DlgPages = this.CalcDlgPages();
        this.FORM.PostEvent("OnAfterInit");
      }
      else
      {
        this.MsgBox("Error on SetupGrid");
      }
    }
    public override void OnExit()
    {
      // The key is only saved when a record is current, so an empty grid keeps the previously
      // saved article.
      if (this.DATA.Recno > 0)
      {
        // Same 2+18 layout that OnInit searches with on key 0.
        this.SetPrivate_String("Dlg68_LkzArtNr", CVbsBase.KeyStr(this.Data.m_Lkz, 2) + CVbsBase.KeyStr(this.Data.m_Artnr, 18));
      }
      this.FORM.SetSubForm("", 0, 0);
      this.oIds = null;
      this.oDlgHelper = null;
      this.oLagerColor = null;
      this.TC = null;
      this.ZU = null;
      this.oQfwHelper = null;
    }
    public void UpdateSubform()
    {
      if (this.FORM.SubFormPresent)
      {
        this.FORM.SubForm.UpdateControls();
      }
    }
    public override void Grid_OnRecordChange()
    {
      // The address lookup runs only when the Lkz differs from the previous row, so moving between
      // articles with the same Lkz reuses the IDS and OMD settings.
      if (this.CurrentLkz != this.Data.m_Lkz)
      {
        // WaitCount is raised before the lookup and lowered after it, keeping the increments
        // balanced.
        this.WaitCount = this.WaitCount + 1;
        this.CurrentLkz = this.Data.m_Lkz;
        this.bsIdsAction = "";
        this.bsOmdClientType = "";
        this.oOmd = null;
        if (this.CurrentLkz != "")
        {
          // Searches key 5 with the 4-character prefix " 3" plus the 2-character Lkz.
          this.recDest.CurrentKey = 5;
          this.recDest.FindFirst(" 3" + CVbsBase.KeyStr(this.CurrentLkz, 2), 4);
        }
        else
        {
          // Seeks record 0 for an empty Lkz, so the Recno check below normally leaves both IDS
          // values empty.
          this.recDest.SeekTo(0);
        }
        if (this.recDest.Recno != 0)
        {
          this.bsIdsAction = this.oIds.GetIdsAction(recDest);
          this.bsOmdClientType = this.oIds.GetOmdClientType(recDest);
        }
        this.WaitCount = this.WaitCount - 1;
      }
      // Runs on every record change, even when the Lkz is unchanged.
      this.UpdateSubform();
    }
    public override void Grid_OnAfterDelete()
    {
      // Deleting moves the grid to another row, so the same Lkz and subform refresh is run.
      this.Grid_OnRecordChange();
    }
    public override void Grid_OnProperties()
    {
      this.FORM.PostEvent("GoToArtikelOnline");
    }
    public override void Grid_OnPrint()
    {
      this.OnCmdPrint();
    }
    public override void Grid_OnDblClk()
    {
      // Order of precedence: basket mode adds to the list, non-modal mode shows the article
      // online, and modal mode accepts.
      if (this.UseMerkListe)
      {
        this.FORM.PostEvent("OnCmdAddToList");
      }
      else if (!this.bModal)
      {
        this.FORM.PostEvent("Grid_OnProperties");
      }
      else
      {
        this.FORM.PostEvent("OnCmdAccept");
      }
    }
    public override void OnCmdInsert()
    {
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
        // Seeking back to the same record number re-reads the row after the write.
        this.DATA.SeekTo(this.DATA.Recno);
      }
    }
    public override void OnCmdPrint()
    {
      string bsFilter = "";
      int nModus = 0;
      string MenuText = "";
      nModus = 0;
      bsFilter = "";
      // Menu ids map to report modes. 100 or any other choice leaves nModus at 0, and no report is
      // called.
      if (this.FORM.PrintEnabled)
      {
        MenuText = "101 Preisliste;102 Stammblatt;103 Lagerfachkarte;104 Artikeletikett;105 Lagerbestand;-;";
        MenuText = MenuText + "106 Umsatzstatistik f\x00FCr aktuellen Artikel;";
        MenuText = MenuText + "107 Umsatzstatistik f\x00FCr alle Artikeln;";
        MenuText = MenuText + ";-;100 Abbrechen;";
        switch (this.GetMenuChoice(MenuText))
        {
          case 101: // Preisliste
            nModus = 210;
            break;
          case 102: // Stammblatt
            nModus = 221;
            // Single-article reports use equal bounds. Example: with Lkz "AB" the filter is
            // VonArtNr=<key>;BisArtNr=<key>; where both keys are the same 20-character value.
            bsFilter = "VonArtNr=" + CVbsBase.KeyStr(this.Data.m_Lkz, 2) + CVbsBase.KeyStr(this.Data.m_Artnr, 18) + ";";
            bsFilter = bsFilter + "BisArtNr=" + CVbsBase.KeyStr(this.Data.m_Lkz, 2) + CVbsBase.KeyStr(this.Data.m_Artnr, 18) + ";";
            break;
          case 103: // Lagerfachkarten
            nModus = 222;
            bsFilter = "VonArtNr=" + CVbsBase.KeyStr(this.Data.m_Lkz, 2) + CVbsBase.KeyStr(this.Data.m_Artnr, 18) + ";";
            bsFilter = bsFilter + "BisArtNr=" + CVbsBase.KeyStr(this.Data.m_Lkz, 2) + CVbsBase.KeyStr(this.Data.m_Artnr, 18) + ";";
            break;
          case 104: // Artikeletikett
            nModus = 223;
            bsFilter = "VonArtNr=" + CVbsBase.KeyStr(this.Data.m_Lkz, 2) + CVbsBase.KeyStr(this.Data.m_Artnr, 18) + ";";
            bsFilter = bsFilter + "BisArtNr=" + CVbsBase.KeyStr(this.Data.m_Lkz, 2) + CVbsBase.KeyStr(this.Data.m_Artnr, 18) + ";";
            break;
          case 105: // Lagerbestand
            nModus = 252;
            break;
          case 106: // Umsatzstatistik für aktuellen Artikel
            nModus = 260;
            bsFilter = "VonArtNr=" + CVbsBase.KeyStr(this.Data.m_Lkz, 2) + CVbsBase.KeyStr(this.Data.m_Artnr, 18) + ";";
            bsFilter = bsFilter + "BisArtNr=" + CVbsBase.KeyStr(this.Data.m_Lkz, 2) + CVbsBase.KeyStr(this.Data.m_Artnr, 18) + ";";
            break;
          // Uses the same mode as 106 but with no filter, so it covers every article.
          case 107: // Umsatzstatistik für alle Artikel
            nModus = 260;
            break;
        }
      }
      if (nModus > 0)
      {
        this.BSH.ReportCall((CVbsFormModule)this, nModus, bsFilter);
      }
    }
    public override void OnCmdAccept()
    {
      // Writes the row and positions the caller's record on the same record number, flagging
      // success so the caller can read it.
      if (this.FORM.AcceptEnabled && this.FORM.GridVisible && this.Data.Recno > 0)
      {
        this.DATA.Update();
        if (this.FORM.ParamExists)
        {
          this.Param.m_Data.SeekTo(this.DATA.Recno);
          this.Param.m_Success = true;
        }
        this.SuchVorschlagPflegen();
      }
      // EndModal runs in modal mode even when nothing was accepted, so Accept also closes an empty
      // selection.
      if (this.bModal)
      {
        this.FORM.EndModal();
      }
    }
    public override void Grid_OnHdrClk()
    {
      // Keeps the key 7 filter of stock-only mode in place.
      if (bNurLager)
      {
        return;
      }
      // Header column to key: 1001 and 1002 map to key 0, 1003 to 1, 1021 to 3, 1022 to 2, 1055 to
      // 4, 1056 to 5. Each case clears the key filter and seeks the current record, so the
      // selection survives the re-sort.
      switch (DATA.CurrentColumn)
      {
        case 1001:
          DATA.CurrentKey = 0;
          MarkColumnsByDataKey();
          FORM.KeyFilterLen = 0;
          DATA.SeekTo(DATA.Recno);
          break;
        case 1002:
          DATA.CurrentKey = 0;
          MarkColumnsByDataKey();
          FORM.KeyFilterLen = 0;
          DATA.SeekTo(DATA.Recno);
          break;
        case 1003:
          DATA.CurrentKey = 1;
          MarkColumnsByDataKey();
          FORM.KeyFilterLen = 0;
          DATA.SeekTo(DATA.Recno);
          break;
        case 1021:
          DATA.CurrentKey = 3;
          MarkColumnsByDataKey();
          FORM.KeyFilterLen = 0;
          DATA.SeekTo(DATA.Recno);
          break;
        case 1022:
          DATA.CurrentKey = 2;
          MarkColumnsByDataKey();
          FORM.KeyFilterLen = 0;
          DATA.SeekTo(DATA.Recno);
          break;
        case 1055:
          DATA.CurrentKey = 4;
          MarkColumnsByDataKey();
          FORM.KeyFilterLen = 0;
          DATA.SeekTo(DATA.Recno);
          break;
        case 1056:
          DATA.CurrentKey = 5;
          MarkColumnsByDataKey();
          FORM.KeyFilterLen = 0;
          DATA.SeekTo(DATA.Recno);
          break;
      }
    }
    public override void OnCmdSearch()
    {
      // Works only on sub-page focus 1008, in column 1006 of sub-grid 2001. KENNUNG "T" opens the
      // long-text search and "E" opens the insert-text search. Any other value does nothing.
      if (this.mSubformFocus == 1008)
      {
        var subForm = GetSubFormGrid(2001);
        if (subForm.CurrentColumn == 1006)
        {
          var oText = new CDimensionstexte(subForm);
          switch (oText.m_KENNUNG)
          {
            case "T":
              var rLtx = BSH.Main.Search_Langtext42(this, oText.m_LKZTEXTNR, oText.m_TEXTNR);
              // An empty search result leaves the text reference unchanged.
              if (!SYSTEM.IsEmpty(rLtx))
              {
                oText.o_LKZTEXTNR = rLtx.m_Lkz;
                oText.o_TEXTNR = rLtx.m_Nr;
                oText.Update();
                subForm.Refresh();
                // Item 2002 is refreshed so the sub-page shows the newly linked text.
                FORM.SubForm.UpdateItem(2002);
              }
              break;
            case "E":
              var rEtx = BSH.Main.Search_Einfuegetext42(this, oText.m_LKZTEXTNR, oText.m_TEXTNR);
              if (!SYSTEM.IsEmpty(rEtx))
              {
                oText.o_LKZTEXTNR = rEtx.m_Lkz;
                oText.o_TEXTNR = rEtx.m_Nr;
                oText.Update();
                subForm.Refresh();
                FORM.SubForm.UpdateItem(2002);
              }
              break;
            default:
              break;
          }
        }
      }
    }
    public void MarkColumnsByDataKey()
    {
      // Keys 0 and 7 mark column 1001 and unmark 1002. Other keys without a case mark nothing but
      // are still saved.
      switch (DATA.CurrentKey)
      {
        case 0: // Lkz, Artnr
          DATA.MarkColumn(1001, true);
          DATA.MarkColumn(1002, false);
          break;
        case 1: // Bez0
          DATA.MarkColumn(1003, true);
          break;
        case 2: // Merkmal
          DATA.MarkColumn(1022, true);
          break;
        case 3: // Warengruppe
          DATA.MarkColumn(1021, true);
          break;
        case 4: // Lagerplatz
          DATA.MarkColumn(1055, true);
          break;
        case 5: // Kalnr
          DATA.MarkColumn(1056, true);
          break;
        case 7: // Lkz, Artnr - Lagerteile
          DATA.MarkColumn(1001, true);
          DATA.MarkColumn(1002, false);
          break;
      }
      SetPrivate_Long("Dlg68_OrderKey", DATA.CurrentKey);
    }
    public void OnAfterInit()
    {
      this.Toolbar.FocusControl = 2001;
    }
    public void GoToArtikelOnline()
    {
      // Does nothing when no IDS action was resolved for the row's Lkz.
      if (this.bsIdsAction != "")
      {
        // A separate instance is positioned on the current record number, so ShowArticleOnline
        // receives its own record instead of DATA.
        IStammpositionen rRec = Data.CreateNewInstance();
        rRec.SeekTo(DATA.Recno);

        oIds.ShowArticleOnline(rRec);
      }
    }
    public void OnCmdDlgOptions()
    {
    }
    public void SearchDataRequested()
    {
      OnSearchData(mToSearch);
    }
    private string luLastEk(string bsLkz, string bsArtnr)
    {
      // A one-entry cache. The search runs only when the cached movement belongs to another
      // article.
      if (this.recLuLastEk.m_ARTNR != CVbsBase.KeyStr(bsLkz, 2) + CVbsBase.KeyStr(bsArtnr, 18))
      {
        this.recLuLastEk.CurrentKey = 6;
        // Finds the last movement on key 6 whose 21-character key is the article key followed by
        // "1".
        this.recLuLastEk.FindLast(CVbsBase.KeyStr(bsLkz, 2) + CVbsBase.KeyStr(bsArtnr, 18) + "1", 21);
      }
      // Formats the purchase price with width 10 and 2 decimals, then removes leading blanks.
      // Example: 12.5 becomes "12.50".
      return CVbsBase.LTrim(SYSTEM.FormatDouble(this.recLuLastEk.m_EKPREIS, 10, 2));
    }
    private int OnInsertLagerbewegungen(IStammpositionen Teil)
    {
      string MenuText = "";
      int nChoice = 0;
      ILagerbewegungen mRec = Create_Lagerbewegungen("Lagerbewegungen");
      mRec.CurrentKey = 0;
      MenuText = "101 Zugang;102 Abgang;103 -Inventur;-;100 Abbrechen";
      nChoice = GetMenuChoice(MenuText);
      // Only 101 and 102 create a movement. 103, cancel and anything else return 0 and write
      // nothing.
      if (nChoice != 101 && nChoice != 102)
      {
        return 0;
      }
      mRec.SeekTo(0);
      mRec.o_ARTNR = CVbsBase.KeyStr(Teil.m_Lkz, 2) + CVbsBase.KeyStr(Teil.m_Artnr, 18);
      // Slices DateStr("H") by position. For a value of the form two-digit day, dot, two-digit
      // month, dot, four-digit year, this yields the day, the month and the year.
      mRec.o_TAG = CVbsBase.Left(BSH.DateStr("H"), 2);
      mRec.o_MONAT = CVbsBase.Right(CVbsBase.Left(BSH.DateStr("H"), 5), 2);
      mRec.o_JAHR = CVbsBase.Right(BSH.DateStr("H"), 4);
      mRec.o_GEBINDE = TC.CalcEinheit();
      mRec.o_MENGE = 1d;
      mRec.o_INFO = "";
      mRec.o_PrjNr = "";
      mRec.o_VERBUCHT = false;
      mRec.o_TAGDUMMY = ".";
      mRec.o_MONDUMMY = ".";
      mRec.o_Bez1 = Teil.m_Bez1;
      mRec.o_Merkmal = Teil.m_Merkmal;
      mRec.o_INFO = "(manuell)";
      // A positive average cost is used per unit, otherwise the TeilCalc accessory cost is used.
      // Example: Durchek 2.5 with unit 100 gives 250.
      if (Teil.m_Durchek <= 0)
      {
        mRec.o_EKPREIS = TC.CalcEkAsZubehoer() * TC.CalcEinheit();
      }
      else
      {
        mRec.o_EKPREIS = Teil.m_Durchek * TC.CalcEinheit();
      }
      switch (nChoice)
      {
        case 101:
          mRec.o_KZ_ZA = "1";
          break;
        case 102:
          mRec.o_KZ_ZA = "2";
          break;
        default:
          break;
      }
      // Reads back the values just assigned, so a unit of zero or less becomes 1.
      if (mRec.m_GEBINDE <= 0)
      {
        mRec.o_GEBINDE = 1;
      }
      // If the price is still not positive, it falls back to the plain accessory cost with unit 1.
      if (mRec.m_EKPREIS <= 0)
      {
        mRec.o_EKPREIS = TC.CalcEkAsZubehoer();
        mRec.o_GEBINDE = 1;
      }
      mRec.Insert();
      // After the insert the article is flagged with Kzlager "J" and saved. The new movement's
      // record number is returned.
      Teil.o_Kzlager = "J";
      Teil.Update();
      return mRec.Recno;
    }
    public void OnValidateLagerbewegungen(object mRec, int InputCol, string InputText)
    {
      // Wraps the inner record of the passed object in a CLagerbewegungen before validating it.
      this.private_OnValidateLagerbewegungen(mRec != null ? new CLagerbewegungen(((IsaRecord)mRec).innerRecord) : null, InputCol, InputText);
    }
    private void private_OnValidateLagerbewegungen(ILagerbewegungen mRec, int InputCol, string InputText)
    {
      double nGebinde = 0;
      // Entries already posted, by VERBUCHT or VerbFibu, cannot be edited.
      if (mRec.m_VERBUCHT || mRec.m_VerbFibu)
      {
        Confirm("", "Dieser Posten ist bereits gebucht.");
        return;
      }
      // Only the newest movement of the current article, and not a record numbered 0, may be
      // edited.
      recLaBew.FindLast(CVbsBase.KeyStr(Data.m_Lkz, 2) + CVbsBase.KeyStr(Data.m_Artnr, 18), 20);
      if ((recLaBew.Recno != mRec.Recno) || (mRec.Recno == 0))
      {
        Confirm("", "Es gibt bereits einen neueren Bewegungssatz.");
        return;
      }
      switch (InputCol)
      {
        // Updating the info text returns early, so the value is not recomputed.
        case 1008:
          mRec.o_INFO = InputText;
          mRec.Update();
          return;
        case 1009:
          mRec.o_MENGE = SYSTEM.CastDouble(InputText);
          break;
        case 1011:
          // A price is only taken when KZ_ZA is "1", the kind OnInsertLagerbewegungen writes for
          // choice 101.
          if (mRec.m_KZ_ZA == "1")
          {
            mRec.o_EKPREIS = SYSTEM.CastDouble(InputText);
          }
          break;
        case 1012:
          // A unit of zero or less is ignored and nothing is saved.
          if (SYSTEM.CastDouble(InputText) <= 0)
          {
            return;
          }
          mRec.o_GEBINDE = SYSTEM.CastDouble(InputText);
          break;
        case 1010:
          // Buchen
          if (!(mRec.m_VERBUCHT) && this.Confirm("YesNo", "Diesen Posten buchen?") == "Yes")
          {
            // The input text decides the posted flag. Only when it becomes true does TC move the
            // stock and the subform refresh its stock items.
            mRec.o_VERBUCHT = InputText;
            if (mRec.m_VERBUCHT)
            {
              TC.LagerBewegen(mRec.m_KZ_ZA, mRec.m_MENGE, mRec.m_EKPREIS, mRec.m_GEBINDE);
              mRec.Update();
              FORM.SubForm.UpdateItem(2002);
              FORM.SubForm.UpdateItem(2003);
              FORM.SubForm.UpdateItem(2004);
              FORM.SubForm.UpdateItem(2009);
              FORM.SubForm.UpdateItem(2010);
              FORM.SubForm.UpdateItem(2011);
              FORM.SubForm.UpdateItem(2012);
            }
          }
          return;
        default:
          return;
      }
      // Value = quantity × price / unit, and a unit of zero or less counts as 1. Example: 10 × 250
      // with unit 100 gives 25.
      nGebinde = 1;
      if (mRec.m_GEBINDE > 0)
      {
        nGebinde = 1 / mRec.m_GEBINDE;
      }
      mRec.o_Wert = mRec.m_MENGE * mRec.m_EKPREIS * nGebinde;
      mRec.Update();
    }
    public void OmdWebView_HandleNeedContent()
    {
      // Passes true, so this request may trigger an OMD download.
      OmdWebView_Invoke("setOmdContent", GetOmdData(true));
    }
    private string OmdWebView_Update()
    {
      string functionReturnValue = "";
      // Starts timer 2002 on the subform with a 50-unit interval. The method always returns an
      // empty string.
      TimerControl_SetIntervall(FORM.SubForm, 2002, 50);
      TimerControl_Start(FORM.SubForm, 2002);
      return functionReturnValue;
    }
    public void OmdWebView_HandleUpdate()
    {
      // Sends the row key as "Lkz/Artnr".
      OmdWebView_Invoke("setLkzArtNr", Data.m_Lkz + "/" + Data.m_Artnr);
    }
    private void OpenMerkListe()
    {
      if (this.UseMerkListe)
      {
        // Closes any open Merkliste and reopens the temporary tmpBasket.str table under that
        // alias.
        if (this.BSH.TestTable("Merkliste"))
        {
          this.BSH.CloseTable("Merkliste");
        }
        this.BSH.ChangeTableAlias(this.BSH.OpenTempTable(this.BSH.Main.GetFoxPath() + "tmpBasket.str"), "Merkliste");
      }
    }
    public void OnCmdAddToList()
    {
      // Relies on the Merkliste alias opened by OpenMerkListe.
      var tmpInfo = new CtmpBasket(BSH.CreateRecord("Merkliste"));
      tmpInfo.CurrentKey = 2;
      // An article already in the list is not added again, and its quantity is left as it is.
      if (!tmpInfo.FindFirst(CVbsBase.KeyStr(Data.m_Lkz, 2) + CVbsBase.KeyStr(Data.m_Artnr, 18), 20))
      {
        tmpInfo.CurrentKey = 0;
        tmpInfo.GoBottom();
        // Entry number is the last one plus 1, or 1 when the list is empty. Example: a last entry
        // of 4 gives 5.
        tmpInfo.o_EntryNo = IIF(tmpInfo.Recno == 0, 1, tmpInfo.m_EntryNo + 1);
        tmpInfo.o_Lkz = Data.m_Lkz;
        tmpInfo.o_Artnr = Data.m_Artnr;
        tmpInfo.o_Bez1 = Data.m_Bez1;
        tmpInfo.o_Bez2 = Data.m_Bez2;
        tmpInfo.o_Merkmal = Data.m_Merkmal;
        tmpInfo.o_Zeit = Data.m_Zeit;
        tmpInfo.o_Bruttoek = Data.m_Bruttoek;
        tmpInfo.o_Rabatt1 = Data.m_Rabatt1;
        tmpInfo.o_Rabatt2 = Data.m_Rabatt2;
        tmpInfo.o_Ekmat = Data.m_Ekmat;
        tmpInfo.o_Menge = 1;
        tmpInfo.Insert();

        // The search suggestion and subform are refreshed only when a new entry was added.
        SuchVorschlagPflegen();
        UpdateSubform();
      }
    }
    private string GetOmdData(bool bEnableDownload)
    {
      string cReturn = "";
      string cHtml = "";
      bool doDownload = false;
      doDownload = false;
      if (bsOmdClientType != "" && DATA.Recno != 0)
      {
        if (SYSTEM.IsEmpty(oOmd))
        {
          oOmd = oIds.CreateOmdClient(recDest, false);
        }
        // Stored OMD content is kept as text blob type 18 under the article's Lkz and Artnr.
        cHtml = this.BSH.LoadTextBlob(18, Data.m_Lkz, Data.m_Artnr);
        if (bEnableDownload)
        {
          // With no stored content, a download runs when the OMD date is before today. With stored
          // content and a positive age limit, it runs once the date plus the limit reaches today.
          if (cHtml == "")
          {
            doDownload = DateCompare(Data.m_OmdDatum, bsSysDate) < 0;
          }
          else if (nOmdExpiringDays > 0)
          {
            doDownload = DateCompare(BSH.DateCalc(Data.m_OmdDatum, nOmdExpiringDays), bsSysDate) <= 0;
          }

        }
        if (doDownload)
        {
          cHtml = ReceiveOmdData();
          // The date is set even if the download came back empty. For an empty blob, the next call
          // that day then does not download again.
          Data.m_OmdDatum = bsSysDate;
          // Seiteneffekt2 (grr das geht nicht anders als mit gelockter DATA neu zu updaten)
          IStammpositionen mpStpos = Create_Stammpositionen();
          mpStpos.SeekTo(Data.Recno);
          mpStpos.m_OmdDatum = Data.m_OmdDatum;
          mpStpos.Update();
        }
      }
      if (cHtml != "")
      {
        cReturn = cHtml;
      }
      else
      {
        // Fallback JSON summary carrying the last OMD date when there is no content.
        cReturn = "{\"summary\":{\"Hinweis\":\"keine OMD Daten vorhanden.\",\"Abrufdatum\":\"" + Data.m_OmdDatum + "\"}}";
      }
      return cReturn;
    }
    private void RefreshOmdData()
    {
      if (bsOmdClientType != "" && DATA.Recno != 0)
      {
        if (SYSTEM.IsEmpty(oOmd))
        {
          oOmd = oIds.CreateOmdClient(recDest, false);
        }
        // Forces a download. The date is stored with format "H" and written through Data only when
        // content came back.
        if (ReceiveOmdData() != "")
        {
          Data.m_OmdDatum = BSH.DateStr("H");
          Data.Update();
        }
      }
    }
    private string ReceiveOmdData()
    {
      string cReturn = "";
      string cArticle = "";
      string bsDataField = "";
      cReturn = "";
      if (bsOmdClientType != "" && DATA.Recno != 0)
      {
        WaitCount = WaitCount + 1;
        if (SYSTEM.IsEmpty(oOmd))
        {
          oOmd = oIds.CreateOmdClient(recDest, false);
        }
        // The client names which Data field holds the article identifier. An empty name or empty
        // value skips the request.
        bsDataField = oOmd.GetDataFieldName();
        if (bsDataField != "")
        {
          cArticle = CVbsBase.CStr(Data.Get(bsDataField));
          // All packages are requested, and the answer is kept only when its "basic" element is
          // non-empty.
          if (cArticle != "" && oOmd.ReceivePackages(cArticle, "(all)") && oOmd.GetElement("basic") != "")
          {
            cReturn = oOmd.GetResponseEx(true, true);
            // Saved as blob type 18, where GetOmdData reads it back.
            BSH.SaveTextBlob(18, Data.m_Lkz, Data.m_Artnr, cReturn, false);
          }
        }
        WaitCount = WaitCount - 1;
      }
      // Returns an empty string when any step fails or is skipped.
      return cReturn;
    }
  }
}
