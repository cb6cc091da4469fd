/*
 * Builds the controls of form page 1002: five captioned group boxes side by side, static labels in
 * each box, and the first input controls of the left box (an edit with a search button, a combobox
 * and a numeric edit). Each private factory asks base.FORM to create a control under a string id
 * such as "C1006", sets its text, position, size, visibility and enabled state, and returns it
 * without storing it anywhere. Positions follow one grid, so changing one control's x, y, cx or cy
 * usually means shifting its neighbours too. The input controls wire their events to handler
 * methods of this class whose names end in the control id.
 */
namespace dalririo.translated
{
    using craftsBase.Interfaces;
    using craftsBase.Modules;

    public partial class fm000068_code : CVbsFormModule, Ifm000068_code
    {
        /// <summary>
        /// Creates the leftmost group box; the other four boxes use the same y, cx and cy and
        /// differ only in id, caption and x.
        /// </summary>
        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1001()
        {
            IVbsGroupbox control = base.FORM.Create_IVbsGroupbox("C1001");
            control.Text = "Brutto EK";
            // The boxes step 76 to the right (2, 78, 154, 230, 306): with cx 74, box 1 spans 2 to
            // 76 and box 2 starts at 78, leaving a gap of 2 between boxes.
            control.x = 2;
            control.y = 2;
            control.cx = 74;
            // All five group boxes share this cy of -2, so a change here should be made to every
            // box to keep them alike.
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            return control;
        }

        /// <summary>
        /// Creates the first label of the left box; the labels below it in this box share its x and
        /// size and differ only in id, text and y.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1006()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1006");
            ctl.Text = "Einheit";
            // Labels sit 6 to the right of their box's left edge: 8 = 2 + 6 here, and likewise 84,
            // 160, 236 and 312 in the other four boxes.
            ctl.x = 8;
            // Label rows step 14 down the page: 16, 30, 44, 58, 72 and 86; a row's matching input
            // control sits 2 higher so the two line up.
            ctl.y = 16;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            // Labels set InputType to Static explicitly, while the group box factories leave
            // InputType untouched.
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1007()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1007");
            ctl.Text = "PE";
            ctl.x = 8;
            ctl.y = 30;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1008()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1008");
            ctl.Text = "Gebinde";
            ctl.x = 8;
            ctl.y = 44;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1009()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1009");
            ctl.Text = "Brutto";
            ctl.x = 8;
            ctl.y = 58;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1010()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1010");
            ctl.Text = "Rab.1";
            ctl.x = 8;
            ctl.y = 72;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1011()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1011");
            ctl.Text = "Rab.2";
            ctl.x = 8;
            ctl.y = 86;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// Second box, x 78 = 2 + 76, the next slot in the box grid.
        /// </summary>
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

        private IVbsStatic Create_Page1002_IVbsStatic_1012()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1012");
            ctl.Text = "Netto";
            ctl.x = 84;
            ctl.y = 16;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// Labels in the Netto box from this one on use cx 40 instead of 26, so they span 84 to 124
        /// and still end inside their box, which spans 78 to 152.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1013()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1013");
            ctl.Text = "N-Eisen";
            ctl.x = 84;
            ctl.y = 30;
            ctl.cx = 40;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1014()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1014");
            ctl.Text = "Zubehör";
            ctl.x = 84;
            ctl.y = 44;
            ctl.cx = 40;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1015()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1015");
            ctl.Text = "EK ges.";
            ctl.x = 84;
            ctl.y = 58;
            ctl.cx = 40;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1016()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1016");
            ctl.Text = "Minuten";
            ctl.x = 160;
            ctl.y = 16;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1017()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1017");
            ctl.Text = "EK/Std.";
            ctl.x = 160;
            ctl.y = 30;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// The Lohn EK box has labels at rows 16, 30 and 58 only; row 44 is left empty in this
        /// column.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1018()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1018");
            ctl.Text = "EK-Lohn";
            ctl.x = 160;
            ctl.y = 58;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// The Material VK box starts its labels at row 30, leaving row 16 free; its five labels
        /// run from 30 to 86.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1019()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1019");
            ctl.Text = "EK";
            ctl.x = 236;
            ctl.y = 30;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1020()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1020");
            ctl.Text = "Auf.";
            ctl.x = 236;
            ctl.y = 44;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1021()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1021");
            ctl.Text = "VK 1";
            ctl.x = 236;
            ctl.y = 58;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1022()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1022");
            ctl.Text = "VK 2";
            ctl.x = 236;
            ctl.y = 72;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1023()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1023");
            ctl.Text = "VK E";
            ctl.x = 236;
            ctl.y = 86;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// Labels 1024 to 1028 repeat the texts and rows of 1019 to 1023, shifted right by exactly
        /// 76 into the Lohn VK box, so a layout change to one column should be mirrored in the
        /// other.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1024()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1024");
            ctl.Text = "EK";
            ctl.x = 312;
            ctl.y = 30;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1025()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1025");
            ctl.Text = "Auf.";
            ctl.x = 312;
            ctl.y = 44;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1026()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1026");
            ctl.Text = "VK 1";
            ctl.x = 312;
            ctl.y = 58;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1027()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1027");
            ctl.Text = "VK 2";
            ctl.x = 312;
            ctl.y = 72;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1028()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1028");
            ctl.Text = "VK E";
            ctl.x = 312;
            ctl.y = 86;
            ctl.cx = 26;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// This label sits at row 86, below label 1030 at row 72, even though its factory comes
        /// first; the order of the factories does not follow the on-screen order.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1029()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1029");
            ctl.Text = "Std.Meng.";
            ctl.x = 84;
            ctl.y = 86;
            ctl.cx = 40;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1002_IVbsStatic_1030()
        {
            IVbsStatic ctl = base.FORM.Create_IVbsStatic("C1030");
            ctl.Text = "Soll-Ek / 1";
            ctl.x = 84;
            ctl.y = 72;
            ctl.cx = 40;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// Creates the input edit beside the "Einheit" label; its value is supplied and checked
        /// through the bound handlers rather than set here.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2001()
        {
            IVbsEdit edit = base.FORM.Create_IVbsEdit("C2001");
            edit.Text = "Einheit";
            // x 34 = label x 8 + label cx 26, so the edit starts exactly where the label ends.
            edit.x = 34;
            // y 14 with cy 12 spans 14 to 26, while the label spans 16 to 24; both are centred on
            // 20, which is why inputs sit 2 above their label row.
            edit.y = 14;
            edit.cx = 26;
            edit.cy = 12;
            edit.Visible = true;
            edit.Enabled = true;
            edit.TabStop = true;
            // Both handlers are subscribed on the freshly created control, so each call of this
            // factory wires its own control; the handler names repeat the page and the id C2001.
            edit.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1002_C2001);
            edit.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1002_C2001);
            return edit;
        }

