/*
 * A grid form, number 67, over table LIEFERANTENWARENGRUPPEN, with a subform page that lists
 * STAMMPOSITIONEN rows for the current record and a toolbar with a search box. When the form is
 * opened with parameters it runs modal: OnInit positions the grid on the parameter record, and
 * OnCmdAccept writes the chosen record number back to the parameter record and sets m_Success.
 * Edits in columns 1004, 1005 and 1007 are written into the record through Data, and the last two
 * recompute the derived values via CalcRabatt. Toolbar search in OnChange_Toolbar_C2001 relies on
 * mRecSearch, which DalriRioMain creates, and on Toolbar, which OnInit assigns.
 */
using saPdfLib;
using saXmlHtmlParser;
using System;
using System.Runtime.InteropServices;
using dalririo.translated;
using saRecordLib;

namespace dalririo.translated
{
	[
	ComVisible(true), 
	Guid("7435426D-10C0-4B3A-9CA3-BF800004BA91"), 
	ClassInterface(ClassInterfaceType.None)
	]
	public class fm000067_code : craftsBase.Modules.CVbsFormModule, dalririo.translated.Ifm000067_code
	{
		/// <summary>
		/// Typed wrapper over base.DATA, created on first use by the Data property and reused after
		/// that.
		/// </summary>
		private craftsMgt.Database.IRabWaGruppen m_DataProxy;

		public fm000067_code(craftsBase.Modules.CVbsBsh param_Bsh) : base(param_Bsh)
		{
		}

		private craftsMgt.Database.IRabWaGruppen Data
		{
			get
			{
				if (m_DataProxy == null) m_DataProxy = new craftsMgt.Database.CRabWaGruppen((saRecordLib.IsaRecord)base.DATA);
				return m_DataProxy;
			}
		}


		private craftsBase.Modules.CVbsDialogParameters Param
		{
			get
			{
				// Yields null without parameters; callers read Param only after checking
				// FORM.ParamExists.
				if ((object)(base.PARAM) == null) return null;
				return (craftsBase.Modules.CVbsDialogParameters)base.PARAM;
			}
		}

		public bool bModal
		{
			get;
			set;
		}

		public craftsBase.Interfaces.ICraftsSubForm Toolbar
		{
			get;
			set;
		}

		/// <summary>
		/// Upper-cased, right-trimmed search text from toolbar control 2001, which is bound to this
		/// value through Source_Toolbar_C2001.
		/// </summary>
		public String mToSearch
		{
			get;
			set;
		}

		/// <summary>
		/// Separate record used only to look up search hits, so the grid keeps its position until a
		/// match is found.
		/// </summary>
		public craftsMgt.Database.IRabWaGruppen mRecSearch
		{
			get;
			set;
		}

		public override void DalriRioMain()
		{
			mToSearch = "";
			mRecSearch = base.Create_RabWaGruppen();
			base.FORM.Messages = true;
			base.FORM.Profile = "..\\VBS\\FM000067.ini";
			base.FORM.GridColors = true;
			base.FORM.ValidateGrid = true;
			base.FORM.TableName = "LIEFERANTENWARENGRUPPEN";
			base.FORM.GridName = "LIEFERANTENWARENGRUPPEN";
			base.FORM.RecordFilter = false;
			base.FORM.KeyFilterLen = 1;
			base.FORM.SubFormVisible = true;
			base.FORM.GridVisible = true;
			base.FORM.PageTitles = "Page1001=Artikel;";
		}

		private dalririo.translated.fm000067_code ThisObject()
		{
			return this;
		}

		public override int GetFormNo()
		{
			return 67;
		}

		public override void OnInit()
		{
			int nRecNo = 0;
			nRecNo = 0;
			// With parameters the form becomes modal, starts on the parameter record and uses a
			// 3-character key filter, the length of "R" plus a 2-character m_Lkz such as "RAB".
			if (base.FORM.ParamExists)
			{
				bModal = true;
				nRecNo = Param.m_Data.Recno;

				base.FORM.KeyFilterLen = 3;
			}
			else
			{
				bModal = false;
			}

			base.FORM.CreateToolbar();
			this.Toolbar = base.FORM.Toolbar;

			this.Toolbar.UpdateControls();

			base.FORM.AcceptEnabled = bModal;
			base.FORM.InsertEnabled = this.BSH.Main.TestRight("Stamm_Neu");
			base.FORM.DeleteEnabled = this.BSH.Main.TestRight("Stamm_Loe");
			base.FORM.SaveEnabled = false;
			base.FORM.PrintEnabled = false;

			// Positioning and dialog pages are set up only when the grid setup succeeds; otherwise
			// an error box is shown.
			if (base.FORM.SetupGrid())
			{
				base.DATA.MarkColumn(1003, true);
				if (!base.FORM.ParamExists)
				{
					// Column 1002 is shown only in parameter mode.
					base.DATA.MarkColumn(1002, false);
				}

				base.DATA.CurrentKey = 0;
				// Record number 0 means no start record, so the grid goes to the top instead.
				if (nRecNo > 0)
				{
					base.DATA.SeekTo(nRecNo);
				}
				else
				{
					base.DATA.GoTop();
				}


				base.FORM.DlgPages = "(auto)";
			}
			else
			{

				base.MsgBox("Error on SetupGrid");
			}
		}

