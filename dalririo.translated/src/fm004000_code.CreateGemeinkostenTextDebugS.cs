/*
 * Builds the controls of two sub-forms, "Gemeinkosten" and "TextDebugS", by asking FORM to create
 * each one under a "C" plus number id. Each factory method sets the control's caption, position
 * and size (x, y, cx, cy), and its visibility and tab flags, then subscribes handler methods named
 * after the same id. The Gemeinkosten controls form two columns of group boxes, each with an edit
 * or button inside. CreateSubForm_TextDebugS adds its controls one id at a time, and two hooks can
 * skip or adjust each control.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
	public partial class fm004000_code : CVbsFormModule, Ifm004000_code
	{
		/// <summary>
		/// The Gemeinkosten group boxes are all 56 wide and 28 high. They form a grid of two
		/// columns whose rows start 30 apart, which leaves a 2-unit gap between boxes.
		/// </summary>
		private IVbsGroupbox Create_Gemeinkosten_IVbsGroupbox_1007()
		{
			// The id string is "C" followed by the number in the method name. Other code that
			// looks a control up by id must use this same string.
			IVbsGroupbox ctl = FORM.Create_IVbsGroupbox("C1007");
			ctl.Text = "EK Fremd";
			// Column one sits at x 268, right of the 264-wide text box that starts at x 2 (2 + 264
			// = 266, plus a 2 gap). y 62 is its third row (2, 32, 62, 92).
			ctl.x = 268;
			ctl.y = 62;
			ctl.cx = 56;
			ctl.cy = 28;
			ctl.Visible = true;
			ctl.Enabled = true;
			return ctl;
		}
		private IVbsGroupbox Create_Gemeinkosten_IVbsGroupbox_1003()
		{
			IVbsGroupbox ctl = FORM.Create_IVbsGroupbox("C1003");
			ctl.Text = "EK Gesamt";
			ctl.x = 268;
			ctl.y = 92;
			ctl.cx = 56;
			ctl.cy = 28;
			ctl.Visible = true;
			ctl.Enabled = true;
			return ctl;
		}
		private IVbsGroupbox Create_Gemeinkosten_IVbsGroupbox_1004()
		{
			IVbsGroupbox ctl = FORM.Create_IVbsGroupbox("C1004");
			ctl.Text = "Gemeinkosten";
			// Column two starts at x 326 = 268 + 56 + 2, so it keeps the same 2-unit gap as column
			// one keeps from the text box.
			ctl.x = 326;
			ctl.y = 2;
			ctl.cx = 56;
			ctl.cy = 28;
			ctl.Visible = true;
			ctl.Enabled = true;
			return ctl;
		}
		private IVbsGroupbox Create_Gemeinkosten_IVbsGroupbox_1005()
		{
			IVbsGroupbox ctl = FORM.Create_IVbsGroupbox("C1005");
			ctl.Text = "GK umgelegt";
			ctl.x = 326;
			ctl.y = 32;
			ctl.cx = 56;
			ctl.cy = 28;
			ctl.Visible = true;
			ctl.Enabled = true;
			return ctl;
		}
		private IVbsGroupbox Create_Gemeinkosten_IVbsGroupbox_1008()
		{
			IVbsGroupbox ctl = FORM.Create_IVbsGroupbox("C1008");
			ctl.Text = "Funktionen";
			ctl.x = 326;
			ctl.y = 62;
			ctl.cx = 56;
			ctl.cy = 28;
			ctl.Visible = true;
			ctl.Enabled = true;
			return ctl;
		}
		private IVbsGroupbox Create_Gemeinkosten_IVbsGroupbox_1006()
		{
			IVbsGroupbox ctl = FORM.Create_IVbsGroupbox("C1006");
			ctl.Text = "GK insgesamt";
			ctl.x = 326;
			ctl.y = 92;
			ctl.cx = 56;
			ctl.cy = 28;
			ctl.Visible = true;
			ctl.Enabled = true;
			return ctl;
		}

		/// <summary>
		/// Creates the large text box on the left of the Gemeinkosten area. It is the only control
		/// here that subscribes focus-gain and focus-loss handlers.
		/// </summary>
		private IVbsTextBox Create_Gemeinkosten_IVbsTextBox_2001()
		{
			IVbsTextBox ctl = FORM.Create_IVbsTextBox("C2001");
			ctl.Text = "Gemeinkostemnaufmaß";
			ctl.x = 2;
			ctl.y = 2;
			ctl.cx = 264;
			// cy is -2 here, while the other Gemeinkosten controls have positive heights. The
			// value is passed to the control unchanged.
			ctl.cy = -2;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			// TextLimit 32000 here against 14 on the numeric edits: this box takes long free text,
			// not a single amount.
			ctl.TextLimit = 32000;
			ctl.TextWidth = 50;
			ctl.ShowMeasurement = true;
			// The source, set-focus and kill-focus handlers are subscribed with +=. Calling this
			// factory twice on the same control would subscribe each handler twice.
			ctl.OnGetSource += new __OnGetSourceHandler__(Source_Gemeinkosten_C2001);
			ctl.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Gemeinkosten_C2001);
			ctl.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Gemeinkosten_C2001);
			return ctl;
		}
		/// <summary>
		/// The edits sit inside their group boxes: x is the box x + 4, y is the box y + 12, and the
		/// width of 48 is 56 - 8. For example, box C1003 at (268, 92) holds edit C2004 at (272,
		/// 104).
		/// </summary>
		private IVbsEdit Create_Gemeinkosten_IVbsEdit_2002()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2002");
			ctl.Text = "EK Mat";
			// Box C1007 (labelled like this edit's text) is at (268, 62), and 268 + 4 = 272.
			ctl.x = 272;
			ctl.y = 14;
			ctl.cx = 48;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			// TabStop false takes this edit out of keyboard tab order. In this sub-form only the
			// text box C2001 and the button C2009 are reached by Tab.
			ctl.TabStop = false;
			ctl.TextLimit = 14;
			// Two decimals within a 14-character limit. All the numeric edits here share these two
			// values.
			ctl.Decimals = 2;
			// This back colour is shared by edits 2002, 2003, 2008, 2004 and 2007. Edits 2005 and
			// 2006 use a different value.
			ctl.BackColor = 12632256;
			ctl.OnGetSource += new __OnGetSourceHandler__(Source_Gemeinkosten_C2002);
			ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Gemeinkosten_C2002);
			return ctl;
		}
		private IVbsEdit Create_Gemeinkosten_IVbsEdit_2003()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2003");
			ctl.Text = "EK Lohn";
			ctl.x = 272;
			ctl.y = 44;
			ctl.cx = 48;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = false;
			ctl.TextLimit = 14;
			ctl.Decimals = 2;
			ctl.BackColor = 12632256;
			ctl.OnGetSource += new __OnGetSourceHandler__(Source_Gemeinkosten_C2003);
			ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Gemeinkosten_C2003);
			return ctl;
		}
		private IVbsEdit Create_Gemeinkosten_IVbsEdit_2008()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2008");
			ctl.Text = "EK Fremd";
			ctl.x = 272;
			ctl.y = 74;
			ctl.cx = 48;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = false;
			ctl.TextLimit = 14;
			ctl.Decimals = 2;
			ctl.BackColor = 12632256;
			ctl.OnGetSource += new __OnGetSourceHandler__(Source_Gemeinkosten_C2008);
			ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Gemeinkosten_C2008);
			return ctl;
		}
		private IVbsEdit Create_Gemeinkosten_IVbsEdit_2004()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2004");
			ctl.Text = "EK Gesamt";
			ctl.x = 272;
			ctl.y = 104;
			ctl.cx = 48;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = false;
			ctl.TextLimit = 14;
			ctl.Decimals = 2;
			ctl.BackColor = 12632256;
			ctl.OnGetSource += new __OnGetSourceHandler__(Source_Gemeinkosten_C2004);
			ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Gemeinkosten_C2004);
			return ctl;
		}
		private IVbsEdit Create_Gemeinkosten_IVbsEdit_2005()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2005");
			ctl.Text = "GK";
			ctl.x = 330;
			ctl.y = 14;
			ctl.cx = 48;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = false;
			ctl.TextLimit = 14;
			ctl.Decimals = 2;
			// This back colour differs from the one used by the other edits. Only the edits that
			// also subscribe OnGetEnabled (2005 and 2006) get it.
			ctl.BackColor = 14869204;
			ctl.OnGetSource += new __OnGetSourceHandler__(Source_Gemeinkosten_C2005);
			// Enable_Gemeinkosten_C2005 is subscribed here in addition to the static Enabled =
			// true set above. Edits 2002, 2003, 2008, 2004 and 2007 do not subscribe such a
			// handler.
			ctl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Gemeinkosten_C2005);
			ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Gemeinkosten_C2005);
			return ctl;
		}
		private IVbsEdit Create_Gemeinkosten_IVbsEdit_2006()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2006");
			ctl.Text = "GKVH";
			ctl.x = 330;
			ctl.y = 44;
			ctl.cx = 48;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = false;
			ctl.TextLimit = 14;
			ctl.Decimals = 2;
			ctl.BackColor = 14869204;
			ctl.OnGetSource += new __OnGetSourceHandler__(Source_Gemeinkosten_C2006);
			ctl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Gemeinkosten_C2006);
			ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Gemeinkosten_C2006);
			return ctl;
		}
		/// <summary>
		/// The only push button in this sub-form is placed where an edit would be, inside box C1008
		/// at (326, 62). It is the only control here that subscribes OnClick.
		/// </summary>
		private IVbsPushButton Create_Gemeinkosten_IVbsPushButton_2009()
		{
			IVbsPushButton ctl = FORM.Create_IVbsPushButton("C2009");
			ctl.Text = "Gemeinkosten";
			ctl.x = 330;
			ctl.y = 74;
			ctl.cx = 48;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			// Unlike the numeric edits, the button stays in tab order.
			ctl.TabStop = true;
			ctl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Gemeinkosten_C2009);
			ctl.OnClick += new __OnClickHandler__(OnClick_Gemeinkosten_C2009);
			return ctl;
		}
		private IVbsEdit Create_Gemeinkosten_IVbsEdit_2007()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2007");
			ctl.Text = "GK gesamt";
			ctl.x = 330;
			ctl.y = 104;
			ctl.cx = 48;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = false;
			ctl.TextLimit = 14;
			ctl.Decimals = 2;
			ctl.BackColor = 12632256;
			ctl.OnGetSource += new __OnGetSourceHandler__(Source_Gemeinkosten_C2007);
			ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Gemeinkosten_C2007);
			return ctl;
		}

		/// <summary>
		/// Creates the TextDebugS sub-form and fills it in fixed order: group boxes 1001 and 1002,
		/// statics 1003 and 1004, then controls 2001 to 2013 in id order. Each control type has its
		/// own factory method.
		/// </summary>
		private ICraftsSubForm CreateSubForm_TextDebugS()
		{
			ICraftsSubForm subForm = FORM.Create_SubForm("TextDebugS");
			// If OnBeforeCreateSubFormControl returns false, the control is never created or
			// added. Later controls are still processed, because every id is checked on its own.
			if (OnBeforeCreateSubFormControl(subForm, 1001))
			{
				IVbsGroupbox ctl = Create_TextDebugS_IVbsGroupbox_1001();
				// The control is added to the sub-form before OnAfterCreateSubFormControl runs. So
				// the hook sees a control that is already part of the sub-form.
				subForm.AddControl(ctl);
				OnAfterCreateSubFormControl(subForm, 1001, ctl);
			}
			if (OnBeforeCreateSubFormControl(subForm, 1002))
			{
				IVbsGroupbox ctl = Create_TextDebugS_IVbsGroupbox_1002();
				subForm.AddControl(ctl);
				OnAfterCreateSubFormControl(subForm, 1002, ctl);
			}
			if (OnBeforeCreateSubFormControl(subForm, 1003))
			{
				IVbsStatic ctl = Create_TextDebugS_IVbsStatic_1003();
				subForm.AddControl(ctl);
				OnAfterCreateSubFormControl(subForm, 1003, ctl);
			}
			if (OnBeforeCreateSubFormControl(subForm, 1004))
			{
				IVbsStatic ctl = Create_TextDebugS_IVbsStatic_1004();
				subForm.AddControl(ctl);
				OnAfterCreateSubFormControl(subForm, 1004, ctl);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2001))
			{
				IVbsEdit ctl = Create_TextDebugS_IVbsEdit_2001();
				subForm.AddControl(ctl);
				OnAfterCreateSubFormControl(subForm, 2001, ctl);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2002))
			{
				IVbsEdit ctl = Create_TextDebugS_IVbsEdit_2002();
				subForm.AddControl(ctl);
				OnAfterCreateSubFormControl(subForm, 2002, ctl);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2003))
			{
				IVbsEdit ctl = Create_TextDebugS_IVbsEdit_2003();
				subForm.AddControl(ctl);
				OnAfterCreateSubFormControl(subForm, 2003, ctl);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2004))
			{
				IVbsEdit ctl = Create_TextDebugS_IVbsEdit_2004();
				subForm.AddControl(ctl);
				OnAfterCreateSubFormControl(subForm, 2004, ctl);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2005))
			{
				IVbsIconButton ctl = Create_TextDebugS_IVbsIconButton_2005();
				subForm.AddControl(ctl);
				OnAfterCreateSubFormControl(subForm, 2005, ctl);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2006))
			{
				IVbsCombobox ctl = Create_TextDebugS_IVbsCombobox_2006();
				subForm.AddControl(ctl);
				OnAfterCreateSubFormControl(subForm, 2006, ctl);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2007))
			{
				IVbsCheckbox ctl = Create_TextDebugS_IVbsCheckbox_2007();
				subForm.AddControl(ctl);
				OnAfterCreateSubFormControl(subForm, 2007, ctl);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2008))
			{
				IVbsCheckbox ctl = Create_TextDebugS_IVbsCheckbox_2008();
				subForm.AddControl(ctl);
				OnAfterCreateSubFormControl(subForm, 2008, ctl);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2009))
			{
				IVbsCheckbox ctl = Create_TextDebugS_IVbsCheckbox_2009();
				subForm.AddControl(ctl);
				OnAfterCreateSubFormControl(subForm, 2009, ctl);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2010))
			{
				IVbsCheckbox ctl = Create_TextDebugS_IVbsCheckbox_2010();
				subForm.AddControl(ctl);
				OnAfterCreateSubFormControl(subForm, 2010, ctl);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2011))
			{
				IVbsCombobox ctl = Create_TextDebugS_IVbsCombobox_2011();
				subForm.AddControl(ctl);
				OnAfterCreateSubFormControl(subForm, 2011, ctl);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2012))
			{
				IVbsTextBox ctl = Create_TextDebugS_IVbsTextBox_2012();
				subForm.AddControl(ctl);
				OnAfterCreateSubFormControl(subForm, 2012, ctl);
			}
			if (OnBeforeCreateSubFormControl(subForm, 2013))
			{
				IVbsSubFormGrid ctl = Create_TextDebugS_IVbsSubFormGrid_2013();
				subForm.AddControl(ctl);
				OnAfterCreateSubFormControl(subForm, 2013, ctl);
			}
			// The returned sub-form holds only the controls whose before-hook returned true.
			return subForm;
		}

		private IVbsGroupbox Create_TextDebugS_IVbsGroupbox_1001()
		{
			IVbsGroupbox ctl = FORM.Create_IVbsGroupbox("C1001");
			ctl.Text = "Kurztexte und Steuerung";
			ctl.x = 2;
			ctl.y = 2;
			ctl.cx = 128;
			// cy is -2, the same value as the Gemeinkosten text box C2001. It is passed to the
			// group box unchanged.
			ctl.cy = -2;
			ctl.Visible = true;
			ctl.Enabled = true;
			return ctl;
		}
		private IVbsGroupbox Create_TextDebugS_IVbsGroupbox_1002()
		{
			IVbsGroupbox ctl = FORM.Create_IVbsGroupbox("C1002");
			ctl.Text = "angezeigter Langtext";
			ctl.x = 132;
			ctl.y = 2;
			// cx is negative (-148) while x is a positive 132. Both values are set as given.
			ctl.cx = -148;
			ctl.cy = 24;
			ctl.Visible = true;
			ctl.Enabled = true;
			return ctl;
		}
		private IVbsStatic Create_TextDebugS_IVbsStatic_1003()
		{
			// Labels for the rows below the three short-text edits. They follow the edits' 14-unit
			// spacing (14, 28, 42, then 58 and 72) and share their x of 6.
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1003");
			ctl.Text = "Textnummer";
			ctl.x = 6;
			ctl.y = 58;
			ctl.cx = 40;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			// InputType is set explicitly to craftsInputType.Static. Both labels in this sub-form
			// do this.
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}
		private IVbsStatic Create_TextDebugS_IVbsStatic_1004()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1004");
			ctl.Text = "Druckfolge";
			ctl.x = 6;
			ctl.y = 72;
			ctl.cx = 40;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}
		/// <summary>
		/// The three Ktxt edits stack inside group box C1001 (x 2, width 128). Each is 120 wide at
		/// x 6, and they sit 14 apart with a height of 12, leaving a 2-unit gap.
		/// </summary>
		private IVbsEdit Create_TextDebugS_IVbsEdit_2001()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2001");
			ctl.Text = "Ktxt1";
			ctl.x = 6;
			ctl.y = 14;
			ctl.cx = 120;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			// TextLimit 42 is set on Ktxt1 and Ktxt2.
			ctl.TextLimit = 42;
			ctl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebugS_C2001);
			// Each Ktxt edit subscribes its own source, enabled and validate handlers, keyed by
			// the control id (C2001, C2002, C2003).
			ctl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebugS_C2001);
			ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_TextDebugS_C2001);
			return ctl;
		}
		private IVbsEdit Create_TextDebugS_IVbsEdit_2002()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2002");
			ctl.Text = "Ktxt2";
			ctl.x = 6;
			ctl.y = 28;
			ctl.cx = 120;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.TextLimit = 42;
			ctl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebugS_C2002);
			ctl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebugS_C2002);
			ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_TextDebugS_C2002);
			return ctl;
		}
		private IVbsEdit Create_TextDebugS_IVbsEdit_2003()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2003");
			// Ktxt3 continues the 14-unit step: y 42 = 28 + 14.
			ctl.Text = "Ktxt3";
			ctl.x = 6;
			ctl.y = 42;
			ctl.cx = 120;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			// The same three handlers as in Ktxt1 and Ktxt2 are subscribed, each pointing at the
			// method for C2003.
			ctl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebugS_C2003);
			ctl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebugS_C2003);
			ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_TextDebugS_C2003);
			return ctl;
		}
	}
}
