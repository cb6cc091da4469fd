/*
 * Builds the "EPAnteile" subform of this form module and fills it with labels, edit fields, radio
 * buttons and one checkbox, each identified by a numeric control id. CreateSubForm_EPAnteile asks
 * this.FORM for an empty subform, then handles each id the same way. It calls
 * OnBeforeCreateSubFormControl, which can veto the control. If allowed, it builds the control with
 * the matching factory, adds it to the subform and calls OnAfterCreateSubFormControl. Each label
 * factory shown asks this.FORM for a static control named "C" plus its id and sets its text,
 * position, size, visibility and input type. The labels form two columns with a fixed row pitch.
 */
namespace dalririo.translated {
    using craftsBase;
    using craftsBase.Interfaces;
    using craftsBase.Modules;
    using craftsMgt;
    
    public partial class fm004000_code : craftsBase.Modules.CVbsFormModule, Ifm004000_code {
        /// <summary>
        /// Returns the subform with every control whose before-hook agreed, in the order of the
        /// blocks below. A control that was vetoed is simply absent. Nothing here catches
        /// exceptions, so a throwing hook or factory ends the build and the partly filled subform
        /// is never returned.
        /// </summary>
        private ICraftsSubForm CreateSubForm_EPAnteile() {
            // The subform is created before any control because every hook call below receives it
            // as its first argument.
            ICraftsSubForm sf = this.FORM.Create_SubForm("EPAnteile");
            // Each block keeps three things in step: the id passed to both hooks, the factory's
            // numeric suffix and the "C"-prefixed control name inside the factory. A new control
            // needs all three to match.
            if (OnBeforeCreateSubFormControl(sf, 1012)) {
                IVbsStatic c = Create_EPAnteile_IVbsStatic_1012();
                // The factory has already set every property, so the control joins the subform
                // fully configured.
                sf.AddControl(c);
                // The after-hook runs only for controls that were actually created and added, and
                // it receives the same instance that was added.
                OnAfterCreateSubFormControl(sf, 1012, c);
            }
            // The labels are not created in numeric id order. 1012 comes before 1001 because the
            // order follows screen position: 1012 sits at y 7 and 1001 at y 18.
            if (OnBeforeCreateSubFormControl(sf, 1001)) {
                IVbsStatic c = Create_EPAnteile_IVbsStatic_1001();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 1001, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 1008)) {
                IVbsStatic c = Create_EPAnteile_IVbsStatic_1008();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 1008, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 1002)) {
                IVbsStatic c = Create_EPAnteile_IVbsStatic_1002();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 1002, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 1003)) {
                IVbsStatic c = Create_EPAnteile_IVbsStatic_1003();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 1003, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 1004)) {
                IVbsStatic c = Create_EPAnteile_IVbsStatic_1004();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 1004, c);
            }
            // Labels 1002 to 1007 are consecutive rows of the left column, at y 40, 51, 62, 73, 84
            // and 95.
            if (OnBeforeCreateSubFormControl(sf, 1005)) {
                IVbsStatic c = Create_EPAnteile_IVbsStatic_1005();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 1005, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 1006)) {
                IVbsStatic c = Create_EPAnteile_IVbsStatic_1006();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 1006, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 1007)) {
                IVbsStatic c = Create_EPAnteile_IVbsStatic_1007();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 1007, c);
            }
            // From 1011 on, the labels belong to the right-hand column, again created from its top
            // row down.
            if (OnBeforeCreateSubFormControl(sf, 1011)) {
                IVbsStatic c = Create_EPAnteile_IVbsStatic_1011();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 1011, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 1013)) {
                IVbsStatic c = Create_EPAnteile_IVbsStatic_1013();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 1013, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 1014)) {
                IVbsStatic c = Create_EPAnteile_IVbsStatic_1014();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 1014, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 1015)) {
                IVbsStatic c = Create_EPAnteile_IVbsStatic_1015();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 1015, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 1009)) {
                IVbsStatic c = Create_EPAnteile_IVbsStatic_1009();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 1009, c);
            }
            // 1010 is the last label block; all edit fields are requested after every label.
            if (OnBeforeCreateSubFormControl(sf, 1010)) {
                IVbsStatic c = Create_EPAnteile_IVbsStatic_1010();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 1010, c);
            }
            // The edit-field blocks follow their own sequence (2028, 2019, 2016, 2017, then 2003
            // to 2014, 2029 to 2032, 2020, 2021), so hooks see the edits in this order rather than
            // by id.
            if (OnBeforeCreateSubFormControl(sf, 2028)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2028();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2028, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2019)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2019();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2019, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2016)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2016();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2016, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2017)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2017();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2017, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2003)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2003();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2003, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2004)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2004();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2004, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2005)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2005();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2005, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2006)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2006();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2006, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2007)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2007();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2007, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2008)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2008();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2008, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2009)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2009();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2009, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2010)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2010();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2010, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2011)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2011();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2011, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2012)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2012();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2012, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2013)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2013();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2013, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2014)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2014();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2014, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2029)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2029();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2029, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2030)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2030();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2030, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2031)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2031();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2031, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2032)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2032();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2032, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2020)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2020();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2020, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2021)) {
                IVbsEdit c = Create_EPAnteile_IVbsEdit_2021();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2021, c);
            }
            // The radio buttons 2015, 2001 and 2002 are requested one after another, directly
            // before checkbox 2018.
            if (OnBeforeCreateSubFormControl(sf, 2015)) {
                IVbsRadioButton c = Create_EPAnteile_IVbsRadioButton_2015();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2015, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2001)) {
                IVbsRadioButton c = Create_EPAnteile_IVbsRadioButton_2001();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2001, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2002)) {
                IVbsRadioButton c = Create_EPAnteile_IVbsRadioButton_2002();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2002, c);
            }
            // Checkbox 2018 sits between two runs of radio buttons, so hooks see it after 2002 and
            // before 2022. Moving the block changes the order of the AddControl calls.
            if (OnBeforeCreateSubFormControl(sf, 2018)) {
                IVbsCheckbox c = Create_EPAnteile_IVbsCheckbox_2018();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2018, c);
            }
            // The radio buttons 2022 to 2027 come in ascending id order and are the last controls
            // added.
            if (OnBeforeCreateSubFormControl(sf, 2022)) {
                IVbsRadioButton c = Create_EPAnteile_IVbsRadioButton_2022();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2022, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2023)) {
                IVbsRadioButton c = Create_EPAnteile_IVbsRadioButton_2023();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2023, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2024)) {
                IVbsRadioButton c = Create_EPAnteile_IVbsRadioButton_2024();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2024, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2025)) {
                IVbsRadioButton c = Create_EPAnteile_IVbsRadioButton_2025();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2025, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2026)) {
                IVbsRadioButton c = Create_EPAnteile_IVbsRadioButton_2026();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2026, c);
            }
            if (OnBeforeCreateSubFormControl(sf, 2027)) {
                IVbsRadioButton c = Create_EPAnteile_IVbsRadioButton_2027();
                sf.AddControl(c);
                OnAfterCreateSubFormControl(sf, 2027, c);
            }
            // The subform is returned even when every before-hook refused; in that case it holds
            // no controls.
            return sf;
        }
        /// <summary>
        /// Creates the label in the left column's top row; all label factories below follow this
        /// same layout pattern.
        /// </summary>
        private IVbsStatic Create_EPAnteile_IVbsStatic_1012() {
            IVbsStatic c = this.FORM.Create_IVbsStatic("C1012");
            c.Text = "Positionsnummer. . . . . . . . . . . . . . . . . . . . .";
            // x 4 is the left edge shared by every left-column label, and y 7 is the first row of
            // both columns.
            c.x = 4;
            c.y = 7;
            // Every label shown is 64 wide and 8 high, so a label's right edge in the left column
            // is 4 + 64 = 68.
            c.cx = 64;
            c.cy = 8;
            c.Visible = true;
            c.Enabled = true;
            // The control is explicitly marked as a static input type in addition to being created
            // as a static control.
            c.InputType = craftsInputType.Static;
            return c;
        }
        private IVbsStatic Create_EPAnteile_IVbsStatic_1001() {
            IVbsStatic c = this.FORM.Create_IVbsStatic("C1001");
            c.Text = "GAEB OZ. . . . . . . . . . . . . . . . . . . . . . . . .";
            c.x = 4;
            // Second row: 7 + 11 = 18. The row pitch of 11 leaves 3 units between labels that are
            // 8 high.
            c.y = 18;
            c.cx = 64;
            c.cy = 8;
            c.Visible = true;
            c.Enabled = true;
            c.InputType = craftsInputType.Static;
            return c;
        }
        private IVbsStatic Create_EPAnteile_IVbsStatic_1008() {
            IVbsStatic c = this.FORM.Create_IVbsStatic("C1008");
            c.Text = "Zeitansatz EFB 223. . . . . . . . . . . . . . . . . .";
            c.x = 4;
            // Third row: 18 + 11 = 29.
            c.y = 29;
            c.cx = 64;
            c.cy = 8;
            c.Visible = true;
            c.Enabled = true;
            c.InputType = craftsInputType.Static;
            return c;
        }
        private IVbsStatic Create_EPAnteile_IVbsStatic_1002() {
            IVbsStatic c = this.FORM.Create_IVbsStatic("C1002");
            c.Text = "EP Anteil 1. . . . . . . . . . . . . . . . . . .";
            c.x = 4;
            // Fourth row, y 40, level with label 1015 in the right column.
            c.y = 40;
            c.cx = 64;
            c.cy = 8;
            c.Visible = true;
            c.Enabled = true;
            c.InputType = craftsInputType.Static;
            return c;
        }
        private IVbsStatic Create_EPAnteile_IVbsStatic_1003() {
            IVbsStatic c = this.FORM.Create_IVbsStatic("C1003");
            c.Text = "EP Anteil 2. . . . . . . . . . . . . . . . . . .";
            c.x = 4;
            // Fifth row, y 51, level with label 1009 in the right column.
            c.y = 51;
            c.cx = 64;
            c.cy = 8;
            c.Visible = true;
            c.Enabled = true;
            c.InputType = craftsInputType.Static;
            return c;
        }
        private IVbsStatic Create_EPAnteile_IVbsStatic_1004() {
            IVbsStatic c = this.FORM.Create_IVbsStatic("C1004");
            c.Text = "EP Anteil 3. . . . . . . . . . . . . . . . . . .";
            c.x = 4;
            c.y = 62;
            c.cx = 64;
            c.cy = 8;
            c.Visible = true;
            c.Enabled = true;
            c.InputType = craftsInputType.Static;
            return c;
        }
        private IVbsStatic Create_EPAnteile_IVbsStatic_1005() {
            IVbsStatic c = this.FORM.Create_IVbsStatic("C1005");
            c.Text = "EP Anteil 4. . . . . . . . . . . . . . . . . . .";
            c.x = 4;
            c.y = 73;
            c.cx = 64;
            c.cy = 8;
            c.Visible = true;
            c.Enabled = true;
            c.InputType = craftsInputType.Static;
            return c;
        }
        private IVbsStatic Create_EPAnteile_IVbsStatic_1006() {
            IVbsStatic c = this.FORM.Create_IVbsStatic("C1006");
            c.Text = "EP Anteil 5. . . . . . . . . . . . . . . . . . .";
            c.x = 4;
            c.y = 84;
            c.cx = 64;
            c.cy = 8;
            c.Visible = true;
            c.Enabled = true;
            c.InputType = craftsInputType.Static;
            return c;
        }
        private IVbsStatic Create_EPAnteile_IVbsStatic_1007() {
            IVbsStatic c = this.FORM.Create_IVbsStatic("C1007");
            c.Text = "EP Anteil 6. . . . . . . . . . . . . . . . . . .";
            c.x = 4;
            // Ninth and lowest left-column row: 7 + 8 × 11 = 95.
            c.y = 95;
            c.cx = 64;
            c.cy = 8;
            c.Visible = true;
            c.Enabled = true;
            c.InputType = craftsInputType.Static;
            return c;
        }
        /// <summary>
        /// Starts the right-hand column at its top row, level with label 1012.
        /// </summary>
        private IVbsStatic Create_EPAnteile_IVbsStatic_1011() {
            IVbsStatic c = this.FORM.Create_IVbsStatic("C1011");
            c.Text = "Bezugsposition. . . . . . . . . . . . . . . . . . . . .";
            // x 161 is the right column's left edge, well clear of the left labels, which end at
            // 68.
            c.x = 161;
            c.y = 7;
            c.cx = 64;
            c.cy = 8;
            c.Visible = true;
            c.Enabled = true;
            c.InputType = craftsInputType.Static;
            return c;
        }
        private IVbsStatic Create_EPAnteile_IVbsStatic_1013() {
            IVbsStatic c = this.FORM.Create_IVbsStatic("C1013");
            c.Text = "Bezugs GAEB OZ. . . . . . . . . . . . . . . . . .";
            c.x = 161;
            // Second right-column row, same y as label 1001 on the left.
            c.y = 18;
            c.cx = 64;
            c.cy = 8;
            c.Visible = true;
            c.Enabled = true;
            c.InputType = craftsInputType.Static;
            return c;
        }
        private IVbsStatic Create_EPAnteile_IVbsStatic_1014() {
            IVbsStatic c = this.FORM.Create_IVbsStatic("C1014");
            c.Text = "Bezugsposition 2. . . . . . . . . . . . . . . . . . . . . .";
            c.x = 161;
            // Third right-column row, y 29, level with label 1008.
            c.y = 29;
            c.cx = 64;
            c.cy = 8;
            c.Visible = true;
            c.Enabled = true;
            c.InputType = craftsInputType.Static;
            return c;
        }
        private IVbsStatic Create_EPAnteile_IVbsStatic_1015() {
            IVbsStatic c = this.FORM.Create_IVbsStatic("C1015");
            c.Text = "Bezug 2 (GAEB OZ). . . . . . . . . . . . . . . . . . . . .";
            c.x = 161;
            // Fourth right-column row, y 40.
            c.y = 40;
            c.cx = 64;
            c.cy = 8;
            c.Visible = true;
            c.Enabled = true;
            c.InputType = craftsInputType.Static;
            return c;
        }
        private IVbsStatic Create_EPAnteile_IVbsStatic_1009() {
            IVbsStatic c = this.FORM.Create_IVbsStatic("C1009");
            c.Text = "ZZ Gruppen-Nr.. . . . . . . . . . . . . . . . .";
            c.x = 161;
            // Fifth right-column row, y 51; so far only five right-column labels are placed, down
            // to this row.
            c.y = 51;
            c.cx = 64;
            c.cy = 8;
            c.Visible = true;
            c.Enabled = true;
            c.InputType = craftsInputType.Static;
            return c;
        }
    }
}
