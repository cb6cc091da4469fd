/*
 * Runs a form listing the BELEGVERZEICHNIS rows of one project number, held in mPrjNr, with extra
 * pages that are built in code when first needed and wired to handlers by name. DalriRioMain sets
 * the form options and creates the shared lookup records. OnInit then finds the project row and
 * sets up the grid, and grid events keep recDest, the status bar and the visible page in step with
 * the current row. Context menus are built as "id text;" strings, shown through GetMenuChoice, and
 * the chosen id is sent on to reports, booking, XML transfer or unlock steps. Header and customer
 * edits re-read the row first and refuse changes unless the first phase character is "0". The
 * recLuBelegStatus, recTeil and recLuDest lookups each reuse one cursor and search again only when
 * the cached key differs.
 */
using System;
using craftsBase;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt.Database;
using saRecordLib;
using calriDex.Revised;

namespace dalririo.translated
{
	/// <summary>
	/// ComVisible with a fixed Guid and ClassInterfaceType.None exposes the class to COM callers
	/// only through the interfaces it implements, such as Ifm000074_code, and not through a
	/// generated class interface.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF800004B7A1")]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class fm000074_code : CVbsFormModule, Ifm000074_code
	{
		#region DATA PROPERTIES

		/// <summary>
		/// Holds the typed CBelege wrapper around DATA. It is created on the first read of Data and
		/// reused after that, so every handler works through one wrapper object.
		/// </summary>
		private IBelege m_DataProxy;

		/// <summary>
		/// Set only in SetupOfficePage, which creates it on the Office page's web view.
		/// OnUpdateDocBrowser uses it without a null check, so SetupOfficePage must run before the
		/// web view asks for its source.
		/// </summary>
		private FolderViewHelper m_FolderViewHelper;


		/// <summary>
		/// Gives typed field access (m_PHASE, m_KDNR, m_BAUPHAAKT and the rest) to the main grid's
		/// current row. Handlers write through Data and then call DATA.Update to store the change.
		/// </summary>
		private IBelege Data
		{
			get
			{
				if (m_DataProxy == null)
				{
					m_DataProxy = new CBelege(DATA);
				}
				return m_DataProxy;
			}
		}
		#endregion

		public fm000074_code(CVbsBsh param_Bsh) : base(param_Bsh)
		{
		}

		#region PARAM PROPERTY
		/// <summary>
		/// Returns PARAM cast to the dialog parameter type, or null when no parameters were passed.
		/// OnInit reads m_PrjNr from it only after FORM.ParamExists has confirmed there are
		/// parameters.
		/// </summary>
		CVbsDialogParameters Param
		{
			get
			{
				if (PARAM == null)
				{
					return null;
				}
				return (CVbsDialogParameters)PARAM;
			}
		}
		#endregion

		#region GLOBAL TOOLBAR

		/// <summary>
		/// Filled in OnInit from FORM.Toolbar right after FORM.CreateToolbar, so it is only usable
		/// once OnInit has run.
		/// </summary>
		ICraftsSubForm Toolbar
		{
			get;
			set;
		}
		#endregion

		#region GLOBAL SCOPE
		/// <summary>
		/// The project number the whole form is keyed on. It starts as the 8-character " TAGLOHN",
		/// and OnInit replaces it with the parameter value passed through KeyStr(…, 8). It feeds
		/// RefreshProjekt, Grid_GenKeyPrefix, new-document creation and the source keys of the
		/// Office, bestellt, Service, Mahnungen, Ueberw, Fortschritt and Lager grids.
		/// </summary>
		string mPrjNr
		{
			get;
			set;
		}

		/// <summary>
		/// Text shown in the toolbar's C2001 field through Source_Toolbar_C2001. DalriRioMain sets
		/// it to an empty string.
		/// </summary>
		string mToSearch
		{
			get;
			set;
		}

		IBelege mRecSearch
		{
			get;
			set;
		}

		/// <summary>
		/// Cached master-position cursor used by the Lager and Projektpreise column calculators. It
		/// searches again only when its article key differs from the row being drawn, so
		/// consecutive rows with the same article cost one lookup.
		/// </summary>
		IStammpositionen recTeil
		{
			get;
			set;
		}

		/// <summary>
		/// The project header row found by RefreshProjekt. OnInit checks it for the recent-files
		/// list, and Grid_OnInsertRecord passes its m_KDNR as the customer of a new document.
		/// </summary>
		IBelege recProjekt
		{
			get;
			set;
		}

		/// <summary>
		/// Address of the current row's customer. Grid_OnRecordChange and ValidateKundenNr position
		/// it. The Kunde page phone, fax, contact and mail sources read it directly, so those
		/// fields show whatever address it last found.
		/// </summary>
		IAdressen recDest
		{
			get;
			set;
		}

		/// <summary>
		/// Created in DalriRioMain and given FORM there. OnExit detaches it with SetFORM(null).
		/// OnUpdateDocBrowser uses GetPrjFolder from it to root the Office page's folder view.
		/// </summary>
		IDocHelper oDocHelper
		{
			get;
			set;
		}

		object oBrowserEvents
		{
			get;
			set;
		}

		bool bSimpleDocView
		{
			get;
			set;
		}

		/// <summary>
		/// Base folder for icons, read once at start. Column 2003 of the project price grid appends
		/// a file name to it.
		/// </summary>
		string iconPath
		{
			get;
			set;
		}

		/// <summary>
		/// One status-field cursor shared by luBelegStatus, luDestStatus, setBelegStatusI and
		/// setDestStatusC. Column 2014 and BelegSperreAufheben also read it directly after a
		/// lookup. Any later lookup moves it, so its values must be copied out before the next
		/// lookup runs.
		/// </summary>
		IStatusfelder recLuBelegStatus
		{
			get;
			set;
		}

		/// <summary>
		/// Cache for GetBauPhaseList: 100 entries, each ending in ";". An empty string means the
		/// list has not been built yet. DalriRioMain resets it, and no other method here clears it.
		/// </summary>
		string m_BauPhaseList
		{
			get;
			set;
		}

		/// <summary>
		/// Shared address cursor for luDest and luDestWithLkz. Each checks the cached record first
		/// and searches again only when it does not match.
		/// </summary>
		IAdressen recLuDest
		{
			get;
			set;
		}
		#endregion
		#region FORM EVENTS

		/// <summary>
		/// Sets the form, grid and page options before the form is shown, and creates the record
		/// objects (recTeil, recProjekt, recDest, recLuBelegStatus, recLuDest) that OnInit and the
		/// handlers use. Those properties stay null until this method has run.
		/// </summary>
		public override void DalriRioMain()
		{
			// Default project number for a form opened without parameters. It is 8 characters
			// long, the same width OnInit gives a passed project number, and OnInit compares
			// recProjekt against it before adding to the recent-files list.
			mPrjNr = " TAGLOHN";
			mToSearch = "";
			mRecSearch = Create_Belege();
			//'FORM-Import
			FORM.Messages = true;
			// Grid and page layouts are read from this profile. The subform grids name the same
			// file in their Text properties, together with a page and control id.
			FORM.Profile = "..\\VBS\\FM000074.ini";
			FORM.GridColors = true;
			FORM.ValidateGrid = true;
			//FORM-GRID-Import
			FORM.TableName = "BELEGVERZEICHNIS";
			FORM.GridName = "BELEGVERZEICHNIS";
			// With RecordFilter on, each row is also passed to Grid_RecordFilter. KeyFilterLen 8
			// equals the width of the project number that starts the keys.
			FORM.RecordFilter = true;
			FORM.KeyFilterLen = 8;
			//'FORM-SUBFORM-Import
			FORM.SubFormVisible = true;
			//'FORM-PAGE-Import
			FORM.GridVisible = true;
			// Each entry maps an internal page name to the title shown for it, as "name=title;".
			FORM.PageTitles = "Ueberw=Überwachung;Office=Ablage;Service=Monteurberichte;";
			recTeil = Create_Stammpositionen();
			recProjekt = Create_Belege();
			recDest = Create_Adressen();
			// The helper is given FORM right away. OnExit reverses this, so the helper holds the
			// form only while it is open.
			oDocHelper = new DocHelper(this);
			oDocHelper.SetFORM(FORM);
			bSimpleDocView = GetFS_Bool(5293);
			iconPath = BSH.Main.GetIconPath();
			recLuBelegStatus = Create_Statusfelder();
			m_BauPhaseList = "";
			recLuDest = Create_Adressen();
		}

		fm000074_code ThisObject()
		{
			return this;
		}

		public override int GetFormNo()
		{
			return 74;
		}

		/// <summary>
		/// Picks up the project from the dialog parameters, finds its header row, builds the
		/// toolbar, sets the command buttons, and prepares the grid and page list. Insert and
		/// delete start enabled, and the grid focus handlers switch them on and off later.
		/// </summary>
		public override void OnInit()
		{
			if (FORM.ParamExists)
			{
				mPrjNr = CVbsBase.KeyStr(Param.m_PrjNr, 8);
			}

			// Must follow the mPrjNr assignment, because RefreshProjekt searches with mPrjNr.
			// Without it, recProjekt would still point at the default project.
			RefreshProjekt();

			// The project is added to the recent-files list only when the search found a row
			// (Recno not 0) and the project is not the default " TAGLOHN".
			if (recProjekt.Recno != 0 && recProjekt.m_PRJNR != " TAGLOHN")
			{
				BSH.Main.AddBelegToRecentFiles(recProjekt);
			}

			FORM.CreateToolbar();
			Toolbar = FORM.Toolbar;
			Toolbar.UpdateControls();
			FORM.AcceptEnabled = false;
			FORM.InsertEnabled = true;
			FORM.DeleteEnabled = true;
			FORM.SaveEnabled = false;
			FORM.PrintEnabled = true;
			FORM.ImportEnabled = false;
			// On success, the grid is sorted by key 4 and column 2003 is marked, matching the 2003
			// branch of Grid_OnHdrClk. The grid then moves to the top, and the page list comes
			// from CalcDlgPages. On failure, only a message box appears.
			if (FORM.SetupGrid())
			{
				DATA.CurrentKey = 4;
				DATA.MarkColumn(2003, true);
				DATA.GoTop();
				FORM.DlgPages = CalcDlgPages();
			}
			else
			{
				MsgBox("Error on SetupGrid");
			}
		}

		public override void OnExit()
		{
			// Empties the subform slot before the form closes and drops the browser-events
			// reference. This releases the objects that point back into the form.
			FORM.SetSubForm("", 0, 0);
			oBrowserEvents = null;
			if (!SYSTEM.IsEmpty(oDocHelper))
			{
				oDocHelper.SetFORM(null);
			}
		}
		#endregion
		#region GRID EVENTS

		/// <summary>
		/// Runs whenever the grid cursor moves. It positions recDest on the row's customer
		/// (customer number padded to 15 for a 15-character search on key 0), refreshes the status
		/// text, and updates the current page so header-bound pages follow the row.
		/// </summary>
		public override void Grid_OnRecordChange()
		{
			recDest.CurrentKey = 0;
			recDest.FindFirst(CVbsBase.KeyStr(Data.m_KDNR, 15), 15);
			FORM.StatusText = GetStatusText();
			UpdateSubform();
		}

		/// <summary>
		/// After a delete the grid sits on another row, so the same refresh as a record change
		/// keeps recDest and the page in step.
		/// </summary>
		public override void Grid_OnAfterDelete()
		{
			Grid_OnRecordChange();
		}

		/// <summary>
		/// Shows the full context menu, with both the function and print sections. If the user
		/// picks an open action (401, or 101 from the extra menu), the row is opened through
		/// Grid_OnDblClk.
		/// </summary>
		public override void Grid_OnProperties()
		{
			if (OnKontext_BelegGrid2(Data, DATA, true, true))
			{
				Grid_OnDblClk();
			}
			UpdateSubform();
		}

		/// <summary>
		/// Same as Grid_OnProperties, but with the function section off, so only print and report
		/// entries appear.
		/// </summary>
		public override void Grid_OnPrint()
		{
			if (OnKontext_BelegGrid2(Data, DATA, true, false))
			{
				Grid_OnDblClk();
			}
			UpdateSubform();
		}

		/// <summary>
		/// Opens the document editor only for types that IsBelegArtRelevant accepts and whose phase
		/// starts with "0", "3" or "1". A type that is not enabled gets a message instead. DATA is
		/// refreshed before, so the phase check uses stored data, and after, so changes made in the
		/// editor show in the grid.
		/// </summary>
		public override void Grid_OnDblClk()
		{
			DATA.Refresh();
			if (IsBelegArtRelevant(Data.m_BELEGART))
			{
				if (CVbsBase.KeyStr(Data.m_PHASE, 1) == "0" || 
					CVbsBase.KeyStr(Data.m_PHASE, 1) == "3" || 
					CVbsBase.KeyStr(Data.m_PHASE, 1) == "1")
				{
					if (BSH.Main.IsBelegArtEnabled(Data.m_BELEGART))
					{
						BSH.BelegBearbeiten(Data.m_PRJNR, Data.m_BELEGART, Data.m_BELEGNR);
					}
					else
					{
						Confirm("", "Diese Belegart ist nicht erlaubt.");
					}
				}
			}
			DATA.Refresh();
		}

		/// <summary>
		/// Both the InsertEnabled flag and grid focus are required. The grid focus handlers and the
		/// Projektpreise focus handlers switch this flag, so the command does nothing while another
		/// grid has the focus.
		/// </summary>
		public override void OnCmdInsert()
		{
			if (!FORM.InsertEnabled)
			{
				return;
			}
			if (DATA.Focus)
			{
				DATA.Insert();
			}
		}

		public override void OnCmdDelete()
		{
			if (!FORM.DeleteEnabled)
			{
				return;
			}
			if (DATA.Focus)
			{
				DATA.Delete();
			}
		}

		public override void Grid_OnSetFocus()
		{
			FORM.InsertEnabled = true;
			FORM.DeleteEnabled = true;
		}

		public override void Grid_OnKillFocus()
		{
			FORM.InsertEnabled = false;
			FORM.DeleteEnabled = false;
		}

		/// <summary>
		/// Searches key 0 with a 10-character prefix: the 8-character project number plus " 0". For
		/// the default, " TAGLOHN" + " 0" gives exactly 10 characters.
		/// </summary>
		public void RefreshProjekt()
		{
			recProjekt.CurrentKey = 0;
			recProjekt.FindFirst(mPrjNr + " 0", 10);
		}

		/// <summary>
		/// Clicking a column header switches the sort key and column mark. Columns 1003 and 1002
		/// use key 0 or 9 with a 9-character key filter and no record filter. Columns 1012 and 2003
		/// use key 6 or 4 with the 8-character filter and Grid_RecordFilter switched back on. Any
		/// other column returns early and leaves the order unchanged.
		/// </summary>
		public override void Grid_OnHdrClk()
		{
			switch (DATA.CurrentColumn)
			{
				case 1003:
					DATA.CurrentKey = 0;
					DATA.MarkColumn(1002, true);
					DATA.MarkColumn(1003, false);
					FORM.KeyFilterLen = 9;
					FORM.RecordFilter = false;
					break;
				case 1002:
					DATA.CurrentKey = 9;
					DATA.MarkColumn(1002, true);
					DATA.MarkColumn(2003, false);
					FORM.KeyFilterLen = 9;
					FORM.RecordFilter = false;
					break;
				case 1012:
					DATA.CurrentKey = 6;
					DATA.MarkColumn(1012, true);
					FORM.KeyFilterLen = 8;
					FORM.RecordFilter = true;
					break;
				case 2003:
					DATA.CurrentKey = 4;
					DATA.MarkColumn(2003, true);
					FORM.KeyFilterLen = 8;
					FORM.RecordFilter = true;
					break;
				default:
					return;
			}
			// After the key changes, the grid seeks the same record again so the current row stays
			// selected in the new order. With no current record, it goes to the top.
			if (DATA.Recno > 0)
			{
				DATA.SeekTo(DATA.Recno);
			}
			else
			{
				DATA.GoTop();
			}
		}

		public override void OnCmdImport()
		{
			MsgBox("Import");
		}
		#endregion
		#region BELEGGRID FUNCTIONS

		/// <summary>
		/// Converts the document type to a number and accepts values up to 40 except 20. For
		/// example, "5" and "22" pass, while "20" and "41" fail. The main grid therefore never
		/// lists type 20; the Ueberw page shows those rows through its own "20" key suffix.
		/// </summary>
		public bool IsBelegArtRelevant(string bsBa)
		{
			var mValue = SYSTEM.CastLong(bsBa);
			return mValue <= 40 && mValue != 20;
		}

		/// <summary>
		/// Like the other public object-taking wrappers here, this casts the control to IsaRecord
		/// and wraps its innerRecord in a typed class. A null control passes through as null.
		/// </summary>
		public string CalcUserCol_BelegGrid(object oCtl, int nColID)
		{
			return private_CalcUserCol_BelegGrid(oCtl != null ? new CBelege(((IsaRecord)oCtl).innerRecord) : null, nColID);
		}

		/// <summary>
		/// Returns display text for computed columns: 2003 date, 2004 type picture, 2005 phase
		/// picture, 2007 SHOW-WEB value, 2013 build-phase text, 2014 transaction time. Any other id
		/// returns "Column " plus the id formatted to width 4.
		/// </summary>
		private string private_CalcUserCol_BelegGrid(IBelege oCtl, int nColID)
		{
			string mValue = "";
			switch (nColID)
			{
				case 2003:
					// Joins day and month with dots and appends the last two characters of the
					// year field, so a four-digit year shows as two digits.
					mValue = oCtl.x_TAG + "." + oCtl.x_MONAT + "." + CVbsBase.Right(oCtl.x_JAHR, 2);
					break;
				case 2004:
					mValue = BSH.Main.CalcBelArtPicture(oCtl.x_BELEGART);
					break;
				case 2005:
					mValue = BSH.Main.CalcBelStatusPicture(oCtl.x_PHASE);
					break;
				case 2007:
					// The SHOW-WEB status row of this document supplies the integer shown. It is
					// found through the shared status cursor.
					mValue = CVbsBase.CStr(luBelegStatus2(oCtl, "SHOW-WEB").m_StWertI);
					break;
				case 2013:
					mValue = GetBauPhaseText(oCtl.x_BAUPHAAKT);
					break;
				case 2014:
					// The lookup leaves its result in recLuBelegStatus, and the next lines read
					// from that field. The call must come first, or the values would belong to the
					// previous lookup.
					luBelegStatus2(oCtl, "TRANSACTIO");
					if (recLuBelegStatus.m_StText != "")
					{
						mValue = recLuBelegStatus.m_StDateTime;
					}
					else
					{
						mValue = "";
					}
					break;
				default:
					mValue = "Column " + SYSTEM.FormatLong(nColID, 4);
					break;
			}

			return mValue;
		}

		/// <summary>
		/// Builds and runs the document context menu for oGrid. oGrid2 is the grid control and may
		/// be empty. bPrint adds the print section and bFunktions the function section. Returns
		/// true only when the choice means the caller should open the document.
		/// </summary>
		bool OnKontext_BelegGrid2(IBelege oGrid, IsaGridRecord oGrid2, bool bPrint,
				bool bFunktions)
		{
			string mMenu = "";
			bool bOpen = false;
			string mFltKey = "";
			IBeleg_vbs mobjBeleg;
			BelBuch objBuch;
			bool bSkipMacro = false;
			//' vor dem öffnen eines Kontextmenüs aufs DB-Objekt refreshen
			oGrid.Refresh();
			// A click in the build-phase column skips the menu entirely. If the row is editable, a
			// phase is picked and saved. The method returns false, so the caller does not open the
			// document.
			if (!SYSTEM.IsEmpty(oGrid2) && oGrid2.CurrentColumn == 2013)
			{
				if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")
				{
					oGrid.o_BAUPHAAKT = SelectBauPhase(oGrid, oGrid.m_BAUPHAAKT);
					oGrid.Update();
				}
				return false;
			}
			bOpen = false;
			mMenu = "";
			// Each entry is "id text;" and "-;" is a separator. When an action's condition fails,
			// the entry is added with a "-" before its text instead of being dropped, so ids and
			// positions stay the same.
			if (bFunktions)
			{
				if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0" && BSH.Main.IsBelegArtEnabled(oGrid.m_BELEGART))
				{
					mMenu = mMenu + "401 Ö&ffnen;";
				}
				else
				{
					mMenu = mMenu + "401 -Öffnen;";
				}
				if (!SYSTEM.IsEmpty(oGrid2))
				{
					mMenu = mMenu + "402 Neuer Beleg;";
				}
				// Delete uses the "-" form when the row is locked (phase "1"), already booked, or
				// no grid control was passed. Otherwise it depends on whether the document type is
				// enabled.
				if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "1" || oGrid.m_VERBUCHT || SYSTEM.IsEmpty(oGrid2))
				{
					mMenu = mMenu + "403 -Beleg Löschen;";
				}
				else
				{
					if (BSH.Main.IsBelegArtEnabled(oGrid.m_BELEGART))
					{
						mMenu = mMenu + "403 Beleg &Löschen;";
					}
					else
					{
						mMenu = mMenu + "403 -Beleg Löschen;";
					}
				}
				// Project window and duplicate appear only when the cursor is on a real record.
				// Recno 0 means there is no row.
				if (oGrid.Recno > 0)
				{
					mMenu = mMenu + "-;";
					mMenu = mMenu + "404 Projektfenster;";
					mMenu = mMenu + "405 Duplizieren...;";
				}
				mMenu = mMenu + "-;";
			}

			if (bPrint)
			{
				if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")
				{
					mMenu = mMenu + "101 Seiten&vorschau;";
				}
				else
				{
					mMenu = mMenu + "101 -Seitenvorschau;";
				}
				// Summary and short costing are offered only for document types 0 to 9 in phase
				// "0". The measurement item exists only when the client type is "Win32", in either
				// its normal or "-" form.
				if (SYSTEM.CastLong(oGrid.m_BELEGART) >= 0 && SYSTEM.CastLong(oGrid.m_BELEGART) <= 9 && CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")
				{
					mMenu = mMenu + "103 &Zusammenstellung;";
					mMenu = mMenu + "104 &Kalkulation (kurz);";
					if (BSH.Main.ClientType == "Win32")
					{
						mMenu = mMenu + "105 Auf&maßspiegel;";
					}
				}
				else
				{
					mMenu = mMenu + "103 -Zusammenstellung;";
					mMenu = mMenu + "104 -Kalkulation (kurz);";
					if (BSH.Main.ClientType == "Win32")
					{
						mMenu = mMenu + "105 -Aufmaßspiegel;";
					}
				}
				if (BSH.Main.TestRight("HWP500"))
				{
					mMenu = mMenu + "107 Statistik nach Belegen;";
					mMenu = mMenu + "108 Statistik nach Positionen;";
				}
				mMenu = mMenu + "106 &Journal;";
			}

			// The bitwise & on two bools gives the same result as &&. The separator goes in only
			// when both sections are present, so it sits between them.
			if (bFunktions & bPrint)
			{
				mMenu = mMenu + "-;";
			}

			if (bFunktions)
			{
				if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0")
				{
					mMenu = mMenu + "202 &XML exportieren;";
				}
				else
				{
					mMenu = mMenu + "202 -XML exportieren;";
				}
				// The first phase character is converted to a number. For example, "2" allows XML
				// import and "3" or "5" does not.
				if (SYSTEM.CastLong(CVbsBase.KeyStr(oGrid.m_PHASE, 1)) < 3)
				{
					mMenu = mMenu + "203 XML importieren;";
				}
				else
				{
					mMenu = mMenu + "203 -XML importieren;";
				}
				mMenu = mMenu + "-;";
				if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "1")
				{
					mMenu = mMenu + "301 Sperre auf&heben;";
				}
				else
				{
					mMenu = mMenu + "301 -Sperre aufheben;";
				}
				// Posting to the journal needs an unlocked row, document type 1 to 4, the
				// to-be-booked flag set, and not already booked. The dunning entry below checks
				// only the lock and the type range.
				if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1" && SYSTEM.CastLong(oGrid.m_BELEGART) >= 1 && SYSTEM.CastLong(oGrid.m_BELEGART) <= 4 && oGrid.m_ZUVERBUCH && !oGrid.m_VERBUCHT)
				{
					mMenu = mMenu + "302 In &Kladde verbuchen;";
				}
				else
				{
					mMenu = mMenu + "302 -In Kladde verbuchen;";
				}
				if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1" && SYSTEM.CastLong(oGrid.m_BELEGART) >= 1 && SYSTEM.CastLong(oGrid.m_BELEGART) <= 4)
				{
					mMenu = mMenu + "303 In &Mahnwesen übernehmen;";
				}
				else
				{
					mMenu = mMenu + "303 -In Mahnwesen übernehmen;";
				}
				if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1" && !oGrid.m_VERBUCHT)
				{
					mMenu = mMenu + "306 als verbucht markieren;";
				}
				else
				{
					mMenu = mMenu + "306 -als verbucht markieren;";
				}
				mMenu = mMenu + "-;";
				mMenu = mMenu + "501 Aktualisieren;";
				if (oGrid.Recno != 0)
				{
					mMenu = mMenu + "502 Sonderfunktionen;";
				}
			}

			// A choice that matches no case, such as closing the menu, does nothing and returns
			// false.
			switch (GetMenuChoice(mMenu))
			{
				case 101:
					TmpBelMain.BelegDrucken(this, oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
					break;
				case 103:
					// The report filter key is project (8) + type (2) + number (8) = 18
					// characters. The 104, 105 and 108 filters use the same layout, and some end
					// with ";".
					mFltKey = "FltKey=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + CVbsBase.KeyStr(oGrid.m_BELEGNR, 8);
					BSH.ReportCall(this, 402, mFltKey);
					break;
				case 104:
					// Sums are recalculated only when the header is not marked exact and the user
					// agrees. The document is opened, flagged exact, recalculated, saved and
					// closed. The short costing report then runs with or without the
					// recalculation.
					if (!oGrid.m_EXACT && "Yes" == Confirm("YesNo", "Belegsummen aktualisieren?"))
					{
						WaitCount = WaitCount + 1;
						mobjBeleg = new Beleg_vbs(this);
						if (!SYSTEM.IsEmpty(mobjBeleg))
						{
							if (mobjBeleg.Open(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR))
							{
								mobjBeleg.Vorlauf.m_EXACT = true;
								mobjBeleg.Vorlauf.Update();
								mobjBeleg.SummenAktuell();
								mobjBeleg.Save();
								mobjBeleg.Close();
							}
							// WaitCount is raised before the document work and lowered after it.
							// This decrement sits inside the IsEmpty check, next to the Open call.
							WaitCount = WaitCount - 1;
						}
					}
					mFltKey = "FltKey=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + CVbsBase.KeyStr(oGrid.m_BELEGNR, 8) + ";";
					BSH.ReportCall(this, 404, mFltKey);
					break;
				case 105:
					mFltKey = "FltKey=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + CVbsBase.KeyStr(oGrid.m_BELEGNR, 8) + ";";
					BSH.ReportCall(this, 406, mFltKey);
					break;
				case 106:
					BelegGrid_Journal(oGrid);
					break;
				case 107:
					//' Statistik nach Grupen
					mFltKey = "pProjekt=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";";
					BSH.ReportCall(this, 8100, mFltKey);
					break;
				case 108:
					//' Statistik nach Positionen
					mFltKey = "pBelegFlt=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + CVbsBase.KeyStr(oGrid.m_BELEGNR, 8) + ";";
					BSH.ReportCall(this, 8101, mFltKey);
					break;
				case 202:
					BelegExport_XML(oGrid);
					break;
				case 203:
					BelegImport_XML(oGrid);
					//' einlesen eventuell neuer Datensätze
					int nKey = oGrid.Recno;
					oGrid.GoTop();
					if (nKey > 0)
					{
						oGrid.SeekTo(nKey);
					}
					break;
				case 301:
					BelegSperreAufheben(oGrid, oGrid2);
					break;
				case 302:
					// Posting is refused with a message until setting 6170 reads true. No BelBuch
					// object is created in that case.
					if (!GetFS_Bool(6170))
					{
						Confirm("", "Bitte erst die Fibu-Einrichtungsdaten überprüfen und bestätigen.");
						break;
					}
					objBuch = new BelBuch(this);
					if ("Yes" == Confirm("YesNo", "Beleg verbuchen ?"))
					{
						WaitCount = WaitCount + 1;
						bSkipMacro = false;
						// Posts by record number with bSkipMacro false. The row is refreshed
						// afterwards whether or not the user confirmed, so the booked flag shows
						// at once.
						objBuch.InKladdeVerbuchen(oGrid.Recno, true, bSkipMacro);
						WaitCount = WaitCount - 1;
					}
					oGrid.Refresh();
					objBuch = null;
					break;
				case 303:
					objBuch = new BelBuch(this);
					if ("Yes" == Confirm("YesNo", "Beleg ins Mahnwesen übernehmen ?"))
					{
						WaitCount = WaitCount + 1;
						objBuch.MahnwesenAktualisieren(oGrid, true, true);
						WaitCount = WaitCount - 1;
					}
					oGrid.Refresh();
					objBuch = null;
					break;
				case 306:
					BelegStatusVerbuchtSet(oGrid);
					break;
				case 401:
					bOpen = true;
					break;
				case 402:
					oGrid.Insert();
					break;
				case 403:
					oGrid.Delete();
					break;
				case 404:
					BSH.Main.ProjektOeffnen(oGrid.m_PRJNR);
					break;
				case 405:
					BSH.Main.CloneBeleg(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
					break;
				case 501:
					// "Refresh" seeks the current record again, or goes to the top when there is
					// none, so the row is re-read from the table.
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
					// The extra menu decides by itself whether the document should be opened
					// afterwards. Its choice 101 returns true.
					bOpen = OnKontext_BelegGridEx(oGrid);
					break;
			}

			return bOpen;
		}

		/// <summary>
		/// Unlocks a document whose phase starts with "1". The transaction status is read first.
		/// After two confirmations, a saved transaction may be restored and is then closed, and the
		/// phase is set back to "00".
		/// </summary>
		void BelegSperreAufheben(IBelege oGrid, IsaGridRecord oGrid2)
		{
			string ques = "";
			string warn = "";
			string lastStatusText = "";
			string lastStatusDateTime = "";
			// The transaction status is read before the refresh and before any confirmation.
			// lastStatusText and lastStatusDateTime keep these values even after later lookups
			// move the shared cursor.
			luBelegStatus(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR, "TRANSACTIO");
			lastStatusText = recLuBelegStatus.m_StText;
			lastStatusDateTime = recLuBelegStatus.m_StDateTime;
			ques = "Der Beleg ist für die Bearbeitung gesperrt." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Wollen Sie die Sperre jetzt wirklich aufheben ?";
			warn = "Der Sperrzustand deutet darauf hin, dass zur Zeit ein anderer Benutzer an diesem Beleg arbeitet." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Sie sollten die Sperre nur dann aufheben, wenn Sie sicher sind, dass dieser Beleg momentan tatsächlich nicht bearbeitet wird.";
			oGrid.Refresh();
			// The check uses the freshly refreshed phase. If another user has already unlocked the
			// row, the method ends without a dialog.
			if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "1")
			{
				return;
			}
			if ("Yes" != Confirm2("NoNoYes", ques, warn))
			{
				return;
			}
			luBelegStatus(oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR, "TRANSACTIO");
			if (lastStatusText != "")
			{
				ques = "Zustand vor der Bearbeitung am " + lastStatusDateTime + " wiederherstellen?";
				warn = "Es liegen Transaktionssicherungsdaten vom " + lastStatusDateTime + " vor." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Durch die Wiederherstellung dieser Daten kann auf eine konsistente Version vor Beginn der abgebrochenen Bearbeitung aufgesetzt werden.";
				// Cancel leaves the document locked and the transaction open. Yes runs the restore
				// procedure before the close. No goes straight to the close procedure, keeping the
				// current data.
				switch (Confirm2("YesNoCancel", ques, warn))
				{
					case "Cancel":
						return;
					case "Yes":
						BSH.Main.Beleg_Sql_TrnCall(this, "[dbo].[nornefen_TrnRestore_Beleg]", oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
						break;
				}

				BSH.Main.Beleg_Sql_TrnCall(this, "[dbo].[nornefen_TrnClose_Beleg]", oGrid.m_PRJNR, oGrid.m_BELEGART, oGrid.m_BELEGNR);
				//' virtuelles GoTop und GoBottom erzeugt empty set
				IBelege dummy = oGrid.CreateNewInstance();
				dummy.GoTop();
				dummy.GoBottom();
				oGrid.Refresh();
			}
			// Reached either with no saved transaction or after the close procedure. The row is
			// unlocked by writing phase "00", and the grid control is refreshed so the new phase
			// appears.
			oGrid.o_PHASE = "00";
			oGrid.Update();
			oGrid2.Refresh();
		}

		public void BelegGrid_Journal(object oGrid)
		{
			private_BelegGrid_Journal(oGrid != null ? new CBelege(((IsaRecord)oGrid).innerRecord) : null);
		}

		/// <summary>
		/// Builds the journal report filter for the document's customer. The date and project
		/// limits depend on the document type, and report 407 is then called with that filter.
		/// </summary>
		private void private_BelegGrid_Journal(IBelege oGrid)
		{
			string flt = "";
			if (SYSTEM.CastLong(oGrid.m_BELEGART) >= 1 && SYSTEM.CastLong(oGrid.m_BELEGART) <= 4)
			{
				// Types 1 to 4 cover all four types, from the first of the current month up to
				// today. VonDatum is "01" plus the last 8 characters of today's DateStr("H"),
				// which puts the day first (OnValidate_Vorgaben_C2002 splits DateStr output the
				// same way), so it names day 01 of the same month and year.
				flt = "BisDatum=" + BSH.DateStr("H") + ";VonDatum=01" + CVbsBase.Right(BSH.DateStr("H"), 8) + ";VonKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";BisKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";VonPrj=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";BisPrj=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";BelegArt= 1" + ";BisBelArt= 4" + ";";
			}
			else if (SYSTEM.CastLong(oGrid.m_BELEGART) == 0)
			{
				// Type 0 filters only by customer and that single type, with no date or project
				// limits.
				flt = "VonKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";BisKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";BelegArt=" + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";BisBelArt=" + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";";
			}
			else
			{
				// Any other type uses the same month-to-date, customer and project limits as types
				// 1 to 4, but only for this exact type.
				flt = "BisDatum=" + BSH.DateStr("H") + ";VonDatum=01" + CVbsBase.Right(BSH.DateStr("H"), 8) + ";VonKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";BisKnd=" + CVbsBase.KeyStr(oGrid.m_KDNR, 15) + ";VonPrj=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";BisPrj=" + CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + ";BelegArt=" + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";BisBelArt=" + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + ";";
			}
			BSH.ReportCall(this, 407, flt);
		}

		public void BelegExport_XML(object oVorlauf)
		{
			private_BelegExport_XML(oVorlauf != null ? new CBelege(((IsaRecord)oVorlauf).innerRecord) : null);
		}

		/// <summary>
		/// A new BelegImpEx is created on each call. The true flag is passed to Export_XML as it
		/// stands.
		/// </summary>
		private void private_BelegExport_XML(IBelege oVorlauf)
		{
			BelegImpEx objBuch = new BelegImpEx(this);
			objBuch.Export_XML(oVorlauf, true);
		}

		public void BelegImport_XML(object oVorlauf)
		{
			private_BelegImport_XML(oVorlauf != null ? new CBelege(((IsaRecord)oVorlauf).innerRecord) : null);
		}

		/// <summary>
		/// The import runs with its own dialog. The caller in OnKontext_BelegGrid2 then re-reads
		/// the grid so imported rows appear.
		/// </summary>
		private void private_BelegImport_XML(IBelege oVorlauf)
		{
			BelegImpEx objBuch = new BelegImpEx(this);
			objBuch.Import_XML_WithDialog(oVorlauf);
		}

		public bool OnKontext_BelegGridEx(object oGrid)
		{
			return private_OnKontext_BelegGridEx(oGrid != null ? new CBelege(((IsaRecord)oGrid).innerRecord) : null);
		}

		/// <summary>
		/// Builds the "special functions" menu. The archive items appear only when the BelegArchiv
		/// table exists. The other actions are in "-" form unless the row is a real record in phase
		/// "0". Returns true only for choice 101.
		/// </summary>
		private bool private_OnKontext_BelegGridEx(IBelege oGrid)
		{
			bool result = false;
			string mMenu = "";
			string title = "";
			//' vor dem öffnen eines Kontextmenüs aufs DB-Objekt refreshen
			oGrid.Refresh();
			if (BSH.TestTable("BelegArchiv"))
			{
				mMenu = mMenu + "104 Historie anzeigen;";
				mMenu = mMenu + "105 zur Historie hinzufügen;";
				mMenu = mMenu + "-;";
			}
			if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) != "0" || oGrid.Recno == 0)
			{
				mMenu = mMenu + "101 -Zu Version 3.3 kompatibel öffnen;";
				mMenu = mMenu + "106 -als verbucht markieren;";
				mMenu = mMenu + "102 -Verbuchungsstatus zurücksetzen;";
				mMenu = mMenu + "103 -Beleg prüfen / reparieren;";
			}
			else
			{
				mMenu = mMenu + "101 Zu Version 3.3 kompatibel öffnen;";
				if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0" && !oGrid.m_VERBUCHT)
				{
					mMenu = mMenu + "106 als verbucht markieren;";
				}
				else
				{
					mMenu = mMenu + "106 -als verbucht markieren;";
				}
				// Resetting the booked status also needs option 5370 to be non-zero, besides an
				// unlocked row that is already booked.
				if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0" && oGrid.m_VERBUCHT && BSH.GetFs99OptLong(5370) != 0)
				{
					mMenu = mMenu + "102 Verbuchungsstatus zurücksetzen;";
				}
				else
				{
					mMenu = mMenu + "102 -Verbuchungsstatus zurücksetzen;";
				}
				mMenu = mMenu + "103 Beleg prüfen / reparieren;";
			}
			mMenu = mMenu + "-;";
			mMenu = mMenu + "100 Abbrechen;";
			switch (GetMenuChoice(mMenu))
			{
				case 101:
					// Searches the extension header with the same 18-character key (project 8,
					// type 2, number 8) and sets o_ProgVers to 0 if a row exists. The method
					// returns true either way, so the caller opens the document.
					var objBelKopfExt = Create_BelKopfExt();
					if (objBelKopfExt.FindFirst(CVbsBase.KeyStr(oGrid.m_PRJNR, 8) + CVbsBase.KeyStr(oGrid.m_BELEGART, 2) + CVbsBase.KeyStr(oGrid.m_BELEGNR, 8), 18))
					{
						objBelKopfExt.o_ProgVers = 0;
						objBelKopfExt.Update();
					}
					result = true;
					break;
				case 102:
					BelegStatusVerbuchtReset(oGrid);
					break;
				case 106:
					BelegStatusVerbuchtSet(oGrid);
					break;
				case 103:
					// A separate instance is positioned on the same record number, so the document
					// window gets its own cursor and does not move the grid.
					IBelege objekt = oGrid.CreateNewInstance();
					objekt.SeekTo(oGrid.Recno);
					title = "Überprüfen " + objekt.m_BELARTTEXT + " " + CVbsBase.LTrim(objekt.m_BELEGNR);
					BSH.RunMdiDocument(4012, objekt, CVbsBase.CStr(title));
					break;
				case 104:
					IBelege dummy = oGrid.CreateNewInstance();
					dummy.SeekTo(oGrid.Recno);
					title = "Archiv zu " + dummy.m_BELARTTEXT + " " + CVbsBase.LTrim(dummy.m_BELEGNR);
					BSH.RunMdiDocument(79, dummy, CVbsBase.CStr(title));
					break;
				case 105:
					IBelege mObjekt = oGrid.CreateNewInstance();
					mObjekt.SeekTo(oGrid.Recno);
					title = "manuell archiviert";
					// The text is trimmed on both sides. Input that is empty after trimming saves
					// nothing to history.
					title = TextInput("Bezeichnung", title, 80);
					title = CVbsBase.RTrim(CVbsBase.LTrim(title));
					if (title != "")
					{
						BSH.Main.BelegInHistorySpeichern(mObjekt, title);
					}
					break;
			}

			return result;
		}

