/*
 * Builds the "Anlagendaten" subform of this form module out of one group box, a set of static
 * labels, edit fields and an icon button. CreateSubForm_Anlagendaten walks a fixed list of numeric
 * control IDs and offers each one to OnBeforeCreateSubFormControl. It creates, adds and reports a
 * control only when that hook returns true. Each control is built by its own factory, which asks
 * FORM for a control named "C" plus the same number and then sets its caption, position, size and
 * visibility. Edits also get a data-source handler and a validation handler, and the button gets a
 * click handler. Some labels and edits share a position, and one control of each such pair starts
 * hidden.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsReport;
using saPdfLib;
using craftsBase.Modules;
using System.Runtime.CompilerServices;

namespace dalririo.translated
{
	public partial class fm002706_code : CVbsFormModule, Ifm002706_code
	{
		/// <summary>Subformular Create-Routine</summary>
		private ICraftsSubForm CreateSubForm_Anlagendaten()
		{
			// The subform is created first, and every control below is added to this one
			// container, which is returned at the end.
			ICraftsSubForm _Unterformular = FORM.Create_SubForm("Anlagendaten");
			// Each block uses the same ID three times: once for the before-hook, once in the
			// factory name, and once for the after-hook. When the before-hook returns false, the
			// factory is never called, so that control's handlers are never wired either. The
			// after-hook receives the control only once it is already on the subform.
			if (OnBeforeCreateSubFormControl(_Unterformular, 1001))
			{
				// The group box is added before the controls it frames, so it comes first in the
				// sequence AddControl receives.
				IVbsGroupbox cntrl = Create_Anlagendaten_IVbsGroupbox_1001();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 1001, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 1008))
			{
				IVbsStatic cntrl = Create_Anlagendaten_IVbsStatic_1008();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 1008, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 1002))
			{
				IVbsStatic cntrl = Create_Anlagendaten_IVbsStatic_1002();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 1002, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 1003))
			{
				IVbsStatic cntrl = Create_Anlagendaten_IVbsStatic_1003();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 1003, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 1004))
			{
				IVbsStatic cntrl = Create_Anlagendaten_IVbsStatic_1004();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 1004, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 1005))
			{
				IVbsStatic cntrl = Create_Anlagendaten_IVbsStatic_1005();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 1005, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 1009))
			{
				IVbsStatic cntrl = Create_Anlagendaten_IVbsStatic_1009();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 1009, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 1006))
			{
				IVbsStatic cntrl = Create_Anlagendaten_IVbsStatic_1006();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 1006, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 1010))
			{
				IVbsStatic cntrl = Create_Anlagendaten_IVbsStatic_1010();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 1010, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 1007))
			{
				IVbsStatic cntrl = Create_Anlagendaten_IVbsStatic_1007();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 1007, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 1011))
			{
				IVbsStatic cntrl = Create_Anlagendaten_IVbsStatic_1011();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 1011, cntrl);
			}
			// The edits are added in the order 2002, 2004, 2005, 2003, 2014, and so on, not in
			// numeric order. Moving a block changes the order in which AddControl and the hooks
			// see the controls.
			if (OnBeforeCreateSubFormControl(_Unterformular, 2002))
			{
				IVbsEdit cntrl = Create_Anlagendaten_IVbsEdit_2002();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 2002, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 2004))
			{
				IVbsEdit cntrl = Create_Anlagendaten_IVbsEdit_2004();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 2004, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 2005))
			{
				IVbsEdit cntrl = Create_Anlagendaten_IVbsEdit_2005();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 2005, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 2003))
			{
				IVbsEdit cntrl = Create_Anlagendaten_IVbsEdit_2003();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 2003, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 2014))
			{
				IVbsEdit cntrl = Create_Anlagendaten_IVbsEdit_2014();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 2014, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 2006))
			{
				IVbsEdit cntrl = Create_Anlagendaten_IVbsEdit_2006();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 2006, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 2007))
			{
				IVbsEdit cntrl = Create_Anlagendaten_IVbsEdit_2007();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 2007, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 2012))
			{
				IVbsEdit cntrl = Create_Anlagendaten_IVbsEdit_2012();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 2012, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 2011))
			{
				IVbsEdit cntrl = Create_Anlagendaten_IVbsEdit_2011();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 2011, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 2008))
			{
				IVbsEdit cntrl = Create_Anlagendaten_IVbsEdit_2008();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 2008, cntrl);
			}
			// The search button goes between the Monteur edit (2008) and edit 2010. It is the only
			// control here whose factory wires a click handler instead of source and validation
			// handlers.
			if (OnBeforeCreateSubFormControl(_Unterformular, 2009))
			{
				IVbsIconButton cntrl = Create_Anlagendaten_IVbsIconButton_2009();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 2009, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 2010))
			{
				IVbsEdit cntrl = Create_Anlagendaten_IVbsEdit_2010();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 2010, cntrl);
			}
			if (OnBeforeCreateSubFormControl(_Unterformular, 2001))
			{
				IVbsTextBox cntrl = Create_Anlagendaten_IVbsTextBox_2001();
				_Unterformular.AddControl(cntrl);
				OnAfterCreateSubFormControl(_Unterformular, 2001, cntrl);
			}
			// The subform is returned even if the before-hook rejected every control, in which
			// case it holds no controls.
			return _Unterformular;
		}
		/// <summary>Create-Routine 1001</summary>
		private IVbsGroupbox Create_Anlagendaten_IVbsGroupbox_1001()
		{
			// The negative width and height are passed to the group box as they are, while every
			// other control here gets positive sizes.
			IVbsGroupbox cntrl = FORM.Create_IVbsGroupbox("C1001");
			cntrl.Text = "Anlagendaten";
			cntrl.x = 2;
			cntrl.y = 2;
			cntrl.cx = -2;
			cntrl.cy = -2;
			cntrl.Visible = true;
			cntrl.Enabled = true;
			return cntrl;
		}
		/// <summary>Create-Routine 1008</summary>
		private IVbsStatic Create_Anlagendaten_IVbsStatic_1008()
		{
			// Labels are 8 high and are laid out in rows at y = 17, 31, 45, 59, 73, 87, a step of
			// 14. This one sits in the fourth row, even though it is created first among the
			// labels.
			IVbsStatic cntrl = FORM.Create_IVbsStatic("C1008");
			cntrl.Text = "Inbetrieb";
			cntrl.x = 6;
			cntrl.y = 59;
			cntrl.cx = 30;
			cntrl.cy = 8;
			cntrl.Visible = true;
			cntrl.Enabled = true;
			cntrl.InputType = craftsInputType.Static;
			return cntrl;
		}
		/// <summary>Create-Routine 1002</summary>
		private IVbsStatic Create_Anlagendaten_IVbsStatic_1002()
		{
			// Each edit starts 2 units above its label and is 12 high. For example, the label
			// spans 17–25 and edit 2002 spans 15–27, so both are centred at y = 21.
			IVbsStatic cntrl = FORM.Create_IVbsStatic("C1002");
			cntrl.Text = "Anl.-Nr.";
			cntrl.x = 6;
			cntrl.y = 17;
			cntrl.cx = 30;
			cntrl.cy = 8;
			cntrl.Visible = true;
			cntrl.Enabled = true;
			cntrl.InputType = craftsInputType.Static;
			return cntrl;
		}
		/// <summary>Create-Routine 1003</summary>
		private IVbsStatic Create_Anlagendaten_IVbsStatic_1003()
		{
			IVbsStatic cntrl = FORM.Create_IVbsStatic("C1003");
			cntrl.Text = "Bez. 1";
			cntrl.x = 6;
			cntrl.y = 31;
			cntrl.cx = 30;
			cntrl.cy = 8;
			cntrl.Visible = true;
			cntrl.Enabled = true;
			cntrl.InputType = craftsInputType.Static;
			return cntrl;
		}
		/// <summary>Create-Routine 1004</summary>
		private IVbsStatic Create_Anlagendaten_IVbsStatic_1004()
		{
			IVbsStatic cntrl = FORM.Create_IVbsStatic("C1004");
			cntrl.Text = "Bez. 2";
			cntrl.x = 6;
			cntrl.y = 45;
			cntrl.cx = 30;
			cntrl.cy = 8;
			cntrl.Visible = true;
			cntrl.Enabled = true;
			cntrl.InputType = craftsInputType.Static;
			return cntrl;
		}
		/// <summary>Create-Routine 1005</summary>
		private IVbsStatic Create_Anlagendaten_IVbsStatic_1005()
		{
			IVbsStatic cntrl = FORM.Create_IVbsStatic("C1005");
			// This label shares (6, 73) with the hidden "Termin" label 1006, so the two occupy the
			// same spot.
			cntrl.Text = "Wart. am";
			cntrl.x = 6;
			cntrl.y = 73;
			cntrl.cx = 30;
			cntrl.cy = 8;
			cntrl.Visible = true;
			cntrl.Enabled = true;
			cntrl.InputType = craftsInputType.Static;
			return cntrl;
		}
		/// <summary>Create-Routine 1009</summary>
		private IVbsStatic Create_Anlagendaten_IVbsStatic_1009()
		{
			// Labels in the second column start at x = 90. This one is 35 wide, while the hidden
			// "Uhrzeit" label 1010 at the same spot is 30 wide.
			IVbsStatic cntrl = FORM.Create_IVbsStatic("C1009");
			cntrl.Text = "Rechn. am";
			cntrl.x = 90;
			cntrl.y = 73;
			cntrl.cx = 35;
			cntrl.cy = 8;
			cntrl.Visible = true;
			cntrl.Enabled = true;
			cntrl.InputType = craftsInputType.Static;
			return cntrl;
		}
		/// <summary>Create-Routine 1006</summary>
		private IVbsStatic Create_Anlagendaten_IVbsStatic_1006()
		{
			IVbsStatic cntrl = FORM.Create_IVbsStatic("C1006");
			cntrl.Text = "Termin";
			cntrl.x = 6;
			cntrl.y = 73;
			cntrl.cx = 30;
			cntrl.cy = 8;
			// This label starts hidden at the same position as the visible "Wart. am" label 1005.
			cntrl.Visible = false;
			cntrl.Enabled = true;
			cntrl.InputType = craftsInputType.Static;
			return cntrl;
		}
		/// <summary>Create-Routine 1010</summary>
		private IVbsStatic Create_Anlagendaten_IVbsStatic_1010()
		{
			IVbsStatic cntrl = FORM.Create_IVbsStatic("C1010");
			cntrl.Text = "Uhrzeit";
			cntrl.x = 90;
			cntrl.y = 73;
			cntrl.cx = 30;
			cntrl.cy = 8;
			// This label starts hidden on top of the visible "Rechn. am" label 1009 at (90, 73).
			cntrl.Visible = false;
			cntrl.Enabled = true;
			cntrl.InputType = craftsInputType.Static;
			return cntrl;
		}
		/// <summary>Create-Routine 1007</summary>
		private IVbsStatic Create_Anlagendaten_IVbsStatic_1007()
		{
			IVbsStatic cntrl = FORM.Create_IVbsStatic("C1007");
			cntrl.Text = "Monteur";
			cntrl.x = 6;
			cntrl.y = 87;
			cntrl.cx = 30;
			cntrl.cy = 8;
			cntrl.Visible = true;
			cntrl.Enabled = true;
			cntrl.InputType = craftsInputType.Static;
			return cntrl;
		}
		/// <summary>Create-Routine 1011</summary>
		private IVbsStatic Create_Anlagendaten_IVbsStatic_1011()
		{
			// This label sits in the second column of the Inbetrieb row (y = 59), beside edit 2014
			// at x = 120.
			IVbsStatic cntrl = FORM.Create_IVbsStatic("C1011");
			cntrl.Text = "Garantie";
			cntrl.x = 90;
			cntrl.y = 59;
			cntrl.cx = 30;
			cntrl.cy = 8;
			cntrl.Visible = true;
			cntrl.Enabled = true;
			cntrl.InputType = craftsInputType.Static;
			return cntrl;
		}
		/// <summary>Create-Routine 2002</summary>
		private IVbsEdit Create_Anlagendaten_IVbsEdit_2002()
		{
			// Of the edits, this is the only one with TabStop false, and the only one given a
			// TextLimit (20 characters) and an explicit BackColor.
			IVbsEdit cntrl = FORM.Create_IVbsEdit("C2002");
			cntrl.Text = "AnlNr";
			cntrl.x = 33;
			cntrl.y = 15;
			cntrl.cx = 132;
			cntrl.cy = 12;
			cntrl.Visible = true;
			cntrl.Enabled = true;
			cntrl.TabStop = false;
			cntrl.TextLimit = 20;
			cntrl.BackColor = 14869204;
			// Every edit wires a pair of handlers named after its own ID: Source_… for OnGetSource
			// and OnValidate_… for OnValidate2. Changing an ID therefore also means renaming both
			// handlers.
			cntrl.OnGetSource += new __OnGetSourceHandler__(Source_Anlagendaten_C2002);
			cntrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Anlagendaten_C2002);
			return cntrl;
		}
		/// <summary>Create-Routine 2004</summary>
		private IVbsEdit Create_Anlagendaten_IVbsEdit_2004()
		{
			// The full-width edits start at x = 33 and are 132 wide, so their right edge is at
			// 165.
			IVbsEdit cntrl = FORM.Create_IVbsEdit("C2004");
			cntrl.Text = "Bez1";
			cntrl.x = 33;
			cntrl.y = 29;
			cntrl.cx = 132;
			cntrl.cy = 12;
			cntrl.Visible = true;
			cntrl.Enabled = true;
			cntrl.TabStop = true;
			cntrl.OnGetSource += new __OnGetSourceHandler__(Source_Anlagendaten_C2004);
			cntrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Anlagendaten_C2004);
			return cntrl;
		}
		/// <summary>Create-Routine 2005</summary>
		private IVbsEdit Create_Anlagendaten_IVbsEdit_2005()
		{
			IVbsEdit cntrl = FORM.Create_IVbsEdit("C2005");
			cntrl.Text = "Bez2";
			cntrl.x = 33;
			cntrl.y = 43;
			cntrl.cx = 132;
			cntrl.cy = 12;
			cntrl.Visible = true;
			cntrl.Enabled = true;
			cntrl.TabStop = true;
			cntrl.OnGetSource += new __OnGetSourceHandler__(Source_Anlagendaten_C2005);
			cntrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Anlagendaten_C2005);
			return cntrl;
		}
		/// <summary>Create-Routine 2003</summary>
		private IVbsEdit Create_Anlagendaten_IVbsEdit_2003()
		{
			IVbsEdit cntrl = FORM.Create_IVbsEdit("C2003");
			cntrl.Text = "Inbetrieb";
			cntrl.x = 33;
			cntrl.y = 57;
			// The edits in the date rows are 45 wide. Left ones start at x = 33 (ending at 78) and
			// right ones at x = 120 (ending at 165), which matches the right edge of the
			// full-width edits.
			cntrl.cx = 45;
			cntrl.cy = 12;
			cntrl.Visible = true;
			cntrl.Enabled = true;
			cntrl.TabStop = true;
			cntrl.OnGetSource += new __OnGetSourceHandler__(Source_Anlagendaten_C2003);
			cntrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Anlagendaten_C2003);
			return cntrl;
		}
		/// <summary>Create-Routine 2014</summary>
		private IVbsEdit Create_Anlagendaten_IVbsEdit_2014()
		{
			// This edit lines up with the "Garantie" label 1011 in the Inbetrieb row, at y = 57
			// against the label's 59.
			IVbsEdit cntrl = FORM.Create_IVbsEdit("C2014");
			cntrl.Text = "Garantie";
			cntrl.x = 120;
			cntrl.y = 57;
			cntrl.cx = 45;
			cntrl.cy = 12;
			cntrl.Visible = true;
			cntrl.Enabled = true;
			cntrl.TabStop = true;
			cntrl.OnGetSource += new __OnGetSourceHandler__(Source_Anlagendaten_C2014);
			cntrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Anlagendaten_C2014);
			return cntrl;
		}
		/// <summary>Create-Routine 2006</summary>
		private IVbsEdit Create_Anlagendaten_IVbsEdit_2006()
		{
			// This edit shares (33, 71) with the hidden "Termin" edit 2012, mirroring the way the
			// labels 1005 and 1006 overlap.
			IVbsEdit cntrl = FORM.Create_IVbsEdit("C2006");
			cntrl.Text = "LetzteW";
			cntrl.x = 33;
			cntrl.y = 71;
			cntrl.cx = 45;
			cntrl.cy = 12;
			cntrl.Visible = true;
			cntrl.Enabled = true;
			cntrl.TabStop = true;
			cntrl.OnGetSource += new __OnGetSourceHandler__(Source_Anlagendaten_C2006);
			cntrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Anlagendaten_C2006);
			return cntrl;
		}
		/// <summary>Create-Routine 2007</summary>
		private IVbsEdit Create_Anlagendaten_IVbsEdit_2007()
		{
			IVbsEdit cntrl = FORM.Create_IVbsEdit("C2007");
			cntrl.Text = "NaechsteW";
			cntrl.x = 120;
			cntrl.y = 71;
			cntrl.cx = 45;
			cntrl.cy = 12;
			cntrl.Visible = true;
			cntrl.Enabled = true;
			cntrl.TabStop = true;
			cntrl.OnGetSource += new __OnGetSourceHandler__(Source_Anlagendaten_C2007);
			cntrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Anlagendaten_C2007);
			return cntrl;
		}
		/// <summary>Create-Routine 2012</summary>
		private IVbsEdit Create_Anlagendaten_IVbsEdit_2012()
		{
			IVbsEdit cntrl = FORM.Create_IVbsEdit("C2012");
			cntrl.Text = "Termin";
			cntrl.x = 33;
			cntrl.y = 71;
			cntrl.cx = 45;
			cntrl.cy = 12;
			// This edit starts hidden at the same position and size as the visible edit 2006.
			cntrl.Visible = false;
			cntrl.Enabled = true;
			cntrl.TabStop = true;
			cntrl.OnGetSource += new __OnGetSourceHandler__(Source_Anlagendaten_C2012);
			cntrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Anlagendaten_C2012);
			return cntrl;
		}
		/// <summary>Create-Routine 2011</summary>
		private IVbsEdit Create_Anlagendaten_IVbsEdit_2011()
		{
			// This edit is 32 wide, against 45 for edit 2007, which it covers at (120, 71).
			IVbsEdit cntrl = FORM.Create_IVbsEdit("C2011");
			cntrl.Text = "Uhrzeit";
			cntrl.x = 120;
			cntrl.y = 71;
			cntrl.cx = 32;
			cntrl.cy = 12;
			// This edit starts hidden on top of the visible edit 2007.
			cntrl.Visible = false;
			cntrl.Enabled = true;
			cntrl.TabStop = true;
			cntrl.OnGetSource += new __OnGetSourceHandler__(Source_Anlagendaten_C2011);
			cntrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Anlagendaten_C2011);
			return cntrl;
		}
		/// <summary>Create-Routine 2008</summary>
		private IVbsEdit Create_Anlagendaten_IVbsEdit_2008()
		{
			// This edit is 32 wide and starts at x = 33, leaving a gap up to the search button at
			// x = 153.
			IVbsEdit cntrl = FORM.Create_IVbsEdit("C2008");
			cntrl.Text = "Monteur";
			cntrl.x = 33;
			cntrl.y = 85;
			cntrl.cx = 32;
			cntrl.cy = 12;
			// This edit starts hidden, while its "Monteur" label 1007 and the search button 2009
			// in the same row are created visible.
			cntrl.Visible = false;
			cntrl.Enabled = true;
			cntrl.TabStop = true;
			cntrl.OnGetSource += new __OnGetSourceHandler__(Source_Anlagendaten_C2008);
			cntrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Anlagendaten_C2008);
			return cntrl;
		}
		/// <summary>Create-Routine 2009</summary>
		private IVbsIconButton Create_Anlagendaten_IVbsIconButton_2009()
		{
			IVbsIconButton cntrl = FORM.Create_IVbsIconButton("C2009");
			// For this button, Text holds a relative icon path rather than a caption, and Tooltip
			// supplies the text shown on hover.
			cntrl.Text = @"..\icons\32kunde.ico";
			cntrl.Tooltip = "Monteur suchen";
			// The button's position plus its 12 width gives 153 + 12 = 165, the same right edge as
			// the full-width edits.
			cntrl.x = 153;
			cntrl.y = 85;
			cntrl.cx = 12;
			cntrl.cy = 12;
			cntrl.Visible = true;
			cntrl.Enabled = true;
			cntrl.TabStop = true;
			// The button wires only a click handler; it has no source or validation handler.
			cntrl.OnClick += new __OnClickHandler__(OnClick_Anlagendaten_C2009);
			return cntrl;
		}
	}
}
