/*
 * Builds the controls of one settings page, numbered 1005, as a set of private factory methods on
 * the partial form class, each asking FORM to create a checkbox or edit under a fixed ID such as
 * "C2002". Each method then sets its label, position (x, y), size (cx, cy) and visibility, enabled
 * and tab-stop flags, subscribes the page handlers named after the same ID, and returns the
 * control to its caller. No state is shared between the factories, so their order matters only
 * through the coordinates they set. The controls form two checkbox columns near the top and four
 * stacked reference blocks further down.
 */
using System;

using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Xsl;
using System.Xml.XPath;

using craftsBase.Interfaces;
using craftsBase.Modules;


///////////////////////////////
// fm000104_code (CS)
//
//
// This module contains code extracted from the form "fm000104_code"
// with the translation into CSharp using a translation-tool.
//
///////////////////////////////


namespace dalririo.translated
{
    public partial class fm000104_code : CVbsFormModule, Ifm000104_code {

        /// <summary>
        /// Creates checkbox C2002 at x=8 with width 210; x=8 and cx=210 are shared only with C2003,
        /// which sits in the same left column 8 units lower.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2002() {

            // The ID passed here is the key FORM creates the control under, and it matches the
            // suffix of both handler names subscribed below, so renaming one means renaming all
            // three.
            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2002");

            ctl.Text= "5036: alten Servicebericht im Formular 71 (Projektübersicht) anzeigen.";
            ctl.x= 8;
            ctl.y= -38;
            ctl.cx= 210;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;

            // Two handlers are subscribed: OnGetSource with Source_Page1005_C2002 and OnClick with
            // OnClick_Page1005_C2002; the pairing is repeated for every checkbox in this file with
            // its own ID.
            ctl.OnGetSource += Source_Page1005_C2002;
            ctl.OnClick += OnClick_Page1005_C2002;

            return ctl;
        }

        /// <summary>
        /// Creates checkbox C2003 directly under C2002: y=-30 is -38 plus the height 8, so the two
        /// rows touch without overlap; moving one of them needs the other moved too.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2003() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2003");

            ctl.Text= "5037: alten Servicebericht im Formular 74 (Projektfenster) anzeigen.";
            ctl.x= 8;
            ctl.y= -30;
            ctl.cx= 210;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;

            ctl.OnGetSource += Source_Page1005_C2003;
            ctl.OnClick += OnClick_Page1005_C2003;

