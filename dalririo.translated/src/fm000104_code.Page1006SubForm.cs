/*
 * Builds controls for two option pages of a form module: checkboxes and push buttons for Page1005,
 * and the Page1006 subform with its groupboxes, labels, checkboxes, a push button and edit fields.
 * Each Create_ method asks FORM for a control by its "C" name, then sets the control's text,
 * position, size and state flags. Where a control needs it, the method attaches event handlers,
 * and then it returns the control. CreateSubForm_Page1006 creates the subform and walks a fixed
 * list of control ids. For each id it asks OnBeforeCreateSubFormControl whether to build the
 * control, adds it with AddControl and then reports it to OnAfterCreateSubFormControl.
 */
using craftsBase.Interfaces;
using craftsMgt;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm000104_code : CVbsFormModule, Ifm000104_code
    {

        /// <summary>
        /// Builds the first option checkbox of Page1005. The name passed to
        /// Create_IVbsCheckbox ("C2049") and the numeric suffix of this method carry the same
        /// control number, so keep them together if either is renamed.
        /// </summary>
        IVbsCheckbox Create_Page1005_IVbsCheckbox_2049()
        {
            IVbsCheckbox ret = FORM.Create_IVbsCheckbox("C2049");
            // The caption starts with the number 5421, and C2050 uses 5422. Every captioned
            // checkbox and label built here puts such a number before its German text.
            ret.Text = "5421: Klassischer Klient nutzt SQL-Transaktionen";
            ret.x = 219;
            ret.y = -38;
            ret.cx = -8;
            ret.cy = 8;
            ret.Visible = true;
            ret.Enabled = true;
            ret.TabStop = true;
            ret.TextAtLeft = true;
            // Both handlers are named after page and control. A checkbox copied from this one
            // needs its own Source_ and OnClick_ pair, or it will share the data source and click
            // behaviour of C2049.
            ret.OnGetSource += Source_Page1005_C2049;
            ret.OnClick += OnClick_Page1005_C2049;
            return ret;
        }

        /// <summary>
        /// Second checkbox of Page1005, with the same x, cx and cy as C2049. Its y of -30 is
        /// C2049's -38 plus the shared cy of 8, so the two rows follow each other at exactly one
        /// row height.
        /// </summary>
        IVbsCheckbox Create_Page1005_IVbsCheckbox_2050()
        {
            IVbsCheckbox ret = FORM.Create_IVbsCheckbox("C2050");
            ret.Text = "5422: Belege beim Schließen von Webseiten speichern";
            ret.x = 219;
            ret.y = -30;
            ret.cx = -8;
            ret.cy = 8;
            ret.Visible = true;
            ret.Enabled = true;
            ret.TabStop = true;
            ret.TextAtLeft = true;
            ret.OnGetSource += Source_Page1005_C2050;
            ret.OnClick += OnClick_Page1005_C2050;
            return ret;
        }

        /// <summary>
        /// Push button C2012 is the only control built here that gets its enabled state through an
        /// OnGetEnabled handler. The Enabled = true below is just the initial setting, and
        /// Enable_Page1005_C2012 is consulted for it.
        /// </summary>
        IVbsPushButton Create_Page1005_IVbsPushButton_2012()
        {
            IVbsPushButton ret = FORM.Create_IVbsPushButton("C2012");
            ret.Text = "Volltextsucheeinstellungen";
            // C2012 and C2001 share y = -16, cx = 80 and cy = 14. Their x values, -164 and -82,
            // differ by 82, which is the shared width of 80 plus 2, so the buttons form one row
            // with a 2-unit step between them.
            ret.x = -164;
            ret.y = -16;
            ret.cx = 80;
            ret.cy = 14;
            ret.Visible = true;
            ret.Enabled = true;
            ret.TabStop = true;
            ret.OnGetEnabled += Enable_Page1005_C2012;
            ret.OnClick += OnClick_Page1005_C2012;
            return ret;
        }

        /// <summary>
        /// Push button "Standardwerte setzen", wired only to a click handler. It has no
        /// OnGetEnabled handler, so nothing in this builder links its enabled state to other
        /// settings.
        /// </summary>
        IVbsPushButton Create_Page1005_IVbsPushButton_2001()
        {
            IVbsPushButton ret = FORM.Create_IVbsPushButton("C2001");
            ret.Text = "Standardwerte setzen";
            ret.x = -82;
            ret.y = -16;
            ret.cx = 80;
            ret.cy = 14;
            ret.Visible = true;
            ret.Enabled = true;
            // This is the only control built here that sets TabStop to false, so keyboard tabbing
            // passes over it while the neighbouring button C2012 stays in the tab sequence.
            ret.TabStop = false;
            ret.OnClick += OnClick_Page1005_C2001;
            return ret;
        }

        /// <summary>
        /// Creates subform Page1006 and fills it one control at a time. For each id,
        /// OnBeforeCreateSubFormControl(ret, id) decides whether the control is built at all. On
        /// false, the builder is never called, nothing is added and OnAfterCreateSubFormControl is
        /// skipped for that id. On true, the control is built, added with AddControl, and then
        /// passed to OnAfterCreateSubFormControl with the same id, so the after-hook sees a control
        /// that is already on the subform.
        /// </summary>
        ICraftsSubForm CreateSubForm_Page1006()
        {
            ICraftsSubForm ret = FORM.Create_SubForm("Page1006");
            // The two groupboxes are added first. Add order follows this listing rather than the
            // ids, so 1002 comes before 1001.
            if (OnBeforeCreateSubFormControl(ret, 1002))
            {
                IVbsGroupbox ctrl = Create_Page1006_IVbsGroupbox_1002();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 1002, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 1001))
            {
                IVbsGroupbox ctrl = Create_Page1006_IVbsGroupbox_1001();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 1001, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 1011))
            {
                IVbsStatic ctrl = Create_Page1006_IVbsStatic_1011();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 1011, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 1010))
            {
                IVbsStatic ctrl = Create_Page1006_IVbsStatic_1010();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 1010, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 1009))
            {
                IVbsStatic ctrl = Create_Page1006_IVbsStatic_1009();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 1009, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 1008))
            {
                IVbsStatic ctrl = Create_Page1006_IVbsStatic_1008();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 1008, ctrl);
            }
            // The labels are not added top to bottom. Label 1003 comes after 1008, and 1006 is
            // added before 1004 and 1005, although it is placed below both at y = 246.
            if (OnBeforeCreateSubFormControl(ret, 1003))
            {
                IVbsStatic ctrl = Create_Page1006_IVbsStatic_1003();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 1003, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 1006))
            {
                IVbsStatic ctrl = Create_Page1006_IVbsStatic_1006();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 1006, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 1004))
            {
                IVbsStatic ctrl = Create_Page1006_IVbsStatic_1004();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 1004, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 1005))
            {
                IVbsStatic ctrl = Create_Page1006_IVbsStatic_1005();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 1005, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 1007))
            {
                IVbsStatic ctrl = Create_Page1006_IVbsStatic_1007();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 1007, ctrl);
            }
            // The checkboxes are not added in numeric order. 2022 sits between 2007 and 2008, 2016
            // to 2021 and 2024 to 2026 come before 2010 to 2015, and 2037 is last.
            if (OnBeforeCreateSubFormControl(ret, 2001))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2001();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2001, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2002))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2002();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2002, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2003))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2003();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2003, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2004))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2004();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2004, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2005))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2005();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2005, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2006))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2006();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2006, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2007))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2007();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2007, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2022))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2022();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2022, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2008))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2008();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2008, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2009))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2009();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2009, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2016))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2016();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2016, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2017))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2017();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2017, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2018))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2018();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2018, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2019))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2019();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2019, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2020))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2020();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2020, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2021))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2021();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2021, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2024))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2024();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2024, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2025))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2025();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2025, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2026))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2026();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2026, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2010))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2010();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2010, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2011))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2011();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2011, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2012))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2012();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2012, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2013))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2013();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2013, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2014))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2014();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2014, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2015))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2015();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2015, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2037))
            {
                IVbsCheckbox ctrl = Create_Page1006_IVbsCheckbox_2037();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2037, ctrl);
            }
            // The subform's single push button, 2023, is added after every checkbox and before any
            // edit field.
            if (OnBeforeCreateSubFormControl(ret, 2023))
            {
                IVbsPushButton ctrl = Create_Page1006_IVbsPushButton_2023();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2023, ctrl);
            }
            // Edit fields are added from 2036 down to 2033, then from 2028 up to 2032. In every
            // block, keep the id passed to both hooks equal to the builder's number, because the
            // hooks identify each control only by that id.
            if (OnBeforeCreateSubFormControl(ret, 2036))
            {
                IVbsEdit ctrl = Create_Page1006_IVbsEdit_2036();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2036, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2035))
            {
                IVbsEdit ctrl = Create_Page1006_IVbsEdit_2035();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2035, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2034))
            {
                IVbsEdit ctrl = Create_Page1006_IVbsEdit_2034();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2034, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2033))
            {
                IVbsEdit ctrl = Create_Page1006_IVbsEdit_2033();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2033, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2028))
            {
                IVbsEdit ctrl = Create_Page1006_IVbsEdit_2028();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2028, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2029))
            {
                IVbsEdit ctrl = Create_Page1006_IVbsEdit_2029();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2029, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2030))
            {
                IVbsEdit ctrl = Create_Page1006_IVbsEdit_2030();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2030, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2031))
            {
                IVbsEdit ctrl = Create_Page1006_IVbsEdit_2031();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2031, ctrl);
            }
            if (OnBeforeCreateSubFormControl(ret, 2032))
            {
                IVbsEdit ctrl = Create_Page1006_IVbsEdit_2032();
                ret.AddControl(ctrl);
                OnAfterCreateSubFormControl(ret, 2032, ctrl);
            }
            // ret holds whichever subset of controls the before-hook allowed. The return value
            // alone does not show which ids were skipped.
            return ret;
        }

        /// <summary>
        /// Groupbox C1002, "Bezeichnungen", gets neither event handlers nor a TabStop setting. It
        /// shares y = 2 and cy = -18 with C1001, and its cx of -160 is 2 less than C1001's x of
        /// -158.
        /// </summary>
        IVbsGroupbox Create_Page1006_IVbsGroupbox_1002()
        {
            IVbsGroupbox ret = FORM.Create_IVbsGroupbox("C1002");
            ret.Text = "Bezeichnungen";
            ret.x = 2;
            ret.y = 2;
            ret.cx = -160;
            ret.cy = -18;
            ret.Visible = true;
            ret.Enabled = true;
            return ret;
        }

        /// <summary>
        /// Groupbox C1001, "Druckvorgaben", is set up like C1002 except for its x of -158 and cx of
        /// -2.
        /// </summary>
        IVbsGroupbox Create_Page1006_IVbsGroupbox_1001()
        {
            IVbsGroupbox ret = FORM.Create_IVbsGroupbox("C1001");
            ret.Text = "Druckvorgaben";
            ret.x = -158;
            ret.y = 2;
            ret.cx = -2;
            ret.cy = -18;
            ret.Visible = true;
            ret.Enabled = true;
            return ret;
        }

        /// <summary>
        /// All label builders from here on use x = 8, cx = 130 and cy = 8 and differ only in text
        /// and y. The y values step by 14: 148, 162, 176 and 190 for captions 5331 to 5334, then
        /// 204, 218, 232 and 246 for 5324 to 5327. A label added to this column needs a y that
        /// keeps this 14-unit spacing.
        /// </summary>
        IVbsStatic Create_Page1006_IVbsStatic_1011()
        {
            IVbsStatic ret = FORM.Create_IVbsStatic("C1011");
            ret.Text = "5331: Beschriftung der Nachtragspositionen";
            ret.x = 8;
            ret.y = 148;
            ret.cx = 130;
            ret.cy = 8;
            ret.Visible = true;
            ret.Enabled = true;
            // Each label sets InputType to craftsInputType.Static explicitly, while the groupboxes
            // above leave InputType unset.
            ret.InputType = craftsInputType.Static;
            return ret;
        }

        IVbsStatic Create_Page1006_IVbsStatic_1010()
        {
            IVbsStatic ret = FORM.Create_IVbsStatic("C1010");
            ret.Text = "5332: Beschriftung der Alternativpositionen";
            ret.x = 8;
            ret.y = 162;
            ret.cx = 130;
            ret.cy = 8;
            ret.Visible = true;
            ret.Enabled = true;
            ret.InputType = craftsInputType.Static;
            return ret;
        }

        /// <summary>
        /// Third label in the column at y = 176, which is 162 plus 14.
        /// </summary>
        IVbsStatic Create_Page1006_IVbsStatic_1009()
        {
            IVbsStatic ret = FORM.Create_IVbsStatic("C1009");
            ret.Text = "5333: Beschriftung der Bedarfspositionen";
            ret.x = 8;
            ret.y = 176;
            ret.cx = 130;
            ret.cy = 8;
            ret.Visible = true;
            ret.Enabled = true;
            ret.InputType = craftsInputType.Static;
            return ret;
        }

        IVbsStatic Create_Page1006_IVbsStatic_1008()
        {
            IVbsStatic ret = FORM.Create_IVbsStatic("C1008");
            ret.Text = "5334: Beschriftung der Entfallpositionen";
            ret.x = 8;
            ret.y = 190;
            ret.cx = 130;
            ret.cy = 8;
            ret.Visible = true;
            ret.Enabled = true;
            ret.InputType = craftsInputType.Static;
            return ret;
        }

        /// <summary>
        /// C1003 starts the second block of captions, 5324 onward. Its y of 204 is 14 below C1008's
        /// 190, so both blocks form one evenly spaced column.
        /// </summary>
        IVbsStatic Create_Page1006_IVbsStatic_1003()
        {
            IVbsStatic ret = FORM.Create_IVbsStatic("C1003");
            ret.Text = "5324: Bezeichnung der Zeit (EFB)";
            ret.x = 8;
            ret.y = 204;
            ret.cx = 130;
            ret.cy = 8;
            ret.Visible = true;
            ret.Enabled = true;
            ret.InputType = craftsInputType.Static;
            return ret;
        }

        /// <summary>
        /// C1006 labels the 3rd price share and sits at the bottom of the column, y = 246. Its
        /// builder is nonetheless defined and called before those of C1004 and C1005, and its y has
        /// to stay 14 below C1005's 232.
        /// </summary>
        IVbsStatic Create_Page1006_IVbsStatic_1006()
        {
            IVbsStatic ret = FORM.Create_IVbsStatic("C1006");
            ret.Text = "5327: Bezeichnung des 3. Preisanteils";
            ret.x = 8;
            ret.y = 246;
            ret.cx = 130;
            ret.cy = 8;
            ret.Visible = true;
            ret.Enabled = true;
            ret.InputType = craftsInputType.Static;
            return ret;
        }

        /// <summary>
        /// C1004, the 1st price share, takes y = 218, directly below C1003 at 204.
        /// </summary>
        IVbsStatic Create_Page1006_IVbsStatic_1004()
        {
            IVbsStatic ret = FORM.Create_IVbsStatic("C1004");
            ret.Text = "5325: Bezeichnung des 1. Preisanteils";
            ret.x = 8;
            ret.y = 218;
            ret.cx = 130;
            ret.cy = 8;
            ret.Visible = true;
            ret.Enabled = true;
            ret.InputType = craftsInputType.Static;
            return ret;
        }

        /// <summary>
        /// C1005, the 2nd price share, takes y = 232, between C1004 at 218 and C1006 at 246.
        /// </summary>
        IVbsStatic Create_Page1006_IVbsStatic_1005()
        {
            IVbsStatic ret = FORM.Create_IVbsStatic("C1005");
            ret.Text = "5326: Bezeichnung des 2. Preisanteils";
            ret.x = 8;
            ret.y = 232;
            ret.cx = 130;
            ret.cy = 8;
            ret.Visible = true;
            ret.Enabled = true;
            ret.InputType = craftsInputType.Static;
            return ret;
        }
    }
}
