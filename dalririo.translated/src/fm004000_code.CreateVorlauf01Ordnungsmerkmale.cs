/*
 * Builds the controls of one form area. Each factory method asks FORM for a checkbox or edit under
 * a fixed id, places it by x, y, cx and cy, and sets its visibility, enabled state, tab order and
 * input length. It then subscribes the handlers that supply its value, enabled state and
 * validation, plus a click or properties action for two of the controls. The methods share no
 * state beyond FORM and the handler methods they wire, and none calls another. The layout has a
 * top row at y 84 to 86, a left column of edits at x 50, and a reference block of text, date and
 * number fields at x 200 and 284.
 */
using craftsBase.Interfaces;
using craftsBase;

namespace dalririo.translated
{
    public partial class fm004000_code
    {
        /// <summary>
        /// Creates the only checkbox here and the only control given an OnClick handler. Its y of
        /// 86 with height 8 puts its vertical center at 90, matching the edit C2018 at y 84 with
        /// height 12 (84 + 6 = 90).
        /// </summary>
        private IVbsCheckbox Create_Vorlauf01_IVbsCheckbox_2016()
        {
            // The id string matches the suffix of the handler names wired below, so a rename has
            // to keep the id and the handler names in step.
            IVbsCheckbox local = FORM.Create_IVbsCheckbox("C2016");
            local.Text = "Titel";
            local.x = 304;
            local.y = 86;
            local.cx = 30;
            local.cy = 8;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = true;

            // Handlers are added with +=, so each call of this method subscribes them afresh on
            // the newly created control, and nothing here removes them.
            local.OnGetSource += Source_Vorlauf01_C2016;
            local.OnGetEnabled += Enable_Vorlauf01_C2016;
            local.OnClick += OnClick_Vorlauf01_C2016;
            return local;
        }

        /// <summary>
        /// Sits right of the checkbox, which spans x 304 to 334, while this edit starts at 358.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2018()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2018");
            local.Text = "Untertitel";
            local.x = 358;
            local.y = 84;
            local.cx = 16;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = true;
            // Input is capped at one character, the smallest limit in this file.
            local.TextLimit = 1;

            local.OnGetSource += Source_Vorlauf01_C2018;
            local.OnGetEnabled += Enable_Vorlauf01_C2018;
            local.OnValidate2 += OnValidate_Vorlauf01_C2018;
            return local;
        }

        /// <summary>
        /// First of the left column at x 50. With C2023 to C2028 the column steps y by 14 (116,
        /// 130, up to 200), so with height 12 each row leaves a gap of 2.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2029()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2029");
            local.Text = "NavDocType";
            local.x = 50;
            local.y = 116;
            local.cx = 60;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = true;
            // Two characters, against 20 for most edits below it in the column.
            local.TextLimit = 2;
            // The same BackColor value is set on every edit from C2023 to C2029. None of those
            // gets an OnGetEnabled handler, unlike the checkbox, C2018 and the reference fields.
            local.BackColor = 12632256;

