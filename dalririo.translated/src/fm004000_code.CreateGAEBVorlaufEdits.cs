/*
 * Builds the controls of the GAEBVorlauf page of form fm004000: seven caption-only labels, twelve
 * edits, five checkboxes and one grid bound to table TEMPBELGLIEDERUNG. Each factory method asks
 * FORM for a control by its "C" id, sets caption, position (x, y) and size (cx, cy), visibility
 * and enabled flags, and returns it. Interactive controls also get a tab stop and have their
 * OnGetSource, OnGetEnabled, OnValidate2 or OnClick events wired to handlers whose names end in
 * the same id. The methods share only FORM and need no order among themselves; inside the grid
 * method, OnAfterInit comes last.
 */
namespace dalririo.translated
{
    using System.Xml.XPath;

    using craftsBase.Modules;
    using craftsBase.Interfaces;

    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Labels share column x=196, width 64 and height 8, with rows 14 units apart. This one at
        /// y=86 is followed by C1007 at 100 and C1008 at 114.
        /// </summary>
        private IVbsStatic Create_GAEBVorlauf_IVbsStatic_1006()
        {
            IVbsStatic var = FORM.Create_IVbsStatic("C1006");
            var.Text = @"Bez. EP-Anteil 4";
            var.x = 196;
            var.y = 86;
            var.cx = 64;
            var.cy = 8;
            var.Visible = true;
            var.Enabled = true;
            // Marks the label as non-input, so it has no tab stop or handlers, unlike the edits
            // and checkboxes.
            var.InputType = craftsInputType.Static;
            return var;
        }

        private IVbsStatic Create_GAEBVorlauf_IVbsStatic_1007()
        {
            IVbsStatic var = FORM.Create_IVbsStatic("C1007");
            var.Text = @"Bez. EP-Anteil 5";
            var.x = 196;
            var.y = 100;
            var.cx = 64;
            var.cy = 8;
            var.Visible = true;
            var.Enabled = true;
            var.InputType = craftsInputType.Static;
            return var;
        }

        private IVbsStatic Create_GAEBVorlauf_IVbsStatic_1008()
        {
            IVbsStatic var = FORM.Create_IVbsStatic("C1008");
            var.Text = @"Bez. EP-Anteil 6";
            var.x = 196;
            var.y = 114;
            var.cx = 64;
            var.cy = 8;
            var.Visible = true;
            var.Enabled = true;
            var.InputType = craftsInputType.Static;
            return var;
        }

        /// <summary>
        /// Starts the second group of labels at y=142. The first group's 14-unit step would give
        /// 128 next, so one blank row separates C1008 from this label.
        /// </summary>
        private IVbsStatic Create_GAEBVorlauf_IVbsStatic_1017()
        {
            IVbsStatic var = FORM.Create_IVbsStatic("C1017");
            var.Text = @"DV-Nr.";
            var.x = 196;
            var.y = 142;
            var.cx = 64;
            var.cy = 8;
            var.Visible = true;
            var.Enabled = true;
            var.InputType = craftsInputType.Static;
            return var;
        }

        private IVbsStatic Create_GAEBVorlauf_IVbsStatic_1018()
        {
            IVbsStatic var = FORM.Create_IVbsStatic("C1018");
            var.Text = @"Vergabe-Nr.";
            var.x = 196;
            var.y = 156;
            var.cx = 64;
            var.cy = 8;
            var.Visible = true;
            var.Enabled = true;
            var.InputType = craftsInputType.Static;
            return var;
        }

        /// <summary>
        /// Screen order follows y, not the id. C1016 sits at 170, between C1018 at 156 and C1029 at
        /// 184.
        /// </summary>
        private IVbsStatic Create_GAEBVorlauf_IVbsStatic_1016()
        {
            IVbsStatic var = FORM.Create_IVbsStatic("C1016");
            var.Text = @"LV-Name";
            var.x = 196;
            var.y = 170;
            var.cx = 64;
            var.cy = 8;
            var.Visible = true;
            var.Enabled = true;
            var.InputType = craftsInputType.Static;
            return var;
        }

        /// <summary>
        /// Last label of the column. Its box spans y 184 to 192.
        /// </summary>
        private IVbsStatic Create_GAEBVorlauf_IVbsStatic_1029()
        {
            IVbsStatic var = FORM.Create_IVbsStatic("C1029");
            var.Text = @"LV-Bezeichnung";
            var.x = 196;
            var.y = 184;
            var.cx = 64;
            var.cy = 8;
            var.Visible = true;
            var.Enabled = true;
            var.InputType = craftsInputType.Static;
            return var;
        }

