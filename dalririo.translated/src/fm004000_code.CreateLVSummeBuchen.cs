/*
 * Creates and configures form controls through FORM's factory methods: single controls whose names
 * carry LVSumme, and the whole Buchen sub-form. Each factory method asks FORM for a control by a
 * "C"-prefixed id. It then sets the caption or icon path, the position x, y and size cx, cy, and
 * the Visible, Enabled and TabStop flags. Where they are present, it hooks the matching Source_,
 * Enable_, OnValidate_ and OnClick_ methods to the control's events, and returns the control
 * without adding it anywhere. CreateSubForm_Buchen calls the Buchen factories: it creates the
 * "Buchen" container, and for each numeric control id it lets OnBeforeCreateSubFormControl decide
 * whether the control is built, then adds the control and passes it to
 * OnAfterCreateSubFormControl.
 */
namespace dalririo.translated;

using craftsBase.Modules;
using craftsBase.Interfaces;

public partial class fm004000_code : CVbsFormModule, Ifm004000_code
{
    /// <summary>
    /// Builds edit C2015 at (180, 44), 34 wide and 12 high. Its right edge at 180 + 34 = 214 leaves
    /// a gap of two units before icon button C2021 at x 216 on the same row. The control is
    /// returned unattached, and the caller decides which container it joins.
    /// </summary>
    private IVbsEdit Create_LVSumme_IVbsEdit_2015()
    {
        IVbsEdit o = FORM.Create_IVbsEdit("C2015");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "MWSt. Kennzeichen";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 180;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 44;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 34;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 12;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        o.TabStop = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetSource += Source_LVSumme_C2015;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetEnabled += Enable_LVSumme_C2015;
        return o;
    }
    
    /// <summary>
    /// Search icon button beside C2015: same y of 44 and same height of 12, forming a 12 by 12
    /// square. Its Text holds a relative path to an icon file instead of a caption.
    /// </summary>
    private IVbsIconButton Create_LVSumme_IVbsIconButton_2021()
    {
        IVbsIconButton o = FORM.Create_IVbsIconButton("C2021");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "..\\icons\\32search.ico";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 216;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 44;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 12;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 12;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        // Not a tab stop, so keyboard focus moves past this button. Only an enable handler is
        // hooked and no click handler is attached in this method.
        o.TabStop = false;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetEnabled += Enable_LVSumme_C2021;
        return o;
    }
    
    /// <summary>
    /// Builds edit C2016 on a lower row at (6, 74), 48 wide, set up for a value with two decimal
    /// places.
    /// </summary>
    private IVbsEdit Create_LVSumme_IVbsEdit_2016()
    {
        IVbsEdit o = FORM.Create_IVbsEdit("C2016");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "Eingabefeld";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 6;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 74;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 48;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 12;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        o.TabStop = true;
        // TextLimit caps the input at 14 characters and Decimals fixes two places after the
        // separator. Allowing larger values therefore means raising TextLimit, not Decimals.
        o.TextLimit = 14;
        o.Decimals = 2;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetSource += Source_LVSumme_C2016;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetEnabled += Enable_LVSumme_C2016;
        // OnValidate2 hands entries to OnValidate_LVSumme_C2016. Among the LVSumme controls built
        // here, C2016 is the only one with a validation handler.
        o.OnValidate2 += OnValidate_LVSumme_C2016;
        return o;
    }
    
    /// <summary>
    /// First of three radio buttons on row y 76 (C2018, C2019, C2024), told apart by SubType 0, 1
    /// and 2. Their horizontal spans, x to x plus cx, are 64–106, 114–168 and 184–226, so they do
    /// not overlap.
    /// </summary>
    private IVbsRadioButton Create_LVSumme_IVbsRadioButton_2018()
    {
        IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2018");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "Version 3.3";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 64;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 76;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 42;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 8;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        o.TabStop = false;
        // SubType 0 separates this option from C2019 (1) and C2024 (2). Changing one of these
        // values without the others can make two options indistinguishable by SubType.
        o.SubType = 0;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetSource += Source_LVSumme_C2018;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetEnabled += Enable_LVSumme_C2018;
        // Each radio button gets its own click handler and source handler, so selection logic is
        // split over three methods rather than shared.
        o.OnClick += OnClick_LVSumme_C2018;
        return o;
    }
    
