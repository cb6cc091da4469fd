/*
 * Runs a grid form over the ARTIKELDIMENSIONSTYPEN table, with a sub-grid of ARTIKELDIMENSIONEN
 * rows for the selected type and a toolbar search box. DalriRioMain sets up the form and fills the
 * tables from text files while they are empty. OnInit then picks modal mode when dialog parameters
 * exist and positions the grid. Inserting a type adds four default dimension rows, and deleting
 * one removes all rows under its five-character number. In modal mode, accept or double-click
 * writes the chosen record back into the caller's parameter record and ends the dialog.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using craftsMgt.saScriptLib;
using craftsReport.Interfaces;
using saRecordLib;
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace dalririo.translated
{
	[ComVisible(true)]
	[Guid("7435426D-10C0-4B3A-9CA3-BF800004B531")]
	[ClassInterface(ClassInterfaceType.None)]
	public class fm002702_code : CVbsFormModule, Ifm002702_code
	{
		/// <summary>
		/// Typed wrapper over DATA, built on first access by Data and then reused for the life of
		/// the form.
		/// </summary>
		IArtikelDimensionsTypen m_DataProxy;

		public fm002702_code(CVbsBsh param_Bsh) : base(param_Bsh) { }
		IArtikelDimensionsTypen Data
		{
			get
			{
				if (m_DataProxy == null)
				{
					m_DataProxy = new CArtikelDimensionsTypen((IsaRecord)DATA);
				}
				return m_DataProxy;
			}
		}
		/// <summary>
		/// Only meaningful when FORM.ParamExists is true, since it casts the caller's PARAM object.
		/// </summary>
		CVbsDialogParameters Param
		{
			get => (CVbsDialogParameters)PARAM;
		}

		/// <summary>
		/// Set in OnInit: true when the form was opened with dialog parameters. It decides whether
		/// accept and double-click end the dialog.
		/// </summary>
		bool bModal { get; set; }
		ICraftsSubForm Toolbar { get; set; }
		/// <summary>
		/// Upper-cased, right-trimmed search text from the toolbar edit, which is also that edit's
		/// source.
		/// </summary>
		string mToSearch { get; set; }
		/// <summary>
		/// Separate record used only for searching, so DATA moves only once a match is found.
		/// </summary>
		IArtikelDimensionsTypen mRecSearch { get; set; }
		WartStamm oWartung { get; set; }

		public override void DalriRioMain()
		{
			mToSearch = "";
			mRecSearch = Create_ArtikelDimensionsTypen();

			FORM.Messages = true;
			FORM.Profile = "..\\VBS\\FM002702.ini";
			FORM.GridColors = true;
			FORM.ValidateGrid = true;
			FORM.TableName = "ARTIKELDIMENSIONSTYPEN";
			FORM.GridName = "ARTIKELDIMENSIONSTYPEN";
			FORM.RecordFilter = false;
			FORM.KeyFilterLen = 0;
			FORM.SubFormVisible = true;
			FORM.GridVisible = true;
			FORM.PageTitles = "Page1001=Dimensionen;";

			// Runs on every start, but each import stops early once its table already holds a
			// record.
			TestDataPresent();
			oWartung = new WartStamm(this);
		}

		fm002702_code ThisObject()
		{
			return this;
		}

		public override int GetFormNo()
		{
			return 2702;
		}

		public override void OnInit()
		{
			// When a caller passes parameters, its current record number is kept so the grid opens
			// on that record.
			int SaveRecno = 0;
			SaveRecno = 0;
			if (FORM.ParamExists)
			{
				bModal = true;
				SaveRecno = Param.m_Data.Recno;
			}
			else
			{
				bModal = false;
			}
			FORM.CreateToolbar();
			Toolbar = FORM.Toolbar;
			Toolbar.UpdateControls();
			// Accept is offered only in modal mode, where there is a caller to return a choice to.
			FORM.AcceptEnabled = bModal;
			FORM.InsertEnabled = true;
			FORM.DeleteEnabled = true;
			FORM.SaveEnabled = false;
			FORM.PrintEnabled = false;
			if (FORM.SetupGrid())
			{
				// Key 0 is selected before positioning: SeekTo when a caller record is known,
				// otherwise GoTop.
				DATA.CurrentKey = 0;
				if (SaveRecno > 0)
				{
					DATA.SeekTo(SaveRecno);
				}
				else
				{
					DATA.GoTop();
				}
				FORM.DlgPages = "(auto)";
			}
		}

		public override void OnExit()
		{
			// Detaches the active subform before the maintenance helper is released.
			FORM.SetSubForm("", 0, 0);
			oWartung = null;
		}

		public void UpdateSubform()
		{
			// Call UpdateControls() on subform
			if (FORM.SubFormPresent)
				FORM.SubForm.UpdateControls();
		}

		public override void Grid_OnRecordChange()
		{
			// Called when record changed from a grid indicated by FORM.Gridname.

			FORM.StatusText = GetStatusText();
			UpdateSubform();
		}

		public override void Grid_OnAfterDelete()
		{
			// Called when record deleted from a grid indicated by FORM.Gridname.

			Grid_OnRecordChange();
		}

		/// <summary>
		/// Double-click picks the record in modal mode and opens its properties otherwise.
		/// </summary>
		public override void Grid_OnDblClk()
		{
			// Called when double click occured on a grid indicated by FORM.Gridname.

			if (bModal)
			{
				OnCmdAccept();
			}
			else
			{
				Grid_OnProperties();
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

		public override void OnCmdAccept()
		{
			// Writes back only when a record is positioned (Recno > 0). Param.m_Success is set
			// only on that path, yet a modal dialog ends in either case.
			if (FORM.AcceptEnabled && FORM.GridVisible && ((IsaRecord)Data).Recno > 0)
			{
				DATA.Update();
				if (FORM.ParamExists)
				{
					Param.m_Data.SeekTo(DATA.Recno);
					Param.m_Success = true;
				}
			}
			if (bModal)
			{
				FORM.EndModal();
			}
		}

		/// <summary>
		/// Each phase opens a text file whose first line is a column header, parses each following
		/// line against it, and inserts rows whose key is not yet present. An empty line ends the
		/// phase. If the first file cannot be opened or its table is not empty, the method returns,
		/// so the second file is skipped too.
		/// </summary>
		public void TestDataPresent()
		{
			IsaTextFile f;
			string ImportHeader = "";
			string ImportLine = "";

			// Prüfen, ob erste Datei vorseitig geladen werden muss
			f = Create_TextFile();
			f.FileName = BSH.Main.GetDefDataPath() + "ArtikelDimensionsTypen.txt";
			f.OEMCode = true;
			if (!f.Open(false))
			{
				return;
			}
			IArtikelDimensionsTypen DimsTyp = Create_ArtikelDimensionsTypen();
			((IsaRecord)DimsTyp).CurrentKey=0;
			((IsaRecord)DimsTyp).GoTop();
			if (((IsaRecord)DimsTyp).Recno > 0)
			{
				// schon da -> Ende
				f.Close();
				return;
			}

			// Importdateien vorsehen und laden
			IArtikelDimensionsTypen RecBuf = DimsTyp.CreateNewInstance();
			// WaitCount is raised only after the early returns and lowered after Close, so each
			// increment is matched.
			WaitCount++;
			ImportHeader = f.NextLine;
			ImportLine = f.NextLine;
			while (ImportLine != "")
			{
				((IsaRecord)DimsTyp).SeekTo(0);
				if (((IsaRecord)DimsTyp).ScanImportLine(ImportLine, ImportHeader, 9, false))
				{
					// The lookup runs on a second instance so DimsTyp keeps the parsed values. A
					// line whose five-character type number already exists is not inserted.
					if (!((IsaRecord)RecBuf).FindFirst(KeyStr(DimsTyp.m_Nr, 5), 5))
					{
						((IsaRecord)DimsTyp).Insert();
					}
				}
				ImportLine = f.NextLine;
			}
			f.Close();
			WaitCount--;


			// Prüfen, ob zweite Datei vorseitig geladen werden muss
			f.FileName = BSH.Main.GetDefDataPath() + "ArtikelDimensionen.txt";
			f.OEMCode = true;
			if (!f.Open(false))
			{
				return;
			}
			IArtikelDimensionen DimsSpec = Create_ArtikelDimensionen();;
			((IsaRecord)DimsSpec).CurrentKey=0;
			((IsaRecord)DimsSpec).GoTop();
			if (((IsaRecord)DimsSpec).Recno > 0)
			{
				// schon da -> Ende
				f.Close();
				return;
			}

			// Importdateien vorsehen und laden
			IArtikelDimensionen Rec2Buf = DimsSpec.CreateNewInstance();
			WaitCount++;
			ImportHeader = f.NextLine;
			ImportLine = f.NextLine;
			while (ImportLine != "")
			{
				((IsaRecord)DimsSpec).SeekTo(0);
				if (((IsaRecord)DimsSpec).ScanImportLine(ImportLine, ImportHeader, 9, false))
				{
					// Key is the five-character type number followed by the three-character
					// running number, 5 + 3 = 8 characters matched.
					if (!((IsaRecord)Rec2Buf).FindFirst(KeyStr(DimsSpec.m_Nr, 5) + KeyStr(DimsSpec.m_LfdNr, 3), 8))
					{
						((IsaRecord)DimsSpec).Insert();
					}
				}
				ImportLine = f.NextLine;
			}
			f.Close();
			WaitCount--;

		}

		public string GetStatusText()
		{
			// Return text for statusbar.
			return "kein Status";
		}

		/// <summary>
		/// Returns false when deletion is disabled or the user declines. Otherwise it repeats
		/// FindFirst on the type's five-character number and deletes each ArtikelDimensionen row
		/// found until none is left, then returns true.
		/// </summary>
		public override bool Grid_OnDeleteRecord()
		{
			IsaRecord pOrdArtKomp;

			if (!FORM.DeleteEnabled) return false;
			if (!AskDelete("")) return false;
			pOrdArtKomp = BSH.CreateRecord("ArtikelDimensionen");
			while (pOrdArtKomp.FindFirst(KeyStr(Data.m_Nr, 5), 5))
			{
				pOrdArtKomp.Delete();
			}
			return true;
		}

		/// <summary>
		/// InitNewDimTypenRec returns the new type's record number, and values of 0 or less skip
		/// all follow-up. Rows 001 to 004 are inserted only where missing, so repeated calls add no
		/// duplicates. The grid then moves to the new type. The method returns false because
		/// mFocusNewRecord is never changed.
		/// </summary>
		public override bool Grid_OnInsertRecord()
		{
			int iRecNoDT = 0;
			bool mFocusNewRecord = false;

			// init the new record
			iRecNoDT = oWartung.InitNewDimTypenRec(true);
			if (iRecNoDT > 0)
			{
				IArtikelDimensionsTypen pDT = Create_ArtikelDimensionsTypen();
				IArtikelDimensionen pD = Create_ArtikelDimensionen();
				((IsaRecord)pDT).SeekTo(iRecNoDT);
				// Searches the eight-character key of type number plus running number "001".
				if (!((IsaRecord)pD).FindFirst(KeyStr(pDT.m_Nr, 5) + "001", 8) )
				{
					pD.o_Nr = pDT.m_Nr;
					pD.o_LfdNr = "001";
					pD.o_Bez = "Hersteller";
					((IsaRecord)pD).Insert();
				}
				if (!((IsaRecord)pD).FindFirst(KeyStr(pDT.m_Nr, 5) + "002", 8))
				{
					pD.o_Nr = pDT.m_Nr;
					pD.o_LfdNr = "002";
					pD.o_Bez = "Typ";
					((IsaRecord)pD).Insert();
				}
				if (!((IsaRecord)pD).FindFirst(KeyStr(pDT.m_Nr, 5) + "003", 8))
				{
					pD.o_Nr = pDT.m_Nr;
					pD.o_LfdNr = "003";
					pD.o_Bez = "Baujahr";
					((IsaRecord)pD).Insert();
				}
				if (!((IsaRecord)pD).FindFirst(KeyStr(pDT.m_Nr, 5) + "004", 8))
				{
					pD.o_Nr = pDT.m_Nr;
					pD.o_LfdNr = "004";
					pD.o_Bez = "Serien-Nr.";
					((IsaRecord)pD).Insert();
				}

				DATA.SeekTo(((IsaRecord)pDT).Recno);
			}
			return mFocusNewRecord;
		}

		public override string Grid_GenKeyPrefix()
		{
			return "";
		}

		public override bool Grid_RecordFilter()
		{
			return false;
		}

		/// <summary>
		/// Input columns 1000 to 1999 map to field index InputCol - 1000, e.g. 1003 gives field 3.
		/// Columns from 2000 up are rejected. The value is stored with Set and the subform is
		/// refreshed.
		/// </summary>
		public override bool Grid_OnValidate()
		{
			string FldName = "";
			bool isValid;

			if (DATA.InputCol >= 2000) return false;
			FldName = DATA.FieldName(DATA.InputCol - 1000);
			object InputValue = DATA.InputText;
			((IsaRecord)Data).Set(FldName, ref InputValue);
			isValid = true;
			UpdateSubform();
			return isValid;
		}

		public string CalcUserCol_Page1001_C2001(object oCtl, int nColID)
		{
			// Wraps the grid row in a typed record, or passes null when there is no row.
			return private_CalcUserCol_Page1001_C2001(oCtl != null ? new CArtikelDimensionen(((IsaRecord)oCtl).innerRecord) : null, nColID);
		}

		string private_CalcUserCol_Page1001_C2001(IArtikelDimensionen oCtl, int nColID)
		{
			string result = null;
			// Label is "Column " followed by nColID formatted by SYSTEM.FormatLong with width 4.
			result = "Column " + SYSTEM.FormatLong(nColID, 4);
			return result;
		}

		public void OnSelect_Page1001()
		{
			FORM.SetSubForm("Page1001", 0, 0);
			UpdateSubform(); // set column headers
		}

		/// <summary>
		/// Supplies the current type's five-character key. With the sub-grid's KeyFilterLen of 5,
		/// this limits the sub-grid to that type's rows.
		/// </summary>
		public object Source_Page1001_C2001()
		{
			return KeyStr(Data.m_Nr, 5);
		}

		public bool Enable_Page1001_C2001()
		{
			// Sub-grid is enabled only while a type record is positioned.
			return DATA.Recno > 0;
		}

		public void OnValidate_Page1001_C2001()
		{
			string sFieldName = "";
			IsaGridRecord oGrid;
			IArtikelDimensionen oCtl;

			// Uses the same InputCol - 1000 field mapping as Grid_OnValidate, then Update stores
			// the row immediately.
			oGrid = GetSubFormGrid(2001);
			oCtl = new CArtikelDimensionen((IsaRecord)oGrid);
			sFieldName = ((IsaRecord)oCtl).FieldName(oGrid.InputCol - 1000);
			object InputValue = oGrid.InputText;
			((IsaRecord)oCtl).Set(sFieldName, ref InputValue);
			oGrid.Update();
		}

		public bool OnInsert_Page1001_C2001()
		{
			IArtikelDimensionen oCtl;
			IArtikelDimensionen oX;
			bool result = true;
			oCtl = new CArtikelDimensionen((IsaRecord)GetSubFormGrid(2001));
			// FindLast on a separate instance finds the highest running number under the current
			// type. If no row is found, m_LfdNr is empty and numbering starts at "001". Otherwise
			// the new row gets IncString of the last value.
			oX = oCtl.CreateNewInstance();
			((IsaRecord)oX).FindLast(KeyStr(Data.m_Nr, 5), 5);
			if (oX.m_LfdNr == "")
			{
				oCtl.x_LfdNr = "001";
			}
			else
			{
				oCtl.x_LfdNr = IncString(oX.m_LfdNr);
			}
			oCtl.x_Nr = Data.m_Nr;
			return result;
		}

		public bool OnDelete_Page1001_C2001()
		{
			return AskDelete("");
		}

		public void OnSelect_Toolbar()
		{
			FORM.SetSubForm("Toolbar", 0, 0);
			UpdateSubform();
		}

		public object Source_Toolbar_C2001()
		{
			return mToSearch;
		}

		public void OnChange_Toolbar_C2001()
		{
			int idx = 0;
			int BLen = 0;
			// Reads up to 50 characters from the edit. Empty input returns without moving the
			// grid.
			mToSearch = UCase(RTrim(Toolbar.GetControlText(2001, 50)));
			BLen = LEN(mToSearch);
			if (BLen == 0)
			{
				return;
			}
			idx = 0;
			// Tries each key of the search record in index order as a prefix match of BLen
			// characters, e.g. input "ab " gives "AB" with length 2. The first hit switches DATA
			// to that key and record. If no key matches, the form beeps.
			while (idx < ((IsaRecord)mRecSearch).KeyCount)
			{
				((IsaRecord)mRecSearch).CurrentKey = idx;
				if (((IsaRecord)mRecSearch).FindFirst(mToSearch, BLen))
				{
					DATA.CurrentKey = idx;
					DATA.SeekTo(((IsaRecord)mRecSearch).Recno);
					return;
				}
				idx = idx + 1;
			}
			FORM.Beep();
		}

		public object Source_Toolbar_C2002()
		{
			return "";
		}

		public void OnValidate_Toolbar_C2002()
		{
		}

		public override ICraftsSubForm CreateSubFormByName(string bsName)
		{
			// Maps subform names to their builders. Unknown names yield null.
			switch (bsName)
			{
				case "Page1001":
					return CreateSubForm_Page1001();
				case "Toolbar":
					return CreateSubForm_Toolbar();
							default:
				return null;
			}
		}

		public override string GetAutoDlgPages()
		{
			// Only Page1001 takes part in the automatic dialog pages.
			return
				"Page1001;"
				+ "";
		}

		ICraftsSubForm CreateSubForm_Page1001()
		{
			ICraftsSubForm result = null;
			ICraftsControl ctl = null;
			result = FORM.Create_SubForm("Page1001");
			if (OnBeforeCreateSubFormControl(result, 2001))
			{
				ctl = Create_Page1001_IVbsSubFormGrid_2001();
				result.AddControl(ctl);
				OnAfterCreateSubFormControl(result, 2001, ctl);
			}
			return result;
		}

		IVbsSubFormGrid Create_Page1001_IVbsSubFormGrid_2001()
		{
			IVbsSubFormGrid result = null;
			result = FORM.Create_IVbsSubFormGrid("C2001");
			result.Text = "..\\VBS\\FM002702.ini;Page1001;C2001;";
			result.x = 2;
			result.y = 2;
			result.cx = -2;
			result.cy = -2;
			result.Visible = true;
			result.Enabled = true;
			result.TabStop = true;
			result.TableName = "ARTIKELDIMENSIONEN";
			result.CurrentKey = 0;
			// With key 0, the sub-grid shows only rows whose first five key characters equal the
			// value from Source_Page1001_C2001.
			result.KeyFilterLen = 5;
			result.InvertOrder = false;
			result.OnDesign += OnDesignGridLayout;
			result.OnCalcUserColumn += CalcUserCol_Page1001_C2001;
			result.OnInsert += OnInsert_Page1001_C2001;
			result.OnDelete += OnDelete_Page1001_C2001;
			result.OnGetSource += Source_Page1001_C2001;
			result.OnGetEnabled += Enable_Page1001_C2001;
			result.OnValidate2 += OnValidate_Page1001_C2001;
			result.OnAfterInit();
			return result;
		}

		ICraftsSubForm CreateSubForm_Toolbar()
		{
			ICraftsSubForm result = null;
			ICraftsControl ctl = null;
	
			result = FORM.Create_SubForm("Toolbar");
			if (OnBeforeCreateSubFormControl(result, 1001))
			{
				ctl = Create_Toolbar_IVbsStatic_1001();
				result.AddControl(ctl);
				OnAfterCreateSubFormControl(result, 1001, ctl);
			}
			if (OnBeforeCreateSubFormControl(result, 2001))
			{
				ctl = Create_Toolbar_IVbsEdit_2001();
				result.AddControl(ctl);
				OnAfterCreateSubFormControl(result, 2001, ctl);
			}
			if (OnBeforeCreateSubFormControl(result, 2002))
			{
				ctl = Create_Toolbar_IVbsEdit_2002();
				result.AddControl(ctl);
				OnAfterCreateSubFormControl(result, 2002, ctl);
			}
			return result;
		}

		IVbsStatic Create_Toolbar_IVbsStatic_1001()
		{
			IVbsStatic result = null;
			result = FORM.Create_IVbsStatic("C1001");
			result.Text = "Suchen nach";
			result.x = 4;
			result.y = 5;
			result.cx = 40;
			result.cy = 8;
			result.Visible = true;
			result.Enabled = true;
			result.InputType = craftsInputType.Static;
			return result;
		}

		IVbsEdit Create_Toolbar_IVbsEdit_2001()
		{
			IVbsEdit result = null;
			result = FORM.Create_IVbsEdit("C2001");
			result.Text = "mToSearch";
			result.x = 50;
			result.y = 3;
			result.cx = -34;
			result.cy = 12;
			result.Visible = true;
			result.Enabled = true;
			result.TabStop = true;
			result.OnGetSource += Source_Toolbar_C2001;
			result.OnChange += OnChange_Toolbar_C2001;
			return result;
		}

		IVbsEdit Create_Toolbar_IVbsEdit_2002()
		{
			IVbsEdit result = null;
			result = FORM.Create_IVbsEdit("C2002");
			result.Text = "Treffer";
			result.x = -32;
			result.y = 3;
			result.cx = 30;
			result.cy = 12;
			result.Visible = true;
			// Display-only hit field: disabled, no tab stop, and its source always returns an
			// empty string.
			result.Enabled = false;
			result.TabStop = false;
			result.BackColor = 14869204;
			result.OnGetSource += Source_Toolbar_C2002;
			result.OnValidate2 += OnValidate_Toolbar_C2002;
			return result;
		}

	}
}
