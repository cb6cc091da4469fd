/*
 * Builds the sub-form page named "Page1001": a group box, a grid of static captions, and a set of
 * edit, combobox, checkbox and icon-button controls. CreateSubForm_Page1001 gets an empty sub-form
 * from FORM. It then walks a fixed list of numeric control ids, and for each one it asks
 * OnBeforeCreateSubFormControl whether to build that control. When the hook agrees, a
 * Create_Page1001_* factory builds the control, the control is added to the sub-form, and
 * OnAfterCreateSubFormControl receives the same id and instance. Each factory shown asks FORM for
 * a control named "C" plus its id, then sets caption, position (x, y), size (cx, cy), visibility
 * and enabled state.
 */
using System.Windows.Forms;
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm000068_code : CVbsFormModule, Ifm000068_code
    {
        #region Create subform: Page1001

		/// <summary>
		/// Controls are added in the order written below, which is not numeric id order. A false
		/// from OnBeforeCreateSubFormControl skips only that one id: its factory, AddControl and
		/// OnAfterCreateSubFormControl are not called for it, and the loop of blocks carries on
		/// with the next id. No control depends on another having been created first.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Page1001()
		{
			// The sub-form returned here is the container every later AddControl call fills, and
			// it is also the method's result.
			var result = FORM.Create_SubForm("Page1001");

			// The id passed to both hooks equals the number in the factory name and in the control
			// name ("C1001"). An override can therefore pick out a control by this number alone.
			if (OnBeforeCreateSubFormControl(result, 1001))
			{
				// The group box is added first, so it precedes every caption and input control in
				// the sub-form's control sequence.
				var c1001 = Create_Page1001_IVbsGroupbox_1001();
				result.AddControl(c1001);
				// This runs after AddControl, so the after-hook sees a control that already
				// belongs to the sub-form.
				OnAfterCreateSubFormControl(result, 1001, c1001);
			}

			if (OnBeforeCreateSubFormControl(result, 1002))
			{
				var c1002 = Create_Page1001_IVbsStatic_1002();
				result.AddControl(c1002);
				OnAfterCreateSubFormControl(result, 1002, c1002);
			}

			if (OnBeforeCreateSubFormControl(result, 1003))
			{
				var c1003 = Create_Page1001_IVbsStatic_1003();
				result.AddControl(c1003);
				OnAfterCreateSubFormControl(result, 1003, c1003);
			}

			if (OnBeforeCreateSubFormControl(result, 1004))
			{
				var c1004 = Create_Page1001_IVbsStatic_1004();
				result.AddControl(c1004);
				OnAfterCreateSubFormControl(result, 1004, c1004);
			}

			if (OnBeforeCreateSubFormControl(result, 1005))
			{
				var c1005 = Create_Page1001_IVbsStatic_1005();
				result.AddControl(c1005);
				OnAfterCreateSubFormControl(result, 1005, c1005);
			}

			if (OnBeforeCreateSubFormControl(result, 1006))
			{
				var c1006 = Create_Page1001_IVbsStatic_1006();
				result.AddControl(c1006);
				OnAfterCreateSubFormControl(result, 1006, c1006);
			}

			if (OnBeforeCreateSubFormControl(result, 1007))
			{
				var c1007 = Create_Page1001_IVbsStatic_1007();
				result.AddControl(c1007);
				OnAfterCreateSubFormControl(result, 1007, c1007);
			}

			if (OnBeforeCreateSubFormControl(result, 1008))
			{
				var c1008 = Create_Page1001_IVbsStatic_1008();
				result.AddControl(c1008);
				OnAfterCreateSubFormControl(result, 1008, c1008);
			}

			if (OnBeforeCreateSubFormControl(result, 1009))
			{
				var c1009 = Create_Page1001_IVbsStatic_1009();
				result.AddControl(c1009);
				OnAfterCreateSubFormControl(result, 1009, c1009);
			}

			// Id 1013 is added between 1009 and 1010. Its factory places it at the top of the
			// x=204 column, so hooks see 1013 before 1010, 1011 and 1012, which sit below it in
			// that column.
			if (OnBeforeCreateSubFormControl(result, 1013))
			{
				var c1013 = Create_Page1001_IVbsStatic_1013();
				result.AddControl(c1013);
				OnAfterCreateSubFormControl(result, 1013, c1013);
			}

			if (OnBeforeCreateSubFormControl(result, 1010))
			{
				var c1010 = Create_Page1001_IVbsStatic_1010();
				result.AddControl(c1010);
				OnAfterCreateSubFormControl(result, 1010, c1010);
			}

			if (OnBeforeCreateSubFormControl(result, 1011))
			{
				var c1011 = Create_Page1001_IVbsStatic_1011();
				result.AddControl(c1011);
				OnAfterCreateSubFormControl(result, 1011, c1011);
			}

			if (OnBeforeCreateSubFormControl(result, 1012))
			{
				var c1012 = Create_Page1001_IVbsStatic_1012();
				result.AddControl(c1012);
				OnAfterCreateSubFormControl(result, 1012, c1012);
			}

			if (OnBeforeCreateSubFormControl(result, 1014))
			{
				var c1014 = Create_Page1001_IVbsStatic_1014();
				result.AddControl(c1014);
				OnAfterCreateSubFormControl(result, 1014, c1014);
			}

			if (OnBeforeCreateSubFormControl(result, 1015))
			{
				var c1015 = Create_Page1001_IVbsStatic_1015();
				result.AddControl(c1015);
				OnAfterCreateSubFormControl(result, 1015, c1015);
			}

			if (OnBeforeCreateSubFormControl(result, 1016))
			{
				var c1016 = Create_Page1001_IVbsStatic_1016();
				result.AddControl(c1016);
				OnAfterCreateSubFormControl(result, 1016, c1016);
			}

			if (OnBeforeCreateSubFormControl(result, 1017))
			{
				var c1017 = Create_Page1001_IVbsStatic_1017();
				result.AddControl(c1017);
				OnAfterCreateSubFormControl(result, 1017, c1017);
			}

			if (OnBeforeCreateSubFormControl(result, 1018))
			{
				var c1018 = Create_Page1001_IVbsStatic_1018();
				result.AddControl(c1018);
				OnAfterCreateSubFormControl(result, 1018, c1018);
			}

			if (OnBeforeCreateSubFormControl(result, 1019))
			{
				var c1019 = Create_Page1001_IVbsStatic_1019();
				result.AddControl(c1019);
				OnAfterCreateSubFormControl(result, 1019, c1019);
			}

			// From here the ids move to the 2000 range, which holds the input controls: edits,
			// icon buttons, comboboxes and checkboxes. Only the 1000-range statics and group box
			// have their factories in this partial.
			if (OnBeforeCreateSubFormControl(result, 2001))
			{
				var c2001 = Create_Page1001_IVbsEdit_2001();
				result.AddControl(c2001);
				OnAfterCreateSubFormControl(result, 2001, c2001);
			}

			if (OnBeforeCreateSubFormControl(result, 2002))
			{
				var c2002 = Create_Page1001_IVbsEdit_2002();
				result.AddControl(c2002);
				OnAfterCreateSubFormControl(result, 2002, c2002);
			}

			// Icon button 2026 is added directly after edit 2002 rather than at the end of the
			// list, so its position in the sequence follows the order written here, not its id.
			if (OnBeforeCreateSubFormControl(result, 2026))
			{
				var c2026 = Create_Page1001_IVbsIconButton_2026();
				result.AddControl(c2026);
				OnAfterCreateSubFormControl(result, 2026, c2026);
			}

			if (OnBeforeCreateSubFormControl(result, 2007))
			{
				var c2007 = Create_Page1001_IVbsEdit_2007();
				result.AddControl(c2007);
				OnAfterCreateSubFormControl(result, 2007, c2007);
			}

			if (OnBeforeCreateSubFormControl(result, 2008))
			{
				var c2008 = Create_Page1001_IVbsEdit_2008();
				result.AddControl(c2008);
				OnAfterCreateSubFormControl(result, 2008, c2008);
			}

			if (OnBeforeCreateSubFormControl(result, 2009))
			{
				var c2009 = Create_Page1001_IVbsEdit_2009();
				result.AddControl(c2009);
				OnAfterCreateSubFormControl(result, 2009, c2009);
			}

			if (OnBeforeCreateSubFormControl(result, 2010))
			{
				var c2010 = Create_Page1001_IVbsEdit_2010();
				result.AddControl(c2010);
				OnAfterCreateSubFormControl(result, 2010, c2010);
			}

			if (OnBeforeCreateSubFormControl(result, 2003))
			{
				var c2003 = Create_Page1001_IVbsEdit_2003();
				result.AddControl(c2003);
				OnAfterCreateSubFormControl(result, 2003, c2003);
			}

			if (OnBeforeCreateSubFormControl(result, 2004))
			{
				var c2004 = Create_Page1001_IVbsEdit_2004();
				result.AddControl(c2004);
				OnAfterCreateSubFormControl(result, 2004, c2004);
			}

			// Icon buttons 2017, 2016 and 2022 are each added right after an edit (2004, 2005 and
			// 2018 respectively), keeping each button next to that edit in the sequence.
			if (OnBeforeCreateSubFormControl(result, 2017))
			{
				var c2017 = Create_Page1001_IVbsIconButton_2017();
				result.AddControl(c2017);
				OnAfterCreateSubFormControl(result, 2017, c2017);
			}

			if (OnBeforeCreateSubFormControl(result, 2005))
			{
				var c2005 = Create_Page1001_IVbsEdit_2005();
				result.AddControl(c2005);
				OnAfterCreateSubFormControl(result, 2005, c2005);
			}

			if (OnBeforeCreateSubFormControl(result, 2016))
			{
				var c2016 = Create_Page1001_IVbsIconButton_2016();
				result.AddControl(c2016);
				OnAfterCreateSubFormControl(result, 2016, c2016);
			}

			if (OnBeforeCreateSubFormControl(result, 2018))
			{
				var c2018 = Create_Page1001_IVbsEdit_2018();
				result.AddControl(c2018);
				OnAfterCreateSubFormControl(result, 2018, c2018);
			}

			if (OnBeforeCreateSubFormControl(result, 2022))
			{
				var c2022 = Create_Page1001_IVbsIconButton_2022();
				result.AddControl(c2022);
				OnAfterCreateSubFormControl(result, 2022, c2022);
			}

			if (OnBeforeCreateSubFormControl(result, 2011))
			{
				var c2011 = Create_Page1001_IVbsCombobox_2011();
				result.AddControl(c2011);
				OnAfterCreateSubFormControl(result, 2011, c2011);
			}

			if (OnBeforeCreateSubFormControl(result, 2012))
			{
				var c2012 = Create_Page1001_IVbsEdit_2012();
				result.AddControl(c2012);
				OnAfterCreateSubFormControl(result, 2012, c2012);
			}

			if (OnBeforeCreateSubFormControl(result, 2013))
			{
				var c2013 = Create_Page1001_IVbsEdit_2013();
				result.AddControl(c2013);
				OnAfterCreateSubFormControl(result, 2013, c2013);
			}

			if (OnBeforeCreateSubFormControl(result, 2014))
			{
				var c2014 = Create_Page1001_IVbsCombobox_2014();
				result.AddControl(c2014);
				OnAfterCreateSubFormControl(result, 2014, c2014);
			}

			if (OnBeforeCreateSubFormControl(result, 2015))
			{
				var c2015 = Create_Page1001_IVbsEdit_2015();
				result.AddControl(c2015);
				OnAfterCreateSubFormControl(result, 2015, c2015);
			}

			if (OnBeforeCreateSubFormControl(result, 2023))
			{
				var c2023 = Create_Page1001_IVbsCombobox_2023();
				result.AddControl(c2023);
				OnAfterCreateSubFormControl(result, 2023, c2023);
			}

			if (OnBeforeCreateSubFormControl(result, 2019))
			{
				var c2019 = Create_Page1001_IVbsCheckbox_2019();
				result.AddControl(c2019);
				OnAfterCreateSubFormControl(result, 2019, c2019);
			}

			if (OnBeforeCreateSubFormControl(result, 2020))
			{
				var c2020 = Create_Page1001_IVbsCheckbox_2020();
				result.AddControl(c2020);
				OnAfterCreateSubFormControl(result, 2020, c2020);
			}

			if (OnBeforeCreateSubFormControl(result, 2021))
			{
				var c2021 = Create_Page1001_IVbsEdit_2021();
				result.AddControl(c2021);
				OnAfterCreateSubFormControl(result, 2021, c2021);
			}

			if (OnBeforeCreateSubFormControl(result, 2024))
			{
				var c2024 = Create_Page1001_IVbsCombobox_2024();
				result.AddControl(c2024);
				OnAfterCreateSubFormControl(result, 2024, c2024);
			}

			if (OnBeforeCreateSubFormControl(result, 2025))
			{
				var c2025 = Create_Page1001_IVbsCombobox_2025();
				result.AddControl(c2025);
				OnAfterCreateSubFormControl(result, 2025, c2025);
			}

			// Edit 2006 is added last even though its id is among the lowest in the 2000 range.
			// Moving this block changes the order in which both hooks are called.
			if (OnBeforeCreateSubFormControl(result, 2006))
			{
				var c2006 = Create_Page1001_IVbsEdit_2006();
				result.AddControl(c2006);
				OnAfterCreateSubFormControl(result, 2006, c2006);
			}

			// The sub-form is returned even if every before-hook declined. In that case it holds
			// no controls.
			return result;
		}

		/// <summary>
		/// Builds the frame control. x=2 and y=2 are the smallest offsets on the page; every
		/// caption below starts at x=8 or more.
		/// </summary>
		private IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
		{
			var result = FORM.Create_IVbsGroupbox("C1001");

			// The verbatim string is the group box title as it appears on screen.
			result.Text = @"allgemeine Eigenschaften";
			result.x = 2;
			result.y = 2;
			// cx and cy are given negative values here, unlike every caption, which has positive
			// sizes. How a negative size is treated is left to the IVbsGroupbox implementation.
			result.cx = -2;
			result.cy = -2;

			// Visible and Enabled are set explicitly on every control in this file, not left to
			// defaults.
			result.Visible = true;
			result.Enabled = true;

			return result;
		}

		/// <summary>
		/// First caption of the left column. All captions at x=8 have width 40 and height 8, and
		/// their y values step by 14: 16, 30, 44, 58, 72, 86, giving six rows.
		/// </summary>
		private IVbsStatic Create_Page1001_IVbsStatic_1002()
		{
			// The control name comes from the same id that CreateSubForm_Page1001 passes to the
			// hooks, prefixed with "C".
			var result = FORM.Create_IVbsStatic("C1002");

			result.Text = @"Nr. / Suchen";
			result.x = 8;
			result.y = 16;
			result.cx = 40;
			result.cy = 8;

			result.Visible = true;
			result.Enabled = true;
			// InputType Static is set on every caption factory in this file, so these labels are
			// marked as non-input controls, unlike the 2000-range controls.
			result.InputType = craftsInputType.Static;

			return result;
		}

		private IVbsStatic Create_Page1001_IVbsStatic_1003()
		{
			var result = FORM.Create_IVbsStatic("C1003");

			result.Text = @"Text 1";
			result.x = 8;
			// Row two of the left column: 16 + 14 = 30.
			result.y = 30;
			result.cx = 40;
			result.cy = 8;

			result.Visible = true;
			result.Enabled = true;
			result.InputType = craftsInputType.Static;

			return result;
		}

		private IVbsStatic Create_Page1001_IVbsStatic_1004()
		{
			var result = FORM.Create_IVbsStatic("C1004");

			result.Text = @"Text 2";
			result.x = 8;
			result.y = 44;
			result.cx = 40;
			result.cy = 8;

			result.Visible = true;
			result.Enabled = true;
			result.InputType = craftsInputType.Static;

			return result;
		}

		private IVbsStatic Create_Page1001_IVbsStatic_1005()
		{
			var result = FORM.Create_IVbsStatic("C1005");

			// Row four of the left column: 44 + 14 = 58.
			result.Text = @"Merkmal";
			result.x = 8;
			result.y = 58;
			result.cx = 40;
			result.cy = 8;

			result.Visible = true;
			result.Enabled = true;
			result.InputType = craftsInputType.Static;

			return result;
		}

		private IVbsStatic Create_Page1001_IVbsStatic_1006()
		{
			var result = FORM.Create_IVbsStatic("C1006");

			result.Text = @"Bestell-Nr.";
			result.x = 8;
			result.y = 72;
			result.cx = 40;
			result.cy = 8;

			result.Visible = true;
			result.Enabled = true;
			result.InputType = craftsInputType.Static;

			return result;
		}

		private IVbsStatic Create_Page1001_IVbsStatic_1007()
		{
			var result = FORM.Create_IVbsStatic("C1007");

			// Row six of the left column: 72 + 14 = 86, the lowest row used on the page.
			result.Text = @"EAN Code";
			result.x = 8;
			result.y = 86;
			result.cx = 40;
			result.cy = 8;

			result.Visible = true;
			result.Enabled = true;
			result.InputType = craftsInputType.Static;

			return result;
		}

		/// <summary>
		/// The second caption column begins at x=116 but only on the two lowest rows, y=72 and
		/// y=86, beside the captions 1006 and 1007 at x=8. With x=8 and width 40, a left caption
		/// ends at x=48, well before 116.
		/// </summary>
		private IVbsStatic Create_Page1001_IVbsStatic_1008()
		{
			var result = FORM.Create_IVbsStatic("C1008");

			// The caption starts with a space, which is part of the displayed text.
			result.Text = @" War.Grp.";
			result.x = 116;
			result.y = 72;
			result.cx = 40;
			result.cy = 8;

			result.Visible = true;
			result.Enabled = true;
			result.InputType = craftsInputType.Static;

			return result;
		}

		private IVbsStatic Create_Page1001_IVbsStatic_1009()
		{
			var result = FORM.Create_IVbsStatic("C1009");

			// Same leading space as 1008. This caption pairs with 1007 on row y=86.
			result.Text = @" Rab.Grp.";
			result.x = 116;
			result.y = 86;
			result.cx = 40;
			result.cy = 8;

			result.Visible = true;
			result.Enabled = true;
			result.InputType = craftsInputType.Static;

			return result;
		}

		/// <summary>
		/// The third column is at x=204, with width 36 instead of 40, and it reuses all six row
		/// positions from 16 to 86. This caption is in the top row even though its id is higher
		/// than 1010 to 1012.
		/// </summary>
		private IVbsStatic Create_Page1001_IVbsStatic_1013()
		{
			var result = FORM.Create_IVbsStatic("C1013");

			result.Text = @"Einheit";
			result.x = 204;
			result.y = 16;
			result.cx = 36;
			result.cy = 8;

			result.Visible = true;
			result.Enabled = true;
			result.InputType = craftsInputType.Static;

			return result;
		}

		private IVbsStatic Create_Page1001_IVbsStatic_1010()
		{
			var result = FORM.Create_IVbsStatic("C1010");

			// Row two of the x=204 column, y=30.
			result.Text = @"Preispflege";
			result.x = 204;
			result.y = 30;
			result.cx = 36;
			result.cy = 8;

			result.Visible = true;
			result.Enabled = true;
			result.InputType = craftsInputType.Static;

			return result;
		}

		private IVbsStatic Create_Page1001_IVbsStatic_1011()
		{
			var result = FORM.Create_IVbsStatic("C1011");

			result.Text = @"Preis";
			result.x = 204;
			result.y = 44;
			result.cx = 36;
			result.cy = 8;

			result.Visible = true;
			result.Enabled = true;
			result.InputType = craftsInputType.Static;

			return result;
		}

		private IVbsStatic Create_Page1001_IVbsStatic_1012()
		{
			var result = FORM.Create_IVbsStatic("C1012");

			// Row four of the x=204 column, y=58, between the captions 1011 (y=44) and 1014
			// (y=72).
			result.Text = @"Preisdatum";
			result.x = 204;
			result.y = 58;
			result.cx = 36;
			result.cy = 8;

			result.Visible = true;
			result.Enabled = true;
			result.InputType = craftsInputType.Static;

			return result;
		}

		private IVbsStatic Create_Page1001_IVbsStatic_1014()
		{
			var result = FORM.Create_IVbsStatic("C1014");

			result.Text = @"PE";
			result.x = 204;
			result.y = 72;
			result.cx = 36;
			result.cy = 8;

			result.Visible = true;
			result.Enabled = true;
			result.InputType = craftsInputType.Static;

			return result;
		}

		private IVbsStatic Create_Page1001_IVbsStatic_1015()
		{
			var result = FORM.Create_IVbsStatic("C1015");

			// Bottom row of the x=204 column, y=86, the same row as 1007 and 1009.
			result.Text = @"Gebinde";
			result.x = 204;
			result.y = 86;
			result.cx = 36;
			result.cy = 8;

			result.Visible = true;
			result.Enabled = true;
			result.InputType = craftsInputType.Static;

			return result;
		}

		/// <summary>
		/// The only caption at x=298, a fourth column used solely in the bottom row y=86. Its width
		/// is 38, which differs from both the 40 and the 36 used by the other columns.
		/// </summary>
		private IVbsStatic Create_Page1001_IVbsStatic_1016()
		{
			var result = FORM.Create_IVbsStatic("C1016");

			result.Text = @"Pos.Gruppe";
			result.x = 298;
			result.y = 86;
			result.cx = 38;
			result.cy = 8;

			result.Visible = true;
			result.Enabled = true;
			result.InputType = craftsInputType.Static;

			// Every factory returns its control without adding it anywhere. Adding it to the
			// sub-form is left to CreateSubForm_Page1001.
			return result;
		}
        #endregion

    }
}
