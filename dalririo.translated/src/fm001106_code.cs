/*
 * Drives form 1106, a grid over the ARTIKELKLADDENKOPF table, together with a toolbar subform for
 * searching it. DalriRioMain sets up the form and creates the helper records. OnInit then checks
 * the "Lager" right, decides modal mode from whether dialog parameters exist, builds the toolbar
 * and positions the grid. Grid_OnProperties (also reached through OnCmdSearch) switches on the
 * current column id and opens a search or menu for it, writing any chosen value into the current
 * record through the typed Data wrapper and then calling DATA.Update. Columns 1000 and above map
 * to stored fields, while 2003 to 2005 are computed in Grid_CalcUserCol. The toolbar search box
 * scans the separate mRecSearch record and moves the grid only when it finds a hit.
 */
using System;
using System.Runtime.InteropServices;
using craftsBase;
using craftsBase.Interfaces;
using craftsMgt;
using craftsBase.Modules;
using System.Runtime;
using saRecordLib;
using craftsMgt.Database;

namespace dalririo.translated
{
	/// <summary>
	/// COM-visible class with no generated class interface, so COM clients reach it only through
	/// Ifm001106_code.
	/// </summary>
	[Guid("7435426D-10C0-4B3A-9CA3-BF800004B3E1")]
	[System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class fm001106_code : CVbsFormModule, Ifm001106_code
	{
		/// <summary>
		/// Cache for the typed view of base.DATA, built on first use of Data and reused afterwards.
		/// </summary>
		private craftsMgt.Database.IArtikelKladdenKopf m_DataProxy;
		
		
		public fm001106_code(CVbsBsh param_Bsh) : base( param_Bsh)
		{
		}
		
		//Parameter
		#region "CSharp Property-Funktionen FormModule"
		private craftsMgt.Database.IArtikelKladdenKopf Data
		{
			get
			{
				if (m_DataProxy == null)
				{
					// Built only once, so later reads return this same wrapper even if base.DATA
					// is replaced.
					m_DataProxy = new CArtikelKladdenKopf((IsaRecord)base.DATA);
				}
				return m_DataProxy;
			}
		}
		
		/// <summary>
		/// Yields null when the form has no parameters; callers read Param.m_Data only after
		/// checking FORM.ParamExists.
		/// </summary>
		private CVbsDialogParameters Param
		{
			get
			{
				if (base.PARAM == null)
				{
					return null;
				}
				else
				{
					return (CVbsDialogParameters)base.PARAM;
				}
			}
		}
		
		/// <summary>
		/// Set in OnInit from FORM.ParamExists; it chooses EndModal or Close, enables Accept and
		/// decides what a double-click does.
		/// </summary>
		private bool bModal {get; set;}
		
		private ICraftsSubForm Toolbar {get; set;}
		
		/// <summary>
		/// Upper-cased, right-trimmed text of toolbar control 2001, returned to that control by
		/// Source_Toolbar_C2001.
		/// </summary>
		private string mToSearch {get; set;}
		
		/// <summary>
		/// Second record on the same table, used for the duplicate-code check and the toolbar
		/// search, so base.DATA moves only once a hit is found.
		/// </summary>
		private craftsMgt.Database.IArtikelKladdenKopf mRecSearch {get; set;}
		
		/// <summary>
		/// Address record that luLief reuses as a one-entry cache for user column 2004.
		/// </summary>
		public craftsMgt.Database.IAdressen recLuLief {get; set;}
		#endregion
		
		public override void DalriRioMain()
		{
			mToSearch = "";
			mRecSearch = Create_ArtikelKladdenKopf();
			this.FORM.Messages = true;
			this.FORM.Profile = "..\\VBS\\FM001106.ini";
			this.FORM.GridColors = true;
			this.FORM.ValidateGrid = true;
			this.FORM.TableName = "ARTIKELKLADDENKOPF";
			this.FORM.GridName = "ARTIKELKLADDENKOPF";
			this.FORM.RecordFilter = false;
			this.FORM.KeyFilterLen = 0;
			this.FORM.SubFormVisible = false;
			this.FORM.GridVisible = true;
			this.FORM.PageTitles = "";
			recLuLief = Create_Adressen();	
		}
		
		private fm001106_code ThisObject()
		{
			return this;
		}

		public override int GetFormNo()
		{
			return 1106;
		}

		public override void OnInit()
		{
			int nRecno = 0;
			nRecno = 0;
			// With parameters present the form runs as a dialog, and the caller's record number
			// picks the starting row.
			if (this.FORM.ParamExists)
			{
				this.bModal = true;
				nRecno = Param.m_Data.Recno;
			}
			else
			{
				this.bModal = false;
			}
			
			// Without the "Lager" right the form ends at once, and none of the toolbar, button or
			// grid setup below runs.
			if (! (BSH.Main.TestRight("Lager")))
			{
				if (this.bModal)
				{
					this.FORM.EndModal();
					return;
				}
				else
				{
					this.FORM.Close();
					return;
				}
			}
			this.FORM.CreateToolbar();
			this.Toolbar = this.FORM.Toolbar;
			this.Toolbar.UpdateControls();
			// Accept is offered only in modal mode, because OnCmdAccept writes back into the
			// caller's parameters.
			this.FORM.AcceptEnabled = this.bModal;
			this.FORM.InsertEnabled = true;
			this.FORM.DeleteEnabled = true;
			this.FORM.SaveEnabled = false;
			this.FORM.PrintEnabled = false;
			if (this.FORM.SetupGrid())
			{
				// Key 0 is selected before positioning; a positive record number is sought
				// directly, and otherwise the grid starts at the first record.
				base.DATA.CurrentKey = 0;
				if (nRecno > 0)
				{
					base.DATA.SeekTo(nRecno);
				}
				else
				{
					base.DATA.GoTop();
				}
				this.FORM.DlgPages = "(auto)";
				this.FORM.PostEvent("OnAfterInit");
			}
			else
			{
				base.MsgBox("Error on SetupGrid");
			}
		}
		
		public void OnAfterInit()
		{
			//Hier erst mit PostEvent aufgerufen
		}
		
		public override void OnExit()
		{
			//Subformular entladen
			this.FORM.SetSubForm("", 0, 0);
		}
		
		public void UpdateSubform()
		{
			if (this.FORM.SubFormPresent)
			{
				this.FORM.SubForm.UpdateControls();
			}
		}
		/// <summary>
		/// Refreshes the status text, which GetStatusText always returns as "kein Status", and then
		/// the subform.
		/// </summary>
		public override void Grid_OnRecordChange()
		{
			this.FORM.StatusText = this.GetStatusText();
			this.UpdateSubform();
		}
		
		/// <summary>
		/// Reuses the record-change refresh so the status text and subform follow the row that is
		/// current after the delete.
		/// </summary>
		public override void Grid_OnAfterDelete()
		{
			this.Grid_OnRecordChange();
		}
		
		/// <summary>
		/// Column ids here are the grid's ids: 1000+n for stored field n and 2000+ for computed
		/// columns. Each lookup case changes the record only when the search returned a non-empty
		/// record.
		/// </summary>
		public override void Grid_OnProperties()
		{
			int nLager = 0;
			craftsMgt.Database.IKladdenKopf recKladde;
			craftsMgt.Database.IAdressen recLief;
			craftsMgt.Database.IBelege recBeleg;
			int nBelegart = 0;
			switch (base.DATA.CurrentColumn)
			{
				case 1004:	//Kladde
					recKladde = this.BSH.Main.Search_KladdenKopf(this);
					if (! (SYSTEM.IsEmpty(recKladde)))
					{
						Data.m_BuchKladde = recKladde.m_Code;
						base.DATA.Update();
					}
					break;
				case 1006:	//Lieferant
					recLief = this.BSH.Main.Search_Lieferanten(this, Data.m_Lkz);
					if (!(SYSTEM.IsEmpty(recLief)))
					{
						Data.m_Lkz = recLief.m_LkzImport;
						base.DATA.Update();
					}
					break;
				// Picking a project clears BelArt and BelNr, so an earlier document choice is not
				// kept under a different project number.
				case 1007:	//Projektnummer
					recBeleg = this.BSH.Main.Search_PrjNr(this, Data.m_PrjNr);
					if (!(SYSTEM.IsEmpty(recBeleg)))
					{
						Data.m_PrjNr = recBeleg.m_PRJNR;
						Data.m_BelArt = "";
						Data.m_BelNr = "";
						base.DATA.Update();
					}
					break;
				case 1008:	//Belegart
					nBelegart = this.SelectBelegart(this, 0);
					if (nBelegart > 0)
					{
						// Stores the chosen number as a two-character key string from KeyStrR and
						// clears BelNr, since any previous document belonged to the old type.
						Data.m_BelArt = CVbsBase.KeyStrR(CVbsBase.CStr(nBelegart), 2);
						Data.m_BelNr = "";
						base.DATA.Update();
					}
					break;
				case 1009:	//Beleg
					// When BelArt casts to 0, document type 7 is used as the search type.
					nBelegart = (int)(SYSTEM.CastLong(Data.m_BelArt));
					if (nBelegart == 0)
					{
						nBelegart = 7;
					}
					recBeleg = this.BSH.Main.Search_BelegeEx(this, nBelegart, Data.m_PrjNr);
					if (!(SYSTEM.IsEmpty(recBeleg)))
					{
						Data.m_PrjNr = recBeleg.m_PRJNR;
						Data.m_BelArt = recBeleg.m_BELEGART;
						Data.m_BelNr = recBeleg.m_BELEGNR;
						base.DATA.Update();
					}
					break;
				case 1015:	//Annr
					recLief = this.BSH.Main.Search_Annr(this, Data.m_Annr);
					if (!(SYSTEM.IsEmpty(recLief)))
					{
						Data.m_Annr = recLief.m_Annr;
						base.DATA.Update();
					}
					break;
				case 2003:	//Layout
					// SelectArtikelKladdenLayout returns the current layout on cancel, so this
					// Update then writes back an unchanged value.
					Data.m_Layout = this.SelectArtikelKladdenLayout(this, Data.m_Layout);
					base.DATA.Update();
					break;
				case 2005:	//Posten-Art
					nLager = (int)(SYSTEM.CastLong(Data.m_KZ_ZA));
					nLager = this.SelectLagerPostenArt(this.FORM, nLager);
					// The menu returns the old value on cancel, which is stored again; a result of
					// 3 is refused with the message and leaves the record untouched.
					if (nLager != 3)
					{
						Data.m_KZ_ZA = CVbsBase.CStr(nLager);
						base.DATA.Update();
					}
					else
					{
						base.Confirm("", "Inverturposten können nicht im freien Buchblatt erfasst werden.");
					}
					break;
			}
		}
		
		public override void Grid_OnPrint()
		{
			this.OnCmdPrint();
		}
		
		public override void Grid_OnDblClk()
		{
			// In modal mode a double-click acts like Accept; otherwise it opens the entry for the
			// current code through Mdi_ArtikelKladde.
			if (this.bModal)
			{
				OnCmdAccept();
			}
			else
			{
				this.BSH.Main.Mdi_ArtikelKladde(this.Data.m_Code);
			}
		}
		
		public override void OnCmdInsert()
		{
			// Insert and delete need both the matching enabled flag and a visible grid.
			if (this.FORM.InsertEnabled && this.FORM.GridVisible)
			{
				base.DATA.Insert();
			}
		}
		
		public override void OnCmdDelete()
		{
			if (this.FORM.DeleteEnabled && this.FORM.GridVisible)
			{
				base.DATA.Delete();
			}
		}
		
		public override void OnCmdAccept()
		{
			// Copies the selected record number into the caller's parameter record and sets
			// m_Success only when a row is selected; a modal form closes either way.
			if (this.FORM.AcceptEnabled && this.FORM.GridVisible && base.DATA.Recno > 0 && this.FORM.ParamExists)
			{
				this.Param.m_Data.SeekTo(base.DATA.Recno);
				this.Param.m_Success = true;
			}
			if (this.bModal)
			{
				this.FORM.EndModal();
			}
		}
		
		public override void Grid_OnSetFocus()
		{
			this.CalcSearchEnabled();
		}
		
		public override void Grid_OnKillFocus()
		{
			this.FORM.SearchEnabled = false;
		}
		
		/// <summary>
		/// Searching always stays disabled; OnCmdSearch instead reuses Grid_OnProperties for the
		/// current column.
		/// </summary>
		public void CalcSearchEnabled()
		{
			this.FORM.SearchEnabled = false;
		}
		
		public override void OnCmdSearch()
		{
			this.Grid_OnProperties();
		}
		
		private string GetArtikelKladdenLayoutList()
		{
			return "Standard;Warenannahme;Projektverbrauch;Reservierung";
		}
		
		private string GetArtikelKladdenLayoutName(int nLayout)
		{
			// Picks token nLayout from the ';'-separated list; the menu loops stop at the first
			// empty token.
			return SYSTEM.Token(this.GetArtikelKladdenLayoutList(), nLayout, CVbsBase.ASC(";"));
		}
		
		/// <summary>
		/// Builds a menu string with one entry "&lt;1000+index&gt; &lt;name&gt;;" per layout, with
		/// underscores shown as spaces, then a "-" separator and "100 Abbrechen". Picking id 1002
		/// returns 2, while cancel or any id below 1000 returns paramDefault.
		/// </summary>
		private int SelectArtikelKladdenLayout(CVbsFormModule paramForm, int paramDefault)
		{
			int result;
			string s1;
			int nLayout;
			string sLayoutname;
			int i;
			
			result = 0;
			// Buchblattlayout waehlen
			s1 = "";
			nLayout = 0;
			sLayoutname = this.GetArtikelKladdenLayoutName(nLayout);
			while (!(sLayoutname == ""))
			{
				s1 = s1 + CVbsBase.CStr(1000 + nLayout) + " " + CVbsBase.Replace(sLayoutname, "_", " ") + ";";
				nLayout++;
				sLayoutname = this.GetArtikelKladdenLayoutName(nLayout);
			}
			s1 = (s1 + "-") + ";" + "100 Abbrechen" + ";";
			i = this.GetMenuChoice(s1);
			if (i >= 1000)
			{
				result = i - 1000;
			}
			else
			{
				result = paramDefault;
			}
			return result;
		}
		
		private string GetLagerPostenArtList()
		{
			return "(undefiniert);Zugang;Abgang;Inventur;Reservierung";
		}
		
		private string GetLagerPostenArtText(int n)
		{
			return SYSTEM.Token(this.GetLagerPostenArtList(), n, CVbsBase.ASC(";"));
		}
		
		/// <summary>
		/// Same menu scheme as the layout menu: entry n gets id 1000+n and is returned as n, and
		/// cancel returns paramDefault.
		/// </summary>
		private int SelectLagerPostenArt(ICraftsForm paramForm, int paramDefault)
		{
			int result;
			string s1;
			string sLager;
			int nLager;
			int i;
			
			result = 0;
			//Lagerposten waehlen
			s1 = "";
			nLager = 0;
			sLager = this.GetLagerPostenArtText(nLager);
			while (!(sLager == ""))
			{
				s1 = s1 + CVbsBase.CStr(1000 + nLager) + " " + CVbsBase.Replace(sLager, "_", " ") + ";";
				nLager++;
				sLager = this.GetLagerPostenArtText(nLager);
			}
			s1 = (s1 + "-") + ";" + "100 Abbrechen" + ";";
			i = this.GetMenuChoice(s1);
			if (i >= 1000)
			{
				result = i - 1000;
			}
			else
			{
				result = paramDefault;
			}
			return result;
		}
		
		/// <summary>
		/// Returns -1 for empty input. If the first character is a digit and that number names an
		/// entry, it returns the number; otherwise it returns the index of the first entry whose
		/// name starts with the input, ignoring case, or -1.
		/// </summary>
		private int ValidateLagerPostenArt(string bsValue)
		{
			int result;
			int nLager;
			string s1;
			bool fFlag;
			
			result = 0;
			nLager = (int)(SYSTEM.CastLong(bsValue));
			if (CVbsBase.LEN(bsValue) < 1)
			{
				// Leereingabe ist nicht ok.
				return -1;
			}
			else
			{
				// Compares the first character with "0" and "9" to test for a digit; a digit with
				// no matching entry falls through to the name match.
				if (this.StringCompare(CVbsBase.Left(bsValue, 1), "0") >= 0 && this.StringCompare(CVbsBase.Left(bsValue, 1), "9") <= 0 && !(this.GetLagerPostenArtText(nLager) == ""))
				{
					return nLager;
				}
			}
			
			result = 0;
			s1 = this.GetLagerPostenArtText(result);
			fFlag = false;
			while (!(s1 == ""))
			{
				// Compares the first LEN(bsValue) characters of the upper-cased entry with the
				// upper-cased input, so "ab" matches "Abgang".
				if (CVbsBase.SubStr(CVbsBase.UCase(s1), 1, CVbsBase.LEN(bsValue)) == CVbsBase.UCase(bsValue))
				{
					fFlag = true;
					break;
				}
				result++;
				s1 = this.GetLagerPostenArtText(result);
			}
			if (fFlag)
			{
				return result;
			}
			
			return -1;
		}
		
		/// <summary>
		/// Searches again only when the cached record's LkzImport differs from the upper-cased
		/// code, so grid rows with the same code reuse one lookup. An empty code seeks record 0
		/// instead of searching key 5.
		/// </summary>
		private craftsMgt.Database.IAdressen luLief(string bsLkz)
		{
			if (!(this.recLuLief.m_LkzImport == CVbsBase.UCase(bsLkz)))
			{
				if (!(bsLkz == ""))
				{
					((IsaRecord)(this.recLuLief)).CurrentKey = 5;
					((IsaRecord)(this.recLuLief)).FindFirst(" 3" + CVbsBase.KeyStr(bsLkz, 2), 4);
				}
				else
				{
					((IsaRecord)(this.recLuLief)).SeekTo(0);
				}
			}
			return this.recLuLief;
		}
		/// <summary>
		/// Walks every Belegarten record from the top until Recno becomes 0, listing numbers 1 to
		/// 40 except 22 with id 1000+Nr, so the result is the Nr itself. The only caller passes 0
		/// and acts only on results above 0.
		/// </summary>
		private int SelectBelegart(CVbsFormModule paramForm, int paramDefault)
		{
			int result;
			
			string s1;
			
			craftsMgt.Database.IBelegarten recBelegarten;
			int i;
			
			result = 0;
			s1 = "";
			recBelegarten = Create_Belegarten();
			((IsaRecord)(recBelegarten)).GoTop();
			while (!(((IsaRecord)(recBelegarten)).Recno == 0))
			{
				if (recBelegarten.m_Nr >= 1 && recBelegarten.m_Nr <= 40 && recBelegarten.m_Nr != 22)
				{
					s1 = s1 + CVbsBase.CStr((int)(1000 + recBelegarten.m_Nr)) + " " + recBelegarten.m_Beschr + ";";
				}
				((IsaRecord)(recBelegarten)).GoNext();
			}
			s1 = s1 + "-;100 Abbrechen";
			i = this.GetMenuChoice(s1);
			if (i >= 1000)
			{
				result = i - 1000;
			}
			else
			{
				result = paramDefault;
			}
			return result;
		}
		
		public string GetStatusText()
		{
			return "kein Status";
		}
		
		/// <summary>
		/// Returning true allows the grid to delete the row, which happens only after the user
		/// confirms.
		/// </summary>
		public override bool Grid_OnDeleteRecord()
		{
			bool result;
			string s1;
			
			result = false;
			if (!this.FORM.DeleteEnabled)
			{
				return false;
			}
			s1 = "Wollen Sie den Kladdenkopf löschen?" + CVbsBase.CHR(10) + CVbsBase.CHR(13) + CVbsBase.CHR(10) + CVbsBase.CHR(13) + "Das Löschen dieses Kopfdatensatzes entfernt nicht die  erfassten Buchungszeilen.";
			if (this.AskDelete(s1)) // Dialog mit Default-Button "Cancel"
			{
				return true;
			}
			
			return result;
		}
		
		/// <summary>
		/// Asks for a code of up to 20 characters, trimmed at both ends; empty input cancels the
		/// insert. The code is padded with KeyStr(s1, 20) and must not already exist on key 0,
		/// checked through mRecSearch so the grid does not move.
		/// </summary>
		public override bool Grid_OnInsertRecord()
		{
			bool result;
			string s1;
			string s2;
			
			result = false;
			if (!this.FORM.InsertEnabled)
			{
				return false;
			}
			
			s1 = CVbsBase.RTrim(CVbsBase.LTrim(this.TextInput("Kladde anlegen", "", 20)));
			if (CVbsBase.Len(s1) == 0)
			{
				return false;
			}
			
			// Ein Datensatz dieser Art darf nicht existieren ...
			((IsaRecord)(this.mRecSearch)).CurrentKey = 0;
			if (((IsaRecord)(this.mRecSearch)).FindFirst(CVbsBase.KeyStr(s1, 20), 20))
			{
				// Shows the existing entry's Bez so the user can see which record already has the
				// code.
				s2 = "Eine Kladde mit dem Code " + s1 + " existert bereits." + CVbsBase.CHR(13) + CVbsBase.CHR(10) + this.mRecSearch.m_Bez + CVbsBase.CHR(13) + CVbsBase.CHR(10) + CVbsBase.CHR(13) + CVbsBase.CHR(10);
				this.Confirm("", s2);
				return false;
			}
			
			this.Data.x_Code = CVbsBase.KeyStr(s1, 20);
			this.Data.x_Bez = "(neue Kladde)";
			
			// Returns the grid to key 0, since a toolbar search may have switched base.DATA to
			// another key.
			base.DATA.CurrentKey = 0;
			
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
		
		public override bool Grid_OnValidate()
		{
			bool result;
			string sFieldName;
			
			result = false;
			// Computed columns (2000+) are never stored; for the others InputCol-1000 is the field
			// index, so column 1004 writes field 4 by its name.
			if (base.DATA.InputCol >= 2000)
			{
				return false;
			}
			sFieldName = base.DATA.FieldName(base.DATA.InputCol - 1000);
			
			this.DATA.Set(sFieldName, this.DATA.InputText);
			
			result = true;
			// Subform aktualisieren
			this.UpdateSubform();
			return result;
		}
		
		/// <summary>
		/// 2003 shows the layout name, 2004 shows Name1 of the address matched by the row's Lkz,
		/// and 2005 shows the text for the row's KZ_ZA; any other id gives "".
		/// </summary>
		public override string Grid_CalcUserCol(IsaGridRecord oCtl, int nColId)
		{
			string result;
			string s1;
			
			result = "";
			switch (nColId)
			{
				case 2003:	//Layout
					s1 = this.GetArtikelKladdenLayoutName(Data.x_Layout);
					result = s1;
					return result;
				case 2004:	//LKZ
					result = this.luLief(Data.x_Lkz).m_Name1;
					return result;
				case 2005:	//Posten-Art
					s1 = this.GetLagerPostenArtText((int)(SYSTEM.CastLong(Data.x_KZ_ZA)));
					result = s1;
					return result;
			}
			
			result = "";
			return result;
		}
		
		public void OnSelect_Toolbar()
		{
			this.FORM.SetSubForm("Toolbar", 0, 0);
			//Unterforumular aktualisieren
			this.UpdateSubform();
		}
		
		public object Source_Toolbar_C2001()
		{
			object result;
			result = this.mToSearch;
			return result;
		}
		
		/// <summary>
		/// Empty text does nothing. Otherwise each key of mRecSearch from 0 to KeyCount-1 is tried
		/// with a prefix search of the text's length. The first hit switches the grid to that key
		/// and seeks its record, and no hit leaves the grid where it was.
		/// </summary>
		public void OnChange_Toolbar_C2001()
		{
			int i;
			int nLen;
			this.mToSearch = CVbsBase.UCase(CVbsBase.RTrim(this.Toolbar.GetControlText(2001, 50)));
			nLen = CVbsBase.LEN(this.mToSearch);
			if (nLen == 0)
			{
				return;
			}
			
			i = 0;
			while (i < ((IsaRecord)(this.mRecSearch)).KeyCount)
			{
				((IsaRecord)(this.mRecSearch)).CurrentKey = i;
				if (((IsaRecord)(this.mRecSearch)).FindFirst(this.mToSearch, nLen))
				{
					base.DATA.CurrentKey = i;
					base.DATA.SeekTo(((IsaRecord)(mRecSearch)).Recno);
					break;
				}
				i++;
			}
		}
		
		public object Source_Toolbar_C2002()
		{
			object result;
			result = "";
			return result;
		}
		
		public void OnValidate_Toolbar_C2002()
		{
		}
		
		/// <summary>
		/// "Toolbar" is the only subform this module can build; any other name yields null.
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
		/// Each control is created only if OnBeforeCreateSubFormControl allows its id, and
		/// OnAfterCreateSubFormControl runs after it is added.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Toolbar()
		{
			ICraftsSubForm result;
			
			result = this.FORM.Create_SubForm("Toolbar");
			if (this.OnBeforeCreateSubFormControl(result, 1001))
			{
				IVbsStatic stcAnsicht = this.Create_Toolbar_IVbsStatic_1001();
				result.AddControl(stcAnsicht);
				this.OnAfterCreateSubFormControl(result, 1001, stcAnsicht);
			}
			
			if (this.OnBeforeCreateSubFormControl(result, 2001))
			{
				IVbsEdit edtToSearch = this.Create_Toolbar_IVbsEdit_2001();
				result.AddControl(edtToSearch);
				this.OnAfterCreateSubFormControl(result, 2001, edtToSearch);
			}
			
			if (this.OnBeforeCreateSubFormControl(result, 2002))
			{
				IVbsEdit edtTreffer = this.Create_Toolbar_IVbsEdit_2002();
				result.AddControl(edtTreffer);
				this.OnAfterCreateSubFormControl(result, 2002, edtTreffer);
			}
			
			return result;
		}
		
		private IVbsStatic Create_Toolbar_IVbsStatic_1001()
		{
			IVbsStatic result;
			result = (IVbsStatic) this.FORM.Create_IVbsStatic("C1001");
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
		
		/// <summary>
		/// Search box bound to mToSearch: OnGetSource supplies the stored text and OnChange runs
		/// the search after each edit.
		/// </summary>
		private IVbsEdit Create_Toolbar_IVbsEdit_2001()
		{
			IVbsEdit result;
			result = (IVbsEdit) this.FORM.Create_IVbsEdit("C2001");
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
		
		/// <summary>
		/// Read-only field with no tab stop whose source always returns an empty string, and whose
		/// validate handler does nothing.
		/// </summary>
		private IVbsEdit Create_Toolbar_IVbsEdit_2002()
		{
			IVbsEdit result;
			result = (IVbsEdit) this.FORM.Create_IVbsEdit("C2002");
			result.Text = "Treffer";
			result.x = -32;
			result.y = 3;
			result.cx = 30;
			result.cy = 12;
			result.Visible = true;
			result.Enabled = false;
			result.TabStop = false;
			result.BackColor = 0xe2e2d4;
			
			result.OnGetSource += Source_Toolbar_C2002;
			result.OnValidate2 += OnValidate_Toolbar_C2002;
			
			return result;
		}
	}
}