            return ctl;
        }

        /// <summary>
        /// Creates edit C2013, the field that opens the first of four reference blocks; each block
        /// is an edit, a row of three checkboxes and one full-width checkbox below it.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2013() {

            IVbsEdit ctl= FORM.Create_IVbsEdit("C2013");

            ctl.Text= "5267: Bez. Ref.Nr. 1";
            ctl.x= 320;
            ctl.y= 14;
            // The value -8 is also used for cx by every other control in the right column that has
            // no fixed width, so keep new controls in this column consistent with it.
            ctl.cx= -8;
            ctl.cy= 12;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            // Unlike the checkboxes, each edit sets TextLimit to 50 and uses cy=12, so edit rows
            // are 4 units taller than checkbox rows.
            ctl.TextLimit= 50;

            ctl.OnGetSource += Source_Page1005_C2013;
            // Edits subscribe OnValidate2 instead of OnClick; OnGetSource is subscribed for both
            // control kinds.
            ctl.OnValidate2 += OnValidate_Page1005_C2013;

            return ctl;
        }

        /// <summary>
        /// Creates C2014, the first checkbox of the row under edit C2013; the row sits at y=30,
        /// which is the edit's y of 14 plus 16.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2014() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2014");

            ctl.Text= "5267: Eingabe der Nr.";
            // The row spans x=219 to 283 here, then C2015 starts at 288 with width 42 and ends at
            // 330, and C2016 starts at 336, so each neighbour keeps a small gap of 5 or 6 units.
            ctl.x= 219;
            ctl.y= 30;
            ctl.cx= 64;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            // TextAtLeft is set on every checkbox in the right-hand column at x=219 and beyond;
            // the two left-column checkboxes C2002 and C2003 leave it at its default.
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2014;
            ctl.OnClick += OnClick_Page1005_C2014;

            return ctl;
        }

        /// <summary>
        /// Creates C2015, the middle checkbox of the first row, sharing y=30 with C2014 and C2016.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2015() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2015");

            ctl.Text= "5268: Datum";
            ctl.x= 288;
            ctl.y= 30;
            ctl.cx= 42;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2015;
            ctl.OnClick += OnClick_Page1005_C2015;

            return ctl;
        }

        /// <summary>
        /// Creates C2016, the last checkbox of the first row; as the rightmost control it uses
        /// cx=-8 instead of a fixed width.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2016() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2016");

            ctl.Text= "5269: Text";
            ctl.x= 336;
            ctl.y= 30;
            ctl.cx= -8;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2016;
            ctl.OnClick += OnClick_Page1005_C2016;

            return ctl;
        }

        /// <summary>
        /// Creates C2017, the closing checkbox of block one at y=44, which is the row's y of 30
        /// plus 14; it starts at x=219 like the row and uses cx=-8.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2017() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2017");

            ctl.Text= "5270: Referenz beim Verarbeiten des Beleges weitergeben";
            ctl.x= 219;
            ctl.y= 44;
            ctl.cx= -8;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2017;
            ctl.OnClick += OnClick_Page1005_C2017;

            return ctl;
        }

        /// <summary>
        /// Creates edit C2018, which opens block two; every block starts 42 units below the
        /// previous one, so this edit sits at 14+42=56.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2018() {

            IVbsEdit ctl= FORM.Create_IVbsEdit("C2018");

            ctl.Text= "5271: Bez. Ref.Nr. 2";
            ctl.x= 320;
            // The full block layout repeats with the same offsets: edit at y, checkbox row at
            // y+16, closing checkbox at y+30, which here gives 56, 72 and 86.
            ctl.y= 56;
            ctl.cx= -8;
            ctl.cy= 12;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextLimit= 50;

            ctl.OnGetSource += Source_Page1005_C2018;
            ctl.OnValidate2 += OnValidate_Page1005_C2018;

            return ctl;
        }

        /// <summary>
        /// Creates C2019, the first checkbox of block two's row at y=72, with x and cx copied from
        /// C2014.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2019() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2019");

            ctl.Text= "5271: Eingabe der Nr.";
            ctl.x= 219;
            ctl.y= 72;
            ctl.cx= 64;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2019;
            ctl.OnClick += OnClick_Page1005_C2019;

            return ctl;
        }

        /// <summary>
        /// Creates C2020, the middle checkbox of block two's row, with x=288 and cx=42 like C2015.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2020() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2020");

            ctl.Text= "5272: Datum";
            ctl.x= 288;
            ctl.y= 72;
            ctl.cx= 42;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2020;
            ctl.OnClick += OnClick_Page1005_C2020;

            return ctl;
        }

        /// <summary>
        /// Creates C2021, the rightmost checkbox of block two's row, with x=336 and cx=-8 like
        /// C2016.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2021() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2021");

            ctl.Text= "5273: Text";
            ctl.x= 336;
            ctl.y= 72;
            ctl.cx= -8;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2021;
            ctl.OnClick += OnClick_Page1005_C2021;

            return ctl;
        }

        /// <summary>
        /// Creates C2022, the closing checkbox of block two at y=86, which is 72 plus 14.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2022() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2022");

            ctl.Text= "5274: Referenz 2 beim Verarbeiten des Beleges weitergeben";
            ctl.x= 219;
            ctl.y= 86;
            ctl.cx= -8;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2022;
            ctl.OnClick += OnClick_Page1005_C2022;

            return ctl;
        }

        /// <summary>
        /// Creates edit C2023, which opens block three at y=98, which is 56 plus 42.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2023() {

            IVbsEdit ctl= FORM.Create_IVbsEdit("C2023");

            ctl.Text= "5275: Bez. Ref.Nr. 3";
            ctl.x= 320;
            ctl.y= 98;
            ctl.cx= -8;
            ctl.cy= 12;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextLimit= 50;

            ctl.OnGetSource += Source_Page1005_C2023;
            ctl.OnValidate2 += OnValidate_Page1005_C2023;

            return ctl;
        }

        /// <summary>
        /// Creates C2024, the first checkbox of block three's row at y=114, which is 98 plus 16.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2024() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2024");

            ctl.Text= "5275: Eingabe der Nr.";
            ctl.x= 219;
            ctl.y= 114;
            ctl.cx= 64;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2024;
            ctl.OnClick += OnClick_Page1005_C2024;

            return ctl;
        }

        /// <summary>
        /// Creates C2025, the middle checkbox of block three's row, on the same y=114.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2025() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2025");

            ctl.Text= "5276: Datum";
            ctl.x= 288;
            ctl.y= 114;
            ctl.cx= 42;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2025;
            ctl.OnClick += OnClick_Page1005_C2025;

            return ctl;
        }

        /// <summary>
        /// Creates C2026, the rightmost checkbox of block three's row, on the same y=114.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2026() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2026");

            ctl.Text= "5277: Text";
            ctl.x= 336;
            ctl.y= 114;
            ctl.cx= -8;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2026;
            ctl.OnClick += OnClick_Page1005_C2026;

            return ctl;
        }

        /// <summary>
        /// Creates C2027, the closing checkbox of block three at y=128, which is 114 plus 14.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2027() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2027");

            ctl.Text= "5278: Referenz 3 beim Verarbeiten des Beleges weitergeben";
            ctl.x= 219;
            ctl.y= 128;
            ctl.cx= -8;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2027;
            ctl.OnClick += OnClick_Page1005_C2027;

            return ctl;
        }

        /// <summary>
        /// Creates edit C2028, which opens block four, the last reference block, at y=140, which is
        /// 98 plus 42.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2028() {

            IVbsEdit ctl= FORM.Create_IVbsEdit("C2028");

            ctl.Text= "5279: Bez. Ref.Nr. 4";
            ctl.x= 320;
            ctl.y= 140;
            ctl.cx= -8;
            ctl.cy= 12;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextLimit= 50;

            ctl.OnGetSource += Source_Page1005_C2028;
            ctl.OnValidate2 += OnValidate_Page1005_C2028;

            return ctl;
        }

        /// <summary>
        /// Creates C2029, the first checkbox of block four's row at y=154, which is 140 plus 16.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2029() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2029");

            ctl.Text= "5279: Eingabe der Nr.";
            ctl.x= 219;
            ctl.y= 154;
            ctl.cx= 64;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2029;
            ctl.OnClick += OnClick_Page1005_C2029;

            return ctl;
        }

        /// <summary>
        /// Creates C2030, the middle checkbox of block four's row, on the same y=154.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2030() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2030");

            ctl.Text= "5280: Datum";
            ctl.x= 288;
            ctl.y= 154;
            ctl.cx= 42;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2030;
            ctl.OnClick += OnClick_Page1005_C2030;

            return ctl;
        }

        /// <summary>
        /// Creates C2031, the rightmost checkbox of block four's row, on the same y=154.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2031() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2031");

            ctl.Text= "5281: Text";
            ctl.x= 336;
            ctl.y= 154;
            ctl.cx= -8;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2031;
            ctl.OnClick += OnClick_Page1005_C2031;

            return ctl;
        }

        /// <summary>
        /// Creates C2032, the closing checkbox of block four at y=168, which is 154 plus 14.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2032() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2032");

            ctl.Text= "5282: Referenz 4 beim Verarbeiten des Beleges weitergeben";
            ctl.x= 219;
            ctl.y= 168;
            ctl.cx= -8;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2032;
            ctl.OnClick += OnClick_Page1005_C2032;

            return ctl;
        }

        /// <summary>
        /// Creates C2033, a single checkbox placed after the four blocks rather than inside one.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2033() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2033");

            ctl.Text= "5284: Ursprungsbelegschlüssel in Herkunft übertragen";
            ctl.x= 219;
            // y=182 is 168 plus 14, the same step used between a row and its closing checkbox, so
            // C2033 follows C2032 as if it were one more closing line.
            ctl.y= 182;
            ctl.cx= -8;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2033;
            ctl.OnClick += OnClick_Page1005_C2033;

            return ctl;
        }

        /// <summary>
        /// Creates C2006, the top entry of a right-column stack of four checkboxes at x=219 above
        /// the reference blocks.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2006() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2006");

            ctl.Text= "5418: Statistische Informationen bereitstellen";
            ctl.x= 219;
            // The stack runs C2006 at -70, C2004 at -62, C2044 at -54 and C2043 at -46, stepping
            // by the checkbox height 8; inserting another entry means shifting the entries below
            // it by 8.
            ctl.y= -70;
            ctl.cx= -8;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2006;
            ctl.OnClick += OnClick_Page1005_C2006;

            return ctl;
        }

        /// <summary>
        /// Creates C2004, second in the stack; this is the only creator in the file that subscribes
        /// an OnGetEnabled handler.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2004() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2004");

            ctl.Text= "5045: Statusbar ausblenden, wenn nicht benötigt";
            ctl.x= 219;
            ctl.y= -62;
            ctl.cx= -8;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2004;
            // Enable_Page1005_C2004 is subscribed to OnGetEnabled in addition to the static
            // Enabled=true above, so changes to when C2004 can be used belong in that handler
            // rather than in this flag.
            ctl.OnGetEnabled += Enable_Page1005_C2004;
            ctl.OnClick += OnClick_Page1005_C2004;

            return ctl;
        }

        /// <summary>
        /// Creates C2044, third in the stack at y=-54, with only the source and click handlers.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2044() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2044");

            ctl.Text= "5342: besondere Stapelverarbeitungen (12003) aktivieren";
            ctl.x= 219;
            ctl.y= -54;
            ctl.cx= -8;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2044;
            ctl.OnClick += OnClick_Page1005_C2044;

            return ctl;
        }

        /// <summary>
        /// Creates C2043, the last entry of the stack at y=-46, with only the source and click
        /// handlers.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2043() {

            IVbsCheckbox ctl= FORM.Create_IVbsCheckbox("C2043");

            ctl.Text= "5420: Experimentelle Features freischalten";
            ctl.x= 219;
            // y=-46 lies 8 above C2002's y of -38, so this stack ends one row above where the left
            // column begins.
            ctl.y= -46;
            ctl.cx= -8;
            ctl.cy= 8;
            ctl.Visible= true;
            ctl.Enabled= true;
            ctl.TabStop= true;
            ctl.TextAtLeft= true;

            ctl.OnGetSource += Source_Page1005_C2043;
            ctl.OnClick += OnClick_Page1005_C2043;

            return ctl;
        }

    }

}
