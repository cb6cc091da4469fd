/*
 * Builds the controls for three tab pages of this form module. The first page gets a grid bound to
 * the BELEGARTEN table and two push buttons, the second gets labelled edit fields, a checkbox and
 * two buttons, and the third gets a group box followed by a column of checkboxes. Each Create_
 * method asks FORM for a control by its id string, sets its position, size and flags, and attaches
 * event handlers of this class. The CreateSubForm_ methods make a named subform and, control by
 * control, consult OnBeforeCreateSubFormControl, build the control, add it, then call
 * OnAfterCreateSubFormControl. Ids such as C2001 repeat across pages, so the page name decides
 * which control is meant.
 */
namespace dalririo.translated
{
	using System;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using craftsBase.Interfaces;
	using craftsBase.Modules;
	using saRecordLib;

	public partial class fm000104_code : CVbsFormModule, Ifm000104_code
	{
		

            #region Page2016 


            #region Page2016.C2001
		/// <summary>
		/// Creates the grid for the first page and wires every one of its events: layout design,
		/// calculated user columns, insert, delete, data source, click, validation and properties.
		/// </summary>
		private IVbsSubFormGrid Create_Page2016_IVbsSubFormGrid_2001()
		{
			IVbsSubFormGrid control = FORM.Create_IVbsSubFormGrid("C2001");
			// For this grid, Text is not a caption but a semicolon-separated string holding a file
			// path, the page name and the control id.
			control.Text = "..\\VBS\\FM000104.INI;Page2016;C2001;";
			control.x = 2;
			control.y = 2;
			// The group boxes on the other pages use the same x, y, cx and cy values (2, 2, -2,
			// -18), so the grid fills the same area they do.
			control.cx = -2;
			control.cy = -18;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			// The rows come from BELEGARTEN, and the key and order settings are given explicitly
			// as 0, 0 and false rather than left at whatever the control starts with.
			control.TableName = "BELEGARTEN";
			control.CurrentKey = 0;
			control.KeyFilterLen = 0;
			control.InvertOrder = false;
			// OnDesign goes to the shared OnDesignGridLayout handler, while every other event goes
			// to a handler specific to Page2016.C2001.
			control.OnDesign += OnDesignGridLayout;
			control.OnCalcUserColumn += CalcUserCol_Page2016_C2001;
			control.OnInsert += OnInsert_Page2016_C2001;
			control.OnDelete += OnDelete_Page2016_C2001;
			control.OnGetSource += Source_Page2016_C2001;
			control.OnClick += OnClick_Page2016_C2001;
			control.OnValidate2 += OnValidate_Page2016_C2001;
			control.OnProperties += OnProperties_Page2016_C2001;
			// Called only after the table, the key settings and all handlers are in place. Moving
			// it above them would run it before those values exist.
			control.OnAfterInit();
			return control;
		}
            #endregion


            #region Page2016.C2003
		/// <summary>
		/// Creates the left one of the two buttons on the first page's bottom row. The button's
		/// state comes only from the flags set here, and its click goes to OnClick_Page2016_C2003.
		/// </summary>
		private IVbsPushButton Create_Page2016_IVbsPushButton_2003()
		{
			IVbsPushButton control = FORM.Create_IVbsPushButton("C2003");
			control.Text = "Funktionen";
			// The two buttons sit side by side: -164 + 80 = -84 leaves two units before the next
			// button at x = -82, and -82 + 80 = -2 matches the grid's cx of -2. The second page's
			// button pair repeats these numbers.
			control.x = -164;
			control.y = -16;
			control.cx = 80;
			control.cy = 14;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnClick += OnClick_Page2016_C2003;
			return control;
		}
            #endregion


            #region Page2016.C2002
		/// <summary>
		/// Creates the right one of the first page's two buttons. Its click handler is attached,
		/// but no enable handler is.
		/// </summary>
		private IVbsPushButton Create_Page2016_IVbsPushButton_2002()
		{
			IVbsPushButton control = FORM.Create_IVbsPushButton("C2002");
			control.Text = "Standardwerte setzen";
			control.x = -82;
			control.y = -16;
			control.cx = 80;
			control.cy = 14;
			control.Visible = true;
			// The button starts disabled, and this method gives it no OnGetEnabled handler that
			// could change that.
			control.Enabled = false;
			control.TabStop = true;
			control.OnClick += OnClick_Page2016_C2002;
			return control;
		}
            #endregion

            #endregion


            #region Page2017 


