/*
 * Builds the captions, one group box and two edit fields of the VorlaufSimple layout of this form
 * module. Each method asks base.FORM for a new control under a fixed id string, sets its text,
 * position (x, y) and size (cx, cy), marks it visible and enabled, and returns it. Nothing is
 * stored in a field, so whoever calls a method keeps the control. The methods share no state and
 * can run in any order, because each touches only the control it has just created. The captions
 * fall into a left column at x 8, a middle column at x 108 to 110 and a right column at x 198,
 * with rows stepped 14 units apart in y.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;

namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Caption "UZ" sits on the top row at y 16, between edit C2002 (x 60 to 102) and edit
        /// C2003 (x 144 to 184). Its box runs from 108 to 108 + 30 = 138, leaving six units before
        /// C2003 begins.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1004()
        {
            // The id string repeats the method's numeric suffix (C1004 for _1004), and every
            // factory in this file keeps that pairing, so renumbering one means changing both.
            var local_2 = base.FORM.Create_IVbsStatic("C1004");
            local_2.Text = "UZ";
            local_2.x = 108;
            local_2.y = 16;
            local_2.cx = 30;
            local_2.cy = 8;
            // Visible and Enabled are set true here, as in every factory in this file.
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            // InputType Static appears on every IVbsStatic caption here; the group box and the two
            // edits do not set it.
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// Opens the left column. Its box runs from x 8 to 8 + 50 = 58, two units short of edit
        /// C2002, which starts at x 60.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1001()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1001");
            local_2.Text = "Überschrift";
            local_2.x = 8;
            // Left-column rows start at y 30 and step by 14: 30, 44, 58, 72, 86, then 114 and 128.
            // No left-column caption uses y 100 or the rows from 142 to 170.
            local_2.y = 30;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// "Ausf. Beginn" shares row y 44 with caption "Ende" at x 108, so the two stand side by
        /// side on one line.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1007()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1007");
            local_2.Text = "Ausf. Beginn";
            local_2.x = 8;
            local_2.y = 44;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1008()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1008");
            local_2.Text = "Ende";
            // Using x 108 and width 30 again, as C1004 does, gives the middle column a common left
            // edge on rows y 16 and y 44.
            local_2.x = 108;
            local_2.y = 44;
            local_2.cx = 30;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// "Betreff" is the first of three stacked captions at y 58, 72 and 86, each one row step
        /// of 14 below the one before.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1006()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1006");
            local_2.Text = "Betreff";
            local_2.x = 8;
            local_2.y = 58;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// At y 72, one step of 14 below "Betreff".
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1031()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1031");
            local_2.Text = "Betreff 2";
            local_2.x = 8;
            local_2.y = 72;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// At y 86, the last of the three stacked captions.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1032()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1032");
            local_2.Text = "Betreff 3";
            local_2.x = 8;
            local_2.y = 86;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// "Vorhaben" uses x 110 and width 34, the same box as "Fällig am" and "Skonto bis" below,
        /// so all three span x 110 to 144. No left-column caption shares its row y 100.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1033()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1033");
            local_2.Text = "Vorhaben";
            local_2.x = 110;
            local_2.y = 100;
            local_2.cx = 34;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// "Fällig in Tagen" shares row y 114 with "Fällig am" at x 110.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1024()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1024");
            local_2.Text = "Fällig in Tagen";
            local_2.x = 8;
            local_2.y = 114;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1026()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1026");
            local_2.Text = "Fällig am";
            local_2.x = 110;
            local_2.y = 114;
            local_2.cx = 34;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// Row y 128 holds three captions: "Skonto Tage/v.H." at x 8 to 58, "/" at x 76 to 82 and
        /// "Skonto bis" at x 110 to 144.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1025()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1025");
            local_2.Text = "Skonto Tage/v.H.";
            local_2.x = 8;
            local_2.y = 128;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// With a width of 6 this "/" is the narrowest caption here. It sits between the
        /// left-column edge at 58 and the middle column at 110, leaving 18 units on its left and 28
        /// on its right.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1028()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1028");
            local_2.Text = "/";
            local_2.x = 76;
            local_2.y = 128;
            local_2.cx = 6;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1027()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1027");
            local_2.Text = "Skonto bis";
            local_2.x = 110;
            local_2.y = 128;
            local_2.cx = 34;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// The left column jumps from y 128 to y 184, a gap of 56, or four row steps of 14. This
        /// row is shared with "BT-10 Leitweg-ID" in the right column.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1029()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1029");
            local_2.Text = "Formular";
            local_2.x = 8;
            local_2.y = 184;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// The last left-column row, at 184 + 14 = 198, shares its y with "Briefanrede" on the
        /// right.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1030()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1030");
            local_2.Text = "Elektr. Dokument";
            local_2.x = 8;
            local_2.y = 198;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// Group box "Kundendaten" starts at x 192 and y 2. That is six units left of the
        /// right-column captions at x 198 and 14 above their first row at y 16. It is the only
        /// IVbsGroupbox here and, unlike the captions, sets no InputType. Its cx and cy are the
        /// only negative sizes in this file.
        /// </summary>
        private IVbsGroupbox Create_VorlaufSimple_IVbsGroupbox_1005()
        {
            var local_2 = base.FORM.Create_IVbsGroupbox("C1005");
            local_2.Text = "Kundendaten";
            local_2.x = 192;
            local_2.y = 2;
            local_2.cx = -2;
            local_2.cy = -18;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            return local_2;
        }

        /// <summary>
        /// Opens the right column at y 16, the same row as "UZ" and the two edits. Its box runs
        /// from x 198 to 248.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1009()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1009");
            local_2.Text = "Kundennr.";
            local_2.x = 198;
            local_2.y = 16;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// "USt.ID" shares row y 16 with "Kundennr." and starts at x 298, 50 units past that
        /// caption's right edge at 248. At 26 it is narrower than the usual 50.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1010()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1010");
            local_2.Text = "USt.ID";
            local_2.x = 298;
            local_2.y = 16;
            local_2.cx = 26;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// Right-column rows run from y 30 down to 198 in steps of 14, with no gaps, unlike the
        /// left column.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1011()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1011");
            local_2.Text = "Anrede";
            local_2.x = 198;
            local_2.y = 30;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// At y 44, lined up with "Ausf. Beginn" and "Ende" on the left.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1012()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1012");
            local_2.Text = "Vorname";
            local_2.x = 198;
            local_2.y = 44;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// At y 58, on the same row as "Betreff".
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1013()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1013");
            local_2.Text = "Name";
            local_2.x = 198;
            local_2.y = 58;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1014()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1014");
            local_2.Text = "Name 2";
            local_2.x = 198;
            local_2.y = 72;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// At y 86, on the same row as "Betreff 3".
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1015()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1015");
            local_2.Text = "Branche";
            local_2.x = 198;
            local_2.y = 86;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// At y 100, on the same row as "Vorhaben".
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1016()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1016");
            local_2.Text = "zu Händen";
            local_2.x = 198;
            local_2.y = 100;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// At y 114, on the same row as "Fällig in Tagen".
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1017()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1017");
            local_2.Text = "Straße";
            local_2.x = 198;
            local_2.y = 114;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// At y 128, on the same row as the three Skonto captions.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1018()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1018");
            local_2.Text = "PLZ/Ort";
            local_2.x = 198;
            local_2.y = 128;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// The rows y 142, 156 and 170 are used only by the right column.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1019()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1019");
            local_2.Text = "Land";
            local_2.x = 198;
            local_2.y = 142;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1020()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1020");
            local_2.Text = "EMail";
            local_2.x = 198;
            local_2.y = 156;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1021()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1021");
            local_2.Text = "Telefon";
            local_2.x = 198;
            local_2.y = 170;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// At y 184, on the same row as "Formular".
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1022()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1022");
            local_2.Text = "BT-10 Leitweg-ID";
            local_2.x = 198;
            local_2.y = 184;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// The last right-column row, y 198, matches "Elektr. Dokument" on the left.
        /// </summary>
        private IVbsStatic Create_VorlaufSimple_IVbsStatic_1023()
        {
            var local_2 = base.FORM.Create_IVbsStatic("C1023");
            local_2.Text = "Briefanrede";
            local_2.x = 198;
            local_2.y = 198;
            local_2.cx = 50;
            local_2.cy = 8;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.InputType = craftsInputType.Static;
            return local_2;
        }

        /// <summary>
        /// Creates edit C2002 and, beyond what the captions set, gives it a tab stop, a text limit
        /// and three event handlers. Each call returns a new edit, so the += subscriptions attach
        /// once per control created.
        /// </summary>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2002()
        {
            var local_2 = base.FORM.Create_IVbsEdit("C2002");
            local_2.Text = "Datum";
            local_2.x = 60;
            // A y of 14 with a height of 12 puts the midline at 14 + 6 = 20, the same as caption
            // "UZ" at 16 + 4 = 20, so the edits and captions on this row line up vertically.
            local_2.y = 14;
            local_2.cx = 42;
            local_2.cy = 12;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            // TabStop is set only on the two edits, which are the only controls in this file that
            // carry it.
            local_2.TabStop = (bool)(true);
            // Both edits share the limit of 10.
            local_2.TextLimit = 10;
            // Each handler name ends in the id C2002, which ties it to this edit. C2003 follows
            // the same pattern with its own three handlers.
            local_2.OnGetSource += Source_VorlaufSimple_C2002;
            local_2.OnGetEnabled += Enable_VorlaufSimple_C2002;
            local_2.OnValidate2 += OnValidate_VorlaufSimple_C2002;
            return local_2;
        }

        /// <summary>
        /// Edit C2003 runs from x 144 to 184, which leaves 8 units before the group box edge at
        /// 192. Its height, tab stop, limit and handler pattern match C2002.
        /// </summary>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2003()
        {
            var local_2 = base.FORM.Create_IVbsEdit("C2003");
            local_2.Text = "Unser Zeichen";
            local_2.x = 144;
            // The same y 14 and height 12 as C2002 keep its midline at 20.
            local_2.y = 14;
            local_2.cx = 40;
            local_2.cy = 12;
            local_2.Visible = (bool)(true);
            local_2.Enabled = (bool)(true);
            local_2.TabStop = (bool)(true);
            local_2.TextLimit = 10;
            local_2.OnGetSource += Source_VorlaufSimple_C2003;
            local_2.OnGetEnabled += Enable_VorlaufSimple_C2003;
            local_2.OnValidate2 += OnValidate_VorlaufSimple_C2003;
            return local_2;
        }
    }
}
