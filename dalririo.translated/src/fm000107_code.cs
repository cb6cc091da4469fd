/*
 * Runs a record form over the MENGENEINHEITEN table. It has a main grid whose inserts and record
 * filter use numbers below 100, a toolbar subform with a search box that searches as the user
 * types, and a Page001 subform with a second grid whose inserts get numbers of 100 and up.
 * DalriRioMain configures the form. OnInit chooses modal mode when dialog parameters are present
 * and positions the cursor, and the grid and command callbacks then work on DATA. Inserts in both
 * grids prompt for a name, refuse one whose six-character search key already exists, and compute
 * the next number. In modal use, accepting moves the caller's parameter record onto the chosen row
 * and ends the dialog.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase;
using craftsBase.Modules;
using craftsBase.Interfaces;
using craftsMgt.Database;
using saRecordLib;

namespace dalririo.translated
{
	/// <summary>
	/// COM-visible with no generated class interface, so COM clients reach it through
	/// Ifm000107_code.
	/// </summary>
	[ComVisible(true), Guid("7435426D-10C0-4B3A-9CA3-BF800004B471"), ClassInterface(ClassInterfaceType.None)]
	public class fm000107_code : craftsBase.Modules.CVbsFormModule, Ifm000107_code
	{
		
		/// <summary>
		/// Cache for the typed wrapper returned by Data; it stays null until Data is first read.
		/// </summary>
		private craftsMgt.Database.IMengeneinheiten m_DataProxy = null;
		
		public fm000107_code(craftsBase.Modules.CVbsBsh param_Bsh) : base(param_Bsh)
		{
		}
		
		/// <summary>
		/// Wraps the form's DATA in CMengeneinheiten on first access and reuses that wrapper
		/// afterwards, so the x_ and m_ fields on Data act on DATA.
		/// </summary>
		private craftsMgt.Database.IMengeneinheiten Data
		{
			get 
			{
				if ((m_DataProxy == null))
				{
					m_DataProxy = new CMengeneinheiten(DATA);
				}
				return m_DataProxy;
			}
		}
		
		/// <summary>
		/// Returns null when the form was opened without parameters, so callers check
		/// FORM.ParamExists first, as OnInit and OnCmdAccept do.
		/// </summary>
		private craftsBase.Modules.CVbsDialogParameters Param
		{
			get 
			{
				if ((PARAM == null))
				{
					return null;
				}
				return (craftsBase.Modules.CVbsDialogParameters)PARAM;
			}
		}
		
		public bool bModal {get;set;}
		
		public craftsBase.Interfaces.ICraftsSubForm Toolbar {get;set;}
		
		public string mToSearch {get;set;}
		
		/// <summary>
		/// Second cursor over the table, used for duplicate checks, number allocation and the
		/// toolbar search; DATA is only repositioned explicitly after a hit.
		/// </summary>
		public craftsMgt.Database.IMengeneinheiten mRecSearch {get;set;}
		
		public override void DalriRioMain()
		{
			mToSearch = "";
			mRecSearch = Create_Mengeneinheiten();
			FORM.Messages = true;
			FORM.Profile = @"..\VBS\FM000107.ini";
			FORM.GridColors = true;
			FORM.ValidateGrid = true;
			FORM.TableName = "MENGENEINHEITEN";
			FORM.GridName = "MENGENEINHEITEN";
			FORM.RecordFilter = false;
			// A key filter length of 2 matches the two-character prefix returned by
			// Grid_GenKeyPrefix.
			FORM.KeyFilterLen = 2;
			FORM.SubFormVisible = true;
			FORM.GridVisible = true;
			FORM.PageTitles = "Page001=Schreibweisen;";
		}
		private fm000107_code ThisObject()
		{
			return this;
		}
		public override int GetFormNo()
		{
			return 107;
		}
		public override void OnInit()
		{
			// Holds the caller's record number; when it is positive the grid seeks to it,
			// otherwise the grid starts at the top.
			int nRecord = 0;
			nRecord = 0;
			if (FORM.ParamExists)
			{
				// Opening with parameters makes the form a modal picker: accept is enabled and a
				// double-click accepts.
				bModal = true;
				nRecord = Param.m_Data.Recno;
			}
			else
			{
				bModal = false;
			}
			FORM.CreateToolbar();
			Toolbar = FORM.Toolbar;
			Toolbar.UpdateControls();
			FORM.AcceptEnabled = bModal;
			FORM.InsertEnabled = true;
			// Delete and save stay disabled, so OnCmdDelete and OnCmdSave do nothing and
			// Grid_OnDeleteRecord refuses while these flags are unchanged.
			FORM.DeleteEnabled = false;
			FORM.SaveEnabled = false;
			FORM.PrintEnabled = false;
			if (FORM.SetupGrid())
			{
				// Positioning happens only when SetupGrid succeeds, and key 0 is selected before
				// SeekTo or GoTop runs.
				DATA.CurrentKey = 0;
				if ((nRecord > 0))
				{
					DATA.SeekTo(nRecord);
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
			FORM.SetSubForm("", 0, 0);
		}
		public void UpdateSubform()
		{
			if (FORM.SubFormPresent)
			{
				FORM.SubForm.UpdateControls();
			}
		}
		/// <summary>
		/// Also reused after a delete, to refresh the status text and the visible subform for
		/// whichever record is now current.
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
		public override void Grid_OnProperties()
		{
			MsgBox("Properties nicht implementiert");
		}
		public override void Grid_OnPrint()
		{
			OnCmdPrint();
		}
		/// <summary>
		/// In modal mode a double-click selects the row the same way the accept command does.
		/// </summary>
		public override void Grid_OnDblClk()
		{
			if ((bModal))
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
			if ((FORM.InsertEnabled & FORM.GridVisible))
			{
				DATA.Insert();
			}
		}
		public override void OnCmdDelete()
		{
			if ((FORM.DeleteEnabled & FORM.GridVisible))
			{
				DATA.Delete();
			}
		}
		public override void OnCmdSave()
		{
			if ((FORM.SaveEnabled & FORM.GridVisible))
			{
				DATA.Update();
				// After Update the grid seeks back to the saved record by its own Recno.
				DATA.SeekTo(DATA.Recno);
			}
		}
		public override void OnCmdPrint()
		{
		}
		/// <summary>
		/// Saves and hands back the row only when it has a positive Recno. In modal mode the dialog
		/// ends even when nothing was accepted, and m_Success is then left untouched.
		/// </summary>
		public override void OnCmdAccept()
		{
			if ((FORM.AcceptEnabled & FORM.GridVisible))
			{
				if ((DATA.Recno > 0))
				{
					DATA.Update();
					if ((FORM.ParamExists))
					{
						Param.m_Data.SeekTo(DATA.Recno);
						Param.m_Success = true;
					}
				}
			}
			if ((bModal))
			{
				FORM.EndModal();
			}
		}
		
		public string GetStatusText()
		{
			return "kein Status";
		}
		/// <summary>
		/// Returns false without asking while deletion is disabled; otherwise AskDelete decides.
		/// </summary>
		public override bool Grid_OnDeleteRecord()
		{
			if ((FORM.DeleteEnabled == false))
			{
				return false;
			}
			return AskDelete("");
		}
		/// <summary>
		/// Checks and prefills a new main-grid row; returning false cancels the insert.
		/// </summary>
		public override bool Grid_OnInsertRecord()
		{
			string bsName = "";
			string bsMtmp = "";
			int nNachfolger = 0;
			int nNrLast = 0;
			if ((FORM.InsertEnabled == false))
			{
				return false;
			}
			// Input is limited to 6 characters and trimmed on both sides; empty input cancels.
			bsName = RTrim(LTrim(TextInput("Neue Grundeinheit", "", 6)));
			if ((Len(bsName) == 0))
			{
				return false;
			}
			// Key 1 is searched for the name's six-character KeyStr, the same form written to
			// Suchen, so a match from either grid's entries blocks the insert.
			mRecSearch.CurrentKey = 1;
			if ((mRecSearch.FindFirst(KeyStr(bsName, 6), 6)))
			{
				bsMtmp = "Die Einheit " + mRecSearch.m_Name + " existert bereits." + CHR(13) + CHR(10);
				Confirm("", bsMtmp);
				return false;
			}
			// Walks key 0 from the bottom, stepping back past entries numbered 100 or more. With
			// key 0 in number order and rows 0001 to 0005 plus 0100 to 0103, the walk stops on
			// 0005 and the new number is 6. An empty table leaves 1. nNrLast ends the loop once
			// GoPrev no longer changes Recno, so if every row is 100 or above, the result is over
			// 100 and the insert is refused.
			nNachfolger = 1;
			nNrLast = 0;
			mRecSearch.CurrentKey = 0;
			mRecSearch.GoBottom();
			while (mRecSearch.Recno > 0 && mRecSearch.Recno != nNrLast && SYSTEM.CastLong(mRecSearch.m_Nr) >= 100)
			{
				nNrLast = mRecSearch.Recno;
				mRecSearch.GoPrev();
			}
			if ((mRecSearch.Recno > 0))
			{
				nNachfolger = SYSTEM.CastLong(mRecSearch.m_Nr) + 1;
			}
			// Main-grid numbers must stay below 100.
			if ((nNachfolger >= 100))
			{
				Confirm("", "Es können keine weiteren Grundeinheiten angelegt werden.");
				return false;
			}
			// PrtNr is set to the entry's own number, unlike Page001 inserts, which store the
			// current main record's number.
			Data.x_Nr = SYSTEM.FormatLong(SYSTEM.CastLong(nNachfolger), 4);
			Data.x_PrtNr = Data.x_Nr;
			Data.x_Name = bsName;
			Data.x_Suchen = KeyStr(bsName, 6);
			return true;
		}
		public override string Grid_GenKeyPrefix()
		{
			return "  ";
		}
		/// <summary>
		/// True for rows numbered below 100, the range that main-grid inserts produce.
		/// </summary>
		public override bool Grid_RecordFilter()
		{
			bool bRet = false;
			if ((SYSTEM.CastLong(Data.x_Nr) < 100))
			{
				bRet = true;
			}
			else
			{
				bRet = false;
			}
			return bRet;
		}
		public override bool Grid_OnValidate()
		{
			string bsFieldName = "";
			// Input columns map to the field index InputCol - 1000, so 1003 gives field 3; columns
			// 2000 and above are rejected. Editing Name also rewrites Suchen with its
			// six-character KeyStr, in the form that the insert paths write.
			if ((DATA.InputCol >= 2000))
			{
				return false;
			}
			bsFieldName = DATA.FieldName((DATA.InputCol - 1000));
			DATA.Set(bsFieldName, DATA.InputText);
			if ((UCase(bsFieldName) == "NAME"))
			{
				DATA.Set("Suchen", KeyStr(DATA.InputText, 6));
			}
			bool Grid_OnValidate = true;
			UpdateSubform();
			return Grid_OnValidate;
		}
		
		public override string Grid_CalcUserCol(saRecordLib.IsaGridRecord oCtl, int nColId)
		{
			return "";
		}
		public string CalcUserCol_Page001_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_Page001_C2001((oCtl == null ? null : (saRecordLib.IsaGridRecord)oCtl), nColID);
		}
		/// <summary>
		/// Placeholder text: "Column " followed by the column id formatted with width 4.
		/// </summary>
		private string private_CalcUserCol_Page001_C2001(saRecordLib.IsaGridRecord oCtl, int nColID)
		{
			return "Column " + SYSTEM.FormatLong(nColID, 4);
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
			int I = 0;
			int nLen = 0;
			// Takes up to 50 characters, upper-cased and right-trimmed, then tries each index key
			// of mRecSearch in order. The first key with a prefix match over the text's length
			// moves the main grid onto that key and record. Empty text leaves the position as it
			// is; no match on any key beeps.
			mToSearch = UCase(RTrim(Toolbar.GetControlText(2001, 50)));
			nLen = craftsBase.Modules.CVbsBase.LEN(mToSearch);
			if ((nLen == 0))
			{
				return;
			}
			for (I = 0; I <= mRecSearch.KeyCount - 1; I++)
			{
				mRecSearch.CurrentKey = I;
				if ((mRecSearch.FindFirst(mToSearch, nLen)))
				{
					DATA.CurrentKey = I;
					DATA.SeekTo(mRecSearch.Recno);
					return;
				}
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
		
		public void OnSelect_Page001()
		{
			FORM.SetSubForm("Page001", 0, 0);
			UpdateSubform();
		}
		
		public object Source_Page001_C2001()
		{
			// Supplies the current main record's number, formatted with width 4, to the Page001
			// grid, whose KeyFilterLen is also 4.
			return SYSTEM.FormatLong(SYSTEM.CastLong(Data.m_Nr), 4);
		}
		public void OnValidate_Page001_C2001()
		{
			// Uses the same column-to-field mapping and Suchen update as Grid_OnValidate, applied
			// to the Page001 grid.
			saRecordLib.IsaGridRecord oGrid = null;
			string bsFieldName = "";
			oGrid = GetSubFormGrid(2001);
			bsFieldName = oGrid.FieldName((oGrid.InputCol - 1000));
			oGrid.Set(bsFieldName, oGrid.InputText);
			if ((UCase(bsFieldName) == "NAME"))
			{
				oGrid.Set("Suchen", KeyStr(oGrid.InputText, 6));
			}
		}
		public bool OnInsert_Page001_C2001()
		{
			craftsMgt.Database.IMengeneinheiten oGrid = null;
			string bsName = "";
			string bsMsg = "";
			int nNachfolger = 0;
			oGrid = new CMengeneinheiten(GetSubFormGrid(2001));
			// Refused when no main record is current (Recno 0), or when the name is empty or
			// already present.
			if ((DATA.Recno == 0))
			{
				return false;
			}
			bsName = RTrim(LTrim(TextInput("Neue Schreibweise", "", 6)));
			if ((Len(bsName) == 0))
			{
				return false;
			}
			mRecSearch.CurrentKey = 1;
			if ((mRecSearch.FindFirst(KeyStr(bsName, 6), 6)))
			{
				bsMsg = "Die Schreibweise " + mRecSearch.m_Name + " existert bereits." + CHR(13) + CHR(10);
				Confirm("", bsMsg);
				return false;
			}
			// Numbers start at 100 and otherwise continue from the bottom row under key 0 when
			// that row is 100 or above. A bottom row of 0103 gives 104, and a bottom row of 0005
			// gives 100. There is no upper limit here.
			nNachfolger = 100;
			mRecSearch.CurrentKey = 0;
			mRecSearch.GoBottom();
			if ((SYSTEM.CastLong(mRecSearch.m_Nr) >= 100))
			{
				nNachfolger = SYSTEM.CastLong(mRecSearch.m_Nr) + 1;
			}
			oGrid.x_Nr = SYSTEM.FormatLong(SYSTEM.CastLong(nNachfolger), 4);
			// Links the new entry to the current main record by storing that record's number as
			// PrtNr.
			oGrid.x_PrtNr = Data.m_Nr;
			oGrid.x_Name = bsName;
			oGrid.x_Suchen = KeyStr(bsName, 6);
			return true;
		}
		
		public override ICraftsSubForm CreateSubFormByName(string bsName)
		{
			// Maps the subform names passed to SetSubForm to their builders; an unknown name
			// yields null.
			switch (bsName)
			{
			case "Toolbar":
				return CreateSubForm_Toolbar();
			case "Page001":
				return CreateSubForm_Page001();
			default:
				return null;
			}
		}
		public override string GetAutoDlgPages()
		{
			return "Page001;";
		}
		
		/// <summary>
		/// Each control is built only if OnBeforeCreateSubFormControl allows its id, and
		/// OnAfterCreateSubFormControl receives it after it has been added.
		/// </summary>
		private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Toolbar()
		{
			craftsBase.Interfaces.ICraftsSubForm oSubForm = null;
			oSubForm = FORM.Create_SubForm("Toolbar");
			if ((OnBeforeCreateSubFormControl(oSubForm, 1001)))
			{
				craftsBase.Interfaces.IVbsStatic oCraftsStatic = null;
				oCraftsStatic = Create_Toolbar_IVbsStatic_1001();
				oSubForm.AddControl(oCraftsStatic);
				OnAfterCreateSubFormControl(oSubForm, 1001, oCraftsStatic);
			}
			if ((OnBeforeCreateSubFormControl(oSubForm, 2001)))
			{
				craftsBase.Interfaces.IVbsEdit oCraftsEdit1 = null;
				oCraftsEdit1 = Create_Toolbar_IVbsEdit_2001();
				oSubForm.AddControl(oCraftsEdit1);
				OnAfterCreateSubFormControl(oSubForm, 2001, oCraftsEdit1);
			}
			if ((OnBeforeCreateSubFormControl(oSubForm, 2002)))
			{
				craftsBase.Interfaces.IVbsEdit oCraftsEdit2 = null;
				oCraftsEdit2 = Create_Toolbar_IVbsEdit_2002();
				oSubForm.AddControl(oCraftsEdit2);
				OnAfterCreateSubFormControl(oSubForm, 2002, oCraftsEdit2);
			}
			return oSubForm;
		}
		
		private craftsBase.Interfaces.IVbsStatic Create_Toolbar_IVbsStatic_1001()
		{
			craftsBase.Interfaces.IVbsStatic oCraftsControl = null;
			oCraftsControl = FORM.Create_IVbsStatic("C1001");
			oCraftsControl.Text = "Suchen nach";
			oCraftsControl.x = 4;
			oCraftsControl.y = 5;
			oCraftsControl.cx = 40;
			oCraftsControl.cy = 8;
			oCraftsControl.Visible = true;
			oCraftsControl.Enabled = true;
			oCraftsControl.InputType = craftsBase.Interfaces.craftsInputType.Static;
			return oCraftsControl;
		}
		
		/// <summary>
		/// Search box that shows mToSearch through Source_Toolbar_C2001 and runs the search on
		/// every change.
		/// </summary>
		private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2001()
		{
			craftsBase.Interfaces.IVbsEdit oCraftsControl = null;
			oCraftsControl = FORM.Create_IVbsEdit("C2001");
			oCraftsControl.Text = "mToSearch";
			oCraftsControl.x = 50;
			oCraftsControl.y = 3;
			oCraftsControl.cx = -34;
			oCraftsControl.cy = 12;
			oCraftsControl.Visible = true;
			oCraftsControl.Enabled = true;
			oCraftsControl.TabStop = true;
			oCraftsControl.OnGetSource += Source_Toolbar_C2001;
			oCraftsControl.OnChange += OnChange_Toolbar_C2001;
			return oCraftsControl;
		}
		
		/// <summary>
		/// Disabled field, skipped by tabbing, whose source is always an empty string.
		/// </summary>
		private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2002()
		{
			craftsBase.Interfaces.IVbsEdit oCraftsControl = null;
			oCraftsControl = FORM.Create_IVbsEdit("C2002");
			oCraftsControl.Text = "Treffer";
			oCraftsControl.x = -32;
			oCraftsControl.y = 3;
			oCraftsControl.cx = 30;
			oCraftsControl.cy = 12;
			oCraftsControl.Visible = true;
			oCraftsControl.Enabled = false;
			oCraftsControl.TabStop = false;
			oCraftsControl.BackColor = 14869204; // RGB(212, 226, 226)
			oCraftsControl.OnGetSource += Source_Toolbar_C2002;
			oCraftsControl.OnValidate2 += OnValidate_Toolbar_C2002;
			return oCraftsControl;
		}
		
		private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page001()
		{
			craftsBase.Interfaces.ICraftsSubForm oSubForm = null;
			oSubForm = FORM.Create_SubForm("Page001");
			if ((OnBeforeCreateSubFormControl(oSubForm, 2001)))
			{
				craftsBase.Interfaces.IVbsSubFormGrid oCraftsSubFormGrid = null;
				oCraftsSubFormGrid = Create_Page001_IVbsSubFormGrid_2001();
				oSubForm.AddControl(oCraftsSubFormGrid);
				OnAfterCreateSubFormControl(oSubForm, 2001, oCraftsSubFormGrid);
			}
			return oSubForm;
		}
		
		/// <summary>
		/// Page001 grid bound to MENGENEINHEITEN under key 2 with a four-character key filter;
		/// OnAfterInit is called only after every handler is attached.
		/// </summary>
		private craftsBase.Interfaces.IVbsSubFormGrid Create_Page001_IVbsSubFormGrid_2001()
		{
			craftsBase.Interfaces.IVbsSubFormGrid oCraftsControl = null;
			oCraftsControl = FORM.Create_IVbsSubFormGrid("C2001");
			oCraftsControl.Text = @"..\VBS\FM000107.INI;Page001;C2001;";
			oCraftsControl.x = 2;
			oCraftsControl.y = 2;
			oCraftsControl.cx = -2;
			oCraftsControl.cy = -2;
			oCraftsControl.Visible = true;
			oCraftsControl.Enabled = true;
			oCraftsControl.TabStop = true;
			oCraftsControl.TableName = "MENGENEINHEITEN";
			oCraftsControl.CurrentKey = 2;
			oCraftsControl.KeyFilterLen = 4;
			oCraftsControl.InvertOrder = false;
			oCraftsControl.OnDesign += OnDesignGridLayout;
			oCraftsControl.OnCalcUserColumn += CalcUserCol_Page001_C2001;
			oCraftsControl.OnInsert += OnInsert_Page001_C2001;
			oCraftsControl.OnGetSource += Source_Page001_C2001;
			oCraftsControl.OnValidate2 += OnValidate_Page001_C2001;
			oCraftsControl.OnAfterInit();
			return oCraftsControl;
		}
	}
}