    /// <summary>
    /// Second option; at 54 it is wider than the other two options, which are 42 each, leaving room
    /// for its longer caption.
    /// </summary>
    private IVbsRadioButton Create_LVSumme_IVbsRadioButton_2019()
    {
        IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2019");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "USt. Update 2007";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 114;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 76;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 54;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 8;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        o.TabStop = false;
        o.SubType = 1;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetSource += Source_LVSumme_C2019;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetEnabled += Enable_LVSumme_C2019;
        // Click handling for this option is in OnClick_LVSumme_C2019, separate from C2018's
        // handler.
        o.OnClick += OnClick_LVSumme_C2019;
        return o;
    }
    
    /// <summary>
    /// Third option, C2024. It is the only one of the three with TabStop true, and it has no
    /// OnGetEnabled handler, so its enabled state stays as set here unless changed elsewhere.
    /// </summary>
    private IVbsRadioButton Create_LVSumme_IVbsRadioButton_2024()
    {
        IVbsRadioButton o = FORM.Create_IVbsRadioButton("C2024");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "MWSt. Split";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 184;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 76;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 42;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 8;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        o.TabStop = true;
        // SubType 2 completes the 0, 1, 2 sequence of the three radio buttons on this row.
        o.SubType = 2;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetSource += Source_LVSumme_C2024;
        o.OnClick += OnClick_LVSumme_C2024;
        return o;
    }
    
    /// <summary>
    /// Push button C2022 at (241, 70), 46 by 14, created hidden with only a click handler. Its
    /// Visible flag has to be turned on somewhere else before a user can click it.
    /// </summary>
    private IVbsPushButton Create_LVSumme_IVbsPushButton_2022()
    {
        IVbsPushButton o = FORM.Create_IVbsPushButton("C2022");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "Kontextbutton";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 241;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 70;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 46;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 14;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = false;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        o.TabStop = false;
        o.OnClick += OnClick_LVSumme_C2022;
        return o;
    }
    
