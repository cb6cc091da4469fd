/*
 * Builds controls for form module fm004000: the EPAnteile option buttons and checkbox, plus the
 * Bieter, BieterPreise, Dimensionen and Gemeinkosten subforms. Each factory method asks FORM for a
 * control by its id string, then sets label, position, size and flags, and attaches this class's
 * handler methods. Each CreateSubForm_ method first gets a named subform from FORM. For each
 * control id it then asks OnBeforeCreateSubFormControl, and only on true builds that control, adds
 * it to the subform and passes it to OnAfterCreateSubFormControl. Grid factories also bind a table
 * name, key index and key filter length, and they end by calling OnAfterInit.
 */
using craftsBase;
using Interfaces = craftsBase.Interfaces;

namespace dalririo.translated
{
    public partial class fm004000_code : craftsBase.Modules.CVbsFormModule, Ifm004000_code
    {
        #region Controls

        /// <summary>
        /// Builds EPAnteile option C2002, at y=26 above the checkbox. It is the only EPAnteile
        /// radio button here with TabStop false. Its SubType 2 is the same value that C2024 uses.
        /// </summary>
        Interfaces.IVbsRadioButton Create_EPAnteile_IVbsRadioButton_2002()
        {
            Interfaces.IVbsRadioButton control = FORM.Create_IVbsRadioButton("C2002");
            // The dot leaders pad the label. With TextAtLeft true the text sits left of the
            // button, inside the 71-wide, 8-high box that every EPAnteile control in this file
            // shares at x=298.
            control.Text = "Prozentsatz manuell. . . . . . . . . . . . .";
            control.x = 298;
            control.y = 26;
            control.cx = 71;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.TextAtLeft = true;
            control.SubType = 2;
            // The source, enabled state and click behaviour each come from a C2002-specific
            // handler of this class. Each call of this method subscribes them to the new control
            // it returns.
            control.OnGetSource += this.Source_EPAnteile_C2002;
            control.OnGetEnabled += this.Enable_EPAnteile_C2002;
            control.OnClick += this.OnClick_EPAnteile_C2002;
            return control;
        }

        /// <summary>
        /// The one EPAnteile checkbox here. Unlike the radio buttons it is given no SubType, and it
        /// keeps its own Source, Enable and OnClick handlers.
        /// </summary>
        Interfaces.IVbsCheckbox Create_EPAnteile_IVbsCheckbox_2018()
        {
            Interfaces.IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2018");
            control.Text = "Freie Menge. . . . . . . . . . . . . . . . . . . . .";
            control.x = 298;
            // At y=39 it lies 13 below C2002 (26) and 16 above C2022 (55). The radio buttons from
            // C2022 on step by 10 instead.
            control.y = 39;
            control.cx = 71;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextAtLeft = true;
            control.OnGetSource += this.Source_EPAnteile_C2018;
            control.OnGetEnabled += this.Enable_EPAnteile_C2018;
            control.OnClick += this.OnClick_EPAnteile_C2018;
            return control;
        }

        /// <summary>
        /// Opens a run of six radio buttons, C2022 to C2027. SubType rises 0 to 5 as y rises by 10
        /// from 55. For example, C2025 sits at 55+3×10=85 with SubType 3.
        /// </summary>
        Interfaces.IVbsRadioButton Create_EPAnteile_IVbsRadioButton_2022()
        {
            Interfaces.IVbsRadioButton control = FORM.Create_IVbsRadioButton("C2022");
            control.Text = "Text oder Sonstiges. . . . . . . . . . . . . . . . .";
            control.x = 298;
            control.y = 55;
            control.cx = 71;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextAtLeft = true;
            // SubType 0 starts the sequence. With cy 8 and a step of 10, neighbouring buttons
            // leave a gap of 2 units.
            control.SubType = 0;
            control.OnGetSource += this.Source_EPAnteile_C2022;
            control.OnGetEnabled += this.Enable_EPAnteile_C2022;
            control.OnClick += this.OnClick_EPAnteile_C2022;
            return control;
        }

