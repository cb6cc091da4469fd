/*
 * Builds the controls of two dialog pages. Each Create_ method asks FORM for a control by its id
 * string, sets caption, position, size and flags, subscribes the handler methods named after its
 * page and id, and returns the control. CreateSubForm_Page1002 asks FORM for the Page1002 subform.
 * It then walks a fixed list of numeric ids: OnBeforeCreateSubFormControl can veto each one, and a
 * control that is not vetoed is built by its factory, added to the subform and reported through
 * OnAfterCreateSubFormControl. After creation, a control's behaviour comes from the Source_,
 * Enable_, OnClick_, OnChange_, focus and OnValidate_ handlers wired here.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;


namespace dalririo.translated
{
	public partial class fm000023_code	: CVbsFormModule	, Ifm000023_code
	{
		/// <summary>
		/// Only this radio button uses SubType 9; C2018 uses 1. Its id string C2009 is also used by
		/// a Page1002 push button. The two are built by different factories and wired to handlers
		/// with different page prefixes.
		/// </summary>
		private IVbsRadioButton Create_Page1001_IVbsRadioButton_2009()
		{
			IVbsRadioButton control = FORM.Create_IVbsRadioButton("C2009");
			control.Text = "Reservebeleg";
			control.x = -76;
			control.y = 16;
			control.cx = 60;
			control.cy = 8;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.SubType = 9;
			control.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2009);
			control.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2009);
			control.OnClick += new __OnClickHandler__(OnClick_Page1001_C2009);
			return control;
		}

		/// <summary>
		/// This radio button has no caption and is 8 by 8, on row y 28 beside combobox C2019. The
		/// radio spans x -76 to -68 and the combobox starts at -67, one unit after it.
		/// </summary>
		private IVbsRadioButton Create_Page1001_IVbsRadioButton_2018()
		{
			IVbsRadioButton control = FORM.Create_IVbsRadioButton("C2018");
			control.Text = "";
			control.x = -76;
			control.y = 28;
			control.cx = 8;
			control.cy = 8;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.SubType = 1;
			control.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2018);
			control.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2018);
			control.OnClick += new __OnClickHandler__(OnClick_Page1001_C2018);
			return control;
		}

		/// <summary>
		/// This is the only control in the file that also subscribes OnChange, so selection changes
		/// reach OnChange_Page1001_C2019 as well as the click handler. Its cy of 100 is much larger
		/// than the 12 used by the edits.
		/// </summary>
		private IVbsCombobox Create_Page1001_IVbsCombobox_2019()
		{
			IVbsCombobox control = FORM.Create_IVbsCombobox("C2019");
			control.Text = "Extraarten";
			control.x = -67;
			control.y = 26;
			control.cx = -6;
			control.cy = 100;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2019);
			control.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2019);
			control.OnClick += new __OnClickHandler__(OnClick_Page1001_C2019);
			control.OnChange += new __OnChangeHandler__(OnChange_Page1001_C2019);
			return control;
		}

		/// <summary>
		/// This is the first field of the y 82 row and spans x 6 to 56, where the C2011 icon button
		/// begins. TextLimit 8 caps the entry. Getting focus, losing it and validating each run a
		/// C2010 handler.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2010()
		{
			IVbsEdit control = FORM.Create_IVbsEdit("C2010");
			control.Text = "Projektnummer";
			control.x = 6;
			control.y = 82;
			control.cx = 50;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.TextLimit = 8;
			control.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2010);
			control.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Page1001_C2010);
			control.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Page1001_C2010);
			control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1001_C2010);
			return control;
		}

		/// <summary>
		/// TabStop is false, unlike the C2014 icon button and Page1002's C2003, so keyboard tabbing
		/// passes this button by. Its 12 width fills x 56 to 68 next to C2010.
		/// </summary>
		private IVbsIconButton Create_Page1001_IVbsIconButton_2011()
		{
			IVbsIconButton control = FORM.Create_IVbsIconButton("C2011");
			control.Text = "..\\icons\\32folder.ico";
			control.x = 56;
			control.y = 82;
			control.cx = 12;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = false;
			control.OnClick += new __OnClickHandler__(OnClick_Page1001_C2011);
			return control;
		}

		/// <summary>
		/// Unlike its neighbours C2010 (limit 8) and C2013 (limit 15), this edit sets no TextLimit
		/// and subscribes no OnKillFocus. Only getting focus and validation call its handlers. It
		/// spans x 78 to 128.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2012()
		{
			IVbsEdit control = FORM.Create_IVbsEdit("C2012");
			control.Text = "Belegnummer";
			control.x = 78;
			control.y = 82;
			control.cx = 50;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2012);
			control.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Page1001_C2012);
			control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1001_C2012);
			return control;
		}

		/// <summary>
		/// This edit spans x 138 to 188, exactly where the C2014 icon button starts. Unlike C2012,
		/// it caps input at 15 characters and also reacts to losing focus.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2013()
		{
			IVbsEdit control = FORM.Create_IVbsEdit("C2013");
			control.Text = "KdNr";
			control.x = 138;
			control.y = 82;
			control.cx = 50;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.TextLimit = 15;
			control.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2013);
			control.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Page1001_C2013);
			control.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Page1001_C2013);
			control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1001_C2013);
			return control;
		}

		/// <summary>
		/// This button covers x 188 to 200, which leaves two units before the C2015 field at 202.
		/// Unlike C2011, it stays in the tab order.
		/// </summary>
		private IVbsIconButton Create_Page1001_IVbsIconButton_2014()
		{
			IVbsIconButton control = FORM.Create_IVbsIconButton("C2014");
			control.Text = "..\\icons\\32kunde.ico";
			control.x = 188;
			control.y = 82;
			control.cx = 12;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnClick += new __OnClickHandler__(OnClick_Page1001_C2014);
			return control;
		}

		/// <summary>
		/// Enabled and TabStop are both false, so the user can neither type here nor tab to it. No
		/// OnGetEnabled handler is subscribed, so nothing set up here changes that. Its text comes
		/// through Source_Page1001_C2015. Page1002's C2008 repeats this pattern with the same
		/// BackColor.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2015()
		{
			IVbsEdit control = FORM.Create_IVbsEdit("C2015");
			control.Text = "Name 1";
			control.x = 202;
			control.y = 82;
			control.cx = -6;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = false;
			control.TabStop = false;
			control.BackColor = 0xE2E2D4;
			control.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2015);
			control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1001_C2015);
			return control;
		}

		/// <summary>
		/// This is the only edit in either page with an OnGetEnabled handler, so
		/// Enable_Page1001_C2016 can switch input on and off. It sits alone on row y 112, is 122
		/// wide and accepts up to 20 characters.
		/// </summary>
		private IVbsEdit Create_Page1001_IVbsEdit_2016()
		{
			IVbsEdit control = FORM.Create_IVbsEdit("C2016");
			control.Text = "Kostenträger";
			control.x = 6;
			control.y = 112;
			control.cx = 122;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.TextLimit = 20;
			control.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2016);
			control.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2016);
			control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1001_C2016);
			return control;
		}

		/// <summary>
		/// The two Page1001 push buttons share row y 100 and a 46 by 14 size. C2017 spans -96 to
		/// -50, and C2020 starts at -48, two units further on.
		/// </summary>
		private IVbsPushButton Create_Page1001_IVbsPushButton_2017()
		{
			IVbsPushButton control = FORM.Create_IVbsPushButton("C2017");
			control.Text = "Übernehmen";
			control.x = -96;
			control.y = 100;
			control.cx = 46;
			control.cy = 14;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnClick += new __OnClickHandler__(OnClick_Page1001_C2017);
			return control;
		}

		private IVbsPushButton Create_Page1001_IVbsPushButton_2020()
		{
			IVbsPushButton control = FORM.Create_IVbsPushButton("C2020");
			control.Text = "Abbrechen";
			control.x = -48;
			control.y = 100;
			control.cx = 46;
			control.cy = 14;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnClick += new __OnClickHandler__(OnClick_Page1001_C2020);
			return control;
		}

		/// <summary>
		/// Every block follows the same order: call OnBeforeCreateSubFormControl with the numeric
		/// id, and only on true build the control, add it, then call OnAfterCreateSubFormControl
		/// with that id and the control. A false result skips just that control; the later blocks
		/// still run. The after-hook always receives a control that is already added to the
		/// subform.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Page1002()
		{
			ICraftsSubForm subform = FORM.Create_SubForm("Page1002");
			if (OnBeforeCreateSubFormControl(subform, 1001))
			{
				// The three group boxes are added before any control that sits inside their
				// rectangles.
				IVbsGroupbox control = Create_Page1002_IVbsGroupbox_1001();
				subform.AddControl(control);
				OnAfterCreateSubFormControl(subform, 1001, control);
			}
			if (OnBeforeCreateSubFormControl(subform, 1002))
			{
				IVbsGroupbox control = Create_Page1002_IVbsGroupbox_1002();
				subform.AddControl(control);
				OnAfterCreateSubFormControl(subform, 1002, control);
			}
			if (OnBeforeCreateSubFormControl(subform, 1004))
			{
				IVbsGroupbox control = Create_Page1002_IVbsGroupbox_1004();
				subform.AddControl(control);
				OnAfterCreateSubFormControl(subform, 1004, control);
			}
			if (OnBeforeCreateSubFormControl(subform, 2001))
			{
				IVbsCheckbox control = Create_Page1002_IVbsCheckbox_2001();
				subform.AddControl(control);
				OnAfterCreateSubFormControl(subform, 2001, control);
			}
			// Checkbox 2004 is handled before edit 2002, so controls are added in this listed
			// order, not in numeric order.
			if (OnBeforeCreateSubFormControl(subform, 2004))
			{
				IVbsCheckbox control = Create_Page1002_IVbsCheckbox_2004();
				subform.AddControl(control);
				OnAfterCreateSubFormControl(subform, 2004, control);
			}
			if (OnBeforeCreateSubFormControl(subform, 2002))
			{
				IVbsEdit control = Create_Page1002_IVbsEdit_2002();
				subform.AddControl(control);
				OnAfterCreateSubFormControl(subform, 2002, control);
			}
			if (OnBeforeCreateSubFormControl(subform, 2003))
			{
				IVbsIconButton control = Create_Page1002_IVbsIconButton_2003();
				subform.AddControl(control);
				OnAfterCreateSubFormControl(subform, 2003, control);
			}
			if (OnBeforeCreateSubFormControl(subform, 2005))
			{
				IVbsEdit control = Create_Page1002_IVbsEdit_2005();
				subform.AddControl(control);
				OnAfterCreateSubFormControl(subform, 2005, control);
			}
			if (OnBeforeCreateSubFormControl(subform, 2006))
			{
				IVbsEdit control = Create_Page1002_IVbsEdit_2006();
				subform.AddControl(control);
				OnAfterCreateSubFormControl(subform, 2006, control);
			}
			if (OnBeforeCreateSubFormControl(subform, 2007))
			{
				IVbsIconButton control = Create_Page1002_IVbsIconButton_2007();
				subform.AddControl(control);
				OnAfterCreateSubFormControl(subform, 2007, control);
			}
			if (OnBeforeCreateSubFormControl(subform, 2008))
			{
				IVbsEdit control = Create_Page1002_IVbsEdit_2008();
				subform.AddControl(control);
				OnAfterCreateSubFormControl(subform, 2008, control);
			}
			if (OnBeforeCreateSubFormControl(subform, 2009))
			{
				IVbsPushButton control = Create_Page1002_IVbsPushButton_2009();
				subform.AddControl(control);
				OnAfterCreateSubFormControl(subform, 2009, control);
			}
			if (OnBeforeCreateSubFormControl(subform, 2010))
			{
				IVbsPushButton control = Create_Page1002_IVbsPushButton_2010();
				subform.AddControl(control);
				OnAfterCreateSubFormControl(subform, 2010, control);
			}
			// The subform is returned even if every hook vetoed its control; it then holds no
			// controls.
			return subform;
		}

		/// <summary>
		/// Group boxes get no TextStop setting and no handlers; here they only frame other
		/// controls. This box covers y 2 to 68 and encloses the checkboxes at y 16 and 28.
		/// </summary>
		private IVbsGroupbox Create_Page1002_IVbsGroupbox_1001()
		{
			IVbsGroupbox control = FORM.Create_IVbsGroupbox("C1001");
			control.Text = "Optionen";
			control.x = 2;
			control.y = 2;
			control.cx = -2;
			control.cy = 66;
			control.Visible = true;
			control.Enabled = true;
			return control;
		}

		/// <summary>
		/// This box spans x 2 to 72 and y 70 to 98. It frames C2002 (x 6 to 56) and C2003 (x 56 to
		/// 68) on row y 82.
		/// </summary>
		private IVbsGroupbox Create_Page1002_IVbsGroupbox_1002()
		{
			IVbsGroupbox control = FORM.Create_IVbsGroupbox("C1002");
			control.Text = "Projekt";
			control.x = 2;
			control.y = 70;
			control.cx = 70;
			control.cy = 28;
			control.Visible = true;
			control.Enabled = true;
			return control;
		}

		/// <summary>
		/// This box starts at x 74, two units right of the Projekt box, and frames C2005 through
		/// C2008. Both lower boxes end at y 98, just above the push buttons at y 100.
		/// </summary>
		private IVbsGroupbox Create_Page1002_IVbsGroupbox_1004()
		{
			IVbsGroupbox control = FORM.Create_IVbsGroupbox("C1004");
			control.Text = "Lieferant";
			control.x = 74;
			control.y = 70;
			control.cx = -2;
			control.cy = 28;
			control.Visible = true;
			control.Enabled = true;
			return control;
		}

		/// <summary>
		/// This checkbox wires only Source and Click handlers. Unlike C2004, it has no
		/// OnGetEnabled, so nothing here changes its enabled state.
		/// </summary>
		private IVbsCheckbox Create_Page1002_IVbsCheckbox_2001()
		{
			IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2001");
			control.Text = "nur Artikel des ausgewählten Lieferanten anfragen";
			control.x = 8;
			control.y = 16;
			control.cx = 200;
			control.cy = 8;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2001);
			control.OnClick += new __OnClickHandler__(OnClick_Page1002_C2001);
			return control;
		}

		/// <summary>
		/// Unlike C2001, this checkbox also subscribes Enable_Page1002_C2004, so its enabled state
		/// is decided by that handler.
		/// </summary>
		private IVbsCheckbox Create_Page1002_IVbsCheckbox_2004()
		{
			IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2004");
			control.Text = "Null Mengen unterdrücken";
			control.x = 8;
			control.y = 28;
			control.cx = 200;
			control.cy = 8;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2004);
			control.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1002_C2004);
			control.OnClick += new __OnClickHandler__(OnClick_Page1002_C2004);
			return control;
		}

		/// <summary>
		/// Caption and geometry match Page1001's C2010, but no TextLimit is set here. It reacts to
		/// getting focus, losing focus and validation.
		/// </summary>
		private IVbsEdit Create_Page1002_IVbsEdit_2002()
		{
			IVbsEdit control = FORM.Create_IVbsEdit("C2002");
			control.Text = "Projektnummer";
			control.x = 6;
			control.y = 82;
			control.cx = 50;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2002);
			control.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Page1002_C2002);
			control.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Page1002_C2002);
			control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2002);
			return control;
		}

		/// <summary>
		/// Unlike the matching Page1001 button C2011, this one has TabStop true and stays in the
		/// tab order.
		/// </summary>
		private IVbsIconButton Create_Page1002_IVbsIconButton_2003()
		{
			IVbsIconButton control = FORM.Create_IVbsIconButton("C2003");
			control.Text = "..\\icons\\32folder.ico";
			control.x = 56;
			control.y = 82;
			control.cx = 12;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnClick += new __OnClickHandler__(OnClick_Page1002_C2003);
			return control;
		}

		/// <summary>
		/// This field is only 20 wide (x 78 to 98), so C2006 can start at 100. Neither of the two
		/// edits subscribes focus events; only their Source and Validate handlers are wired.
		/// </summary>
		private IVbsEdit Create_Page1002_IVbsEdit_2005()
		{
			IVbsEdit control = FORM.Create_IVbsEdit("C2005");
			control.Text = "LKZ";
			control.x = 78;
			control.y = 82;
			control.cx = 20;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2005);
			control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2005);
			return control;
		}

		/// <summary>
		/// This edit spans x 100 to 150, leaving two units before the C2007 icon button at 152.
		/// </summary>
		private IVbsEdit Create_Page1002_IVbsEdit_2006()
		{
			IVbsEdit control = FORM.Create_IVbsEdit("C2006");
			control.Text = "Nummer";
			control.x = 100;
			control.y = 82;
			control.cx = 50;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2006);
			control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2006);
			return control;
		}

		/// <summary>
		/// This button covers x 152 to 164, and C2008 starts at 166.
		/// </summary>
		private IVbsIconButton Create_Page1002_IVbsIconButton_2007()
		{
			IVbsIconButton control = FORM.Create_IVbsIconButton("C2007");
			control.Text = "..\\icons\\32kunde.ico";
			control.x = 152;
			control.y = 82;
			control.cx = 12;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnClick += new __OnClickHandler__(OnClick_Page1002_C2007);
			return control;
		}

		/// <summary>
		/// Like C2015, this field is disabled and out of the tab order, gets its text through its
		/// Source handler, and can only be changed by code.
		/// </summary>
		private IVbsEdit Create_Page1002_IVbsEdit_2008()
		{
			IVbsEdit control = FORM.Create_IVbsEdit("C2008");
			control.Text = "Name1";
			control.x = 166;
			control.y = 82;
			control.cx = -6;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = false;
			control.TabStop = false;
			control.BackColor = 0xE2E2D4;
			control.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2008);
			control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2008);
			return control;
		}

		/// <summary>
		/// Caption, size and position match Page1001's C2017, but a click runs
		/// OnClick_Page1002_C2009.
		/// </summary>
		private IVbsPushButton Create_Page1002_IVbsPushButton_2009()
		{
			IVbsPushButton control = FORM.Create_IVbsPushButton("C2009");
			control.Text = "Übernehmen";
			control.x = -96;
			control.y = 100;
			control.cx = 46;
			control.cy = 14;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnClick += new __OnClickHandler__(OnClick_Page1002_C2009);
			return control;
		}
	}
}
