/*
 * Builds the controls of page Page1015 and assembles the ToolbarAnnr and Page1016 subforms. Each
 * Create_ method asks FORM for a control by its C-prefixed identifier and sets its text, position
 * (x, y), size (cx, cy), visibility, tab behaviour and input limits. It then subscribes this
 * class's handlers to the control's events and returns the control without attaching it anywhere.
 * Attaching happens in the CreateSubForm_ methods, which go through the Before and After hooks for
 * each control id. Rows step by 14 units, so moving one control usually means shifting its row
 * neighbours too.
 */
namespace dalririo.translated
{
    using craftsBase;
    using craftsBase.Modules;
    using craftsBase.Interfaces;

    public partial class fm000052_code : CVbsFormModule, Ifm000052_code
    {

        /// <summary>
        /// Caption label with InputType Static and no event subscriptions, so no source, validation
        /// or change code runs for it.
        /// </summary>
        private IVbsStatic Create_Page1015_IVbsStatic_1016()
        {
            IVbsStatic ctl = FORM.Create_IVbsStatic("C1016");
            ctl.Text        = "Abr.-Gruppe";
            ctl.x           = 302;
            // The labels at x=302 sit in rows y=58, 72 and 86. With height 8 they are vertically
            // centred on the 12-high edits C2016, C2017 and C2018 at y=56, 70 and 84, since 56 +
            // (12 - 8) / 2 = 58. When a row moves, move the label and its edit together.
            ctl.y           = 58;
            ctl.cx          = 40;
            ctl.cy          = 8;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.InputType   = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1015_IVbsStatic_1017()
        {
            IVbsStatic ctl = FORM.Create_IVbsStatic("C1017");
            ctl.Text        = "EK Lohn";
            ctl.x           = 302;
            ctl.y           = 72;
            ctl.cx          = 40;
            ctl.cy          = 8;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.InputType   = craftsInputType.Static;
            return ctl;
        }

        private IVbsStatic Create_Page1015_IVbsStatic_1018()
        {
            IVbsStatic ctl = FORM.Create_IVbsStatic("C1018");
            ctl.Text        = "Bruttolohn";
            ctl.x           = 302;
            ctl.y           = 86;
            ctl.cx          = 40;
            ctl.cy          = 8;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.InputType   = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// Selector at the top of the left column (y=14). It has the same x=40 and cx=136 as the
        /// Vorname, Nachname and Strasse edits, so all their right edges line up at 176. Its data
        /// comes through Source_Page1015_C2007, and changes go to OnChange_Page1015_C2007.
        /// </summary>
        private IVbsCombobox Create_Page1015_IVbsCombobox_2007()
        {
            IVbsCombobox ctl = FORM.Create_IVbsCombobox("C2007");
            ctl.Text        = "Mitarbeitergruppe";
            ctl.x           = 40;
            ctl.y           = 14;
            ctl.cx          = 136;
            ctl.cy          = 100;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = true;
            ctl.OnGetSource += Source_Page1015_C2007;
            ctl.OnChange    += OnChange_Page1015_C2007;
            return ctl;
        }

        /// <summary>
        /// Sits beside the Anrede edit on nearly the same row. Anrede spans x 40 to 90, and this
        /// box starts at 95 and ends at 95 + 80 = 175. It is left out of the tab order and reports
        /// state changes through OnClick rather than OnChange.
        /// </summary>
        private IVbsCheckbox Create_Page1015_IVbsCheckbox_2019()
        {
            IVbsCheckbox ctl = FORM.Create_IVbsCheckbox("C2019");
            ctl.Text        = "Standardservicemonteur";
            ctl.x           = 95;
            ctl.y           = 30;
            ctl.cx          = 80;
            ctl.cy          = 8;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = false;
            ctl.TextAtLeft  = true;
            ctl.OnGetSource += Source_Page1015_C2019;
            ctl.OnClick     += OnClick_Page1015_C2019;
            return ctl;
        }

        /// <summary>
        /// Apart from the Plz edit, this is the only edit on the page that also subscribes
        /// focus-enter and focus-leave handlers. Every edit here wires the source and validation
        /// hooks.
        /// </summary>
        private IVbsEdit Create_Page1015_IVbsEdit_2001()
        {
            IVbsEdit ctl    = FORM.Create_IVbsEdit("C2001");
            ctl.Text        = "Anrede";
            ctl.x           = 40;
            ctl.y           = 28;
            ctl.cx          = 50;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = true;
            ctl.TextLimit   = 40;
            ctl.OnGetSource += Source_Page1015_C2001;
            ctl.OnSetFocus  += OnSetFocus_Page1015_C2001;
            ctl.OnKillFocus += OnKillFocus_Page1015_C2001;
            ctl.OnValidate2 += OnValidate_Page1015_C2001;
            return ctl;
        }

        /// <summary>
        /// C2002 to C2004 share one pattern: left column x=40, full width 136, rows y=42, 56 and
        /// 70, and only source and validation hooks.
        /// </summary>
        private IVbsEdit Create_Page1015_IVbsEdit_2002()
        {
            IVbsEdit ctl    = FORM.Create_IVbsEdit("C2002");
            ctl.Text        = "Vorname";
            ctl.x           = 40;
            ctl.y           = 42;
            ctl.cx          = 136;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = true;
            ctl.TextLimit   = 40;
            ctl.OnGetSource += Source_Page1015_C2002;
            ctl.OnValidate2 += OnValidate_Page1015_C2002;
            return ctl;
        }

        private IVbsEdit Create_Page1015_IVbsEdit_2003()
        {
            IVbsEdit ctl    = FORM.Create_IVbsEdit("C2003");
            ctl.Text        = "Nachname";
            ctl.x           = 40;
            ctl.y           = 56;
            ctl.cx          = 136;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = true;
            ctl.TextLimit   = 40;
            ctl.OnGetSource += Source_Page1015_C2003;
            ctl.OnValidate2 += OnValidate_Page1015_C2003;
            return ctl;
        }

        private IVbsEdit Create_Page1015_IVbsEdit_2004()
        {
            IVbsEdit ctl    = FORM.Create_IVbsEdit("C2004");
            ctl.Text        = "Strasse";
            ctl.x           = 40;
            ctl.y           = 70;
            ctl.cx          = 136;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = true;
            ctl.TextLimit   = 40;
            ctl.OnGetSource += Source_Page1015_C2004;
            ctl.OnValidate2 += OnValidate_Page1015_C2004;
            return ctl;
        }

        /// <summary>
        /// Shares row y=84 with the Ort edit. It ends at 40 + 30 = 70, which leaves a 2-unit gap
        /// before Ort at x=72. TextLimit 8 caps what can be typed.
        /// </summary>
        private IVbsEdit Create_Page1015_IVbsEdit_2005()
        {
            IVbsEdit ctl    = FORM.Create_IVbsEdit("C2005");
            ctl.Text        = "Plz";
            ctl.x           = 40;
            ctl.y           = 84;
            ctl.cx          = 30;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = true;
            ctl.TextLimit   = 8;
            ctl.OnGetSource += Source_Page1015_C2005;
            ctl.OnSetFocus  += OnSetFocus_Page1015_C2005;
            ctl.OnKillFocus += OnKillFocus_Page1015_C2005;
            ctl.OnValidate2 += OnValidate_Page1015_C2005;
            return ctl;
        }

        private IVbsEdit Create_Page1015_IVbsEdit_2006()
        {
            IVbsEdit ctl    = FORM.Create_IVbsEdit("C2006");
            ctl.Text        = "Ort";
            ctl.x           = 72;
            ctl.y           = 84;
            // Ort's width of 104 brings it to 72 + 104 = 176, the same right edge as the rows
            // above.
            ctl.cx          = 104;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            // Unlike the other left-column edits, this one is skipped by tab navigation and gets a
            // fixed BackColor. It still keeps its validation hook.
            ctl.TabStop     = false;
            ctl.TextLimit   = 40;
            ctl.BackColor   = 0xc0c0c0;
            ctl.OnGetSource += Source_Page1015_C2006;
            ctl.OnValidate2 += OnValidate_Page1015_C2006;
            return ctl;
        }

        /// <summary>
        /// Right-column edits start at x=222 in rows y=14 to 84. Dokument and E-Mail carry negative
        /// cx values (-8 and -22), which are passed to the control as given. Check how the form
        /// treats them before replacing them with positive widths.
        /// </summary>
        private IVbsEdit Create_Page1015_IVbsEdit_2008()
        {
            IVbsEdit ctl    = FORM.Create_IVbsEdit("C2008");
            ctl.Text        = "Dokument";
            ctl.x           = 222;
            ctl.y           = 14;
            ctl.cx          = -8;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = true;
            ctl.TextLimit   = 40;
            ctl.OnGetSource += Source_Page1015_C2008;
            ctl.OnValidate2 += OnValidate_Page1015_C2008;
            return ctl;
        }

        private IVbsEdit Create_Page1015_IVbsEdit_2009()
        {
            IVbsEdit ctl    = FORM.Create_IVbsEdit("C2009");
            ctl.Text        = "E-Mail";
            ctl.x           = 222;
            ctl.y           = 28;
            ctl.cx          = -22;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = true;
            ctl.TextLimit   = 80;
            ctl.OnGetSource += Source_Page1015_C2009;
            ctl.OnValidate2 += OnValidate_Page1015_C2009;
            return ctl;
        }

        /// <summary>
        /// Here Text holds an icon file path rather than a caption, and the tooltip supplies the
        /// readable text. No source hook is wired. Its enabled state is queried through
        /// Enable_Page1015_C2010, and clicks go to OnClick_Page1015_C2010. It shares row y=28 with
        /// the E-Mail edit.
        /// </summary>
        private IVbsIconButton Create_Page1015_IVbsIconButton_2010()
        {
            IVbsIconButton ctl = FORM.Create_IVbsIconButton("C2010");
            ctl.Text        = "..\\icons\\16mail02.ico";
            ctl.Tooltip     = "neue E-Mail versenden";
            ctl.x           = -20;
            ctl.y           = 28;
            ctl.cx          = 12;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = false;
            ctl.OnGetEnabled += Enable_Page1015_C2010;
            ctl.OnClick      += OnClick_Page1015_C2010;
            return ctl;
        }

        /// <summary>
        /// Telefon 1, Telefon 2 and Faxnummer fill rows 42, 56 and 70 of the right column, each 60
        /// wide with a 20-character limit and only source and validation hooks.
        /// </summary>
        private IVbsEdit Create_Page1015_IVbsEdit_2011()
        {
            IVbsEdit ctl    = FORM.Create_IVbsEdit("C2011");
            ctl.Text        = "Telefon 1";
            ctl.x           = 222;
            ctl.y           = 42;
            ctl.cx          = 60;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = true;
            ctl.TextLimit   = 20;
            ctl.OnGetSource += Source_Page1015_C2011;
            ctl.OnValidate2 += OnValidate_Page1015_C2011;
            return ctl;
        }

        private IVbsEdit Create_Page1015_IVbsEdit_2012()
        {
            IVbsEdit ctl    = FORM.Create_IVbsEdit("C2012");
            ctl.Text        = "Telefon 2";
            ctl.x           = 222;
            ctl.y           = 56;
            ctl.cx          = 60;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = true;
            ctl.TextLimit   = 20;
            ctl.OnGetSource += Source_Page1015_C2012;
            ctl.OnValidate2 += OnValidate_Page1015_C2012;
            return ctl;
        }

        private IVbsEdit Create_Page1015_IVbsEdit_2013()
        {
            IVbsEdit ctl    = FORM.Create_IVbsEdit("C2013");
            ctl.Text        = "Faxnummer";
            ctl.x           = 222;
            ctl.y           = 70;
            ctl.cx          = 60;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = true;
            ctl.TextLimit   = 20;
            ctl.OnGetSource += Source_Page1015_C2013;
            ctl.OnValidate2 += OnValidate_Page1015_C2013;
            return ctl;
        }

        /// <summary>
        /// Like Ort, this edit is skipped by tab navigation and drawn with its own BackColor. It is
        /// defined before C2014, which does not affect layout because each control carries its own
        /// coordinates.
        /// </summary>
        private IVbsEdit Create_Page1015_IVbsEdit_2015()
        {
            IVbsEdit ctl    = FORM.Create_IVbsEdit("C2015");
            ctl.Text        = "Suchen";
            ctl.x           = 222;
            ctl.y           = 84;
            ctl.cx          = 60;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = false;
            ctl.TextLimit   = 40;
            ctl.BackColor   = 0xe2e2d4;
            ctl.OnGetSource += Source_Page1015_C2015;
            ctl.OnValidate2 += OnValidate_Page1015_C2015;
            return ctl;
        }

        /// <summary>
        /// The far-right edits C2014, C2016, C2017 and C2018 share x=-38 and cx=30 and step down 14
        /// units from y=42. The three labels at x=302 pair with the last three of them, so KST has
        /// no label among these factories.
        /// </summary>
        private IVbsEdit Create_Page1015_IVbsEdit_2014()
        {
            IVbsEdit ctl    = FORM.Create_IVbsEdit("C2014");
            ctl.Text        = "KST";
            ctl.x           = -38;
            ctl.y           = 42;
            ctl.cx          = 30;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = true;
            ctl.TextLimit   = 8;
            ctl.OnGetSource += Source_Page1015_C2014;
            ctl.OnValidate2 += OnValidate_Page1015_C2014;
            return ctl;
        }

        private IVbsEdit Create_Page1015_IVbsEdit_2016()
        {
            IVbsEdit ctl    = FORM.Create_IVbsEdit("C2016");
            ctl.Text        = "Abr-Gruppe";
            ctl.x           = -38;
            ctl.y           = 56;
            ctl.cx          = 30;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = true;
            // A TextLimit of 1 restricts this field to a single character.
            ctl.TextLimit   = 1;
            ctl.OnGetSource += Source_Page1015_C2016;
            ctl.OnValidate2 += OnValidate_Page1015_C2016;
            return ctl;
        }

        private IVbsEdit Create_Page1015_IVbsEdit_2017()
        {
            IVbsEdit ctl    = FORM.Create_IVbsEdit("C2017");
            ctl.Text        = "EkLohn";
            ctl.x           = -38;
            ctl.y           = 70;
            ctl.cx          = 30;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = true;
            ctl.TextLimit   = 8;
            // Decimals 2 is set only on C2017 and C2018 in this file. Their TextLimit stays at 8,
            // the same as KST.
            ctl.Decimals    = 2;
            ctl.OnGetSource += Source_Page1015_C2017;
            ctl.OnValidate2 += OnValidate_Page1015_C2017;
            return ctl;
        }

        private IVbsEdit Create_Page1015_IVbsEdit_2018()
        {
            IVbsEdit ctl    = FORM.Create_IVbsEdit("C2018");
            ctl.Text        = "Bruttolohn";
            ctl.x           = -38;
            ctl.y           = 84;
            ctl.cx          = 30;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = true;
            ctl.TextLimit   = 8;
            ctl.Decimals    = 2;
            ctl.OnGetSource += Source_Page1015_C2018;
            ctl.OnValidate2 += OnValidate_Page1015_C2018;
            return ctl;
        }

        /// <summary>
        /// Assembles the toolbar subform. In each block the Before hook receives the subform and
        /// the numeric id and can veto the control by returning false. On a veto the factory is
        /// never called, nothing is added and the After hook is skipped. Otherwise the control is
        /// built, added to the subform and then handed to the After hook.
        /// </summary>
        private ICraftsSubForm CreateSubForm_ToolbarAnnr()
        {
            ICraftsSubForm subform = FORM.Create_SubForm("ToolbarAnnr");
            if (OnBeforeCreateSubFormControl(subform, 1001))
            {
                IVbsStatic ctl = Create_ToolbarAnnr_IVbsStatic_1001();
                subform.AddControl(ctl);
                OnAfterCreateSubFormControl(subform, 1001, ctl);
            }
            // Controls are added in the order 1001, 1003, 1002, 2003, not in numeric order.
            if (OnBeforeCreateSubFormControl(subform, 1003))
            {
                IVbsStatic ctl = Create_ToolbarAnnr_IVbsStatic_1003();
                subform.AddControl(ctl);
                OnAfterCreateSubFormControl(subform, 1003, ctl);
            }
            if (OnBeforeCreateSubFormControl(subform, 1002))
            {
                IVbsStatic ctl = Create_ToolbarAnnr_IVbsStatic_1002();
                subform.AddControl(ctl);
                OnAfterCreateSubFormControl(subform, 1002, ctl);
            }
            if (OnBeforeCreateSubFormControl(subform, 2003))
            {
                IVbsEdit ctl = Create_ToolbarAnnr_IVbsEdit_2003();
                subform.AddControl(ctl);
                OnAfterCreateSubFormControl(subform, 2003, ctl);
            }
            return subform;
        }

        /// <summary>
        /// This label spans x 4 to 44, before the search edit at x=50. Its y of 5 centres the
        /// 8-high label on the 12-high edit at y=3, since 3 + (12 - 8) / 2 = 5.
        /// </summary>
        private IVbsStatic Create_ToolbarAnnr_IVbsStatic_1001()
        {
            IVbsStatic ctl = FORM.Create_IVbsStatic("C1001");
            ctl.Text        = "AN-Nr. / Name";
            ctl.x           = 4;
            ctl.y           = 5;
            ctl.cx          = 40;
            ctl.cy          = 8;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.InputType   = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// Created hidden, like separator 1002. When the toolbar is first built, only label 1001
        /// and edit 2003 are visible.
        /// </summary>
        private IVbsStatic Create_ToolbarAnnr_IVbsStatic_1003()
        {
            IVbsStatic ctl = FORM.Create_IVbsStatic("C1003");
            ctl.Text        = "Zeitraum";
            ctl.x           = -76;
            ctl.y           = 5;
            ctl.cx          = 40;
            ctl.cy          = 8;
            ctl.Visible     = false;
            ctl.Enabled     = true;
            ctl.InputType   = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// A single-slash separator, 4 units wide and created hidden. Its x of -30 and Zeitraum's x
        /// of -76 are passed to the controls as given.
        /// </summary>
        private IVbsStatic Create_ToolbarAnnr_IVbsStatic_1002()
        {
            IVbsStatic ctl = FORM.Create_IVbsStatic("C1002");
            ctl.Text       = "/";
            ctl.x          = -30;
            ctl.y          = 5;
            ctl.cx         = 4;
            ctl.cy         = 8;
            ctl.Visible    = false;
            ctl.Enabled    = true;
            ctl.InputType  = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// Uses the same identifier C2003 as the Nachname edit on Page1015. It binds the
        /// ToolbarAnnr_C2003 handlers, so its source, enabled, validation and change events run
        /// different code from that edit. Text holds mToSearch. It is the only edit in this file
        /// that wires OnGetEnabled and OnChange.
        /// </summary>
        private IVbsEdit Create_ToolbarAnnr_IVbsEdit_2003()
        {
            IVbsEdit ctl    = FORM.Create_IVbsEdit("C2003");
            ctl.Text        = "mToSearch";
            ctl.x           = 50;
            ctl.y           = 3;
            ctl.cx          = -2;
            ctl.cy          = 12;
            ctl.Visible     = true;
            ctl.Enabled     = true;
            ctl.TabStop     = true;
            ctl.TextLimit   = 40;
            ctl.OnGetSource += Source_ToolbarAnnr_C2003;
            ctl.OnGetEnabled += Enable_ToolbarAnnr_C2003;
            ctl.OnValidate2 += OnValidate_ToolbarAnnr_C2003;
            ctl.OnChange    += OnChange_ToolbarAnnr_C2003;
            return ctl;
        }

        /// <summary>
        /// The Page1016 subform holds a single grid control, id 2001, created under the same Before
        /// and After hook protocol. If the Before hook returns false, the subform is returned with
        /// no controls.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1016()
        {
            ICraftsSubForm subform = FORM.Create_SubForm("Page1016");
            if (OnBeforeCreateSubFormControl(subform, 2001))
            {
                IVbsSubFormGrid ctl = Create_Page1016_IVbsSubFormGrid_2001();
                subform.AddControl(ctl);
                OnAfterCreateSubFormControl(subform, 2001, ctl);
            }
            return subform;
        }
    }
}
