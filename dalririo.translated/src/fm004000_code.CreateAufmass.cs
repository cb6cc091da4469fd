/*
 * Builds the controls of the Aufmass page: each factory method asks FORM to create one control
 * under a fixed id such as "C2003", sets its caption or icon path, position, size, visibility,
 * enabled and tab-stop flags, and attaches handlers named after that id. The page holds a group
 * box, a row of edit fields at y 14, icon buttons, a grid bound to the AUFMASSREFERENZ table, a
 * text box and a hidden push button. Each method keeps only a local reference and returns the new
 * control to its caller. Edits take their value through OnGetSource and are checked through
 * OnValidate2; controls with OnGetEnabled also take an enabled-state handler besides the initial
 * Enabled = true.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;


namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
#pragma warning disable CS1591
#pragma warning disable IDE1006

        /// <summary>
        /// The group box spans y 2 to 30 (height 28), and every edit and button placed at y 14 with
        /// height 12 ends at 26, inside that vertical span. It gets no handlers, so its state stays
        /// as set here.
        /// </summary>
        private IVbsGroupbox Create_Aufmass_IVbsGroupbox_1004()
        {
            IVbsGroupbox obj = FORM.Create_IVbsGroupbox("C1004");
            obj.Text = "Maßkette";
            obj.x = 0 + 288;
            obj.y = 0 + 2;
            obj.cx = 0 - 2;
            obj.cy = 0 + 28;
            obj.Visible = true;
            obj.Enabled = true;
            return obj;
        }

        /// <summary>
        /// C2019 sits at x 6 with width 52 and takes at most 20 characters. Unlike C2003, it has no
        /// OnProperties handler.
        /// </summary>
        private IVbsEdit Create_Aufmass_IVbsEdit_2019()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2019");
            obj.Text = "PosNr-Search";
            obj.x = 0 + 6;
            obj.y = 0 + 14;
            obj.cx = 0 + 52;
            obj.cy = 0 + 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TextLimit = 20;
            obj.OnGetSource += Source_Aufmass_C2019;
            obj.OnSetFocus += OnSetFocus_Aufmass_C2019;
            obj.OnValidate2 += OnValidate_Aufmass_C2019;
            return obj;
        }

        /// <summary>
        /// C2003 ends at x 68 + 30 = 98, so search button C2009 at x 99 sits directly to its right.
        /// Its 20-character limit matches C2019.
        /// </summary>
        private IVbsEdit Create_Aufmass_IVbsEdit_2003()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2003");
            obj.Text = "BaNr";
            obj.x = 0 + 68;
            obj.y = 0 + 14;
            obj.cx = 0 + 30;
            obj.cy = 0 + 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TextLimit = 20;
            obj.OnGetSource += Source_Aufmass_C2003;
            obj.OnSetFocus += OnSetFocus_Aufmass_C2003;
            obj.OnValidate2 += OnValidate_Aufmass_C2003;
            obj.OnProperties += OnProperties_Aufmass_C2003;
            return obj;
        }

        /// <summary>
        /// The search buttons C2009, C2010 and C2011 share this shape: 12 by 12 with only an
        /// OnClick handler. TabStop is false, so tabbing moves between the edits and skips these
        /// buttons.
        /// </summary>
        private IVbsIconButton Create_Aufmass_IVbsIconButton_2009()
        {
            IVbsIconButton obj = FORM.Create_IVbsIconButton("C2009");
            obj.Text = "..\\icons\\32search.ico";
            obj.x = 0 + 99;
            obj.y = 0 + 14;
            obj.cx = 0 + 12;
            obj.cy = 0 + 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.OnClick += OnClick_Aufmass_C2009;
            return obj;
        }

        /// <summary>
        /// C2004 sets no TextLimit, and neither do C2005 to C2008, so their length limit is
        /// whatever the control starts with. C2004 ends at 112 + 24 = 136, and its search button
        /// C2010 starts at 137.
        /// </summary>
        private IVbsEdit Create_Aufmass_IVbsEdit_2004()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2004");
            obj.Text = "AmNr";
            obj.x = 0 + 112;
            obj.y = 0 + 14;
            obj.cx = 0 + 24;
            obj.cy = 0 + 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.OnGetSource += Source_Aufmass_C2004;
            obj.OnSetFocus += OnSetFocus_Aufmass_C2004;
            obj.OnValidate2 += OnValidate_Aufmass_C2004;
            obj.OnProperties += OnProperties_Aufmass_C2004;
            return obj;
        }

        private IVbsIconButton Create_Aufmass_IVbsIconButton_2010()
        {
            IVbsIconButton obj = FORM.Create_IVbsIconButton("C2010");
            obj.Text = "..\\icons\\32search.ico";
            obj.x = 0 + 137;
            obj.y = 0 + 14;
            obj.cx = 0 + 12;
            obj.cy = 0 + 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.OnClick += OnClick_Aufmass_C2010;
            return obj;
        }

        /// <summary>
        /// C2005 and C2006 get only source, focus and validate handlers. C2003, C2004, C2007 and
        /// C2008 also get OnProperties.
        /// </summary>
        private IVbsEdit Create_Aufmass_IVbsEdit_2005()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2005");
            obj.Text = "Blatt";
            obj.x = 0 + 158;
            obj.y = 0 + 14;
            obj.cx = 0 + 24;
            obj.cy = 0 + 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.OnGetSource += Source_Aufmass_C2005;
            obj.OnSetFocus += OnSetFocus_Aufmass_C2005;
            obj.OnValidate2 += OnValidate_Aufmass_C2005;
            return obj;
        }

        private IVbsEdit Create_Aufmass_IVbsEdit_2006()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2006");
            obj.Text = "Spalte";
            obj.x = 0 + 184;
            obj.y = 0 + 14;
            obj.cx = 0 + 24;
            obj.cy = 0 + 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.OnGetSource += Source_Aufmass_C2006;
            obj.OnSetFocus += OnSetFocus_Aufmass_C2006;
            obj.OnValidate2 += OnValidate_Aufmass_C2006;
            return obj;
        }

        /// <summary>
        /// C2007 runs from x 218 to 244, leaving a two-unit gap before C2008 at 246.
        /// </summary>
        private IVbsEdit Create_Aufmass_IVbsEdit_2007()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2007");
            obj.Text = "Raum";
            obj.x = 0 + 218;
            obj.y = 0 + 14;
            obj.cx = 0 + 26;
            obj.cy = 0 + 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.OnGetSource += Source_Aufmass_C2007;
            obj.OnSetFocus += OnSetFocus_Aufmass_C2007;
            obj.OnValidate2 += OnValidate_Aufmass_C2007;
            obj.OnProperties += OnProperties_Aufmass_C2007;
            return obj;
        }

        /// <summary>
        /// C2008 ends at 246 + 26 = 272, and search button C2011 is placed at 273.
        /// </summary>
        private IVbsEdit Create_Aufmass_IVbsEdit_2008()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2008");
            obj.Text = "Bauteil";
            obj.x = 0 + 246;
            obj.y = 0 + 14;
            obj.cx = 0 + 26;
            obj.cy = 0 + 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.OnGetSource += Source_Aufmass_C2008;
            obj.OnSetFocus += OnSetFocus_Aufmass_C2008;
            obj.OnValidate2 += OnValidate_Aufmass_C2008;
            obj.OnProperties += OnProperties_Aufmass_C2008;
            return obj;
        }

        private IVbsIconButton Create_Aufmass_IVbsIconButton_2011()
        {
            IVbsIconButton obj = FORM.Create_IVbsIconButton("C2011");
            obj.Text = "..\\icons\\32search.ico";
            obj.x = 0 + 273;
            obj.y = 0 + 14;
            obj.cx = 0 + 12;
            obj.cy = 0 + 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.OnClick += OnClick_Aufmass_C2011;
            return obj;
        }

        /// <summary>
        /// The 45-character limit equals the TextWidth of 45 on text box C2002. Because
        /// Enable_Aufmass_C2012 is attached through OnGetEnabled, Enabled = true here is only the
        /// starting value.
        /// </summary>
        private IVbsEdit Create_Aufmass_IVbsEdit_2012()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2012");
            obj.Text = "Eingabefeld";
            obj.x = 0 + 292;
            obj.y = 0 + 14;
            obj.cx = 0 - 54;
            obj.cy = 0 + 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TextLimit = 45;
            obj.OnGetSource += Source_Aufmass_C2012;
            obj.OnGetEnabled += Enable_Aufmass_C2012;
            obj.OnSetFocus += OnSetFocus_Aufmass_C2012;
            obj.OnValidate2 += OnValidate_Aufmass_C2012;
            return obj;
        }

        /// <summary>
        /// C2013 and C2016 are both placed at x 0 - 30 and y 14. C2013 starts hidden and C2016
        /// visible, so at first only C2016 shows at that spot. C2013 keeps TabStop true even while
        /// it is hidden.
        /// </summary>
        private IVbsIconButton Create_Aufmass_IVbsIconButton_2013()
        {
            IVbsIconButton obj = FORM.Create_IVbsIconButton("C2013");
            obj.Text = "..\\icons\\32mass03.ico";
            obj.Tooltip = "Masskette übernehmen";
            obj.x = 0 - 30;
            obj.y = 0 + 14;
            obj.cx = 0 + 12;
            obj.cy = 0 + 12;
            obj.Visible = false;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.OnClick += OnClick_Aufmass_C2013;
            return obj;
        }

        /// <summary>
        /// C2014 uses the same calc icon as C2016 but starts hidden. It has no OnGetEnabled
        /// handler, so only its click handler is wired.
        /// </summary>
        private IVbsIconButton Create_Aufmass_IVbsIconButton_2014()
        {
            IVbsIconButton obj = FORM.Create_IVbsIconButton("C2014");
            obj.Text = "..\\icons\\32calc.ico";
            obj.Tooltip = "Formel berechnen";
            obj.x = 0 - 18;
            obj.y = 0 + 14;
            obj.cx = 0 + 12;
            obj.cy = 0 + 12;
            obj.Visible = false;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.OnClick += OnClick_Aufmass_C2014;
            return obj;
        }

        /// <summary>
        /// C2015 is the visible button furthest left of the four at y 14 with negative x: it sits
        /// at x 0 - 48, then C2016 at 0 - 30 and C2017 at 0 - 16, with hidden C2014 at 0 - 18. It
        /// joins C2016 and C2017 in having an OnGetEnabled handler.
        /// </summary>
        private IVbsIconButton Create_Aufmass_IVbsIconButton_2015()
        {
            IVbsIconButton obj = FORM.Create_IVbsIconButton("C2015");
            obj.Text = "..\\icons\\32newrec.ico";
            obj.Tooltip = "neues Aufmass";
            obj.x = 0 - 48;
            obj.y = 0 + 14;
            obj.cx = 0 + 12;
            obj.cy = 0 + 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.OnGetEnabled += Enable_Aufmass_C2015;
            obj.OnClick += OnClick_Aufmass_C2015;
            return obj;
        }

        private IVbsIconButton Create_Aufmass_IVbsIconButton_2016()
        {
            IVbsIconButton obj = FORM.Create_IVbsIconButton("C2016");
            obj.Text = "..\\icons\\32calc.ico";
            obj.Tooltip = "Formel";
            obj.x = 0 - 30;
            obj.y = 0 + 14;
            obj.cx = 0 + 12;
            obj.cy = 0 + 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.OnGetEnabled += Enable_Aufmass_C2016;
            obj.OnClick += OnClick_Aufmass_C2016;
            return obj;
        }

        /// <summary>
        /// C2017 reuses the icon of hidden C2013 but is visible from the start. Its enabled state
        /// is also supplied through OnGetEnabled.
        /// </summary>
        private IVbsIconButton Create_Aufmass_IVbsIconButton_2017()
        {
            IVbsIconButton obj = FORM.Create_IVbsIconButton("C2017");
            obj.Text = "..\\icons\\32mass03.ico";
            obj.Tooltip = "als Positionsmenge übernehmen";
            obj.x = 0 - 16;
            obj.y = 0 + 14;
            obj.cx = 0 + 12;
            obj.cy = 0 + 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.OnGetEnabled += Enable_Aufmass_C2017;
            obj.OnClick += OnClick_Aufmass_C2017;
            return obj;
        }

        /// <summary>
        /// The grid reads rows of table AUFMASSREFERENZ using key number 2 with a key filter length
        /// of 24, in non-inverted order. Column layout goes through OnDesignGridLayout, computed
        /// columns through CalcUserCol_Aufmass_C2001, and row insert, delete, change and validation
        /// through their own handlers.
        /// </summary>
        private IVbsSubFormGrid Create_Aufmass_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid obj = FORM.Create_IVbsSubFormGrid("C2001");
            // The text is a semicolon-separated reference holding an INI file path, the page name
            // "Aufmass" and the control id "C2001", which matches the id passed to
            // Create_IVbsSubFormGrid.
            obj.Text = "..\\VBS\\FM004000.INI;Aufmass;C2001;";
            obj.x = 0 + 2;
            obj.y = 0 + 32;
            obj.cx = 0 + 222;
            obj.cy = 0 - 2;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TableName = "AUFMASSREFERENZ";
            obj.CurrentKey = (short)2;
            obj.KeyFilterLen = 24;
            obj.InvertOrder = false;
            obj.OnDesign += OnDesignGridLayout;
            obj.OnCalcUserColumn += CalcUserCol_Aufmass_C2001;
            obj.OnInsert += OnInsert_Aufmass_C2001;
            obj.OnDelete += OnDelete_Aufmass_C2001;
            obj.OnGetSource += Source_Aufmass_C2001;
            obj.OnValidate2 += OnValidate_Aufmass_C2001;
            obj.OnChange += OnChange_Aufmass_C2001;
            // OnAfterInit is called only after the table name, key settings and every handler are
            // assigned. Calling it earlier would run it before that configuration is in place.
            obj.OnAfterInit();
            return obj;
        }

        /// <summary>
        /// C2002 starts at x 226, right of the grid, which begins at x 2 with width 222 and so ends
        /// at 224. It accepts up to 32000 characters, shows at a text width of 45 and has
        /// ShowMeasurement set. Alone among these controls, it also handles OnKillFocus as well as
        /// OnSetFocus.
        /// </summary>
        private IVbsTextBox Create_Aufmass_IVbsTextBox_2002()
        {
            IVbsTextBox obj = FORM.Create_IVbsTextBox("C2002");
            obj.Text = "Aufmass";
            obj.x = 0 + 226;
            obj.y = 0 + 32;
            obj.cx = 0 - 2;
            obj.cy = 0 - 2;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TextLimit = 32000;
            obj.TextWidth = 45;
            obj.ShowMeasurement = true;
            obj.OnGetSource += Source_Aufmass_C2002;
            obj.OnGetEnabled += Enable_Aufmass_C2002;
            obj.OnSetFocus += OnSetFocus_Aufmass_C2002;
            obj.OnKillFocus += OnKillFocus_Aufmass_C2002;
            return obj;
        }

        /// <summary>
        /// C2018 starts hidden with TabStop false, so it can be neither seen nor reached by tabbing
        /// until its Visible flag is changed. Its only handler is OnClick.
        /// </summary>
        private IVbsPushButton Create_Aufmass_IVbsPushButton_2018()
        {
            IVbsPushButton obj = FORM.Create_IVbsPushButton("C2018");
            obj.Text = "Kontext";
            obj.x = 0 + 240;
            obj.y = 0 + 6;
            obj.cx = 0 + 46;
            obj.cy = 0 + 14;
            obj.Visible = false;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.OnClick += OnClick_Aufmass_C2018;
            return obj;
        }

    }
#pragma warning restore CS1591
#pragma warning restore IDE1006
}
