using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Erstellt das Control 'C2001' (IVbsEdit) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsEdit-Objekt.</returns>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2001()
        {
            {
                // Each Create_ method builds one control by name through FORM, sets its position
                // and size (x, y, cx, cy in form units), then attaches handlers and returns it.
                // Calling a method again subscribes a new set of handlers on the control FORM
                // returns for that name.
                var withBlock = FORM.Create_IVbsEdit("C2001");
                withBlock.Text = "BelegartText";
                withBlock.x = 60;
                // Rows in this column are 14 apart: 28, 42, 56, 70, 84, 98, 112, 126, then 140 for
                // numbering. Inserting a field means shifting every later y by 14.
                withBlock.y = 28;
                // The right-hand column ends at x 184: 60 + 124 = 184 for the wide edits, and 144
                // + 40 = 184 for the short ones at x 144. The search buttons also end there (172 +
                // 12 = 184). A change to one width should keep this right edge aligned.
                withBlock.cx = 124;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = false;
                withBlock.TextLimit = 30;
                // The fields coloured 14869204 (C2001, C2033, C2036, C2044, C2008) are also the
                // ones with TabStop false, so Tab skips them. They still get source, enable and
                // validate handlers, so they can take input when focused directly. Keep the colour
                // and the TabStop setting in step when changing either.
                withBlock.BackColor = 14869204;
                withBlock.OnGetSource += Source_VorlaufSimple_C2001;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2001;
                withBlock.OnValidate2 += OnValidate_VorlaufSimple_C2001;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2004' (IVbsEdit) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsEdit-Objekt.</returns>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2004()
        {
            {
                var withBlock = FORM.Create_IVbsEdit("C2004");
                withBlock.Text = "Beginn";
                withBlock.x = 60;
                withBlock.y = 42;
                // Start and end share row 42. The start field spans 60 to 102 (60 + 42), which
                // leaves room before the end field at 144.
                withBlock.cx = 42;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = true;
                // Both date fields allow 10 characters, the same as C2044 on row 98.
                withBlock.TextLimit = 10;
                withBlock.OnGetSource += Source_VorlaufSimple_C2004;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2004;
                withBlock.OnValidate2 += OnValidate_VorlaufSimple_C2004;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2005' (IVbsEdit) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsEdit-Objekt.</returns>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2005()
        {
            {
                var withBlock = FORM.Create_IVbsEdit("C2005");
                withBlock.Text = "Ende";
                withBlock.x = 144;
                withBlock.y = 42;
                withBlock.cx = 40;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = true;
                withBlock.TextLimit = 10;
                withBlock.OnGetSource += Source_VorlaufSimple_C2005;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2005;
                withBlock.OnValidate2 += OnValidate_VorlaufSimple_C2005;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2006' (IVbsEdit) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsEdit-Objekt.</returns>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2006()
        {
            {
                var withBlock = FORM.Create_IVbsEdit("C2006");
                withBlock.Text = "Betreff";
                withBlock.x = 60;
                withBlock.y = 56;
                withBlock.cx = 124;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = true;
                // The three subject lines C2006, C2040 and C2041 share one width and a
                // 42-character limit. Changing one limit without the others gives the lines
                // different capacities.
                withBlock.TextLimit = 42;
                withBlock.OnGetSource += Source_VorlaufSimple_C2006;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2006;
                withBlock.OnValidate2 += OnValidate_VorlaufSimple_C2006;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2040' (IVbsEdit) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsEdit-Objekt.</returns>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2040()
        {
            {
                var withBlock = FORM.Create_IVbsEdit("C2040");
                withBlock.Text = "Betreff 2";
                withBlock.x = 60;
                withBlock.y = 70;
                withBlock.cx = 124;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = true;
                withBlock.TextLimit = 42;
                withBlock.OnGetSource += Source_VorlaufSimple_C2040;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2040;
                withBlock.OnValidate2 += OnValidate_VorlaufSimple_C2040;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2041' (IVbsEdit) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsEdit-Objekt.</returns>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2041()
        {
            {
                var withBlock = FORM.Create_IVbsEdit("C2041");
                withBlock.Text = "Betreff 3";
                withBlock.x = 60;
                withBlock.y = 84;
                withBlock.cx = 124;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = true;
                withBlock.TextLimit = 42;
                withBlock.OnGetSource += Source_VorlaufSimple_C2041;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2041;
                withBlock.OnValidate2 += OnValidate_VorlaufSimple_C2041;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2044' (IVbsEdit) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsEdit-Objekt.</returns>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2044()
        {
            {
                var withBlock = FORM.Create_IVbsEdit("C2044");
                withBlock.Text = "Vorhaben";
                withBlock.x = 144;
                withBlock.y = 98;
                withBlock.cx = 40;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                // The plan field on row 98 is 40 wide at x 144, matching the end date and due-date
                // columns. Like the other tinted fields, it is skipped by Tab.
                withBlock.TabStop = false;
                withBlock.TextLimit = 10;
                withBlock.BackColor = 14869204;
                withBlock.OnGetSource += Source_VorlaufSimple_C2044;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2044;
                withBlock.OnValidate2 += OnValidate_VorlaufSimple_C2044;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2027' (IVbsEdit) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsEdit-Objekt.</returns>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2027()
        {
            {
                var withBlock = FORM.Create_IVbsEdit("C2027");
                withBlock.Text = "Faelligitage";
                withBlock.x = 60;
                withBlock.y = 112;
                withBlock.cx = 16;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = true;
                // A limit of 2 characters caps the entry at two digits, so at most 99 if only
                // digits are typed. Validation of the value itself is left to
                // OnValidate_VorlaufSimple_C2027.
                withBlock.TextLimit = 2;
                withBlock.OnGetSource += Source_VorlaufSimple_C2027;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2027;
                withBlock.OnValidate2 += OnValidate_VorlaufSimple_C2027;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2028' (IVbsEdit) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsEdit-Objekt.</returns>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2028()
        {
            {
                var withBlock = FORM.Create_IVbsEdit("C2028");
                // This field shares row 112 with the days field C2027, in the same right-hand slot
                // as the end date.
                withBlock.Text = "FaelligAm";
                withBlock.x = 144;
                withBlock.y = 112;
                withBlock.cx = 40;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = false;
                // The fields coloured 12632256 (C2028, C2031 and C2035) get only a source handler:
                // no enable or validate handler and no text limit. Their content therefore comes
                // only from the source handler and is never checked by a validate handler wired
                // here. Give such a field an OnValidate2 handler before making it editable.
                withBlock.BackColor = 12632256;
                withBlock.OnGetSource += Source_VorlaufSimple_C2028;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2029' (IVbsEdit) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsEdit-Objekt.</returns>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2029()
        {
            {
                var withBlock = FORM.Create_IVbsEdit("C2029");
                withBlock.Text = "SkontoTage";
                withBlock.x = 60;
                withBlock.y = 126;
                withBlock.cx = 16;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = true;
                // Unlike C2027, no TextLimit is set here, so the control's own default limit
                // applies.
                withBlock.OnGetSource += Source_VorlaufSimple_C2029;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2029;
                withBlock.OnValidate2 += OnValidate_VorlaufSimple_C2029;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2030' (IVbsEdit) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsEdit-Objekt.</returns>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2030()
        {
            {
                var withBlock = FORM.Create_IVbsEdit("C2030");
                withBlock.Text = "SkontoSatz";
                // This field sits between the days field (60 + 16 = 76) and x 102, leaving a
                // 6-unit gap after the days field. It is 20 wide, so it ends at 102.
                withBlock.x = 82;
                withBlock.y = 126;
                withBlock.cx = 20;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = true;
                // A limit of 4 characters together with 2 decimals leaves little room for the
                // integer part. Keep both values in mind when widening the field.
                withBlock.TextLimit = 4;
                withBlock.Decimals = 2;
                withBlock.OnGetSource += Source_VorlaufSimple_C2030;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2030;
                withBlock.OnValidate2 += OnValidate_VorlaufSimple_C2030;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2031' (IVbsEdit) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsEdit-Objekt.</returns>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2031()
        {
            {
                var withBlock = FORM.Create_IVbsEdit("C2031");
                // Skonto-until shares row 126 with the skonto days and rate, in the same
                // right-hand slot.
                withBlock.Text = "SkontoBis";
                withBlock.x = 144;
                withBlock.y = 126;
                withBlock.cx = 40;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = false;
                withBlock.BackColor = 12632256;
                withBlock.OnGetSource += Source_VorlaufSimple_C2031;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2032' (IVbsCheckbox) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsCheckbox-Objekt.</returns>
        private IVbsCheckbox Create_VorlaufSimple_IVbsCheckbox_2032()
        {
            {
                var withBlock = FORM.Create_IVbsCheckbox("C2032");
                withBlock.Text = "Nummerieren";
                withBlock.x = 8;
                withBlock.y = 142;
                withBlock.cx = 48;
                // Checkboxes are 8 high while edits are 12 high, so a checkbox sits 2 lower to be
                // centred on its row: 140 + (12 - 8) / 2 = 142 next to the C2033 edit. The same
                // offset applies at y 156 and 170.
                withBlock.cy = 8;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = false;
                // The checkboxes report changes through OnClick rather than OnValidate2, so any
                // work that must follow a toggle belongs in the OnClick handlers. The source and
                // enable handlers only supply state.
                withBlock.TextAtLeft = true;
                withBlock.OnGetSource += Source_VorlaufSimple_C2032;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2032;
                withBlock.OnClick += OnClick_VorlaufSimple_C2032;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2033' (IVbsEdit) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsEdit-Objekt.</returns>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2033()
        {
            {
                var withBlock = FORM.Create_IVbsEdit("C2033");
                withBlock.Text = "Oz-Maske";
                withBlock.x = 60;
                withBlock.y = 140;
                withBlock.cx = 42;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = false;
                // 18 characters is the longest limit on this page apart from the subject lines.
                // The field is 42 wide, the same width as the start date.
                withBlock.TextLimit = 18;
                withBlock.BackColor = 14869204;
                withBlock.OnGetSource += Source_VorlaufSimple_C2033;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2033;
                withBlock.OnValidate2 += OnValidate_VorlaufSimple_C2033;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2034' (IVbsCheckbox) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsCheckbox-Objekt.</returns>
        private IVbsCheckbox Create_VorlaufSimple_IVbsCheckbox_2034()
        {
            {
                var withBlock = FORM.Create_IVbsCheckbox("C2034");
                withBlock.Text = "Titelweise gegliedert";
                withBlock.x = 110;
                withBlock.y = 142;
                withBlock.cx = 74;
                withBlock.cy = 8;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = true;
                withBlock.TextAtLeft = true;
                withBlock.OnGetSource += Source_VorlaufSimple_C2034;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2034;
                withBlock.OnClick += OnClick_VorlaufSimple_C2034;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2042' (IVbsCheckbox) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsCheckbox-Objekt.</returns>
        private IVbsCheckbox Create_VorlaufSimple_IVbsCheckbox_2042()
        {
            {
                var withBlock = FORM.Create_IVbsCheckbox("C2042");
                withBlock.Text = "Kalkulation laut Stamm";
                withBlock.x = 110;
                withBlock.y = 156;
                withBlock.cx = 74;
                withBlock.cy = 8;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = false;
                withBlock.TextAtLeft = true;
                withBlock.OnGetSource += Source_VorlaufSimple_C2042;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2042;
                withBlock.OnClick += OnClick_VorlaufSimple_C2042;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2043' (IVbsCheckbox) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsCheckbox-Objekt.</returns>
        private IVbsCheckbox Create_VorlaufSimple_IVbsCheckbox_2043()
        {
            {
                var withBlock = FORM.Create_IVbsCheckbox("C2043");
                withBlock.Text = "Verkaufspreis 2";
                withBlock.x = 110;
                withBlock.y = 170;
                withBlock.cx = 74;
                withBlock.cy = 8;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = false;
                withBlock.TextAtLeft = true;
                withBlock.OnGetSource += Source_VorlaufSimple_C2043;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2043;
                withBlock.OnClick += OnClick_VorlaufSimple_C2043;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2035' (IVbsEdit) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsEdit-Objekt.</returns>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2035()
        {
            {
                var withBlock = FORM.Create_IVbsEdit("C2035");
                withBlock.Text = "Formular";
                withBlock.x = 60;
                withBlock.y = 182;
                // The form field is 110 wide, ending at 170 (60 + 110). This leaves a 2-unit gap
                // before the search button C2038 at x 172 on the same row.
                withBlock.cx = 110;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = false;
                withBlock.BackColor = 12632256;
                withBlock.OnGetSource += Source_VorlaufSimple_C2035;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2038' (IVbsIconButton) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsIconButton-Objekt.</returns>
        private IVbsIconButton Create_VorlaufSimple_IVbsIconButton_2038()
        {
            {
                var withBlock = FORM.Create_IVbsIconButton("C2038");
                // For icon buttons, Text holds a relative icon path, not a caption. The path is
                // resolved relative to the application's working location, so moving the icons
                // folder breaks all three search buttons.
                withBlock.Text = "..\\icons\\32search.ico";
                withBlock.x = 172;
                withBlock.y = 182;
                withBlock.cx = 12;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = false;
                // No OnGetEnabled is wired, so this button's enabled state is only what is set
                // here. It stays usable even when the form field next to it is display-only.
                withBlock.OnClick += OnClick_VorlaufSimple_C2038;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2036' (IVbsEdit) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsEdit-Objekt.</returns>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2036()
        {
            {
                var withBlock = FORM.Create_IVbsEdit("C2036");
                withBlock.Text = "EDocType";
                withBlock.x = 60;
                withBlock.y = 196;
                // Like the form field, this field is 110 wide to leave space for the search button
                // at x 172 on row 196.
                withBlock.cx = 110;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = false;
                withBlock.TextLimit = 10;
                withBlock.BackColor = 14869204;
                withBlock.OnGetSource += Source_VorlaufSimple_C2036;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2036;
                withBlock.OnValidate2 += OnValidate_VorlaufSimple_C2036;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2037' (IVbsIconButton) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsIconButton-Objekt.</returns>
        private IVbsIconButton Create_VorlaufSimple_IVbsIconButton_2037()
        {
            {
                var withBlock = FORM.Create_IVbsIconButton("C2037");
                withBlock.Text = "..\\icons\\32search.ico";
                withBlock.x = 172;
                withBlock.y = 196;
                withBlock.cx = 12;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = false;
                // Unlike the other two search buttons, this one gets an enable handler, so it can
                // be disabled along with the e-document field beside it.
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2037;
                withBlock.OnClick += OnClick_VorlaufSimple_C2037;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2007' (IVbsEdit) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsEdit-Objekt.</returns>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2007()
        {
            {
                var withBlock = FORM.Create_IVbsEdit("C2007");
                withBlock.Text = "Kundennr.";
                // Customer number and VAT ID start a second column at x 250, row 14, above the
                // first column's top row at 28.
                withBlock.x = 250;
                withBlock.y = 14;
                withBlock.cx = 32;
                // The field spans 250 to 282 (250 + 32), leaving a 2-unit gap before the search
                // button C2022 at x 284.
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = true;
                // 15 characters, the same limit as the VAT ID field C2008.
                withBlock.TextLimit = 15;
                withBlock.OnGetSource += Source_VorlaufSimple_C2007;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2007;
                withBlock.OnValidate2 += OnValidate_VorlaufSimple_C2007;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2022' (IVbsIconButton) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsIconButton-Objekt.</returns>
        private IVbsIconButton Create_VorlaufSimple_IVbsIconButton_2022()
        {
            {
                var withBlock = FORM.Create_IVbsIconButton("C2022");
                withBlock.Text = "..\\icons\\32search.ico";
                withBlock.x = 284;
                withBlock.y = 14;
                withBlock.cx = 12;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = false;
                // This button has only a click handler, so it is never disabled from here. It
                // stays clickable whatever the state of the customer number field.
                withBlock.OnClick += OnClick_VorlaufSimple_C2022;
                return withBlock;
            }
        }
        /// <summary>
        /// Erstellt das Control 'C2008' (IVbsEdit) auf dem Formular und weist Standardwerte, Events etc. zu.
        /// </summary>
        /// <returns>Das fertig konfigurierte IVbsEdit-Objekt.</returns>
        private IVbsEdit Create_VorlaufSimple_IVbsEdit_2008()
        {
            {
                var withBlock = FORM.Create_IVbsEdit("C2008");
                withBlock.Text = "UStId1";
                withBlock.x = 328;
                withBlock.y = 14;
                withBlock.cx = -8;
                withBlock.cy = 12;
                withBlock.Visible = true;
                withBlock.Enabled = true;
                withBlock.TabStop = false;
                withBlock.TextLimit = 15;
                withBlock.BackColor = 14869204;
                withBlock.OnGetSource += Source_VorlaufSimple_C2008;
                withBlock.OnGetEnabled += Enable_VorlaufSimple_C2008;
                withBlock.OnValidate2 += OnValidate_VorlaufSimple_C2008;
                return withBlock;
            }
        }
    }
}
