/*
 * Builds two tabbed sub-forms, Page1002 and Page1003, for this partial form module by asking the
 * base FORM for a sub-form and then for each groupbox, label and edit control. Each CreateSubForm
 * method asks the hooks OnBeforeCreateSubFormControl and OnAfterCreateSubFormControl about every
 * control id, and calls one Create_ factory per control only when the before-hook agrees. The
 * factories fix text, position, size and visibility. For edits, they also attach the OnGetSource,
 * OnValidate2 and, in one case, OnGetEnabled handlers that tie the control to the module's data.
 * The layout uses a shared grid: labels sit at x 8 and edits at x 70, with rows 14 units apart.
 */
namespace dalririo.translated
{
    public partial class fm000103_code : craftsBase.Modules.CVbsFormModule, Ifm000103_code
    {
        /// <summary>
        /// Assembles the Page1002 sub-form by running one guarded create-add-notify step per
        /// control id and returning the filled sub-form. The ids are visited in a fixed sequence:
        /// the groupbox first, then the labels in row order from top to bottom, then the edits in
        /// row order.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1002()
        {
            // The sub-form is created before any control, because every hook call and every
            // AddControl below needs it as the target.
            craftsBase.Interfaces.ICraftsSubForm theResult = base.FORM.Create_SubForm("Page1002");

            // When OnBeforeCreateSubFormControl returns false for an id, the factory is not
            // called, nothing is added for that id, and the after-hook is skipped, so one control
            // can be suppressed without affecting the rest.
            if( OnBeforeCreateSubFormControl( theResult, 1001 ) )
            {
                craftsBase.Interfaces.IVbsGroupbox C1001 = Create_Page1002_IVbsGroupbox_1001();
                theResult.AddControl(C1001);
                // The after-hook runs only once the control has been added, so it receives a
                // control that already belongs to theResult and can adjust it in place.
                OnAfterCreateSubFormControl(theResult, 1001, C1001);
            }

            if( OnBeforeCreateSubFormControl( theResult, 1002 ) )
            {
                craftsBase.Interfaces.IVbsStatic C1002 = Create_Page1002_IVbsStatic_1002();
                theResult.AddControl(C1002);
                OnAfterCreateSubFormControl(theResult, 1002, C1002);
            }

            if( OnBeforeCreateSubFormControl( theResult, 1003 ) )
            {
                craftsBase.Interfaces.IVbsStatic C1003 = Create_Page1002_IVbsStatic_1003();
                theResult.AddControl(C1003);
                OnAfterCreateSubFormControl(theResult, 1003, C1003);
            }

            if( OnBeforeCreateSubFormControl( theResult, 1004 ) )
            {
                craftsBase.Interfaces.IVbsStatic C1004 = Create_Page1002_IVbsStatic_1004();
                theResult.AddControl(C1004);
                OnAfterCreateSubFormControl(theResult, 1004, C1004);
            }

            if( OnBeforeCreateSubFormControl( theResult, 1006 ) )
            {
                craftsBase.Interfaces.IVbsStatic C1006 = Create_Page1002_IVbsStatic_1006();
                theResult.AddControl(C1006);
                OnAfterCreateSubFormControl(theResult, 1006, C1006);
            }

            if( OnBeforeCreateSubFormControl( theResult, 1007 ) )
            {
                craftsBase.Interfaces.IVbsStatic C1007 = Create_Page1002_IVbsStatic_1007();
                theResult.AddControl(C1007);
                OnAfterCreateSubFormControl(theResult, 1007, C1007);
            }

            // Id 1005 comes after 1006 and 1007 because the calls follow screen rows, not ids:
            // 1006 sits at y 58, 1007 at y 72 and 1005 at y 86, the lowest label on this page.
            if( OnBeforeCreateSubFormControl( theResult, 1005 ) )
            {
                craftsBase.Interfaces.IVbsStatic C1005 = Create_Page1002_IVbsStatic_1005();
                theResult.AddControl(C1005);
                OnAfterCreateSubFormControl(theResult, 1005, C1005);
            }

            // Each edit pairs with the label on its row, offset 2 units upward: 2002 at y 28 with
            // 1003 at y 30, 2003 at 42 with 1004 at 44, 2004 at 56 with 1006 at 58, 2005 at 70
            // with 1007 at 72, and 2007 at 84 with 1005 at 86.
            if( OnBeforeCreateSubFormControl( theResult, 2002 ) )
            {
                craftsBase.Interfaces.IVbsEdit C2002 = Create_Page1002_IVbsEdit_2002();
                theResult.AddControl(C2002);
                OnAfterCreateSubFormControl(theResult, 2002, C2002);
            }

            if( OnBeforeCreateSubFormControl( theResult, 2003 ) )
            {
                craftsBase.Interfaces.IVbsEdit C2003 = Create_Page1002_IVbsEdit_2003();
                theResult.AddControl(C2003);
                OnAfterCreateSubFormControl(theResult, 2003, C2003);
            }

            if( OnBeforeCreateSubFormControl( theResult, 2004 ) )
            {
                craftsBase.Interfaces.IVbsEdit C2004 = Create_Page1002_IVbsEdit_2004();
                theResult.AddControl(C2004);
                OnAfterCreateSubFormControl(theResult, 2004, C2004);
            }

            if( OnBeforeCreateSubFormControl( theResult, 2005 ) )
            {
                craftsBase.Interfaces.IVbsEdit C2005 = Create_Page1002_IVbsEdit_2005();
                theResult.AddControl(C2005);
                OnAfterCreateSubFormControl(theResult, 2005, C2005);
            }

            if( OnBeforeCreateSubFormControl( theResult, 2007 ) )
            {
                craftsBase.Interfaces.IVbsEdit C2007 = Create_Page1002_IVbsEdit_2007();
                theResult.AddControl(C2007);
                OnAfterCreateSubFormControl(theResult, 2007, C2007);
            }

            // The sub-form is returned even if every before-hook declined, in which case it holds
            // no controls.
            return theResult;
        }