		public void BelegStatusVerbuchtReset(object oGrid)
		{
			private_BelegStatusVerbuchtReset(oGrid != null ? new CBelege(((IsaRecord)oGrid).innerRecord) : null);
		}

		/// <summary>
		/// Clears the booked flag only when the refreshed row is in phase "0" and the user confirms
		/// the NoNoYes prompt.
		/// </summary>
		private void private_BelegStatusVerbuchtReset(IBelege oGrid)
		{
			string ques = "";
			string warn = "";
			ques = "Der Beleg ist bereits verbucht." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Wollen Sie den Verbuchtstatus jetzt wirklich aufheben ?";
			warn = "Wenn Sie den Verbuchtstatus aufheben, können Sie diesen Beleg nochmals verbuchen." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Das Aufheben des Verbuchtstatus storniert jedoch nicht die Buchungssätze selbst. Dieses müssen Sie dann noch entsprechend der Anleitung zu Ihrer Finanzbuchhaltung zusätzlich durchführen.";
			oGrid.Refresh();
			if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0" && "Yes" == Confirm2("NoNoYes", ques, warn))
			{
				oGrid.o_VERBUCHT = false;
				oGrid.Update();
			}
		}

		public void BelegStatusVerbuchtSet(object oGrid)
		{
			private_BelegStatusVerbuchtSet(oGrid != null ? new CBelege(((IsaRecord)oGrid).innerRecord) : null);
		}

