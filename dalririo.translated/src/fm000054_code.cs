/*
 * Drives a grid form over the BANKLEITZAHLEN table and is exposed to COM through Ifm000054_code.
 * DalriRioMain configures the form and creates recSearch for lookups. OnInit picks modal mode when
 * dialog parameters exist, builds the toolbar and opens the grid on key 2 with column 1003 marked.
 * New rows start from a prompted SWIFT/BIC of 8 or 11 characters that must not already exist on
 * key 2. Grid edits are routed by input column into Data's fields, computed column 2003 shows the
 * BLZ in groups, and the toolbar search tries keys 1, 2 and 0 in turn.
 */
using System;
using System.Runtime.InteropServices;
using saRecordLib;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using System.Windows.Forms;

namespace dalririo.translated
{
	/// <summary>
	/// With ClassInterfaceType.None, COM clients reach this class only through the interfaces it
	/// implements.
	/// </summary>
	[ComVisible(true)]
	[Guid("7435426D-10C0-4B3A-9CA3-BF800004B541")]
	[ClassInterface(ClassInterfaceType.None)]
	public class fm000054_code : CVbsFormModule, Ifm000054_code
	{
        private craftsMgt.Database.IBankleitzahlen m_DataProxy = null;
        public fm000054_code(CVbsBsh param_Bsh) : base(param_Bsh) { }
		/// <summary>
		/// Created on first access over DATA, so writes through Data change the record the grid is
		/// positioned on.
		/// </summary>
		private craftsMgt.Database.IBankleitzahlen Data { get { if (m_DataProxy == null) m_DataProxy = new craftsMgt.Database.CBankleitzahlen(DATA); return m_DataProxy; } }

		private craftsBase.Modules.CVbsDialogParameters Param { get { if (PARAM == null) return null; else return (CVbsDialogParameters) PARAM; } }

		public bool bModal { get; set; }
		public craftsBase.Interfaces.ICraftsSubForm Toolbar { get; set; }
		public string mToSearch { get; set; }
		public craftsMgt.Database.IBankleitzahlen recSearch { get; set; }

		public override void DalriRioMain()
		{
			mToSearch = "";
			this.FORM.Messages = true;
			this.FORM.Profile = @"..\VBS\FM000054.ini";
			this.FORM.GridColors = true;
			this.FORM.ValidateGrid = true;
			this.FORM.TableName = "BANKLEITZAHLEN";
			this.FORM.GridName = "BANKLEITZAHLEN";
			this.FORM.RecordFilter = false;
			this.FORM.KeyFilterLen = 0;
			this.FORM.SubFormVisible = false;
			this.FORM.GridVisible = true;
			this.FORM.PageTitles = "";
			// recSearch must exist before OnInit, insert or toolbar search run.
			recSearch = Create_Bankleitzahlen();
		}

		private fm000054_code ThisObject()
		{
			return (fm000054_code) this;
		}

		public override int GetFormNo()
		{
			return 54;
		}

		public override void OnInit()
		{
			// Record number to open on; 0 means no parameters and the grid goes to the top.
			int frm_000054 = 0;
			frm_000054 = 0;
			if (FORM.ParamExists)
			{
				bModal = true;
				frm_000054 = Param.m_Data.Recno;
			}
			else
			{
				bModal = false;
			}
			FORM.CreateToolbar();
			Toolbar = FORM.Toolbar;
			Toolbar.UpdateControls();
			FORM.AcceptEnabled = bModal;
			FORM.InsertEnabled = BSH.Main.TestRight("Stamm_Neu");
			FORM.DeleteEnabled = BSH.Main.TestRight("Stamm_Loe");
			FORM.SaveEnabled = false;
			FORM.PrintEnabled = false;
			if (FORM.SetupGrid())
			{
				// Opens sorted by key 2 with column 1003 marked, matching Grid_OnHdrClk's pairing
				// of 1003 with key 2, 1002 with key 1 and 1001 with key 0.
				DATA.CurrentKey = 2;
				DATA.MarkColumn(1003, true);
				if (frm_000054 > 0)
				{
					DATA.SeekTo(frm_000054);
				}
				else
				{
					DATA.GoTop();
				}
				FORM.DlgPages = "(auto)";
			}
			// Focus goes straight to search edit 2001 once setup finishes.
			Toolbar.FocusControl = 2001;
		}

