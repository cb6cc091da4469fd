using System;

using craftsBase.Modules;
using craftsBase.Interfaces;

namespace dalririo.translated
{
	public partial class fm000068_code : CVbsFormModule, Ifm000068_code
	{

		/// <summary>
		/// Static label for the minutes column. It sits at x 298, directly left of the time edit
		/// C2021 at x 336 on the row y 42, with a 2-unit gap above it at y 44 so the 8-high text
		/// lines up with the 12-high edit.
		/// </summary>
		private IVbsStatic Create_Page1001_IVbsStatic_1017() {
			IVbsStatic Object;
			Object = FORM.Create_IVbsStatic("C1017");

			Object.Text = "Minuten";
			Object.x = 298;
			Object.y = 44;
			Object.cx = 38;
			Object.cy = 8;
			Object.Visible = true;
			Object.Enabled = true;
			Object.InputType = craftsInputType.Static;
			return Object;
		}

		/// <summary>
		/// Label in the x 298 column for the tax-code combobox C2024, which sits at x 336 on the
		/// same row (label y 58, combo y 56).
		/// </summary>
		private IVbsStatic Create_Page1001_IVbsStatic_1018() {
			IVbsStatic Object;
			Object = FORM.Create_IVbsStatic("C1018");

			Object.Text = "KZ MWSt.";
			Object.x = 298;
			Object.y = 58;
			Object.cx = 38;
			Object.cy = 8;
			Object.Visible = true;
			Object.Enabled = true;
			Object.InputType = craftsInputType.Static;
			return Object;
		}

		/// <summary>
		/// Label in the x 298 column for the print-flag combobox C2025, which sits at x 336 on the
		/// same row (label y 72, combo y 70).
		/// </summary>
		private IVbsStatic Create_Page1001_IVbsStatic_1019() {
			IVbsStatic Object;
			Object = FORM.Create_IVbsStatic("C1019");

			Object.Text = "KZ Druck";
			Object.x = 298;
			Object.y = 72;
			Object.cx = 38;
			Object.cy = 8;
			Object.Visible = true;
			Object.Enabled = true;
			Object.InputType = craftsInputType.Static;
			return Object;
		}

		/// <summary>
		/// Item-number edit, anchoring the left column at x 50, y 14. The left edits step down by
		/// 14 units each (14, 28, 42, 56, 70, 84), which is the 12-unit height plus a 2-unit gap.
		/// Moving one row means shifting every row below it.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2001() {
			IVbsEdit Object;
			Object = FORM.Create_IVbsEdit("C2001");

			Object.Text = "Art.Nr.";
			Object.x = 50;
			Object.y = 14;
			Object.cx = 70;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.OnGetSource += Source_Page1001_C2001;
			Object.OnValidate2 += OnValidate_Page1001_C2001;
			return Object;
		}

		/// <summary>
		/// The match-code edit ends at x 178 (122 + 56), exactly where the download button C2026
		/// begins. Widening it would overlap that button.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2002() {
			IVbsEdit Object;
			Object = FORM.Create_IVbsEdit("C2002");