        /// <summary>
        /// Creates the frame for Page1002, placed at x 2, y 2. Its name "C1001" is also used by the
        /// Page1003 groupbox, so control names repeat across the two sub-forms and are distinct
        /// only within one sub-form.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1002_IVbsGroupbox_1001()
        {
            craftsBase.Interfaces.IVbsGroupbox theResult = base.FORM.Create_IVbsGroupbox("C1001");

            theResult.Text = "Eigenschaften für alle Anschriften";
            theResult.x = 2;
            theResult.y = 2;
            // Unlike the positive sizes given to labels and edits, cx and cy are both -2 here, the
            // same pair used by the Page1003 groupbox.
            theResult.cx = -2;
            theResult.cy = -2;
            theResult.Visible = true;
            theResult.Enabled = true;

            return theResult;
        }

        /// <summary>
        /// Creates the label for the top row at y 16, the row that lies just above the first edit
        /// on this page.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1002()
        {
            craftsBase.Interfaces.IVbsStatic theResult = base.FORM.Create_IVbsStatic("C1002");

            theResult.Text = "6111: Elster StNr";
            // All labels share x 8 and width 60, so they end at x 68, leaving a 2-unit gap before
            // the edits that start at x 70.
            theResult.x = 8;
            theResult.y = 16;
            theResult.cx = 60;
            theResult.cy = 8;
            // This is the only label in these sub-forms that is created hidden. No edit on
            // Page1002 occupies its row, because the first edit starts at y 28.
            theResult.Visible = false;
            theResult.Enabled = true;
            // Every label sets InputType to Static, which marks it as a display-only control,
            // unlike the edits.
            theResult.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return theResult;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1003()
        {
            craftsBase.Interfaces.IVbsStatic theResult = base.FORM.Create_IVbsStatic("C1003");

            // Rows advance by 14 units, so this second label sits at 16 + 14 = 30, and later
            // labels land at 44, 58, 72 and 86.
            theResult.Text = "6110: Steuernummer";
            theResult.x = 8;
            theResult.y = 30;
            theResult.cx = 60;
            theResult.cy = 8;
            theResult.Visible = true;
            theResult.Enabled = true;
            theResult.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return theResult;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1004()
        {
            craftsBase.Interfaces.IVbsStatic theResult = base.FORM.Create_IVbsStatic("C1004");

            // Third row, at y 44, which lines up with edit 2003 at y 42.
            theResult.Text = "6151: Finanzamt";
            theResult.x = 8;
            theResult.y = 44;
            theResult.cx = 60;
            theResult.cy = 8;
            theResult.Visible = true;
            theResult.Enabled = true;
            theResult.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return theResult;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1006()
        {
            craftsBase.Interfaces.IVbsStatic theResult = base.FORM.Create_IVbsStatic("C1006");

            // Fourth row, at y 58, label for edit 2004. The text carries only a number and a
            // colon, with no words after it.
            theResult.Text = "6152:";
            theResult.x = 8;
            theResult.y = 58;
            theResult.cx = 60;
            theResult.cy = 8;
            theResult.Visible = true;
            theResult.Enabled = true;
            theResult.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return theResult;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1007()
        {
            craftsBase.Interfaces.IVbsStatic theResult = base.FORM.Create_IVbsStatic("C1007");

            // Fifth row, at y 72, label for edit 2005.
            theResult.Text = "6163:";
            theResult.x = 8;
            theResult.y = 72;
            theResult.cx = 60;
            theResult.cy = 8;
            theResult.Visible = true;
            theResult.Enabled = true;
            theResult.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return theResult;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1005()
        {
            craftsBase.Interfaces.IVbsStatic theResult = base.FORM.Create_IVbsStatic("C1005");

            // Sixth and last label row on Page1002, at y 86, paired with edit 2007 at y 84.
            theResult.Text = "USt. Ident Nr.";
            theResult.x = 8;
            theResult.y = 86;
            theResult.cx = 60;
            theResult.cy = 8;
            theResult.Visible = true;
            theResult.Enabled = true;
            theResult.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return theResult;
        }

        /// <summary>
        /// Creates the edit on the second row. Setting Text here gives the control its starting
        /// string; the OnGetSource handler attached below supplies the control's source.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1002_IVbsEdit_2002()
        {
            craftsBase.Interfaces.IVbsEdit theResult = base.FORM.Create_IVbsEdit("C2002");

            theResult.Text = "Steuernummer";
            // Edits are 12 units high, against the labels' 8. Starting 2 units higher centres the
            // label inside the edit: the label spans 30 to 38, and the edit spans 28 to 40.
            theResult.x = 70;
            theResult.y = 28;
            theResult.cx = 70;
            theResult.cy = 12;
            theResult.Visible = true;
            theResult.Enabled = true;
            // TabStop true lets keyboard focus reach this edit; every Page1002 edit sets it.
            theResult.TabStop = true;
            // Input is capped at 40 characters.
            theResult.TextLimit = 40;
            // Handlers are subscribed after the properties are set, so neither is attached yet
            // when Text is assigned above.
            theResult.OnGetSource += Source_Page1002_C2002;
            theResult.OnValidate2 += OnValidate_Page1002_C2002;

            return theResult;
        }

        /// <summary>
        /// This is the only edit in this file that leaves TextLimit at whatever Create_IVbsEdit
        /// provides. Its width is 100, against 70 for 2002.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1002_IVbsEdit_2003()
        {
            craftsBase.Interfaces.IVbsEdit theResult = base.FORM.Create_IVbsEdit("C2003");

            theResult.Text = "FA 1";
            theResult.x = 70;
            theResult.y = 42;
            theResult.cx = 100;
            theResult.cy = 12;
            theResult.Visible = true;
            theResult.Enabled = true;
            theResult.TabStop = true;
            theResult.OnGetSource += Source_Page1002_C2003;
            theResult.OnValidate2 += OnValidate_Page1002_C2003;

            return theResult;
        }

        /// <summary>
        /// Row at y 56 beside label 1006, width 100, with a 50-character limit.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1002_IVbsEdit_2004()
        {
            craftsBase.Interfaces.IVbsEdit theResult = base.FORM.Create_IVbsEdit("C2004");

            theResult.Text = "FA 2";
            theResult.x = 70;
            theResult.y = 56;
            theResult.cx = 100;
            theResult.cy = 12;
            theResult.Visible = true;
            theResult.Enabled = true;
            theResult.TabStop = true;
            theResult.TextLimit = 50;
            theResult.OnGetSource += Source_Page1002_C2004;
            theResult.OnValidate2 += OnValidate_Page1002_C2004;

            return theResult;
        }

        /// <summary>
        /// Row at y 70 beside label 1007, with the same 100 width and 50-character limit as 2004.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1002_IVbsEdit_2005()
        {
            craftsBase.Interfaces.IVbsEdit theResult = base.FORM.Create_IVbsEdit("C2005");

            theResult.Text = "FA 3";
            theResult.x = 70;
            theResult.y = 70;
            theResult.cx = 100;
            theResult.cy = 12;
            theResult.Visible = true;
            theResult.Enabled = true;
            theResult.TabStop = true;
            theResult.TextLimit = 50;
            theResult.OnGetSource += Source_Page1002_C2005;
            theResult.OnValidate2 += OnValidate_Page1002_C2005;

            return theResult;
        }

        /// <summary>
        /// Bottom edit of Page1002, at y 84, beside label 1005. It uses the narrower width of 70
        /// and the smallest limit, 30 characters.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1002_IVbsEdit_2007()
        {
            craftsBase.Interfaces.IVbsEdit theResult = base.FORM.Create_IVbsEdit("C2007");

            theResult.Text = "Ust Ident";
            theResult.x = 70;
            theResult.y = 84;
            theResult.cx = 70;
            theResult.cy = 12;
            theResult.Visible = true;
            theResult.Enabled = true;
            theResult.TabStop = true;
            theResult.TextLimit = 30;
            theResult.OnGetSource += Source_Page1002_C2007;
            theResult.OnValidate2 += OnValidate_Page1002_C2007;

            return theResult;
        }

        /// <summary>
        /// Assembles Page1003 with the same guarded create-add-notify sequence as Page1002,
        /// visiting one groupbox, seven labels and seven edits, 2001 to 2007. Each before-hook call
        /// receives this page's sub-form, so the same id, such as 1001, can be accepted on one page
        /// and declined on the other.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1003()
        {
            craftsBase.Interfaces.ICraftsSubForm theResult = base.FORM.Create_SubForm("Page1003");

            if( OnBeforeCreateSubFormControl( theResult, 1001 ) )
            {
                craftsBase.Interfaces.IVbsGroupbox C1001 = Create_Page1003_IVbsGroupbox_1001();
                theResult.AddControl(C1001);
                OnAfterCreateSubFormControl(theResult, 1001, C1001);
            }

            if( OnBeforeCreateSubFormControl( theResult, 1002 ) )
            {
                craftsBase.Interfaces.IVbsStatic C1002 = Create_Page1003_IVbsStatic_1002();
                theResult.AddControl(C1002);
                OnAfterCreateSubFormControl(theResult, 1002, C1002);
            }

            if( OnBeforeCreateSubFormControl( theResult, 1003 ) )
            {
                craftsBase.Interfaces.IVbsStatic C1003 = Create_Page1003_IVbsStatic_1003();
                theResult.AddControl(C1003);
                OnAfterCreateSubFormControl(theResult, 1003, C1003);
            }

            // Labels 1006 and 1008 come before 1004, 1005 and 1007 because the order follows y
            // positions: 44, 58, 72, 86 and 100.
            if( OnBeforeCreateSubFormControl( theResult, 1006 ) )
            {
                craftsBase.Interfaces.IVbsStatic C1006 = Create_Page1003_IVbsStatic_1006();
                theResult.AddControl(C1006);
                OnAfterCreateSubFormControl(theResult, 1006, C1006);
            }

            if( OnBeforeCreateSubFormControl( theResult, 1008 ) )
            {
                craftsBase.Interfaces.IVbsStatic C1008 = Create_Page1003_IVbsStatic_1008();
                theResult.AddControl(C1008);
                OnAfterCreateSubFormControl(theResult, 1008, C1008);
            }

            if( OnBeforeCreateSubFormControl( theResult, 1004 ) )
            {
                craftsBase.Interfaces.IVbsStatic C1004 = Create_Page1003_IVbsStatic_1004();
                theResult.AddControl(C1004);
                OnAfterCreateSubFormControl(theResult, 1004, C1004);
            }

            if( OnBeforeCreateSubFormControl( theResult, 1005 ) )
            {
                craftsBase.Interfaces.IVbsStatic C1005 = Create_Page1003_IVbsStatic_1005();
                theResult.AddControl(C1005);
                OnAfterCreateSubFormControl(theResult, 1005, C1005);
            }

            if( OnBeforeCreateSubFormControl( theResult, 1007 ) )
            {
                craftsBase.Interfaces.IVbsStatic C1007 = Create_Page1003_IVbsStatic_1007();
                theResult.AddControl(C1007);
                OnAfterCreateSubFormControl(theResult, 1007, C1007);
            }

            // Edit 2001 sits on the top row next to label 1002, at y 14 against y 16, the row that
            // stays empty of edits on Page1002.
            if( OnBeforeCreateSubFormControl( theResult, 2001 ) )
            {
                craftsBase.Interfaces.IVbsEdit C2001 = Create_Page1003_IVbsEdit_2001();
                theResult.AddControl(C2001);
                OnAfterCreateSubFormControl(theResult, 2001, C2001);
            }

            if( OnBeforeCreateSubFormControl( theResult, 2002 ) )
            {
                craftsBase.Interfaces.IVbsEdit C2002 = Create_Page1003_IVbsEdit_2002();
                theResult.AddControl(C2002);
                OnAfterCreateSubFormControl(theResult, 2002, C2002);
            }

            if( OnBeforeCreateSubFormControl( theResult, 2003 ) )
            {
                craftsBase.Interfaces.IVbsEdit C2003 = Create_Page1003_IVbsEdit_2003();
                theResult.AddControl(C2003);
                OnAfterCreateSubFormControl(theResult, 2003, C2003);
            }

            if( OnBeforeCreateSubFormControl( theResult, 2004 ) )
            {
                craftsBase.Interfaces.IVbsEdit C2004 = Create_Page1003_IVbsEdit_2004();
                theResult.AddControl(C2004);
                OnAfterCreateSubFormControl(theResult, 2004, C2004);
            }

            if( OnBeforeCreateSubFormControl( theResult, 2005 ) )
            {
                craftsBase.Interfaces.IVbsEdit C2005 = Create_Page1003_IVbsEdit_2005();
                theResult.AddControl(C2005);
                OnAfterCreateSubFormControl(theResult, 2005, C2005);
            }

            if( OnBeforeCreateSubFormControl( theResult, 2006 ) )
            {
                craftsBase.Interfaces.IVbsEdit C2006 = Create_Page1003_IVbsEdit_2006();
                theResult.AddControl(C2006);
                OnAfterCreateSubFormControl(theResult, 2006, C2006);
            }

            if( OnBeforeCreateSubFormControl( theResult, 2007 ) )
            {
                craftsBase.Interfaces.IVbsEdit C2007 = Create_Page1003_IVbsEdit_2007();
                theResult.AddControl(C2007);
                OnAfterCreateSubFormControl(theResult, 2007, C2007);
            }

            // Returns the sub-form with whichever controls the before-hook allowed.
            return theResult;
        }

        /// <summary>
        /// Same frame geometry as the Page1002 groupbox; only the caption differs.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1003_IVbsGroupbox_1001()
        {
            craftsBase.Interfaces.IVbsGroupbox theResult = base.FORM.Create_IVbsGroupbox("C1001");

            theResult.Text = "weitere Adressdaten";
            theResult.x = 2;
            theResult.y = 2;
            theResult.cx = -2;
            theResult.cy = -2;
            theResult.Visible = true;
            theResult.Enabled = true;

            return theResult;
        }

        /// <summary>
        /// Unlike the Page1002 label with the same id, this one is visible, because this page has
        /// an edit, 2001, on the top row.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1003_IVbsStatic_1002()
        {
            craftsBase.Interfaces.IVbsStatic theResult = base.FORM.Create_IVbsStatic("C1002");

            theResult.Text = "5351 Google Maps";
            theResult.x = 8;
            theResult.y = 16;
            theResult.cx = 60;
            theResult.cy = 8;
            theResult.Visible = true;
            theResult.Enabled = true;
            theResult.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return theResult;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Page1003_IVbsStatic_1003()
        {
            craftsBase.Interfaces.IVbsStatic theResult = base.FORM.Create_IVbsStatic("C1003");

            // Second row at y 30.
            theResult.Text = "7110: E-Mail";
            theResult.x = 8;
            theResult.y = 30;
            theResult.cx = 60;
            theResult.cy = 8;
            theResult.Visible = true;
            theResult.Enabled = true;
            theResult.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return theResult;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Page1003_IVbsStatic_1006()
        {
            craftsBase.Interfaces.IVbsStatic theResult = base.FORM.Create_IVbsStatic("C1006");

            // Third row at y 44.
            theResult.Text = "7022: Homepage";
            theResult.x = 8;
            theResult.y = 44;
            theResult.cx = 60;
            theResult.cy = 8;
            theResult.Visible = true;
            theResult.Enabled = true;
            theResult.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return theResult;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Page1003_IVbsStatic_1008()
        {
            craftsBase.Interfaces.IVbsStatic theResult = base.FORM.Create_IVbsStatic("C1008");

            // Fourth row at y 58, placed between 1006 and 1004 on screen.
            theResult.Text = "7021: Logodatei";
            theResult.x = 8;
            theResult.y = 58;
            theResult.cx = 60;
            theResult.cy = 8;
            theResult.Visible = true;
            theResult.Enabled = true;
            theResult.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return theResult;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Page1003_IVbsStatic_1004()
        {
            craftsBase.Interfaces.IVbsStatic theResult = base.FORM.Create_IVbsStatic("C1004");

            // Fifth row at y 72.
            theResult.Text = "5215: Geschäftsführer";
            theResult.x = 8;
            theResult.y = 72;
            theResult.cx = 60;
            theResult.cy = 8;
            theResult.Visible = true;
            theResult.Enabled = true;
            theResult.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return theResult;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Page1003_IVbsStatic_1005()
        {
            craftsBase.Interfaces.IVbsStatic theResult = base.FORM.Create_IVbsStatic("C1005");

            // Sixth row at y 86.
            theResult.Text = "5216: Register Nr.";
            theResult.x = 8;
            theResult.y = 86;
            theResult.cx = 60;
            theResult.cy = 8;
            theResult.Visible = true;
            theResult.Enabled = true;
            theResult.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return theResult;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Page1003_IVbsStatic_1007()
        {
            craftsBase.Interfaces.IVbsStatic theResult = base.FORM.Create_IVbsStatic("C1007");

            // Seventh row: 16 + 6 × 14 = 100, one row lower than anything on Page1002.
            theResult.Text = "5217: Behörde";
            theResult.x = 8;
            theResult.y = 100;
            theResult.cx = 60;
            theResult.cy = 8;
            theResult.Visible = true;
            theResult.Enabled = true;
            theResult.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return theResult;
        }

        /// <summary>
        /// Builds the edit for the top row of Page1003. It differs from every other edit in this
        /// file: it skips the tab order, sets a background colour, and gets its enabled state from
        /// a handler.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1003_IVbsEdit_2001()
        {
            craftsBase.Interfaces.IVbsEdit theResult = base.FORM.Create_IVbsEdit("C2001");

            theResult.Text = "RoutenStart";
            theResult.x = 70;
            theResult.y = 14;
            // Width is -8 rather than a positive size, the only edit here given a negative cx.
            theResult.cx = -8;
            theResult.cy = 12;
            theResult.Visible = true;
            theResult.Enabled = true;
            // This is the only edit in this file with TabStop false, so tabbing does not stop on
            // it.
            theResult.TabStop = false;
            // At 128 characters, this is the largest text limit among the edits in this file.
            theResult.TextLimit = 128;
            theResult.BackColor = 14869204; // &HE2E2D4
            theResult.OnGetSource += Source_Page1003_C2001;
            // Besides Enabled = true above, this is the only edit that subscribes to OnGetEnabled,
            // with Enable_Page1003_C2001 as the handler.
            theResult.OnGetEnabled += Enable_Page1003_C2001;
            theResult.OnValidate2 += OnValidate_Page1003_C2001;

            return theResult;
        }
    }
}
