/*
 * Builds the controls of one form page. A left column holds an edit and two comboboxes, a middle
 * column holds two edits with search icon buttons and one checkbox, and two right-hand columns of
 * checkboxes are topped off by two wide checkboxes. Each private factory asks FORM to create a
 * control under a string id, then sets its caption, position and size, marks it visible and
 * enabled, and decides whether Tab reaches it. It then subscribes the handler methods whose names
 * end in that same id, and returns the control without keeping any state of its own.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using dalririo;

namespace dalririo.translated
{
	public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Top of the left column at x 50. The three controls there step down by 14 (y 56, 70, 84).
        /// This edit is the only control in the file given a TextLimit, and it subscribes source,
        /// enablement and OnValidate2 handlers.
        /// </summary>
        private IVbsEdit Create_Vorlauf03_IVbsEdit_2004() 
        {
            IVbsEdit rt = FORM.Create_IVbsEdit("C2004");
            rt.Text = "CX Aufmass";
            rt.x = 50;
            rt.y = 56;
            rt.cx = 20;
            rt.cy = 12;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.TextLimit = 3;
            rt.OnGetSource += Source_Vorlauf03_C2004;
            rt.OnGetEnabled += Enable_Vorlauf03_C2004;
            rt.OnValidate2 += OnValidate_Vorlauf03_C2004;
            return rt;
        }
    
        /// <summary>
        /// First combobox, one 14-unit row below C2004. Combo boxes here subscribe OnChange where
        /// the edits subscribe OnValidate2, so the change handler is what reacts to a new
        /// selection.
        /// </summary>
        private IVbsCombobox Create_Vorlauf03_IVbsCombobox_2005() 
        {
            IVbsCombobox rt = FORM.Create_IVbsCombobox("C2005");
            rt.Text = "Textart";
            rt.x = 50;
            rt.y = 70;
            rt.cx = 60;
            rt.cy = 100;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetSource += Source_Vorlauf03_C2005;
            rt.OnGetEnabled += Enable_Vorlauf03_C2005;
            rt.OnChange += OnChange_Vorlauf03_C2005;
            return rt;
        }
    
        /// <summary>
        /// Same size and handler pattern as C2005, one row lower at y 84.
        /// </summary>
        private IVbsCombobox Create_Vorlauf03_IVbsCombobox_2027() 
        {
            IVbsCombobox rt = FORM.Create_IVbsCombobox("C2027");
            rt.Text = "BelegnrCombo";
            rt.x = 50;
            rt.y = 84;
            rt.cx = 60;
            rt.cy = 100;
            rt.Visible = true;
            rt.Enabled = true;
            // False here while C2005 above it is a tab stop, so Tab moves past this combobox.
            rt.TabStop = false;
            rt.OnGetSource += Source_Vorlauf03_C2027;
            rt.OnGetEnabled += Enable_Vorlauf03_C2027;
            rt.OnChange += OnChange_Vorlauf03_C2027;
            return rt;
        }
    
        /// <summary>
        /// Middle-column edit at x 114. It is 80 wide, so it ends at x 194, exactly where search
        /// button C2007 begins. It subscribes source and validation handlers but no enablement
        /// handler.
        /// </summary>
        private IVbsEdit Create_Vorlauf03_IVbsEdit_2006() 
        {
            IVbsEdit rt = FORM.Create_IVbsEdit("C2006");
            rt.Text = "Anschrift";
            rt.x = 114;
            rt.y = 14;
            rt.cx = 80;
            rt.cy = 12;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            // The same BackColor value is given to C2014 below, so changing one without the other
            // makes the pair look different.
            rt.BackColor = 12632256;
            rt.OnGetSource += Source_Vorlauf03_C2006;
            rt.OnValidate2 += OnValidate_Vorlauf03_C2006;
            return rt;
        }
    
        /// <summary>
        /// Search button paired with C2006: same y 14 and the same height of 12. Text holds a
        /// relative icon file path with escaped backslashes rather than a caption. It subscribes
        /// enablement and click handlers but no source handler.
        /// </summary>
        private IVbsIconButton Create_Vorlauf03_IVbsIconButton_2007() 
        {
            IVbsIconButton rt = FORM.Create_IVbsIconButton("C2007");
            rt.Text = "..\\icons\\32search.ico";
            rt.x = 194;
            rt.y = 14;
            rt.cx = 12;
            rt.cy = 12;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetEnabled += Enable_Vorlauf03_C2007;
            rt.OnClick += OnClick_Vorlauf03_C2007;
            return rt;
        }
    
        /// <summary>
        /// Second middle-column edit, 14 below C2006 at y 28, with the same width, BackColor and
        /// handler pair.
        /// </summary>
        private IVbsEdit Create_Vorlauf03_IVbsEdit_2014() 
        {
            IVbsEdit rt = FORM.Create_IVbsEdit("C2014");
            rt.Text = "Formular";
            rt.x = 114;
            rt.y = 28;
            rt.cx = 80;
            rt.cy = 12;
            rt.Visible = true;
            rt.Enabled = true;
            // False, so Tab skips this edit, although its search button C2015 still takes part in
            // the Tab order.
            rt.TabStop = false;
            rt.BackColor = 12632256;
            rt.OnGetSource += Source_Vorlauf03_C2014;
            rt.OnValidate2 += OnValidate_Vorlauf03_C2014;
            return rt;
        }
    
        /// <summary>
        /// Search button for C2014 at x 194, y 28. Unlike C2007 it subscribes only OnClick, so no
        /// enablement handler is attached to it.
        /// </summary>
        private IVbsIconButton Create_Vorlauf03_IVbsIconButton_2015() 
        {
            IVbsIconButton rt = FORM.Create_IVbsIconButton("C2015");
            rt.Text = "..\\icons\\32search.ico";
            rt.x = 194;
            rt.y = 28;
            rt.cx = 12;
            rt.cy = 12;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnClick += OnClick_Vorlauf03_C2015;
            return rt;
        }
    
        /// <summary>
        /// Sits under the two middle edits at x 114, y 44, with their width of 80. It is the only
        /// checkbox in the file with TextAtLeft set to true.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2009() 
        {
            IVbsCheckbox rt = FORM.Create_IVbsCheckbox("C2009");
            rt.Text = "Formular individuell";
            rt.x = 114;
            rt.y = 44;
            rt.cx = 80;
            rt.cy = 8;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.TextAtLeft = true;
            rt.OnGetSource += Source_Vorlauf03_C2009;
            rt.OnGetEnabled += Enable_Vorlauf03_C2009;
            rt.OnClick += OnClick_Vorlauf03_C2009;
            return rt;
        }
    
        /// <summary>
        /// Opens the checkbox column at x 224. Its seven boxes are 8 high and step y by 8 (14, 22,
        /// 30, 38, 46, 54, 62), so each row starts where the previous one ends. Inserting a box
        /// means shifting every later y by 8.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2017() 
        {
            IVbsCheckbox rt = FORM.Create_IVbsCheckbox("C2017");
            rt.Text = "Titel seitenweise";
            rt.x = 224;
            rt.y = 14;
            rt.cx = 70;
            rt.cy = 8;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetSource += Source_Vorlauf03_C2017;
            rt.OnGetEnabled += Enable_Vorlauf03_C2017;
            rt.OnClick += OnClick_Vorlauf03_C2017;
            return rt;
        }
    
        /// <summary>
        /// Second row of the x 224 column at y 22. It has the same 70 by 8 size and source,
        /// enablement and click handlers as its neighbours.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2018() 
        {
            IVbsCheckbox rt = FORM.Create_IVbsCheckbox("C2018");
            rt.Text = "Titelsummen drucken";
            rt.x = 224;
            rt.y = 22;
            rt.cx = 70;
            rt.cy = 8;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetSource += Source_Vorlauf03_C2018;
            rt.OnGetEnabled += Enable_Vorlauf03_C2018;
            rt.OnClick += OnClick_Vorlauf03_C2018;
            return rt;
        }
    
        /// <summary>
        /// Third row at y 30. Rows in this column are matched across to the x 296 column, here to
        /// C2011.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2019() 
        {
            IVbsCheckbox rt = FORM.Create_IVbsCheckbox("C2019");
            rt.Text = "Zusammenstellung";
            rt.x = 224;
            rt.y = 30;
            rt.cx = 70;
            rt.cy = 8;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetSource += Source_Vorlauf03_C2019;
            rt.OnGetEnabled += Enable_Vorlauf03_C2019;
            rt.OnClick += OnClick_Vorlauf03_C2019;
            return rt;
        }
    
        /// <summary>
        /// Built after C2019 although its id is lower, and placed at y 38 below it. The y value,
        /// not the numeric id or the creation order, decides where a box appears.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2016() 
        {
            IVbsCheckbox rt = FORM.Create_IVbsCheckbox("C2016");
            rt.Text = "Seitenübertrag";
            rt.x = 224;
            rt.y = 38;
            rt.cx = 70;
            rt.cy = 8;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetSource += Source_Vorlauf03_C2016;
            rt.OnGetEnabled += Enable_Vorlauf03_C2016;
            rt.OnClick += OnClick_Vorlauf03_C2016;
            return rt;
        }
    
        /// <summary>
        /// At 70 wide starting at x 224, the right edge falls at 294, which leaves a 2-unit gap
        /// before the second column at x 296.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2020() 
        {
            IVbsCheckbox rt = FORM.Create_IVbsCheckbox("C2020");
            rt.Text = "Nettosumme";
            rt.x = 224;
            rt.y = 46;
            rt.cx = 70;
            rt.cy = 8;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetSource += Source_Vorlauf03_C2020;
            rt.OnGetEnabled += Enable_Vorlauf03_C2020;
            rt.OnClick += OnClick_Vorlauf03_C2020;
            return rt;
        }
    
        /// <summary>
        /// As in every factory here, the three handler names end in the id passed to
        /// Create_IVbsCheckbox. Renaming the id string without renaming the handlers breaks that
        /// pairing.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2023() 
        {
            IVbsCheckbox rt = FORM.Create_IVbsCheckbox("C2023");
            rt.Text = "Positionen mit 0-Menge";
            rt.x = 224;
            rt.y = 54;
            rt.cx = 70;
            rt.cy = 8;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetSource += Source_Vorlauf03_C2023;
            rt.OnGetEnabled += Enable_Vorlauf03_C2023;
            rt.OnClick += OnClick_Vorlauf03_C2023;
            return rt;
        }
    
        /// <summary>
        /// Last 70-wide row of the column, at y 62. Its bottom edge at 62 + 8 = 70 is where the
        /// wide C2025 begins.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2024() 
        {
            IVbsCheckbox rt = FORM.Create_IVbsCheckbox("C2024");
            rt.Text = "Positionsaufmaß";
            rt.x = 224;
            rt.y = 62;
            rt.cx = 70;
            rt.cy = 8;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetSource += Source_Vorlauf03_C2024;
            rt.OnGetEnabled += Enable_Vorlauf03_C2024;
            rt.OnClick += OnClick_Vorlauf03_C2024;
            return rt;
        }
    
        /// <summary>
        /// Opens the second checkbox column at x 296 with the same y steps as the x 224 column, 14
        /// through 62. Each of its seven boxes therefore lines up with one box there. These boxes
        /// are 80 wide and end at x 376.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2008() 
        {
            IVbsCheckbox rt = FORM.Create_IVbsCheckbox("C2008");
            rt.Text = "Lohn und Material getrennt";
            rt.x = 296;
            rt.y = 14;
            rt.cx = 80;
            rt.cy = 8;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetSource += Source_Vorlauf03_C2008;
            rt.OnGetEnabled += Enable_Vorlauf03_C2008;
            rt.OnClick += OnClick_Vorlauf03_C2008;
            return rt;
        }
    
        /// <summary>
        /// Row y 22 of the second column, beside C2018, with the usual source, enablement and click
        /// handlers.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2010() 
        {
            IVbsCheckbox rt = FORM.Create_IVbsCheckbox("C2010");
            rt.Text = "Artikelnummer drucken";
            rt.x = 296;
            rt.y = 22;
            rt.cx = 80;
            rt.cy = 8;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetSource += Source_Vorlauf03_C2010;
            rt.OnGetEnabled += Enable_Vorlauf03_C2010;
            rt.OnClick += OnClick_Vorlauf03_C2010;
            return rt;
        }
    
        /// <summary>
        /// Row y 30, level with C2019 and C2011's partner row.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2011() 
        {
            IVbsCheckbox rt = FORM.Create_IVbsCheckbox("C2011");
            rt.Text = "Unterpositionen drucken";
            rt.x = 296;
            rt.y = 30;
            rt.cx = 80;
            rt.cy = 8;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetSource += Source_Vorlauf03_C2011;
            rt.OnGetEnabled += Enable_Vorlauf03_C2011;
            rt.OnClick += OnClick_Vorlauf03_C2011;
            return rt;
        }
    
        /// <summary>
        /// Row y 38, beside C2016. Moving this box means also moving its partner in the x 224
        /// column to keep the rows aligned.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2012() 
        {
            IVbsCheckbox rt = FORM.Create_IVbsCheckbox("C2012");
            rt.Text = "Unterpositionspreise";
            rt.x = 296;
            rt.y = 38;
            rt.cx = 80;
            rt.cy = 8;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetSource += Source_Vorlauf03_C2012;
            rt.OnGetEnabled += Enable_Vorlauf03_C2012;
            rt.OnClick += OnClick_Vorlauf03_C2012;
            return rt;
        }
    
        /// <summary>
        /// Row y 46, beside C2020.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2013() 
        {
            IVbsCheckbox rt = FORM.Create_IVbsCheckbox("C2013");
            rt.Text = "Zubehör drucken";
            rt.x = 296;
            rt.y = 46;
            rt.cx = 80;
            rt.cy = 8;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetSource += Source_Vorlauf03_C2013;
            rt.OnGetEnabled += Enable_Vorlauf03_C2013;
            rt.OnClick += OnClick_Vorlauf03_C2013;
            return rt;
        }
    
        /// <summary>
        /// Row y 54, beside C2023.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2021() 
        {
            IVbsCheckbox rt = FORM.Create_IVbsCheckbox("C2021");
            rt.Text = "Druck Vorbemerkungen";
            rt.x = 296;
            rt.y = 54;
            rt.cx = 80;
            rt.cy = 8;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetSource += Source_Vorlauf03_C2021;
            rt.OnGetEnabled += Enable_Vorlauf03_C2021;
            rt.OnClick += OnClick_Vorlauf03_C2021;
            return rt;
        }
    
        /// <summary>
        /// Row y 62, the last of the second column. Its bottom edge at 70 meets the top of C2025,
        /// which spans both columns.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2022() 
        {
            IVbsCheckbox rt = FORM.Create_IVbsCheckbox("C2022");
            rt.Text = "Druck Schlußbemerkungen";
            rt.x = 296;
            rt.y = 62;
            rt.cx = 80;
            rt.cy = 8;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetSource += Source_Vorlauf03_C2022;
            rt.OnGetEnabled += Enable_Vorlauf03_C2022;
            rt.OnClick += OnClick_Vorlauf03_C2022;
            return rt;
        }
    
        /// <summary>
        /// Wide checkbox below both columns. Starting at x 224 with cx 152 it ends at 376, which
        /// equals 296 + 80, the right edge of the second column, so it spans both. Unlike the
        /// column boxes it subscribes only source and click handlers, with no enablement handler.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2025() 
        {
            IVbsCheckbox rt = FORM.Create_IVbsCheckbox("C2025");
            rt.Text = "Titelzusammenstellung mit gesamtem Titeltext drucken";
            rt.x = 224;
            rt.y = 70;
            rt.cx = 152;
            rt.cy = 8;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetSource += Source_Vorlauf03_C2025;
            rt.OnClick += OnClick_Vorlauf03_C2025;
            return rt;
        }
    
        /// <summary>
        /// Second spanning row at y 78, one 8-unit step below C2025, with the same 152 width and
        /// the same source and click handler pair. It is the lowest checkbox in the file.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2026() 
        {
            IVbsCheckbox rt = FORM.Create_IVbsCheckbox("C2026");
            rt.Text = "Reihenfolge der Zusammenstellung zu Vers.3.3 kompatibel";
            rt.x = 224;
            rt.y = 78;
            rt.cx = 152;
            rt.cy = 8;
            rt.Visible = true;
            rt.Enabled = true;
            rt.TabStop = true;
            rt.OnGetSource += Source_Vorlauf03_C2026;
            rt.OnClick += OnClick_Vorlauf03_C2026;
            return rt;
        }
    }
}
