/*
 * Builds the controls of the sub-form Text02, plus three checkboxes of Text01, through the FORM
 * factory. Each control gets an id string, caption, position, size, visibility and tab settings,
 * and is bound to handler methods of this class. CreateSubForm_Text02 asks
 * OnBeforeCreateSubFormControl about each numeric control id in turn. Only when that returns true
 * does it build the control, add it to the sub-form and report it to OnAfterCreateSubFormControl.
 * The bound handlers supply a control's value and enabled state and react to clicks, validation,
 * focus and grid events.
 */
#pragma warning disable CS8981  // Namen nur aus Kleinbuchstaben
#pragma warning disable CS0219  // zugewiesene Variable wird nie verwendet
#pragma warning disable CS8600

using Microsoft.VisualBasic;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsReport.Interfaces;
namespace dalririo.translated
{
public partial class fm004000_code : CVbsFormModule, Ifm004000_code
{

    /// <summary>
    /// Same caption, place and size as the Text02 checkbox C2010, but its source and click events
    /// go to Text01 handlers; like that one, it binds no OnGetEnabled handler.
    /// </summary>
    private IVbsCheckbox Create_Text01_IVbsCheckbox_2010()
    {
        IVbsCheckbox p = FORM.Create_IVbsCheckbox("C2010");
        p.Text = "Auflösen";
        p.x = 240;
        p.y = 20;
        p.cx = 46;
        p.cy = 8;
        p.Visible = true;
        p.Enabled = true;
        p.TabStop = true;
        // The id string C2010 also appears in Text02; the two checkboxes differ here only in the
        // handlers bound to them.
        p.OnGetSource += new __OnGetSourceHandler__(Source_Text01_C2010);
        p.OnClick += new __OnClickHandler__(OnClick_Text01_C2010);
        return p;
    }

    private IVbsCheckbox Create_Text01_IVbsCheckbox_2005()
    {
        IVbsCheckbox p = FORM.Create_IVbsCheckbox("C2005");
        p.Text = "Rechnungstext";
        p.x = 288;
        p.y = 12;
        // The cx of -8 is passed on unchanged; C2005 and C2006 in both sub-forms use the same
        // negative width, so a change to one usually means checking the others.
        p.cx = -8;
        p.cy = 8;
        p.Visible = true;
        p.Enabled = true;
        p.TabStop = true;
        p.OnGetSource += new __OnGetSourceHandler__(Source_Text01_C2005);
        p.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Text01_C2005);
        p.OnClick += new __OnClickHandler__(OnClick_Text01_C2005);
        return p;
    }

