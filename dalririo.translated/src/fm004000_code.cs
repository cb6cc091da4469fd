/*
 * Drives the position-tree form for one document. DalriRioMain sets field defaults and form
 * settings. OnInit then requires dialog parameters, builds the TmpBelMain object oBTree, loads the
 * document by a key of project, document type and document number, and sets toolbar and command
 * availability from read-only state and the local profile. Grid events go through oBTree for the
 * tree work (expand, collapse, renumber, convert, flag toggles). This class builds the context
 * menu, dispatches the chosen command and refreshes the grid and subform afterwards. Many commands
 * are only posted as named form events.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.CSharp.RuntimeBinder;
using saRecordLib;
using saXmlHtmlParser;
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsMgt.Database;
using saPdfLib;
using craftsReport;

namespace dalririo.translated
{
	public partial class fm004000_code: CVbsFormModule, Ifm004000_code
	{
		/// <summary>
		/// Backing field for Data: null until the first read of Data, then returned as-is on every
		/// later access.
		/// </summary>
		private IBelPos m_DataProxy = null;
		
		public fm004000_code(CVbsBsh param_Bsh): base(param_Bsh)
		{
		}
		
		/// <summary>
		/// Typed IBelPos view of DATA, so the current grid row's fields such as m_SatzArt and
		/// m_RefKey can be read; the CBelPos is built once from DATA.
		/// </summary>
		private IBelPos Data {
			get {
				if (m_DataProxy == null) {
					m_DataProxy = new CBelPos(DATA);
				}
				return m_DataProxy;
			}
		}
		
		/// <summary>
		/// Returns PARAM cast to CVbsDialogParameters, or null when no parameters exist; OnInit
		/// checks FORM.ParamExists before reading it.
		/// </summary>
		private CVbsDialogParameters Param {
			get {
				if (PARAM == null) {
					return null;
				}
				return (CVbsDialogParameters) PARAM;
			}
		}
		
		/// <summary>
		/// The PGV_* values stay 0 until DalriRioMain assigns them 0 through 5.
		/// </summary>
		public int PGV_DEFAULT { get; set; }
		
		public int PGV_SHORT { get; set; }
		
		public int PGV_MEASURE { get; set; }
		
		public int PGV_CALCULATE { get; set; }
		
		public int PGV_DETAILS { get; set; }
		
		public int PGV_NAVIGATE { get; set; }
		
		public int GRID_ENSURE_MOVEDOWN { get; set; }
		
		public ItmpGAEBImport rGaebPrice { get; set; }
		
		/// <summary>
		/// The view flags are single bits so they combine with |; the default VIEW_POSTREE |
		/// VIEW_DETAILS gives 3.
		/// </summary>
		private const int VIEW_POSTREE = 1;
		private const int VIEW_DETAILS = 2;
		private const int VIEW_VORLAUF = 4;
		
		/// <summary>
		/// Bit set of VIEW_* flags; OnInit overwrites it from the local profile and falls back to 3
		/// when the stored value is 0.
		/// </summary>
		public int mViewType { get; set; }
		
		/// <summary>
		/// Set to -1 at startup and again after a title conversion (menu command 113).
		/// </summary>
		public int mLastPosType { get; set; }
		
		public bool bDisplayDesign { get; set; }
		
		public bool bEnableDefFormDesign { get; set; }
		
		public TmpBelMain oBelegToChange { get; set; }
		
		/// <summary>
		/// Passed to the insert path: OnCmdInsert sets 7 before DATA.Insert, while the context-menu
		/// insert (101) sets 0.
		/// </summary>
		public int mTypeToInsert { get; set; }
		
		public int mDebugTextArt { get; set; }
		
		public int mDlgPageView { get; set; }
		
		public bool bPreviewWithDetails { get; set; }
		
		public bool bKGrpView { get; set; }
		
		public bool bEnableHauptTitel { get; set; }
		
		public IBelPos recToNavigate { get; set; }
		
		public bool bDispPosTextEx { get; set; }
		
		public bool bSchutzTextImmer { get; set; }
		
		public bool bSchutzTextFremd { get; set; }
		
		public int nStatusSelection2 { get; set; }
		
		public bool bFS5343 { get; set; }
		
		public IBelPos mRecLookup { get; set; }
		
		public IBelPos recLookupData { get; set; }
		
		public IBelMassRef recLookupMass { get; set; }
		
		public IBelAufmasse recLookupAufmass { get; set; }
		
		public bool QuickFieldLookup { get; set; }
		
		public string bsSuchVorschlagString { get; set; }
		
		public string bsSuchVorschlagRefKey { get; set; }
		
		public string bsSuchVorschlagAuto { get; set; }
		
		public Tender_vbs oTender { get; set; }
		
		public string iconPath { get; set; }
		
		private string bsKonditionIndex { get; set; }
		
		/// <summary>
		/// True from DalriRioMain until OnExit clears it, before the toolbar timer is stopped.
		/// </summary>
		private bool UpdateStatusEnabled { get; set; }
		
		/// <summary>
		/// Runs before OnInit. It reads option flags via GetFs99OptLong and GetFS_Bool, nulls
		/// object references and creates the lookup record objects that later code reuses.
		/// </summary>
		public override void DalriRioMain()
		{
			PGV_DEFAULT = 0;
			PGV_SHORT = 1;
			PGV_MEASURE = 2;
			PGV_CALCULATE = 3;
			PGV_DETAILS = 4;
			PGV_NAVIGATE = 5;
			GRID_ENSURE_MOVEDOWN = -3;
			nStatusSelection2 = BSH.GetFs99OptLong(5306);
			bSchutzTextImmer = GetFS_Bool(5304);
			// Holds the inverse of option 5305: true when that option reads false.
			bSchutzTextFremd = !GetFS_Bool(5305);
			bFS5343 = GetFS_Bool(5343);
			rGaebPrice = null;
			oBelegToChange = null;
			oBTree = null;
			recToNavigate = null;
			bEnableHauptTitel = false;
			mDebugTextArt = 0;
			// Default view is 1|2 = 3; OnInit may replace it with the profile value.
			mViewType = VIEW_POSTREE | VIEW_DETAILS;
			mLastPosType = -1;
			bDisplayDesign = false;
			bEnableDefFormDesign = false;
			bPreviewWithDetails = false;
			mTypeToInsert = 0;
			bKGrpView = false;
			bDispPosTextEx = false;
			// The lookup records are created once here. recCurrPos is refreshed after tree expand
			// or collapse.
			mRecLookup = (IBelPos) Create_BelPos(true);
			recLookupData = (IBelPos) Create_BelPos(true);
			recLookupMass = (IBelMassRef) Create_BelMassRef();
			recLookupAufmass = (IBelAufmasse) Create_BelAufmasse();
			recCurrPos = (IBelPos) Create_BelPos(true);
			
			FORM.Messages = true;
			
			// Relative path to the form's profile file.
			FORM.Profile = "..\\VBS\\FM004000.ini";
			FORM.GridColors = true;
			FORM.ValidateGrid = true;
			// The grid binds to TMPBELTREE; KeyFilterLen 18 equals the 8+2+8 key widths used in
			// OnInit.
			FORM.TableName = "TMPBELTREE";
			FORM.GridName = "TMPBELTREE";
			FORM.RecordFilter = false;
			FORM.KeyFilterLen = 18;
			FORM.SubFormVisible = true;
			FORM.GridVisible = true;
			FORM.PageTitles = CalcFormPageTitles();
			
			QuickFieldLookup = GetFS_Bool(5329);
			
			// Tender_vbs receives a reference to this form.
			oTender = new Tender_vbs(this);
			
			iconPath = BSH.Main.GetIconPath();
			
			UpdateStatusEnabled = true;
		}
		
		/// <summary>
		/// Returns this typed as fm004000_code, for oBTree.SetFORM alongside FORM.
		/// </summary>
		fm004000_code ThisObject() {
			return this;
		}
		
		/// <summary>
		/// Form number 4000, the same number as in the FM004000 profile name.
		/// </summary>
		public override int GetFormNo()
		{
			return 4000;
		}
		
		/// <summary>
		/// Without parameters it shows a message and returns before oBTree is created, so none of
		/// the setup below happens.
		/// </summary>
		public override void OnInit()
		{
			string mToolVersion = "";
			string mKey = "";
			
			if (!FORM.ParamExists) {
				Confirm("", "Parameter erwartet");
				return ;
			}
			
			// oBTree must exist and receive SetFORM before BelegLadenExEx loads the document into
			// it.
			oBTree = new TmpBelMain(this);
			
			// KeyStr is called with widths 8, 2 and 8, which total the 18 set as KeyFilterLen.
			mKey = KeyStr(Param.m_PrjNr, 8) + KeyStr(Param.m_BelArt, 2) + KeyStr(Param.m_BelNr, 8);
			
			oBTree.SetFORM(FORM, ThisObject());
			
			// Kompletten Beleg in "Scatter Memory Variables" mit Logging/Chaining Löschungen öffnen
			oBTree.BelegLadenExEx(mKey, FORM, "", true, Param.m_ReadOnly);
			
			oBTree.SetFilterType1(0);
			
			oBTree.SetFilterType2(1);
			
			// The toolbar must exist before its items are hidden below; the Toolbar field keeps it
			// for OnExit's timer stop.
			FORM.CreateToolbar();
			FORM.Toolbar.KontextButton = 2003;
			Toolbar = FORM.Toolbar;
			
			// nicht benutzte Toolbar-Einträge ausblenden
			if (1 == BSH.GetFs99OptLong(7061)) {
				FORM.Toolbar.ShowItem(1003, false, false);
				FORM.Toolbar.ShowItem(2012, false, false);
				FORM.Toolbar.ShowItem(2013, false, false);
				
				FORM.Toolbar.ShowItem(2010, false, false);
				FORM.Toolbar.ShowItem(2006, false, false);
			}
			
			FORM.AcceptEnabled = false;
			// Insert and Save follow the read-only state that loading stored in oBTree.mReadOnly;
			// Accept and Delete start disabled.
			FORM.InsertEnabled = !oBTree.mReadOnly;
			FORM.DeleteEnabled = false;
			
			FORM.SaveEnabled = !oBTree.mReadOnly;
			FORM.PrintEnabled = true;
			FORM.ImportEnabled = true;
			FORM.ExportEnabled = true;
			
			FORM.DlgOptionsEnabled = true;
			
			// These profile values replace the DalriRioMain defaults; zero or empty results are
			// patched below.
			mViewType = SYSTEM.GetProfileLong(BSH.Main.GetLocalProfile(), "Beleg", "ViewType");
			mDlgPageView = SYSTEM.GetProfileLong(BSH.Main.GetLocalProfile(), "Beleg", "DlgPageView");
			mToolVersion = SYSTEM.GetProfileString(BSH.Main.GetLocalProfile(), "Beleg", "Layout");
			bPreviewWithDetails = SYSTEM.GetProfileBool(BSH.Main.GetLocalProfile(), "Beleg", "PreviewWithDetails");
			
			FORM.ToolSpace = SYSTEM.GetProfileLong(BSH.Main.GetLocalProfile(), "Beleg", "ToolSpace");
			// A stored 0 is replaced by -1.
			if (FORM.ToolSpace == 0) {
				FORM.ToolSpace = -1;
			}
			
			// bKGrpView is set only when both rights test true.
			if (BSH.Main.TestRight("HWP700") && BSH.Main.TestRight("Kalkulation")) {
				bKGrpView = true;
			}
			
			// An empty layout name falls back to "browse", which becomes DATA.LayoutName only if
			// SetupGrid succeeds.
			if (mToolVersion =="") {
				mToolVersion = "browse";
			}
			
			if (mViewType ==0) {
				mViewType = VIEW_POSTREE | VIEW_DETAILS;
			}
			
			// OnAfterInit is posted only after a successful grid setup.
			if (FORM.SetupGrid()) {
				DATA.LayoutName = mToolVersion;
				FORM.PostEvent("OnAfterInit");
			}
		}
		
		/// <summary>
		/// Status updates are switched off and toolbar timer 2041 stopped before the document is
		/// closed.
		/// </summary>
		public override void OnExit()
		{
			UpdateStatusEnabled = false;
			
			TimerControl_Stop(Toolbar, 2041);
			
			OnExit_CloseDocument();
		}
		
		/// <summary>
		/// If the subform carries UserData, its OnUpdate is called late-bound through dynamic.
		/// Success returns without UpdateControls. Any exception, including a binder error when no
		/// OnUpdate exists, is swallowed and falls through to the generic UpdateControls.
		/// </summary>
		public void UpdateSubform()
		{
			if (FORM.SubFormPresent) {
				if (!SYSTEM.IsEmpty(FORM.SubForm.UserData)) {
					try {
						((dynamic)FORM.SubForm.UserData).OnUpdate();
						return ;
					} catch (Exception) {
					}
				}
				FORM.SubForm.UpdateControls();
			}
		}
		
		/// <summary>
		/// After a delete the grid row has changed, so the record-change handler runs again.
		/// </summary>
		public override void Grid_OnAfterDelete()
		{
			Grid_OnRecordChange();
		}
		
		/// <summary>
		/// Returns at once when no record is selected (Recno 0). Otherwise it builds a menu string
		/// from MenuStr2 entries, each enabled by the row's record type, editability and flags,
		/// shows it with GetMenuChoice and dispatches the chosen id.
		/// </summary>
		public override void Grid_OnProperties()
		{
			bool mChildren = false;
			bool mEditable = false;
			bool mEnabled = false;
			int mSatztyp = 0;
			int mLagerArt = 0;
			int XPosTypBKi = 0;
			int mColumnID = 0;
			int mChoice = 0;
			string mLast = "";
			string itemText = "";
			
			if (DATA.Recno == 0) {
				return ;
			}
			
			mEditable = oBTree.IsEditable();
			mColumnID = DATA.CurrentColumn;
			
			// For an editable column between 2004 and 2999 that has search content, no menu is
			// built; OnCmdSearch is posted instead.
			if (!bDisplayDesign & mEditable && mColumnID > 2003 && mColumnID < 3000 && SearchContentExists(DATA.GetColumnHelp(mColumnID))) {
				
				FORM.PostEvent("OnCmdSearch");
				return ;
			}
			
			IBelPos recParent = null; IBelPos recFirstChild = null; IBelPos recLookup = null; // recCurrPos wird schon benutzt...
			IBelMassPosRef recMassPosRef = (IBelMassPosRef) Create_BelMassPosRef();
			
			// XPosTypBKi is the parent's record type, or 0 without a parent; "Titel aufteilen" is
			// enabled only under a type-4 parent.
			recParent = oBTree.GetParent(DATA);
			XPosTypBKi = 0;
			if (!SYSTEM.IsEmpty(recParent)) {
				XPosTypBKi = recParent.m_SatzArt;
			}
			// Children exist when GetFirstChild returns a non-empty record; this gates renumbering
			// and expand-all.
			recFirstChild = oBTree.GetFirstChild(DATA);
			mChildren = !SYSTEM.IsEmpty(recFirstChild);
			
			// 1: BKi (Angebot-Standard)
			// 2: MaLi
			// 3: LV-Bezeichnung
			// 4: Titel
			// 5: Position
			// 6: Paket
			// 7: BaPo
			// 8: FP
			mSatztyp = Data.m_SatzArt;
			
			// Stock kind is 2, or 1 when the document type casts to 2; command 902 passes it to
			// LagerscheinErrichtenEx.
			mLagerArt = 2;
			if (SYSTEM.CastLong(Data.m_BelArt) == 2) {
				mLagerArt = 1;
			}
			
			// Search uses key 2 over 24 characters of document key plus RefKey; Recno 0 (no match)
			// is what allows "Paket auflösen" for a type-6 row.
			recMassPosRef.CurrentKey = 2;
			recMassPosRef.FindFirst(oBTree.mBelegKey + Data.m_RefKey, 24);
			
			// Kontextmenü starten
			itemText = "";
			// Entries are concatenated into one string; "-;" adds separators, and a single "|;"
			// precedes the flag toggles.
			itemText = itemText + MenuStr2(101, mEditable && FORM.InsertEnabled, false, "&Einfügen" + CHR(9) + "   ->");
			itemText = itemText + MenuStr2(102, mEditable && FORM.DeleteEnabled, false, "&Löschen");
			
			bool TestFilt = false;
			// "Markierte Löschen" needs type 1, 4 or 6, no active record filter, an editable row
			// and a marked row.
			switch (mSatztyp) {
				case 1: 
				case 4: 
				case 6: 
					TestFilt = !oBTree.IsRecordFilter();
					break;
				default: 
					TestFilt = false;
					break;
			}
			mEnabled = TestFilt & mEditable && Data.m_Marked;
			itemText = itemText + MenuStr2(908, mEnabled, false, "Markierte Löschen");
			itemText = itemText + "-;";
			
			itemText = itemText + MenuStr2(103, mEditable && mSatztyp == 7, false, "in Paket umwandeln");
			itemText = itemText + MenuStr2(106, mEditable && (mSatztyp == 4 || mSatztyp == 1), false, "Positionen in Pakete umwandeln");
			itemText = itemText + MenuStr2(113, mEditable && mSatztyp == 4 && bEnableHauptTitel, false, "in Haupttitel umwandeln");
			itemText = itemText + MenuStr2(104, mEditable && mSatztyp == 6 && recMassPosRef.Recno == 0, false, "Paket auflösen");
			itemText = itemText + MenuStr2(105, mEditable && XPosTypBKi == 4, false, "Titel aufteilen");
			mEnabled = mSatztyp == 7 || mSatztyp == 8;
			itemText = itemText + MenuStr2(907, mEnabled, false, "Als Stammposition anlegen...");
			itemText = itemText + "-;";
			
			itemText = itemText + MenuStr2(814, FORM.CopyEnabled, false, "Inhalte kopieren");
			itemText = itemText + MenuStr2(813, mEditable && FORM.PasteEnabled, false, "Inhalte einfügen");
			itemText = itemText + MenuStr2(815, mSatztyp == 4 || mSatztyp == 1, false, "Positionen kopieren");
			itemText = itemText + MenuStr2(822, mSatztyp == 6, false, "Unterpos. kopieren");
			itemText = itemText + "-;";
			
			itemText = itemText + MenuStr2(812, mEditable && oBTree.Insert_Position_Enabled(DATA), false, "Positionen aus Ablage");
			itemText = itemText + MenuStr2(820, mEditable && oBTree.Insert_UPos_Enabled(DATA), false, "Unterpos. aus Ablage");
			itemText = itemText + MenuStr2(821, true, false, "Ablage leeren");
			itemText = itemText + "-;";
			
			itemText = itemText + MenuStr2(816, mEditable && oBTree.Insert_Position_Enabled(DATA), false, "Positionen aus STLB...");
			mEnabled = mEditable && (oBTree.Insert_Position_Enabled(DATA) || oBTree.Insert_UPos_Enabled(DATA));
			itemText = itemText + MenuStr2(817, mEnabled, false, "Stammdatenmehrfachübernahme...");
			mEnabled = mEditable && (oBTree.Insert_Position_Enabled(DATA) || oBTree.Insert_UPos_Enabled(DATA)) && GetFS_Bool(5288);
			itemText = itemText + MenuStr2(818, mEnabled, false, "Positionen aus IDS...");
			itemText = itemText + "|;";
			
			mEnabled = mEditable && mSatztyp >= 4 && mSatztyp <= 8;
			// For flag entries the third argument is the current value; choosing one inverts it
			// with ^ true.
			itemText = itemText + MenuStr2(701, mEnabled, Data.m_Alternativ, "&Alternativ");
			itemText = itemText + MenuStr2(702, mEnabled, Data.m_Bedarf, "Bedarfsweise");
			itemText = itemText + MenuStr2(703, mEnabled, Data.m_Entfaellt, "Entfällt");
			mEnabled = mEditable && mSatztyp >= 1 && mSatztyp <= 7;
			itemText = itemText + MenuStr2(704, mEnabled, Data.m_Vk2JN, "VK&2");
			mEnabled = mEditable && mSatztyp >= 4 && mSatztyp <= 7;
			itemText = itemText + MenuStr2(705, mEnabled, Data.m_Fremd, "&Fremdleistung");
			itemText = itemText + MenuStr2(706, mEnabled, Data.m_Fixed, "Fi&xpreis");
			mEnabled = mEditable && mSatztyp >= 1 && mSatztyp <= 8 && !SYSTEM.IsEmpty(oBTree.recPosDim);
			itemText = itemText + MenuStr2(707, mEnabled, oBTree.GetCalcDimSum(DATA), "Dimensionen summieren");
			itemText = itemText + "-;";
			
			itemText = itemText + MenuStr2(801, mEditable & mChildren && !oBTree.mVorlaufEx.m_GAEBArtMo, false, "&Nummerieren");
			itemText = itemText + MenuStr2(811, mChildren, false, "&Alles aufklappen");
			itemText = itemText + MenuStr2(802, mEditable, false, "Summen aktualisieren");
			itemText = itemText + "-;";
			
			// "Platzhalter im Text" covers types 0, 1, 4, 6, 7, 9, 13 and 17, including some
			// outside the 1–8 listed above.
			mEnabled = mEditable && (mSatztyp == 0 || mSatztyp == 1 || mSatztyp == 4 || mSatztyp == 6 || mSatztyp == 7 || mSatztyp == 9 || mSatztyp == 17 || mSatztyp == 13);
			itemText = itemText + MenuStr2(803, mEnabled, Data.m_FloskelJN, "Platzhalter im Text");
			mEnabled = mEditable && mSatztyp == 6;
			itemText = itemText + MenuStr2(804, mEnabled, oBTree.GetDrkUPos(DATA), "Unterpositionen drucken");
			itemText = itemText + MenuStr2(805, mEnabled, oBTree.GetDrkUPosPr(DATA), "Unterpositionspreise");
			mEnabled = mEditable && mSatztyp == 7;
			itemText = itemText + MenuStr2(806, mEnabled, oBTree.GetDrkZube(DATA), "Zubehör drucken");
			itemText = itemText + MenuStr2(807, mEditable, !Data.m_DrkIndi, "Druck lauf Vorlaufeinstellungen");
			itemText = itemText + "-;";
			
			// Batch processing is enabled for types 1 and 4 regardless of filters; other types
			// need an active record filter.
			switch (mSatztyp) {
				case 1: 
				case 4: 
					// BKi
					// Titel
					TestFilt = true;
					break;
				default: 
					TestFilt = oBTree.IsRecordFilter();
					break;
			}
			mEnabled = TestFilt;
			itemText = itemText + MenuStr2(903, mEnabled, false, "Stapelverarbeitungen" + CHR(9) + "   ->");
			itemText = itemText + "-;";
			
			mEnabled = mSatztyp == 1;
			if (oBTree.mVorlaufEx.m_LagerVerbu) {
				mLast = "Lagerbewegungen (verbucht)...";
			} else {
				mLast = "Lagerbewegungen...";
			}
			// Option 5047 chooses the id: 904 posts OnLagerWieFrueher, while 902 builds the stock
			// entries in this method.
			if (BSH.GetFs99OptLong(5047) != 0) {
				itemText = itemText + MenuStr2(904, mEnabled, false, mLast);
			} else {
				itemText = itemText + MenuStr2(902, mEnabled, false, mLast);
			}
			itemText = itemText + "-;";
			
			mEnabled = mEditable && mSatztyp >= 1 && mSatztyp <= 7 && BSH.TestTable("WartungsMeldungen");
			
			itemText = itemText + MenuStr2(901, mEnabled, false, "Servicebericht einfügen");
			
			mChoice = GetMenuChoice(itemText);
			
			// Ids 101–113 and 701–707 act through oBTree and refresh the grid; most 8xx and 9xx
			// ids post named form events.
			switch (mChoice) {
				case 101:
					mTypeToInsert = 0;
					DATA.Insert();
					break;
				case 102:
					DATA.Delete();
					break;
				case 103:
					InPaketUmwandeln();
					break;
				case 104:
					// recLookup comes from LuData with the row's RefKey; after success the grid
					// seeks that record's Recno and redraws.
					recLookup = LuData(Data.m_RefKey);
					
					if(oBTree.PaketAufloesen(recLookup)) {
						
						DATA.SeekTo(recLookup.Recno);
						DATA.RefreshEx(true, true);
						UpdateSubform();
					}
					break;
				case 105:
					recLookup = LuData(Data.m_RefKey);
					if(oBTree.TitelAufteilen(recLookup)) {
						
						DATA.SeekTo(recLookup.Recno);
						DATA.RefreshEx(true, true);
						UpdateSubform();
					}
					break;
				case 106:
					InPaketUmwandeln();
					break;
				case 113:
					recLookup = LuData(Data.m_RefKey);
					// WaitCount is raised around the conversion. On success the grid moves to the
					// parent if one exists, else to the converted record.
					WaitCount++;
					if(oBTree.TitelInUntertitelWandeln(recLookup)) {
						
						recParent = oBTree.GetParent(recLookup);
						mLastPosType = -1;
						if (!SYSTEM.IsEmpty(recParent)) {
							DATA.SeekTo(recParent.Recno);
							
						} else {
							DATA.SeekTo(recLookup.Recno);
							
						}
						DATA.RefreshEx(true, true);
						UpdateSubform();
					}
					WaitCount--;
					break;
				case 701:
					recLookup = LuData(Data.m_RefKey);
					// OnFieldValidate gets the field name and the inverted value; grid and subform
					// refresh only when it returns true.
					if(oBTree.OnFieldValidate(recLookup, "Alternativ", recLookup.m_Alternativ ^ true)) {
						
						DATA.RefreshEx(true, true);
						UpdateSubform();
					}
					break;
				case 702:
					
					recLookup = LuData(Data.m_RefKey);
					if(oBTree.OnFieldValidate(recLookup, "Bedarf", recLookup.m_Bedarf ^ true)) {
						
						DATA.RefreshEx(true, true);
						UpdateSubform();
					}
					break;
				case 703:
					
					recLookup = LuData(Data.m_RefKey);
					if(oBTree.OnFieldValidate(recLookup, "Entfaellt", recLookup.m_Entfaellt ^ true)) {
						
						DATA.RefreshEx(true, true);
						UpdateSubform();
					}
					break;
				case 704:
					
					recLookup = LuData(Data.m_RefKey);
					if(oBTree.OnFieldValidate(recLookup, "Vk2JN", recLookup.m_Vk2JN ^ true)) {
						
						DATA.RefreshEx(true, true);
						UpdateSubform();
					}
					break;
				case 705:
					
					recLookup = LuData(Data.m_RefKey);
					if(oBTree.OnFieldValidate(recLookup, "Fremd", recLookup.m_Fremd ^ true)) {
						
						DATA.RefreshEx(true, true);
						UpdateSubform();
					}
					break;
				case 706:
					recLookup = LuData(Data.m_RefKey);
					if(oBTree.OnFieldValidate(recLookup, "Fixed", recLookup.m_Fixed ^ true)) {
						
						DATA.RefreshEx(true, true);
						UpdateSubform();
					}
					break;
				case 707:
					recLookup = LuData(Data.m_RefKey);
					// This toggle inverts the GetCalcDimSum result instead of a stored m_ field.
					if(oBTree.OnFieldValidate(recLookup, "CalcDimSum", oBTree.GetCalcDimSum(recLookup) ^ true)) {
						
						DATA.RefreshEx(true, true);
						UpdateSubform();
					}
					break;
				case 801:
					oBTree.RenumberChilds(DATA);
					DATA.RefreshEx(Data.m_Expanded, false);
					UpdateSubform();
					break;
				case 802:
					OnCmdSummenAktuell();
					break;
				case 803:
					
					recLookup = LuData(Data.m_RefKey);
					// These toggles write o_ fields directly, set o_Saved to false and call
					// Update, without going through OnFieldValidate.
					recLookup.o_FloskelJN = recLookup.m_FloskelJN ^ true;
					recLookup.o_Saved = false;
					recLookup.Update();
					DATA.Refresh();
					UpdateSubform();
					break;
				case 804:
					recLookup = LuData(Data.m_RefKey);
					// The print toggles also set o_DrkIndi to true, which clears the check on
					// entry 807; InvalidatePreview then redraws the preview.
					recLookup.o_DrkUpos = oBTree.GetDrkUPos(recLookup) ^ true;
					recLookup.o_DrkIndi = true;
					recLookup.o_Saved = false;
					recLookup.Update();
					DATA.Refresh();
					
					oBTree.InvalidatePreview();
					
					UpdateSubform();
					break;
				case 805:
					recLookup = LuData(Data.m_RefKey);
					recLookup.o_DrkUposPr = oBTree.GetDrkUPosPr(recLookup) ^ true;
					recLookup.o_DrkIndi = true;
					recLookup.o_Saved = false;
					recLookup.Update();
					DATA.Refresh();
					
					oBTree.InvalidatePreview();
					
					UpdateSubform();
					break;
				case 806:
					recLookup = LuData(Data.m_RefKey);
					recLookup.o_DrkUpos = oBTree.GetDrkZube(recLookup) ^ true;
					recLookup.o_DrkIndi = true;
					recLookup.o_Saved = false;
					recLookup.Update();
					DATA.Refresh();
					
					oBTree.InvalidatePreview();
					UpdateSubform();
					break;
				case 807:
					recLookup = LuData(Data.m_RefKey);
					recLookup.o_DrkIndi = recLookup.m_DrkIndi ^ true;
					recLookup.o_Saved = false;
					recLookup.Update();
					DATA.Refresh();
					
					oBTree.InvalidatePreview();
					UpdateSubform();
					break;
				case 811:
					
					WaitCount++;
					// Expand-all runs with WaitCount raised; seeking the same Recno afterwards
					// repositions the grid, and recCurrPos is refreshed.
					oBTree.AllesAufKlappen(DATA);
					WaitCount--;
					DATA.SeekTo(DATA.Recno);
					recCurrPos.Refresh();
					break;
				case 812:
					
					FORM.PostEvent("OnCmdPastePositions");
					break;
				case 813:
					FORM.PostEvent("OnCmdPasteContent");
					break;
				case 814:
					FORM.PostEvent("OnCmdCopyContent");
					break;
				case 815:
				case 822:
					
					FORM.PostEvent("OnCmdCopyPositions");
					break;
				case 816:
					
					FORM.PostEvent("OnCmdInsertFromSTLB");
					break;
				case 817:
					
					FORM.PostEvent("OnCmdInsertFromSearchHelp");
					break;
				case 818:
					
					FORM.PostEvent("OnCmdInsertFromIDS");
					break;
				case 820:
					
					FORM.PostEvent("OnCmdPasteUPos");
					break;
				case 821:
					BSH.Main.ClearClipboardTableData();
					break;
				case 901:
					recLookup = LuData(Data.m_RefKey);
					
					// InsertService returns the new position or an empty record; only a non-empty
					// result is numbered, selected and previewed.
					IBelPos mInsertedPos = oBTree.InsertService(recLookup);
					if (!SYSTEM.IsEmpty(mInsertedPos)) {
						oBTree.GenAutoPosNr(mInsertedPos);
						DATA.SeekTo(mInsertedPos.Recno);
						RefreshAndLinkPreview(DATA);
					}
					break;
				case 902:
					
					recLookup = LuData(Data.m_RefKey);
					
					// A temp table from tmplagpos.STR is opened under the alias TmpLagPos. Each
					// step runs only if the previous one returned true, and the table is closed
					// whether or not they succeeded. Full success sets m_LagerVerbu and writes it
					// back through UpdateVorlaufEx.
					BSH.ChangeTableAlias(BSH.OpenTempTable(BSH.Main.GetFoxPath() + "tmplagpos.STR"), "TmpLagPos");
					if (BSH.TestTable("TmpLagPos")) {
						
						if (oBTree.LagerpositionenErrichten("TmpLagPos")) {
							if (Lagerpositionen(recLookup.m_PrjNr, recLookup.m_BelArt, recLookup.m_BelNr)) {
								if (oBTree.LagerscheinErrichtenEx("TmpLagPos", mLagerArt)) {
									oBTree.mVorlaufEx.m_LagerVerbu = true;
									oBTree.UpdateVorlaufEx();
								}
							}
						}
						BSH.CloseTable("TmpLagPos");
					} else {
						Confirm("", "Temp-Tabelle wurde nicht erstellt.");
					}
					break;
				case 903:
					FORM.PostEvent("OnClick_Toolbar_C2021");
					break;
				case 904:
					FORM.PostEvent("OnLagerWieFrueher");
					break;
				case 907:
					FORM.PostEvent("OnCurrentPosToStamm");
					break;
				case 908:
					FORM.PostEvent("OnDropMarked");
					break;
			}
		}
		
		public override void Grid_OnPrint()
		{
			OnCmdPrint();
		}
		
		public override void Grid_OnDblClk()
		{
			if (DATA.CurrentColumn == 2003) {
				OnClickTreeCol();
			}
		}
		
		/// <summary>
		/// Does nothing when insert is disabled or the grid is hidden; otherwise type 7 is set
		/// before DATA.Insert.
		/// </summary>
		public override void OnCmdInsert()
		{
			if (! FORM.InsertEnabled) {
				return ;
			}
			
			if (FORM.GridVisible) {
				mTypeToInsert = 7;
				DATA.Insert();
			}
		}
		
		public override void OnCmdDelete()
		{
			if (FORM.DeleteEnabled && FORM.GridVisible) {
				DATA.Delete();
			}
		}
		
		/// <summary>
		/// SelectToolbar runs before oBTree saves the document.
		/// </summary>
		public override void OnCmdSave()
		{
			if (FORM.SaveEnabled) {
				SelectToolbar();
				oBTree.BelegSpeichernEx(FORM, true, false);
			}
		}
		
		/// <summary>
		/// Does nothing; OnInit also disables Accept.
		/// </summary>
		public override void OnCmdAccept()
		{
		}
		
		/// <summary>
		/// For root, title, package and BSA_LSTG rows it toggles expand or collapse with WaitCount
		/// raised; other types are ignored. Afterwards recCurrPos is refreshed and the grid seeks
		/// its own Recno again.
		/// </summary>
		public void OnClickTreeCol()
		{
			if (Data.m_SatzArt == BSA_LVROOT || Data.m_SatzArt == BSA_TITEL || Data.m_SatzArt == BSA_PAKET || Data.m_SatzArt == BSA_LSTG) {
				
				WaitCount++;
				
				if (Data.m_Expanded) {
					oBTree.ZuKlappen(DATA);
				} else {
					oBTree.AufKlappen(DATA);
				}
				
				WaitCount--;
				
				recCurrPos.Refresh();
				
				DATA.SeekTo(DATA.Recno);
			}
		}
		
	}	//end of class fm004000_code
}	//end of namespace dalririo.translated