        /// <summary>
        /// Creates the small search button to the right of the C2001 edit; clicking it raises
        /// OnClick_Page1002_C2002.
        /// </summary>
        private IVbsIconButton Create_Page1002_IVbsIconButton_2002()
        {
            IVbsIconButton button = base.FORM.Create_IVbsIconButton("C2002");
            // For this icon button, Text holds a relative path to an icon file instead of a
            // caption; the path is resolved relative to the working location, so moving the icons
            // folder breaks it.
            button.Text = @"..\icons\32search.ico";
            button.Tooltip = "Mengeneinheit auswählen";
            // x 60 = edit x 34 + edit cx 26, so the button touches the edit, and with cx 12 its
            // right edge is at 72.
            button.x = 60;
            button.y = 14;
            button.cx = 12;
            button.cy = 12;
            button.Visible = true;
            button.Enabled = true;
            // TabStop is false, so keyboard tabbing passes over this button and it is reached by
            // clicking.
            button.TabStop = false;
            button.OnClick += new __OnClickHandler__(this.OnClick_Page1002_C2002);
            return button;
        }

        /// <summary>
        /// Creates the combobox in the second row, aligned with the "PE" label at row 30 by the
        /// usual 2 offset (28).
        /// </summary>
        private IVbsCombobox Create_Page1002_IVbsCombobox_2003()
        {
            IVbsCombobox combobox = base.FORM.Create_IVbsCombobox("C2003");
            combobox.Text = "Preiseinheit";
            combobox.x = 34;
            combobox.y = 28;
            // cx 38 makes it span 34 to 72, ending at the same right edge as the edit-plus-button
            // pair in the row above.
            combobox.cx = 38;
            // cy 200 is far larger than the 12 used by the other input controls in this file; it
            // is set only on the combobox.
            combobox.cy = 200;
            combobox.Visible = true;
            combobox.Enabled = true;
            combobox.TabStop = true;
            combobox.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1002_C2003);
            // Unlike the edits, the combobox is wired to OnChange rather than OnValidate2, so its
            // handler is named OnChange_Page1002_C2003.
            combobox.OnChange += new __OnChangeHandler__(this.OnChange_Page1002_C2003);
            return combobox;
        }

        /// <summary>
        /// Creates the numeric edit in the third row, at y 42 beside the "Gebinde" label at 44,
        /// spanning 34 to 72 like the combobox above it.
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
            // TextLimit 12 and Decimals 3 are set only on this edit; C2001 keeps the defaults of
            // its factory call, so those limits apply here alone.
            edit.TextLimit = 12;
            edit.Decimals = 3;
            edit.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1002_C2004);
            // Source and validation handlers follow the same naming as C2001, ending in this
            // control's id C2004.
            edit.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1002_C2004);
            return edit;
        }
    }
}