        /// <summary>
        /// SubType 1 at y=65, one step below C2022.
        /// </summary>
        Interfaces.IVbsRadioButton Create_EPAnteile_IVbsRadioButton_2023()
        {
            Interfaces.IVbsRadioButton control = FORM.Create_IVbsRadioButton("C2023");
            control.Text = "LV-Stufe. . . . . . . . . . . . . . . . .";
            control.x = 298;
            control.y = 65;
            control.cx = 71;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextAtLeft = true;
            control.SubType = 1;
            control.OnGetSource += this.Source_EPAnteile_C2023;
            control.OnGetEnabled += this.Enable_EPAnteile_C2023;
            control.OnClick += this.OnClick_EPAnteile_C2023;
            return control;
        }

        /// <summary>
        /// SubType 2 here is the same value as on C2002, so the two buttons carry equal SubType.
        /// </summary>
        Interfaces.IVbsRadioButton Create_EPAnteile_IVbsRadioButton_2024()
        {
            Interfaces.IVbsRadioButton control = FORM.Create_IVbsRadioButton("C2024");
            control.Text = "LV-Position. . . . . . . . . . . . . . . . .";
            control.x = 298;
            control.y = 75;
            control.cx = 71;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextAtLeft = true;
            control.SubType = 2;
            control.OnGetSource += this.Source_EPAnteile_C2024;
            control.OnGetEnabled += this.Enable_EPAnteile_C2024;
            control.OnClick += this.OnClick_EPAnteile_C2024;
            return control;
        }

        /// <summary>
        /// SubType 3 at y=85.
        /// </summary>
        Interfaces.IVbsRadioButton Create_EPAnteile_IVbsRadioButton_2025()
        {
            Interfaces.IVbsRadioButton control = FORM.Create_IVbsRadioButton("C2025");
            control.Text = "Leitbeschreibung. . . . . . . . . . . . . . . . .";
            control.x = 298;
            control.y = 85;
            control.cx = 71;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextAtLeft = true;
            control.SubType = 3;
            control.OnGetSource += this.Source_EPAnteile_C2025;
            control.OnGetEnabled += this.Enable_EPAnteile_C2025;
            control.OnClick += this.OnClick_EPAnteile_C2025;
            return control;
        }

        /// <summary>
        /// SubType 4 at y=95.
        /// </summary>
        Interfaces.IVbsRadioButton Create_EPAnteile_IVbsRadioButton_2026()
        {
            Interfaces.IVbsRadioButton control = FORM.Create_IVbsRadioButton("C2026");
            control.Text = "Unterbeschreibung. . . . . . . . . . . . . . . . .";
            control.x = 298;
            control.y = 95;
            control.cx = 71;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextAtLeft = true;
            control.SubType = 4;
            control.OnGetSource += this.Source_EPAnteile_C2026;
            control.OnGetEnabled += this.Enable_EPAnteile_C2026;
            control.OnClick += this.OnClick_EPAnteile_C2026;
            return control;
        }

        /// <summary>
        /// Last of the run: y=105, SubType 5, so its box ends at 105+8=113.
        /// </summary>
        Interfaces.IVbsRadioButton Create_EPAnteile_IVbsRadioButton_2027()
        {
            Interfaces.IVbsRadioButton control = FORM.Create_IVbsRadioButton("C2027");
            control.Text = "Zuschlagsposition. . . . . . . . . . . . . . . . .";
            control.x = 298;
            control.y = 105;
            control.cx = 71;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextAtLeft = true;
            control.SubType = 5;
            control.OnGetSource += this.Source_EPAnteile_C2027;
            control.OnGetEnabled += this.Enable_EPAnteile_C2027;
            control.OnClick += this.OnClick_EPAnteile_C2027;
            return control;
        }

