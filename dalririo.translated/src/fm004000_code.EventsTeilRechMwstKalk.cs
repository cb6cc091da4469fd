/*
 * Event handlers for the detail subforms of a position form: each subform supplies control values,
 * checks edits and writes them back to the position record selected by Data.m_RefKey. Source_
 * methods fetch a field of that position through LuDataField, and OnSelect_ methods switch the
 * visible subform before redrawing it. Numeric OnValidate_ handlers parse the control text, drop
 * values outside a fixed range without any message, and pass the rest to oBTree.OnFieldValidate;
 * the refresh runs only when that call reports success. Grid subforms forward cell edits to
 * OnValidate_DetailGrid or write their own records, and most of them refuse grid inserts and
 * deletes. The handlers share Data, recCurrPos, recToNavigate and the oBTree.modified flag.
 */
using System;
using craftsBase.Modules;
using craftsBase.Interfaces;
using saRecordLib;
using craftsMgt.Database;

namespace dalririo.translated {
	public partial class fm004000_code : CVbsFormModule, Ifm004000_code {

		#region Ereignisprozeduren für Subformulare ...

		#region Subform TeilRech ...
		/// <summary>
		/// The value is stored in the position's AufMat field. Only values from 0 to 99.99
		/// inclusive are passed on: for example, 99.99 is accepted, while 100 or -0.01 leaves the
		/// record unchanged with no feedback.
		/// </summary>
		public void OnValidate_TeilRech_C2006() {
			int colNr = 0;
			double value1 = 0.0;

			// Vorhalt-/MK-übertrag / Anteil ekmat in Preis einrechnen
			colNr = 2006;
			value1 = SYSTEM.CastDouble(FORM.SubForm.GetControlData(colNr));
			if (value1 >= 0.0 && value1 <= 99.99) {
				var recPos = LuData(Data.m_RefKey);
				// The DATA refresh and the subform redraw run only when OnFieldValidate returns
				// true, so a rejected value triggers no recalculation display.
				if (oBTree.OnFieldValidate(recPos, "AufMat", value1)) {
					DATA.Refresh();
					UpdateSubform();
				}
			}
		}

		/// <summary>
		/// Shows PosMWStMat for the current position. No OnValidate handler is given for this
		/// column, so it only displays the value.
		/// </summary>
		public object Source_TeilRech_C2007() {
			return LuDataField(Data.m_RefKey, "PosMWStMat");
		}

		public object Source_TeilRech_C2008() {
			return LuDataField(Data.m_RefKey, "VkMat");
		}

		public void OnValidate_TeilRech_C2008() {
			int colNr = 0;
			double value1 = 0.0;

			// VK-Preis geaendert
			colNr = 2008;
			value1 = SYSTEM.CastDouble(FORM.SubForm.GetControlData(colNr));
			// The accepted range runs from -9,999,999,999 to 99,999,999,999. The upper bound is
			// ten times the magnitude of the lower one. The same bounds are used for every price
			// column in this region.
			if (value1 >= -9999999999.0 && value1 <= 99999999999.0) {
				var recPos = LuData(Data.m_RefKey);
				if (oBTree.OnFieldValidate(recPos, "VkMat", value1)) {
					DATA.Refresh();
					UpdateSubform();
				}
			}
		}

		/// <summary>
		/// Returns an empty string, so this control shows no bound value. Its action is handled by
		/// OnClick_TeilRech_C2012.
		/// </summary>
		public object Source_TeilRech_C2012() {
			return "";
		}

		/// <summary>
		/// Derives both third-party amounts as labour minus material and writes them straight into
		/// the record. For example, EkLohn 500 and EkMat 120 give EkFremd 380. This path bypasses
		/// OnFieldValidate, so the record is updated by hand and the tree totals are recomputed
		/// explicitly afterwards.
		/// </summary>
		public void OnClick_TeilRech_C2012() {
			var  recCurrPos = LuData(Data.m_RefKey);

			recCurrPos.o_EkFremd = recCurrPos.m_EkLohn - recCurrPos.m_EkMat;
			recCurrPos.o_VkFremd = recCurrPos.m_VkLohn - recCurrPos.m_VkMat;
			// Clears the saved flag on the record so that it counts as changed before it is
			// written.
			recCurrPos.o_Saved = false;
			((saRecordLib.IsaRecord)recCurrPos).Update();
			// The record is written before RootSummieren runs, so the re-summing of the tree sees
			// the new amounts. The form is refreshed only after that.
			oBTree.RootSummieren();
			DATA.Refresh();
			UpdateSubform();
		}

		public object Source_TeilRech_C2011() {
			return LuDataField(Data.m_RefKey, "EkFremd");
		}

		public void OnValidate_TeilRech_C2011() {
			int colNr = 0;
			double value1 = 0.0;

			// EK-Preis-fremd geaendert
			colNr = 2011;
			value1 = SYSTEM.CastDouble(FORM.SubForm.GetControlData(colNr));
			if (value1 >= -9999999999.0 && value1 <= 99999999999.0) {
				var recPos = LuData(Data.m_RefKey);
				if (oBTree.OnFieldValidate(recPos, "EkFremd", value1)) {
					DATA.Refresh();
					UpdateSubform();
				}
			}
		}

		public object Source_TeilRech_C2013() {
			return LuDataField(Data.m_RefKey, "PosMWStSkonto");
		}

		public object Source_TeilRech_C2014() {
			return LuDataField(Data.m_RefKey, "VkFremd");
		}

