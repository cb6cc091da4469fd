/*
 * Builds several tabbed subforms for this form module and the controls on them. Each
 * CreateSubForm_PageNNNN method asks FORM for a named subform and walks a fixed list of control
 * ids. For each id it asks OnBeforeCreateSubFormControl, then calls the matching Create_ factory,
 * adds the result and reports it through OnAfterCreateSubFormControl. The factories ask FORM for
 * an instance by control name, set text, position, size and flags, and wire its events to handlers
 * of this partial class named after page and control. Grid factories also bind a table, a key
 * number and a key filter length, and end with OnAfterInit.
 */
using craftsBase;



namespace dalririo.translated
{
	public partial class fm000052_code: craftsBase.Modules.CVbsFormModule, Ifm000052_code
	{
		/// <summary>
		/// Builds the single grid for Page1016, bound to BESTELLKOPF. It is the only grid in this
		/// file that also wires handlers for gaining and losing focus.
		/// </summary>
		private craftsBase.Interfaces.IVbsSubFormGrid Create_Page1016_IVbsSubFormGrid_2001()
		{
			// The control name C2001 recurs in the grids of Pages 1016 to 1021; their Text strings
			// differ in the page field.
			craftsBase.Interfaces.IVbsSubFormGrid _Result_ = FORM.Create_IVbsSubFormGrid("C2001");
			// Text is a semicolon-separated string holding a relative INI path, the page section
			// and a control entry, with a trailing semicolon.
			_Result_.Text = @"..\VBS\FM000052.INI;Page1016;C2001;";
			_Result_.x = 2;
			_Result_.y = 2;
			_Result_.cx = -2;
			_Result_.cy = -2;
			_Result_.Visible = true;
			_Result_.Enabled = true;
			_Result_.TabStop = true;
			_Result_.TableName = @"BESTELLKOPF";
			// CurrentKey and KeyFilterLen are set separately for each grid. Here both are 2, while
			// the other grids in this file use key 1 or 5 with lengths 8, 15 or 16.
			_Result_.CurrentKey = 2;
			_Result_.KeyFilterLen = 2;
			_Result_.InvertOrder = false;
			// The shared OnDesignGridLayout handler is attached to all six grids in this file. The
			// remaining events go to handlers named for page and control, so a change to one
			// page's behavior belongs in that page's own handlers.
			_Result_.OnDesign += OnDesignGridLayout;
			_Result_.OnCalcUserColumn += CalcUserCol_Page1016_C2001;
			_Result_.OnInsert += OnInsert_Page1016_C2001;
			_Result_.OnDelete += OnDelete_Page1016_C2001;
			_Result_.OnGetSource += Source_Page1016_C2001;
			_Result_.OnClick += OnClick_Page1016_C2001;
			_Result_.OnSetFocus += OnSetFocus_Page1016_C2001;
			_Result_.OnKillFocus += OnKillFocus_Page1016_C2001;
			_Result_.OnValidate2 += OnValidate_Page1016_C2001;
			// OnAfterInit runs only after every property and handler above is assigned, so any
			// handler it triggers already sees the table, key settings and subscriptions. Place
			// new assignments above this call.
			_Result_.OnAfterInit();
			return _Result_;
		}

