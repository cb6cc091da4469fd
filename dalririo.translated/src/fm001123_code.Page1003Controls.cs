/*
 * Builds the controls of form page 1003 of fm001123_code: combo boxes, edit fields, an icon
 * button, checkboxes and a sub-form grid. Each factory asks base.FORM to create a control under a
 * fixed id such as "C2001", then sets its caption, position (x, y), size (cx, cy), visibility,
 * enablement and tab stop. It returns the control with its page-specific handlers already
 * subscribed. The left column sits at x 50, the middle column at x 190, the checkbox stack at x
 * 148 and the grid at x 250.
 */
using craftsBase.Interfaces;
namespace dalririo.translated
{
    public partial class fm001123_code : craftsBase.Modules.CVbsFormModule, Ifm001123_code
    {
        /// <summary>
        /// The first field of the left column, at y 14. Later fields step down by 14 (28, 42, 56,
        /// 70, 84), which leaves 2 units between rows of height 12. It is a combo box, so it gets
        /// OnChange rather than a validate handler. Its height of 100 differs from the 12 used by
        /// the edit fields.
        /// </summary>
        private IVbsCombobox Create_Page1003_IVbsCombobox_2001()
        {
            IVbsCombobox result = base.FORM.Create_IVbsCombobox("C2001");
            result.Text = "Anfrageart";
            result.x = 50;
            result.y = 14;
            result.cx = 80;
            result.cy = 100;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.OnGetSource += Source_Page1003_C2001;
            result.OnChange += OnChange_Page1003_C2001;
            return result;
        }

        /// <summary>
        /// TextLimit caps the input at 30 characters. Besides the source and validate handlers,
        /// this edit alone also subscribes OnProperties.
        /// </summary>
        private IVbsEdit Create_Page1003_IVbsEdit_2002()
        {
            IVbsEdit result = base.FORM.Create_IVbsEdit("C2002");
            result.Text = "Versandart";
            result.x = 50;
            result.y = 28;
            result.cx = 80;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.TextLimit = 30;
            result.OnGetSource += Source_Page1003_C2002;
            result.OnValidate2 += OnValidate_Page1003_C2002;
            result.OnProperties += OnProperties_Page1003_C2002;
            return result;
        }

        /// <summary>
        /// Takes no tab stop, uses a set BackColor and subscribes only OnGetSource, with no
        /// validate handler. C2006 is configured the same way.
        /// </summary>
        private IVbsEdit Create_Page1003_IVbsEdit_2003()
        {
            IVbsEdit result = base.FORM.Create_IVbsEdit("C2003");
            result.Text = "Ang Nr.";
            result.x = 50;
            result.y = 42;
            result.cx = 80;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = false;
            result.BackColor = 12632256;
            result.OnGetSource += Source_Page1003_C2003;
            return result;
        }

        /// <summary>
        /// Has no tab stop, like C2003, but its BackColor value differs and it still subscribes
        /// OnValidate2. TextLimit allows 15 characters, the same number the grid uses for
        /// KeyFilterLen.
        /// </summary>
        private IVbsEdit Create_Page1003_IVbsEdit_2004()
        {
            IVbsEdit result = base.FORM.Create_IVbsEdit("C2004");
            result.Text = "AB Nr.";
            result.x = 50;
            result.y = 56;
            result.cx = 80;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = false;
            result.TextLimit = 15;
            result.BackColor = 14869204;
            result.OnGetSource += Source_Page1003_C2004;
            result.OnValidate2 += OnValidate_Page1003_C2004;
            return result;
        }

        /// <summary>
        /// Half the width of the fields above it (cx 40 instead of 80). TextLimit 10 caps the
        /// entry.
        /// </summary>
        private IVbsEdit Create_Page1003_IVbsEdit_2005()
        {
            IVbsEdit result = base.FORM.Create_IVbsEdit("C2005");
            result.Text = "Abgabe am";
            result.x = 50;
            result.y = 70;
            result.cx = 40;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.TextLimit = 10;
            result.OnGetSource += Source_Page1003_C2005;
            result.OnValidate2 += OnValidate_Page1003_C2005;
            return result;
        }

        /// <summary>
        /// Matches C2003's setup at half width, with no tab stop, the same BackColor and only a
        /// source handler.
        /// </summary>
        private IVbsEdit Create_Page1003_IVbsEdit_2006()
        {
            IVbsEdit result = base.FORM.Create_IVbsEdit("C2006");
            result.Text = "Preisbindung";
            result.x = 50;
            result.y = 84;
            result.cx = 40;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = false;
            result.BackColor = 12632256;
            result.OnGetSource += Source_Page1003_C2006;
            return result;
        }

        /// <summary>
        /// Heads the middle column at x 190, level with C2001 at y 14. Like C2001 it reacts through
        /// OnChange.
        /// </summary>
        private IVbsCombobox Create_Page1003_IVbsCombobox_2007()
        {
            IVbsCombobox result = base.FORM.Create_IVbsCombobox("C2007");
            result.Text = "SelectGaebPhase";
            result.x = 190;
            result.y = 14;
            result.cx = 52;
            result.cy = 100;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.OnGetSource += Source_Page1003_C2007;
            result.OnChange += OnChange_Page1003_C2007;
            return result;
        }

        /// <summary>
        /// Built before C2008 even though its id is higher. Placement comes only from x and y, so
        /// C2009 still appears above C2008 at y 28.
        /// </summary>
        private IVbsEdit Create_Page1003_IVbsEdit_2009()
        {
            IVbsEdit result = base.FORM.Create_IVbsEdit("C2009");
            result.Text = "nTitel";
            result.x = 190;
            result.y = 28;
            result.cx = 52;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.OnGetSource += Source_Page1003_C2009;
            result.OnValidate2 += OnValidate_Page1003_C2009;
            return result;
        }