		public void OnValidate_TeilRech_C2014() {
			int colNr = 0;
			double value1 = 0.0;

			// VK-Preis-fremd geaendert
			colNr = 2014;
			value1 = SYSTEM.CastDouble(FORM.SubForm.GetControlData(colNr));
			if (value1 >= -9999999999.0 && value1 <= 99999999999.0) {
				var recPos = LuData(Data.m_RefKey);
				if (oBTree.OnFieldValidate(recPos, "VkFremd", value1)) {
					DATA.Refresh();
					UpdateSubform();
				}
			}
		}

		public object Source_TeilRech_C2009() {
			return LuDataField(Data.m_RefKey, "Ktxt1");
		}

		/// <summary>
		/// For text columns there is no range check, and the result of OnFieldValidate is ignored.
		/// DATA.Refresh runs even when the value is rejected, and the subform is not redrawn.
		/// </summary>
		public void OnValidate_TeilRech_C2009() {
			int colNr = 0;
			string value1 = "";

			// ERSATZ 123 A    228.80 BRUCHTEILE 
			colNr = 2009;
			value1 = FORM.SubForm.GetControlData(colNr);
			var recPos = LuData(Data.m_RefKey);
			oBTree.OnFieldValidate(recPos, "Ktxt1", value1);
			DATA.Refresh();
		}

		public object Source_TeilRech_C2016() {
			return LuDataField(Data.m_RefKey, "Ktxt2");
		}

		public void OnValidate_TeilRech_C2016() {
			int colNr = 0;
			string value1 = "";

			// ERSATZ 123 A    228.80 BRUCHTEILE 
			colNr = 2016;
			value1 = FORM.SubForm.GetControlData(colNr);
			var recPos = LuData(Data.m_RefKey);
			oBTree.OnFieldValidate(recPos, "Ktxt2", value1);
			DATA.Refresh();
		}

		public object Source_TeilRech_C2015() {
			return LuDataField(Data.m_RefKey, "Vk2JN");
		}

		/// <summary>
		/// Toggles Vk2JN by submitting the negation of the record's current m_Vk2JN. The form
		/// refreshes only when the change is accepted.
		/// </summary>
		public void OnClick_TeilRech_C2015() {
			var recPos = LuData(Data.m_RefKey);
			if (oBTree.OnFieldValidate(recPos, "Vk2JN", !recPos.m_Vk2JN)) {
				DATA.Refresh();
				UpdateSubform();
			}
		}
		#endregion

		#region Subform Mwst ...
		public void OnSelect_Mwst() {
			// This is the only subform here opened with non-zero arguments (382, 104); every other
			// OnSelect_ call passes 0, 0.
			FORM.SetSubForm("Mwst", 382, 104);
			UpdateSubform();
		}
		public object Source_Mwst_C2001() {
			return LuDataField(Data.m_RefKey, "EkMat");
		}

		public object Source_Mwst_C2002() {
			return LuDataField(Data.m_RefKey, "DispMenge");
		}
		
		/// <summary>
		/// The column is editable only when the 13b state is off and mVorlaufEx.m_RWegRoot is below
		/// 2. For example, an m_RWegRoot of 2 disables it whatever the 13b state is.
		/// </summary>
		public bool Enable_Mwst_C2002() {
			return !oBTree.IsNetto13b() && oBTree.mVorlaufEx.m_RWegRoot < 2;
		}

		/// <summary>
		/// The control displays DispMenge, but the accepted value is stored as AufMat. Any value of
		/// 0 or more is accepted, with no upper bound.
		/// </summary>
		public void OnValidate_Mwst_C2002() {
			int colNr = 0;
			double value1 = 0.0;

			// Zählmenge geändert
			colNr = 2002;
			value1 = SYSTEM.CastDouble(FORM.SubForm.GetControlData(colNr));
			if (value1 >= 0) {
				var recPos = LuData(Data.m_RefKey);
				if (oBTree.OnFieldValidate(recPos, "AufMat", value1)) {
					DATA.Refresh();
					// After the plain refresh, RefreshEx(true, false) is called. This is the same
					// flag pair used by the 13b toggle and the PosNr edit.
					DATA.RefreshEx(true, false);
					UpdateSubform();
				}
			}
		}

		public object Source_Mwst_C2003() {
			return LuDataField(Data.m_RefKey, "VkMat");
		}

		public object Source_Mwst_C2004() {
			return LuDataField(Data.m_RefKey, "PosVkMat");
		}

		/// <summary>
		/// Returns the 13b state from oBTree rather than a record field. This bool drives the
		/// checkbox, which is toggled by OnClick_Mwst_C2008.
		/// </summary>
		public object Source_Mwst_C2008() {
			return oBTree.IsNetto13b();
		}

		public void OnClick_Mwst_C2008() {
			bool isPreview;
			var recPos = LuData(Data.m_RefKey);

			// Submits the negated 13b state under the field name "§13b". Nothing else runs if
			// OnFieldValidate rejects it.
			if (oBTree.OnFieldValidate(recPos, "§13b", !oBTree.IsNetto13b())) {
				DATA.Refresh();
				DATA.RefreshEx(true, false);
				UpdateSubform();

				// 13/b-Eigenschaft (ohne MwSt) für Position umgestellt, Preview muss neu arrangiert werden
				isPreview = oBTree.bPreviewOK;
				oBTree.InvalidatePreviewRefs(DATA);
				if (isPreview)
					oBTree.PreviewArrange(DATA, isPreview);
			}
		}

