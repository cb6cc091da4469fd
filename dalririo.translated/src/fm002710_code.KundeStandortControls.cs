/*
 * Builds the "Kunde" and "Standort" sub-forms of this form module from fixed control definitions.
 * Each CreateSubForm method walks its control IDs in a set order and asks
 * OnBeforeCreateSubFormControl about each one. Only when that returns true does it call the
 * matching factory, add the control to the sub-form and pass it to OnAfterCreateSubFormControl.
 * The factories get each control from base.FORM, name it "C" plus its ID, and set its text,
 * position, size and flags. They also wire its events to handler methods of this class named after
 * the sub-form and the ID. Both sub-forms share one grid layout but number their controls
 * differently, so an ID is only meaningful together with its sub-form.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace dalririo.translated
{
    public partial class fm002710_code : craftsBase.Modules.CVbsFormModule, Ifm002710_code
    {
        /// <summary>
        /// Returns the "Kunde" sub-form holding whichever of its fifteen controls the before-hook
        /// allowed. If every hook call returns false, the sub-form is still returned, just empty.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Kunde()
        {
            // The sub-form exists before any hook runs, so both hooks can receive it and inspect
            // or change it while it is being filled.
            craftsBase.Interfaces.ICraftsSubForm SF = base.FORM.Create_SubForm("Kunde");
            // A false result skips the factory, AddControl and the after-hook for this ID only;
            // the remaining IDs are still offered.
            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 1001))
            {
                craftsBase.Interfaces.IVbsGroupbox C;
                C = this.Create_Kunde_IVbsGroupbox_1001();
                // The control is added before the after-hook runs, so the hook sees it already
                // inside SF and can adjust it further.
                SF.AddControl(C);
                // The after-hook gets the same ID that was passed to the before-hook, plus the
                // concrete control, so one override can handle every control by switching on
                // ControlID.
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 1001, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 1002))
            {
                craftsBase.Interfaces.IVbsStatic C;
                C = this.Create_Kunde_IVbsStatic_1002();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 1002, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 1003))
            {
                craftsBase.Interfaces.IVbsStatic C;
                C = this.Create_Kunde_IVbsStatic_1003();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 1003, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 1004))
            {
                craftsBase.Interfaces.IVbsStatic C;
                C = this.Create_Kunde_IVbsStatic_1004();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 1004, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 1005))
            {
                craftsBase.Interfaces.IVbsStatic C;
                C = this.Create_Kunde_IVbsStatic_1005();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 1005, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 1006))
            {
                craftsBase.Interfaces.IVbsStatic C;
                C = this.Create_Kunde_IVbsStatic_1006();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 1006, C);
            }

            // IDs in the 2000 range are the interactive controls, meaning the edits and the icon
            // button; the 1000 range holds the group box and the labels.
            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2001))
            {
                craftsBase.Interfaces.IVbsEdit C;
                C = this.Create_Kunde_IVbsEdit_2001();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2001, C);
            }

            // The icon button is offered right after the Nummer edit, matching its place on screen
            // directly to the right of that edit.
            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2002))
            {
                craftsBase.Interfaces.IVbsIconButton C;
                C = this.Create_Kunde_IVbsIconButton_2002();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2002, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2003))
            {
                craftsBase.Interfaces.IVbsEdit C;
                C = this.Create_Kunde_IVbsEdit_2003();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2003, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2004))
            {
                craftsBase.Interfaces.IVbsEdit C;
                C = this.Create_Kunde_IVbsEdit_2004();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2004, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2005))
            {
                craftsBase.Interfaces.IVbsEdit C;
                C = this.Create_Kunde_IVbsEdit_2005();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2005, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2006))
            {
                craftsBase.Interfaces.IVbsEdit C;
                C = this.Create_Kunde_IVbsEdit_2006();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2006, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2007))
            {
                craftsBase.Interfaces.IVbsEdit C;
                C = this.Create_Kunde_IVbsEdit_2007();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2007, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2008))
            {
                craftsBase.Interfaces.IVbsEdit C;
                C = this.Create_Kunde_IVbsEdit_2008();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2008, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2009))
            {
                craftsBase.Interfaces.IVbsEdit C;
                C = this.Create_Kunde_IVbsEdit_2009();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2009, C);
            }

            // SF is returned to the caller, which decides where it is shown; this method keeps no
            // reference to it.
            return SF;
        }

        /// <summary>
        /// Frame around all Kunde controls. It is added first, so later controls are placed into
        /// the sub-form after it.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Kunde_IVbsGroupbox_1001()
        {
            craftsBase.Interfaces.IVbsGroupbox C = base.FORM.Create_IVbsGroupbox("C1001");
            C.Text = "Objektdaten - Kunde";
            C.x = 2;
            C.y = 2;
            // Unlike every other control here, the group box uses negative cx and cy instead of a
            // positive width and height.
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            return C;
        }

        /// <summary>
        /// Labels sit in a left column at x=8 with width 40, ending at 48. The edits start at x=50,
        /// leaving two units between each label and its field.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Kunde_IVbsStatic_1002()
        {
            craftsBase.Interfaces.IVbsStatic C = base.FORM.Create_IVbsStatic("C1002");
            C.Text = "Nummer";
            C.x = 8;
            // A label is 8 high and its edit is 12 high, so the label's y is the edit's y plus 2:
            // 14 + (12 - 8) / 2 = 16, centring the text on the field.
            C.y = 16;
            C.cx = 40;
            C.cy = 8;
            C.Visible = true;
            C.Enabled = true;
            // All labels use Static as their input type; the same setting appears on every
            // static in both sub-forms.
            C.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return C;
        }

        /// <summary>
        /// Label for the Name row (edit at y=28). The Name 2 edit at y=42 has no label of its own;
        /// no static in this sub-form sits at y=44.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Kunde_IVbsStatic_1003()
        {
            craftsBase.Interfaces.IVbsStatic C = base.FORM.Create_IVbsStatic("C1003");
            C.Text = "Name";
            C.x = 8;
            C.y = 30;
            C.cx = 40;
            C.cy = 8;
            C.Visible = true;
            C.Enabled = true;
            C.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return C;
        }

        /// <summary>
        /// Label for the Straße edit at y=56, placed at 56 + 2 = 58 like the other labels.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Kunde_IVbsStatic_1004()
        {
            craftsBase.Interfaces.IVbsStatic C = base.FORM.Create_IVbsStatic("C1004");
            C.Text = "Straße";
            C.x = 8;
            C.y = 58;
            C.cx = 40;
            C.cy = 8;
            C.Visible = true;
            C.Enabled = true;
            C.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return C;
        }

        /// <summary>
        /// One label serves two edits on the same row, Plz at x=50 and Ort at x=82, both at y=70.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Kunde_IVbsStatic_1005()
        {
            craftsBase.Interfaces.IVbsStatic C = base.FORM.Create_IVbsStatic("C1005");
            C.Text = "Plz / Ort";
            C.x = 8;
            C.y = 72;
            C.cx = 40;
            C.cy = 8;
            C.Visible = true;
            C.Enabled = true;
            C.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return C;
        }

        /// <summary>
        /// Starts the right-hand column. The label spans x=256 to 296 (256 + 40), and the Telefon
        /// edits begin exactly at 296 with no gap.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Kunde_IVbsStatic_1006()
        {
            craftsBase.Interfaces.IVbsStatic C = base.FORM.Create_IVbsStatic("C1006");
            C.Text = "Telefon";
            // This static reuses the x offset of the right column; the other four statics use the
            // left column's x=8.
            C.x = 256;
            C.y = 16;
            C.cx = 40;
            C.cy = 8;
            C.Visible = true;
            C.Enabled = true;
            C.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return C;
        }

        /// <summary>
        /// The edits' Text holds a field-like name rather than a caption; no label text is set
        /// here. Every edit gets TabStop, the shared BackColor value and an OnGetSource plus an
        /// OnValidate2 handler.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Kunde_IVbsEdit_2001()
        {
            craftsBase.Interfaces.IVbsEdit C = base.FORM.Create_IVbsEdit("C2001");
            C.Text = "Nummer";
            C.x = 50;
            // The rows of the left column step by 14: 14, 28, 42, 56, 70, which is each edit's
            // height of 12 plus a gap of 2.
            C.y = 14;
            C.cx = 60;
            C.cy = 12;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            // Only this edit sets TextLimit; the other edits here set none.
            C.TextLimit = 15;
            // Every edit in this sub-form uses this same BackColor number. Changing one field's
            // colour alone means changing only its factory.
            C.BackColor = 12632256;
            // Events are attached with +=, so each call of this factory yields a new control with
            // exactly one subscription per event.
            C.OnGetSource += Source_Kunde_C2001;
            C.OnValidate2 += OnValidate_Kunde_C2001;
            return C;
        }

        /// <summary>
        /// Square 12 by 12 button, the same height as an edit, so it lines up with the Nummer row
        /// at y=14.
        /// </summary>
        private craftsBase.Interfaces.IVbsIconButton Create_Kunde_IVbsIconButton_2002()
        {
            craftsBase.Interfaces.IVbsIconButton C = base.FORM.Create_IVbsIconButton("C2002");
            // For this button Text carries a relative icon file path instead of a caption, so
            // where it resolves depends on the current directory at run time.
            C.Text = @"..\icons\32kunde.ico";
            // x=110 is where the Nummer edit ends (50 + 60), so the button sits flush against that
            // edit.
            C.x = 110;
            C.y = 14;
            C.cx = 12;
            C.cy = 12;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            // Besides click and properties, the button has an OnGetEnabled handler. It is the only
            // control here whose enabled state is supplied by a handler; the others just set
            // Enabled = true.
            C.OnGetEnabled += Enable_Kunde_C2002;
            C.OnClick += OnClick_Kunde_C2002;
            C.OnProperties += OnProperties_Kunde_C2002;
            return C;
        }

        /// <summary>
        /// The Name, Name 2 and Straße edits share x=50 and width 110, so all three end at x=160
        /// and form one aligned block.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Kunde_IVbsEdit_2003()
        {
            craftsBase.Interfaces.IVbsEdit C = base.FORM.Create_IVbsEdit("C2003");
            C.Text = "Name";
            C.x = 50;
            C.y = 28;
            C.cx = 110;
            C.cy = 12;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.BackColor = 12632256;
            C.OnGetSource += Source_Kunde_C2003;
            C.OnValidate2 += OnValidate_Kunde_C2003;
            return C;
        }

        /// <summary>
        /// Second name line at y=42, between Name (28) and Straße (56), keeping the 14-unit row
        /// step.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Kunde_IVbsEdit_2004()
        {
            craftsBase.Interfaces.IVbsEdit C = base.FORM.Create_IVbsEdit("C2004");
            C.Text = "Name 2";
            C.x = 50;
            C.y = 42;
            C.cx = 110;
            C.cy = 12;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.BackColor = 12632256;
            C.OnGetSource += Source_Kunde_C2004;
            C.OnValidate2 += OnValidate_Kunde_C2004;
            return C;
        }

        /// <summary>
        /// Street edit on the row of label C1004 (y=58).
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Kunde_IVbsEdit_2005()
        {
            craftsBase.Interfaces.IVbsEdit C = base.FORM.Create_IVbsEdit("C2005");
            C.Text = "Straße";
            C.x = 50;
            C.y = 56;
            C.cx = 110;
            C.cy = 12;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.BackColor = 12632256;
            C.OnGetSource += Source_Kunde_C2005;
            C.OnValidate2 += OnValidate_Kunde_C2005;
            return C;
        }

        /// <summary>
        /// Plz and Ort split the 110-unit row width: Plz runs 50 to 80 (50 + 30), a 2-unit gap
        /// follows, and Ort runs 82 to 160 (82 + 78), ending where the edits above end.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Kunde_IVbsEdit_2006()
        {
            craftsBase.Interfaces.IVbsEdit C = base.FORM.Create_IVbsEdit("C2006");
            C.Text = "Plz";
            C.x = 50;
            C.y = 70;
            C.cx = 30;
            C.cy = 12;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.BackColor = 12632256;
            C.OnGetSource += Source_Kunde_C2006;
            C.OnValidate2 += OnValidate_Kunde_C2006;
            return C;
        }

        /// <summary>
        /// The Ort edit ends at 82 + 78 = 160, keeping the block's right edge even with Name and
        /// Straße.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Kunde_IVbsEdit_2007()
        {
            craftsBase.Interfaces.IVbsEdit C = base.FORM.Create_IVbsEdit("C2007");
            C.Text = "Ort";
            C.x = 82;
            C.y = 70;
            C.cx = 78;
            C.cy = 12;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.BackColor = 12632256;
            C.OnGetSource += Source_Kunde_C2007;
            C.OnValidate2 += OnValidate_Kunde_C2007;
            return C;
        }

        /// <summary>
        /// First edit of the right column, 80 wide, spanning x=296 to 376. It shares y=14 with the
        /// Nummer row.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Kunde_IVbsEdit_2008()
        {
            craftsBase.Interfaces.IVbsEdit C = base.FORM.Create_IVbsEdit("C2008");
            C.Text = "Telefon";
            C.x = 296;
            C.y = 14;
            C.cx = 80;
            C.cy = 12;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.BackColor = 12632256;
            C.OnGetSource += Source_Kunde_C2008;
            C.OnValidate2 += OnValidate_Kunde_C2008;
            // Only the two Telefon-column edits also get an OnProperties handler, alongside the
            // icon button.
            C.OnProperties += OnProperties_Kunde_C2008;
            return C;
        }

        /// <summary>
        /// Second entry in the right column, one row below at y=28. It has its own OnGetSource,
        /// OnValidate2 and OnProperties handlers, separate from 2008.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Kunde_IVbsEdit_2009()
        {
            craftsBase.Interfaces.IVbsEdit C = base.FORM.Create_IVbsEdit("C2009");
            C.Text = "Tel1Kurz";
            C.x = 296;
            C.y = 28;
            C.cx = 80;
            C.cy = 12;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.BackColor = 12632256;
            C.OnGetSource += Source_Kunde_C2009;
            C.OnValidate2 += OnValidate_Kunde_C2009;
            C.OnProperties += OnProperties_Kunde_C2009;
            return C;
        }

        /// <summary>
        /// Same pattern as the Kunde builder, with different ID numbering: the group box is 1006
        /// and the labels are 1001 to 1005. The before- and after-hooks therefore see different IDs
        /// for the same role on each sub-form.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Standort()
        {
            craftsBase.Interfaces.ICraftsSubForm SF = base.FORM.Create_SubForm("Standort");
            // A hook override that keys on ControlID alone would treat 1006 as the Telefon label
            // in Kunde but as the group box here. It must also check SF to tell them apart.
            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 1006))
            {
                craftsBase.Interfaces.IVbsGroupbox C;
                C = this.Create_Standort_IVbsGroupbox_1006();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 1006, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 1001))
            {
                craftsBase.Interfaces.IVbsStatic C;
                C = this.Create_Standort_IVbsStatic_1001();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 1001, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 1002))
            {
                craftsBase.Interfaces.IVbsStatic C;
                C = this.Create_Standort_IVbsStatic_1002();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 1002, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 1003))
            {
                craftsBase.Interfaces.IVbsStatic C;
                C = this.Create_Standort_IVbsStatic_1003();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 1003, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 1004))
            {
                craftsBase.Interfaces.IVbsStatic C;
                C = this.Create_Standort_IVbsStatic_1004();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 1004, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 1005))
            {
                craftsBase.Interfaces.IVbsStatic C;
                C = this.Create_Standort_IVbsStatic_1005();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 1005, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2001))
            {
                craftsBase.Interfaces.IVbsEdit C;
                C = this.Create_Standort_IVbsEdit_2001();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2001, C);
            }

            // Controls are offered in call order, not ID order: button 2009 comes right after edit
            // 2001, before 2002. Moving this block changes the order in which controls reach the
            // sub-form and the hooks.
            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2009))
            {
                craftsBase.Interfaces.IVbsIconButton C;
                C = this.Create_Standort_IVbsIconButton_2009();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2009, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2002))
            {
                craftsBase.Interfaces.IVbsEdit C;
                C = this.Create_Standort_IVbsEdit_2002();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2002, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2003))
            {
                craftsBase.Interfaces.IVbsEdit C;
                C = this.Create_Standort_IVbsEdit_2003();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2003, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2004))
            {
                craftsBase.Interfaces.IVbsEdit C;
                C = this.Create_Standort_IVbsEdit_2004();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2004, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2005))
            {
                craftsBase.Interfaces.IVbsEdit C;
                C = this.Create_Standort_IVbsEdit_2005();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2005, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2006))
            {
                craftsBase.Interfaces.IVbsEdit C;
                C = this.Create_Standort_IVbsEdit_2006();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2006, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2007))
            {
                craftsBase.Interfaces.IVbsEdit C;
                C = this.Create_Standort_IVbsEdit_2007();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2007, C);
            }

            if (this.OnBeforeCreateSubFormControl(SF: SF, ControlID: 2008))
            {
                craftsBase.Interfaces.IVbsEdit C;
                C = this.Create_Standort_IVbsEdit_2008();
                SF.AddControl(C);
                this.OnAfterCreateSubFormControl(SF: SF, ControlID: 2008, C);
            }

            // Controls refused by the before-hook are absent from the returned sub-form, exactly
            // as in the Kunde builder.
            return SF;
        }

        /// <summary>
        /// Same frame geometry as the Kunde group box, including the negative cx and cy. The only
        /// differences are its ID, its name "C1006" and its text.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Standort_IVbsGroupbox_1006()
        {
            // The name "C1006" also names the Telefon label in the Kunde sub-form. Control names
            // are therefore unique only within one sub-form.
            craftsBase.Interfaces.IVbsGroupbox C = base.FORM.Create_IVbsGroupbox("C1006");
            C.Text = "Objektdaten - Standort";
            C.x = 2;
            C.y = 2;
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            return C;
        }

        /// <summary>
        /// Uses the coordinates of Kunde's label C1002 with an ID one lower, because the group box
        /// took 1006 instead of 1001.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Standort_IVbsStatic_1001()
        {
            craftsBase.Interfaces.IVbsStatic C = base.FORM.Create_IVbsStatic("C1001");
            C.Text = "Nummer";
            C.x = 8;
            C.y = 16;
            C.cx = 40;
            C.cy = 8;
            C.Visible = true;
            C.Enabled = true;
            C.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return C;
        }

        /// <summary>
        /// Same position as the Name label in Kunde (x=8, y=30), centred on an edit at y=28 by the
        /// same 2-unit offset.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Standort_IVbsStatic_1002()
        {
            craftsBase.Interfaces.IVbsStatic C = base.FORM.Create_IVbsStatic("C1002");
            C.Text = "Name";
            C.x = 8;
            C.y = 30;
            C.cx = 40;
            C.cy = 8;
            C.Visible = true;
            C.Enabled = true;
            C.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return C;
        }

        /// <summary>
        /// Street label at y=58, matching the Kunde layout. The caption is spelled "Strasse" here
        /// and "Straße" in Kunde, so a change to one sub-form's text does not carry over to the
        /// other.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Standort_IVbsStatic_1003()
        {
            craftsBase.Interfaces.IVbsStatic C = base.FORM.Create_IVbsStatic("C1003");
            C.Text = "Strasse";
            C.x = 8;
            C.y = 58;
            C.cx = 40;
            C.cy = 8;
            C.Visible = true;
            C.Enabled = true;
            C.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return C;
        }

        /// <summary>
        /// Combined postcode and place label at y=72, the same row position as in Kunde, where it
        /// serves both the Plz and Ort edits at y=70.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Standort_IVbsStatic_1004()
        {
            craftsBase.Interfaces.IVbsStatic C = base.FORM.Create_IVbsStatic("C1004");
            C.Text = "Plz / Ort";
            C.x = 8;
            C.y = 72;
            C.cx = 40;
            C.cy = 8;
            C.Visible = true;
            C.Enabled = true;
            C.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return C;
        }
    }
}
