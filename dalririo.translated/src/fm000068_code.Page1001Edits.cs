/*
 * Builds the controls of Page1001, with one private factory method per control. Each method asks
 * FORM for a control of a given kind under an id string. It then sets the caption or icon path,
 * position (x, y), size (cx, cy), visibility, enabled state and tab stop, attaches the page's
 * handlers with +=, and returns the control. Statics get only layout and InputType.Static, edits
 * pair a source handler with OnValidate2, comboboxes pair one with OnChange, checkboxes pair one
 * with OnClick, and icon buttons get OnClick. Edits and comboboxes sit on rows 14 units apart,
 * from y 14 to y 84, and most controls sit in columns at x 50, 144, 240, 298 and 336.
 */
using System;

using craftsBase.Modules;
using craftsBase.Interfaces;

namespace dalririo.translated
{
	public partial class fm000068_code : CVbsFormModule, Ifm000068_code
	{

		/// <summary>
		/// Static label C1017 is in the 298 column. Its y of 44 and height of 8 place it inside the
		/// 42 to 54 band of the 12-high controls on that row, and C1018 at 58 and C1019 at 72 keep
		/// the same 2-unit offset for rows 56 and 70.
		/// </summary>
		private IVbsStatic Create_Page1001_IVbsStatic_1017() {
			IVbsStatic ctl;
			ctl = FORM.Create_IVbsStatic("C1017");

			ctl.Text = "Minuten";
			ctl.x = 298;
			ctl.y = 44;
			ctl.cx = 38;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			// InputType.Static is set only on these label controls, and nothing is subscribed
			// here, so unlike every other factory in this file a static gets no handlers.
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		private IVbsStatic Create_Page1001_IVbsStatic_1018() {
			IVbsStatic ctl;
			ctl = FORM.Create_IVbsStatic("C1018");

			ctl.Text = "KZ MWSt.";
			ctl.x = 298;
			ctl.y = 58;
			ctl.cx = 38;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		private IVbsStatic Create_Page1001_IVbsStatic_1019() {
			IVbsStatic ctl;
			ctl = FORM.Create_IVbsStatic("C1019");

			ctl.Text = "KZ Druck";
			ctl.x = 298;
			ctl.y = 72;
			ctl.cx = 38;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		/// <summary>
		/// The += operator adds Source_Page1001_C2001 and OnValidate_Page1001_C2001 alongside any
		/// handlers the returned control already has, rather than replacing them.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2001() {
			IVbsEdit ctl;
			ctl = FORM.Create_IVbsEdit("C2001");

			ctl.Text = "Art.Nr.";
			ctl.x = 50;
			ctl.y = 14;
			ctl.cx = 70;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.OnGetSource += Source_Page1001_C2001;
			ctl.OnValidate2 += OnValidate_Page1001_C2001;
			return ctl;
		}

		/// <summary>
		/// C2002 starts at x 122 and is 56 wide, so it ends at 178, exactly where icon button C2026
		/// begins on the same row.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2002() {
			IVbsEdit ctl;
			ctl = FORM.Create_IVbsEdit("C2002");

			ctl.Text = "Matchcode";
			ctl.x = 122;
			ctl.y = 14;
			ctl.cx = 56;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.OnGetSource += Source_Page1001_C2002;
			ctl.OnValidate2 += OnValidate_Page1001_C2002;
			return ctl;
		}

		/// <summary>
		/// Text holds a relative icon path, not a caption. Besides the fixed Enabled = true,
		/// OnGetEnabled is wired to Enable_Page1001_C2026. TabStop is false, as it is for every
		/// icon button in this file.
		/// </summary>
		private IVbsIconButton Create_Page1001_IVbsIconButton_2026() {
			IVbsIconButton ctl;
			ctl = FORM.Create_IVbsIconButton("C2026");

			ctl.Text = @"..\icons\32downl.ico";
			ctl.x = 178;
			ctl.y = 14;
			ctl.cx = 12;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = false;
			ctl.OnGetEnabled += Enable_Page1001_C2026;
			ctl.OnClick += OnClick_Page1001_C2026;
			return ctl;
		}

		/// <summary>
		/// C2007 spans x 50 to 190 (50 + 140), which matches the right edge of the icon buttons at
		/// 178 + 12, so C2007, C2008 and C2009 line up with the rows that end in a button.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2007() {
			IVbsEdit ctl;
			ctl = FORM.Create_IVbsEdit("C2007");

			ctl.Text = "Bez1";
			ctl.x = 50;
			ctl.y = 28;
			ctl.cx = 140;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.OnGetSource += Source_Page1001_C2007;
			ctl.OnValidate2 += OnValidate_Page1001_C2007;
			return ctl;
		}