		public object Source_Mwst_C2005() {
			return LuDataField(Data.m_RefKey, "Ktxt1");
		}
		
		public bool Enable_Mwst_C2005() {
			// Uses the same m_RWegRoot < 2 rule as Enable_Mwst_C2002, but without the 13b
			// condition.
			return oBTree.mVorlaufEx.m_RWegRoot < 2;
		}

		public void OnValidate_Mwst_C2005() {
			int colNr = 0;
			string value1 = "";

			// Eingebaut in NO 004
			colNr = 2005;
			value1 = FORM.SubForm.GetControlData(colNr);
			var recPos = LuData(Data.m_RefKey);
			oBTree.OnFieldValidate(recPos, "Ktxt1", value1);
			DATA.Refresh();
		}

		public object Source_Mwst_C2007() {
			return LuDataField(Data.m_RefKey, "Ktxt3");
		}
		
		public bool Enable_Mwst_C2007() {
			return oBTree.mVorlaufEx.m_RWegRoot < 2;
		}

		public void OnValidate_Mwst_C2007() {
			int colNr = 0;
			string value1 = "";

			// aus LP 1234 des GH 456
			colNr = 2007;
			value1 = FORM.SubForm.GetControlData(colNr);
			var recPos = LuData(Data.m_RefKey);
			oBTree.OnFieldValidate(recPos, "Ktxt3", value1);
			DATA.Refresh();
		}

		public object Source_Mwst_C2006() {
			return LuDataField(Data.m_RefKey, "Ktxt2");
		}

		public bool Enable_Mwst_C2006() {
			// Ktxt2 stays editable regardless of m_RWegRoot, unlike Ktxt1 and Ktxt3 in this
			// subform.
			return true;
		}

		public void OnValidate_Mwst_C2006() {
			int colNr = 0;
			string value1 = "";

			// für LV Pos 15.35 GH 47 41
			colNr = 2006;
			value1 = FORM.SubForm.GetControlData(colNr);
			var recPos = LuData(Data.m_RefKey);
			oBTree.OnFieldValidate(recPos, "Ktxt2", value1);
			DATA.Refresh();
		}
		#endregion

		#region Subform BtrZeile ...
		public void OnSelect_BtrZeile() {
			FORM.SetSubForm("BtrZeile", 0, 0);
			UpdateSubform();
		}

		public object Source_BtrZeile_C2001() {
			return LuDataField(Data.m_RefKey, "EkLohn");
		}

		public object Source_BtrZeile_C2002() {
			return LuDataField(Data.m_RefKey, "AufLohn");
		}

		public void OnValidate_BtrZeile_C2002() {
			int colNr = 0;
			double value1 = 0.0;

			// Aufmassstunden geändert
			colNr = 2002;
			value1 = SYSTEM.CastDouble(FORM.SubForm.GetControlData(colNr));
			// Hours are accepted only from -9999.99 to 99999.99. A value such as 100000 is dropped
			// without notice.
			if (value1 >= -9999.99 && value1 <= 99999.99) {
				var recPos = LuData(Data.m_RefKey);
				if (oBTree.OnFieldValidate(recPos, "AufLohn", value1)) {
					DATA.Refresh();
					// BtrZeile edits call RefreshEx with the flags reversed to (false, true). The
					// existing notes tie this to recalculating all positions.
					DATA.RefreshEx(false , true); //recalc all Positionen. Note: needed for NEW Position keys - >und NICHT ADD/CLEAR
					UpdateSubform();
				}
			}
		}

		public object Source_BtrZeile_C2003() {
			return LuDataField(Data.m_RefKey, "VkLohn");
		}

		public void OnValidate_BtrZeile_C2003() {
			int colNr = 0;
			double value1 = 0.0;

			// Stundenpreis Kunde geändert
			colNr = 2003;
			value1 = SYSTEM.CastDouble(FORM.SubForm.GetControlData(colNr));
			if (value1 >= -9999999999.0 && value1 <= 99999999999.0) {
				var recPos = LuData(Data.m_RefKey);
				if (oBTree.OnFieldValidate(recPos, "VkLohn", value1)) {
					DATA.Refresh();
					DATA.RefreshEx(false, true); //recalc all Positionen. Note: needed for NEW Position keys - >und NICHT ADD/CLEAR
					UpdateSubform();
				}
			}
		}

		public object Source_BtrZeile_C2004() {
			return LuDataField(Data.m_RefKey, "EkMat");
		}

		public object Source_BtrZeile_C2005() {
			return LuDataField(Data.m_RefKey, "AufMat");
		}

		public void OnValidate_BtrZeile_C2005() {
			int colNr = 0;
			double value1 = 0.0;

			// Ma.Mengenaufmass geändert
			colNr = 2005;
			value1 = SYSTEM.CastDouble(FORM.SubForm.GetControlData(colNr));
			if (value1 >= -9999.99 && value1 <= 99999.99) {
				var recPos = LuData(Data.m_RefKey);
				if (oBTree.OnFieldValidate(recPos, "AufMat", value1)) {
					DATA.Refresh();
					DATA.RefreshEx(false, true); //recalc all Positionen. Note: needed for NEW Position keys - >und NICHT ADD/CLEAR
					UpdateSubform();
				}
			}
		}

		public object Source_BtrZeile_C2006() {
			return LuDataField(Data.m_RefKey, "VkMat");
		}