			Object.Text = "Matchcode";
			Object.x = 122;
			Object.y = 14;
			Object.cx = 56;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.OnGetSource += Source_Page1001_C2002;
			Object.OnValidate2 += OnValidate_Page1001_C2002;
			return Object;
		}

		/// <summary>
		/// TabStop is false, so keyboard focus skips the button. Its enabled state is decided at
		/// runtime by Enable_Page1001_C2026 through OnGetEnabled, so the Enabled = true set here is
		/// only the initial value.
		/// </summary>
		private IVbsIconButton Create_Page1001_IVbsIconButton_2026() {
			IVbsIconButton Object;
			Object = FORM.Create_IVbsIconButton("C2026");

			Object.Text = @"..\icons\32downl.ico";
			Object.x = 178;
			Object.y = 14;
			Object.cx = 12;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = false;
			Object.OnGetEnabled += Enable_Page1001_C2026;
			Object.OnClick += OnClick_Page1001_C2026;
			return Object;
		}

		/// <summary>
		/// The description and feature edits are 140 wide (50 + 140 = 190), so their right edge is
		/// flush with the right edge of the icon buttons at x 178 + 12.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2007() {
			IVbsEdit Object;
			Object = FORM.Create_IVbsEdit("C2007");

			Object.Text = "Bez1";
			Object.x = 50;
			Object.y = 28;
			Object.cx = 140;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.OnGetSource += Source_Page1001_C2007;
			Object.OnValidate2 += OnValidate_Page1001_C2007;
			return Object;
		}

		private IVbsEdit Create_Page1001_IVbsEdit_2008() {
			IVbsEdit Object;
			Object = FORM.Create_IVbsEdit("C2008");

			Object.Text = "Bez2";
			Object.x = 50;
			Object.y = 42;
			Object.cx = 140;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.OnGetSource += Source_Page1001_C2008;
			Object.OnValidate2 += OnValidate_Page1001_C2008;
			return Object;
		}

		private IVbsEdit Create_Page1001_IVbsEdit_2009() {
			IVbsEdit Object;
			Object = FORM.Create_IVbsEdit("C2009");

			Object.Text = "Merkmal";
			Object.x = 50;
			Object.y = 56;
			Object.cx = 140;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.OnGetSource += Source_Page1001_C2009;
			Object.OnValidate2 += OnValidate_Page1001_C2009;
			return Object;
		}

		/// <summary>
		/// The order-number edit ends at x 110 (50 + 60). That leaves room for the product group at
		/// x 144 on the same row, y 70.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2010() {
			IVbsEdit Object;
			Object = FORM.Create_IVbsEdit("C2010");

			Object.Text = "Bestell-Nr.";
			Object.x = 50;
			Object.y = 70;
			Object.cx = 60;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.OnGetSource += Source_Page1001_C2010;
			Object.OnValidate2 += OnValidate_Page1001_C2010;
			return Object;
		}

		private IVbsEdit Create_Page1001_IVbsEdit_2003() {
			IVbsEdit Object;
			Object = FORM.Create_IVbsEdit("C2003");

			Object.Text = "EAN";
			Object.x = 50;
			Object.y = 84;
			Object.cx = 60;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.OnGetSource += Source_Page1001_C2003;
			Object.OnValidate2 += OnValidate_Page1001_C2003;
			return Object;
		}

		/// <summary>
		/// The group edit ends at x 178 (144 + 34), where its search button C2017 starts. The two
		/// form one 46-unit-wide unit.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2004() {
			IVbsEdit Object;
			Object = FORM.Create_IVbsEdit("C2004");

			Object.Text = "Warengrp";
			Object.x = 144;
			Object.y = 70;
			Object.cx = 34;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.OnGetSource += Source_Page1001_C2004;
			Object.OnValidate2 += OnValidate_Page1001_C2004;
			return Object;
		}

		/// <summary>
		/// The search buttons C2017, C2016 and C2022 have no OnGetEnabled handler, so they stay
		/// enabled unless other code changes them.
		/// </summary>
		private IVbsIconButton Create_Page1001_IVbsIconButton_2017() {
			IVbsIconButton Object;
			Object = FORM.Create_IVbsIconButton("C2017");

			Object.Text = @"..\icons\32search.ico";
			Object.Tooltip = "Warengruppe suchen";
			Object.x = 178;
			Object.y = 70;
			Object.cx = 12;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = false;
			Object.OnClick += OnClick_Page1001_C2017;
			return Object;
		}

		private IVbsEdit Create_Page1001_IVbsEdit_2005() {
			IVbsEdit Object;
			Object = FORM.Create_IVbsEdit("C2005");

			Object.Text = "Rabattgrp";
			Object.x = 144;
			Object.y = 84;
			Object.cx = 34;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.OnGetSource += Source_Page1001_C2005;
			Object.OnValidate2 += OnValidate_Page1001_C2005;
			return Object;
		}

		private IVbsIconButton Create_Page1001_IVbsIconButton_2016() {
			IVbsIconButton Object;
			Object = FORM.Create_IVbsIconButton("C2016");

			Object.Text = @"..\icons\32search.ico";
			Object.Tooltip = "Rabattgruppe suchen";
			Object.x = 178;
			Object.y = 84;
			Object.cx = 12;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = false;
			Object.OnClick += OnClick_Page1001_C2016;
			return Object;
		}

		/// <summary>
		/// TextLimit 6 caps the unit code at six characters. The edit ends at x 268 (240 + 28),
		/// where the unit picker button C2022 begins.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2018() {
			IVbsEdit Object;
			Object = FORM.Create_IVbsEdit("C2018");

			Object.Text = "Einheit";
			Object.x = 240;
			Object.y = 14;
			Object.cx = 28;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.TextLimit = 6;
			Object.OnGetSource += Source_Page1001_C2018;
			Object.OnValidate2 += OnValidate_Page1001_C2018;
			return Object;
		}

		private IVbsIconButton Create_Page1001_IVbsIconButton_2022() {
			IVbsIconButton Object;
			Object = FORM.Create_IVbsIconButton("C2022");

			Object.Text = @"..\icons\32search.ico";
			Object.Tooltip = "Mengeneinheit auswählen";
			Object.x = 268;
			Object.y = 14;
			Object.cx = 12;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = false;
			Object.OnClick += OnClick_Page1001_C2022;
			return Object;
		}

		/// <summary>
		/// For a combobox, cy 100 is the height of the drop-down list, not the closed control. The
		/// combos on rows y 28 and y 56 use 100, while those on y 70 and y 14 use 200. TabStop is
		/// false here, so tabbing skips this price-flag combo.
		/// </summary>
		private IVbsCombobox Create_Page1001_IVbsCombobox_2011() {
			IVbsCombobox Object;
			Object = FORM.Create_IVbsCombobox("C2011");

			Object.Text = "KZ Preis Combo";
			Object.x = 240;
			Object.y = 28;
			Object.cx = 40;
			Object.cy = 100;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = false;
			Object.OnGetSource += Source_Page1001_C2011;
			Object.OnChange += OnChange_Page1001_C2011;
			return Object;
		}

		/// <summary>
		/// The price input allows at most 10 characters and is shown with 2 decimals, so the sign
		/// and separator count toward the 10.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2012() {
			IVbsEdit Object;
			Object = FORM.Create_IVbsEdit("C2012");

			Object.Text = "EK-Preis";
			Object.x = 240;
			Object.y = 42;
			Object.cx = 40;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.TextLimit = 10;
			Object.Decimals = 2;
			Object.OnGetSource += Source_Page1001_C2012;
			Object.OnValidate2 += OnValidate_Page1001_C2012;
			return Object;
		}

		/// <summary>
		/// TabStop false and a fixed BackColor set this field apart from the editable ones. It
		/// still carries both source and validate handlers.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2013() {
			IVbsEdit Object;
			Object = FORM.Create_IVbsEdit("C2013");

			Object.Text = "Datumpreis";
			Object.x = 240;
			Object.y = 56;
			Object.cx = 40;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = false;
			// The colour value follows the COM/Win32 convention of 0x00BBGGRR byte order, not RGB.
			Object.BackColor = 0xE2E2D4;
			Object.OnGetSource += Source_Page1001_C2013;
			Object.OnValidate2 += OnValidate_Page1001_C2013;
			return Object;
		}

		private IVbsCombobox Create_Page1001_IVbsCombobox_2014() {
			IVbsCombobox Object;
			Object = FORM.Create_IVbsCombobox("C2014");

			Object.Text = "Preiseinheit";
			Object.x = 240;
			Object.y = 70;
			Object.cx = 40;
			Object.cy = 200;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.OnGetSource += Source_Page1001_C2014;
			Object.OnChange += OnChange_Page1001_C2014;
			return Object;
		}

		/// <summary>
		/// Packaging quantity allows 12 characters with 3 decimals, a finer scale than the
		/// 2-decimal price fields.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2015() {
			IVbsEdit Object;
			Object = FORM.Create_IVbsEdit("C2015");

			Object.Text = "Gebinde";
			Object.x = 240;
			Object.y = 84;
			Object.cx = 40;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.TextLimit = 12;
			Object.Decimals = 3;
			Object.OnGetSource += Source_Page1001_C2015;
			Object.OnValidate2 += OnValidate_Page1001_C2015;
			return Object;
		}

		/// <summary>
		/// The maintenance combo is 78 wide (298 to 376) and spans both right-hand columns.
		/// OnGetEnabled lets Enable_Page1001_C2023 switch it off at runtime.
		/// </summary>
		private IVbsCombobox Create_Page1001_IVbsCombobox_2023() {
			IVbsCombobox Object;
			Object = FORM.Create_IVbsCombobox("C2023");

			Object.Text = "Wartungsdim";
			Object.x = 298;
			Object.y = 14;
			Object.cx = 78;
			Object.cy = 200;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.OnGetSource += Source_Page1001_C2023;
			Object.OnGetEnabled += Enable_Page1001_C2023;
			Object.OnChange += OnChange_Page1001_C2023;
			return Object;
		}

		/// <summary>
		/// The two checkboxes split row y 30 at x 336: material takes 298 to 336 and labour share
		/// takes 336 to 376. Clicks go through OnClick rather than a validate handler.
		/// </summary>
		private IVbsCheckbox Create_Page1001_IVbsCheckbox_2019() {
			IVbsCheckbox Object;
			Object = FORM.Create_IVbsCheckbox("C2019");

			Object.Text = "Material";
			Object.x = 298;
			Object.y = 30;
			Object.cx = 38;
			Object.cy = 8;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = false;
			Object.OnGetSource += Source_Page1001_C2019;
			Object.OnClick += OnClick_Page1001_C2019;
			return Object;
		}

		private IVbsCheckbox Create_Page1001_IVbsCheckbox_2020() {
			IVbsCheckbox Object;
			Object = FORM.Create_IVbsCheckbox("C2020");

			Object.Text = "Lohnanteil";
			Object.x = 336;
			Object.y = 30;
			Object.cx = 40;
			Object.cy = 8;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = false;
			Object.OnGetSource += Source_Page1001_C2020;
			Object.OnClick += OnClick_Page1001_C2020;
			return Object;
		}

		/// <summary>
		/// Time input with 10 characters and 2 decimals. It shares row y 42 with the minutes label
		/// C1017.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2021() {
			IVbsEdit Object;
			Object = FORM.Create_IVbsEdit("C2021");

			Object.Text = "Zeit";
			Object.x = 336;
			Object.y = 42;
			Object.cx = 40;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.TextLimit = 10;
			Object.Decimals = 2;
			Object.OnGetSource += Source_Page1001_C2021;
			Object.OnValidate2 += OnValidate_Page1001_C2021;
			return Object;
		}

		private IVbsCombobox Create_Page1001_IVbsCombobox_2024() {
			IVbsCombobox Object;
			Object = FORM.Create_IVbsCombobox("C2024");

			Object.Text = "KzMwst";
			Object.x = 336;
			Object.y = 56;
			Object.cx = 40;
			Object.cy = 100;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.OnGetSource += Source_Page1001_C2024;
			Object.OnChange += OnChange_Page1001_C2024;
			return Object;
		}

		private IVbsCombobox Create_Page1001_IVbsCombobox_2025() {
			IVbsCombobox Object;
			Object = FORM.Create_IVbsCombobox("C2025");

			Object.Text = "KzDruck";
			Object.x = 336;
			Object.y = 70;
			Object.cx = 40;
			Object.cy = 200;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.OnGetSource += Source_Page1001_C2025;
			Object.OnChange += OnChange_Page1001_C2025;
			return Object;
		}

		/// <summary>
		/// The position-group edit closes the right column at y 84, level with the last row of the
		/// left and middle columns.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2006() {
			IVbsEdit Object;
			Object = FORM.Create_IVbsEdit("C2006");

			Object.Text = "PosGruppe";
			Object.x = 336;
			Object.y = 84;
			Object.cx = 40;
			Object.cy = 12;
			Object.Visible = true;
			Object.Enabled = true;
			Object.TabStop = true;
			Object.OnGetSource += Source_Page1001_C2006;
			Object.OnValidate2 += OnValidate_Page1001_C2006;
			return Object;
		}
	}

}