        /// <summary>
        /// Assembles the Bieter subform from grid C2001 and push button C2002, in that order. A
        /// control whose id OnBeforeCreateSubFormControl rejects is never built, so the returned
        /// subform may hold fewer controls or none.
        /// </summary>
        Interfaces.ICraftsSubForm CreateSubForm_Bieter()
        {
            Interfaces.ICraftsSubForm subform = FORM.Create_SubForm("Bieter");

            // The check comes before the factory call, so a veto also skips that control's event
            // subscriptions.
            if (OnBeforeCreateSubFormControl(subform, 2001))
            {
                Interfaces.IVbsSubFormGrid control0 = Create_Bieter_IVbsSubFormGrid_2001();
                subform.AddControl(control0);
                // The hook receives the control only after AddControl, so it can rely on the
                // control already belonging to the subform.
                OnAfterCreateSubFormControl(subform, 2001, control0);
            }

            if (OnBeforeCreateSubFormControl(subform, 2002))
            {
                Interfaces.IVbsPushButton control1 = Create_Bieter_IVbsPushButton_2002();
                subform.AddControl(control1);
                OnAfterCreateSubFormControl(subform, 2002, control1);
            }

            return subform;
        }

        /// <summary>
        /// Grid over table TENDERER, using key 0 and a key filter length of 20. The same table, key
        /// and filter length are used by the left BieterPreise grid.
        /// </summary>
        Interfaces.IVbsSubFormGrid Create_Bieter_IVbsSubFormGrid_2001()
        {
            Interfaces.IVbsSubFormGrid control = FORM.Create_IVbsSubFormGrid("C2001");
            // The Text value packs an INI path, the subform name and the control id, separated by
            // semicolons. The subform-name part must match the subform this grid is added to.
            control.Text = "..\\VBS\\FM004000.INI;Bieter;C2001;";
            control.x = 2;
            control.y = 2;
            // Width and height are negative here, while other controls use positive sizes. The
            // values pass to the control unchanged.
            control.cx = (-2);
            control.cy = (-18);
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TableName = "TENDERER";
            control.CurrentKey = 0;
            control.KeyFilterLen = 20;
            control.InvertOrder = false;
            // Every grid in this file shares OnDesignGridLayout for its layout. The other handlers
            // are specific to Bieter_C2001.
            control.OnDesign += this.OnDesignGridLayout;
            control.OnCalcUserColumn += this.CalcUserCol_Bieter_C2001;
            control.OnInsert += this.OnInsert_Bieter_C2001;
            control.OnDelete += this.OnDelete_Bieter_C2001;
            control.OnGetSource += this.Source_Bieter_C2001;
            control.OnValidate2 += this.OnValidate_Bieter_C2001;
            // OnAfterInit comes last, after all properties and handlers are set. Called earlier,
            // it would see a grid without its table, key or handlers.
            control.OnAfterInit();
            return control;
        }

        /// <summary>
        /// The "Funktionen" button gets negative x and y with a positive size of 46 by 14. Its only
        /// wired event is OnClick.
        /// </summary>
        Interfaces.IVbsPushButton Create_Bieter_IVbsPushButton_2002()
        {
            Interfaces.IVbsPushButton control = FORM.Create_IVbsPushButton("C2002");
            control.Text = "Funktionen";
            control.x = (-48);
            control.y = (-16);
            control.cx = 46;
            control.cy = 14;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnClick += this.OnClick_Bieter_C2002;
            return control;
        }

        /// <summary>
        /// Builds BieterPreise from two grids placed side by side. As in the other subforms, each
        /// grid can be vetoed separately through OnBeforeCreateSubFormControl.
        /// </summary>
        Interfaces.ICraftsSubForm CreateSubForm_BieterPreise()
        {
            Interfaces.ICraftsSubForm subform = FORM.Create_SubForm("BieterPreise");

            if (OnBeforeCreateSubFormControl(subform, 2001))
            {
                Interfaces.IVbsSubFormGrid control0 = Create_BieterPreise_IVbsSubFormGrid_2001();
                subform.AddControl(control0);
                OnAfterCreateSubFormControl(subform, 2001, control0);
            }

            if (OnBeforeCreateSubFormControl(subform, 2002))
            {
                Interfaces.IVbsSubFormGrid control1 = Create_BieterPreise_IVbsSubFormGrid_2002();
                subform.AddControl(control1);
                OnAfterCreateSubFormControl(subform, 2002, control1);
            }

            return subform;
        }