        /// <summary>
        /// Tops a column at x=40 with C2024 (y=28) and C2025 (y=42). Each is 50 wide and 12 high,
        /// with rows 14 apart.
        /// </summary>
        private IVbsEdit Create_GAEBVorlauf_IVbsEdit_2023()
        {
            IVbsEdit var = FORM.Create_IVbsEdit("C2023");
            var.Text = @"OZ-Maske";
            var.x = 40;
            var.y = 14;
            var.cx = 50;
            var.cy = 12;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = true;
            // Input is capped at 18 characters, the same figure as the grid's KeyFilterLen.
            var.TextLimit = 18;
            // Handlers are added with +=, so each one is attached to the fresh control created
            // above.
            var.OnGetSource += Source_GAEBVorlauf_C2023;
            var.OnGetEnabled += Enable_GAEBVorlauf_C2023;
            var.OnValidate2 += OnValidate_GAEBVorlauf_C2023;
            return var;
        }

        /// <summary>
        /// TabStop is false, so unlike C2029 beside it this checkbox is skipped when tabbing,
        /// though it can still be clicked while enabled.
        /// </summary>
        private IVbsCheckbox Create_GAEBVorlauf_IVbsCheckbox_2028()
        {
            IVbsCheckbox var = FORM.Create_IVbsCheckbox("C2028");
            var.Text = @"Lose";
            // C2028 spans x 94 to 124, leaving a 2-unit gap before C2029 at x=126.
            var.x = 94;
            var.y = 16;
            var.cx = 30;
            var.cy = 8;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = false;
            var.OnGetSource += Source_GAEBVorlauf_C2028;
            var.OnGetEnabled += Enable_GAEBVorlauf_C2028;
            var.OnClick += OnClick_GAEBVorlauf_C2028;
            return var;
        }

        private IVbsCheckbox Create_GAEBVorlauf_IVbsCheckbox_2029()
        {
            IVbsCheckbox var = FORM.Create_IVbsCheckbox("C2029");
            var.Text = @"Titel";
            var.x = 126;
            var.y = 16;
            var.cx = 30;
            var.cy = 8;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = true;
            var.OnGetSource += Source_GAEBVorlauf_C2029;
            var.OnGetEnabled += Enable_GAEBVorlauf_C2029;
            var.OnClick += OnClick_GAEBVorlauf_C2029;
            return var;
        }

        /// <summary>
        /// Only 16 wide and with no TextLimit set here, so input length is left to the control's
        /// own default.
        /// </summary>
        private IVbsEdit Create_GAEBVorlauf_IVbsEdit_2030()
        {
            IVbsEdit var = FORM.Create_IVbsEdit("C2030");
            var.Text = @"Untertitel";
            var.x = 168;
            var.y = 14;
            var.cx = 16;
            var.cy = 12;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = true;
            var.OnGetSource += Source_GAEBVorlauf_C2030;
            var.OnGetEnabled += Enable_GAEBVorlauf_C2030;
            var.OnValidate2 += OnValidate_GAEBVorlauf_C2030;
            return var;
        }

        /// <summary>
        /// Left out of tab order and given the same BackColor as C2033. It still gets source,
        /// enable and validate handlers.
        /// </summary>
        private IVbsEdit Create_GAEBVorlauf_IVbsEdit_2024()
        {
            IVbsEdit var = FORM.Create_IVbsEdit("C2024");
            var.Text = @"OZ-Gaeb";
            var.x = 40;
            var.y = 28;
            var.cx = 50;
            var.cy = 12;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = false;
            var.BackColor = 14869204;
            var.OnGetSource += Source_GAEBVorlauf_C2024;
            var.OnGetEnabled += Enable_GAEBVorlauf_C2024;
            var.OnValidate2 += OnValidate_GAEBVorlauf_C2024;
            return var;
        }

        /// <summary>
        /// Shares x=94 and width 94 with C2026 below it. Together with C2028 and C2029 it forms a
        /// checkbox column beside the x=40 edits.
        /// </summary>
        private IVbsCheckbox Create_GAEBVorlauf_IVbsCheckbox_2027()
        {
            IVbsCheckbox var = FORM.Create_IVbsCheckbox("C2027");
            var.Text = @"Fremd-LV (Texte schützen)";
            var.x = 94;
            var.y = 30;
            var.cx = 94;
            var.cy = 8;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = true;
            var.OnGetSource += Source_GAEBVorlauf_C2027;
            var.OnGetEnabled += Enable_GAEBVorlauf_C2027;
            var.OnClick += OnClick_GAEBVorlauf_C2027;
            return var;
        }

