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
            // Each Create_ method builds one control, identified by its "C" id string, sets layout
            // and state, and wires the handlers. Text, position and size are assigned before the
            // handlers are attached.
            IVbsEdit o = FORM.Create_IVbsEdit("C2009");
            ((ICraftsControl)o).Text = "UZ EMail";
            ((ICraftsControl)o).x = 50;
            ((ICraftsControl)o).y = 70;
            ((ICraftsControl)o).cx = 92;
            ((ICraftsControl)o).cy = 12;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2009);
            (o).OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1004_C2009);
            // The caller owns the returned control. Nothing here adds it to a page.
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsRadioButton_2014
        #region Create_Page1004_IVbsRadioButton_2014
        private IVbsRadioButton Create_Page1004_IVbsRadioButton_2014()
        {
            // SubType values 0 to 3 number the four choices of this group in top-to-bottom order
            // (y 100, 108, 116, 124). Keep each number tied to the same label text if the buttons
            // are reordered or moved.
            IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2014");
            ((ICraftsControl)o).Text = "Sofort ohne weitere Rückfrage";
            ((ICraftsControl)o).x = 7;
            ((ICraftsControl)o).y = 100;
            ((ICraftsControl)o).cx = 135;
            ((ICraftsControl)o).cy = 8;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            (o).SubType = 0;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2014);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2014);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsRadioButton_2015
        #region Create_Page1004_IVbsRadioButton_2015
        private IVbsRadioButton Create_Page1004_IVbsRadioButton_2015()
        {
            // The y values step by 8, which matches cy 8, so the buttons in this group sit
            // directly below one another with no gap.
            IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2015");
            ((ICraftsControl)o).Text = "Nach Rückfrage mit voreingestelltem 'Ja'";
            ((ICraftsControl)o).x = 7;
            ((ICraftsControl)o).y = 108;
            ((ICraftsControl)o).cx = 135;
            ((ICraftsControl)o).cy = 8;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            (o).SubType = 1;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2015);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2015);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsRadioButton_2016
        #region Create_Page1004_IVbsRadioButton_2016
        private IVbsRadioButton Create_Page1004_IVbsRadioButton_2016()
        {
            IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2016");
            ((ICraftsControl)o).Text = "Nach Rückfrage mit voreingestelltem \"Nein'";
            ((ICraftsControl)o).x = 7;
            ((ICraftsControl)o).y = 116;
            ((ICraftsControl)o).cx = 135;
            ((ICraftsControl)o).cy = 8;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            (o).SubType = 2;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2016);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2016);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsRadioButton_2017
        #region Create_Page1004_IVbsRadioButton_2017
        private IVbsRadioButton Create_Page1004_IVbsRadioButton_2017()
        {
            IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2017");
            ((ICraftsControl)o).Text = "Nach Rückfrage mit gesondert zuschaltbarem 'Ja'";
            ((ICraftsControl)o).x = 7;
            ((ICraftsControl)o).y = 124;
            ((ICraftsControl)o).cx = 135;
            ((ICraftsControl)o).cy = 8;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            (o).SubType = 3;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2017);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2017);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsRadioButton_2018
        #region Create_Page1004_IVbsRadioButton_2018
        private IVbsRadioButton Create_Page1004_IVbsRadioButton_2018()
        {
            // This is a second, separate group of four choices with the same labels and SubType
            // values 0 to 3 as the group at y 100 to 124. It is bound to its own source and click
            // handlers (C2018 to C2021), so the two groups are kept apart by handler, not by
            // SubType.
            IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2018");
            ((ICraftsControl)o).Text = "Sofort ohne weitere Rückfrage";
            ((ICraftsControl)o).x = 7;
            ((ICraftsControl)o).y = 150;
            ((ICraftsControl)o).cx = 135;
            ((ICraftsControl)o).cy = 8;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            (o).SubType = 0;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2018);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2018);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsRadioButton_2019
        #region Create_Page1004_IVbsRadioButton_2019
        private IVbsRadioButton Create_Page1004_IVbsRadioButton_2019()
        {
            // The y values step by 8 here as well (150, 158, 166, 174), keeping the rows flush
            // with cy 8.
            IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2019");
            ((ICraftsControl)o).Text = "Nach Rückfrage mit voreingestelltem 'Ja'";
            ((ICraftsControl)o).x = 7;
            ((ICraftsControl)o).y = 158;
            ((ICraftsControl)o).cx = 135;
            ((ICraftsControl)o).cy = 8;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            (o).SubType = 1;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2019);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2019);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsRadioButton_2020
        #region Create_Page1004_IVbsRadioButton_2020
        private IVbsRadioButton Create_Page1004_IVbsRadioButton_2020()
        {
            IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2020");
            ((ICraftsControl)o).Text = "Nach Rückfrage mit voreingestelltem \"Nein'";
            ((ICraftsControl)o).x = 7;
            ((ICraftsControl)o).y = 166;
            ((ICraftsControl)o).cx = 135;
            ((ICraftsControl)o).cy = 8;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            (o).SubType = 2;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2020);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2020);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsRadioButton_2021
        #region Create_Page1004_IVbsRadioButton_2021
        private IVbsRadioButton Create_Page1004_IVbsRadioButton_2021()
        {
            IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2021");
            ((ICraftsControl)o).Text = "Nach Rückfrage mit gesondert zuschaltbarem 'Ja'";
            ((ICraftsControl)o).x = 7;
            ((ICraftsControl)o).y = 174;
            ((ICraftsControl)o).cx = 135;
            ((ICraftsControl)o).cy = 8;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            (o).SubType = 3;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2021);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2021);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsCheckbox_2001
        #region Create_Page1004_IVbsCheckbox_2001
        private IVbsCheckbox Create_Page1004_IVbsCheckbox_2001()
        {
            // The negative y is passed on unchanged like any other coordinate. Changing its sign
            // would change how the control is placed, not just move it by a few units.
            IVbsCheckbox o = FORM.Create_IVbsCheckbox("C2001");
            ((ICraftsControl)o).Text = "periodische Datenbankabfrage";
            ((ICraftsControl)o).Tooltip = "Erzeugt periodisch Datenbankabfragen, um das Abschalten von Netzkarten zu vermeiden.";
            ((ICraftsControl)o).x = 7;
            ((ICraftsControl)o).y = -32;
            ((ICraftsControl)o).cx = 135;
            ((ICraftsControl)o).cy = 8;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            (o).TextAtLeft = true;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2001);
            ((ICraftsControl)o).OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2001);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2001);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsCheckbox_2002
        #region Create_Page1004_IVbsCheckbox_2002
        private IVbsCheckbox Create_Page1004_IVbsCheckbox_2002()
        {
            // All right-column controls from x 156 or x 200 share the same negative cx of -8. Keep
            // that value the same across them so their right edges stay aligned.
            IVbsCheckbox o = FORM.Create_IVbsCheckbox("C2002");
            ((ICraftsControl)o).Text = "besondere Tastenbelegung des Ziffernblocks im Aufmass";
            ((ICraftsControl)o).x = 156;
            ((ICraftsControl)o).y = 14;
            ((ICraftsControl)o).cx = -8;
            ((ICraftsControl)o).cy = 8;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2002);
            ((ICraftsControl)o).OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2002);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2002);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsCheckbox_2013
        #region Create_Page1004_IVbsCheckbox_2013
        private IVbsCheckbox Create_Page1004_IVbsCheckbox_2013()
        {
            IVbsCheckbox o = FORM.Create_IVbsCheckbox("C2013");
            ((ICraftsControl)o).Text = "Strg-Taste muss nicht gedrückt sein um zum Anfang oder Ende von Listen zu gelangen";
            ((ICraftsControl)o).x = 156;
            ((ICraftsControl)o).y = 22;
            ((ICraftsControl)o).cx = -8;
            ((ICraftsControl)o).cy = 8;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2013);
            ((ICraftsControl)o).OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2013);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2013);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsCheckbox_2011
        #region Create_Page1004_IVbsCheckbox_2011
        private IVbsCheckbox Create_Page1004_IVbsCheckbox_2011()
        {
            IVbsCheckbox o = FORM.Create_IVbsCheckbox("C2011");
            ((ICraftsControl)o).Text = "alte Buttonleiste wie früher an Stelle der vertikalen Scrollbar anzeigen";
            ((ICraftsControl)o).x = 156;
            ((ICraftsControl)o).y = 30;
            ((ICraftsControl)o).cx = -8;
            ((ICraftsControl)o).cy = 8;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2011);
            ((ICraftsControl)o).OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2011);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2011);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsCheckbox_2012
        #region Create_Page1004_IVbsCheckbox_2012
        private IVbsCheckbox Create_Page1004_IVbsCheckbox_2012()
        {
            IVbsCheckbox o = FORM.Create_IVbsCheckbox("C2012");
            ((ICraftsControl)o).Text = "alte Buttonleiste wie früher an Stelle der horizontalen Scrollbar anzeigen";
            ((ICraftsControl)o).x = 156;
            ((ICraftsControl)o).y = 38;
            ((ICraftsControl)o).cx = -8;
            ((ICraftsControl)o).cy = 8;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2012);
            ((ICraftsControl)o).OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2012);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2012);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsEdit_2022
        #region Create_Page1004_IVbsEdit_2022
        private IVbsEdit Create_Page1004_IVbsEdit_2022()
        {
            // This edit starts at x 200 on row y 70, which is the same row as the e-mail edit at x
            // 50.
            IVbsEdit o = FORM.Create_IVbsEdit("C2022");
            ((ICraftsControl)o).Text = "PhoneLink";
            ((ICraftsControl)o).x = 200;
            ((ICraftsControl)o).y = 70;
            ((ICraftsControl)o).cx = -8;
            ((ICraftsControl)o).cy = 12;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2022);
            (o).OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1004_C2022);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsPushButton_2010
        #region Create_Page1004_IVbsPushButton_2010
        private IVbsPushButton Create_Page1004_IVbsPushButton_2010()
        {
            // The reset button uses negative values for both x and y, while its cx and cy are
            // positive. Edit position and size separately.
            IVbsPushButton o = FORM.Create_IVbsPushButton("C2010");
            ((ICraftsControl)o).Text = "Standardwerte setzen";
            ((ICraftsControl)o).x = -82;
            ((ICraftsControl)o).y = -16;
            ((ICraftsControl)o).cx = 80;
            ((ICraftsControl)o).cy = 14;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2010);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsCheckbox_2023
        #region Create_Page1004_IVbsCheckbox_2023
        private IVbsCheckbox Create_Page1004_IVbsCheckbox_2023()
        {
            IVbsCheckbox o = FORM.Create_IVbsCheckbox("C2023");
            ((ICraftsControl)o).Text = "Klassischen Druckprozessor und Seitenvorschau verwenden";
            ((ICraftsControl)o).x = 156;
            ((ICraftsControl)o).y = 100;
            ((ICraftsControl)o).cx = -8;
            ((ICraftsControl)o).cy = 8;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2023);
            ((ICraftsControl)o).OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2023);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2023);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsCheckbox_2024
        #region Create_Page1004_IVbsCheckbox_2024
        private IVbsCheckbox Create_Page1004_IVbsCheckbox_2024()
        {
            // This checkbox sits 8 below the classic printing option at y 100. Both have their own
            // enabled handlers, so the enabled state of each can depend on other settings.
            IVbsCheckbox o = FORM.Create_IVbsCheckbox("C2024");
            ((ICraftsControl)o).Text = "Seitenvorschau im Vollbildmodus anzeigen";
            ((ICraftsControl)o).x = 156;
            ((ICraftsControl)o).y = 108;
            ((ICraftsControl)o).cx = -8;
            ((ICraftsControl)o).cy = 8;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2024);
            ((ICraftsControl)o).OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2024);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2024);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsEdit_2025
        #region Create_Page1004_IVbsEdit_2025
        private IVbsEdit Create_Page1004_IVbsEdit_2025()
        {
            // The cx of -22 leaves room for the 12-wide browse button at x -20 on the same row (y
            // 122). If either value changes, the two controls can overlap.
            IVbsEdit o = FORM.Create_IVbsEdit("C2025");
            ((ICraftsControl)o).Text = "PDF-Exportordner";
            ((ICraftsControl)o).x = 200;
            ((ICraftsControl)o).y = 122;
            ((ICraftsControl)o).cx = -22;
            ((ICraftsControl)o).cy = 12;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = true;
            ((ICraftsControl)o).OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2025);
            ((ICraftsControl)o).OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2025);
            (o).OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1004_C2025);
            return o;
        }
        #endregion
        // VBS METHOD: function Create_Page1004_IVbsIconButton_2026
        #region Create_Page1004_IVbsIconButton_2026
        private IVbsIconButton Create_Page1004_IVbsIconButton_2026()
        {
            // Text holds a relative icon path, not a caption. The path has escaped backslashes, so
            // "..\icons\32search.ico" is resolved from the working location.
            IVbsIconButton o = FORM.Create_IVbsIconButton("C2026");
            ((ICraftsControl)o).Text = "..\\icons\\32search.ico";
            ((ICraftsControl)o).x = -20;
            ((ICraftsControl)o).y = 122;
            ((ICraftsControl)o).cx = 12;
            ((ICraftsControl)o).cy = 12;
            ((ICraftsControl)o).Visible = true;
            ((ICraftsControl)o).Enabled = true;
            (o).TabStop = false;
            ((ICraftsControl)o).OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1004_C2026);
            (o).OnClick += new __OnClickHandler__(OnClick_Page1004_C2026);
            return o;
        }
        #endregion
    }
}
