using craftsBase.Modules;
using craftsBase.Interfaces;

namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Builds the "Vorlauf03" sub-form. Every control goes through the same three steps.
        /// OnBeforeCreateSubFormControl decides whether the control exists at all. Only when it
        /// returns true is the Create_ method called, the control added, and
        /// OnAfterCreateSubFormControl given the same number and the new control. A false return
        /// skips all three steps, so a hook never gets an OnAfter call for a number it refused.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Vorlauf03()
        {
            ICraftsSubForm form = FORM.Create_SubForm("Vorlauf03");

            // Controls are added in the sequence written here, not in id order. Moving a block
            // changes the order of the AddControl calls and of the hook calls for this form. The
            // Before hook receives only the form and the number, so the number must stay equal to
            // the one in the control's name ("C1001" here).
            if (OnBeforeCreateSubFormControl(form, 1001))
            {
                var ctrl = Create_Vorlauf03_IVbsGroupbox_1001();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 1001, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 1002))
            {
                var ctrl = Create_Vorlauf03_IVbsStatic_1002();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 1002, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 1003))
            {
                var ctrl = Create_Vorlauf03_IVbsStatic_1003();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 1003, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 1004))
            {
                var ctrl = Create_Vorlauf03_IVbsStatic_1004();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 1004, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 1005))
            {
                var ctrl = Create_Vorlauf03_IVbsStatic_1005();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 1005, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 1006))
            {
                var ctrl = Create_Vorlauf03_IVbsStatic_1006();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 1006, ctrl);
            }

            // 1009 is added after 1006 although its id is above 1007 and 1008. It is the bottom
            // label of the left column (y = 86, after 72), and the left column is added top to
            // bottom before the right one at x = 84.
            if (OnBeforeCreateSubFormControl(form, 1009))
            {
                var ctrl = Create_Vorlauf03_IVbsStatic_1009();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 1009, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 1007))
            {
                var ctrl = Create_Vorlauf03_IVbsStatic_1007();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 1007, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 1008))
            {
                var ctrl = Create_Vorlauf03_IVbsStatic_1008();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 1008, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 1010))
            {
                var ctrl = Create_Vorlauf03_IVbsStatic_1010();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 1010, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2001))
            {
                var ctrl = Create_Vorlauf03_IVbsEdit_2001();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2001, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2002))
            {
                var ctrl = Create_Vorlauf03_IVbsEdit_2002();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2002, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2003))
            {
                var ctrl = Create_Vorlauf03_IVbsEdit_2003();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2003, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2004))
            {
                var ctrl = Create_Vorlauf03_IVbsEdit_2004();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2004, ctrl);
            }

            // 2027 follows 2005 out of id order, as 2014 follows 2007 and the check boxes below
            // do. Keep this sequence when inserting a control.
            if (OnBeforeCreateSubFormControl(form, 2005))
            {
                var ctrl = Create_Vorlauf03_IVbsCombobox_2005();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2005, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2027))
            {
                var ctrl = Create_Vorlauf03_IVbsCombobox_2027();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2027, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2006))
            {
                var ctrl = Create_Vorlauf03_IVbsEdit_2006();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2006, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2007))
            {
                var ctrl = Create_Vorlauf03_IVbsIconButton_2007();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2007, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2014))
            {
                var ctrl = Create_Vorlauf03_IVbsEdit_2014();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2014, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2015))
            {
                var ctrl = Create_Vorlauf03_IVbsIconButton_2015();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2015, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2009))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2009();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2009, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2017))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2017();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2017, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2018))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2018();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2018, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2019))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2019();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2019, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2016))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2016();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2016, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2020))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2020();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2020, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2023))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2023();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2023, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2024))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2024();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2024, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2008))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2008();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2008, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2010))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2010();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2010, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2011))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2011();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2011, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2012))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2012();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2012, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2013))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2013();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2013, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2021))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2021();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2021, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2022))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2022();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2022, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2025))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2025();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2025, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2026))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2026();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2026, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2028))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2028();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2028, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2029))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2029();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2029, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2030))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2030();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2030, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2032))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2032();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2032, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2034))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2034();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2034, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2035))
            {
                var ctrl = Create_Vorlauf03_IVbsCheckbox_2035();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2035, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2033))
            {
                var ctrl = Create_Vorlauf03_IVbsEdit_2033();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2033, ctrl);
            }

            if (OnBeforeCreateSubFormControl(form, 2031))
            {
                var ctrl = Create_Vorlauf03_IVbsPushButton_2031();
                form.AddControl(ctrl);
                OnAfterCreateSubFormControl(form, 2031, ctrl);
            }

            return form;
        }

        /// <summary>
        /// At (2, 2) it lies 6 units left of and 14 units above the first label at (8, 16). It is
        /// the first control added, ahead of every label and edit.
        /// </summary>
        private IVbsGroupbox Create_Vorlauf03_IVbsGroupbox_1001()
        {
            IVbsGroupbox ctrl = FORM.Create_IVbsGroupbox("C1001");
            ctrl.Text = "Formatierungsoptionen";
            ctrl.x = 2;
            ctrl.y = 2;
            ctrl.cx = -2;
            ctrl.cy = -18;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            return ctrl;
        }

        /// <summary>
        /// Left column layout: labels sit at x = 8 and are 40 wide and 8 high, one every 14 units
        /// down (16, 30, 44, 58, 72, 86). A further label in this column would go at y = 100.
        /// </summary>
        private IVbsStatic Create_Vorlauf03_IVbsStatic_1002()
        {
            IVbsStatic ctrl = FORM.Create_IVbsStatic("C1002");
            ctrl.Text = "Leistungen";
            ctrl.x = 8;
            ctrl.y = 16;
            ctrl.cx = 40;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsInputType.Static;
            return ctrl;
        }

        private IVbsStatic Create_Vorlauf03_IVbsStatic_1003()
        {
            IVbsStatic ctrl = FORM.Create_IVbsStatic("C1003");
            ctrl.Text = "Textpositionen";
            ctrl.x = 8;
            ctrl.y = 30;
            ctrl.cx = 40;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsInputType.Static;
            return ctrl;
        }

        private IVbsStatic Create_Vorlauf03_IVbsStatic_1004()
        {
            IVbsStatic ctrl = FORM.Create_IVbsStatic("C1004");
            ctrl.Text = "Bemerkungen";
            ctrl.x = 8;
            ctrl.y = 44;
            ctrl.cx = 40;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsInputType.Static;
            return ctrl;
        }

        private IVbsStatic Create_Vorlauf03_IVbsStatic_1005()
        {
            IVbsStatic ctrl = FORM.Create_IVbsStatic("C1005");
            ctrl.Text = "Aufmaße";
            ctrl.x = 8;
            ctrl.y = 58;
            ctrl.cx = 40;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsInputType.Static;
            return ctrl;
        }

        private IVbsStatic Create_Vorlauf03_IVbsStatic_1006()
        {
            IVbsStatic ctrl = FORM.Create_IVbsStatic("C1006");
            ctrl.Text = "Textart";
            ctrl.x = 8;
            ctrl.y = 72;
            ctrl.cx = 40;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsInputType.Static;
            return ctrl;
        }

        private IVbsStatic Create_Vorlauf03_IVbsStatic_1009()
        {
            IVbsStatic ctrl = FORM.Create_IVbsStatic("C1009");
            ctrl.Text = "Öffentl. Bel.Nr.";
            ctrl.x = 8;
            ctrl.y = 86;
            ctrl.cx = 40;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsInputType.Static;
            return ctrl;
        }

        /// <summary>
        /// The right column starts at x = 84 on the same rows as the left (16, 30), so "Anschrift"
        /// lines up with "Leistungen" and "Formular" with "Textpositionen".
        /// </summary>
        private IVbsStatic Create_Vorlauf03_IVbsStatic_1007()
        {
            IVbsStatic ctrl = FORM.Create_IVbsStatic("C1007");
            ctrl.Text = "Anschrift";
            ctrl.x = 84;
            ctrl.y = 16;
            ctrl.cx = 40;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsInputType.Static;
            return ctrl;
        }

        private IVbsStatic Create_Vorlauf03_IVbsStatic_1008()
        {
            IVbsStatic ctrl = FORM.Create_IVbsStatic("C1008");
            ctrl.Text = "Formular";
            ctrl.x = 84;
            ctrl.y = 30;
            ctrl.cx = 40;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsInputType.Static;
            return ctrl;
        }

        /// <summary>
        /// This label does not follow the 14-unit grid of the two columns: x is 233 and y and cx
        /// are negative. Changing the column values therefore does not move it.
        /// </summary>
        private IVbsStatic Create_Vorlauf03_IVbsStatic_1010()
        {
            IVbsStatic ctrl = FORM.Create_IVbsStatic("C1010");
            ctrl.Text = "Ebene für die integrierte Titelzusammenstellung";
            ctrl.x = 233;
            ctrl.y = -32;
            ctrl.cx = -30;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsInputType.Static;
            return ctrl;
        }

        /// <summary>
        /// An edit is 12 high against a label's 8 and starts 2 units higher. The label spans 16 to
        /// 24 and the edit 14 to 26, so both are centred on 20. x = 50 leaves 2 units after the
        /// label, which ends at 8 + 40 = 48, and the edit ends at 70, short of the right column at
        /// 84.
        /// </summary>
        private IVbsEdit Create_Vorlauf03_IVbsEdit_2001()
        {
            IVbsEdit ctrl = FORM.Create_IVbsEdit("C2001");
            ctrl.Text = "CX Lstg";
            ctrl.x = 50;
            ctrl.y = 14;
            ctrl.cx = 20;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 3;
            // Each edit has its own source, enable and validate handler, named after the sub-form
            // and the control number. A copied block must rename all three, or the new edit would
            // be served and checked by the old control's handlers.
            ctrl.OnGetSource += Source_Vorlauf03_C2001;
            ctrl.OnGetEnabled += Enable_Vorlauf03_C2001;
            ctrl.OnValidate2 += OnValidate_Vorlauf03_C2001;
            return ctrl;
        }

        /// <summary>
        /// Second row: y = 28 is label 1003's y (30) minus 2, the same offset as 2001 against 1002.
        /// </summary>
        private IVbsEdit Create_Vorlauf03_IVbsEdit_2002()
        {
            IVbsEdit ctrl = FORM.Create_IVbsEdit("C2002");
            ctrl.Text = "CX Text";
            ctrl.x = 50;
            ctrl.y = 28;
            ctrl.cx = 20;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 3;
            ctrl.OnGetSource += Source_Vorlauf03_C2002;
            ctrl.OnGetEnabled += Enable_Vorlauf03_C2002;
            ctrl.OnValidate2 += OnValidate_Vorlauf03_C2002;
            return ctrl;
        }

        /// <summary>
        /// Third row: y = 42 beside label 1004 at 44, again 2 units higher.
        /// </summary>
        private IVbsEdit Create_Vorlauf03_IVbsEdit_2003()
        {
            IVbsEdit ctrl = FORM.Create_IVbsEdit("C2003");
            ctrl.Text = "CX Bemerk";
            ctrl.x = 50;
            ctrl.y = 42;
            ctrl.cx = 20;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 3;
            ctrl.OnGetSource += Source_Vorlauf03_C2003;
            ctrl.OnGetEnabled += Enable_Vorlauf03_C2003;
            ctrl.OnValidate2 += OnValidate_Vorlauf03_C2003;
            return ctrl;
        }
    }
}