		/// <summary>
		/// Only in phase "0" and after a Yes, it sets booked and clears to-be-booked together. The
		/// journal posting entry needs ZUVERBUCH true and VERBUCHT false, so after this it no
		/// longer offers posting.
		/// </summary>
		private void private_BelegStatusVerbuchtSet(IBelege oGrid)
		{
			string ques = "";
			string warn = "";
			ques = "Wollen Sie den Verbuchtstatus jetzt wirklich setzen ?";
			warn = "Wenn Sie den Verbuchtstatus setzen, können Sie diesen Beleg nicht mehr ändern." + CVbsBase.CHR(13) + CVbsBase.CHR(10);
			oGrid.Refresh();
			if (CVbsBase.KeyStr(oGrid.m_PHASE, 1) == "0" && "Yes" == Confirm2("YesNo", ques, warn))
			{
				oGrid.o_VERBUCHT = true;
				oGrid.o_ZUVERBUCH = false;
				oGrid.Update();
			}
		}

		public bool OnValidateBelegGrid(object recGrid)
		{
			return private_OnValidateBelegGrid(recGrid != null ? (IsaGridRecord)recGrid : null);
		}

		/// <summary>
		/// Writes grid edits to the row wrapped as a document header, chosen by input column.
		/// Returns true for handled columns except 2013, which writes but returns false.
		/// Grid_OnValidate then skips the page update for it, and so does any unknown column.
		/// </summary>
		private bool private_OnValidateBelegGrid(IsaGridRecord recGrid)
		{
			bool result = false;
			IBelege objBelKopf = new CBelege(recGrid.innerRecord);
			switch (recGrid.InputCol)
			{
				case 1022:
					//' Anzeige im WEB
					objBelKopf.o_FERTIGJN = recGrid.InputText;
					// When the finished flag becomes true, the SHOW-WEB status value is set to 0.
					// setBelegStatusI only updates an existing row with a 0 and never inserts one.
					if (objBelKopf.m_FERTIGJN)
					{
						setBelegStatusI(objBelKopf, "SHOW-WEB", 0);
					}
					result = true;
					break;
				case 1057:
					// The input is cut to 20 characters by KeyStr and then trailing spaces are
					// trimmed before it is stored.
					objBelKopf.o_VORHABEN = CVbsBase.RTrim(CVbsBase.KeyStr(recGrid.InputText, 20));
					result = true;
					break;
				case 1097:
					objBelKopf.o_BEZAHLT = recGrid.InputText;
					result = true;
					break;
				case 1099:
					objBelKopf.o_ZAHLDATUM = BSH.DateStr(recGrid.InputText);
					result = true;
					break;
				case 2007:
					//' Anzeige im WEB
					setBelegStatusI(objBelKopf, "SHOW-WEB", SYSTEM.CastLong(recGrid.InputText));
					result = true;
					break;
				case 2013:
					objBelKopf.o_BAUPHAAKT = recGrid.InputText;
					break;
				default:
					result = false;
					break;
			}

			return result;
		}
		#endregion
		#region VB helper

		/// <summary>
		/// Returns the status row for (status, project, type, number) in the shared cursor. It
		/// searches key 1 only when the cached row's fields differ. The key is status 10 + project
		/// 8 + type 2 + number 8 = 28 characters, matching the search length.
		/// </summary>
		IStatusfelder luBelegStatus(string bsPrjNr, string bsBelArt, string bsBelNr, string bsStatus)
		{
			if (recLuBelegStatus.m_PrjNr != bsPrjNr || recLuBelegStatus.m_BelArt != bsBelArt || recLuBelegStatus.m_BelNr != bsBelNr || recLuBelegStatus.m_StatId != bsStatus)
			{
				recLuBelegStatus.CurrentKey = 1;
				recLuBelegStatus.FindFirst(CVbsBase.KeyStr(bsStatus, 10) + CVbsBase.KeyStr(bsPrjNr, 8) + CVbsBase.KeyStr(bsBelArt, 2) + CVbsBase.KeyStr(bsBelNr, 8), 28);
			}
			return recLuBelegStatus;
		}

		IStatusfelder luBelegStatus2(IBelege recAmvz, string bsStatus)
		{
			return luBelegStatus(recAmvz.x_PRJNR, recAmvz.x_BELEGART, recAmvz.x_BELEGNR, bsStatus);
		}

		/// <summary>
		/// Stores an integer status for a document. An existing row is always updated, even to 0. A
		/// missing row is inserted only for a non-zero value, so zero never creates a row.
		/// </summary>
		void setBelegStatusI(IBelege recAmvz, string bsStatus, int nWert)
		{
			IStatusfelder recStausFelder = luBelegStatus(recAmvz.m_PRJNR, recAmvz.m_BELEGART, recAmvz.m_BELEGNR, bsStatus);
			if (recStausFelder.Recno != 0)
			{
				recStausFelder.o_StWertI = SYSTEM.CastLong(nWert);
				recStausFelder.Update();
			}
			else if (SYSTEM.CastLong(nWert) != 0)
			{
				recStausFelder.o_PrjNr = recAmvz.m_PRJNR;
				recStausFelder.o_BelArt = recAmvz.m_BELEGART;
				recStausFelder.o_BelNr = recAmvz.m_BELEGNR;
				recStausFelder.o_StatId = CVbsBase.KeyStr(bsStatus, 10);
				recStausFelder.o_StWertI = SYSTEM.CastLong(nWert);
				recStausFelder.Insert();
			}
		}

		/// <summary>
		/// Address-level variant on key 0: customer padded to 23 plus status padded to 10 gives the
		/// 33-character search. A cached row with a non-empty project number always triggers a new
		/// search, because address rows are written with an empty project.
		/// </summary>
		IStatusfelder luDestStatus(string bsKdNr, string bsStatus)
		{
			if (recLuBelegStatus.m_PrjNr != "" || recLuBelegStatus.m_KdNr != bsKdNr || recLuBelegStatus.m_StatId != bsStatus)
			{
				recLuBelegStatus.CurrentKey = 0;
				recLuBelegStatus.FindFirst(CVbsBase.KeyStr(bsKdNr, 23) + CVbsBase.KeyStr(bsStatus, 10), 33);
			}
			return recLuBelegStatus;
		}

