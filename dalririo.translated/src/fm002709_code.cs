/*
 * Drives a grid over the WARTUNGSANLAGEN table, with a toolbar subform holding a search box, a hit
 * counter, a hidden timer and a filter button. Quick search goes through oQfwHelper. The filter
 * button opens page 2712, and SetFilterDaten then marks every record that meets all entered
 * criteria. A separate selection is kept as one row per Anlagen id in the temp table named by
 * mATempTableName. Column 2008 shows that selection and toggles it, and GetMarkedList turns it
 * into record numbers for OnCmdAccept and printing. DalriRioMain must run before the other
 * handlers, because it opens that temp table and creates the lookup records and helpers they use;
 * OnExit closes and releases them.
 */
using System;
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using craftsMgt.saScriptLib;
using saRecordLib;

namespace dalririo.translated
{
	/// <summary>
	/// Exposes the form module to COM under a fixed GUID with no generated class interface, so COM
	/// clients bind through Ifm002709_code.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.Guid("7435426D-10C0-4B3A-9CA3-BF800004BED1"), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class fm002709_code : CVbsFormModule, Ifm002709_code
	{
		/// <summary>
		/// Backing field for Data; stays null until Data is first read.
		/// </summary>
		private IWartungsAnlagen m_DataProxy;
		public fm002709_code(CVbsBsh param_Bsh) : base(param_Bsh)
		{
		}

		/// <summary>
		/// Wraps DATA once on first read and reuses the same wrapper afterwards; handlers read
		/// typed fields of the grid's current record through it.
		/// </summary>
		private IWartungsAnlagen Data
		{ 
			get {
				if (m_DataProxy == null) {
					m_DataProxy = new CWartungsAnlagen((IsaRecord)DATA);
				}
				return m_DataProxy;			}
		}

		/// <summary>
		/// Returns null when the form got no parameters, otherwise PARAM cast to
		/// CVbsDialogParameters; callers only use it after checking FORM.ParamExists.
		/// </summary>
		private CVbsDialogParameters Param
		{ 
			get {
				if (PARAM == null) {
					return null;
				}
				return (CVbsDialogParameters)PARAM;			}
		}

		/// <summary>
		/// Set in OnInit to FORM.ParamExists; it decides whether accept and double-click end the
		/// dialog and whether Grid_OnInsertRecord does anything.
		/// </summary>
		private bool bModal { get; set; }
		private ICraftsSubForm Toolbar { get; set; }
		private IWartungsAnlagen mRecSearch { get; set; }
		/// <summary>
		/// Last search text, already upper-cased and right-trimmed by OnChange_Toolbar_C2001;
		/// SearchDataToolbar passes it to OnSearchData.
		/// </summary>
		private string mToSearch { get; set; }
		private IQfwHelper oQfwHelper { get; set; }
		private string mTypNr { get; set; }
		private int mTypId { get; set; }
		private int mArt { get; set; }
		private int mProzent { get; set; }
		private int mTurnus { get; set; }
		private string mPaketWartung { get; set; }
		private int mTermineAktual { get; set; }
		private int mAbrechAktual { get; set; }
		private int mAnzahlLoeschen { get; set; }
		/// <summary>
		/// oWartStamm and oWartungA are set to the same WartStamm instance in DalriRioMain;
		/// properties go through the first, deletes and inserts through the second.
		/// </summary>
		private WartStamm oWartStamm { get; set; }
		private WartStamm oWartungA { get; set; }
		private string mVon { get; set; }
		private string mBis { get; set; }
		/// <summary>
		/// The four lu* records act as one-entry caches: luStandort, luKunde, luMieter, luObjekt
		/// and luVertrag search only when the requested key differs from the record they already
		/// hold.
		/// </summary>
		private IAdressen luSo { get; set; }
		/// <summary>
		/// Shared by luKunde and luMieter, so alternating customer and tenant lookups move this one
		/// record back and forth and search each time.
		/// </summary>
		private IAdressen luKnd { get; set; }
		private IWartungsObjekte luObj { get; set; }
		private IWartungsVertraege luVer { get; set; }
		/// <summary>
		/// Alias of the temp table that holds the current selection as AnlagenId rows; every
		/// BSH.CreateRecord(mATempTableName) call in this class depends on DalriRioMain having
		/// opened it under this alias.
		/// </summary>
		private string mATempTableName { get; set; }
		/// <summary>
		/// Labels 1 to 20 are passed to filter page 2712 next to the matching mFWert values; labels
		/// 18 to 20 stay empty.
		/// </summary>
		private string mFName1 { get; set; }
		private string mFName2 { get; set; }
		private string mFName3 { get; set; }
		private string mFName4 { get; set; }
		private string mFName5 { get; set; }
		private string mFName6 { get; set; }
		private string mFName7 { get; set; }
		private string mFName8 { get; set; }
		private string mFName9 { get; set; }
		private string mFName10 { get; set; }
		private string mFName11 { get; set; }
		private string mFName12 { get; set; }
		private string mFName13 { get; set; }
		private string mFName14 { get; set; }
		private string mFName15 { get; set; }
		private string mFName16 { get; set; }
		private string mFName17 { get; set; }
		private string mFName18 { get; set; }
		private string mFName19 { get; set; }
		private string mFName20 { get; set; }
		/// <summary>
		/// Filter values returned by page 2712; an empty string switches that criterion off.
		/// SetFilterDaten tests values 1 to 17 and only checks 18 to 20 for emptiness.
		/// </summary>
		private string mFWert1 { get; set; }
		private string mFWert2 { get; set; }
		private string mFWert3 { get; set; }
		private string mFWert4 { get; set; }
		private string mFWert5 { get; set; }
		private string mFWert6 { get; set; }
		private string mFWert7 { get; set; }
		private string mFWert8 { get; set; }
		private string mFWert9 { get; set; }
		private string mFWert10 { get; set; }
		private string mFWert11 { get; set; }
		private string mFWert12 { get; set; }
		private string mFWert13 { get; set; }
		private string mFWert14 { get; set; }
		private string mFWert15 { get; set; }
		private string mFWert16 { get; set; }
		private string mFWert17 { get; set; }
		private string mFWert18 { get; set; }
		private string mFWert19 { get; set; }
		private string mFWert20 { get; set; }
		private string iconPath { get; set; }

		/// <summary>
		/// Sets up the form before OnInit. It configures the grid table and profile, creates the
		/// search helper, WartStamm and the lookup records, opens the temp table, and fills the
		/// filter labels and empty filter values.
		/// </summary>
		public override void DalriRioMain()
		{
			mRecSearch = Create_WartungsAnlagen();
			mToSearch = "";
			FORM.Messages = true;
			FORM.Profile = "..\\VBS\\FM002709.ini";
			FORM.GridColors = false;
			FORM.ValidateGrid = true;
			FORM.TableName = "WARTUNGSANLAGEN";
			FORM.GridName = "WARTUNGSANLAGEN";
			FORM.RecordFilter = false;
			FORM.KeyFilterLen = 0;
			FORM.SubFormVisible = false;
			FORM.GridVisible = true;
			oQfwHelper = CQfwHelper.CreateInstance(BSH, "WartungsAnlagen");
			mTypNr = "";
			mTypId = 0;
			mArt = 3;
			mProzent = 0;
			mTurnus = 0;
			mPaketWartung = "";
			mTermineAktual = 0;
			mAbrechAktual = 0;
			mAnzahlLoeschen = 0;
			oWartStamm = new WartStamm(this);
			oWartungA = oWartStamm;
			mVon = "";
			mBis = "";
			luSo = Create_Adressen();
			luKnd = Create_Adressen();
			luObj = Create_WartungsObjekte();
			luVer = Create_WartungsVertraege();
			mATempTableName = "tmpwart_A";
			// Opens the temp table from the tmpwart.STR structure file in the Fox path and renames
			// its alias to tmpwart_A. The selection logic and column 2008 read this table, and
			// OnExit closes it.
			BSH.ChangeTableAlias(BSH.OpenTempTable(BSH.Main.GetFoxPath() + "tmpwart.STR"), mATempTableName);
			mFName1 = "Nächste Wartung (von)";
			mFName2 = "Nächste Wartung (bis)";
			mFName3 = "Abrechnungsdatum (von)";
			mFName4 = "Abrechnungsdatum (bis)";
			mFName5 = "Objekt";
			mFName6 = "Kunde";
			mFName7 = "Standort";
			mFName8 = "Vertrag";
			mFName9 = "Mieter";
			mFName10 = "Anlagentyp";
			mFName11 = "Anlagendaten (Bauteil)";
			mFName12 = "Anlagendaten (Überschrift)";
			mFName13 = "Anlagendaten (Wert)";
			mFName14 = "Inbetriebnahme (von)";
			mFName15 = "Inbetriebnahme (bis)";
			mFName16 = "Garantie (bis)";
			mFName17 = "Monteur";
			mFName18 = "";
			mFName19 = "";
			mFName20 = "";
			mFWert1 = "";
			mFWert2 = "";
			mFWert3 = "";
			mFWert4 = "";
			mFWert5 = "";
			mFWert6 = "";
			mFWert7 = "";
			mFWert8 = "";
			mFWert9 = "";
			mFWert10 = "";
			mFWert11 = "";
			mFWert12 = "";
			mFWert13 = "";
			mFWert14 = "";
			mFWert15 = "";
			mFWert16 = "";
			mFWert17 = "";
			mFWert18 = "";
			mFWert19 = "";
			mFWert20 = "";
			iconPath = BSH.Main.GetIconPath();
		}





		private fm002709_code ThisObject()
		{
			return this;
		}

		public override int GetFormNo()
		{
			return 2709;
		}

		/// <summary>
		/// Configures the form for one of two modes. With parameters it is a modal picker, with
		/// accept and insert enabled and save and print disabled. Without parameters it is a
		/// browser with print and delete enabled. The toolbar is created before the grid is set up.
		/// </summary>
		public override void OnInit()
		{
			// SetTo is never given a positive value here, so the grid opens on the first record in
			// key 4 order through GoTop.
			int SetTo = 0;
			SetTo = 0;
			if (FORM.ParamExists)
			{
				FORM.SubFormVisible = false;
				bModal = true;
			}
			else
			{
				bModal = false;
			}
			FORM.CreateToolbar();
			Toolbar = FORM.Toolbar;
			Toolbar.UpdateControls();
			Toolbar.FocusControl = 2001;
			// Control 2002 is the hit counter; "Alle" means no search or filter restricts the
			// grid.
			Toolbar.SetControlText(2002, "Alle");
			FORM.AcceptEnabled = bModal;
			FORM.InsertEnabled = false;
			FORM.DeleteEnabled = true;
			FORM.SaveEnabled = false;
			FORM.PrintEnabled = true;
			if (FORM.ParamExists)
			{
				FORM.SaveEnabled = false;
				FORM.PrintEnabled = false;
				FORM.InsertEnabled = true;
			}
			if (FORM.SetupGrid())
			{
				DATA.CurrentKey = 4;
				if (SetTo > 0)
				{
					DATA.SeekTo(SetTo);
				}
				else
				{
					DATA.GoTop();
				}
				FORM.DlgPages = "(auto)";
			}
		}

		/// <summary>
		/// Detaches the toolbar subform, closes the temp tables and releases the helpers that
		/// DalriRioMain created.
		/// </summary>
		public override void OnExit()
		{
			FORM.SetSubForm("", 0, 0);
			BSH.CloseTable(mATempTableName);
			BSH.CloseTable("tmpTurnus01");
			oWartStamm = null;
			oWartungA = null;
			oQfwHelper = null;
		}

		public void UpdateSubform()
		{
			if (FORM.SubFormPresent)
			{ 
			    FORM.SubForm.UpdateControls();
			}
		}

		/// <summary>
		/// Refreshes the status text, which GetStatusText returns as a fixed string, and the
		/// toolbar controls each time the grid moves to another record.
		/// </summary>
		public override void Grid_OnRecordChange()
		{
			FORM.StatusText = GetStatusText();
			UpdateSubform();
		}

		public override void Grid_OnAfterDelete()
		{
			Grid_OnRecordChange();
		}

		/// <summary>
		/// Looks up the object of the current Anlage by its 8-digit ObjektId and opens the object
		/// editor with both record numbers. Nothing happens without a current record or when the
		/// object is not found.
		/// </summary>
		public override void Grid_OnProperties()
		{
			IWartungsObjekte objrec = Create_WartungsObjekte();
			if (DATA.Recno > 0 && objrec.FindFirst(SYSTEM.FormatLong(Data.m_ObjektId, 8), 8))
			{
				oWartStamm.ObjektBearbeiten(objrec.Recno, DATA.Recno);
			}
		}

		public override void Grid_OnPrint()
		{
			OnCmdPrint();
		}

		/// <summary>
		/// Acts only on a double-click in column 2002. In picker mode with accept enabled it
		/// returns just this one record in Param and closes the dialog. Without parameters it opens
		/// the object editor through Grid_OnProperties.
		/// </summary>
		public override void Grid_OnDblClk()
		{
			if (DATA.CurrentColumn != 2002)
			{
				return ;
			}
			IsaLongList idlist = Create_LongList();
			if (FORM.GridVisible && Data.Recno > 0)
			{
				// Commits pending grid edits before the record is handed back or edited elsewhere.
				DATA.Update();
				if (FORM.ParamExists)
				{
					if (FORM.AcceptEnabled)
					{
						Param.m_Success = true;
						idlist.Insert(DATA.Recno);
						Param.m_List = idlist;
					}
				}
				else
				{
					Grid_OnProperties();
				}
				if (bModal && FORM.AcceptEnabled)
				{
					FORM.EndModal();
				}
			}
		}

		public override void OnCmdInsert()
		{
			if (FORM.InsertEnabled && FORM.GridVisible)
			{
				DATA.Insert();
			}
		}

		public override void OnCmdDelete()
		{
			if (FORM.DeleteEnabled && FORM.GridVisible)
			{
				DATA.Delete();
			}
		}

		/// <summary>
		/// Offers a print menu built from the Berichte records whose number starts with "27",
		/// keeping only 2706 and 2722. Choice 2706 flags the records to print and passes the active
		/// filter values as text. Choice 2722 calls its report without parameters. Cancel (100) and
		/// any other result do nothing.
		/// </summary>
		public override void OnCmdPrint()
		{
			string bsMaske = "";
			int nResult = 0;
			IBerichte berrec = Create_Berichte();
			// The records to print are the grid's marked records; when none are marked, the
			// temp-table selection from GetMarkedList is used instead.
			IsaLongList idlist = (IsaLongList)DATA.MarkedList;
			if (idlist.Count == 0)
			{
				idlist = GetMarkedList();
			}
			IWartungsAnlagen AnlRec = Create_WartungsAnlagen();
			bsMaske = "";
			// With both reports present the menu string becomes "2706 2706   <title>;2722 2722
			// <title>;-;100 Abbrechen;", where "-" adds a separator before the cancel entry.
			berrec.FindFirst("27", 2);
			while (berrec.Recno > 0 && CVbsBase.Left(berrec.m_Nr, 2) == "27")
			{
				if (berrec.m_Nr == "2706" || berrec.m_Nr == "2722")
				{
					bsMaske = bsMaske + berrec.m_Nr + " " + berrec.m_Nr + "   " + berrec.m_Titel + ";";
				}
				berrec.GoNext();
			}
			bsMaske = bsMaske + "-;100 Abbrechen;";
			if (FORM.PrintEnabled)
			{
				nResult = GetMenuChoice(bsMaske);
				if (nResult == 2706)
				{
					// Clears o_KzMark by repeatedly finding a record with the value 1 on key 3.
					// The loop ends only when FindFirst finds no further match, so each Update
					// must take the cleared record out of that key match.
					AnlRec.CurrentKey = 3;
					while (AnlRec.FindFirst(SYSTEM.FormatLong(1, 1), 1))
					{
						AnlRec.o_KzMark = 0;
						AnlRec.Update();
					}
					int i = 0;
					// Sets the flag again only for the record numbers in idlist, so report 2706
					// sees exactly the chosen records.
					for (i = 0; i <= idlist.Count - 1; i++)
					{
						idlist.CurrPos = i;
						AnlRec.SeekTo(idlist.Value);
						AnlRec.o_KzMark = 1;
						AnlRec.Update();
					}
					// Builds "Label = value##" pairs for each non-empty filter value; some labels
					// differ from mFName. For example, mFWert5 "ABC" with all other values empty
					// gives the report argument " pFilter=Objekt = ABC##;".
					string sFilter = "";
					if (mFWert1 != "")
					{
						sFilter = sFilter + "Wartungsdatum (von) = " + mFWert1 + "##";
					}
					if (mFWert2 != "")
					{
						sFilter = sFilter + "Wartungsdatum (bis) = " + mFWert2 + "##";
					}
					if (mFWert3 != "")
					{
						sFilter = sFilter + "Abrechnungsdatum (von) = " + mFWert3 + "##";
					}
					if (mFWert4 != "")
					{
						sFilter = sFilter + "Abrechnungsdatum (bis) = " + mFWert4 + "##";
					}
					if (mFWert5 != "")
					{
						sFilter = sFilter + "Objekt = " + mFWert5 + "##";
					}
					if (mFWert6 != "")
					{
						sFilter = sFilter + "Kunde = " + mFWert6 + "##";
					}
					if (mFWert7 != "")
					{
						sFilter = sFilter + "Standort = " + mFWert7 + "##";
					}
					if (mFWert8 != "")
					{
						sFilter = sFilter + "Vertrag = " + mFWert8 + "##";
					}
					if (mFWert9 != "")
					{
						sFilter = sFilter + "Mieter = " + mFWert9 + "##";
					}
					if (mFWert10 != "")
					{
						sFilter = sFilter + "Anlagentyp = " + mFWert10 + "##";
					}
					if (mFWert11 != "")
					{
						sFilter = sFilter + "Anlagenteil = " + mFWert11 + "##";
					}
					if (mFWert12 != "")
					{
						sFilter = sFilter + "Teildimension = " + mFWert12 + "##";
					}
					if (mFWert13 != "")
					{
						sFilter = sFilter + "Dimensionswert = " + mFWert13 + "##";
					}
					if (mFWert14 != "")
					{
						sFilter = sFilter + "Inbetriebnahme (von) = " + mFWert14 + "##";
					}
					if (mFWert15 != "")
					{
						sFilter = sFilter + "Inbetriebnahme (bis) = " + mFWert15 + "##";
					}
					if (mFWert16 != "")
					{
						sFilter = sFilter + "Garantie (bis) = " + mFWert16 + "##";
					}
					if (mFWert17 != "")
					{
						sFilter = sFilter + "Monteur = " + mFWert17 + "##";
					}
					BSH.ReportCall(this, 2706, " pFilter=" + sFilter + ";");
					return ;
				}
				if (nResult == 2722)
				{
					BSH.ReportCall(this, 2722, "");
					return ;
				}
			}
		}

		/// <summary>
		/// In picker mode, shows how many Anlagen the temp-table selection holds. Yes stores that
		/// list in Param. No closes the dialog without setting m_Success. Cancel returns and leaves
		/// the dialog open. Without a current record the question is skipped, and a modal dialog
		/// still closes.
		/// </summary>
		public override void OnCmdAccept()
		{
			string Answer = "";
			if (FORM.AcceptEnabled && FORM.GridVisible && Data.Recno > 0)
			{
				DATA.Update();
				if (FORM.ParamExists)
				{
					IsaLongList idlist = GetMarkedList();
					// The count is formatted to width 4 and then left-trimmed, so 3 selected
					// Anlagen show as "3".
					Answer = Confirm("YesNoCancel", "Es sind " + CVbsBase.LTrim(SYSTEM.FormatLong(idlist.Count, 4)) + " Anlagen ausgewählt. Übernehmen ?");
					switch (Answer)
					{
						case "Cancel":
							return;
						case "Yes":
							Param.m_Success = true;
							Param.m_List = idlist;
							break;
						default:
							break;
					}
				}
			}
			if (bModal)
			{
				FORM.EndModal();
			}
		}

		/// <summary>
		/// Puts the cursor in the selection column 2008 whenever the grid gets focus.
		/// </summary>
		public override void Grid_OnSetFocus()
		{
			DATA.CurrentColumn = 2008;
		}

		/// <summary>
		/// Clicking the header of column 2002 or 2008 toggles the whole selection. If the temp
		/// table has any rows, all are deleted. Otherwise it is filled with the marked records when
		/// only marked records are shown, or with every record when not.
		/// </summary>
		public override void Grid_OnHdrClk()
		{
			IWartungsAnlagen AnlRec = Create_WartungsAnlagen();
			IsaLongList AnlList = (IsaLongList)DATA.MarkedList;
			ItmpWart AnlTmp = new CtmpWart(BSH.CreateRecord(mATempTableName));
			int nDifferent = 0;
			if (DATA.CurrentColumn == 2002 || DATA.CurrentColumn == 2008)
			{
				WaitCount++;
				AnlTmp.GoTop();
				if (AnlTmp.Recno > 0)
				{
					// Deletes the current row and returns to the top each time until the table is
					// empty.
					while (AnlTmp.Recno > 0)
					{
						AnlTmp.Delete();
						AnlTmp.GoTop();
					}
				}
				else
				{
					if (DATA.MarkedOnly)
					{
						int i = 0;
						for (i = 0; i <= AnlList.Count - 1; i++)
						{
							AnlList.CurrPos = i;
							AnlRec.SeekTo(AnlList.Value);
							// Skips ids that already have a row, so each Anlage appears at most
							// once; the SeekTo(0), set id, Insert sequence is the same one used
							// wherever a temp row is added.
							if (AnlTmp.FindFirst(SYSTEM.FormatLong(AnlRec.m_Ident, 8), 8) == false)
							{
								AnlTmp.SeekTo(0);
								AnlTmp.o_AnlagenId = AnlRec.m_Ident;
								AnlTmp.Insert();
							}
						}
					}
					else
					{
						nDifferent = 0;
						AnlRec.GoTop();
						// nDifferent holds the previous record number, so the scan also stops if
						// GoNext leaves the cursor on the same record.
						while (AnlRec.Recno > 0 && AnlRec.Recno != nDifferent)
						{
							nDifferent = AnlRec.Recno;
							if (AnlTmp.FindFirst(SYSTEM.FormatLong(AnlRec.m_Ident, 8), 8) == false)
							{
								AnlTmp.SeekTo(0);
								AnlTmp.o_AnlagenId = AnlRec.m_Ident;
								AnlTmp.Insert();
							}
							AnlRec.GoNext();
						}
					}
				}
				WaitCount--;
				DATA.GoTop();
			}
		}

		/// <summary>
		/// Runs the search posted by OnClick_Toolbar_C2004, using the stored text rather than
		/// reading the edit control again.
		/// </summary>
		public void SearchDataToolbar()
		{
			OnSearchData(mToSearch);
		}

		/// <summary>
		/// Applies the filter values from page 2712. With every value empty it shows all records.
		/// Otherwise it makes one pass to count records for the progress bar and a second pass to
		/// test each record against all non-empty criteria. It marks the records that pass and
		/// shows only those.
		/// </summary>
		private void SetFilterDaten()
		{
			IWartungsPositionen Posrec = Create_WartungsPositionen();
			IWartungsObjekte Objrec = Create_WartungsObjekte();
			IAdressen dstrec = Create_Adressen();
			IWartungsVertraege VTrec = Create_WartungsVertraege();
			IWartungsTypen typrec = Create_WartungsTypen();
			IWartungsTurnus TRec = Create_WartungsTurnus();
			IWartungsDimensionen Dimrec = Create_WartungsDimensionen();
			IWartungsAnlagen Anlrec = Create_WartungsAnlagen();
			string sWert = "";
			bool bTreffer = false;
			string sDatum1 = "";
			string sDatum2 = "";
			string sDatum3 = "";
			string sDatum4 = "";
			int nGesamt = 0;
			int nZaehler = 0;
			int nGefunden = 0;
			if (mFWert1 == "" && mFWert2 == "" && mFWert3 == "" && mFWert4 == "" && mFWert5 == "" && mFWert6 == "" && mFWert7 == "" && mFWert8 == "" && mFWert9 == "" && mFWert10 == "" && mFWert11 == "" && mFWert12 == "" && mFWert13 == "" && mFWert14 == "" && mFWert15 == "" && mFWert16 == "" && mFWert17 == "" && mFWert18 == "" && mFWert19 == "" && mFWert20 == "")
			{
				DATA.MarkedOnly = false;
				FORM.Toolbar.SetControlText(2002, "Alle");
				DATA.GoTop();
				return ;
			}
			// Calls SetRecordMarked(0, false) and turns off MarkedOnly before the scan, so the
			// marks set below come from this run.
			DATA.SetRecordMarked(0, false);
			DATA.MarkedOnly = false;
			BSH.BreakStart(this, true);
			WaitCount++;
			Anlrec.CurrentKey = 4;
			nGesamt = 0;
			nZaehler = 0;
			nGefunden = 0;
			BSH.BreakText = "Datensätze zählen...";
			Anlrec.GoTop();
			while (Anlrec.Recno > 0)
			{
				nGesamt++;
				Anlrec.GoNext();
			}
			BSH.BreakText = "Filterdaten anwenden...";
			Anlrec.GoTop();
			while (Anlrec.Recno > 0)
			{
				nZaehler++;
				// Integer percentage, for example 50 of 200 records gives 25; nGesamt is non-zero
				// whenever this loop runs, because both loops stop on the same empty table.
				BSH.BreakPercent = 100 * nZaehler / nGesamt;
				// Criteria are combined with AND: bTreffer starts true and any failing criterion
				// sets it false, and nothing sets it back to true.
				bTreffer = true;
				if (mFWert1 != "")
				{
					sWert = mFWert1;
					// Dates are compared as strings after reordering dd.mm.yyyy into yyyymmdd,
					// which makes string order match date order. A record whose own date is empty
					// or has year 0000 or 1900 fails the criterion.
					sDatum1 = BSH.DateStr(CVbsBase.Left(Anlrec.m_Naechste, 10));
					sDatum2 = BSH.DateStr(CVbsBase.Left(sWert, 10));
					if (sDatum1 != "" && CVbsBase.Right(sDatum1, 4) != "0000" && CVbsBase.Right(sDatum1, 4) != "1900")
					{
						sDatum3 = CVbsBase.Right(sDatum1, 4) + CVbsBase.Right(CVbsBase.Left(sDatum1, 5), 2) + CVbsBase.Left(sDatum1, 2);
						sDatum4 = CVbsBase.Right(sDatum2, 4) + CVbsBase.Right(CVbsBase.Left(sDatum2, 5), 2) + CVbsBase.Left(sDatum2, 2);
						// The "von" bounds reject dates before the filter value and the "bis"
						// bounds reject dates after it, so both ends are inclusive.
						if (StringCompare(sDatum3, sDatum4) < 0)
						{
							bTreffer = false;
						}
					}
					else
					{
						bTreffer = false;
					}
				}
				if (mFWert2 != "")
				{
					sWert = mFWert2;
					sDatum1 = BSH.DateStr(CVbsBase.Left(Anlrec.m_Naechste, 10));
					sDatum2 = BSH.DateStr(CVbsBase.Left(sWert, 10));
					if (sDatum1 != "" && CVbsBase.Right(sDatum1, 4) != "0000" && CVbsBase.Right(sDatum1, 4) != "1900")
					{
						sDatum3 = CVbsBase.Right(sDatum1, 4) + CVbsBase.Right(CVbsBase.Left(sDatum1, 5), 2) + CVbsBase.Left(sDatum1, 2);
						sDatum4 = CVbsBase.Right(sDatum2, 4) + CVbsBase.Right(CVbsBase.Left(sDatum2, 5), 2) + CVbsBase.Left(sDatum2, 2);
						if (StringCompare(sDatum3, sDatum4) > 0)
						{
							bTreffer = false;
						}
					}
					else
					{
						bTreffer = false;
					}
				}
				if (mFWert3 != "")
				{
					sWert = mFWert3;
					sDatum1 = BSH.DateStr(CVbsBase.Left(Anlrec.m_RechDatum, 10));
					sDatum2 = BSH.DateStr(CVbsBase.Left(sWert, 10));
					if (sDatum1 != "" && CVbsBase.Right(sDatum1, 4) != "0000" && CVbsBase.Right(sDatum1, 4) != "1900")
					{
						sDatum3 = CVbsBase.Right(sDatum1, 4) + CVbsBase.Right(CVbsBase.Left(sDatum1, 5), 2) + CVbsBase.Left(sDatum1, 2);
						sDatum4 = CVbsBase.Right(sDatum2, 4) + CVbsBase.Right(CVbsBase.Left(sDatum2, 5), 2) + CVbsBase.Left(sDatum2, 2);
						if (StringCompare(sDatum3, sDatum4) < 0)
						{
							bTreffer = false;
						}
					}
					else
					{
						bTreffer = false;
					}
				}
				if (mFWert4 != "")
				{
					sWert = mFWert4;
					sDatum1 = BSH.DateStr(CVbsBase.Left(Anlrec.m_RechDatum, 10));
					sDatum2 = BSH.DateStr(CVbsBase.Left(sWert, 10));
					if (sDatum1 != "" && CVbsBase.Right(sDatum1, 4) != "0000" && CVbsBase.Right(sDatum1, 4) != "1900")
					{
						sDatum3 = CVbsBase.Right(sDatum1, 4) + CVbsBase.Right(CVbsBase.Left(sDatum1, 5), 2) + CVbsBase.Left(sDatum1, 2);
						sDatum4 = CVbsBase.Right(sDatum2, 4) + CVbsBase.Right(CVbsBase.Left(sDatum2, 5), 2) + CVbsBase.Left(sDatum2, 2);
						if (StringCompare(sDatum3, sDatum4) > 0)
						{
							bTreffer = false;
						}
					}
					else
					{
						bTreffer = false;
					}
				}
				if (mFWert5 != "")
				{
					sWert = mFWert5;
					Objrec.CurrentKey = 0;
					if (Objrec.FindFirst(SYSTEM.FormatLong(Anlrec.m_ObjektId, 8), 8))
					{
						// Text criteria are case-insensitive substring tests; InStr returns 0 when
						// the text is absent, so the record fails only if no listed field contains
						// it.
						if (CVbsBase.InStr(CVbsBase.UCase(Objrec.m_Nr), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(Objrec.m_Bez1), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(Objrec.m_Bez2), CVbsBase.UCase(sWert)) == 0)
						{
							bTreffer = false;
						}
					}
					else
					{
						bTreffer = false;
					}
				}
				if (mFWert6 != "")
				{
					sWert = mFWert6;
					Objrec.CurrentKey = 0;
					dstrec.CurrentKey = 0;
					if (Objrec.FindFirst(SYSTEM.FormatLong(Anlrec.m_ObjektId, 8), 8))
					{
						// The customer is reached through the object's KdNr in Adressen on a
						// 15-character key. A missing object or address fails the criterion.
						if (dstrec.FindFirst(CVbsBase.KeyStr(Objrec.m_KdNr, 15), 15))
						{
							if (CVbsBase.InStr(CVbsBase.UCase(dstrec.m_DESTDEBNR), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(dstrec.m_Name1), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(dstrec.m_Name2), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(dstrec.m_Strasse), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(dstrec.m_Plz), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(dstrec.m_Ort), CVbsBase.UCase(sWert)) == 0)
							{
								bTreffer = false;
							}
						}
						else
						{
							bTreffer = false;
						}
					}
					else
					{
						bTreffer = false;
					}
				}
				if (mFWert7 != "")
				{
					sWert = mFWert7;
					Objrec.CurrentKey = 0;
					dstrec.CurrentKey = 0;
					if (Objrec.FindFirst(SYSTEM.FormatLong(Anlrec.m_ObjektId, 8), 8))
					{
						// Same test as the customer criterion, but the address comes from the
						// object's Standort.
						if (dstrec.FindFirst(CVbsBase.KeyStr(Objrec.m_Standort, 15), 15))
						{
							if (CVbsBase.InStr(CVbsBase.UCase(dstrec.m_DESTDEBNR), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(dstrec.m_Name1), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(dstrec.m_Name2), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(dstrec.m_Strasse), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(dstrec.m_Plz), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(dstrec.m_Ort), CVbsBase.UCase(sWert)) == 0)
							{
								bTreffer = false;
							}
						}
						else
						{
							bTreffer = false;
						}
					}
					else
					{
						bTreffer = false;
					}
				}
				if (mFWert8 != "")
				{
					sWert = mFWert8;
					Objrec.CurrentKey = 0;
					VTrec.CurrentKey = 0;
					if (Objrec.FindFirst(SYSTEM.FormatLong(Anlrec.m_ObjektId, 8), 8))
					{
						// The contract criterion has three modes. 1, J or JA requires a contract
						// id, and 0, N or NEIN requires none. Any other value must occur in the
						// contract number, or be a date that is not after the contract end.
						if (CVbsBase.UCase(sWert) == "1" || CVbsBase.UCase(sWert) == "J" || CVbsBase.UCase(sWert) == "JA" || CVbsBase.UCase(sWert) == "0" ||
							CVbsBase.UCase(sWert) == "N" || CVbsBase.UCase(sWert) == "NEIN")
						{
							if (CVbsBase.UCase(sWert) == "1" || CVbsBase.UCase(sWert) == "J" || CVbsBase.UCase(sWert) == "JA")
							{
								if (Objrec.m_VertragId == 0)
								{
									bTreffer = false;
								}
							}
							if ((CVbsBase.UCase(sWert) == "0" || CVbsBase.UCase(sWert) == "N" || CVbsBase.UCase(sWert) == "NEIN") && Objrec.m_VertragId != 0)
							{
								bTreffer = false;
							}
						}
						else if (VTrec.FindFirst(SYSTEM.FormatLong(Objrec.m_VertragId, 8), 8))
						{
							if (CVbsBase.InStr(CVbsBase.UCase(VTrec.m_Nr), CVbsBase.UCase(sWert)) == 0)
							{
								// This date branch runs only when the value is not in the contract
								// number. A value that is not a date, or a year of 1900 or 0000 on
								// either side, rejects the record.
								if (TestIsDate(sWert) && CVbsBase.Right(BSH.DateStr(sWert), 4) != "1900" && CVbsBase.Right(BSH.DateStr(VTrec.m_Ende), 4) != "1900" && CVbsBase.Right(BSH.DateStr(sWert), 4) != "0000" && CVbsBase.Right(BSH.DateStr(VTrec.m_Ende), 4) != "0000")
								{
									sDatum1 = BSH.DateStr(sWert);
									sDatum2 = BSH.DateStr(VTrec.m_Ende);
									sDatum3 = CVbsBase.Right(sDatum1, 4) + CVbsBase.Right(CVbsBase.Left(sDatum1, 5), 2) + CVbsBase.Left(sDatum1, 2);
									sDatum4 = CVbsBase.Right(sDatum2, 4) + CVbsBase.Right(CVbsBase.Left(sDatum2, 5), 2) + CVbsBase.Left(sDatum2, 2);
									if (StringCompare(sDatum3, sDatum4) > 0)
									{
										bTreffer = false;
									}
								}
								else
								{
									bTreffer = false;
								}
							}
						}
						else
						{
							bTreffer = false;
						}
					}
					else
					{
						bTreffer = false;
					}
				}
				if (mFWert9 != "")
				{
					sWert = mFWert9;
					dstrec.CurrentKey = 0;
					// The tenant address is found directly from the Anlage's m_Mieter field.
					if (dstrec.FindFirst(CVbsBase.KeyStr(Anlrec.m_Mieter, 15), 15))
					{
						if (CVbsBase.InStr(CVbsBase.UCase(dstrec.m_DESTDEBNR), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(dstrec.m_Name1), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(dstrec.m_Name2), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(dstrec.m_Strasse), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(dstrec.m_Plz), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(dstrec.m_Ort), CVbsBase.UCase(sWert)) == 0)
						{
							bTreffer = false;
						}
					}
					else
					{
						bTreffer = false;
					}
				}
				if (mFWert10 != "")
				{
					sWert = mFWert10;
					typrec.CurrentKey = 0;
					if (typrec.FindFirst(SYSTEM.FormatLong(Anlrec.m_AnlTyp, 8), 8))
					{
						if (CVbsBase.InStr(CVbsBase.UCase(typrec.m_Nr), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(typrec.m_Bez1), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(typrec.m_Bez2), CVbsBase.UCase(sWert)) == 0)
						{
							bTreffer = false;
						}
					}
					else
					{
						bTreffer = false;
					}
				}
				if (mFWert11 != "")
				{
					sWert = mFWert11;
					Posrec.CurrentKey = 2;
					// Searches positions on key 2 by 8-digit Anlagen id plus the value padded to
					// 42 characters. The search length of 50 covers the whole composed key, so
					// this is a key match and not a substring test.
					if (Posrec.FindFirst(SYSTEM.FormatLong(Anlrec.m_Ident, 8) + CVbsBase.KeyStr(sWert, 42), 50) == false)
					{
						bTreffer = false;
					}
				}
				if (mFWert12 != "")
				{
					sWert = mFWert12;
					Dimrec.CurrentKey = 1;
					// Dimension headings (key 1) and values (key 2) use the same 8 + 40 = 48
					// character key match.
					if (Dimrec.FindFirst(SYSTEM.FormatLong(Anlrec.m_Ident, 8) + CVbsBase.KeyStr(sWert, 40), 48) == false)
					{
						bTreffer = false;
					}
				}
				if (mFWert13 != "")
				{
					sWert = mFWert13;
					Dimrec.CurrentKey = 2;
					if (Dimrec.FindFirst(SYSTEM.FormatLong(Anlrec.m_Ident, 8) + CVbsBase.KeyStr(sWert, 40), 48) == false)
					{
						bTreffer = false;
					}
				}
				if (mFWert14 != "")
				{
					sWert = mFWert14;
					sDatum1 = BSH.DateStr(CVbsBase.Left(Anlrec.m_Inbetrieb, 10));
					sDatum2 = BSH.DateStr(CVbsBase.Left(sWert, 10));
					if (sDatum1 != "" && CVbsBase.Right(sDatum1, 4) != "0000" && CVbsBase.Right(sDatum1, 4) != "1900")
					{
						sDatum3 = CVbsBase.Right(sDatum1, 4) + CVbsBase.Right(CVbsBase.Left(sDatum1, 5), 2) + CVbsBase.Left(sDatum1, 2);
						sDatum4 = CVbsBase.Right(sDatum2, 4) + CVbsBase.Right(CVbsBase.Left(sDatum2, 5), 2) + CVbsBase.Left(sDatum2, 2);
						if (StringCompare(sDatum3, sDatum4) < 0)
						{
							bTreffer = false;
						}
					}
					else
					{
						bTreffer = false;
					}
				}
				if (mFWert15 != "")
				{
					sWert = mFWert15;
					sDatum1 = BSH.DateStr(CVbsBase.Left(Anlrec.m_Inbetrieb, 10));
					sDatum2 = BSH.DateStr(CVbsBase.Left(sWert, 10));
					if (sDatum1 != "" && CVbsBase.Right(sDatum1, 4) != "0000" && CVbsBase.Right(sDatum1, 4) != "1900")
					{
						sDatum3 = CVbsBase.Right(sDatum1, 4) + CVbsBase.Right(CVbsBase.Left(sDatum1, 5), 2) + CVbsBase.Left(sDatum1, 2);
						sDatum4 = CVbsBase.Right(sDatum2, 4) + CVbsBase.Right(CVbsBase.Left(sDatum2, 5), 2) + CVbsBase.Left(sDatum2, 2);
						if (StringCompare(sDatum3, sDatum4) > 0)
						{
							bTreffer = false;
						}
					}
					else
					{
						bTreffer = false;
					}
				}
				if (mFWert16 != "")
				{
					sWert = mFWert16;
					// The warranty criterion has only an upper bound: a warranty date after the
					// value fails.
					sDatum1 = BSH.DateStr(CVbsBase.Left(Anlrec.m_Garantie, 10));
					sDatum2 = BSH.DateStr(CVbsBase.Left(sWert, 10));
					if (sDatum1 != "" && CVbsBase.Right(sDatum1, 4) != "0000" && CVbsBase.Right(sDatum1, 4) != "1900")
					{
						sDatum3 = CVbsBase.Right(sDatum1, 4) + CVbsBase.Right(CVbsBase.Left(sDatum1, 5), 2) + CVbsBase.Left(sDatum1, 2);
						sDatum4 = CVbsBase.Right(sDatum2, 4) + CVbsBase.Right(CVbsBase.Left(sDatum2, 5), 2) + CVbsBase.Left(sDatum2, 2);
						if (StringCompare(sDatum3, sDatum4) > 0)
						{
							bTreffer = false;
						}
					}
					else
					{
						bTreffer = false;
					}
				}
				if (mFWert17 != "")
				{
					sWert = mFWert17;
					dstrec.CurrentKey = 6;
					// Searches addresses on key 6 by the prefix " 4" plus the 4-character Monteur
					// key, a length of 2 + 4 = 6. The record passes when the value occurs in Annr
					// or Name1.
					if (dstrec.FindFirst(" 4" + CVbsBase.KeyStr(Anlrec.m_Monteur, 4), 6))
					{
						if (CVbsBase.InStr(CVbsBase.UCase(dstrec.m_Annr), CVbsBase.UCase(sWert)) == 0 && CVbsBase.InStr(CVbsBase.UCase(dstrec.m_Name1), CVbsBase.UCase(sWert)) == 0)
						{
							bTreffer = false;
						}
					}
					else
					{
						bTreffer = false;
					}
				}
				if (bTreffer)
				{
					DATA.SetRecordMarked(Anlrec.Recno, true);
					nGefunden++;
				}
				Anlrec.GoNext();
			}
			// Shows only the marked records, puts their count in the hit counter, and reports
			// "found of total" in the progress box before closing it.
			DATA.MarkedOnly = true;
			FORM.Toolbar.SetControlText(2002, CVbsBase.LTrim(SYSTEM.FormatLong(((IsaLongList)DATA.MarkedList).Count, 4)));
			DATA.GoTop();
			WaitCount--;
			BSH.BreakText = CVbsBase.CStr(nGefunden) + " von " + CVbsBase.CStr(nGesamt) + " Datensätzen wurden markiert.";
			BSH.BreakPercent = 100;
			BSH.BreakExit(true);
		}

		/// <summary>
		/// The three timer helpers do nothing when the subform has no timer control with that id.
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

		public string GetStatusText()
		{
			return "kein Status";
		}

		/// <summary>
		/// Deletes the current Anlage through WartStamm after three checks: deleting is enabled,
		/// the user confirms, and m_Vorgemerkt is zero. A non-zero value shows a message and keeps
		/// the record.
		/// </summary>
		public override bool Grid_OnDeleteRecord()
		{
			if (FORM.DeleteEnabled == false)
			{
				return false;
			}
			if (AskDelete("Anlage löschen?") == false)
			{
				return false;
			}
			if (SYSTEM.CastLong(Data.m_Vorgemerkt) != 0)
			{
				Confirm("", "Diese Anlage ist in Arbeit.");
				return false;
			}
			oWartungA.DeleteAnlagenRec(Data.m_Ident);
			return true;
		}

		/// <summary>
		/// Works only in picker mode. It creates a new object and then a new Anlage under it, moves
		/// the grid there, and makes the new id the only temp row for that id. It then runs
		/// OnCmdAccept so the user can confirm the selection. The method returns false on every
		/// path.
		/// </summary>
		public override bool Grid_OnInsertRecord()
		{
			int nRecno = 0;
			if (FORM.InsertEnabled == false)
			{
				return false;
			}
			if (!bModal)
			{
				return false;
			}
			IWartungsObjekte ObjRec = Create_WartungsObjekte();
			ItmpWart AnlTempRec = new CtmpWart(BSH.CreateRecord(mATempTableName));
			nRecno = oWartungA.InitNewObjektRec("", true);
			if (nRecno > 0)
			{
				ObjRec.SeekTo(nRecno);
				nRecno = oWartungA.InitNewAnlagenRec(ObjRec.m_Ident, null);
				if (nRecno > 0)
				{
					DATA.Focus = true;
					DATA.SeekTo(nRecno);
					// Deletes any existing rows for this id first, so the insert below leaves
					// exactly one.
					while (AnlTempRec.FindFirst(SYSTEM.FormatLong(Data.m_Ident, 8), 8))
					{
						AnlTempRec.Delete();
					}
					AnlTempRec.SeekTo(0);
					AnlTempRec.o_AnlagenId = Data.m_Ident;
					AnlTempRec.Insert();
					DATA.Refresh();
					OnCmdAccept();
				}
			}
			return false;
		}

		public override string Grid_GenKeyPrefix()
		{
			return "";
		}

		/// <summary>
		/// Shows only rows whose x_Nr is not empty; GetMarkedList applies a matching test on m_Nr.
		/// </summary>
		public override bool Grid_RecordFilter()
		{
			return Data.x_Nr != "";
		}

		/// <summary>
		/// An input in column 2008 toggles the current Anlage in the selection: existing rows for
		/// its id are all deleted, otherwise one row is added. It always returns true.
		/// </summary>
		public override bool Grid_OnValidate()
		{
			ItmpWart AnlTempRec = new CtmpWart(BSH.CreateRecord(mATempTableName));
			if (DATA.InputCol == 2008)
			{
				if (AnlTempRec.FindFirst(SYSTEM.FormatLong(Data.m_Ident, 8), 8))
				{
					while (AnlTempRec.FindFirst(SYSTEM.FormatLong(Data.m_Ident, 8), 8))
					{
						AnlTempRec.Delete();
					}
				}
				else
				{
					AnlTempRec.SeekTo(0);
					AnlTempRec.o_AnlagenId = Data.m_Ident;
					AnlTempRec.Insert();
				}
			}
			return true;
		}

		/// <summary>
		/// Re-reads luSo only when its DESTDEBNR differs from the object's Standort; the object
		/// itself comes from the luObjekt cache.
		/// </summary>
		public IAdressen luStandort(int mObjektId)
		{
			if (luSo.m_DESTDEBNR != luObjekt(mObjektId).m_Standort)
			{
				luSo.FindFirst(CVbsBase.KeyStr(luObjekt(mObjektId).m_Standort, 15), 15);
			}
			return luSo;
		}

		public IAdressen luKunde(int mObjektId)
		{
			if (luKnd.m_DESTDEBNR != luObjekt(mObjektId).m_KdNr)
			{
				luKnd.FindFirst(CVbsBase.KeyStr(luObjekt(mObjektId).m_KdNr, 15), 15);
			}
			return luKnd;
		}

		/// <summary>
		/// Supplies the text of computed grid columns by id, using the cached lookups for the row's
		/// object, contract and tenant. Ids not listed return "".
		/// </summary>
		public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
		{
			string result = "";
			switch (nColId)
			{
				case 2003:
					result = luKunde(Data.x_ObjektId).m_Name1;
					break;
				case 2004:
					result = luStandort(Data.x_ObjektId).m_Name1;
					break;
				case 2005:
					result = luStandort(Data.x_ObjektId).m_Strasse;
					// An empty site street falls back to the customer's street.
					if (result == "")
					{
						result = luKunde(Data.x_ObjektId).m_Strasse;
					}
					break;
				case 2006:
					result = luObjekt(Data.x_ObjektId).m_Nr;
					break;
				case 2008:
					result = "0";
					// Column 2008 shows "1" when the row's id has a row in the temp table and "0"
					// otherwise.
					if (BSH.CreateRecord(mATempTableName).FindFirst(SYSTEM.FormatLong(Data.x_Ident, 8), 8))
					{
						result = "1";
					}
					break;
				case 2009:
					// The concatenation always contains the space, so an empty site postcode and
					// town gives " ", and that is the case that triggers the fallback to the
					// customer's address.
					result = CVbsBase.RTrim(CVbsBase.Left(luStandort(Data.x_ObjektId).m_Plz, 8)) + " " + luStandort(Data.x_ObjektId).m_Ort;
					if (result == "" || result == " ")
					{
						result = CVbsBase.RTrim(CVbsBase.Left(luKunde(Data.x_ObjektId).m_Plz, 8)) + " " + luKunde(Data.x_ObjektId).m_Ort;
					}
					break;
				case 2010:
					result = luVertrag(luObjekt(Data.x_ObjektId).m_VertragId).m_Nr;
					break;
				case 2011:
					result = iconPath + "16wartu.ico";
					break;
				case 2012:
					result = luMieter(Data.x_Mieter).m_Name1;
					break;
				case 2013:
					result = luMieter(Data.x_Mieter).m_Strasse;
					break;
				case 2014:
					result = luMieter(Data.x_Mieter).m_Plz + " " + luMieter(Data.x_Mieter).m_Ort;
					break;
				case 2015:
					result = luMieter(Data.x_Mieter).m_Telefon1;
					break;
				case 2016:
					result = BSH.DateStr(luVertrag(luObjekt(Data.x_ObjektId).m_VertragId).m_Ende);
					// A zero contract end date is formatted as "00.00.0000" and shown empty.
					if (result == "00.00.0000")
					{
						result = "";
					}
					break;
				case 2017:
					result = luKunde(Data.x_ObjektId).m_Telefon1;
					break;
				case 2018:
					result = luKunde(Data.x_ObjektId).m_Telefon2;
					break;
			}
			return result;
		}

		/// <summary>
		/// Keeps luObj on the last requested object and searches by the 8-digit id only when the id
		/// changes.
		/// </summary>
		public IWartungsObjekte luObjekt(int mObjektId)
		{
			if (luObj.m_Ident != mObjektId)
			{
				luObj.FindFirst(SYSTEM.FormatLong(mObjektId, 8), 8);
			}
			return luObj;
		}

		/// <summary>
		/// Empty text clears the search, keeps the current record, shows "Alle" and returns 9999.
		/// Otherwise it returns the match count from MatchQfw: a positive count shows only the
		/// matches and puts the count in the toolbar, and 0 beeps and shows "-0-". WaitCount is
		/// decremented before each of the three returns.
		/// </summary>
		public int OnSearchData(string szText)
		{
			int funcResult = 0;
			funcResult = 0;
			WaitCount++;
			if (CVbsBase.Len(szText) == 0)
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
				funcResult = 9999;
				WaitCount--;
				return funcResult;
			}
			funcResult = oQfwHelper.MatchQfw(DATA, szText, 0, false);
			if (0 < funcResult)
			{
				DATA.MarkedOnly = true;
				DATA.GoTop();
				FORM.Toolbar.SetControlText(2002, CVbsBase.LTrim(SYSTEM.FormatLong(funcResult, 4)));
				WaitCount--;
				return funcResult;
			}
			FORM.Beep();
			FORM.Toolbar.SetControlText(2002, "-0-");
			funcResult = 0;
			WaitCount--;
			return funcResult;
		}