		public void OnValidate_BtrZeile_C2006() {
			int colNr = 0;
			double value1 = 0.0;

			// Materialpreis Kunde geändert
			colNr = 2006;
			value1 = SYSTEM.CastDouble(FORM.SubForm.GetControlData(colNr));
			if (value1 >= -9999999999.0 && value1 <= 99999999999.0) {
				var recPos = LuData(Data.m_RefKey);
				if (oBTree.OnFieldValidate(recPos, "VkMat", value1)) {
					DATA.Refresh();
					DATA.RefreshEx(false, true); //recalc all Positionen. Note: needed for NEW Position keys - >und NICHT ADD/CLEAR
					UpdateSubform();
				}
			}
		}

		public object Source_BtrZeile_C2007() {
			// Builds the text box content from the cached recCurrPos, not from a LuData lookup.
			// The last argument is true only when Data.m_Ebene is 0.
			return TextBoxSetup(recCurrPos, 2007, Data.m_Ebene == 0);
		}

		public void OnSetFocus_BtrZeile_C2007() {
			// Clears the Modify flag when focus arrives, so that OnKillFocus_BtrZeile_C2007 sees
			// only edits made during this focus. Without this reset, an earlier edit would cause a
			// write every time focus leaves.
			FORM.SubForm.GetTextBox(2007).Modify = false;
		}

		public void OnKillFocus_BtrZeile_C2007() {
			IVbsTextBox textBox;

			textBox = FORM.SubForm.GetTextBox(2007);
			if (textBox.Modify) {
				// Position text is written through SetPosText, not OnFieldValidate. It is written
				// only when the box was modified.
				oBTree.SetPosText(recCurrPos, textBox.Text);
				DATA.Refresh();
			}
		}

		public object Source_BtrZeile_C2008() {
			// The checkbox shows whether bit 5 of the position's Flags value is set.
			return SYSTEM.bTstBit(SYSTEM.CastLong(LuDataField(Data.m_RefKey, "Flags")), 5);
		}

		public void OnClick_BtrZeile_C2008() {
			int flags;
			string value1;
			
			// Reads Flags, flips bit 5 and leaves every other bit untouched. The result is
			// submitted as a string through CStr, because OnFieldValidate receives the field as
			// text here.
			flags = SYSTEM.CastLong(LuDataField(Data.m_RefKey, "Flags"));
			flags = SYSTEM.bSetBit(flags, 5, !SYSTEM.bTstBit(flags, 5));
			value1 = CStr(flags);
			var recPos = LuData(Data.m_RefKey);
			if (oBTree.OnFieldValidate(recPos, "Flags", value1)) {
				DATA.Refresh();
				DATA.RefreshEx(false, true);
				UpdateSubform();
			}
		}
		#endregion

		#region Subform ZuBePos ...
		public void OnSelect_ZuBePos() {
			FORM.SetSubForm("ZuBePos", 0, 0);
			UpdateSubform();
		}

		public object Source_ZuBePos_C2001() {
			// Returns the constant "1" as the grid source. KalkLstg and KalkPaket use "2", and the
			// other Kalk grids ask GetCalcDetailsViewIndex.
			return "1";
		}
		public void OnValidate_ZuBePos_C2001() {
			IsaGridRecord recGrid;

			recGrid = GetSubFormGrid(2001);
			// Hands the edited cell, given by its input column and text, to the shared detail-grid
			// handler. The same forwarding is used by all the Kalk grids below.
			OnValidate_DetailGrid(recGrid, recGrid.InputCol, recGrid.InputText);
		}

		public bool OnInsert_ZuBePos_C2001() {
			// Returns false for every insert request on this grid; the delete handler below does
			// the same.
			return false; // Nicht vorhanden: 
		}

		public bool OnDelete_ZuBePos_C2001() {
			return false; // Nicht vorhanden: 
		}
		#endregion

		#region Subform NeDaten ...
		public void OnSelect_NeDaten() {
			FORM.SetSubForm("NeDaten", 0, 0);
			UpdateSubform();
		}

		public object Source_NeDaten_C2001() {
			// Lists the records whose key starts with the document key followed by the position's
			// RefKey. OnInsert_NeDaten_C2001 extends this same prefix with the kind code when it
			// checks for duplicates.
			return oBTree.mBelegKey + Data.m_RefKey;
		}
		public void OnValidate_NeDaten_C2001() {
			IsaGridRecord recGrid;
			IBelNe recNe;
			string fieldName = "";

			recGrid = GetSubFormGrid(2001);
			recNe = new CBelNe(recGrid);
			// Grid columns are numbered from 1000, so the field name comes from the column offset.
			// For example, InputCol 1007 gives FieldName(7).
			fieldName = recNe.FieldName(recGrid.InputCol - 1000);
			// Only columns 1005 to 1010 are written back. Edits in any other column leave the
			// record unchanged and trigger no recalculation.
			if (recGrid.InputCol >= 1005 && recGrid.InputCol <= 1010) {
				// GH Gewicht kg-je-Preis Tagespreis Basispreis Gebinde
				object inputValue = recGrid.InputText;
				recNe.Set(fieldName, ref inputValue);
				recNe.Update();

				var recPos = LuData(Data.m_RefKey);
				// After the row is updated, the owning position and its parents are recalculated.
				// The refresh follows so that the form shows the new totals.
				oBTree.CalcPositionWithParents(recPos);
				DATA.Refresh();
				DATA.RefreshEx(true, true);
			}
		}

