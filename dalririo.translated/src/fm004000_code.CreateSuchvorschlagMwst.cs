
/*
 * Builds controls and sub-forms for this form module, each through a FORM.Create_... factory call
 * followed by fixed text, position, size, visibility and tab settings. Event handlers of this
 * class are then attached, so the controls get their data, enabled state, validation and click or
 * change responses from those methods. Sub-form builders create a named sub-form and add each
 * control only if OnBeforeCreateSubFormControl returns true, then report it through
 * OnAfterCreateSubFormControl. Grid controls also get a table name, key settings and a shared
 * design handler, and OnAfterInit is called on each grid only after all of these are set.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;


namespace dalririo.translated
{
	public partial class fm004000_code : CVbsFormModule, global::dalririo.translated.Ifm004000_code
	{
		#region Formularsteuerung
		/// <summary>
		/// Returns a configured edit control with ID C2004; the caller decides where it is added.
		/// It spans x 50 to 114 (50 + 64), which is exactly where the search icon button C2005
		/// begins.
		/// </summary>
		private IVbsEdit Create_TextDebugS_IVbsEdit_2004()
		{
			IVbsEdit c2004 = FORM.Create_IVbsEdit("C2004");
			c2004.Text = "TxtNr";
			c2004.x = 50;
			c2004.y = 56;
			c2004.cx = 64;
			c2004.cy = 12;
			c2004.Visible = true;
			c2004.Enabled = true;
			c2004.TabStop = true;
			// Input is limited to 20 characters here, in addition to any check made by the
			// validation handler attached below.
			c2004.TextLimit = 20;

			// Four handlers are attached: a data source, an enabled-state query, validation and
			// properties, so the edit takes its value and checks from them rather than from the
			// placeholder text set above.
			c2004.OnGetSource += new __OnGetSourceHandler__(Source_TextDebugS_C2004);
			c2004.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebugS_C2004);
			c2004.OnValidate2 += new __OnValidate2Handler__(OnValidate_TextDebugS_C2004);
			c2004.OnProperties += new __OnPropertiesHandler__(OnProperties_TextDebugS_C2004);

			return c2004;
		}

		/// <summary>
		/// The 12 by 12 icon button sits at x 114, right after the edit, so together they end at x
		/// 126, the same right edge as combobox C2006 (50 + 76).
		/// </summary>
		private IVbsIconButton Create_TextDebugS_IVbsIconButton_2005()
		{
			IVbsIconButton c2005 = FORM.Create_IVbsIconButton("C2005");
			c2005.Text = @"..\icons\32search.ico";
			c2005.x = 114;
			c2005.y = 56;
			c2005.cx = 12;
			c2005.cy = 12;
			c2005.Visible = true;
			c2005.Enabled = true;
			c2005.TabStop = true;

			// The button only has enabled-state and click handlers and no data source, so it holds
			// no value of its own.
			c2005.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebugS_C2005);
			c2005.OnClick += new __OnClickHandler__(OnClick_TextDebugS_C2005);

			return c2005;
		}

		/// <summary>
		/// It shares the edit's x of 50 and sits at y 70, 14 units below the edit's y of 56 (its
		/// height 12 plus a 2-unit gap).
		/// </summary>
		private IVbsCombobox Create_TextDebugS_IVbsCombobox_2006()
		{
			IVbsCombobox c2006 = FORM.Create_IVbsCombobox("C2006");
			c2006.Text = "Druckfolge";
			c2006.x = 50;
			c2006.y = 70;
			c2006.cx = 76;
			c2006.cy = 200;
			c2006.Visible = true;
			c2006.Enabled = true;
			c2006.TabStop = true;

			c2006.OnGetSource += new __OnGetSourceHandler__(Source_TextDebugS_C2006);
			c2006.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebugS_C2006);
			c2006.OnChange += new __OnChangeHandler__(OnChange_TextDebugS_C2006);

			return c2006;
		}

		/// <summary>
		/// The four checkboxes C2007 to C2010 are stacked at y 86, 94, 102 and 110; each is 8 high,
		/// so they touch with no gap, and each spans x 5 to 126.
		/// </summary>
		private IVbsCheckbox Create_TextDebugS_IVbsCheckbox_2007()
		{
			IVbsCheckbox c2007 = FORM.Create_IVbsCheckbox("C2007");
			c2007.Text = "Leerzeile vor Beginn der Position";
			c2007.x = 5;
			c2007.y = 86;
			c2007.cx = 121;
			c2007.cy = 8;
			c2007.Visible = true;
			c2007.Enabled = true;
			c2007.TabStop = true;
			c2007.TextAtLeft = true;

			// Each checkbox gets a source, an enabled-state handler and a click handler, so its
			// checked state is read from and written back through those methods.
			c2007.OnGetSource += new __OnGetSourceHandler__(Source_TextDebugS_C2007);
			c2007.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebugS_C2007);
			c2007.OnClick += new __OnClickHandler__(OnClick_TextDebugS_C2007);

			return c2007;
		}

		private IVbsCheckbox Create_TextDebugS_IVbsCheckbox_2008()
		{
			IVbsCheckbox c2008 = FORM.Create_IVbsCheckbox("C2008");
			c2008.Text = "Immer auf neuer Seite beginnen";
			c2008.x = 5;
			c2008.y = 94;
			c2008.cx = 121;
			c2008.cy = 8;
			c2008.Visible = true;
			c2008.Enabled = true;
			c2008.TabStop = true;
			c2008.TextAtLeft = true;

			c2008.OnGetSource += new __OnGetSourceHandler__(Source_TextDebugS_C2008);
			c2008.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebugS_C2008);
			c2008.OnClick += new __OnClickHandler__(OnClick_TextDebugS_C2008);

			return c2008;
		}

		private IVbsCheckbox Create_TextDebugS_IVbsCheckbox_2009()
		{
			IVbsCheckbox c2009 = FORM.Create_IVbsCheckbox("C2009");
			c2009.Text = "Platzhalter im Text interpretieren";
			c2009.x = 5;
			c2009.y = 102;
			c2009.cx = 121;
			c2009.cy = 8;
			c2009.Visible = true;
			c2009.Enabled = true;
			c2009.TabStop = true;
			c2009.TextAtLeft = true;

			c2009.OnGetSource += new __OnGetSourceHandler__(Source_TextDebugS_C2009);
			c2009.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebugS_C2009);
			c2009.OnClick += new __OnClickHandler__(OnClick_TextDebugS_C2009);

			return c2009;
		}

		private IVbsCheckbox Create_TextDebugS_IVbsCheckbox_2010()
		{
			IVbsCheckbox c2010 = FORM.Create_IVbsCheckbox("C2010");
			c2010.Text = "Langtext aus Rechnungsform holen";
			c2010.x = 5;
			c2010.y = 110;
			c2010.cx = 121;
			c2010.cy = 8;
			c2010.Visible = true;
			c2010.Enabled = true;
			c2010.TabStop = true;
			c2010.TextAtLeft = true;

			c2010.OnGetSource += new __OnGetSourceHandler__(Source_TextDebugS_C2010);
			c2010.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebugS_C2010);
			c2010.OnClick += new __OnClickHandler__(OnClick_TextDebugS_C2010);

			return c2010;
		}

		/// <summary>
		/// Width and height are stored exactly as given, including the negative cx of -152; no
		/// check or conversion happens here.
		/// </summary>
		private IVbsCombobox Create_TextDebugS_IVbsCombobox_2011()
		{
			IVbsCombobox c2011 = FORM.Create_IVbsCombobox("C2011");
			c2011.Text = "alle Textarten";
			c2011.x = 136;
			c2011.y = 12;
			c2011.cx = -152;
			c2011.cy = 100;
			c2011.Visible = true;
			c2011.Enabled = true;
			c2011.TabStop = true;

			c2011.OnGetSource += new __OnGetSourceHandler__(Source_TextDebugS_C2011);
			// Unlike the other comboboxes, this one has no OnGetEnabled handler, only a source and
			// a change handler.
			c2011.OnChange += new __OnChangeHandler__(OnChange_TextDebugS_C2011);

			return c2011;
		}

		/// <summary>
		/// The text box has handlers for its source and for gaining and losing focus, but none for
		/// validation; any checks on its text are left to those focus handlers.
		/// </summary>
		private IVbsTextBox Create_TextDebugS_IVbsTextBox_2012()
		{
			IVbsTextBox c2012 = FORM.Create_IVbsTextBox("C2012");
			c2012.Text = "Textbox";
			c2012.x = 132;
			c2012.y = 28;
			c2012.cx = -148;
			c2012.cy = -2;
			c2012.Visible = true;
			c2012.Enabled = true;
			c2012.TabStop = true;

			c2012.OnGetSource += new __OnGetSourceHandler__(Source_TextDebugS_C2012);
			c2012.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_TextDebugS_C2012);
			c2012.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_TextDebugS_C2012);

			return c2012;
		}

		/// <summary>
		/// The grid's Text is a semicolon-separated string made of an INI file path, the sub-form
		/// name and the control ID, in that order.
		/// </summary>
		private IVbsSubFormGrid Create_TextDebugS_IVbsSubFormGrid_2013()
		{
			IVbsSubFormGrid c2013 = FORM.Create_IVbsSubFormGrid("C2013");
			c2013.Text = @"..\VBS\FM004000.INI;TextDebugS;C2013;";
			c2013.x = -146;
			c2013.y = 2;
			c2013.cx = -2;
			c2013.cy = -2;
			c2013.Visible = true;
			c2013.Enabled = true;
			c2013.TabStop = true;

			// The grid reads rows from table BELPOSDIMENSION, with current key 0, key filter
			// length 24 and order not inverted.
			c2013.TableName = "BELPOSDIMENSION";
			c2013.CurrentKey = 0;
			c2013.KeyFilterLen = 24;
			c2013.InvertOrder = false;

			// OnDesignGridLayout is the same design handler used by every grid built here; the
			// other handlers are specific to this grid.
			c2013.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
			c2013.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_TextDebugS_C2013);
			c2013.OnInsert += new __OnInsertHandler__(OnInsert_TextDebugS_C2013);
			c2013.OnDelete += new __OnDeleteHandler__(OnDelete_TextDebugS_C2013);

			c2013.OnGetSource += new __OnGetSourceHandler__(Source_TextDebugS_C2013);
			c2013.OnClick += new __OnDblClickHandler__(OnClick_TextDebugS_C2013);
			c2013.OnValidate2 += new __OnValidate2Handler__(OnValidate_TextDebugS_C2013);
			c2013.OnProperties += new __OnPropertiesHandler__(OnProperties_TextDebugS_C2013);

			// Called after the table settings and all subscriptions, so if initialisation raises
			// any of these events, the handlers are already attached.
			c2013.OnAfterInit();

			return c2013;
		}
		#endregion

		#region SubFormular ICraftsSubForm Suchvorschlag
		/// <summary>
		/// Creates the sub-form and adds up to six controls; any one whose
		/// OnBeforeCreateSubFormControl call returns false is neither built, added nor passed to
		/// OnAfterCreateSubFormControl.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Suchvorschlag()
		{
			ICraftsSubForm SubSuchvorschlag = FORM.Create_SubForm("Suchvorschlag");

			// The numeric ID passed to the before and after hooks matches the control name built
			// by the factory, for example 2001 and C2001.
			if (OnBeforeCreateSubFormControl(SubSuchvorschlag, 2001))
			{
				IVbsTextBox c2001 = Create_Suchvorschlag_IVbsTextBox_2001();
				SubSuchvorschlag.AddControl(c2001);
				OnAfterCreateSubFormControl(SubSuchvorschlag, 2001, c2001);
			}

			if (OnBeforeCreateSubFormControl(SubSuchvorschlag, 2002))
			{
				IVbsCombobox c2002 = Create_Suchvorschlag_IVbsCombobox_2002();
				SubSuchvorschlag.AddControl(c2002);
				OnAfterCreateSubFormControl(SubSuchvorschlag, 2002, c2002);
			}

			if (OnBeforeCreateSubFormControl(SubSuchvorschlag, 2003))
			{
				IVbsEdit c2003 = Create_Suchvorschlag_IVbsEdit_2003();
				SubSuchvorschlag.AddControl(c2003);
				OnAfterCreateSubFormControl(SubSuchvorschlag, 2003, c2003);
			}
			
			if (OnBeforeCreateSubFormControl(SubSuchvorschlag, 2004))
			{
				IVbsIconButton c2004 = Create_Suchvorschlag_IVbsIconButton_2004();
				SubSuchvorschlag.AddControl(c2004);
				OnAfterCreateSubFormControl(SubSuchvorschlag, 2004, c2004);
			}

			// The grid with ID 2006 is added before the push button with ID 2005, so the
			// AddControl order follows these calls rather than the IDs.
			if (OnBeforeCreateSubFormControl(SubSuchvorschlag, 2006))
			{
				IVbsSubFormGrid c2006 = Create_Suchvorschlag_IVbsSubFormGrid_2006();
				SubSuchvorschlag.AddControl(c2006);
				OnAfterCreateSubFormControl(SubSuchvorschlag, 2006, c2006);
			}

			if (OnBeforeCreateSubFormControl(SubSuchvorschlag, 2005))
			{
				IVbsPushButton c2005 = Create_Suchvorschlag_IVbsPushButton_2005();
				SubSuchvorschlag.AddControl(c2005);
				OnAfterCreateSubFormControl(SubSuchvorschlag, 2005, c2005);
			}
			return SubSuchvorschlag;
		}

		/// <summary>
		/// Spans x 2 to 242 (2 + 240), the same right edge as the search icon (230 + 12), and
		/// starts at y 18 beneath the search row.
		/// </summary>
		private IVbsTextBox Create_Suchvorschlag_IVbsTextBox_2001()
		{
			IVbsTextBox c2001 = FORM.Create_IVbsTextBox("C2001");
			c2001.Text = "Textbox";
			c2001.x = 2;
			c2001.y = 18;
			c2001.cx = 240;
			c2001.cy = -2;
			c2001.Visible = true;
			c2001.Enabled = true;
			c2001.TabStop = true;

			c2001.OnGetSource += new __OnGetSourceHandler__(Source_Suchvorschlag_C2001);
			c2001.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Suchvorschlag_C2001);
			c2001.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Suchvorschlag_C2001);
			c2001.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Suchvorschlag_C2001);

			return c2001;
		}

		/// <summary>
		/// The combobox takes x 2 to 52, leaving a 2-unit gap before the search edit at x 54; it
		/// has both click and change handlers.
		/// </summary>
		private IVbsCombobox Create_Suchvorschlag_IVbsCombobox_2002()
		{
			IVbsCombobox c2002 = FORM.Create_IVbsCombobox("C2002");
			c2002.Text = "Combobox";
			c2002.x = 2;
			c2002.y = 2;
			c2002.cx = 50;
			c2002.cy = 140;
			c2002.Visible = true;
			c2002.Enabled = true;
			c2002.TabStop = true;

			c2002.OnGetSource += new __OnGetSourceHandler__(Source_Suchvorschlag_C2002);
			c2002.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Suchvorschlag_C2002);
			c2002.OnClick += new __OnClickHandler__(OnClick_Suchvorschlag_C2002);
			c2002.OnChange += new __OnChangeHandler__(OnChange_Suchvorschlag_C2002);

			return c2002;
		}

		/// <summary>
		/// The search terms edit spans x 54 to 228 (54 + 174), 2 units before the icon button at x
		/// 230.
		/// </summary>
		private IVbsEdit Create_Suchvorschlag_IVbsEdit_2003()
		{
			IVbsEdit c2003 = FORM.Create_IVbsEdit("C2003");
			c2003.Text = "Suchbegriffe";
			c2003.x = 54;
			c2003.y = 2;
			c2003.cx = 174;
			c2003.cy = 12;
			c2003.Visible = true;
			c2003.Enabled = true;
			c2003.TabStop = true;

			c2003.OnGetSource += new __OnGetSourceHandler__(Source_Suchvorschlag_C2003);
			c2003.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Suchvorschlag_C2003);
			c2003.OnChange += new __OnChangeHandler__(OnChange_Suchvorschlag_C2003);

			return c2003;
		}

		/// <summary>
		/// Same icon and size as C2005 of the TextDebugS group, but placed at x 230, y 2 at the end
		/// of the search row.
		/// </summary>
		private IVbsIconButton Create_Suchvorschlag_IVbsIconButton_2004()
		{
			IVbsIconButton c2004 = FORM.Create_IVbsIconButton("C2004");
			c2004.Text = @"..\icons\32search.ico";
			c2004.x = 230;
			c2004.y = 2;
			c2004.cx = 12;
			c2004.cy = 12;



			c2004.Visible = true;
			c2004.Enabled = true;
			c2004.TabStop = true;

			c2004.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Suchvorschlag_C2004);
			c2004.OnClick += new __OnClickHandler__(OnClick_Suchvorschlag_C2004);

			return c2004;
		}

		/// <summary>
		/// Placed at x 244, 2 units right of the 242 edge of the search controls, and bound to
		/// table STAMMPOSITIONEN with key filter length 20.
		/// </summary>
		private IVbsSubFormGrid Create_Suchvorschlag_IVbsSubFormGrid_2006()
		{
			IVbsSubFormGrid c2006 = FORM.Create_IVbsSubFormGrid("C2006");
			c2006.Text = @"..\VBS\FM004000.INI;Suchvorschlag;C2006;";
			c2006.x = 244;
			c2006.y = 2;
			c2006.cx = -2;
			c2006.cy = -2;
			c2006.Visible = true;
			c2006.Enabled = true;
			c2006.TabStop = true;

			c2006.TableName = "STAMMPOSITIONEN";
			c2006.CurrentKey = 0;
			c2006.KeyFilterLen = 20;
			c2006.InvertOrder = false;

			c2006.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
			c2006.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Suchvorschlag_C2006);
			c2006.OnInsert += new __OnInsertHandler__(OnInsert_Suchvorschlag_C2006);
			c2006.OnDelete += new __OnDeleteHandler__(OnDelete_Suchvorschlag_C2006);

			// Besides the source, click and validation handlers this grid also has an
			// enabled-state handler, which the other grids here lack.
			c2006.OnGetSource += new __OnGetSourceHandler__(Source_Suchvorschlag_C2006);
			c2006.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Suchvorschlag_C2006);
			c2006.OnClick += new __OnDblClickHandler__(OnClick_Suchvorschlag_C2006);
			c2006.OnValidate2 += new __OnValidate2Handler__(OnValidate_Suchvorschlag_C2006);

			c2006.OnAfterInit();

			return c2006;
		}

		/// <summary>
		/// The button is created hidden and left out of tab navigation, while still enabled and
		/// wired to a click handler; nothing here makes it visible.
		/// </summary>
		private IVbsPushButton Create_Suchvorschlag_IVbsPushButton_2005()
		{
			IVbsPushButton c2005 = FORM.Create_IVbsPushButton("C2005");
			c2005.Text = "Daten Uebernehmen";
			c2005.x = 168;
			c2005.y = 16;
			c2005.cx = 46;
			c2005.cy = 14;
			c2005.Visible = false;
			c2005.Enabled = true;
			c2005.TabStop = false;

			c2005.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Suchvorschlag_C2005);
			c2005.OnClick += new __OnClickHandler__(OnClick_Suchvorschlag_C2005);

			return c2005;
		}
		#endregion

		#region SubFormular ICraftsSubForm MwstSplit
		/// <summary>
		/// Builds a sub-form holding one grid, added only if the before-create hook allows control
		/// 2001.
		/// </summary>
		private ICraftsSubForm CreateSubForm_MwstSplit()
		{
			ICraftsSubForm SubMwstSplit = FORM.Create_SubForm("MwstSplit");

			if (OnBeforeCreateSubFormControl(SubMwstSplit, 2001))
			{
				IVbsSubFormGrid c2001 = Create_MwstSplit_IVbsSubFormGrid_2001();
				SubMwstSplit.AddControl(c2001);
				OnAfterCreateSubFormControl(SubMwstSplit, 2001, c2001);
			}

			return SubMwstSplit;
		}

		/// <summary>
		/// Grid bound to table TMPBELPOSMWSTSPLIT with key filter length 24, placed at x 2, y 2; it
		/// has source and validation handlers but no click handler.
		/// </summary>
		private IVbsSubFormGrid Create_MwstSplit_IVbsSubFormGrid_2001()
		{
			IVbsSubFormGrid c2001 = FORM.Create_IVbsSubFormGrid("C2001");
			c2001.Text = @"..\VBS\FM004000.INI;MwstSplit;C2001;";
			c2001.x = 2;
			c2001.y = 2;
			c2001.cx = -2;
			c2001.cy = -2;
			c2001.Visible = true;
			c2001.Enabled = true;
			c2001.TabStop = true;

			c2001.TableName = "TMPBELPOSMWSTSPLIT";
			c2001.CurrentKey = 0;
			c2001.KeyFilterLen = 24;
			c2001.InvertOrder = false;

			c2001.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
			c2001.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_MwstSplit_C2001);
			c2001.OnInsert += new __OnInsertHandler__(OnInsert_MwstSplit_C2001);
			c2001.OnDelete += new __OnDeleteHandler__(OnDelete_MwstSplit_C2001);

			c2001.OnGetSource += new __OnGetSourceHandler__(Source_MwstSplit_C2001);
			c2001.OnValidate2 += new __OnValidate2Handler__(OnValidate_MwstSplit_C2001);

			c2001.OnAfterInit();

			return c2001;
		}
		#endregion

		#region SubFormular ICraftsSubForm MwstTotals
		/// <summary>
		/// Same single-grid pattern as the MwstSplit sub-form, using its own grid factory.
		/// </summary>
		private ICraftsSubForm CreateSubForm_MwstTotals()
		{
			ICraftsSubForm SubMwstTotals = FORM.Create_SubForm("MwstTotals");

			if (OnBeforeCreateSubFormControl(SubMwstTotals, 2001))
			{
				IVbsSubFormGrid c2001 = Create_MwstTotals_IVbsSubFormGrid_2001();
				SubMwstTotals.AddControl(c2001);
				OnAfterCreateSubFormControl(SubMwstTotals, 2001, c2001);
			}

			return SubMwstTotals;
		}

		/// <summary>
		/// Grid bound to table TMPBELEGMWSTSUMMEN; its key filter length is 18, shorter than the 24
		/// of the MwstSplit grid.
		/// </summary>
		private IVbsSubFormGrid Create_MwstTotals_IVbsSubFormGrid_2001()
		{
			IVbsSubFormGrid c2001 = FORM.Create_IVbsSubFormGrid("C2001");
			c2001.Text = @"..\VBS\FM004000.INI;MwstTotals;C2001;";
			c2001.x = 2;
			c2001.y = 2;
			c2001.cx = -2;
			c2001.cy = -2;
			c2001.Visible = true;
			c2001.Enabled = true;
			c2001.TabStop = true;

			c2001.TableName = "TMPBELEGMWSTSUMMEN";
			c2001.CurrentKey = 0;
			c2001.KeyFilterLen = 18;
			c2001.InvertOrder = false;

			c2001.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
			c2001.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_MwstTotals_C2001);
			c2001.OnInsert += new __OnInsertHandler__(OnInsert_MwstTotals_C2001);
			c2001.OnDelete += new __OnDeleteHandler__(OnDelete_MwstTotals_C2001);

			c2001.OnGetSource += new __OnGetSourceHandler__(Source_MwstTotals_C2001);
			c2001.OnValidate2 += new __OnValidate2Handler__(OnValidate_MwstTotals_C2001);

			c2001.OnAfterInit();

			return c2001;
		}
		#endregion

		#region SubFormular ICraftsSubForm MWStKennzeichen
		/// <summary>
		/// Same single-grid pattern again: control 2001 is created, added and reported only when
		/// the before-create hook returns true, and the sub-form is returned either way.
		/// </summary>
		private ICraftsSubForm CreateSubForm_MWStKennzeichen()
		{
			ICraftsSubForm SubMWStKennzeichen = FORM.Create_SubForm("MWStKennzeichen");

			if (OnBeforeCreateSubFormControl(SubMWStKennzeichen, 2001))
			{
				IVbsSubFormGrid c2001 = Create_MWStKennzeichen_IVbsSubFormGrid_2001();
				SubMWStKennzeichen.AddControl(c2001);
				OnAfterCreateSubFormControl(SubMWStKennzeichen, 2001, c2001);
			}

			return SubMWStKennzeichen;
		}
		#endregion
	}
}
