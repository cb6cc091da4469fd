/*
 * Drives a grid form over the ZUSATZTEXTE table. DalriRioMain sets up the form and creates
 * recSearch, a second record object used only for lookups. OnInit then chooses modal or free mode
 * from whether dialog parameters exist, builds the toolbar and positions the grid. In modal mode,
 * a double click or Accept writes the current row and hands its record number back through Param
 * before the dialog ends. New rows take their ident from a prompt and are refused when recSearch
 * already finds it. Toolbar edit 2001 fills mToSearch and jumps the grid to the first prefix
 * match.
 */
using saRecordLib;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsReport.Interfaces;
using saPdfLib;
using craftsMgt.Database;
using System.Windows.Forms;

namespace dalririo.translated
{
    public class fm000053_code : CVbsFormModule
    {
		/// <summary>
		/// Created lazily by Data over DATA, so the typed x_ fields written in Grid_OnInsertRecord
		/// land in the same record the grid is inserting.
		/// </summary>
		private craftsMgt.Database.IZusatztexte m_DataProxy = null;
		public fm000053_code(CVbsBsh param_Bsh) : base(param_Bsh) { }
		private craftsMgt.Database.IZusatztexte Data { get { if (m_DataProxy == null) m_DataProxy = new craftsMgt.Database.CZusatztexte(DATA); return m_DataProxy; } }

		/// <summary>
		/// Returns null without dialog parameters, so every use of Param below sits behind a
		/// FORM.ParamExists check.
		/// </summary>
		private craftsBase.Modules.CVbsDialogParameters Param { get { if (PARAM == null) return null; else return (CVbsDialogParameters) PARAM; } }

		/// <summary>
		/// Set in OnInit. It enables Accept, turns a double click into Accept and makes OnCmdAccept
		/// end the dialog.
		/// </summary>
		public bool bModal { get; set; }
		public craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }
		public string mToSearch { get; set; }
		/// <summary>
		/// Lookups run on this object, not on DATA, so the grid moves only when DATA.SeekTo is
		/// called with a found Recno.
		/// </summary>
		public craftsMgt.Database.IZusatztexte recSearch { get; set; }
		public string iconPath { get; set; }

		public override void DalriRioMain()
		{
			mToSearch = "";
			// Must exist before OnInit, because both insert and toolbar search use it.
			recSearch = Create_Zusatztexte();
			// Read once here and reused by Grid_CalcUserCol for every cell of column 2003.
			iconPath = BSH.Main.GetIconPath();
			this.FORM.Messages = true;
			this.FORM.Profile = @"..\VBS\FM000053.ini";
			this.FORM.GridColors = true;
			this.FORM.ValidateGrid = true;
			this.FORM.TableName = "ZUSATZTEXTE";
			this.FORM.GridName = "ZUSATZTEXTE";
			this.FORM.RecordFilter = false;
			this.FORM.KeyFilterLen = 0;
			this.FORM.SubFormVisible = false;
			this.FORM.GridVisible = true;
			this.FORM.PageTitles = "";
		}

		private fm000053_code ThisObject()
		{
			return (fm000053_code) this;
		}

		public override int GetFormNo()
		{
			return 53;
		}

		public override void OnInit()
		{
			// Record number the grid opens on; it stays 0 without parameters, which sends the grid
			// to the top.
			int frm_000053 = 0;
			if (FORM.ParamExists)
			{
				bModal = true;
				frm_000053 = Param.m_Data.Recno;
			}
			else
			{
				bModal = false;
			}
			FORM.CreateToolbar();
			Toolbar = FORM.Toolbar;
			Toolbar.UpdateControls();
			FORM.AcceptEnabled = bModal;
			// Insert and delete follow the user's rights, and the command handlers check these
			// flags again before acting.
			FORM.InsertEnabled = BSH.Main.TestRight("Stamm_Neu");
			FORM.DeleteEnabled = BSH.Main.TestRight("Stamm_Loe");
			FORM.SaveEnabled = false;
			FORM.PrintEnabled = false;
			if (FORM.SetupGrid())
			{
				// Default order is key 0 with column 1001 marked, the same pairing Grid_OnHdrClk
				// restores.
				DATA.CurrentKey = 0;
				DATA.MarkColumn(1001, true);
				if (frm_000053 > 0)
				{
					DATA.SeekTo(frm_000053);
				}
				else
				{
					DATA.GoTop();
				}
				FORM.DlgPages = "(auto)";
			}
			else
			{
				MsgBox("Error on SetupGrid");
			}
			// OnAfterInit runs through this posted event and moves focus to search edit 2001.
			FORM.PostEvent("OnAfterInit");
		}

