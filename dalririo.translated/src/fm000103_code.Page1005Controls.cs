/*
 * Builds the controls of page 1005: one static caption and twenty-four edit fields set out as
 * three matching columns, one for each numbered bank entry. Each factory asks FORM to create a
 * control under its id, sets its text, position, size, visibility, enablement and tab behaviour,
 * and returns it without keeping a reference. Every edit field is subscribed to its own
 * OnGetSource and OnValidate2 handler, named after its id, so loading and checking its value
 * happen in those class methods rather than here. All coordinates share one grid: columns start at
 * x 72, 176 and 280, and rows run from y 12 to 96 in steps of 14.
 */
namespace dalririo.translated
{
    using craftsBase;
    using craftsBase.Interfaces;
    using craftsBase.Modules;
    using saRecordLib;
    using craftsMgt;

    public partial class fm000103_code: craftsBase.Modules.CVbsFormModule, dalririo.translated.Ifm000103_code
    {
        /// <summary>
        /// Places the caption in the margin left of the first column: x 8 plus width 58 ends at 66,
        /// which leaves 6 units before the edit fields at 72. Its y of 98 and height of 8 span 98
        /// to 106, which centres it inside the 96 to 108 band of the split row at y 96.
        /// </summary>
        private IVbsStatic Create_Page1005_IVbsStatic_1004()
        {
            var a = FORM.Create_IVbsStatic("C1004");
            a.Text = "BLZ/Konto";
            a.x = 8;
            a.y = 98;
            a.cx = 58;
            a.cy = 8;
            a.Visible = true ;
            a.Enabled = true ;
            // Marks the control as display-only input, unlike the edit fields below, which get no
            // InputType here.
            a.InputType = craftsInputType.Static;
            return a;

        }
        /// <summary>
        /// Top row of the first column. Each row is 12 high and starts 14 below the previous one,
        /// leaving a 2-unit gap, for example 12 to 24, then 26 to 38.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2007()
        {
            var a = FORM.Create_IVbsEdit("C2007");
            a.Text = "Bank 1";
            a.x = 72;
            a.y = 12;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = true;
            // Caps the typed length at 30 characters. The other rows use their own caps: 34 for
            // the second row, 11 for the third, 50 and 20 for the two shaded rows, and 11 and 15
            // for the split row.
            a.TextLimit = 30;
            // Both handlers are attached with +=, so each call to this factory subscribes them to
            // the newly created control only.
            a.OnGetSource += Source_Page1005_C2007;
            a.OnValidate2 += OnValidate_Page1005_C2007;
            return a;

        }
        /// <summary>
        /// Second row of the first column, a tab stop with a 34-character cap. The same cap appears
        /// on the second row of every column.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2008()
        {
            var a = FORM.Create_IVbsEdit("C2008");
            a.Text = "Iban 1";
            a.x = 72;
            a.y = 26;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = true;
            a.TextLimit = 34;
            a.OnGetSource += Source_Page1005_C2008;
            a.OnValidate2 += OnValidate_Page1005_C2008;
            return a;

        }
        /// <summary>
        /// Third row, the last of the three tab-stop rows above the shaded block, capped at 11
        /// characters.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2009()
        {
            var a = FORM.Create_IVbsEdit("C2009");
            a.Text = "Swift 1";
            a.x = 72;
            a.y = 40;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = true;
            a.TextLimit = 11;
            a.OnGetSource += Source_Page1005_C2009;
            a.OnValidate2 += OnValidate_Page1005_C2009;
            return a;

        }
        /// <summary>
        /// The rows at y 54 and 68 differ from the three rows above. They are taken out of the tab
        /// order and given a background colour, yet remain visible and enabled.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2001()
        {
            var a = FORM.Create_IVbsEdit("C2001");
            a.Text = "IBAN 1";
            a.x = 72;
            a.y = 54;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            // With TabStop false, tabbing moves from the Swift field straight past this row and
            // the next to the tab-stop field at y 82.
            a.TabStop = false;
            a.TextLimit = 50;
            // The same BackColor value is set on every y 54 and y 68 field in all three columns.
            // The split row at y 96 uses a second, different value.
            a.BackColor = 12632256;
            a.OnGetSource += Source_Page1005_C2001;
            a.OnValidate2 += OnValidate_Page1005_C2001;
            return a;

        }
        private IVbsEdit Create_Page1005_IVbsEdit_2002()
        {
            var a = FORM.Create_IVbsEdit("C2002");
            a.Text = "SWIFT1";
            a.x = 72;
            a.y = 68;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = false;
            // This shaded row allows 20 characters, compared with 11 for the tab-stop Swift row at
            // y 40 of the same column.
            a.TextLimit = 20;
            a.BackColor = 12632256;
            a.OnGetSource += Source_Page1005_C2002;
            a.OnValidate2 += OnValidate_Page1005_C2002;
            return a;

        }
        /// <summary>
        /// This is the only kind of edit in the column with no TextLimit. Its length cap is
        /// whatever Create_IVbsEdit leaves in place.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2021()
        {
            var a = FORM.Create_IVbsEdit("C2021");
            a.Text = "Kontoinh.1";
            a.x = 72;
            a.y = 82;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            // This is the last tab stop in the column. Both fields of the split row below have
            // TabStop false.
            a.TabStop = true;
            a.OnGetSource += Source_Page1005_C2021;
            a.OnValidate2 += OnValidate_Page1005_C2021;
            return a;

        }
        /// <summary>
        /// Left half of the split row at y 96. Its width of 46, a 2-unit gap, and the partner
        /// field's width of 50 add up to the 98 of a full-width field, so 72 to 118 and 120 to 170
        /// end flush with the rows above.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2011()
        {
            var a = FORM.Create_IVbsEdit("C2011");
            a.Text = "Blz 1";
            a.x = 72;
            a.y = 96;
            a.cx = 46;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = false;
            a.TextLimit = 11;
            // The split-row fields share this BackColor in all three columns, which sets them
            // apart from the shaded rows at y 54 and 68.
            a.BackColor = 14869204;
            a.OnGetSource += Source_Page1005_C2011;
            a.OnValidate2 += OnValidate_Page1005_C2011;
            return a;

        }
        /// <summary>
        /// Starts at 120, which is 72 plus 46 plus 2, so its right edge at 170 lines up with the
        /// full-width fields of the first column.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2010()
        {
            var a = FORM.Create_IVbsEdit("C2010");
            a.Text = "KontoNr 1";
            a.x = 120;
            a.y = 96;
            a.cx = 50;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = false;
            a.TextLimit = 15;
            a.BackColor = 14869204;
            a.OnGetSource += Source_Page1005_C2010;
            a.OnValidate2 += OnValidate_Page1005_C2010;
            return a;

        }
        /// <summary>
        /// Second column. Its x of 176 is 72 plus 104, which is the 98 width plus a 6-unit gap.
        /// Rows, sizes, limits and flags repeat the first column exactly; only x and the control
        /// ids change.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2012()
        {
            var a = FORM.Create_IVbsEdit("C2012");
            a.Text = "Bank 2";
            a.x = 176;
            a.y = 12;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = true;
            a.TextLimit = 30;
            a.OnGetSource += Source_Page1005_C2012;
            a.OnValidate2 += OnValidate_Page1005_C2012;
            return a;

        }
        private IVbsEdit Create_Page1005_IVbsEdit_2013()
        {
            var a = FORM.Create_IVbsEdit("C2013");
            a.Text = "Iban 2";
            a.x = 176;
            a.y = 26;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = true;
            a.TextLimit = 34;
            a.OnGetSource += Source_Page1005_C2013;
            a.OnValidate2 += OnValidate_Page1005_C2013;
            return a;

        }
        private IVbsEdit Create_Page1005_IVbsEdit_2014()
        {
            var a = FORM.Create_IVbsEdit("C2014");
            a.Text = "Swift 2";
            a.x = 176;
            a.y = 40;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = true;
            a.TextLimit = 11;
            a.OnGetSource += Source_Page1005_C2014;
            a.OnValidate2 += OnValidate_Page1005_C2014;
            return a;

        }
        /// <summary>
        /// Shaded, non-tab-stop row of the second column, with the same limit and colour as its
        /// first-column counterpart.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2003()
        {
            var a = FORM.Create_IVbsEdit("C2003");
            a.Text = "IBAN2";
            a.x = 176;
            a.y = 54;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = false;
            a.TextLimit = 50;
            a.BackColor = 12632256;
            a.OnGetSource += Source_Page1005_C2003;
            a.OnValidate2 += OnValidate_Page1005_C2003;
            return a;

        }
        private IVbsEdit Create_Page1005_IVbsEdit_2004()
        {
            var a = FORM.Create_IVbsEdit("C2004");
            a.Text = "SWIFT2";
            a.x = 176;
            a.y = 68;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = false;
            a.TextLimit = 20;
            a.BackColor = 12632256;
            a.OnGetSource += Source_Page1005_C2004;
            a.OnValidate2 += OnValidate_Page1005_C2004;
            return a;

        }
        /// <summary>
        /// Like the first column's holder field, this one sets no TextLimit.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2023()
        {
            var a = FORM.Create_IVbsEdit("C2023");
            a.Text = "Kontoinh.2";
            a.x = 176;
            a.y = 82;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = true;
            a.OnGetSource += Source_Page1005_C2023;
            a.OnValidate2 += OnValidate_Page1005_C2023;
            return a;

        }
        /// <summary>
        /// Split row of the second column. It runs from 176 to 222, and its partner runs from 224
        /// to 274, which is 176 plus 98.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2019()
        {
            var a = FORM.Create_IVbsEdit("C2019");
            a.Text = "Blz 2";
            a.x = 176;
            a.y = 96;
            a.cx = 46;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = false;
            a.TextLimit = 11;
            a.BackColor = 14869204;
            a.OnGetSource += Source_Page1005_C2019;
            a.OnValidate2 += OnValidate_Page1005_C2019;
            return a;

        }
        /// <summary>
        /// Starts at 224, which is 176 plus 48, so this 50-wide field ends at 274.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2018()
        {
            var a = FORM.Create_IVbsEdit("C2018");
            a.Text = "Konto 2";
            a.x = 224;
            a.y = 96;
            a.cx = 50;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = false;
            a.TextLimit = 15;
            a.BackColor = 14869204;
            a.OnGetSource += Source_Page1005_C2018;
            a.OnValidate2 += OnValidate_Page1005_C2018;
            return a;

        }
        /// <summary>
        /// Third column. Its x of 280 is 176 plus 104, so full-width fields end at 378.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2015()
        {
            var a = FORM.Create_IVbsEdit("C2015");
            a.Text = "Bank 3";
            a.x = 280;
            a.y = 12;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = true;
            a.TextLimit = 30;
            a.OnGetSource += Source_Page1005_C2015;
            a.OnValidate2 += OnValidate_Page1005_C2015;
            return a;

        }
        private IVbsEdit Create_Page1005_IVbsEdit_2016()
        {
            var a = FORM.Create_IVbsEdit("C2016");
            a.Text = "Iban 3";
            a.x = 280;
            a.y = 26;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = true;
            a.TextLimit = 34;
            a.OnGetSource += Source_Page1005_C2016;
            a.OnValidate2 += OnValidate_Page1005_C2016;
            return a;

        }
        private IVbsEdit Create_Page1005_IVbsEdit_2017()
        {
            var a = FORM.Create_IVbsEdit("C2017");
            a.Text = "Swift 3";
            a.x = 280;
            a.y = 40;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = true;
            a.TextLimit = 11;
            a.OnGetSource += Source_Page1005_C2017;
            a.OnValidate2 += OnValidate_Page1005_C2017;
            return a;

        }
        /// <summary>
        /// Ids are not numbered in screen order: the shaded rows use 2001 to 2006 across the
        /// columns, while the tab-stop rows use higher ids.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2005()
        {
            var a = FORM.Create_IVbsEdit("C2005");
            a.Text = "IBAN3";
            a.x = 280;
            a.y = 54;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = false;
            a.TextLimit = 50;
            a.BackColor = 12632256;
            a.OnGetSource += Source_Page1005_C2005;
            a.OnValidate2 += OnValidate_Page1005_C2005;
            return a;

        }
        private IVbsEdit Create_Page1005_IVbsEdit_2006()
        {
            var a = FORM.Create_IVbsEdit("C2006");
            a.Text = "SWIFT3";
            a.x = 280;
            a.y = 68;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = false;
            a.TextLimit = 20;
            a.BackColor = 12632256;
            a.OnGetSource += Source_Page1005_C2006;
            a.OnValidate2 += OnValidate_Page1005_C2006;
            return a;

        }
        /// <summary>
        /// This holder field also sets no TextLimit, like the other two holder fields.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2024()
        {
            var a = FORM.Create_IVbsEdit("C2024");
            a.Text = "Kontoinh. 3";
            a.x = 280;
            a.y = 82;
            a.cx = 98;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = true;
            a.OnGetSource += Source_Page1005_C2024;
            a.OnValidate2 += OnValidate_Page1005_C2024;
            return a;

        }
        /// <summary>
        /// Split row of the third column, running from 280 to 326.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2022()
        {
            var a = FORM.Create_IVbsEdit("C2022");
            a.Text = "Blz 3";
            a.x = 280;
            a.y = 96;
            a.cx = 46;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = false;
            a.TextLimit = 11;
            a.BackColor = 14869204;
            a.OnGetSource += Source_Page1005_C2022;
            a.OnValidate2 += OnValidate_Page1005_C2022;
            return a;

        }
        /// <summary>
        /// The last field on the page. Its x of 328 is 280 plus 48, and it ends at 378, flush with
        /// the third column's full-width fields.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2020()
        {
            var a = FORM.Create_IVbsEdit("C2020");
            a.Text = "Konto 3";
            a.x = 328;
            a.y = 96;
            a.cx = 50;
            a.cy = 12;
            a.Visible = true ;
            a.Enabled = true ;
            a.TabStop = false;
            a.TextLimit = 15;
            a.BackColor = 14869204;
            a.OnGetSource += Source_Page1005_C2020;
            a.OnValidate2 += OnValidate_Page1005_C2020;
            return a;

        }

    }
}