            local.OnGetSource += Source_Vorlauf01_C2029;
            local.OnValidate2 += OnValidate_Vorlauf01_C2029;
            return local;
        }

        /// <summary>
        /// Second row of the left column, 14 below C2029.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2023()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2023");
            local.Text = "NavJobNo";
            local.x = 50;
            local.y = 130;
            local.cx = 100;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            // TabStop is false here and for C2024 to C2028, so of the controls with the shared
            // BackColor only C2029 stays in the tab order.
            local.TabStop = false;
            local.TextLimit = 20;
            local.BackColor = 12632256;

            local.OnGetSource += Source_Vorlauf01_C2023;
            local.OnValidate2 += OnValidate_Vorlauf01_C2023;
            return local;
        }

        private IVbsEdit Create_Vorlauf01_IVbsEdit_2024()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2024");
            local.Text = "NavDocNo";
            local.x = 50;
            local.y = 144;
            local.cx = 100;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = false;
            local.TextLimit = 20;
            local.BackColor = 12632256;

            local.OnGetSource += Source_Vorlauf01_C2024;
            local.OnValidate2 += OnValidate_Vorlauf01_C2024;
            return local;
        }

        /// <summary>
        /// Same setup as C2024 one row lower at y 158; only the id, text, y and handlers differ.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2025()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2025");
            local.Text = "NavDocNo2";
            local.x = 50;
            local.y = 158;
            local.cx = 100;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = false;
            local.TextLimit = 20;
            local.BackColor = 12632256;

            local.OnGetSource += Source_Vorlauf01_C2025;
            local.OnValidate2 += OnValidate_Vorlauf01_C2025;
            return local;
        }

        private IVbsEdit Create_Vorlauf01_IVbsEdit_2026()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2026");
            local.Text = "NavDocNo3";
            local.x = 50;
            local.y = 172;
            local.cx = 100;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = false;
            local.TextLimit = 20;
            local.BackColor = 12632256;

            local.OnGetSource += Source_Vorlauf01_C2026;
            local.OnValidate2 += OnValidate_Vorlauf01_C2026;
            return local;
        }

        /// <summary>
        /// Differs from its neighbours only by the OnProperties handler, making it the one control
        /// in this file that has one.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2027()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2027");
            local.Text = "Additional";
            local.x = 50;
            local.y = 186;
            local.cx = 100;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = false;
            local.TextLimit = 20;
            local.BackColor = 12632256;

            local.OnGetSource += Source_Vorlauf01_C2027;
            local.OnValidate2 += OnValidate_Vorlauf01_C2027;
            local.OnProperties += OnProperties_Vorlauf01_C2027;
            return local;
        }

        /// <summary>
        /// Closes the left column at y 200, level with RefText4 in the reference block.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2028()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2028");
            local.Text = "Revision";
            local.x = 50;
            local.y = 200;
            local.cx = 100;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = false;
            // Ten characters, against 20 for the other edits from C2023 to C2027.
            local.TextLimit = 10;
            local.BackColor = 12632256;

            local.OnGetSource += Source_Vorlauf01_C2028;
            local.OnValidate2 += OnValidate_Vorlauf01_C2028;
            return local;
        }

        /// <summary>
        /// Opens the reference block of four groups. Each group has a RefText field on one row and
        /// a RefDate and RefNo pair on the row below, with all rows 14 apart from y 116 to 214.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2030()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2030");
            local.Text = "RefText1";
            local.x = 200;
            local.y = 116;
            // cx is -8 here and on every RefText and RefNo field, while the RefDate fields use 40;
            // the value is handed to the control as it stands.
            local.cx = -8;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = true;
            // Text fields accept 50 characters, the largest limit in this file.
            local.TextLimit = 50;

            local.OnGetSource += Source_Vorlauf01_C2030;
            local.OnGetEnabled += Enable_Vorlauf01_C2030;
            local.OnValidate2 += OnValidate_Vorlauf01_C2030;
            return local;
        }

        /// <summary>
        /// Shares y 130 with RefNo1, so the two form one row. Its width of 40 ends at x 240,
        /// leaving 44 units before RefNo1 at 284.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2031()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2031");
            local.Text = "RefDate1";
            local.x = 200;
            local.y = 130;
            local.cx = 40;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = true;
            // Ten characters for the date fields, half the 20 of the number fields.
            local.TextLimit = 10;

            local.OnGetSource += Source_Vorlauf01_C2031;
            local.OnGetEnabled += Enable_Vorlauf01_C2031;
            local.OnValidate2 += OnValidate_Vorlauf01_C2031;
            return local;
        }

        /// <summary>
        /// Second control of the row at y 130, to the right of RefDate1.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2032()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2032");
            local.Text = "RefNo1";
            local.x = 284;
            local.y = 130;
            local.cx = -8;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = true;
            local.TextLimit = 20;

            local.OnGetSource += Source_Vorlauf01_C2032;
            local.OnGetEnabled += Enable_Vorlauf01_C2032;
            local.OnValidate2 += OnValidate_Vorlauf01_C2032;
            return local;
        }

        /// <summary>
        /// Second group starts at y 144, 14 below the RefDate1 and RefNo1 row and level with
        /// NavDocNo.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2033()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2033");
            local.Text = "RefText2";
            local.x = 200;
            local.y = 144;
            local.cx = -8;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = true;
            local.TextLimit = 50;

            local.OnGetSource += Source_Vorlauf01_C2033;
            local.OnGetEnabled += Enable_Vorlauf01_C2033;
            local.OnValidate2 += OnValidate_Vorlauf01_C2033;
            return local;
        }

        /// <summary>
        /// Pairs with RefNo2 at y 158, the same row as NavDocNo2 in the left column.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2034()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2034");
            local.Text = "RefDate2";
            local.x = 200;
            local.y = 158;
            local.cx = 40;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = true;
            local.TextLimit = 10;

            local.OnGetSource += Source_Vorlauf01_C2034;
            local.OnGetEnabled += Enable_Vorlauf01_C2034;
            local.OnValidate2 += OnValidate_Vorlauf01_C2034;
            return local;
        }

        /// <summary>
        /// Right half of the y 158 row, with the same x, width and limit as RefNo1.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2035()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2035");
            local.Text = "RefNo2";
            local.x = 284;
            local.y = 158;
            local.cx = -8;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = true;
            local.TextLimit = 20;

            local.OnGetSource += Source_Vorlauf01_C2035;
            local.OnGetEnabled += Enable_Vorlauf01_C2035;
            local.OnValidate2 += OnValidate_Vorlauf01_C2035;
            return local;
        }

        /// <summary>
        /// Third group at y 172, level with NavDocNo3.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2036()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2036");
            local.Text = "RefText3";
            local.x = 200;
            local.y = 172;
            local.cx = -8;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = true;
            local.TextLimit = 50;

            local.OnGetSource += Source_Vorlauf01_C2036;
            local.OnGetEnabled += Enable_Vorlauf01_C2036;
            local.OnValidate2 += OnValidate_Vorlauf01_C2036;
            return local;
        }

        /// <summary>
        /// Row y 186 is shared with RefNo3 and with the Additional edit on the left.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2037()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2037");
            local.Text = "RefDate3";
            local.x = 200;
            local.y = 186;
            local.cx = 40;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = true;
            local.TextLimit = 10;

            local.OnGetSource += Source_Vorlauf01_C2037;
            local.OnGetEnabled += Enable_Vorlauf01_C2037;
            local.OnValidate2 += OnValidate_Vorlauf01_C2037;
            return local;
        }

        /// <summary>
        /// Right half of the y 186 row.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2038()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2038");
            local.Text = "RefNo3";
            local.x = 284;
            local.y = 186;
            local.cx = -8;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = true;
            local.TextLimit = 20;

            local.OnGetSource += Source_Vorlauf01_C2038;
            local.OnGetEnabled += Enable_Vorlauf01_C2038;
            local.OnValidate2 += OnValidate_Vorlauf01_C2038;
            return local;
        }

        /// <summary>
        /// Fourth group at y 200, level with the Revision edit.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2039()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2039");
            local.Text = "RefText4";
            local.x = 200;
            local.y = 200;
            local.cx = -8;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = true;
            local.TextLimit = 50;

            local.OnGetSource += Source_Vorlauf01_C2039;
            local.OnGetEnabled += Enable_Vorlauf01_C2039;
            local.OnValidate2 += OnValidate_Vorlauf01_C2039;
            return local;
        }

        /// <summary>
        /// At y 214 this row lies below the last left-column edit at 200, making it the lowest row
        /// here.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2040()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2040");
            local.Text = "RefDate4";
            local.x = 200;
            local.y = 214;
            local.cx = 40;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = true;
            local.TextLimit = 10;

            local.OnGetSource += Source_Vorlauf01_C2040;
            local.OnGetEnabled += Enable_Vorlauf01_C2040;
            local.OnValidate2 += OnValidate_Vorlauf01_C2040;
            return local;
        }

        /// <summary>
        /// Last factory; like the other reference fields it wires source, enabled and validation
        /// handlers but no click or properties handler.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2041()
        {
            IVbsEdit local = FORM.Create_IVbsEdit("C2041");
            local.Text = "RefNo4";
            local.x = 284;
            local.y = 214;
            local.cx = -8;
            local.cy = 12;
            local.Visible = true;
            local.Enabled = true;
            local.TabStop = true;
            local.TextLimit = 20;

            local.OnGetSource += Source_Vorlauf01_C2041;
            local.OnGetEnabled += Enable_Vorlauf01_C2041;
            local.OnValidate2 += OnValidate_Vorlauf01_C2041;
            return local;
        }
    }
}
