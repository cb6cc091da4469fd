/*
 * Builds the controls for pages 1007 to 1012 of this form module. Each Create_ method asks FORM
 * for a control under a "C" id, sets its text, position, size, visibility, enabled state and tab
 * stop, attaches handlers defined elsewhere in the class, and returns it. The CreateSubForm_
 * methods create a named subform. For each control id they ask OnBeforeCreateSubFormControl
 * whether to build it, then add the built control and pass it to OnAfterCreateSubFormControl. Grid
 * factories also set a table name, a key index and a filter length, and call OnAfterInit once all
 * handlers are attached.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm000068_code : CVbsFormModule, Ifm000068_code
    {

        /// <summary>
        /// Label for the text number row. Its x of -150 plus cx of 40 gives -110, two units before
        /// the edits at x -108, and its y of 30 sits next to the TextNr edit at y 28. If the edits
        /// move, this label needs adjusting too. InputType Static marks it as display-only.
        /// </summary>
        private IVbsStatic Create_Page1007_IVbsStatic_1003()
        {
            IVbsStatic p_IVbsStatic = FORM.Create_IVbsStatic("C1003");
            p_IVbsStatic.Text = "Text Nr.";
            p_IVbsStatic.x = -150;
            p_IVbsStatic.y = 30;
            p_IVbsStatic.cx = 40;
            p_IVbsStatic.cy = 8;
            p_IVbsStatic.Visible = true;
            p_IVbsStatic.Enabled = true;
            p_IVbsStatic.InputType = craftsInputType.Static;
            return p_IVbsStatic;
        }
        /// <summary>
        /// Article number field. Its value comes from Source_Page1007_C2001 and is checked by
        /// OnValidate_Page1007_C2001. Its x of -108 plus cx of 100 ends at -8.
        /// </summary>
        private IVbsEdit Create_Page1007_IVbsEdit_2001()
        {
            IVbsEdit p_IVbsEdit = FORM.Create_IVbsEdit("C2001");
            p_IVbsEdit.Text = "ArtNr";
            p_IVbsEdit.x = -108;
            p_IVbsEdit.y = 14;
            p_IVbsEdit.cx = 100;
            p_IVbsEdit.cy = 12;
            p_IVbsEdit.Visible = true;
            p_IVbsEdit.Enabled = true;

            // With TabStop false, keyboard tab navigation passes over this field, unlike the
            // TextNr edit below it. It also gets a fixed BackColor that no other control in this
            // file sets.
            p_IVbsEdit.TabStop = false;
            p_IVbsEdit.BackColor = 12632256;
            p_IVbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Page1007_C2001);
            p_IVbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1007_C2001);
            return p_IVbsEdit;
        }
        /// <summary>
        /// Text number field. Enabled is set to true here, but Enable_Page1007_C2002 is also
        /// attached, so at run time its enabled state can come from that handler. Its cx of 86 is
        /// 14 less than the ArtNr field's width. The edit's x of -108 plus cx of 86 gives -22,
        /// leaving room for the 12-wide search button at x -20 on the same y of 28.
        /// </summary>
        private IVbsEdit Create_Page1007_IVbsEdit_2002()
        {
            IVbsEdit p_IVbsEdit = FORM.Create_IVbsEdit("C2002");
            p_IVbsEdit.Text = "TextNr";
            p_IVbsEdit.x = -108;
            p_IVbsEdit.y = 28;
            p_IVbsEdit.cx = 86;
            p_IVbsEdit.cy = 12;
            p_IVbsEdit.Visible = true;
            p_IVbsEdit.Enabled = true;
            p_IVbsEdit.TabStop = true;

            p_IVbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Page1007_C2002);
            p_IVbsEdit.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1007_C2002);
            p_IVbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1007_C2002);
            return p_IVbsEdit;
        }
        /// <summary>
        /// Search button placed beside the TextNr edit. For this control Text holds a relative icon
        /// file path rather than a caption, so the visible wording lives only in Tooltip. Clicks go
        /// to OnClick_Page1007_C2006.
        /// </summary>
        private IVbsIconButton Create_Page1007_IVbsIconButton_2006()
        {
            IVbsIconButton p_IVbsIconButton = FORM.Create_IVbsIconButton("C2006");
            p_IVbsIconButton.Text = "..\\icons\\32search.ico";
            p_IVbsIconButton.Tooltip = "Textnummer suchen";
            p_IVbsIconButton.x = -20;
            p_IVbsIconButton.y = 28;
            p_IVbsIconButton.cx = 12;
            p_IVbsIconButton.cy = 12;
            p_IVbsIconButton.Visible = true;
            p_IVbsIconButton.Enabled = true;
            p_IVbsIconButton.TabStop = true;

            p_IVbsIconButton.OnClick += new __OnClickHandler__(OnClick_Page1007_C2006);
            return p_IVbsIconButton;
        }
        /// <summary>
        /// Long text box. It starts at x 2, y 2, and its width and height are given as negative
        /// values (-160, -2), which are passed to FORM unchanged. TextLimit caps the content at
        /// 32000 characters and TextWidth is set to 42. Focus entry and exit are routed to the
        /// OnSetFocus and OnKillFocus handlers, alongside the value source.
        /// </summary>
        private IVbsTextBox Create_Page1007_IVbsTextBox_2004()
        {
            IVbsTextBox p_IVbsTextBox = FORM.Create_IVbsTextBox("C2004");
            p_IVbsTextBox.Text = "Langtext";
            p_IVbsTextBox.x = 2;
            p_IVbsTextBox.y = 2;
            p_IVbsTextBox.cx = -160;
            p_IVbsTextBox.cy = -2;
            p_IVbsTextBox.Visible = true;
            p_IVbsTextBox.Enabled = true;
            p_IVbsTextBox.TabStop = true;

            p_IVbsTextBox.TextLimit = 32000;
            p_IVbsTextBox.TextWidth = 42;
            p_IVbsTextBox.OnGetSource += new __OnGetSourceHandler__(Source_Page1007_C2004);
            p_IVbsTextBox.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Page1007_C2004);
            p_IVbsTextBox.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Page1007_C2004);
            return p_IVbsTextBox;
        }
        /// <summary>
        /// Second long text box with the same limits and the same focus wiring as C2004. It is
        /// created with Visible false, and nothing in this method makes it visible. Its enabled
        /// state can also be supplied by Enable_Page1007_C2005.
        /// </summary>
        private IVbsTextBox Create_Page1007_IVbsTextBox_2005()
        {
            IVbsTextBox p_IVbsTextBox = FORM.Create_IVbsTextBox("C2005");
            p_IVbsTextBox.Text = "LangtextR";
            p_IVbsTextBox.x = 192;
            p_IVbsTextBox.y = 32;
            p_IVbsTextBox.cx = -2;
            p_IVbsTextBox.cy = -2;
            // Only this control and none of the other Page1007 controls starts hidden.
            p_IVbsTextBox.Visible = false;
            p_IVbsTextBox.Enabled = true;
            p_IVbsTextBox.TabStop = true;

            p_IVbsTextBox.TextLimit = 32000;
            p_IVbsTextBox.TextWidth = 42;
            p_IVbsTextBox.OnGetSource += new __OnGetSourceHandler__(Source_Page1007_C2005);
            p_IVbsTextBox.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1007_C2005);
            p_IVbsTextBox.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Page1007_C2005);
            p_IVbsTextBox.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Page1007_C2005);
            return p_IVbsTextBox;
        }
        /// <summary>
        /// Checkbox whose caption offers showing a different invoice form. It sits at y -26, ten
        /// units above the C2003 checkbox at y -16; both share x -150, cx -8 and height 8. Its
        /// checked state comes from Source_Page1007_C2007 and clicks go to OnClick_Page1007_C2007.
        /// </summary>
        private IVbsCheckbox Create_Page1007_IVbsCheckbox_2007()
        {
            IVbsCheckbox p_IVbsCheckbox = FORM.Create_IVbsCheckbox("C2007");
            p_IVbsCheckbox.Text = "Abweichende Rechnungsform anzeigen";
            p_IVbsCheckbox.x = -150;
            p_IVbsCheckbox.y = -26;
            p_IVbsCheckbox.cx = -8;
            p_IVbsCheckbox.cy = 8;
            p_IVbsCheckbox.Visible = true;
            p_IVbsCheckbox.Enabled = true;
            p_IVbsCheckbox.TabStop = true;
            p_IVbsCheckbox.OnGetSource += new __OnGetSourceHandler__(Source_Page1007_C2007);
            p_IVbsCheckbox.OnClick += new __OnClickHandler__(OnClick_Page1007_C2007);
            return p_IVbsCheckbox;
        }
        /// <summary>
        /// Checkbox restricting use to this article. Unlike C2007, it also has an OnGetEnabled
        /// handler, so it can be disabled at run time while the other checkbox stays available.
        /// </summary>
        private IVbsCheckbox Create_Page1007_IVbsCheckbox_2003()
        {
            IVbsCheckbox p_IVbsCheckbox = FORM.Create_IVbsCheckbox("C2003");
            p_IVbsCheckbox.Text = "Nur für diesen Artikel verwenden";
            p_IVbsCheckbox.x = -150;
            p_IVbsCheckbox.y = -16;
            p_IVbsCheckbox.cx = -8;
            p_IVbsCheckbox.cy = 8;
            p_IVbsCheckbox.Visible = true;
            p_IVbsCheckbox.Enabled = true;
            p_IVbsCheckbox.TabStop = true;
            p_IVbsCheckbox.OnGetSource += new __OnGetSourceHandler__(Source_Page1007_C2003);
            p_IVbsCheckbox.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1007_C2003);
            p_IVbsCheckbox.OnClick += new __OnClickHandler__(OnClick_Page1007_C2003);
            return p_IVbsCheckbox;
        }


        /// <summary>
        /// Builds the Page1008 subform from a text box and a grid. The order of the blocks fixes
        /// the order of AddControl calls, so the text box is added before the grid even though its
        /// id is higher. If OnBeforeCreateSubFormControl returns false for an id, that control is
        /// neither built nor added, and OnAfterCreateSubFormControl is not called for it. The
        /// subform is returned either way, even if both controls were skipped.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1008()
        {
            ICraftsSubForm SubForm = FORM.Create_SubForm("Page1008");


            if (OnBeforeCreateSubFormControl(SubForm, 2002))
            {
                IVbsTextBox p_IVbsTextBox = Create_Page1008_IVbsTextBox_2002();
                SubForm.AddControl(p_IVbsTextBox);
                OnAfterCreateSubFormControl(SubForm, 2002, p_IVbsTextBox);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2001))
            {
                IVbsSubFormGrid p_IVbsSubFormGrid = Create_Page1008_IVbsSubFormGrid_2001();
                SubForm.AddControl(p_IVbsSubFormGrid);
                OnAfterCreateSubFormControl(SubForm, 2001, p_IVbsSubFormGrid);
            }
            return SubForm;
        }
        /// <summary>
        /// Read-only style text box filled by Source_Page1008_C2002. It has no focus or validation
        /// handlers and is skipped by tab navigation. Its cx of -216 sits next to the grid's x of
        /// -214, a difference of 2, so changing one of these values needs the other changed to
        /// match.
        /// </summary>
        private IVbsTextBox Create_Page1008_IVbsTextBox_2002()
        {
            IVbsTextBox p_IVbsTextBox = FORM.Create_IVbsTextBox("C2002");
            p_IVbsTextBox.Text = "Textbox";
            p_IVbsTextBox.x = 2;
            p_IVbsTextBox.y = 2;
            p_IVbsTextBox.cx = -216;
            p_IVbsTextBox.cy = -2;
            p_IVbsTextBox.Visible = true;
            p_IVbsTextBox.Enabled = true;
            p_IVbsTextBox.TabStop = false;

            p_IVbsTextBox.TextLimit = 32000;
            // TextWidth here is 55, wider than the 42 used by the Page1007 text boxes.
            p_IVbsTextBox.TextWidth = 55;
            p_IVbsTextBox.OnGetSource += new __OnGetSourceHandler__(Source_Page1008_C2002);
            return p_IVbsTextBox;
        }
        /// <summary>
        /// Grid over table DIMENSIONSTEXTE. Its Text is a semicolon-separated string naming an INI
        /// file path, the page name and the control id, ending with an empty field. This grid has
        /// the fullest handler set in the file: insert, delete, column change, value source, focus
        /// in and out, and validation.
        /// </summary>
        private IVbsSubFormGrid Create_Page1008_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid p_IVbsSubFormGrid = FORM.Create_IVbsSubFormGrid("C2001");
            p_IVbsSubFormGrid.Text = "..\\VBS\\FM000068.INI;Page1008;C2001;";
            p_IVbsSubFormGrid.x = -214;
            p_IVbsSubFormGrid.y = 2;
            p_IVbsSubFormGrid.cx = -2;
            p_IVbsSubFormGrid.cy = -2;
            p_IVbsSubFormGrid.Visible = true;
            p_IVbsSubFormGrid.Enabled = true;
            p_IVbsSubFormGrid.TabStop = true;

            p_IVbsSubFormGrid.TableName = "DIMENSIONSTEXTE";
            // CurrentKey 0 selects the first key index. KeyFilterLen 20 is the filter length the
            // grid is given for that key.
            p_IVbsSubFormGrid.CurrentKey = 0;
            p_IVbsSubFormGrid.KeyFilterLen = 20;
            p_IVbsSubFormGrid.InvertOrder = false;
            // OnDesignGridLayout is shared by all three grids in this file, so changes to it
            // affect Page1008, Page1009 and Page1010 together.
            p_IVbsSubFormGrid.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            p_IVbsSubFormGrid.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Page1008_C2001);
            p_IVbsSubFormGrid.OnInsert += new __OnInsertHandler__(OnInsert_Page1008_C2001);
            p_IVbsSubFormGrid.OnDelete += new __OnDeleteHandler__(OnDelete_Page1008_C2001);
            p_IVbsSubFormGrid.OnColumnChange += new __OnColumnChangeHandler__(OnColumnChange_Page1008_C2001);
            p_IVbsSubFormGrid.OnGetSource += new __OnGetSourceHandler__(Source_Page1008_C2001);
            p_IVbsSubFormGrid.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Page1008_C2001);
            p_IVbsSubFormGrid.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Page1008_C2001);
            p_IVbsSubFormGrid.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1008_C2001);

            // OnAfterInit is called only after every property and handler has been set. Moving it
            // earlier would run it before the handlers below it are attached.
            p_IVbsSubFormGrid.OnAfterInit();
            return p_IVbsSubFormGrid;
        }
        /// <summary>
        /// Builds the Page1009 subform around one grid, with the same veto and after-create hooks
        /// as Page1008. If id 2001 is vetoed, an empty subform is returned.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1009()
        {
            ICraftsSubForm SubForm = FORM.Create_SubForm("Page1009");


            if (OnBeforeCreateSubFormControl(SubForm, 2001))
            {
                IVbsSubFormGrid p_IVbsSubFormGrid = Create_Page1009_IVbsSubFormGrid_2001();
                SubForm.AddControl(p_IVbsSubFormGrid);
                OnAfterCreateSubFormControl(SubForm, 2001, p_IVbsSubFormGrid);
            }
            return SubForm;
        }
        /// <summary>
        /// Grid over table BELEGPOSITIONEN, filling the subform from x 2, y 2 with cx and cy of -2.
        /// It uses key index 11 with a filter length of 20. Compared with the Page1008 grid, it has
        /// no column change, focus or validation handlers, and it adds a click handler instead.
        /// </summary>
        private IVbsSubFormGrid Create_Page1009_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid p_IVbsSubFormGrid = FORM.Create_IVbsSubFormGrid("C2001");
            p_IVbsSubFormGrid.Text = "..\\VBS\\FM000068.INI;Page1009;C2001;";
            p_IVbsSubFormGrid.x = 2;
            p_IVbsSubFormGrid.y = 2;
            p_IVbsSubFormGrid.cx = -2;
            p_IVbsSubFormGrid.cy = -2;
            p_IVbsSubFormGrid.Visible = true;
            p_IVbsSubFormGrid.Enabled = true;
            p_IVbsSubFormGrid.TabStop = true;

            p_IVbsSubFormGrid.TableName = "BELEGPOSITIONEN";
            p_IVbsSubFormGrid.CurrentKey = 11;
            p_IVbsSubFormGrid.KeyFilterLen = 20;
            p_IVbsSubFormGrid.InvertOrder = false;
            p_IVbsSubFormGrid.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            p_IVbsSubFormGrid.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Page1009_C2001);

            p_IVbsSubFormGrid.OnInsert += new __OnInsertHandler__(OnInsert_Page1009_C2001);
            p_IVbsSubFormGrid.OnDelete += new __OnDeleteHandler__(OnDelete_Page1009_C2001);



            p_IVbsSubFormGrid.OnGetSource += new __OnGetSourceHandler__(Source_Page1009_C2001);
            // The click handler is attached through the __OnDblClickHandler__ delegate type. A
            // handler swapped in here must match that signature.
            p_IVbsSubFormGrid.OnClick += new __OnDblClickHandler__(OnClick_Page1009_C2001);

            p_IVbsSubFormGrid.OnAfterInit();
            return p_IVbsSubFormGrid;
        }
        /// <summary>
        /// Builds the Page1010 subform around one grid, following the same pattern as Page1009.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1010()
        {
            ICraftsSubForm SubForm = FORM.Create_SubForm("Page1010");


            if (OnBeforeCreateSubFormControl(SubForm, 2001))
            {
                IVbsSubFormGrid p_IVbsSubFormGrid = Create_Page1010_IVbsSubFormGrid_2001();
                SubForm.AddControl(p_IVbsSubFormGrid);
                OnAfterCreateSubFormControl(SubForm, 2001, p_IVbsSubFormGrid);
            }
            return SubForm;
        }
        /// <summary>
        /// Grid over table STAMMPOSITIONEN, using key index 4 and a shorter filter length of 14,
        /// against 20 for the other two grids. Otherwise its layout and handler set match the
        /// Page1009 grid.
        /// </summary>
        private IVbsSubFormGrid Create_Page1010_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid p_IVbsSubFormGrid = FORM.Create_IVbsSubFormGrid("C2001");
            p_IVbsSubFormGrid.Text = "..\\VBS\\FM000068.INI;Page1010;C2001;";
            p_IVbsSubFormGrid.x = 2;
            p_IVbsSubFormGrid.y = 2;
            p_IVbsSubFormGrid.cx = -2;
            p_IVbsSubFormGrid.cy = -2;
            p_IVbsSubFormGrid.Visible = true;
            p_IVbsSubFormGrid.Enabled = true;
            p_IVbsSubFormGrid.TabStop = true;

            p_IVbsSubFormGrid.TableName = "STAMMPOSITIONEN";
            p_IVbsSubFormGrid.CurrentKey = 4;
            p_IVbsSubFormGrid.KeyFilterLen = 14;
            p_IVbsSubFormGrid.InvertOrder = false;
            p_IVbsSubFormGrid.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            p_IVbsSubFormGrid.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Page1010_C2001);

            p_IVbsSubFormGrid.OnInsert += new __OnInsertHandler__(OnInsert_Page1010_C2001);
            p_IVbsSubFormGrid.OnDelete += new __OnDeleteHandler__(OnDelete_Page1010_C2001);



            p_IVbsSubFormGrid.OnGetSource += new __OnGetSourceHandler__(Source_Page1010_C2001);
            p_IVbsSubFormGrid.OnClick += new __OnDblClickHandler__(OnClick_Page1010_C2001);

            p_IVbsSubFormGrid.OnAfterInit();
            return p_IVbsSubFormGrid;
        }
        /// <summary>
        /// Builds the Page1012 subform from sixteen candidate controls, each passing through the
        /// before and after hooks. The blocks are ordered by layout rather than by id: the first
        /// group box, then its four labels, then the second group box and its labels, then the
        /// edits, buttons and checkbox. Each group box is added before the labels placed inside it.
        /// A vetoed id only drops that one control, and the remaining blocks still run.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1012()
        {
            ICraftsSubForm SubForm = FORM.Create_SubForm("Page1012");


            if (OnBeforeCreateSubFormControl(SubForm, 1006))
            {
                IVbsGroupbox p_IVbsGroupbox = Create_Page1012_IVbsGroupbox_1006();
                SubForm.AddControl(p_IVbsGroupbox);
                OnAfterCreateSubFormControl(SubForm, 1006, p_IVbsGroupbox);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1005))
            {
                IVbsStatic p_IVbsStatic = Create_Page1012_IVbsStatic_1005();
                SubForm.AddControl(p_IVbsStatic);
                OnAfterCreateSubFormControl(SubForm, 1005, p_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1002))
            {
                IVbsStatic p_IVbsStatic = Create_Page1012_IVbsStatic_1002();
                SubForm.AddControl(p_IVbsStatic);
                OnAfterCreateSubFormControl(SubForm, 1002, p_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1003))
            {
                IVbsStatic p_IVbsStatic = Create_Page1012_IVbsStatic_1003();
                SubForm.AddControl(p_IVbsStatic);
                OnAfterCreateSubFormControl(SubForm, 1003, p_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1008))
            {
                IVbsStatic p_IVbsStatic = Create_Page1012_IVbsStatic_1008();
                SubForm.AddControl(p_IVbsStatic);
                OnAfterCreateSubFormControl(SubForm, 1008, p_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1007))
            {
                IVbsGroupbox p_IVbsGroupbox = Create_Page1012_IVbsGroupbox_1007();
                SubForm.AddControl(p_IVbsGroupbox);
                OnAfterCreateSubFormControl(SubForm, 1007, p_IVbsGroupbox);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1001))
            {
                IVbsStatic p_IVbsStatic = Create_Page1012_IVbsStatic_1001();
                SubForm.AddControl(p_IVbsStatic);
                OnAfterCreateSubFormControl(SubForm, 1001, p_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1004))
            {
                IVbsStatic p_IVbsStatic = Create_Page1012_IVbsStatic_1004();
                SubForm.AddControl(p_IVbsStatic);
                OnAfterCreateSubFormControl(SubForm, 1004, p_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2005))
            {
                IVbsEdit p_IVbsEdit = Create_Page1012_IVbsEdit_2005();
                SubForm.AddControl(p_IVbsEdit);
                OnAfterCreateSubFormControl(SubForm, 2005, p_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2006))
            {
                IVbsIconButton p_IVbsIconButton = Create_Page1012_IVbsIconButton_2006();
                SubForm.AddControl(p_IVbsIconButton);
                OnAfterCreateSubFormControl(SubForm, 2006, p_IVbsIconButton);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2002))
            {
                IVbsEdit p_IVbsEdit = Create_Page1012_IVbsEdit_2002();
                SubForm.AddControl(p_IVbsEdit);
                OnAfterCreateSubFormControl(SubForm, 2002, p_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2001))
            {
                IVbsCheckbox p_IVbsCheckbox = Create_Page1012_IVbsCheckbox_2001();
                SubForm.AddControl(p_IVbsCheckbox);
                OnAfterCreateSubFormControl(SubForm, 2001, p_IVbsCheckbox);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2007))
            {
                IVbsEdit p_IVbsEdit = Create_Page1012_IVbsEdit_2007();
                SubForm.AddControl(p_IVbsEdit);
                OnAfterCreateSubFormControl(SubForm, 2007, p_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2008))
            {
                IVbsIconButton p_IVbsIconButton = Create_Page1012_IVbsIconButton_2008();
                SubForm.AddControl(p_IVbsIconButton);
                OnAfterCreateSubFormControl(SubForm, 2008, p_IVbsIconButton);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2003))
            {
                IVbsEdit p_IVbsEdit = Create_Page1012_IVbsEdit_2003();
                SubForm.AddControl(p_IVbsEdit);
                OnAfterCreateSubFormControl(SubForm, 2003, p_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2004))
            {
                IVbsEdit p_IVbsEdit = Create_Page1012_IVbsEdit_2004();
                SubForm.AddControl(p_IVbsEdit);
                OnAfterCreateSubFormControl(SubForm, 2004, p_IVbsEdit);
            }
            return SubForm;
        }
        /// <summary>
        /// Left group box for procurement data. Its x of 2 plus cx of 166 gives 168, two units
        /// before the right group box at x 170. Its cy of -2 matches the right box.
        /// </summary>
        private IVbsGroupbox Create_Page1012_IVbsGroupbox_1006()
        {
            IVbsGroupbox p_IVbsGroupbox = FORM.Create_IVbsGroupbox("C1006");
            p_IVbsGroupbox.Text = "Beschaffung";
            p_IVbsGroupbox.x = 2;
            p_IVbsGroupbox.y = 2;
            p_IVbsGroupbox.cx = 166;
            p_IVbsGroupbox.cy = -2;
            p_IVbsGroupbox.Visible = true;
            p_IVbsGroupbox.Enabled = true;
            return p_IVbsGroupbox;
        }
        /// <summary>
        /// First label of the left group. The labels in this group sit at x 8 and step down by 14
        /// units per row: y 16, 30, 44 and 58. This one is the supplier label at y 16.
        /// </summary>
        private IVbsStatic Create_Page1012_IVbsStatic_1005()
        {
            IVbsStatic p_IVbsStatic = FORM.Create_IVbsStatic("C1005");
            p_IVbsStatic.Text = "Lieferant";
            p_IVbsStatic.x = 8;
            p_IVbsStatic.y = 16;
            p_IVbsStatic.cx = 50;
            p_IVbsStatic.cy = 8;
            p_IVbsStatic.Visible = true;
            p_IVbsStatic.Enabled = true;
            p_IVbsStatic.InputType = craftsInputType.Static;
            return p_IVbsStatic;
        }
        /// <summary>
        /// Catalogue page label, second row, at y 30.
        /// </summary>
        private IVbsStatic Create_Page1012_IVbsStatic_1002()
        {
            IVbsStatic p_IVbsStatic = FORM.Create_IVbsStatic("C1002");
            p_IVbsStatic.Text = "Katalogseite";
            p_IVbsStatic.x = 8;
            p_IVbsStatic.y = 30;
            p_IVbsStatic.cx = 50;
            p_IVbsStatic.cy = 8;
            p_IVbsStatic.Visible = true;
            p_IVbsStatic.Enabled = true;
            p_IVbsStatic.InputType = craftsInputType.Static;
            return p_IVbsStatic;
        }
        /// <summary>
        /// External service label, third row, at y 44.
        /// </summary>
        private IVbsStatic Create_Page1012_IVbsStatic_1003()
        {
            IVbsStatic p_IVbsStatic = FORM.Create_IVbsStatic("C1003");
            p_IVbsStatic.Text = "Fremdleistung";
            p_IVbsStatic.x = 8;
            p_IVbsStatic.y = 44;
            p_IVbsStatic.cx = 50;
            p_IVbsStatic.cy = 8;
            p_IVbsStatic.Visible = true;
            p_IVbsStatic.Enabled = true;
            p_IVbsStatic.InputType = craftsInputType.Static;
            return p_IVbsStatic;
        }
        /// <summary>
        /// Stock article label, fourth row, at y 58.
        /// </summary>
        private IVbsStatic Create_Page1012_IVbsStatic_1008()
        {
            IVbsStatic p_IVbsStatic = FORM.Create_IVbsStatic("C1008");
            p_IVbsStatic.Text = "Lagerartikel";
            p_IVbsStatic.x = 8;
            p_IVbsStatic.y = 58;
            p_IVbsStatic.cx = 50;
            p_IVbsStatic.cy = 8;
            p_IVbsStatic.Visible = true;
            p_IVbsStatic.Enabled = true;
            p_IVbsStatic.InputType = craftsInputType.Static;
            return p_IVbsStatic;
        }
        /// <summary>
        /// Right group box for effort data. It starts at x 170, just after the left box, and takes
        /// cx and cy of -2 for the rest of the area.
        /// </summary>
        private IVbsGroupbox Create_Page1012_IVbsGroupbox_1007()
        {
            IVbsGroupbox p_IVbsGroupbox = FORM.Create_IVbsGroupbox("C1007");
            p_IVbsGroupbox.Text = "Aufwand";
            p_IVbsGroupbox.x = 170;
            p_IVbsGroupbox.y = 2;
            p_IVbsGroupbox.cx = -2;
            p_IVbsGroupbox.cy = -2;
            p_IVbsGroupbox.Visible = true;
            p_IVbsGroupbox.Enabled = true;
            return p_IVbsGroupbox;
        }
        /// <summary>
        /// Effort factor label at x 178, which is the right box's x of 170 plus the same 8-unit
        /// offset used by the left group's labels at x 8. Its y of 16 matches the first row of the
        /// left group.
        /// </summary>
        private IVbsStatic Create_Page1012_IVbsStatic_1001()
        {
            IVbsStatic p_IVbsStatic = FORM.Create_IVbsStatic("C1001");
            p_IVbsStatic.Text = "Aufwandsfaktor";
            p_IVbsStatic.x = 178;
            p_IVbsStatic.y = 16;
            p_IVbsStatic.cx = 50;
            p_IVbsStatic.cy = 8;
            p_IVbsStatic.Visible = true;
            p_IVbsStatic.Enabled = true;
            p_IVbsStatic.InputType = craftsInputType.Static;
            return p_IVbsStatic;
        }


    }
}
