/*
 * Builds the controls of one settings page: two edit boxes for an e-mail and a phone-link value,
 * two groups of four radio buttons offering the same four confirmation choices, a set of
 * checkboxes, a PDF export folder edit with an icon button beside it, and a push button for
 * resetting defaults. Each factory method has FORM create a control under a fixed id, sets its
 * caption, position, size, visibility and tab behaviour, subscribes the per-control source,
 * enabled, click or validation handlers, and returns the configured control. The methods share no
 * state of their own beyond FORM, and the id string in each call matches the suffix of the handler
 * names wired to that control.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;

using dalririo;

namespace dalririo.translated
{
    public partial class fm000104_code : CVbsFormModule, Ifm000104_code
    {
        // VBS METHOD: function Create_Page1004_IVbsEdit_2009
        #region Create_Page1004_IVbsEdit_2009
        private IVbsEdit Create_Page1004_IVbsEdit_2009()
        {
            // FORM creates the edit under id "C2009", and the Source_ and OnValidate_ handlers
            // below carry the same C2009 suffix, so the id and the handler names must change
            // together.
            IVbsEdit o = FORM.Create_IVbsEdit("C2009");
            o.Text = "UZ EMail";
            // The edit sits at x 50, y 70 and is 92 wide and 12 high; 12 is the height every edit
            // box on this page uses, while checkboxes and radio buttons use 8.
            o.x = 50;
            o.y = 70;
            o.cx = 92;
            o.cy = 12;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            // No OnGetEnabled handler is attached, unlike the PDF folder edit, so nothing wired
            // here changes the Enabled value set above.
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2009);
            (o).OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1004_C2009);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsRadioButton_2014
        #region Create_Page1004_IVbsRadioButton_2014
        private IVbsRadioButton Create_Page1004_IVbsRadioButton_2014()
        {
            // This is the first of two groups of four radio buttons, C2014 to C2017, stacked in
            // one column at x 7 with a common width of 135.
            IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2014");
            o.Text = "Sofort ohne weitere Rückfrage";
            o.x = 7;
            // The rows of this group follow y = 100 + 8 * SubType. C2014 with SubType 0 sits at
            // 100 and C2017 with SubType 3 at 124; the height of 8 equals the step, so the rows
            // touch without overlapping.
            o.y = 100;
            o.cx = 135;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            (o).SubType = 0;
            // Every radio button gets its own source and click handler, named after its id, rather
            // than one handler shared by the group.
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2014);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2014);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsRadioButton_2015
        #region Create_Page1004_IVbsRadioButton_2015
        private IVbsRadioButton Create_Page1004_IVbsRadioButton_2015()
        {
            IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2015");
            // SubType 1, y 108: the choice that asks first, with "Yes" preselected.
            o.Text = "Nach Rückfrage mit voreingestelltem 'Ja'";
            o.x = 7;
            o.y = 108;
            o.cx = 135;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            (o).SubType = 1;
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2015);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2015);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsRadioButton_2016
        #region Create_Page1004_IVbsRadioButton_2016
        private IVbsRadioButton Create_Page1004_IVbsRadioButton_2016()
        {
            IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2016");
            // SubType 2, y 116: the choice that asks first, with "No" preselected.
            o.Text = "Nach Rückfrage mit voreingestelltem \"Nein'";
            o.x = 7;
            o.y = 116;
            o.cx = 135;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            (o).SubType = 2;
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2016);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2016);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsRadioButton_2017
        #region Create_Page1004_IVbsRadioButton_2017
        private IVbsRadioButton Create_Page1004_IVbsRadioButton_2017()
        {
            IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2017");
            // SubType 3, y 124: the choice that asks first, with a "Yes" that can be switched on
            // separately.
            o.Text = "Nach Rückfrage mit gesondert zuschaltbarem 'Ja'";
            o.x = 7;
            o.y = 124;
            o.cx = 135;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            (o).SubType = 3;
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2017);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2017);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsRadioButton_2018
        #region Create_Page1004_IVbsRadioButton_2018
        private IVbsRadioButton Create_Page1004_IVbsRadioButton_2018()
        {
            // The second group, C2018 to C2021, repeats the four captions and SubTypes 0 to 3 at y
            // = 150 + 8 * SubType. For example, C2020 has SubType 2, so 150 + 16 gives the 166 set
            // for it below.
            IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2018");
            o.Text = "Sofort ohne weitere Rückfrage";
            o.x = 7;
            o.y = 150;
            o.cx = 135;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            (o).SubType = 0;
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2018);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2018);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsRadioButton_2019
        #region Create_Page1004_IVbsRadioButton_2019
        private IVbsRadioButton Create_Page1004_IVbsRadioButton_2019()
        {
            IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2019");
            o.Text = "Nach Rückfrage mit voreingestelltem 'Ja'";
            o.x = 7;
            o.y = 158;
            o.cx = 135;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            (o).SubType = 1;
            // These handlers are separate from the C2015 handlers even though the caption and
            // SubType match, so each group can be bound to its own value.
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2019);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2019);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsRadioButton_2020
        #region Create_Page1004_IVbsRadioButton_2020
        private IVbsRadioButton Create_Page1004_IVbsRadioButton_2020()
        {
            IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2020");
            o.Text = "Nach Rückfrage mit voreingestelltem \"Nein'";
            o.x = 7;
            o.y = 166;
            o.cx = 135;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            (o).SubType = 2;
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2020);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2020);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsRadioButton_2021
        #region Create_Page1004_IVbsRadioButton_2021
        private IVbsRadioButton Create_Page1004_IVbsRadioButton_2021()
        {
            IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2021");
            o.Text = "Nach Rückfrage mit gesondert zuschaltbarem 'Ja'";
            o.x = 7;
            o.y = 174;
            o.cx = 135;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            (o).SubType = 3;
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2021);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2021);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsCheckbox_2001
        #region Create_Page1004_IVbsCheckbox_2001
        private IVbsCheckbox Create_Page1004_IVbsCheckbox_2001()
        {
            // C2001 is the only checkbox here that has a tooltip and the only one that sets
            // TextAtLeft. This matches the radio buttons that share its x of 7 and width of 135,
            // not the right-column checkboxes.
            IVbsCheckbox o = FORM.Create_IVbsCheckbox("C2001");
            o.Text = "periodische Datenbankabfrage";
            o.Tooltip = "Erzeugt periodisch Datenbankabfragen, um das Abschalten von Netzkarten zu vermeiden.";
            o.x = 7;
            // The y of -32 is handed to the control unchanged; no conversion of negative
            // coordinates happens in this method.
            o.y = -32;
            o.cx = 135;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2001);
            // Besides Enabled = true, this checkbox has an OnGetEnabled handler, so its enabled
            // state can also come from that handler.
            o.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2001);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2001);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsCheckbox_2002
        #region Create_Page1004_IVbsCheckbox_2002
        private IVbsCheckbox Create_Page1004_IVbsCheckbox_2002()
        {
            // The right-column checkboxes start here at x 156. C2002, C2013, C2011 and C2012 take
            // y 14, 22, 30 and 38 in steps of 8, so they follow one another in that order rather
            // than in id order.
            IVbsCheckbox o = FORM.Create_IVbsCheckbox("C2002");
            o.Text = "besondere Tastenbelegung des Ziffernblocks im Aufmass";
            o.x = 156;
            o.y = 14;
            // Every right-column control gets a width of -8, while the left column uses positive
            // widths; the value is set as it stands.
            o.cx = -8;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2002);
            o.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2002);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2002);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsCheckbox_2013
        #region Create_Page1004_IVbsCheckbox_2013
        private IVbsCheckbox Create_Page1004_IVbsCheckbox_2013()
        {
            IVbsCheckbox o = FORM.Create_IVbsCheckbox("C2013");
            // Like the other right-column checkboxes, this one wires source, enabled and click
            // handlers but sets neither TextAtLeft nor a tooltip.
            o.Text = "Strg-Taste muss nicht gedrückt sein um zum Anfang oder Ende von Listen zu gelangen";
            o.x = 156;
            o.y = 22;
            o.cx = -8;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2013);
            o.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2013);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2013);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsCheckbox_2011
        #region Create_Page1004_IVbsCheckbox_2011
        private IVbsCheckbox Create_Page1004_IVbsCheckbox_2011()
        {
            IVbsCheckbox o = FORM.Create_IVbsCheckbox("C2011");
            // C2011 and C2012 form a pair at y 30 and y 38, one captioned for the vertical
            // scrollbar and one for the horizontal scrollbar.
            o.Text = "alte Buttonleiste wie früher an Stelle der vertikalen Scrollbar anzeigen";
            o.x = 156;
            o.y = 30;
            o.cx = -8;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2011);
            o.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2011);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2011);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsCheckbox_2012
        #region Create_Page1004_IVbsCheckbox_2012
        private IVbsCheckbox Create_Page1004_IVbsCheckbox_2012()
        {
            IVbsCheckbox o = FORM.Create_IVbsCheckbox("C2012");
            o.Text = "alte Buttonleiste wie früher an Stelle der horizontalen Scrollbar anzeigen";
            o.x = 156;
            o.y = 38;
            o.cx = -8;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2012);
            o.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2012);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2012);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsEdit_2022
        #region Create_Page1004_IVbsEdit_2022
        private IVbsEdit Create_Page1004_IVbsEdit_2022()
        {
            // The phone-link edit shares y 70 and height 12 with the e-mail edit C2009, so the two
            // are on one row, but this one starts at x 200 and uses the right-column width of -8.
            IVbsEdit o = FORM.Create_IVbsEdit("C2022");
            o.Text = "PhoneLink";
            o.x = 200;
            o.y = 70;
            o.cx = -8;
            o.cy = 12;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            // Like C2009, this edit has only source and validation handlers, so its enabled state
            // comes only from the Enabled value set above.
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2022);
            (o).OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1004_C2022);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsPushButton_2010
        #region Create_Page1004_IVbsPushButton_2010
        private IVbsPushButton Create_Page1004_IVbsPushButton_2010()
        {
            // The defaults button gets a click handler and nothing else: no source handler and no
            // enabled handler.
            IVbsPushButton o = FORM.Create_IVbsPushButton("C2010");
            o.Text = "Standardwerte setzen";
            // The button is placed at x -82, y -16 and is 80 wide and 14 high; 14 is the tallest
            // height on this page.
            o.x = -82;
            o.y = -16;
            o.cx = 80;
            o.cy = 14;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2010);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsCheckbox_2023
        #region Create_Page1004_IVbsCheckbox_2023
        private IVbsCheckbox Create_Page1004_IVbsCheckbox_2023()
        {
            // C2023 and C2024 continue the right column at y 100 and y 108. Their rows match the
            // first radio group's rows at the same heights, but they sit at x 156 instead of x 7.
            IVbsCheckbox o = FORM.Create_IVbsCheckbox("C2023");
            o.Text = "Klassischen Druckprozessor und Seitenvorschau verwenden";
            o.x = 156;
            o.y = 100;
            o.cx = -8;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2023);
            // C2023 and C2024 each have their own enabled handler, so they can be enabled
            // independently of each other.
            o.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2023);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2023);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsCheckbox_2024
        #region Create_Page1004_IVbsCheckbox_2024
        private IVbsCheckbox Create_Page1004_IVbsCheckbox_2024()
        {
            IVbsCheckbox o = FORM.Create_IVbsCheckbox("C2024");
            o.Text = "Seitenvorschau im Vollbildmodus anzeigen";
            o.x = 156;
            o.y = 108;
            o.cx = -8;
            o.cy = 8;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2024);
            o.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2024);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2024);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsEdit_2025
        #region Create_Page1004_IVbsEdit_2025
        private IVbsEdit Create_Page1004_IVbsEdit_2025()
        {
            // The PDF export folder edit is the only edit that has source, enabled and validation
            // handlers all at once.
            IVbsEdit o = FORM.Create_IVbsEdit("C2025");
            o.Text = "PDF-Exportordner";
            o.x = 200;
            o.y = 122;
            // Its width of -22 differs from the -8 of the other right-column controls. The icon
            // button created next sits on the same row at x -20.
            o.cx = -22;
            o.cy = 12;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = true;
            o.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2025);
            // The enabled handler is subscribed before the validation handler, the same order the
            // checkboxes use for source, enabled and click.
            o.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2025);
            (o).OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1004_C2025);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsIconButton_2026
        #region Create_Page1004_IVbsIconButton_2026
        private IVbsIconButton Create_Page1004_IVbsIconButton_2026()
        {
            // For this icon button, Text holds a relative icon path rather than a caption. The
            // doubled backslashes are C# escapes for single backslashes.
            IVbsIconButton o = FORM.Create_IVbsIconButton("C2026");
            o.Text = "..\\icons\\32search.ico";
            o.x = -20;
            o.y = 122;
            // At 12 by 12 and y 122, the icon button matches the height and row of the PDF folder
            // edit beside it.
            o.cx = 12;
            o.cy = 12;
            o.Visible = true;
            o.Enabled = true;
            (o).TabStop = false;
            // The icon button has an enabled handler and a click handler but no source handler,
            // since it holds no value.
            o.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2026);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2026);
            return o;
        }
        #endregion
    }
}
