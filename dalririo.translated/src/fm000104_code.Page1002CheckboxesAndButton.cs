/*
 * Builds the controls of page 1002 for the fm000104_code form: seventeen checkboxes and one push
 * button. Each private factory asks the inherited FORM object for a control under an id made of
 * "C" plus a number. It then sets the label, position, size and the visible, enabled and tab-stop
 * flags, attaches event handlers named after the same id, and returns the control to its caller.
 * Checkboxes get both a source handler and a click handler, while the button gets only a click
 * handler. The factories keep no state of their own between calls.
 */
namespace dalririo.translated
{
    public partial class fm000104_code : craftsBase.Modules.CVbsFormModule, Ifm000104_code
    {
        /// <summary>
        /// This factory sets the pattern every checkbox factory below repeats. The number 2065
        /// appears in the method name, in the id passed to Create_IVbsCheckbox and in both handler
        /// names. Adding or renumbering a checkbox means changing all four together. The factories
        /// follow the y coordinate down the page, not the id order.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2065()
        {
            // The control is obtained from base.FORM, not constructed here. The string "C2065" is
            // its id and matches the handler suffixes subscribed below.
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2065");
            // Only this label and the next one end with "*)"; the text is assigned exactly as
            // written, prefix number included.
            vVbsControl.Text = "5344: Aufmaße und Bauabschnitte bei Verarbeitung nicht markieren *)";
            // The checkboxes use two columns, one at x 138 and one at x 270. This box is in the
            // left column on the top row, y 150.
            vVbsControl.x = 138;
            vVbsControl.y = 150;
            // Most checkboxes here use cx -8. Only the left-hand box of a shared row gets a
            // positive width instead.
            vVbsControl.cx = -8;
            // A height of 8 equals the 8-unit step between rows (150, 158, 166 and so on), so
            // stacked checkboxes meet without overlapping.
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            // Both subscriptions use +=, which adds to any handlers already attached to the
            // returned object rather than replacing them.
            vVbsControl.OnGetSource += Source_Page1002_C2065;
            vVbsControl.OnClick += OnClick_Page1002_C2065;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2065

        /// <summary>
        /// The second row, y 158, sits 8 below the first row. It is laid out exactly like C2065
        /// apart from its label and handlers.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2066()
        {
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2066");
            vVbsControl.Text = "5345: Restaufmaßberechnung nur auf Vorgabebauabschnitt bezogen *)";
            vVbsControl.x = 138;
            vVbsControl.y = 158;
            vVbsControl.cx = -8;
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            vVbsControl.OnGetSource += Source_Page1002_C2066;
            vVbsControl.OnClick += OnClick_Page1002_C2066;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2066

        /// <summary>
        /// C2009 opens the first row that holds two checkboxes, y 166, and it shares that row with
        /// C2010.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2009()
        {
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2009");
            vVbsControl.Text = "7001: Anzeige in Minuten";
            vVbsControl.x = 138;
            vVbsControl.y = 166;
            // On a shared row the left checkbox gets a fixed width of 130. It spans x 138 to 268,
            // which leaves 2 units before the right column starts at 270.
            vVbsControl.cx = 130;
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            vVbsControl.OnGetSource += Source_Page1002_C2009;
            vVbsControl.OnClick += OnClick_Page1002_C2009;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2009

        /// <summary>
        /// C2010 is the right half of row y 166. It keeps the cx -8 used by the full-row
        /// checkboxes.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2010()
        {
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2010");
            vVbsControl.Text = "7035: Kupfergewichte summieren";
            vVbsControl.x = 270;
            vVbsControl.y = 166;
            vVbsControl.cx = -8;
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            vVbsControl.OnGetSource += Source_Page1002_C2010;
            vVbsControl.OnClick += OnClick_Page1002_C2010;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2010

        /// <summary>
        /// C2034 is the left half of row y 174, with the same 130 width as C2009 so the columns
        /// line up.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2034()
        {
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2034");
            vVbsControl.Text = "7036: Positionsebene 2 beim Öffnen aufklappen";
            vVbsControl.x = 138;
            vVbsControl.y = 174;
            vVbsControl.cx = 130;
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            vVbsControl.OnGetSource += Source_Page1002_C2034;
            vVbsControl.OnClick += OnClick_Page1002_C2034;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2034

        /// <summary>
        /// C2035 is the right half of row y 174, placed at x 270 like C2010.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2035()
        {
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2035");
            vVbsControl.Text = "7037: Positionen mit Zeilenvorschub";
            vVbsControl.x = 270;
            vVbsControl.y = 174;
            vVbsControl.cx = -8;
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            vVbsControl.OnGetSource += Source_Page1002_C2035;
            vVbsControl.OnClick += OnClick_Page1002_C2035;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2035

        /// <summary>
        /// C2040 is the left half of row y 182. Its factory comes before C2039's because it is on
        /// the left, so ids are not a guide to layout order.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2040()
        {
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2040");
            vVbsControl.Text = "7050: Kalkulationsgruppe ändert Aufschlag";
            vVbsControl.x = 138;
            vVbsControl.y = 182;
            vVbsControl.cx = 130;
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            vVbsControl.OnGetSource += Source_Page1002_C2040;
            vVbsControl.OnClick += OnClick_Page1002_C2040;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2040

        /// <summary>
        /// C2039 is the right half of row y 182, the last row that holds two checkboxes.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2039()
        {
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2039");
            vVbsControl.Text = "7221: MWSt. kaufmännisch runden";
            vVbsControl.x = 270;
            vVbsControl.y = 182;
            vVbsControl.cx = -8;
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            vVbsControl.OnGetSource += Source_Page1002_C2039;
            vVbsControl.OnClick += OnClick_Page1002_C2039;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2039

        /// <summary>
        /// From here every checkbox has a row to itself at x 138 with cx -8. The rows continue 8
        /// apart down to y 262.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2063()
        {
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2063");
            vVbsControl.Text = "5330: Kalkulationsansicht bei aktiver Einzelpreisaufgliederung erweitern";
            vVbsControl.x = 138;
            vVbsControl.y = 190;
            vVbsControl.cx = -8;
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            vVbsControl.OnGetSource += Source_Page1002_C2063;
            vVbsControl.OnClick += OnClick_Page1002_C2063;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2063

        /// <summary>
        /// C2041 is at y 198, one step below C2063.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2041()
        {
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2041");
            vVbsControl.Text = "7062: EK Kalkulation auf Summen ändert VK der enthaltenen Positionen";
            vVbsControl.x = 138;
            vVbsControl.y = 198;
            vVbsControl.cx = -8;
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            vVbsControl.OnGetSource += Source_Page1002_C2041;
            vVbsControl.OnClick += OnClick_Page1002_C2041;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2041

        /// <summary>
        /// C2042 is at y 206 and otherwise matches the full-row pattern.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2042()
        {
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2042");
            vVbsControl.Text = "7063: Sollaufschlagsvorgabe auf Summen ändert Aufschlag der Positionen";
            vVbsControl.x = 138;
            vVbsControl.y = 206;
            vVbsControl.cx = -8;
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            vVbsControl.OnGetSource += Source_Page1002_C2042;
            vVbsControl.OnClick += OnClick_Page1002_C2042;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2042

        /// <summary>
        /// C2037 is at y 214. Its id is lower than the ids above it, which again shows that screen
        /// order follows y and not id.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2037()
        {
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2037");
            vVbsControl.Text = "7114: Zahlungsbedingungen bei Belegverarbeitung vererben";
            vVbsControl.x = 138;
            vVbsControl.y = 214;
            vVbsControl.cx = -8;
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            vVbsControl.OnGetSource += Source_Page1002_C2037;
            vVbsControl.OnClick += OnClick_Page1002_C2037;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2037

        /// <summary>
        /// C2038 is at y 222.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2038()
        {
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2038");
            vVbsControl.Text = "7115: Texte aus Stammpositionen zu Version 3.3 kompatibel übernehmen.";
            vVbsControl.x = 138;
            vVbsControl.y = 222;
            vVbsControl.cx = -8;
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            vVbsControl.OnGetSource += Source_Page1002_C2038;
            vVbsControl.OnClick += OnClick_Page1002_C2038;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2038

        /// <summary>
        /// C2018 is at y 230. It is followed by C2021 and then C2019 and C2020, so ids jump back
        /// and forth as y rises.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2018()
        {
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2018");
            vVbsControl.Text = "7116: Vorhandenes Zubehör löschen, bei neuer Stammpositionszuweisung";
            vVbsControl.x = 138;
            vVbsControl.y = 230;
            vVbsControl.cx = -8;
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            vVbsControl.OnGetSource += Source_Page1002_C2018;
            vVbsControl.OnClick += OnClick_Page1002_C2018;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2018

        /// <summary>
        /// C2021 is at y 238. It sits between C2018 and C2019 on screen even though its id is
        /// higher than both.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2021()
        {
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2021");
            vVbsControl.Text = "7119: Vorhandenes Zubehör löschen, wenn neue Stammposition kein Zubehör hat.";
            vVbsControl.x = 138;
            vVbsControl.y = 238;
            vVbsControl.cx = -8;
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            vVbsControl.OnGetSource += Source_Page1002_C2021;
            vVbsControl.OnClick += OnClick_Page1002_C2021;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2021

        /// <summary>
        /// C2019 is at y 246.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2019()
        {
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2019");
            vVbsControl.Text = "7117: Alternativen zu Version 3.3 kompatibel drucken";
            vVbsControl.x = 138;
            vVbsControl.y = 246;
            vVbsControl.cx = -8;
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            vVbsControl.OnGetSource += Source_Page1002_C2019;
            vVbsControl.OnClick += OnClick_Page1002_C2019;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2019

        /// <summary>
        /// C2020 is at y 254, the row before the last checkbox.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2020()
        {
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2020");
            vVbsControl.Text = "7118: Textdruckkennung zu Version 3.3 kompatibel initalisieren";
            vVbsControl.x = 138;
            vVbsControl.y = 254;
            vVbsControl.cx = -8;
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            vVbsControl.OnGetSource += Source_Page1002_C2020;
            vVbsControl.OnClick += OnClick_Page1002_C2020;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2020

        /// <summary>
        /// C2061 is at y 262, the lowest checkbox on the page. A new checkbox below it would take y
        /// 270 to keep the 8-unit rhythm.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Page1002_IVbsCheckbox_2061()
        {
            var vVbsControl = base.FORM.Create_IVbsCheckbox("C2061");
            vVbsControl.Text = "5310: Positionstext bei Paketumwandlung vollständig auf die Unterposition duplizieren";
            vVbsControl.x = 138;
            vVbsControl.y = 262;
            vVbsControl.cx = -8;
            vVbsControl.cy = 8;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            vVbsControl.OnGetSource += Source_Page1002_C2061;
            vVbsControl.OnClick += OnClick_Page1002_C2061;
            return vVbsControl;
        } // Create_Page1002_IVbsCheckbox_2061

        /// <summary>
        /// This is the page's only push button, and it comes from Create_IVbsPushButton rather than
        /// the checkbox factory. Its coordinates -82 and -16 are negative, unlike any checkbox, and
        /// its 80 by 14 size is larger than the 8-unit checkbox rows.
        /// </summary>
        private craftsBase.Interfaces.IVbsPushButton Create_Page1002_IVbsPushButton_2043()
        {
            var vVbsControl = base.FORM.Create_IVbsPushButton("C2043");
            vVbsControl.Text = "Standardwerte setzen";
            vVbsControl.x = -82;
            vVbsControl.y = -16;
            vVbsControl.cx = 80;
            // A height of 14 makes the button almost twice as tall as a checkbox row.
            vVbsControl.cy = 14;
            vVbsControl.Visible = true;
            vVbsControl.Enabled = true;
            vVbsControl.TabStop = true;
            // This is the button's only subscription; it gets no OnGetSource handler. Whatever
            // pressing it does happens entirely in OnClick_Page1002_C2043.
            vVbsControl.OnClick += OnClick_Page1002_C2043;
            // The configured button is handed back to the caller like the checkboxes.
            return vVbsControl;
        } // Create_Page1002_IVbsPushButton_2043
    } // fm000104_code
} // dalririo.translated