		public override void OnExit()
		{
		}

		public void UpdateSubform()
		{
			if (FORM.SubFormPresent)
			{
				FORM.SubForm.UpdateControls();
			}
		}

		public override void Grid_OnRecordChange()
		{
			FORM.StatusText = GetStatusText();
			UpdateSubform();
		}

		/// <summary>
		/// Reuses the record-change handling to refresh the status text and subform.
		/// </summary>
		public override void Grid_OnAfterDelete()
		{
			Grid_OnRecordChange();
		}

		public override void Grid_OnProperties()
		{
		}

		public override void Grid_OnPrint()
		{
			OnCmdPrint();
		}

		public override void Grid_OnDblClk()
		{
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
			if (FORM.InsertEnabled)
			{
				if (FORM.GridVisible)
				{
					DATA.Insert();
				}
			}
		}

		public override void OnCmdDelete()
		{
			if (FORM.DeleteEnabled)
			{
				if (FORM.GridVisible)
				{
					DATA.Delete();
				}
			}
		}

		public override void OnCmdSave()
		{
			if (FORM.SaveEnabled)
			{
				if (FORM.GridVisible)
				{
					// After writing, seeking to the record's own Recno repositions the grid on the
					// saved row.
					DATA.Update();
					DATA.SeekTo(DATA.Recno);
				}
			}
		}

		public override void OnCmdPrint()
		{
		}

		/// <summary>
		/// Writes the row and passes its Recno to the caller's record with m_Success set. The modal
		/// dialog ends even when nothing was written; with Recno 0 it closes and m_Success stays
		/// untouched.
		/// </summary>
		public override void OnCmdAccept()
		{
			if (FORM.AcceptEnabled)
			{
				if (FORM.GridVisible)
				{
					if (DATA.Recno > 0)
					{
						DATA.Update();
						if (FORM.ParamExists)
						{
							Param.m_Data.SeekTo(DATA.Recno);
							Param.m_Success = true;
						}
					}
				}
			}
			if (bModal)
			{
				FORM.EndModal();
			}
		}

		/// <summary>
		/// Re-sorts by the clicked header: 1001 uses key 0 and 1002 uses key 1. Seeking the current
		/// Recno keeps the same row selected, and other columns change nothing.
		/// </summary>
		public override void Grid_OnHdrClk()
		{
			int switchCase_31 = DATA.CurrentColumn;
			do
			{
				if (switchCase_31 == 1001)
				{
					DATA.CurrentKey = 0;
					DATA.MarkColumn(1001, true);
					DATA.SeekTo(DATA.Recno);
				}
				else if (switchCase_31 == 1002)
				{
					DATA.CurrentKey = 1;
					DATA.MarkColumn(1002, true);
					DATA.SeekTo(DATA.Recno);
				}
				} while(false);
		}

		public void OnAfterInit()
		{
			Toolbar.FocusControl = 2001;
		}

		public string GetStatusText()
		{
			return "kein Status";
		}

		public override bool Grid_OnDeleteRecord()
		{
			if (! FORM.DeleteEnabled)
			{
				return false;
			}
			return AskDelete("");
		}

		/// <summary>
		/// Returning true lets the grid insert a row with the fields filled in here, and false
		/// cancels. For input "  A12 ", the ident is "A12", while x_Text42 keeps the untrimmed
		/// text.
		/// </summary>
		public override bool Grid_OnInsertRecord()
		{
			string v_Text42 = "";
			string v_Ident = "";
			if (! FORM.InsertEnabled)
			{
				return false;
			}
			v_Text42 = TextInput("Text anlegen", "", 42);
			v_Ident = RTrim(LTrim(v_Text42));
			if (Len(v_Ident) == 0)
			{
				return false;
			}
			// nach IDENT suchen 
			recSearch.CurrentKey = 0;
			// Looks up the ident on key 0 over 18 key characters; a hit means the ident is taken
			// and the insert is refused.
			if (recSearch.FindLast(KeyStr(v_Ident, 18), 18))
			{
				string ausgabe1 = "Der Text Nr. " + v_Ident + " existert bereits." + CHR(13) + CHR(10) + recSearch.m_Text42 + CHR(13) + CHR(10) + CHR(13) + CHR(10);
				Confirm("", ausgabe1);
				return false;
			}
			Data.x_Ident = v_Ident;
			Data.x_Text42 = v_Text42;
			// New texts start with Aufwand 1.00.
			Data.x_Aufwand = 1.00;
			Data.CurrentKey = 0;
			return true;
		}

