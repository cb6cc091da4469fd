/*
 * Builds controls for two pages of this form module. The two Page1014 factories each configure a
 * data grid bound to a table, attach handlers from this class, and finish with OnAfterInit before
 * returning the grid. CreateSubForm_Page1015 creates the Page1015 subform. For each control id it
 * asks OnBeforeCreateSubFormControl whether to build it, then calls the matching factory, adds the
 * result and reports it through OnAfterCreateSubFormControl. The Page1015 factories here set text,
 * position and size on a groupbox or a label, with labels stacked in columns inside the two
 * groupboxes.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;

namespace dalririo.translated
{
	public partial class fm000052_code : CVbsFormModule, Ifm000052_code
	{
		/// <summary>
		/// Creates the left grid of Page1014. Its x of 2 plus width 200 ends at 202, which leaves a
		/// 2-unit gap before the second grid at x 204.
		/// </summary>
		private IVbsSubFormGrid Create_Page1014_IVbsSubFormGrid_2001()
		{
			IVbsSubFormGrid C2001 = FORM.Create_IVbsSubFormGrid("C2001");

			// Text names the FM000052.INI file, followed by the page and control name as further
			// semicolon-separated fields. C2002 uses the same pattern with its own name.
			C2001.Text = @"..\VBS\FM000052.INI;Page1014;C2001;";

			C2001.x = 2;
			C2001.y = 2;
			C2001.cx = 200;
			C2001.cy = -2;
			C2001.Visible = true;
			C2001.Enabled = true;
			C2001.TabStop = true;
			// The grid's rows come from the LIEFERANTENWARENGRUPPEN table.
			C2001.TableName = @"LIEFERANTENWARENGRUPPEN";
			// CurrentKey and KeyFilterLen are per-grid settings. C2002 uses 2 and 8 against 0 and
			// 3 here, so copying one block to the other changes more than the table name.
			C2001.CurrentKey = 0;
			C2001.KeyFilterLen = 3;
			C2001.InvertOrder = false;

			// OnDesignGridLayout is shared with C2002, while every other handler here is specific
			// to this grid. This grid also subscribes to focus and change events that C2002 does
			// not.
			C2001.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
			C2001.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Page1014_C2001);
			C2001.OnInsert += new __OnInsertHandler__(OnInsert_Page1014_C2001);
			C2001.OnDelete += new __OnDeleteHandler__(OnDelete_Page1014_C2001);
			C2001.OnGetSource += new __OnGetSourceHandler__(Source_Page1014_C2001);
			C2001.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Page1014_C2001);
			C2001.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Page1014_C2001);
			C2001.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1014_C2001);
			C2001.OnChange += new __OnChangeHandler__(OnChange_Page1014_C2001);

			// OnAfterInit comes after all properties and subscriptions, just before the grid is
			// returned, so new settings belong above it.
			C2001.OnAfterInit();
			return C2001;
		}

		/// <summary>
		/// Creates the right grid of Page1014 on STAMMPOSITIONEN. It starts at x 204, two units
		/// right of where C2001 ends.
		/// </summary>
		private IVbsSubFormGrid Create_Page1014_IVbsSubFormGrid_2002()
		{
			IVbsSubFormGrid C2002 = FORM.Create_IVbsSubFormGrid("C2002");

			C2002.Text = @"..\VBS\FM000052.INI;Page1014;C2002;";

			C2002.x = 204;
			C2002.y = 2;
			C2002.cx = -2;
			C2002.cy = -2;
			C2002.Visible = true;
			C2002.Enabled = true;
			C2002.TabStop = true;
			C2002.TableName = @"STAMMPOSITIONEN";
			C2002.CurrentKey = 2;
			C2002.KeyFilterLen = 8;
			C2002.InvertOrder = false;

			// Only design, user-column, insert, delete, source and validation handlers are
			// attached here; there are no focus or change handlers as on C2001.
			C2002.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
			C2002.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Page1014_C2002);
			C2002.OnInsert += new __OnInsertHandler__(OnInsert_Page1014_C2002);
			C2002.OnDelete += new __OnDeleteHandler__(OnDelete_Page1014_C2002);
			C2002.OnGetSource += new __OnGetSourceHandler__(Source_Page1014_C2002);
			C2002.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1014_C2002);

			C2002.OnAfterInit();
			return C2002;
		}

		/// <summary>
		/// Builds the Page1015 subform. When OnBeforeCreateSubFormControl returns false for an id,
		/// the factory is not called, nothing is added and OnAfterCreateSubFormControl is skipped,
		/// so a single control can be suppressed without affecting the others. The id passed to
		/// both hooks matches the number in the control name, for example 1001 for C1001.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Page1015()
		{
			ICraftsSubForm SubForm = FORM.Create_SubForm("Page1015");

			// The Adresse groupbox is added before the labels that sit in its area, and groupbox
			// 1008 is likewise added before the labels from 1009 onward.
			if (OnBeforeCreateSubFormControl(SubForm, 1001))
			{
				IVbsGroupbox C1001 = Create_Page1015_IVbsGroupbox_1001();
				SubForm.AddControl(C1001);
				OnAfterCreateSubFormControl(SubForm, 1001, C1001);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 1002))
			{
				IVbsStatic C1002 = Create_Page1015_IVbsStatic_1002();
				SubForm.AddControl(C1002);
				OnAfterCreateSubFormControl(SubForm, 1002, C1002);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 1003))
			{
				IVbsStatic C1003 = Create_Page1015_IVbsStatic_1003();
				SubForm.AddControl(C1003);
				OnAfterCreateSubFormControl(SubForm, 1003, C1003);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 1004))
			{
				IVbsStatic C1004 = Create_Page1015_IVbsStatic_1004();
				SubForm.AddControl(C1004);
				OnAfterCreateSubFormControl(SubForm, 1004, C1004);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 1005))
			{
				IVbsStatic C1005 = Create_Page1015_IVbsStatic_1005();
				SubForm.AddControl(C1005);
				OnAfterCreateSubFormControl(SubForm, 1005, C1005);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 1006))
			{
				IVbsStatic C1006 = Create_Page1015_IVbsStatic_1006();
				SubForm.AddControl(C1006);
				OnAfterCreateSubFormControl(SubForm, 1006, C1006);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 1007))
			{
				IVbsStatic C1007 = Create_Page1015_IVbsStatic_1007();
				SubForm.AddControl(C1007);
				OnAfterCreateSubFormControl(SubForm, 1007, C1007);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 1008))
			{
				IVbsGroupbox C1008 = Create_Page1015_IVbsGroupbox_1008();
				SubForm.AddControl(C1008);
				OnAfterCreateSubFormControl(SubForm, 1008, C1008);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 1009))
			{
				IVbsStatic C1009 = Create_Page1015_IVbsStatic_1009();
				SubForm.AddControl(C1009);
				OnAfterCreateSubFormControl(SubForm, 1009, C1009);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 1010))
			{
				IVbsStatic C1010 = Create_Page1015_IVbsStatic_1010();
				SubForm.AddControl(C1010);
				OnAfterCreateSubFormControl(SubForm, 1010, C1010);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 1011))
			{
				IVbsStatic C1011 = Create_Page1015_IVbsStatic_1011();
				SubForm.AddControl(C1011);
				OnAfterCreateSubFormControl(SubForm, 1011, C1011);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 1012))
			{
				IVbsStatic C1012 = Create_Page1015_IVbsStatic_1012();
				SubForm.AddControl(C1012);
				OnAfterCreateSubFormControl(SubForm, 1012, C1012);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 1013))
			{
				IVbsStatic C1013 = Create_Page1015_IVbsStatic_1013();
				SubForm.AddControl(C1013);
				OnAfterCreateSubFormControl(SubForm, 1013, C1013);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 1014))
			{
				IVbsStatic C1014 = Create_Page1015_IVbsStatic_1014();
				SubForm.AddControl(C1014);
				OnAfterCreateSubFormControl(SubForm, 1014, C1014);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 1015))
			{
				IVbsStatic C1015 = Create_Page1015_IVbsStatic_1015();
				SubForm.AddControl(C1015);
				OnAfterCreateSubFormControl(SubForm, 1015, C1015);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 1016))
			{
				IVbsStatic C1016 = Create_Page1015_IVbsStatic_1016();
				SubForm.AddControl(C1016);
				OnAfterCreateSubFormControl(SubForm, 1016, C1016);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 1017))
			{
				IVbsStatic C1017 = Create_Page1015_IVbsStatic_1017();
				SubForm.AddControl(C1017);
				OnAfterCreateSubFormControl(SubForm, 1017, C1017);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 1018))
			{
				IVbsStatic C1018 = Create_Page1015_IVbsStatic_1018();
				SubForm.AddControl(C1018);
				OnAfterCreateSubFormControl(SubForm, 1018, C1018);
			}
			// From here the controls are added in a sequence that is not numeric. The combobox
			// 2007 and checkbox 2019 come before edit 2001, and 2015 comes before 2014 further
			// down. The order of these blocks is the order of the AddControl calls.
			if (OnBeforeCreateSubFormControl(SubForm, 2007))
			{
				IVbsCombobox C2007 = Create_Page1015_IVbsCombobox_2007();
				SubForm.AddControl(C2007);
				OnAfterCreateSubFormControl(SubForm, 2007, C2007);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 2019))
			{
				IVbsCheckbox C2019 = Create_Page1015_IVbsCheckbox_2019();
				SubForm.AddControl(C2019);
				OnAfterCreateSubFormControl(SubForm, 2019, C2019);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 2001))
			{
				IVbsEdit C2001 = Create_Page1015_IVbsEdit_2001();
				SubForm.AddControl(C2001);
				OnAfterCreateSubFormControl(SubForm, 2001, C2001);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 2002))
			{
				IVbsEdit C2002 = Create_Page1015_IVbsEdit_2002();
				SubForm.AddControl(C2002);
				OnAfterCreateSubFormControl(SubForm, 2002, C2002);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 2003))
			{
				IVbsEdit C2003 = Create_Page1015_IVbsEdit_2003();
				SubForm.AddControl(C2003);
				OnAfterCreateSubFormControl(SubForm, 2003, C2003);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 2004))
			{
				IVbsEdit C2004 = Create_Page1015_IVbsEdit_2004();
				SubForm.AddControl(C2004);
				OnAfterCreateSubFormControl(SubForm, 2004, C2004);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 2005))
			{
				IVbsEdit C2005 = Create_Page1015_IVbsEdit_2005();
				SubForm.AddControl(C2005);
				OnAfterCreateSubFormControl(SubForm, 2005, C2005);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 2006))
			{
				IVbsEdit C2006 = Create_Page1015_IVbsEdit_2006();
				SubForm.AddControl(C2006);
				OnAfterCreateSubFormControl(SubForm, 2006, C2006);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 2008))
			{
				IVbsEdit C2008 = Create_Page1015_IVbsEdit_2008();
				SubForm.AddControl(C2008);
				OnAfterCreateSubFormControl(SubForm, 2008, C2008);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 2009))
			{
				IVbsEdit C2009 = Create_Page1015_IVbsEdit_2009();
				SubForm.AddControl(C2009);
				OnAfterCreateSubFormControl(SubForm, 2009, C2009);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 2010))
			{
				IVbsIconButton C2010 = Create_Page1015_IVbsIconButton_2010();
				SubForm.AddControl(C2010);
				OnAfterCreateSubFormControl(SubForm, 2010, C2010);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 2011))
			{
				IVbsEdit C2011 = Create_Page1015_IVbsEdit_2011();
				SubForm.AddControl(C2011);
				OnAfterCreateSubFormControl(SubForm, 2011, C2011);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 2012))
			{
				IVbsEdit C2012 = Create_Page1015_IVbsEdit_2012();
				SubForm.AddControl(C2012);
				OnAfterCreateSubFormControl(SubForm, 2012, C2012);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 2013))
			{
				IVbsEdit C2013 = Create_Page1015_IVbsEdit_2013();
				SubForm.AddControl(C2013);
				OnAfterCreateSubFormControl(SubForm, 2013, C2013);
			}
			// 2015 is added ahead of 2014, following the block order rather than the id order.
			if (OnBeforeCreateSubFormControl(SubForm, 2015))
			{
				IVbsEdit C2015 = Create_Page1015_IVbsEdit_2015();
				SubForm.AddControl(C2015);
				OnAfterCreateSubFormControl(SubForm, 2015, C2015);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 2014))
			{
				IVbsEdit C2014 = Create_Page1015_IVbsEdit_2014();
				SubForm.AddControl(C2014);
				OnAfterCreateSubFormControl(SubForm, 2014, C2014);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 2016))
			{
				IVbsEdit C2016 = Create_Page1015_IVbsEdit_2016();
				SubForm.AddControl(C2016);
				OnAfterCreateSubFormControl(SubForm, 2016, C2016);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 2017))
			{
				IVbsEdit C2017 = Create_Page1015_IVbsEdit_2017();
				SubForm.AddControl(C2017);
				OnAfterCreateSubFormControl(SubForm, 2017, C2017);
			}
			if (OnBeforeCreateSubFormControl(SubForm, 2018))
			{
				IVbsEdit C2018 = Create_Page1015_IVbsEdit_2018();
				SubForm.AddControl(C2018);
				OnAfterCreateSubFormControl(SubForm, 2018, C2018);
			}

			// The subform is returned even if every hook returned false, in which case it holds no
			// controls.
			return SubForm;
		}

		/// <summary>
		/// Left groupbox: x 2 plus width 180 ends at 182, and groupbox C1008 starts at 184, so the
		/// two frames sit 2 units apart.
		/// </summary>
		private IVbsGroupbox Create_Page1015_IVbsGroupbox_1001()
		{
			IVbsGroupbox C1001 = FORM.Create_IVbsGroupbox("C1001");

			C1001.Text = @"Adresse";

			C1001.x = 2;
			C1001.y = 2;
			C1001.cx = 180;
			C1001.cy = -2;
			C1001.Visible = true;
			C1001.Enabled = true;

			return C1001;
		}

		/// <summary>
		/// First label of the left column. Labels inside the Adresse frame sit at x 8, six units
		/// inside the frame's x of 2. They step down by 14 from y 16 (16, 30, 44, 58, 72, 86), and
		/// each is 40 wide and 8 high, leaving 6 units between rows.
		/// </summary>
		private IVbsStatic Create_Page1015_IVbsStatic_1002()
		{
			IVbsStatic C1002 = FORM.Create_IVbsStatic("C1002");

			C1002.Text = @"MA-Gruppe";

			C1002.x = 8;
			C1002.y = 16;
			C1002.cx = 40;
			C1002.cy = 8;
			C1002.Visible = true;
			C1002.Enabled = true;
			// Static makes this static a plain label rather than an input.
			C1002.InputType = craftsInputType.Static;

			return C1002;
		}

		private IVbsStatic Create_Page1015_IVbsStatic_1003()
		{
			IVbsStatic C1003 = FORM.Create_IVbsStatic("C1003");

			C1003.Text = @"Anrede";

			// Second row of the left column: 16 + 14 = 30.
			C1003.x = 8;
			C1003.y = 30;
			C1003.cx = 40;
			C1003.cy = 8;
			C1003.Visible = true;
			C1003.Enabled = true;
			C1003.InputType = craftsInputType.Static;

			return C1003;
		}

		private IVbsStatic Create_Page1015_IVbsStatic_1004()
		{
			IVbsStatic C1004 = FORM.Create_IVbsStatic("C1004");

			C1004.Text = @"Vorname";

			C1004.x = 8;
			C1004.y = 44;
			C1004.cx = 40;
			C1004.cy = 8;
			C1004.Visible = true;
			C1004.Enabled = true;
			C1004.InputType = craftsInputType.Static;

			return C1004;
		}

		private IVbsStatic Create_Page1015_IVbsStatic_1005()
		{
			IVbsStatic C1005 = FORM.Create_IVbsStatic("C1005");

			C1005.Text = @"Nachname";

			C1005.x = 8;
			C1005.y = 58;
			C1005.cx = 40;
			C1005.cy = 8;
			C1005.Visible = true;
			C1005.Enabled = true;
			C1005.InputType = craftsInputType.Static;

			return C1005;
		}

		private IVbsStatic Create_Page1015_IVbsStatic_1006()
		{
			IVbsStatic C1006 = FORM.Create_IVbsStatic("C1006");

			C1006.Text = @"Straße";

			C1006.x = 8;
			C1006.y = 72;
			C1006.cx = 40;
			C1006.cy = 8;
			C1006.Visible = true;
			C1006.Enabled = true;
			C1006.InputType = craftsInputType.Static;

			return C1006;
		}

		/// <summary>
		/// Last row of the left column, at y 86 = 16 + 5 × 14.
		/// </summary>
		private IVbsStatic Create_Page1015_IVbsStatic_1007()
		{
			IVbsStatic C1007 = FORM.Create_IVbsStatic("C1007");

			C1007.Text = @"PLZ + Ort";

			C1007.x = 8;
			C1007.y = 86;
			C1007.cx = 40;
			C1007.cy = 8;
			C1007.Visible = true;
			C1007.Enabled = true;
			C1007.InputType = craftsInputType.Static;

			return C1007;
		}

		/// <summary>
		/// The right groupbox starts at x 184. Labels placed inside it use x 190, the same 6-unit
		/// inset as the left column.
		/// </summary>
		private IVbsGroupbox Create_Page1015_IVbsGroupbox_1008()
		{
			IVbsGroupbox C1008 = FORM.Create_IVbsGroupbox("C1008");

			C1008.Text = @"interne Daten";

			C1008.x = 184;
			C1008.y = 2;
			C1008.cx = -2;
			C1008.cy = -2;
			C1008.Visible = true;
			C1008.Enabled = true;

			return C1008;
		}

		/// <summary>
		/// The right column of labels uses the same 14-unit row step from y 16 as the left column,
		/// so Chef lines up with MA-Gruppe.
		/// </summary>
		private IVbsStatic Create_Page1015_IVbsStatic_1009()
		{
			IVbsStatic C1009 = FORM.Create_IVbsStatic("C1009");

			C1009.Text = @"Chef";

			C1009.x = 190;
			C1009.y = 16;
			C1009.cx = 40;
			C1009.cy = 8;
			C1009.Visible = true;
			C1009.Enabled = true;
			C1009.InputType = craftsInputType.Static;

			return C1009;
		}

		private IVbsStatic Create_Page1015_IVbsStatic_1010()
		{
			IVbsStatic C1010 = FORM.Create_IVbsStatic("C1010");

			C1010.Text = @"E-Mail";

			C1010.x = 190;
			C1010.y = 30;
			C1010.cx = 40;
			C1010.cy = 8;
			C1010.Visible = true;
			C1010.Enabled = true;
			C1010.InputType = craftsInputType.Static;

			return C1010;
		}

		private IVbsStatic Create_Page1015_IVbsStatic_1011()
		{
			IVbsStatic C1011 = FORM.Create_IVbsStatic("C1011");

			C1011.Text = @"Telefon";

			C1011.x = 190;
			C1011.y = 44;
			C1011.cx = 40;
			C1011.cy = 8;
			C1011.Visible = true;
			C1011.Enabled = true;
			C1011.InputType = craftsInputType.Static;

			return C1011;
		}

		private IVbsStatic Create_Page1015_IVbsStatic_1012()
		{
			IVbsStatic C1012 = FORM.Create_IVbsStatic("C1012");

			C1012.Text = @"Handy";

			C1012.x = 190;
			C1012.y = 58;
			C1012.cx = 40;
			C1012.cy = 8;
			C1012.Visible = true;
			C1012.Enabled = true;
			C1012.InputType = craftsInputType.Static;

			return C1012;
		}

		private IVbsStatic Create_Page1015_IVbsStatic_1013()
		{
			IVbsStatic C1013 = FORM.Create_IVbsStatic("C1013");

			C1013.Text = @"Fax";

			C1013.x = 190;
			C1013.y = 72;
			C1013.cx = 40;
			C1013.cy = 8;
			C1013.Visible = true;
			C1013.Enabled = true;
			C1013.InputType = craftsInputType.Static;

			return C1013;
		}

		/// <summary>
		/// Suchen at y 86 is the sixth row of the right column, level with PLZ + Ort.
		/// </summary>
		private IVbsStatic Create_Page1015_IVbsStatic_1014()
		{
			IVbsStatic C1014 = FORM.Create_IVbsStatic("C1014");

			C1014.Text = @"Suchen";

			C1014.x = 190;
			C1014.y = 86;
			C1014.cx = 40;
			C1014.cy = 8;
			C1014.Visible = true;
			C1014.Enabled = true;
			C1014.InputType = craftsInputType.Static;

			return C1014;
		}

		/// <summary>
		/// Kostenst. starts a third column at x 302, 112 units right of the x 190 labels, on the y
		/// 44 row beside Telefon.
		/// </summary>
		private IVbsStatic Create_Page1015_IVbsStatic_1015()
		{
			IVbsStatic C1015 = FORM.Create_IVbsStatic("C1015");

			C1015.Text = @"Kostenst.";

			C1015.x = 302;
			C1015.y = 44;
			C1015.cx = 40;
			C1015.cy = 8;
			C1015.Visible = true;
			C1015.Enabled = true;
			C1015.InputType = craftsInputType.Static;

			return C1015;
		}
	}
}
