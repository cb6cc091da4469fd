/*
 * Builds the controls of form page 1006: one static label, a column of checkboxes and one push
 * button, each made by its own private factory method. Every factory asks FORM for a control with
 * the id "C" plus the number in the method name. It then sets caption, position, size, visibility,
 * enabled state and tab stop, attaches handlers and returns the control to its caller. Each
 * checkbox gets an OnGetSource and an OnClick handler named after the same page and id, the button
 * only OnClick, the label none. The methods keep no state of their own; FORM is the only member
 * they touch.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;

namespace dalririo.translated
{
    public partial class fm000104_code : CVbsFormModule, Ifm000104_code
    {
        #region Controls

        /// <summary>
        /// The label sits at y 260, below the last checkbox row (y 208, the hidden C2014), and is
        /// much wider than it is tall (cx 130, cy 8), so it spans a single line of text.
        /// </summary>
        private IVbsStatic Create_Page1006_IVbsStatic_1007()
        {
            // The label is the only control of type IVbsStatic here. It is set to InputType
            // Static and has no handlers, so it displays text and takes no input.
            IVbsStatic ctl = FORM.Create_IVbsStatic("C1007");
            ctl.Text = "5328: Bezeichnung des 4. Preisanteils";
            ctl.x = 8;
            ctl.y = 260;
            ctl.cx = 130;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// Every checkbox factory below uses the same x (-152), cx (-4) and cy (8), so all
        /// checkboxes share one horizontal placement. Rows are told apart only by y, which moves in
        /// steps of 8, equal to cy, so each row sits directly under the one before: C2001 at 16,
        /// C2002 at 24, C2003 at 32. The numeric ids do not follow screen order; y alone decides
        /// where a row appears.
        /// </summary>
        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2001()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2001");
            ctl.Text = "5012: Titel seitenweise";
            ctl.x = -152;
            ctl.y = 16;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            // Every checkbox here is a tab stop, including the ones created hidden and disabled
            // further down.
            ctl.TabStop = true;
            // Both handlers are attached with += to a control that FORM has just created. Calling
            // this factory a second time therefore yields a second control with one subscription
            // each, rather than a doubled subscription on the first. OnGetSource is wired before
            // OnClick, but the order of attachment does not decide which event fires first.
            ctl.OnGetSource += Source_Page1006_C2001;
            ctl.OnClick += OnClick_Page1006_C2001;
            return ctl;
        }

        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2002()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2002");
            ctl.Text = "5013: mit Titelzusammenstellung";
            ctl.x = -152;
            ctl.y = 24;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2002;
            ctl.OnClick += OnClick_Page1006_C2002;
            return ctl;
        }

        /// <summary>
        /// C2003 to C2007 continue the column at y 32, 40, 48, 56 and 64, one row each, in the same
        /// order as their ids.
        /// </summary>
        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2003()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2003");
            ctl.Text = "5014: Lohn und Material getrennt";
            ctl.x = -152;
            ctl.y = 32;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2003;
            ctl.OnClick += OnClick_Page1006_C2003;
            return ctl;
        }

        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2004()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2004");
            ctl.Text = "5015: Zubehör ausweisen";
            ctl.x = -152;
            ctl.y = 40;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2004;
            ctl.OnClick += OnClick_Page1006_C2004;
            return ctl;
        }

        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2005()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2005");
            ctl.Text = "5016: Rabatte auf eigene Zeile";
            ctl.x = -152;
            ctl.y = 48;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2005;
            ctl.OnClick += OnClick_Page1006_C2005;
            return ctl;
        }

        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2006()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2006");
            ctl.Text = "5017: Unterpositionen ausweisen";
            ctl.x = -152;
            ctl.y = 56;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2006;
            ctl.OnClick += OnClick_Page1006_C2006;
            return ctl;
        }

        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2007()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2007");
            ctl.Text = "5018: Unterpositionspreise ausweisen";
            ctl.x = -152;
            ctl.y = 64;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2007;
            ctl.OnClick += OnClick_Page1006_C2007;
            return ctl;
        }

        /// <summary>
        /// C2022 breaks the id sequence: at y 72 it falls between C2007 (64) and C2008 (80). Its
        /// row index is (72 - 16) / 8 = 7, so it is the eighth row on screen even though its id is
        /// higher than every id up to C2021. Moving it in the list means changing y, not the
        /// method's place in this file.
        /// </summary>
        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2022()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2022");
            ctl.Text = "5019: Titelsummen";
            ctl.x = -152;
            ctl.y = 72;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2022;
            ctl.OnClick += OnClick_Page1006_C2022;
            return ctl;
        }

        /// <summary>
        /// C2008 resumes at y 80, one step after C2022 rather than directly after C2007, so
        /// inserting a row anywhere here means shifting the y of every row below it by 8.
        /// </summary>
        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2008()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2008");
            ctl.Text = "5020: Nettosumme gesondert";
            ctl.x = -152;
            ctl.y = 80;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2008;
            ctl.OnClick += OnClick_Page1006_C2008;
            return ctl;
        }

        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2009()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2009");
            ctl.Text = "5021: Übertrag ausweisen";
            ctl.x = -152;
            ctl.y = 88;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2009;
            ctl.OnClick += OnClick_Page1006_C2009;
            return ctl;
        }

        /// <summary>
        /// C2016 to C2021 fill y 96 to 136 in steps of 8, again out of id order relative to C2010
        /// to C2015, which come further down the column.
        /// </summary>
        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2016()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2016");
            ctl.Text = "5022: Druck Artikelnummer";
            ctl.x = -152;
            ctl.y = 96;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2016;
            ctl.OnClick += OnClick_Page1006_C2016;
            return ctl;
        }

        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2017()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2017");
            ctl.Text = "7039: Floskeln niemals ausrichten";
            ctl.x = -152;
            ctl.y = 104;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2017;
            ctl.OnClick += OnClick_Page1006_C2017;
            return ctl;
        }

        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2018()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2018");
            ctl.Text = "7112: Skontoausweis für Angebote";
            ctl.x = -152;
            ctl.y = 112;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2018;
            ctl.OnClick += OnClick_Page1006_C2018;
            return ctl;
        }

        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2019()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2019");
            ctl.Text = "7113: Skontoausweis für Aufträge";
            ctl.x = -152;
            ctl.y = 120;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2019;
            ctl.OnClick += OnClick_Page1006_C2019;
            return ctl;
        }

        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2020()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2020");
            ctl.Text = "5023: Druck Vorbemerkungen";
            ctl.x = -152;
            ctl.y = 128;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2020;
            ctl.OnClick += OnClick_Page1006_C2020;
            return ctl;
        }

        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2021()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2021");
            ctl.Text = "5024: Druck Schlussbemerkungen";
            ctl.x = -152;
            ctl.y = 136;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2021;
            ctl.OnClick += OnClick_Page1006_C2021;
            return ctl;
        }

        /// <summary>
        /// C2024, C2025 and C2026 take y 144, 152 and 160. That puts them between C2021 (136) and
        /// C2010 (168), so the higher ids appear above the lower one.
        /// </summary>
        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2024()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2024");
            ctl.Text = "5040: Zusammenstellung auf 2 Ebenen begrenzen";
            ctl.x = -152;
            ctl.y = 144;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2024;
            ctl.OnClick += OnClick_Page1006_C2024;
            return ctl;
        }

        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2025()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2025");
            ctl.Text = "5041: In der Titelzusammenstellung Hauttitel zuerst drk.";
            ctl.x = -152;
            ctl.y = 152;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2025;
            ctl.OnClick += OnClick_Page1006_C2025;
            return ctl;
        }

        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2026()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2026");
            ctl.Text = "5046: Titelzusammenstellung mit vollem Text drucken";
            ctl.x = -152;
            ctl.y = 160;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2026;
            ctl.OnClick += OnClick_Page1006_C2026;
            return ctl;
        }

        /// <summary>
        /// C2010 at y 168 is the row right after C2026. It is the last row in id order before the
        /// block of hidden checkboxes, but not the last visible row.
        /// </summary>
        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2010()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2010");
            ctl.Text = "5025: Beleg mit Aufmass drucken";
            ctl.x = -152;
            ctl.y = 168;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2010;
            ctl.OnClick += OnClick_Page1006_C2010;
            return ctl;
        }

        /// <summary>
        /// C2011 to C2014 are the only checkboxes created with both Visible and Enabled false, at y
        /// 184, 192, 200 and 208. They still receive both handlers, so their source and click
        /// wiring exists even though they neither show nor take input when created.
        /// </summary>
        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2011()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2011");
            ctl.Text = "5027: Andruck Blatt und Spalte";
            ctl.x = -152;
            ctl.y = 184;
            ctl.cx = -4;
            ctl.cy = 8;
            // Visible and Enabled are both set to false, so this row is neither shown nor
            // clickable at creation. TabStop is still true, as on every other checkbox.
            ctl.Visible = false;
            ctl.Enabled = false;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2011;
            ctl.OnClick += OnClick_Page1006_C2011;
            return ctl;
        }

        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2012()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2012");
            ctl.Text = "5028: Andruck Bauabschnitt";
            ctl.x = -152;
            ctl.y = 192;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = false;
            ctl.Enabled = false;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2012;
            ctl.OnClick += OnClick_Page1006_C2012;
            return ctl;
        }

        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2013()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2013");
            ctl.Text = "5029: Andruck Aufmassdatum";
            ctl.x = -152;
            ctl.y = 200;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = false;
            ctl.Enabled = false;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2013;
            ctl.OnClick += OnClick_Page1006_C2013;
            return ctl;
        }

        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2014()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2014");
            ctl.Text = "5030: Andruck Aufmassnummer";
            ctl.x = -152;
            ctl.y = 208;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = false;
            ctl.Enabled = false;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2014;
            ctl.OnClick += OnClick_Page1006_C2014;
            return ctl;
        }

        /// <summary>
        /// C2015 is placed at y 176, back inside the visible range, between C2010 (168) and the
        /// hidden C2011 (184). In screen order it is therefore the row after C2010, despite its id
        /// following C2014.
        /// </summary>
        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2015()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2015");
            ctl.Text = "5289: Platzhalter im Text ist Standard";
            ctl.x = -152;
            ctl.y = 176;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2015;
            ctl.OnClick += OnClick_Page1006_C2015;
            return ctl;
        }

        /// <summary>
        /// C2037 uses y 184, the same as the hidden C2011, and only C2037 of the two is visible at
        /// creation. Counting the visible checkboxes gives 22 rows covering y 16 to 184 with no
        /// gaps or repeats: (184 - 16) / 8 + 1 = 22. Making C2011 visible would put two controls on
        /// the same row.
        /// </summary>
        private IVbsCheckbox Create_Page1006_IVbsCheckbox_2037()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2037");
            ctl.Text = "5417: PDF-Export startet E-Mailversand";
            ctl.x = -152;
            ctl.y = 184;
            ctl.cx = -4;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.OnGetSource += Source_Page1006_C2037;
            ctl.OnClick += OnClick_Page1006_C2037;
            return ctl;
        }

        /// <summary>
        /// The push button is the only control here with a size other than the shared checkbox size
        /// (cx 80, cy 14). It gets no OnGetSource handler, only OnClick, so it carries no bound
        /// value and its click handler is its whole behaviour.
        /// </summary>
        private IVbsPushButton Create_Page1006_IVbsPushButton_2023()
        {
            IVbsPushButton ctl = FORM.Create_IVbsPushButton("C2023");
            ctl.Text = "Standardwerte setzen";
            ctl.x = -82;
            ctl.y = -16;
            ctl.cx = 80;
            ctl.cy = 14;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            // Only OnClick is wired here, so unlike the checkboxes this control has no source
            // handler that would supply a value to display.
            ctl.OnClick += OnClick_Page1006_C2023;
            return ctl;
        }

        #endregion
    }
}
