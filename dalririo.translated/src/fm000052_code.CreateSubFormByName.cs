/*
 * Binds the pages of a sub-form based form to the current record `Data` and to helper objects.
 * `Source_` methods supply each control's display value. `OnValidate_`, `OnChange_` and `OnClick_`
 * handlers write edits back, mostly followed by `DATA.Update`. The Vertraege grid handlers call
 * `oWartVertragMgt`, which only `OnSelect_Vertraege` creates, so that page must be selected before
 * its grid events fire. Two combo boxes are filled lazily on first use, with a parallel index
 * string mapping positions to stored codes. `CreateSubFormByName` dispatches a page name to a
 * `CreateSubForm_` builder, which adds controls one at a time through the
 * `OnBeforeCreateSubFormControl` and `OnAfterCreateSubFormControl` hooks.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt.Database;
using calriDex.Revised;
using saRecordLib;
using System.Security;
using System.Windows.Forms;

namespace dalririo.translated
{
	/*
		Formularimplementierung fm000052 "Adressen"
	*/
	public partial class fm000052_code : CVbsFormModule, Ifm000052_code
	{
		/// <summary>
		/// Supplies control 2011 of Page1024 with `Data.m_KontoInh`, with trailing blanks removed
		/// by `CVbsBase.RTrim`.
		/// </summary>
		public object Source_Page1024_C2011()
		{
			return CVbsBase.RTrim(Data.m_KontoInh);
		}
		/// <summary>
		/// Copies the edited text of control 2011 into `Data.m_KontoInh` before calling
		/// `DATA.Update`, so the update sees the new value.
		/// </summary>
		public void OnValidate_Page1024_C2011()
		{
			string strText;
			strText = FORM.SubForm.GetControlData(2011);
			Data.m_KontoInh = strText;
			DATA.Update();
		}
		/// <summary>
		/// Shows the boolean from `oKonditionen.GetLastschriftBank1` as the state of control 2005.
		/// </summary>
		public object Source_Page1024_C2005()
		{
			bool bsResult;
			bsResult = oKonditionen.GetLastschriftBank1();
			return bsResult;
		}
		/// <summary>
		/// Each click reads the current flag and writes its negation, so true becomes false and
		/// false becomes true.
		/// </summary>
		public void OnClick_Page1024_C2005()
		{
			oKonditionen.SetLastschriftBank1(oKonditionen.GetLastschriftBank1() == false);
		}
		/// <summary>
		/// Returns the stored date string unchanged; any conversion happens only on the way back in
		/// `OnValidate_Page1024_C2013`.
		/// </summary>
		public object Source_Page1024_C2013()
		{
			string bsDate;
			bsDate = Data.m_DatumAnlag;
			return bsDate;
		}
		/// <summary>
		/// Passes the entered text through `BSH.DateStr` and stores that result, not the raw input,
		/// in `Data.m_DatumAnlag`.
		/// </summary>
		public void OnValidate_Page1024_C2013()
		{
			int bsControlId;
			string strText;
			bsControlId = 2013;
			strText = FORM.SubForm.GetControlData(bsControlId);
			Data.m_DatumAnlag = BSH.DateStr(strText);
			DATA.Update();
		}
		/// <summary>
		/// Lets `SelectComboWebShop` fill combo 2014 when it is empty and select the stored status,
		/// then returns the selected text.
		/// </summary>
		public object Source_Page1024_C2014()
		{
			IVbsCombobox oCtl;
			string bsResult;
			oCtl = GetComboBox(FORM.SubForm, 2014);
			bsResult = SelectComboWebShop(oCtl);
			return bsResult;
		}
		/// <summary>
		/// Stores the selected index itself as the sync status. Index 0 is the first string
		/// appended in `SelectComboWebShop` and index 4 the last, so reordering those strings
		/// changes what the stored numbers mean.
		/// </summary>
		public void OnChange_Page1024_C2014()
		{
			IVbsCombobox oCtl;
			oCtl = GetComboBox(FORM.SubForm, 2014);
			SetSyncStatusWebShop(oCtl.CbSelectedIndex);
			DATA.Update();
		}
		/// <summary>
		/// `oWartVertragMgt` is created only when `SYSTEM.IsEmpty` reports it empty, so it is built
		/// once and reused. The Vertraege grid handlers call it without a check, so they depend on
		/// this running first.
		/// </summary>
		public void OnSelect_Vertraege()
		{
			if (SYSTEM.IsEmpty(oWartVertragMgt))
			{
				oWartVertragMgt = new WartVertragMgt(this);
			}
			FORM.SetSubForm("Vertraege");
			UpdateSubform();
		}
		/// <summary>
		/// Builds the grid key from `Data.m_DESTDEBNR` with `CVbsBase.KeyStr` and width 15.
		/// </summary>
		public object Source_Vertraege_C2001()
		{
			// Kundennummer:
			return CVbsBase.KeyStr(Data.m_DESTDEBNR, 15);
		}
		public void OnClick_Vertraege_C2001()
		{
		}
		/// <summary>
		/// Maps the edited grid column to a field tag. Column 2003 gives "Outline", and a column
		/// below 1200 gives `rec.FieldName(column - 1000)`, e.g. 1009 gives `FieldName(9)`. Any
		/// other column leaves the tag empty, so nothing is validated or saved. The record is
		/// written only when `ValidateVertragsRecord` accepts the input.
		/// </summary>
		public void OnValidate_Vertraege_C2001()
		{
			IsaGridRecord oGrid;
			IWartungsVertraege rec;
			string tag;
			oGrid = GetSubFormGrid(2001);
			rec = new CWartungsVertraege(oGrid);
			tag = "";
			if (oGrid.InputCol == 2003) //Outline
				tag = "Outline";
			else if (oGrid.InputCol < 1200)
				tag = rec.FieldName(oGrid.InputCol - 1000);
			if (tag != "" && oWartVertragMgt.ValidateVertragsRecord(rec, tag, oGrid.InputText, true))
				rec.Update();
		}
		/// <summary>
		/// Creates a fresh record from the grid's record, lets `oWartVertragMgt` initialise it with
		/// the current `Data.m_DESTDEBNR`, inserts it, then moves the grid to its last row. It
		/// returns false after doing the insert itself.
		/// </summary>
		public bool OnInsert_Vertraege_C2001()
		{
			CWartungsVertraege gridRec = new CWartungsVertraege(GetSubFormGrid(2001));
			IWartungsVertraege rec = ((IWartungsVertraege)gridRec)
				.CreateNewInstance();
			oWartVertragMgt.InitVertragsRecord(rec, Data.m_DESTDEBNR);
			rec.Insert();
			gridRec.GoBottom();
			return false;
		}
		/// <summary>
		/// An active contract (`m_Aktiv`) is refused with a message and false. Otherwise the user's
		/// answer from `AskDelete` is returned.
		/// </summary>
		public bool OnDelete_Vertraege_C2001()
		{
			bool bsResult = false;
			IWartungsVertraege rec = new CWartungsVertraege(GetSubFormGrid(2001));
			if (rec.m_Aktiv)
			{
				Confirm("", "Aktive Verträge können nicht gelöscht werden.");
				return bsResult;
			}
			bsResult = AskDelete("Vertrag löschen?");
			return bsResult;
		}
		/// <summary>
		/// Active contracts are refused with a message before any editing. Otherwise the current
		/// column picks the action: 1009 runs `HandleSearchArtnr`, 1025 `HandleSearchRechnAn`, and
		/// 2003 a popup menu. In each case the record is updated only when the helper returns true,
		/// and focus goes back to grid 2001. Other columns do nothing.
		/// </summary>
		public void OnProperties_Vertraege_C2001()
		{
			IsaGridRecord oGrid = GetSubFormGrid(2001);
			IWartungsVertraege rec = new CWartungsVertraege(oGrid);
			if (rec.m_Aktiv)
			{
				Confirm("", "Aktive Verträge können nicht bearbeitet werden.");
				return;
			}
			switch (oGrid.CurrentColumn)
			{
				case 1009:
					{
						if (oWartVertragMgt.HandleSearchArtnr(rec))
							rec.Update();
						FORM.SubForm.FocusControl = 2001;
						break;
					}
				case 1025:
					{
						if (oWartVertragMgt.HandleSearchRechnAn(rec))
							rec.Update();
						FORM.SubForm.FocusControl = 2001;
						break;
					}
				case 2003:
					{
						// Menu entries are "id text" pairs separated by semicolons, with "-" as a
						// separator. Choice 100, or any value other than 101 or 102, matches no
						// case, so nothing is edited.
						switch (GetMenuChoice("101 Kurztext bearbeiten;102 Vertragstext bearbeiten;-;100 Abbrechen;"))
						{
							case 101:
								{
									if (oWartVertragMgt.EditVertragsRecordKtxt(rec))
										rec.Update();
									break;
								}
							case 102:
								{
									if (oWartVertragMgt.EditVertragsText(rec))
										rec.Update();
									break;
								}
						}
						FORM.SubForm.FocusControl = 2001;
						break;
					}
			}
		}
		public void OnPrint_Vertraege_C2001()
		{
		}
		/// <summary>
		/// Switches the sub-form to Page1025 and refreshes it through `UpdateSubform`.
		/// </summary>
		public void OnSelect_Page1025()
		{
			FORM.SetSubForm("Page1025");
			UpdateSubform();
		}
		/// <summary>
		/// Builds the grid key as `Data.m_FibuKonto` through `KeyStr` with width 8, followed by a
		/// literal "Z".
		/// </summary>
		public object Source_Page1025_C2001()
		{
			return CVbsBase.KeyStr(Data.m_FibuKonto, 8) + "Z";
		}
		/// <summary>
		/// Wraps the clicked grid row as a `CLagerEinKopf` and opens it in
		/// `BSH.Main.EditEingangsRechnung`.
		/// </summary>
		public void OnClick_Page1025_C2001()
		{
			ILagerEinKopf rec;
			rec = new CLagerEinKopf(GetSubFormGrid(2001));
			BSH.Main.EditEingangsRechnung(rec);
		}
		/// <summary>
		/// Only column 1027 is written back. Its text goes into `rec.o_Hinweis` and is saved
		/// through the grid's `Update`, not the record's.
		/// </summary>
		public void OnValidate_Page1025_C2001()
		{
			IsaGridRecord oGrid;
			ILagerEinKopf rec;
			oGrid = GetSubFormGrid(2001);
			rec = new CLagerEinKopf(oGrid);
			if (oGrid.InputCol == 1027)  // Hinweis
			{
				rec.o_Hinweis = oGrid.InputText;
				oGrid.Update();
			}
		}
		/// <summary>
		/// Returns false for every insert request on this grid, the same value the Vertraege delete
		/// handler returns when it refuses.
		/// </summary>
		public bool OnInsert_Page1025_C2001()
		{
			return false;
		}
		/// <summary>
		/// Returns false for every delete request on this grid.
		/// </summary>
		public bool OnDelete_Page1025_C2001()
		{
			return false;
		}
		/// <summary>
		/// The route end is "street, postal code place". The postal code is padded to 8 characters,
		/// cut to 8 and right-trimmed, so "12345" stays "12345" and a longer code is cut at 8
		/// characters. Start and end are URI-encoded separately and joined with "/" after the maps
		/// directions path, then opened with `BSH.OpenHyperLink`.
		/// </summary>
		private void RouteFromDest()
		{
			// von der Einstellungenseite holen - ggf. BSH.Main.GetFs99BigString(5351, 3)
			var routeStart = GetGoogleMapsStart();
			var routeEnd = Data.m_Strasse + ", " + CVbsBase.RTrim(CVbsBase.Left(Data.m_Plz.PadRight(8), 8)) + " " + Data.m_Ort;
			var craftsMgtHtmlHelper = new craftsMgt.craftsMgtHtmlHelper();
			var route = "https://www.google.de/maps/dir/" + craftsMgtHtmlHelper.encodeUriParameter(routeStart) + "/" + craftsMgtHtmlHelper.encodeUriParameter(routeEnd);
			BSH.OpenHyperLink(this, route, true, true);
		}

		private string GetGoogleMapsStart()
		{
			// Reads setting (5351, 3) through `BSH.Main.GetFs99BigString`; only a null or empty
			// result triggers the fallback below.
			string routeStart = BSH.Main.GetFs99BigString(5351, 3);
			if (string.IsNullOrEmpty(routeStart))
			{
				// wenn nichts angegeben, dann kommt die Standardadresse (Firma)
				var firma = Create_Anschriften();
				// `GoTop` positions on the first record of `Create_Anschriften`, whose street and
				// `m_PlzOrt` become the start as "street, postal code and place".
				firma.GoTop();
				routeStart = firma.m_Strasse + ", " + firma.m_PlzOrt;
			}
			return routeStart;
		}

		private void OnAdressenAlsHTML()
		{
			Confirm("", "Nicht implementiert: fm000052_code.OnAdressenAlsHTML");
		}
		private void OnSerienbriefDrucken()
		{
			Confirm("", "Nicht implementiert: fm000052_code.OnSerienbriefDrucken");
		}
		/// <summary>
		/// Suppresses only control 2001 on Page1005; every other control on every page is allowed.
		/// The `CreateSubForm_` builders consult this hook before creating each control.
		/// </summary>
		public override bool OnBeforeCreateSubFormControl(ICraftsSubForm sf, int ControlId)
		{
			if ((sf.PageName == "Page1005") & (ControlId == 2001))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// The combo and `m_bsKonditionIndex` are built together, and only while the combo is
		/// empty. The index starts as "00;" for "(kein Status)". Each matching record then appends
		/// a 2-character code and ";", so every entry is 3 characters long. Records are read from
		/// `FindFirst("STATUS_ADR", 10)` while the first 10 characters of `m_Ident` still equal
		/// "STATUS_ADR". Only idents exactly 12 characters long are used, and characters 11–12 are
		/// their code.
		/// </summary>
		private string SelectComboKondition(IVbsCombobox oCtl)
		{
			if (oCtl.CbGetCount <= 0)
			{
				oCtl.CbAppendString("(kein Status)");
				m_bsKonditionIndex = "00;";
				recZtxt.CurrentKey = 0;
				recZtxt.FindFirst("STATUS_ADR", 10);
				while (recZtxt.Recno > 0 && CVbsBase.KeyStr(recZtxt.m_Ident, 10) == "STATUS_ADR")
				{
					if (CVbsBase.Len(recZtxt.m_Ident) == 12)
					{
						m_bsKonditionIndex = m_bsKonditionIndex + CVbsBase.SubStr(recZtxt.m_Ident, 11, 2) + ";";
						oCtl.CbAppendString(recZtxt.m_Text42);
					}
					recZtxt.GoNext();
				}
			}
			{
				int a;
				// The selection comes from `Data.m_Kondition` formatted as 2 digits, e.g. 7 gives
				// "07". In "00;05;07;" that is found at position 7, and (7 − 1) / 3 gives index 2.
				// When it is not found, `InStr` returns 0 and the first entry is selected.
				a = CVbsBase.InStr(m_bsKonditionIndex, CVbsBase.Right("0" + CVbsBase.CStr(Data.m_Kondition), 2));
				oCtl.CbSelectedIndex = (a > 0 ? (a - 1) / 3 : 0);
			}
			return oCtl.CbSelectedText;
		}
		/// <summary>
		/// Reverses the mapping above: index n reads 2 characters at position n × 3 + 1. Index 2
		/// reads position 7, which gives "07" and stores 7. Index 0 stores 0 without a lookup. This
		/// relies on `m_bsKonditionIndex` having been built by `SelectComboKondition` for the same
		/// combo.
		/// </summary>
		private void ValidateComboKondition(IVbsCombobox oCtl)
		{
			int nSel = oCtl.CbSelectedIndex;
			Data.m_Kondition = (nSel == 0 ? 0 : SYSTEM.CastLong(CVbsBase.SubStr(m_bsKonditionIndex, nSel * 3 + 1, 2)));
			DATA.Update();
		}
		/// <summary>
		/// berechnet den UserCellText für die Spalten des Grids
		/// </summary>
		private string CalcUserCol_Page1005_C2001(object oCtl, int nColID)
		{
			// Returns an empty string for every column.
			return "";
		}
		/// <summary>
		/// Sets Page1005 as the sub-form and wraps its web view control 2002 in a
		/// `FolderViewHelper`. `OnUpdateDocBrowser` uses that helper, so it must run after this
		/// method.
		/// </summary>
		public void SetupOfficePage()
		{
			FORM.SetSubForm("Page1005");
			m_FolderViewHelper = new FolderViewHelper(this, FORM.SubForm.GetWebViewControl(2002));
			UpdateSubform();
		}
		public string OnUpdateDocBrowser()
		{
			// Points the folder view at the folder `oDocHelper.GetAdrFolder` returns for the
			// current `Data.m_DESTDEBNR`.
			m_FolderViewHelper.SetRoot(oDocHelper.GetAdrFolder(Data.m_DESTDEBNR));
			return "";
		}
		/// <summary>
		/// erstellt den Filter für die Datensätze
		/// </summary>
		/// <param name="oCtl">das Grid</param>
		public string CalcKundenMonatsFilter(ICraftsControl oCtl)
		{
			// The control is cast to `IsaGridRecord`, which throws `InvalidCastException` for any
			// other control type. The filter is three `KeyStr` parts joined: customer number
			// (width 15), year (width 4) and month (width 2).
			var rec = new CtmpKdum(((IsaGridRecord)oCtl).innerRecord);
			return CVbsBase.KeyStr(rec.m_KdNr, 15) + CVbsBase.KeyStr(rec.m_Jahr, 4) +
					CVbsBase.KeyStr(rec.m_Monat, 2);
		}
		private void OnCmdImportDatanorm()
		{
			Confirm("", "fm000052_code.OnCmdImportDatanorm");
		}
		/// <summary>
		/// The five fixed entries are appended only when the combo is empty. Each call then sets
		/// the selection directly from `GetSyncStatusWebShop`, so the stored status is used as the
		/// list index.
		/// </summary>
		private string SelectComboWebShop(IVbsCombobox oCtl)
		{
			IVbsCombobox withBlock;
			withBlock = oCtl;
			if (withBlock.CbGetCount <= 0)
			{
				withBlock.CbAppendString("ignorieren");
				withBlock.CbAppendString("normal");
				withBlock.CbAppendString("aktualisieren");
				withBlock.CbAppendString("anlegen");
				withBlock.CbAppendString("löschen");
			}
			withBlock.CbSelectedIndex = GetSyncStatusWebShop();
			return withBlock.CbSelectedText;
		}
		public void OnClick_Kundenpreise_C2002()
		{
		}
		/// <summary>
		/// Maps a page name to its builder with an exact, case-sensitive match. A name without a
		/// case returns null.
		/// </summary>
		public override ICraftsSubForm CreateSubFormByName(string bsName)
		{
			switch (bsName)
			{
				case "Page1001":
					{
						return CreateSubForm_Page1001();
					}
				case "Page1002":
					{
						return CreateSubForm_Page1002();
					}
				case "Page1003":
					{
						return CreateSubForm_Page1003();
					}
				case "Page1004":
					{
						return CreateSubForm_Page1004();
					}
				case "Page1005":
					{
						return CreateSubForm_Page1005();
					}
				case "Page1006":
					{
						return CreateSubForm_Page1006();
					}
				case "Page1007":
					{
						return CreateSubForm_Page1007();
					}
				case "Page1008":
					{
						return CreateSubForm_Page1008();
					}
				case "Toolbar":
					{
						return CreateSubForm_Toolbar();
					}
				case "Page1009":
					{
						return CreateSubForm_Page1009();
					}
				case "Page1010":
					{
						return CreateSubForm_Page1010();
					}
				case "Page1012":
					{
						return CreateSubForm_Page1012();
					}
				case "Page1013":
					{
						return CreateSubForm_Page1013();
					}
				case "Page1014":
					{
						return CreateSubForm_Page1014();
					}
				case "Page1015":
					{
						return CreateSubForm_Page1015();
					}
				case "ToolbarAnnr":
					{
						return CreateSubForm_ToolbarAnnr();
					}
				case "Page1016":
					{
						return CreateSubForm_Page1016();
					}
				case "Page1017":
					{
						return CreateSubForm_Page1017();
					}
				case "Page1018":
					{
						return CreateSubForm_Page1018();
					}
				case "Page1019":
					{
						return CreateSubForm_Page1019();
					}
				case "Page1021":
					{
						return CreateSubForm_Page1021();
					}
				case "Page1022":
					{
						return CreateSubForm_Page1022();
					}
				case "Kundenpreise":
					{
						return CreateSubForm_Kundenpreise();
					}
				case "ToolbarSonstige":
					{
						return CreateSubForm_ToolbarSonstige();
					}
				case "Page1023":
					{
						return CreateSubForm_Page1023();
					}
				case "Page1024":
					{
						return CreateSubForm_Page1024();
					}
				case "Vertraege":
					{
						return CreateSubForm_Vertraege();
					}
				case "Page1025":
					{
						return CreateSubForm_Page1025();
					}
			}
			return null;
		}
		/// <summary>
		/// Returns page names, each followed by ";". Every name handled in `CreateSubFormByName`
		/// appears here except "Toolbar", so a new page needs an entry in both places.
		/// </summary>
		public override string GetAutoDlgPages()
		{
			return "Page1001;" +
					"Page1002;" +
					"Page1003;" +
					"Page1004;" +
					"Page1005;" +
					"Page1006;" +
					"Page1007;" +
					"Page1008;" +
					"Page1009;" +
					"Page1010;" +
					"Page1012;" +
					"Page1013;" +
					"Page1014;" +
					"Page1015;" +
					"ToolbarAnnr;" +
					"Page1016;" +
					"Page1017;" +
					"Page1018;" +
					"Page1019;" +
					"Page1021;" +
					"Page1022;" +
					"Kundenpreise;" +
					"ToolbarSonstige;" +
					"Page1023;" +
					"Page1024;" +
					"Vertraege;" +
					"Page1025;";
		}
		/// <summary>
		/// Builds Page1001 control by control. Each control is created only if
		/// `OnBeforeCreateSubFormControl` allows its id, is then added to the sub-form, and is
		/// reported to `OnAfterCreateSubFormControl` with its id. Controls are added in the order
		/// written here, not in id order; for example 1015 follows 1006, and 2019 sits between 2005
		/// and 2006.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Page1001()
		{
			ICraftsSubForm createSubForm_Page1001 = FORM.Create_SubForm("Page1001");
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 1001))
			{
				IVbsGroupbox c1001 = Create_Page1001_IVbsGroupbox_1001();
				createSubForm_Page1001.AddControl(c1001);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 1001, c1001);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 1003))
			{
				IVbsStatic c1003 = Create_Page1001_IVbsStatic_1003();
				createSubForm_Page1001.AddControl(c1003);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 1003, c1003);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 1004))
			{
				IVbsStatic c1004 = Create_Page1001_IVbsStatic_1004();
				createSubForm_Page1001.AddControl(c1004);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 1004, c1004);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 1005))
			{
				IVbsStatic c1005 = Create_Page1001_IVbsStatic_1005();
				createSubForm_Page1001.AddControl(c1005);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 1005, c1005);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 1006))
			{
				IVbsStatic c1006 = Create_Page1001_IVbsStatic_1006();
				createSubForm_Page1001.AddControl(c1006);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 1006, c1006);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 1015))
			{
				IVbsStatic c1015 = Create_Page1001_IVbsStatic_1015();
				createSubForm_Page1001.AddControl(c1015);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 1015, c1015);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 1007))
			{
				IVbsStatic c1007 = Create_Page1001_IVbsStatic_1007();
				createSubForm_Page1001.AddControl(c1007);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 1007, c1007);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 1002))
			{
				IVbsStatic c1002 = Create_Page1001_IVbsStatic_1002();
				createSubForm_Page1001.AddControl(c1002);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 1002, c1002);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 1008))
			{
				IVbsGroupbox c1008 = Create_Page1001_IVbsGroupbox_1008();
				createSubForm_Page1001.AddControl(c1008);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 1008, c1008);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 1009))
			{
				IVbsStatic c1009 = Create_Page1001_IVbsStatic_1009();
				createSubForm_Page1001.AddControl(c1009);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 1009, c1009);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 1011))
			{
				IVbsStatic c1011 = Create_Page1001_IVbsStatic_1011();
				createSubForm_Page1001.AddControl(c1011);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 1011, c1011);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 1012))
			{
				IVbsStatic c1012 = Create_Page1001_IVbsStatic_1012();
				createSubForm_Page1001.AddControl(c1012);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 1012, c1012);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 1013))
			{
				IVbsStatic c1013 = Create_Page1001_IVbsStatic_1013();
				createSubForm_Page1001.AddControl(c1013);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 1013, c1013);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 1014))
			{
				IVbsStatic c1014 = Create_Page1001_IVbsStatic_1014();
				createSubForm_Page1001.AddControl(c1014);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 1014, c1014);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 1010))
			{
				IVbsStatic c1010 = Create_Page1001_IVbsStatic_1010();
				createSubForm_Page1001.AddControl(c1010);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 1010, c1010);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2002))
			{
				IVbsEdit c2002 = Create_Page1001_IVbsEdit_2002();
				createSubForm_Page1001.AddControl(c2002);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2002, c2002);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2003))
			{
				IVbsEdit c2003 = Create_Page1001_IVbsEdit_2003();
				createSubForm_Page1001.AddControl(c2003);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2003, c2003);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2004))
			{
				IVbsEdit c2004 = Create_Page1001_IVbsEdit_2004();
				createSubForm_Page1001.AddControl(c2004);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2004, c2004);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2005))
			{
				IVbsEdit c2005 = Create_Page1001_IVbsEdit_2005();
				createSubForm_Page1001.AddControl(c2005);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2005, c2005);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2019))
			{
				IVbsEdit c2019 = Create_Page1001_IVbsEdit_2019();
				createSubForm_Page1001.AddControl(c2019);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2019, c2019);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2006))
			{
				IVbsEdit c2006 = Create_Page1001_IVbsEdit_2006();
				createSubForm_Page1001.AddControl(c2006);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2006, c2006);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2020))
			{
				IVbsIconButton c2020 = Create_Page1001_IVbsIconButton_2020();
				createSubForm_Page1001.AddControl(c2020);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2020, c2020);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2001))
			{
				IVbsEdit c2001 = Create_Page1001_IVbsEdit_2001();
				createSubForm_Page1001.AddControl(c2001);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2001, c2001);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2023))
			{
				IVbsIconButton c2023 = Create_Page1001_IVbsIconButton_2023();
				createSubForm_Page1001.AddControl(c2023);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2023, c2023);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2007))
			{
				IVbsEdit c2007 = Create_Page1001_IVbsEdit_2007();
				createSubForm_Page1001.AddControl(c2007);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2007, c2007);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2008))
			{
				IVbsEdit c2008 = Create_Page1001_IVbsEdit_2008();
				createSubForm_Page1001.AddControl(c2008);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2008, c2008);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2022))
			{
				IVbsIconButton c2022 = Create_Page1001_IVbsIconButton_2022();
				createSubForm_Page1001.AddControl(c2022);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2022, c2022);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2011))
			{
				IVbsEdit c2011 = Create_Page1001_IVbsEdit_2011();
				createSubForm_Page1001.AddControl(c2011);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2011, c2011);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2024))
			{
				IVbsIconButton c2024 = Create_Page1001_IVbsIconButton_2024();
				createSubForm_Page1001.AddControl(c2024);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2024, c2024);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2015))
			{
				IVbsEdit c2015 = Create_Page1001_IVbsEdit_2015();
				createSubForm_Page1001.AddControl(c2015);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2015, c2015);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2027))
			{
				IVbsIconButton c2027 = Create_Page1001_IVbsIconButton_2027();
				createSubForm_Page1001.AddControl(c2027);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2027, c2027);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2012))
			{
				IVbsEdit c2012 = Create_Page1001_IVbsEdit_2012();
				createSubForm_Page1001.AddControl(c2012);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2012, c2012);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2025))
			{
				IVbsIconButton c2025 = Create_Page1001_IVbsIconButton_2025();
				createSubForm_Page1001.AddControl(c2025);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2025, c2025);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2016))
			{
				IVbsEdit c2016 = Create_Page1001_IVbsEdit_2016();
				createSubForm_Page1001.AddControl(c2016);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2016, c2016);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2028))
			{
				IVbsIconButton c2028 = Create_Page1001_IVbsIconButton_2028();
				createSubForm_Page1001.AddControl(c2028);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2028, c2028);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2013))
			{
				IVbsEdit c2013 = Create_Page1001_IVbsEdit_2013();
				createSubForm_Page1001.AddControl(c2013);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2013, c2013);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2026))
			{
				IVbsIconButton c2026 = Create_Page1001_IVbsIconButton_2026();
				createSubForm_Page1001.AddControl(c2026);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2026, c2026);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2017))
			{
				IVbsEdit c2017 = Create_Page1001_IVbsEdit_2017();
				createSubForm_Page1001.AddControl(c2017);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2017, c2017);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2029))
			{
				IVbsIconButton c2029 = Create_Page1001_IVbsIconButton_2029();
				createSubForm_Page1001.AddControl(c2029);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2029, c2029);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2014))
			{
				IVbsEdit c2014 = Create_Page1001_IVbsEdit_2014();
				createSubForm_Page1001.AddControl(c2014);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2014, c2014);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2018))
			{
				IVbsEdit c2018 = Create_Page1001_IVbsEdit_2018();
				createSubForm_Page1001.AddControl(c2018);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2018, c2018);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2009))
			{
				IVbsEdit c2009 = Create_Page1001_IVbsEdit_2009();
				createSubForm_Page1001.AddControl(c2009);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2009, c2009);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2010))
			{
				IVbsIconButton c2010 = Create_Page1001_IVbsIconButton_2010();
				createSubForm_Page1001.AddControl(c2010);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2010, c2010);
			}
			if (OnBeforeCreateSubFormControl(createSubForm_Page1001, 2021))
			{
				IVbsPushButton c2021 = Create_Page1001_IVbsPushButton_2021();
				createSubForm_Page1001.AddControl(c2021);
				OnAfterCreateSubFormControl(createSubForm_Page1001, 2021, c2021);
			}
			return createSubForm_Page1001;
		}
		private IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
		{

			// The control name is the control id prefixed with "C", as the other builders' names
			// also follow.
			IVbsGroupbox createIVbsGroupbox_1001 = FORM.Create_IVbsGroupbox("C1001");
			createIVbsGroupbox_1001.Text = @"Adresse";
			createIVbsGroupbox_1001.x = 2;
			createIVbsGroupbox_1001.y = 2;
			createIVbsGroupbox_1001.cx = 180;
			createIVbsGroupbox_1001.cy = -2;
			createIVbsGroupbox_1001.Visible = true;
			createIVbsGroupbox_1001.Enabled = true;
			return createIVbsGroupbox_1001;
		}
	}
}