		/// <summary>
		/// Assembles Page1017 with two grids. A control is built only when
		/// OnBeforeCreateSubFormControl returns true for its id. Otherwise the factory is not
		/// called, nothing is added and OnAfterCreateSubFormControl is skipped for that id.
		/// </summary>
		private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1017()
		{
			craftsBase.Interfaces.ICraftsSubForm _Base_ = FORM.Create_SubForm("Page1017");
			if (OnBeforeCreateSubFormControl(_Base_, 2001))
			{
				craftsBase.Interfaces.IVbsSubFormGrid _Ctrl_ = Create_Page1017_IVbsSubFormGrid_2001();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 2001, _Ctrl_);
			}
			// This check is independent of the first, so vetoing 2001 does not stop 2003 from
			// being built.
			if (OnBeforeCreateSubFormControl(_Base_, 2003))
			{
				craftsBase.Interfaces.IVbsSubFormGrid _Ctrl_ = Create_Page1017_IVbsSubFormGrid_2003();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 2003, _Ctrl_);
			}
			// The subform is returned even when every control was vetoed, and then it holds no
			// grid.
			return _Base_;
		}

		/// <summary>
		/// Left grid of Page1017, bound to TMPOBJEKTEANLAGEN with key 1 and filter length 15. It is
		/// the only grid here that subscribes OnChange.
		/// </summary>
		private craftsBase.Interfaces.IVbsSubFormGrid Create_Page1017_IVbsSubFormGrid_2001()
		{
			craftsBase.Interfaces.IVbsSubFormGrid _Result_ = FORM.Create_IVbsSubFormGrid("C2001");
			_Result_.Text = @"..\VBS\FM000052.INI;Page1017;C2001;";
			_Result_.x = 2;
			_Result_.y = 2;
			// cx is a fixed 302 instead of -2. With x at 2 the grid ends at 304, two units before
			// C2003 starts at x 306.
			_Result_.cx = 302;
			_Result_.cy = -2;
			_Result_.Visible = true;
			_Result_.Enabled = true;
			_Result_.TabStop = true;
			_Result_.TableName = @"TMPOBJEKTEANLAGEN";
			_Result_.CurrentKey = 1;
			_Result_.KeyFilterLen = 15;
			_Result_.InvertOrder = false;
			_Result_.OnDesign += OnDesignGridLayout;
			_Result_.OnCalcUserColumn += CalcUserCol_Page1017_C2001;
			_Result_.OnInsert += OnInsert_Page1017_C2001;
			_Result_.OnDelete += OnDelete_Page1017_C2001;
			_Result_.OnGetSource += Source_Page1017_C2001;
			_Result_.OnClick += OnClick_Page1017_C2001;
			_Result_.OnValidate2 += OnValidate_Page1017_C2001;
			_Result_.OnChange += OnChange_Page1017_C2001;
			_Result_.OnAfterInit();
			return _Result_;
		}

		/// <summary>
		/// Right grid of Page1017, bound to WARTUNGSAUFTRAEGE with key 1 and filter length 8.
		/// Page1019 shows the same table with key 5 and length 16.
		/// </summary>
		private craftsBase.Interfaces.IVbsSubFormGrid Create_Page1017_IVbsSubFormGrid_2003()
		{
			craftsBase.Interfaces.IVbsSubFormGrid _Result_ = FORM.Create_IVbsSubFormGrid("C2003");
			_Result_.Text = @"..\VBS\FM000052.INI;Page1017;C2003;";
			// Keep x 306 in step with C2001: its x plus cx (2 + 302 = 304) plus the two-unit gap.
			// Widening the left grid without moving this one makes the two overlap.
			_Result_.x = 306;
			_Result_.y = 2;
			_Result_.cx = -2;
			_Result_.cy = -2;
			_Result_.Visible = true;
			_Result_.Enabled = true;
			_Result_.TabStop = true;
			_Result_.TableName = @"WARTUNGSAUFTRAEGE";
			_Result_.CurrentKey = 1;
			_Result_.KeyFilterLen = 8;
			_Result_.InvertOrder = false;
			_Result_.OnDesign += OnDesignGridLayout;
			_Result_.OnCalcUserColumn += CalcUserCol_Page1017_C2003;
			_Result_.OnInsert += OnInsert_Page1017_C2003;
			_Result_.OnDelete += OnDelete_Page1017_C2003;
			_Result_.OnGetSource += Source_Page1017_C2003;
			_Result_.OnClick += OnClick_Page1017_C2003;
			_Result_.OnValidate2 += OnValidate_Page1017_C2003;
			_Result_.OnAfterInit();
			return _Result_;
		}

		/// <summary>
		/// Assembles Page1018 with one grid, using the same sequence as the other pages: check the
		/// id, build, add, then notify.
		/// </summary>
		private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1018()
		{
			craftsBase.Interfaces.ICraftsSubForm _Base_ = FORM.Create_SubForm("Page1018");
			if (OnBeforeCreateSubFormControl(_Base_, 2001))
			{
				craftsBase.Interfaces.IVbsSubFormGrid _Ctrl_ = Create_Page1018_IVbsSubFormGrid_2001();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 2001, _Ctrl_);
			}
			return _Base_;
		}

		/// <summary>
		/// Grid for Page1018 on KUNDENLIZENZEN. It subscribes OnPrint and OnProperties and wires no
		/// OnDelete, OnClick or OnChange handler, so this factory routes those events to no
		/// page-specific code.
		/// </summary>
		private craftsBase.Interfaces.IVbsSubFormGrid Create_Page1018_IVbsSubFormGrid_2001()
		{
			craftsBase.Interfaces.IVbsSubFormGrid _Result_ = FORM.Create_IVbsSubFormGrid("C2001");
			_Result_.Text = @"..\VBS\FM000052.INI;Page1018;C2001;";
			_Result_.x = 2;
			_Result_.y = 2;
			_Result_.cx = -2;
			_Result_.cy = -2;
			_Result_.Visible = true;
			_Result_.Enabled = true;
			_Result_.TabStop = true;
			_Result_.TableName = @"KUNDENLIZENZEN";
			_Result_.CurrentKey = 1;
			_Result_.KeyFilterLen = 15;
			_Result_.InvertOrder = false;
			_Result_.OnDesign += OnDesignGridLayout;
			_Result_.OnCalcUserColumn += CalcUserCol_Page1018_C2001;
			_Result_.OnInsert += OnInsert_Page1018_C2001;
			_Result_.OnPrint += OnPrint_Page1018_C2001;
			_Result_.OnGetSource += Source_Page1018_C2001;
			_Result_.OnValidate2 += OnValidate_Page1018_C2001;
			_Result_.OnProperties += OnProperties_Page1018_C2001;
			_Result_.OnAfterInit();
			return _Result_;
		}

		/// <summary>
		/// Assembles Page1019 with its single grid under id 2001.
		/// </summary>
		private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1019()
		{
			craftsBase.Interfaces.ICraftsSubForm _Base_ = FORM.Create_SubForm("Page1019");
			if (OnBeforeCreateSubFormControl(_Base_, 2001))
			{
				craftsBase.Interfaces.IVbsSubFormGrid _Ctrl_ = Create_Page1019_IVbsSubFormGrid_2001();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 2001, _Ctrl_);
			}
			return _Base_;
		}

		/// <summary>
		/// Page1019 grid on WARTUNGSAUFTRAEGE, the table of Page1017's C2003, but with key 5 and
		/// filter length 16 instead of key 1 and length 8.
		/// </summary>
		private craftsBase.Interfaces.IVbsSubFormGrid Create_Page1019_IVbsSubFormGrid_2001()
		{
			craftsBase.Interfaces.IVbsSubFormGrid _Result_ = FORM.Create_IVbsSubFormGrid("C2001");
			_Result_.Text = @"..\VBS\FM000052.INI;Page1019;C2001;";
			_Result_.x = 2;
			_Result_.y = 2;
			_Result_.cx = -2;
			_Result_.cy = -2;
			_Result_.Visible = true;
			_Result_.Enabled = true;
			_Result_.TabStop = true;
			_Result_.TableName = @"WARTUNGSAUFTRAEGE";
			_Result_.CurrentKey = 5;
			_Result_.KeyFilterLen = 16;
			_Result_.InvertOrder = false;
			_Result_.OnDesign += OnDesignGridLayout;
			_Result_.OnCalcUserColumn += CalcUserCol_Page1019_C2001;
			_Result_.OnInsert += OnInsert_Page1019_C2001;
			_Result_.OnDelete += OnDelete_Page1019_C2001;
			_Result_.OnGetSource += Source_Page1019_C2001;
			_Result_.OnClick += OnClick_Page1019_C2001;
			_Result_.OnValidate2 += OnValidate_Page1019_C2001;
			_Result_.OnAfterInit();
			return _Result_;
		}

		/// <summary>
		/// Assembles Page1021 with its single grid under id 2001.
		/// </summary>
		private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1021()
		{
			craftsBase.Interfaces.ICraftsSubForm _Base_ = FORM.Create_SubForm("Page1021");
			if (OnBeforeCreateSubFormControl(_Base_, 2001))
			{
				craftsBase.Interfaces.IVbsSubFormGrid _Ctrl_ = Create_Page1021_IVbsSubFormGrid_2001();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 2001, _Ctrl_);
			}
			return _Base_;
		}

		/// <summary>
		/// Page1021 grid on OCVENDOR with key 1 and filter length 15. Like Page1018 it wires
		/// OnProperties, and it also keeps OnDelete and OnClick.
		/// </summary>
		private craftsBase.Interfaces.IVbsSubFormGrid Create_Page1021_IVbsSubFormGrid_2001()
		{
			craftsBase.Interfaces.IVbsSubFormGrid _Result_ = FORM.Create_IVbsSubFormGrid("C2001");
			// The third field here is C2001Vendor, not the bare control name C2001 that ends the
			// other grids' Text strings.
			_Result_.Text = @"..\VBS\FM000052.INI;Page1021;C2001Vendor;";
			_Result_.x = 2;
			_Result_.y = 2;
			_Result_.cx = -2;
			_Result_.cy = -2;
			_Result_.Visible = true;
			_Result_.Enabled = true;
			_Result_.TabStop = true;
			_Result_.TableName = @"OCVENDOR";
			_Result_.CurrentKey = 1;
			_Result_.KeyFilterLen = 15;
			_Result_.InvertOrder = false;
			_Result_.OnDesign += OnDesignGridLayout;
			_Result_.OnCalcUserColumn += CalcUserCol_Page1021_C2001;
			_Result_.OnInsert += OnInsert_Page1021_C2001;
			_Result_.OnDelete += OnDelete_Page1021_C2001;
			_Result_.OnGetSource += Source_Page1021_C2001;
			_Result_.OnClick += OnClick_Page1021_C2001;
			_Result_.OnValidate2 += OnValidate_Page1021_C2001;
			_Result_.OnProperties += OnProperties_Page1021_C2001;
			_Result_.OnAfterInit();
			return _Result_;
		}

		/// <summary>
		/// Assembles Page1022 from two group boxes, six labels, five edits, an icon button and a
		/// combobox. Controls are added in the order of these blocks, not in numeric id order
		/// (1001, 1005, 1006, 1007, 1002, ...). Reordering the blocks changes the order in which
		/// they reach the subform.
		/// </summary>
		private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1022()
		{
			craftsBase.Interfaces.ICraftsSubForm _Base_ = FORM.Create_SubForm("Page1022");
			// Each group box is added before the labels placed over its area: 1001 precedes the
			// left-column labels at x 8, and 1002 precedes the right-column labels at x 138.
			if (OnBeforeCreateSubFormControl(_Base_, 1001))
			{
				craftsBase.Interfaces.IVbsGroupbox _Ctrl_ = Create_Page1022_IVbsGroupbox_1001();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 1001, _Ctrl_);
			}
			if (OnBeforeCreateSubFormControl(_Base_, 1005))
			{
				craftsBase.Interfaces.IVbsStatic _Ctrl_ = Create_Page1022_IVbsStatic_1005();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 1005, _Ctrl_);
			}
			if (OnBeforeCreateSubFormControl(_Base_, 1006))
			{
				craftsBase.Interfaces.IVbsStatic _Ctrl_ = Create_Page1022_IVbsStatic_1006();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 1006, _Ctrl_);
			}
			if (OnBeforeCreateSubFormControl(_Base_, 1007))
			{
				craftsBase.Interfaces.IVbsStatic _Ctrl_ = Create_Page1022_IVbsStatic_1007();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 1007, _Ctrl_);
			}
			if (OnBeforeCreateSubFormControl(_Base_, 1002))
			{
				craftsBase.Interfaces.IVbsGroupbox _Ctrl_ = Create_Page1022_IVbsGroupbox_1002();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 1002, _Ctrl_);
			}
			if (OnBeforeCreateSubFormControl(_Base_, 1009))
			{
				craftsBase.Interfaces.IVbsStatic _Ctrl_ = Create_Page1022_IVbsStatic_1009();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 1009, _Ctrl_);
			}
			if (OnBeforeCreateSubFormControl(_Base_, 1004))
			{
				craftsBase.Interfaces.IVbsStatic _Ctrl_ = Create_Page1022_IVbsStatic_1004();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 1004, _Ctrl_);
			}
			if (OnBeforeCreateSubFormControl(_Base_, 1003))
			{
				craftsBase.Interfaces.IVbsStatic _Ctrl_ = Create_Page1022_IVbsStatic_1003();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 1003, _Ctrl_);
			}
			if (OnBeforeCreateSubFormControl(_Base_, 2005))
			{
				craftsBase.Interfaces.IVbsEdit _Ctrl_ = Create_Page1022_IVbsEdit_2005();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 2005, _Ctrl_);
			}
			if (OnBeforeCreateSubFormControl(_Base_, 2006))
			{
				craftsBase.Interfaces.IVbsEdit _Ctrl_ = Create_Page1022_IVbsEdit_2006();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 2006, _Ctrl_);
			}
			if (OnBeforeCreateSubFormControl(_Base_, 2007))
			{
				craftsBase.Interfaces.IVbsEdit _Ctrl_ = Create_Page1022_IVbsEdit_2007();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 2007, _Ctrl_);
			}
			if (OnBeforeCreateSubFormControl(_Base_, 2011))
			{
				craftsBase.Interfaces.IVbsEdit _Ctrl_ = Create_Page1022_IVbsEdit_2011();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 2011, _Ctrl_);
			}
			if (OnBeforeCreateSubFormControl(_Base_, 2014))
			{
				craftsBase.Interfaces.IVbsIconButton _Ctrl_ = Create_Page1022_IVbsIconButton_2014();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 2014, _Ctrl_);
			}
			if (OnBeforeCreateSubFormControl(_Base_, 2004))
			{
				craftsBase.Interfaces.IVbsEdit _Ctrl_ = Create_Page1022_IVbsEdit_2004();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 2004, _Ctrl_);
			}
			// The combobox is checked under id 2001, the same number the grids of Pages 1017 to
			// 1021 use. A hook that tests only the id, ignoring _Base_, meets all of them.
			if (OnBeforeCreateSubFormControl(_Base_, 2001))
			{
				craftsBase.Interfaces.IVbsCombobox _Ctrl_ = Create_Page1022_IVbsCombobox_2001();
				_Base_.AddControl(_Ctrl_);
				OnAfterCreateSubFormControl(_Base_, 2001, _Ctrl_);
			}
			return _Base_;
		}

		/// <summary>
		/// Left group box. x 2 plus cx 128 ends at 130, just before group 1002 starts at x 132. The
		/// labels at x 8 and the edits at x 50 (50 + 70 = 120) fall inside it.
		/// </summary>
		private craftsBase.Interfaces.IVbsGroupbox Create_Page1022_IVbsGroupbox_1001()
		{
			craftsBase.Interfaces.IVbsGroupbox _Result_ = FORM.Create_IVbsGroupbox("C1001");
			_Result_.Text = @"Benutzerdaten";
			_Result_.x = 2;
			_Result_.y = 2;
			_Result_.cx = 128;
			_Result_.cy = -2;
			_Result_.Visible = true;
			_Result_.Enabled = true;
			return _Result_;
		}

		/// <summary>
		/// Left-column labels share x 8, cx 40 and cy 8 and step down by 14 (y 16, 30, 44). The
		/// edits beside them sit two units higher with cy 12, so both centre on the same line:
		/// label 16 + 4 = 20 and edit 14 + 6 = 20.
		/// </summary>
		private craftsBase.Interfaces.IVbsStatic Create_Page1022_IVbsStatic_1005()
		{
			craftsBase.Interfaces.IVbsStatic _Result_ = FORM.Create_IVbsStatic("C1005");
			_Result_.Text = @"Kd.Nr.";
			_Result_.x = 8;
			_Result_.y = 16;
			_Result_.cx = 40;
			_Result_.cy = 8;
			_Result_.Visible = true;
			_Result_.Enabled = true;
			// InputType Static is set on every label here, while the group boxes set no InputType.
			_Result_.InputType = craftsBase.Interfaces.craftsInputType.Static;
			return _Result_;
		}

		private craftsBase.Interfaces.IVbsStatic Create_Page1022_IVbsStatic_1006()
		{
			craftsBase.Interfaces.IVbsStatic _Result_ = FORM.Create_IVbsStatic("C1006");
			_Result_.Text = @"Benutzer";
			_Result_.x = 8;
			_Result_.y = 30;
			_Result_.cx = 40;
			_Result_.cy = 8;
			_Result_.Visible = true;
			_Result_.Enabled = true;
			_Result_.InputType = craftsBase.Interfaces.craftsInputType.Static;
			return _Result_;
		}

		private craftsBase.Interfaces.IVbsStatic Create_Page1022_IVbsStatic_1007()
		{
			craftsBase.Interfaces.IVbsStatic _Result_ = FORM.Create_IVbsStatic("C1007");
			_Result_.Text = @"Passwort";
			_Result_.x = 8;
			_Result_.y = 44;
			_Result_.cx = 40;
			_Result_.cy = 8;
			_Result_.Visible = true;
			_Result_.Enabled = true;
			_Result_.InputType = craftsBase.Interfaces.craftsInputType.Static;
			return _Result_;
		}

		/// <summary>
		/// Right group box starting at x 132, with cx and cy of -2, the same values the full-page
		/// grids use.
		/// </summary>
		private craftsBase.Interfaces.IVbsGroupbox Create_Page1022_IVbsGroupbox_1002()
		{
			craftsBase.Interfaces.IVbsGroupbox _Result_ = FORM.Create_IVbsGroupbox("C1002");
			_Result_.Text = @"Verbindungsdaten";
			_Result_.x = 132;
			_Result_.y = 2;
			_Result_.cx = -2;
			_Result_.cy = -2;
			_Result_.Visible = true;
			_Result_.Enabled = true;
			return _Result_;
		}

		/// <summary>
		/// Right-column labels repeat the 14-unit step at y 16, 30 and 44. C1009 and C1004 are 64
		/// wide, and C1003 is 40.
		/// </summary>
		private craftsBase.Interfaces.IVbsStatic Create_Page1022_IVbsStatic_1009()
		{
			craftsBase.Interfaces.IVbsStatic _Result_ = FORM.Create_IVbsStatic("C1009");
			_Result_.Text = @"IDS Adresse";
			_Result_.x = 138;
			_Result_.y = 16;
			_Result_.cx = 64;
			_Result_.cy = 8;
			_Result_.Visible = true;
			_Result_.Enabled = true;
			_Result_.InputType = craftsBase.Interfaces.craftsInputType.Static;
			return _Result_;
		}

		private craftsBase.Interfaces.IVbsStatic Create_Page1022_IVbsStatic_1004()
		{
			craftsBase.Interfaces.IVbsStatic _Result_ = FORM.Create_IVbsStatic("C1004");
			_Result_.Text = @"IDS Methode";
			_Result_.x = 138;
			_Result_.y = 30;
			_Result_.cx = 64;
			_Result_.cy = 8;
			_Result_.Visible = true;
			_Result_.Enabled = true;
			_Result_.InputType = craftsBase.Interfaces.craftsInputType.Static;
			return _Result_;
		}

		private craftsBase.Interfaces.IVbsStatic Create_Page1022_IVbsStatic_1003()
		{
			craftsBase.Interfaces.IVbsStatic _Result_ = FORM.Create_IVbsStatic("C1003");
			_Result_.Text = @"OMD Typ";
			_Result_.x = 138;
			_Result_.y = 44;
			_Result_.cx = 40;
			_Result_.cy = 8;
			_Result_.Visible = true;
			_Result_.Enabled = true;
			_Result_.InputType = craftsBase.Interfaces.craftsInputType.Static;
			return _Result_;
		}

		/// <summary>
		/// First-row edit, level with label C1005. Like the other edits it gets its value through
		/// its own OnGetSource handler and its check through OnValidate2.
		/// </summary>
		private craftsBase.Interfaces.IVbsEdit Create_Page1022_IVbsEdit_2005()
		{
			craftsBase.Interfaces.IVbsEdit _Result_ = FORM.Create_IVbsEdit("C2005");
			_Result_.Text = @"IDS KNR";
			_Result_.x = 50;
			_Result_.y = 14;
			_Result_.cx = 70;
			_Result_.cy = 12;
			_Result_.Visible = true;
			_Result_.Enabled = true;
			_Result_.TabStop = true;
			// TextLimit is 20 here, while C2006 and C2007 allow 30.
			_Result_.TextLimit = 20;
			_Result_.OnGetSource += Source_Page1022_C2005;
			_Result_.OnValidate2 += OnValidate_Page1022_C2005;
			return _Result_;
		}

		/// <summary>
		/// Second-row edit at y 28, level with label C1006, with a limit of 30.
		/// </summary>
		private craftsBase.Interfaces.IVbsEdit Create_Page1022_IVbsEdit_2006()
		{
			craftsBase.Interfaces.IVbsEdit _Result_ = FORM.Create_IVbsEdit("C2006");
			_Result_.Text = @"IDS UID";
			_Result_.x = 50;
			_Result_.y = 28;
			_Result_.cx = 70;
			_Result_.cy = 12;
			_Result_.Visible = true;
			_Result_.Enabled = true;
			_Result_.TabStop = true;
			_Result_.TextLimit = 30;
			_Result_.OnGetSource += Source_Page1022_C2006;
			_Result_.OnValidate2 += OnValidate_Page1022_C2006;
			return _Result_;
		}

		/// <summary>
		/// Third-row edit at y 42, level with label C1007, with a limit of 30 and its own source
		/// and validation handlers like C2005 and C2006.
		/// </summary>
		private craftsBase.Interfaces.IVbsEdit Create_Page1022_IVbsEdit_2007()
		{
			craftsBase.Interfaces.IVbsEdit _Result_ = FORM.Create_IVbsEdit("C2007");
			_Result_.Text = @"IDS PWD";
			_Result_.x = 50;
			_Result_.y = 42;
			_Result_.cx = 70;
			_Result_.cy = 12;
			_Result_.Visible = true;
			_Result_.Enabled = true;
			_Result_.TabStop = true;
			_Result_.TextLimit = 30;
			_Result_.OnGetSource += Source_Page1022_C2007;
			_Result_.OnValidate2 += OnValidate_Page1022_C2007;
			return _Result_;
		}	
	}
}