		public bool OnInsert_NeDaten_C2001() {
			IBelNe recNe, recNeCheck;
			string nArt = "";

			recNe = new CBelNe(GetSubFormGrid(2001));

			// Inserts are refused while oBTree reports the document as not editable.
			if (!oBTree.IsEditable())
				return false;
			// Menu choice 101 selects the fixed kind "CU". Choice 102 asks for a code of up to 2
			// characters, and a blank or all-space entry cancels the insert. Choice 100, or any
			// other reply, also cancels.
			switch (GetMenuChoice("101 Kupfer;102 anderes;-;100 Abbrechen;")) {
				case 101:	// Kupfer
					nArt = "CU";
					break;
				case 102:	// anderes
					nArt = "";
					nArt = LTrim(RTrim(TextInput("Nichteisen", nArt, 2)));
					if (nArt == "")
						return false;
					nArt = KeyStr(nArt, 2);
					break;
				default:
					return false;
			}

			// The duplicate search uses a separate instance so that the grid's own record is not
			// moved by it. If a row for this kind already exists, the grid jumps to it and the
			// insert is refused.
			recNeCheck = recNe.CreateNewInstance();
			if (recNeCheck.FindFirst(oBTree.mBelegKey + Data.m_RefKey + nArt, 26)) {
				FORM.Beep();
				recNe.SeekTo(recNeCheck.Recno);
				return false;
			}
			// The kind must exist in oBTree.mFsNe. A successful FindFirst also positions mFsNe on
			// that entry, whose m_Art, m_KgJePreis and m_Tagespreis fill the new row below.
			if (!oBTree.mFsNe.FindFirst(nArt, 2)) {
				FORM.Beep();
				Confirm("", "Diese Nichteisenart ist nicht vorhanden.");
				return false;
			}

			recNe.x_PrjNr = Data.m_PrjNr;
			recNe.x_BelArt = Data.m_BelArt;
			recNe.x_BelNr = Data.m_BelNr;
			recNe.x_RefKey = Data.m_RefKey;
			recNe.x_NeKz = oBTree.mFsNe.m_Art;
			recNe.x_Gewicht = 0.0;
			// The new row starts with a weight and base price of 0. The Gebinde value is taken
			// from the position's PreisJe field.
			recNe.x_Gebinde = SYSTEM.CastDouble(LuDataField(Data.m_RefKey, "PreisJe"));
			recNe.x_BasisPreis = 0.0;
			recNe.x_KgJeBasis = oBTree.mFsNe.m_KgJePreis;
			// nur bei Neuanlage sichern:
			recNe.x_TagesPreis = oBTree.mFsNe.m_Tagespreis;
			// For CU, the daily price comes from mVorlaufEx.m_CuPreis instead of the mFsNe entry,
			// and KgJeBasis is fixed at 100.
			if (nArt == "CU") {
				recNe.x_TagesPreis = oBTree.mVorlaufEx.m_CuPreis;
				recNe.x_KgJeBasis = 100;
			}
			// Data.m_NeFlag is set and DATA is written before the cached recCurrPos is refreshed.
			// This way recCurrPos reflects the stored state when true is returned.
			Data.m_NeFlag = true;
			DATA.Update();

			recCurrPos.Refresh();
			return true;
		}

		/// <summary>
		/// The row is not removed: its weight is set to 0, and the position and its parents are
		/// recalculated. The method then returns true.
		/// </summary>
		public bool OnDelete_NeDaten_C2001() {
			IBelNe recNe;

			recNe = new CBelNe(GetSubFormGrid(2001));
			recNe.o_Gewicht = 0.0;
			recNe.Update();

			var recPos = LuData(Data.m_RefKey);
			oBTree.CalcPositionWithParents(recPos);
			DATA.Refresh();
			DATA.RefreshEx(true, true);
			return true;
		}
		#endregion

		#region Subform KalkLstg ...
		public void OnSelect_KalkLstg() {
			FORM.SetSubForm("KalkLstg", 0, 0);
			UpdateSubform();
		}

		public object Source_KalkLstg_C2001() {
			return "2";
		}

		public void OnValidate_KalkLstg_C2001() {
			IsaGridRecord recGrid;

			recGrid = GetSubFormGrid(2001);
			OnValidate_DetailGrid(recGrid, recGrid.InputCol, recGrid.InputText);
		}

		public bool OnInsert_KalkLstg_C2001() {
			return false; // Nicht vorhanden: 
		}

		public bool OnDelete_KalkLstg_C2001() {
			return false; // Nicht vorhanden: 
		}
		#endregion

		#region Subform KalkSumme ...
		public void OnSelect_KalkSumme() {
			FORM.SetSubForm("KalkSumme", 0, 0);
			UpdateSubform();
		}

		public object Source_KalkSumme_C2001() {
			// This grid's source comes from GetCalcDetailsViewIndex rather than a constant.
			// KalkTitel, KalkLstg1 and KalkPaket1 use the same source.
			return GetCalcDetailsViewIndex();
		}

		public void OnValidate_KalkSumme_C2001() {
			IsaGridRecord recGrid;

			recGrid = GetSubFormGrid(2001);
			OnValidate_DetailGrid(recGrid, recGrid.InputCol, recGrid.InputText);
		}

		public bool OnInsert_KalkSumme_C2001() {
			return false; // Nicht vorhanden: 
		}

		public bool OnDelete_KalkSumme_C2001() {
			return false; // Nicht vorhanden: 
		}
		#endregion

		#region Subform KalkTitel ...
		public void OnSelect_KalkTitel() {
			FORM.SetSubForm("KalkTitel", 0, 0);
			UpdateSubform();
		}

		public object Source_KalkTitel_C2001() {
			return GetCalcDetailsViewIndex();
		}

