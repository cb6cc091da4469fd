/*
 * Builds the controls for the "Page1006" page and the start of the "Page1007" subform. Each
 * factory asks FORM for a control by id and sets its caption or text, position, size, visibility
 * and enablement, and for input controls also its tab stop and event handlers. Edits get
 * OnGetSource and OnValidate2 handlers, the combobox gets OnGetSource and OnChange, and the icon
 * button gets OnGetEnabled and OnClick. CreateSubForm_Page1007 calls its factories one at a time.
 * Each one runs between OnBeforeCreateSubFormControl, which can skip the control, and
 * OnAfterCreateSubFormControl, which is called once the control has been added.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsReport;
using saRecordLib;
using saXmlHtmlParser;
namespace dalririo.translated
{
	public partial class fm000068_code : CVbsFormModule, Ifm000068_code
	{
		/// <summary>
		/// Label in the left column (x=8) for the Merkmal edit C2005 at y=56. Labels are 8 high and
		/// edits 12, so each label sits two units lower to centre on its field: 56 + (12 - 8) / 2 =
		/// 58.
		/// </summary>
		private IVbsStatic Create_Page1006_IVbsStatic_1007()
		{
			IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1007");
			iVbsStatic.Text = "Merkmal";
			iVbsStatic.x = 8;
			iVbsStatic.y = 58;
            iVbsStatic.cx = 30;
			iVbsStatic.cy = 8;
			iVbsStatic.Visible = true;
			iVbsStatic.Enabled = true;
			iVbsStatic.InputType = craftsInputType.Static;
			return iVbsStatic;
		}
		
		/// <summary>
		/// Starts the middle column, where labels at x=115 pair with edits at x=135. The same
		/// two-unit offset lines up y=16 with C2002 at y=14.
		/// </summary>
		private IVbsStatic Create_Page1006_IVbsStatic_1004()
		{
			IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1004");
			iVbsStatic.Text = "EAN";
			iVbsStatic.x = 115;
			iVbsStatic.y = 16;
			iVbsStatic.cx = 25;
			iVbsStatic.cy = 8;
			iVbsStatic.Visible = true;
			iVbsStatic.Enabled = true;
			iVbsStatic.InputType = craftsInputType.Static;
			return iVbsStatic;
		}
		
		/// <summary>
		/// Rows step by 14 (the 12-unit edit height plus a 2-unit gap), so "EP 1" at y=72 and "EP
		/// 2" at y=86 face C2009 at 70 and C2010 at 84.
		/// </summary>
		private IVbsStatic Create_Page1006_IVbsStatic_1011()
		{
			IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1011");
			iVbsStatic.Text = "EP 1";
			iVbsStatic.x = 115;
			iVbsStatic.y = 72;
			iVbsStatic.cx = 30;
			iVbsStatic.cy = 8;
			iVbsStatic.Visible = true;
			iVbsStatic.Enabled = true;
			iVbsStatic.InputType = craftsInputType.Static;
			return iVbsStatic;
		}
		
		private IVbsStatic Create_Page1006_IVbsStatic_1012()
		{
			IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1012");
			iVbsStatic.Text = "EP 2";
			iVbsStatic.x = 115;
			iVbsStatic.y = 86;
			iVbsStatic.cx = 30;
			iVbsStatic.cy = 8;
			iVbsStatic.Visible = true;
			iVbsStatic.Enabled = true;
			iVbsStatic.InputType = craftsInputType.Static;
			return iVbsStatic;
		}
		
		/// <summary>
		/// Starts the right column. The 22-wide labels at x=200 end exactly where the edits begin
		/// (200 + 22 = 222).
		/// </summary>
		private IVbsStatic Create_Page1006_IVbsStatic_1008()
		{
			IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1008");
			iVbsStatic.Text = "Brutto";
			iVbsStatic.x = 200;
			iVbsStatic.y = 30;
			iVbsStatic.cx = 22;
			iVbsStatic.cy = 8;
			iVbsStatic.Visible = true;
			iVbsStatic.Enabled = true;
			iVbsStatic.InputType = craftsInputType.Static;
			return iVbsStatic;
		}
		
		/// <summary>
		/// Faces C2007 at y=42, one 14-unit row below the Brutto edit.
		/// </summary>
		private IVbsStatic Create_Page1006_IVbsStatic_1009()
		{
			IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1009");
			iVbsStatic.Text = "Einheit";
			iVbsStatic.x = 200;
			iVbsStatic.y = 44;
			iVbsStatic.cx = 22;
			iVbsStatic.cy = 8;
			iVbsStatic.Visible = true;
			iVbsStatic.Enabled = true;
			iVbsStatic.InputType = craftsInputType.Static;
			return iVbsStatic;
		}
		
		/// <summary>
		/// Labels the combobox C2008 rather than an edit. It keeps the +2 offset from the
		/// combobox's y=56.
		/// </summary>
		private IVbsStatic Create_Page1006_IVbsStatic_1010()
		{
			IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1010");
			iVbsStatic.Text = "Mwst";
			iVbsStatic.x = 200;
			iVbsStatic.y = 58;
			iVbsStatic.cx = 22;
			iVbsStatic.cy = 8;
			iVbsStatic.Visible = true;
			iVbsStatic.Enabled = true;
			iVbsStatic.InputType = craftsInputType.Static;
			return iVbsStatic;
		}
		
		/// <summary>
		/// "VK 1" and "VK 2" are 25 wide instead of 22, so they reach three units past the edit
		/// start (200 + 25 = 225).
		/// </summary>
		private IVbsStatic Create_Page1006_IVbsStatic_1013()
		{
			IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1013");
			iVbsStatic.Text = "VK 1";
			iVbsStatic.x = 200;
			iVbsStatic.y = 72;
			iVbsStatic.cx = 25;
			iVbsStatic.cy = 8;
			iVbsStatic.Visible = true;
			iVbsStatic.Enabled = true;
			iVbsStatic.InputType = craftsInputType.Static;
			return iVbsStatic;
		}
		
		private IVbsStatic Create_Page1006_IVbsStatic_1014()
		{
			IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1014");
			iVbsStatic.Text = "VK 2";
			iVbsStatic.x = 200;
			iVbsStatic.y = 86;
			iVbsStatic.cx = 25;
			iVbsStatic.cy = 8;
			iVbsStatic.Visible = true;
			iVbsStatic.Enabled = true;
			iVbsStatic.InputType = craftsInputType.Static;
			return iVbsStatic;
		}
		
		/// <summary>
		/// Bottom row of the left column (y=86), facing the Lager edit C2015 at y=84.
		/// </summary>
		private IVbsStatic Create_Page1006_IVbsStatic_1001()
		{
			IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1001");
			iVbsStatic.Text = "Lagerort";
			iVbsStatic.x = 8;
			iVbsStatic.y = 86;
			iVbsStatic.cx = 30;
			iVbsStatic.cy = 8;
			iVbsStatic.Visible = true;
			iVbsStatic.Enabled = true;
			iVbsStatic.InputType = craftsInputType.Static;
			return iVbsStatic;
		}
		
		/// <summary>
		/// Every edit here with TabStop false also gets BackColor 12632256. The tab-stop edits
		/// C2002, C2006, C2012 and C2015 keep the default colour, so a field that is changed to
		/// take focus should also drop this colour, or the reverse, to keep that pattern.
		/// </summary>
		private IVbsEdit Create_Page1006_IVbsEdit_2001()
		{
			IVbsEdit iVbsEdit = FORM.Create_IVbsEdit("C2001");
			iVbsEdit.Text = "Artikel";
			iVbsEdit.x = 35;
			iVbsEdit.y = 14;
			iVbsEdit.cx = 60;
			iVbsEdit.cy = 12;
			iVbsEdit.Visible = true;
			iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = false;
            iVbsEdit.BackColor = 12632256;
			// Handler names follow Source_/OnValidate_ plus page and control id. A new edit needs
			// its own pair wired the same way.
			iVbsEdit.OnGetSource += Source_Page1006_C2001;
			iVbsEdit.OnValidate2 += OnValidate_Page1006_C2001;
			return iVbsEdit;
		}
		
		/// <summary>
		/// Text1 and Text2 are 140 wide, spanning the left and middle columns from 35 to 175. That
		/// right edge matches the 40-wide middle edits (135 + 40 = 175).
		/// </summary>
		private IVbsEdit Create_Page1006_IVbsEdit_2003()
		{
			IVbsEdit iVbsEdit = FORM.Create_IVbsEdit("C2003");
			iVbsEdit.Text = "Text1";
			iVbsEdit.x = 35;
			iVbsEdit.y = 28;
			iVbsEdit.cx = 140;
			iVbsEdit.cy = 12;
			iVbsEdit.Visible = true;
			iVbsEdit.Enabled = true;
			iVbsEdit.TabStop = false;
            iVbsEdit.BackColor = 12632256;
			iVbsEdit.OnGetSource += Source_Page1006_C2003;
			iVbsEdit.OnValidate2 += OnValidate_Page1006_C2003;
			return iVbsEdit;
		}
		
		private IVbsEdit Create_Page1006_IVbsEdit_2004()
		{
			IVbsEdit iVbsEdit = FORM.Create_IVbsEdit("C2004");
			iVbsEdit.Text = "Text2";
			iVbsEdit.x = 35;
			iVbsEdit.y = 42;
			iVbsEdit.cx = 140;
			iVbsEdit.cy = 12;
			iVbsEdit.Visible = true;
			iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = false;
            iVbsEdit.BackColor = 12632256;
			iVbsEdit.OnGetSource += Source_Page1006_C2004;
			iVbsEdit.OnValidate2 += OnValidate_Page1006_C2004;
			return iVbsEdit;
		}
		
		/// <summary>
		/// Same width as the text rows. Its row y=56 is shared with the Mwst combobox in the right
		/// column.
		/// </summary>
		private IVbsEdit Create_Page1006_IVbsEdit_2005()
		{
			IVbsEdit iVbsEdit = FORM.Create_IVbsEdit("C2005");
			iVbsEdit.Text = "Merkmal";
			iVbsEdit.x = 35;
			iVbsEdit.y = 56;
			iVbsEdit.cx = 140;
			iVbsEdit.cy = 12;
			iVbsEdit.Visible = true;
			iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = false;
            iVbsEdit.BackColor = 12632256;
			iVbsEdit.OnGetSource += Source_Page1006_C2005;
			iVbsEdit.OnValidate2 += OnValidate_Page1006_C2005;
			return iVbsEdit;
		}
		
		/// <summary>
		/// Text holds a relative icon path instead of a caption. The button's right edge, 244 + 18
		/// = 262, matches the right-column edits (222 + 40).
		/// </summary>
		private IVbsIconButton Create_Page1006_IVbsIconButton_2014()
		{
			IVbsIconButton iVbsIconButton = FORM.Create_IVbsIconButton("C2014");
			iVbsIconButton.Text = "..\\icons\\32foto.ico";
			iVbsIconButton.x = 244;
			iVbsIconButton.y = 14;
			iVbsIconButton.cx = 18;
			iVbsIconButton.cy = 12;
			iVbsIconButton.Visible = true;
			iVbsIconButton.Enabled = true;
            iVbsIconButton.TabStop = false;
            // Besides the fixed Enabled = true, the button's enabled state also has an
            // OnGetEnabled handler attached.
            iVbsIconButton.OnGetEnabled += Enable_Page1006_C2014;
			iVbsIconButton.OnClick += OnClick_Page1006_C2014;
			return iVbsIconButton;
		}
		
		/// <summary>
		/// Decimals = 2 is set only on the five price-style edits: VK1, VK2, Brutto, Laden1 and
		/// Laden2.
		/// </summary>
		private IVbsEdit Create_Page1006_IVbsEdit_2009()
		{
			IVbsEdit iVbsEdit = FORM.Create_IVbsEdit("C2009");
			iVbsEdit.Text = "VK1";
			iVbsEdit.x = 135;
			iVbsEdit.y = 70;
			iVbsEdit.cx = 40;
			iVbsEdit.cy = 12;
			iVbsEdit.Visible = true;
			iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = false;
			iVbsEdit.Decimals = 2;
			iVbsEdit.BackColor = 12632256;
			iVbsEdit.OnGetSource += Source_Page1006_C2009;
			iVbsEdit.OnValidate2 += OnValidate_Page1006_C2009;
			return iVbsEdit;
		}
		
		private IVbsEdit Create_Page1006_IVbsEdit_2010()
		{
			IVbsEdit iVbsEdit = FORM.Create_IVbsEdit("C2010");
			iVbsEdit.Text = "VK2";
			iVbsEdit.x = 135;
			iVbsEdit.y = 84;
			iVbsEdit.cx = 40;
			iVbsEdit.cy = 12;
			iVbsEdit.Visible = true;
			iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = false;
			iVbsEdit.Decimals = 2;
			iVbsEdit.BackColor = 12632256;
			iVbsEdit.OnGetSource += Source_Page1006_C2010;
			iVbsEdit.OnValidate2 += OnValidate_Page1006_C2010;
			return iVbsEdit;
		}
		
		/// <summary>
		/// The first tab-stop field in the top row. It has neither Decimals nor a TextLimit.
		/// </summary>
		private IVbsEdit Create_Page1006_IVbsEdit_2002()
		{
			IVbsEdit iVbsEdit = FORM.Create_IVbsEdit("C2002");
			iVbsEdit.Text = "EAN";
			iVbsEdit.x = 135;
			iVbsEdit.y = 14;
			iVbsEdit.cx = 40;
			iVbsEdit.cy = 12;
			iVbsEdit.Visible = true;
			iVbsEdit.Enabled = true;
			iVbsEdit.TabStop = true;
			iVbsEdit.OnGetSource += Source_Page1006_C2002;
			iVbsEdit.OnValidate2 += OnValidate_Page1006_C2002;
			return iVbsEdit;
		}
		
		/// <summary>
		/// One of only two edits that are both tab stops and set to two decimals; Laden2 is the
		/// other.
		/// </summary>
		private IVbsEdit Create_Page1006_IVbsEdit_2006()
		{
			IVbsEdit iVbsEdit = FORM.Create_IVbsEdit("C2006");
			iVbsEdit.Text = "Brutto";
			iVbsEdit.x = 222;
			iVbsEdit.y = 28;
			iVbsEdit.cx = 40;
			iVbsEdit.cy = 12;
			iVbsEdit.Visible = true;
			iVbsEdit.Enabled = true;
			iVbsEdit.TabStop = true;
			iVbsEdit.Decimals = 2;
			iVbsEdit.OnGetSource += Source_Page1006_C2006;
			iVbsEdit.OnValidate2 += OnValidate_Page1006_C2006;
			return iVbsEdit;
		}
		
		private IVbsEdit Create_Page1006_IVbsEdit_2007()
		{
			IVbsEdit iVbsEdit = FORM.Create_IVbsEdit("C2007");
			iVbsEdit.Text = "Einheit";
			iVbsEdit.x = 222;
			iVbsEdit.y = 42;
			iVbsEdit.cx = 40;
			iVbsEdit.cy = 12;
			iVbsEdit.Visible = true;
			iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = false;
            iVbsEdit.BackColor = 12632256;
			iVbsEdit.OnGetSource += Source_Page1006_C2007;
			iVbsEdit.OnValidate2 += OnValidate_Page1006_C2007;
			return iVbsEdit;
		}
		
		/// <summary>
		/// Uses OnChange instead of OnValidate2. Its cy of 100 differs from the 12 used by every
		/// edit in the same column.
		/// </summary>
		private IVbsCombobox Create_Page1006_IVbsCombobox_2008()
		{
			IVbsCombobox iVbsCombobox = FORM.Create_IVbsCombobox("C2008");
			iVbsCombobox.Text = "Mwst";
			iVbsCombobox.x = 222;
			iVbsCombobox.y = 56;
			iVbsCombobox.cx = 40;
			iVbsCombobox.cy = 100;
			iVbsCombobox.Visible = true;
			iVbsCombobox.Enabled = true;
            iVbsCombobox.TabStop = true;
            iVbsCombobox.OnGetSource += Source_Page1006_C2008;
			iVbsCombobox.OnChange += OnChange_Page1006_C2008;
			return iVbsCombobox;
		}
		
		/// <summary>
		/// Laden1 and Laden2 share the column and format but differ in TabStop and back colour.
		/// Only Laden2 is a tab stop.
		/// </summary>
		private IVbsEdit Create_Page1006_IVbsEdit_2011()
		{
			IVbsEdit iVbsEdit = FORM.Create_IVbsEdit("C2011");
			iVbsEdit.Text = "Laden1";
			iVbsEdit.x = 222;
			iVbsEdit.y = 70;
			iVbsEdit.cx = 40;
			iVbsEdit.cy = 12;
			iVbsEdit.Visible = true;
			iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = false;
			iVbsEdit.Decimals = 2;
			iVbsEdit.BackColor = 12632256;
			iVbsEdit.OnGetSource += Source_Page1006_C2011;
			iVbsEdit.OnValidate2 += OnValidate_Page1006_C2011;
			return iVbsEdit;
		}
		
		private IVbsEdit Create_Page1006_IVbsEdit_2012()
		{
			IVbsEdit iVbsEdit = FORM.Create_IVbsEdit("C2012");
			iVbsEdit.Text = "Laden2";
			iVbsEdit.x = 222;
			iVbsEdit.y = 84;
			iVbsEdit.cx = 40;
			iVbsEdit.cy = 12;
			iVbsEdit.Visible = true;
			iVbsEdit.Enabled = true;
			iVbsEdit.TabStop = true;
			iVbsEdit.Decimals = 2;
			iVbsEdit.OnGetSource += Source_Page1006_C2012;
			iVbsEdit.OnValidate2 += OnValidate_Page1006_C2012;
			return iVbsEdit;
		}
		
		/// <summary>
		/// TextLimit = 15 is the only length cap set on this page.
		/// </summary>
		private IVbsEdit Create_Page1006_IVbsEdit_2015()
		{
			IVbsEdit iVbsEdit = FORM.Create_IVbsEdit("C2015");
			iVbsEdit.Text = "Lager";
			iVbsEdit.x = 35;
			iVbsEdit.y = 84;
			iVbsEdit.cx = 60;
			iVbsEdit.cy = 12;
			iVbsEdit.Visible = true;
			iVbsEdit.Enabled = true;
			iVbsEdit.TabStop = true;
			iVbsEdit.TextLimit = 15;
			iVbsEdit.OnGetSource += Source_Page1006_C2015;
			iVbsEdit.OnValidate2 += OnValidate_Page1006_C2015;
			return iVbsEdit;
		}
		
		/// <summary>
		/// Placed at x=270, right of everything else on the page, whose right edge is 262. It uses
		/// the same negative cx/cy pair (-2, -2) as the Page1007 group box.
		/// </summary>
		private IVbsWebViewControl Create_Page1006_IVbsWebViewControl_2016()
		{
			IVbsWebViewControl iVbsWebViewControl = FORM.Create_IVbsWebViewControl("C2016");
			iVbsWebViewControl.Text = "Bild";
			iVbsWebViewControl.x = 270;
			iVbsWebViewControl.y = 2;
			iVbsWebViewControl.cx = -2;
			iVbsWebViewControl.cy = -2;
			iVbsWebViewControl.Visible = true;
			iVbsWebViewControl.Enabled = true;
			iVbsWebViewControl.TabStop = true;
			iVbsWebViewControl.OnGetSource += Source_Page1006_C2016;
			return iVbsWebViewControl;
		}
		
		/// <summary>
		/// Creates the subform and fills it control by control. A control is created, added and
		/// reported only when OnBeforeCreateSubFormControl returns true for its id. A false result
		/// skips all three steps, and the following controls are still processed.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Page1007()
		{
			ICraftsSubForm iCraftsSubForm = FORM.Create_SubForm("Page1007");
			// The id passed here must match the one given to OnAfterCreateSubFormControl in the
			// same block. Hooks that key on the id would otherwise see an inconsistent pair.
			if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1001))
			{
				IVbsGroupbox iVbsGroupbox = Create_Page1007_IVbsGroupbox_1001();
				iCraftsSubForm.AddControl(iVbsGroupbox);
				OnAfterCreateSubFormControl(iCraftsSubForm, 1001, iVbsGroupbox);
			}
			if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1002))
			{
				IVbsStatic iVbsStatic = Create_Page1007_IVbsStatic_1002();
				iCraftsSubForm.AddControl(iVbsStatic);
				OnAfterCreateSubFormControl(iCraftsSubForm, 1002, iVbsStatic);
			}
			if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1003))
			{
				IVbsStatic iVbsStatic = Create_Page1007_IVbsStatic_1003();
				iCraftsSubForm.AddControl(iVbsStatic);
				OnAfterCreateSubFormControl(iCraftsSubForm, 1003, iVbsStatic);
			}
			if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2001))
			{
				IVbsEdit iVbsEdit = Create_Page1007_IVbsEdit_2001();
				iCraftsSubForm.AddControl(iVbsEdit);
				OnAfterCreateSubFormControl(iCraftsSubForm, 2001, iVbsEdit);
			}
			if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2002))
			{
				IVbsEdit iVbsEdit = Create_Page1007_IVbsEdit_2002();
				iCraftsSubForm.AddControl(iVbsEdit);
				OnAfterCreateSubFormControl(iCraftsSubForm, 2002, iVbsEdit);
			}
			// Controls are added in this listed order, not in id order: 2006 comes before 2004,
			// and 2007 before 2003. A new control is added by inserting another guarded block at
			// the position where it should be added.
			if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2006))
			{
				IVbsIconButton iVbsIconButton = Create_Page1007_IVbsIconButton_2006();
				iCraftsSubForm.AddControl(iVbsIconButton);
				OnAfterCreateSubFormControl(iCraftsSubForm, 2006, iVbsIconButton);
			}
			if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2004))
			{
				IVbsTextBox iVbsTextBox = Create_Page1007_IVbsTextBox_2004();
				iCraftsSubForm.AddControl(iVbsTextBox);
				OnAfterCreateSubFormControl(iCraftsSubForm, 2004, iVbsTextBox);
			}
			if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2005))
			{
				IVbsTextBox iVbsTextBox = Create_Page1007_IVbsTextBox_2005();
				iCraftsSubForm.AddControl(iVbsTextBox);
				OnAfterCreateSubFormControl(iCraftsSubForm, 2005, iVbsTextBox);
			}
			if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2007))
			{
				IVbsCheckbox iVbsCheckbox = Create_Page1007_IVbsCheckbox_2007();
				iCraftsSubForm.AddControl(iVbsCheckbox);
				OnAfterCreateSubFormControl(iCraftsSubForm, 2007, iVbsCheckbox);
			}
			if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2003))
			{
				IVbsCheckbox iVbsCheckbox = Create_Page1007_IVbsCheckbox_2003();
				iCraftsSubForm.AddControl(iVbsCheckbox);
				OnAfterCreateSubFormControl(iCraftsSubForm, 2003, iVbsCheckbox);
			}
			// The subform is returned even if every guard declined, in which case it holds no
			// controls.
			return iCraftsSubForm;
		}
		
		/// <summary>
		/// Reuses the id C1001, which on Page1006 belongs to the Lagerort label, so ids repeat
		/// across pages.
		/// </summary>
		private IVbsGroupbox Create_Page1007_IVbsGroupbox_1001()
		{
			IVbsGroupbox iVbsGroupbox = FORM.Create_IVbsGroupbox("C1001");
			iVbsGroupbox.Text = "Nomenklatur";
			// The negative x and the -2 size are used as given. The label C1002 sits 8 units right
			// of this x (-158 + 8 = -150) and 14 below its y (2 + 14 = 16).
			iVbsGroupbox.x = -158;
			iVbsGroupbox.y = 2;
			iVbsGroupbox.cx = -2;
			iVbsGroupbox.cy = -2;
			iVbsGroupbox.Visible = true;
			iVbsGroupbox.Enabled = true;
			return iVbsGroupbox;
		}
		
		private IVbsStatic Create_Page1007_IVbsStatic_1002()
		{
			IVbsStatic iVbsStatic = FORM.Create_IVbsStatic("C1002");
			// Its y=16 matches the top label row of Page1006, and its width is 40 against the 22
			// to 30 used for the Page1006 labels.
			iVbsStatic.Text = "Artikel Nr.";
			iVbsStatic.x = -150;
			iVbsStatic.y = 16;
			iVbsStatic.cx = 40;
			iVbsStatic.cy = 8;
			iVbsStatic.Visible = true;
			iVbsStatic.Enabled = true;
			iVbsStatic.InputType = craftsInputType.Static;
			return iVbsStatic;
		}
	}
}
