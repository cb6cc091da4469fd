/*
 * Builds the controls of the "VorlaufOenorm" subform and a set of "VorlaufXR" edits and buttons.
 * Each factory asks FORM for a control by its "C" id, sets its text, position, size and state, and
 * wires callbacks defined elsewhere in this partial class. CreateSubForm_VorlaufOenorm drives the
 * Oenorm factories: for each id it asks OnBeforeCreateSubFormControl whether to build the control,
 * adds the control to the subform and then passes it to OnAfterCreateSubFormControl. The factories
 * only configure and return their control. Labels and edits share one row grid, so layout values
 * must change together.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;
using System;


namespace dalririo.translated
{
	public partial class fm004000_code : CVbsFormModule, Ifm004000_code
	{
		#region Class Methods, Properties

		/// <summary>
		/// Edit "C2008" sits in the XR row at y = 112. The next edit, "C2009", sits 14 units lower
		/// at y = 126, the same row step used throughout this code.
		/// </summary>
		private IVbsEdit Create_VorlaufXR_IVbsEdit_2008()
		{
			IVbsEdit Control = FORM.Create_IVbsEdit("C2008");
			Control.Text = @"BT-19";
			Control.x = 70;
			Control.y = 112;
			Control.cx = 114;
			Control.cy = 12;
			Control.Visible = true;
			Control.Enabled = true;
			Control.TabStop = true;
			Control.TextLimit = 50;
			// The cast is needed because OnGetSource and OnGetEnabled are reached only through
			// ICraftsControl, while OnValidate2 belongs to IVbsEdit. If the object returned by
			// FORM did not implement ICraftsControl, the cast would throw InvalidCastException
			// before any handler is wired.
			ICraftsControl CraftsControl = (ICraftsControl)Control;
			CraftsControl.OnGetSource += new __OnGetSourceHandler__(this.Source_VorlaufXR_C2008);
			CraftsControl.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_VorlaufXR_C2008);
			// The source, enable and validate callbacks are all methods keyed by the
			// "VorlaufXR_C2008" suffix. Changing the control id means renaming all three to match.
			Control.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_VorlaufXR_C2008);
			return Control;
		}

		/// <summary>
		/// Follows the same pattern as C2008, one row lower, with TextLimit 30 instead of 50.
		/// </summary>
		private IVbsEdit Create_VorlaufXR_IVbsEdit_2009()
		{
			IVbsEdit Control = FORM.Create_IVbsEdit("C2009");
			Control.Text = @"BT-71";
			Control.x = 70;
			Control.y = 126;
			Control.cx = 114;
			Control.cy = 12;
			Control.Visible = true;
			Control.Enabled = true;
			Control.TabStop = true;
			Control.TextLimit = 30;
			ICraftsControl CraftsControl = (ICraftsControl)Control;
			CraftsControl.OnGetSource += new __OnGetSourceHandler__(this.Source_VorlaufXR_C2009);
			CraftsControl.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_VorlaufXR_C2009);
			Control.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_VorlaufXR_C2009);
			return Control;
		}

		/// <summary>
		/// Edit "C2010" and icon button "C2011" share y = 14, and edit "C2013" and icon button
		/// "C2012" share y = 28. Each of these edits is paired with a button on its own row.
		/// </summary>
		private IVbsEdit Create_VorlaufXR_IVbsEdit_2010()
		{
			IVbsEdit Control = FORM.Create_IVbsEdit("C2010");
			Control.Text = @"EDocType";
			Control.x = 250;
			Control.y = 14;
			// Negative geometry values, such as cx = -22 here and x = -20 on the paired button,
			// are passed to the control unchanged. This code does not resolve them.
			Control.cx = -22;
			Control.cy = 12;
			Control.Visible = true;
			Control.Enabled = true;
			Control.TabStop = true;
			Control.TextLimit = 10;
			ICraftsControl CraftsControl = (ICraftsControl)Control;
			CraftsControl.OnGetSource += new __OnGetSourceHandler__(this.Source_VorlaufXR_C2010);
			CraftsControl.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_VorlaufXR_C2010);
			Control.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_VorlaufXR_C2010);
			return Control;
		}

		/// <summary>
		/// The Text of this icon button holds a relative icon path rather than a caption. It gets
		/// an enable callback and a click handler but no source callback.
		/// </summary>
		private IVbsIconButton Create_VorlaufXR_IVbsIconButton_2011()
		{
			IVbsIconButton Control = FORM.Create_IVbsIconButton("C2011");
			Control.Text = @"..\icons\32search.ico";
			Control.x = -20;
			Control.y = 14;
			Control.cx = 12;
			Control.cy = 12;
			Control.Visible = true;
			Control.Enabled = true;
			Control.TabStop = false;
			ICraftsControl CraftsControl = (ICraftsControl)Control;
			CraftsControl.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_VorlaufXR_C2011);
			Control.OnClick += new __OnClickHandler__(this.OnClick_VorlaufXR_C2011);
			return Control;
		}

		/// <summary>
		/// Unlike the other edits, "C2013" wires only a source callback. It has no enable callback,
		/// no OnValidate2 handler and no TextLimit, and TabStop is false.
		/// </summary>
		private IVbsEdit Create_VorlaufXR_IVbsEdit_2013()
		{
			IVbsEdit Control = FORM.Create_IVbsEdit("C2013");
			Control.Text = @"Prüfsumme";
			Control.x = 250;
			Control.y = 28;
			Control.cx = -22;
			Control.cy = 12;
			Control.Visible = true;
			Control.Enabled = true;
			Control.TabStop = false;
			// This is the only control in this code that sets BackColor, given as a single
			// integer.
			Control.BackColor = 12632256;
			ICraftsControl CraftsControl = (ICraftsControl)Control;
			CraftsControl.OnGetSource += new __OnGetSourceHandler__(this.Source_VorlaufXR_C2013);
			return Control;
		}

		/// <summary>
		/// This factory is defined after the C2013 factory but does not depend on it. Each factory
		/// only returns its own control, so the order of these methods has no effect.
		/// </summary>
		private IVbsIconButton Create_VorlaufXR_IVbsIconButton_2012()
		{
			IVbsIconButton Control = FORM.Create_IVbsIconButton("C2012");
			Control.Text = @"..\icons\32vaimpo.ico";
			Control.x = -20;
			Control.y = 28;
			Control.cx = 12;
			Control.cy = 12;
			Control.Visible = true;
			Control.Enabled = true;
			Control.TabStop = false;
			ICraftsControl CraftsControl = (ICraftsControl)Control;
			CraftsControl.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_VorlaufXR_C2012);
			Control.OnClick += new __OnClickHandler__(this.OnClick_VorlaufXR_C2012);
			return Control;
		}

		/// <summary>
		/// The push button starts disabled and gets no callbacks here, so nothing in this code
		/// changes its state. C2007 below is built with the same text and geometry for the Oenorm
		/// subform.
		/// </summary>
		private IVbsPushButton Create_VorlaufXR_IVbsPushButton_2014()
		{
			IVbsPushButton Control = FORM.Create_IVbsPushButton("C2014");
			Control.Text = @"Funktionen";
			Control.x = -48;
			Control.y = -16;
			Control.cx = 46;
			Control.cy = 14;
			Control.Visible = true;
			Control.Enabled = false;
			Control.TabStop = false;
			return Control;
		}

		/// <summary>
		/// The subform is returned even if every OnBeforeCreateSubFormControl call returns false.
		/// In that case this method adds no controls to it.
		/// </summary>
		private ICraftsSubForm CreateSubForm_VorlaufOenorm()
		{
			ICraftsSubForm cSubForm = FORM.Create_SubForm("VorlaufOenorm");
			// C1001
			if (OnBeforeCreateSubFormControl(cSubForm, 1001))
			{
				// cControl is declared inside each if block, so the name can be reused with a
				// different interface type in each block. AddControl and the after-hook both take
				// the ICraftsControl cast.
				IVbsGroupbox cControl = Create_VorlaufOenorm_IVbsGroupbox_1001();
				cSubForm.AddControl((ICraftsControl)cControl);
				OnAfterCreateSubFormControl(cSubForm, 1001, (ICraftsControl)cControl);
			}
			// C1002
			if (OnBeforeCreateSubFormControl(cSubForm, 1002))
			{
				IVbsStatic cControl = Create_VorlaufOenorm_IVbsStatic_1002();
				cSubForm.AddControl((ICraftsControl)cControl);
				OnAfterCreateSubFormControl(cSubForm, 1002, (ICraftsControl)cControl);
			}
			// C1003
			if (OnBeforeCreateSubFormControl(cSubForm, 1003))
			{
				IVbsStatic cControl = Create_VorlaufOenorm_IVbsStatic_1003();
				cSubForm.AddControl((ICraftsControl)cControl);
				OnAfterCreateSubFormControl(cSubForm, 1003, (ICraftsControl)cControl);
			}
			// C1004
			if (OnBeforeCreateSubFormControl(cSubForm, 1004))
			{
				IVbsStatic cControl = Create_VorlaufOenorm_IVbsStatic_1004();
				cSubForm.AddControl((ICraftsControl)cControl);
				OnAfterCreateSubFormControl(cSubForm, 1004, (ICraftsControl)cControl);
			}
			// C1005
			if (OnBeforeCreateSubFormControl(cSubForm, 1005))
			{
				IVbsStatic cControl = Create_VorlaufOenorm_IVbsStatic_1005();
				cSubForm.AddControl((ICraftsControl)cControl);
				OnAfterCreateSubFormControl(cSubForm, 1005, (ICraftsControl)cControl);
			}
			// C1006
			if (OnBeforeCreateSubFormControl(cSubForm, 1006))
			{
				IVbsStatic cControl = Create_VorlaufOenorm_IVbsStatic_1006();
				cSubForm.AddControl((ICraftsControl)cControl);
				OnAfterCreateSubFormControl(cSubForm, 1006, (ICraftsControl)cControl);
			}
			// C1007
			if (OnBeforeCreateSubFormControl(cSubForm, 1007))
			{
				IVbsStatic cControl = Create_VorlaufOenorm_IVbsStatic_1007();
				cSubForm.AddControl((ICraftsControl)cControl);
				OnAfterCreateSubFormControl(cSubForm, 1007, (ICraftsControl)cControl);
			}
			// C1008
			if (OnBeforeCreateSubFormControl(cSubForm, 1008))
			{
				IVbsGroupbox cControl = Create_VorlaufOenorm_IVbsGroupbox_1008();
				cSubForm.AddControl((ICraftsControl)cControl);
				OnAfterCreateSubFormControl(cSubForm, 1008, (ICraftsControl)cControl);
			}
			// C2001
			if (OnBeforeCreateSubFormControl(cSubForm, 2001))
			{
				IVbsEdit cControl = Create_VorlaufOenorm_IVbsEdit_2001();
				cSubForm.AddControl((ICraftsControl)cControl);
				OnAfterCreateSubFormControl(cSubForm, 2001, (ICraftsControl)cControl);
			}
			// C2002
			if (OnBeforeCreateSubFormControl(cSubForm, 2002))
			{
				IVbsEdit cControl = Create_VorlaufOenorm_IVbsEdit_2002();
				cSubForm.AddControl((ICraftsControl)cControl);
				OnAfterCreateSubFormControl(cSubForm, 2002, (ICraftsControl)cControl);
			}
			// C2003
			if (OnBeforeCreateSubFormControl(cSubForm, 2003))
			{
				IVbsEdit cControl = Create_VorlaufOenorm_IVbsEdit_2003();
				cSubForm.AddControl((ICraftsControl)cControl);
				OnAfterCreateSubFormControl(cSubForm, 2003, (ICraftsControl)cControl);
			}
			// C2004
			if (OnBeforeCreateSubFormControl(cSubForm, 2004))
			{
				IVbsEdit cControl = Create_VorlaufOenorm_IVbsEdit_2004();
				cSubForm.AddControl((ICraftsControl)cControl);
				OnAfterCreateSubFormControl(cSubForm, 2004, (ICraftsControl)cControl);
			}
			// C2005
			if (OnBeforeCreateSubFormControl(cSubForm, 2005))
			{
				IVbsEdit cControl = Create_VorlaufOenorm_IVbsEdit_2005();
				cSubForm.AddControl((ICraftsControl)cControl);
				OnAfterCreateSubFormControl(cSubForm, 2005, (ICraftsControl)cControl);
			}
			// C2006
			if (OnBeforeCreateSubFormControl(cSubForm, 2006))
			{
				IVbsCheckbox cControl = Create_VorlaufOenorm_IVbsCheckbox_2006();
				cSubForm.AddControl((ICraftsControl)cControl);
				OnAfterCreateSubFormControl(cSubForm, 2006, (ICraftsControl)cControl);
			}
			// C2007
			if (OnBeforeCreateSubFormControl(cSubForm, 2007))
			{
				IVbsPushButton cControl = Create_VorlaufOenorm_IVbsPushButton_2007();
				cSubForm.AddControl((ICraftsControl)cControl);
				OnAfterCreateSubFormControl(cSubForm, 2007, (ICraftsControl)cControl);
			}
			return cSubForm;
		}

		/// <summary>
		/// The left group box "C1001" spans x = 2 to 2 + 188 = 190. The right group box "C1008"
		/// starts at x = 192, which leaves a 2-unit gap between them.
		/// </summary>
		private IVbsGroupbox Create_VorlaufOenorm_IVbsGroupbox_1001()
		{
			IVbsGroupbox Control = FORM.Create_IVbsGroupbox("C1001");
			Control.Text = @"Önorm Leistungsbuchangaben";
			Control.x = 2;
			Control.y = 2;
			Control.cx = 188;
			Control.cy = -18;
			Control.Visible = true;
			Control.Enabled = true;
			return Control;
		}

		/// <summary>
		/// Labels run down the column at x = 8 with width 60, so they end at x = 68, two units
		/// before the edit column at x = 70. The rows step by 14, from y = 16 for "Kennung" to y =
		/// 86 for "Freigegeben".
		/// </summary>
		private IVbsStatic Create_VorlaufOenorm_IVbsStatic_1002()
		{
			IVbsStatic Control = FORM.Create_IVbsStatic("C1002");
			Control.Text = @"Kennung";
			Control.x = 8;
			Control.y = 16;
			Control.cx = 60;
			Control.cy = 8;
			Control.Visible = true;
			Control.Enabled = true;
			Control.InputType = craftsInputType.Static;
			return Control;
		}

		private IVbsStatic Create_VorlaufOenorm_IVbsStatic_1003()
		{
			IVbsStatic Control = FORM.Create_IVbsStatic("C1003");
			Control.Text = @"Bezeichnung";
			Control.x = 8;
			Control.y = 30;
			Control.cx = 60;
			Control.cy = 8;
			Control.Visible = true;
			Control.Enabled = true;
			Control.InputType = craftsInputType.Static;
			return Control;
		}

		private IVbsStatic Create_VorlaufOenorm_IVbsStatic_1004()
		{
			IVbsStatic Control = FORM.Create_IVbsStatic("C1004");
			Control.Text = @"Herausgeber";
			Control.x = 8;
			Control.y = 44;
			Control.cx = 60;
			Control.cy = 8;
			Control.Visible = true;
			Control.Enabled = true;
			Control.InputType = craftsInputType.Static;
			return Control;
		}

		private IVbsStatic Create_VorlaufOenorm_IVbsStatic_1005()
		{
			IVbsStatic Control = FORM.Create_IVbsStatic("C1005");
			Control.Text = @"Version";
			Control.x = 8;
			Control.y = 58;
			Control.cx = 60;
			Control.cy = 8;
			Control.Visible = true;
			Control.Enabled = true;
			Control.InputType = craftsInputType.Static;
			return Control;
		}

		private IVbsStatic Create_VorlaufOenorm_IVbsStatic_1006()
		{
			IVbsStatic Control = FORM.Create_IVbsStatic("C1006");
			Control.Text = @"Datum";
			Control.x = 8;
			Control.y = 72;
			Control.cx = 60;
			Control.cy = 8;
			Control.Visible = true;
			Control.Enabled = true;
			Control.InputType = craftsInputType.Static;
			return Control;
		}

		private IVbsStatic Create_VorlaufOenorm_IVbsStatic_1007()
		{
			IVbsStatic Control = FORM.Create_IVbsStatic("C1007");
			Control.Text = @"Freigegeben";
			Control.x = 8;
			Control.y = 86;
			Control.cx = 60;
			Control.cy = 8;
			Control.Visible = true;
			Control.Enabled = true;
			Control.InputType = craftsInputType.Static;
			return Control;
		}

		/// <summary>
		/// This is the right-hand group box with the caption "- - -". It shares y = 2 and cy = -18
		/// with C1001, so both boxes get the same vertical extent.
		/// </summary>
		private IVbsGroupbox Create_VorlaufOenorm_IVbsGroupbox_1008()
		{
			IVbsGroupbox Control = FORM.Create_IVbsGroupbox("C1008");
			Control.Text = @"- - -";
			Control.x = 192;
			Control.y = 2;
			Control.cx = -2;
			Control.cy = -18;
			Control.Visible = true;
			Control.Enabled = true;
			return Control;
		}

		/// <summary>
		/// Each edit sits 2 units above its label so the two share a midline. The label at y = 16
		/// with height 8 has its middle at 20, and this edit at y = 14 with height 12 also has its
		/// middle at 20.
		/// </summary>
		private IVbsEdit Create_VorlaufOenorm_IVbsEdit_2001()
		{
			IVbsEdit Control = FORM.Create_IVbsEdit("C2001");
			Control.Text = @"LB-Kennung";
			Control.x = 70;
			Control.y = 14;
			Control.cx = 50;
			Control.cy = 12;
			Control.Visible = true;
			Control.Enabled = true;
			Control.TabStop = true;
			Control.TextLimit = 10;
			ICraftsControl CraftsControl = (ICraftsControl)Control;
			CraftsControl.OnGetSource += new __OnGetSourceHandler__(this.Source_VorlaufOenorm_C2001);
			CraftsControl.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_VorlaufOenorm_C2001);
			Control.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_VorlaufOenorm_C2001);
			return Control;
		}

		private IVbsEdit Create_VorlaufOenorm_IVbsEdit_2002()
		{
			IVbsEdit Control = FORM.Create_IVbsEdit("C2002");
			Control.Text = @"LB-Bezeichnung";
			Control.x = 70;
			Control.y = 28;
			Control.cx = 114;
			Control.cy = 12;
			Control.Visible = true;
			Control.Enabled = true;
			Control.TabStop = true;
			Control.TextLimit = 60;
			ICraftsControl CraftsControl = (ICraftsControl)Control;
			CraftsControl.OnGetSource += new __OnGetSourceHandler__(this.Source_VorlaufOenorm_C2002);
			CraftsControl.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_VorlaufOenorm_C2002);
			Control.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_VorlaufOenorm_C2002);
			return Control;
		}

		private IVbsEdit Create_VorlaufOenorm_IVbsEdit_2003()
		{
			IVbsEdit Control = FORM.Create_IVbsEdit("C2003");
			Control.Text = @"LB-Name";
			Control.x = 70;
			Control.y = 42;
			Control.cx = 114;
			Control.cy = 12;
			Control.Visible = true;
			Control.Enabled = true;
			Control.TabStop = true;
			Control.TextLimit = 60;
			ICraftsControl CraftsControl = (ICraftsControl)Control;
			CraftsControl.OnGetSource += new __OnGetSourceHandler__(this.Source_VorlaufOenorm_C2003);
			CraftsControl.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_VorlaufOenorm_C2003);
			Control.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_VorlaufOenorm_C2003);
			return Control;
		}

		/// <summary>
		/// This is the narrowest edit, with cx = 18 and TextLimit 3. The wide edits at x = 70 with
		/// cx = 114 end at 184, inside the group box edge at 190.
		/// </summary>
		private IVbsEdit Create_VorlaufOenorm_IVbsEdit_2004()
		{
			IVbsEdit Control = FORM.Create_IVbsEdit("C2004");
			Control.Text = @"LB-Version";
			Control.x = 70;
			Control.y = 56;
			Control.cx = 18;
			Control.cy = 12;
			Control.Visible = true;
			Control.Enabled = true;
			Control.TabStop = true;
			Control.TextLimit = 3;
			ICraftsControl CraftsControl = (ICraftsControl)Control;
			CraftsControl.OnGetSource += new __OnGetSourceHandler__(this.Source_VorlaufOenorm_C2004);
			CraftsControl.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_VorlaufOenorm_C2004);
			Control.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_VorlaufOenorm_C2004);
			return Control;
		}

		/// <summary>
		/// At y = 70 this edit faces the "Datum" label at y = 72, keeping the same 2-unit offset.
		/// </summary>
		private IVbsEdit Create_VorlaufOenorm_IVbsEdit_2005()
		{
			IVbsEdit Control = FORM.Create_IVbsEdit("C2005");
			Control.Text = @"LB-Datum";
			Control.x = 70;
			Control.y = 70;
			Control.cx = 40;
			Control.cy = 12;
			Control.Visible = true;
			Control.Enabled = true;
			Control.TabStop = true;
			Control.TextLimit = 10;
			ICraftsControl CraftsControl = (ICraftsControl)Control;
			CraftsControl.OnGetSource += new __OnGetSourceHandler__(this.Source_VorlaufOenorm_C2005);
			CraftsControl.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_VorlaufOenorm_C2005);
			Control.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_VorlaufOenorm_C2005);
			return Control;
		}

		/// <summary>
		/// The checkbox uses the same y = 86 and height 8 as the "Freigegeben" label, not the
		/// 2-unit offset used for the 12-high edits. It reacts to OnClick instead of OnValidate2.
		/// </summary>
		private IVbsCheckbox Create_VorlaufOenorm_IVbsCheckbox_2006()
		{
			IVbsCheckbox Control = FORM.Create_IVbsCheckbox("C2006");
			Control.Text = @"Ja";
			Control.x = 70;
			Control.y = 86;
			Control.cx = 60;
			Control.cy = 8;
			Control.Visible = true;
			Control.Enabled = true;
			Control.TabStop = true;
			ICraftsControl CraftsControl = (ICraftsControl)Control;
			CraftsControl.OnGetSource += new __OnGetSourceHandler__(this.Source_VorlaufOenorm_C2006);
			CraftsControl.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_VorlaufOenorm_C2006);
			Control.OnClick += new __OnClickHandler__(this.OnClick_VorlaufOenorm_C2006);
			return Control;
		}

		/// <summary>
		/// This button has the same text, geometry and disabled state as C2014 but its own id, so
		/// each subform holds a separate button.
		/// </summary>
		private IVbsPushButton Create_VorlaufOenorm_IVbsPushButton_2007()
		{
			IVbsPushButton Control = FORM.Create_IVbsPushButton("C2007");
			Control.Text = @"Funktionen";
			Control.x = -48;
			Control.y = -16;
			Control.cx = 46;
			Control.cy = 14;
			Control.Visible = true;
			Control.Enabled = false;
			Control.TabStop = false;
			return Control;
		}
		#endregion

	}
}