		/// <summary>
		/// Inserts the text status when the lookup left Recno at 0. Otherwise it overwrites the
		/// text of the row found.
		/// </summary>
		void setDestStatusC(string bsKdNr, string bsStatus, string bsValue)
		{
			IStatusfelder recStausFelder = luDestStatus(bsKdNr, bsStatus);
			if (recStausFelder.Recno == 0)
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

		/// <summary>
		/// Builds the cached list once: for phases 0 to 99 it reads the text stored under the key
		/// "SYSPRJSTAT_" plus the two-digit phase, padded to 18 characters. Semicolons in a text
		/// are replaced by commas so they cannot split the list, and each entry ends with ";" so
		/// the position equals the phase number.
		/// </summary>
		string GetBauPhaseList()
		{
			if (m_BauPhaseList == "")
			{
				IZusatztexte recZusatztexte = Create_Zusatztexte();
				for (int i = 0; i < 100; i++)
				{
					// Prepends "0" and keeps the last two characters, so 7 gives "07" and 42 gives
					// "42".
					string mPhase = CVbsBase.Right("0" + CVbsBase.CStr(i), 2);
					string mKey = CVbsBase.KeyStr("SYSPRJSTAT_" + mPhase, 18);
					recZusatztexte.CurrentKey = 0;
					recZusatztexte.FindFirst(mKey, 18);
					m_BauPhaseList = m_BauPhaseList + CVbsBase.Replace(recZusatztexte.m_Text42, ";", ",") + ";";
				}
			}
			return m_BauPhaseList;
		}

		string GetBauPhaseText(int nPhase)
		{
			// Splits the cached list at ";" and returns the entry at position nPhase.
			return SYSTEM.Token(GetBauPhaseList(), nPhase, CVbsBase.ASC(";"));
		}

		/// <summary>
		/// Shows a menu of the build phases that have text, with menu id = phase + 1000. For
		/// example, phase 3 is id 1003. An empty phase 0 is still shown as "(leer)". Picking 1003
		/// returns 3. Cancel (100) or any id below 1000 returns nPhaseDefault unchanged.
		/// </summary>
		int SelectBauPhase(object paramControl, int nPhaseDefault)
		{
			int mOut = 0;
			string mMenu = "";
			string mTxtPhase = "";
			int nPhase = 0;
			int nChoice = 0;
			mMenu = "";
			for (nPhase = 0; nPhase < 100; nPhase++)
			{
				mTxtPhase = SYSTEM.Token(GetBauPhaseList(), nPhase, CVbsBase.ASC(";"));
				if (nPhase == 0 && mTxtPhase == "")
				{
					mTxtPhase = "(leer)";
				}
				if (mTxtPhase != "")
				{
					mMenu = mMenu + CVbsBase.CStr(nPhase + 1000) + " " + mTxtPhase + ";";
				}
			}
			mMenu = mMenu + "-;100 Abbrechen;";
			nChoice = GetMenuChoice(mMenu);
			if (nChoice >= 1000)
			{
				mOut = nChoice - 1000;
			}
			else
			{
				mOut = nPhaseDefault;
			}
			return mOut;
		}

		/// <summary>
		/// Returns the address with debtor number bsNr, searching key 0 with the number padded to
		/// 15. On a miss it seeks record 0, so callers do not get the previous address.
		/// </summary>
		IAdressen luDest(string bsNr)
		{
			if (recLuDest.m_DESTDEBNR != bsNr)
			{
				recLuDest.CurrentKey = 0;
				if (!recLuDest.FindFirst(CVbsBase.KeyStr(bsNr, 15), 15))
				{
					recLuDest.SeekTo(0);
				}
			}
			return recLuDest;
		}

		/// <summary>
		/// Finds the address of type " 3" with the given two-character code on key 5. The
		/// 4-character search is " 3" plus the code padded to 2. A miss seeks record 0, and a
		/// cached row is reused only if both type and code match.
		/// </summary>
		IAdressen luDestWithLkz(string bsLkz)
		{
			if (recLuDest.m_LkzImport != bsLkz || recLuDest.m_DESTTYP != " 3")
			{
				recLuDest.CurrentKey = 5;
				if (!recLuDest.FindFirst(" 3" + CVbsBase.KeyStr(bsLkz, 2), 4))
				{
					recLuDest.SeekTo(0);
				}
			}
			return recLuDest;
		}

		public string GetStatusText()
		{
			return "kein Status";
		}

		/// <summary>
		/// Asks before deleting, through AskDeleteBeleg on the main grid. Returns false without
		/// asking while delete is switched off by focus.
		/// </summary>
		public override bool Grid_OnDeleteRecord()
		{
			if (!FORM.DeleteEnabled)
			{
				return false;
			}
			return AskDeleteBeleg("Beleg löschen ?", DATA);
		}

		/// <summary>
		/// Creates a document through the application instead of a blank grid row. It refreshes the
		/// project to get its customer, asks for the document type, creates the document for mPrjNr
		/// and opens it. The grid seeks the new row only if it belongs to this project. The method
		/// returns false in every case.
		/// </summary>
		public override bool Grid_OnInsertRecord()
		{
			if (!FORM.InsertEnabled)
			{
				return false;
			}
			RefreshProjekt();
			string mRetBelArt = BSH.Main.BelegArtenMaske(0);
			// The last argument is 1 when the user has the "Rng_Neu" right and 6 otherwise, and is
			// passed to NeuerProjektBeleg as it stands.
			IBelege mBeleg = BSH.Main.NeuerProjektBeleg(this, mPrjNr, recProjekt.m_KDNR, mRetBelArt, IIF(BSH.Main.TestRight("Rng_Neu"),1, 6));
			if (!SYSTEM.IsEmpty(mBeleg))
			{
				BSH.BelegBearbeiten(mBeleg.m_PRJNR, mBeleg.m_BELEGART, mBeleg.m_BELEGNR);
				if (mPrjNr == mBeleg.m_PRJNR)
				{
					DATA.SeekTo(mBeleg.Recno);
				}
			}
			return false;
		}

		/// <summary>
		/// The 8-character project number followed by a space makes the key prefix for
		/// grid-generated keys.
		/// </summary>
		public override string Grid_GenKeyPrefix()
		{
			return mPrjNr + " ";
		}

		/// <summary>
		/// Uses the x_ accessor on the row being filtered, so only types accepted by
		/// IsBelegArtRelevant are shown.
		/// </summary>
		public override bool Grid_RecordFilter()
		{
			return IsBelegArtRelevant(Data.x_BELEGART);
		}

		/// <summary>
		/// Always accepts the edit. The current page is updated only when OnValidateBelegGrid
		/// handled the column and returned true.
		/// </summary>
		public override bool Grid_OnValidate()
		{
			if (OnValidateBelegGrid(DATA))
			{
				UpdateSubform();
			}
			return true;
		}

		public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
		{
			return CalcUserCol_BelegGrid(oCtl, nColId);
		}
		#endregion

		#region SUBFORM EVENTS

		public string CalcUserCol_Mahnungen_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_Mahnungen_C2001(oCtl != null ? new CBelege(((IsaRecord)oCtl).innerRecord) : null, nColID);
		}

		/// <summary>
		/// Dunning rows are also documents, so the column ids are the same as the main grid's. The
		/// call goes back through the public overload, which unwraps innerRecord again.
		/// </summary>
		private string private_CalcUserCol_Mahnungen_C2001(IBelege oCtl, int nColID)
		{
			return CalcUserCol_BelegGrid(oCtl, nColID);
		}