    /// <summary>
    /// Assembles the "Buchen" sub-form. Every control id goes through the same three steps. First,
    /// OnBeforeCreateSubFormControl gets the container and the numeric id and returns whether to
    /// build the control. If it returns true, the factory method creates the control and AddControl
    /// attaches it. Then OnAfterCreateSubFormControl receives the container, the id and the new
    /// control. A false result skips that control completely, and the remaining ids still run.
    /// </summary>
    private ICraftsSubForm CreateSubForm_Buchen()
    {
        ICraftsSubForm subFormContainer = FORM.Create_SubForm("Buchen");
        // Labels are added first, in the order 1006, 1005, 1001, 1002, 1003, 1004. A new control
        // inserted in this sequence takes that position in the add order.
        if (OnBeforeCreateSubFormControl(subFormContainer, 1006))
        {
            IVbsStatic oC1006 = Create_Buchen_IVbsStatic_1006();
            subFormContainer.AddControl(oC1006);
            OnAfterCreateSubFormControl(subFormContainer, 1006, oC1006);
        }
        if (OnBeforeCreateSubFormControl(subFormContainer, 1005))
        {
            IVbsStatic oC1005 = Create_Buchen_IVbsStatic_1005();
            subFormContainer.AddControl(oC1005);
            OnAfterCreateSubFormControl(subFormContainer, 1005, oC1005);
        }
        if (OnBeforeCreateSubFormControl(subFormContainer, 1001))
        {
            IVbsStatic oC1001 = Create_Buchen_IVbsStatic_1001();
            subFormContainer.AddControl(oC1001);
            OnAfterCreateSubFormControl(subFormContainer, 1001, oC1001);
        }
        if (OnBeforeCreateSubFormControl(subFormContainer, 1002))
        {
            IVbsStatic oC1002 = Create_Buchen_IVbsStatic_1002();
            subFormContainer.AddControl(oC1002);
            OnAfterCreateSubFormControl(subFormContainer, 1002, oC1002);
        }
        if (OnBeforeCreateSubFormControl(subFormContainer, 1003))
        {
            IVbsStatic oC1003 = Create_Buchen_IVbsStatic_1003();
            subFormContainer.AddControl(oC1003);
            OnAfterCreateSubFormControl(subFormContainer, 1003, oC1003);
        }
        if (OnBeforeCreateSubFormControl(subFormContainer, 1004))
        {
            IVbsStatic oC1004 = Create_Buchen_IVbsStatic_1004();
            subFormContainer.AddControl(oC1004);
            OnAfterCreateSubFormControl(subFormContainer, 1004, oC1004);
        }
        // Edits and search buttons follow row by row, each edit directly before the icon button on
        // its row: 2009 then 2010, 2001 then 2005, 2002 then 2008. Edit 2011 on the top row has no
        // button.
        if (OnBeforeCreateSubFormControl(subFormContainer, 2011))
        {
            IVbsEdit oC2011 = Create_Buchen_IVbsEdit_2011();
            subFormContainer.AddControl(oC2011);
            OnAfterCreateSubFormControl(subFormContainer, 2011, oC2011);
        }
        if (OnBeforeCreateSubFormControl(subFormContainer, 2009))
        {
            IVbsEdit oC2009 = Create_Buchen_IVbsEdit_2009();
            subFormContainer.AddControl(oC2009);
            OnAfterCreateSubFormControl(subFormContainer, 2009, oC2009);
        }
        if (OnBeforeCreateSubFormControl(subFormContainer, 2010))
        {
            IVbsIconButton oC2010 = Create_Buchen_IVbsIconButton_2010();
            subFormContainer.AddControl(oC2010);
            OnAfterCreateSubFormControl(subFormContainer, 2010, oC2010);
        }
        if (OnBeforeCreateSubFormControl(subFormContainer, 2001))
        {
            IVbsEdit oC2001 = Create_Buchen_IVbsEdit_2001();
            subFormContainer.AddControl(oC2001);
            OnAfterCreateSubFormControl(subFormContainer, 2001, oC2001);
        }
        if (OnBeforeCreateSubFormControl(subFormContainer, 2005))
        {
            IVbsIconButton oC2005 = Create_Buchen_IVbsIconButton_2005();
            subFormContainer.AddControl(oC2005);
            OnAfterCreateSubFormControl(subFormContainer, 2005, oC2005);
        }
        if (OnBeforeCreateSubFormControl(subFormContainer, 2002))
        {
            IVbsEdit oC2002 = Create_Buchen_IVbsEdit_2002();
            subFormContainer.AddControl(oC2002);
            OnAfterCreateSubFormControl(subFormContainer, 2002, oC2002);
        }
        if (OnBeforeCreateSubFormControl(subFormContainer, 2008))
        {
            IVbsIconButton oC2008 = Create_Buchen_IVbsIconButton_2008();
            subFormContainer.AddControl(oC2008);
            OnAfterCreateSubFormControl(subFormContainer, 2008, oC2008);
        }
        
        // The container is returned even if every OnBeforeCreateSubFormControl call returned
        // false; in that case it holds no control from this method.
        return subFormContainer;
    }
    
    /// <summary>
    /// Label for the row of edit C2011. Labels sit at x 4 and are 64 wide, ending at x 68 where the
    /// edits begin, and the dot leader in the text fills that width. The label's y of 7 is three
    /// units below the edit's y of 4, and the same offset of 3 repeats on every row (18/15, 29/26,
    /// 40/37).
    /// </summary>
    private IVbsStatic Create_Buchen_IVbsStatic_1006()
    {
        IVbsStatic o = FORM.Create_IVbsStatic("C1006");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "MWSt. Kennzeichen. . . . . . . . . . . . . . . . .";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 4;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 7;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 64;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 8;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.InputType = craftsInputType.Static;
        return o;
    }
    
