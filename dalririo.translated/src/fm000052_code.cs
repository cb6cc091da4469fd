/*
 * Runs a list form over the ADRESSSTAMM table whose grid, toolbar, sort keys and header-click
 * behaviour all depend on the type code held in mDestType. DalriRioMain resets the flags and
 * creates the helper records. OnInit reads the dialog parameters, or falls back to type " 0", then
 * configures the grid and may open temporary tables. If SetupGrid succeeds, it picks the starting
 * index and record and posts OnAfterInit, which sets the toolbar focus. OnExit closes only the
 * temporary tables whose enabled flag OnInit set. The remaining handlers route grid events to the
 * command methods and compute text for user columns of a document grid.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using craftsBase.Modules;
using craftsMgt.Database;


namespace dalririo.translated {
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF800004B281")]
	public partial class fm000052_code : CVbsFormModule, Ifm000052_code {

		/// <summary>
		/// Leaves the lazily created members null so that the Data wrapper is built on first use,
		/// not at construction.
		/// </summary>
		public fm000052_code(CVbsBsh param_Bsh) : base(param_Bsh) {
			m_DataProxy = null;
			m_bsKonditionIndex = null;
			m_FolderViewHelper = null;
		}
		/// <summary>
		/// Wraps DATA in a CAdressen once and caches it in m_DataProxy, so later accesses reuse the
		/// same wrapper rather than creating a new one each time.
		/// </summary>
		private craftsMgt.Database.IAdressen Data {
			get {
				if (m_DataProxy == null) {
					m_DataProxy = new craftsMgt.Database.CAdressen(DATA);
				}
				return m_DataProxy;
			}
		}
		private craftsMgt.Database.IAdressen m_DataProxy;

		/// <summary>
		/// Returns null when no parameter object is set; otherwise casts it, which throws
		/// InvalidCastException if PARAM is not a CVbsDialogParameters.
		/// </summary>
		private CVbsDialogParameters Param {
			get {
				if (PARAM == null)
					return null;
				return (CVbsDialogParameters) PARAM;
			}
		}
		/// <summary>
		/// Type codes are two-character strings compared literally, so single-digit codes carry a
		/// leading space, as in " 0", " 3" and " 4".
		/// </summary>
		public string mDestType { get; set; } = null;
		public string mInsertType { get; set; } = null;
		public bool bModal { get; set; } = false;
		public craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; } = null;
		public bool bUmsatzEnabled { get; set; } = false;
		public bool bArtikelEnabled { get; set; } = false;
		public bool bIAmGlobal { get; set; } = false;

		public bool bWartungEnabled { get; set; } = false;

		public bool bServiceEnabled { get; set; } = false;
		public bool bAlleAdressen { get; set; } = false;
		public bool bTrech { get; set; } = false;
		public string mToSearch { get; set; } = null;
		public craftsMgt.Database.IAdressen mRecSearch { get; set; } = null;
		public IQfwHelper oQfwHelper { get; set; } = null;
		public IDocHelper oDocHelper { get; set; } = null;
		public bool bSimpleDocView { get; set; } = false;
		public string mSearchField { get; set; } = null;
		public bool mSearching { get; set; } = false;
		public craftsMgt.Database.IBuchungszeilen recFibu { get; set; } = null;
		public craftsMgt.Database.IZusatztexte recZtxt { get; set; } = null;
		public craftsMgt.Database.IAdressen luDest { get; set; } = null;
		public object oMapPoint { get; set; } = null;
		public craftsMgt.Database.IAdressen recClip { get; set; } = null;
		public craftsMgt.Database.IWartungsObjekte lookupObj { get; set; } = null;
		public bool bObjekte { get; set; } = false;
		public DestSkontoHandler oKonditionen { get; set; }= null;

		private string m_bsKonditionIndex;
		public craftsMgt.Database.IStatusfelder recStatus { get; set; } = null;
		public craftsMgt.Database.IStammpositionen recTeil { get; set; } = null;

		public object oBrowserEvents { get; set; } = null;
		public string iconPath { get; set; } = null;
		public IIdsFunctions oIds { get; set; } = null;

		public IWartVertragMgt oWartVertragMgt { get; set; } = null;

		public Object oLizenzer { get; set; } = null;
		private calriDex.Revised.FolderViewHelper m_FolderViewHelper;

		public bool bCardMode { get; set; } = false;

		private craftsMgt.Database.IStatusfelder recLuBelegStatus { get; set; }  = null;

		private string m_BauPhaseList { get; set; }

		/// <summary>
		/// mDestType is still null here unless set earlier, so the test against " 0" fails and
		/// bAlleAdressen starts false; OnInit recomputes it once the type is known.
		/// </summary>
		public override void DalriRioMain() {
			bUmsatzEnabled = false;
			bArtikelEnabled = false;
			bIAmGlobal = false;
			bWartungEnabled = false;
			bServiceEnabled = false;
			bAlleAdressen = ((mDestType == " 0") && GetPrivate_Bool("Dlg52_AlleAnzeigen"));
			bTrech = !GetPrivate_Bool("Dlg52_TRechOff");
			mToSearch = "";
			mRecSearch = Create_Adressen();
			oQfwHelper = null;
			oDocHelper = new DocHelper(this);
			oDocHelper.SetFORM(FORM);
			bSimpleDocView = GetFS_Bool(5293);
			mSearchField = "";
			mSearching = false;
			FORM.Messages = true;
			FORM.Profile = "..\\VBS\\FM000052.ini";
			FORM.GridColors = true;
			FORM.ValidateGrid = true;
			FORM.TableName = "ADRESSSTAMM";
			FORM.SubFormVisible = true;
			FORM.GridVisible = true;
			FORM.PageTitles = CalcPageTitles();
			recFibu = null;
			// recFibu stays null when BUCHUNGSZEILEN is absent, so any use of it must allow for
			// null.
			if (BSH.TestTable("BUCHUNGSZEILEN")) {
				recFibu = Create_Buchungszeilen();
			}
			recZtxt = Create_Zusatztexte();
			luDest = Create_Adressen();
			recClip = Create_Adressen();
			// bObjekte turns true only after Create_WartungsObjekte returns; if that call throws,
			// the flag stays false.
			bObjekte = false;
			lookupObj = Create_WartungsObjekte();
			bObjekte = true;
			oKonditionen = new DestSkontoHandler(BSH, null);
			recStatus = Create_Statusfelder();
			recTeil = Create_Stammpositionen();
			iconPath = BSH.Main.GetIconPath();
			oIds = null;
			oWartVertragMgt = null;
			oLizenzer = null;
			bCardMode = false;
			recLuBelegStatus = Create_Statusfelder();
			m_BauPhaseList = "";
		}

		fm000052_code ThisObject() {
			return (this);
		}

		public override int GetFormNo() {
			return (52);
		}

		/// <summary>
		/// Parameter values win over defaults, and mDestType must be settled before the type switch
		/// below and before OnAfterInit and the header-click handler read it.
		/// </summary>
		public override void OnInit() {
			int lRecno = 0;
			lRecno = 0;
			if (FORM.ParamExists) {
				bModal = Param.m_Modal;
				lRecno = Param.m_Data.Recno;
				mDestType = Param.m_Type;
				mInsertType = Param.m_TypeToInsert;
				bCardMode = Param.m_CardMode;
			} else {
				bModal = false;
				mDestType = " 0";
				mInsertType = mDestType;
			}
			// Recomputed now that mDestType is set; for example, type " 0" with the private
			// setting Dlg52_AlleAnzeigen on gives true, and any other type gives false.
			bAlleAdressen = ((mDestType == " 0") && GetPrivate_Bool("Dlg52_AlleAnzeigen"));
			// The listed types get a named grid, no record filter and a two-character key filter;
			// every other code, including " 0", takes the default branch.
			switch (mDestType) {
				case " 3":
					FORM.GridName = "Lieferanten";
					FORM.RecordFilter = false;
					FORM.KeyFilterLen = 2;
					FORM.CreateToolbar();
					oQfwHelper = CQfwHelper.CreateInstance(BSH, "Lieferanten");
					Toolbar = FORM.Toolbar;
					break;
				case " 4":
					FORM.GridName = "Mitarbeiter";
					FORM.RecordFilter = false;
					FORM.KeyFilterLen = 2;
					FORM.CreateToolbarEx("ToolbarAnnr");
					Toolbar = FORM.Toolbar;
					break;
				case "21":
					FORM.GridName = "Ansprechpartner";
					FORM.RecordFilter = false;
					FORM.KeyFilterLen = 2;
					FORM.CreateToolbarEx("ToolbarSonstige");
					Toolbar = FORM.Toolbar;
					break;
				case "22":
					FORM.GridName = "Standorte";
					FORM.RecordFilter = false;
					FORM.KeyFilterLen = 2;
					FORM.CreateToolbarEx("ToolbarSonstige");
					Toolbar = FORM.Toolbar;
					break;
				case "23":
					FORM.GridName = "Hausmeister";
					FORM.RecordFilter = false;
					FORM.KeyFilterLen = 2;
					FORM.CreateToolbarEx("ToolbarSonstige");
					Toolbar = FORM.Toolbar;
					break;
				case "24":
					FORM.GridName = "Mieter";
					FORM.RecordFilter = false;
					FORM.KeyFilterLen = 2;
					FORM.CreateToolbarEx("ToolbarSonstige");
					Toolbar = FORM.Toolbar;
					break;
				default:
					FORM.GridName = "ADRESSSTAMM";
					FORM.RecordFilter = bAlleAdressen;
					FORM.KeyFilterLen = 0;
					// Opens the temporary table only if it is not already open and Wartungsobjekte
					// exists; bServiceEnabled then records that this form opened it, so OnExit
					// closes it.
					if ((!BSH.TestTable("tmpObjekteAnlagen")) && (BSH.TestTable("Wartungsobjekte"))) {
						string fileName = (BSH.Main.GetFoxPath() + "TMPOBAN.STR");
						string alias = "tmpObjekteAnlagen";
						BSH.ChangeTableAlias(BSH.OpenTempTable(fileName), alias);
						bServiceEnabled = true;
					}
					// Needs both rights; holding only one leaves bWartungEnabled false.
					if (BSH.Main.TestRight("HWPWartung") && BSH.Main.TestRight("Wartung")) {
						bWartungEnabled = true;
					}
					// Both the Umsatz and Artikel temp tables require the SQLplus right and are
					// skipped when already open; their flags mark ownership for OnExit.
					if (BSH.Main.TestRight("SQLplus") && (!BSH.TestTable("tmpKundenUmsatz"))) {
						bUmsatzEnabled = true;
						string fileName = (BSH.Main.GetFoxPath() + "TMPKDUM.STR");
						string alias = "tmpKundenUmsatz";
						BSH.ChangeTableAlias(BSH.OpenTempTable(fileName), alias);
					}
					if (BSH.Main.TestRight("SQLplus") && (!BSH.TestTable("tmpKundenArtikel"))) {
						bArtikelEnabled = true;
						string fileName = (BSH.Main.GetFoxPath() + "TMPKDAR.STR");
						string alias = "tmpKundenArtikel";
						BSH.ChangeTableAlias(BSH.OpenTempTable(fileName), alias);
					}
					oQfwHelper = CQfwHelper.CreateInstance(BSH, "Adressen");
					FORM.CreateToolbar();
					Toolbar = FORM.Toolbar;
					break;
			}
			// Every branch above assigns Toolbar, so it is set by this point.
			Toolbar.UpdateControls();
			FORM.AcceptEnabled = bModal;
			FORM.InsertEnabled = BSH.Main.TestRight("Adr_Neu");
			FORM.DeleteEnabled = BSH.Main.TestRight("Adr_Loe");
			FORM.SearchEnabled = false;
			FORM.SaveEnabled = false;
			FORM.PrintEnabled = true;
			if (bCardMode) {
				FORM.GridVisible = false;
			}
			// When SetupGrid fails, the form shows only an error: no index, start record, pages or
			// OnAfterInit follow.
			if (FORM.SetupGrid()) {
				oKonditionen.SetMappedRec(Data);
				// Types "21" to "24" fall to the default branch, which uses key 7 and marks column
				// 1006; type " 0" uses key 0 in all-addresses mode and 10 otherwise.
				switch (mDestType) {
					case " 3":
						DATA.CurrentKey = 5;
						DATA.MarkColumn(1055, true);
						break;
					case " 4":
						DATA.CurrentKey = 6;
						DATA.MarkColumn(1064, true);
						break;
					case " 0": {
						DATA.CurrentKey = (IIF(bAlleAdressen, 0, 10));
						DATA.MarkColumn(1001, true);
						break;
					}
					default:
						DATA.CurrentKey = 7;
						DATA.MarkColumn(1006, true);
						break;
				}
				// A record number from the caller is re-selected; otherwise the grid starts at the
				// first record of the chosen index.
				if (lRecno > 0) {
					DATA.SeekTo(lRecno);
				}else {
					DATA.GoTop();
				}
				FORM.DlgPages = GetDlgPageCollection(mDestType);
				FORM.PostEvent("OnAfterInit");
			} else {
				MsgBox("Error on SetupGrid");
			}
		}

		/// <summary>
		/// Clears the handler's mapped record before dropping the handler, then closes only the
		/// temp tables this form opened, judged by the flags set in OnInit.
		/// </summary>
		public override void OnExit() {
			oKonditionen.SetMappedRec(null);
			oKonditionen = null;
			FORM.SetSubForm("", 0, 0);
			Toolbar = null;
			oBrowserEvents = null;
			if (bUmsatzEnabled) {
				BSH.CloseTable("tmpKundenUmsatz");
			}
			if (bArtikelEnabled) {
				BSH.CloseTable("tmpKundenArtikel");
			}
			if (bServiceEnabled) {
				BSH.CloseTable("tmpObjekteAnlagen");
			}
			oQfwHelper = null;
		}

		public void UpdateSubform() {
			if (FORM.SubFormPresent) {
				FORM.SubForm.UpdateControls();
			}
		}

		public override void Grid_OnRecordChange() {
			FORM.StatusText = GetStatusText();
			UpdateSubform();
		}

		public override void Grid_OnAfterDelete() {
			Grid_OnRecordChange();
		}

		public override void Grid_OnProperties() {
			OnCmdPrintEx(true);
		}

		public override void Grid_OnPrint() {
			OnCmdPrint();
		}

		/// <summary>
		/// In modal use a double-click accepts the row; otherwise it opens the print dialog through
		/// Grid_OnProperties.
		/// </summary>
		public override void Grid_OnDblClk() {
			if (bModal) {
				OnCmdAccept();
			} else {
				Grid_OnProperties();
			}
		}

		public override void OnCmdInsert() {
			// must be active
			if (!FORM.InsertEnabled) {
				return;
			}
			// Insert is allowed from the grid or while any toolbar control has focus; delete below
			// requires grid focus.
			if (DATA.Focus || (Toolbar.FocusControl != 0)) {
				DATA.Insert();
			}
		}

		public override void OnCmdDelete() {
			// must be active
			if (!FORM.DeleteEnabled) {
				return;
			}
			if (DATA.Focus) {
				DATA.Delete();
			}
		}

		public override void OnCmdPrint() {
			OnCmdPrintEx(false);
		}

		/// <summary>
		/// Saves the current row and positions the caller's parameter record on it with m_Success
		/// set; a modal form closes even when Accept is disabled or no row is selected.
		/// </summary>
		public override void OnCmdAccept() {
			if (FORM.AcceptEnabled) {
				if (FORM.GridVisible && (DATA.Recno > 0)) {
					DATA.Update();
					if (FORM.ParamExists) {
						Param.m_Data.SeekTo(DATA.Recno);
						Param.m_Success = true;
					}
				}
			}
			if (bModal) {
				FORM.EndModal();
			}
		}

		/// <summary>
		/// Searches with the postcode padded to 10 characters and writes back the chosen postcode
		/// padded to 8 plus its sub-code; an empty search result leaves the record untouched.
		/// </summary>
		public void OnSearch_Plz() {
			craftsMgt.Database.IPostleitzahlen RecPlzTemp = null;
			RecPlzTemp = BSH.Main.Search_PLZ(this, KeyStr(Data.m_Plz, 10));
			if (!SYSTEM.IsEmpty(RecPlzTemp)) {
				Data.m_Plz = KeyStr(RecPlzTemp.m_Plz, 8) + RecPlzTemp.m_PlzSub;
				Data.m_Ort = RecPlzTemp.m_Ort;
				DATA.Update();
				FORM.SubForm.UpdateControls();
			}
		}

		public override void Grid_OnColumnChange() {
		}

		/// <summary>
		/// Changing the index and then seeking to the current Recno re-sorts the grid without
		/// moving off the selected record; headers not listed leave the sort unchanged.
		/// </summary>
		public override void Grid_OnHdrClk() {
			int Column = 0;
			// All-addresses mode uses its own keys (0, 13, 14) for columns 1001, 1003 and 1006,
			// whatever mDestType is.
			if (bAlleAdressen) {
				Column = DATA.CurrentColumn;
				switch (Column) {
					case 1001:
						DATA.CurrentKey = 0;
						DATA.MarkColumn(1001, true);
						DATA.SeekTo(DATA.Recno);
						break;
					case 1003:
						DATA.CurrentKey = 13;
						DATA.MarkColumn(1003, true);
						DATA.SeekTo(DATA.Recno);
						break;
					case 1006:
						DATA.CurrentKey = 14;
						DATA.MarkColumn(1006, true);
						DATA.SeekTo(DATA.Recno);
						break;
				}
			} else {
				switch (mDestType) {
					case " 3":
						Column = DATA.CurrentColumn;
						switch (Column) {
							case 1006:
								DATA.CurrentKey = 7;
								DATA.MarkColumn(1006, true);
								DATA.SeekTo(DATA.Recno);
								break;
							case 1055:
								DATA.CurrentKey = 5;
								DATA.MarkColumn(1055, true);
								DATA.SeekTo(DATA.Recno);
								break;
						}
						break;
					case " 4":
						Column = DATA.CurrentColumn;
						switch (Column) {
							case 1006:
								DATA.CurrentKey = 7;
								DATA.MarkColumn(1006, true);
								DATA.SeekTo(DATA.Recno);
								break;
							case 1064:
								DATA.CurrentKey = 6;
								DATA.MarkColumn(1064, true);
								DATA.SeekTo(DATA.Recno);
								break;
						}
						break;
					case " 0":
						Column = DATA.CurrentColumn;
						switch (Column) {
							case 1001:
								DATA.CurrentKey = 10;
								DATA.MarkColumn(1001, true);
								DATA.SeekTo(DATA.Recno);
								break;
							case 1003:
								DATA.CurrentKey = 1;
								DATA.MarkColumn(1003, true);
								DATA.SeekTo(DATA.Recno);
								break;
							case 1006:
								DATA.CurrentKey = 2;
								DATA.MarkColumn(1006, true);
								DATA.SeekTo(DATA.Recno);
								break;
							// Columns 1012 and 2005 share key 3, so clicking either marks both.
							case 1012:
								DATA.CurrentKey = 3;
								DATA.MarkColumn(1012, true);
								DATA.MarkColumn(2005, true);
								DATA.SeekTo(DATA.Recno);
								break;
							case 2005:
								DATA.CurrentKey = 3;
								DATA.MarkColumn(1012, true);
								DATA.MarkColumn(2005, true);
								DATA.SeekTo(DATA.Recno);
								break;
							case 1010:
								DATA.CurrentKey = 4;
								DATA.MarkColumn(1010, true);
								DATA.SeekTo(DATA.Recno);
								break;
						}
						break;
					default:
						Column = DATA.CurrentColumn;
						switch (Column) {
							case 1001:
								DATA.CurrentKey = 11;
								DATA.MarkColumn(1001, true);
								DATA.SeekTo(DATA.Recno);
								break;
							case 1006:
								DATA.CurrentKey = 7;
								DATA.MarkColumn(1006, true);
								DATA.SeekTo(DATA.Recno);
								break;
						}
						break;
				}
			}
		}

		/// <summary>
		/// The clipboard record is positioned on the copied row only when a row exists, and the
		/// subform is then refreshed to show it.
		/// </summary>
		public void OnCmdCopyContent() {
			CLP_CopyAdresse(DATA);
			if (DATA.Recno > 0) {
				((saRecordLib.IsaRecord)recClip).SeekTo(DATA.Recno);
				UpdateSubform();
			}
		}

		/// <summary>
		/// Rights are read again on every grid focus, so Insert and Delete follow rights that
		/// change while the form is open.
		/// </summary>
		public override void Grid_OnSetFocus() {
			FORM.InsertEnabled = BSH.Main.TestRight("Adr_Neu");
			FORM.DeleteEnabled = BSH.Main.TestRight("Adr_Loe");
		}

		public override void Grid_OnKillFocus() {
		}

		/// <summary>
		/// Posted from OnInit after the grid is set up; type " 4" focuses control 2003 and every
		/// other type focuses 2001.
		/// </summary>
		public void OnAfterInit() {
			switch (mDestType) {
				case " 3":
					Toolbar.FocusControl = 2001;
					break;
				case " 4":
					Toolbar.FocusControl = 2003;
					break;
				default:
					Toolbar.FocusControl = 2001;
					break;
			}
		}

		/// <summary>
		/// Toggles all-addresses mode and swaps the index between 0 and 10; the choice is stored
		/// only for type " 0".
		/// </summary>
		public void OnCmdAlleAdressen() {
			if (AlleEnabled()) {
				bAlleAdressen = (!bAlleAdressen);
				DATA.CurrentKey = (IIF(bAlleAdressen, 0, 10));
				DATA.MarkColumn(1001, true);
				if (mDestType == " 0") {
					SetPrivate_Bool("Dlg52_AlleAnzeigen", bAlleAdressen);
				}
				if (bAlleAdressen) {
					FORM.KeyFilterLen = 0;
				}
				// Keeps the current row when it still fits the view; for example, turning the mode
				// off while on a record of another type jumps to the top.
				if (bAlleAdressen || (Data.m_DESTTYP == mDestType)) {
					DATA.SeekTo(DATA.Recno);
				} else {
					DATA.GoTop();
				}
			}
		}

		public void SearchDataToolbar() {
			OnSearchData(mToSearch);
		}

		/// <summary>
		/// True for numeric codes up to 40 except 20; for example "30" gives true, and both "20"
		/// and "41" give false.
		/// </summary>
		public bool IsBelegArtRelevant(string bsBa) {
			long iBa = 0;
			iBa = SYSTEM.CastLong(bsBa);
			return (iBa <= 40) && (iBa != 20);
		}

		/// <summary>
		/// Wraps the grid record in a CBelege before computing the column; a null control is passed
		/// through as null.
		/// </summary>
		public string CalcUserCol_BelegGrid(object oCtl, int nColID) {
			return private_CalcUserCol_BelegGrid(oCtl != null ? new CBelege(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
		}

		private string private_CalcUserCol_BelegGrid(IBelege oCtl, int nColID) {
			string result = "";
			switch (nColID) {
				case 2003:
					// Builds day.month plus the last two characters of x_JAHR, taken by Right.
					result = oCtl.x_TAG + "." + oCtl.x_MONAT + "." + Right(oCtl.x_JAHR, 2);
					break;

				case 2004: //x_BELEGART
					result = (BSH.Main.CalcBelArtPicture(oCtl.x_BELEGART));
					break;

				case 2005: //BELEGPHASE
					result = (BSH.Main.CalcBelStatusPicture(oCtl.x_PHASE));
					break;

				case 2007:
					// Column 2007 shows the integer value from the SHOW-WEB status lookup as a
					// string.
					result = (CStr(luBelegStatus2(oCtl, "SHOW-WEB").m_StWertI));
					break;

				case 2013: //BELIABAUST
					result = (GetBauPhaseText(oCtl.x_BAUPHAAKT));
					break;

				case 2014: //LOCKLISTE
					// The lookup's return value is discarded; the cell text comes from
					// recLuBelegStatus, and the date-time is shown only when its text is not
					// empty.
					luBelegStatus2(oCtl, "TRANSACTIO");
					if (recLuBelegStatus.m_StText != "") {
						result = (recLuBelegStatus.m_StDateTime);
					} else {
						result = ("");
					}
					break;

				default:
					// Any other column id is shown as "Column " followed by the id formatted with
					// FormatLong at width 4.
					result = ("Column " + SYSTEM.FormatLong(nColID, 4));
 				break;
			}
			return result;
		}
	}
}
