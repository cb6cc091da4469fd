/*
 * Builds the controls of several subforms in this form module. Each Create_ control method asks
 * the shared FORM object for a control by its "C" name, sets its text, position, size and flags,
 * subscribes handlers where the control reacts to input, and returns it without adding it
 * anywhere. The CreateSubForm_ methods create a named subform and then, for each control id in
 * turn, ask OnBeforeCreateSubFormControl whether to build it, build it, add it with AddControl and
 * report it through OnAfterCreateSubFormControl. The two grid builders also bind a table and key
 * settings and call OnAfterInit as their final step.
 */
using System;
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{

public partial class fm000052_code : CVbsFormModule, Ifm000052_code 
{
    /// <summary>
    /// Builds the Page1022 edit C2011 but doesn't add it to a subform; the caller owns placement
    /// via AddControl. Its value comes from the OnGetSource handler and is checked by the
    /// OnValidate2 handler.
    /// </summary>
    private IVbsEdit Create_Page1022_IVbsEdit_2011()
    {
        IVbsEdit ctrl = FORM.Create_IVbsEdit("C2011");
        ctrl.Text = "IDS Action";
        // The edit spans x 180 to 360 (180 + 180) on row y 14; the icon button C2014 is placed
        // right after it.
        ctrl.x = 180;
        ctrl.y = 14;
        ctrl.cx = 180;
        ctrl.cy = 12;
        ctrl.Visible = true;
        ctrl.Enabled = true;
        ctrl.TabStop = true;
        // Each call of this method subscribes these handlers on a freshly created control, so
        // building the control twice gives two separate controls with their own subscriptions.
        ctrl.OnGetSource += Source_Page1022_C2011;
        ctrl.OnValidate2 += OnValidate_Page1022_C2011;
        return ctrl;
    }

    /// <summary>
    /// Small 12 by 12 icon button beside edit C2011. Its Text holds a relative .ico path rather
    /// than a caption.
    /// </summary>
    private IVbsIconButton Create_Page1022_IVbsIconButton_2014()
    {
        IVbsIconButton ctrl = FORM.Create_IVbsIconButton("C2014");
        ctrl.Text = "..\\icons\\32downl.ico";
        // x 362 leaves two units after the edit's right edge at 180 + 180 = 360, and y 14 keeps it
        // on the same row.
        ctrl.x = 362;
        ctrl.y = 14;
        ctrl.cx = 12;
        ctrl.cy = 12;
        ctrl.Visible = true;
        ctrl.Enabled = true;
        ctrl.TabStop = false;
        // Enabled is set to true here, but an OnGetEnabled handler is also subscribed, so the
        // handler's answer can override it. TabStop is false, so keyboard navigation skips the
        // button.
        ctrl.OnGetEnabled += Enable_Page1022_C2014;
        ctrl.OnClick += OnClick_Page1022_C2014;
        return ctrl;
    }

    /// <summary>
    /// Page1022 edit C2004 sits one row below C2011: y 28 is 14 units down. With cx 96 it is
    /// narrower than the 180-wide edits around it.
    /// </summary>
    private IVbsEdit Create_Page1022_IVbsEdit_2004()
    {
        IVbsEdit ctrl = FORM.Create_IVbsEdit("C2004");
        ctrl.Text = "IDS METHOD";
        ctrl.x = 180;
        ctrl.y = 28;
        ctrl.cx = 96;
        ctrl.cy = 12;
        ctrl.Visible = true;
        ctrl.Enabled = true;
        ctrl.TabStop = true;
        // TextLimit 50 caps the input length of this edit; none of the other edits in this part
        // sets a limit.
        ctrl.TextLimit = 50;
        ctrl.OnGetSource += Source_Page1022_C2004;
        // Like C2014, this edit takes its enabled state from an OnGetEnabled handler in addition
        // to the Enabled flag set above.
        ctrl.OnGetEnabled += Enable_Page1022_C2004;
        ctrl.OnValidate2 += OnValidate_Page1022_C2004;
        return ctrl;
    }

    /// <summary>
    /// Page1022 combobox C2001 on the third row (y 42), reacting to changes through OnChange rather
    /// than OnValidate2.
    /// </summary>
    private IVbsCombobox Create_Page1022_IVbsCombobox_2001()
    {
        IVbsCombobox ctrl = FORM.Create_IVbsCombobox("C2001");
        ctrl.Text = "OMD Typ";
        ctrl.x = 180;
        ctrl.y = 42;
        ctrl.cx = 180;
        // cy is 100 here, while every other edit or button in this part uses 12 to 14.
        ctrl.cy = 100;
        ctrl.Visible = true;
        ctrl.Enabled = true;
        ctrl.TabStop = true;
        ctrl.OnGetSource += Source_Page1022_C2001;
        ctrl.OnChange += OnChange_Page1022_C2001;
        return ctrl;
    }

    /// <summary>
    /// Creates the "Kundenpreise" subform with grid C2001 and push button C2002, in that order.
    /// </summary>
    private ICraftsSubForm CreateSubForm_Kundenpreise()
    {
        ICraftsSubForm sf = FORM.Create_SubForm("Kundenpreise");
        // Returning false from OnBeforeCreateSubFormControl skips the whole block: the control is
        // not built, not added, and OnAfterCreateSubFormControl is not called for that id.
        if(OnBeforeCreateSubFormControl(sf, 2001))
        {
            IVbsSubFormGrid ctrl = Create_Kundenpreise_IVbsSubFormGrid_2001();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2001, ctrl);
        }

        // The numeric id passed to both hooks matches the digits in the control's name (2002 for
        // "C2002"), so hook code can tell which control is meant.
        if(OnBeforeCreateSubFormControl(sf, 2002))
        {
            IVbsPushButton ctrl = Create_Kundenpreise_IVbsPushButton_2002();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2002, ctrl);
        }

        // The subform is returned even if every control was vetoed, so callers can receive an
        // empty subform.
        return sf;
    }

    /// <summary>
    /// Grid of the Kundenpreise subform, bound to table KUNDENPROJEKTPREISE.
    /// </summary>
    private IVbsSubFormGrid Create_Kundenpreise_IVbsSubFormGrid_2001()
    {
        IVbsSubFormGrid ctrl = FORM.Create_IVbsSubFormGrid("C2001");
        // Text is a semicolon-separated string made of a relative .INI path, the subform name and
        // the control name, ending in a semicolon.
        ctrl.Text = "..\\VBS\\FM000052.INI;Kundenpreise;C2001;";
        ctrl.x = 2;
        ctrl.y = 2;
        // Width and height are given as negative values (-2), in contrast to the positive sizes
        // used by the smaller controls; Page1023's grid uses the same 2 / -2 values.
        ctrl.cx = -2;
        ctrl.cy = -2;
        ctrl.Visible = true;
        ctrl.Enabled = true;
        ctrl.TabStop = true;
        // The table name, CurrentKey 0 and KeyFilterLen 21 are set before OnAfterInit runs, so
        // that call sees the final binding.
        ctrl.TableName = "KUNDENPROJEKTPREISE";
        ctrl.CurrentKey = 0;
        ctrl.KeyFilterLen = 21;
        ctrl.InvertOrder = false;
        // OnDesign shares the handler OnDesignGridLayout with the Page1023 grid. The remaining
        // handlers are specific to this grid, which also handles delete, focus gain and focus
        // loss.
        ctrl.OnDesign += OnDesignGridLayout;
        ctrl.OnCalcUserColumn += CalcUserCol_Kundenpreise_C2001;
        ctrl.OnInsert += OnInsert_Kundenpreise_C2001;
        ctrl.OnDelete += OnDelete_Kundenpreise_C2001;
        ctrl.OnGetSource += Source_Kundenpreise_C2001;
        ctrl.OnClick += OnClick_Kundenpreise_C2001;
        ctrl.OnSetFocus += OnSetFocus_Kundenpreise_C2001;
        ctrl.OnKillFocus += OnKillFocus_Kundenpreise_C2001;
        ctrl.OnValidate2 += OnValidate_Kundenpreise_C2001;
        ctrl.OnProperties += OnProperties_Kundenpreise_C2001;
        // Called last, after the table, key settings and every handler are assigned. Properties or
        // handlers set after this call would not be in place when OnAfterInit runs.
        ctrl.OnAfterInit();
        return ctrl;
    }

    /// <summary>
    /// Push button "Aktion" of the Kundenpreise subform, created hidden, disabled and out of the
    /// tab order. Its click handler only matters once other code makes it visible and enabled.
    /// </summary>
    private IVbsPushButton Create_Kundenpreise_IVbsPushButton_2002()
    {
        IVbsPushButton ctrl = FORM.Create_IVbsPushButton("C2002");
        ctrl.Text = "Aktion";
        ctrl.x = 12;
        ctrl.y = 1;
        ctrl.cx = 46;
        ctrl.cy = 14;
        ctrl.Visible = false;
        ctrl.Enabled = false;
        ctrl.TabStop = false;
        ctrl.OnClick += OnClick_Kundenpreise_C2002;
        return ctrl;
    }

    /// <summary>
    /// Creates the "ToolbarSonstige" subform: label C1001, input edit C2001 and edit C2002, in that
    /// order.
    /// </summary>
    private ICraftsSubForm CreateSubForm_ToolbarSonstige()
    {
        ICraftsSubForm sf = FORM.Create_SubForm("ToolbarSonstige");
        if(OnBeforeCreateSubFormControl(sf, 1001))
        {
            IVbsStatic ctrl = Create_ToolbarSonstige_IVbsStatic_1001();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 1001, ctrl);
        }

        // The name "C2001" is reused here and in the Kundenpreise and Page1023 subforms, so a
        // control is identified by its subform together with its name.
        if(OnBeforeCreateSubFormControl(sf, 2001))
        {
            IVbsEdit ctrl = Create_ToolbarSonstige_IVbsEdit_2001();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2001, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 2002))
        {
            IVbsEdit ctrl = Create_ToolbarSonstige_IVbsEdit_2002();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2002, ctrl);
        }

        return sf;
    }

    /// <summary>
    /// Label "Nr./Name" placed at x 4, left of the input edit that starts at x 50.
    /// </summary>
    private IVbsStatic Create_ToolbarSonstige_IVbsStatic_1001()
    {
        IVbsStatic ctrl = FORM.Create_IVbsStatic("C1001");
        ctrl.Text = "Nr./Name";
        ctrl.x = 4;
        ctrl.y = 5;
        ctrl.cx = 40;
        ctrl.cy = 8;
        ctrl.Visible = true;
        ctrl.Enabled = true;
        // Static input type with no handlers and no tab stop, so this label only displays text.
        ctrl.InputType = craftsInputType.Static;
        return ctrl;
    }

    /// <summary>
    /// Input edit of the toolbar, fed by OnGetSource; edits are reported through OnChange, so
    /// handler code runs as the text changes rather than only on validation.
    /// </summary>
    private IVbsEdit Create_ToolbarSonstige_IVbsEdit_2001()
    {
        IVbsEdit ctrl = FORM.Create_IVbsEdit("C2001");
        ctrl.Text = "Eingabefeld";
        ctrl.x = 50;
        ctrl.y = 3;
        // The negative width -34 sits two units from edit C2002's x of -32, keeping a gap between
        // the two edits similar to the 2-unit gaps elsewhere.
        ctrl.cx = -34;
        ctrl.cy = 12;
        ctrl.Visible = true;
        ctrl.Enabled = true;
        ctrl.TabStop = true;
        ctrl.OnGetSource += Source_ToolbarSonstige_C2001;
        ctrl.OnChange += OnChange_ToolbarSonstige_C2001;
        return ctrl;
    }

    /// <summary>
    /// Edit C2002 starts with the text "-%-". It is disabled and skipped by Tab, so the user can't
    /// type into it; it still has an OnValidate2 handler.
    /// </summary>
    private IVbsEdit Create_ToolbarSonstige_IVbsEdit_2002()
    {
        IVbsEdit ctrl = FORM.Create_IVbsEdit("C2002");
        ctrl.Text = "-%-";
        ctrl.x = -32;
        ctrl.y = 3;
        ctrl.cx = -2;
        ctrl.cy = 12;
        ctrl.Visible = true;
        ctrl.Enabled = false;
        ctrl.TabStop = false;
        // A fixed BackColor is set only on this control in this part, setting it apart from the
        // editable fields.
        ctrl.BackColor = 14869204;
        ctrl.OnValidate2 += OnValidate_ToolbarSonstige_C2002;
        return ctrl;
    }

    /// <summary>
    /// Creates the "Page1023" subform, which holds only grid C2001.
    /// </summary>
    private ICraftsSubForm CreateSubForm_Page1023()
    {
        ICraftsSubForm sf = FORM.Create_SubForm("Page1023");
        if(OnBeforeCreateSubFormControl(sf, 2001))
        {
            IVbsSubFormGrid ctrl = Create_Page1023_IVbsSubFormGrid_2001();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2001, ctrl);
        }

        return sf;
    }

    /// <summary>
    /// Grid of the Page1023 subform, bound to table ADRESSSTAMM.
    /// </summary>
    private IVbsSubFormGrid Create_Page1023_IVbsSubFormGrid_2001()
    {
        IVbsSubFormGrid ctrl = FORM.Create_IVbsSubFormGrid("C2001");
        ctrl.Text = "..\\VBS\\FM000052.INI;Page1023;C2001;";
        ctrl.x = 2;
        ctrl.y = 2;
        ctrl.cx = -2;
        ctrl.cy = -2;
        ctrl.Visible = true;
        ctrl.Enabled = true;
        ctrl.TabStop = true;
        ctrl.TableName = "ADRESSSTAMM";
        ctrl.CurrentKey = 12;
        // CurrentKey 12 and KeyFilterLen 17 differ from the Kundenpreise grid's 0 and 21, so the
        // two grids use different key settings.
        ctrl.KeyFilterLen = 17;
        ctrl.InvertOrder = false;
        ctrl.OnDesign += OnDesignGridLayout;
        ctrl.OnCalcUserColumn += CalcUserCol_Page1023_C2001;
        // Unlike the Kundenpreise grid, no OnDelete, OnSetFocus or OnKillFocus handler is
        // subscribed here.
        ctrl.OnInsert += OnInsert_Page1023_C2001;
        ctrl.OnGetSource += Source_Page1023_C2001;
        ctrl.OnClick += OnClick_Page1023_C2001;
        ctrl.OnValidate2 += OnValidate_Page1023_C2001;
        ctrl.OnProperties += OnProperties_Page1023_C2001;
        // As with the other grid, OnAfterInit comes after the table, keys and all handler
        // subscriptions.
        ctrl.OnAfterInit();
        return ctrl;
    }

    /// <summary>
    /// Creates the "Page1024" subform: groupboxes and labels with 10xx ids first, then the input
    /// controls with 20xx ids. Blocks run in the order written, not in numeric order (1009 and 1012
    /// come before 1007), and that is the order AddControl receives them.
    /// </summary>
    private ICraftsSubForm CreateSubForm_Page1024()
    {
        ICraftsSubForm sf = FORM.Create_SubForm("Page1024");
        // Every block follows the same veto, build, add and report pattern, so a hook can drop any
        // single control without affecting the others.
        if(OnBeforeCreateSubFormControl(sf, 1001))
        {
            IVbsGroupbox ctrl = Create_Page1024_IVbsGroupbox_1001();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 1001, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 1002))
        {
            IVbsStatic ctrl = Create_Page1024_IVbsStatic_1002();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 1002, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 1003))
        {
            IVbsStatic ctrl = Create_Page1024_IVbsStatic_1003();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 1003, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 1009))
        {
            IVbsStatic ctrl = Create_Page1024_IVbsStatic_1009();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 1009, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 1012))
        {
            IVbsStatic ctrl = Create_Page1024_IVbsStatic_1012();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 1012, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 1007))
        {
            IVbsStatic ctrl = Create_Page1024_IVbsStatic_1007();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 1007, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 1008))
        {
            IVbsStatic ctrl = Create_Page1024_IVbsStatic_1008();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 1008, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 1004))
        {
            IVbsGroupbox ctrl = Create_Page1024_IVbsGroupbox_1004();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 1004, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 1005))
        {
            IVbsStatic ctrl = Create_Page1024_IVbsStatic_1005();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 1005, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 1006))
        {
            IVbsStatic ctrl = Create_Page1024_IVbsStatic_1006();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 1006, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 1014))
        {
            IVbsStatic ctrl = Create_Page1024_IVbsStatic_1014();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 1014, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 1013))
        {
            IVbsGroupbox ctrl = Create_Page1024_IVbsGroupbox_1013();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 1013, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 1010))
        {
            IVbsStatic ctrl = Create_Page1024_IVbsStatic_1010();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 1010, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 1011))
        {
            IVbsStatic ctrl = Create_Page1024_IVbsStatic_1011();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 1011, ctrl);
        }

        // From here on the ids switch to input controls: edits, icon buttons, a checkbox and a
        // combobox, built by their own Create_Page1024_ methods.
        if(OnBeforeCreateSubFormControl(sf, 2001))
        {
            IVbsEdit ctrl = Create_Page1024_IVbsEdit_2001();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2001, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 2002))
        {
            IVbsIconButton ctrl = Create_Page1024_IVbsIconButton_2002();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2002, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 2003))
        {
            IVbsEdit ctrl = Create_Page1024_IVbsEdit_2003();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2003, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 2004))
        {
            IVbsIconButton ctrl = Create_Page1024_IVbsIconButton_2004();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2004, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 2012))
        {
            IVbsEdit ctrl = Create_Page1024_IVbsEdit_2012();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2012, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 2015))
        {
            IVbsEdit ctrl = Create_Page1024_IVbsEdit_2015();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2015, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 2008))
        {
            IVbsEdit ctrl = Create_Page1024_IVbsEdit_2008();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2008, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 2009))
        {
            IVbsEdit ctrl = Create_Page1024_IVbsEdit_2009();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2009, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 2006))
        {
            IVbsEdit ctrl = Create_Page1024_IVbsEdit_2006();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2006, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 2007))
        {
            IVbsEdit ctrl = Create_Page1024_IVbsEdit_2007();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2007, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 2010))
        {
            IVbsIconButton ctrl = Create_Page1024_IVbsIconButton_2010();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2010, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 2011))
        {
            IVbsEdit ctrl = Create_Page1024_IVbsEdit_2011();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2011, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 2005))
        {
            IVbsCheckbox ctrl = Create_Page1024_IVbsCheckbox_2005();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2005, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 2013))
        {
            IVbsEdit ctrl = Create_Page1024_IVbsEdit_2013();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2013, ctrl);
        }

        if(OnBeforeCreateSubFormControl(sf, 2014))
        {
            IVbsCombobox ctrl = Create_Page1024_IVbsCombobox_2014();
            sf.AddControl(ctrl);
            OnAfterCreateSubFormControl(sf, 2014, ctrl);
        }

        // The subform is returned with whichever controls the hooks allowed; dropped ids leave no
        // placeholder.
        return sf;
    }

    /// <summary>
    /// Groupbox framing the left column of Page1024, 180 wide, starting at x 2.
    /// </summary>
    private IVbsGroupbox Create_Page1024_IVbsGroupbox_1001()
    {
        IVbsGroupbox ctrl = FORM.Create_IVbsGroupbox("C1001");
        ctrl.Text = "Wartung / Service / DSGVO / WEB-Shop";
        ctrl.x = 2;
        ctrl.y = 2;
        ctrl.cx = 180;
        // Height is -2, the same negative value the grids use for their size, while the width
        // stays fixed at 180.
        ctrl.cy = -2;
        ctrl.Visible = true;
        ctrl.Enabled = true;
        return ctrl;
    }

    /// <summary>
    /// Label "Vortext". The Page1024 labels share x 8 and cx 40, which puts them 6 units inside the
    /// groupbox that starts at x 2.
    /// </summary>
    private IVbsStatic Create_Page1024_IVbsStatic_1002()
    {
        IVbsStatic ctrl = FORM.Create_IVbsStatic("C1002");
        ctrl.Text = "Vortext";
        ctrl.x = 8;
        // The labels step down by 14: 16, 30, 44, 58 for C1002, C1003, C1009 and C1012. This
        // matches the 14-unit row step of the Page1022 controls (14, 28, 42).
        ctrl.y = 16;
        ctrl.cx = 40;
        ctrl.cy = 8;
        ctrl.Visible = true;
        ctrl.Enabled = true;
        ctrl.InputType = craftsInputType.Static;
        return ctrl;
    }

    private IVbsStatic Create_Page1024_IVbsStatic_1003()
    {
        IVbsStatic ctrl = FORM.Create_IVbsStatic("C1003");
        ctrl.Text = "Nachtext";
        ctrl.x = 8;
        ctrl.y = 30;
        ctrl.cx = 40;
        ctrl.cy = 8;
        ctrl.Visible = true;
        ctrl.Enabled = true;
        ctrl.InputType = craftsInputType.Static;
        return ctrl;
    }

    private IVbsStatic Create_Page1024_IVbsStatic_1009()
    {
        IVbsStatic ctrl = FORM.Create_IVbsStatic("C1009");
        ctrl.Text = "Datenherkunft";
        ctrl.x = 8;
        ctrl.y = 44;
        ctrl.cx = 40;
        ctrl.cy = 8;
        ctrl.Visible = true;
        ctrl.Enabled = true;
        ctrl.InputType = craftsInputType.Static;
        return ctrl;
    }

    private IVbsStatic Create_Page1024_IVbsStatic_1012()
    {
        IVbsStatic ctrl = FORM.Create_IVbsStatic("C1012");
        ctrl.Text = "Partner";
        ctrl.x = 8;
        // At y 58 this is the fourth row of labels, 14 below "Datenherkunft" at y 44.
        ctrl.y = 58;
        ctrl.cx = 40;
        ctrl.cy = 8;
        ctrl.Visible = true;
        ctrl.Enabled = true;
        ctrl.InputType = craftsInputType.Static;
        return ctrl;
    }
}
}