    /// <summary>
    /// Label for the row of edit C2009 at y 15, with this label at y 18, three units lower.
    /// </summary>
    private IVbsStatic Create_Buchen_IVbsStatic_1005()
    {
        IVbsStatic o = FORM.Create_IVbsStatic("C1005");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "Buchungsgruppe. . . . . . . . . . . . . . . . . . . . . .";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 4;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 18;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 64;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 8;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.InputType = craftsInputType.Static;
        return o;
    }
    
    /// <summary>
    /// Label C1001 has exactly the same rectangle, (4, 29) and 64 by 8, as label C1003. Both are
    /// built, but only this one is visible when created.
    /// </summary>
    private IVbsStatic Create_Buchen_IVbsStatic_1001()
    {
        IVbsStatic o = FORM.Create_IVbsStatic("C1001");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "Kostenstelle. . . . . . . . . . . . . . . . . . . .";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 4;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 29;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 64;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 8;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.InputType = craftsInputType.Static;
        return o;
    }
    
    /// <summary>
    /// Label C1002 shares its rectangle at (4, 40) with hidden label C1004, in the same way as
    /// C1001 and C1003.
    /// </summary>
    private IVbsStatic Create_Buchen_IVbsStatic_1002()
    {
        IVbsStatic o = FORM.Create_IVbsStatic("C1002");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "Kostenträger. . . . . . . . . . . . . . . . . . . . .";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 4;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 40;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 64;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 8;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.InputType = craftsInputType.Static;
        return o;
    }
    
    /// <summary>
    /// C1003 covers the same spot as C1001 but starts hidden, so the row shows one of the two
    /// captions depending on which one is made visible. The only edit on this row is C2001 at y 26.
    /// </summary>
    private IVbsStatic Create_Buchen_IVbsStatic_1003()
    {
        IVbsStatic o = FORM.Create_IVbsStatic("C1003");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "Erlösgruppe Material. . . . . . . . . . . . . . .";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 4;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 29;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 64;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 8;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = false;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.InputType = craftsInputType.Static;
        return o;
    }
    
    /// <summary>
    /// Hidden counterpart of C1002 at (4, 40). It labels the same row as edit C2002 at y 37, since
    /// no other edit here sits on that row.
    /// </summary>
    private IVbsStatic Create_Buchen_IVbsStatic_1004()
    {
        IVbsStatic o = FORM.Create_IVbsStatic("C1004");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "Erlösgruppe Lohn. . . . . . . . . . . . . . . . . . . .";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 4;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 40;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 64;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 8;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = false;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.InputType = craftsInputType.Static;
        return o;
    }
    
    /// <summary>
    /// Edit C2011 on the top row at (68, 4), 30 wide, narrower than the 72 of the other Buchen
    /// edits.
    /// </summary>
    private IVbsEdit Create_Buchen_IVbsEdit_2011()
    {
        IVbsEdit o = FORM.Create_IVbsEdit("C2011");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "KZ MWSt.";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 68;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 4;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 30;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 9;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        o.TabStop = true;
        // With TextLimit 1 the field takes a single character only.
        o.TextLimit = 1;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetSource += Source_Buchen_C2011;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetEnabled += Enable_Buchen_C2011;
        // The Buchen edits C2011, C2009, C2001 and C2002 are all wired the same way: source
        // handler first, then enable, then validate.
        o.OnValidate2 += OnValidate_Buchen_C2011;
        return o;
    }
    
    /// <summary>
    /// Edit C2009 at (68, 15), 72 wide. Its right edge at 68 + 72 = 140 meets search button C2010
    /// at x 140.
    /// </summary>
    private IVbsEdit Create_Buchen_IVbsEdit_2009()
    {
        IVbsEdit o = FORM.Create_IVbsEdit("C2009");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "Buchungsgruppe";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 68;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 15;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 72;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 9;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        o.TabStop = true;
        // A limit of ten characters, half the 20 allowed in C2001 and C2002.
        o.TextLimit = 10;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetSource += Source_Buchen_C2009;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetEnabled += Enable_Buchen_C2009;
        o.OnValidate2 += OnValidate_Buchen_C2009;
        return o;
    }
    