		public void OnValidate_KalkTitel_C2001() {
			IsaGridRecord recGrid;

			recGrid = GetSubFormGrid(2001);
			OnValidate_DetailGrid(recGrid, recGrid.InputCol, recGrid.InputText);
		}

		public bool OnInsert_KalkTitel_C2001() {
			return false; // Nicht vorhanden: 
		}

		public bool OnDelete_KalkTitel_C2001() {
			return false; // Nicht vorhanden: 
		}
		#endregion

		#region Subform KalkPaket ...
		public void OnSelect_KalkPaket() {
			FORM.SetSubForm("KalkPaket", 0, 0);
			UpdateSubform();
		}

		public object Source_KalkPaket_C2001() {
			return "2";
		}

		public void OnValidate_KalkPaket_C2001() {
			IsaGridRecord recGrid;

			recGrid = GetSubFormGrid(2001);
			OnValidate_DetailGrid(recGrid, recGrid.InputCol, recGrid.InputText);
		}

		public bool OnInsert_KalkPaket_C2001() {
			return false; // Nicht vorhanden: 
		}

		public bool OnDelete_KalkPaket_C2001() {
			return false; // Nicht vorhanden: 
		}
		#endregion

		#region Subform KalkLstg1 ...
		public void OnSelect_KalkLstg1() {
			FORM.SetSubForm("KalkLstg1", 0, 0);
			UpdateSubform();
		}

		public object Source_KalkLstg1_C2001() {
			return GetCalcDetailsViewIndex();
		}

		public void OnValidate_KalkLstg1_C2001() {
			IsaGridRecord recGrid;

			recGrid = GetSubFormGrid(2001);
			OnValidate_DetailGrid(recGrid, recGrid.InputCol, recGrid.InputText);
		}

		public bool OnInsert_KalkLstg1_C2001() {
			return false; // Nicht vorhanden: 
		}

		public bool OnDelete_KalkLstg1_C2001() {
			return false; // Nicht vorhanden: 
		}
		#endregion

		#region Subform KalkPaket1 ...
		public void OnSelect_KalkPaket1() {
			FORM.SetSubForm("KalkPaket1", 0, 0);
			UpdateSubform();
		}

		public object Source_KalkPaket1_C2001() {
			return GetCalcDetailsViewIndex();
		}

		public void OnValidate_KalkPaket1_C2001() {
			IsaGridRecord recGrid;

			recGrid = GetSubFormGrid(2001);
			OnValidate_DetailGrid(recGrid, recGrid.InputCol, recGrid.InputText);
		}

		public bool OnInsert_KalkPaket1_C2001() {
			return false; // Nicht vorhanden: 
		}

		public bool OnDelete_KalkPaket1_C2001() {
			return false; // Nicht vorhanden: 
		}
		#endregion

		#region Subform SuSpTypen ...
		public void OnSelect_SuSpTypen() {
			FORM.SetSubForm("SuSpTypen", 0, 0);
			// Unlike the other subforms, this one attaches a NoAutoUpdatePage object as UserData
			// and calls UpdateControls directly instead of UpdateSubform. It also sets the status
			// text.
			FORM.SubForm.UserData = new fm004000_code_classes.NoAutoUpdatePage(this);
			FORM.SubForm.UpdateControls();
			FORM.StatusText = "Subform SuSpTypen";

		}

		public object Source_SuSpTypen_C2001() {
			return oBTree.mBelegKey;
		}

		public void OnValidate_SuSpTypen_C2001() {
			IsaGridRecord recGrid;
			IBelSummenSpeicher recSuSp;

			// Edits are ignored entirely while the document is not editable; neither the status
			// nor the modified flag changes.
			if (!oBTree.IsEditable())
				return;
			recGrid = GetSubFormGrid(2001);
			recSuSp = new CBelSummenSpeicher(recGrid);
			// Column 1005 renames the total store. Columns 1007 to 1014 switch one inclusion flag
			// each and invalidate the references of this store number. Any other column changes no
			// field here.
			switch (recGrid.InputCol) {
				case 1005:
					recSuSp.o_SuSpName = recGrid.InputText;
					break;
				case 1007:
					recSuSp.o_bEkNetto = recGrid.InputText;
					oBTree.InvalidateSuSpRefs(recSuSp.m_SuSpNr);
					break;
				case 1008:
					recSuSp.o_bEkNe = recGrid.InputText;
					oBTree.InvalidateSuSpRefs(recSuSp.m_SuSpNr);
					break;
				case 1009:
					recSuSp.o_bVkMat = recGrid.InputText;
					oBTree.InvalidateSuSpRefs(recSuSp.m_SuSpNr);
					break;
				case 1010:
					recSuSp.o_bMinuten = recGrid.InputText;
					oBTree.InvalidateSuSpRefs(recSuSp.m_SuSpNr);
					break;
				case 1011:
					recSuSp.o_bEkLohn = recGrid.InputText;
					oBTree.InvalidateSuSpRefs(recSuSp.m_SuSpNr);
					break;
				case 1012:
					recSuSp.o_bVkLohn = recGrid.InputText;
					oBTree.InvalidateSuSpRefs(recSuSp.m_SuSpNr);
					break;
				case 1013:
					recSuSp.o_bBedarf = recGrid.InputText;
					oBTree.InvalidateSuSpRefs(recSuSp.m_SuSpNr);
					break;
				case 1014:
					recSuSp.o_bCuGewicht = recGrid.InputText;
					oBTree.InvalidateSuSpRefs(recSuSp.m_SuSpNr);
					break;
			}
			// Status 1 is set and the record is written for every column, including the ones the
			// switch does not handle. The document is then marked modified.
			recSuSp.o_Status = 1;
			recSuSp.Update();
			oBTree.modified = true;
		}

