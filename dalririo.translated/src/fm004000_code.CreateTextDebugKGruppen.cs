/*
 * Builds the controls of the TextDebug area and the grid subforms KGruppen, UStNachw, Gewinn,
 * Historie and KGrpSchema for the fm004000_code form module. Each control factory asks FORM for a
 * control under a string id and sets its label or source text, position, size and flags. It then
 * subscribes handler methods of this partial class to the control's events and returns the control
 * without calling AddControl itself. Each subform builder creates a named subform and lets
 * OnBeforeCreateSubFormControl veto control 2001. When allowed, it builds the grid, adds it and
 * reports it to OnAfterCreateSubFormControl.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsReport.Interfaces;

namespace dalririo.translated
{
    public partial class fm004000_code
        : CVbsFormModule,
          Ifm004000_code
    {
        #region Create Controls

        /// <summary>
        /// Creates the first TextDebug edit, id C2001. The edits C2001 to C2003 share x 6, width
        /// 120 and height 12, and step down by 14 (y 14, 28, 42). That step is their height plus a
        /// 2 unit gap, so raising cy without raising the step makes them overlap.
        /// </summary>
        private IVbsEdit Create_TextDebug_IVbsEdit_2001()
        {
            var ctrl = FORM.Create_IVbsEdit("C2001");
            ctrl.Text = "Ktxt1";
            ctrl.x = 6;
            ctrl.y = 14;
            ctrl.cx = 120;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            // TextLimit 50 is set on C2001 to C2003 only; C2004 leaves it unset.
            ctrl.TextLimit = 50;
            // Three handlers are wired: the data source, the enabled test and OnValidate2. Each
            // edit gets its own set, named after its id.
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebug_C2001);
            ctrl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebug_C2001);
            ctrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_TextDebug_C2001);
            return ctrl;
        }

        /// <summary>
        /// Second edit, C2002, one 14 unit step below C2001 at y 28. It is otherwise laid out and
        /// wired like C2001.
        /// </summary>
        private IVbsEdit Create_TextDebug_IVbsEdit_2002()
        {
            var ctrl = FORM.Create_IVbsEdit("C2002");
            ctrl.Text = "Ktxt2";
            ctrl.x = 6;
            ctrl.y = 28;
            ctrl.cx = 120;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 50;
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebug_C2002);
            ctrl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebug_C2002);
            ctrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_TextDebug_C2002);
            return ctrl;
        }

        /// <summary>
        /// Third edit, C2003, at y 42, the last of the three equal rows.
        /// </summary>
        private IVbsEdit Create_TextDebug_IVbsEdit_2003()
        {
            var ctrl = FORM.Create_IVbsEdit("C2003");
            ctrl.Text = "Ktxt3";
            ctrl.x = 6;
            ctrl.y = 42;
            ctrl.cx = 120;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextLimit = 50;
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebug_C2003);
            ctrl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebug_C2003);
            ctrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_TextDebug_C2003);
            return ctrl;
        }

        /// <summary>
        /// Edit C2004 is narrower, at x 50 with width 64, so it ends at 114, where the search icon
        /// button C2012 begins. Together they end at 126, the same right edge as the edits above (6
        /// + 120).
        /// </summary>
        private IVbsEdit Create_TextDebug_IVbsEdit_2004()
        {
            var ctrl = FORM.Create_IVbsEdit("C2004");
            ctrl.Text = "TxtNr";
            ctrl.x = 50;
            ctrl.y = 56;
            ctrl.cx = 64;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebug_C2004);
            ctrl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebug_C2004);
            ctrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_TextDebug_C2004);
            // Unlike C2001 to C2003, C2004 also wires OnProperties.
            ctrl.OnProperties += new __OnPropertiesHandler__(OnProperties_TextDebug_C2004);
            return ctrl;
        }

        /// <summary>
        /// Icon button beside C2004 at y 56, 12 by 12, the same height as that edit row.
        /// </summary>
        private IVbsIconButton Create_TextDebug_IVbsIconButton_2012()
        {
            var ctrl = FORM.Create_IVbsIconButton("C2012");
            // Text here holds a relative icon file path, not a caption; the doubled backslashes
            // are C# escapes for single ones.
            ctrl.Text = "..\\icons\\32search.ico";
            ctrl.x = 114;
            ctrl.y = 56;
            ctrl.cx = 12;
            ctrl.cy = 12;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            // TabStop is false, so tabbing does not stop on this button. It has an enabled test
            // and a click handler but no source handler.
            ctrl.TabStop = false;
            ctrl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebug_C2012);
            ctrl.OnClick += new __OnClickHandler__(OnClick_TextDebug_C2012);
            return ctrl;
        }

        /// <summary>
        /// Combobox C2010 at y 70 spans x 50 to 126 (50 + 76), aligned with C2004 and the icon
        /// button above it. Changes go to OnChange rather than OnValidate2 as with the edits, and
        /// TabStop is false.
        /// </summary>
        private IVbsCombobox Create_TextDebug_IVbsCombobox_2010()
        {
            var ctrl = FORM.Create_IVbsCombobox("C2010");
            ctrl.Text = "Combobox";
            ctrl.x = 50;
            ctrl.y = 70;
            ctrl.cx = 76;
            ctrl.cy = 200;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = false;
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebug_C2010);
            ctrl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebug_C2010);
            ctrl.OnChange += new __OnChangeHandler__(OnChange_TextDebug_C2010);
            return ctrl;
        }

        /// <summary>
        /// First of four checkboxes, created and placed in the order C2013, C2014, C2015, C2011 at
        /// x 5, width 121 and y 86, 94, 102, 110. The step of 8 equals their height, so they stack
        /// with no gap, and their right edge 5 + 121 = 126 matches the edits.
        /// </summary>
        private IVbsCheckbox Create_TextDebug_IVbsCheckbox_2013()
        {
            var ctrl = FORM.Create_IVbsCheckbox("C2013");
            ctrl.Text = "Leerzeile vor dem Beginn der Position";
            ctrl.x = 5;
            ctrl.y = 86;
            ctrl.cx = 121;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextAtLeft = true;
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebug_C2013);
            ctrl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebug_C2013);
            ctrl.OnClick += new __OnClickHandler__(OnClick_TextDebug_C2013);
            return ctrl;
        }

        private IVbsCheckbox Create_TextDebug_IVbsCheckbox_2014()
        {
            var ctrl = FORM.Create_IVbsCheckbox("C2014");
            ctrl.Text = "Immer auf neuer Seite beginnen";
            ctrl.x = 5;
            ctrl.y = 94;
            ctrl.cx = 121;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextAtLeft = true;
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebug_C2014);
            ctrl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebug_C2014);
            ctrl.OnClick += new __OnClickHandler__(OnClick_TextDebug_C2014);
            return ctrl;
        }

        private IVbsCheckbox Create_TextDebug_IVbsCheckbox_2015()
        {
            var ctrl = FORM.Create_IVbsCheckbox("C2015");
            ctrl.Text = "Platzhalter im Text interpretieren";
            ctrl.x = 5;
            ctrl.y = 102;
            ctrl.cx = 121;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextAtLeft = true;
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebug_C2015);
            ctrl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebug_C2015);
            ctrl.OnClick += new __OnClickHandler__(OnClick_TextDebug_C2015);
            return ctrl;
        }

        /// <summary>
        /// C2011 is the last checkbox, at y 110, even though its id is lower than the three above;
        /// ids do not follow screen order here.
        /// </summary>
        private IVbsCheckbox Create_TextDebug_IVbsCheckbox_2011()
        {
            var ctrl = FORM.Create_IVbsCheckbox("C2011");
            ctrl.Text = "Langtext aus Rechnungsform holen";
            // Of the four checkboxes, only C2011 has a tooltip.
            ctrl.Tooltip = "Diese Einstellung wird nicht mehr empfohlen.";
            ctrl.x = 5;
            ctrl.y = 110;
            ctrl.cx = 121;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TextAtLeft = true;
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebug_C2011);
            ctrl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_TextDebug_C2011);
            ctrl.OnClick += new __OnClickHandler__(OnClick_TextDebug_C2011);
            return ctrl;
        }

        /// <summary>
        /// First of four radio buttons in one row at y 14, height 8, to the right of the edits.
        /// Each starts where the previous one ends: 136 + 40 = 176 (C2008), 176 + 44 = 220 (C2007),
        /// 220 + 52 = 272 (C2009). Then 272 + 42 = 314, where combobox C2016 starts. Resizing one
        /// button means shifting the x of every control after it in the row.
        /// </summary>
        private IVbsRadioButton Create_TextDebug_IVbsRadioButton_2006()
        {
            var ctrl = FORM.Create_IVbsRadioButton("C2006");
            ctrl.Text = "Langtext";
            ctrl.Tooltip = "Artikelbeschreibung oder Langtext";
            ctrl.x = 136;
            ctrl.y = 14;
            ctrl.cx = 40;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            // SubType is 0 here, 2 for C2008, 1 for C2007 and 3 for C2009. The values are distinct
            // but do not follow screen order, so they cannot be inferred from a button's position.
            ctrl.SubType = 0;
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebug_C2006);
            // Radio buttons wire only a source and OnClick; none of the four has an OnGetEnabled
            // handler.
            ctrl.OnClick += new __OnClickHandler__(OnClick_TextDebug_C2006);
            return ctrl;
        }

        private IVbsRadioButton Create_TextDebug_IVbsRadioButton_2008()
        {
            var ctrl = FORM.Create_IVbsRadioButton("C2008");
            ctrl.Text = "Dimension";
            ctrl.Tooltip = "aufgelöster Artikeldimensionstext";
            ctrl.x = 176;
            ctrl.y = 14;
            ctrl.cx = 44;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.SubType = 2;
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebug_C2008);
            ctrl.OnClick += new __OnClickHandler__(OnClick_TextDebug_C2008);
            return ctrl;
        }

        private IVbsRadioButton Create_TextDebug_IVbsRadioButton_2007()
        {
            var ctrl = FORM.Create_IVbsRadioButton("C2007");
            ctrl.Text = "Rechnungstext";
            ctrl.Tooltip = "Nur für alte Belege benutzen";
            ctrl.x = 220;
            ctrl.y = 14;
            ctrl.cx = 52;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            // C2007 and C2009 have TabStop false, so of the four radio buttons only C2006 and
            // C2008 are tab stops.
            ctrl.TabStop = false;
            ctrl.SubType = 1;
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebug_C2007);
            ctrl.OnClick += new __OnClickHandler__(OnClick_TextDebug_C2007);
            return ctrl;
        }

        private IVbsRadioButton Create_TextDebug_IVbsRadioButton_2009()
        {
            var ctrl = FORM.Create_IVbsRadioButton("C2009");
            ctrl.Text = "nur intern";
            ctrl.Tooltip = "Dieser Text wird niemals gedruckt";
            ctrl.x = 272;
            ctrl.y = 14;
            ctrl.cx = 42;
            ctrl.cy = 8;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = false;
            ctrl.SubType = 3;
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebug_C2009);
            ctrl.OnClick += new __OnClickHandler__(OnClick_TextDebug_C2009);
            return ctrl;
        }

        /// <summary>
        /// Combobox C2016 closes the radio row at x 314 and y 12, two units above the buttons' y of
        /// 14. Unlike C2010, it wires no enabled test and keeps TabStop true.
        /// </summary>
        private IVbsCombobox Create_TextDebug_IVbsCombobox_2016()
        {
            var ctrl = FORM.Create_IVbsCombobox("C2016");
            ctrl.Text = "alle Textarten";
            ctrl.x = 314;
            ctrl.y = 12;
            ctrl.cx = -4;
            ctrl.cy = 100;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebug_C2016);
            ctrl.OnChange += new __OnChangeHandler__(OnChange_TextDebug_C2016);
            return ctrl;
        }

        /// <summary>
        /// Text box C2005 sits at x 132, y 28, under the radio row and right of the edits, which
        /// end at 126. Its cx and cy are -2, as for the subform grids.
        /// </summary>
        private IVbsTextBox Create_TextDebug_IVbsTextBox_2005()
        {
            var ctrl = FORM.Create_IVbsTextBox("C2005");
            ctrl.Text = "Textbox";
            ctrl.x = 132;
            ctrl.y = 28;
            ctrl.cx = -2;
            ctrl.cy = -2;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_TextDebug_C2005);
            // Instead of OnValidate2 or OnChange, it wires focus events, so its handlers run when
            // focus enters and leaves the box.
            ctrl.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_TextDebug_C2005);
            ctrl.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_TextDebug_C2005);
            return ctrl;
        }

        #endregion

        #region SubForm Functions

        /// <summary>
        /// Builds subform KGruppen, which offers only control 2001. When
        /// OnBeforeCreateSubFormControl returns false the subform is returned empty, so callers get
        /// a subform in both cases.
        /// </summary>
        private ICraftsSubForm CreateSubForm_KGruppen()
        {
            var sf = FORM.Create_SubForm("KGruppen");
            // The id passed here is the number 2001, while the grid itself is created under the
            // string id C2001.
            if (OnBeforeCreateSubFormControl(sf, 2001))
            {
                var ctrl = Create_KGruppen_IVbsSubFormGrid_2001();
                sf.AddControl(ctrl);
                // Runs after AddControl, so this hook receives the grid after it has been added to
                // the subform.
                OnAfterCreateSubFormControl(sf, 2001, ctrl);
            }
            return sf;
        }

        /// <summary>
        /// Grid for KGruppen. Its Text holds the INI file path, the subform name and the control
        /// id, each followed by a semicolon. Here the name and id match those given to
        /// Create_SubForm and Create_IVbsSubFormGrid.
        /// </summary>
        private IVbsSubFormGrid Create_KGruppen_IVbsSubFormGrid_2001()
        {
            var ctrl = FORM.Create_IVbsSubFormGrid("C2001");
            ctrl.Text = "..\\VBS\\FM004000.INI;KGruppen;C2001;";
            ctrl.x = 2;
            ctrl.y = 2;
            ctrl.cx = -2;
            ctrl.cy = -2;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            // Uses table TMPKGSUMMEN with key 0 and a key filter length of 24. For comparison,
            // Historie uses key 0 with length 35, and UStNachw and Gewinn use key 1 with length 1.
            ctrl.TableName = "TMPKGSUMMEN";
            ctrl.CurrentKey = 0;
            ctrl.KeyFilterLen = 24;
            ctrl.InvertOrder = false;
            // Every grid in this file shares OnDesignGridLayout for its design event; the
            // remaining handlers belong to each grid.
            ctrl.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            ctrl.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_KGruppen_C2001);
            ctrl.OnInsert += new __OnInsertHandler__(OnInsert_KGruppen_C2001);
            ctrl.OnDelete += new __OnDeleteHandler__(OnDelete_KGruppen_C2001);
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_KGruppen_C2001);
            ctrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_KGruppen_C2001);
            // OnProperties is wired for the KGruppen and Historie grids only, not for UStNachw or
            // Gewinn.
            ctrl.OnProperties += new __OnPropertiesHandler__(OnProperties_KGruppen_C2001);
            // OnAfterInit is called last, after the table, the key settings and all handlers are
            // in place. Any property set or subscription moved below this line would take effect
            // only after that call.
            ctrl.OnAfterInit();
            return ctrl;
        }

        /// <summary>
        /// Builds subform UStNachw the same way as KGruppen, with the same veto and after hooks
        /// around control 2001.
        /// </summary>
        private ICraftsSubForm CreateSubForm_UStNachw()
        {
            var sf = FORM.Create_SubForm("UStNachw");
            if (OnBeforeCreateSubFormControl(sf, 2001))
            {
                var ctrl = Create_UStNachw_IVbsSubFormGrid_2001();
                sf.AddControl(ctrl);
                OnAfterCreateSubFormControl(sf, 2001, ctrl);
            }
            return sf;
        }

        /// <summary>
        /// Grid for UStNachw; its Text names UStNachw in the same INI file as the other grids.
        /// </summary>
        private IVbsSubFormGrid Create_UStNachw_IVbsSubFormGrid_2001()
        {
            var ctrl = FORM.Create_IVbsSubFormGrid("C2001");
            ctrl.Text = "..\\VBS\\FM004000.INI;UStNachw;C2001;";
            ctrl.x = 2;
            ctrl.y = 2;
            ctrl.cx = -2;
            ctrl.cy = -2;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            // UStNachw and Gewinn use the same table, BELPOSDISPLAY, with identical key settings
            // (CurrentKey 1, KeyFilterLen 1). They differ only in their Text and handlers.
            ctrl.TableName = "BELPOSDISPLAY";
            ctrl.CurrentKey = 1;
            ctrl.KeyFilterLen = 1;
            ctrl.InvertOrder = false;
            ctrl.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            ctrl.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_UStNachw_C2001);
            ctrl.OnInsert += new __OnInsertHandler__(OnInsert_UStNachw_C2001);
            ctrl.OnDelete += new __OnDeleteHandler__(OnDelete_UStNachw_C2001);
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_UStNachw_C2001);
            ctrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_UStNachw_C2001);
            ctrl.OnAfterInit();
            return ctrl;
        }

        /// <summary>
        /// Builds subform Gewinn with the same create, veto, add and report sequence.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Gewinn()
        {
            var sf = FORM.Create_SubForm("Gewinn");
            if (OnBeforeCreateSubFormControl(sf, 2001))
            {
                var ctrl = Create_Gewinn_IVbsSubFormGrid_2001();
                sf.AddControl(ctrl);
                OnAfterCreateSubFormControl(sf, 2001, ctrl);
            }
            return sf;
        }

        /// <summary>
        /// Grid for Gewinn, configured like the UStNachw grid except that its Text and handlers
        /// name Gewinn.
        /// </summary>
        private IVbsSubFormGrid Create_Gewinn_IVbsSubFormGrid_2001()
        {
            var ctrl = FORM.Create_IVbsSubFormGrid("C2001");
            ctrl.Text = "..\\VBS\\FM004000.INI;Gewinn;C2001;";
            ctrl.x = 2;
            ctrl.y = 2;
            ctrl.cx = -2;
            ctrl.cy = -2;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TableName = "BELPOSDISPLAY";
            ctrl.CurrentKey = 1;
            ctrl.KeyFilterLen = 1;
            ctrl.InvertOrder = false;
            ctrl.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            ctrl.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Gewinn_C2001);
            ctrl.OnInsert += new __OnInsertHandler__(OnInsert_Gewinn_C2001);
            ctrl.OnDelete += new __OnDeleteHandler__(OnDelete_Gewinn_C2001);
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_Gewinn_C2001);
            ctrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Gewinn_C2001);
            ctrl.OnAfterInit();
            return ctrl;
        }

        /// <summary>
        /// Builds subform Historie with the same create, veto, add and report sequence.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Historie()
        {
            var sf = FORM.Create_SubForm("Historie");
            if (OnBeforeCreateSubFormControl(sf, 2001))
            {
                var ctrl = Create_Historie_IVbsSubFormGrid_2001();
                sf.AddControl(ctrl);
                OnAfterCreateSubFormControl(sf, 2001, ctrl);
            }
            return sf;
        }

        /// <summary>
        /// Grid for Historie, on table TMPHISTORIE with key 0.
        /// </summary>
        private IVbsSubFormGrid Create_Historie_IVbsSubFormGrid_2001()
        {
            var ctrl = FORM.Create_IVbsSubFormGrid("C2001");
            ctrl.Text = "..\\VBS\\FM004000.INI;Historie;C2001;";
            ctrl.x = 2;
            ctrl.y = 2;
            ctrl.cx = -2;
            ctrl.cy = -2;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TableName = "TMPHISTORIE";
            ctrl.CurrentKey = 0;
            // At 35, this is the longest key filter length of the grids in this file.
            ctrl.KeyFilterLen = 35;
            ctrl.InvertOrder = false;
            ctrl.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            ctrl.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Historie_C2001);
            ctrl.OnInsert += new __OnInsertHandler__(OnInsert_Historie_C2001);
            ctrl.OnDelete += new __OnDeleteHandler__(OnDelete_Historie_C2001);
            ctrl.OnGetSource += new __OnGetSourceHandler__(Source_Historie_C2001);
            ctrl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Historie_C2001);
            ctrl.OnProperties += new __OnPropertiesHandler__(OnProperties_Historie_C2001);
            ctrl.OnAfterInit();
            return ctrl;
        }

        /// <summary>
        /// Builds subform KGrpSchema with the same hook sequence around control 2001.
        /// </summary>
        private ICraftsSubForm CreateSubForm_KGrpSchema()
        {
            var sf = FORM.Create_SubForm("KGrpSchema");
            if (OnBeforeCreateSubFormControl(sf, 2001))
            {
                // The grid comes from Create_KGrpSchema_IVbsSubFormGrid_2001 and is added only
                // when the veto hook above allows it.
                var ctrl = Create_KGrpSchema_IVbsSubFormGrid_2001();
                sf.AddControl(ctrl);
                OnAfterCreateSubFormControl(sf, 2001, ctrl);
            }
            return sf;
        }

        #endregion
    }
}