    /// <summary>
    /// Search button for the C2009 row. Like C2005 it has an enable handler and a click handler,
    /// while C2008 has neither.
    /// </summary>
    private IVbsIconButton Create_Buchen_IVbsIconButton_2010()
    {
        IVbsIconButton o = FORM.Create_IVbsIconButton("C2010");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "..\\icons\\32search.ico";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 140;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 14;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 12;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 12;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        // Left out of the tab order, so keyboard focus goes from edit to edit and skips the search
        // buttons.
        o.TabStop = false;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetEnabled += Enable_Buchen_C2010;
        o.OnClick += OnClick_Buchen_C2010;
        return o;
    }
    
    /// <summary>
    /// Edit C2001 at (68, 26). Its right edge at 68 + 72 = 140 meets search button C2005.
    /// </summary>
    private IVbsEdit Create_Buchen_IVbsEdit_2001()
    {
        IVbsEdit o = FORM.Create_IVbsEdit("C2001");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "KST";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 68;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 26;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 72;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 9;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        o.TabStop = true;
        // Twenty characters, the same limit as C2002.
        o.TextLimit = 20;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetSource += Source_Buchen_C2001;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetEnabled += Enable_Buchen_C2001;
        o.OnValidate2 += OnValidate_Buchen_C2001;
        return o;
    }
    
    /// <summary>
    /// Search button for the C2001 row, placed at y 25, one unit above the edit at y 26.
    /// </summary>
    private IVbsIconButton Create_Buchen_IVbsIconButton_2005()
    {
        IVbsIconButton o = FORM.Create_IVbsIconButton("C2005");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "..\\icons\\32search.ico";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 140;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 25;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 12;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 12;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        o.TabStop = false;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetEnabled += Enable_Buchen_C2005;
        // The click goes to OnClick_Buchen_C2005; the button itself holds no action beyond this
        // hookup.
        o.OnClick += OnClick_Buchen_C2005;
        return o;
    }
    
    /// <summary>
    /// Edit C2002 on the last row at (68, 37), 72 wide, ending at x 140 where button C2008 starts.
    /// </summary>
    private IVbsEdit Create_Buchen_IVbsEdit_2002()
    {
        IVbsEdit o = FORM.Create_IVbsEdit("C2002");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "KTR";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 68;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 37;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 72;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 9;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = true;
        o.TabStop = true;
        o.TextLimit = 20;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetSource += Source_Buchen_C2002;
        // {craftsBase.Interfaces.ICraftsControl}
        o.OnGetEnabled += Enable_Buchen_C2002;
        // Validation goes to OnValidate_Buchen_C2002, which completes the same source, enable and
        // validate trio as the other Buchen edits.
        o.OnValidate2 += OnValidate_Buchen_C2002;
        return o;
    }
    
    /// <summary>
    /// It sits at x 140 in the row of the cost unit edit C2002 at y 37, one unit above it like the
    /// other search buttons.
    /// </summary>
    private IVbsIconButton Create_Buchen_IVbsIconButton_2008()
    {
        IVbsIconButton o = FORM.Create_IVbsIconButton("C2008");
        // {craftsBase.Interfaces.ICraftsControl}
        o.Text = "..\\icons\\32search.ico";
        // {craftsBase.Interfaces.ICraftsControl}
        o.x = 140;
        // {craftsBase.Interfaces.ICraftsControl}
        o.y = 36;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cx = 12;
        // {craftsBase.Interfaces.ICraftsControl}
        o.cy = 12;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Visible = true;
        // {craftsBase.Interfaces.ICraftsControl}
        o.Enabled = false;
        o.TabStop = false;
        return o;
    }
}