        /// <summary>
        /// Only a source handler is added here, with no OnGetEnabled or OnValidate2 handler as
        /// C2024 has. Its BackColor also differs from C2024's.
        /// </summary>
        private IVbsEdit Create_GAEBVorlauf_IVbsEdit_2025()
        {
            IVbsEdit var = FORM.Create_IVbsEdit("C2025");
            var.Text = @"OZ-Oenorm";
            var.x = 40;
            var.y = 42;
            var.cx = 50;
            var.cy = 12;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = false;
            var.BackColor = 12632256;
            var.OnGetSource += Source_GAEBVorlauf_C2025;
            return var;
        }

        private IVbsCheckbox Create_GAEBVorlauf_IVbsCheckbox_2026()
        {
            IVbsCheckbox var = FORM.Create_IVbsCheckbox("C2026");
            var.Text = @"automatische Nummerierung";
            var.x = 94;
            var.y = 44;
            var.cx = 94;
            var.cy = 8;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = true;
            var.OnGetSource += Source_GAEBVorlauf_C2026;
            var.OnGetEnabled += Enable_GAEBVorlauf_C2026;
            var.OnClick += OnClick_GAEBVorlauf_C2026;
            return var;
        }

        /// <summary>
        /// The widest checkbox, at 178, set at y=76 above the grid at y=90. TextAtLeft places its
        /// caption on the left side of the box.
        /// </summary>
        private IVbsCheckbox Create_GAEBVorlauf_IVbsCheckbox_2032()
        {
            IVbsCheckbox var = FORM.Create_IVbsCheckbox("C2032");
            var.Text = @"Die Formatierung der Gliederung ist detailliert vorgegeben.";
            var.x = 6;
            var.y = 76;
            var.cx = 178;
            var.cy = 8;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = true;
            var.TextAtLeft = true;
            var.OnGetSource += Source_GAEBVorlauf_C2032;
            var.OnGetEnabled += Enable_GAEBVorlauf_C2032;
            var.OnClick += OnClick_GAEBVorlauf_C2032;
            return var;
        }

        /// <summary>
        /// Builds the grid from the most settings in this class: table binding, key settings, and
        /// eight handlers covering layout, computed columns, row filtering, insert, delete, source,
        /// enable and validation.
        /// </summary>
        private IVbsSubFormGrid Create_GAEBVorlauf_IVbsSubFormGrid_2031()
        {
            IVbsSubFormGrid var = FORM.Create_IVbsSubFormGrid("C2031");
            // Text holds semicolon-separated parts: an INI path, the section name GAEBVorlauf and
            // this grid's own id.
            var.Text = @"..\VBS\FM004000.INI;GAEBVorlauf;C2031;";
            var.x = 2;
            var.y = 90;
            var.cx = 188;
            // cy is negative, unlike every other control's height here. The value is set as it
            // stands, and its effect is decided by the grid.
            var.cy = -18;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = false;
            var.TableName = "TEMPBELGLIEDERUNG";
            // Key settings start at zero current key, a filter length of 18 and no inverted order.
            var.CurrentKey = 0;
            var.KeyFilterLen = 18;
            var.InvertOrder = false;
            // OnDesign uses the shared OnDesignGridLayout handler rather than one named for this
            // grid's id.
            var.OnDesign += OnDesignGridLayout;
            var.OnCalcUserColumn += CalcUserCol_GAEBVorlauf_C2031;
            var.OnRecordFilter += RecFilter_GAEBVorlauf_C2031;
            var.OnInsert += OnInsert_GAEBVorlauf_C2031;
            var.OnDelete += OnDelete_GAEBVorlauf_C2031;
            var.OnGetSource += Source_GAEBVorlauf_C2031;
            var.OnGetEnabled += Enable_GAEBVorlauf_C2031;
            var.OnValidate2 += OnValidate_GAEBVorlauf_C2031;
            // Called only after the table, key settings and all handlers are assigned, so whatever
            // it runs sees the finished configuration.
            var.OnAfterInit();
            return var;
        }

        /// <summary>
        /// Both y and cx are negative here, like the grid's cy. They are passed as they stand to
        /// the control.
        /// </summary>
        private IVbsEdit Create_GAEBVorlauf_IVbsEdit_2033()
        {
            IVbsEdit var = FORM.Create_IVbsEdit("C2033");
            var.Text = @"OZ-Formel";
            var.x = 2;
            var.y = -14;
            var.cx = -50;
            var.cy = 12;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = false;
            var.BackColor = 14869204;
            // Gets source and enable handlers but no validation handler, and TabStop is false.
            var.OnGetSource += Source_GAEBVorlauf_C2033;
            var.OnGetEnabled += Enable_GAEBVorlauf_C2033;
            return var;
        }