		/// <summary>
		/// Builds the second page, a settings page for document filing with five labels, five
		/// edits, a checkbox and two buttons inside a group box. Controls are added in their order
		/// on screen rather than in id order.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Page2017()
		{
			ICraftsSubForm subForm = FORM.Create_SubForm("Page2017");
			// A false result from OnBeforeCreateSubFormControl skips the control altogether: it is
			// not created or added, and OnAfterCreateSubFormControl is not called for it.
			if (OnBeforeCreateSubFormControl(subForm, 1001))
			{
				IVbsGroupbox groupbox1001 = Create_Page2017_IVbsGroupbox_1001();
				subForm.AddControl(groupbox1001);
				OnAfterCreateSubFormControl(subForm, 1001, groupbox1001);
			}
			if (OnBeforeCreateSubFormControl(subForm, 1002))
			{
				IVbsStatic static1002 = Create_Page2017_IVbsStatic_1002();
				subForm.AddControl(static1002);
				OnAfterCreateSubFormControl(subForm, 1002, static1002);
			}
			if (OnBeforeCreateSubFormControl(subForm, 1003))
			{
				IVbsStatic static1003 = Create_Page2017_IVbsStatic_1003();
				subForm.AddControl(static1003);
				OnAfterCreateSubFormControl(subForm, 1003, static1003);
			}
			if (OnBeforeCreateSubFormControl(subForm, 1004))
			{
				IVbsStatic static1004 = Create_Page2017_IVbsStatic_1004();
				subForm.AddControl(static1004);
				OnAfterCreateSubFormControl(subForm, 1004, static1004);
			}
			// C1006 is added before C1005 because it sits one row higher (y 58 against 72). The
			// edits follow the same rule, with C2008 at y 56 added before C2006 at y 70.
			if (OnBeforeCreateSubFormControl(subForm, 1006))
			{
				IVbsStatic static1006 = Create_Page2017_IVbsStatic_1006();
				subForm.AddControl(static1006);
				OnAfterCreateSubFormControl(subForm, 1006, static1006);
			}
			if (OnBeforeCreateSubFormControl(subForm, 1005))
			{
				IVbsStatic static1005 = Create_Page2017_IVbsStatic_1005();
				subForm.AddControl(static1005);
				OnAfterCreateSubFormControl(subForm, 1005, static1005);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2003))
			{
				IVbsEdit edit2003 = Create_Page2017_IVbsEdit_2003();
				subForm.AddControl(edit2003);
				OnAfterCreateSubFormControl(subForm, 2003, edit2003);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2004))
			{
				IVbsEdit edit2004 = Create_Page2017_IVbsEdit_2004();
				subForm.AddControl(edit2004);
				OnAfterCreateSubFormControl(subForm, 2004, edit2004);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2005))
			{
				IVbsEdit edit2005 = Create_Page2017_IVbsEdit_2005();
				subForm.AddControl(edit2005);
				OnAfterCreateSubFormControl(subForm, 2005, edit2005);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2008))
			{
				IVbsEdit edit2008 = Create_Page2017_IVbsEdit_2008();
				subForm.AddControl(edit2008);
				OnAfterCreateSubFormControl(subForm, 2008, edit2008);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2006))
			{
				IVbsEdit edit2006 = Create_Page2017_IVbsEdit_2006();
				subForm.AddControl(edit2006);
				OnAfterCreateSubFormControl(subForm, 2006, edit2006);
			}
			// After the rows of edits, the lower controls are added: first the checkbox, then the
			// two buttons from left to right (x -164, then -82).
			if (OnBeforeCreateSubFormControl(subForm, 2002))
			{
				IVbsCheckbox checkbox2002 = Create_Page2017_IVbsCheckbox_2002();
				subForm.AddControl(checkbox2002);
				OnAfterCreateSubFormControl(subForm, 2002, checkbox2002);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2007))
			{
				IVbsPushButton button2007 = Create_Page2017_IVbsPushButton_2007();
				subForm.AddControl(button2007);
				OnAfterCreateSubFormControl(subForm, 2007, button2007);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2001))
			{
				IVbsPushButton button2001 = Create_Page2017_IVbsPushButton_2001();
				subForm.AddControl(button2001);
				OnAfterCreateSubFormControl(subForm, 2001, button2001);
			}
			// The subform is returned even if every hook returned false, in which case it holds no
			// controls.
			return subForm;
		}


            #region Page2017.C1001
		/// <summary>
		/// The group box is only a captioned frame. It gets no TabStop and no handlers, and the
		/// controls that follow are added to the subform, not to the box.
		/// </summary>
		private IVbsGroupbox Create_Page2017_IVbsGroupbox_1001()
		{
			IVbsGroupbox control = FORM.Create_IVbsGroupbox("C1001");
			control.Text = "Einstellungen für Dokumentenablage";
			control.x = 2;
			control.y = 2;
			control.cx = -2;
			control.cy = -18;
			control.Visible = true;
			control.Enabled = true;
			return control;
		}
            #endregion


            #region Page2017.C1002
		/// <summary>
		/// The five labels form a column with a 14-unit pitch at y 16, 30, 44, 58 and 72. Each edit
		/// sits 2 units higher than its label, because it is 4 units taller: the label centre 16 +
		/// 8/2 = 20 matches the edit centre 14 + 12/2 = 20.
		/// </summary>
		private IVbsStatic Create_Page2017_IVbsStatic_1002()
		{
			IVbsStatic control = FORM.Create_IVbsStatic("C1002");
			control.Text = "5294: Basisordner der Ablage";
			// The labels span x 8 to 88, and the edits start at x 90, which leaves a two-unit gap.
			control.x = 8;
			control.y = 16;
			control.cx = 80;
			control.cy = 8;
			control.Visible = true;
			control.Enabled = true;
			// Marked with the Static input type, unlike the edit controls.
			control.InputType = craftsInputType.Static;
			return control;
		}
            #endregion


            #region Page2017.C1003
		private IVbsStatic Create_Page2017_IVbsStatic_1003()
		{
			IVbsStatic control = FORM.Create_IVbsStatic("C1003");
			control.Text = "5300: Prefix für Projektordner";
			control.x = 8;
			control.y = 30;
			control.cx = 80;
			control.cy = 8;
			control.Visible = true;
			control.Enabled = true;
			control.InputType = craftsInputType.Static;
			return control;
		}
            #endregion


            #region Page2017.C1004
		private IVbsStatic Create_Page2017_IVbsStatic_1004()
		{
			IVbsStatic control = FORM.Create_IVbsStatic("C1004");
			control.Text = "5301: Prefix für Adressordner";
			control.x = 8;
			control.y = 44;
			control.cx = 80;
			control.cy = 8;
			control.Visible = true;
			control.Enabled = true;
			control.InputType = craftsInputType.Static;
			return control;
		}
            #endregion


            #region Page2017.C1006
		private IVbsStatic Create_Page2017_IVbsStatic_1006()
		{
			IVbsStatic control = FORM.Create_IVbsStatic("C1006");
			control.Text = "5423: Prefix für Benutzerordner";
			control.x = 8;
			control.y = 58;
			control.cx = 80;
			control.cy = 8;
			control.Visible = true;
			control.Enabled = true;
			control.InputType = craftsInputType.Static;
			return control;
		}
            #endregion


            #region Page2017.C1005
		private IVbsStatic Create_Page2017_IVbsStatic_1005()
		{
			IVbsStatic control = FORM.Create_IVbsStatic("C1005");
			control.Text = "7421: Adr.Nr. Ansprechpartner";
			control.x = 8;
			control.y = 72;
			control.cx = 80;
			control.cy = 8;
			control.Visible = true;
			control.Enabled = true;
			control.InputType = craftsInputType.Static;
			return control;
		}
            #endregion


            #region Page2017.C2003
		/// <summary>
		/// Creates the first edit field. Its value, its enabled state and its validation each come
		/// from a Page2017.C2003 handler.
		/// </summary>
		private IVbsEdit Create_Page2017_IVbsEdit_2003()
		{
			IVbsEdit control = FORM.Create_IVbsEdit("C2003");
			// Each edit's Text repeats the number that starts the label on the same row: 5294
			// here, then 5300, 5301, 5423 and 7421.
			control.Text = "5294";
			control.x = 90;
			control.y = 14;
			// This is the only edit with a negative cx (-8), like the group box and the checkbox.
			// It also has the largest TextLimit, 250, against 10 or 15 for the others, which have
			// a fixed width of 80.
			control.cx = -8;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.TextLimit = 250;
			control.OnGetSource += Source_Page2017_C2003;
			control.OnGetEnabled += Enable_Page2017_C2003;
			control.OnValidate2 += OnValidate_Page2017_C2003;
			return control;
		}
            #endregion


            #region Page2017.C2004
		private IVbsEdit Create_Page2017_IVbsEdit_2004()
		{
			IVbsEdit control = FORM.Create_IVbsEdit("C2004");
			control.Text = "5300";
			control.x = 90;
			control.y = 28;
			control.cx = 80;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.TextLimit = 10;
			control.OnGetSource += Source_Page2017_C2004;
			control.OnGetEnabled += Enable_Page2017_C2004;
			control.OnValidate2 += OnValidate_Page2017_C2004;
			return control;
		}
            #endregion


            #region Page2017.C2005
		private IVbsEdit Create_Page2017_IVbsEdit_2005()
		{
			IVbsEdit control = FORM.Create_IVbsEdit("C2005");
			control.Text = "5301";
			control.x = 90;
			control.y = 42;
			control.cx = 80;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.TextLimit = 10;
			control.OnGetSource += Source_Page2017_C2005;
			control.OnGetEnabled += Enable_Page2017_C2005;
			control.OnValidate2 += OnValidate_Page2017_C2005;
			return control;
		}
            #endregion


            #region Page2017.C2008
		/// <summary>
		/// Unlike the other edits, this one sets no TextLimit, so its limit is whatever
		/// Create_IVbsEdit gives it.
		/// </summary>
		private IVbsEdit Create_Page2017_IVbsEdit_2008()
		{
			IVbsEdit control = FORM.Create_IVbsEdit("C2008");
			control.Text = "5423";
			control.x = 90;
			control.y = 56;
			control.cx = 80;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnGetSource += Source_Page2017_C2008;
			control.OnGetEnabled += Enable_Page2017_C2008;
			control.OnValidate2 += OnValidate_Page2017_C2008;
			return control;
		}
            #endregion


            #region Page2017.C2006
		/// <summary>
		/// This is the only edit without an OnGetEnabled handler, so only the Enabled = true set
		/// here applies to it. Its TextLimit is 15.
		/// </summary>
		private IVbsEdit Create_Page2017_IVbsEdit_2006()
		{
			IVbsEdit control = FORM.Create_IVbsEdit("C2006");
			control.Text = "7421";
			control.x = 90;
			control.y = 70;
			control.cx = 80;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.TextLimit = 15;
			control.OnGetSource += Source_Page2017_C2006;
			control.OnValidate2 += OnValidate_Page2017_C2006;
			return control;
		}
            #endregion


            #region Page2017.C2002
		/// <summary>
		/// With y = -30 and cy = 8, the checkbox ends at -22, six units above the buttons that
		/// start at y = -16. Its cx of -8 matches the first edit's width setting.
		/// </summary>
		private IVbsCheckbox Create_Page2017_IVbsCheckbox_2002()
		{
			IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2002");
			control.Text = "5293: Einfache OLE-Dokumentenansicht";
			control.x = 8;
			control.y = -30;
			control.cx = -8;
			control.cy = 8;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnGetSource += Source_Page2017_C2002;
			// Its state comes from Source_ and Enable_ handlers, and a click goes to
			// OnClick_Page2017_C2002. No validation handler is attached.
			control.OnGetEnabled += Enable_Page2017_C2002;
			control.OnClick += OnClick_Page2017_C2002;
			return control;
		}
            #endregion


            #region Page2017.C2007
		/// <summary>
		/// Takes the same position as the first page's left button. Beyond the Enabled = true set
		/// here, whether it is enabled is left to Enable_Page2017_C2007.
		/// </summary>
		private IVbsPushButton Create_Page2017_IVbsPushButton_2007()
		{
			IVbsPushButton control = FORM.Create_IVbsPushButton("C2007");
			control.Text = "Dokumentenpflegelauf";
			control.x = -164;
			control.y = -16;
			control.cx = 80;
			control.cy = 14;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnGetEnabled += Enable_Page2017_C2007;
			control.OnClick += OnClick_Page2017_C2007;
			return control;
		}
            #endregion


            #region Page2017.C2001
		/// <summary>
		/// Has the same caption and position as the first page's C2002 button, but starts enabled
		/// and has an enable handler. The first page's button has neither.
		/// </summary>
		private IVbsPushButton Create_Page2017_IVbsPushButton_2001()
		{
			IVbsPushButton control = FORM.Create_IVbsPushButton("C2001");
			control.Text = "Standardwerte setzen";
			control.x = -82;
			control.y = -16;
			control.cx = 80;
			control.cy = 14;
			control.Visible = true;
			control.Enabled = true;
			control.TabStop = true;
			control.OnGetEnabled += Enable_Page2017_C2001;
			control.OnClick += OnClick_Page2017_C2001;
			return control;
		}
            #endregion

            #endregion


            #region Page2018 


		/// <summary>
		/// Builds the third page in the same way as the others: a group box, one push button, then
		/// checkboxes C2002 to C2015, each behind its own Before and After hook pair.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Page2018()
		{
			ICraftsSubForm subForm = FORM.Create_SubForm("Page2018");
			if (OnBeforeCreateSubFormControl(subForm, 1001))
			{
				IVbsGroupbox groupbox1001 = Create_Page2018_IVbsGroupbox_1001();
				subForm.AddControl(groupbox1001);
				OnAfterCreateSubFormControl(subForm, 1001, groupbox1001);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2001))
			{
				IVbsPushButton button2001 = Create_Page2018_IVbsPushButton_2001();
				subForm.AddControl(button2001);
				OnAfterCreateSubFormControl(subForm, 2001, button2001);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2002))
			{
				IVbsCheckbox checkbox2002 = Create_Page2018_IVbsCheckbox_2002();
				subForm.AddControl(checkbox2002);
				OnAfterCreateSubFormControl(subForm, 2002, checkbox2002);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2003))
			{
				IVbsCheckbox checkbox2003 = Create_Page2018_IVbsCheckbox_2003();
				subForm.AddControl(checkbox2003);
				OnAfterCreateSubFormControl(subForm, 2003, checkbox2003);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2004))
			{
				IVbsCheckbox checkbox2004 = Create_Page2018_IVbsCheckbox_2004();
				subForm.AddControl(checkbox2004);
				OnAfterCreateSubFormControl(subForm, 2004, checkbox2004);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2005))
			{
				IVbsCheckbox checkbox2005 = Create_Page2018_IVbsCheckbox_2005();
				subForm.AddControl(checkbox2005);
				OnAfterCreateSubFormControl(subForm, 2005, checkbox2005);
			}
			// C2007 is added before C2006, and C2015 further down between C2009 and C2010, so the
			// add order does not follow the ids.
			if (OnBeforeCreateSubFormControl(subForm, 2007))
			{
				IVbsCheckbox checkbox2007 = Create_Page2018_IVbsCheckbox_2007();
				subForm.AddControl(checkbox2007);
				OnAfterCreateSubFormControl(subForm, 2007, checkbox2007);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2006))
			{
				IVbsCheckbox checkbox2006 = Create_Page2018_IVbsCheckbox_2006();
				subForm.AddControl(checkbox2006);
				OnAfterCreateSubFormControl(subForm, 2006, checkbox2006);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2008))
			{
				IVbsCheckbox checkbox2008 = Create_Page2018_IVbsCheckbox_2008();
				subForm.AddControl(checkbox2008);
				OnAfterCreateSubFormControl(subForm, 2008, checkbox2008);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2009))
			{
				IVbsCheckbox checkbox2009 = Create_Page2018_IVbsCheckbox_2009();
				subForm.AddControl(checkbox2009);
				OnAfterCreateSubFormControl(subForm, 2009, checkbox2009);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2015))
			{
				IVbsCheckbox checkbox2015 = Create_Page2018_IVbsCheckbox_2015();
				subForm.AddControl(checkbox2015);
				OnAfterCreateSubFormControl(subForm, 2015, checkbox2015);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2010))
			{
				IVbsCheckbox checkbox2010 = Create_Page2018_IVbsCheckbox_2010();
				subForm.AddControl(checkbox2010);
				OnAfterCreateSubFormControl(subForm, 2010, checkbox2010);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2011))
			{
				IVbsCheckbox checkbox2011 = Create_Page2018_IVbsCheckbox_2011();
				subForm.AddControl(checkbox2011);
				OnAfterCreateSubFormControl(subForm, 2011, checkbox2011);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2012))
			{
				IVbsCheckbox checkbox2012 = Create_Page2018_IVbsCheckbox_2012();
				subForm.AddControl(checkbox2012);
				OnAfterCreateSubFormControl(subForm, 2012, checkbox2012);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2013))
			{
				IVbsCheckbox checkbox2013 = Create_Page2018_IVbsCheckbox_2013();
				subForm.AddControl(checkbox2013);
				OnAfterCreateSubFormControl(subForm, 2013, checkbox2013);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2014))
			{
				IVbsCheckbox checkbox2014 = Create_Page2018_IVbsCheckbox_2014();
				subForm.AddControl(checkbox2014);
				OnAfterCreateSubFormControl(subForm, 2014, checkbox2014);
			}
			return subForm;
		}


            #region Page2018.C1001
		/// <summary>
		/// Uses the same frame geometry as the second page's group box and the first page's grid: x
		/// 2, y 2, cx -2, cy -18.
		/// </summary>
		private IVbsGroupbox Create_Page2018_IVbsGroupbox_1001()
		{
			IVbsGroupbox control = FORM.Create_IVbsGroupbox("C1001");
			control.Text = "Einstellungen für GAEB und Önorm";
			control.x = 2;
			control.y = 2;
			control.cx = -2;
			control.cy = -18;
			control.Visible = true;
			control.Enabled = true;
			return control;
		}
            #endregion

            #endregion
        }
}