		private IVbsEdit Create_Page1001_IVbsEdit_2008() {
			IVbsEdit ctl;
			ctl = FORM.Create_IVbsEdit("C2008");

			ctl.Text = "Bez2";
			ctl.x = 50;
			ctl.y = 42;
			ctl.cx = 140;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.OnGetSource += Source_Page1001_C2008;
			ctl.OnValidate2 += OnValidate_Page1001_C2008;
			return ctl;
		}

		private IVbsEdit Create_Page1001_IVbsEdit_2009() {
			IVbsEdit ctl;
			ctl = FORM.Create_IVbsEdit("C2009");

			ctl.Text = "Merkmal";
			ctl.x = 50;
			ctl.y = 56;
			ctl.cx = 140;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.OnGetSource += Source_Page1001_C2009;
			ctl.OnValidate2 += OnValidate_Page1001_C2009;
			return ctl;
		}

		/// <summary>
		/// C2010 is 60 wide and ends at 110. C2004 on the same row starts at 144, leaving a gap
		/// between the two edits.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2010() {
			IVbsEdit ctl;
			ctl = FORM.Create_IVbsEdit("C2010");

			ctl.Text = "Bestell-Nr.";
			ctl.x = 50;
			ctl.y = 70;
			ctl.cx = 60;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.OnGetSource += Source_Page1001_C2010;
			ctl.OnValidate2 += OnValidate_Page1001_C2010;
			return ctl;
		}

		private IVbsEdit Create_Page1001_IVbsEdit_2003() {
			IVbsEdit ctl;
			ctl = FORM.Create_IVbsEdit("C2003");

			ctl.Text = "EAN";
			ctl.x = 50;
			ctl.y = 84;
			ctl.cx = 60;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.OnGetSource += Source_Page1001_C2003;
			ctl.OnValidate2 += OnValidate_Page1001_C2003;
			return ctl;
		}

		/// <summary>
		/// C2004 starts at x 144 and is 34 wide, so it ends at 178, where search button C2017
		/// starts on the same y of 70. C2005 and C2016 repeat this pairing on row 84.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2004() {
			IVbsEdit ctl;
			ctl = FORM.Create_IVbsEdit("C2004");

