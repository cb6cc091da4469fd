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

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2002() {

            IVbsCheckbox o16= FORM.Create_IVbsCheckbox("C2002");

            // The two old-service-report switches sit at x = 8 with a fixed width of 210. 8 + 210
            // = 218 ends just left of the x = 219 column used by the other controls. Their y
            // values of -38 and -30 follow on from the step-8 column of the general switches.
            o16.Text= "5036: alten Servicebericht im Formular 71 (Projektübersicht) anzeigen.";
            o16.x= 8;
            o16.y= -38;
            o16.cx= 210;
            o16.cy= 8;
            o16.Visible= true;
            o16.Enabled= true;
            o16.TabStop= true;

            // Every checkbox on this page gets an OnGetSource handler for its value and an OnClick
            // handler for its change. The handler names repeat the control id, for example C2002.
            // Keep the id in FORM.Create_IVbsCheckbox and in the handler names in step when
            // copying a builder.
            o16.OnGetSource += Source_Page1005_C2002;
            o16.OnClick += OnClick_Page1005_C2002;

            return o16;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2003() {

            IVbsCheckbox o17= FORM.Create_IVbsCheckbox("C2003");

            o17.Text= "5037: alten Servicebericht im Formular 74 (Projektfenster) anzeigen.";
            o17.x= 8;
            o17.y= -30;
            o17.cx= 210;
            o17.cy= 8;
            o17.Visible= true;
            o17.Enabled= true;
            o17.TabStop= true;

            o17.OnGetSource += Source_Page1005_C2003;
            o17.OnClick += OnClick_Page1005_C2003;

            return o17;
        }

        /// <summary>
        /// Builds the label edit for the first reference number. It heads a block of five controls:
        /// this edit, then the "Eingabe der Nr.", "Datum" and "Text" checkboxes in one row, then
        /// the pass-on checkbox. The block repeats for references 2, 3 and 4 with the same x
        /// columns and shifted y values.
        /// </summary>
        private IVbsEdit Create_Page1005_IVbsEdit_2013() {

            IVbsEdit o18= FORM.Create_IVbsEdit("C2013");

            o18.Text= "5267: Bez. Ref.Nr. 1";
            // Edits sit at x = 320, right of the row of checkboxes that starts at x = 219. The
            // block's y values follow a pattern: edit at 14, checkbox row at 30 (edit + 16),
            // pass-on checkbox at 44 (row + 14).
            o18.x= 320;
            o18.y= 14;
            // The width of -8 is used here and on every control that starts at x = 320 or 336 or
            // spans from x = 219. Keep it the same across those controls so they stay aligned.
            o18.cx= -8;
            o18.cy= 12;
            o18.Visible= true;
            o18.Enabled= true;
            o18.TabStop= true;
            // Each reference label edit caps input at 50 characters. The four edits C2013, C2018,
            // C2023 and C2028 use the same limit, so change them together.
            o18.TextLimit= 50;

            o18.OnGetSource += Source_Page1005_C2013;
            // The edits use OnValidate2 rather than OnClick, so the entered label is checked by
            // OnValidate_Page1005_C2013 before it is accepted. Each of the four edits has its own
            // validate handler.
            o18.OnValidate2 += OnValidate_Page1005_C2013;

            return o18;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2014() {

            IVbsCheckbox o19= FORM.Create_IVbsCheckbox("C2014");

            o19.Text= "5267: Eingabe der Nr.";
            // The three checkboxes of a row share one y and sit at x = 219, 288 and 336. The first
            // two have fixed widths of 64 and 42: 219 + 64 = 283, which leaves a gap of 5 before
            // 288, and 288 + 42 = 330 leaves a gap of 6 before 336. Widening either checkbox means
            // moving the next x as well.
            o19.x= 219;
            o19.y= 30;
            o19.cx= 64;
            o19.cy= 8;
            o19.Visible= true;
            o19.Enabled= true;
            o19.TabStop= true;
            // TextAtLeft is set on every checkbox except the two at x = 8, so only those two show
            // their caption on the other side of the box.
            o19.TextAtLeft= true;

            o19.OnGetSource += Source_Page1005_C2014;
            o19.OnClick += OnClick_Page1005_C2014;

            return o19;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2015() {

            IVbsCheckbox o20= FORM.Create_IVbsCheckbox("C2015");

            o20.Text= "5268: Datum";
            o20.x= 288;
            o20.y= 30;
            o20.cx= 42;
            o20.cy= 8;
            o20.Visible= true;
            o20.Enabled= true;
            o20.TabStop= true;
            o20.TextAtLeft= true;

            o20.OnGetSource += Source_Page1005_C2015;
            o20.OnClick += OnClick_Page1005_C2015;

            return o20;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2016() {

            IVbsCheckbox o21= FORM.Create_IVbsCheckbox("C2016");

            o21.Text= "5269: Text";
            o21.x= 336;
            o21.y= 30;
            o21.cx= -8;
            o21.cy= 8;
            o21.Visible= true;
            o21.Enabled= true;
            o21.TabStop= true;
            o21.TextAtLeft= true;

            o21.OnGetSource += Source_Page1005_C2016;
            o21.OnClick += OnClick_Page1005_C2016;

            return o21;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2017() {

            IVbsCheckbox o22= FORM.Create_IVbsCheckbox("C2017");

            o22.Text= "5270: Referenz beim Verarbeiten des Beleges weitergeben";
            o22.x= 219;
            o22.y= 44;
            o22.cx= -8;
            o22.cy= 8;
            o22.Visible= true;
            o22.Enabled= true;
            o22.TabStop= true;
            o22.TextAtLeft= true;

            o22.OnGetSource += Source_Page1005_C2017;
            o22.OnClick += OnClick_Page1005_C2017;

            return o22;
        }

        private IVbsEdit Create_Page1005_IVbsEdit_2018() {

            IVbsEdit o23= FORM.Create_IVbsEdit("C2018");

            // Second reference block. The edit moves down 42 from the first (14 to 56), and the
            // checkbox row and pass-on checkbox keep the +16 and +14 offsets: 72 and 86.
            o23.Text= "5271: Bez. Ref.Nr. 2";
            o23.x= 320;
            o23.y= 56;
            o23.cx= -8;
            o23.cy= 12;
            o23.Visible= true;
            o23.Enabled= true;
            o23.TabStop= true;
            o23.TextLimit= 50;

            o23.OnGetSource += Source_Page1005_C2018;
            o23.OnValidate2 += OnValidate_Page1005_C2018;

            return o23;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2019() {

            IVbsCheckbox o24= FORM.Create_IVbsCheckbox("C2019");

            o24.Text= "5271: Eingabe der Nr.";
            o24.x= 219;
            o24.y= 72;
            o24.cx= 64;
            o24.cy= 8;
            o24.Visible= true;
            o24.Enabled= true;
            o24.TabStop= true;
            o24.TextAtLeft= true;

            o24.OnGetSource += Source_Page1005_C2019;
            o24.OnClick += OnClick_Page1005_C2019;

            return o24;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2020() {

            IVbsCheckbox o25= FORM.Create_IVbsCheckbox("C2020");

            o25.Text= "5272: Datum";
            o25.x= 288;
            o25.y= 72;
            o25.cx= 42;
            o25.cy= 8;
            o25.Visible= true;
            o25.Enabled= true;
            o25.TabStop= true;
            o25.TextAtLeft= true;

            o25.OnGetSource += Source_Page1005_C2020;
            o25.OnClick += OnClick_Page1005_C2020;

            return o25;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2021() {

            IVbsCheckbox o26= FORM.Create_IVbsCheckbox("C2021");

            o26.Text= "5273: Text";
            o26.x= 336;
            o26.y= 72;
            o26.cx= -8;
            o26.cy= 8;
            o26.Visible= true;
            o26.Enabled= true;
            o26.TabStop= true;
            o26.TextAtLeft= true;

            o26.OnGetSource += Source_Page1005_C2021;
            o26.OnClick += OnClick_Page1005_C2021;

            return o26;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2022() {

            IVbsCheckbox o27= FORM.Create_IVbsCheckbox("C2022");

            o27.Text= "5274: Referenz 2 beim Verarbeiten des Beleges weitergeben";
            o27.x= 219;
            o27.y= 86;
            o27.cx= -8;
            o27.cy= 8;
            o27.Visible= true;
            o27.Enabled= true;
            o27.TabStop= true;
            o27.TextAtLeft= true;

            o27.OnGetSource += Source_Page1005_C2022;
            o27.OnClick += OnClick_Page1005_C2022;

            return o27;
        }

        private IVbsEdit Create_Page1005_IVbsEdit_2023() {

            IVbsEdit o28= FORM.Create_IVbsEdit("C2023");

            // Third reference block: edit at 98 (56 + 42), checkbox row at 114, pass-on checkbox
            // at 128.
            o28.Text= "5275: Bez. Ref.Nr. 3";
            o28.x= 320;
            o28.y= 98;
            o28.cx= -8;
            o28.cy= 12;
            o28.Visible= true;
            o28.Enabled= true;
            o28.TabStop= true;
            o28.TextLimit= 50;

            o28.OnGetSource += Source_Page1005_C2023;
            o28.OnValidate2 += OnValidate_Page1005_C2023;

            return o28;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2024() {

            IVbsCheckbox o29= FORM.Create_IVbsCheckbox("C2024");

            o29.Text= "5275: Eingabe der Nr.";
            o29.x= 219;
            o29.y= 114;
            o29.cx= 64;
            o29.cy= 8;
            o29.Visible= true;
            o29.Enabled= true;
            o29.TabStop= true;
            o29.TextAtLeft= true;

            o29.OnGetSource += Source_Page1005_C2024;
            o29.OnClick += OnClick_Page1005_C2024;

            return o29;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2025() {

            IVbsCheckbox o30= FORM.Create_IVbsCheckbox("C2025");

            o30.Text= "5276: Datum";
            o30.x= 288;
            o30.y= 114;
            o30.cx= 42;
            o30.cy= 8;
            o30.Visible= true;
            o30.Enabled= true;
            o30.TabStop= true;
            o30.TextAtLeft= true;

            o30.OnGetSource += Source_Page1005_C2025;
            o30.OnClick += OnClick_Page1005_C2025;

            return o30;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2026() {

            IVbsCheckbox o31= FORM.Create_IVbsCheckbox("C2026");

            o31.Text= "5277: Text";
            o31.x= 336;
            o31.y= 114;
            o31.cx= -8;
            o31.cy= 8;
            o31.Visible= true;
            o31.Enabled= true;
            o31.TabStop= true;
            o31.TextAtLeft= true;

            o31.OnGetSource += Source_Page1005_C2026;
            o31.OnClick += OnClick_Page1005_C2026;

            return o31;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2027() {

            IVbsCheckbox o32= FORM.Create_IVbsCheckbox("C2027");

            o32.Text= "5278: Referenz 3 beim Verarbeiten des Beleges weitergeben";
            o32.x= 219;
            o32.y= 128;
            o32.cx= -8;
            o32.cy= 8;
            o32.Visible= true;
            o32.Enabled= true;
            o32.TabStop= true;
            o32.TextAtLeft= true;

            o32.OnGetSource += Source_Page1005_C2027;
            o32.OnClick += OnClick_Page1005_C2027;

            return o32;
        }

        private IVbsEdit Create_Page1005_IVbsEdit_2028() {

            IVbsEdit o33= FORM.Create_IVbsEdit("C2028");

            // Fourth reference block. The edit is at 140, only 42 below 98, but the checkbox row
            // is at 154 (edit + 14, not + 16) and the pass-on checkbox at 168. The spacing inside
            // this block differs from the first three.
            o33.Text= "5279: Bez. Ref.Nr. 4";
            o33.x= 320;
            o33.y= 140;
            o33.cx= -8;
            o33.cy= 12;
            o33.Visible= true;
            o33.Enabled= true;
            o33.TabStop= true;
            o33.TextLimit= 50;

            o33.OnGetSource += Source_Page1005_C2028;
            o33.OnValidate2 += OnValidate_Page1005_C2028;

            return o33;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2029() {

            IVbsCheckbox o34= FORM.Create_IVbsCheckbox("C2029");

            o34.Text= "5279: Eingabe der Nr.";
            o34.x= 219;
            o34.y= 154;
            o34.cx= 64;
            o34.cy= 8;
            o34.Visible= true;
            o34.Enabled= true;
            o34.TabStop= true;
            o34.TextAtLeft= true;

            o34.OnGetSource += Source_Page1005_C2029;
            o34.OnClick += OnClick_Page1005_C2029;

            return o34;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2030() {

            IVbsCheckbox o35= FORM.Create_IVbsCheckbox("C2030");

            o35.Text= "5280: Datum";
            o35.x= 288;
            o35.y= 154;
            o35.cx= 42;
            o35.cy= 8;
            o35.Visible= true;
            o35.Enabled= true;
            o35.TabStop= true;
            o35.TextAtLeft= true;

            o35.OnGetSource += Source_Page1005_C2030;
            o35.OnClick += OnClick_Page1005_C2030;

            return o35;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2031() {

            IVbsCheckbox o36= FORM.Create_IVbsCheckbox("C2031");

            o36.Text= "5281: Text";
            o36.x= 336;
            o36.y= 154;
            o36.cx= -8;
            o36.cy= 8;
            o36.Visible= true;
            o36.Enabled= true;
            o36.TabStop= true;
            o36.TextAtLeft= true;

            o36.OnGetSource += Source_Page1005_C2031;
            o36.OnClick += OnClick_Page1005_C2031;

            return o36;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2032() {

            IVbsCheckbox o37= FORM.Create_IVbsCheckbox("C2032");

            o37.Text= "5282: Referenz 4 beim Verarbeiten des Beleges weitergeben";
            o37.x= 219;
            o37.y= 168;
            o37.cx= -8;
            o37.cy= 8;
            o37.Visible= true;
            o37.Enabled= true;
            o37.TabStop= true;
            o37.TextAtLeft= true;

            o37.OnGetSource += Source_Page1005_C2032;
            o37.OnClick += OnClick_Page1005_C2032;

            return o37;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2033() {

            IVbsCheckbox o38= FORM.Create_IVbsCheckbox("C2033");

            // Sits at y = 182, 14 below the last pass-on checkbox at 168. Moving the fourth
            // reference block means moving this control too.
            o38.Text= "5284: Ursprungsbelegschlüssel in Herkunft übertragen";
            o38.x= 219;
            o38.y= 182;
            o38.cx= -8;
            o38.cy= 8;
            o38.Visible= true;
            o38.Enabled= true;
            o38.TabStop= true;
            o38.TextAtLeft= true;

            o38.OnGetSource += Source_Page1005_C2033;
            o38.OnClick += OnClick_Page1005_C2033;

            return o38;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2006() {

            IVbsCheckbox o39= FORM.Create_IVbsCheckbox("C2006");

            // The four general switches C2006, C2004, C2044 and C2043 form a column at x = 219
            // from y = -70 in steps of 8 (-70, -62, -54, -46). Inserting one means shifting the
            // ones below it by 8.
            o39.Text= "5418: Statistische Informationen bereitstellen";
            o39.x= 219;
            o39.y= -70;
            o39.cx= -8;
            o39.cy= 8;
            o39.Visible= true;
            o39.Enabled= true;
            o39.TabStop= true;
            o39.TextAtLeft= true;

            o39.OnGetSource += Source_Page1005_C2006;
            o39.OnClick += OnClick_Page1005_C2006;

            return o39;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2004() {

            IVbsCheckbox o40= FORM.Create_IVbsCheckbox("C2004");

            o40.Text= "5045: Statusbar ausblenden, wenn nicht benötigt";
            o40.x= 219;
            o40.y= -62;
            o40.cx= -8;
            o40.cy= 8;
            o40.Visible= true;
            o40.Enabled= true;
            o40.TabStop= true;
            o40.TextAtLeft= true;

            o40.OnGetSource += Source_Page1005_C2004;
            // This is the only control on the page that also has an OnGetEnabled handler, so its
            // enabled state comes from Enable_Page1005_C2004 rather than from the fixed Enabled =
            // true set above. Copy that handler too if this control is copied or rebuilt.
            o40.OnGetEnabled += Enable_Page1005_C2004;
            o40.OnClick += OnClick_Page1005_C2004;

            return o40;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2044() {

            IVbsCheckbox o41= FORM.Create_IVbsCheckbox("C2044");

            o41.Text= "5342: besondere Stapelverarbeitungen (12003) aktivieren";
            o41.x= 219;
            o41.y= -54;
            o41.cx= -8;
            o41.cy= 8;
            o41.Visible= true;
            o41.Enabled= true;
            o41.TabStop= true;
            o41.TextAtLeft= true;

            o41.OnGetSource += Source_Page1005_C2044;
            o41.OnClick += OnClick_Page1005_C2044;

            return o41;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2043() {

            IVbsCheckbox o42= FORM.Create_IVbsCheckbox("C2043");

            o42.Text= "5420: Experimentelle Features freischalten";
            o42.x= 219;
            o42.y= -46;
            o42.cx= -8;
            o42.cy= 8;
            o42.Visible= true;
            o42.Enabled= true;
            o42.TabStop= true;
            o42.TextAtLeft= true;

            o42.OnGetSource += Source_Page1005_C2043;
            o42.OnClick += OnClick_Page1005_C2043;

            return o42;
        }

    }

}
