/*
 * Builds the controls of dialog page 1013 and of the two subforms Page2015 and Page2016 for the
 * form module fm000104_code. Each Create_ method asks FORM for a control under a fixed "C" name
 * and sets its label, position, size and flags. It then subscribes handler methods of this partial
 * class for source, validation, click and enabled state, and returns the control to its caller.
 * The subform methods add their child controls one at a time. A control is created only when
 * OnBeforeCreateSubFormControl returns true, and each added control is then passed to
 * OnAfterCreateSubFormControl.
 */
#pragma warning disable 162

namespace dalririo.translated
{
    using System.Data.Common;

    using craftsBase.Interfaces;
    using craftsBase.Modules;

	// C2046(CONTROL): Edit
	// C2032(CONTROL): checkbox
	// C2033(CONTROL): checkbox
	// C2022(CONTROL): checkbox
	// C2048(CONTROL): checkbox
	// C2038(CONTROL): checkbox
	// C2034(CONTROL): checkbox
	// C2018(CONTROL): Checkbox
	// C2023(CONTROL): Checkbox
	// C2024(CONTROL): checkbox
	// C2025(CONTROL): Checkbox
	// C2026(CONTROL): Checkbox
	// C2027(CONTROL): RadioButton
	// C2028(CONTROL): RadioButton
	// C2029(CONTROL): RadioButton
	// C2030(CONTROL): RadioButton
	// C2020(CONTROL): Edit
	// C2021(CONTROL): Edit
	// C2036(CONTROL): Edit
	// C2037(CONTROL): Edit
	// C2039(CONTROL): checkbox
	// C2011(CONTROL): PushButton
	// Page2015(SUBFORM): 
	// C2001(CONTROL): SubForm: NUMMERNKREISE
	// C2002(CONTROL): PushButton
	// Page2016(SUBFORM): 
	// C2001(CONTROL): SubForm: NUMMERNKREISE
	// C2003(CONTROL): PushButton
	// C2002(CONTROL): PushButton