		public override void OnExit()
		{
			// Clears the active subform when the form closes.
			base.FORM.SetSubForm("", 0, 0);
		}

		public void UpdateSubform()
		{
			if (base.FORM.SubFormPresent)
			{
				base.FORM.SubForm.UpdateControls();
			}
		}

		public override void Grid_OnRecordChange()
		{
			base.FORM.StatusText = GetStatusText();
			UpdateSubform();
		}

		public override void Grid_OnAfterDelete()
		{
			// Runs the record-change logic again so status text and subform follow the record that
			// becomes current after the delete.
			Grid_OnRecordChange();
		}

		public override void Grid_OnProperties()
		{
			base.MsgBox("Properties nicht implementiert");
		}

		public override void Grid_OnPrint()
		{
			OnCmdPrint();
		}

		public override void Grid_OnDblClk()
		{
			// In modal mode a double-click accepts the record; otherwise it shows the properties
			// message.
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
			if (base.FORM.InsertEnabled && base.FORM.GridVisible)
			{
				base.DATA.Insert();
			}
		}

		public override void OnCmdDelete()
		{
			if (base.FORM.DeleteEnabled && base.FORM.GridVisible)
			{
				base.DATA.Delete();
			}
		}

		public override void OnCmdSave()
		{
			if (base.FORM.SaveEnabled && base.FORM.GridVisible)
			{
				base.DATA.Update();
				// Seeks to its own record number after Update so the grid is positioned on the
				// saved record again.
				base.DATA.SeekTo(base.DATA.Recno);
			}
		}

		public override void OnCmdPrint()
		{
		}

		public override void OnCmdAccept()
		{
			// Writes back only when there is a current record; the dialog still ends in modal mode
			// even when nothing is accepted, in which case m_Success is left as it was.
			if (base.FORM.AcceptEnabled && base.FORM.GridVisible && Data.Recno > 0)
			{
				base.DATA.Update();
				if (base.FORM.ParamExists)
				{
					Param.m_Data.SeekTo(base.DATA.Recno);
					Param.m_Success = true;
				}
			}
			if (bModal) base.FORM.EndModal();
		}

		public String GetStatusText()
		{
			return "kein Status";
		}

		public override bool Grid_OnDeleteRecord()
		{
			if (!base.FORM.DeleteEnabled) return false;
			return base.AskDelete("");
		}

		public override bool Grid_OnInsertRecord()
		{
			bool result = false;
			result = false;
			if (base.FORM.InsertEnabled)
			{
				if (base.FORM.ParamExists)
				{
					// Without parameters two spaces take the place of Param.m_Lkz; x_OPTION1 is
					// set to 1 only when the input succeeded.
					result = calriDex.GlobalFunctions.InputNewRabWarGru(this, "R", Param.m_Lkz, Data);
				}
				else
				{
					result = calriDex.GlobalFunctions.InputNewRabWarGru(this, "R", "  ", Data);
				}
				if (result)
				{
					Data.x_OPTION1 = 1;
				}
			}
			return result;
		}

		public override String Grid_GenKeyPrefix()
		{
			String result = "";
			if (base.FORM.ParamExists)
			{
				// Example: with m_Lkz "AB" the prefix is "RAB"; without parameters it is "R".
				result = "R" + Param.m_Lkz;
			}
			else
			{
				result = "R";
			}
			return result;
		}

		public override bool Grid_RecordFilter()
		{
			return false;
		}

		public override bool Grid_OnValidate()
		{
			// Columns not listed here are accepted unchanged; the method always returns true.
			switch (base.DATA.InputCol)
			{

				case 1004:
					Data.m_TEXT = base.DATA.InputText;
					break;


				case 1005:
					Data.m_WERT1 = base.SYSTEM.CastDouble(base.DATA.InputText);
					// Value and option columns both feed the derived value, so either edit
					// recomputes it.
					CalcRabatt(Data);
					break;


				case 1007:
					Data.m_OPTION1 = base.SYSTEM.CastLong(base.DATA.InputText);
					CalcRabatt(Data);
					break;

			}
			bool result = true;
			UpdateSubform();
			return result;
		}