		/// <summary>
		/// Turns the temp-table selection into grid record numbers. Each AnlagenId is looked up on
		/// key 0, and Anlagen that are missing or have a blank number are skipped. A duplicate temp
		/// row would add its record number twice.
		/// </summary>
		public IsaLongList GetMarkedList()
		{
			IsaLongList result;
			IWartungsAnlagen Anlrec = Create_WartungsAnlagen();
			ItmpWart AnlTempRec = new CtmpWart(BSH.CreateRecord(mATempTableName));
			int nRecno = 0;
			result = Create_LongList();
			nRecno = 0;
			AnlTempRec.GoTop();
			// The nRecno check ends the walk if GoNext leaves the cursor on the same row.
			while (AnlTempRec.Recno > 0 && nRecno != AnlTempRec.Recno)
			{
				nRecno = AnlTempRec.Recno;
				Anlrec.CurrentKey = 0;
				if (Anlrec.FindFirst(SYSTEM.FormatLong(AnlTempRec.m_AnlagenId, 8), 8) && CVbsBase.LTrim(Anlrec.m_Nr) != "")
				{
					result.Insert(Anlrec.Recno);
				}
				AnlTempRec.GoNext();
			}
			return result;
		}

		public IWartungsVertraege luVertrag(int mVertragId)
		{
			if (luVer.m_Ident != mVertragId)
			{
				luVer.FindFirst(SYSTEM.FormatLong(mVertragId, 8), 8);
			}
			return luVer;
		}

