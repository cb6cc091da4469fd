/*
 * Builds the controls of one settings page and the grids of one subform page, and assembles a
 * second subform page. Each factory asks FORM for a control by its id, sets caption, tooltip,
 * position and size, and attaches handlers. These handlers supply the control's value, react to
 * clicks and, for some controls, decide whether it is enabled. The page's controls stand in three
 * columns at x 142, 224 and 306, each 68 wide, plus one wide checkbox at the left. The two subform
 * builders call OnBeforeCreateSubFormControl before each grid and only create, add and report that
 * grid when it returns true.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsReport;
using saPdfLib;
using saRecordLib;
using saXmlHtmlParser;

namespace dalririo.translated
{
    public partial class fm000052_code : CVbsFormModule, Ifm000052_code
    {

        /// <returns>
        /// CheckBox Set's als Zubehör behandeln
        /// </returns>
        IVbsCheckbox Create_Page1012_IVbsCheckbox_2021()
        {
            // The id, the method name and both handler names share the number 2021, and the same
            // numbering holds for every factory below; keep them aligned when copying this
            // pattern.
            IVbsCheckbox ctrlVbsCheckbox = FORM.Create_IVbsCheckbox("C2021");
            ctrlVbsCheckbox.Text = "Set's als Zubehör behandeln";
            ctrlVbsCheckbox.Tooltip = "z.B. Ziemer Katalog";
            // Sits alone at the left: x 8 plus width 120 ends at 128, leaving 14 units before the
            // first column at x 142, the same gap as between the other columns.
            ctrlVbsCheckbox.x = 8;
            ctrlVbsCheckbox.y = 88;
            ctrlVbsCheckbox.cx = 120;
            ctrlVbsCheckbox.cy = 8;
            ctrlVbsCheckbox.Visible = true;
            ctrlVbsCheckbox.Enabled = true;
            ctrlVbsCheckbox.TabStop = true;
            // Only this control on the page puts its caption to the left of the box, which fits
            // the wide 120-unit slot.
            ctrlVbsCheckbox.TextAtLeft = true;
            // No OnGetEnabled handler is attached here, unlike the VK2 options and several boxes
            // in the other columns.
            ctrlVbsCheckbox.OnGetSource += Source_Page1012_C2021;
            ctrlVbsCheckbox.OnClick += OnClick_Page1012_C2021;
            return ctrlVbsCheckbox;
        }

        /// <returns>
        /// CheckBox Preise ändern
        /// </returns>
        IVbsCheckbox Create_Page1012_IVbsCheckbox_2004()
        {
            IVbsCheckbox ctrlVbsCheckbox = FORM.Create_IVbsCheckbox("C2004");
            ctrlVbsCheckbox.Text = "Preise ändern";
            ctrlVbsCheckbox.Tooltip = "Preise können über DATANORM geändert werden.";
            // Top of the price column at x 142, whose rows are 16, 26, then 54, 64, 74 and 88.
            // Columns are 82 apart: 142 plus width 68 ends at 210, which is 14 short of the next
            // column at 224.
            ctrlVbsCheckbox.x = 142;
            ctrlVbsCheckbox.y = 16;
            ctrlVbsCheckbox.cx = 68;
            ctrlVbsCheckbox.cy = 8;
            ctrlVbsCheckbox.Visible = true;
            ctrlVbsCheckbox.Enabled = true;
            ctrlVbsCheckbox.TabStop = true;
            // Like C2005 just below, it has only source and click handlers, with no enable
            // callback.
            ctrlVbsCheckbox.OnGetSource += Source_Page1012_C2004;
            ctrlVbsCheckbox.OnClick += OnClick_Page1012_C2004;
            return ctrlVbsCheckbox;
        }

        /// <returns>
        /// CheckBox Rabattgruppen
        /// </returns>
        IVbsCheckbox Create_Page1012_IVbsCheckbox_2005()
        {
            IVbsCheckbox ctrlVbsCheckbox = FORM.Create_IVbsCheckbox("C2005");
            ctrlVbsCheckbox.Text = "Rabattgruppen";
            ctrlVbsCheckbox.Tooltip = "Rabatte werden über Rabattgruppen gepflegt";
            // Ten units under C2004 (y 16 to 26); with a height of 8 that leaves a 2-unit gap
            // between rows, the spacing used throughout the columns.
            ctrlVbsCheckbox.x = 142;
            ctrlVbsCheckbox.y = 26;
            ctrlVbsCheckbox.cx = 68;
            ctrlVbsCheckbox.cy = 8;
            ctrlVbsCheckbox.Visible = true;
            ctrlVbsCheckbox.Enabled = true;
            ctrlVbsCheckbox.TabStop = true;
            ctrlVbsCheckbox.OnGetSource += Source_Page1012_C2005;
            ctrlVbsCheckbox.OnClick += OnClick_Page1012_C2005;
            return ctrlVbsCheckbox;
        }

        /// <returns>
        /// Option VK2 nicht ändern
        /// </returns>
        IVbsRadioButton Create_Page1012_IVbsRadioButton_2006()
        {
            // The three options C2006, C2007 and C2008 stand at y 54, 64 and 74 in the same column
            // and all get SubType 1.
            IVbsRadioButton ctrlVbsRadioButton = FORM.Create_IVbsRadioButton("C2006");
            ctrlVbsRadioButton.Text = "VK2 nicht ändern";
            ctrlVbsRadioButton.x = 142;
            ctrlVbsRadioButton.y = 54;
            ctrlVbsRadioButton.cx = 68;
            ctrlVbsRadioButton.cy = 8;
            ctrlVbsRadioButton.Visible = true;
            ctrlVbsRadioButton.Enabled = true;
            ctrlVbsRadioButton.TabStop = true;
            ctrlVbsRadioButton.SubType = 1;
            ctrlVbsRadioButton.OnGetSource += Source_Page1012_C2006;
            // Unlike the checkboxes above, each VK2 option also hooks OnGetEnabled, so
            // Enable_Page1012_C2006 is wired in addition to the static Enabled = true set here.
            ctrlVbsRadioButton.OnGetEnabled += Enable_Page1012_C2006;
            ctrlVbsRadioButton.OnClick += OnClick_Page1012_C2006;
            return ctrlVbsRadioButton;
        }

        /// <returns>
        /// Option VK2 aus Brutto
        /// </returns>
        IVbsRadioButton Create_Page1012_IVbsRadioButton_2007()
        {
            IVbsRadioButton ctrlVbsRadioButton = FORM.Create_IVbsRadioButton("C2007");
            ctrlVbsRadioButton.Text = "VK2 aus Brutto";
            ctrlVbsRadioButton.x = 142;
            ctrlVbsRadioButton.y = 64;
            ctrlVbsRadioButton.cx = 68;
            ctrlVbsRadioButton.cy = 8;
            ctrlVbsRadioButton.Visible = true;
            ctrlVbsRadioButton.Enabled = true;
            ctrlVbsRadioButton.TabStop = true;
            // Same SubType and the same three handler kinds as C2006; only id, caption, y and
            // handler names differ, so keep the three options in step when changing one.
            ctrlVbsRadioButton.SubType = 1;
            ctrlVbsRadioButton.OnGetSource += Source_Page1012_C2007;
            ctrlVbsRadioButton.OnGetEnabled += Enable_Page1012_C2007;
            ctrlVbsRadioButton.OnClick += OnClick_Page1012_C2007;
            return ctrlVbsRadioButton;
        }

        /// <returns>
        /// Option VK2 aus VK1
        /// </returns>
        IVbsRadioButton Create_Page1012_IVbsRadioButton_2008()
        {
            IVbsRadioButton ctrlVbsRadioButton = FORM.Create_IVbsRadioButton("C2008");
            ctrlVbsRadioButton.Text = "VK2 aus VK1";
            ctrlVbsRadioButton.x = 142;
            ctrlVbsRadioButton.y = 74;
            ctrlVbsRadioButton.cx = 68;
            ctrlVbsRadioButton.cy = 8;
            ctrlVbsRadioButton.Visible = true;
            ctrlVbsRadioButton.Enabled = true;
            ctrlVbsRadioButton.TabStop = true;
            ctrlVbsRadioButton.SubType = 1;
            // Last of the three options; its Source, Enable and OnClick handlers follow the same
            // naming with the number 2008.
            ctrlVbsRadioButton.OnGetSource += Source_Page1012_C2008;
            ctrlVbsRadioButton.OnGetEnabled += Enable_Page1012_C2008;
            ctrlVbsRadioButton.OnClick += OnClick_Page1012_C2008;
            return ctrlVbsRadioButton;
        }

        /// <returns>
        /// CheckBox VK2 runden
        /// </returns>
        IVbsCheckbox Create_Page1012_IVbsCheckbox_2009()
        {
            IVbsCheckbox ctrlVbsCheckbox = FORM.Create_IVbsCheckbox("C2009");
            ctrlVbsCheckbox.Text = "VK2 runden";
            ctrlVbsCheckbox.x = 142;
            // At y 88 this box reaches 96, below C2008 at 74 to 82, and shares its row with C2021
            // at the far left.
            ctrlVbsCheckbox.y = 88;
            ctrlVbsCheckbox.cx = 68;
            ctrlVbsCheckbox.cy = 8;
            ctrlVbsCheckbox.Visible = true;
            ctrlVbsCheckbox.Enabled = true;
            ctrlVbsCheckbox.TabStop = true;
            ctrlVbsCheckbox.OnGetSource += Source_Page1012_C2009;
            // Has its own enable callback, separate from those of the VK2 options above it.
            ctrlVbsCheckbox.OnGetEnabled += Enable_Page1012_C2009;
            ctrlVbsCheckbox.OnClick += OnClick_Page1012_C2009;
            return ctrlVbsCheckbox;
        }

        /// <returns>
        /// CheckBox Neuanlagen
        /// </returns>
        IVbsCheckbox Create_Page1012_IVbsCheckbox_2010()
        {
            IVbsCheckbox ctrlVbsCheckbox = FORM.Create_IVbsCheckbox("C2010");
            ctrlVbsCheckbox.Text = "Neuanlagen";
            ctrlVbsCheckbox.Tooltip = "Neue Artikeldaten anlegen";
            // Head of the second column at x 224, whose rows are 16, 26, then 54, 64, 74 and 84;
            // these match the price column except the last row, which there is 88.
            ctrlVbsCheckbox.x = 224;
            ctrlVbsCheckbox.y = 16;
            ctrlVbsCheckbox.cx = 68;
            ctrlVbsCheckbox.cy = 8;
            ctrlVbsCheckbox.Visible = true;
            ctrlVbsCheckbox.Enabled = true;
            ctrlVbsCheckbox.TabStop = true;
            // This box has no enable callback, while the Kennung N box right under it does.
            ctrlVbsCheckbox.OnGetSource += Source_Page1012_C2010;
            ctrlVbsCheckbox.OnClick += OnClick_Page1012_C2010;
            return ctrlVbsCheckbox;
        }

        /// <returns>
        /// CheckBox nur bei Kennung N
        /// </returns>
        IVbsCheckbox Create_Page1012_IVbsCheckbox_2011()
        {
            IVbsCheckbox ctrlVbsCheckbox = FORM.Create_IVbsCheckbox("C2011");
            ctrlVbsCheckbox.Text = "nur bei Kennung N";
            ctrlVbsCheckbox.Tooltip = "Verarbeitungkennung der DATANORM beachten";
            ctrlVbsCheckbox.x = 224;
            ctrlVbsCheckbox.y = 26;
            ctrlVbsCheckbox.cx = 68;
            ctrlVbsCheckbox.cy = 8;
            ctrlVbsCheckbox.Visible = true;
            ctrlVbsCheckbox.Enabled = true;
            ctrlVbsCheckbox.TabStop = true;
            ctrlVbsCheckbox.OnGetSource += Source_Page1012_C2011;
            // Enable_Page1012_C2011 is wired for this sub-option, placed 10 units under C2010.
            ctrlVbsCheckbox.OnGetEnabled += Enable_Page1012_C2011;
            ctrlVbsCheckbox.OnClick += OnClick_Page1012_C2011;
            return ctrlVbsCheckbox;
        }

        /// <returns>
        /// CheckBox Änderungen
        /// </returns>
        IVbsCheckbox Create_Page1012_IVbsCheckbox_2012()
        {
            IVbsCheckbox ctrlVbsCheckbox = FORM.Create_IVbsCheckbox("C2012");
            ctrlVbsCheckbox.Text = "Änderungen";
            ctrlVbsCheckbox.Tooltip = "Vorhandene Artikeldaten ändern";
            // At y 54 this box starts the lower group of the column, level with C2006 in the price
            // column.
            ctrlVbsCheckbox.x = 224;
            ctrlVbsCheckbox.y = 54;
            ctrlVbsCheckbox.cx = 68;
            ctrlVbsCheckbox.cy = 8;
            ctrlVbsCheckbox.Visible = true;
            ctrlVbsCheckbox.Enabled = true;
            ctrlVbsCheckbox.TabStop = true;
            // Only source and click handlers, like C2010 at the top of the column.
            ctrlVbsCheckbox.OnGetSource += Source_Page1012_C2012;
            ctrlVbsCheckbox.OnClick += OnClick_Page1012_C2012;
            return ctrlVbsCheckbox;
        }

        /// <returns>
        /// CheckBox nur bei Kennung A
        /// </returns>
        IVbsCheckbox Create_Page1012_IVbsCheckbox_2013()
        {
            IVbsCheckbox ctrlVbsCheckbox = FORM.Create_IVbsCheckbox("C2013");
            ctrlVbsCheckbox.Text = "nur bei Kennung A";
            ctrlVbsCheckbox.Tooltip = "Verarbeitungkennung der DATANORM beachten";
            ctrlVbsCheckbox.x = 224;
            ctrlVbsCheckbox.y = 64;
            ctrlVbsCheckbox.cx = 68;
            ctrlVbsCheckbox.cy = 8;
            ctrlVbsCheckbox.Visible = true;
            ctrlVbsCheckbox.Enabled = true;
            ctrlVbsCheckbox.TabStop = true;
            ctrlVbsCheckbox.OnGetSource += Source_Page1012_C2013;
            // C2013 mirrors C2011: same tooltip, same handler trio, and each sits directly under
            // the box above it.
            ctrlVbsCheckbox.OnGetEnabled += Enable_Page1012_C2013;
            ctrlVbsCheckbox.OnClick += OnClick_Page1012_C2013;
            return ctrlVbsCheckbox;
        }
        
        /// <returns>
        /// CheckBox Matchcode behalten
        /// </returns>
        IVbsCheckbox Create_Page1012_IVbsCheckbox_2014()
        {
            IVbsCheckbox ctrlVbsCheckbox = FORM.Create_IVbsCheckbox("C2014");
            ctrlVbsCheckbox.Text = "Matchcode behalten";
            ctrlVbsCheckbox.Tooltip = "Suchbegriffe nicht ändern.";
            ctrlVbsCheckbox.x = 224;
            ctrlVbsCheckbox.y = 74;
            ctrlVbsCheckbox.cx = 68;
            ctrlVbsCheckbox.cy = 8;
            ctrlVbsCheckbox.Visible = true;
            ctrlVbsCheckbox.Enabled = true;
            ctrlVbsCheckbox.TabStop = true;
            ctrlVbsCheckbox.OnGetSource += Source_Page1012_C2014;
            // Keeps the enable callback pattern of C2013; C2025 below omits it and also has no
            // tooltip.
            ctrlVbsCheckbox.OnGetEnabled += Enable_Page1012_C2014;
            ctrlVbsCheckbox.OnClick += OnClick_Page1012_C2014;
            return ctrlVbsCheckbox;
        }
    
        /// <returns>
        /// CheckBox EAN-Code behalten
        /// </returns>
        IVbsCheckbox Create_Page1012_IVbsCheckbox_2025()
        {
            IVbsCheckbox ctrlVbsCheckbox = FORM.Create_IVbsCheckbox("C2025");
            ctrlVbsCheckbox.Text = "EAN-Code behalten";
            ctrlVbsCheckbox.x = 224;
            // At y 84 this is the column's last row and ends at 92, four units above where C2009
            // starts in the price column.
            ctrlVbsCheckbox.y = 84;
            ctrlVbsCheckbox.cx = 68;
            ctrlVbsCheckbox.cy = 8;
            ctrlVbsCheckbox.Visible = true;
            ctrlVbsCheckbox.Enabled = true;
            ctrlVbsCheckbox.TabStop = true;
            ctrlVbsCheckbox.OnGetSource += Source_Page1012_C2025;
            ctrlVbsCheckbox.OnClick += OnClick_Page1012_C2025;
            return ctrlVbsCheckbox;
        }

        /// <returns>
        /// CheckBox Umtaufen
        /// </returns>
        IVbsCheckbox Create_Page1012_IVbsCheckbox_2015()
        {
            IVbsCheckbox ctrlVbsCheckbox = FORM.Create_IVbsCheckbox("C2015");
            ctrlVbsCheckbox.Text = "Umtaufen";
            ctrlVbsCheckbox.Tooltip = "Artikel, Lager, Zubehör und Dimensionstexte umtaufen";
            // Head of the third column at x 306, ending at 374; its rows are 16, 26, 36, then 54
            // and 64, with the button at 84.
            ctrlVbsCheckbox.x = 306;
            ctrlVbsCheckbox.y = 16;
            ctrlVbsCheckbox.cx = 68;
            ctrlVbsCheckbox.cy = 8;
            ctrlVbsCheckbox.Visible = true;
            ctrlVbsCheckbox.Enabled = true;
            ctrlVbsCheckbox.TabStop = true;
            // No enable callback here, while both boxes under it, C2016 and C2017, have one.
            ctrlVbsCheckbox.OnGetSource += Source_Page1012_C2015;
            ctrlVbsCheckbox.OnClick += OnClick_Page1012_C2015;
            return ctrlVbsCheckbox;
        }

        /// <returns>
        /// CheckBox auch Paketteile
        /// </returns>
        IVbsCheckbox Create_Page1012_IVbsCheckbox_2016()
        {
            IVbsCheckbox ctrlVbsCheckbox = FORM.Create_IVbsCheckbox("C2016");
            ctrlVbsCheckbox.Text = "auch Paketteile";
            ctrlVbsCheckbox.Tooltip = "Paketteile können wahlweise umgetauft werden";
            ctrlVbsCheckbox.x = 306;
            ctrlVbsCheckbox.y = 26;
            ctrlVbsCheckbox.cx = 68;
            ctrlVbsCheckbox.cy = 8;
            ctrlVbsCheckbox.Visible = true;
            ctrlVbsCheckbox.Enabled = true;
            ctrlVbsCheckbox.TabStop = true;
            ctrlVbsCheckbox.OnGetSource += Source_Page1012_C2016;
            // Enable_Page1012_C2016 is wired for this box.
            ctrlVbsCheckbox.OnGetEnabled += Enable_Page1012_C2016;
            ctrlVbsCheckbox.OnClick += OnClick_Page1012_C2016;
            return ctrlVbsCheckbox;
        }

        /// <returns>
        /// CheckBox Belegpositionen
        /// </returns>
        IVbsCheckbox Create_Page1012_IVbsCheckbox_2017()
        {
            IVbsCheckbox ctrlVbsCheckbox = FORM.Create_IVbsCheckbox("C2017");
            ctrlVbsCheckbox.Text = "Belegpositionen";
            ctrlVbsCheckbox.Tooltip = "Artikelnummer in vorhandenen Belegen mit umtaufen";
            ctrlVbsCheckbox.x = 306;
            // The only row at y 36 on the page; the other columns jump from 26 to 54.
            ctrlVbsCheckbox.y = 36;
            ctrlVbsCheckbox.cx = 68;
            ctrlVbsCheckbox.cy = 8;
            ctrlVbsCheckbox.Visible = true;
            ctrlVbsCheckbox.Enabled = true;
            ctrlVbsCheckbox.TabStop = true;
            ctrlVbsCheckbox.OnGetSource += Source_Page1012_C2017;
            // Same source, enable and click trio as C2016 above it.
            ctrlVbsCheckbox.OnGetEnabled += Enable_Page1012_C2017;
            ctrlVbsCheckbox.OnClick += OnClick_Page1012_C2017;
            return ctrlVbsCheckbox;
        }

        /// <returns>
        /// CheckBox Löschen
        /// </returns>
        IVbsCheckbox Create_Page1012_IVbsCheckbox_2018()
        {
            IVbsCheckbox ctrlVbsCheckbox = FORM.Create_IVbsCheckbox("C2018");
            ctrlVbsCheckbox.Text = "Löschen";
            ctrlVbsCheckbox.Tooltip = "Artikeldaten dürfen gelöscht werden.";
            ctrlVbsCheckbox.x = 306;
            // At y 54 this starts the lower group of the third column, level with C2006 and C2012.
            ctrlVbsCheckbox.y = 54;
            ctrlVbsCheckbox.cx = 68;
            ctrlVbsCheckbox.cy = 8;
            ctrlVbsCheckbox.Visible = true;
            ctrlVbsCheckbox.Enabled = true;
            ctrlVbsCheckbox.TabStop = true;
            // No enable callback, while C2019 directly below it has one.
            ctrlVbsCheckbox.OnGetSource += Source_Page1012_C2018;
            ctrlVbsCheckbox.OnClick += OnClick_Page1012_C2018;
            return ctrlVbsCheckbox;
        }

        /// <returns>
        /// CheckBox Lager behalten
        /// </returns>
        IVbsCheckbox Create_Page1012_IVbsCheckbox_2019()
        {
            IVbsCheckbox ctrlVbsCheckbox = FORM.Create_IVbsCheckbox("C2019");
            ctrlVbsCheckbox.Text = "Lager behalten";
            ctrlVbsCheckbox.Tooltip = "Lagerartikel werden nicht gelöscht";
            ctrlVbsCheckbox.x = 306;
            ctrlVbsCheckbox.y = 64;
            ctrlVbsCheckbox.cx = 68;
            ctrlVbsCheckbox.cy = 8;
            ctrlVbsCheckbox.Visible = true;
            ctrlVbsCheckbox.Enabled = true;
            ctrlVbsCheckbox.TabStop = true;
            ctrlVbsCheckbox.OnGetSource += Source_Page1012_C2019;
            // Enable_Page1012_C2019 is wired here, in the same way as for the other sub-options on
            // the page.
            ctrlVbsCheckbox.OnGetEnabled += Enable_Page1012_C2019;
            ctrlVbsCheckbox.OnClick += OnClick_Page1012_C2019;
            return ctrlVbsCheckbox;
        }

        /// <returns>
        /// Button DATANORM ausgeben
        /// </returns>
        IVbsPushButton Create_Page1012_IVbsPushButton_2026()
        {
            // The only push button here. It has just a click handler, with no source or enable
            // handler, and is 14 high, so from y 84 it reaches 98, the lowest bottom edge of any
            // control on this page.
            IVbsPushButton ctrlVbsPushButton = FORM.Create_IVbsPushButton("C2026");
            ctrlVbsPushButton.Text = "DATANORM ausgeben";
            ctrlVbsPushButton.x = 306;
            ctrlVbsPushButton.y = 84;
            ctrlVbsPushButton.cx = 68;
            ctrlVbsPushButton.cy = 14;
            ctrlVbsPushButton.Visible = true;
            ctrlVbsPushButton.Enabled = true;
            ctrlVbsPushButton.TabStop = true;
            // Clicks go to OnClick_Page1012_C2026; nothing else is wired to this button.
            ctrlVbsPushButton.OnClick += OnClick_Page1012_C2026;
            return ctrlVbsPushButton;
        }

        /// <returns>
        /// Subformular Page1013
        /// </returns>
        ICraftsSubForm CreateSubForm_Page1013()
        {
            // Each grid is built only if OnBeforeCreateSubFormControl returns true for its id; a
            // false result skips that grid but still tries the next, so the returned subform may
            // hold none, one or both grids.
            ICraftsSubForm craftsSubForm = FORM.Create_SubForm("Page1013");
            if (OnBeforeCreateSubFormControl(craftsSubForm, 2001))
            {
                IVbsSubFormGrid ctrlVbsSubFormGrid = Create_Page1013_IVbsSubFormGrid_2001();
                craftsSubForm.AddControl(ctrlVbsSubFormGrid);
                // Called after AddControl, so the handler receives a grid that is already attached
                // to the subform.
                OnAfterCreateSubFormControl(craftsSubForm, 2001, ctrlVbsSubFormGrid);
            }
            if (OnBeforeCreateSubFormControl(craftsSubForm, 2002))
            {
                IVbsSubFormGrid ctrlVbsSubFormGrid = Create_Page1013_IVbsSubFormGrid_2002();
                craftsSubForm.AddControl(ctrlVbsSubFormGrid);
                OnAfterCreateSubFormControl(craftsSubForm, 2002, ctrlVbsSubFormGrid);
            }
            return craftsSubForm;
        }

        /// <returns>
        /// Grid C2001
        /// </returns>
        IVbsSubFormGrid Create_Page1013_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid ctrlVbsSubFormGrid = FORM.Create_IVbsSubFormGrid("C2001");
            // A semicolon-separated list of an INI file path, the page name and the control id,
            // with a trailing semicolon; it repeats "Page1013" and "C2001", so keep these
            // matching.
            ctrlVbsSubFormGrid.Text = "..\\VBS\\FM000052.INI;Page1013;C2001;";
            // Left grid: from x 2 with width 200 it ends at 202, and C2002 begins at 204, leaving
            // a 2-unit gap.
            ctrlVbsSubFormGrid.x = 2;
            ctrlVbsSubFormGrid.y = 2;
            ctrlVbsSubFormGrid.cx = 200;
            ctrlVbsSubFormGrid.cy = -2;
            ctrlVbsSubFormGrid.Visible = true;
            ctrlVbsSubFormGrid.Enabled = true;
            ctrlVbsSubFormGrid.TabStop = true;
            // Bound to this table with key 0 and a key filter length of 3; C2002 uses another
            // table with key 3 and length 8.
            ctrlVbsSubFormGrid.TableName = "LIEFERANTENWARENGRUPPEN";
            ctrlVbsSubFormGrid.CurrentKey = 0;
            ctrlVbsSubFormGrid.KeyFilterLen = 3;
            ctrlVbsSubFormGrid.InvertOrder = false;
            // OnDesignGridLayout is shared by both grids, while the other handlers are per grid.
            ctrlVbsSubFormGrid.OnDesign += OnDesignGridLayout;
            ctrlVbsSubFormGrid.OnCalcUserColumn += CalcUserCol_Page1013_C2001;
            ctrlVbsSubFormGrid.OnInsert += OnInsert_Page1013_C2001;
            ctrlVbsSubFormGrid.OnDelete += OnDelete_Page1013_C2001;
            ctrlVbsSubFormGrid.OnGetSource += Source_Page1013_C2001;
            // Only this grid hooks focus and change events; C2002 hooks OnValidate2 instead.
            ctrlVbsSubFormGrid.OnSetFocus += OnSetFocus_Page1013_C2001;
            ctrlVbsSubFormGrid.OnKillFocus += OnKillFocus_Page1013_C2001;
            ctrlVbsSubFormGrid.OnChange += OnChange_Page1013_C2001;
            // Called last, after all properties and handlers of the grid are set.
            ctrlVbsSubFormGrid.OnAfterInit();
            return ctrlVbsSubFormGrid;
        }

        /// <returns>
        /// Grid C2002
        /// </returns>
        IVbsSubFormGrid Create_Page1013_IVbsSubFormGrid_2002()
        {
            IVbsSubFormGrid ctrlVbsSubFormGrid = FORM.Create_IVbsSubFormGrid("C2002");
            // Same text layout as C2001, with the control id changed to C2002.
            ctrlVbsSubFormGrid.Text = "..\\VBS\\FM000052.INI;Page1013;C2002;";
            ctrlVbsSubFormGrid.x = 204;
            ctrlVbsSubFormGrid.y = 2;
            ctrlVbsSubFormGrid.cx = -2;
            ctrlVbsSubFormGrid.cy = -2;
            ctrlVbsSubFormGrid.Visible = true;
            ctrlVbsSubFormGrid.Enabled = true;
            ctrlVbsSubFormGrid.TabStop = true;
            ctrlVbsSubFormGrid.TableName = "STAMMPOSITIONEN";
            // Uses key 3 and a filter length of 8 on STAMMPOSITIONEN, unlike C2001's key 0 and
            // length 3.
            ctrlVbsSubFormGrid.CurrentKey = 3;
            ctrlVbsSubFormGrid.KeyFilterLen = 8;
            ctrlVbsSubFormGrid.InvertOrder = false;
            ctrlVbsSubFormGrid.OnDesign += OnDesignGridLayout;
            ctrlVbsSubFormGrid.OnCalcUserColumn += CalcUserCol_Page1013_C2002;
            ctrlVbsSubFormGrid.OnInsert += OnInsert_Page1013_C2002;
            ctrlVbsSubFormGrid.OnDelete += OnDelete_Page1013_C2002;
            ctrlVbsSubFormGrid.OnGetSource += Source_Page1013_C2002;
            // The validation handler is attached through OnValidate2, and this grid has no focus
            // or change handlers.
            ctrlVbsSubFormGrid.OnValidate2 += OnValidate_Page1013_C2002;
            // As for C2001, this runs last, after the handlers are in place.
            ctrlVbsSubFormGrid.OnAfterInit();
            return ctrlVbsSubFormGrid;
        }

        /// <returns>
        /// Subformular Page1014
        /// </returns>
        ICraftsSubForm CreateSubForm_Page1014()
        {
            // The same gated build as Page1013, for ids 2001 and 2002, but it uses the Page1014
            // grid factories.
            ICraftsSubForm craftsSubForm = FORM.Create_SubForm("Page1014");
            if (OnBeforeCreateSubFormControl(craftsSubForm, 2001))
            {
                IVbsSubFormGrid ctrlVbsSubFormGrid = Create_Page1014_IVbsSubFormGrid_2001();
                craftsSubForm.AddControl(ctrlVbsSubFormGrid);
                OnAfterCreateSubFormControl(craftsSubForm, 2001, ctrlVbsSubFormGrid);
            }
            if (OnBeforeCreateSubFormControl(craftsSubForm, 2002))
            {
                IVbsSubFormGrid ctrlVbsSubFormGrid = Create_Page1014_IVbsSubFormGrid_2002();
                craftsSubForm.AddControl(ctrlVbsSubFormGrid);
                OnAfterCreateSubFormControl(craftsSubForm, 2002, ctrlVbsSubFormGrid);
            }
            // The subform is returned even when the before-callback rejected both grids.
            return craftsSubForm;
        }
    }
}
