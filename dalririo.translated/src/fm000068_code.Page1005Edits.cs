/*
 * Builds the controls of two pages of this form module. Page1005 gets a grid bound to the
 * LAGERBEWEGUNGEN table, two checkboxes and two columns of edit fields; Page1006 gets a subform of
 * a groupbox, labels, edits, a combobox, an icon button and a web view. Each Create_ method asks
 * FORM for a control by its "C" id, sets its caption, position, size and flags, attaches the
 * handlers that supply and check its value, and returns it. CreateSubForm_Page1006 is the only
 * method here that assembles controls: for each id it asks OnBeforeCreateSubFormControl whether to
 * build it, then creates it, adds it and reports it to OnAfterCreateSubFormControl.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using craftsBase.Modules;
using craftsBase.Interfaces;
using saRecordLib;


namespace dalririo.translated
{
	public partial class fm000068_code: craftsBase.Modules.CVbsFormModule, Ifm000068_code
	{
		/// <summary>
		/// Configures grid C2001 and returns it without placing it anywhere; the caller adds it.
		/// Its handlers cover design, user-calculated columns, insert, delete, data source,
		/// validation and the properties event.
		/// </summary>
		IVbsSubFormGrid Create_Page1005_IVbsSubFormGrid_2001()
		{
			IVbsSubFormGrid RetVal = FORM.Create_IVbsSubFormGrid("C2001");
			// This text is not a caption. It is a semicolon-terminated list of a relative INI file
			// path, the page name Page1005 and the control id C2001.
			RetVal.Text = @"..\VBS\FM000068.INI;Page1005;C2001;";
			RetVal.x = 2;
			RetVal.y = 2;
			RetVal.cx = -174;
			RetVal.cy = -2;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			RetVal.TabStop = true;
			// Binds the grid to LAGERBEWEGUNGEN, starting on key 0 with a key filter length of 20
			// and the order not inverted.
			RetVal.TableName = "LAGERBEWEGUNGEN";
			RetVal.CurrentKey = 0;
			RetVal.KeyFilterLen = 20;
			RetVal.InvertOrder = false;
			// Every other handler on this grid carries the Page1005_C2001 suffix, but OnDesign is
			// wired to OnDesignGridLayout, whose name has no page or control in it.
			RetVal.OnDesign += OnDesignGridLayout;
			RetVal.OnCalcUserColumn += CalcUserCol_Page1005_C2001;
			RetVal.OnInsert += OnInsert_Page1005_C2001;
			RetVal.OnDelete += OnDelete_Page1005_C2001;
			RetVal.OnGetSource += Source_Page1005_C2001;
			RetVal.OnValidate2 += OnValidate_Page1005_C2001;
			RetVal.OnProperties += OnProperties_Page1005_C2001;
			// OnAfterInit is called only after every property and handler above is set. Moving it
			// earlier would run it against a partly configured grid.
			RetVal.OnAfterInit();
			return RetVal;
		} //IVbsSubFormGrid :  C2001
		/// <summary>
		/// Checkboxes C2012 and C2013 share x, width and height and sit 14 units apart (y 16 and
		/// 30), with their captions on the left. Each reads its state through its own Source
		/// handler and reacts through its own OnClick handler.
		/// </summary>
		IVbsCheckbox Create_Page1005_IVbsCheckbox_2012()
		{
			IVbsCheckbox RetVal = FORM.Create_IVbsCheckbox("C2012");
			RetVal.Text = @"Lager ist gültig";
			RetVal.x = -167;
			RetVal.y = 16;
			RetVal.cx = 74;
			RetVal.cy = 8;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			RetVal.TabStop = true;
			RetVal.TextAtLeft = true;
			RetVal.OnGetSource += Source_Page1005_C2012;
			RetVal.OnClick += OnClick_Page1005_C2012;
			return RetVal;

		} //IVbsCheckbox :  C2012
		IVbsCheckbox Create_Page1005_IVbsCheckbox_2013()
		{
			IVbsCheckbox RetVal = FORM.Create_IVbsCheckbox("C2013");
			RetVal.Text = @"Inventur erfasst";
			RetVal.x = -167;
			RetVal.y = 30;
			RetVal.cx = 74;
			RetVal.cy = 8;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			RetVal.TabStop = true;
			RetVal.TextAtLeft = true;
			RetVal.OnGetSource += Source_Page1005_C2013;
			RetVal.OnClick += OnClick_Page1005_C2013;
			return RetVal;

		} //IVbsCheckbox :  C2013
		/// <summary>
		/// The edits on this page form two columns, each field 38 wide and 12 high and stacked 14
		/// units apart. C2008 to C2011 sit at x = -130 (y 42, 56, 70, 84), and C2002, C2005, C2003,
		/// C2004, C2006, C2007 and C2014 sit at x = -44 (y 14 through 98).
		/// </summary>
		IVbsEdit Create_Page1005_IVbsEdit_2008()
		{
			IVbsEdit RetVal = FORM.Create_IVbsEdit("C2008");
			RetVal.Text = @"Inventur";
			RetVal.x = -130;
			RetVal.y = 42;
			RetVal.cx = 38;
			RetVal.cy = 12;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			// Tab navigation skips C2008, C2009 and C2011. In this column only C2010 is a tab
			// stop.
			RetVal.TabStop = false;
			// C2008, C2009, C2011, C2002, C2003, C2004 and C2014 share this BackColor value.
			// C2010, C2005, C2006 and C2007 never set BackColor.
			RetVal.BackColor = 12632256;
			RetVal.OnGetSource += Source_Page1005_C2008;
			RetVal.OnValidate2 += OnValidate_Page1005_C2008;
			return RetVal;

		} //IVbsEdit :  C2008
		IVbsEdit Create_Page1005_IVbsEdit_2009()
		{
			IVbsEdit RetVal = FORM.Create_IVbsEdit("C2009");
			RetVal.Text = @"Bewegung";
			RetVal.x = -130;
			RetVal.y = 56;
			RetVal.cx = 38;
			RetVal.cy = 12;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			RetVal.TabStop = false;
			RetVal.BackColor = 12632256;
			RetVal.OnGetSource += Source_Page1005_C2009;
			RetVal.OnValidate2 += OnValidate_Page1005_C2009;
			return RetVal;

		} //IVbsEdit :  C2009
		IVbsEdit Create_Page1005_IVbsEdit_2010()
		{
			IVbsEdit RetVal = FORM.Create_IVbsEdit("C2010");
			RetVal.Text = @"Durchek";
			RetVal.x = -130;
			RetVal.y = 70;
			RetVal.cx = 38;
			RetVal.cy = 12;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			RetVal.TabStop = true;
			// Decimals differs between the edits: 6 here, 2 for C2011, and 3 for every
			// second-column field except C2014. C2008, C2009 and C2014 never set it.
			RetVal.Decimals = 6;
			RetVal.OnGetSource += Source_Page1005_C2010;
			RetVal.OnValidate2 += OnValidate_Page1005_C2010;
			return RetVal;

		} //IVbsEdit :  C2010
		IVbsEdit Create_Page1005_IVbsEdit_2011()
		{
			IVbsEdit RetVal = FORM.Create_IVbsEdit("C2011");
			RetVal.Text = @"Lagerwert";
			RetVal.x = -130;
			RetVal.y = 84;
			RetVal.cx = 38;
			RetVal.cy = 12;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			RetVal.TabStop = false;
			RetVal.Decimals = 2;
			RetVal.BackColor = 12632256;
			RetVal.OnGetSource += Source_Page1005_C2011;
			RetVal.OnValidate2 += OnValidate_Page1005_C2011;
			return RetVal;

		} //IVbsEdit :  C2011
		IVbsEdit Create_Page1005_IVbsEdit_2002()
		{
			IVbsEdit RetVal = FORM.Create_IVbsEdit("C2002");
			RetVal.Text = @"Bestand";
			RetVal.x = -44;
			RetVal.y = 14;
			RetVal.cx = 38;
			RetVal.cy = 12;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			RetVal.TabStop = true;
			// C2002, C2003 and C2004 combine the shared BackColor with TabStop true, unlike C2008,
			// C2009 and C2011, which have the same colour but are skipped by Tab.
			RetVal.Decimals = 3;
			RetVal.BackColor = 12632256;
			RetVal.OnGetSource += Source_Page1005_C2002;
			RetVal.OnValidate2 += OnValidate_Page1005_C2002;
			return RetVal;

		} //IVbsEdit :  C2002
		IVbsEdit Create_Page1005_IVbsEdit_2005()
		{
			IVbsEdit RetVal = FORM.Create_IVbsEdit("C2005");
			RetVal.Text = @"Inventur";
			RetVal.x = -44;
			RetVal.y = 28;
			RetVal.cx = 38;
			RetVal.cy = 12;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			RetVal.TabStop = true;
			RetVal.Decimals = 3;
			RetVal.OnGetSource += Source_Page1005_C2005;
			RetVal.OnValidate2 += OnValidate_Page1005_C2005;
			return RetVal;

		} //IVbsEdit :  C2005
		IVbsEdit Create_Page1005_IVbsEdit_2003()
		{
			IVbsEdit RetVal = FORM.Create_IVbsEdit("C2003");
			RetVal.Text = @"Zugänge";
			RetVal.x = -44;
			RetVal.y = 42;
			RetVal.cx = 38;
			RetVal.cy = 12;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			RetVal.TabStop = true;
			RetVal.Decimals = 3;
			RetVal.BackColor = 12632256;
			RetVal.OnGetSource += Source_Page1005_C2003;
			RetVal.OnValidate2 += OnValidate_Page1005_C2003;
			return RetVal;

		} //IVbsEdit :  C2003
		IVbsEdit Create_Page1005_IVbsEdit_2004()
		{
			IVbsEdit RetVal = FORM.Create_IVbsEdit("C2004");
			RetVal.Text = @"Abgänge";
			RetVal.x = -44;
			RetVal.y = 56;
			RetVal.cx = 38;
			RetVal.cy = 12;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			RetVal.TabStop = true;
			RetVal.Decimals = 3;
			RetVal.BackColor = 12632256;
			RetVal.OnGetSource += Source_Page1005_C2004;
			RetVal.OnValidate2 += OnValidate_Page1005_C2004;
			return RetVal;

		} //IVbsEdit :  C2004
		IVbsEdit Create_Page1005_IVbsEdit_2006()
		{
			IVbsEdit RetVal = FORM.Create_IVbsEdit("C2006");
			RetVal.Text = @"Min";
			RetVal.x = -44;
			RetVal.y = 70;
			RetVal.cx = 38;
			RetVal.cy = 12;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			RetVal.TabStop = true;
			RetVal.Decimals = 3;
			RetVal.OnGetSource += Source_Page1005_C2006;
			RetVal.OnValidate2 += OnValidate_Page1005_C2006;
			return RetVal;

		} //IVbsEdit :  C2006
		IVbsEdit Create_Page1005_IVbsEdit_2007()
		{
			IVbsEdit RetVal = FORM.Create_IVbsEdit("C2007");
			RetVal.Text = @"Bst";
			RetVal.x = -44;
			RetVal.y = 84;
			RetVal.cx = 38;
			RetVal.cy = 12;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			RetVal.TabStop = true;
			RetVal.Decimals = 3;
			RetVal.OnGetSource += Source_Page1005_C2007;
			RetVal.OnValidate2 += OnValidate_Page1005_C2007;
			return RetVal;

		} //IVbsEdit :  C2007
		/// <summary>
		/// C2014 is the only edit on this page wired to OnGetSource alone. It has no OnValidate2
		/// handler and no Decimals setting.
		/// </summary>
		IVbsEdit Create_Page1005_IVbsEdit_2014()
		{
			IVbsEdit RetVal = FORM.Create_IVbsEdit("C2014");
			RetVal.Text = @"Resbest";
			RetVal.x = -44;
			RetVal.y = 98;
			RetVal.cx = 38;
			RetVal.cy = 12;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			RetVal.TabStop = true;
			RetVal.BackColor = 12632256;
			RetVal.OnGetSource += Source_Page1005_C2014;
			return RetVal;

		} //IVbsEdit :  C2014

		/// <summary>
		/// Creates the Page1006 subform and fills it control by control, in the fixed order written
		/// below, and returns it.
		/// </summary>
		ICraftsSubForm CreateSubForm_Page1006()
		{
			ICraftsSubForm RetVal = FORM.Create_SubForm("Page1006");

			// A false result skips the whole block. For 1002, Create_Page1006_IVbsGroupbox_1002 is
			// then never called, nothing is added, and the After hook is not called for that id.
			if (OnBeforeCreateSubFormControl(RetVal, 1002))
			{
				IVbsGroupbox grp = Create_Page1006_IVbsGroupbox_1002();
				RetVal.AddControl(grp);
				// The After hook runs after AddControl, so it receives a control that is already
				// part of the subform.
				OnAfterCreateSubFormControl(RetVal, 1002, grp);
			} //Create_Page1006_IVbsGroupbox_1002

			if (OnBeforeCreateSubFormControl(RetVal, 1003))
			{
				IVbsStatic stat = Create_Page1006_IVbsStatic_1003();
				RetVal.AddControl(stat);
				OnAfterCreateSubFormControl(RetVal, 1003, stat);
			} //Create_Page1006_IVbsStatic_1003

			if (OnBeforeCreateSubFormControl(RetVal, 1005))
			{
				IVbsStatic stat1 = Create_Page1006_IVbsStatic_1005();
				RetVal.AddControl(stat1);
				OnAfterCreateSubFormControl(RetVal, 1005, stat1);
			} //Create_Page1006_IVbsStatic_1005

			if (OnBeforeCreateSubFormControl(RetVal, 1006))
			{
				IVbsStatic stat2 = Create_Page1006_IVbsStatic_1006();
				RetVal.AddControl(stat2);
				OnAfterCreateSubFormControl(RetVal, 1006, stat2);
			} //Create_Page1006_IVbsStatic_1006

			if (OnBeforeCreateSubFormControl(RetVal, 1007))
			{
				IVbsStatic stat3 = Create_Page1006_IVbsStatic_1007();
				RetVal.AddControl(stat3);
				OnAfterCreateSubFormControl(RetVal, 1007, stat3);
			} //Create_Page1006_IVbsStatic_1007

			// Blocks run in the order written, not in numeric order. 1004 follows 1007, 1011 and
			// 1012 come before 1008, and 1001 is the last label, so each hook sees the ids in this
			// sequence.
			if (OnBeforeCreateSubFormControl(RetVal, 1004))
			{
				IVbsStatic stat4 = Create_Page1006_IVbsStatic_1004();
				RetVal.AddControl(stat4);
				OnAfterCreateSubFormControl(RetVal, 1004, stat4);
			} //Create_Page1006_IVbsStatic_1004

			if (OnBeforeCreateSubFormControl(RetVal, 1011))
			{
				IVbsStatic stat5 = Create_Page1006_IVbsStatic_1011();
				RetVal.AddControl(stat5);
				OnAfterCreateSubFormControl(RetVal, 1011, stat5);
			} //Create_Page1006_IVbsStatic_1011

			if (OnBeforeCreateSubFormControl(RetVal, 1012))
			{
				IVbsStatic stat6 = Create_Page1006_IVbsStatic_1012();
				RetVal.AddControl(stat6);
				OnAfterCreateSubFormControl(RetVal, 1012, stat6);
			} //Create_Page1006_IVbsStatic_1012

			if (OnBeforeCreateSubFormControl(RetVal, 1008))
			{
				IVbsStatic stat7 = Create_Page1006_IVbsStatic_1008();
				RetVal.AddControl(stat7);
				OnAfterCreateSubFormControl(RetVal, 1008, stat7);
			} //Create_Page1006_IVbsStatic_1008

			if (OnBeforeCreateSubFormControl(RetVal, 1009))
			{
				IVbsStatic stat8 = Create_Page1006_IVbsStatic_1009();
				RetVal.AddControl(stat8);
				OnAfterCreateSubFormControl(RetVal, 1009, stat8);
			} //Create_Page1006_IVbsStatic_1009

			if (OnBeforeCreateSubFormControl(RetVal, 1010))
			{
				IVbsStatic stat9 = Create_Page1006_IVbsStatic_1010();
				RetVal.AddControl(stat9);
				OnAfterCreateSubFormControl(RetVal, 1010, stat9);
			} //Create_Page1006_IVbsStatic_1010

			if (OnBeforeCreateSubFormControl(RetVal, 1013))
			{
				IVbsStatic stat10 = Create_Page1006_IVbsStatic_1013();
				RetVal.AddControl(stat10);
				OnAfterCreateSubFormControl(RetVal, 1013, stat10);
			} //Create_Page1006_IVbsStatic_1013

			if (OnBeforeCreateSubFormControl(RetVal, 1014))
			{
				IVbsStatic stat11 = Create_Page1006_IVbsStatic_1014();
				RetVal.AddControl(stat11);
				OnAfterCreateSubFormControl(RetVal, 1014, stat11);
			} //Create_Page1006_IVbsStatic_1014

			// The labels are all added before any edit, so edit 2001 is the first control after
			// label 1001.
			if (OnBeforeCreateSubFormControl(RetVal, 1001))
			{
				IVbsStatic stat12 = Create_Page1006_IVbsStatic_1001();
				RetVal.AddControl(stat12);
				OnAfterCreateSubFormControl(RetVal, 1001, stat12);
			} //Create_Page1006_IVbsStatic_1001

			if (OnBeforeCreateSubFormControl(RetVal, 2001))
			{
				IVbsEdit edit = Create_Page1006_IVbsEdit_2001();
				RetVal.AddControl(edit);
				OnAfterCreateSubFormControl(RetVal, 2001, edit);
			} //Create_Page1006_IVbsEdit_2001

			if (OnBeforeCreateSubFormControl(RetVal, 2003))
			{
				IVbsEdit edit1 = Create_Page1006_IVbsEdit_2003();
				RetVal.AddControl(edit1);
				OnAfterCreateSubFormControl(RetVal, 2003, edit1);
			} //Create_Page1006_IVbsEdit_2003

			if (OnBeforeCreateSubFormControl(RetVal, 2004))
			{
				IVbsEdit edit2 = Create_Page1006_IVbsEdit_2004();
				RetVal.AddControl(edit2);
				OnAfterCreateSubFormControl(RetVal, 2004, edit2);
			} //Create_Page1006_IVbsEdit_2004

			if (OnBeforeCreateSubFormControl(RetVal, 2005))
			{
				IVbsEdit edit3 = Create_Page1006_IVbsEdit_2005();
				RetVal.AddControl(edit3);
				OnAfterCreateSubFormControl(RetVal, 2005, edit3);
			} //Create_Page1006_IVbsEdit_2005

			// Icon button 2014 sits between edits 2005 and 2009 in the creation order. Each block
			// keeps its control in its own local variable of the interface type its Create method
			// returns.
			if (OnBeforeCreateSubFormControl(RetVal, 2014))
			{
				IVbsIconButton butt = Create_Page1006_IVbsIconButton_2014();
				RetVal.AddControl(butt);
				OnAfterCreateSubFormControl(RetVal, 2014, butt);
			} //Create_Page1006_IVbsIconButton_2014

			if (OnBeforeCreateSubFormControl(RetVal, 2009))
			{
				IVbsEdit edit4 = Create_Page1006_IVbsEdit_2009();
				RetVal.AddControl(edit4);
				OnAfterCreateSubFormControl(RetVal, 2009, edit4);
			} //Create_Page1006_IVbsEdit_2009

			if (OnBeforeCreateSubFormControl(RetVal, 2010))
			{
				IVbsEdit edit5 = Create_Page1006_IVbsEdit_2010();
				RetVal.AddControl(edit5);
				OnAfterCreateSubFormControl(RetVal, 2010, edit5);
			} //Create_Page1006_IVbsEdit_2010

			if (OnBeforeCreateSubFormControl(RetVal, 2002))
			{
				IVbsEdit edit6 = Create_Page1006_IVbsEdit_2002();
				RetVal.AddControl(edit6);
				OnAfterCreateSubFormControl(RetVal, 2002, edit6);
			} //Create_Page1006_IVbsEdit_2002

			if (OnBeforeCreateSubFormControl(RetVal, 2006))
			{
				IVbsEdit edit7 = Create_Page1006_IVbsEdit_2006();
				RetVal.AddControl(edit7);
				OnAfterCreateSubFormControl(RetVal, 2006, edit7);
			} //Create_Page1006_IVbsEdit_2006

			if (OnBeforeCreateSubFormControl(RetVal, 2007))
			{
				IVbsEdit edit8 = Create_Page1006_IVbsEdit_2007();
				RetVal.AddControl(edit8);
				OnAfterCreateSubFormControl(RetVal, 2007, edit8);
			} //Create_Page1006_IVbsEdit_2007

			// Combobox 2008 is created between edits 2007 and 2011, so it is not grouped with the
			// edits that share its 20xx numbering range.
			if (OnBeforeCreateSubFormControl(RetVal, 2008))
			{
				IVbsCombobox comb = Create_Page1006_IVbsCombobox_2008();
				RetVal.AddControl(comb);
				OnAfterCreateSubFormControl(RetVal, 2008, comb);
			} //Create_Page1006_IVbsCombobox_2008

			if (OnBeforeCreateSubFormControl(RetVal, 2011))
			{
				IVbsEdit edit9 = Create_Page1006_IVbsEdit_2011();
				RetVal.AddControl(edit9);
				OnAfterCreateSubFormControl(RetVal, 2011, edit9);
			} //Create_Page1006_IVbsEdit_2011

			if (OnBeforeCreateSubFormControl(RetVal, 2012))
			{
				IVbsEdit edit10 = Create_Page1006_IVbsEdit_2012();
				RetVal.AddControl(edit10);
				OnAfterCreateSubFormControl(RetVal, 2012, edit10);
			} //Create_Page1006_IVbsEdit_2012

			if (OnBeforeCreateSubFormControl(RetVal, 2015))
			{
				IVbsEdit edit11 = Create_Page1006_IVbsEdit_2015();
				RetVal.AddControl(edit11);
				OnAfterCreateSubFormControl(RetVal, 2015, edit11);
			} //Create_Page1006_IVbsEdit_2015

			// The web view is the last control added. Any After hook that depends on the complete
			// set of controls would see it only at this point.
			if (OnBeforeCreateSubFormControl(RetVal, 2016))
			{
				IVbsWebViewControl webView = Create_Page1006_IVbsWebViewControl_2016();
				RetVal.AddControl(webView);
				OnAfterCreateSubFormControl(RetVal, 2016, webView);
			} //Create_Page1006_IVbsWebViewControl_2016
			// The subform is returned even if every guard said no; in that case it holds no
			// controls.
			return RetVal;

		} //Sub Form Page1006

		/// <summary>
		/// Groupbox C1002, captioned Daten, starts at 2,2 like grid C2001 on Page1005 and uses the
		/// same height value of -2, but has a fixed width of 266.
		/// </summary>
		IVbsGroupbox Create_Page1006_IVbsGroupbox_1002()
		{
			IVbsGroupbox RetVal = FORM.Create_IVbsGroupbox("C1002");
			RetVal.Text = @"Daten";
			RetVal.x = 2;
			RetVal.y = 2;
			RetVal.cx = 266;
			RetVal.cy = -2;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			return RetVal;

		} //IVbsGroupbox :  C1002
		/// <summary>
		/// Labels C1003, C1005 and C1006 share x = 8, width 30 and height 8 and step down 14 units
		/// (y 16, 30, 44), the same spacing as the Page1005 checkboxes.
		/// </summary>
		IVbsStatic Create_Page1006_IVbsStatic_1003()
		{
			IVbsStatic RetVal = FORM.Create_IVbsStatic("C1003");
			RetVal.Text = @"Art. Nr.";
			RetVal.x = 8;
			RetVal.y = 16;
			RetVal.cx = 30;
			RetVal.cy = 8;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			// Every label shown here uses Label_Right, so all of them use the same craftsInputType
			// value.
			RetVal.InputType = craftsInputType.Label_Right;
			return RetVal;

		} //IVbsStatic :  C1003
		IVbsStatic Create_Page1006_IVbsStatic_1005()
		{
			IVbsStatic RetVal = FORM.Create_IVbsStatic("C1005");
			RetVal.Text = @"Text 1";
			RetVal.x = 8;
			RetVal.y = 30;
			RetVal.cx = 30;
			RetVal.cy = 8;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			RetVal.InputType = craftsInputType.Label_Right;
			return RetVal;

		} //IVbsStatic :  C1005
		/// <summary>
		/// Same layout as C1005, one 14-unit step lower: y = 30 + 14 = 44.
		/// </summary>
		IVbsStatic Create_Page1006_IVbsStatic_1006()
		{
			IVbsStatic RetVal = FORM.Create_IVbsStatic("C1006");
			RetVal.Text = @"Text 2";
			RetVal.x = 8;
			RetVal.y = 44;
			RetVal.cx = 30;
			RetVal.cy = 8;
			RetVal.Visible = true;
			RetVal.Enabled = true;
			RetVal.InputType = craftsInputType.Label_Right;
			return RetVal;

		} //IVbsStatic :  C1006
	}
}
