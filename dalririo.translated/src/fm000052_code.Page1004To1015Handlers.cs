/*
 * Handles the events of the tabbed subpages of a form built around one address record, `Data`. The
 * handlers cover the document grid, notes, open payments, the Datanorm import settings, the
 * discount and goods groups, the search toolbar and a few address fields. The form framework finds
 * each handler by its name. `Source_` handlers supply a control's value, `Enable_` handlers gate
 * it, and the `On…` handlers react to clicks, edits, inserts and deletes. Each `OnSelect_` handler
 * loads its subform and then calls `UpdateSubform`. Handlers that change `Data` call `DATA.Update`
 * straight away, and most then call `UpdateSubform` so dependent controls are redrawn from the new
 * values.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using calriDex;
using Ifm000052_code = dalririo.translated.Ifm000052_code;
namespace dalririo.translated
{
	public partial class fm000052_code : CVbsFormModule, Ifm000052_code
	{
		/// <summary>
		/// Opens the document in the selected row of grid 2001. A document type that passes
		/// `IsBelegArtRelevant` is opened for editing, or refused with a message if that type is
		/// disabled. A row of type " 0" opens its project instead.
		/// </summary>
		public void OnClick_Page1004_C2001()
		{
			craftsMgt.Database.IBelege cBelege;

			cBelege = new craftsMgt.Database.CBelege(base.GetSubFormGrid(2001));
			// In modal state the click is ignored before the row is read.
			if (bModal)
			{
				return;
			}
			((saRecordLib.IsaRecord)cBelege).Refresh();
			// The row is refreshed just before its type and phase are read, so the decision uses
			// the values held after `Refresh`.
			if (IsBelegArtRelevant(cBelege.m_BELEGART))
			{
				// Only the first character of the phase counts, and only phases 0, 3 and 1 open
				// the document. Any other phase returns silently, with no message.
				if (KeyStr(cBelege.m_PHASE, 1) == "0" || KeyStr(cBelege.m_PHASE, 1) == "3" || KeyStr(cBelege.m_PHASE, 1) == "1")
				{
					if (BSH.Main.IsBelegArtEnabled(cBelege.m_BELEGART))
					{
						BSH.BelegBearbeiten(cBelege.m_PRJNR, cBelege.m_BELEGART, cBelege.m_BELEGNR);
					}
					else
					{
						base.Confirm("", "Diese Belegart ist nicht erlaubt.");
					}
				}

				return;
			}
			// Type codes are two-character strings with a leading space for single digits. This
			// branch is reached only for types that `IsBelegArtRelevant` rejected.
			if (cBelege.m_BELEGART == " 0")
			{
				BSH.Main.ProjektOeffnen(cBelege.m_PRJNR);
				return;
			}


		}

		public void OnSetFocus_Page1004_C2001()
		{


		}

		public void OnKillFocus_Page1004_C2001()
		{


		}

		/// <summary>
		/// Validation of this grid is delegated to the shared `OnValidateBelegGrid`.
		/// </summary>
		public void OnValidate_Page1004_C2001()
		{
			saRecordLib.IsaGridRecord isaGrid = base.GetSubFormGrid(2001);
			OnValidateBelegGrid(isaGrid);


		}

		/// <summary>
		/// Offers a popup menu of the document types the user may create and builds the chosen one
		/// for this row's project. Menu entries are "code text;" pairs where the code is 100 plus
		/// the type number, and "-;" and "|;" add separators. It always returns false, so the grid
		/// adds no row of its own; the new document is created through
		/// `NeuerBelegFuerKundenAdresse` instead.
		/// </summary>
		public bool OnInsert_Page1004_C2001()
		{
			bool result = false;
			craftsMgt.Database.IBelege cBelege;
			string s = "";
			int l = 0;
			bool bSep = false;

			cBelege = new craftsMgt.Database.CBelege(base.GetSubFormGrid(2001));
			if (bModal)
			{
				return result;
			}

			if (BSH.Main.TestRight("Ang_Neu"))
			{
				s = s + "108 " + BSH.Main.BelArtName(8) + ";";
				bSep = true;
			}
			if (BSH.Main.TestRight("Auftr_Neu"))
			{
				s = s + "107 " + BSH.Main.BelArtName(7) + ";";
				bSep = true;
			}

			// The separator follows the offer and order entries only when at least one of them was
			// added, and `bSep` is then reset for later use.
			if (bSep)
			{
				s += "-;";
				bSep = false;
			}

			if (BSH.Main.TestRight("Rng_Neu"))
			{
				s = s + "101 " + BSH.Main.BelArtName(1) + ";";
				s = s + "103 " + BSH.Main.BelArtName(3) + ";";
				s = s + "104 " + BSH.Main.BelArtName(4) + ";-;";
			}

			// Testing the three rights together first makes the trailing "-;" appear only when at
			// least one of types 5, 6 or 9 was listed.
			if (BSH.Main.TestRight("BelArt05") || BSH.Main.TestRight("BelArt06") || BSH.Main.TestRight("BelArt09"))
			{
				if (BSH.Main.TestRight("BelArt05"))
				{
					s = s + "105 " + BSH.Main.BelArtName(5) + ";";
				}

				if (BSH.Main.TestRight("BelArt06"))
				{
					s = s + "106 " + BSH.Main.BelArtName(6) + ";";
				}

				if (BSH.Main.TestRight("BelArt09"))
				{
					s = s + "109 " + BSH.Main.BelArtName(9) + ";";
				}

				s += "-;";
			}

			if (BSH.Main.TestRight("Rng_Neu"))
			{
				s = s + "102 " + BSH.Main.BelArtName(2) + ";";
			}
			// Adds further types from the `Belegarten` table. `bSep` is set only if the menu
			// already has entries, so at most one "|;" goes before the first table entry.
			if (BSH.TestTable("Belegarten"))
			{
				bSep = s != "";
				craftsMgt.Database.IBelegarten cBelegarten = Create_Belegarten();
				((saRecordLib.IsaRecord)cBelegarten).GoTop();
				// The table is walked from `GoTop` until `Recno` becomes 0.
				while (((saRecordLib.IsaRecord)cBelegarten).Recno != 0)
				{
					// Only numbers 10 to 40 are taken, 22 is skipped, and invoice-type entries
					// also need the `Rng_Neu` right. For example, an entry with number 15 becomes
					// "115 " followed by its description.
					if (cBelegarten.m_Nr >= 10 && cBelegarten.m_Nr <= 40 && cBelegarten.m_Nr != 22 && ((cBelegarten.m_Rechnung && BSH.Main.TestRight("Rng_Neu")) || !cBelegarten.m_Rechnung))
					{
						if (bSep)
						{
							s += "|;";
							bSep = false;
						}

						s = s + CStr(100 + cBelegarten.m_Nr) + " " + cBelegarten.m_Beschr + ";";
					}

					((saRecordLib.IsaRecord)cBelegarten).GoNext();
				}

			}
			// The cancel entry is always last and carries code 100.
			s += "-;100 Abbrechen";
			// Subtracting 100 recovers the type number. Choosing "107 …" gives l = 7, while cancel
			// gives 0 and is ignored by the range test below, as is any return outside 1 to 40.
			l = base.GetMenuChoice(s) - 100;
			if (l >= 1 && l <= 40)
			{
				// The type number is passed as a two-place formatted string. The new document
				// belongs to the project of the currently selected row.
				craftsMgt.Database.IBelege cBelege2 = NeuerBelegFuerKundenAdresse(base.DATA, cBelege.m_PRJNR, base.SYSTEM.FormatLong((object)l, 2));
				// Only when a document was created is it opened, and the grid then moves to that
				// document's record number.
				if (!base.SYSTEM.IsEmpty(cBelege2))
				{
					BSH.BelegBearbeiten(cBelege2.m_PRJNR, cBelege2.m_BELEGART, cBelege2.m_BELEGNR);
					((saRecordLib.IsaRecord)cBelege).SeekTo(((saRecordLib.IsaRecord)cBelege2).Recno);

				}
			}
			result = false;
			return result;


		}

		/// <summary>
		/// Maps each document type to the right needed to delete it. For example, types 1 to 4 all
		/// need `Rng_Loe` and type " 0" needs `Prj_Loe`. Any type not listed, including table types
		/// from 10 to 40 other than 22, falls to the default and may be deleted without a right
		/// check. The deletion itself and its confirmation are left to `AskDeleteBeleg`, whose
		/// answer is returned.
		/// </summary>
		public bool OnDelete_Page1004_C2001()
		{
			bool result = false;
			craftsMgt.Database.IBelege cBelege;
			bool bRight = false;

			cBelege = new craftsMgt.Database.CBelege(base.GetSubFormGrid(2001));
			switch (cBelege.m_BELEGART)
			{
				case " 0":
					bRight = BSH.Main.TestRight("Prj_Loe");
					break;
				case " 1":
					bRight = BSH.Main.TestRight("Rng_Loe");
					break;
				case " 2":
					bRight = BSH.Main.TestRight("Rng_Loe");
					break;
				case " 3":
					bRight = BSH.Main.TestRight("Rng_Loe");
					break;
				case " 4":
					bRight = BSH.Main.TestRight("Rng_Loe");
					break;
				case " 5":
					bRight = BSH.Main.TestRight("BelArt05");
					break;
				case " 6":
					bRight = BSH.Main.TestRight("BelArt06");
					break;
				case " 7":
					bRight = BSH.Main.TestRight("Auftr_Loe");
					break;
				case " 8":
					bRight = BSH.Main.TestRight("Ang_Loe");
					break;
				case " 9":
					bRight = BSH.Main.TestRight("BelArt09");
					break;
				case "22":
					bRight = BSH.Main.TestRight("Mahnwesen");
					break;
				default:
					bRight = true;
					break;
			}

			if (bRight)
			{
				result = base.AskDeleteBeleg("Beleg löschen ?", (saRecordLib.IsaRecord)cBelege);
			}
			else
			{
				base.Confirm("", "Diese Belegart dürfen Sie nicht löschen.");
				result = false;
			}

			return result;


		}

		/// <summary>
		/// Shows the shared context handling for the selected document with both flags true. When
		/// that call returns true, the click handler runs, so the same modal and phase checks apply
		/// before the document opens.
		/// </summary>
		public void OnProperties_Page1004_C2001()
		{
			saRecordLib.IsaGridRecord isaGrid = base.GetSubFormGrid(2001);
			craftsMgt.Database.IBelege cBelege = new craftsMgt.Database.CBelege(isaGrid);

			if (OnKontext_BelegGrid2(cBelege, isaGrid, true, true))
			{
				OnClick_Page1004_C2001();
			}
		}

		/// <summary>
		/// Same as the properties handler, but the second flag passed to `OnKontext_BelegGrid2` is
		/// false.
		/// </summary>
		public void OnPrint_Page1004_C2001()
		{
			saRecordLib.IsaGridRecord isaGrid = base.GetSubFormGrid(2001);
			craftsMgt.Database.IBelege cBelege = new craftsMgt.Database.CBelege(isaGrid);

			if (OnKontext_BelegGrid2(cBelege, isaGrid, true, false))
			{
				OnClick_Page1004_C2001();
			}
		}

		/// <summary>
		/// Unlike the other pages, selecting this page calls only `SetupOfficePage` and sets no
		/// subform here.
		/// </summary>
		public void OnSelect_Page1005()
		{
			SetupOfficePage();

		}

		/// <summary>
		/// The grid is keyed on the address number through `KeyStr` with width 15, the same key
		/// that the notes page searches with.
		/// </summary>
		public object Source_Page1005_C2001()
		{
			return KeyStr(Data.m_DESTDEBNR, 15);

		}

		public void OnClick_Page1005_C2001()
		{


		}

		public void OnSetFocus_Page1005_C2001()
		{


		}

		public void OnKillFocus_Page1005_C2001()
		{


		}

		public void OnValidate_Page1005_C2001()
		{


		}

		public void OnChange_Page1005_C2001()
		{


		}

		public void OnColumnChange_Page1005_C2001()
		{


		}

		/// <summary>
		/// Returning false refuses the grid's own insert, as `OnInsert_Page1004_C2001` does after
		/// its own work. By contrast, `OnInsert_Page1007_C2001` returns true after filling the new
		/// row. The same false-returning pattern keeps the other read-only grids below from adding
		/// or deleting rows.
		/// </summary>
		public bool OnInsert_Page1005_C2001()
		{
			bool result = false;

			result = false;

			return result;


		}

		public bool OnDelete_Page1005_C2001()
		{
			bool result = false;

			result = false;

			return result;


		}

		public void OnProperties_Page1005_C2001()
		{


		}

		/// <summary>
		/// The second grid's content comes entirely from `OnUpdateDocBrowser`.
		/// </summary>
		public object Source_Page1005_C2002()
		{
			return OnUpdateDocBrowser();

		}

		public void OnSelect_Page1006()
		{
			base.FORM.SetSubForm("Page1006", 0, 0);
			UpdateSubform();


		}

		/// <summary>
		/// The grid key is the letter "P" followed by the account from `m_FibuKonto` at width 8.
		/// </summary>
		public object Source_Page1006_C2001()
		{
			return "P" + KeyStr(Data.m_FibuKonto, 8);


		}

		public void OnValidate_Page1006_C2001()
		{


		}

		/// <summary>
		/// Any change of row in grid 2001 redraws item 2002, whose source reads the selected row's
		/// `TransNo`, so the two grids stay in step.
		/// </summary>
		public void OnChange_Page1006_C2001()
		{
			base.FORM.SubForm.UpdateItem(2002);


		}

		public bool OnInsert_Page1006_C2001()
		{
			bool result = false;

			result = false;

			return result;


		}

		public bool OnDelete_Page1006_C2001()
		{
			bool result = false;

			result = false;

			return result;


		}

		public object Source_Page1006_C2002()
		{
			// Reads `TransNo` from the row currently selected in grid 2001 and keys it at width 8.
			return KeyStr(base.GetSubFormGrid(2001).Get("TransNo"), 8);


		}

		public void OnValidate_Page1006_C2002()
		{


		}

		public bool OnInsert_Page1006_C2002()
		{
			bool result = false;

			result = false;

			return result;


		}

		public bool OnDelete_Page1006_C2002()
		{
			bool result = false;

			result = false;

			return result;


		}

		public void OnSelect_Page1007()
		{
			base.FORM.SetSubForm("Page1007", 0, 0);
			UpdateSubform();


		}

		public object Source_Page1007_C2001()
		{
			return KeyStr(Data.m_DESTDEBNR, 15);


		}

		public void OnSetFocus_Page1007_C2001()
		{


		}

		public void OnKillFocus_Page1007_C2001()
		{


		}

		/// <summary>
		/// Only edits to column 1005 are handled. The edit stores the note text and stamps the
		/// change date with `BSH.DateStr("H")`; other columns change nothing here.
		/// </summary>
		public void OnValidate_Page1007_C2001()
		{
			saRecordLib.IsaGridRecord isaGrid = base.GetSubFormGrid(2001);
			craftsMgt.Database.IAdressBemerkungen cAdressBemerkungen = new craftsMgt.Database.CAdressBemerkungen(isaGrid);

			if (isaGrid.InputCol == 1005)
			{
				cAdressBemerkungen.o_Bemerkung = isaGrid.InputText;
				cAdressBemerkungen.o_DatumAen = BSH.DateStr("H");
			}

		}

		/// <summary>
		/// Fills a new note row with the next sequential number for this address. The search for
		/// the last existing number runs on a second instance, `cNew`, and the x_ values are
		/// written to the grid's own wrapper. Returning true accepts the new row.
		/// </summary>
		public bool OnInsert_Page1007_C2001()
		{
			craftsMgt.Database.IAdressBemerkungen cAdressBemerkungen, cNew;
			int l = 0;

			cAdressBemerkungen = new craftsMgt.Database.CAdressBemerkungen(base.GetSubFormGrid(2001));
			cNew = cAdressBemerkungen.CreateNewInstance();
			l = 1;
			// If no note exists yet, l stays 1. Otherwise the last number plus one is used; for
			// example, last "00000041" gives 42, written as an eight-place string.
			if (((saRecordLib.IsaRecord)cNew).FindLast(KeyStr(Data.m_DESTDEBNR, 15), 15))
			{
				// The limit test is a string comparison, which works because numbers are stored at
				// a fixed eight places. At "99999999" the insert is refused rather than
				// overflowing the width.
				if (StringCompare(cNew.m_ZNr, "99999999") >= 0)
				{
					return false;

				}

				l = base.SYSTEM.CastLong((object)cNew.m_ZNr) + 1;
			}

			cAdressBemerkungen.x_AdrNr = Data.m_DESTDEBNR;
			cAdressBemerkungen.x_ZNr = base.SYSTEM.FormatLong((object)l, 8);
			cAdressBemerkungen.x_DatumAnl = BSH.DateStr("H");
			cAdressBemerkungen.x_DatumAen = BSH.DateStr("H");
			cAdressBemerkungen.x_Bemerkung = "";
			return true;


		}

		/// <summary>
		/// Deletion of a note needs the user's confirmation through `AskDelete`.
		/// </summary>
		public bool OnDelete_Page1007_C2001()
		{
			bool result = false;

			result = AskDelete("");
			return result;


		}

		public void OnSelect_Page1008()
		{
			base.FORM.SetSubForm("Page1008", 0, 0);
			UpdateSubform();


		}

		/// <summary>
		/// This key is a leading space followed by the 15-wide address key.
		/// </summary>
		public object Source_Page1008_C2001()
		{
			return " " + KeyStr(Data.m_DESTDEBNR, 15);


		}

		public void OnClick_Page1008_C2001()
		{


		}

		public bool OnInsert_Page1008_C2001()
		{
			bool result = false;

			result = false;

			return result;


		}

		public bool OnDelete_Page1008_C2001()
		{
			bool result = false;

			result = false;

			return result;


		}

		/// <summary>
		/// Keeps a payment row only when its open amount, gross minus paid, is not zero at two
		/// decimals.
		/// </summary>
		public bool RecFilter_Page1008_C2001()
		{
			bool bRes = false;
			craftsMgt.Database.IZahlBelege cZahlBelege;

			cZahlBelege = new craftsMgt.Database.CZahlBelege(base.GetSubFormGrid(2001));
			// The amount is formatted at width 10 with 2 decimals, and `LTrim` strips the padding
			// so the text can be compared with "0,00". For example, 250.00 minus 250.00 gives
			// "0,00" and hides the row, while 250.00 minus 200.00 gives "50,00" and keeps it.
			if ("0,00" != LTrim(base.SYSTEM.FormatDouble((object)(cZahlBelege.x_Brutto - cZahlBelege.x_BezahltSum), 10, 2)))
			{
				bRes = true;
			}
			else
			{
				bRes = false;
			}

			return bRes;


		}

		public void OnSelect_Toolbar()
		{
			base.FORM.SetSubForm("Toolbar", 0, 0);
			UpdateSubform();


		}

		/// <summary>
		/// The toggle control 2004 shows `bTrech`. It and the other toolbar controls below are
		/// disabled while `bCardMode` is set.
		/// </summary>
		public object Source_Toolbar_C2004()
		{
			return bTrech;


		}

		public bool Enable_Toolbar_C2004()
		{
			bool result = false;

			result = !bCardMode;
			return result;


		}

		/// <summary>
		/// Flips the `bTrech` view and resets the search and marked-only filter before
		/// repositioning. Staying on the current record when `Recno` is above 0, otherwise going to
		/// the top, keeps the cursor valid in the changed view. The stored setting is the inverse
		/// of `bTrech`, named as an "off" flag.
		/// </summary>
		public void OnClick_Toolbar_C2004()
		{
			bTrech = !bTrech;
			mToSearch = "";
			DATA.MarkedOnly = false;
			if (base.DATA.Recno > 0)
			{
				DATA.SeekTo(base.DATA.Recno);
			}
			else
			{
				DATA.GoTop();
			}

			Toolbar.UpdateControls();
			Toolbar.SetControlText(2002, "Alle");
			SetPrivate_Bool("Dlg52_TRechOff", !bTrech);


		}

		public object Source_Toolbar_C2001()
		{
			return mToSearch;


		}

		public bool Enable_Toolbar_C2001()
		{
			bool result = false;

			result = !bCardMode;
			return result;


		}

		/// <summary>
		/// Search text is upper-cased and right-trimmed, at most 80 characters being read. Only a
		/// real change stores it and starts timer control 2003 at interval 50; the search itself
		/// runs only when that timer's click handler fires.
		/// </summary>
		public void OnChange_Toolbar_C2001()
		{
			string s = "";
			s = UCase(RTrim(Toolbar.GetControlText(2001, 80)));
			if (s != mToSearch)
			{
				mToSearch = s;
				TimerControl_SetIntervall(Toolbar, 2003, 50);
				TimerControl_Start(Toolbar, 2003);
			}

		}

		public object Source_Toolbar_C2002()
		{
			return "";


		}

		public object Source_Toolbar_C2005()
		{
			return "";


		}

		public bool Enable_Toolbar_C2005()
		{
			bool result = false;

			result = !bCardMode;
			return result;


		}

		/// <summary>
		/// A Win32 client gets the card view event, and every other client type gets
		/// `Grid_OnProperties` instead.
		/// </summary>
		public void OnClick_Toolbar_C2005()
		{
			if (BSH.Main.ClientType == "Win32")
			{
				base.FORM.PostEvent("ShowAsCard");

				return;
			}
			base.FORM.PostEvent("Grid_OnProperties");


		}

		public object Source_Toolbar_C2003()
		{
			return "";


		}

		/// <summary>
		/// The timer is stopped first so it fires once per started interval, and then the search
		/// event is posted.
		/// </summary>
		public void OnClick_Toolbar_C2003()
		{
			TimerControl_Stop(Toolbar, 2003);
			base.FORM.PostEvent("SearchDataToolbar");


		}

		public void OnSelect_Page1009()
		{
			base.FORM.SetSubForm("Page1009", 0, 0);
			UpdateSubform();


		}

		/// <summary>
		/// The grid is filled by `FillKundenUmsatzTable` for this address. Changing its row redraws
		/// grid 2002, whose source filters by the control 2001.
		/// </summary>
		public object Source_Page1009_C2001()
		{
			return FillKundenUmsatzTable(Data.m_DESTDEBNR);


		}

		public void OnChange_Page1009_C2001()
		{
			base.FORM.SubForm.UpdateItem(2002);


		}

		public bool OnInsert_Page1009_C2001()
		{
			bool result = false;

			result = false;

			return result;


		}

		public bool OnDelete_Page1009_C2001()
		{
			bool result = false;

			result = false;

			return result;


		}

		public object Source_Page1009_C2002()
		{
			return CalcKundenMonatsFilter(base.FORM.SubForm.Control(2001));


		}

		public bool Enable_Page1009_C2002()
		{
			bool result = false;

			result = true;
			return result;


		}

		/// <summary>
		/// Opens the selected document from grid 2002 on the same phase rule as page 1004. There is
		/// no type relevance check, no enabled check and no project branch here.
		/// </summary>
		public void OnClick_Page1009_C2002()
		{
			craftsMgt.Database.IBelege cBelege;

			cBelege = new craftsMgt.Database.CBelege(base.GetSubFormGrid(2002));
			if (bModal)
			{
				return;
			}
			((saRecordLib.IsaRecord)cBelege).Refresh();
			if (KeyStr(cBelege.m_PHASE, 1) == "0" || KeyStr(cBelege.m_PHASE, 1) == "3" || KeyStr(cBelege.m_PHASE, 1) == "1")
			{
				BSH.BelegBearbeiten(cBelege.m_PRJNR, cBelege.m_BELEGART, cBelege.m_BELEGNR);
			}


		}

		public bool OnInsert_Page1009_C2002()
		{
			bool result = false;

			result = false;

			return result;


		}

		public bool OnDelete_Page1009_C2002()
		{
			bool result = false;

			result = false;

			return result;


		}

		public void OnSelect_Page1010()
		{
			base.FORM.SetSubForm("Page1010", 0, 0);
			UpdateSubform();


		}

		public object Source_Page1010_C2001()
		{
			return FillKundenArtikelTable(Data.m_DESTDEBNR);


		}

		public bool OnInsert_Page1010_C2001()
		{
			bool result = false;

			result = false;

			return result;


		}

		public bool OnDelete_Page1010_C2001()
		{
			bool result = false;

			result = false;

			return result;


		}

		/// <summary>
		/// This page and page 1015 pass 382 and 104 to `SetSubForm`, where the other pages pass 0
		/// and 0.
		/// </summary>
		public void OnSelect_Page1012()
		{
			base.FORM.SetSubForm("Page1012", 382, 104);
			UpdateSubform();


		}

		public object Source_Page1012_C2001()
		{
			return RTrim(Data.m_LkzImport);


		}

		/// <summary>
		/// The entered text is stored upper-cased and written at once; l only holds the control id.
		/// This handler does not redraw the subform.
		/// </summary>
		public void OnValidate_Page1012_C2001()
		{
			int l = 0;
			string s = "";

			l = 2001;
			s = base.FORM.SubForm.GetControlData(l);
			Data.m_LkzImport = UCase(s);
			base.DATA.Update();


		}

		public object Source_Page1012_C2024()
		{
			// Shows characters 11 and 12 of the 28-wide `m_Res4NG2` key, left-trimmed.
			return LTrim(SubStr(KeyStr(Data.m_Res4NG2, 28), 11, 2));


		}

		public void OnValidate_Page1012_C2024()
		{
			int l = 0;
			string s = "";
			string s2 = "";

			l = 2024;
			s2 = KeyStr(Data.m_Res4NG2, 28);
			s = KeyStr(base.FORM.SubForm.GetControlData(l), 2);
			// Splices the two-character input back between characters 1 to 10 and 13 to 28, giving
			// 10 + 2 + 16 = 28 characters, so the rest of the field is preserved.
			s = SubStr(s2, 1, 10) + s + SubStr(s2, 13, 16);
			Data.m_Res4NG2 = s;
			base.DATA.Update();
			UpdateSubform();


		}

		public object Source_Page1012_C2002()
		{
			return RTrim(Data.m_LiefKdNrD);


		}

		public void OnValidate_Page1012_C2002()
		{
			int l = 0;
			string s = "";

			l = 2002;
			s = base.FORM.SubForm.GetControlData(l);
			Data.m_LiefKdNrD = UCase(s);
			base.DATA.Update();


		}

		public object Source_Page1012_C2020()
		{
			return "";


		}

		/// <summary>
		/// Buttons 2020 and 2023 both end in `OnCmdImportDatanorm`.
		/// </summary>
		public void OnClick_Page1012_C2020()
		{
			OnCmdImportDatanorm();


		}

		public object Source_Page1012_C2003()
		{
			return RTrim(Data.m_LiefKdNrE);


		}

		public void OnValidate_Page1012_C2003()
		{
			int l = 0;
			string s = "";

			l = 2003;
			s = base.FORM.SubForm.GetControlData(l);
			Data.m_LiefKdNrE = UCase(s);
			base.DATA.Update();


		}

		public object Source_Page1012_C2023()
		{
			return "";


		}

		public void OnClick_Page1012_C2023()
		{
			OnClick_Page1012_C2020();


		}

		/// <summary>
		/// Options 9, 8 and 12 are plain on/off switches between 0 and 1. For options 9 and 8, any
		/// non-zero value turns to 0; for option 12, any value other than 1 turns to 1.
		/// </summary>
		public object Source_Page1012_C2022()
		{
			return GetDatanormOption(9) > 0;


		}

		public void OnClick_Page1012_C2022()
		{
			if (GetDatanormOption(9) == 0)
			{
				SetDatanormOption(9, 1);

			}
			else
			{
				SetDatanormOption(9, 0);
			}

			base.DATA.Update();
			UpdateSubform();


		}

		public object Source_Page1012_C2021()
		{
			return GetDatanormOption(8) > 0;


		}

		public void OnClick_Page1012_C2021()
		{
			if (GetDatanormOption(8) == 0)
			{
				SetDatanormOption(8, 1);

			}
			else
			{
				SetDatanormOption(8, 0);
			}

			base.DATA.Update();
			UpdateSubform();


		}

		public object Source_Page1012_C2004()
		{
			return GetDatanormOption(0) > 0;


		}

		/// <summary>
		/// Master switch for option 0. From 0 it sets 1, and from any other value, including 2, 3
		/// or 4, it sets 0, which disables controls 2006 to 2008.
		/// </summary>
		public void OnClick_Page1012_C2004()
		{
			if (GetDatanormOption(0) == 0)
			{
				SetDatanormOption(0, 1);

			}
			else
			{
				SetDatanormOption(0, 0);
			}

			base.DATA.Update();
			UpdateSubform();


		}

		public object Source_Page1012_C2005()
		{
			// Returns the raw value of option 1 rather than a boolean. Its click toggles between 0
			// and 1 without redrawing the subform.
			return GetDatanormOption(1);


		}

		public void OnClick_Page1012_C2005()
		{
			if (GetDatanormOption(1) == 0)
			{
				SetDatanormOption(1, 1);

			}
			else
			{
				SetDatanormOption(1, 0);
			}

			base.DATA.Update();


		}

		public object Source_Page1012_C2006()
		{
			// Controls 2006 and 2007 act as a pair on option 0, checked at values below 2 and at
			// exactly 2 respectively, and setting 1 or 2 when clicked.
			return GetDatanormOption(0) < 2;


		}

		public bool Enable_Page1012_C2006()
		{
			bool result = false;

			result = GetDatanormOption(0) > 0;
			return result;


		}

		public void OnClick_Page1012_C2006()
		{
			SetDatanormOption(0, 1);
			base.DATA.Update();
			UpdateSubform();


		}

		public object Source_Page1012_C2007()
		{
			return GetDatanormOption(0) == 2;


		}

		public bool Enable_Page1012_C2007()
		{
			bool result = false;

			result = GetDatanormOption(0) > 0;
			return result;


		}

		public void OnClick_Page1012_C2007()
		{
			SetDatanormOption(0, 2);
			base.DATA.Update();
			UpdateSubform();


		}

		public object Source_Page1012_C2008()
		{
			return GetDatanormOption(0) > 2;


		}

		public bool Enable_Page1012_C2008()
		{
			bool result = false;

			result = GetDatanormOption(0) > 0;
			return result;


		}

		/// <summary>
		/// Control 2008 sets option 0 to 3 only from below 3. A second click leaves 3 or 4 as they
		/// are, so the sub-choice of control 2009 is kept.
		/// </summary>
		public void OnClick_Page1012_C2008()
		{
			if (GetDatanormOption(0) < 3)
			{
				SetDatanormOption(0, 3);
				base.DATA.Update();
				UpdateSubform();
			}

		}

		public object Source_Page1012_C2009()
		{
			return GetDatanormOption(0) == 4;


		}

		public bool Enable_Page1012_C2009()
		{
			bool result = false;

			result = GetDatanormOption(0) > 2;
			return result;


		}

		/// <summary>
		/// Switches option 0 between 3 and 4; it is enabled only once option 0 is above 2. For
		/// example, at value 4 controls 2008 and 2009 are checked and 2006 and 2007 are not.
		/// </summary>
		public void OnClick_Page1012_C2009()
		{
			if (GetDatanormOption(0) == 3)
			{
				SetDatanormOption(0, 4);

			}
			else
			{
				SetDatanormOption(0, 3);
			}

			base.DATA.Update();
			UpdateSubform();


		}

		public object Source_Page1012_C2010()
		{
			return GetDatanormOption(2) > 0;


		}

		/// <summary>
		/// Switching option 2 on selects 2, and switching it off sets 0. Control 2011 then moves it
		/// between 1 and 2.
		/// </summary>
		public void OnClick_Page1012_C2010()
		{
			if (GetDatanormOption(2) > 0)
			{
				SetDatanormOption(2, 0);

			}
			else
			{
				SetDatanormOption(2, 2);
			}

			base.DATA.Update();
			UpdateSubform();
		}

		public object Source_Page1012_C2011()
		{
			return GetDatanormOption(2) == 1;


		}

		public bool Enable_Page1012_C2011()
		{
			bool result = false;

			result = GetDatanormOption(2) > 0;
			return result;


		}

		public void OnClick_Page1012_C2011()
		{
			if (GetDatanormOption(2) == 1)
			{
				SetDatanormOption(2, 2);

			}
			else
			{
				SetDatanormOption(2, 1);
			}

			base.DATA.Update();
			UpdateSubform();
		}

		public object Source_Page1012_C2012()
		{
			return GetDatanormOption(3) > 0;


		}

		/// <summary>
		/// Option 3 has three levels: control 2012 switches between 0 and 2, control 2013 between 1
		/// and 2, and control 2014 between 2 and 3. Clicking 2013 at value 3 sets 1, which disables
		/// 2014.
		/// </summary>
		public void OnClick_Page1012_C2012()
		{
			if (GetDatanormOption(3) > 0)
			{
				SetDatanormOption(3, 0);

			}
			else
			{
				SetDatanormOption(3, 2);
			}

			base.DATA.Update();
			UpdateSubform();


		}

		public object Source_Page1012_C2013()
		{
			return GetDatanormOption(3) == 1;


		}

		public bool Enable_Page1012_C2013()
		{
			bool result = false;

			result = GetDatanormOption(3) > 0;
			return result;
		}

		public void OnClick_Page1012_C2013()
		{
			if (GetDatanormOption(3) == 1)
			{
				SetDatanormOption(3, 2);

			}
			else
			{
				SetDatanormOption(3, 1);
			}

			base.DATA.Update();
			UpdateSubform();
		}

		public object Source_Page1012_C2014()
		{
			return GetDatanormOption(3) == 3;


		}

		public bool Enable_Page1012_C2014()
		{
			bool result = false;

			result = GetDatanormOption(3) > 1;
			return result;


		}

		public void OnClick_Page1012_C2014()
		{
			if (GetDatanormOption(3) == 2)
			{
				SetDatanormOption(3, 3);

			}
			else
			{
				SetDatanormOption(3, 2);
			}

			base.DATA.Update();
			UpdateSubform();
		}

		public object Source_Page1012_C2025()
		{
			return GetDatanormOption(12) == 1;


		}

		public void OnClick_Page1012_C2025()
		{
			if (GetDatanormOption(12) == 1)
			{
				SetDatanormOption(12, 0);

			}
			else
			{
				SetDatanormOption(12, 1);
			}

			base.DATA.Update();
			UpdateSubform();


		}

		public object Source_Page1012_C2015()
		{
			return GetDatanormOption(4) > 0;


		}

		/// <summary>
		/// Option 4 works like option 3. Control 2016 drops the value to 1 from 2 or 3, which also
		/// disables 2017; from 1 it goes to 2.
		/// </summary>
		public void OnClick_Page1012_C2015()
		{
			if (GetDatanormOption(4) > 0)
			{
				SetDatanormOption(4, 0);

			}
			else
			{
				SetDatanormOption(4, 2);
			}

			base.DATA.Update();
			UpdateSubform();


		}

		public object Source_Page1012_C2016()
		{
			return GetDatanormOption(4) > 1;


		}

		public bool Enable_Page1012_C2016()
		{
			bool result = false;

			result = GetDatanormOption(4) > 0;
			return result;


		}

		public void OnClick_Page1012_C2016()
		{
			if (GetDatanormOption(4) > 1)
			{
				SetDatanormOption(4, 1);

			}
			else
			{
				SetDatanormOption(4, 2);
			}

			base.DATA.Update();
			UpdateSubform();


		}

		public object Source_Page1012_C2017()
		{
			return GetDatanormOption(4) == 3;


		}

		public bool Enable_Page1012_C2017()
		{
			bool result = false;

			result = GetDatanormOption(4) > 1;
			return result;
		}

		public void OnClick_Page1012_C2017()
		{
			if (GetDatanormOption(4) == 3)
			{
				SetDatanormOption(4, 2);

			}
			else
			{
				SetDatanormOption(4, 3);
			}

			base.DATA.Update();
			UpdateSubform();


		}

		public object Source_Page1012_C2018()
		{
			return GetDatanormOption(5) > 0;


		}

		/// <summary>
		/// Switching option 5 on selects 1 here, unlike options 2 to 4. Control 2019 is checked
		/// below 2 and moves the value between 1 and 2.
		/// </summary>
		public void OnClick_Page1012_C2018()
		{
			if (GetDatanormOption(5) > 0)
			{
				SetDatanormOption(5, 0);

			}
			else
			{
				SetDatanormOption(5, 1);
			}

			base.DATA.Update();
			UpdateSubform();
		}

		public object Source_Page1012_C2019()
		{
			return GetDatanormOption(5) < 2;
		}

		public bool Enable_Page1012_C2019()
		{
			bool result = false;

			result = GetDatanormOption(5) > 0;
			return result;


		}

		public void OnClick_Page1012_C2019()
		{
			if (GetDatanormOption(5) == 1)
			{
				SetDatanormOption(5, 2);

			}
			else
			{
				SetDatanormOption(5, 1);
			}

			base.DATA.Update();
			UpdateSubform();


		}

		public object Source_Page1012_C2026()
		{
			return "";


		}

		public void OnClick_Page1012_C2026()
		{
			string s = "";

			// Asks for a target file with "DATANORM.001" as the default name. An empty answer
			// means the dialog was cancelled and nothing is exported.
			s = BSH.AskSaveFileName(this, "DATANORM.001", "001");
			if (s == "")
			{
				return;
			}

			// The export receives a second instance positioned on the same record number, not
			// `Data` itself.
			craftsMgt.Database.IAdressen cAdr = Data.CreateNewInstance();
			((saRecordLib.IsaRecord)cAdr).SeekTo(((saRecordLib.IsaRecord)Data).Recno);
			new DatanormExport(this).RunExport(s, cAdr);
		}

		public void OnSelect_Page1013()
		{
			base.FORM.SetSubForm("Page1013", 0, 0);
			UpdateSubform();


		}

		public object Source_Page1013_C2001()
		{
			// Goods groups are keyed "W" plus the two-character `m_LkzImport`; the discount page
			// uses "R" with the same code.
			return "W" + KeyStr(Data.m_LkzImport, 2);
		}

		public void OnSetFocus_Page1013_C2001()
		{


		}

		public void OnKillFocus_Page1013_C2001()
		{


		}

		public void OnChange_Page1013_C2001()
		{
			base.FORM.SubForm.UpdateItem(2002);


		}

		public bool OnInsert_Page1013_C2001()
		{
			bool result = false;
			craftsMgt.Database.IRabWaGruppen cRabWaGruppen;

			cRabWaGruppen = new craftsMgt.Database.CRabWaGruppen(base.GetSubFormGrid(2001));
			// A group can be added only while the form has a current record. The new row gets a
			// default text built from its entered ident.
			if (base.DATA.Recno > 0)
			{
				result = GlobalFunctions.InputNewRabWarGru(this, "W", KeyStr(Data.m_LkzImport, 2), cRabWaGruppen);
				if (result)
				{
					cRabWaGruppen.x_TEXT = "Warengruppe " + cRabWaGruppen.x_IDENT;
				}

				return result;
			}

			return false;


		}

		public bool OnDelete_Page1013_C2001()
		{
			bool result = false;

			result = AskDelete("");
			return result;


		}

		public object Source_Page1013_C2002()
		{
			// Grid 2002 is keyed on the two-character code plus the selected group's ident at
			// width 6, so it follows the row of grid 2001.
			return KeyStr(Data.m_LkzImport, 2) + KeyStr(base.GetSubFormGrid(2001).Get("IDENT"), 6);


		}

		public void OnValidate_Page1013_C2002()
		{


		}

		public bool OnInsert_Page1013_C2002()
		{
			bool result = false;

			result = false;

			return result;


		}

		public bool OnDelete_Page1013_C2002()
		{
			bool result = false;

			result = false;

			return result;


		}

		public void OnSelect_Page1014()
		{
			base.FORM.SetSubForm("Page1014", 0, 0);
			UpdateSubform();


		}

		public object Source_Page1014_C2001()
		{
			return "R" + KeyStr(Data.m_LkzImport, 2);


		}

		public void OnSetFocus_Page1014_C2001()
		{


		}

		public void OnKillFocus_Page1014_C2001()
		{


		}

		public void OnValidate_Page1014_C2001()
		{
			saRecordLib.IsaGridRecord isaGrid = base.GetSubFormGrid(2001);
			craftsMgt.Database.IRabWaGruppen cRabWaGruppen = new craftsMgt.Database.CRabWaGruppen(isaGrid);

			// Only columns 1004, 1005 and 1007 are stored. Value and option are converted and
			// passed through `CalcRabattGruppe` before `Update`, so the figures it works out are
			// saved with the edit; other columns are not written.
			switch (isaGrid.InputCol)
			{
				case 1004:
					cRabWaGruppen.o_TEXT = isaGrid.InputText;
					((saRecordLib.IsaRecord)cRabWaGruppen).Update();
					break;
				case 1005:
					cRabWaGruppen.o_WERT1 = base.SYSTEM.CastDouble(isaGrid.InputText);
					CalcRabattGruppe(cRabWaGruppen);
					((saRecordLib.IsaRecord)cRabWaGruppen).Update();
					break;
				case 1007:
					cRabWaGruppen.o_OPTION1 = base.SYSTEM.CastLong(isaGrid.InputText);
					CalcRabattGruppe(cRabWaGruppen);
					((saRecordLib.IsaRecord)cRabWaGruppen).Update();
					break;
			}


		}

		public void OnChange_Page1014_C2001()
		{
			base.FORM.SubForm.UpdateItem(2002);


		}

		public bool OnInsert_Page1014_C2001()
		{
			bool result = false;
			craftsMgt.Database.IRabWaGruppen cRabWaGruppen;

			cRabWaGruppen = new craftsMgt.Database.CRabWaGruppen(base.GetSubFormGrid(2001));
			if (base.DATA.Recno > 0)
			{
				result = GlobalFunctions.InputNewRabWarGru(this, "R", KeyStr(Data.m_LkzImport, 2), cRabWaGruppen);
				if (result)
				{
					// New discount groups start with `OPTION1` = 1.
					cRabWaGruppen.x_OPTION1 = 1;
					cRabWaGruppen.x_TEXT = "Rabattgruppe " + cRabWaGruppen.x_IDENT;
				}

				return result;
			}

			return false;


		}

		public bool OnDelete_Page1014_C2001()
		{
			bool result = false;

			result = AskDelete("");
			return result;


		}

		public object Source_Page1014_C2002()
		{
			return KeyStr(Data.m_LkzImport, 2) + KeyStr(base.GetSubFormGrid(2001).Get("IDENT"), 6);


		}

		public void OnValidate_Page1014_C2002()
		{


		}

		public bool OnInsert_Page1014_C2002()
		{
			bool result = false;

			result = false;

			return result;


		}

		public bool OnDelete_Page1014_C2002()
		{
			bool result = false;

			result = false;

			return result;


		}

		public void OnSelect_Page1015()
		{
			base.FORM.SetSubForm("Page1015", 382, 104);
			UpdateSubform();


		}

		public object Source_Page1015_C2007()
		{
			return SelectMaGruppenCombo(base.FORM.SubForm.Control(2007), KeyStr(Data.m_BaGruppe, 2));


		}

		public void OnChange_Page1015_C2007()
		{
			craftsBase.Interfaces.IVbsCombobox cVbsCombobox = base.GetComboBox(base.FORM.SubForm, 2007);

			// Index 0 and any lower value store "00"; any other selection stores its displayed
			// text as the group.
			if (cVbsCombobox.CbSelectedIndex > 0)
			{
				Data.m_BaGruppe = cVbsCombobox.CbSelectedText;

			}
			else
			{
				Data.m_BaGruppe = "00";
			}

			base.DATA.Update();


		}

		public object Source_Page1015_C2019()
		{
			// Checked when this address's `m_Annr` equals the stored option 9935. The click clears
			// that option if it matches, or otherwise stores this address's `m_Annr`, so the
			// option names at most one value at a time.
			return Data.m_Annr == BSH.GetFs99OptString(9935);


		}

		public void OnClick_Page1015_C2019()
		{
			if (Data.m_Annr == BSH.GetFs99OptString(9935))
			{
				BSH.SetFs99OptString(9935, "");

				return;
			}

			BSH.SetFs99OptString(9935, Data.m_Annr);


		}

		public object Source_Page1015_C2001()
		{
			return RTrim(Data.m_Anrede);


		}
	}
}