		/// <summary>
		/// Zero becomes an empty string; any other value is formatted to width 10 with 2 decimals
		/// and left-trimmed.
		/// </summary>
		public string GetTextFromDouble(double mDouble)
		{
			string result = "";
			if (mDouble == 0)
			{
				result = "";
			}
			else
			{
				result = CVbsBase.LTrim(SYSTEM.FormatDouble(mDouble, 10, 2));
			}
			return result;
		}

		/// <summary>
		/// Zero becomes an empty string; any other value is formatted to width 8 and left-trimmed.
		/// </summary>
		public string GetTextFromLong(int mLong)
		{
			string result = "";
			if (mLong == 0)
			{
				result = "";
			}
			else
			{
				result = CVbsBase.LTrim(SYSTEM.FormatLong(mLong, 8));
			}
			return result;
		}

		/// <summary>
		/// Uses the same cached record as luKunde, keyed by the tenant number padded to 15
		/// characters.
		/// </summary>
		public IAdressen luMieter(string MietNr)
		{
			if (luKnd.m_DESTDEBNR != MietNr)
			{
				luKnd.FindFirst(CVbsBase.KeyStr(MietNr, 15), 15);
			}
			return luKnd;
		}

		/// <summary>
		/// Returns true only when BSH.DateStr gives back the input unchanged, meaning the text is
		/// already in DateStr's own date form.
		/// </summary>
		public bool TestIsDate(string cToTest)
		{
			bool result = false;
			string sDate = "";
			sDate = CVbsBase.CStr(cToTest);
			if (BSH.DateStr(sDate) == sDate)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Attaches the toolbar subform to the form and refreshes its controls.
		/// </summary>
		public void OnSelect_Toolbar()
		{
			FORM.SetSubForm("Toolbar", 0, 0);
			UpdateSubform();
		}


		public object Source_Toolbar_C2001()
		{
			return mToSearch;
		}

		/// <summary>
		/// Reads up to 50 characters and upper-cases and right-trims them. Only when the text
		/// changes does it set the timer interval to 50 and start the timer. The search itself runs
		/// later, from the timer's click handler.
		/// </summary>
		public void OnChange_Toolbar_C2001()
		{
			string bsToSearch = "";
			bsToSearch = CVbsBase.UCase(CVbsBase.RTrim(FORM.Toolbar.GetControlText(2001, 50)));
			if (bsToSearch != mToSearch)
			{
				mToSearch = bsToSearch;
				TimerControl_SetIntervall(Toolbar, 2004, 50);
				TimerControl_Start(Toolbar, 2004);
			}
		}


		/// <summary>
		/// Returns an empty source; the counter's text is set directly through SetControlText by
		/// the search and filter code.
		/// </summary>
		public object Source_Toolbar_C2002()
		{
			return "";
		}


		public void OnValidate_Toolbar_C2002()
		{
		}


		public object Source_Toolbar_C2004()
		{
			return "";
		}


		/// <summary>
		/// Stops the timer so the search runs once, then posts SearchDataToolbar as a form event
		/// instead of searching inside the timer callback.
		/// </summary>
		public void OnClick_Toolbar_C2004()
		{
			TimerControl_Stop(Toolbar, 2004);
			FORM.PostEvent("SearchDataToolbar");
		}


		public object Source_Toolbar_C2003()
		{
			return "";
		}

		/// <summary>
		/// Sends all labels and current filter values to modal page 2712. Only on success does it
		/// copy the 20 values back and apply them with SetFilterDaten; on cancel the previous
		/// filter stays in force.
		/// </summary>
		public void OnClick_Toolbar_C2003()
		{
			fm002712_parameters PageParam = new fm002712_parameters();
			PageParam.m_Success = false;
			PageParam.m_FName1 = mFName1;
			PageParam.m_FName2 = mFName2;
			PageParam.m_FName3 = mFName3;
			PageParam.m_FName4 = mFName4;
			PageParam.m_FName5 = mFName5;
			PageParam.m_FName6 = mFName6;
			PageParam.m_FName7 = mFName7;
			PageParam.m_FName8 = mFName8;
			PageParam.m_FName9 = mFName9;
			PageParam.m_FName10 = mFName10;
			PageParam.m_FName11 = mFName11;
			PageParam.m_FName12 = mFName12;
			PageParam.m_FName13 = mFName13;
			PageParam.m_FName14 = mFName14;
			PageParam.m_FName15 = mFName15;
			PageParam.m_FName16 = mFName16;
			PageParam.m_FName17 = mFName17;
			PageParam.m_FName18 = mFName18;
			PageParam.m_FName19 = mFName19;
			PageParam.m_FName20 = mFName20;
			PageParam.m_FWert1 = mFWert1;
			PageParam.m_FWert2 = mFWert2;
			PageParam.m_FWert3 = mFWert3;
			PageParam.m_FWert4 = mFWert4;
			PageParam.m_FWert5 = mFWert5;
			PageParam.m_FWert6 = mFWert6;
			PageParam.m_FWert7 = mFWert7;
			PageParam.m_FWert8 = mFWert8;
			PageParam.m_FWert9 = mFWert9;
			PageParam.m_FWert10 = mFWert10;
			PageParam.m_FWert11 = mFWert11;
			PageParam.m_FWert12 = mFWert12;
			PageParam.m_FWert13 = mFWert13;
			PageParam.m_FWert14 = mFWert14;
			PageParam.m_FWert15 = mFWert15;
			PageParam.m_FWert16 = mFWert16;
			PageParam.m_FWert17 = mFWert17;
			PageParam.m_FWert18 = mFWert18;
			PageParam.m_FWert19 = mFWert19;
			PageParam.m_FWert20 = mFWert20;
			RunModalPage(2712, PageParam);
			if (PageParam.m_Success)
			{
				mFWert1 = PageParam.m_FWert1;
				mFWert2 = PageParam.m_FWert2;
				mFWert3 = PageParam.m_FWert3;
				mFWert4 = PageParam.m_FWert4;
				mFWert5 = PageParam.m_FWert5;
				mFWert6 = PageParam.m_FWert6;
				mFWert7 = PageParam.m_FWert7;
				mFWert8 = PageParam.m_FWert8;
				mFWert9 = PageParam.m_FWert9;
				mFWert10 = PageParam.m_FWert10;
				mFWert11 = PageParam.m_FWert11;
				mFWert12 = PageParam.m_FWert12;
				mFWert13 = PageParam.m_FWert13;
				mFWert14 = PageParam.m_FWert14;
				mFWert15 = PageParam.m_FWert15;
				mFWert16 = PageParam.m_FWert16;
				mFWert17 = PageParam.m_FWert17;
				mFWert18 = PageParam.m_FWert18;
				mFWert19 = PageParam.m_FWert19;
				mFWert20 = PageParam.m_FWert20;
				SetFilterDaten();
			}
		}

		/// <summary>
		/// Builds the subform only for the name "Toolbar" and returns null for any other name.
		/// </summary>
		public override ICraftsSubForm CreateSubFormByName(string bsName)
		{
			if (bsName == "Toolbar")
			{
				return CreateSubForm_Toolbar();
			}
			return null;
		}

		public override string GetAutoDlgPages()
		{
			return "";
		}


		/// <summary>
		/// Adds the label, search box, hit counter, timer and filter button in that order. Each
		/// control is created only if OnBeforeCreateSubFormControl allows it, and
		/// OnAfterCreateSubFormControl receives the finished instance.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Toolbar()
		{
			ICraftsSubForm oSubForm = FORM.Create_SubForm("Toolbar");

			// craftsBase.Interfaces.IVbsStatic instance Toolbar.C1001 (Label)
			if (OnBeforeCreateSubFormControl(oSubForm, 1001))
			{
				IVbsStatic oInst = Create_Toolbar_IVbsStatic_1001();
				oSubForm.AddControl(oInst);
				OnAfterCreateSubFormControl(oSubForm, 1001, oInst);
			}

			// craftsBase.Interfaces.IVbsEdit instance Toolbar.C2001 (Textfeld)
			if (OnBeforeCreateSubFormControl(oSubForm, 2001))
			{
				IVbsEdit oInst = Create_Toolbar_IVbsEdit_2001();
				oSubForm.AddControl(oInst);
				OnAfterCreateSubFormControl(oSubForm, 2001, oInst);
			}

			// craftsBase.Interfaces.IVbsEdit instance Toolbar.C2002 (Text)
			if (OnBeforeCreateSubFormControl(oSubForm, 2002))
			{
				IVbsEdit oInst = Create_Toolbar_IVbsEdit_2002();
				oSubForm.AddControl(oInst);
				OnAfterCreateSubFormControl(oSubForm, 2002, oInst);
			}

			// craftsBase.Interfaces.IVbsTimerControl instance Toolbar.C2004 (Zeitgeber)
			if (OnBeforeCreateSubFormControl(oSubForm, 2004))
			{
				IVbsTimerControl oInst = Create_Toolbar_IVbsTimerControl_2004();
				oSubForm.AddControl(oInst);
				OnAfterCreateSubFormControl(oSubForm, 2004, oInst);
			}

			// craftsBase.Interfaces.IVbsIconButton instance Toolbar.C2003 (Icon-Knopf)
			if (OnBeforeCreateSubFormControl(oSubForm, 2003))
			{
				IVbsIconButton oInst = Create_Toolbar_IVbsIconButton_2003();
				oSubForm.AddControl(oInst);
				OnAfterCreateSubFormControl(oSubForm, 2003, oInst);
			}


			return oSubForm;
		}

		private IVbsStatic Create_Toolbar_IVbsStatic_1001()
		{
			IVbsStatic oInst;

			// Toolbar.C1001 (Label)
			{
				// IVbsStatic C1001: configure static control
				oInst = FORM.Create_IVbsStatic("C1001");
				oInst.Text = "Suchen nach";
				oInst.x = 4;
				oInst.y = 5;
				oInst.cx = 40;
				oInst.cy = 8;
				oInst.Visible = true;
				oInst.Enabled = true;
				oInst.InputType = craftsInputType.Static;
			}

			return oInst;
		}

		private IVbsEdit Create_Toolbar_IVbsEdit_2001()
		{
			IVbsEdit oInst;

			// Toolbar.C2001 (Textfeld)
			{
				// IVbsEdit C2001: configure edit control
				oInst = FORM.Create_IVbsEdit("C2001");
				oInst.Text = "mToSearch";
				oInst.x = 50;
				oInst.y = 3;
				oInst.cx = -48;
				oInst.cy = 12;
				oInst.Visible = true;
				oInst.Enabled = true;
				oInst.TabStop = true;

				// The box shows mToSearch through OnGetSource, and every edit goes to
				// OnChange_Toolbar_C2001.
				oInst.OnGetSource += (() => Source_Toolbar_C2001());

				oInst.OnChange += (() => OnChange_Toolbar_C2001());
			}

			return oInst;
		}

		private IVbsEdit Create_Toolbar_IVbsEdit_2002()
		{
			IVbsEdit oInst;

			// Toolbar.C2002 (Text)
			{
				// IVbsEdit C2002: configure edit control
				oInst = FORM.Create_IVbsEdit("C2002");
				oInst.Text = "Treffer";
				oInst.x = -32;
				oInst.y = 3;
				oInst.cx = 30;
				oInst.cy = 12;
				oInst.Visible = true;
				// The counter is disabled and has no tab stop, so it only displays what the search
				// and filter code write to it.
				oInst.Enabled = false;
				oInst.TabStop = false;
				oInst.BackColor = 14869204;

				oInst.OnGetSource += (() => Source_Toolbar_C2002());

				oInst.OnValidate2 += (() => OnValidate_Toolbar_C2002());
			}

			return oInst;
		}

		private IVbsTimerControl Create_Toolbar_IVbsTimerControl_2004()
		{
			IVbsTimerControl oInst;

			// Toolbar.C2004 (Zeitgeber)
			{
				// IVbsTimerControl C2004: configure time control
				oInst = FORM.Create_IVbsTimerControl("C2004");
				oInst.Text = "Zeitgeber";
				oInst.x = 86;
				oInst.y = 16;
				oInst.cx = 46;
				oInst.cy = 14;
				// The timer is not shown; it only raises OnClick, which drives the delayed search.
				oInst.Visible = false;
				oInst.Enabled = true;
				oInst.TabStop = false;

				oInst.OnClick += (() => OnClick_Toolbar_C2004());
			}

			return oInst;
		}

		private IVbsIconButton Create_Toolbar_IVbsIconButton_2003()
		{
			IVbsIconButton oInst;

			// Toolbar.C2003 (Icon-Knopf)
			{
				// ICraftsControl C2003: configure (custom) control
				oInst = FORM.Create_IVbsIconButton("C2003");
				oInst.Text = "..\\icons\\32search.ico";
				oInst.Tooltip = "Daten filtern";
				oInst.x = -46;
				oInst.y = 3;
				oInst.cx = 12;
				oInst.cy = 12;
				oInst.Visible = true;
				oInst.Enabled = true;
				oInst.TabStop = true;

				// Clicking the search icon opens the filter page through OnClick_Toolbar_C2003.
				oInst.OnClick += (() => OnClick_Toolbar_C2003());
			}

			return oInst;
		}
	}
}