		public double CalcRabatt(object oRec)
		{
			// Wraps the inner record of the passed object in a new CRabWaGruppen, so changes go to
			// the same underlying record.
			return private_CalcRabatt((oRec != null) ? new craftsMgt.Database.CRabWaGruppen(((saRecordLib.IsaRecord)oRec).innerRecord) : null);
		}

		private double private_CalcRabatt(craftsMgt.Database.IRabWaGruppen oRec)
		{
			// Option 2 turns m_WERT1 into a percentage of its complement: m_WERT1 0.15 gives
			// o_WERT2 (1 - 0.15) * 100 = 85. Any other option forces o_OPTION1 to 1 and copies
			// m_WERT1 unchanged.
			if (oRec.m_OPTION1 == 2)
			{
				oRec.o_WERT2 = (1.0 - oRec.m_WERT1) * 100.0;
			}
			else
			{
				oRec.o_OPTION1 = 1;
				oRec.o_WERT2 = oRec.m_WERT1;
			}
			return oRec.m_WERT2;

		}

		public string CalcUserCol_Page1001_C2001(object oCtl, int nColID)
		{
			return private_CalcUserCol_Page1001_C2001((oCtl != null) ? new craftsMgt.Database.CStammpositionen(((saRecordLib.IsaRecord)oCtl).innerRecord) : null, nColID);
		}

		private string private_CalcUserCol_Page1001_C2001(craftsMgt.Database.IStammpositionen oCtl, int nColID)
		{
			// Shows the column ID formatted by FormatLong with width 4, whatever record is passed.
			return "Column " + base.SYSTEM.FormatLong(nColID, 4);

		}

		public void OnSelect_Page1001()
		{
			base.FORM.SetSubForm("Page1001", 0, 0);
			UpdateSubform();
		}

		public object Source_Page1001_C2001()
		{
			// Key of the STAMMPOSITIONEN subgrid: widths 2 and 6 add up to 8, the KeyFilterLen set
			// on that grid, so it lists rows matching the current record's m_LKZ and m_IDENT.
			return (craftsBase.Modules.CVbsBase.KeyStr(Data.m_LKZ, 2) + craftsBase.Modules.CVbsBase.KeyStr(Data.m_IDENT, 6));
		}

		public void OnValidate_Page1001_C2001()
		{
		}

		public bool OnInsert_Page1001_C2001()
		{
			// Insert and delete are refused in the subgrid, which leaves it read-only for rows.
			return false;
		}

		public bool OnDelete_Page1001_C2001()
		{
			return false;
		}

		public void OnSelect_Toolbar()
		{
			base.FORM.SetSubForm("Toolbar", 0, 0);
			UpdateSubform();
		}

		public object Source_Toolbar_C2001()
		{
			return mToSearch;
		}

		public void OnChange_Toolbar_C2001()
		{
			int i = 0;
			int lenSearch = 0;
			int len2Search = 0;
			string key3_prefix = "";

			mToSearch = craftsBase.Modules.CVbsBase.UCase(craftsBase.Modules.CVbsBase.RTrim(Toolbar.GetControlText(2001, 50)));
			lenSearch = craftsBase.Modules.CVbsBase.LEN(mToSearch);
			// An empty search leaves the grid where it is and does not beep.
			if (lenSearch == 0) return;
			key3_prefix = Grid_GenKeyPrefix();
			// Example: prefix "R" and text "abc " give "ABC", and FindFirst compares 1 + 3 = 4
			// characters of "RABC".
			len2Search = craftsBase.Modules.CVbsBase.LEN(key3_prefix) + lenSearch;
			// Tries each key index in turn; the first key that yields a match is also made the
			// grid's current key, so the seek uses the same ordering.
			for (i = 0; (i < mRecSearch.KeyCount); i++)
			{
				mRecSearch.CurrentKey = i;

				if (mRecSearch.FindFirst(key3_prefix + mToSearch, len2Search))
				{
					base.DATA.CurrentKey = i;
					base.DATA.SeekTo(mRecSearch.Recno);
					return;

				}
			}

			// Beeps only after every key has been tried without a match.
			base.FORM.Beep();
		}

		public object Source_Toolbar_C2002()
		{
			return "";
		}

		public void OnValidate_Toolbar_C2002()
		{
		}

		public override craftsBase.Interfaces.ICraftsSubForm CreateSubFormByName(String bsName)
		{
			switch (bsName)
			{
				case "Page1001": return CreateSubForm_Page1001();
				case "Toolbar": return CreateSubForm_Toolbar();
				// Unknown subform names give null.
				default: return null;
			}
		}

		public override String GetAutoDlgPages()
		{
			return "Page1001;" ;
		}