    private IVbsCheckbox Create_Text01_IVbsCheckbox_2006()
    {
        IVbsCheckbox p = FORM.Create_IVbsCheckbox("C2006");
        p.Text = "Formatiert für Seitenansicht";
        p.x = 288;
        p.y = 20;
        p.cx = -8;
        p.cy = 8;
        p.Visible = true;
        p.Enabled = true;
        // Unlike the other checkboxes, C2006 sets TabStop false, so tab navigation skips it, while
        // a click still reaches OnClick_Text01_C2006.
        p.TabStop = false;
        p.OnGetSource += new __OnGetSourceHandler__(Source_Text01_C2006);
        p.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Text01_C2006);
        p.OnClick += new __OnClickHandler__(OnClick_Text01_C2006);
        return p;
    }

    /// <summary>
    /// Adds controls in a fixed order: three group boxes, two edits, the search button, the text
    /// box, six checkboxes and last the grid; reordering the blocks changes the order in which
    /// AddControl receives them.
    /// </summary>
    private ICraftsSubForm CreateSubForm_Text02()
    {
        ICraftsSubForm p = FORM.Create_SubForm("Text02");
        // Each block follows the same steps: the before-hook gets the sub-form and the numeric id
        // and can veto the control by returning false; only then is the control built, added, and
        // passed with its id to the after-hook. A vetoed control is never created, so the handlers
        // its Create method would bind stay unbound.
        if (OnBeforeCreateSubFormControl(p, (1003)))
        {
            IVbsGroupbox control = Create_Text02_IVbsGroupbox_1003();
            p.AddControl(control);
            OnAfterCreateSubFormControl(p, (1003), control);
        }
        if (OnBeforeCreateSubFormControl(p, (1002)))
        {
            IVbsGroupbox control = Create_Text02_IVbsGroupbox_1002();
            p.AddControl(control);
            OnAfterCreateSubFormControl(p, (1002), control);
        }
        if (OnBeforeCreateSubFormControl(p, (1001)))
        {
            IVbsGroupbox control = Create_Text02_IVbsGroupbox_1001();
            p.AddControl(control);
            OnAfterCreateSubFormControl(p, (1001), control);
        }
        if (OnBeforeCreateSubFormControl(p, (2008)))
        {
            IVbsEdit control = Create_Text02_IVbsEdit_2008();
            p.AddControl(control);
            OnAfterCreateSubFormControl(p, (2008), control);
        }
        if (OnBeforeCreateSubFormControl(p, (2002)))
        {
            IVbsEdit control = Create_Text02_IVbsEdit_2002();
            p.AddControl(control);
            OnAfterCreateSubFormControl(p, (2002), control);
        }
        if (OnBeforeCreateSubFormControl(p, (2007)))
        {
            IVbsIconButton control = Create_Text02_IVbsIconButton_2007();
            p.AddControl(control);
            OnAfterCreateSubFormControl(p, (2007), control);
        }
        if (OnBeforeCreateSubFormControl(p, (2001)))
        {
            IVbsTextBox control = Create_Text02_IVbsTextBox_2001();
            p.AddControl(control);
            OnAfterCreateSubFormControl(p, (2001), control);
        }
        if (OnBeforeCreateSubFormControl(p, (2003)))
        {
            IVbsCheckbox control = Create_Text02_IVbsCheckbox_2003();
            p.AddControl(control);
            OnAfterCreateSubFormControl(p, (2003), control);
        }
        if (OnBeforeCreateSubFormControl(p, (2004)))
        {
            IVbsCheckbox control = Create_Text02_IVbsCheckbox_2004();
            p.AddControl(control);
            OnAfterCreateSubFormControl(p, (2004), control);
        }
        if (OnBeforeCreateSubFormControl(p, (2009)))
        {
            IVbsCheckbox control = Create_Text02_IVbsCheckbox_2009();
            p.AddControl(control);
            OnAfterCreateSubFormControl(p, (2009), control);
        }
        if (OnBeforeCreateSubFormControl(p, (2010)))
        {
            IVbsCheckbox control = Create_Text02_IVbsCheckbox_2010();
            p.AddControl(control);
            OnAfterCreateSubFormControl(p, (2010), control);
        }
        if (OnBeforeCreateSubFormControl(p, (2005)))
        {
            IVbsCheckbox control = Create_Text02_IVbsCheckbox_2005();
            p.AddControl(control);
            OnAfterCreateSubFormControl(p, (2005), control);
        }
        if (OnBeforeCreateSubFormControl(p, (2006)))
        {
            IVbsCheckbox control = Create_Text02_IVbsCheckbox_2006();
            p.AddControl(control);
            OnAfterCreateSubFormControl(p, (2006), control);
        }
        if (OnBeforeCreateSubFormControl(p, (2011)))
        {
            IVbsSubFormGrid control = Create_Text02_IVbsSubFormGrid_2011();
            p.AddControl(control);
            OnAfterCreateSubFormControl(p, (2011), control);
        }
        // The sub-form is returned even if every hook returned false, in which case this method
        // has added no controls to it.
        return p;
    }

    /// <summary>
    /// Group boxes bind no handlers and only frame the controls over them; C1003 spans x 2 to 82,
    /// and edit C2008 at x 6 with width 72 ends at 78, inside it.
    /// </summary>
    private IVbsGroupbox Create_Text02_IVbsGroupbox_1003()
    {
        IVbsGroupbox p = FORM.Create_IVbsGroupbox("C1003");
        p.Text = "Pos. Nummer";
        p.x = 2;
        p.y = 2;
        p.cx = 80;
        p.cy = 28;
        p.Visible = true;
        p.Enabled = true;
        return p;
    }

    private IVbsGroupbox Create_Text02_IVbsGroupbox_1002()
    {
        IVbsGroupbox p = FORM.Create_IVbsGroupbox("C1002");
        p.Text = "Textnummer";
        p.x = 84;
        p.y = 2;
        p.cx = 100;
        p.cy = 28;
        p.Visible = true;
        p.Enabled = true;
        return p;
    }

    /// <summary>
    /// C1001 starts at x 186, just right of C1002, which ends at 184 (84 + 100); its cx of -2 is
    /// passed on unchanged.
    /// </summary>
    private IVbsGroupbox Create_Text02_IVbsGroupbox_1001()
    {
        IVbsGroupbox p = FORM.Create_IVbsGroupbox("C1001");
        p.Text = "Formatierung";
        p.x = 186;
        p.y = 2;
        p.cx = -2;
        p.cy = 28;
        p.Visible = true;
        p.Enabled = true;
        return p;
    }

    /// <summary>
    /// Position-number edit with input capped at 20 characters; its value comes through
    /// Source_Text02_C2008, its enabled state through Enable_Text02_C2008 and its checks through
    /// OnValidate_Text02_C2008.
    /// </summary>
    private IVbsEdit Create_Text02_IVbsEdit_2008()
    {
        IVbsEdit p = FORM.Create_IVbsEdit("C2008");
        p.Text = "Pos.Nummer";
        p.x = 6;
        p.y = 14;
        p.cx = 72;
        p.cy = 12;
        p.Visible = true;
        p.Enabled = true;
        p.TabStop = true;
        p.TextLimit = 20;
        p.OnGetSource += new __OnGetSourceHandler__(Source_Text02_C2008);
        p.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Text02_C2008);
        p.OnValidate2 += new __OnValidate2Handler__(OnValidate_Text02_C2008);
        return p;
    }

    /// <summary>
    /// The text-number edit is the only control here that also binds OnProperties; it spans x 88 to
    /// 168, exactly where search button C2007 begins, and both lie inside group C1002 (x 84 to
    /// 184).
    /// </summary>
    private IVbsEdit Create_Text02_IVbsEdit_2002()
    {
        IVbsEdit p = FORM.Create_IVbsEdit("C2002");
        p.Text = "Textnummer";
        p.x = 88;
        p.y = 14;
        p.cx = 80;
        p.cy = 12;
        p.Visible = true;
        p.Enabled = true;
        p.TabStop = true;
        p.TextLimit = 20;
        p.OnGetSource += new __OnGetSourceHandler__(Source_Text02_C2002);
        p.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Text02_C2002);
        p.OnValidate2 += new __OnValidate2Handler__(OnValidate_Text02_C2002);
        p.OnProperties += new __OnPropertiesHandler__(OnProperties_Text02_C2002);
        return p;
    }

    /// <summary>
    /// The Text holds a relative icon path rather than a caption; the button binds no OnGetSource,
    /// only an enabled check and a click handler, and at 12 by 12 it ends at x 180.
    /// </summary>
    private IVbsIconButton Create_Text02_IVbsIconButton_2007()
    {
        IVbsIconButton p = FORM.Create_IVbsIconButton("C2007");
        p.Text = "..\\icons\\32search.ico";
        p.x = 168;
        p.y = 14;
        p.cx = 12;
        p.cy = 12;
        p.Visible = true;
        p.Enabled = true;
        p.TabStop = false;
        p.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Text02_C2007);
        p.OnClick += new __OnClickHandler__(OnClick_Text02_C2007);
        return p;
    }

    /// <summary>
    /// The text box starts at y 32, two units below the group boxes (2 + 28 = 30), the same gap as
    /// between groups C1003 and C1002 (82 to 84).
    /// </summary>
    private IVbsTextBox Create_Text02_IVbsTextBox_2001()
    {
        IVbsTextBox p = FORM.Create_IVbsTextBox("C2001");
        p.Text = "Textbox";
        p.x = 2;
        p.y = 32;
        // The cx of -252 and the grid's x of -250 differ by that same 2; if either value changes,
        // check the other so the text box and grid still meet as before.
        p.cx = -252;
        p.cy = -2;
        p.Visible = true;
        p.Enabled = true;
        p.TabStop = true;
        p.OnGetSource += new __OnGetSourceHandler__(Source_Text02_C2001);
        // Focus entering and leaving the text box runs OnSetFocus_Text02_C2001 and
        // OnKillFocus_Text02_C2001 respectively.
        p.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Text02_C2001);
        p.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Text02_C2001);
        return p;
    }

    /// <summary>
    /// The checkboxes form three columns at x 192, 240 and 288 and two rows at y 12 and 20; each is
    /// 8 high, so the rows touch (12 + 8 = 20). C2003 and C2004 fill the first column, C2009 and
    /// C2010 the second, C2005 and C2006 the third.
    /// </summary>
    private IVbsCheckbox Create_Text02_IVbsCheckbox_2003()
    {
        IVbsCheckbox p = FORM.Create_IVbsCheckbox("C2003");
        p.Text = "Leerzeile";
        p.x = 192;
        p.y = 12;
        p.cx = 46;
        p.cy = 8;
        p.Visible = true;
        p.Enabled = true;
        p.TabStop = true;
        p.OnGetSource += new __OnGetSourceHandler__(Source_Text02_C2003);
        p.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Text02_C2003);
        p.OnClick += new __OnClickHandler__(OnClick_Text02_C2003);
        return p;
    }

    private IVbsCheckbox Create_Text02_IVbsCheckbox_2004()
    {
        IVbsCheckbox p = FORM.Create_IVbsCheckbox("C2004");
        p.Text = "Neue Seite";
        p.x = 192;
        p.y = 20;
        p.cx = 46;
        p.cy = 8;
        p.Visible = true;
        p.Enabled = true;
        p.TabStop = true;
        p.OnGetSource += new __OnGetSourceHandler__(Source_Text02_C2004);
        p.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Text02_C2004);
        p.OnClick += new __OnClickHandler__(OnClick_Text02_C2004);
        return p;
    }

    private IVbsCheckbox Create_Text02_IVbsCheckbox_2009()
    {
        IVbsCheckbox p = FORM.Create_IVbsCheckbox("C2009");
        p.Text = "Platzhalter";
        p.x = 240;
        p.y = 12;
        p.cx = 46;
        p.cy = 8;
        p.Visible = true;
        p.Enabled = true;
        p.TabStop = true;
        p.OnGetSource += new __OnGetSourceHandler__(Source_Text02_C2009);
        p.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Text02_C2009);
        p.OnClick += new __OnClickHandler__(OnClick_Text02_C2009);
        return p;
    }

    /// <summary>
    /// Unlike its neighbours, C2010 binds no OnGetEnabled handler.
    /// </summary>
    private IVbsCheckbox Create_Text02_IVbsCheckbox_2010()
    {
        IVbsCheckbox p = FORM.Create_IVbsCheckbox("C2010");
        p.Text = "Auflösen";
        p.x = 240;
        p.y = 20;
        p.cx = 46;
        p.cy = 8;
        p.Visible = true;
        p.Enabled = true;
        p.TabStop = true;
        p.OnGetSource += new __OnGetSourceHandler__(Source_Text02_C2010);
        p.OnClick += new __OnClickHandler__(OnClick_Text02_C2010);
        return p;
    }

    private IVbsCheckbox Create_Text02_IVbsCheckbox_2005()
    {
        IVbsCheckbox p = FORM.Create_IVbsCheckbox("C2005");
        p.Text = "Rechnungstext";
        p.x = 288;
        p.y = 12;
        p.cx = -8;
        p.cy = 8;
        p.Visible = true;
        p.Enabled = true;
        p.TabStop = true;
        p.OnGetSource += new __OnGetSourceHandler__(Source_Text02_C2005);
        p.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Text02_C2005);
        p.OnClick += new __OnClickHandler__(OnClick_Text02_C2005);
        return p;
    }

    private IVbsCheckbox Create_Text02_IVbsCheckbox_2006()
    {
        IVbsCheckbox p = FORM.Create_IVbsCheckbox("C2006");
        p.Text = "Formatiert für Seitenansicht";
        p.x = 288;
        p.y = 20;
        p.cx = -8;
        p.cy = 8;
        p.Visible = true;
        p.Enabled = true;
        p.TabStop = false;
        p.OnGetSource += new __OnGetSourceHandler__(Source_Text02_C2006);
        p.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Text02_C2006);
        p.OnClick += new __OnClickHandler__(OnClick_Text02_C2006);
        return p;
    }

    /// <summary>
    /// The grid shows records of table BELPOSDIMENSION and is the last control added to Text02.
    /// </summary>
    private IVbsSubFormGrid Create_Text02_IVbsSubFormGrid_2011()
    {
        IVbsSubFormGrid p = FORM.Create_IVbsSubFormGrid("C2011");
        // This Text is not a caption but a semicolon-separated entry: an INI file path, the
        // sub-form name and the control id, with a trailing semicolon.
        p.Text = "..\\VBS\\FM004000.INI;Text02;C2011;";
        p.x = -250;
        p.y = 32;
        p.cx = -2;
        p.cy = -2;
        p.Visible = true;
        p.Enabled = true;
        p.TabStop = true;
        // Table name and key settings are assigned before any handler is bound.
        p.TableName = "BELPOSDIMENSION";
        p.CurrentKey = 0;
        p.KeyFilterLen = 26;
        p.InvertOrder = false;
        // OnDesign goes to the shared OnDesignGridLayout rather than a Text02-specific handler, so
        // changes there reach every grid bound to it.
        p.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
        p.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Text02_C2011);
        p.OnRecordFilter += new __OnRecordFilterHandler__(RecFilter_Text02_C2011);
        p.OnInsert += new __OnInsertHandler__(OnInsert_Text02_C2011);
        p.OnDelete += new __OnDeleteHandler__(OnDelete_Text02_C2011);
        p.OnGetSource += new __OnGetSourceHandler__(Source_Text02_C2011);
        p.OnValidate2 += new __OnValidate2Handler__(OnValidate_Text02_C2011);
        // OnAfterInit is called last, after the table, key settings and all seven handlers are
        // set; new settings or handlers belong above this call so they are in place when it runs.
        p.OnAfterInit();
        return p;
    }
}
}
