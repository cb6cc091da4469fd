/*
 * Builds the Rechnungsanschrift and Hausmeister subforms out of a group box, static labels, edit
 * fields and an icon button, plus one C2009 edit wired to Mieter handlers. Each CreateSubForm
 * method asks base.FORM for an empty named subform, then walks a fixed sequence of control ids.
 * For each id, OnBeforeCreateSubFormControl may veto it; otherwise the matching Create_ method
 * builds the control, AddControl puts it on the subform, and OnAfterCreateSubFormControl receives
 * it. The Create_ methods only set caption, position, size, state, colour and event subscriptions;
 * the subscribed handlers are separate methods of this class.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
	public partial class fm002710_code : CVbsFormModule, Ifm002710_code
	{
		/// <summary>
		/// Builds a C2009 edit with the same caption, position, size and colour as the
		/// Rechnungsanschrift C2009 edit further down, but subscribes the Mieter source, validation
		/// and properties handlers instead, so a layout change to one does not carry over to the
		/// other.
		/// </summary>
		private IVbsEdit Create_Mieter_IVbsEdit_2009()
		{
			IVbsEdit control = base.FORM.Create_IVbsEdit("C2009");
			control.Text = "Tel1Kurz";
			control.x = 296;
			control.y = 28;
			control.cx = 80;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			((IVbsEdit)control).TabStop = true;
			((IVbsEdit)control).BackColor = 12632256;
			// Handlers are attached with += to the freshly created control, so calling this method
			// twice gives two separately wired controls rather than one control with doubled
			// handlers.
			control.OnGetSource += Source_Mieter_C2009;
			((IVbsEdit)control).OnValidate2 += OnValidate_Mieter_C2009;
			((IVbsEdit)control).OnProperties += OnProperties_Mieter_C2009;
			return control;
		}
		private ICraftsSubForm CreateSubForm_Rechnungsanschrift()
		{
			// The subform name passed here is the only thing distinguishing it from the
			// Hausmeister subform, which reuses the same control ids.
			ICraftsSubForm sf = base.FORM.Create_SubForm("Rechnungsanschrift");
			// A false result skips the whole block: the Create_ method is never called, so that
			// control's event handlers are never subscribed and the after-hook is not told about
			// it.
			if (OnBeforeCreateSubFormControl(sf, 1001))
			{
				IVbsGroupbox control = Create_Rechnungsanschrift_IVbsGroupbox_1001();
				// The control is added before the after-hook runs, so the hook sees it already on
				// the subform.
				sf.AddControl(control);
				OnAfterCreateSubFormControl(sf, 1001, control);
			}
			if (OnBeforeCreateSubFormControl(sf, 1002))
			{
				IVbsStatic control2 = Create_Rechnungsanschrift_IVbsStatic_1002();
				sf.AddControl(control2);
				OnAfterCreateSubFormControl(sf, 1002, control2);
			}
			if (OnBeforeCreateSubFormControl(sf, 1003))
			{
				IVbsStatic control3 = Create_Rechnungsanschrift_IVbsStatic_1003();
				sf.AddControl(control3);
				OnAfterCreateSubFormControl(sf, 1003, control3);
			}
			if (OnBeforeCreateSubFormControl(sf, 1004))
			{
				IVbsStatic control4 = Create_Rechnungsanschrift_IVbsStatic_1004();
				sf.AddControl(control4);
				OnAfterCreateSubFormControl(sf, 1004, control4);
			}
			if (OnBeforeCreateSubFormControl(sf, 1005))
			{
				IVbsStatic control5 = Create_Rechnungsanschrift_IVbsStatic_1005();
				sf.AddControl(control5);
				OnAfterCreateSubFormControl(sf, 1005, control5);
			}
			if (OnBeforeCreateSubFormControl(sf, 1006))
			{
				IVbsStatic control6 = Create_Rechnungsanschrift_IVbsStatic_1006();
				sf.AddControl(control6);
				OnAfterCreateSubFormControl(sf, 1006, control6);
			}
			// Edit-type controls use ids from 2001 on, after the group box 1001 and the labels
			// 1002 to 1006; the ids passed to the hooks match the numeric part of each control's
			// "C" name.
			if (OnBeforeCreateSubFormControl(sf, 2001))
			{
				IVbsEdit control7 = Create_Rechnungsanschrift_IVbsEdit_2001();
				sf.AddControl(control7);
				OnAfterCreateSubFormControl(sf, 2001, control7);
			}
			if (OnBeforeCreateSubFormControl(sf, 2002))
			{
				IVbsIconButton control8 = Create_Rechnungsanschrift_IVbsIconButton_2002();
				sf.AddControl(control8);
				OnAfterCreateSubFormControl(sf, 2002, control8);
			}
			if (OnBeforeCreateSubFormControl(sf, 2003))
			{
				IVbsEdit control9 = Create_Rechnungsanschrift_IVbsEdit_2003();
				sf.AddControl(control9);
				OnAfterCreateSubFormControl(sf, 2003, control9);
			}
			if (OnBeforeCreateSubFormControl(sf, 2004))
			{
				IVbsEdit control10 = Create_Rechnungsanschrift_IVbsEdit_2004();
				sf.AddControl(control10);
				OnAfterCreateSubFormControl(sf, 2004, control10);
			}
			if (OnBeforeCreateSubFormControl(sf, 2005))
			{
				IVbsEdit control11 = Create_Rechnungsanschrift_IVbsEdit_2005();
				sf.AddControl(control11);
				OnAfterCreateSubFormControl(sf, 2005, control11);
			}
			if (OnBeforeCreateSubFormControl(sf, 2006))
			{
				IVbsEdit control12 = Create_Rechnungsanschrift_IVbsEdit_2006();
				sf.AddControl(control12);
				OnAfterCreateSubFormControl(sf, 2006, control12);
			}
			if (OnBeforeCreateSubFormControl(sf, 2007))
			{
				IVbsEdit control13 = Create_Rechnungsanschrift_IVbsEdit_2007();
				sf.AddControl(control13);
				OnAfterCreateSubFormControl(sf, 2007, control13);
			}
			if (OnBeforeCreateSubFormControl(sf, 2008))
			{
				IVbsEdit control14 = Create_Rechnungsanschrift_IVbsEdit_2008();
				sf.AddControl(control14);
				OnAfterCreateSubFormControl(sf, 2008, control14);
			}
			if (OnBeforeCreateSubFormControl(sf, 2009))
			{
				IVbsEdit control15 = Create_Rechnungsanschrift_IVbsEdit_2009();
				sf.AddControl(control15);
				OnAfterCreateSubFormControl(sf, 2009, control15);
			}
			// The subform is returned even if every id was vetoed, in which case it holds no
			// controls.
			return sf;
		}
		private IVbsGroupbox Create_Rechnungsanschrift_IVbsGroupbox_1001()
		{
			IVbsGroupbox control = base.FORM.Create_IVbsGroupbox("C1001");
			control.Text = "Objektdaten - Rechnungsanschrift";
			control.x = 2;
			control.y = 2;
			// This group box is the only control here with negative cx and cy; every label and
			// field is placed at or beyond its 2,2 top-left offset.
			control.cx = -2;
			control.cy = -2;
			control.Visible = true;
			control.Enabled = true;
			return control;
		}
		private IVbsStatic Create_Rechnungsanschrift_IVbsStatic_1002()
		{
			IVbsStatic control = base.FORM.Create_IVbsStatic("C1002");
			control.Text = "Nummer";
			control.x = 8;
			// Labels are 8 high and sit 2 below their 12-high edit row, which centres them: the
			// Nummer edit starts at y=14, and 14 + (12 - 8) / 2 = 16.
			control.y = 16;
			// A label at x=8 with width 40 ends at 48, leaving a 2-unit gap before the left-column
			// edits at x=50.
			control.cx = 40;
			control.cy = 8;
			control.Visible = true;
			control.Enabled = true;
			// Every label in this file gets InputType Static, which the edit fields do not set.
			control.InputType = craftsInputType.Static;
			return control;
		}
		private IVbsStatic Create_Rechnungsanschrift_IVbsStatic_1003()
		{
			IVbsStatic control = base.FORM.Create_IVbsStatic("C1003");
			control.Text = "Name";
			control.x = 8;
			control.y = 30;
			control.cx = 40;
			control.cy = 8;
			control.Visible = true;
			control.Enabled = true;
			control.InputType = craftsInputType.Static;
			return control;
		}
		private IVbsStatic Create_Rechnungsanschrift_IVbsStatic_1004()
		{
			IVbsStatic control = base.FORM.Create_IVbsStatic("C1004");
			control.Text = "Straße";
			control.x = 8;
			// This label at y=58 lines up with the C2005 edit at y=56; the C2004 row at y=42 has
			// no label of its own and sits under the Name label.
			control.y = 58;
			control.cx = 40;
			control.cy = 8;
			control.Visible = true;
			control.Enabled = true;
			control.InputType = craftsInputType.Static;
			return control;
		}
		private IVbsStatic Create_Rechnungsanschrift_IVbsStatic_1005()
		{
			IVbsStatic control = base.FORM.Create_IVbsStatic("C1005");
			// One label covers two edits on the y=70 row: Plz from x=50 and Ort from x=82.
			control.Text = "Plz / Ort";
			control.x = 8;
			control.y = 72;
			control.cx = 40;
			control.cy = 8;
			control.Visible = true;
			control.Enabled = true;
			control.InputType = craftsInputType.Static;
			return control;
		}
		private IVbsStatic Create_Rechnungsanschrift_IVbsStatic_1006()
		{
			IVbsStatic control = base.FORM.Create_IVbsStatic("C1006");
			control.Text = "Telefon";
			// This label heads the right-hand column: 256 + 40 = 296, exactly where the C2008 and
			// C2009 edits start.
			control.x = 256;
			control.y = 16;
			control.cx = 40;
			control.cy = 8;
			control.Visible = true;
			control.Enabled = true;
			control.InputType = craftsInputType.Static;
			return control;
		}
		private IVbsEdit Create_Rechnungsanschrift_IVbsEdit_2001()
		{
			IVbsEdit control = base.FORM.Create_IVbsEdit("C2001");
			control.Text = "Nummer";
			control.x = 50;
			control.y = 14;
			// The edit spans x=50 to 110, and the C2002 icon button starts at x=110 on the same
			// row, so the two touch without a gap.
			control.cx = 60;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			((IVbsEdit)control).TabStop = true;
			((IVbsEdit)control).TextLimit = 15;
			((IVbsEdit)control).BackColor = 12632256;
			// Unlike C2008 and C2009, this edit subscribes no OnProperties handler.
			control.OnGetSource += Source_Rechnungsanschrift_C2001;
			((IVbsEdit)control).OnValidate2 += OnValidate_Rechnungsanschrift_C2001;
			return control;
		}
		private IVbsIconButton Create_Rechnungsanschrift_IVbsIconButton_2002()
		{
			IVbsIconButton control = base.FORM.Create_IVbsIconButton("C2002");
			// For the icon button, Text holds an icon file path rather than a caption.
			control.Text = "..\\icons\\32kunde.ico";
			control.x = 110;
			control.y = 14;
			control.cx = 12;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			((IVbsIconButton)control).TabStop = true;
			((IVbsIconButton)control).OnClick += OnClick_Rechnungsanschrift_C2002;
			((IVbsIconButton)control).OnProperties += OnProperties_Rechnungsanschrift_C2002;
			return control;
		}
		private IVbsEdit Create_Rechnungsanschrift_IVbsEdit_2003()
		{
			IVbsEdit control = base.FORM.Create_IVbsEdit("C2003");
			control.Text = "Name";
			control.x = 50;
			control.y = 28;
			// Width 110 from x=50 gives a right edge of 160, shared by C2003, C2004, C2005 and the
			// Ort edit.
			control.cx = 110;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			((IVbsEdit)control).TabStop = true;
			((IVbsEdit)control).BackColor = 12632256;
			control.OnGetSource += Source_Rechnungsanschrift_C2003;
			((IVbsEdit)control).OnValidate2 += OnValidate_Rechnungsanschrift_C2003;
			return control;
		}
		private IVbsEdit Create_Rechnungsanschrift_IVbsEdit_2004()
		{
			IVbsEdit control = base.FORM.Create_IVbsEdit("C2004");
			control.Text = "Name 2";
			control.x = 50;
			// Rows step by 14: 14, 28, 42, 56, 70, leaving 2 units between 12-high edits.
			control.y = 42;
			control.cx = 110;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			((IVbsEdit)control).TabStop = true;
			((IVbsEdit)control).BackColor = 12632256;
			control.OnGetSource += Source_Rechnungsanschrift_C2004;
			((IVbsEdit)control).OnValidate2 += OnValidate_Rechnungsanschrift_C2004;
			return control;
		}
		private IVbsEdit Create_Rechnungsanschrift_IVbsEdit_2005()
		{
			IVbsEdit control = base.FORM.Create_IVbsEdit("C2005");
			control.Text = "Straße";
			control.x = 50;
			control.y = 56;
			control.cx = 110;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			((IVbsEdit)control).TabStop = true;
			((IVbsEdit)control).BackColor = 12632256;
			control.OnGetSource += Source_Rechnungsanschrift_C2005;
			((IVbsEdit)control).OnValidate2 += OnValidate_Rechnungsanschrift_C2005;
			return control;
		}
		private IVbsEdit Create_Rechnungsanschrift_IVbsEdit_2006()
		{
			IVbsEdit control = base.FORM.Create_IVbsEdit("C2006");
			control.Text = "Plz";
			control.x = 50;
			control.y = 70;
			// Plz ends at 50 + 30 = 80; Ort starts at 82 with width 78, so it ends at 160 like the
			// wider edits above it.
			control.cx = 30;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			((IVbsEdit)control).TabStop = true;
			((IVbsEdit)control).BackColor = 12632256;
			control.OnGetSource += Source_Rechnungsanschrift_C2006;
			((IVbsEdit)control).OnValidate2 += OnValidate_Rechnungsanschrift_C2006;
			return control;
		}
		private IVbsEdit Create_Rechnungsanschrift_IVbsEdit_2007()
		{
			IVbsEdit control = base.FORM.Create_IVbsEdit("C2007");
			control.Text = "Ort";
			control.x = 82;
			control.y = 70;
			control.cx = 78;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			((IVbsEdit)control).TabStop = true;
			((IVbsEdit)control).BackColor = 12632256;
			control.OnGetSource += Source_Rechnungsanschrift_C2007;
			((IVbsEdit)control).OnValidate2 += OnValidate_Rechnungsanschrift_C2007;
			return control;
		}
		private IVbsEdit Create_Rechnungsanschrift_IVbsEdit_2008()
		{
			IVbsEdit control = base.FORM.Create_IVbsEdit("C2008");
			control.Text = "Telefon";
			// The right-column edits span x=296 to 376, on rows y=14 and y=28.
			control.x = 296;
			control.y = 14;
			control.cx = 80;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			((IVbsEdit)control).TabStop = true;
			((IVbsEdit)control).BackColor = 12632256;
			control.OnGetSource += Source_Rechnungsanschrift_C2008;
			((IVbsEdit)control).OnValidate2 += OnValidate_Rechnungsanschrift_C2008;
			((IVbsEdit)control).OnProperties += OnProperties_Rechnungsanschrift_C2008;
			return control;
		}
		private IVbsEdit Create_Rechnungsanschrift_IVbsEdit_2009()
		{
			IVbsEdit control = base.FORM.Create_IVbsEdit("C2009");
			// This edit sits directly below C2008 at y=28 and has no label of its own; it shares
			// the Telefon label.
			control.Text = "Tel1Kurz";
			control.x = 296;
			control.y = 28;
			control.cx = 80;
			control.cy = 12;
			control.Visible = true;
			control.Enabled = true;
			((IVbsEdit)control).TabStop = true;
			((IVbsEdit)control).BackColor = 12632256;
			control.OnGetSource += Source_Rechnungsanschrift_C2009;
			((IVbsEdit)control).OnValidate2 += OnValidate_Rechnungsanschrift_C2009;
			((IVbsEdit)control).OnProperties += OnProperties_Rechnungsanschrift_C2009;
			return control;
		}
		private ICraftsSubForm CreateSubForm_Hausmeister()
		{
			// Uses the same id sequence as the Rechnungsanschrift subform, so the hooks can only
			// tell the two apart by the sf they receive, not by id.
			ICraftsSubForm sf = base.FORM.Create_SubForm("Hausmeister");
			if (OnBeforeCreateSubFormControl(sf, 1001))
			{
				IVbsGroupbox control = Create_Hausmeister_IVbsGroupbox_1001();
				sf.AddControl(control);
				OnAfterCreateSubFormControl(sf, 1001, control);
			}
			if (OnBeforeCreateSubFormControl(sf, 1002))
			{
				IVbsStatic control2 = Create_Hausmeister_IVbsStatic_1002();
				sf.AddControl(control2);
				OnAfterCreateSubFormControl(sf, 1002, control2);
			}
			if (OnBeforeCreateSubFormControl(sf, 1003))
			{
				IVbsStatic control3 = Create_Hausmeister_IVbsStatic_1003();
				sf.AddControl(control3);
				OnAfterCreateSubFormControl(sf, 1003, control3);
			}
			if (OnBeforeCreateSubFormControl(sf, 1004))
			{
				IVbsStatic control4 = Create_Hausmeister_IVbsStatic_1004();
				sf.AddControl(control4);
				OnAfterCreateSubFormControl(sf, 1004, control4);
			}
			if (OnBeforeCreateSubFormControl(sf, 1005))
			{
				IVbsStatic control5 = Create_Hausmeister_IVbsStatic_1005();
				sf.AddControl(control5);
				OnAfterCreateSubFormControl(sf, 1005, control5);
			}
			if (OnBeforeCreateSubFormControl(sf, 1006))
			{
				IVbsStatic control6 = Create_Hausmeister_IVbsStatic_1006();
				sf.AddControl(control6);
				OnAfterCreateSubFormControl(sf, 1006, control6);
			}
			if (OnBeforeCreateSubFormControl(sf, 2001))
			{
				IVbsEdit control7 = Create_Hausmeister_IVbsEdit_2001();
				sf.AddControl(control7);
				OnAfterCreateSubFormControl(sf, 2001, control7);
			}
			if (OnBeforeCreateSubFormControl(sf, 2002))
			{
				IVbsIconButton control8 = Create_Hausmeister_IVbsIconButton_2002();
				sf.AddControl(control8);
				OnAfterCreateSubFormControl(sf, 2002, control8);
			}
			if (OnBeforeCreateSubFormControl(sf, 2003))
			{
				IVbsEdit control9 = Create_Hausmeister_IVbsEdit_2003();
				sf.AddControl(control9);
				OnAfterCreateSubFormControl(sf, 2003, control9);
			}
			if (OnBeforeCreateSubFormControl(sf, 2004))
			{
				IVbsEdit control10 = Create_Hausmeister_IVbsEdit_2004();
				sf.AddControl(control10);
				OnAfterCreateSubFormControl(sf, 2004, control10);
			}
			if (OnBeforeCreateSubFormControl(sf, 2005))
			{
				IVbsEdit control11 = Create_Hausmeister_IVbsEdit_2005();
				sf.AddControl(control11);
				OnAfterCreateSubFormControl(sf, 2005, control11);
			}
			if (OnBeforeCreateSubFormControl(sf, 2006))
			{
				IVbsEdit control12 = Create_Hausmeister_IVbsEdit_2006();
				sf.AddControl(control12);
				OnAfterCreateSubFormControl(sf, 2006, control12);
			}
			if (OnBeforeCreateSubFormControl(sf, 2007))
			{
				IVbsEdit control13 = Create_Hausmeister_IVbsEdit_2007();
				sf.AddControl(control13);
				OnAfterCreateSubFormControl(sf, 2007, control13);
			}
			if (OnBeforeCreateSubFormControl(sf, 2008))
			{
				IVbsEdit control14 = Create_Hausmeister_IVbsEdit_2008();
				sf.AddControl(control14);
				OnAfterCreateSubFormControl(sf, 2008, control14);
			}
			if (OnBeforeCreateSubFormControl(sf, 2009))
			{
				IVbsEdit control15 = Create_Hausmeister_IVbsEdit_2009();
				sf.AddControl(control15);
				OnAfterCreateSubFormControl(sf, 2009, control15);
			}
			// Returned even if all ids were vetoed, as with the Rechnungsanschrift subform.
			return sf;
		}
		private IVbsGroupbox Create_Hausmeister_IVbsGroupbox_1001()
		{
			IVbsGroupbox control = base.FORM.Create_IVbsGroupbox("C1001");
			// Apart from this caption, the group box matches the Rechnungsanschrift one in
			// position, size and state.
			control.Text = "Objektdaten - Hausmeister";
			control.x = 2;
			control.y = 2;
			control.cx = -2;
			control.cy = -2;
			control.Visible = true;
			control.Enabled = true;
			return control;
		}
		private IVbsStatic Create_Hausmeister_IVbsStatic_1002()
		{
			IVbsStatic control = base.FORM.Create_IVbsStatic("C1002");
			// This label matches the Rechnungsanschrift C1002 label in caption, position and size,
			// so both subforms share the same left-column layout.
			control.Text = "Nummer";
			control.x = 8;
			control.y = 16;
			control.cx = 40;
			control.cy = 8;
			control.Visible = true;
			control.Enabled = true;
			control.InputType = craftsInputType.Static;
			return control;
		}
	}
}