		public string CalcUserCol_Lager_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_Lager_C2001(oCtl != null ? new CLagerbewegungen(((IsaRecord)oCtl).innerRecord) : null, nColID);
		}

		/// <summary>
		/// Computed columns of the stock movement grid: 2003 date, 2006 movement kind, 2004 and
		/// 2005 article name and feature from recTeil. Other ids return the "Column NNNN"
		/// placeholder.
		/// </summary>
		private string private_CalcUserCol_Lager_C2001(ILagerbewegungen oCtl, int nColID)
		{
			string mValue = "";
			switch (nColID)
			{
				case 2003:
					mValue = oCtl.x_TAG + "." + oCtl.x_MONAT + "." + CVbsBase.KeyStrR(oCtl.x_JAHR, 2);
					break;
				case 2006:
					// Movement kind codes "1" to "4" become Zugang, Abgang, Inventur and
					// Reservierung. Any other code shows as empty.
					switch (oCtl.x_KZ_ZA)
					{
						case "1":
							mValue = "Zugang";
							break;
						case "2":
							mValue = "Abgang";
							break;
						case "3":
							mValue = "Inventur";
							break;
						case "4":
							mValue = "Reservierung";
							break;
						default:
							mValue = "";
							break;
					}
					break;
				case 2004:
					// recTeil is searched again only when its code plus article number differs
					// from the movement's article. The 20-character search on key 0 uses that
					// article padded to 20.
					if (recTeil.m_Lkz + recTeil.m_Artnr != oCtl.x_ARTNR)
					{
						recTeil.CurrentKey = 0;
						recTeil.FindFirst(CVbsBase.KeyStr(oCtl.x_ARTNR, 20), 20);
					}
					mValue = recTeil.m_Bez1;
					break;
				case 2005:
					if (recTeil.m_Lkz + recTeil.m_Artnr != oCtl.x_ARTNR)
					{
						recTeil.CurrentKey = 0;
						recTeil.FindFirst(CVbsBase.KeyStr(oCtl.x_ARTNR, 20), 20);
					}
					mValue = recTeil.m_Merkmal;
					break;
				default:
					mValue = "Column " + SYSTEM.FormatLong(nColID, 4);
					break;
			}

			return mValue;
		}

		public string LoadBelegBemerkung(object oVorlauf)
		{
			return private_LoadBelegBemerkung(oVorlauf != null ? new CBelege(((IsaRecord)oVorlauf).innerRecord) : null);
		}

		/// <summary>
		/// The remark is stored as text blob type 61, keyed by project 8 + type 2 + number 8. The
		/// save method below uses the same key, so both address the same blob.
		/// </summary>
		private string private_LoadBelegBemerkung(IBelege oVorlauf)
		{
			string mFltKey = "";
			mFltKey = CVbsBase.KeyStr(oVorlauf.m_PRJNR, 8) + CVbsBase.KeyStr(oVorlauf.m_BELEGART, 2) + CVbsBase.KeyStr(oVorlauf.m_BELEGNR, 8);
			return BSH.LoadTextBlob(61, "  ", mFltKey);
		}

		public bool SaveBelegBemerkung(object oVorlauf, string cText)
		{
			return private_SaveBelegBemerkung(oVorlauf != null ? new CBelege(((IsaRecord)oVorlauf).innerRecord) : null, cText);
		}

		private bool private_SaveBelegBemerkung(IBelege oVorlauf, string cText)
		{
			string mFltKey = "";
			mFltKey = CVbsBase.KeyStr(oVorlauf.m_PRJNR, 8) + CVbsBase.KeyStr(oVorlauf.m_BELEGART, 2) + CVbsBase.KeyStr(oVorlauf.m_BELEGNR, 8);
			return BSH.SaveTextBlob(61, "  ", mFltKey, cText, false);
		}

		public string SelectBauPhaCombo(object oCombo)
		{
			return private_SelectBauPhaCombo(oCombo != null ? (IVbsCombobox)oCombo : null);
		}

		/// <summary>
		/// Fills the combo only the first time, while it is empty, with 100 entries "NN text" for
		/// phases 00 to 99. Item index therefore equals phase number, so the current row's
		/// m_BAUPHAAKT can be used directly as the selected index.
		/// </summary>
		private string private_SelectBauPhaCombo(IVbsCombobox oCombo)
		{
			if (oCombo.CbGetCount == 0)
			{
				IZusatztexte recZusatztexte = Create_Zusatztexte();
				for (int i = 0; i < 100; i++)
				{
					// FormatLong to width 2 and left-trimming, then "0" prefixed and the last two
					// characters kept, gives "05" for 5 and "12" for 12. The key is then
					// "SYSPRJSTAT_" plus that, padded to 18.
					string mPhase = CVbsBase.Right("0" + CVbsBase.LTrim(SYSTEM.FormatLong(i, 2)), 2);
					string mKey = CVbsBase.KeyStr("SYSPRJSTAT_" + mPhase, 18);
					recZusatztexte.CurrentKey = 0;
					recZusatztexte.FindFirst(mKey, 18);
					oCombo.CbAppendString(CVbsBase.CStr(mPhase + " " + recZusatztexte.m_Text42));
				}
			}
			oCombo.CbSelectedIndex = Data.m_BAUPHAAKT;
			return oCombo.CbSelectedText;
		}

		/// <summary>
		/// The four fixed pages come first. bestellt, Mahnungen and Lager are added only when their
		/// tables exist (Lager also needs the right), and Fortschritt, Ueberw and Projektpreise
		/// only when the listed rights are present.
		/// </summary>
		public string CalcDlgPages()
		{
			string mOut = "";
			mOut = "Vorgaben;Kunde;Bemerkung;Office;";
			if (BSH.TestTable("BESTELLKOPF"))
			{
				mOut = mOut + "bestellt;";
			}
			if (BSH.TestTable("ZAHLUNGSÜBERWACHUNG"))
			{
				mOut = mOut + "Mahnungen;";
			}
			if (BSH.Main.TestRight("Lager") && BSH.TestTable("Lagerbewegungen"))
			{
				mOut = mOut + "Lager;";
			}
			if (BSH.Main.TestRight("SQLPlus") && BSH.Main.TestRight("SQL"))
			{
				mOut = mOut + "Fortschritt;";
			}
			if (BSH.Main.TestRight("HWP700") && BSH.Main.TestRight("Ueberwachung"))
			{
				mOut = mOut + "Ueberw;";
			}
			if (BSH.Main.TestRight("HWP700") && BSH.TestTable("KUNDENPROJEKTPREISE"))
			{
				mOut = mOut + "Projektpreise;";
			}
			return mOut;
		}

		/// <summary>
		/// Copies a customer's address into the current row. It refuses with a message when the row
		/// is not in phase "0" or when no address with the number (padded to 15) exists, returning
		/// false in both cases. On success recDest stays on the new customer for the Kunde page.
		/// </summary>
		public bool ValidateKundenNr(string cNr)
		{
			string mswt1 = "";
			DATA.Refresh();
			if (CVbsBase.KeyStr(Data.m_PHASE, 1) != "0")
			{
				mswt1 = "Die Kundennummer kann nicht geändert werden," + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "weil der Beleg gesperrt ist. (Phase <> '0')";
				bool _ReturnValue = false;
				Confirm("", CVbsBase.CStr(mswt1));
				return _ReturnValue;
			}
			recDest.CurrentKey = 0;
			if (!recDest.FindFirst(CVbsBase.KeyStr(cNr, 15), 15))
			{
				mswt1 = "Eine Adresse mit dieser Nummer ist nicht vorhanden.";
				bool _ReturnValue = false;
				Confirm("", CVbsBase.CStr(mswt1));
				return _ReturnValue;
			}
			// Name, street, postcode, town, salutations and account are taken from the found
			// address. A single DATA.Update then stores them together.
			Data.m_KDNR = recDest.m_DESTDEBNR;
			Data.m_ANREDE = recDest.m_Anrede;
			Data.m_VORNAME = recDest.m_VorName;
			Data.m_NAME1 = recDest.m_Name1;
			Data.m_NAME2 = recDest.m_Name2;
			Data.m_ZUHAENDEN = recDest.m_zuHaenden;
			Data.m_STRASSE = recDest.m_Strasse;
			Data.m_LAND = recDest.m_Land;
			Data.m_PLZ = recDest.m_Plz;
			Data.m_ORT = recDest.m_Ort;
			Data.m_BRANREDE = recDest.m_BrAnrede;
			Data.m_DEBKONTO = recDest.m_FibuKonto;
			DATA.Update();
			return true;
		}

		public string CalcUserCol_Projektpreise_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_Projektpreise_C2001(oCtl != null ? new CKundenProjektPreise(((IsaRecord)oCtl).innerRecord) : null, nColID);
		}

		/// <summary>
		/// Computed columns for project prices. recTeil is looked up once per article key before
		/// the switch, so 2004 to 2006 read name 1, name 2 and feature from it. 2003 returns an
		/// icon reference.
		/// </summary>
		private string private_CalcUserCol_Projektpreise_C2001(IKundenProjektPreise oCtl, int nColID)
		{
			string mValue = "";
			// The cached code is padded to 2 before being compared with the row's combined key,
			// which matches the 20-character key layout used for the search.
			if (CVbsBase.KeyStr(recTeil.m_Lkz, 2) + recTeil.m_Artnr != oCtl.x_LkzNr)
			{
				recTeil.CurrentKey = 0;
				recTeil.FindFirst(CVbsBase.KeyStr(oCtl.x_LkzNr, 20), 20);
			}
			switch (nColID)
			{
				case 2003:
					// Icon cells are returned as "00:" followed by the full icon file path.
					mValue = "00:" + iconPath + "16bp07.ico";
					break;
				case 2004:
					mValue = recTeil.m_Bez1;
					break;
				case 2005:
					mValue = recTeil.m_Bez2;
					break;
				case 2006:
					mValue = recTeil.m_Merkmal;
					break;
				default:
					mValue = "Column " + SYSTEM.FormatLong(nColID, 4);
					break;
			}

			return mValue;
		}

		public string CalcUserCol_bestellt_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_bestellt_C2001(oCtl != null ? new CBestellungen(((IsaRecord)oCtl).innerRecord) : null, nColID);
		}

		/// <summary>
		/// Only column 2003 is computed: the name of the type " 3" address whose code matches the
		/// order's LKZ, found through luDestWithLkz.
		/// </summary>
		private string private_CalcUserCol_bestellt_C2001(IBestellungen oCtl, int nColID)
		{
			string mValue = "";
			if (nColID == 2003)
			{
				mValue = luDestWithLkz(oCtl.x_LKZ).m_Name1;
			}
			else
			{
				mValue = "Column " + SYSTEM.FormatLong(nColID, 4);
			}
			return mValue;
		}

		public bool Auskunftsblatt(object mRec)
		{
			return private_Auskunftsblatt(mRec != null ? new CBelege(((IsaRecord)mRec).innerRecord) : null);
		}

		/// <summary>
		/// Runs report 760 for the given document when it is a real record, using the 18-character
		/// FltKey plus ";". The result stays false in every case.
		/// </summary>
		private bool private_Auskunftsblatt(IBelege mRec)
		{
			bool result = false;
			string fltKey = "";
			if (mRec.Recno > 0)
			{
				fltKey = "FltKey=" + CVbsBase.KeyStr(mRec.m_PRJNR, 8) + CVbsBase.KeyStr(mRec.m_BELEGART, 2) + CVbsBase.KeyStr(mRec.m_BELEGNR, 8) + ";";
				BSH.ReportCall(this, 760, fltKey);
			}
			return result;
		}

		public bool BelegListe(object mRec)
		{
			return private_BelegListe(mRec != null ? new CBelege(((IsaRecord)mRec).innerRecord) : null);
		}

		private bool private_BelegListe(IBelege mRec)
		{
			bool result = false;
			string fltKey = "";
			if (mRec.Recno > 0)
			{
				fltKey = "FltKey=" + CVbsBase.KeyStr(mRec.m_PRJNR, 8) + CVbsBase.KeyStr(mRec.m_BELEGART, 2) + CVbsBase.KeyStr(mRec.m_BELEGNR, 8) + ";";
				BSH.ReportCall(this, 761, fltKey);
			}
			return result;
		}

		public string CalcUserCol_Ueberw_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_Ueberw_C2001(oCtl != null ? new CBelege(((IsaRecord)oCtl).innerRecord) : null, nColID);
		}

		/// <summary>
		/// Both Ueberw calculators return the "Column NNNN" placeholder for every id.
		/// </summary>
		private string private_CalcUserCol_Ueberw_C2001(IBelege oCtl, int nColID)
		{
			return "Column " + SYSTEM.FormatLong(nColID, 4);
		}

		public string CalcUserCol_Ueberw_C2002(object oCtl, int nColID)
		{
			return private_CalcUserCol_Ueberw_C2002(oCtl != null ? new CProjektueberwachung(((IsaRecord)oCtl).innerRecord) : null, nColID);
		}

		private string private_CalcUserCol_Ueberw_C2002(IProjektueberwachung oCtl, int nColID)
		{
			return "Column " + SYSTEM.FormatLong(nColID, 4);
		}
		#endregion
		#region MAIN PAGE
		#region TOOLBAR SUBFORM

		public void OnSelect_Toolbar()
		{
			// The toolbar page gets a 0, 0 size, and the page is then updated from the current
			// row.
			FORM.SetSubForm("Toolbar", 0, 0);
			UpdateSubform();
		}

		public object Source_Toolbar_C2001()
		{
			return mToSearch;
		}

		public object Source_Toolbar_C2002()
		{
			return "";
		}
		#endregion
		#region VORGABEN SUBFORM

		public void OnSelect_Vorgaben()
		{
			FORM.SetSubForm("Vorgaben", 382, 104);
			UpdateSubform();
		}

		public object Source_Vorgaben_C2008()
		{
			// The combo's source fills it if needed and returns the selected text for the current
			// row's build phase.
			return SelectBauPhaCombo(FORM.SubForm.Control(2008));
		}

		/// <summary>
		/// Writes the selected combo index back as the build phase. Index and phase number are the
		/// same because of how the combo is filled. A row not in phase "0" gets a beep and no
		/// change.
		/// </summary>
		public void OnChange_Vorgaben_C2008()
		{
			IVbsCombobox SubCtrl = GetComboBox(FORM.SubForm, 2008);
			DATA.Refresh();
			if (CVbsBase.KeyStr(Data.m_PHASE, 1) != "0")
			{
				FORM.Beep();
				return;
			}
			Data.m_BAUPHAAKT = SubCtrl.CbSelectedIndex;
			DATA.Update();
		}

		public object Source_Vorgaben_C2002()
		{
			// Shows the row's day, month and year fields joined with dots.
			return Data.m_TAG + "." + Data.m_MONAT + "." + Data.m_JAHR;
		}

		/// <summary>
		/// Normalises the typed date with DateStr and splits it: the first two characters become
		/// the day, the two starting at position 4 the month, and the last four the year. A locked
		/// row gets a beep and keeps its stored date.
		/// </summary>
		public void OnValidate_Vorgaben_C2002()
		{
			int nFldId = 0;
			string mstrObjValue = "";
			nFldId = 2002;
			mstrObjValue = FORM.SubForm.GetControlData(nFldId);
			mstrObjValue = BSH.DateStr(mstrObjValue);
			DATA.Refresh();
			if (CVbsBase.KeyStr(Data.m_PHASE, 1) != "0")
			{
				FORM.Beep();
				return;
			}
			Data.m_TAG = CVbsBase.Left(mstrObjValue, 2);
			Data.m_MONAT = CVbsBase.SubStr(mstrObjValue, 4, 2);
			Data.m_JAHR = CVbsBase.Right(mstrObjValue, 4);
			DATA.Update();
		}

		public object Source_Vorgaben_C2004()
		{
			return Data.m_SUBMISSION;
		}

		public void OnValidate_Vorgaben_C2004()
		{
			int nFldId = 0;
			string mstrObjValue = "";
			nFldId = 2004;
			mstrObjValue = FORM.SubForm.GetControlData(nFldId);
			DATA.Refresh();
			if (CVbsBase.KeyStr(Data.m_PHASE, 1) != "0")
			{
				FORM.Beep();
				return;
			}
			// The submission date is stored in the DateStr form, not as typed text.
			Data.m_SUBMISSION = BSH.DateStr(mstrObjValue);
			DATA.Update();
		}

		public object Source_Vorgaben_C2006()
		{
			return CVbsBase.RTrim(Data.m_UNSERZEI);
		}

		public void OnValidate_Vorgaben_C2006()
		{
			int nFldId = 0;
			string mstrObjValue = "";
			nFldId = 2006;
			mstrObjValue = FORM.SubForm.GetControlData(nFldId);
			DATA.Refresh();
			if (CVbsBase.KeyStr(Data.m_PHASE, 1) != "0")
			{
				FORM.Beep();
				return;
			}
			Data.m_UNSERZEI = mstrObjValue;
			DATA.Update();
		}

		public object Source_Vorgaben_C2003()
		{
			return CVbsBase.RTrim(Data.m_VORHABEN);
		}

		public void OnValidate_Vorgaben_C2003()
		{
			int nFldId = 0;
			string mstrObjValue = "";
			nFldId = 2003;
			mstrObjValue = FORM.SubForm.GetControlData(nFldId);
			DATA.Refresh();
			if (CVbsBase.KeyStr(Data.m_PHASE, 1) != "0")
			{
				FORM.Beep();
				return;
			}
			// The project description is stored in upper case whatever the user typed.
			Data.m_VORHABEN = CVbsBase.UCase(mstrObjValue);
			DATA.Update();
		}

		public object Source_Vorgaben_C2005()
		{
			return Data.m_BAUBEGINN;
		}

		public void OnValidate_Vorgaben_C2005()
		{
			int nFldId = 0;
			string mstrObjValue = "";
			nFldId = 2005;
			mstrObjValue = FORM.SubForm.GetControlData(nFldId);
			DATA.Refresh();
			// Unlike the date, submission and reference handlers, a locked row is rejected here
			// without a beep. The same silent return is used for the build dates, Betreff 1 and 3,
			// and the finished checkbox.
			if (CVbsBase.KeyStr(Data.m_PHASE, 1) != "0")
			{
				return;
			}
			Data.m_BAUBEGINN = BSH.DateStr(mstrObjValue);
			DATA.Update();
		}

		public object Source_Vorgaben_C2007()
		{
			return Data.m_BAUFERTIG;
		}

		public void OnValidate_Vorgaben_C2007()
		{
			int nFldId = 0;
			string mstrObjValue = "";
			nFldId = 2007;
			mstrObjValue = FORM.SubForm.GetControlData(nFldId);
			DATA.Refresh();
			if (CVbsBase.KeyStr(Data.m_PHASE, 1) != "0")
			{
				return;
			}
			Data.m_BAUFERTIG = BSH.DateStr(mstrObjValue);
			DATA.Update();
		}

		public object Source_Vorgaben_C2001()
		{
			return Data.m_FERTIGJN;
		}

		public void OnClick_Vorgaben_C2001()
		{
			DATA.Refresh();
			if (CVbsBase.KeyStr(Data.m_PHASE, 1) != "0")
			{
				return;
			}
			// Each click flips the stored finished flag. In phase other than "0" the click is
			// ignored.
			Data.m_FERTIGJN = !Data.m_FERTIGJN;
			DATA.Update();
		}

		public object Source_Vorgaben_C2009()
		{
			return CVbsBase.RTrim(Data.m_BETREFF1);
		}

		public void OnValidate_Vorgaben_C2009()
		{
			int nFldId = 0;
			string mstrObjValue = "";
			nFldId = 2009;
			mstrObjValue = FORM.SubForm.GetControlData(nFldId);
			DATA.Refresh();
			if (CVbsBase.KeyStr(Data.m_PHASE, 1) != "0")
			{
				return;
			}
			Data.m_BETREFF1 = mstrObjValue;
			DATA.Update();
		}

		public object Source_Vorgaben_C2010()
		{
			return CVbsBase.RTrim(Data.m_BETREFF2);
		}

		public void OnValidate_Vorgaben_C2010()
		{
			int nFldId = 0;
			string mstrObjValue = "";
			nFldId = 2010;
			mstrObjValue = FORM.SubForm.GetControlData(nFldId);
			DATA.Refresh();
			if (CVbsBase.KeyStr(Data.m_PHASE, 1) != "0")
			{
				FORM.Beep();
				return;
			}
			Data.m_BETREFF2 = mstrObjValue;
			DATA.Update();
		}

		public object Source_Vorgaben_C2011()
		{
			return CVbsBase.RTrim(Data.m_BETREFF3);
		}

		public void OnValidate_Vorgaben_C2011()
		{
			int nFldId = 0;
			string mstrObjValue = "";
			nFldId = 2011;
			mstrObjValue = FORM.SubForm.GetControlData(nFldId);
			DATA.Refresh();
			if (CVbsBase.KeyStr(Data.m_PHASE, 1) != "0")
			{
				return;
			}
			Data.m_BETREFF3 = mstrObjValue;
			DATA.Update();
		}
		#endregion
		#region OFFICE SUBFORM

		public void OnSelect_Office()
		{
			// The Office page is rebuilt through SetupOfficePage on every selection, which also
			// creates a new folder-view helper.
			SetupOfficePage();
		}

		public object Source_Office_C2001()
		{
			return mPrjNr;
		}

		public void OnClick_Office_C2001()
		{
		}

		public void OnSetFocus_Office_C2001()
		{
		}

		public void OnKillFocus_Office_C2001()
		{
		}

		public void OnValidate_Office_C2001()
		{
		}

		public void OnChange_Office_C2001()
		{
		}

		public bool OnInsert_Office_C2001()
		{
			return false;
		}

		public bool OnDelete_Office_C2001()
		{
			return AskDelete("");
		}

		public object Source_Office_C2002()
		{
			// The web view's source call also sets the folder root to the project folder, and then
			// returns an empty string.
			return OnUpdateDocBrowser();
		}
		#endregion
		#region BESTELLT SUBFORM

		public void OnSelect_bestellt()
		{
			FORM.SetSubForm("bestellt", 0, 0);
			FORM.SubForm.UpdateControls();
		}

		public object Source_bestellt_C2001()
		{
			return mPrjNr;
		}

		public void OnClick_bestellt_C2001()
		{
			// Opens the order editor for the selected order, and only when a real record (Recno
			// above 0) is selected.
			IBestellungen mObjKopf = new CBestellungen(GetSubFormGrid(2001));
			if (mObjKopf.Recno > 0)
			{
				BSH.Main.EditBestellung(mObjKopf.m_NRHW);
			}
		}

		public void OnSetFocus_bestellt_C2001()
		{
			//'bleibt leer
		}

		public void OnKillFocus_bestellt_C2001()
		{
			//'bleibt leer
		}

		public void OnValidate_bestellt_C2001()
		{
			//'bleibt leer
		}

		/// <summary>
		/// Asks the application to create an order for mPrjNr. On success it posts
		/// OnClick_bestellt_C2001 as an event, so the new order opens after this handler returns.
		/// </summary>
		public bool OnInsert_bestellt_C2001()
		{
			bool result = false;
			IBestellungen dummy = new CBestellungen(GetSubFormGrid(2001));
			IBestellungen mRec = BSH.Main.BestellungErrichtenEx(this, mPrjNr, "", dummy);
			if (SYSTEM.IsEmpty(mRec))
			{
				result = false;
			}
			else
			{
				result = true;
				FORM.PostEvent("OnClick_bestellt_C2001");
			}
			return result;
		}

		public bool OnDelete_bestellt_C2001()
		{
			return AskDelete("Bestellung löschen?");
		}

		public void OnProperties_bestellt_C2001()
		{
			//'bleibt leer
		}

		public void OnPrint_bestellt_C2001()
		{
			//'bleibt leer
		}
		#endregion
		#region SERVICE SUBFORM

		public void OnSelect_Service()
		{
			FORM.SetSubForm("Service", 0, 0);
			FORM.SubForm.UpdateControls();
		}

		public object Source_Service_C2001()
		{
			// The Service key starts with "10" followed by the project number, while the other
			// pages put the project number first.
			return "10" + mPrjNr;
		}
		#endregion
		#region MAHNUNGEN SUBFORM

		public void OnSelect_Mahnungen()
		{
			FORM.SetSubForm("Mahnungen", 0, 0);
			FORM.SubForm.UpdateControls();
		}

		public object Source_Mahnungen_C2001()
		{
			// Project number plus "22" forms the 10-character prefix that the Mahnungen grid
			// filters on with KeyFilterLen 10.
			return mPrjNr + "22";
		}

		public void OnClick_Mahnungen_C2001()
		{
			IsaGridRecord oGrid = GetSubFormGrid(2001);
			oGrid.Refresh();
			IBelege mRec = new CBelege(oGrid);
			// Opens the selected dunning document only when its refreshed phase starts with "0".
			if (CVbsBase.KeyStr(mRec.m_PHASE, 1) == "0")
			{
				BSH.BelegBearbeiten(mRec.m_PRJNR, mRec.m_BELEGART, mRec.m_BELEGNR);
			}
		}

		public void OnValidate_Mahnungen_C2001()
		{
			IsaGridRecord oGrid = GetSubFormGrid(2001);
			oGrid.Refresh();
			IBelege mRec = new CBelege(oGrid);
			OnValidateBelegGrid(mRec);
		}

		public bool OnInsert_Mahnungen_C2001()
		{
			return false;
		}

		public bool OnDelete_Mahnungen_C2001()
		{
			IsaGridRecord oGrid = GetSubFormGrid(2001);
			oGrid.Refresh();
			IBelege mRec = new CBelege(oGrid);
			// Uses the same document delete prompt as the main grid, with dunning-specific
			// wording.
			return AskDeleteBeleg("Mahnung löschen ?", mRec);
		}

		public void OnProperties_Mahnungen_C2001()
		{
			IsaGridRecord oGrid = GetSubFormGrid(2001);
			oGrid.Refresh();
			IBelege mBelege = new CBelege(oGrid);
			// Shows the full document context menu for the dunning row, passing the grid control
			// as oGrid2. An open choice leads to the click handler.
			if (OnKontext_BelegGrid2(mBelege, oGrid, true, true))
			{
				OnClick_Mahnungen_C2001();
			}
		}

		public void OnPrint_Mahnungen_C2001()
		{
			IsaGridRecord oGrid = GetSubFormGrid(2001);
			oGrid.Refresh();
			IBelege mBelege = new CBelege(oGrid);
			if (OnKontext_BelegGrid2(mBelege, oGrid, true, false))
			{
				OnClick_Mahnungen_C2001();
			}
		}
		#endregion
		#region UEBERW SUBFORM

		public void OnSelect_Ueberw()
		{
			FORM.SetSubForm("Ueberw", 0, 0);
			FORM.SubForm.UpdateControls();
		}

		public object Source_Ueberw_C2001()
		{
			// Project number plus "20" filters this grid to type 20 documents, which
			// IsBelegArtRelevant keeps out of the main grid.
			return mPrjNr + "" + "20";
		}

		public void OnClick_Ueberw_C2001()
		{
			((dynamic)FORM.SubForm.UserData).Auskunftsblatt();
		}

		public void OnSetFocus_Ueberw_C2001()
		{
			//'bleibt leer
		}

		public void OnKillFocus_Ueberw_C2001()
		{
			//'bleibt leer
		}

		public void OnChange_Ueberw_C2001()
		{
			// When the selected monitoring document changes, the detail grid 2002 re-reads its
			// source, which is the new document number.
			FORM.SubForm.UpdateItem(2002);
		}

		public bool OnInsert_Ueberw_C2001()
		{
			return false;
		}

		public bool OnDelete_Ueberw_C2001()
		{
			// Before the document row is deleted, every ProjektUeberwachung record whose key
			// starts with the document number (padded to 8) is removed. FindFirst is repeated
			// until no match is left. The method then returns true.
			IBelege mRec = new CBelege(GetSubFormGrid(2001));
			IProjektueberwachung objPU = new CProjektueberwachung((BSH.CreateRecord("ProjektUeberwachung")));
			objPU.CurrentKey = 0;
			while (objPU.FindFirst(CVbsBase.KeyStr(mRec.m_BELEGNR, 8), 8))
			{
				objPU.Delete();
			}
			return true;
		}

		public void OnPrint_Ueberw_C2001()
		{
			Auskunftsblatt(GetSubFormGrid(2001));
		}

		public object Source_Ueberw_C2002()
		{
			// The detail grid filters on the document number of the row selected in grid 2001,
			// padded to 8 characters to fit its KeyFilterLen of 8.
			return CVbsBase.KeyStr(GetSubFormGrid(2001).Get("BELEGNR"), 8);
		}

		public void OnSetFocus_Ueberw_C2002()
		{
			//'bleibt leer
		}

		public void OnKillFocus_Ueberw_C2002()
		{
			//'bleibt leer
		}

		public bool OnInsert_Ueberw_C2002()
		{
			return false;
		}

		public bool OnDelete_Ueberw_C2002()
		{
			return AskDelete("Detaileintrag löschen?");
		}

		public void OnPrint_Ueberw_C2002()
		{
			BelegListe(GetSubFormGrid(2001));
		}
		#endregion
		#region FORTSCHRITT SUBFORM

		public object Source_Fortschritt_C2001()
		{
			// The progress page receives the project number padded to 8 characters.
			return CVbsBase.KeyStr(mPrjNr, 8);
		}
		#endregion
		#region LAGER SUBFORM

		public void OnSelect_Lager()
		{
			FORM.SetSubForm("Lager", 0, 0);
			FORM.SubForm.UpdateControls();
		}

		public object Source_Lager_C2001()
		{
			return mPrjNr;
		}

		public void OnValidate_Lager_C2001()
		{
			//'nichts tun
		}

		public bool OnInsert_Lager_C2001()
		{
			//'nichts tun
			return false;
		}

		public bool OnDelete_Lager_C2001()
		{
			//'nichts tun
			return false;
		}

		public void OnProperties_Lager_C2001()
		{
			// Only a real movement row gets the menu. Choice 101 opens reservation editing for the
			// movement's project and then reloads the grid from the top.
			IsaGridRecord oGrid = GetSubFormGrid(2001);
			ILagerbewegungen mLBwg = new CLagerbewegungen(oGrid);
			if (mLBwg.Recno == 0)
			{
				return;
			}
			string mMenu = "101 Reservierungsposten bearbeiten;";
			mMenu = mMenu + "-;100 Abbrechen;";
			switch (GetMenuChoice(mMenu))
			{
				case 101:
					BSH.Main.ReservierungsPostenBearbeiten(mLBwg.m_PrjNr, "");
					oGrid.GoTop();
					break;
			}
		}
		#endregion
		#region BEMERKUNG SUBFORM

		public void OnSelect_Bemerkung()
		{
			FORM.SetSubForm("Bemerkung", 0, 0);
			UpdateSubform();
		}

		public object Source_Bemerkung_C2001()
		{
			return LoadBelegBemerkung(DATA);
		}

		public void OnSetFocus_Bemerkung_C2001()
		{
			// Clears the modified flag when the remark box gains focus, so the kill-focus handler
			// can tell whether the user changed anything.
			FORM.SubForm.GetTextBox(2001).Modify = false;
		}

		public void OnKillFocus_Bemerkung_C2001()
		{
			IVbsTextBox SubCtrl = FORM.SubForm.GetTextBox(2001);
			// Saves the remark blob only when the text changed since focus was gained.
			if (SubCtrl.Modify)
			{
				SaveBelegBemerkung(DATA, SubCtrl.Text);
			}
		}
		#endregion
		#region KUNDE SUBFORM

		public void OnSelect_Kunde()
		{
			FORM.SetSubForm("Kunde", 382, 104);
			UpdateSubform();
		}

		public object Source_Kunde_C2001()
		{
			return CVbsBase.RTrim(Data.m_KDNR);
		}

		public void OnValidate_Kunde_C2001()
		{
			int nFldId = 0;
			string mstrObjValue = "";
			nFldId = 2001;
			mstrObjValue = FORM.SubForm.GetControlData(nFldId);
			// The typed customer number is upper-cased before lookup. The page is refreshed only
			// when ValidateKundenNr accepted it.
			if (ValidateKundenNr(CVbsBase.UCase(mstrObjValue)))
			{
				UpdateSubform();
			}
		}

		public object Source_Kunde_C2002()
		{
			return "";
		}

		public void OnClick_Kunde_C2002()
		{
			// Opens the address search starting from the current customer number. A chosen address
			// is applied through the same checks as typing its number.
			IAdressen oAdr = BSH.Main.Search_Adressen(this, Data.m_KDNR);
			if (!SYSTEM.IsEmpty(oAdr) && ValidateKundenNr(oAdr.m_DESTDEBNR))
			{
				UpdateSubform();
			}
		}

		public object Source_Kunde_C2003()
		{
			return Data.m_NAME1;
		}

		public object Source_Kunde_C2004()
		{
			return CVbsBase.RTrim(Data.m_NAME2);
		}

		public object Source_Kunde_C2005()
		{
			return CVbsBase.RTrim(Data.m_ZUHAENDEN);
		}

		public object Source_Kunde_C2006()
		{
			return CVbsBase.RTrim(Data.m_STRASSE);
		}

		public object Source_Kunde_C2007()
		{
			return CVbsBase.RTrim(CVbsBase.KeyStr(Data.m_PLZ, 8));
		}

		public object Source_Kunde_C2008()
		{
			return CVbsBase.RTrim(Data.m_ORT);
		}

		public object Source_Kunde_C2009()
		{
			return recDest.m_Dokument;
		}

		public object Source_Kunde_C2010()
		{
			return recDest.m_Telefon1;
		}

		public object Source_Kunde_C2011()
		{
			return recDest.m_Tel1Kurz;
		}

		public object Source_Kunde_C2012()
		{
			return recDest.m_Telefon2;
		}

		public object Source_Kunde_C2013()
		{
			return recDest.m_Tel2Kurz;
		}

		public object Source_Kunde_C2014()
		{
			return recDest.m_Telefon3;
		}

		public object Source_Kunde_C2015()
		{
			return recDest.m_Tel3Kurz;
		}

		public object Source_Kunde_C2016()
		{
			return recDest.m_FaxNummer;
		}

		public object Source_Kunde_C2017()
		{
			return recDest.m_FaxKurz;
		}

		public object Source_Kunde_C2018()
		{
			return recDest.m_EMail;
		}

		public object Source_Kunde_C2019()
		{
			return "";
		}

		public bool Enable_Kunde_C2019()
		{
			// The mail button is enabled only while recDest has a non-empty e-mail address.
			return (recDest.m_EMail != "");
		}
		public void OnClick_Kunde_C2019()
		{
			BSH.MailTo(this, recDest.m_EMail);
		}
		#endregion
		#region PROJEKTPREISE SUBFORM

		public void OnSelect_Projektpreise()
		{
			FORM.SetSubForm("Projektpreise", 0, 0);
			FORM.SubForm.UpdateControls();
		}

		public object Source_Projektpreise_C2001()
		{
			// "0" plus the project number padded to 20 gives a 21-character prefix, matching this
			// grid's KeyFilterLen of 21.
			return "0" + CVbsBase.KeyStr(Data.m_PRJNR, 20);
		}

		public void OnSetFocus_Projektpreise_C2001()
		{
			// Enabling insert and delete here makes the toolbar commands act while the price grid
			// has focus. Losing focus disables them again.
			FORM.InsertEnabled = true;
			FORM.DeleteEnabled = true;
		}

		public void OnKillFocus_Projektpreise_C2001()
		{
			FORM.InsertEnabled = false;
			FORM.DeleteEnabled = false;
		}

		public void OnValidate_Projektpreise_C2001()
		{
			IsaGridRecord oGrid = GetSubFormGrid(2001);
			// Input column ids are field number + 1000, so InputCol 1003 writes field 3. Columns
			// with no field name are ignored.
			string cCol = oGrid.FieldName(oGrid.InputCol - 1000);
			if (cCol != "")
			{
				object otmp = oGrid.InputText;
				oGrid.Set(cCol, ref otmp);
			}
		}

		/// <summary>
		/// Lets the user pick a master position. If none is chosen, nothing is created. Otherwise
		/// TeilCalc creates the project price row for the current row's project and the grid seeks
		/// it. Returns false either way.
		/// </summary>
		public bool OnInsert_Projektpreise_C2001()
		{
			IsaGridRecord oGrid = GetSubFormGrid(2001);
			new CKundenProjektPreise(oGrid);
			IStammpositionen oStammPos = BSH.Main.Search_Stammpositionen(this, "", "");
			if (SYSTEM.IsEmpty(oStammPos))
			{
				return false;
			}
			IKundenProjektPreise oProjPreis = new TeilCalc(BSH).MakeKundenProjektPreise(0, Data.m_PRJNR, oStammPos);
			oGrid.SeekTo(oProjPreis.Recno);
			return false;
		}

		public bool OnDelete_Projektpreise_C2001()
		{
			return AskDelete("");
		}
		#endregion
		#endregion
		#region SHARED FUNCTIONS

		/// <summary>
		/// Updates the current page only when one is present and its name is not found in the
		/// listed string. Because IndexOf is used, any name contained in that string, such as
		/// "Lager", is excluded.
		/// </summary>
		public void UpdateSubform()
		{
			if (FORM.SubFormPresent && "Office;bestellt;Service;Mahnungen;Ueberw;Fortschritt;Lager;Projektpreise".IndexOf(FORM.SubForm.PageName) < 0)
			{
				FORM.SubForm.UpdateControls();
			}
		}

		public override void OnCmdPrint()
		{
			Grid_OnPrint();
		}

		/// <summary>
		/// Each page builder asks this before creating a control. Returning false for Office
		/// control 2001 means the Office page is built with its web view only.
		/// </summary>
		public override bool OnBeforeCreateSubFormControl(ICraftsSubForm sf, int ControlId)
		{
			if ((sf.PageName == "Office") && (ControlId == 2001))
			{
				// Office url
				return false;
			}
			else
			{
				return true;
			}
		}
		#endregion
		#region BEGIN SUBFORM CUSTOM CODES
		private string CalcUserCol_Office_C2001(object oCtl, int nColID)
		{
			return "";
		}
		#endregion

        #region END SUBFORM CUSTOM CODES

        /// <summary>
        /// Shows the Office page and creates the folder-view helper on its web view 2002. The
        /// control update that follows calls Source_Office_C2002, which needs the helper this
        /// method just created.
        /// </summary>
        public void SetupOfficePage()
		{
			FORM.SetSubForm("Office", 0, 0);
			m_FolderViewHelper = new FolderViewHelper(this, FORM.SubForm.GetWebViewControl(2002));
			FORM.SubForm.UpdateControls();
		}

		public string OnUpdateDocBrowser()
		{
			m_FolderViewHelper.SetRoot(oDocHelper.GetPrjFolder(mPrjNr));

			return "";
		}
		#endregion
		#region CODE FOR ON DEMAND SUBFORMS

		/// <summary>
		/// Maps a page name to its builder. Unknown names, including Service and Fortschritt,
		/// return null.
		/// </summary>
		public override ICraftsSubForm CreateSubFormByName(string bsName)
		{
			switch (bsName)
			{
				case "Toolbar":
					return CreateSubForm_Toolbar();
				case "Vorgaben":
					return CreateSubForm_Vorgaben();
				case "Office":
					return CreateSubForm_Office();
				case "bestellt":
					return CreateSubForm_bestellt();
				case "Mahnungen":
					return CreateSubForm_Mahnungen();
				case "Ueberw":
					return CreateSubForm_Ueberw();
				case "Lager":
					return CreateSubForm_Lager();
				case "Bemerkung":
					return CreateSubForm_Bemerkung();
				case "Kunde":
					return CreateSubForm_Kunde();
				case "Projektpreise":
					return CreateSubForm_Projektpreise();
				default:
					return null;
			}
		}

		/// <summary>
		/// Lists the pages whose builders CreateSubFormByName provides, in the order given here.
		/// </summary>
		public override string GetAutoDlgPages()
		{
			return "Vorgaben;Office;bestellt;Mahnungen;Ueberw;Lager;Bemerkung;Kunde;Projektpreise;";
		}

		/// <summary>
		/// Every page builder follows the same pattern: for each control id, ask
		/// OnBeforeCreateSubFormControl, create and add the control, then report it to
		/// OnAfterCreateSubFormControl.
		/// </summary>
		ICraftsSubForm CreateSubForm_Toolbar()
		{
			ICraftsSubForm oSubFrm = FORM.Create_SubForm("Toolbar");
			if (OnBeforeCreateSubFormControl(oSubFrm, 1001))
			{
				IVbsStatic oCtl = Create_Toolbar_IVbsStatic_1001();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1001, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2001))
			{
				IVbsEdit oCtl = Create_Toolbar_IVbsEdit_2001();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2001, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2002))
			{
				IVbsEdit oCtl = Create_Toolbar_IVbsEdit_2002();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2002, oCtl);
			}
			return oSubFrm;
		}
		IVbsStatic Create_Toolbar_IVbsStatic_1001()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1001");
			oCtl.Text = "Suchen nach";
			oCtl.x = 4;
			oCtl.y = 5;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		/// <summary>
		/// The search field has a grey background and no tab stop, and it shows mToSearch through
		/// its source binding in the controls setup.
		/// </summary>
		IVbsEdit Create_Toolbar_IVbsEdit_2001()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2001");
			oCtl.Text = "";
			oCtl.x = 50;
			oCtl.y = 3;
			oCtl.cx = -(34);
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			oCtl.BackColor = 12632256;
			return oCtl;
		}
		IVbsEdit Create_Toolbar_IVbsEdit_2002()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2002");
			oCtl.Text = "";
			oCtl.x = -(32);
			oCtl.y = 3;
			oCtl.cx = 30;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = false;
			oCtl.TabStop = false;
			oCtl.BackColor = 14869204;
			return oCtl;
		}
		/// <summary>
		/// Builds the header fields page: two group boxes, labels, the build-phase combo, date and
		/// text edits, the finished checkbox and three reference lines. Each input is bound to its
		/// Source_ and OnValidate_/OnChange_/OnClick_ handler.
		/// </summary>
		ICraftsSubForm CreateSubForm_Vorgaben()
		{
			var oSubFrm = FORM.Create_SubForm("Vorgaben");
			if (OnBeforeCreateSubFormControl(oSubFrm, 1001))
			{
				IVbsGroupbox oCtl = Create_Vorgaben_IVbsGroupbox_1001();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1001, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1002))
			{
				IVbsStatic oCtl = Create_Vorgaben_IVbsStatic_1002();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1002, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1003))
			{
				IVbsStatic oCtl = Create_Vorgaben_IVbsStatic_1003();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1003, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1004))
			{
				IVbsStatic oCtl = Create_Vorgaben_IVbsStatic_1004();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1004, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1005))
			{
				IVbsStatic oCtl = Create_Vorgaben_IVbsStatic_1005();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1005, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1006))
			{
				IVbsStatic oCtl = Create_Vorgaben_IVbsStatic_1006();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1006, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1007))
			{
				IVbsStatic oCtl = Create_Vorgaben_IVbsStatic_1007();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1007, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1008))
			{
				IVbsStatic oCtl = Create_Vorgaben_IVbsStatic_1008();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1008, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1009))
			{
				IVbsGroupbox oCtl = Create_Vorgaben_IVbsGroupbox_1009();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1009, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2008))
			{
				IVbsCombobox oCtl = Create_Vorgaben_IVbsCombobox_2008();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2008, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2002))
			{
				IVbsEdit oCtl = Create_Vorgaben_IVbsEdit_2002();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2002, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2004))
			{
				IVbsEdit oCtl = Create_Vorgaben_IVbsEdit_2004();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2004, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2006))
			{
				IVbsEdit oCtl = Create_Vorgaben_IVbsEdit_2006();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2006, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2003))
			{
				IVbsEdit oCtl = Create_Vorgaben_IVbsEdit_2003();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2003, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2005))
			{
				IVbsEdit oCtl = Create_Vorgaben_IVbsEdit_2005();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2005, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2007))
			{
				IVbsEdit oCtl = Create_Vorgaben_IVbsEdit_2007();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2007, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2001))
			{
				IVbsCheckbox oCtl = Create_Vorgaben_IVbsCheckbox_2001();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2001, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2009))
			{
				IVbsEdit oCtl = Create_Vorgaben_IVbsEdit_2009();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2009, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2010))
			{
				IVbsEdit oCtl = Create_Vorgaben_IVbsEdit_2010();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2010, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2011))
			{
				IVbsEdit oCtl = Create_Vorgaben_IVbsEdit_2011();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2011, oCtl);
			}
			return oSubFrm;
		}
		IVbsGroupbox Create_Vorgaben_IVbsGroupbox_1001()
		{
			IVbsGroupbox oCtl = FORM.Create_IVbsGroupbox("C1001");
			oCtl.Text = "Vorlauf";
			oCtl.x = 2;
			oCtl.y = 2;
			oCtl.cx = 200;
			oCtl.cy = -2;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			return oCtl;
		}
		IVbsStatic Create_Vorgaben_IVbsStatic_1002()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1002");
			oCtl.Text = "Datum";
			oCtl.x = 8;
			oCtl.y = 30;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		IVbsStatic Create_Vorgaben_IVbsStatic_1003()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1003");
			oCtl.Text = "Vorhaben";
			oCtl.x = 110;
			oCtl.y = 30;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		IVbsStatic Create_Vorgaben_IVbsStatic_1004()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1004");
			oCtl.Text = "Submission";
			oCtl.x = 7;
			oCtl.y = 44;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		IVbsStatic Create_Vorgaben_IVbsStatic_1005()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1005");
			oCtl.Text = "UZ";
			oCtl.x = 9;
			oCtl.y = 58;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		IVbsStatic Create_Vorgaben_IVbsStatic_1006()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1006");
			oCtl.Text = "Beginn am";
			oCtl.x = 110;
			oCtl.y = 44;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		IVbsStatic Create_Vorgaben_IVbsStatic_1007()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1007");
			oCtl.Text = "Termin";
			oCtl.x = 110;
			oCtl.y = 58;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		IVbsStatic Create_Vorgaben_IVbsStatic_1008()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1008");
			oCtl.Text = "Bauphase";
			oCtl.x = 8;
			oCtl.y = 16;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		IVbsGroupbox Create_Vorgaben_IVbsGroupbox_1009()
		{
			IVbsGroupbox oCtl = FORM.Create_IVbsGroupbox("C1009");
			oCtl.Text = "Betreff";
			oCtl.x = 204;
			oCtl.y = 2;
			oCtl.cx = -(2);
			oCtl.cy = -(2);
			oCtl.Visible = true;
			oCtl.Enabled = true;
			return oCtl;
		}
		IVbsCombobox Create_Vorgaben_IVbsCombobox_2008()
		{
			IVbsCombobox oCtl = FORM.Create_IVbsCombobox("C2008");
			oCtl.Text = "Bauphase";
			oCtl.x = 50;
			oCtl.y = 14;
			oCtl.cx = 146;
			oCtl.cy = 100;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			// The combo gets its items and selection from Source_Vorgaben_C2008 and reports
			// changes to OnChange_Vorgaben_C2008, which writes the index back as the phase.
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2008);
			oCtl.OnChange += new __OnChangeHandler__(OnChange_Vorgaben_C2008);
			return oCtl;
		}
		IVbsEdit Create_Vorgaben_IVbsEdit_2002()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2002");
			oCtl.Text = "Datum";
			oCtl.x = 50;
			oCtl.y = 28;
			oCtl.cx = 46;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			// Ten characters is enough for a full date in the day-first form with a four-digit
			// year, which OnValidate_Vorgaben_C2002 splits.
			oCtl.TextLimit = 10;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2002);
			oCtl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2002);
			return oCtl;
		}
		IVbsEdit Create_Vorgaben_IVbsEdit_2004()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2004");
			oCtl.Text = "Submission";
			oCtl.x = 50;
			oCtl.y = 42;
			oCtl.cx = 46;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.TextLimit = 10;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2004);
			oCtl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2004);
			return oCtl;
		}
		IVbsEdit Create_Vorgaben_IVbsEdit_2006()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2006");
			oCtl.Text = "Unser Zeichen";
			oCtl.x = 50;
			oCtl.y = 56;
			oCtl.cx = 46;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.TextLimit = 10;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2006);
			oCtl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2006);
			return oCtl;
		}
		IVbsEdit Create_Vorgaben_IVbsEdit_2003()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2003");
			oCtl.Text = "Vorhaben";
			oCtl.x = 146;
			oCtl.y = 28;
			oCtl.cx = 50;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.TextLimit = 10;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2003);
			oCtl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2003);
			return oCtl;
		}
		IVbsEdit Create_Vorgaben_IVbsEdit_2005()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2005");
			oCtl.Text = "Baubeginn";
			oCtl.x = 146;
			oCtl.y = 42;
			oCtl.cx = 50;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.TextLimit = 10;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2005);
			oCtl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2005);
			return oCtl;
		}
		IVbsEdit Create_Vorgaben_IVbsEdit_2007()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2007");
			oCtl.Text = "Baufertig";
			oCtl.x = 146;
			oCtl.y = 56;
			oCtl.cx = 50;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.TextLimit = 10;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2007);
			oCtl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2007);
			return oCtl;
		}
		IVbsCheckbox Create_Vorgaben_IVbsCheckbox_2001()
		{
			IVbsCheckbox oCtl = FORM.Create_IVbsCheckbox("C2001");
			oCtl.Text = "fertig";
			oCtl.x = 8;
			oCtl.y = 72;
			oCtl.cx = 48;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.TextAtLeft = true;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2001);
			oCtl.OnClick += new __OnClickHandler__(OnClick_Vorgaben_C2001);
			return oCtl;
		}
		IVbsEdit Create_Vorgaben_IVbsEdit_2009()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2009");
			oCtl.Text = "Betreff 1";
			oCtl.x = 210;
			oCtl.y = 14;
			oCtl.cx = -(8);
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			// Each reference line accepts up to 30 characters. The three lines are stored
			// separately in BETREFF1 to BETREFF3.
			oCtl.TextLimit = 30;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2009);
			oCtl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2009);
			return oCtl;
		}
		IVbsEdit Create_Vorgaben_IVbsEdit_2010()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2010");
			oCtl.Text = "Betreff 2";
			oCtl.x = 210;
			oCtl.y = 28;
			oCtl.cx = -(8);
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.TextLimit = 30;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2010);
			oCtl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2010);
			return oCtl;
		}
		IVbsEdit Create_Vorgaben_IVbsEdit_2011()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2011");
			oCtl.Text = "Betreff 3";
			oCtl.x = 210;
			oCtl.y = 42;
			oCtl.cx = -(8);
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.TextLimit = 30;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2011);
			oCtl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2011);
			return oCtl;
		}
		/// <summary>
		/// Builds the Office page with a document grid and a web view. The grid is skipped by
		/// OnBeforeCreateSubFormControl, so only the web view is actually added.
		/// </summary>
		ICraftsSubForm CreateSubForm_Office()
		{
			ICraftsSubForm oSubFrm = FORM.Create_SubForm("Office");
			if (OnBeforeCreateSubFormControl(oSubFrm, 2001))
			{
				IVbsSubFormGrid oCtl = Create_Office_IVbsSubFormGrid_2001();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2001, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2002))
			{
				IVbsWebViewControl oCtl = Create_Office_IVbsWebViewControl_2002();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2002, oCtl);
			}
			return oSubFrm;
		}
		/// <summary>
		/// Grid over DOKUMENTENVERWEISE on key 7 with an 8-character filter from
		/// Source_Office_C2001 (the project number). It is not created while
		/// OnBeforeCreateSubFormControl rejects Office control 2001.
		/// </summary>
		IVbsSubFormGrid Create_Office_IVbsSubFormGrid_2001()
		{
			IVbsSubFormGrid oCtl = FORM.Create_IVbsSubFormGrid("C2001");
			oCtl.Text = "..\\VBS\\FM000074.INI;Office;C2001;";
			oCtl.x = 2;
			oCtl.y = 2;
			oCtl.cx = 200;
			oCtl.cy = -(2);
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.TableName = "DOKUMENTENVERWEISE";
			oCtl.CurrentKey = 7;
			oCtl.KeyFilterLen = 8;
			oCtl.InvertOrder = false;
			oCtl.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
			oCtl.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Office_C2001);
			oCtl.OnInsert += new __OnInsertHandler__(OnInsert_Office_C2001);
			oCtl.OnDelete += new __OnDeleteHandler__(OnDelete_Office_C2001);
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Office_C2001);
			oCtl.OnClick += new __OnDblClickHandler__(OnClick_Office_C2001);
			oCtl.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Office_C2001);
			oCtl.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Office_C2001);
			oCtl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Office_C2001);
			oCtl.OnChange += new __OnChangeHandler__(OnChange_Office_C2001);
			oCtl.OnAfterInit();
			return oCtl;
		}
		/// <summary>
		/// The address set in Text is replaced when the source runs. Source_Office_C2002 points the
		/// folder view at the project folder.
		/// </summary>
		IVbsWebViewControl Create_Office_IVbsWebViewControl_2002()
		{
			IVbsWebViewControl oCtl = FORM.Create_IVbsWebViewControl("C2002");
			oCtl.Text = "http://www.google.de";
			oCtl.x = 2;
			oCtl.y = 2;
			oCtl.cx = -(2);
			oCtl.cy = -(2);
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Office_C2002);
			return oCtl;
		}
		ICraftsSubForm CreateSubForm_bestellt()
		{
			ICraftsSubForm oSubFrm = FORM.Create_SubForm("bestellt");
			if (OnBeforeCreateSubFormControl(oSubFrm, 2001))
			{
				IVbsSubFormGrid oCtl = Create_bestellt_IVbsSubFormGrid_2001();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2001, oCtl);
			}
			return oSubFrm;
		}
		/// <summary>
		/// Orders grid over BESTELLKOPF on key 1, filtered by the 8-character project number. A
		/// double-click opens the order, and insert creates one through BestellungErrichtenEx.
		/// </summary>
		IVbsSubFormGrid Create_bestellt_IVbsSubFormGrid_2001()
		{
			IVbsSubFormGrid oCtl = FORM.Create_IVbsSubFormGrid("C2001");
			oCtl.Text = "..\\VBS\\FM000074.INI;bestellt;C2001;";
			oCtl.x = 2;
			oCtl.y = 2;
			oCtl.cx = -(2);
			oCtl.cy = -(2);
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.TableName = "BESTELLKOPF";
			oCtl.CurrentKey = 1;
			oCtl.KeyFilterLen = 8;
			oCtl.InvertOrder = false;
			oCtl.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
			oCtl.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_bestellt_C2001);
			oCtl.OnInsert += new __OnInsertHandler__(OnInsert_bestellt_C2001);
			oCtl.OnDelete += new __OnDeleteHandler__(OnDelete_bestellt_C2001);
			oCtl.OnPrint += new __OnPrintHandler__(OnPrint_bestellt_C2001);
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_bestellt_C2001);
			oCtl.OnClick += new __OnDblClickHandler__(OnClick_bestellt_C2001);
			oCtl.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_bestellt_C2001);
			oCtl.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_bestellt_C2001);
			oCtl.OnValidate2 += new __OnValidate2Handler__(OnValidate_bestellt_C2001);
			oCtl.OnProperties += new __OnPropertiesHandler__(OnProperties_bestellt_C2001);
			oCtl.OnAfterInit();
			return oCtl;
		}
		ICraftsSubForm CreateSubForm_Mahnungen()
		{
			ICraftsSubForm oSubFrm = FORM.Create_SubForm("Mahnungen");
			if (OnBeforeCreateSubFormControl(oSubFrm, 2001))
			{
				IVbsSubFormGrid oCtl = Create_Mahnungen_IVbsSubFormGrid_2001();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2001, oCtl);
			}
			return oSubFrm;
		}
		/// <summary>
		/// A second view of BELEGVERZEICHNIS on key 0 with a 10-character filter, project plus
		/// "22". It reuses the document menu and delete prompt.
		/// </summary>
		IVbsSubFormGrid Create_Mahnungen_IVbsSubFormGrid_2001()
		{
			IVbsSubFormGrid oCtl = FORM.Create_IVbsSubFormGrid("C2001");
			oCtl.Text = "..\\VBS\\FM000074.INI;Mahnungen;C2001;";
			oCtl.x = 2;
			oCtl.y = 2;
			oCtl.cx = -(2);
			oCtl.cy = -(2);
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.TableName = "BELEGVERZEICHNIS";
			oCtl.CurrentKey = 0;
			oCtl.KeyFilterLen = 10;
			oCtl.InvertOrder = false;
			oCtl.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
			oCtl.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Mahnungen_C2001);
			oCtl.OnInsert += new __OnInsertHandler__(OnInsert_Mahnungen_C2001);
			oCtl.OnDelete += new __OnDeleteHandler__(OnDelete_Mahnungen_C2001);
			oCtl.OnPrint += new __OnPrintHandler__(OnPrint_Mahnungen_C2001);
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Mahnungen_C2001);
			oCtl.OnClick += new __OnDblClickHandler__(OnClick_Mahnungen_C2001);
			oCtl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Mahnungen_C2001);
			oCtl.OnProperties += new __OnPropertiesHandler__(OnProperties_Mahnungen_C2001);
			oCtl.OnAfterInit();
			return oCtl;
		}
		ICraftsSubForm CreateSubForm_Ueberw()
		{
			ICraftsSubForm oSubFrm = FORM.Create_SubForm("Ueberw");
			if (OnBeforeCreateSubFormControl(oSubFrm, 2001))
			{
				IVbsSubFormGrid oCtl = Create_Ueberw_IVbsSubFormGrid_2001();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2001, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2002))
			{
				IVbsSubFormGrid oCtl = Create_Ueberw_IVbsSubFormGrid_2002();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2002, oCtl);
			}
			return oSubFrm;
		}
		/// <summary>
		/// Left grid of the monitoring page, showing type 20 documents of the project. Its OnChange
		/// refreshes the detail grid beside it.
		/// </summary>
		IVbsSubFormGrid Create_Ueberw_IVbsSubFormGrid_2001()
		{
			IVbsSubFormGrid oCtl = FORM.Create_IVbsSubFormGrid("C2001");
			oCtl.Text = "..\\VBS\\FM000074.INI;Ueberw;C2001;";
			oCtl.x = 2;
			oCtl.y = 2;
			oCtl.cx = -(140);
			oCtl.cy = -(2);
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.TableName = "BELEGVERZEICHNIS";
			oCtl.CurrentKey = 0;
			oCtl.KeyFilterLen = 10;
			oCtl.InvertOrder = false;
			oCtl.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
			oCtl.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Ueberw_C2001);
			oCtl.OnInsert += new __OnInsertHandler__(OnInsert_Ueberw_C2001);
			oCtl.OnDelete += new __OnDeleteHandler__(OnDelete_Ueberw_C2001);
			oCtl.OnPrint += new __OnPrintHandler__(OnPrint_Ueberw_C2001);
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Ueberw_C2001);
			oCtl.OnClick += new __OnDblClickHandler__(OnClick_Ueberw_C2001);
			oCtl.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Ueberw_C2001);
			oCtl.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Ueberw_C2001);
			oCtl.OnChange += new __OnChangeHandler__(OnChange_Ueberw_C2001);
			oCtl.OnAfterInit();
			return oCtl;
		}
		/// <summary>
		/// Detail grid over PROJEKTUEBERWACHUNG, filtered by the 8-character document number
		/// selected in grid 2001.
		/// </summary>
		IVbsSubFormGrid Create_Ueberw_IVbsSubFormGrid_2002()
		{
			IVbsSubFormGrid oCtl = FORM.Create_IVbsSubFormGrid("C2002");
			oCtl.Text = "..\\VBS\\FM000074.INI;Ueberw;C2002;";
			oCtl.x = -(138);
			oCtl.y = 2;
			oCtl.cx = -(2);
			oCtl.cy = -(2);
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.TableName = "PROJEKTUEBERWACHUNG";
			oCtl.CurrentKey = 0;
			oCtl.KeyFilterLen = 8;
			oCtl.InvertOrder = false;
			oCtl.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
			oCtl.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Ueberw_C2002);
			oCtl.OnInsert += new __OnInsertHandler__(OnInsert_Ueberw_C2002);
			oCtl.OnDelete += new __OnDeleteHandler__(OnDelete_Ueberw_C2002);
			oCtl.OnPrint += new __OnPrintHandler__(OnPrint_Ueberw_C2002);
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Ueberw_C2002);
			oCtl.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Ueberw_C2002);
			oCtl.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Ueberw_C2002);
			oCtl.OnAfterInit();
			return oCtl;
		}
		ICraftsSubForm CreateSubForm_Lager()
		{
			ICraftsSubForm oSubFrm = FORM.Create_SubForm("Lager");
			if (OnBeforeCreateSubFormControl(oSubFrm, 2001))
			{
				IVbsSubFormGrid oCtl = Create_Lager_IVbsSubFormGrid_2001();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2001, oCtl);
			}
			return oSubFrm;
		}
		/// <summary>
		/// Stock movement grid on key 2, filtered by the 8-character project number. Insert and
		/// delete handlers return false, and properties offers reservation editing.
		/// </summary>
		IVbsSubFormGrid Create_Lager_IVbsSubFormGrid_2001()
		{
			IVbsSubFormGrid oCtl = FORM.Create_IVbsSubFormGrid("C2001");
			oCtl.Text = "..\\VBS\\FM000074.INI;Lager;C2001;";
			oCtl.x = 2;
			oCtl.y = 2;
			oCtl.cx = -(2);
			oCtl.cy = -(2);
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.TableName = "LAGERBEWEGUNGEN";
			oCtl.CurrentKey = 2;
			oCtl.KeyFilterLen = 8;
			oCtl.InvertOrder = false;
			oCtl.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
			oCtl.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Lager_C2001);
			oCtl.OnInsert += new __OnInsertHandler__(OnInsert_Lager_C2001);
			oCtl.OnDelete += new __OnDeleteHandler__(OnDelete_Lager_C2001);
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Lager_C2001);
			oCtl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Lager_C2001);
			oCtl.OnProperties += new __OnPropertiesHandler__(OnProperties_Lager_C2001);
			oCtl.OnAfterInit();
			return oCtl;
		}
		ICraftsSubForm CreateSubForm_Bemerkung()
		{
			ICraftsSubForm oSubFrm = FORM.Create_SubForm("Bemerkung");
			if (OnBeforeCreateSubFormControl(oSubFrm, 2001))
			{
				IVbsTextBox oCtl = Create_Bemerkung_IVbsTextBox_2001();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2001, oCtl);
			}
			return oSubFrm;
		}
		IVbsTextBox Create_Bemerkung_IVbsTextBox_2001()
		{
			IVbsTextBox oCtl = FORM.Create_IVbsTextBox("C2001");
			oCtl.Text = "Textbox";
			oCtl.x = 2;
			oCtl.y = 2;
			oCtl.cx = -(2);
			oCtl.cy = -(2);
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			// The remark box accepts up to 32000 characters. Its text comes from the stored blob
			// and is saved on losing focus if changed.
			oCtl.TextLimit = 32000;
			oCtl.TextWidth = 75;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Bemerkung_C2001);
			oCtl.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Bemerkung_C2001);
			oCtl.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Bemerkung_C2001);
			return oCtl;
		}
		/// <summary>
		/// Builds the customer page: a group box, labels, the customer number edit, the search
		/// button, address fields from the current row, phone and mail fields from recDest, and the
		/// mail button.
		/// </summary>
		ICraftsSubForm CreateSubForm_Kunde()
		{
			ICraftsSubForm oSubFrm = FORM.Create_SubForm("Kunde");
			if (OnBeforeCreateSubFormControl(oSubFrm, 1001))
			{
				IVbsGroupbox oCtl = Create_Kunde_IVbsGroupbox_1001();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1001, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1002))
			{
				IVbsStatic oCtl = Create_Kunde_IVbsStatic_1002();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1002, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1003))
			{
				IVbsStatic oCtl = Create_Kunde_IVbsStatic_1003();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1003, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1004))
			{
				IVbsStatic oCtl = Create_Kunde_IVbsStatic_1004();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1004, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1005))
			{
				IVbsStatic oCtl = Create_Kunde_IVbsStatic_1005();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1005, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1006))
			{
				IVbsStatic oCtl = Create_Kunde_IVbsStatic_1006();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1006, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1007))
			{
				IVbsStatic oCtl = Create_Kunde_IVbsStatic_1007();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1007, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1008))
			{
				IVbsStatic oCtl = Create_Kunde_IVbsStatic_1008();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1008, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1009))
			{
				IVbsStatic oCtl = Create_Kunde_IVbsStatic_1009();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1009, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1010))
			{
				IVbsStatic oCtl = Create_Kunde_IVbsStatic_1010();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1010, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 1011))
			{
				IVbsStatic oCtl = Create_Kunde_IVbsStatic_1011();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 1011, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2001))
			{
				IVbsEdit oCtl = Create_Kunde_IVbsEdit_2001();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2001, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2002))
			{
				IVbsIconButton oCtl = Create_Kunde_IVbsIconButton_2002();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2002, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2003))
			{
				IVbsEdit oCtl = Create_Kunde_IVbsEdit_2003();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2003, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2004))
			{
				IVbsEdit oCtl = Create_Kunde_IVbsEdit_2004();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2004, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2005))
			{
				IVbsEdit oCtl = Create_Kunde_IVbsEdit_2005();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2005, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2006))
			{
				IVbsEdit oCtl = Create_Kunde_IVbsEdit_2006();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2006, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2007))
			{
				IVbsEdit oCtl = Create_Kunde_IVbsEdit_2007();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2007, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2008))
			{
				IVbsEdit oCtl = Create_Kunde_IVbsEdit_2008();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2008, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2009))
			{
				IVbsEdit oCtl = Create_Kunde_IVbsEdit_2009();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2009, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2010))
			{
				IVbsEdit oCtl = Create_Kunde_IVbsEdit_2010();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2010, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2011))
			{
				IVbsEdit oCtl = Create_Kunde_IVbsEdit_2011();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2011, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2012))
			{
				IVbsEdit oCtl = Create_Kunde_IVbsEdit_2012();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2012, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2013))
			{
				IVbsEdit oCtl = Create_Kunde_IVbsEdit_2013();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2013, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2014))
			{
				IVbsEdit oCtl = Create_Kunde_IVbsEdit_2014();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2014, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2015))
			{
				IVbsEdit oCtl = Create_Kunde_IVbsEdit_2015();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2015, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2016))
			{
				IVbsEdit oCtl = Create_Kunde_IVbsEdit_2016();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2016, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2017))
			{
				IVbsEdit oCtl = Create_Kunde_IVbsEdit_2017();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2017, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2018))
			{
				IVbsEdit oCtl = Create_Kunde_IVbsEdit_2018();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2018, oCtl);
			}

			if (OnBeforeCreateSubFormControl(oSubFrm, 2019))
			{
				IVbsIconButton oCtl = Create_Kunde_IVbsIconButton_2019();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2019, oCtl);
			}
			return oSubFrm;
		}
		IVbsGroupbox Create_Kunde_IVbsGroupbox_1001()
		{
			IVbsGroupbox oCtl = FORM.Create_IVbsGroupbox("C1001");
			oCtl.Text = "Kundendaten";
			oCtl.x = 2;
			oCtl.y = 2;
			oCtl.cx = -(2);
			oCtl.cy = -(2);
			oCtl.Visible = true;
			oCtl.Enabled = true;
			return oCtl;
		}
		IVbsStatic Create_Kunde_IVbsStatic_1002()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1002");
			oCtl.Text = "Kd.Nr.";
			oCtl.x = 8;
			oCtl.y = 16;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		IVbsStatic Create_Kunde_IVbsStatic_1003()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1003");
			oCtl.Text = "Name 1";
			oCtl.x = 8;
			oCtl.y = 30;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		IVbsStatic Create_Kunde_IVbsStatic_1004()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1004");
			oCtl.Text = "Name 2";
			oCtl.x = 8;
			oCtl.y = 44;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		IVbsStatic Create_Kunde_IVbsStatic_1005()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1005");
			oCtl.Text = "zu Händen";
			oCtl.x = 8;
			oCtl.y = 58;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		IVbsStatic Create_Kunde_IVbsStatic_1006()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1006");
			oCtl.Text = "Strasse";
			oCtl.x = 8;
			oCtl.y = 72;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		IVbsStatic Create_Kunde_IVbsStatic_1007()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1007");
			oCtl.Text = "Plz / Ort";
			oCtl.x = 8;
			oCtl.y = 86;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		IVbsStatic Create_Kunde_IVbsStatic_1008()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1008");
			oCtl.Text = "Partner";
			oCtl.x = 190;
			oCtl.y = 16;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		IVbsStatic Create_Kunde_IVbsStatic_1009()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1009");
			oCtl.Text = "Telefon";
			oCtl.x = 190;
			oCtl.y = 30;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		IVbsStatic Create_Kunde_IVbsStatic_1010()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1010");
			oCtl.Text = "Fax";
			oCtl.x = 190;
			oCtl.y = 72;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		IVbsStatic Create_Kunde_IVbsStatic_1011()
		{
			IVbsStatic oCtl = FORM.Create_IVbsStatic("C1011");
			oCtl.Text = "E-Mail";
			oCtl.x = 190;
			oCtl.y = 86;
			oCtl.cx = 40;
			oCtl.cy = 8;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.InputType = craftsInputType.Static;
			return oCtl;
		}
		/// <summary>
		/// The customer number field is the only edit on this page bound to a validate handler. The
		/// other edits have only sources and a grey background.
		/// </summary>
		IVbsEdit Create_Kunde_IVbsEdit_2001()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2001");
			oCtl.Text = "Eingabefeld";
			oCtl.x = 50;
			oCtl.y = 14;
			oCtl.cx = 40;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Kunde_C2001);
			oCtl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Kunde_C2001);
			return oCtl;
		}
		IVbsIconButton Create_Kunde_IVbsIconButton_2002()
		{
			IVbsIconButton oCtl = FORM.Create_IVbsIconButton("C2002");
			oCtl.Text = "..\\icons\\32kunde.ico";
			oCtl.Tooltip = "Kundenadresse suchen";
			oCtl.x = 92;
			oCtl.y = 14;
			oCtl.cx = 12;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			oCtl.OnClick += new __OnClickHandler__(OnClick_Kunde_C2002);
			return oCtl;
		}
		/// <summary>
		/// Shows Name 1 from the current row. There is no validate handler, so changes go only
		/// through ValidateKundenNr.
		/// </summary>
		IVbsEdit Create_Kunde_IVbsEdit_2003()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2003");
			oCtl.Text = "Name1";
			oCtl.x = 50;
			oCtl.y = 28;
			oCtl.cx = 120;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			oCtl.BackColor = 12632256;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Kunde_C2003);
			return oCtl;
		}
		IVbsEdit Create_Kunde_IVbsEdit_2004()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2004");
			oCtl.Text = "Name 2";
			oCtl.x = 50;
			oCtl.y = 42;
			oCtl.cx = 120;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			oCtl.BackColor = 12632256;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Kunde_C2004);
			return oCtl;
		}
		IVbsEdit Create_Kunde_IVbsEdit_2005()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2005");
			oCtl.Text = "zu Handen";
			oCtl.x = 50;
			oCtl.y = 56;
			oCtl.cx = 120;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			oCtl.BackColor = 12632256;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Kunde_C2005);
			return oCtl;
		}
		IVbsEdit Create_Kunde_IVbsEdit_2006()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2006");
			oCtl.Text = "Strasse";
			oCtl.x = 50;
			oCtl.y = 70;
			oCtl.cx = 120;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			oCtl.BackColor = 12632256;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Kunde_C2006);
			return oCtl;
		}
		IVbsEdit Create_Kunde_IVbsEdit_2007()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2007");
			oCtl.Text = "Plz";
			oCtl.x = 50;
			oCtl.y = 84;
			oCtl.cx = 30;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			oCtl.BackColor = 12632256;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Kunde_C2007);
			return oCtl;
		}
		IVbsEdit Create_Kunde_IVbsEdit_2008()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2008");
			oCtl.Text = "Ort";
			oCtl.x = 82;
			oCtl.y = 84;
			oCtl.cx = 88;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			oCtl.BackColor = 12632256;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Kunde_C2008);
			return oCtl;
		}
		IVbsEdit Create_Kunde_IVbsEdit_2009()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2009");
			oCtl.Text = "Anprechpartner";
			oCtl.x = 220;
			oCtl.y = 14;
			oCtl.cx = -(8);
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			oCtl.BackColor = 12632256;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Kunde_C2009);
			return oCtl;
		}
		IVbsEdit Create_Kunde_IVbsEdit_2010()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2010");
			oCtl.Text = "Tel 1";
			oCtl.x = 220;
			oCtl.y = 28;
			oCtl.cx = 76;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			oCtl.BackColor = 12632256;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Kunde_C2010);
			return oCtl;
		}
		IVbsEdit Create_Kunde_IVbsEdit_2011()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2011");
			oCtl.Text = "Tel1 Kuz";
			oCtl.x = 298;
			oCtl.y = 28;
			oCtl.cx = 76;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			oCtl.BackColor = 12632256;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Kunde_C2011);
			return oCtl;
		}
		IVbsEdit Create_Kunde_IVbsEdit_2012()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2012");
			oCtl.Text = "Tel 2";
			oCtl.x = 220;
			oCtl.y = 42;
			oCtl.cx = 76;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			oCtl.BackColor = 12632256;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Kunde_C2012);
			return oCtl;
		}
		IVbsEdit Create_Kunde_IVbsEdit_2013()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2013");
			oCtl.Text = "Tel 2 k";
			oCtl.x = 298;
			oCtl.y = 42;
			oCtl.cx = 76;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			oCtl.BackColor = 12632256;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Kunde_C2013);
			return oCtl;
		}
		IVbsEdit Create_Kunde_IVbsEdit_2014()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2014");
			oCtl.Text = "Tel 3";
			oCtl.x = 220;
			oCtl.y = 56;
			oCtl.cx = 76;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			oCtl.BackColor = 12632256;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Kunde_C2014);
			return oCtl;
		}
		IVbsEdit Create_Kunde_IVbsEdit_2015()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2015");
			oCtl.Text = "Tel 3 K";
			oCtl.x = 298;
			oCtl.y = 56;
			oCtl.cx = 76;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			oCtl.BackColor = 12632256;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Kunde_C2015);
			return oCtl;
		}
		IVbsEdit Create_Kunde_IVbsEdit_2016()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2016");
			oCtl.Text = "Fax";
			oCtl.x = 220;
			oCtl.y = 70;
			oCtl.cx = 76;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			oCtl.BackColor = 12632256;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Kunde_C2016);
			return oCtl;
		}
		IVbsEdit Create_Kunde_IVbsEdit_2017()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2017");
			oCtl.Text = "FaxKurz";
			oCtl.x = 298;
			oCtl.y = 70;
			oCtl.cx = 76;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			oCtl.BackColor = 12632256;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Kunde_C2017);
			return oCtl;
		}
		IVbsEdit Create_Kunde_IVbsEdit_2018()
		{
			IVbsEdit oCtl = FORM.Create_IVbsEdit("C2018");
			oCtl.Text = "Eingabefeld";
			oCtl.x = 220;
			oCtl.y = 84;
			oCtl.cx = 140;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.BackColor = 12632256;
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Kunde_C2018);
			return oCtl;
		}
		IVbsIconButton Create_Kunde_IVbsIconButton_2019()
		{
			IVbsIconButton oCtl = FORM.Create_IVbsIconButton("C2019");
			oCtl.Text = "..\\icons\\16mail02.ico";
			oCtl.Tooltip = "neue E-Mail versenden";
			oCtl.x = 362;
			oCtl.y = 84;
			oCtl.cx = 12;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = false;
			// OnGetEnabled ties the button's state to Enable_Kunde_C2019, so it stays disabled
			// while recDest has no e-mail address.
			oCtl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Kunde_C2019);
			oCtl.OnClick += new __OnClickHandler__(OnClick_Kunde_C2019);
			return oCtl;
		}
		ICraftsSubForm CreateSubForm_Projektpreise()
		{
			ICraftsSubForm oSubFrm = FORM.Create_SubForm("Projektpreise");
			if (OnBeforeCreateSubFormControl(oSubFrm, 2001))
			{
				IVbsSubFormGrid oCtl = Create_Projektpreise_IVbsSubFormGrid_2001();
				oSubFrm.AddControl(oCtl);
				OnAfterCreateSubFormControl(oSubFrm, 2001, oCtl);
			}
			return oSubFrm;
		}
		IVbsSubFormGrid Create_Projektpreise_IVbsSubFormGrid_2001()
		{
			IVbsSubFormGrid oCtl = FORM.Create_IVbsSubFormGrid("C2001");
			oCtl.Text = "..\\VBS\\FM000074.INI;Projektpreise;C2001;";
			oCtl.x = 2;
			oCtl.y = 2;
			oCtl.cx = -(2);
			oCtl.cy = -(2);
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			oCtl.TableName = "KUNDENPROJEKTPREISE";
			oCtl.CurrentKey = 0;
			// The 21-character filter length equals "0" plus the project number padded to 20, as
			// returned by Source_Projektpreise_C2001.
			oCtl.KeyFilterLen = 21;
			oCtl.InvertOrder = false;
			oCtl.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);

			oCtl.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Projektpreise_C2001);
			oCtl.OnInsert += new __OnInsertHandler__(OnInsert_Projektpreise_C2001);
			oCtl.OnDelete += new __OnDeleteHandler__(OnDelete_Projektpreise_C2001);
			oCtl.OnGetSource += new __OnGetSourceHandler__(Source_Projektpreise_C2001);
			oCtl.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Projektpreise_C2001);
			oCtl.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Projektpreise_C2001);
			oCtl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Projektpreise_C2001);
			oCtl.OnAfterInit();
			return oCtl;
		}
		#endregion
	}
}