        /// <summary>
        /// Left grid: it starts at x=2 with a fixed width of 300, so it ends at 302 and leaves a
        /// gap of 2 before the right grid at x=304.
        /// </summary>
        Interfaces.IVbsSubFormGrid Create_BieterPreise_IVbsSubFormGrid_2001()
        {
            Interfaces.IVbsSubFormGrid control = FORM.Create_IVbsSubFormGrid("C2001");
            control.Text = "..\\VBS\\FM004000.INI;BieterPreise;C2001;";
            control.x = 2;
            control.y = 2;
            control.cx = 300;
            control.cy = (-2);
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // Same table, key and filter length as the Bieter grid, but wired to
            // BieterPreise-specific handlers.
            control.TableName = "TENDERER";
            control.CurrentKey = 0;
            control.KeyFilterLen = 20;
            control.InvertOrder = false;
            control.OnDesign += this.OnDesignGridLayout;
            control.OnCalcUserColumn += this.CalcUserCol_BieterPreise_C2001;
            control.OnInsert += this.OnInsert_BieterPreise_C2001;
            control.OnDelete += this.OnDelete_BieterPreise_C2001;
            control.OnGetSource += this.Source_BieterPreise_C2001;
            control.OnValidate2 += this.OnValidate_BieterPreise_C2001;
            // This is the only grid in this file that subscribes to OnChange.
            control.OnChange += this.OnChange_BieterPreise_C2001;
            control.OnAfterInit();
            return control;
        }

        /// <summary>
        /// Right grid: it starts at x=304 and, like other controls here, is given a negative width
        /// and height.
        /// </summary>
        Interfaces.IVbsSubFormGrid Create_BieterPreise_IVbsSubFormGrid_2002()
        {
            Interfaces.IVbsSubFormGrid control = FORM.Create_IVbsSubFormGrid("C2002");
            control.Text = "..\\VBS\\FM004000.INI;BieterPreise;C2002;";
            control.x = 304;
            control.y = 2;
            control.cx = (-2);
            control.cy = (-2);
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // This grid reads TEMPTENDERPRICEDETAIL through key 1 with a key filter length of 28.
            // Its filter length differs from the 20 used by the TENDERER grids.
            control.TableName = "TEMPTENDERPRICEDETAIL";
            control.CurrentKey = 1;
            control.KeyFilterLen = 28;
            control.InvertOrder = false;
            control.OnDesign += this.OnDesignGridLayout;
            control.OnCalcUserColumn += this.CalcUserCol_BieterPreise_C2002;
            // Of the grids in this file, only this one has a record filter. Together with
            // OnProperties, it is wired in addition to the usual grid handlers.
            control.OnRecordFilter += this.RecFilter_BieterPreise_C2002;
            control.OnInsert += this.OnInsert_BieterPreise_C2002;
            control.OnDelete += this.OnDelete_BieterPreise_C2002;
            control.OnGetSource += this.Source_BieterPreise_C2002;
            control.OnValidate2 += this.OnValidate_BieterPreise_C2002;
            control.OnProperties += this.OnProperties_BieterPreise_C2002;
            control.OnAfterInit();
            return control;
        }

        /// <summary>
        /// The Dimensionen subform holds a single grid. If OnBeforeCreateSubFormControl rejects id
        /// 2001, the subform comes back empty.
        /// </summary>
        Interfaces.ICraftsSubForm CreateSubForm_Dimensionen()
        {
            Interfaces.ICraftsSubForm subform = FORM.Create_SubForm("Dimensionen");

            if (OnBeforeCreateSubFormControl(subform, 2001))
            {
                Interfaces.IVbsSubFormGrid control0 = Create_Dimensionen_IVbsSubFormGrid_2001();
                subform.AddControl(control0);
                OnAfterCreateSubFormControl(subform, 2001, control0);
            }

            return subform;
        }