		public void OnChange_SuSpTypen_C2001() {
			// Redraws grid 2002, whose source key is built from the SuSpNr of the row selected in
			// grid 2001. This keeps the member list in step with the selection.
			FORM.SubForm.UpdateItem(2002);
		}

		public bool OnInsert_SuSpTypen_C2001() {
			bool toReturn = false;

			IBelSummenSpeicher recSuSp, recSuSpCheck;
			if (!oBTree.IsEditable()) {
				toReturn = false;
				return toReturn;
			}

			recSuSp = new CBelSummenSpeicher(GetSubFormGrid(2001));
			recSuSpCheck = recSuSp.CreateNewInstance();
			// The new number follows the highest existing one for this document, via FindLast and
			// IncString. When the document has no total store yet, numbering starts at "#000001".
			if (recSuSpCheck.FindLast(oBTree.mBelegKey, 18)) 
				recSuSp.x_SuSpNr = IncString(recSuSpCheck.m_SuSpNr);
			else
				recSuSp.x_SuSpNr = "#000001";
			recSuSp.x_PrjNr = oBTree.mVorlauf.m_PRJNR;
			recSuSp.x_BelArt = oBTree.mVorlauf.m_BELEGART;
			recSuSp.x_BelNr = oBTree.mVorlauf.m_BELEGNR;
			recSuSp.x_SuSpName = "neuer Summenspeicher";
			recSuSp.x_Status = 1;
			// Every inclusion flag defaults to true except bCuGewicht.
			recSuSp.x_bEkNetto = true;
			recSuSp.x_bEkNe = true;
			recSuSp.x_bVkMat = true;
			recSuSp.x_bMinuten = true;
			recSuSp.x_bEkLohn = true;
			recSuSp.x_bVkLohn = true;
			recSuSp.x_bBedarf = true;
			recSuSp.x_bCuGewicht = false;
			// Checks that the generated number is not already taken under this document. On a
			// collision the insert returns false; otherwise it returns true and marks the document
			// modified.
			if (recSuSpCheck.FindFirst(oBTree.mBelegKey + KeyStr(recSuSp.x_SuSpNr, 20), 38))
				toReturn = false;
			else {
				toReturn = true;
				oBTree.modified = true;
			}
			return toReturn;
		}

		public bool OnDelete_SuSpTypen_C2001() {
			return false; // Nicht vorhanden: 
		}

		public object Source_SuSpTypen_C2002() {
			// The key is the document key plus the selected store's SuSpNr, passed through KeyStr
			// with width 20.
			return oBTree.mBelegKey + KeyStr(GetSubFormGrid(2001).Get("SuSpNr"), 20);
		}

		public void OnValidate_SuSpTypen_C2002() {
		}

		public bool OnInsert_SuSpTypen_C2002() {
			return false; // Nicht vorhanden: 
		}

		public bool OnDelete_SuSpTypen_C2002() {
			IsaGridRecord recGrid;
			IBelSummenSpeicherRefs recRefs, recNextRefs;

			if (!oBTree.IsEditable())
				return false;

			recGrid = GetSubFormGrid(2002);
			recRefs = new CBelSummenSpeicherRefs(recGrid);
			recNextRefs = recRefs.CreateNewInstance();

			oBTree.InvalidateSuSpRefs(recRefs.m_SuSpNr);
			oBTree.modified = true;

			// aktuelle Zugeordnete Ref in Curkey 2 nach delete weitersetzen
			recNextRefs.SeekTo(recRefs.Recno);
			recNextRefs.CurrentKey = 2;
			recNextRefs.GoNext(); // Recno ist noch da

			// The deletion is a status change to 2, not a physical delete.
			recRefs.o_Status = 2;
			recRefs.Update();
			// The grid stays on the successor only if that record belongs to this document and has
			// the same SuSpNr. Otherwise the grid goes back to the top. The method returns false
			// in both cases.
			if (oBTree.GehoertZuBeleg(recNextRefs) && recNextRefs.m_SuSpNr == recRefs.m_SuSpNr) {
				recGrid.SeekTo(recNextRefs.Recno);
			} else {
				recGrid.GoTop();
			}
			return false; // Key + Daten sind alt??
		}
		#endregion

		#region Subform SuSpMembers ...
		public void OnSelect_SuSpMembers() {
			FORM.SetSubForm("SuSpMembers", 0, 0);
			UpdateSubform();
		}

		public object Source_SuSpMembers_C2001() {
			// Uses the same key shape as Source_SuSpTypen_C2002, but with Data.m_ArtNr in place of
			// a grid's SuSpNr.
			return oBTree.mBelegKey + KeyStr(Data.m_ArtNr, 20);
		}

		public void OnClick_SuSpMembers_C2001() {
			IsaGridRecord recGrid;
			IBelSummenSpeicherRefs recRef;

			recGrid = GetSubFormGrid(2001);
			recRef = new CBelSummenSpeicherRefs(recGrid);
			// A Recno of 0 means no row is selected, so the click does nothing.
			if (recRef.Recno != 0) {
				recToNavigate = Data.CreateNewInstance();
				recToNavigate.CurrentKey = 3;
				// Looks up the referenced position under key 3. On a hit, recToNavigate stays set
				// for the posted OnNavigateToRecno event. On a miss it is reset to null so that no
				// stale target is left behind.
				if (recToNavigate.FindFirst(oBTree.mBelegKey + recRef.m_PosRefKey, 24)) {
					FORM.PostEvent("OnNavigateToRecno");
					return;
				}
				recToNavigate = null;
			}
		}

