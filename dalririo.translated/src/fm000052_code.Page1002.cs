/*
 * Builds the controls for several pages of a form module. Each Create_ method asks FORM for a
 * control by an id string, sets its caption or tooltip, position, size, visibility, tab behaviour
 * and length limit, attaches event handlers defined elsewhere in the class, and returns the
 * control. The CreateSubForm_ methods create a subform by name and go through its controls by
 * number. For each number they call OnBeforeCreateSubFormControl first, and only when it returns
 * true do they build the control, add it to the subform and pass it to
 * OnAfterCreateSubFormControl. Through these two hooks the rest of the class can skip or adjust
 * individual controls.
 */
using craftsBase.Interfaces;
using craftsBase;
using saXmlHtmlParser;
using dalririo;
using dalririo.translated;
using System.Windows.Forms;
using craftsBase.Modules;
using saPdfLib;
using saRecordLib;
using System.Net.Mail;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using craftsMgt;
using craftsReport;
using craftsReport.Interfaces;

namespace dalririo.translated
{
	public partial class fm000052_code : craftsBase.Modules.CVbsFormModule, Ifm000052_code
	{
		/// <summary>
		/// Creates the 'Fälligtage' checkbox. At x=190 with width 42 it ends at x=232, exactly
		/// where the C2014 edit begins on the same row. Its y is 86 against the edit's 84 because
		/// the checkbox is 8 high and the edit 12. It is bound through OnGetSource to
		/// Source_Page1002_C2022, and clicks go to OnClick_Page1002_C2022.
		/// </summary>
		private IVbsCheckbox Create_Page1002_IVbsCheckbox_2022()
		{
			IVbsCheckbox @__this = FORM.Create_IVbsCheckbox("C2022");
			@__this.Text = "Fälligtage";
			@__this.Tooltip = "vom Projekt abweichende Zahlungsbedingungen";
			@__this.x = 190;
			@__this.y = 86;
			@__this.cx = 42;
			@__this.cy = 8;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = true;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2022);
			@__this.OnClick += new __OnClickHandler__(OnClick_Page1002_C2022);
			return @__this;
		}
		/// <summary>
		/// First of three edits on the row at y=84 (C2014, C2015, C2017), each 24 wide and placed
		/// at x 232, 288 and 334. That leaves gaps of 32 (288 - 256) and 22 (334 - 312) between
		/// them.
		/// </summary>
		private IVbsEdit Create_Page1002_IVbsEdit_2014()
		{
			IVbsEdit @__this = FORM.Create_IVbsEdit("C2014");
			@__this.Text = "Nettotage";
			@__this.x = 232;
			@__this.y = 84;
			@__this.cx = 24;
			@__this.cy = 12;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = true;
			// A TextLimit of 2 caps input at two characters, so if only digits are typed, 99 is
			// the largest value that fits.
			@__this.TextLimit = 2;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2014);
			// Besides the fixed Enabled = true, an OnGetEnabled handler is attached, so
			// Enable_Page1002_C2014 takes part in this edit's enabled state. C2015 and C2017 use
			// the same pairing.
			@__this.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1002_C2014);
			@__this.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2014);
			return @__this;
		}
		private IVbsEdit Create_Page1002_IVbsEdit_2015()
		{
			IVbsEdit @__this = FORM.Create_IVbsEdit("C2015");
			@__this.Text = "Skontotage";
			@__this.x = 288;
			@__this.y = 84;
			@__this.cx = 24;
			@__this.cy = 12;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = true;
			@__this.TextLimit = 2;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2015);
			@__this.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1002_C2015);
			@__this.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2015);
			return @__this;
		}
		private IVbsEdit Create_Page1002_IVbsEdit_2017()
		{
			IVbsEdit @__this = FORM.Create_IVbsEdit("C2017");
			@__this.Text = "Skontosatz";
			@__this.x = 334;
			@__this.y = 84;
			@__this.cx = 24;
			@__this.cy = 12;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = true;
			// Skontosatz allows four characters, twice the day fields, so a value such as 2.50
			// fits but 12.50 does not.
			@__this.TextLimit = 4;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2017);
			@__this.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1002_C2017);
			@__this.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2017);
			return @__this;
		}
		/// <summary>
		/// C2023 starts hidden (Visible = false) yet stays enabled and a tab stop, so it only
		/// appears once something sets Visible. At y=72 it sits one row above the C2022 checkbox.
		/// </summary>
		private IVbsCheckbox Create_Page1002_IVbsCheckbox_2023()
		{
			IVbsCheckbox @__this = FORM.Create_IVbsCheckbox("C2023");
			@__this.Text = "LS";
			@__this.Tooltip = "Lastschrifteinzugsermächtigung vorhanden";
			@__this.x = 210;
			@__this.y = 72;
			@__this.cx = 18;
			@__this.cy = 8;
			@__this.Visible = false;
			@__this.Enabled = true;
			@__this.TabStop = true;
			@__this.TextAtLeft = true;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2023);
			@__this.OnClick += new __OnClickHandler__(OnClick_Page1002_C2023);
			return @__this;
		}
		/// <summary>
		/// Starts the right-hand column at x=434. C2025, C2019, C2020, C2028 and C2029 sit at y 14,
		/// 28, 42, 56 and 70, a step of 14 that leaves 2 units between edits that are 12 high.
		/// C2025 and the C2026 icon button share y=14 and use paired negative values (cx -22, x
		/// -20). How the framework reads negative coordinates decides where they land, so change
		/// them together.
		/// </summary>
		private IVbsEdit Create_Page1002_IVbsEdit_2025()
		{
			IVbsEdit @__this = FORM.Create_IVbsEdit("C2025");
			@__this.Text = "EDocType";
			@__this.x = 434;
			@__this.y = 14;
			@__this.cx = -22;
			@__this.cy = 12;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = true;
			@__this.TextLimit = 10;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2025);
			@__this.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2025);
			return @__this;
		}
		private IVbsIconButton Create_Page1002_IVbsIconButton_2026()
		{
			IVbsIconButton @__this = FORM.Create_IVbsIconButton("C2026");
			// On this icon button, Text holds a relative icon path rather than a caption. TabStop
			// is false, so keyboard tabbing passes over it, and clicks go to
			// OnClick_Page1002_C2026.
			@__this.Text = "..\\icons\\32search.ico";
			@__this.x = -20;
			@__this.y = 14;
			@__this.cx = 14;
			@__this.cy = 14;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = false;
			@__this.OnClick += new __OnClickHandler__(OnClick_Page1002_C2026);
			return @__this;
		}
		private IVbsEdit Create_Page1002_IVbsEdit_2019()
		{
			IVbsEdit @__this = FORM.Create_IVbsEdit("C2019");
			@__this.Text = "Leitweg-ID";
			@__this.x = 434;
			@__this.y = 28;
			@__this.cx = -8;
			@__this.cy = 12;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = true;
			// C2019 and C2020 allow 50 characters each. C2028 and C2029 below set no TextLimit and
			// keep whatever limit Create_IVbsEdit gives them.
			@__this.TextLimit = 50;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2019);
			@__this.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2019);
			return @__this;
		}
		private IVbsEdit Create_Page1002_IVbsEdit_2020()
		{
			IVbsEdit @__this = FORM.Create_IVbsEdit("C2020");
			@__this.Text = "Kreditorennr.";
			@__this.x = 434;
			@__this.y = 42;
			@__this.cx = -8;
			@__this.cy = 12;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = true;
			@__this.TextLimit = 50;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2020);
			@__this.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2020);
			return @__this;
		}
		private IVbsEdit Create_Page1002_IVbsEdit_2028()
		{
			IVbsEdit @__this = FORM.Create_IVbsEdit("C2028");
			@__this.Text = "RngMailAdresse";
			@__this.x = 434;
			@__this.y = 56;
			@__this.cx = -8;
			@__this.cy = 12;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = true;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2028);
			@__this.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2028);
			return @__this;
		}
		private IVbsEdit Create_Page1002_IVbsEdit_2029()
		{
			IVbsEdit @__this = FORM.Create_IVbsEdit("C2029");
			@__this.Text = "PeppolAddr";
			@__this.x = 434;
			@__this.y = 70;
			@__this.cx = -8;
			@__this.cy = 12;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = true;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2029);
			@__this.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2029);
			return @__this;
		}
		/// <summary>
		/// Builds subform Page1003. Each block uses the control's number, which matches its id
		/// string (number 2001 creates C2001). A false result from OnBeforeCreateSubFormControl
		/// skips that control entirely: it is neither created nor added, and
		/// OnAfterCreateSubFormControl is not called for that number.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Page1003()
		{
			ICraftsSubForm @__subForm = FORM.Create_SubForm("Page1003");
			//--------- Controls of Page ---------
			if(OnBeforeCreateSubFormControl(@__subForm, 1001))
			{
				IVbsGroupbox @__ctrl = Create_Page1003_IVbsGroupbox_1001();
				@__subForm.AddControl(@__ctrl);
				OnAfterCreateSubFormControl(@__subForm, 1001, @__ctrl);
			}
			if(OnBeforeCreateSubFormControl(@__subForm, 1002))
			{
				IVbsStatic @__ctrl = Create_Page1003_IVbsStatic_1002();
				@__subForm.AddControl(@__ctrl);
				OnAfterCreateSubFormControl(@__subForm, 1002, @__ctrl);
			}
			if(OnBeforeCreateSubFormControl(@__subForm, 1003))
			{
				IVbsStatic @__ctrl = Create_Page1003_IVbsStatic_1003();
				@__subForm.AddControl(@__ctrl);
				OnAfterCreateSubFormControl(@__subForm, 1003, @__ctrl);
			}
			if(OnBeforeCreateSubFormControl(@__subForm, 2001))
			{
				IVbsEdit @__ctrl = Create_Page1003_IVbsEdit_2001();
				@__subForm.AddControl(@__ctrl);
				OnAfterCreateSubFormControl(@__subForm, 2001, @__ctrl);
			}
			if(OnBeforeCreateSubFormControl(@__subForm, 2002))
			{
				IVbsEdit @__ctrl = Create_Page1003_IVbsEdit_2002();
				@__subForm.AddControl(@__ctrl);
				OnAfterCreateSubFormControl(@__subForm, 2002, @__ctrl);
			}
			if(OnBeforeCreateSubFormControl(@__subForm, 2003))
			{
				IVbsEdit @__ctrl = Create_Page1003_IVbsEdit_2003();
				@__subForm.AddControl(@__ctrl);
				OnAfterCreateSubFormControl(@__subForm, 2003, @__ctrl);
			}
			if(OnBeforeCreateSubFormControl(@__subForm, 2004))
			{
				IVbsEdit @__ctrl = Create_Page1003_IVbsEdit_2004();
				@__subForm.AddControl(@__ctrl);
				OnAfterCreateSubFormControl(@__subForm, 2004, @__ctrl);
			}
			// Blocks run in the listed order rather than numeric order, so 2007 and 2008 are added
			// before 2005 and 2006, and the subform receives its controls in that sequence.
			if(OnBeforeCreateSubFormControl(@__subForm, 2007))
			{
				IVbsEdit @__ctrl = Create_Page1003_IVbsEdit_2007();
				@__subForm.AddControl(@__ctrl);
				OnAfterCreateSubFormControl(@__subForm, 2007, @__ctrl);
			}
			if(OnBeforeCreateSubFormControl(@__subForm, 2008))
			{
				IVbsEdit @__ctrl = Create_Page1003_IVbsEdit_2008();
				@__subForm.AddControl(@__ctrl);
				OnAfterCreateSubFormControl(@__subForm, 2008, @__ctrl);
			}
			if(OnBeforeCreateSubFormControl(@__subForm, 2005))
			{
				IVbsTextBox @__ctrl = Create_Page1003_IVbsTextBox_2005();
				@__subForm.AddControl(@__ctrl);
				OnAfterCreateSubFormControl(@__subForm, 2005, @__ctrl);
			}
			if(OnBeforeCreateSubFormControl(@__subForm, 2006))
			{
				IVbsCheckbox @__ctrl = Create_Page1003_IVbsCheckbox_2006();
				@__subForm.AddControl(@__ctrl);
				OnAfterCreateSubFormControl(@__subForm, 2006, @__ctrl);
			}
			
			// The subform is returned even if every hook declined, in which case it holds no
			// controls.
			return @__subForm;
		}
		/// <summary>
		/// The group box spans x 2 to 80 (2 + 78). The edits inside end at x 76 (6 + 70 and 40 +
		/// 36), which leaves a margin, and the C2005 textbox starts just to its right at x=82.
		/// </summary>
		private IVbsGroupbox Create_Page1003_IVbsGroupbox_1001()
		{
			IVbsGroupbox @__this = FORM.Create_IVbsGroupbox("C1001");
			@__this.Text = "Info 1 bis 4";
			@__this.x = 2;
			@__this.y = 2;
			@__this.cx = 78;
			@__this.cy = -2;
			@__this.Visible = true;
			@__this.Enabled = true;
			return @__this;
		}
		private IVbsStatic Create_Page1003_IVbsStatic_1002()
		{
			// The two labels at y 72 and 86 are 8 high and sit 2 below the 12-high edits C2007 and
			// C2008 at y 70 and 84. Those edits start at x=40, right after the labels' width of 34
			// (6 + 34).
			IVbsStatic @__this = FORM.Create_IVbsStatic("C1002");
			@__this.Text = "Ländercode";
			@__this.x = 6;
			@__this.y = 72;
			@__this.cx = 34;
			@__this.cy = 8;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.InputType = (craftsInputType)7;
			return @__this;
		}
		private IVbsStatic Create_Page1003_IVbsStatic_1003()
		{
			IVbsStatic @__this = FORM.Create_IVbsStatic("C1003");
			@__this.Text = "Länd.Bez.";
			@__this.x = 6;
			@__this.y = 86;
			@__this.cx = 34;
			@__this.cy = 8;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.InputType = (craftsInputType)7;
			return @__this;
		}
		private IVbsEdit Create_Page1003_IVbsEdit_2001()
		{
			// Info 1 to Info 4 are stacked at y 14, 28, 42 and 56, 14 apart. Each is 70 wide,
			// capped at 20 characters, and has its own source and validation handler.
			IVbsEdit @__this = FORM.Create_IVbsEdit("C2001");
			@__this.Text = "Info 1";
			@__this.x = 6;
			@__this.y = 14;
			@__this.cx = 70;
			@__this.cy = 12;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = true;
			@__this.TextLimit = 20;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2001);
			@__this.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1003_C2001);
			return @__this;
		}
		private IVbsEdit Create_Page1003_IVbsEdit_2002()
		{
			IVbsEdit @__this = FORM.Create_IVbsEdit("C2002");
			@__this.Text = "Info 2";
			@__this.x = 6;
			@__this.y = 28;
			@__this.cx = 70;
			@__this.cy = 12;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = true;
			@__this.TextLimit = 20;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2002);
			@__this.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1003_C2002);
			return @__this;
		}
		private IVbsEdit Create_Page1003_IVbsEdit_2003()
		{
			IVbsEdit @__this = FORM.Create_IVbsEdit("C2003");
			@__this.Text = "Info 3";
			@__this.x = 6;
			@__this.y = 42;
			@__this.cx = 70;
			@__this.cy = 12;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = true;
			@__this.TextLimit = 20;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2003);
			@__this.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1003_C2003);
			return @__this;
		}
		private IVbsEdit Create_Page1003_IVbsEdit_2004()
		{
			IVbsEdit @__this = FORM.Create_IVbsEdit("C2004");
			@__this.Text = "Info 4";
			@__this.x = 6;
			@__this.y = 56;
			@__this.cx = 70;
			@__this.cy = 12;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = true;
			@__this.TextLimit = 20;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2004);
			@__this.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1003_C2004);
			return @__this;
		}
		private IVbsEdit Create_Page1003_IVbsEdit_2007()
		{
			IVbsEdit @__this = FORM.Create_IVbsEdit("C2007");
			@__this.Text = "Land (Code)";
			@__this.x = 40;
			@__this.y = 70;
			@__this.cx = 36;
			@__this.cy = 12;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = true;
			// The country code field allows 6 characters and the name field below allows 40. Each
			// is checked by its own OnValidate2 handler.
			@__this.TextLimit = 6;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2007);
			@__this.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1003_C2007);
			return @__this;
		}
		private IVbsEdit Create_Page1003_IVbsEdit_2008()
		{
			IVbsEdit @__this = FORM.Create_IVbsEdit("C2008");
			@__this.Text = "Land (Name)";
			@__this.x = 40;
			@__this.y = 84;
			@__this.cx = 36;
			@__this.cy = 12;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = true;
			@__this.TextLimit = 40;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2008);
			@__this.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1003_C2008);
			return @__this;
		}
		/// <summary>
		/// The C2005 textbox has a TextLimit of 32000, far above any other field here, and a
		/// TextWidth of 80. Besides its source binding, it reacts to gaining and losing focus
		/// through OnSetFocus_Page1003_C2005 and OnKillFocus_Page1003_C2005.
		/// </summary>
		private IVbsTextBox Create_Page1003_IVbsTextBox_2005()
		{
			IVbsTextBox @__this = FORM.Create_IVbsTextBox("C2005");
			@__this.Text = "Textbox";
			@__this.x = 82;
			@__this.y = 2;
			@__this.cx = -2;
			@__this.cy = -2;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = true;
			@__this.TextLimit = 32000;
			@__this.TextWidth = 80;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2005);
			@__this.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Page1003_C2005);
			@__this.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Page1003_C2005);
			return @__this;
		}
		/// <summary>
		/// The 'Achtung' checkbox uses y = -16, the only negative y on this page. Like the group
		/// box's cy of -2, it relies on the framework's handling of negative values, so moving it
		/// means working with that rule rather than a plain offset from the top.
		/// </summary>
		private IVbsCheckbox Create_Page1003_IVbsCheckbox_2006()
		{
			IVbsCheckbox @__this = FORM.Create_IVbsCheckbox("C2006");
			@__this.Text = "Achtung";
			@__this.x = 6;
			@__this.y = -16;
			@__this.cx = 70;
			@__this.cy = 8;
			@__this.Visible = true;
			@__this.Enabled = true;
			@__this.TabStop = true;
			@__this.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2006);
			@__this.OnClick += new __OnClickHandler__(OnClick_Page1003_C2006);
			return @__this;
		}
		/// <summary>
		/// Builds subform Page1004 with a single grid control, using the same hook pattern. The
		/// number 2001 also occurs on Page1003, and since both hooks receive the subform, they can
		/// tell the two apart.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Page1004()
		{
			ICraftsSubForm @__subForm = FORM.Create_SubForm("Page1004");
			//--------- Controls of Page ---------
			if(OnBeforeCreateSubFormControl(@__subForm, 2001))
			{
				IVbsSubFormGrid @__ctrl = Create_Page1004_IVbsSubFormGrid_2001();
				@__subForm.AddControl(@__ctrl);
				OnAfterCreateSubFormControl(@__subForm, 2001, @__ctrl);
			}
			
			// If the hook declined number 2001, the subform is returned without its grid.
			return @__subForm;
		}
	}
}
