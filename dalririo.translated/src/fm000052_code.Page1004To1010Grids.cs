/*
 * Builds a set of sub-form pages and a toolbar for one form module. Each control comes from the
 * FORM factory by name, gets its position, size, state flags and, for grids, a table and key, and
 * then has its events wired to the class's handler methods. Each CreateSubForm method asks
 * OnBeforeCreateSubFormControl whether a control id may be built. It then adds the control and
 * passes the finished control to OnAfterCreateSubFormControl. Grids carry an INI path, page name
 * and control name in Text, and several pages show the same table through different keys.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsReport;
using craftsReport.Interfaces;
namespace dalririo.translated
{
    public partial class fm000052_code: CVbsFormModule,Ifm000052_code
    {
        /// <summary>
        /// Builds the full-page grid on Page1004 over BELEGVERZEICHNIS, read through key 5 in
        /// normal order. Of the grids in this section it subscribes the widest set of events,
        /// including OnPrint and OnProperties, and it finishes with OnAfterInit.
        /// </summary>
        private IVbsSubFormGrid Create_Page1004_IVbsSubFormGrid_2001()
        {
            // The control name given to the factory is repeated as the last part of Text. Every
            // page reuses the name C2001, so a name only has to be unique within its own sub-form.
            var control = FORM.Create_IVbsSubFormGrid("C2001");
            // Text is not a caption for grids. It packs a relative INI path, the page name and the
            // control name, each closed by a semicolon. When a grid is copied to another page, all
            // three parts need updating, as the other grids in this section show.
            control.Text = "..\\VBS\\FM000052.INI;Page1004;C2001;";
            control.x = 2;
            control.y = 2;
            // The set x 2, y 2, cx -2, cy -2 recurs on each control here that fills its page by
            // itself, and also on the web view that covers Page1005.
            control.cx = -2;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TableName = "BELEGVERZEICHNIS";
            // CurrentKey and KeyFilterLen are set as a pair for each grid. BELEGVERZEICHNIS also
            // appears on Page1009 with key 14 and length 21, so the pair belongs to the grid, not
            // to the table.
            control.CurrentKey = 5;
            control.KeyFilterLen = 15;
            control.InvertOrder = false;
            // OnDesignGridLayout is the one handler shared by every grid in this section. Every
            // other event goes to a handler named after its page and control.
            control.OnDesign += OnDesignGridLayout;
            control.OnCalcUserColumn += CalcUserCol_Page1004_C2001;
            control.OnInsert += OnInsert_Page1004_C2001;
            control.OnDelete += OnDelete_Page1004_C2001;
            control.OnPrint += OnPrint_Page1004_C2001;
            control.OnGetSource += Source_Page1004_C2001;
            control.OnClick += OnClick_Page1004_C2001;
            control.OnSetFocus += OnSetFocus_Page1004_C2001;
            control.OnKillFocus += OnKillFocus_Page1004_C2001;
            control.OnValidate2 += OnValidate_Page1004_C2001;
            control.OnProperties += OnProperties_Page1004_C2001;
            // OnAfterInit is called only after every property and subscription is set, so whatever
            // it does already sees the table, key and handlers. Moving it above them would run it
            // on a half-configured grid.
            control.OnAfterInit();
            return control;
        } // Create_Page1004_IVbsSubFormGrid_2001

        /// <summary>
        /// Each control is created only when OnBeforeCreateSubFormControl returns true for its id.
        /// It is then added and passed, already on the form, to OnAfterCreateSubFormControl. A
        /// false answer skips that control entirely, so the page can come back with fewer controls
        /// than listed here.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1005()
        {
            ICraftsSubForm form = FORM.Create_SubForm(("Page1005"));
            if(OnBeforeCreateSubFormControl(form, 2001))
            {
                var control = Create_Page1005_IVbsSubFormGrid_2001();
                form.AddControl(control);
                OnAfterCreateSubFormControl(form, 2001, control);
            }
            if(OnBeforeCreateSubFormControl(form, 2002))
            {
                var control = Create_Page1005_IVbsWebViewControl_2002();
                form.AddControl(control);
                OnAfterCreateSubFormControl(form, 2002, control);
            }
            return form;
        } // CreateSubForm_Page1005

        /// <summary>
        /// Grid over DOKUMENTENVERWEISE read through key 6. It is the only grid in this section
        /// that also subscribes OnColumnChange.
        /// </summary>
        private IVbsSubFormGrid Create_Page1005_IVbsSubFormGrid_2001()
        {
            var control = FORM.Create_IVbsSubFormGrid("C2001");
            control.Text = "..\\VBS\\FM000052.INI;Page1005;C2001;";
            control.x = 2;
            control.y = 2;
            control.cx = 200;
            control.cy = -2;
            // The grid starts hidden and has a fixed cx of 200. The web view built next sits at
            // the same x and y, is visible and spans the page, so the web view is what shows when
            // the page first appears.
            control.Visible = false;
            control.Enabled = true;
            control.TabStop = true;
            control.TableName = "DOKUMENTENVERWEISE";
            control.CurrentKey = 6;
            control.KeyFilterLen = 15;
            control.InvertOrder = false;
            control.OnDesign += OnDesignGridLayout;
            control.OnCalcUserColumn += CalcUserCol_Page1005_C2001;
            control.OnInsert += OnInsert_Page1005_C2001;
            control.OnDelete += OnDelete_Page1005_C2001;
            control.OnColumnChange += OnColumnChange_Page1005_C2001;
            control.OnGetSource += Source_Page1005_C2001;
            control.OnClick += OnClick_Page1005_C2001;
            control.OnSetFocus += OnSetFocus_Page1005_C2001;
            control.OnKillFocus += OnKillFocus_Page1005_C2001;
            control.OnValidate2 += OnValidate_Page1005_C2001;
            control.OnChange += OnChange_Page1005_C2001;
            control.OnProperties += OnProperties_Page1005_C2001;
            control.OnAfterInit();
            return control;
        } // Create_Page1005_IVbsSubFormGrid_2001

        /// <summary>
        /// Web view with an empty Text. OnGetSource is its only subscription, and unlike the grids
        /// it is not followed by an OnAfterInit call.
        /// </summary>
        private IVbsWebViewControl Create_Page1005_IVbsWebViewControl_2002()
        {
            var control = FORM.Create_IVbsWebViewControl("C2002");
            control.Text = "";
            control.x = 2;
            control.y = 2;
            control.cx = -2;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += Source_Page1005_C2002;
            return control;
        } // Create_Page1005_IVbsWebViewControl_2002

        /// <summary>
        /// Builds Page1006 from two grids placed side by side, each gated and reported through the
        /// same before and after hooks as the other pages.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1006()
        {
            ICraftsSubForm form = FORM.Create_SubForm(("Page1006"));
            if(OnBeforeCreateSubFormControl(form, 2001))
            {
                var control = Create_Page1006_IVbsSubFormGrid_2001();
                form.AddControl(control);
                OnAfterCreateSubFormControl(form, 2001, control);
            }
            if(OnBeforeCreateSubFormControl(form, 2002))
            {
                var control = Create_Page1006_IVbsSubFormGrid_2002();
                form.AddControl(control);
                OnAfterCreateSubFormControl(form, 2002, control);
            }
            return form;
        } // CreateSubForm_Page1006

        /// <summary>
        /// Left grid over BUCHUNGSZEILEN, read through key 0 with a filter length of 9. It
        /// subscribes OnChange, which its neighbour C2002 does not.
        /// </summary>
        private IVbsSubFormGrid Create_Page1006_IVbsSubFormGrid_2001()
        {
            var control = FORM.Create_IVbsSubFormGrid("C2001");
            control.Text = "..\\VBS\\FM000052.INI;Page1006;C2001;";
            control.x = 2;
            control.y = 2;
            // This cx of -142 and the x of -140 on C2002 are set two apart, matching the 2-unit
            // margins used around every control here. Change them together so the grids neither
            // overlap nor drift apart.
            control.cx = -142;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TableName = "BUCHUNGSZEILEN";
            control.CurrentKey = 0;
            control.KeyFilterLen = 9;
            control.InvertOrder = false;
            control.OnDesign += OnDesignGridLayout;
            control.OnCalcUserColumn += CalcUserCol_Page1006_C2001;
            control.OnInsert += OnInsert_Page1006_C2001;
            control.OnDelete += OnDelete_Page1006_C2001;
            control.OnGetSource += Source_Page1006_C2001;
            control.OnValidate2 += OnValidate_Page1006_C2001;
            control.OnChange += OnChange_Page1006_C2001;
            control.OnAfterInit();
            return control;
        } // Create_Page1006_IVbsSubFormGrid_2001

        /// <summary>
        /// Right grid over the same BUCHUNGSZEILEN table, but through key 1 with a filter length of
        /// 8, so the two grids on this page read one table through different keys. It has no click,
        /// focus or change handlers.
        /// </summary>
        private IVbsSubFormGrid Create_Page1006_IVbsSubFormGrid_2002()
        {
            var control = FORM.Create_IVbsSubFormGrid("C2002");
            control.Text = "..\\VBS\\FM000052.INI;Page1006;C2002;";
            control.x = -140;
            control.y = 2;
            control.cx = -2;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TableName = "BUCHUNGSZEILEN";
            control.CurrentKey = 1;
            control.KeyFilterLen = 8;
            control.InvertOrder = false;
            control.OnDesign += OnDesignGridLayout;
            control.OnCalcUserColumn += CalcUserCol_Page1006_C2002;
            control.OnInsert += OnInsert_Page1006_C2002;
            control.OnDelete += OnDelete_Page1006_C2002;
            control.OnGetSource += Source_Page1006_C2002;
            control.OnValidate2 += OnValidate_Page1006_C2002;
            control.OnAfterInit();
            return control;
        } // Create_Page1006_IVbsSubFormGrid_2002

        /// <summary>
        /// Page1007 holds a single grid, gated by the same hooks as the other pages.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1007()
        {
            ICraftsSubForm form = FORM.Create_SubForm(("Page1007"));
            if(OnBeforeCreateSubFormControl(form, 2001))
            {
                var control = Create_Page1007_IVbsSubFormGrid_2001();
                form.AddControl(control);
                OnAfterCreateSubFormControl(form, 2001, control);
            }
            return form;
        } // CreateSubForm_Page1007

        /// <summary>
        /// Full-page grid over ADRESSBEMERKUNGEN through key 0. It has focus and validation
        /// handlers but no click handler.
        /// </summary>
        private IVbsSubFormGrid Create_Page1007_IVbsSubFormGrid_2001()
        {
            var control = FORM.Create_IVbsSubFormGrid("C2001");
            control.Text = "..\\VBS\\FM000052.INI;Page1007;C2001;";
            control.x = 2;
            control.y = 2;
            control.cx = -2;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TableName = "ADRESSBEMERKUNGEN";
            control.CurrentKey = 0;
            control.KeyFilterLen = 15;
            control.InvertOrder = false;
            control.OnDesign += OnDesignGridLayout;
            control.OnCalcUserColumn += CalcUserCol_Page1007_C2001;
            control.OnInsert += OnInsert_Page1007_C2001;
            control.OnDelete += OnDelete_Page1007_C2001;
            control.OnGetSource += Source_Page1007_C2001;
            control.OnSetFocus += OnSetFocus_Page1007_C2001;
            control.OnKillFocus += OnKillFocus_Page1007_C2001;
            control.OnValidate2 += OnValidate_Page1007_C2001;
            control.OnAfterInit();
            return control;
        } // Create_Page1007_IVbsSubFormGrid_2001

        /// <summary>
        /// Page1008 holds a single grid, gated by the same hooks as the other pages.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1008()
        {
            ICraftsSubForm form = FORM.Create_SubForm(("Page1008"));
            if(OnBeforeCreateSubFormControl(form, 2001))
            {
                var control = Create_Page1008_IVbsSubFormGrid_2001();
                form.AddControl(control);
                OnAfterCreateSubFormControl(form, 2001, control);
            }
            return form;
        } // CreateSubForm_Page1008

        /// <summary>
        /// Full-page grid over ZAHLUNGSÜBERWACHUNG through key 2 with a filter length of 16. It is
        /// the only grid in this section that subscribes OnRecordFilter.
        /// </summary>
        private IVbsSubFormGrid Create_Page1008_IVbsSubFormGrid_2001()
        {
            var control = FORM.Create_IVbsSubFormGrid("C2001");
            control.Text = "..\\VBS\\FM000052.INI;Page1008;C2001;";
            control.x = 2;
            control.y = 2;
            control.cx = -2;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // The table name contains a non-ASCII letter, so the string has to keep that exact
            // character to name the same table.
            control.TableName = "ZAHLUNGSÜBERWACHUNG";
            control.CurrentKey = 2;
            control.KeyFilterLen = 16;
            control.InvertOrder = false;
            control.OnDesign += OnDesignGridLayout;
            control.OnCalcUserColumn += CalcUserCol_Page1008_C2001;
            control.OnRecordFilter += RecFilter_Page1008_C2001;
            control.OnInsert += OnInsert_Page1008_C2001;
            control.OnDelete += OnDelete_Page1008_C2001;
            control.OnGetSource += Source_Page1008_C2001;
            control.OnClick += OnClick_Page1008_C2001;
            control.OnAfterInit();
            return control;
        } // Create_Page1008_IVbsSubFormGrid_2001

        /// <summary>
        /// The toolbar controls are built and added in the order 2004, 2001, 2002, 2005, 2003, not
        /// in id order. Each is gated by its own id, so refusing one id leaves the others in place.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            ICraftsSubForm form = FORM.Create_SubForm(("Toolbar"));
            if(OnBeforeCreateSubFormControl(form, 2004))
            {
                var control = Create_Toolbar_IVbsCheckbox_2004();
                form.AddControl(control);
                OnAfterCreateSubFormControl(form, 2004, control);
            }
            if(OnBeforeCreateSubFormControl(form, 2001))
            {
                var control = Create_Toolbar_IVbsEdit_2001();
                form.AddControl(control);
                OnAfterCreateSubFormControl(form, 2001, control);
            }
            if(OnBeforeCreateSubFormControl(form, 2002))
            {
                var control = Create_Toolbar_IVbsEdit_2002();
                form.AddControl(control);
                OnAfterCreateSubFormControl(form, 2002, control);
            }
            if(OnBeforeCreateSubFormControl(form, 2005))
            {
                var control = Create_Toolbar_IVbsIconButton_2005();
                form.AddControl(control);
                OnAfterCreateSubFormControl(form, 2005, control);
            }
            if(OnBeforeCreateSubFormControl(form, 2003))
            {
                var control = Create_Toolbar_IVbsTimerControl_2003();
                form.AddControl(control);
                OnAfterCreateSubFormControl(form, 2003, control);
            }
            return form;
        } // CreateSubForm_Toolbar

        /// <summary>
        /// Checkbox at the left of the toolbar. x 4 plus cx 46 gives 50, which is exactly where the
        /// C2001 edit starts. It is kept out of the tab order.
        /// </summary>
        private IVbsCheckbox Create_Toolbar_IVbsCheckbox_2004()
        {
            var control = FORM.Create_IVbsCheckbox("C2004");
            control.Text = "freie Suche";
            control.x = 4;
            control.y = 5;
            control.cx = 46;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.OnGetSource += Source_Toolbar_C2004;
            control.OnGetEnabled += Enable_Toolbar_C2004;
            control.OnClick += OnClick_Toolbar_C2004;
            return control;
        } // Create_Toolbar_IVbsCheckbox_2004

        /// <summary>
        /// Edit whose Text is "mToSearch". It is the only toolbar control with TabStop true. Its cx
        /// of -54 sits two apart from the x of -52 on C2002, the same spacing used between the
        /// Page1006 grids.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            var control = FORM.Create_IVbsEdit("C2001");
            control.Text = "mToSearch";
            control.x = 50;
            control.y = 3;
            control.cx = -54;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += Source_Toolbar_C2001;
            control.OnGetEnabled += Enable_Toolbar_C2001;
            control.OnChange += OnChange_Toolbar_C2001;
            return control;
        } // Create_Toolbar_IVbsEdit_2001

        /// <summary>
        /// Edit that is disabled, has no tab stop and subscribes no events. Nothing in this section
        /// changes its Text after creation, and its BackColor is set only here.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            var control = FORM.Create_IVbsEdit("C2002");
            control.Text = "Alle";
            control.x = -52;
            control.y = 3;
            control.cx = 30;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = false;
            control.TabStop = false;
            control.BackColor = 14869204;
            return control;
        } // Create_Toolbar_IVbsEdit_2002

        /// <summary>
        /// Text holds a relative icon path rather than a caption, and the visible hint is in
        /// Tooltip. Both x and cx are negative, the same convention the other right-hand controls
        /// use.
        /// </summary>
        private IVbsIconButton Create_Toolbar_IVbsIconButton_2005()
        {
            var control = FORM.Create_IVbsIconButton("C2005");
            control.Text = "..\\icons\\32adress.ico";
            control.Tooltip = "Als Karte öffnen";
            control.x = -18;
            control.y = 2;
            control.cx = -2;
            control.cy = 16;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.OnGetEnabled += Enable_Toolbar_C2005;
            control.OnClick += OnClick_Toolbar_C2005;
            return control;
        } // Create_Toolbar_IVbsIconButton_2005

        /// <summary>
        /// Timer control built last. It is never shown (Visible false) but starts enabled, and
        /// OnClick_Toolbar_C2003 is its only handler.
        /// </summary>
        private IVbsTimerControl Create_Toolbar_IVbsTimerControl_2003()
        {
            var control = FORM.Create_IVbsTimerControl("C2003");
            control.Text = "Zeitgeber";
            control.x = 32;
            control.y = 16;
            control.cx = 46;
            control.cy = 14;
            control.Visible = false;
            control.Enabled = true;
            control.TabStop = false;
            control.OnClick += OnClick_Toolbar_C2003;
            return control;
        } // Create_Toolbar_IVbsTimerControl_2003

        /// <summary>
        /// Page1009 holds two grids side by side, each gated and reported like the other pages.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1009()
        {
            ICraftsSubForm form = FORM.Create_SubForm(("Page1009"));
            if(OnBeforeCreateSubFormControl(form, 2001))
            {
                var control = Create_Page1009_IVbsSubFormGrid_2001();
                form.AddControl(control);
                OnAfterCreateSubFormControl(form, 2001, control);
            }
            if(OnBeforeCreateSubFormControl(form, 2002))
            {
                var control = Create_Page1009_IVbsSubFormGrid_2002();
                form.AddControl(control);
                OnAfterCreateSubFormControl(form, 2002, control);
            }
            return form;
        } // CreateSubForm_Page1009

        /// <summary>
        /// Left grid over TMPKUNDENUMSATZ through key 0. It has a fixed cx of 210, and the right
        /// grid starts at x 214, so widening this one means moving C2002 as well.
        /// </summary>
        private IVbsSubFormGrid Create_Page1009_IVbsSubFormGrid_2001()
        {
            var control = FORM.Create_IVbsSubFormGrid("C2001");
            control.Text = "..\\VBS\\FM000052.INI;Page1009;C2001;";
            control.x = 2;
            control.y = 2;
            control.cx = 210;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TableName = "TMPKUNDENUMSATZ";
            control.CurrentKey = 0;
            control.KeyFilterLen = 15;
            control.InvertOrder = false;
            control.OnDesign += OnDesignGridLayout;
            control.OnCalcUserColumn += CalcUserCol_Page1009_C2001;
            control.OnInsert += OnInsert_Page1009_C2001;
            control.OnDelete += OnDelete_Page1009_C2001;
            control.OnGetSource += Source_Page1009_C2001;
            control.OnChange += OnChange_Page1009_C2001;
            control.OnAfterInit();
            return control;
        } // Create_Page1009_IVbsSubFormGrid_2001

        /// <summary>
        /// Right grid over BELEGVERZEICHNIS through key 14 with a filter length of 21, the same
        /// table Page1004 reads through key 5. It is the only grid in this section that subscribes
        /// OnGetEnabled.
        /// </summary>
        private IVbsSubFormGrid Create_Page1009_IVbsSubFormGrid_2002()
        {
            var control = FORM.Create_IVbsSubFormGrid("C2002");
            control.Text = "..\\VBS\\FM000052.INI;Page1009;C2002;";
            control.x = 214;
            control.y = 2;
            control.cx = -2;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TableName = "BELEGVERZEICHNIS";
            control.CurrentKey = 14;
            control.KeyFilterLen = 21;
            control.InvertOrder = false;
            control.OnDesign += OnDesignGridLayout;
            control.OnCalcUserColumn += CalcUserCol_Page1009_C2002;
            control.OnInsert += OnInsert_Page1009_C2002;
            control.OnDelete += OnDelete_Page1009_C2002;
            control.OnGetSource += Source_Page1009_C2002;
            control.OnGetEnabled += Enable_Page1009_C2002;
            control.OnClick += OnClick_Page1009_C2002;
            control.OnAfterInit();
            return control;
        } // Create_Page1009_IVbsSubFormGrid_2002

        /// <summary>
        /// Page1010 holds a single grid, gated and reported through the same before and after hooks
        /// as the other pages.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1010()
        {
            ICraftsSubForm form = FORM.Create_SubForm(("Page1010"));
            if(OnBeforeCreateSubFormControl(form, 2001))
            {
                var control = Create_Page1010_IVbsSubFormGrid_2001();
                form.AddControl(control);
                OnAfterCreateSubFormControl(form, 2001, control);
            }
            return form;
        } // CreateSubForm_Page1010
    }
}
