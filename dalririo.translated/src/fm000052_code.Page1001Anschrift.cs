/*
 * Builds the controls of one form page: static labels, a group box, edit fields and icon buttons.
 * Each private factory method asks FORM for a control under a fixed id, sets its caption or icon,
 * position, size, visibility and enabled state, attaches that control's own handlers, and returns
 * it. The labels and edits form a left column at x 8 to 176 and a right column starting at x 190,
 * in rows 14 units apart. The methods run top to bottom by position on the page, not by id number.
 */
using craftsBase;
using craftsBase.Modules;
using craftsMgt;
using saXmlHtmlParser;

using bcl = craftsBase.Interfaces;
using craftsBase.Interfaces;

namespace dalririo.translated
{
    public partial class fm000052_code : CVbsFormModule, Ifm000052_code
    {
        /// <summary>
        /// Labels are 8 high and drawn 2 below their edit's y, while edits are 12 high. So a label
        /// at y 16 spans 16 to 24, centred inside the edit span 14 to 26.
        /// </summary>
        private IVbsStatic Create_Page1001_IVbsStatic_1003()
        {
            IVbsStatic obj = FORM.Create_IVbsStatic("C1003");
            obj.Text = "Anrede";
            obj.x = 8;
            obj.y = 16;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }
        /// <summary>
        /// The label at x 96 sits in the gap between the Anrede edit (40 to 90) and the Vorname
        /// edit starting at x 126, so both fields share one row.
        /// </summary>
        private IVbsStatic Create_Page1001_IVbsStatic_1004()
        {
            IVbsStatic obj = FORM.Create_IVbsStatic("C1004");
            obj.Text = "Vorname";
            obj.x = 96;
            obj.y = 16;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }
        private IVbsStatic Create_Page1001_IVbsStatic_1005()
        {
            IVbsStatic obj = FORM.Create_IVbsStatic("C1005");
            obj.Text = "Name-1";
            // The left-column labels step down by 14 per row (16, 30, 44, 58, 72, 86), matching
            // the edits' y values 14, 28, 42, 56, 70, 84.
            obj.x = 8;
            obj.y = 30;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }
        private IVbsStatic Create_Page1001_IVbsStatic_1006()
        {
            IVbsStatic obj = FORM.Create_IVbsStatic("C1006");
            obj.Text = "Name-2";
            obj.x = 8;
            obj.y = 44;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }
        /// <summary>
        /// Id C1015 comes between C1006 and C1007 in position, so ids cannot be used to infer the
        /// vertical order of controls.
        /// </summary>
        private IVbsStatic Create_Page1001_IVbsStatic_1015()
        {
            IVbsStatic obj = FORM.Create_IVbsStatic("C1015");
            obj.Text = "zu Händen";
            obj.x = 8;
            obj.y = 58;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }
        private IVbsStatic Create_Page1001_IVbsStatic_1007()
        {
            IVbsStatic obj = FORM.Create_IVbsStatic("C1007");
            obj.Text = "Straße";
            obj.x = 8;
            obj.y = 72;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }
        /// <summary>
        /// C1002 labels the last row. It covers both the postcode edit and the town edit that share
        /// that row.
        /// </summary>
        private IVbsStatic Create_Page1001_IVbsStatic_1002()
        {
            IVbsStatic obj = FORM.Create_IVbsStatic("C1002");
            obj.Text = "PLZ + Ort";
            obj.x = 8;
            obj.y = 86;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1008()
        {
            // The group box starts at x 184, just right of the left column, whose widest controls
            // end at x 176. Its negative cx and cy are passed through unchanged.
            IVbsGroupbox obj = FORM.Create_IVbsGroupbox("C1008");
            obj.Text = "Verbindungen";
            obj.x = 184;
            obj.y = 2;
            obj.cx = -2;
            obj.cy = -2;
            obj.Visible = true;
            obj.Enabled = true;
            return obj;
        }
        private IVbsStatic Create_Page1001_IVbsStatic_1009()
        {
            IVbsStatic obj = FORM.Create_IVbsStatic("C1009");
            obj.Text = "Homepage";
            // Right-column labels use x 190 with the same 14-unit row spacing as the left column.
            // Their edits start at x 232.
            obj.x = 190;
            obj.y = 16;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }
        private IVbsStatic Create_Page1001_IVbsStatic_1011()
        {
            IVbsStatic obj = FORM.Create_IVbsStatic("C1011");
            obj.Text = "Telefon";
            obj.x = 190;
            obj.y = 30;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }
        private IVbsStatic Create_Page1001_IVbsStatic_1012()
        {
            IVbsStatic obj = FORM.Create_IVbsStatic("C1012");
            obj.Text = "Telefon 2";
            obj.x = 190;
            obj.y = 44;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }
        private IVbsStatic Create_Page1001_IVbsStatic_1013()
        {
            IVbsStatic obj = FORM.Create_IVbsStatic("C1013");
            obj.Text = "Telefon 3";
            obj.x = 190;
            obj.y = 58;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }
        private IVbsStatic Create_Page1001_IVbsStatic_1014()
        {
            IVbsStatic obj = FORM.Create_IVbsStatic("C1014");
            obj.Text = "Faxnummer";
            obj.x = 190;
            obj.y = 72;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }
        private IVbsStatic Create_Page1001_IVbsStatic_1010()
        {
            IVbsStatic obj = FORM.Create_IVbsStatic("C1010");
            obj.Text = "BT-58 (E-Mail)";
            obj.x = 190;
            obj.y = 86;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }
        /// <summary>
        /// Besides C2001, this is the only edit that subscribes OnSetFocus and OnKillFocus. Other
        /// edits get only source and validation handlers, plus OnProperties on C2011 and C2015.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2002()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2002");
            obj.Text = "Anrede";
            obj.x = 40;
            obj.y = 14;
            obj.cx = 50;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            // 40 is the common limit for the text edits here. The postcode edit uses 8, the
            // homepage 80 and Tel1Kurz 20, while C2011 sets no limit.
            obj.TextLimit = 40;
            // Each handler is bound to the control object created in this call. A second call
            // creates a new control with its own subscriptions instead of adding duplicates to the
            // first one.
            obj.OnGetSource += Source_Page1001_C2002;
            obj.OnSetFocus += OnSetFocus_Page1001_C2002;
            obj.OnKillFocus += OnKillFocus_Page1001_C2002;
            obj.OnValidate2 += OnValidate_Page1001_C2002;
            return obj;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2003()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2003");
            obj.Text = "Vorname";
            // 126 plus width 50 ends at x 176, the same right edge as the full-width Name edits
            // (40 + 136).
            obj.x = 126;
            obj.y = 14;
            obj.cx = 50;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TextLimit = 40;
            obj.OnGetSource += Source_Page1001_C2003;
            obj.OnValidate2 += OnValidate_Page1001_C2003;
            return obj;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2004()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2004");
            // For edits, Text is set to a short field-like word such as Name1 rather than to the
            // neighbouring label's caption.
            obj.Text = "Name1";
            obj.x = 40;
            obj.y = 28;
            obj.cx = 136;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TextLimit = 40;
            obj.OnGetSource += Source_Page1001_C2004;
            obj.OnValidate2 += OnValidate_Page1001_C2004;
            return obj;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2005()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2005");
            obj.Text = "Name2";
            obj.x = 40;
            obj.y = 42;
            obj.cx = 136;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TextLimit = 40;
            obj.OnGetSource += Source_Page1001_C2005;
            obj.OnValidate2 += OnValidate_Page1001_C2005;
            return obj;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2019()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2019");
            obj.Text = "ZuHaenden";
            obj.x = 40;
            obj.y = 56;
            obj.cx = 136;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TextLimit = 40;
            obj.OnGetSource += Source_Page1001_C2019;
            obj.OnValidate2 += OnValidate_Page1001_C2019;
            return obj;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2006()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2006");
            obj.Text = "Strasse";
            obj.x = 40;
            obj.y = 70;
            // The street edit is narrowed to 122 so that 40 + 122 = 162 leaves a 2-unit gap before
            // the route button at 164, which ends at 176 like the other rows.
            obj.cx = 122;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TextLimit = 40;
            obj.OnGetSource += Source_Page1001_C2006;
            obj.OnValidate2 += OnValidate_Page1001_C2006;
            return obj;
        }
        private IVbsIconButton Create_Page1001_IVbsIconButton_2020()
        {
            IVbsIconButton obj = FORM.Create_IVbsIconButton("C2020");
            // For icon buttons, Text carries a relative icon path instead of a caption. This
            // button is the only one on the page that also sets a Tooltip.
            obj.Text = "..\\icons\\32lkw.ico";
            obj.Tooltip = "Routenplaner aufrufen";
            obj.x = 164;
            obj.y = 70;
            obj.cx = 12;
            obj.cy = 12;
            obj.Visible = true;
            // The button has no OnGetEnabled handler, so this enabled flag is the only enabled
            // setting it gets here. The same holds for C2023.
            obj.Enabled = true;
            obj.TabStop = false;
            // TabStop is false here, as on C2024 and C2027. Only C2023 and C2022 among the icon
            // buttons can be reached with the tab key.
            obj.OnClick += OnClick_Page1001_C2020;
            return obj;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2001()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2001");
            obj.Text = "Plz";
            obj.x = 40;
            obj.y = 84;
            // Width 30 puts the postcode edit at 40 to 70. The search button then fills 72 to 84
            // and the town edit 86 to 176, each separated by 2 units.
            obj.cx = 30;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            // A limit of 8 keeps the postcode much shorter than the other address fields.
            obj.TextLimit = 8;
            obj.OnGetSource += Source_Page1001_C2001;
            obj.OnSetFocus += OnSetFocus_Page1001_C2001;
            obj.OnKillFocus += OnKillFocus_Page1001_C2001;
            obj.OnValidate2 += OnValidate_Page1001_C2001;
            return obj;
        }
        private IVbsIconButton Create_Page1001_IVbsIconButton_2023()
        {
            IVbsIconButton obj = FORM.Create_IVbsIconButton("C2023");
            obj.Text = "..\\icons\\32search.ico";
            obj.x = 72;
            // The search button is placed at y 83, one unit above its row's edits at 84. The route
            // button, by contrast, uses the same y 70 as its edit.
            obj.y = 83;
            obj.cx = 12;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.OnClick += OnClick_Page1001_C2023;
            return obj;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2007()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2007");
            obj.Text = "Ort";
            obj.x = 86;
            obj.y = 84;
            obj.cx = 90;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TextLimit = 40;
            obj.OnGetSource += Source_Page1001_C2007;
            obj.OnValidate2 += OnValidate_Page1001_C2007;
            return obj;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2008()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2008");
            obj.Text = "Homepage";
            obj.x = 232;
            obj.y = 14;
            // The negative width is stored as given, like C2015's cx and the group box's cx and
            // cy.
            obj.cx = -22;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TextLimit = 80;
            obj.OnGetSource += Source_Page1001_C2008;
            obj.OnValidate2 += OnValidate_Page1001_C2008;
            return obj;
        }
        private IVbsIconButton Create_Page1001_IVbsIconButton_2022()
        {
            IVbsIconButton obj = FORM.Create_IVbsIconButton("C2022");
            obj.Text = "..\\icons\\32downl.ico";
            // A negative x is stored as given, as with C2027.
            obj.x = -20;
            obj.y = 14;
            obj.cx = 12;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            // Enabled is set to true above, and an OnGetEnabled handler is also attached. The
            // button's enabled state can therefore also depend on Enable_Page1001_C2022.
            obj.OnGetEnabled += Enable_Page1001_C2022;
            obj.OnClick += OnClick_Page1001_C2022;
            return obj;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2011()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2011");
            obj.Text = "Telefon 1";
            obj.x = 232;
            obj.y = 28;
            // Width 62 makes the first phone edit span 232 to 294. The phone button follows at 296
            // to 308 and the Tel1Kurz edit at 310.
            obj.cx = 62;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.OnGetSource += Source_Page1001_C2011;
            obj.OnValidate2 += OnValidate_Page1001_C2011;
            // OnProperties is subscribed only here and on C2015, the two edits in this phone row.
            obj.OnProperties += OnProperties_Page1001_C2011;
            return obj;
        }
        private IVbsIconButton Create_Page1001_IVbsIconButton_2024()
        {
            IVbsIconButton obj = FORM.Create_IVbsIconButton("C2024");
            obj.Text = "..\\icons\\32phone.ico";
            obj.x = 296;
            obj.y = 28;
            obj.cx = 12;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            // Like C2022 and C2027, this button combines Enabled = true with an OnGetEnabled
            // handler of its own.
            obj.OnGetEnabled += Enable_Page1001_C2024;
            obj.OnClick += OnClick_Page1001_C2024;
            return obj;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2015()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2015");
            obj.Text = "Tel1Kurz";
            obj.x = 310;
            obj.y = 28;
            obj.cx = -22;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            // Tel1Kurz is limited to 20 characters, half the 40 used by most text edits on this
            // page.
            obj.TextLimit = 20;
            obj.OnGetSource += Source_Page1001_C2015;
            obj.OnValidate2 += OnValidate_Page1001_C2015;
            obj.OnProperties += OnProperties_Page1001_C2015;
            return obj;
        }
        private IVbsIconButton Create_Page1001_IVbsIconButton_2027()
        {
            IVbsIconButton obj = FORM.Create_IVbsIconButton("C2027");
            // This button uses the same phone icon as C2024 but has its own enable and click
            // handlers. The two buttons are therefore wired separately, though they look alike.
            obj.Text = "..\\icons\\32phone.ico";
            obj.x = -20;
            obj.y = 28;
            obj.cx = 12;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.OnGetEnabled += Enable_Page1001_C2027;
            obj.OnClick += OnClick_Page1001_C2027;
            return obj;
        }
    }
}
