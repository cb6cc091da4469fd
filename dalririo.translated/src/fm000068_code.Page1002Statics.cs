namespace dalririo.translated
{
    using craftsBase.Interfaces;
    using craftsBase.Modules;

    public partial class fm000068_code : CVbsFormModule, Ifm000068_code
    {
        /// <summary>
        /// Builds the first of five equal group boxes across the top of the page. Their x values 2,
        /// 78, 154, 230 and 306 step by 76, which is the width of 74 plus a 2-unit gap. A new
        /// column must keep this step or it will overlap its neighbours.
        /// </summary>
        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1001()
        {
            // The control name passed here matches the number in the method name. Keep names
            // unique on the page because each control is created by its name.
            IVbsGroupbox control = base.FORM.Create_IVbsGroupbox("C1001");
            control.Text = "Brutto EK";
            control.x = 2;
            control.y = 2;
            control.cx = 74;
            // All five group boxes share this cy of -2.0 rather than a positive height. Change it
            // for all of them together so the boxes stay alike.
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            return control;
        }

        /// <summary>
        /// Labels in each column start 6 units inside their group box, so this label sits at x 8
        /// inside the box at x 2. Rows are 14 units apart, at y 16, 30, 44, 58, 72 and 86.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1006()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1006");
            static2.Text = "Einheit";
            // A label's x plus its width of 26 gives 34. That is where the inputs in this column
            // begin, so changing the width here means moving the inputs too.
            static2.x = 8;
            static2.y = 16;
            static2.cx = 26;
            // A label height of 8 at y 16 puts its centre at 20. An input with height 12 at y 14
            // also centres at 20, so label and input line up on the same row.
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1007()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1007");
            static2.Text = "PE";
            static2.x = 8;
            static2.y = 30;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1008()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1008");
            static2.Text = "Gebinde";
            static2.x = 8;
            static2.y = 44;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1009()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1009");
            static2.Text = "Brutto";
            static2.x = 8;
            static2.y = 58;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1010()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1010");
            static2.Text = "Rab.1";
            static2.x = 8;
            static2.y = 72;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1011()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1011");
            static2.Text = "Rab.2";
            static2.x = 8;
            static2.y = 86;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1002()
        {
            IVbsGroupbox control = base.FORM.Create_IVbsGroupbox("C1002");
            control.Text = "Netto EK";
            control.x = 78;
            control.y = 2;
            control.cx = 74;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            return control;
        }

        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1003()
        {
            IVbsGroupbox control = base.FORM.Create_IVbsGroupbox("C1003");
            control.Text = "Lohn EK";
            control.x = 154;
            control.y = 2;
            control.cx = 74;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            return control;
        }

        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1004()
        {
            IVbsGroupbox control = base.FORM.Create_IVbsGroupbox("C1004");
            control.Text = "Material VK";
            control.x = 230;
            control.y = 2;
            control.cx = 74;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            return control;
        }

        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1005()
        {
            IVbsGroupbox control = base.FORM.Create_IVbsGroupbox("C1005");
            control.Text = "Lohn VK";
            control.x = 306;
            control.y = 2;
            control.cx = 74;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            return control;
        }

        /// <summary>
        /// The Netto EK column starts at 84, which is its group box x of 78 plus the same 6-unit
        /// inset.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1012()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1012");
            static2.Text = "Netto";
            static2.x = 84;
            static2.y = 16;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1013()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1013");
            static2.Text = "N-Eisen";
            static2.x = 84;
            static2.y = 30;
            // The labels in this column are 40 wide instead of 26, which makes room for longer
            // texts such as "Soll-Ek / 1". They end at x 124.
            static2.cx = 40;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1014()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1014");
            static2.Text = "Zubehör";
            static2.x = 84;
            static2.y = 44;
            static2.cx = 40;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1015()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1015");
            static2.Text = "EK ges.";
            static2.x = 84;
            static2.y = 58;
            static2.cx = 40;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        /// <summary>
        /// The Lohn EK column fills rows 16, 30 and 58 and leaves the 44 row empty. "EK-Lohn"
        /// therefore lines up with the totals row used by "Brutto" and "EK ges.".
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1016()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1016");
            static2.Text = "Minuten";
            static2.x = 160;
            static2.y = 16;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1017()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1017");
            static2.Text = "EK/Std.";
            static2.x = 160;
            static2.y = 30;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1018()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1018");
            static2.Text = "EK-Lohn";
            static2.x = 160;
            static2.y = 58;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        /// <summary>
        /// The Material VK labels start at row 30, so the 16 row stays empty. The rows in this
        /// column are mirrored exactly by the Lohn VK labels at x 312.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1019()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1019");
            static2.Text = "EK";
            static2.x = 236;
            static2.y = 30;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1020()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1020");
            static2.Text = "Auf.";
            static2.x = 236;
            static2.y = 44;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1021()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1021");
            static2.Text = "VK 1";
            static2.x = 236;
            static2.y = 58;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1022()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1022");
            static2.Text = "VK 2";
            static2.x = 236;
            static2.y = 72;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1023()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1023");
            static2.Text = "VK E";
            static2.x = 236;
            static2.y = 86;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        /// <summary>
        /// This column matches the Material VK column row for row, with x shifted by the 76-unit
        /// column step. Keep the two columns in step when adding or moving rows.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1024()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1024");
            static2.Text = "EK";
            static2.x = 312;
            static2.y = 30;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1025()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1025");
            static2.Text = "Auf.";
            static2.x = 312;
            static2.y = 44;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1026()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1026");
            static2.Text = "VK 1";
            static2.x = 312;
            static2.y = 58;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1027()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1027");
            static2.Text = "VK 2";
            static2.x = 312;
            static2.y = 72;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1028()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1028");
            static2.Text = "VK E";
            static2.x = 312;
            static2.y = 86;
            static2.cx = 26;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        /// <summary>
        /// This label is created before "Soll-Ek / 1" but sits below it, at y 86 against 72. The
        /// on-screen order comes only from the y values, not from the order in which controls are
        /// created.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1029()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1029");
            static2.Text = "Std.Meng.";
            static2.x = 84;
            static2.y = 86;
            static2.cx = 40;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1030()
        {
            IVbsStatic static2 = base.FORM.Create_IVbsStatic("C1030");
            static2.Text = "Soll-Ek / 1";
            static2.x = 84;
            static2.y = 72;
            static2.cx = 40;
            static2.cy = 8;
            static2.Visible = true;
            static2.Enabled = true;
            static2.InputType = craftsInputType.Static;
            return static2;
        }

        /// <summary>
        /// The unit input sits right of its label (8 + 26 = 34) and stops at 60, where the search
        /// button begins.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2001()
        {
            IVbsEdit edit = base.FORM.Create_IVbsEdit("C2001");
            edit.Text = "Einheit";
            edit.x = 34;
            edit.y = 14;
            edit.cx = 26;
            edit.cy = 12;
            edit.Visible = true;
            edit.Enabled = true;
            edit.TabStop = true;
            // The value is supplied through the source handler. Entered text is checked by the
            // validate handler, so a typed unit passes through the same check as one chosen with
            // the search button.
            edit.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1002_C2001);
            edit.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1002_C2001);
            return edit;
        }

        /// <summary>
        /// The search button fills the space from x 60 to 72 beside the unit input. Its right edge
        /// at 72 matches the combobox and pack-size inputs, so the column keeps one right margin
        /// inside the group box, which ends at 76.
        /// </summary>
        private IVbsIconButton Create_Page1002_IVbsIconButton_2002()
        {
            IVbsIconButton button = base.FORM.Create_IVbsIconButton("C2002");
            // For an icon button, Text holds the icon path, not a caption. The path is relative,
            // so the icon file is looked up relative to the working location.
            button.Text = @"..\icons\32search.ico";
            button.Tooltip = "Mengeneinheit auswählen";
            button.x = 60;
            button.y = 14;
            button.cx = 12;
            button.cy = 12;
            button.Visible = true;
            button.Enabled = true;
            // The button is left out of the tab order. Keyboard users move straight from the unit
            // input to the price unit and type the unit instead of opening the search.
            button.TabStop = false;
            button.OnClick += new __OnClickHandler__(this.OnClick_Page1002_C2002);
            return button;
        }

        /// <summary>
        /// The price unit combobox is 38 wide, so it ends at 72 like the button row above it.
        /// </summary>
        private IVbsCombobox Create_Page1002_IVbsCombobox_2003()
        {
            IVbsCombobox combobox = base.FORM.Create_IVbsCombobox("C2003");
            combobox.Text = "Preiseinheit";
            combobox.x = 34;
            combobox.y = 28;
            combobox.cx = 38;
            // A cy of 200 is far larger than the 12 used for the row inputs. It does not set the
            // row spacing, because the next input is still placed at y 42.
            combobox.cy = 200;
            combobox.Visible = true;
            combobox.Enabled = true;
            combobox.TabStop = true;
            combobox.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1002_C2003);
            // Changes to the price unit are reported through OnChange. Unlike the edits, this
            // control is not wired to a validate handler.
            combobox.OnChange += new __OnChangeHandler__(this.OnChange_Page1002_C2003);
            return combobox;
        }

        /// <summary>
        /// The pack-size input spans 34 to 72, the same width as the combobox above it, and sits on
        /// row 44.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2004()
        {
            IVbsEdit edit = base.FORM.Create_IVbsEdit("C2004");
            edit.Text = "Gebinde";
            edit.x = 34;
            edit.y = 42;
            edit.cx = 38;
            edit.cy = 12;
            edit.Visible = true;
            edit.Enabled = true;
            edit.TabStop = true;
            // The limit of 12 characters also has to hold the decimal separator and the 3 decimals
            // allowed below. For example, "12345678.123" uses all 12 characters.
            edit.TextLimit = 12;
            edit.Decimals = 3;
            edit.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1002_C2004);
            edit.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1002_C2004);
            return edit;
        }
    }
}