        Interfaces.IVbsSubFormGrid Create_Dimensionen_IVbsSubFormGrid_2001()
        {
            Interfaces.IVbsSubFormGrid control = FORM.Create_IVbsSubFormGrid("C2001");
            control.Text = "..\\VBS\\FM004000.INI;Dimensionen;C2001;";
            control.x = 2;
            control.y = 2;
            control.cx = (-2);
            control.cy = (-2);
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // Grid over BELPOSDIMENSION, using key 0 and a key filter length of 24.
            control.TableName = "BELPOSDIMENSION";
            control.CurrentKey = 0;
            control.KeyFilterLen = 24;
            control.InvertOrder = false;
            control.OnDesign += this.OnDesignGridLayout;
            control.OnCalcUserColumn += this.CalcUserCol_Dimensionen_C2001;
            control.OnInsert += this.OnInsert_Dimensionen_C2001;
            control.OnDelete += this.OnDelete_Dimensionen_C2001;
            control.OnGetSource += this.Source_Dimensionen_C2001;
            // Among the grids in this file, only this one subscribes to OnClick.
            control.OnClick += this.OnClick_Dimensionen_C2001;
            control.OnValidate2 += this.OnValidate_Dimensionen_C2001;
            control.OnProperties += this.OnProperties_Dimensionen_C2001;
            control.OnAfterInit();
            return control;
        }

