/*
 * Builds the controls of this form's toolbar row and of a block of filter checkboxes below it:
 * icon buttons, checkboxes and edit fields. Each method asks FORM to create one control under a
 * "C" id and sets its text or icon path, position, size and flags. It then wires the control's
 * events to handlers of this partial class named after the same id, and returns the control to its
 * caller. The methods store nothing in fields of the class and do not call one another.
 */
using craftsBase.Interfaces;

namespace dalririo.translated
{
    public partial class fm004000_code : craftsBase.Modules.CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Icon buttons use Text for the icon file path, given relative with a leading ..\ folder,
        /// and Tooltip for the hover text. Most of them are 16 by 16 at y 2.
        /// </summary>
        IVbsIconButton Create_Toolbar_IVbsIconButton_2001()
        {
            // The id passed here, "C2001", matches the suffix of the handler names wired below,
            // which ties each control to its handlers in this class.
            IVbsIconButton k = FORM.Create_IVbsIconButton("C2001");
            k.Text = "..\\icons\\32bview.ico";
            k.Tooltip = "Eigenschaften der Ansicht";

            k.x = (53);

            k.y = (2);

            k.cx = (16);

            k.cy = (16);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (false);

            // Only a click handler is attached. Unlike the insert buttons that follow, C2001 has
            // no OnGetEnabled callback.
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2001);
            return k;
        }

        /// <summary>
        /// The insert buttons sit in one row. C2016 is at x 75, and each next one is 17 further
        /// right (92, 109, 126, 143), so a 16-wide button leaves a 1-unit gap. The gap after C2001
        /// is wider: its right edge is at 53 + 16 = 69, six units before 75.
        /// </summary>
        IVbsIconButton Create_Toolbar_IVbsIconButton_2016()
        {
            IVbsIconButton k = FORM.Create_IVbsIconButton("C2016");
            k.Text = "..\\icons\\32insbt.ico";
            k.Tooltip = "neuen Titel einfügen";

            k.x = (75);

            k.y = (2);

            k.cx = (16);

            k.cy = (16);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (false);

            // Besides the click handler, each insert button gets an OnGetEnabled callback,
            // Enable_Toolbar_C2016 here, even though Enabled is also set to true above.
            k.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Toolbar_C2016);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2016);
            return k;
        }

        IVbsIconButton Create_Toolbar_IVbsIconButton_2017()
        {
            IVbsIconButton k = FORM.Create_IVbsIconButton("C2017");
            k.Text = "..\\icons\\32insbj.ico";
            k.Tooltip = "Leistungspaket einfügen";

            k.x = (92);

            k.y = (2);

            k.cx = (16);

            k.cy = (16);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (false);

            k.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Toolbar_C2017);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2017);
            return k;
        }

        IVbsIconButton Create_Toolbar_IVbsIconButton_2018()
        {
            IVbsIconButton k = FORM.Create_IVbsIconButton("C2018");
            k.Text = "..\\icons\\32insbp.ico";
            k.Tooltip = "Position einfügen";

            k.x = (109);

            k.y = (2);

            k.cx = (16);

            k.cy = (16);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (false);

            k.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Toolbar_C2018);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2018);
            return k;
        }

        /// <summary>
        /// This method comes after C2018's, but C2020 is placed at x 126, between C2018 at 109 and
        /// C2019 at 143.
        /// </summary>
        IVbsIconButton Create_Toolbar_IVbsIconButton_2020()
        {
            IVbsIconButton k = FORM.Create_IVbsIconButton("C2020");
            k.Text = "..\\icons\\32insbu.ico";
            k.Tooltip = "Unterposition einfügen";

            k.x = (126);

            k.y = (2);

            k.cx = (16);

            k.cy = (16);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (false);

            k.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Toolbar_C2020);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2020);
            return k;
        }

        IVbsIconButton Create_Toolbar_IVbsIconButton_2019()
        {
            IVbsIconButton k = FORM.Create_IVbsIconButton("C2019");
            k.Text = "..\\icons\\32insbz.ico";
            k.Tooltip = "Zubehör einfügen";

            k.x = (143);

            k.y = (2);

            k.cx = (16);

            k.cy = (16);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (false);

            k.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Toolbar_C2019);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2019);
            return k;
        }

        /// <summary>
        /// The first checkbox column starts at x 164, 5 units right of the last insert button's
        /// edge (143 + 16 = 159). The 8-high boxes C2012 at y 2 and C2013 at y 10 stack with no
        /// gap, since 2 + 8 = 10.
        /// </summary>
        IVbsCheckbox Create_Toolbar_IVbsCheckbox_2012()
        {
            IVbsCheckbox k = FORM.Create_IVbsCheckbox("C2012");
            k.Text = "EK Kalk. ändert VK";

            k.x = (164);

            k.y = (2);

            k.cx = (70);

            k.cy = (8);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (false);

            // Checkboxes get an OnGetSource callback, Source_Toolbar_C2012 here, besides the click
            // handler. C2012 has no OnGetEnabled callback, while C2013 below it does.
            k.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2012);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2012);
            return k;
        }

        IVbsCheckbox Create_Toolbar_IVbsCheckbox_2013()
        {
            IVbsCheckbox k = FORM.Create_IVbsCheckbox("C2013");
            k.Text = "Sollaufschl. ändert Pos.";

            k.x = (164);

            k.y = (10);

            k.cx = (70);

            k.cy = (8);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (false);

            k.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2013);
            k.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Toolbar_C2013);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2013);
            return k;
        }

        /// <summary>
        /// This is the second checkbox column. Its x of 237 is 3 units past the first column's
        /// right edge (164 + 70 = 234), and C2010 and C2006 again fill the rows at y 2 and y 10.
        /// </summary>
        IVbsCheckbox Create_Toolbar_IVbsCheckbox_2010()
        {
            IVbsCheckbox k = FORM.Create_IVbsCheckbox("C2010");
            k.Text = "manuelle Positionen";

            k.x = (237);

            k.y = (2);

            k.cx = (70);

            k.cy = (8);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (false);

            k.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2010);
            k.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Toolbar_C2010);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2010);
            return k;
        }

        IVbsCheckbox Create_Toolbar_IVbsCheckbox_2006()
        {
            IVbsCheckbox k = FORM.Create_IVbsCheckbox("C2006");
            k.Text = "Vorschau verbinden";

            k.x = (237);

            k.y = (10);

            k.cx = (70);

            k.cy = (8);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (false);

            k.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2006);
            k.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Toolbar_C2006);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2006);
            return k;
        }

        /// <summary>
        /// Negative x values are used by this edit and by C2021, C2022, C2023, C2024, C2004, C2011
        /// and C2005, setting them apart from the positive-x controls. For C2040, x -174 plus width
        /// 80 gives -94.
        /// </summary>
        IVbsEdit Create_Toolbar_IVbsEdit_2040()
        {
            IVbsEdit k = FORM.Create_IVbsEdit("C2040");
            k.Text = "Betreff";

            k.x = (-174);

            k.y = (4);

            k.cx = (80);

            k.cy = (12);

            k.Visible = (true);

            k.Enabled = (true);

            // C2040 is the only control in the toolbar row with TabStop true. The other tab stops
            // are the filter checkboxes C2026 to C2031.
            k.TabStop = (true);

            // C2040 is the only edit in this set that is given a TextLimit, here 42.
            k.TextLimit = (42);

            k.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2040);
            k.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Toolbar_C2040);
            // Edits are hooked through OnValidate2 instead of an OnClick handler. C2040 also has
            // OnGetSource and OnGetEnabled callbacks.
            k.OnValidate2 += new __OnValidate2Handler__(OnValidate_Toolbar_C2040);
            return k;
        }

        /// <summary>
        /// C2021 and C2004 share x -18, y 2 and a 16 by 16 size. Of the two, only C2021 is created
        /// with Visible true.
        /// </summary>
        IVbsIconButton Create_Toolbar_IVbsIconButton_2021()
        {
            IVbsIconButton k = FORM.Create_IVbsIconButton("C2021");
            k.Text = "..\\icons\\32btools.ico";
            k.Tooltip = "Tools";

            k.x = (-18);

            k.y = (2);

            k.cx = (16);

            k.cy = (16);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (false);

            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2021);
            return k;
        }

        /// <summary>
        /// C2022 and C2024 share x -90, in rows y 2 and y 10. C2023 sits right of C2022 at -48,
        /// since -90 + 42 = -48.
        /// </summary>
        IVbsEdit Create_Toolbar_IVbsEdit_2022()
        {
            IVbsEdit k = FORM.Create_IVbsEdit("C2022");
            k.Text = "RootVk";

            k.x = (-90);

            k.y = (2);

            k.cx = (42);

            k.cy = (8);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (false);

            // C2022, C2023 and C2024 all use the same BackColor value. None of the three gets an
            // OnGetEnabled callback, unlike C2040.
            k.BackColor = (14869204);

            k.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2022);

            k.OnValidate2 += new __OnValidate2Handler__(OnValidate_Toolbar_C2022);
            return k;
        }

        IVbsEdit Create_Toolbar_IVbsEdit_2023()
        {
            IVbsEdit k = FORM.Create_IVbsEdit("C2023");
            k.Text = "RootDB1h";

            k.x = (-48);

            k.y = (2);

            k.cx = (26);

            k.cy = (8);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (false);

            k.BackColor = (14869204);

            k.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2023);

            k.OnValidate2 += new __OnValidate2Handler__(OnValidate_Toolbar_C2023);
            // C2023 is the only control in this set with an OnProperties handler.
            k.OnProperties += new __OnPropertiesHandler__(OnProperties_Toolbar_C2023);
            return k;
        }

        IVbsEdit Create_Toolbar_IVbsEdit_2024()
        {
            IVbsEdit k = FORM.Create_IVbsEdit("C2024");
            k.Text = "Kunden Name";

            k.x = (-90);

            k.y = (10);

            k.cx = (68);

            k.cy = (8);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (false);

            k.BackColor = (14869204);

            k.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2024);

            k.OnValidate2 += new __OnValidate2Handler__(OnValidate_Toolbar_C2024);
            return k;
        }

        /// <summary>
        /// C2004 is created hidden, and its icon path spells the folder as ICONS in upper case,
        /// unlike the other icon buttons.
        /// </summary>
        IVbsIconButton Create_Toolbar_IVbsIconButton_2004()
        {
            IVbsIconButton k = FORM.Create_IVbsIconButton("C2004");
            k.Text = "..\\ICONS\\32Verarb.ico";
            k.Tooltip = "Beleg verarbeiten";

            k.x = (-18);

            k.y = (2);

            k.cx = (16);

            k.cy = (16);

            k.Visible = (false);

            k.Enabled = (true);

            k.TabStop = (false);

            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2004);
            return k;
        }

        /// <summary>
        /// C2015 and C2014 are 18 by 18 at y 1, larger than the 16-square buttons, and both start
        /// hidden. At x 114 and 150 they would overlap C2018 (109 to 125) and C2019 (143 to 159) if
        /// shown with these values.
        /// </summary>
        IVbsIconButton Create_Toolbar_IVbsIconButton_2015()
        {
            IVbsIconButton k = FORM.Create_IVbsIconButton("C2015");
            k.Text = "..\\icons\\32insbtd.ico";
            k.Tooltip = "Untertitel einfügen";

            k.x = (114);

            k.y = (1);

            k.cx = (18);

            k.cy = (18);

            k.Visible = (false);

            k.Enabled = (true);

            k.TabStop = (false);

            k.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Toolbar_C2015);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2015);
            return k;
        }

        IVbsIconButton Create_Toolbar_IVbsIconButton_2014()
        {
            IVbsIconButton k = FORM.Create_IVbsIconButton("C2014");
            k.Text = "..\\icons\\32insbtu.ico";
            k.Tooltip = "Übergeordneten Titel einfügen";

            k.x = (150);

            k.y = (1);

            k.cx = (18);

            k.cy = (18);

            k.Visible = (false);

            k.Enabled = (true);

            k.TabStop = (false);

            k.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Toolbar_C2014);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2014);
            return k;
        }

        /// <summary>
        /// C2011 and C2005 start hidden, set TextAtLeft to true and give cx as -2. They are the
        /// only checkboxes here without a positive width.
        /// </summary>
        IVbsCheckbox Create_Toolbar_IVbsCheckbox_2011()
        {
            IVbsCheckbox k = FORM.Create_IVbsCheckbox("C2011");
            k.Text = "Formular individuell";

            k.x = (-62);

            k.y = (1);

            k.cx = (-2);

            k.cy = (8);

            k.Visible = (false);

            k.Enabled = (true);

            k.TabStop = (false);

            k.TextAtLeft = (true);

            k.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2011);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2011);
            return k;
        }

        /// <summary>
        /// C2005 sits at x -80, y 9, below and left of C2011, which is at x -62, y 1.
        /// </summary>
        IVbsCheckbox Create_Toolbar_IVbsCheckbox_2005()
        {
            IVbsCheckbox k = FORM.Create_IVbsCheckbox("C2005");
            k.Text = "Steuerung anzeigen";

            k.x = (-80);

            k.y = (9);

            k.cx = (-2);

            k.cy = (8);

            k.Visible = (false);

            k.Enabled = (true);

            k.TabStop = (false);

            k.TextAtLeft = (true);

            k.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2005);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2005);
            return k;
        }

        /// <summary>
        /// This starts the filter block below the toolbar row. The buttons reach y 18 (2 + 16), and
        /// these checkboxes fill rows y 24 and y 32 in three columns at x 2, 52 and 102. The
        /// 50-wide columns meet exactly (2 + 50 = 52), and the third column is 44 wide.
        /// </summary>
        IVbsCheckbox Create_Toolbar_IVbsCheckbox_2026()
        {
            IVbsCheckbox k = FORM.Create_IVbsCheckbox("C2026");
            k.Text = "Nur Markierte";

            k.x = (2);

            k.y = (24);

            k.cx = (50);

            k.cy = (8);

            k.Visible = (true);

            k.Enabled = (true);

            // All six filter checkboxes are tab stops, unlike the checkboxes in the toolbar row.
            k.TabStop = (true);

            k.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2026);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2026);
            return k;
        }

        IVbsCheckbox Create_Toolbar_IVbsCheckbox_2027()
        {
            IVbsCheckbox k = FORM.Create_IVbsCheckbox("C2027");
            k.Text = "Nur Pos.Ebene";

            k.x = (2);

            k.y = (32);

            k.cx = (50);

            k.cy = (8);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (true);

            k.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2027);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2027);
            return k;
        }

        IVbsCheckbox Create_Toolbar_IVbsCheckbox_2028()
        {
            IVbsCheckbox k = FORM.Create_IVbsCheckbox("C2028");
            k.Text = "Alle Satzarten";

            k.x = (52);

            k.y = (24);

            k.cx = (50);

            k.cy = (8);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (true);

            k.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2028);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2028);
            return k;
        }

        /// <summary>
        /// C2029, C2030 and C2031 add OnGetEnabled callbacks, while C2026, C2027 and C2028 have
        /// only source and click handlers.
        /// </summary>
        IVbsCheckbox Create_Toolbar_IVbsCheckbox_2029()
        {
            IVbsCheckbox k = FORM.Create_IVbsCheckbox("C2029");
            k.Text = "Pakete";

            k.x = (52);

            k.y = (32);

            k.cx = (50);

            k.cy = (8);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (true);

            k.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2029);
            k.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Toolbar_C2029);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2029);
            return k;
        }

        IVbsCheckbox Create_Toolbar_IVbsCheckbox_2030()
        {
            IVbsCheckbox k = FORM.Create_IVbsCheckbox("C2030");
            k.Text = "Positionen";

            k.x = (102);

            k.y = (24);

            k.cx = (44);

            k.cy = (8);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (true);

            k.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2030);
            k.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Toolbar_C2030);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2030);
            return k;
        }

        /// <summary>
        /// C2031 sits under C2030 at y 32 in the 44-wide third column, ending at x 146 (102 + 44).
        /// </summary>
        IVbsCheckbox Create_Toolbar_IVbsCheckbox_2031()
        {
            IVbsCheckbox k = FORM.Create_IVbsCheckbox("C2031");
            k.Text = "Zubehör";

            k.x = (102);

            k.y = (32);

            k.cx = (44);

            k.cy = (8);

            k.Visible = (true);

            k.Enabled = (true);

            k.TabStop = (true);

            k.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2031);
            k.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Toolbar_C2031);
            k.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2031);
            return k;
        }
    }
}