		private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1001()
		{
			craftsBase.Interfaces.ICraftsSubForm result;
			craftsBase.Interfaces.IVbsSubFormGrid SubFormGrid2001;

			// Each control is added only when OnBeforeCreateSubFormControl allows it, and
			// OnAfterCreateSubFormControl is called with the created control.
			result = base.FORM.Create_SubForm("Page1001");

			if (base.OnBeforeCreateSubFormControl(result, 2001))
			{
				SubFormGrid2001 = this.Create_Page1001_IVbsSubFormGrid_2001();
				result.AddControl(SubFormGrid2001);
				base.OnAfterCreateSubFormControl(result, 2001, SubFormGrid2001);
			}
			return result;
		}

		private craftsBase.Interfaces.IVbsSubFormGrid Create_Page1001_IVbsSubFormGrid_2001()
		{
			craftsBase.Interfaces.IVbsSubFormGrid result;

			result = base.FORM.Create_IVbsSubFormGrid("C2001");
			result.Text = "..\\VBS\\FM000067.ini;Page1001;C2001;";
			result.x = 2;
			result.y = 2;
			result.cx = -2;
			result.cy = -2;
			result.Visible = true;
			result.Enabled = true;
			result.TabStop = true;
			result.TableName = "STAMMPOSITIONEN";
			result.CurrentKey = 2;
			result.KeyFilterLen = 8;
			result.InvertOrder = false;
			// Event handlers are attached before OnAfterInit so they are in place when the grid
			// finishes initialising.
			result.OnDesign += new craftsBase.Interfaces.__OnGridDesignHandler__(base.OnDesignGridLayout);
			result.OnCalcUserColumn += new craftsBase.Interfaces.__OnCalcUserColumnHandler__(this.CalcUserCol_Page1001_C2001);
			result.OnInsert += new craftsBase.Interfaces.__OnInsertHandler__(this.OnInsert_Page1001_C2001);
			result.OnDelete += new craftsBase.Interfaces.__OnDeleteHandler__(this.OnDelete_Page1001_C2001);
			result.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Page1001_C2001);
			result.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(this.OnValidate_Page1001_C2001);
			result.OnAfterInit();
			return result;
		}

		private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Toolbar()
		{
			craftsBase.Interfaces.ICraftsSubForm result;
			craftsBase.Interfaces.IVbsStatic Static1001;
			craftsBase.Interfaces.IVbsEdit Edit2001;
			craftsBase.Interfaces.IVbsEdit Edit2002;

			result = base.FORM.Create_SubForm("Toolbar");

			if (base.OnBeforeCreateSubFormControl(result, 1001))
			{
				Static1001 = this.Create_Toolbar_IVbsStatic_1001();
				result.AddControl(Static1001);
				base.OnAfterCreateSubFormControl(result, 1001, Static1001);
			}

			if (base.OnBeforeCreateSubFormControl(result, 2001))
			{
				Edit2001 = this.Create_Toolbar_IVbsEdit_2001();
				result.AddControl(Edit2001);
				base.OnAfterCreateSubFormControl(result, 2001, Edit2001);
			}

			if (base.OnBeforeCreateSubFormControl(result, 2002))
			{
				Edit2002 = this.Create_Toolbar_IVbsEdit_2002();
				result.AddControl(Edit2002);
				base.OnAfterCreateSubFormControl(result, 2002, Edit2002);
			}
			return result;
		}

		private craftsBase.Interfaces.IVbsStatic Create_Toolbar_IVbsStatic_1001()
		{
			craftsBase.Interfaces.IVbsStatic result;

			result = base.FORM.Create_IVbsStatic("C1001");
			result.Text = "Suchen nach";
			result.x = 4;
			result.y = 5;
			result.cx = 40;
			result.cy = 8;
			result.Visible = true;
			result.Enabled = true;
			result.InputType = (craftsBase.Interfaces.craftsInputType)7;
			return result;
		}

		private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2001()
		{
			craftsBase.Interfaces.IVbsEdit result;

			result = base.FORM.Create_IVbsEdit("C2001");
			result.Text = "mToSearch";
			result.x = 50;
			result.y = 3;
			result.cx = -34;
			result.cy = 12;
			result.Visible = true;
			result.Enabled = true;
			result.TabStop = true;
			result.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Toolbar_C2001);
			result.OnChange += new craftsBase.Interfaces.__OnChangeHandler__(this.OnChange_Toolbar_C2001);
			return result;
		}

		private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2002()
		{
			craftsBase.Interfaces.IVbsEdit result;

			result = base.FORM.Create_IVbsEdit("C2002");
			result.Text = "Treffer";
			result.x = -32;
			result.y = 3;
			result.cx = 30;
			result.cy = 12;
			result.Visible = true;
			result.Enabled = false;
			// Read-only display: disabled, skipped by tab, and its source always returns an empty
			// string.
			result.TabStop = false;
			result.BackColor = 14869204;
			result.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Toolbar_C2002);
			result.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(this.OnValidate_Toolbar_C2002);
			return result;
		}
	}
}
