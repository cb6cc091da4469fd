/*
 * Shows the POSTLEITZAHLEN table in a grid, with a toolbar holding a label, a search edit and a
 * read-only field. DalriRioMain sets the form properties and creates recSearch, a second record
 * object used only for lookups. OnInit turns on modal mode when dialog parameters were passed,
 * builds the toolbar, sets up the grid, positions it and posts OnAfterInit to focus the search
 * edit. Typing in the search edit looks up a match and moves the grid to it. Inserting prompts for
 * a postal code and numbers the new entry after any existing entry for that code, and accepting
 * writes the chosen record back to the caller's parameters.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using saXmlHtmlParser;

namespace dalririo.translated
{
	[ComVisible(true)]
	[Guid("7435426D-10C0-4B3A-9CA3-BF800004B121")]
	[ClassInterface(ClassInterfaceType.None)]
	public class fm000051_code : craftsBase.Modules.CVbsFormModule, Ifm000051_code
	{
		/// <summary>
		/// Built from DATA on first use by Data; insert and validate write fields through it.
		/// </summary>
		private craftsMgt.Database.IPostleitzahlen m_DataProxy;

		public fm000051_code(craftsBase.Modules.CVbsBsh param_Bsh)
			: base(param_Bsh)
		{
		}

		private craftsMgt.Database.IPostleitzahlen Data
		{
			get
			{
				if (this.m_DataProxy == null)
					this.m_DataProxy = new craftsMgt.Database.CPostleitzahlen(this.DATA);
				return this.m_DataProxy;
			}
		}

		/// <summary>
		/// Null when the form got no parameters, so callers check FORM.ParamExists before
		/// dereferencing it.
		/// </summary>
		private craftsBase.Modules.CVbsDialogParameters Param
		{
			get
			{
				if (this.PARAM == null)
					return  null;
				return ((craftsBase.Modules.CVbsDialogParameters)(this.PARAM));
			}
		}

		/// <summary>
		/// True when dialog parameters were passed; it enables Accept, makes a double-click accept,
		/// and makes OnCmdAccept end the modal dialog.
		/// </summary>
		private bool bModal
		{
			get;
			set;
		}

		private craftsBase.Interfaces.ICraftsSubForm Toolbar
		{
			get;
			set;
		}

		public void OnSelect_Toolbar()
		{
			this.FORM.SetSubForm("Toolbar", 0, 0);
		}

		/// <summary>
		/// Only the name "Toolbar" builds a subform; any other name yields null.
		/// </summary>
		public override craftsBase.Interfaces.ICraftsSubForm CreateSubFormByName(string bsName)
		{
			if (String.Equals(bsName, "Toolbar"))
				return this.CreateSubForm_Toolbar();
			// ENDIF
			return  null;
		}

		public override string GetAutoDlgPages()
		{
			return "";
		}

		/// <summary>
		/// Each control is created and added only if OnBeforeCreateSubFormControl returns true for
		/// its id. The ids 1001, 2001 and 2002 match the control names C1001 to C2002. Id 2001 is
		/// also the id used later by GetControlText and FocusControl.
		/// </summary>
		private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Toolbar()
		{
			short Index;
			craftsBase.Interfaces.ICraftsSubForm result;
			craftsBase.Interfaces.ICraftsSubForm tmpForm;
			tmpForm = this.FORM.Create_SubForm("Toolbar");
			Index = 1001;
			if (this.OnBeforeCreateSubFormControl(tmpForm, Index))
			{
				craftsBase.Interfaces.IVbsStatic tmpVbsStatic;
				tmpVbsStatic = this.Create_Toolbar_IVbsStatic_1001();
				tmpForm.AddControl(tmpVbsStatic);
				this.OnAfterCreateSubFormControl(tmpForm, Index, tmpVbsStatic);
			}
			// ENDIF
			Index = 2001;
			if (this.OnBeforeCreateSubFormControl(tmpForm, Index))
			{
				craftsBase.Interfaces.IVbsEdit tmpVbsEdit;
				tmpVbsEdit = this.Create_Toolbar_IVbsEdit_2001();
				tmpForm.AddControl(tmpVbsEdit);
				this.OnAfterCreateSubFormControl(tmpForm, Index, tmpVbsEdit);
			}
			// ENDIF
			Index = 2002;
			if (this.OnBeforeCreateSubFormControl(tmpForm, Index))
			{
				craftsBase.Interfaces.IVbsEdit tmpVbsEdit;
				tmpVbsEdit = this.Create_Toolbar_IVbsEdit_2002();
				tmpForm.AddControl(tmpVbsEdit);
				this.OnAfterCreateSubFormControl(tmpForm, Index, tmpVbsEdit);
			}
			// ENDIF
			result = tmpForm;
			return result;
		}

		private craftsBase.Interfaces.IVbsStatic Create_Toolbar_IVbsStatic_1001()
		{
			craftsBase.Interfaces.IVbsStatic result;
			craftsBase.Interfaces.IVbsStatic tmpVbsStatic;
			tmpVbsStatic = this.FORM.Create_IVbsStatic("C1001");
			tmpVbsStatic.Text = "Suchen nach";
			tmpVbsStatic.cx = 40;
			tmpVbsStatic.cy = 8;
			tmpVbsStatic.x = 4;
			tmpVbsStatic.y = 5;
			tmpVbsStatic.Visible = true;
			tmpVbsStatic.Enabled = true;
			tmpVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
			result = tmpVbsStatic;
			return result;
		}

		private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2001()
		{
			craftsBase.Interfaces.IVbsEdit result;
			craftsBase.Interfaces.IVbsEdit tmpVbsEdit;
			tmpVbsEdit = this.FORM.Create_IVbsEdit("C2001");
			tmpVbsEdit.Text = "mToSearch";
			tmpVbsEdit.cx = -34;
			tmpVbsEdit.cy = 12;
			tmpVbsEdit.x = 50;
			tmpVbsEdit.y = 3;
			tmpVbsEdit.Visible = true;
			tmpVbsEdit.Enabled = true;
			tmpVbsEdit.TabStop = true;
			// The limit of 50 matches the length read back by GetControlText in
			// OnChange_Toolbar_C2001.
			tmpVbsEdit.TextLimit = 50;
			tmpVbsEdit.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Toolbar_C2001);
			tmpVbsEdit.OnChange += new craftsBase.Interfaces.__OnChangeHandler__(this.OnChange_Toolbar_C2001);
			result = tmpVbsEdit;
			return result;
		}

		private craftsBase.Interfaces.IVbsEdit Create_Toolbar_IVbsEdit_2002()
		{
			craftsBase.Interfaces.IVbsEdit result;
			craftsBase.Interfaces.IVbsEdit tmpVbsEdit;
			tmpVbsEdit = this.FORM.Create_IVbsEdit("C2002");
			tmpVbsEdit.Text = "Treffer";
			tmpVbsEdit.cx = 30;
			tmpVbsEdit.cy = 12;
			tmpVbsEdit.x = -32;
			tmpVbsEdit.y = 3;
			tmpVbsEdit.Visible = true;
			tmpVbsEdit.Enabled = false;
			tmpVbsEdit.TabStop = false;
			tmpVbsEdit.BackColor = 14869204;
			tmpVbsEdit.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Toolbar_C2002);
			result = tmpVbsEdit;
			return result;
		}

		private string mToSearch
		{
			get;
			set;
		}

		private craftsMgt.Database.IPostleitzahlen recSearch
		{
			get;
			set;
		}

		public override void DalriRioMain()
		{
			this.FORM.Messages = true;
			this.FORM.Profile = "..\\VBS\\FM000051.ini";
			this.FORM.GridColors = true;
			this.FORM.ValidateGrid = true;
			this.FORM.TableName = "POSTLEITZAHLEN";
			this.FORM.GridName = "POSTLEITZAHLEN";
			this.FORM.RecordFilter = false;
			this.FORM.KeyFilterLen = 0;
			this.FORM.SubFormVisible = false;
			this.FORM.GridVisible = true;
			this.FORM.PageTitles = "";
			// Searches run on recSearch, and the grid moves only through an explicit DATA.SeekTo
			// to the Recno that recSearch found.
			this.recSearch = this.Create_Postleitzahlen();;
			this.mToSearch = "";
		}

		private fm000051_code ThisObject()
		{
			return this;
		}

		public override int GetFormNo()
		{
			return 51;
		}

		public override void OnInit()
		{
			int recno;
			recno = 0;
			if (this.FORM.ParamExists)
			{
				this.bModal = true;
				// The caller's record number, used below to position the grid on the entry already
				// chosen.
				recno = this.Param.m_Data.Recno;
			}
			else
			{
				this.bModal = false;
			}
			// ENDIF
			this.FORM.CreateToolbar();
			this.Toolbar = this.FORM.Toolbar;
			this.Toolbar.UpdateControls();
			this.FORM.AcceptEnabled = this.bModal;
			this.FORM.InsertEnabled = true;
			this.FORM.DeleteEnabled = true;
			this.FORM.SaveEnabled = false;
			this.FORM.PrintEnabled = false;
			// Key, marking and positioning are applied only when SetupGrid succeeds; a record
			// number of 0 falls back to the top.
			if (this.FORM.SetupGrid())
			{
				this.DATA.CurrentKey = 0;
				this.DATA.MarkColumn(1001, true);
				if (recno > 0)
					this.DATA.SeekTo(recno);
				else
					this.DATA.GoTop();
				// ENDIF
				this.FORM.DlgPages = "(auto)";
			}
			// ENDIF
			this.FORM.PostEvent("OnAfterInit");
		}

		public override void OnExit()
		{
		}

		public override void Grid_OnRecordChange()
		{
		}

		public override void Grid_OnAfterDelete()
		{
			this.Grid_OnRecordChange();
		}

		public override void Grid_OnDblClk()
		{
			if (this.bModal)
				this.OnCmdAccept();
			// ENDIF
		}

		public override void OnCmdInsert()
		{
			if (this.FORM.InsertEnabled)
				if (this.FORM.GridVisible)
					this.DATA.Insert();
			// ENDIF
		}

		public override void OnCmdDelete()
		{
			if (this.FORM.DeleteEnabled)
				if (this.FORM.GridVisible)
					this.DATA.Delete();
			// ENDIF
		}

		/// <summary>
		/// The record is written back only when Accept is enabled, the grid is shown, a record is
		/// current and parameters exist. A modal form is closed whether or not that happened.
		/// </summary>
		public override void OnCmdAccept()
		{
			if (this.FORM.AcceptEnabled)
				if (this.FORM.GridVisible)
					if (this.DATA.Recno > 0)
						if (this.FORM.ParamExists)
						{
							this.Param.m_Data.SeekTo(this.DATA.Recno);
							this.Param.m_Success = true;
						}
			// ENDIF
				// ENDIF
			// ENDIF
			if (this.bModal)
				this.FORM.EndModal();
			// ENDIF
		}

		/// <summary>
		/// A click on header 1001 sorts by key 0 and on 1003 by key 1; other columns are ignored.
		/// SeekTo the current Recno keeps the same record selected under the new order.
		/// </summary>
		public override void Grid_OnHdrClk()
		{
			switch (this.DATA.CurrentColumn)
			{
				case 1001:
					this.DATA.CurrentKey = 0;
					this.DATA.MarkColumn(1001, true);
					this.DATA.SeekTo(this.DATA.Recno);
					break;
				case 1003:
					this.DATA.CurrentKey = 1;
					this.DATA.MarkColumn(1003, true);
					this.DATA.SeekTo(this.DATA.Recno);
					break;
			}
			// ENDSELECT
		}

		public void OnAfterInit()
		{
			// Runs from the event posted at the end of OnInit, after the toolbar has been created.
			this.Toolbar.FocusControl = 2001;
		}

		//// Return true if the record can be deleted
		//// Return false to ignore the delete event
		public override bool Grid_OnDeleteRecord()
		{
			if (!(this.FORM.DeleteEnabled))
				return false;
			return this.AskDelete("");
		}

		//// Return true if the record can be inserted
		//// Return false to ignore the insert event
		public override bool Grid_OnInsertRecord()
		{
			String dStr;
			String eStr;
			int xPlzSub;
			if (!(this.FORM.InsertEnabled))
				return false;
			// The input is limited to 8 characters and trimmed on both sides; an empty entry
			// cancels the insert.
			dStr = CVbsBase.RTrim(CVbsBase.LTrim(this.TextInput("PLZ anlegen", "", 8)));
			xPlzSub = 1;
			if (CVbsBase.Len(dStr) == 0)
				return false;
			this.recSearch.CurrentKey = 0;
			// Key 0 is searched with the code padded to 8 characters; a hit leaves recSearch on
			// the last entry for that code.
			if (this.recSearch.FindLast(CVbsBase.KeyStr(dStr, 8), 8))
			{
				eStr = "Die PLZ " + dStr + " existert bereits." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + this.recSearch.m_Ort + CVbsBase.CHR(13) + CVbsBase.CHR(10) + CVbsBase.CHR(13) + CVbsBase.CHR(10) + "Wollen Sie einen neuen Ortsteil anlegen ?";
				// Any answer other than "Yes" cancels the insert.
				if (!("Yes" == this.Confirm("YesNo", eStr)))
					return false;
				// ENDIF
				xPlzSub = 1 + this.SYSTEM.CastLong(this.recSearch.m_PlzSub);
			}
			// ENDIF
			this.Data.x_Plz = dStr;
			// The sub number is padded to two digits. If the formatted number is "4", "0"+"4"
			// gives "04"; if it is "12", "012" gives "12". A code not yet present gets "01".
			this.Data.x_PlzSub = CVbsBase.Right("0" + CVbsBase.LTrim(this.SYSTEM.FormatLong(xPlzSub, 2)), 2);
			// Prefilled with recSearch's town, which after a match is the existing entry's town.
			this.Data.x_Ort = this.TextInput("Ortsname ?", this.recSearch.m_Ort, 40);
			DATA.CurrentKey = 0;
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

		//// Return true if the data is valid; else return false to suppress leaving the select column!
		//// Data can be saved or modified - call DATA.InputText or CtrlOCX.Text etc.
		//// The source and the display value may differ (see also Grid_CalcUserCol)
		//// The methode is evaluated for all input and for the select column when closing the grid
		public override bool Grid_OnValidate()
		{
			// Toolbar inputs (ids from 2000) are rejected here. Edits in column 1003 are copied
			// into m_Ort; every other grid column is accepted unchanged.
			if (this.DATA.InputCol >= 2000)
				// Toolbar
				return false;
			// ENDIF
			if (this.DATA.InputCol == 1003)
				this.Data.m_Ort = this.DATA.InputText;
			// ENDIF
			return true;
		}

		//// Data can be saved or modified - call Ctrl()
		//// E.g. you can add the values from other columns which are hidden in the grid
		//// Some columns may not yet have valid data because of the display order!
		//// This methode is evaluated for all columns while displaying the grid
		public override string Grid_CalcUserCol(saRecordLib.IsaGridRecord oCtl, int nColId)
		{
			return "";
		}

		public object Source_Toolbar_C2001()
		{
			// The search edit shows the last stored search text.
			return this.mToSearch;
		}

		public void OnChange_Toolbar_C2001()
		{
			int xxLen;
			// The text is upper-cased and right-trimmed before matching, so case and trailing
			// blanks in the input do not matter.
			this.mToSearch = CVbsBase.UCase(CVbsBase.RTrim(Toolbar.GetControlText(2001, 50)));
			xxLen = CVbsBase.LEN(this.mToSearch);
			// Empty text leaves the grid where it is.
			if (xxLen == 0)
				return;
			// ENDIF
			this.recSearch.CurrentKey = 1;
			// Key 1, which column 1003 sorts by, is tried first as a prefix match over xxLen
			// characters; for example, "BER" matches on its first 3 characters.
			if (this.recSearch.FindFirst(mToSearch, xxLen))
			{
				DATA.CurrentKey = 1;
				DATA.MarkColumn(1003, true);
				DATA.SeekTo(recSearch.Recno);
				return;
			}
			// ENDIF
			this.recSearch.CurrentKey = 0;
			// Key 0, which column 1001 sorts by, is the fallback. With no match on either key the
			// grid stays put.
			if (this.recSearch.FindFirst(mToSearch, xxLen))
			{
				DATA.CurrentKey = 0;
				DATA.MarkColumn(1001, true);
				DATA.SeekTo(recSearch.Recno);
				return;
			}
			// ENDIF
		}

		/// <summary>
		/// The read-only field's source is always the empty string.
		/// </summary>
		public object Source_Toolbar_C2002()
		{
			return "";
		}
	}
}
