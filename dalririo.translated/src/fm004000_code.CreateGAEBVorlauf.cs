/*
 * Builds the "GAEBVorlauf" sub-form of this form module. The builder method makes the sub-form,
 * then goes through a fixed sequence of control ids. For each id it asks
 * OnBeforeCreateSubFormControl whether to build that control; if so, it calls the matching factory
 * method, adds the result to the sub-form and passes it to OnAfterCreateSubFormControl. Each
 * factory method shown asks FORM for a named group box or static label, then sets its caption,
 * position, size, visibility and enabled state.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using saPdfLib;
using saRecordLib;
using System.Windows.Forms;
using dalririo;
namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Builds the sub-form and fills it one control at a time. Each block runs the same three
        /// steps: the before-hook decides, the factory builds, then AddControl and the after-hook
        /// run. If OnBeforeCreateSubFormControl returns false for an id, that factory is never
        /// called, so the control is not created, not added, and the after-hook is not called for
        /// that id. The sub-form is returned whichever controls were skipped.
        /// </summary>
        private ICraftsSubForm CreateSubForm_GAEBVorlauf()
        {   ICraftsSubForm sub = FORM.Create_SubForm("GAEBVorlauf");
            // Controls are added in this listed sequence, not in numeric id order. For example,
            // 1014 is added before 1012, and group box 1010 is added before the labels that sit
            // inside its bounds.
            if (OnBeforeCreateSubFormControl(sub, 1010))
            {
                IVbsGroupbox ctl = Create_GAEBVorlauf_IVbsGroupbox_1010();
                sub.AddControl(ctl);
                // The after-hook runs only after AddControl, so it receives a control that already
                // belongs to the sub-form. It gets the same id that the before-hook was asked
                // about.
                OnAfterCreateSubFormControl(sub, 1010, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 1011))
            {
                IVbsStatic ctl = Create_GAEBVorlauf_IVbsStatic_1011();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 1011, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 1014))
            {
                IVbsStatic ctl = Create_GAEBVorlauf_IVbsStatic_1014();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 1014, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 1012))
            {
                IVbsStatic ctl = Create_GAEBVorlauf_IVbsStatic_1012();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 1012, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 1013))
            {
                IVbsStatic ctl = Create_GAEBVorlauf_IVbsStatic_1013();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 1013, ctl);
            }
            // The second group box, 1009, is added next, followed by its labels 1001 to 1008. The
            // right-hand labels are therefore added only after the whole left-hand group.
            if (OnBeforeCreateSubFormControl(sub, 1009))
            {
                IVbsGroupbox ctl = Create_GAEBVorlauf_IVbsGroupbox_1009();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 1009, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 1001))
            {
                IVbsStatic ctl = Create_GAEBVorlauf_IVbsStatic_1001();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 1001, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 1002))
            {
                IVbsStatic ctl = Create_GAEBVorlauf_IVbsStatic_1002();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 1002, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 1003))
            {
                IVbsStatic ctl = Create_GAEBVorlauf_IVbsStatic_1003();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 1003, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 1004))
            {
                IVbsStatic ctl = Create_GAEBVorlauf_IVbsStatic_1004();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 1004, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 1005))
            {
                IVbsStatic ctl = Create_GAEBVorlauf_IVbsStatic_1005();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 1005, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 1006))
            {
                IVbsStatic ctl = Create_GAEBVorlauf_IVbsStatic_1006();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 1006, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 1007))
            {
                IVbsStatic ctl = Create_GAEBVorlauf_IVbsStatic_1007();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 1007, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 1008))
            {
                IVbsStatic ctl = Create_GAEBVorlauf_IVbsStatic_1008();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 1008, ctl);
            }
            // The remaining 10xx ids are more static labels, built and gated the same way as the
            // ones above.
            if (OnBeforeCreateSubFormControl(sub, 1017))
            {
                IVbsStatic ctl = Create_GAEBVorlauf_IVbsStatic_1017();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 1017, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 1018))
            {
                IVbsStatic ctl = Create_GAEBVorlauf_IVbsStatic_1018();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 1018, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 1016))
            {
                IVbsStatic ctl = Create_GAEBVorlauf_IVbsStatic_1016();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 1016, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 1029))
            {
                IVbsStatic ctl = Create_GAEBVorlauf_IVbsStatic_1029();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 1029, ctl);
            }
            // From here the ids are in the 2000 range: edits, checkboxes, a sub-form grid, radio
            // buttons and a push button. Each one is still gated by the same before-hook and
            // after-hook pair.
            if (OnBeforeCreateSubFormControl(sub, 2023))
            {
                IVbsEdit ctl = Create_GAEBVorlauf_IVbsEdit_2023();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2023, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2028))
            {
                IVbsCheckbox ctl = Create_GAEBVorlauf_IVbsCheckbox_2028();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2028, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2029))
            {
                IVbsCheckbox ctl = Create_GAEBVorlauf_IVbsCheckbox_2029();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2029, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2030))
            {
                IVbsEdit ctl = Create_GAEBVorlauf_IVbsEdit_2030();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2030, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2024))
            {
                IVbsEdit ctl = Create_GAEBVorlauf_IVbsEdit_2024();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2024, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2027))
            {
                IVbsCheckbox ctl = Create_GAEBVorlauf_IVbsCheckbox_2027();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2027, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2025))
            {
                IVbsEdit ctl = Create_GAEBVorlauf_IVbsEdit_2025();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2025, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2026))
            {
                IVbsCheckbox ctl = Create_GAEBVorlauf_IVbsCheckbox_2026();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2026, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2032))
            {
                IVbsCheckbox ctl = Create_GAEBVorlauf_IVbsCheckbox_2032();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2032, ctl);
            }
            // The grid 2031 is added between checkbox 2032 and edit 2033. The after-hook receives
            // it through the same call as every other control, with the IVbsSubFormGrid passed in
            // as the control argument.
            if (OnBeforeCreateSubFormControl(sub, 2031))
            {
                IVbsSubFormGrid ctl = Create_GAEBVorlauf_IVbsSubFormGrid_2031();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2031, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2033))
            {
                IVbsEdit ctl = Create_GAEBVorlauf_IVbsEdit_2033();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2033, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2001))
            {
                IVbsEdit ctl = Create_GAEBVorlauf_IVbsEdit_2001();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2001, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2002))
            {
                IVbsEdit ctl = Create_GAEBVorlauf_IVbsEdit_2002();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2002, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2003))
            {
                IVbsEdit ctl = Create_GAEBVorlauf_IVbsEdit_2003();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2003, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2004))
            {
                IVbsEdit ctl = Create_GAEBVorlauf_IVbsEdit_2004();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2004, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2005))
            {
                IVbsEdit ctl = Create_GAEBVorlauf_IVbsEdit_2005();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2005, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2006))
            {
                IVbsEdit ctl = Create_GAEBVorlauf_IVbsEdit_2006();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2006, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2007))
            {
                IVbsEdit ctl = Create_GAEBVorlauf_IVbsEdit_2007();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2007, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2008))
            {
                IVbsEdit ctl = Create_GAEBVorlauf_IVbsEdit_2008();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2008, ctl);
            }
            // Twelve radio buttons, ids 2010 through 2021, are added one after another here.
            // Checkbox 2022 follows them directly.
            if (OnBeforeCreateSubFormControl(sub, 2010))
            {
                IVbsRadioButton ctl = Create_GAEBVorlauf_IVbsRadioButton_2010();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2010, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2011))
            {
                IVbsRadioButton ctl = Create_GAEBVorlauf_IVbsRadioButton_2011();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2011, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2012))
            {
                IVbsRadioButton ctl = Create_GAEBVorlauf_IVbsRadioButton_2012();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2012, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2013))
            {
                IVbsRadioButton ctl = Create_GAEBVorlauf_IVbsRadioButton_2013();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2013, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2014))
            {
                IVbsRadioButton ctl = Create_GAEBVorlauf_IVbsRadioButton_2014();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2014, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2015))
            {
                IVbsRadioButton ctl = Create_GAEBVorlauf_IVbsRadioButton_2015();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2015, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2016))
            {
                IVbsRadioButton ctl = Create_GAEBVorlauf_IVbsRadioButton_2016();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2016, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2017))
            {
                IVbsRadioButton ctl = Create_GAEBVorlauf_IVbsRadioButton_2017();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2017, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2018))
            {
                IVbsRadioButton ctl = Create_GAEBVorlauf_IVbsRadioButton_2018();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2018, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2019))
            {
                IVbsRadioButton ctl = Create_GAEBVorlauf_IVbsRadioButton_2019();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2019, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2020))
            {
                IVbsRadioButton ctl = Create_GAEBVorlauf_IVbsRadioButton_2020();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2020, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2021))
            {
                IVbsRadioButton ctl = Create_GAEBVorlauf_IVbsRadioButton_2021();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2021, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2022))
            {
                IVbsCheckbox ctl = Create_GAEBVorlauf_IVbsCheckbox_2022();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2022, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2035))
            {
                IVbsEdit ctl = Create_GAEBVorlauf_IVbsEdit_2035();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2035, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2036))
            {
                IVbsEdit ctl = Create_GAEBVorlauf_IVbsEdit_2036();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2036, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2034))
            {
                IVbsEdit ctl = Create_GAEBVorlauf_IVbsEdit_2034();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2034, ctl);
            }
            if (OnBeforeCreateSubFormControl(sub, 2042))
            {
                IVbsEdit ctl = Create_GAEBVorlauf_IVbsEdit_2042();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2042, ctl);
            }
            // Push button 2009 is added last of all, even though its id is lower than most of the
            // 20xx ids added before it.
            if (OnBeforeCreateSubFormControl(sub, 2009))
            {
                IVbsPushButton ctl = Create_GAEBVorlauf_IVbsPushButton_2009();
                sub.AddControl(ctl);
                OnAfterCreateSubFormControl(sub, 2009, ctl);
            }
            // If every before-hook call returned false, the sub-form is still returned, just with
            // no controls in it.
            return sub;
        }

        /// <summary>
        /// Creates the left-hand frame. Its bounds run from x 2 to 190 and from y 2 to 88. The
        /// labels 1011, 1012, 1013 and 1014 all fall inside those bounds.
        /// </summary>
        private IVbsGroupbox Create_GAEBVorlauf_IVbsGroupbox_1010()
        {   IVbsGroupbox ctl;
            // The control name is "C" followed by the numeric id, the same scheme every factory in
            // this file uses. Here id 1010 gives "C1010".
            ctl = FORM.Create_IVbsGroupbox("C1010");
            ctl.Text = "Eigenschaften der Gliederung";
            ctl.x = 2;
            ctl.y = 2;
            // Starting at x 2, a width of 188 makes the frame end at 190. That leaves a 2-unit gap
            // before group box 1009 begins at x 192.
            ctl.cx = 188;
            // A height of 86 puts the bottom edge at 2 + 86 = 88. The lowest label in this frame,
            // at y 44 with height 8, ends at 52, well inside.
            ctl.cy = 86;
            ctl.Visible = true;
            ctl.Enabled = true;
            return ctl;
        }

        /// <summary>
        /// The first row of the left column. Its x of 6 is 4 units inside the frame edge at 2, and
        /// its y of 16 is 14 units below the frame top.
        /// </summary>
        private IVbsStatic Create_GAEBVorlauf_IVbsStatic_1011()
        {   IVbsStatic ctl;
            ctl = FORM.Create_IVbsStatic("C1011");
            ctl.Text = "OZ-Maske";
            ctl.x = 6;
            ctl.y = 16;
            ctl.cx = 30;
            // Each label in this file is 8 units high, which leaves 6 units of space between rows
            // that are 14 units apart.
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            // Every label factory here sets the Static input type, so these controls are captions
            // rather than input fields.
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// This label shares row y 16 with label 1011 but sits at the far right. It spans 156 + 12
        /// = 168, inside the frame's right edge at 190.
        /// </summary>
        private IVbsStatic Create_GAEBVorlauf_IVbsStatic_1014()
        {   IVbsStatic ctl;
            ctl = FORM.Create_IVbsStatic("C1014");
            ctl.Text = "UT";
            ctl.x = 156;
            ctl.y = 16;
            ctl.cx = 12;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// The second row of the left column. Rows step down by 14 units: 16, then 30, then 44.
        /// </summary>
        private IVbsStatic Create_GAEBVorlauf_IVbsStatic_1012()
        {   IVbsStatic ctl;
            ctl = FORM.Create_IVbsStatic("C1012");
            ctl.Text = "OZ-GAEB";
            ctl.x = 6;
            ctl.y = 30;
            // The left-column labels share a width of 30, so each one spans x 6 to 36.
            ctl.cx = 30;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// The third and last row of the left column, at 16 + 2 × 14 = 44.
        /// </summary>
        private IVbsStatic Create_GAEBVorlauf_IVbsStatic_1013()
        {   IVbsStatic ctl;
            ctl = FORM.Create_IVbsStatic("C1013");
            ctl.Text = "OZ-Önorm";
            ctl.x = 6;
            ctl.y = 44;
            ctl.cx = 30;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// Creates the right-hand frame. It starts at x 192 and has the same width, 188, as frame
        /// 1010, so it ends at 380. This gives two columns of equal width side by side.
        /// </summary>
        private IVbsGroupbox Create_GAEBVorlauf_IVbsGroupbox_1009()
        {   IVbsGroupbox ctl;
            ctl = FORM.Create_IVbsGroupbox("C1009");
            ctl.Text = "Einzelpreisaufgliederung";
            ctl.x = 192;
            // Both frames start at y 2, so their top edges line up.
            ctl.y = 2;
            ctl.cx = 188;
            ctl.cy = -18;
            ctl.Visible = true;
            ctl.Enabled = true;
            return ctl;
        }

        /// <summary>
        /// The first row of the right column. Its x of 196 is 4 units inside the frame edge at 192,
        /// matching the left column's 6 against 2.
        /// </summary>
        private IVbsStatic Create_GAEBVorlauf_IVbsStatic_1001()
        {   IVbsStatic ctl;
            ctl = FORM.Create_IVbsStatic("C1001");
            ctl.Text = "Anzahl Einzelpreisanteile";
            ctl.x = 196;
            ctl.y = 16;
            // The right-column labels share a width of 64, spanning x 196 to 260. That is wider
            // than the left column's 30, giving room for longer captions.
            ctl.cx = 64;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// The second row of the right column, at y 30, level with label 1012 in the left column.
        /// </summary>
        private IVbsStatic Create_GAEBVorlauf_IVbsStatic_1002()
        {   IVbsStatic ctl;
            ctl = FORM.Create_IVbsStatic("C1002");
            ctl.Text = "Bezeichnung der Zeit";
            ctl.x = 196;
            ctl.y = 30;
            ctl.cx = 64;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// The third row, at y 44, level with label 1013.
        /// </summary>
        private IVbsStatic Create_GAEBVorlauf_IVbsStatic_1003()
        {   IVbsStatic ctl;
            ctl = FORM.Create_IVbsStatic("C1003");
            ctl.Text = "Bez. EP-Anteil 1";
            ctl.x = 196;
            ctl.y = 44;
            ctl.cx = 64;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// The fourth row, at 16 + 3 × 14 = 58. This row has no partner in the left column, whose
        /// labels stop at y 44.
        /// </summary>
        private IVbsStatic Create_GAEBVorlauf_IVbsStatic_1004()
        {   IVbsStatic ctl;
            ctl = FORM.Create_IVbsStatic("C1004");
            ctl.Text = "Bez. EP-Anteil 2";
            ctl.x = 196;
            ctl.y = 58;
            ctl.cx = 64;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// The fifth row, at 16 + 4 × 14 = 72. With height 8 it ends at 80, the lowest edge of any
        /// label shown here.
        /// </summary>
        private IVbsStatic Create_GAEBVorlauf_IVbsStatic_1005()
        {   IVbsStatic ctl;
            ctl = FORM.Create_IVbsStatic("C1005");
            ctl.Text = "Bez. EP-Anteil 3";
            ctl.x = 196;
            // Continuing the 14-unit step, the next row after this one would start at y 86.
            ctl.y = 72;
            ctl.cx = 64;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

    }
}