	public partial class fm000104_code : CVbsFormModule, Ifm000104_code
	{
		// Dialog definitions --------------------------------------------------------------------
		private IVbsEdit Create_Page1013_IVbsEdit_2046()
		{
			// C2046 is the only control in the x 178 column. Like every edit here, it subscribes
			// OnGetSource and OnValidate2 but no OnClick, while checkboxes and radio buttons
			// subscribe OnClick and no OnValidate2.
			IVbsEdit newControl = FORM.Create_IVbsEdit("C2046");
			newControl.Text = "Bestellfrist";
			newControl.x = 178;
			newControl.y = 118;
			newControl.cx = 74;
			newControl.cy = 12;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2046);
			newControl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1013_C2046);
			return newControl;
		}

		/// <summary>
		/// Checkboxes C2032, C2033 and C2022 form a column at x 136 with rows 8 units apart (144,
		/// 152, 160), each 116 wide and 8 high. The number before the colon in Text, as in "5285:",
		/// is part of the label as written.
		/// </summary>
		private IVbsCheckbox Create_Page1013_IVbsCheckbox_2032()
		{
			IVbsCheckbox newControl = FORM.Create_IVbsCheckbox("C2032");
			newControl.Text = "5285: Neuer Bestellungsdruck";
			newControl.x = 136;
			newControl.y = 144;
			newControl.cx = 116;
			newControl.cy = 8;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2032);
			newControl.OnClick += new __OnClickHandler__(OnClick_Page1013_C2032);
			return newControl;
		}

		private IVbsCheckbox Create_Page1013_IVbsCheckbox_2033()
		{
			IVbsCheckbox newControl = FORM.Create_IVbsCheckbox("C2033");
			newControl.Text = "5287: B.pos. Zuordnung nur über Art.Nr.";
			newControl.x = 136;
			newControl.y = 152;
			newControl.cx = 116;
			newControl.cy = 8;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2033);
			newControl.OnClick += new __OnClickHandler__(OnClick_Page1013_C2033);
			return newControl;
		}

		private IVbsCheckbox Create_Page1013_IVbsCheckbox_2022()
		{
			IVbsCheckbox newControl = FORM.Create_IVbsCheckbox("C2022");
			newControl.Text = "5232: Bietervergleichsmodul aktivieren";
			newControl.x = 136;
			newControl.y = 160;
			newControl.cx = 116;
			newControl.cy = 8;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2022);
			// C2022 is the only checkbox in the x 136 column that subscribes OnGetEnabled, so
			// Enable_Page1013_C2022 is wired to it on top of the Enabled = true set above.
			newControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1013_C2022);
			newControl.OnClick += new __OnClickHandler__(OnClick_Page1013_C2022);
			return newControl;
		}

		/// <summary>
		/// C2048 starts a second group at y 186, leaving a gap after row 160. C2038 and C2034
		/// follow at 194 and 202, again 8 apart.
		/// </summary>
		private IVbsCheckbox Create_Page1013_IVbsCheckbox_2048()
		{
			IVbsCheckbox newControl = FORM.Create_IVbsCheckbox("C2048");
			newControl.Text = "5254: IDS Passwort je Benutzer";
			newControl.x = 136;
			newControl.y = 186;
			newControl.cx = 116;
			newControl.cy = 8;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2048);
			newControl.OnClick += new __OnClickHandler__(OnClick_Page1013_C2048);
			return newControl;
		}

		private IVbsCheckbox Create_Page1013_IVbsCheckbox_2038()
		{
			IVbsCheckbox newControl = FORM.Create_IVbsCheckbox("C2038");
			newControl.Text = "5291: IDS Antwort debuggen";
			newControl.x = 136;
			newControl.y = 194;
			newControl.cx = 116;
			newControl.cy = 8;
			newControl.Visible = true;
			// C2038 starts disabled and no OnGetEnabled handler is subscribed for it here, unlike
			// C2022 and the archive controls below.
			newControl.Enabled = false;
			newControl.TabStop = true;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2038);
			newControl.OnClick += new __OnClickHandler__(OnClick_Page1013_C2038);
			return newControl;
		}

		private IVbsCheckbox Create_Page1013_IVbsCheckbox_2034()
		{
			IVbsCheckbox newControl = FORM.Create_IVbsCheckbox("C2034");
			newControl.Text = "5288: IDS im Beleg zulassen";
			newControl.x = 136;
			newControl.y = 202;
			newControl.cx = 116;
			newControl.cy = 8;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2034);
			newControl.OnClick += new __OnClickHandler__(OnClick_Page1013_C2034);
			return newControl;
		}

		/// <summary>
		/// The archive group at x 264 runs from y 14 to y 78 in steps of 8. That gives nine
		/// controls, five checkboxes and four radio buttons, all with the same cx of -8 and cy of
		/// 8.
		/// </summary>
		private IVbsCheckbox Create_Page1013_IVbsCheckbox_2018()
		{
			IVbsCheckbox newControl = FORM.Create_IVbsCheckbox("C2018");
			newControl.Text = "5063: Leerzeichen und Umbr. maskieren";
			newControl.x = 264;
			newControl.y = 14;
			newControl.cx = -8;
			newControl.cy = 8;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2018);
			newControl.OnClick += new __OnClickHandler__(OnClick_Page1013_C2018);
			return newControl;
		}

		private IVbsCheckbox Create_Page1013_IVbsCheckbox_2023()
		{
			IVbsCheckbox newControl = FORM.Create_IVbsCheckbox("C2023");
			newControl.Text = "5240: Archiv als Blob speichern";
			newControl.x = 264;
			newControl.y = 22;
			newControl.cx = -8;
			newControl.cy = 8;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2023);
			newControl.OnClick += new __OnClickHandler__(OnClick_Page1013_C2023);
			return newControl;
		}

		private IVbsCheckbox Create_Page1013_IVbsCheckbox_2024()
		{
			IVbsCheckbox newControl = FORM.Create_IVbsCheckbox("C2024");
			newControl.Text = "5241: Klassischer Archivordner";
			newControl.x = 264;
			newControl.y = 30;
			newControl.cx = -8;
			newControl.cy = 8;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2024);
			newControl.OnClick += new __OnClickHandler__(OnClick_Page1013_C2024);
			return newControl;
		}

		private IVbsCheckbox Create_Page1013_IVbsCheckbox_2025()
		{
			IVbsCheckbox newControl = FORM.Create_IVbsCheckbox("C2025");
			newControl.Text = "5242: Bei gleicher Prüfs. nicht archivieren";
			newControl.x = 264;
			newControl.y = 38;
			newControl.cx = -8;
			newControl.cy = 8;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2025);
			// From C2025 down to C2030, every control of the archive group subscribes
			// OnGetEnabled, while C2018, C2023 and C2024 above do not.
			newControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1013_C2025);
			newControl.OnClick += new __OnClickHandler__(OnClick_Page1013_C2025);
			return newControl;
		}

		private IVbsCheckbox Create_Page1013_IVbsCheckbox_2026()
		{
			IVbsCheckbox newControl = FORM.Create_IVbsCheckbox("C2026");
			newControl.Text = "5243: Druckvorschau autom. archivieren";
			newControl.x = 264;
			newControl.y = 46;
			newControl.cx = -8;
			newControl.cy = 8;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2026);
			newControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1013_C2026);
			newControl.OnClick += new __OnClickHandler__(OnClick_Page1013_C2026);
			return newControl;
		}

		/// <summary>
		/// The four radio buttons C2027 to C2030 share the label number 5244 and differ only in y,
		/// Text, SubType and their handlers.
		/// </summary>
		private IVbsRadioButton Create_Page1013_IVbsRadioButton_2027()
		{
			IVbsRadioButton newControl = FORM.Create_IVbsRadioButton("C2027");
			newControl.Text = "5244: Archiv niemals automatisch kürzen";
			newControl.x = 264;
			newControl.y = 54;
			newControl.cx = -8;
			newControl.cy = 8;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			// SubType repeats the entry count named in the label: 0 for the "never" option here,
			// then 20, 50 and 200 in the three buttons below.
			newControl.SubType = 0;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2027);
			newControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1013_C2027);
			newControl.OnClick += new __OnClickHandler__(OnClick_Page1013_C2027);
			return newControl;
		}

		private IVbsRadioButton Create_Page1013_IVbsRadioButton_2028()
		{
			IVbsRadioButton newControl = FORM.Create_IVbsRadioButton("C2028");
			newControl.Text = "5244: Archiv bei 20 Einträgen kürzen";
			newControl.x = 264;
			newControl.y = 62;
			newControl.cx = -8;
			newControl.cy = 8;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.SubType = 20;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2028);
			newControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1013_C2028);
			newControl.OnClick += new __OnClickHandler__(OnClick_Page1013_C2028);
			return newControl;
		}

		private IVbsRadioButton Create_Page1013_IVbsRadioButton_2029()
		{
			IVbsRadioButton newControl = FORM.Create_IVbsRadioButton("C2029");
			newControl.Text = "5244: Archiv bei 50 Einträgen kürzen";
			newControl.x = 264;
			newControl.y = 70;
			newControl.cx = -8;
			newControl.cy = 8;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.SubType = 50;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2029);
			newControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1013_C2029);
			newControl.OnClick += new __OnClickHandler__(OnClick_Page1013_C2029);
			return newControl;
		}

		private IVbsRadioButton Create_Page1013_IVbsRadioButton_2030()
		{
			IVbsRadioButton newControl = FORM.Create_IVbsRadioButton("C2030");
			newControl.Text = "5244: Archiv bei 200 Einträgen kürzen";
			newControl.x = 264;
			newControl.y = 78;
			newControl.cx = -8;
			newControl.cy = 8;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.SubType = 200;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2030);
			newControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1013_C2030);
			newControl.OnClick += new __OnClickHandler__(OnClick_Page1013_C2030);
			return newControl;
		}

		private IVbsEdit Create_Page1013_IVbsEdit_2020()
		{
			IVbsEdit newControl = FORM.Create_IVbsEdit("C2020");
			newControl.Text = "9";
			newControl.x = 306;
			newControl.y = 104;
			newControl.cx = 24;
			newControl.cy = 12;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			// C2020 is the only edit given a TextLimit, here 3, against its one-character initial
			// text "9".
			newControl.TextLimit = 3;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2020);
			newControl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1013_C2020);
			return newControl;
		}

		private IVbsEdit Create_Page1013_IVbsEdit_2021()
		{
			// C2021 sits on the same row as C2020, just to its right: 306 plus width 24 ends at
			// 330, leaving a gap of 2 before x 332.
			IVbsEdit newControl = FORM.Create_IVbsEdit("C2021");
			newControl.Text = "Tabulator";
			newControl.x = 332;
			newControl.y = 104;
			newControl.cx = 24;
			newControl.cy = 12;
			newControl.Visible = true;
			newControl.Enabled = true;
			// With TabStop false, tab navigation passes over C2021. It is the only edit here
			// excluded that way and the only one that sets a BackColor.
			newControl.TabStop = false;
			newControl.BackColor = 12632256;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2021);
			newControl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1013_C2021);
			return newControl;
		}

		private IVbsEdit Create_Page1013_IVbsEdit_2036()
		{
			// C2036 and C2037 stack at y 186 and 200, which is 14 apart for edits 12 high, level
			// with the IDS checkboxes that start at y 186.
			IVbsEdit newControl = FORM.Create_IVbsEdit("C2036");
			newControl.Text = "MR-download";
			newControl.x = 306;
			newControl.y = 186;
			newControl.cx = -6;
			newControl.cy = 12;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2036);
			newControl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1013_C2036);
			return newControl;
		}

		private IVbsEdit Create_Page1013_IVbsEdit_2037()
		{
			IVbsEdit newControl = FORM.Create_IVbsEdit("C2037");
			newControl.Text = "MR-upload";
			newControl.x = 306;
			newControl.y = 200;
			newControl.cx = -6;
			newControl.cy = 12;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2037);
			newControl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1013_C2037);
			return newControl;
		}

		private IVbsCheckbox Create_Page1013_IVbsCheckbox_2039()
		{
			// C2039 stands alone at x 262, two units left of the archive group's 264, and far
			// below it at y 262.
			IVbsCheckbox newControl = FORM.Create_IVbsCheckbox("C2039");
			newControl.Text = "5303: Vortext in telvovia übernehmen";
			newControl.x = 262;
			newControl.y = 262;
			newControl.cx = -6;
			newControl.cy = 8;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1013_C2039);
			newControl.OnClick += new __OnClickHandler__(OnClick_Page1013_C2039);
			return newControl;
		}

		private IVbsPushButton Create_Page1013_IVbsPushButton_2011()
		{
			// C2011 is the only page control with no OnGetSource handler. Its x -82, y -16, cx 80
			// and cy 14 are identical to those of button C2002 on Page2015.
			IVbsPushButton newControl = FORM.Create_IVbsPushButton("C2011");
			newControl.Text = "Standardwerte setzen";
			newControl.x = -82;
			newControl.y = -16;
			newControl.cx = 80;
			newControl.cy = 14;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			newControl.OnClick += new __OnClickHandler__(OnClick_Page1013_C2011);
			return newControl;
		}

		private ICraftsSubForm CreateSubForm_Page2015()
		{
			// A false result from OnBeforeCreateSubFormControl skips only that one control, and
			// the subform is returned even if no control was added.
			ICraftsSubForm newSubForm = FORM.Create_SubForm("Page2015");
			if (OnBeforeCreateSubFormControl(newSubForm, 2001))
			{
				// Creating, adding and reporting happen in this order, so the after-hook always
				// gets a control that is already part of newSubForm.
				var newControl = Create_Page2015_IVbsSubFormGrid_2001();
				newSubForm.AddControl(newControl);
				// OnAfterCreateSubFormControl receives the same subform and id that were passed to
				// the before-hook, plus the new control.
				OnAfterCreateSubFormControl(newSubForm, 2001, newControl);
			}
			// The button is added after the grid, so the add order is grid first, then button.
			if (OnBeforeCreateSubFormControl(newSubForm, 2002))
			{
				var newControl = Create_Page2015_IVbsPushButton_2002();
				newSubForm.AddControl(newControl);
				OnAfterCreateSubFormControl(newSubForm, 2002, newControl);
			}
			return newSubForm;
		}

		private IVbsSubFormGrid Create_Page2015_IVbsSubFormGrid_2001()
		{
			IVbsSubFormGrid newControl = FORM.Create_IVbsSubFormGrid("C2001");
			// For the grid, Text is a semicolon-separated string rather than a label. It names a
			// relative INI path, then the subform page and the control, and ends with an empty
			// field after the last semicolon.
			newControl.Text = "..\\VBS\\FM000104.INI;Page2015;C2001;";
			newControl.x = 2;
			newControl.y = 2;
			newControl.cx = -2;
			newControl.cy = -18;
			newControl.Visible = true;
			newControl.Enabled = true;
			newControl.TabStop = true;
			// TableName binds the grid to NUMMERNKREISE. CurrentKey, KeyFilterLen and InvertOrder
			// are set explicitly to 0, 0 and false before init.
			newControl.TableName = "NUMMERNKREISE";
			newControl.CurrentKey = 0;
			newControl.KeyFilterLen = 0;
			newControl.InvertOrder = false;
			// OnDesignGridLayout has no page or control in its name, unlike every other handler
			// wired in this file.
			newControl.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
			newControl.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Page2015_C2001);
			newControl.OnInsert += new __OnInsertHandler__(OnInsert_Page2015_C2001);
			newControl.OnDelete += new __OnDeleteHandler__(OnDelete_Page2015_C2001);
			newControl.OnGetSource += new __OnGetSourceHandler__(Source_Page2015_C2001);
			newControl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page2015_C2001);
			// OnAfterInit is called last, after the table settings and all six handlers are in
			// place, so it runs against the fully configured grid.
			newControl.OnAfterInit();
			return newControl;
		}

		private IVbsPushButton Create_Page2015_IVbsPushButton_2002()
		{
			IVbsPushButton newControl = FORM.Create_IVbsPushButton("C2002");
			newControl.Text = "Standardwerte setzen";
			newControl.x = -82;
			newControl.y = -16;
			newControl.cx = 80;
			newControl.cy = 14;
			newControl.Visible = true;
			// This button starts disabled, and no OnGetEnabled handler is subscribed for it here.
			newControl.Enabled = false;
			newControl.TabStop = true;
			newControl.OnClick += new __OnClickHandler__(OnClick_Page2015_C2002);
			return newControl;
		}

		private ICraftsSubForm CreateSubForm_Page2016()
		{
			// Page2016 reuses ids 2001 and 2002 from Page2015, so the before- and after-hooks can
			// tell the two apart only by the subform passed with the id.
			ICraftsSubForm newSubForm = FORM.Create_SubForm("Page2016");
			if (OnBeforeCreateSubFormControl(newSubForm, 2001))
			{
				var newControl = Create_Page2016_IVbsSubFormGrid_2001();
				newSubForm.AddControl(newControl);
				OnAfterCreateSubFormControl(newSubForm, 2001, newControl);
			}
			// Button 2003 is added before button 2002, so here the add order does not follow
			// ascending ids.
			if (OnBeforeCreateSubFormControl(newSubForm, 2003))
			{
				var newControl = Create_Page2016_IVbsPushButton_2003();
				newSubForm.AddControl(newControl);
				OnAfterCreateSubFormControl(newSubForm, 2003, newControl);
			}
			// As in every step, button 2002 is skipped if OnBeforeCreateSubFormControl returns
			// false, and the subform is still returned.
			if (OnBeforeCreateSubFormControl(newSubForm, 2002))
			{
				var newControl = Create_Page2016_IVbsPushButton_2002();
				newSubForm.AddControl(newControl);
				OnAfterCreateSubFormControl(newSubForm, 2002, newControl);
			}
			return newSubForm;
		}
	}
}
#pragma warning restore 162
