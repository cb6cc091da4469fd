/*
 * Builds the controls for the Anlagendaten, Objektdaten, Monteur and Abrechnen areas of a form,
 * and assembles the last three into named subforms. Each Create_ method asks this.FORM for a
 * control by its C-prefixed name. It then sets the caption, position (x, y), size (cx, cy),
 * visibility, enabled and tab state, attaches event handlers, and returns the control. Each
 * CreateSubForm method first creates the subform. For each control it then asks
 * OnBeforeCreateSubFormControl, passing the subform and a numeric id, whether to build it, adds
 * it, and reports it to OnAfterCreateSubFormControl. The numeric id always equals the number in
 * the control's name, so 0x3F2 is 1010 for C1010.
 */
using craftsBase;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm002706_code : CVbsFormModule, Ifm002706_code
    {
        // Anlagendaten - C2010
        private craftsBase.Interfaces.IVbsEdit Create_Anlagendaten_IVbsEdit_2010()
        {
            // Builds the Anlagendaten edit C2010, 119 wide and 12 high. TabStop false leaves it
            // out of keyboard tabbing while it stays enabled. BackColor is passed as a plain
            // integer.
            var ctrl = this.FORM.Create_IVbsEdit("C2010");
            ctrl.Text = "Name";
            ctrl.x = 33;
            ctrl.y = 85;
            ctrl.cx = 119;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = false;
            ctrl.BackColor = 0xC0C0C0;

            // Only OnGetSource is attached, so this edit gets no validate, change or focus handler
            // here, unlike the two Objektdaten edits.
            ctrl.OnGetSource += Source_Anlagendaten_C2010;

            return ctrl;
        }

        // Anlagendaten - C2001
        private craftsBase.Interfaces.IVbsTextBox Create_Anlagendaten_IVbsTextBox_2001()
        {
            // Text sets the caption "Anlageninfo", not the content. The negative cx and cy of -6
            // are handed to the control unchanged, so how they size it is left to the control
            // rather than worked out here.
            var ctrl = this.FORM.Create_IVbsTextBox("C2001");
            ctrl.Text = "Anlageninfo";
            ctrl.x = 170;
            ctrl.y = 15;
            ctrl.cx = -6;
            ctrl.cy = -6;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 32000;
            ctrl.TextWidth = 200;

            // Attaches OnGetSource plus the OnSetFocus and OnKillFocus pair, the same three events
            // the Monteur text box gets below.
            ctrl.OnGetSource += Source_Anlagendaten_C2001;
            ctrl.OnSetFocus += OnSetFocus_Anlagendaten_C2001;
            ctrl.OnKillFocus += OnKillFocus_Anlagendaten_C2001;

            return ctrl;
        }

        /// <summary>
        /// Creates the Objektdaten subform and fills it with sixteen controls: one groupbox, seven
        /// statics, two edits, one checkbox and five comboboxes. They are added in the order
        /// listed, not in ascending id order, so moving these blocks changes the order in which
        /// AddControl receives them.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Objektdaten()
        {
            craftsBase.Interfaces.ICraftsSubForm subform = this.FORM.Create_SubForm("Objektdaten");

            // Each block follows the same pattern. A false result from
            // OnBeforeCreateSubFormControl skips creating the control entirely, so
            // OnAfterCreateSubFormControl only ever sees controls that were actually added. Here
            // 0x3F2 is 1010, matching C1010.
            if (OnBeforeCreateSubFormControl(subform, 0x3F2))
            {
                var ctrl = Create_Objektdaten_IVbsGroupbox_1010();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x3F2, ctrl);
            }

            // 0x3F4 (1012) comes before 0x3F3 (1011), so the Anz. Bauteile label is added before
            // Anz. Messdaten.
            if (OnBeforeCreateSubFormControl(subform, 0x3F4))
            {
                var ctrl = Create_Objektdaten_IVbsStatic_1012();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x3F4, ctrl);
            }

            if (OnBeforeCreateSubFormControl(subform, 0x3F3))
            {
                var ctrl = Create_Objektdaten_IVbsStatic_1011();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x3F3, ctrl);
            }

            // The five heading labels follow in ascending order: 0x3EB, 0x3EC, 0x3EE, 0x3EF and
            // 0x3F0, which are 1003, 1004, 1006, 1007 and 1008.
            if (OnBeforeCreateSubFormControl(subform, 0x3EB))
            {
                var ctrl = Create_Objektdaten_IVbsStatic_1003();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x3EB, ctrl);
            }

            if (OnBeforeCreateSubFormControl(subform, 0x3EC))
            {
                var ctrl = Create_Objektdaten_IVbsStatic_1004();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x3EC, ctrl);
            }

            if (OnBeforeCreateSubFormControl(subform, 0x3EE))
            {
                var ctrl = Create_Objektdaten_IVbsStatic_1006();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x3EE, ctrl);
            }

            if (OnBeforeCreateSubFormControl(subform, 0x3EF))
            {
                var ctrl = Create_Objektdaten_IVbsStatic_1007();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x3EF, ctrl);
            }

            if (OnBeforeCreateSubFormControl(subform, 0x3F0))
            {
                var ctrl = Create_Objektdaten_IVbsStatic_1008();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x3F0, ctrl);
            }

            // The edits come after all labels, again in descending order: 0x7E0 is 2016 and 0x7DF
            // is 2015.
            if (OnBeforeCreateSubFormControl(subform, 0x7E0))
            {
                var ctrl = Create_Objektdaten_IVbsEdit_2016();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x7E0, ctrl);
            }

            if (OnBeforeCreateSubFormControl(subform, 0x7DF))
            {
                var ctrl = Create_Objektdaten_IVbsEdit_2015();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x7DF, ctrl);
            }

            if (OnBeforeCreateSubFormControl(subform, 0x7E1))
            {
                var ctrl = Create_Objektdaten_IVbsCheckbox_2017();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x7E1, ctrl);
            }

            // The five comboboxes follow with ids 0x7D4, 0x7D7, 0x7D8, 0x7D9 and 0x7DD, which are
            // 2004, 2007, 2008, 2009 and 2013.
            if (OnBeforeCreateSubFormControl(subform, 0x7D4))
            {
                var ctrl = Create_Objektdaten_IVbsCombobox_2004();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x7D4, ctrl);
            }

            if (OnBeforeCreateSubFormControl(subform, 0x7D7))
            {
                var ctrl = Create_Objektdaten_IVbsCombobox_2007();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x7D7, ctrl);
            }

            if (OnBeforeCreateSubFormControl(subform, 0x7D8))
            {
                var ctrl = Create_Objektdaten_IVbsCombobox_2008();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x7D8, ctrl);
            }

            if (OnBeforeCreateSubFormControl(subform, 0x7D9))
            {
                var ctrl = Create_Objektdaten_IVbsCombobox_2009();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x7D9, ctrl);
            }

            if (OnBeforeCreateSubFormControl(subform, 0x7DD))
            {
                var ctrl = Create_Objektdaten_IVbsCombobox_2013();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x7DD, ctrl);
            }

            // The subform is returned even when the hook declined every control, in which case it
            // holds none.
            return subform;
        }

        // Objektdaten - C1010
        private craftsBase.Interfaces.IVbsGroupbox Create_Objektdaten_IVbsGroupbox_1010()
        {
            // The groupbox sits at x 2, y 2 and is 200 wide. Its cy of -2 is a negative value
            // passed through unchanged. It gets no handlers and no TabStop setting.
            var ctrl = this.FORM.Create_IVbsGroupbox("C1010");
            ctrl.Text = "Drucken";
            ctrl.x = 2;
            ctrl.y = 2;
            ctrl.cx = 200;
            ctrl.cy = -2;
            ctrl.Visible = true;
            ctrl.Enabled = true;

            return ctrl;
        }

        // Objektdaten - C1012
        private craftsBase.Interfaces.IVbsStatic Create_Objektdaten_IVbsStatic_1012()
        {
            // The two count labels sit at x 6, at y 17 and 31, which are 14 apart. Each is 2 below
            // the edit beside it: C2016 at y 15 and C2015 at y 29.
            var ctrl = this.FORM.Create_IVbsStatic("C1012");
            ctrl.Text = "Anz. Bauteile";
            ctrl.x = 6;
            ctrl.y = 17;
            ctrl.cx = 50;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return ctrl;
        }

        // Objektdaten - C1011
        private craftsBase.Interfaces.IVbsStatic Create_Objektdaten_IVbsStatic_1011()
        {
            var ctrl = this.FORM.Create_IVbsStatic("C1011");
            ctrl.Text = "Anz. Messdaten";
            ctrl.x = 6;
            ctrl.y = 31;
            ctrl.cx = 50;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return ctrl;
        }

        // Objektdaten - C1003
        private craftsBase.Interfaces.IVbsStatic Create_Objektdaten_IVbsStatic_1003()
        {
            // The five headings at x 88 step down by 14: y 17, 31, 45, 59 and 73. Each ends at 88
            // + 40 = 128, where its combobox starts, and sits 2 below that combobox (y 15, 29, 43,
            // 57, 71).
            var ctrl = this.FORM.Create_IVbsStatic("C1003");
            ctrl.Text = "Überschrift 1";
            ctrl.x = 88;
            ctrl.y = 17;
            ctrl.cx = 40;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return ctrl;
        }

        // Objektdaten - C1004
        private craftsBase.Interfaces.IVbsStatic Create_Objektdaten_IVbsStatic_1004()
        {
            var ctrl = this.FORM.Create_IVbsStatic("C1004");
            ctrl.Text = "Überschrift 2";
            ctrl.x = 88;
            ctrl.y = 31;
            ctrl.cx = 40;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return ctrl;
        }

        // Objektdaten - C1006
        private craftsBase.Interfaces.IVbsStatic Create_Objektdaten_IVbsStatic_1006()
        {
            var ctrl = this.FORM.Create_IVbsStatic("C1006");
            ctrl.Text = "Überschrift 3";
            ctrl.x = 88;
            ctrl.y = 45;
            ctrl.cx = 40;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return ctrl;
        }

        // Objektdaten - C1007
        private craftsBase.Interfaces.IVbsStatic Create_Objektdaten_IVbsStatic_1007()
        {
            var ctrl = this.FORM.Create_IVbsStatic("C1007");
            ctrl.Text = "Überschrift 4";
            ctrl.x = 88;
            ctrl.y = 59;
            ctrl.cx = 40;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return ctrl;
        }

        // Objektdaten - C1008
        private craftsBase.Interfaces.IVbsStatic Create_Objektdaten_IVbsStatic_1008()
        {
            var ctrl = this.FORM.Create_IVbsStatic("C1008");
            ctrl.Text = "Überschrift 5";
            ctrl.x = 88;
            ctrl.y = 73;
            ctrl.cx = 40;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return ctrl;
        }

        // Objektdaten - C2016
        private craftsBase.Interfaces.IVbsEdit Create_Objektdaten_IVbsEdit_2016()
        {
            // The edit spans x 52 to 72, with TextLimit 2 set on both count edits. Besides
            // OnGetSource it gets an OnValidate2 handler.
            var ctrl = this.FORM.Create_IVbsEdit("C2016");
            ctrl.Text = "Anzahl Bauteile";
            ctrl.x = 52;
            ctrl.y = 15;
            ctrl.cx = 20;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 2;

            ctrl.OnGetSource += Source_Objektdaten_C2016;
            // Validation is wired through the OnValidate2 event, not through OnChange as on the
            // comboboxes.
            ctrl.OnValidate2 += OnValidate_Objektdaten_C2016;

            return ctrl;
        }

        // Objektdaten - C2015
        private craftsBase.Interfaces.IVbsEdit Create_Objektdaten_IVbsEdit_2015()
        {
            // Same shape as C2016, one row of 14 lower at y 29, with its own source and validate
            // handlers.
            var ctrl = this.FORM.Create_IVbsEdit("C2015");
            ctrl.Text = "Anzahl Messdaten";
            ctrl.x = 52;
            ctrl.y = 29;
            ctrl.cx = 20;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 2;

            ctrl.OnGetSource += Source_Objektdaten_C2015;
            ctrl.OnValidate2 += OnValidate_Objektdaten_C2015;

            return ctrl;
        }

        // Objektdaten - C2017
        private craftsBase.Interfaces.IVbsCheckbox Create_Objektdaten_IVbsCheckbox_2017()
        {
            // The checkbox at y 87 sits below the last heading row at y 73. Its state changes are
            // handled through OnClick rather than OnChange, together with OnGetSource.
            var ctrl = this.FORM.Create_IVbsCheckbox("C2017");
            ctrl.Text = "Checkliste drucken";
            ctrl.x = 6;
            ctrl.y = 87;
            ctrl.cx = 80;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;

            ctrl.OnGetSource += Source_Objektdaten_C2017;
            ctrl.OnClick += OnClick_Objektdaten_C2017;

            return ctrl;
        }

        // Objektdaten - C2004
        private craftsBase.Interfaces.IVbsCombobox Create_Objektdaten_IVbsCombobox_2004()
        {
            // "Combobox" is only the caption. The cy of 100 is far larger than the 12 used by the
            // edits. Each combobox gets its own OnGetSource and OnChange pair.
            var ctrl = this.FORM.Create_IVbsCombobox("C2004");
            ctrl.Text = "Combobox";
            ctrl.x = 128;
            ctrl.y = 15;
            ctrl.cx = 70;
            ctrl.cy = 100;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;

            ctrl.OnGetSource += Source_Objektdaten_C2004;
            ctrl.OnChange += OnChange_Objektdaten_C2004;

            return ctrl;
        }

        // Objektdaten - C2007
        private craftsBase.Interfaces.IVbsCombobox Create_Objektdaten_IVbsCombobox_2007()
        {
            // Same as C2004 one row lower: y 29 = 15 + 14.
            var ctrl = this.FORM.Create_IVbsCombobox("C2007");
            ctrl.Text = "Combobox";
            ctrl.x = 128;
            ctrl.y = 29;
            ctrl.cx = 70;
            ctrl.cy = 100;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;

            ctrl.OnGetSource += Source_Objektdaten_C2007;
            ctrl.OnChange += OnChange_Objektdaten_C2007;

            return ctrl;
        }

        // Objektdaten - C2008
        private craftsBase.Interfaces.IVbsCombobox Create_Objektdaten_IVbsCombobox_2008()
        {
            // Third combobox at y 43 = 15 + 2 × 14.
            var ctrl = this.FORM.Create_IVbsCombobox("C2008");
            ctrl.Text = "Combobox";
            ctrl.x = 128;
            ctrl.y = 43;
            ctrl.cx = 70;
            ctrl.cy = 100;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;

            ctrl.OnGetSource += Source_Objektdaten_C2008;
            ctrl.OnChange += OnChange_Objektdaten_C2008;

            return ctrl;
        }

        // Objektdaten - C2009
        private craftsBase.Interfaces.IVbsCombobox Create_Objektdaten_IVbsCombobox_2009()
        {
            // Fourth combobox at y 57 = 15 + 3 × 14.
            var ctrl = this.FORM.Create_IVbsCombobox("C2009");
            ctrl.Text = "Combobox";
            ctrl.x = 128;
            ctrl.y = 57;
            ctrl.cx = 70;
            ctrl.cy = 100;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;

            ctrl.OnGetSource += Source_Objektdaten_C2009;
            ctrl.OnChange += OnChange_Objektdaten_C2009;

            return ctrl;
        }

        // Objektdaten - C2013
        private craftsBase.Interfaces.IVbsCombobox Create_Objektdaten_IVbsCombobox_2013()
        {
            // Last combobox at y 71 = 15 + 4 × 14, beside the Überschrift 5 label at y 73.
            var ctrl = this.FORM.Create_IVbsCombobox("C2013");
            ctrl.Text = "Combobox";
            ctrl.x = 128;
            ctrl.y = 71;
            ctrl.cx = 70;
            ctrl.cy = 100;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;

            ctrl.OnGetSource += Source_Objektdaten_C2013;
            ctrl.OnChange += OnChange_Objektdaten_C2013;

            return ctrl;
        }

        /// <summary>
        /// Creates the Monteur subform with the single text box C2001, guarded by id 0x7D1 (2001).
        /// The same id guards the grid in Abrechnen, so a hook that must tell the two apart needs
        /// the subform argument as well as the id.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Monteur()
        {
            craftsBase.Interfaces.ICraftsSubForm subform = this.FORM.Create_SubForm("Monteur");

            if (OnBeforeCreateSubFormControl(subform, 0x7D1))
            {
                var ctrl = Create_Monteur_IVbsTextBox_2001();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x7D1, ctrl);
            }

            return subform;
        }

        // Monteur - C2001
        private craftsBase.Interfaces.IVbsTextBox Create_Monteur_IVbsTextBox_2001()
        {
            // Placed at x 2, y 2 with cx and cy of -2, and given the same TextLimit 32000 and
            // TextWidth 200 as the Anlagendaten text box. That box is also named C2001, so the
            // name alone does not single out one control.
            var ctrl = this.FORM.Create_IVbsTextBox("C2001");
            ctrl.Text = "Monteurhinweis";
            ctrl.x = 2;
            ctrl.y = 2;
            ctrl.cx = -2;
            ctrl.cy = -2;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 32000;
            ctrl.TextWidth = 200;

            ctrl.OnGetSource += Source_Monteur_C2001;
            ctrl.OnSetFocus += OnSetFocus_Monteur_C2001;
            ctrl.OnKillFocus += OnKillFocus_Monteur_C2001;

            return ctrl;
        }

        /// <summary>
        /// Creates the Abrechnen subform with groupbox C1001 (0x3E9), static C1003 (0x3EB) and
        /// subform grid C2001 (0x7D1). 0x3EB is also the id of the first Objektdaten heading.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Abrechnen()
        {
            craftsBase.Interfaces.ICraftsSubForm subform = this.FORM.Create_SubForm("Abrechnen");

            if (OnBeforeCreateSubFormControl(subform, 0x3E9))
            {
                var ctrl = Create_Abrechnen_IVbsGroupbox_1001();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x3E9, ctrl);
            }

            if (OnBeforeCreateSubFormControl(subform, 0x3EB))
            {
                var ctrl = Create_Abrechnen_IVbsStatic_1003();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x3EB, ctrl);
            }

            if (OnBeforeCreateSubFormControl(subform, 0x7D1))
            {
                var ctrl = Create_Abrechnen_IVbsSubFormGrid_2001();
                subform.AddControl(ctrl);
                OnAfterCreateSubFormControl(subform, 0x7D1, ctrl);
            }

            return subform;
        }

        // Abrechnen - C1001
        private craftsBase.Interfaces.IVbsGroupbox Create_Abrechnen_IVbsGroupbox_1001()
        {
            // Starts hidden with Visible false, yet it is still added to its subform. The negative
            // x of -48 and cy of -18 are passed through unchanged.
            var ctrl = this.FORM.Create_IVbsGroupbox("C1001");
            ctrl.Text = "Auftrag Nr.";
            ctrl.x = -48;
            ctrl.y = 2;
            ctrl.cx = -2;
            ctrl.cy = -18;
            ctrl.Visible = false;
            ctrl.Enabled = true;

            return ctrl;
        }

        // Abrechnen - C1003
        private craftsBase.Interfaces.IVbsStatic Create_Abrechnen_IVbsStatic_1003()
        {
            // Hidden like the groupbox and with the same caption "Auftrag Nr.". Its x of -44 is 4
            // to the right of the groupbox's -48, at y 63.
            var ctrl = this.FORM.Create_IVbsStatic("C1003");
            ctrl.Text = "Auftrag Nr.";
            ctrl.x = -44;
            ctrl.y = 63;
            ctrl.cx = 40;
            ctrl.cy = 8;
            ctrl.Visible = false;
            ctrl.Enabled = true;
            ctrl.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return ctrl;
        }

    }
}