			ctl.Text = "Warengrp";
			ctl.x = 144;
			ctl.y = 70;
			ctl.cx = 34;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.OnGetSource += Source_Page1001_C2004;
			ctl.OnValidate2 += OnValidate_Page1001_C2004;
			return ctl;
		}

		/// <summary>
		/// Search button C2017 carries a Tooltip and only an OnClick handler. Unlike C2026, it has
		/// no OnGetEnabled hook, so only the fixed Enabled value applies.
		/// </summary>
		private IVbsIconButton Create_Page1001_IVbsIconButton_2017() {
			IVbsIconButton ctl;
			ctl = FORM.Create_IVbsIconButton("C2017");

			ctl.Text = @"..\icons\32search.ico";
			ctl.Tooltip = "Warengruppe suchen";
			ctl.x = 178;
			ctl.y = 70;
			ctl.cx = 12;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = false;
			ctl.OnClick += OnClick_Page1001_C2017;
			return ctl;
		}

		private IVbsEdit Create_Page1001_IVbsEdit_2005() {
			IVbsEdit ctl;
			ctl = FORM.Create_IVbsEdit("C2005");

			ctl.Text = "Rabattgrp";
			ctl.x = 144;
			ctl.y = 84;
			ctl.cx = 34;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.OnGetSource += Source_Page1001_C2005;
			ctl.OnValidate2 += OnValidate_Page1001_C2005;
			return ctl;
		}

		private IVbsIconButton Create_Page1001_IVbsIconButton_2016() {
			IVbsIconButton ctl;
			ctl = FORM.Create_IVbsIconButton("C2016");

			ctl.Text = @"..\icons\32search.ico";
			ctl.Tooltip = "Rabattgruppe suchen";
			ctl.x = 178;
			ctl.y = 84;
			ctl.cx = 12;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = false;
			ctl.OnClick += OnClick_Page1001_C2016;
			return ctl;
		}

		/// <summary>
		/// C2018 is the only edit here with a TextLimit (6) but no Decimals. Its search button
		/// C2022 starts right after it, at 240 + 28 = 268.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2018() {
			IVbsEdit ctl;
			ctl = FORM.Create_IVbsEdit("C2018");

			ctl.Text = "Einheit";
			ctl.x = 240;
			ctl.y = 14;
			ctl.cx = 28;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.TextLimit = 6;
			ctl.OnGetSource += Source_Page1001_C2018;
			ctl.OnValidate2 += OnValidate_Page1001_C2018;
			return ctl;
		}

		private IVbsIconButton Create_Page1001_IVbsIconButton_2022() {
			IVbsIconButton ctl;
			ctl = FORM.Create_IVbsIconButton("C2022");

			ctl.Text = @"..\icons\32search.ico";
			ctl.Tooltip = "Mengeneinheit auswählen";
			ctl.x = 268;
			ctl.y = 14;
			ctl.cx = 12;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = false;
			ctl.OnClick += OnClick_Page1001_C2022;
			return ctl;
		}

		/// <summary>
		/// C2011 is the one combobox created with TabStop false. Its cy of 100, like the 100 or 200
		/// of the other comboboxes, is far larger than the 12 used by the edits beside it.
		/// </summary>
		private IVbsCombobox Create_Page1001_IVbsCombobox_2011() {
			IVbsCombobox ctl;
			ctl = FORM.Create_IVbsCombobox("C2011");

			ctl.Text = "KZ Preis Combo";
			ctl.x = 240;
			ctl.y = 28;
			ctl.cx = 40;
			ctl.cy = 100;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = false;
			ctl.OnGetSource += Source_Page1001_C2011;
			ctl.OnChange += OnChange_Page1001_C2011;
			return ctl;
		}

		/// <summary>
		/// C2012 sets TextLimit 10 with Decimals 2, the same pair as C2021 in the 336 column, while
		/// C2015 uses 12 and 3.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2012() {
			IVbsEdit ctl;
			ctl = FORM.Create_IVbsEdit("C2012");

			ctl.Text = "EK-Preis";
			ctl.x = 240;
			ctl.y = 42;
			ctl.cx = 40;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.TextLimit = 10;
			ctl.Decimals = 2;
			ctl.OnGetSource += Source_Page1001_C2012;
			ctl.OnValidate2 += OnValidate_Page1001_C2012;
			return ctl;
		}

		/// <summary>
		/// C2013 has TabStop false and a fixed BackColor value, and it is the only control in this
		/// file given a BackColor. It still wires a source handler and a validation handler like
		/// the other edits.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2013() {
			IVbsEdit ctl;
			ctl = FORM.Create_IVbsEdit("C2013");

			ctl.Text = "Datumpreis";
			ctl.x = 240;
			ctl.y = 56;
			ctl.cx = 40;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = false;
			ctl.BackColor = 0xE2E2D4;
			ctl.OnGetSource += Source_Page1001_C2013;
			ctl.OnValidate2 += OnValidate_Page1001_C2013;
			return ctl;
		}

		private IVbsCombobox Create_Page1001_IVbsCombobox_2014() {
			IVbsCombobox ctl;
			ctl = FORM.Create_IVbsCombobox("C2014");

			ctl.Text = "Preiseinheit";
			ctl.x = 240;
			ctl.y = 70;
			ctl.cx = 40;
			ctl.cy = 200;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.OnGetSource += Source_Page1001_C2014;
			ctl.OnChange += OnChange_Page1001_C2014;
			return ctl;
		}

		private IVbsEdit Create_Page1001_IVbsEdit_2015() {
			IVbsEdit ctl;
			ctl = FORM.Create_IVbsEdit("C2015");

			ctl.Text = "Gebinde";
			ctl.x = 240;
			ctl.y = 84;
			ctl.cx = 40;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.TextLimit = 12;
			ctl.Decimals = 3;
			ctl.OnGetSource += Source_Page1001_C2015;
			ctl.OnValidate2 += OnValidate_Page1001_C2015;
			return ctl;
		}

		/// <summary>
		/// C2023 is the only combobox that also wires OnGetEnabled, to Enable_Page1001_C2023. At 78
		/// wide it spans both right-hand columns, since 298 + 78 = 376 is the same right edge as
		/// the 40-wide controls starting at 336.
		/// </summary>
		private IVbsCombobox Create_Page1001_IVbsCombobox_2023() {
			IVbsCombobox ctl;
			ctl = FORM.Create_IVbsCombobox("C2023");

			ctl.Text = "Wartungsdim";
			ctl.x = 298;
			ctl.y = 14;
			ctl.cx = 78;
			ctl.cy = 200;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.OnGetSource += Source_Page1001_C2023;
			ctl.OnGetEnabled += Enable_Page1001_C2023;
			ctl.OnChange += OnChange_Page1001_C2023;
			return ctl;
		}

		/// <summary>
		/// Checkboxes C2019 and C2020 sit side by side at y 30 with height 8, so they end at 38,
		/// between the rows at 28 and 42. C2019 ends at 298 + 38 = 336, where C2020 begins. Each
		/// pairs a source handler with OnClick rather than OnValidate2 or OnChange.
		/// </summary>
		private IVbsCheckbox Create_Page1001_IVbsCheckbox_2019() {
			IVbsCheckbox ctl;
			ctl = FORM.Create_IVbsCheckbox("C2019");

			ctl.Text = "Material";
			ctl.x = 298;
			ctl.y = 30;
			ctl.cx = 38;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = false;
			ctl.OnGetSource += Source_Page1001_C2019;
			ctl.OnClick += OnClick_Page1001_C2019;
			return ctl;
		}

		private IVbsCheckbox Create_Page1001_IVbsCheckbox_2020() {
			IVbsCheckbox ctl;
			ctl = FORM.Create_IVbsCheckbox("C2020");

			ctl.Text = "Lohnanteil";
			ctl.x = 336;
			ctl.y = 30;
			ctl.cx = 40;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = false;
			ctl.OnGetSource += Source_Page1001_C2020;
			ctl.OnClick += OnClick_Page1001_C2020;
			return ctl;
		}

		private IVbsEdit Create_Page1001_IVbsEdit_2021() {
			IVbsEdit ctl;
			ctl = FORM.Create_IVbsEdit("C2021");

			ctl.Text = "Zeit";
			ctl.x = 336;
			ctl.y = 42;
			ctl.cx = 40;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.TextLimit = 10;
			ctl.Decimals = 2;
			ctl.OnGetSource += Source_Page1001_C2021;
			ctl.OnValidate2 += OnValidate_Page1001_C2021;
			return ctl;
		}

		/// <summary>
		/// C2024 is placed at y 56, level with label C1018 at 58 in the column to its left, so the
		/// label and combobox read as one row.
		/// </summary>
		private IVbsCombobox Create_Page1001_IVbsCombobox_2024() {
			IVbsCombobox ctl;
			ctl = FORM.Create_IVbsCombobox("C2024");

			ctl.Text = "KzMwst";
			ctl.x = 336;
			ctl.y = 56;
			ctl.cx = 40;
			ctl.cy = 100;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.OnGetSource += Source_Page1001_C2024;
			ctl.OnChange += OnChange_Page1001_C2024;
			return ctl;
		}

		private IVbsCombobox Create_Page1001_IVbsCombobox_2025() {
			IVbsCombobox ctl;
			ctl = FORM.Create_IVbsCombobox("C2025");

			ctl.Text = "KzDruck";
			ctl.x = 336;
			ctl.y = 70;
			ctl.cx = 40;
			ctl.cy = 200;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.OnGetSource += Source_Page1001_C2025;
			ctl.OnChange += OnChange_Page1001_C2025;
			return ctl;
		}

		/// <summary>
		/// C2006 ends the 336 column at y 84, the bottom row it shares with C2003, C2005 and C2015.
		/// Its width of 40 ends at 376, like the other controls in that column.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2006() {
			IVbsEdit ctl;
			ctl = FORM.Create_IVbsEdit("C2006");

			ctl.Text = "PosGruppe";
			ctl.x = 336;
			ctl.y = 84;
			ctl.cx = 40;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.OnGetSource += Source_Page1001_C2006;
			ctl.OnValidate2 += OnValidate_Page1001_C2006;
			return ctl;
		}
	}

}