		public override string Grid_GenKeyPrefix()
		{
			return "";
		}

		public override bool Grid_RecordFilter()
		{
			return true;
		}

		/// <summary>
		/// Columns from 2000 up are computed and rejected. Others map to a field by subtracting
		/// 1000, so InputCol 1002 writes FieldName(2).
		/// </summary>
		public override bool Grid_OnValidate()
		{
			string campoActual;
			if (DATA.InputCol >= 2000)
			{
				return false;
			}
			campoActual = DATA.FieldName(DATA.InputCol - 1000);
			object inputValue = DATA.InputText;
			DATA.Set(campoActual, ref inputValue);
			UpdateSubform();
			return true;
		}

		public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
		{
			// Only column 2003 gets a value; every other user column shows an empty string.
			string Grid_CalcUserCol = "";
			if (nColId == 2003)
			{
				// The "00:" prefix and the icon path from DalriRioMain together build the icon
				// cell for column 2003.
				Grid_CalcUserCol = "00:" + iconPath + "16text1.ico";
			}
			return Grid_CalcUserCol;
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

		/// <summary>
		/// Input "ab " becomes "AB" with length 2 and is prefix-searched on key 1, then key 0. A
		/// hit switches the grid to that key and column so the shown order matches, no hit beeps,
		/// and empty input leaves the grid where it is.
		/// </summary>
		public void OnChange_Toolbar_C2001()
		{
			mToSearch = UCase(RTrim(Toolbar.GetControlText(2001, 50)));
			int S_Len = LEN(mToSearch);
			if (S_Len == 0)
			{
				return;
			}
			recSearch.CurrentKey = 1;
			if (recSearch.FindFirst(mToSearch, S_Len))
			{
				DATA.CurrentKey = 1;
				DATA.MarkColumn(1002, true);
				DATA.SeekTo(recSearch.Recno);
				return;
			}
			recSearch.CurrentKey = 0;
			if (recSearch.FindFirst(mToSearch, S_Len))
			{
				DATA.CurrentKey = 0;
				DATA.MarkColumn(1001, true);
				DATA.SeekTo(recSearch.Recno);
				return;
			}
			FORM.Beep();
		}

		/// <summary>
		/// Always empty; control 2002 is disabled and never receives input.
		/// </summary>
		public object Source_Toolbar_C2002()
		{
			return "";
		}

		public override ICraftsSubForm CreateSubFormByName(string bsName)
		{
			switch(bsName)
			{
				case "Toolbar":
					return CreateSubForm_Toolbar();
			}
			return null;
		}

		public override string GetAutoDlgPages()
		{
			return "";
		}

		/// <summary>
		/// Builds the "Suchen nach" label 1001, search edit 2001 bound to mToSearch, and read-only
		/// edit 2002.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Toolbar()
		{
			ICraftsSubForm oCtl;
			oCtl = FORM.Create_SubForm("Toolbar");
			oCtl.AddControl(Create_Toolbar_IVbsStatic_1001());
			oCtl.AddControl(Create_Toolbar_IVbsEdit_2001());
			oCtl.AddControl(Create_Toolbar_IVbsEdit_2002());
			return oCtl;
		}

		private IVbsStatic Create_Toolbar_IVbsStatic_1001()
		{
			IVbsStatic oCtl;
			oCtl = FORM.Create_IVbsStatic("C1001");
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

		private IVbsEdit Create_Toolbar_IVbsEdit_2001()
		{
			IVbsEdit oCtl;
			oCtl = FORM.Create_IVbsEdit("C2001");
			oCtl.Text = "mToSearch";
			oCtl.x = 50;
			oCtl.y = 3;
			oCtl.cx = -34;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = true;
			oCtl.TabStop = true;
			// OnGetSource supplies the shown text, and OnChange runs the search on each edit.
			oCtl.OnGetSource += Source_Toolbar_C2001;
			oCtl.OnChange += OnChange_Toolbar_C2001;
			return oCtl;
		}

		private IVbsEdit Create_Toolbar_IVbsEdit_2002()
		{
			IVbsEdit oCtl;
			oCtl = FORM.Create_IVbsEdit("C2002");
			oCtl.Text = "Treffer";
			oCtl.x = -32;
			oCtl.y = 3;
			oCtl.cx = 30;
			oCtl.cy = 12;
			oCtl.Visible = true;
			oCtl.Enabled = false;
			oCtl.TabStop = false;
			oCtl.BackColor = (int) 14869204L;
			oCtl.OnGetSource += Source_Toolbar_C2002;
			return oCtl;
		}
    }

}