		public override void OnExit()
		{
		}

		public override void Grid_OnRecordChange()
		{
		}

		public override void Grid_OnAfterDelete()
		{
			Grid_OnRecordChange();
		}

		public override void Grid_OnProperties()
		{
			MsgBox("Properties nicht implementiert");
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

		/// <summary>
		/// Writes the current row and reports its Recno to the caller through Param. In modal mode
		/// the dialog ends even when Recno is 0 and nothing was written.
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
		/// SeekTo(DATA.Recno) after changing the key keeps the same bank selected in the new order;
		/// other columns leave the order alone.
		/// </summary>
		public override void Grid_OnHdrClk()
		{
			int switchCase_43 = DATA.CurrentColumn;
			do
			{
				if (switchCase_43 == 1003)
				{
					DATA.CurrentKey = 2;
					DATA.MarkColumn(1003, true);
					DATA.SeekTo(DATA.Recno);
				}
				else if (switchCase_43 == 1002)
				{
					DATA.CurrentKey = 1;
					DATA.MarkColumn(1002, true);
					DATA.SeekTo(DATA.Recno);
				}
				else if (switchCase_43 == 1001)
				{
					DATA.CurrentKey = 0;
					DATA.MarkColumn(1001, true);
					DATA.SeekTo(DATA.Recno);
				}
				} while(false);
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
		/// Input "  deutdeff " trims to 8 characters and is accepted. A 9-character code returns
		/// false before any lookup, and the stored code is upper-cased.
		/// </summary>
		public override bool Grid_OnInsertRecord()
		{
			string v_SWIFT_BIC = "";
			string ausgabe2 = String.Empty;
			string ausgabe1 = String.Empty;
			if (! FORM.InsertEnabled)
			{
				return false;
			}
			v_SWIFT_BIC = RTrim(LTrim(TextInput("SWIFT/BIC anlegen", "", 11)));
			// Together the two checks let only lengths 8 or 11 through.
			if (Len(v_SWIFT_BIC) != 8)
			{
				if (Len(v_SWIFT_BIC) != 11)
				{
					return false;
				}
			}
			// nach SWIFT suchen
			recSearch.CurrentKey = 2;
			// Key 2 lookup over 11 key characters; a hit shows the existing bank and refuses the
			// insert.
			if (recSearch.FindLast(KeyStr(v_SWIFT_BIC, 11), 11))
			{
				ausgabe2 = "Der Bankencode " + UCase(v_SWIFT_BIC) + " existert bereits.";
				ausgabe1 = recSearch.m_Bankname + CHR(13) + CHR(10) + "SWIFT/BIC " + recSearch.m_SWIFT_BIC + CHR(13) + CHR(10) + "BLZ " + recSearch.m_BLZ + CHR(13) + CHR(10);
				// First text names the code, second lists the existing bank's name, SWIFT/BIC and
				// BLZ on separate lines.
				Confirm2("", ausgabe2, ausgabe1);
				return false;
			}
			// Only the code is real; the name gets a placeholder and the other fields start empty.
			Data.x_SWIFT_BIC = UCase(v_SWIFT_BIC);
			Data.x_Bankname = "(neue Bank)";
			Data.x_BLZ = "";
			Data.x_Bankbez = "";
			Data.x_Plz = "";
			Data.x_Ort = "";
			Data.x_KzPz = "";
			Data.x_Pan = "";
			return true;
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
		/// Always returns true, so unlisted columns and 1005 are accepted without writing anything.
		/// Column 1004 sets Bankbez and also Bankname from KeyStr(input, 30).
		/// </summary>
		public override bool Grid_OnValidate()
		{
			int switchCase_184 = DATA.InputCol;
			do
			{
				if (switchCase_184 == 1001)
				{
					Data.m_BLZ = DATA.InputText;
				}
				else if (switchCase_184 == 2003)
				{
					// Edits in computed column 2003 drop the grouping spaces, so "123 456 78" is
					// stored as "12345678".
					Data.m_BLZ = Replace(DATA.InputText, " ", "");
				}
				else if (switchCase_184 == 1002)
				{
					Data.m_Bankname = DATA.InputText;
				}
				else if (switchCase_184 == 1003)
				{
					Data.m_SWIFT_BIC = DATA.InputText;
				}
				else if (switchCase_184 == 1004)
				{
					Data.m_Bankbez = DATA.InputText;
					Data.m_Bankname = KeyStr(DATA.InputText, 30);
				}
				else if (switchCase_184 == 1006)
				{
					Data.m_Ort = DATA.InputText;
				}
				else if (switchCase_184 == 1005)
				{
				}
				} while(false);
			return true;
		}

		public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
		{
			if (nColId == 2003)
			{
				// For BLZ "12345678", Left 3 gives "123", the last 3 of Left 6 give "456" and
				// Right 2 gives "78", producing "123 456 78".
				string cBLZ = KeyStr(Data.x_BLZ, 8);
				return Left(cBLZ, 3) + " " + Right(Left(cBLZ, 6), 3) + " " + Right(cBLZ, 2);
			}
			else
			{
				return "";
			}
		}

		public void OnSelect_Toolbar()
		{
			FORM.SetSubForm("Toolbar", 0, 0);
		}

		public object Source_Toolbar_C2001()
		{
			return mToSearch;
		}

		/// <summary>
		/// Search order is key 1 with column 1002, then key 2 with 1003, then key 0 with 1001. The
		/// first prefix hit moves the grid, and no hit beeps.
		/// </summary>
		public void OnChange_Toolbar_C2001()
		{
			int S_Len = 0;
			mToSearch = UCase(RTrim(Toolbar.GetControlText(2001, 50)));
			S_Len = LEN(mToSearch);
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
			recSearch.CurrentKey = 2;
			if (recSearch.FindFirst(mToSearch, S_Len))
			{
				DATA.CurrentKey = 2;
				DATA.MarkColumn(1003, true);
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
		/// Each control is added only when OnBeforeCreateSubFormControl returns true, and
		/// OnAfterCreateSubFormControl runs after it is added, so either hook can skip or adjust a
		/// control.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Toolbar()
		{
			ICraftsSubForm oCtl;
			oCtl = FORM.Create_SubForm("Toolbar");
			if (OnBeforeCreateSubFormControl(oCtl, 1001))
			{
				IVbsStatic oControl = Create_Toolbar_IVbsStatic_1001();
				oCtl.AddControl(oControl);
				OnAfterCreateSubFormControl(oCtl, 1001, oControl);
			}
			if (OnBeforeCreateSubFormControl(oCtl, 2001))
			{
				IVbsEdit oControl = Create_Toolbar_IVbsEdit_2001();
				oCtl.AddControl(oControl);
				OnAfterCreateSubFormControl(oCtl, 2001, oControl);
			}
			if (OnBeforeCreateSubFormControl(oCtl, 2002))
			{
				IVbsEdit oControl = Create_Toolbar_IVbsEdit_2002();
				oCtl.AddControl(oControl);
				OnAfterCreateSubFormControl(oCtl, 2002, oControl);
			}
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
			// Shows mToSearch and reruns the search on every change.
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
			// Control 2002 is disabled and not in the tab order, so it only displays its source,
			// which is always empty.
			oCtl.BackColor = (int) 14869204L;
			oCtl.OnGetSource += Source_Toolbar_C2002;
			return oCtl;
		}
    }
}
