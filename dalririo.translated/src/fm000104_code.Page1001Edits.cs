/*
 * Builds the controls of page 1001 of the form: text labels, edit fields, icon buttons and
 * checkboxes, each made by its own private factory method through FORM under a fixed control id
 * such as "C2001". Each factory sets the text, position (x, y) and size (cx, cy), makes the
 * control visible and enabled, and returns it to its caller. Edit fields take their data through
 * an OnGetSource handler named after their id and check input through OnValidate2. Checkboxes also
 * use OnGetSource, and buttons and checkboxes react through OnClick. The layout is a grid: labels
 * sit at x = 8 or 158, fields at x = 80 or 230, and rows are 14 units apart.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;
using System.Runtime.InteropServices;
using System;

namespace dalririo.translated
{
    public partial class fm000104_code : CVbsFormModule , Ifm000104_code
    {
        /// <summary>
        /// Label for the row at y = 142. With cy = 8 it spans 142 to 150, which keeps it inside the
        /// 12-high edit C2014 placed at y = 140 (140 to 152). Its 68-wide span from x = 8 ends at
        /// 76, leaving a 4-unit gap before the field column at x = 80.
        /// </summary>
        private IVbsStatic Create_Page1001_IVbsStatic_1014()
        {
            var ctrl = FORM.Create_IVbsStatic("C1014");
            ctrl.Text = "7217:";
            ctrl.x = 8;
            ctrl.y = 142;
            ctrl.cx = 68;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            // Every label on this page uses Static, the same input type for the whole page.
            ctrl.InputType = craftsInputType.Static;
            return ctrl;
        }

        /// <summary>
        /// Keeps the same 2-unit downward offset as the other labels: y = 156 lines up with edit
        /// C2024 at y = 154.
        /// </summary>
        private IVbsStatic Create_Page1001_IVbsStatic_1015()
        {
            var ctrl = FORM.Create_IVbsStatic("C1015");
            ctrl.Text = "5340: Lokaler Profilpfad";
            ctrl.x = 8;
            ctrl.y = 156;
            ctrl.cx = 68;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsInputType.Static;
            return ctrl;
        }

        /// <summary>
        /// Labels in this column step by 14 (142, 156, 170, 184, 198), matching the 14-unit step of
        /// the edit fields at x = 80.
        /// </summary>
        private IVbsStatic Create_Page1001_IVbsStatic_1016()
        {
            var ctrl = FORM.Create_IVbsStatic("C1016");
            ctrl.Text = "5341: Profildateiname";
            ctrl.x = 8;
            ctrl.y = 170;
            ctrl.cx = 68;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsInputType.Static;
            return ctrl;
        }

        /// <summary>
        /// y = 184 pairs with edit C2026 at y = 182, which is narrower than the fields above
        /// because a search button shares its row.
        /// </summary>
        private IVbsStatic Create_Page1001_IVbsStatic_1017()
        {
            var ctrl = FORM.Create_IVbsStatic("C1017");
            ctrl.Text = "5348: Std. Positionstext";
            ctrl.x = 8;
            ctrl.y = 184;
            ctrl.cx = 68;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsInputType.Static;
            return ctrl;
        }

        /// <summary>
        /// Last label of the left column; y = 198 pairs with edit C2027 at y = 196.
        /// </summary>
        private IVbsStatic Create_Page1001_IVbsStatic_1018()
        {
            var ctrl = FORM.Create_IVbsStatic("C1018");
            ctrl.Text = "5349: Std. Pakettext";
            ctrl.x = 8;
            ctrl.y = 198;
            ctrl.cx = 68;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsInputType.Static;
            return ctrl;
        }

        /// <summary>
        /// Heads the second column. x = 158 plus width 68 ends at 226, four units before edit C2006
        /// at x = 230, and y = 16 is again 2 below that edit's y = 14.
        /// </summary>
        private IVbsStatic Create_Page1001_IVbsStatic_1006()
        {
            var ctrl = FORM.Create_IVbsStatic("C1006");
            ctrl.Text = "Belegtage aktuell";
            ctrl.x = 158;
            ctrl.y = 16;
            ctrl.cx = 68;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsInputType.Static;
            return ctrl;
        }

        /// <summary>
        /// Narrower than the other labels (cx = 40), so it spans x 158 to 198 and leaves a wider
        /// gap before edit C2008 at x = 230. y = 44 pairs with that edit's y = 42.
        /// </summary>
        private IVbsStatic Create_Page1001_IVbsStatic_1008()
        {
            var ctrl = FORM.Create_IVbsStatic("C1008");
            ctrl.Text = "Mindest EP";
            ctrl.x = 158;
            ctrl.y = 44;
            ctrl.cx = 40;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.InputType = craftsInputType.Static;
            return ctrl;
        }

        /// <summary>
        /// Unlike the other edits, this one sets no TextLimit, uses BackColor 0xC0C0C0 instead of
        /// 0xA0C8FF, and also wires OnProperties. The three edits with OnProperties (C2001, C2026,
        /// C2027) are the ones with a search icon button beside them.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2001()
        {
            var ctrl = FORM.Create_IVbsEdit("C2001");
            ctrl.Text = "Waehrung";
            ctrl.x = 80;
            ctrl.y = 14;
            ctrl.cx = 30;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.BackColor = 0xC0C0C0;
            ctrl.OnGetSource += Source_Page1001_C2001;
            ctrl.OnValidate2 += OnValidate_Page1001_C2001;
            ctrl.OnProperties += OnProperties_Page1001_C2001;
            return ctrl;
        }

        /// <summary>
        /// Search button for C2001. The edit ends at x = 80 + 30 = 110, so x = 112 leaves a 2-unit
        /// gap, and the 12 by 12 size matches the edit's height. Text holds a relative icon path
        /// rather than a caption.
        /// </summary>
        private IVbsIconButton Create_Page1001_IVbsIconButton_2005()
        {
            var ctrl = FORM.Create_IVbsIconButton("C2005");
            ctrl.Text = @"..\icons\32search.ico";
            ctrl.x = 112;
            ctrl.y = 14;
            ctrl.cx = 12;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            // TabStop false keeps the button out of the tab order, so tabbing moves between the
            // fields around it.
            ctrl.TabStop = false;
            ctrl.OnClick += OnClick_Page1001_C2005;
            return ctrl;
        }

        /// <summary>
        /// First of three edits built the same way except for id, Text and y (28, 42, 56).
        /// TextLimit 5 caps the entry at five characters, and Decimals is 2 for all three.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2002()
        {
            var ctrl = FORM.Create_IVbsEdit("C2002");
            ctrl.Text = "Mwst 1";
            ctrl.x = 80;
            ctrl.y = 28;
            ctrl.cx = 30;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 5;
            ctrl.Decimals = 2;
            ctrl.BackColor = 0xA0C8FF;
            ctrl.OnGetSource += Source_Page1001_C2002;
            ctrl.OnValidate2 += OnValidate_Page1001_C2002;
            return ctrl;
        }

        /// <summary>
        /// Same settings as C2002, one row lower at y = 42.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2003()
        {
            var ctrl = FORM.Create_IVbsEdit("C2003");
            ctrl.Text = "Mwst 2";
            ctrl.x = 80;
            ctrl.y = 42;
            ctrl.cx = 30;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 5;
            ctrl.Decimals = 2;
            ctrl.BackColor = 0xA0C8FF;
            ctrl.OnGetSource += Source_Page1001_C2003;
            ctrl.OnValidate2 += OnValidate_Page1001_C2003;
            return ctrl;
        }

        /// <summary>
        /// Same settings as C2002 and C2003, at y = 56.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2004()
        {
            var ctrl = FORM.Create_IVbsEdit("C2004");
            ctrl.Text = "Mwst 3";
            ctrl.x = 80;
            ctrl.y = 56;
            ctrl.cx = 30;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 5;
            ctrl.Decimals = 2;
            ctrl.BackColor = 0xA0C8FF;
            ctrl.OnGetSource += Source_Page1001_C2004;
            ctrl.OnValidate2 += OnValidate_Page1001_C2004;
            return ctrl;
        }

        /// <summary>
        /// TextLimit 2 caps this entry at two characters; C2013 uses the same limit.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2012()
        {
            var ctrl = FORM.Create_IVbsEdit("C2012");
            ctrl.Text = "EGru1";
            ctrl.x = 80;
            ctrl.y = 70;
            ctrl.cx = 30;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 2;
            ctrl.BackColor = 0xA0C8FF;
            ctrl.OnGetSource += Source_Page1001_C2012;
            ctrl.OnValidate2 += OnValidate_Page1001_C2012;
            return ctrl;
        }

        /// <summary>
        /// Wide text field. cx = 140 from x = 80 ends at 220, the right edge shared by the other
        /// wide fields and by the search buttons at x = 208 (208 + 12 = 220). TextLimit is 50.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2010()
        {
            var ctrl = FORM.Create_IVbsEdit("C2010");
            ctrl.Text = "Text Mwst 1";
            ctrl.x = 80;
            ctrl.y = 84;
            ctrl.cx = 140;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 50;
            ctrl.BackColor = 0xA0C8FF;
            ctrl.OnGetSource += Source_Page1001_C2010;
            ctrl.OnValidate2 += OnValidate_Page1001_C2010;
            return ctrl;
        }

        /// <summary>
        /// Same width and limit as C2010, one row below at y = 98.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2011()
        {
            var ctrl = FORM.Create_IVbsEdit("C2011");
            ctrl.Text = "Text Mwst 2";
            ctrl.x = 80;
            ctrl.y = 98;
            ctrl.cx = 140;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 50;
            ctrl.BackColor = 0xA0C8FF;
            ctrl.OnGetSource += Source_Page1001_C2011;
            ctrl.OnValidate2 += OnValidate_Page1001_C2011;
            return ctrl;
        }

        /// <summary>
        /// Two-character field like C2012, at y = 112 between the two groups of wide text fields.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2013()
        {
            var ctrl = FORM.Create_IVbsEdit("C2013");
            ctrl.Text = "EGru31";
            ctrl.x = 80;
            ctrl.y = 112;
            ctrl.cx = 30;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 2;
            ctrl.BackColor = 0xA0C8FF;
            ctrl.OnGetSource += Source_Page1001_C2013;
            ctrl.OnValidate2 += OnValidate_Page1001_C2013;
            return ctrl;
        }

        /// <summary>
        /// Wide 50-character field at y = 126; label C1014 at y = 142 belongs to the row below, not
        /// to this one.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2014()
        {
            var ctrl = FORM.Create_IVbsEdit("C2014");
            ctrl.Text = "Text 13b 1";
            ctrl.x = 80;
            ctrl.y = 126;
            ctrl.cx = 140;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 50;
            ctrl.BackColor = 0xA0C8FF;
            ctrl.OnGetSource += Source_Page1001_C2014;
            ctrl.OnValidate2 += OnValidate_Page1001_C2014;
            return ctrl;
        }

        /// <summary>
        /// Same layout as C2014, at y = 140, where label C1014 sits 2 units lower.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2015()
        {
            var ctrl = FORM.Create_IVbsEdit("C2015");
            ctrl.Text = "Text 13b 2";
            ctrl.x = 80;
            ctrl.y = 140;
            ctrl.cx = 140;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 50;
            ctrl.BackColor = 0xA0C8FF;
            ctrl.OnGetSource += Source_Page1001_C2015;
            ctrl.OnValidate2 += OnValidate_Page1001_C2015;
            return ctrl;
        }

        /// <summary>
        /// From here on the edits assign no BackColor, unlike the fields above that set 0xA0C8FF or
        /// 0xC0C0C0.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2024()
        {
            var ctrl = FORM.Create_IVbsEdit("C2024");
            ctrl.Text = "Lokaler Profilpfad";
            ctrl.x = 80;
            ctrl.y = 154;
            ctrl.cx = 140;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 50;
            ctrl.OnGetSource += Source_Page1001_C2024;
            ctrl.OnValidate2 += OnValidate_Page1001_C2024;
            return ctrl;
        }

        /// <summary>
        /// Same width and 50-character limit as C2024, at y = 168 beside label C1016.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2025()
        {
            var ctrl = FORM.Create_IVbsEdit("C2025");
            ctrl.Text = "Profildatei";
            ctrl.x = 80;
            ctrl.y = 168;
            ctrl.cx = 140;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 50;
            ctrl.OnGetSource += Source_Page1001_C2025;
            ctrl.OnValidate2 += OnValidate_Page1001_C2025;
            return ctrl;
        }

        /// <summary>
        /// Narrowed to cx = 126, so 80 + 126 = 206 leaves 2 units before the search button C2028 at
        /// x = 208. TextLimit drops to 20 here and for C2027.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2026()
        {
            var ctrl = FORM.Create_IVbsEdit("C2026");
            ctrl.Text = "Std. Pos. Text";
            ctrl.x = 80;
            ctrl.y = 182;
            ctrl.cx = 126;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 20;
            ctrl.OnGetSource += Source_Page1001_C2026;
            ctrl.OnValidate2 += OnValidate_Page1001_C2026;
            ctrl.OnProperties += OnProperties_Page1001_C2026;
            return ctrl;
        }

        /// <summary>
        /// Button for the C2026 row (y = 182). Clicks go to OnClick_Page1001_C2028, which is
        /// separate from the edit's own OnProperties handler.
        /// </summary>
        private IVbsIconButton Create_Page1001_IVbsIconButton_2028()
        {
            var ctrl = FORM.Create_IVbsIconButton("C2028");
            ctrl.Text = @"..\icons\32search.ico";
            ctrl.x = 208;
            ctrl.y = 182;
            ctrl.cx = 12;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = false;
            ctrl.OnClick += OnClick_Page1001_C2028;
            return ctrl;
        }

        /// <summary>
        /// Mirrors C2026 one row lower: cx = 126, TextLimit 20, and OnProperties wired, with button
        /// C2029 beside it.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2027()
        {
            var ctrl = FORM.Create_IVbsEdit("C2027");
            ctrl.Text = "Std. Paket Text";
            ctrl.x = 80;
            ctrl.y = 196;
            ctrl.cx = 126;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 20;
            ctrl.OnGetSource += Source_Page1001_C2027;
            ctrl.OnValidate2 += OnValidate_Page1001_C2027;
            ctrl.OnProperties += OnProperties_Page1001_C2027;
            return ctrl;
        }

        /// <summary>
        /// Same placement rule as C2028: x = 208, 2 units past the edit's right edge at 206, on row
        /// y = 196.
        /// </summary>
        private IVbsIconButton Create_Page1001_IVbsIconButton_2029()
        {
            var ctrl = FORM.Create_IVbsIconButton("C2029");
            ctrl.Text = @"..\icons\32search.ico";
            ctrl.x = 208;
            ctrl.y = 196;
            ctrl.cx = 12;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = false;
            ctrl.OnClick += OnClick_Page1001_C2029;
            return ctrl;
        }

        /// <summary>
        /// Second-column edit at x = 230. It sets neither TextLimit nor Decimals, unlike C2008
        /// below it.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2006()
        {
            var ctrl = FORM.Create_IVbsEdit("C2006");
            ctrl.Text = "Tage aktuell";
            ctrl.x = 230;
            ctrl.y = 14;
            ctrl.cx = 30;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.OnGetSource += Source_Page1001_C2006;
            ctrl.OnValidate2 += OnValidate_Page1001_C2006;
            return ctrl;
        }

        /// <summary>
        /// TextLimit 7 with Decimals 2. y = 42 skips the row at 28, so the two edits in this column
        /// sit 28 units apart, and label C1008 at y = 44 matches this row.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2008()
        {
            var ctrl = FORM.Create_IVbsEdit("C2008");
            ctrl.Text = "Mindest EP";
            ctrl.x = 230;
            ctrl.y = 42;
            ctrl.cx = 30;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 7;
            ctrl.Decimals = 2;
            ctrl.OnGetSource += Source_Page1001_C2008;
            ctrl.OnValidate2 += OnValidate_Page1001_C2008;
            return ctrl;
        }

        /// <summary>
        /// Checkboxes get no OnValidate2 and are wired only to OnGetSource and OnClick. The three
        /// boxes share x = 7 and width 213 (ending at 220, like the wide fields) and stack at y =
        /// -78, -70 and -62. The step of 8 equals their height cy = 8, so the rows touch without a
        /// gap, and the negative y values place them above y = 0 in page coordinates.
        /// </summary>
        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2016()
        {
            var ctrl = FORM.Create_IVbsCheckbox("C2016");
            ctrl.Text = "7055: Belege niemals zu Material- oder Lieferschein verarbeiten";
            ctrl.x = 7;
            ctrl.y = -78;
            ctrl.cx = 213;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.OnGetSource += Source_Page1001_C2016;
            ctrl.OnClick += OnClick_Page1001_C2016;
            return ctrl;
        }

        /// <summary>
        /// Second box of the stack at y = -70, directly under C2016 because -78 + 8 = -70.
        /// </summary>
        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2017()
        {
            var ctrl = FORM.Create_IVbsCheckbox("C2017");
            ctrl.Text = "7056: Belege niemals zu Reservebelg verarbeiten";
            ctrl.x = 7;
            ctrl.y = -70;
            ctrl.cx = 213;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.OnGetSource += Source_Page1001_C2017;
            ctrl.OnClick += OnClick_Page1001_C2017;
            return ctrl;
        }

        /// <summary>
        /// Third box at y = -62; its bottom edge at -62 + 8 = -54 ends the stack.
        /// </summary>
        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2018()
        {
            var ctrl = FORM.Create_IVbsCheckbox("C2018");
            ctrl.Text = "7057: Belege niemals zu Teil- oder Schlussrechnung verarbeiten";
            ctrl.x = 7;
            ctrl.y = -62;
            ctrl.cx = 213;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.OnGetSource += Source_Page1001_C2018;
            ctrl.OnClick += OnClick_Page1001_C2018;
            return ctrl;
        }
    }
}