        /// <summary>
        /// Tops the edit column at x=260, whose rows run from y=14 to y=98 in steps of 14.
        /// </summary>
        private IVbsEdit Create_GAEBVorlauf_IVbsEdit_2001()
        {
            IVbsEdit var = FORM.Create_IVbsEdit("C2001");
            var.Text = @"Anzahl";
            var.x = 260;
            var.y = 14;
            var.cx = 18;
            var.cy = 12;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = true;
            // TextLimit 1 allows at most one character.
            var.TextLimit = 1;
            var.OnGetSource += Source_GAEBVorlauf_C2001;
            var.OnGetEnabled += Enable_GAEBVorlauf_C2001;
            var.OnValidate2 += OnValidate_GAEBVorlauf_C2001;
            return var;
        }

        /// <summary>
        /// No TextLimit is set here, unlike C2003 to C2007 below, which cap input at 20.
        /// </summary>
        private IVbsEdit Create_GAEBVorlauf_IVbsEdit_2002()
        {
            IVbsEdit var = FORM.Create_IVbsEdit("C2002");
            var.Text = @"Bez. Zeit";
            var.x = 260;
            var.y = 28;
            var.cx = 36;
            var.cy = 12;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = true;
            var.OnGetSource += Source_GAEBVorlauf_C2002;
            var.OnGetEnabled += Enable_GAEBVorlauf_C2002;
            var.OnValidate2 += OnValidate_GAEBVorlauf_C2002;
            return var;
        }

        /// <summary>
        /// C2003 to C2007 share width 36, height 12 and a 20-character limit, each 14 units below
        /// the previous one.
        /// </summary>
        private IVbsEdit Create_GAEBVorlauf_IVbsEdit_2003()
        {
            IVbsEdit var = FORM.Create_IVbsEdit("C2003");
            var.Text = @"Bez1";
            var.x = 260;
            var.y = 42;
            var.cx = 36;
            var.cy = 12;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = true;
            var.TextLimit = 20;
            var.OnGetSource += Source_GAEBVorlauf_C2003;
            var.OnGetEnabled += Enable_GAEBVorlauf_C2003;
            var.OnValidate2 += OnValidate_GAEBVorlauf_C2003;
            return var;
        }

        private IVbsEdit Create_GAEBVorlauf_IVbsEdit_2004()
        {
            IVbsEdit var = FORM.Create_IVbsEdit("C2004");
            var.Text = @"Bez2";
            var.x = 260;
            var.y = 56;
            var.cx = 36;
            var.cy = 12;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = true;
            var.TextLimit = 20;
            var.OnGetSource += Source_GAEBVorlauf_C2004;
            var.OnGetEnabled += Enable_GAEBVorlauf_C2004;
            var.OnValidate2 += OnValidate_GAEBVorlauf_C2004;
            return var;
        }

        private IVbsEdit Create_GAEBVorlauf_IVbsEdit_2005()
        {
            IVbsEdit var = FORM.Create_IVbsEdit("C2005");
            var.Text = @"Bez3";
            var.x = 260;
            var.y = 70;
            var.cx = 36;
            var.cy = 12;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = true;
            var.TextLimit = 20;
            var.OnGetSource += Source_GAEBVorlauf_C2005;
            var.OnGetEnabled += Enable_GAEBVorlauf_C2005;
            var.OnValidate2 += OnValidate_GAEBVorlauf_C2005;
            return var;
        }

        /// <summary>
        /// At y=84 this edit spans 84 to 96, centre 90. Label C1006 at y=86 with height 8 spans 86
        /// to 94, also centred at 90, so labels sit 2 units below the edit rows.
        /// </summary>
        private IVbsEdit Create_GAEBVorlauf_IVbsEdit_2006()
        {
            IVbsEdit var = FORM.Create_IVbsEdit("C2006");
            var.Text = @"Bez4";
            var.x = 260;
            var.y = 84;
            var.cx = 36;
            var.cy = 12;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = true;
            var.TextLimit = 20;
            var.OnGetSource += Source_GAEBVorlauf_C2006;
            var.OnGetEnabled += Enable_GAEBVorlauf_C2006;
            var.OnValidate2 += OnValidate_GAEBVorlauf_C2006;
            return var;
        }

        /// <summary>
        /// Last edit of the column. At y=98 it pairs in height with label C1007 at y=100, both
        /// centred at 104.
        /// </summary>
        private IVbsEdit Create_GAEBVorlauf_IVbsEdit_2007()
        {
            IVbsEdit var = FORM.Create_IVbsEdit("C2007");
            var.Text = @"Bez5";
            var.x = 260;
            var.y = 98;
            var.cx = 36;
            var.cy = 12;
            var.Visible = true;
            var.Enabled = true;
            var.TabStop = true;
            var.TextLimit = 20;
            var.OnGetSource += Source_GAEBVorlauf_C2007;
            var.OnGetEnabled += Enable_GAEBVorlauf_C2007;
            var.OnValidate2 += OnValidate_GAEBVorlauf_C2007;
            return var;
        }
    }
}