        /// <summary>
        /// Its width of 40 ends at x 230, where the C2010 button starts. Field and button together
        /// span 190 to 242, the same right edge as C2009 (190 + 52).
        /// </summary>
        private IVbsEdit Create_Page1003_IVbsEdit_2008()
        {
            IVbsEdit result = base.FORM.Create_IVbsEdit("C2008");
            result.Text = "Oz-Maske";
            result.x = 190;
            result.y = 42;
            result.cx = 40;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.OnGetSource += Source_Page1003_C2008;
            result.OnValidate2 += OnValidate_Page1003_C2008;
            return result;
        }

        /// <summary>
        /// For this icon button, Text holds a relative icon file path rather than a caption, and
        /// Tooltip supplies the hover text. It subscribes only OnClick, so it has no data source.
        /// </summary>
        private IVbsIconButton Create_Page1003_IVbsIconButton_2010()
        {
            IVbsIconButton result = base.FORM.Create_IVbsIconButton("C2010");
            result.Text = "..\\icons\\32renum.ico";
            result.Tooltip = "OZ Maske anwenden";
            result.x = 230;
            result.y = 42;
            result.cx = 12;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.OnClick += OnClick_Page1003_C2010;
            return result;
        }

        /// <summary>
        /// First of five checkboxes stacked at x 148 with y stepping by 10 (58 to 98). Each is 94
        /// wide, so each ends at x 242, in line with the middle column. TextAtLeft puts the caption
        /// before the box. Each checkbox subscribes both a source handler and a click handler.
        /// </summary>
        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2011()
        {
            IVbsCheckbox result = base.FORM.Create_IVbsCheckbox("C2011");
            result.Text = "Ersetze Artikelnummer";
            result.x = 148;
            result.y = 58;
            result.cx = 94;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.TextAtLeft = true;
            result.OnGetSource += Source_Page1003_C2011;
            result.OnClick += OnClick_Page1003_C2011;
            return result;
        }

        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2012()
        {
            IVbsCheckbox result = base.FORM.Create_IVbsCheckbox("C2012");
            result.Text = "Ersetze Kurztext 1";
            result.x = 148;
            result.y = 68;
            result.cx = 94;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.TextAtLeft = true;
            result.OnGetSource += Source_Page1003_C2012;
            result.OnClick += OnClick_Page1003_C2012;
            return result;
        }

        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2013()
        {
            IVbsCheckbox result = base.FORM.Create_IVbsCheckbox("C2013");
            result.Text = "Ersetze Kurztext 2";
            result.x = 148;
            result.y = 78;
            result.cx = 94;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.TextAtLeft = true;
            result.OnGetSource += Source_Page1003_C2013;
            result.OnClick += OnClick_Page1003_C2013;
            return result;
        }

        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2014()
        {
            IVbsCheckbox result = base.FORM.Create_IVbsCheckbox("C2014");
            result.Text = "Ersetze VK1 Material";
            result.x = 148;
            result.y = 88;
            result.cx = 94;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.TextAtLeft = true;
            result.OnGetSource += Source_Page1003_C2014;
            result.OnClick += OnClick_Page1003_C2014;
            return result;
        }

        /// <summary>
        /// Last checkbox of the stack, at y 98. It is created before the grid C2015 even though its
        /// id is higher.
        /// </summary>
        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2016()
        {
            IVbsCheckbox result = base.FORM.Create_IVbsCheckbox("C2016");
            result.Text = "Zubehör bei LV-Übernahme";
            result.x = 148;
            result.y = 98;
            result.cx = 94;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.TextAtLeft = true;
            result.OnGetSource += Source_Page1003_C2016;
            result.OnClick += OnClick_Page1003_C2016;
            return result;
        }

        /// <summary>
        /// The grid starts at x 250, to the right of the 242 edge shared by the middle column and
        /// the checkboxes. Its y of 2 puts it above the other controls. Text is a
        /// semicolon-separated string naming the FM001123.INI file, the page Page1003 and the
        /// grid's own id.
        /// </summary>
        private IVbsSubFormGrid Create_Page1003_IVbsSubFormGrid_2015()
        {
            IVbsSubFormGrid result = base.FORM.Create_IVbsSubFormGrid("C2015");
            result.Text = "..\\VBS\\FM001123.INI;Page1003;C2015;";
            result.x = 250;
            result.y = 2;
            // Both size values are negative rather than the positive sizes the other controls use.
            // They are passed to the control unchanged.
            result.cx = -2;
            result.cy = -2;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            // Binds the grid to the BESTELLABRUF table. It starts with CurrentKey 0, a
            // KeyFilterLen of 15 and InvertOrder false.
            result.TableName = "BESTELLABRUF";
            result.CurrentKey = 0;
            result.KeyFilterLen = 15;
            result.InvertOrder = false;
            // The only handler here taken from the base module (OnDesignGridLayout) rather than a
            // Page1003-specific method.
            result.OnDesign += base.OnDesignGridLayout;
            result.OnCalcUserColumn += CalcUserCol_Page1003_C2015;
            result.OnInsert += OnInsert_Page1003_C2015;
            result.OnDelete += OnDelete_Page1003_C2015;
            result.OnGetSource += Source_Page1003_C2015;
            result.OnClick += OnClick_Page1003_C2015;
            result.OnValidate2 += OnValidate_Page1003_C2015;
            // Called last, after every property and handler is set, so any initialisation it
            // performs sees the grid's final configuration.
            result.OnAfterInit();
            return result;
        }
    }
}