		public bool OnDelete_SuSpMembers_C2001() {
			IsaGridRecord recGrid;
			IBelSummenSpeicherRefs recRef;

			recGrid = GetSubFormGrid(2001);
			recRef = new CBelSummenSpeicherRefs(recGrid);
			// Requires an editable document and a confirmation. The reference is then marked with
			// status 2, the references for Data.m_ArtNr are invalidated, and the grid returns to
			// the top. False is returned either way.
			if (oBTree.IsEditable() && AskDelete("Positionsreferenz löschen")) {
				recRef.o_Status = 2;
				recRef.Update();
				oBTree.InvalidateSuSpRefs(Data.m_ArtNr);
				recGrid.GoTop();
			}
			return false; // Key + Daten sind alt??
		}

		public void OnProperties_SuSpMembers_C2001() {
			IsaGridRecord recGrid;
			int reply = 0;
			string menuString = "";

			recGrid = GetSubFormGrid(2001);
			// Both menus offer the same IDs 101 and 104. In the read-only variant, the labels
			// carry a leading "-".
			if (oBTree.IsEditable())
				menuString = "101 Position(en) einfügen;104 Verweis löschen;-;100 Abbrechen;";
			else
				menuString = "101 -Position(en) einfügen;104 -Verweis löschen;-;100 Abbrechen;";
			reply = GetMenuChoice(menuString);
			// Choice 101 starts a grid insert and 104 a grid delete. OnDelete_SuSpMembers_C2001
			// checks IsEditable again on its own.
			switch (reply) {
				case 101:
					recGrid.Insert();
					break;
				case 104:
					recGrid.Delete();
					break;
				default: // 100 Abbrechen
					break;
			}
		}
		#endregion

		#region Subform Titel ...
		public void OnSelect_Titel() {
			FORM.SetSubForm("Titel", 0, 0);
			UpdateSubform();
		}

		public object Source_Titel_C2002() {
			return LuDataField(Data.m_RefKey, "PosNr");
		}
		
		public bool Enable_Titel_C2002() {
			return oBTree.IsEditable();
		}

		/// <summary>
		/// A changed PosNr triggers RefreshEx(true, false) on success, but the subform is not
		/// redrawn.
		/// </summary>
		public void OnValidate_Titel_C2002() {
			int colNr = 0;
			string value1 = "";

			// PosNr geändert
			colNr = 2002;
			value1 = FORM.SubForm.GetControlData(colNr);
			var recPos = LuData(Data.m_RefKey);
			if (oBTree.OnFieldValidate(recPos, "PosNr", value1)) {
				DATA.Refresh();
				DATA.RefreshEx(true, false);
			}
		}

		public object Source_Titel_C2006() {
			return LuDataField(Data.m_RefKey, "Zeit");
		}

		public object Source_Titel_C2004() {
			return LuDataField(Data.m_RefKey, "EkLohn");
		}

		public object Source_Titel_C2003() {
			return LuDataField(Data.m_RefKey, "EkMat");
		}

		public object Source_Titel_C2005() {
			return LuDataField(Data.m_RefKey, "EkFremd");
		}

		public object Source_Titel_C2007() {
			return LuDataField(Data.m_RefKey, "VkMat");
		}
		
		public bool Enable_Titel_C2007() {
			return oBTree.IsEditable();
		}

		public void OnValidate_Titel_C2007() {
			int colNr = 0;
			string value1 = "";

			// VKMat geändert
			colNr = 2007;
			value1 = FORM.SubForm.GetControlData(colNr);
			var recPos = LuData(Data.m_RefKey);
			// The raw text is passed to OnFieldValidate without the range check used in the
			// TeilRech and BtrZeile price columns.
			if (oBTree.OnFieldValidate(recPos, "VkMat", value1)) {
				DATA.Refresh();
				DATA.RefreshEx(true, true);
				// Instead of calling UpdateSubform, only items 2009 to 2012 are redrawn after the
				// recalculation.
				FORM.SubForm.UpdateItem(2009);
				FORM.SubForm.UpdateItem(2010);
				FORM.SubForm.UpdateItem(2011);
				FORM.SubForm.UpdateItem(2012);
			}
		}

		public object Source_Titel_C2008() {
			return LuDataField(Data.m_RefKey, "VkLohn");
		}
		
		public bool Enable_Titel_C2008() {
			return oBTree.IsEditable();
		}

		public void OnValidate_Titel_C2008() {
			int colNr = 0;
			string value1 = "";

			// VkLohn geändert
			colNr = 2008;
			value1 = FORM.SubForm.GetControlData(colNr);
			var recPos = LuData(Data.m_RefKey);
			if (oBTree.OnFieldValidate(recPos, "VkLohn", value1)) {
				DATA.Refresh();
				DATA.RefreshEx(true, true);
				FORM.SubForm.UpdateItem(2009);
				FORM.SubForm.UpdateItem(2010);
				FORM.SubForm.UpdateItem(2011);
				FORM.SubForm.UpdateItem(2012);
			}
		}

		public object Source_Titel_C2011() {
			return LuDataField(Data.m_RefKey, "PosVk");
		}
		#endregion

		#endregion
	}

}
