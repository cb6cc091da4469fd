/*
 * Builds the controls of page 1013 of the form. Each private factory asks FORM to create a static
 * label, group box, checkbox or edit under a fixed id such as "C2004", sets its caption,
 * placement, visibility and enabled state, and returns it. Checkboxes also get an OnGetSource and
 * an OnClick handler, and the two edits get OnGetSource and OnValidate2, each pointing at a method
 * named after page 1013 and the same id. The factories read no shared state besides FORM and do
 * not depend on each other, so the order of calls does not matter to this code.
 */
using System.Windows.Forms;
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm000104_code : CVbsFormModule, Ifm000104_code
    {
        /// <summary>
        /// Static label C1011, whose German text says that a value of 0 means manual updating.
        /// Labels set InputType to craftsInputType.Static and get neither TabStop nor handlers,
        /// unlike the checkboxes and edits further down.
        /// </summary>
        private IVbsStatic Create_Page1013_IVbsStatic_1011()
        {
            IVbsStatic a = FORM.Create_IVbsStatic("C1011");
            a.Text = "Der Wert 0 steht für manuelle Aktualisierung.";
            a.x = 8;
            a.y = 216;
            a.cx = 116;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.InputType = craftsInputType.Static;
            return a;
        }

        /// <summary>
        /// Group box C1005 with the caption "IDS Connect". Group boxes here only get a caption,
        /// placement and state: no InputType, no TabStop and no handlers.
        /// </summary>
        private IVbsGroupbox Create_Page1013_IVbsGroupbox_1005()
        {
            IVbsGroupbox a = FORM.Create_IVbsGroupbox("C1005");
            a.Text = "IDS Connect";
            a.x = 130;
            a.y = 174;
            a.cx = 126;
            a.cy = -18;
            a.Visible = true;
            a.Enabled = true;
            return a;
        }

        /// <summary>
        /// Group box C1014 has the same y of 174 as C1005 and sits at x 258 instead of 130.
        /// </summary>
        private IVbsGroupbox Create_Page1013_IVbsGroupbox_1014()
        {
            IVbsGroupbox a = FORM.Create_IVbsGroupbox("C1014");
            a.Text = "Mareon Leistungsabrechnung";
            a.x = 258;
            a.y = 174;
            a.cx = -2;
            a.cy = -18;
            a.Visible = true;
            a.Enabled = true;
            return a;
        }

        /// <summary>
        /// Label C1013 ("Trennzeichen") uses x 264, the same x as the labels C1017 and C1018.
        /// </summary>
        private IVbsStatic Create_Page1013_IVbsStatic_1013()
        {
            IVbsStatic a = FORM.Create_IVbsStatic("C1013");
            a.Text = "Trennzeichen";
            a.x = 264;
            a.y = 106;
            a.cx = 40;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.InputType = craftsInputType.Static;
            return a;
        }

        /// <summary>
        /// Label C1016 has y 106, and the edit C2035 has y 104.
        /// </summary>
        private IVbsStatic Create_Page1013_IVbsStatic_1016()
        {
            IVbsStatic a = FORM.Create_IVbsStatic("C1016");
            a.Text = "5070: BVG-Nr.";
            a.x = 136;
            a.y = 106;
            a.cx = 40;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.InputType = craftsInputType.Static;
            return a;
        }

        /// <summary>
        /// Label C1020 has the same x of 136 as C1016, with y 14 further down (106 to 120).
        /// </summary>
        private IVbsStatic Create_Page1013_IVbsStatic_1020()
        {
            IVbsStatic a = FORM.Create_IVbsStatic("C1020");
            a.Text = "7211: Bestellfrist";
            a.x = 136;
            a.y = 120;
            a.cx = 40;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.InputType = craftsInputType.Static;
            return a;
        }

        /// <summary>
        /// Label C1017 ("Nr. Download") and label C1018 ("Nr. Upload") share x 264, and their y
        /// values are 14 apart (188 and 202).
        /// </summary>
        private IVbsStatic Create_Page1013_IVbsStatic_1017()
        {
            IVbsStatic a = FORM.Create_IVbsStatic("C1017");
            a.Text = "Nr. Download";
            a.x = 264;
            a.y = 188;
            a.cx = 40;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.InputType = craftsInputType.Static;
            return a;
        }

        /// <summary>
        /// Label C1018 uses the same x, cx and cy as C1017 and differs only in its text and its y
        /// of 202.
        /// </summary>
        private IVbsStatic Create_Page1013_IVbsStatic_1018()
        {
            IVbsStatic a = FORM.Create_IVbsStatic("C1018");
            a.Text = "Nr. Upload";
            a.x = 264;
            a.y = 202;
            a.cx = 40;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.InputType = craftsInputType.Static;
            return a;
        }

        /// <summary>
        /// Checkbox C2004 opens the left column of checkboxes at x 8 and y 14. All left-column
        /// checkboxes use cx 114 and cy 8.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2004()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2004");
            a.Text = "15010: Dokumente zu Office hinzufügen";
            a.x = 8;
            a.y = 14;
            a.cx = 114;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            // Every checkbox and edit on this page sets TabStop to true. The labels and group
            // boxes never set it.
            a.TabStop = true;
            // The handlers are added with +=. They are added alongside any handler already
            // attached to the returned control, not in place of it.
            a.OnGetSource += Source_Page1013_C2004;
            a.OnClick += OnClick_Page1013_C2004;
            return a;
        }

        /// <summary>
        /// Checkbox C2005 follows C2004 at a y that is 8 higher (14 to 22). It is one of three
        /// checkboxes that set a Tooltip; the others are C2002 and C2003.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2005()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2005");
            a.Text = "5001: Absolutwerte kalkulieren";
            a.Tooltip = "Dies wird u. a. für die Excel Schnittstelle benötigt.";
            a.x = 8;
            a.y = 22;
            a.cx = 114;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2005;
            a.OnClick += OnClick_Page1013_C2005;
            return a;
        }

        /// <summary>
        /// Checkbox C2045 sits at y 70, above C2044 at y 78, so the on-screen order is not the
        /// order of the ids.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2045()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2045");
            a.Text = "5335: GAEB Bilder kennzeichnen";
            a.x = 8;
            a.y = 70;
            a.cx = 114;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2045;
            a.OnClick += OnClick_Page1013_C2045;
            return a;
        }

        /// <summary>
        /// Checkbox C2044 continues 8 below C2045, at y 78, with the same x, cx and cy.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2044()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2044");
            a.Text = "5336: GAEB Tabellen kennzeichnen";
            a.x = 8;
            a.y = 78;
            a.cx = 114;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2044;
            a.OnClick += OnClick_Page1013_C2044;
            return a;
        }

        /// <summary>
        /// Checkbox C2001 starts a run of four checkboxes at y 104, 112, 120 and 128: C2001, C2002,
        /// C2003 and C2019. Each step is 8, matching the shared cy of 8.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2001()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2001");
            a.Text = "15001: Kurztexte 2 und 3";
            a.x = 8;
            a.y = 104;
            a.cx = 114;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2001;
            a.OnClick += OnClick_Page1013_C2001;
            return a;
        }

        /// <summary>
        /// Checkbox C2002's tooltip lists what the option covers: BruttoEK, Rab1, Rab2 and NettoEK.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2002()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2002");
            a.Text = "15002: Einkauf";
            a.Tooltip = "umfasst BruttoEK, Rab1, Rab2 und NettoEK";
            a.x = 8;
            a.y = 112;
            a.cx = 114;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2002;
            a.OnClick += OnClick_Page1013_C2002;
            return a;
        }

        /// <summary>
        /// Checkbox C2003's tooltip says it covers EPMat and the whole calculation of EPLohn.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2003()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2003");
            a.Text = "15003: Kalkulation";
            a.Tooltip = "umfasst EPMat und gesamte Berechung von EPLohn";
            a.x = 8;
            a.y = 120;
            a.cx = 114;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2003;
            a.OnClick += OnClick_Page1013_C2003;
            return a;
        }

        /// <summary>
        /// Checkbox C2019 is the last of the four-step run, at y 128.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2019()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2019");
            a.Text = "5068: Excel Formeln immer englisch";
            a.x = 8;
            a.y = 128;
            a.cx = 114;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2019;
            a.OnClick += OnClick_Page1013_C2019;
            return a;
        }

        /// <summary>
        /// Edit C2013 is one of two edits on this page. Its input is checked by
        /// OnValidate_Page1013_C2013 through OnValidate2, and its value is read through
        /// Source_Page1013_C2013.
        /// </summary>
        private IVbsEdit Create_Page1013_IVbsEdit_2013()
        {
            IVbsEdit a = FORM.Create_IVbsEdit("C2013");
            a.Text = "5415: OMD-Ablauffrist";
            a.x = 104;
            a.y = 186;
            a.cx = 20;
            a.cy = 12;
            a.Visible = true;
            a.Enabled = true;
            a.TabStop = true;
            // The edit accepts at most three characters.
            a.TextLimit = 3;
            a.OnGetSource += Source_Page1013_C2013;
            a.OnValidate2 += OnValidate_Page1013_C2013;
            return a;
        }

        /// <summary>
        /// Checkbox C2012 has the largest y of any control here (262), below label C1011 at y 216.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2012()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2012");
            a.Text = "5414: Im Artikelstamm anzeigen";
            a.x = 8;
            a.y = 262;
            a.cx = 114;
            a.cy = 8;
            a.Visible = true;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2012;
            a.OnClick += OnClick_Page1013_C2012;
            return a;
        }

        /// <summary>
        /// Checkbox C2006 is the first of nine checkboxes created with Visible false: C2006 to
        /// C2010 and C2040 to C2043. They still set Enabled, TabStop and both handlers like the
        /// visible ones.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2006()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2006");
            a.Text = "7051: Import auf Konzeptbelege zulassen.";
            a.x = 136;
            a.y = 14;
            a.cx = 116;
            a.cy = 8;
            // The hidden checkbox has the same x and y (136, 14) as the visible checkbox C2047, so
            // the two occupy the same spot.
            a.Visible = false;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2006;
            a.OnClick += OnClick_Page1013_C2006;
            return a;
        }

        /// <summary>
        /// Checkbox C2007 is hidden like C2006 and sits 8 below it, at y 22.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2007()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2007");
            a.Text = "7052: Belegnummernvergabe überspringen.";
            a.x = 136;
            a.y = 22;
            a.cx = 116;
            a.cy = 8;
            a.Visible = false;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2007;
            a.OnClick += OnClick_Page1013_C2007;
            return a;
        }

        /// <summary>
        /// Checkbox C2008 is hidden and at y 30. The hidden column at x 136 steps by 8 from y 14 to
        /// y 78.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2008()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2008");
            a.Text = "7053: autom. Anfügen der MWSt. Zeile";
            a.x = 136;
            a.y = 30;
            a.cx = 116;
            a.cy = 8;
            a.Visible = false;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2008;
            a.OnClick += OnClick_Page1013_C2008;
            return a;
        }

        /// <summary>
        /// Checkbox C2009 is hidden, at y 38.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2009()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2009");
            a.Text = "7054: autom. Anfügen der Floskel";
            a.x = 136;
            a.y = 38;
            a.cx = 116;
            a.cy = 8;
            a.Visible = false;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2009;
            a.OnClick += OnClick_Page1013_C2009;
            return a;
        }

        /// <summary>
        /// Checkbox C2010 is hidden, at y 46. It is the last hidden one with an id in the 2006 to
        /// 2010 range; the hidden column then continues with C2040.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2010()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2010");
            a.Text = "5035: EP-Anteile aufgliedern (Export)";
            a.x = 136;
            a.y = 46;
            a.cx = 116;
            a.cy = 8;
            a.Visible = false;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2010;
            a.OnClick += OnClick_Page1013_C2010;
            return a;
        }

        /// <summary>
        /// Checkbox C2040 continues the hidden column at y 54.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2040()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2040");
            a.Text = "5308: Gaeb2000 als XML3.1 einlesen";
            a.x = 136;
            a.y = 54;
            a.cx = 116;
            a.cy = 8;
            a.Visible = false;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2040;
            a.OnClick += OnClick_Page1013_C2040;
            return a;
        }

        /// <summary>
        /// Checkbox C2041 is hidden, at y 62.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2041()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2041");
            a.Text = "5312: Gaeb XML unterdrücke STLBBau";
            a.x = 136;
            a.y = 62;
            a.cx = 116;
            a.cy = 8;
            a.Visible = false;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2041;
            a.OnClick += OnClick_Page1013_C2041;
            return a;
        }

        /// <summary>
        /// Checkbox C2042 is hidden, at y 70.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2042()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2042");
            a.Text = "5313: Gaeb XML unterdrücke StLNo";
            a.x = 136;
            a.y = 70;
            a.cx = 116;
            a.cy = 8;
            a.Visible = false;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2042;
            a.OnClick += OnClick_Page1013_C2042;
            return a;
        }

        /// <summary>
        /// Checkbox C2043 is the last of the hidden column, at y 78. It shares that y with C2044 in
        /// the left column at x 8.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2043()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2043");
            a.Text = "5323: Immer Aufgliederung nach EFB";
            a.x = 136;
            a.y = 78;
            a.cx = 116;
            a.cy = 8;
            a.Visible = false;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2043;
            a.OnClick += OnClick_Page1013_C2043;
            return a;
        }

        /// <summary>
        /// Checkbox C2047 is visible at x 136 and y 14, the same spot as the hidden C2006. Its cx
        /// is 115, whereas the checkboxes in the x 136 column use 116.
        /// </summary>
        private IVbsCheckbox Create_Page1013_IVbsCheckbox_2047()
        {
            IVbsCheckbox a = FORM.Create_IVbsCheckbox("C2047");
            a.Text = "5380: Handaufmaßexp. mit Unterpositionen";
            a.x = 136;
            a.y = 14;
            a.cx = 115;
            a.cy = 8;
            // Only this checkbox in the x 136 column is created visible.
            a.Visible = true;
            a.Enabled = true;
            a.TabStop = true;
            a.OnGetSource += Source_Page1013_C2047;
            a.OnClick += OnClick_Page1013_C2047;
            return a;
        }

        /// <summary>
        /// Edit C2035 sits at x 178, to the right of label C1016 at x 136. Like C2013, it has a
        /// source handler and an OnValidate2 handler.
        /// </summary>
        private IVbsEdit Create_Page1013_IVbsEdit_2035()
        {
            IVbsEdit a = FORM.Create_IVbsEdit("C2035");
            a.Text = "Bietervergleichsnummer";
            a.x = 178;
            a.y = 104;
            a.cx = 74;
            a.cy = 12;
            a.Visible = true;
            a.Enabled = true;
            a.TabStop = true;
            // The edit accepts at most 20 characters, against 3 for C2013.
            a.TextLimit = 20;
            a.OnGetSource += Source_Page1013_C2035;
            a.OnValidate2 += OnValidate_Page1013_C2035;
            return a;
        }
    }
}