        /// <summary>
        /// Controls are added in the order of these blocks, not in numeric id order. Group boxes
        /// 1001 and 1002 come first, then 1007, and 1008 comes before 1006. Reordering the blocks
        /// changes the order in which AddControl and the hooks see the controls.
        /// </summary>
        Interfaces.ICraftsSubForm CreateSubForm_Gemeinkosten()
        {
            Interfaces.ICraftsSubForm subform = FORM.Create_SubForm("Gemeinkosten");

            if (OnBeforeCreateSubFormControl(subform, 1001))
            {
                Interfaces.IVbsGroupbox control0 = Create_Gemeinkosten_IVbsGroupbox_1001();
                subform.AddControl(control0);
                OnAfterCreateSubFormControl(subform, 1001, control0);
            }

            if (OnBeforeCreateSubFormControl(subform, 1002))
            {
                Interfaces.IVbsGroupbox control1 = Create_Gemeinkosten_IVbsGroupbox_1002();
                subform.AddControl(control1);
                OnAfterCreateSubFormControl(subform, 1002, control1);
            }

            // Id 1007 is added third, between 1002 and 1003.
            if (OnBeforeCreateSubFormControl(subform, 1007))
            {
                Interfaces.IVbsGroupbox control2 = Create_Gemeinkosten_IVbsGroupbox_1007();
                subform.AddControl(control2);
                OnAfterCreateSubFormControl(subform, 1007, control2);
            }

            if (OnBeforeCreateSubFormControl(subform, 1003))
            {
                Interfaces.IVbsGroupbox control3 = Create_Gemeinkosten_IVbsGroupbox_1003();
                subform.AddControl(control3);
                OnAfterCreateSubFormControl(subform, 1003, control3);
            }

            if (OnBeforeCreateSubFormControl(subform, 1004))
            {
                Interfaces.IVbsGroupbox control4 = Create_Gemeinkosten_IVbsGroupbox_1004();
                subform.AddControl(control4);
                OnAfterCreateSubFormControl(subform, 1004, control4);
            }

            if (OnBeforeCreateSubFormControl(subform, 1005))
            {
                Interfaces.IVbsGroupbox control5 = Create_Gemeinkosten_IVbsGroupbox_1005();
                subform.AddControl(control5);
                OnAfterCreateSubFormControl(subform, 1005, control5);
            }

            if (OnBeforeCreateSubFormControl(subform, 1008))
            {
                Interfaces.IVbsGroupbox control6 = Create_Gemeinkosten_IVbsGroupbox_1008();
                subform.AddControl(control6);
                OnAfterCreateSubFormControl(subform, 1008, control6);
            }

            if (OnBeforeCreateSubFormControl(subform, 1006))
            {
                Interfaces.IVbsGroupbox control7 = Create_Gemeinkosten_IVbsGroupbox_1006();
                subform.AddControl(control7);
                OnAfterCreateSubFormControl(subform, 1006, control7);
            }

            if (OnBeforeCreateSubFormControl(subform, 2001))
            {
                Interfaces.IVbsTextBox control8 = Create_Gemeinkosten_IVbsTextBox_2001();
                subform.AddControl(control8);
                OnAfterCreateSubFormControl(subform, 2001, control8);
            }

            if (OnBeforeCreateSubFormControl(subform, 2002))
            {
                Interfaces.IVbsEdit control9 = Create_Gemeinkosten_IVbsEdit_2002();
                subform.AddControl(control9);
                OnAfterCreateSubFormControl(subform, 2002, control9);
            }

            if (OnBeforeCreateSubFormControl(subform, 2003))
            {
                Interfaces.IVbsEdit control10 = Create_Gemeinkosten_IVbsEdit_2003();
                subform.AddControl(control10);
                OnAfterCreateSubFormControl(subform, 2003, control10);
            }

            // Edit 2008 is added between 2003 and 2004.
            if (OnBeforeCreateSubFormControl(subform, 2008))
            {
                Interfaces.IVbsEdit control11 = Create_Gemeinkosten_IVbsEdit_2008();
                subform.AddControl(control11);
                OnAfterCreateSubFormControl(subform, 2008, control11);
            }

            if (OnBeforeCreateSubFormControl(subform, 2004))
            {
                Interfaces.IVbsEdit control12 = Create_Gemeinkosten_IVbsEdit_2004();
                subform.AddControl(control12);
                OnAfterCreateSubFormControl(subform, 2004, control12);
            }

            if (OnBeforeCreateSubFormControl(subform, 2005))
            {
                Interfaces.IVbsEdit control13 = Create_Gemeinkosten_IVbsEdit_2005();
                subform.AddControl(control13);
                OnAfterCreateSubFormControl(subform, 2005, control13);
            }

            if (OnBeforeCreateSubFormControl(subform, 2006))
            {
                Interfaces.IVbsEdit control14 = Create_Gemeinkosten_IVbsEdit_2006();
                subform.AddControl(control14);
                OnAfterCreateSubFormControl(subform, 2006, control14);
            }

            // Push button 2009 is added before edit 2007, so 2007 is the last control handed to
            // the hooks.
            if (OnBeforeCreateSubFormControl(subform, 2009))
            {
                Interfaces.IVbsPushButton control15 = Create_Gemeinkosten_IVbsPushButton_2009();
                subform.AddControl(control15);
                OnAfterCreateSubFormControl(subform, 2009, control15);
            }

            if (OnBeforeCreateSubFormControl(subform, 2007))
            {
                Interfaces.IVbsEdit control16 = Create_Gemeinkosten_IVbsEdit_2007();
                subform.AddControl(control16);
                OnAfterCreateSubFormControl(subform, 2007, control16);
            }

            return subform;
        }

        /// <summary>
        /// Group boxes get only a label, position, size and the Visible and Enabled flags. They set
        /// no TabStop and subscribe to no events.
        /// </summary>
        Interfaces.IVbsGroupbox Create_Gemeinkosten_IVbsGroupbox_1001()
        {
            Interfaces.IVbsGroupbox control = FORM.Create_IVbsGroupbox("C1001");
            control.Text = "EK Material";
            control.x = 268;
            control.y = 2;
            control.cx = 56;
            control.cy = 28;
            control.Visible = true;
            control.Enabled = true;
            return control;
        }

        Interfaces.IVbsGroupbox Create_Gemeinkosten_IVbsGroupbox_1002()
        {
            Interfaces.IVbsGroupbox control = FORM.Create_IVbsGroupbox("C1002");
            control.Text = "EK Lohn";
            control.x = 268;
            // Stacked under 1001: 1001 ends at 2+28=30 and this box starts at 32, leaving a gap of
            // 2 at the same x and width.
            control.y = 32;
            control.cx = 56;
            control.cy = 28;
            control.Visible = true;
            control.Enabled = true;
            return control;
        }
        #endregion
    }
}
