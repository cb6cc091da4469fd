/*
 * Builds the controls of the Position layout and the ZwiSu subform for this form module. Each
 * Create_ method asks FORM for a control by its "C" id and sets its text, position and size,
 * visibility, enabled state and tab stop. Where a control needs them, the method also subscribes
 * the module's source, enable, validate, click, properties or focus handlers, then returns the
 * control. The Position factories only build and return controls; attaching them is up to the
 * caller. CreateSubForm_ZwiSu instead adds each control it builds to a new subform, between a
 * before-hook that can veto the control and an after-hook that receives it.
 */
namespace dalririo.translated
{
    using craftsBase.Interfaces;
    using craftsBase.Modules;

    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Builds the read-only caption for the position total. It starts at x 4 and is 64 wide, so
        /// it ends at x 68, where the column of edits begins. Its y of 117 falls inside the 114 to
        /// 123 band of the C2014 edit, so the two share a row.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Position_IVbsStatic_1006()
        {
            var oControl = FORM.Create_IVbsStatic("C1006");
            oControl.Text = "Positionsgesamtpreis. . . . . . . . . . . . . . . . . . . . . .";
            oControl.x = 4;
            oControl.y = 117;
            oControl.cx = 64;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            // Marks the control as static, unlike the edits below, which take input and have
            // handlers attached.
            oControl.InputType = craftsInputType.Static;

            return oControl;
        }

        /// <summary>
        /// Builds the first edit of the column. Every edit in this column uses x 68, width 48 and
        /// height 9, and each row starts 11 below the last (4, 15, 26 … 114), which leaves a 2-unit
        /// gap.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Position_IVbsEdit_2001()
        {
            var oControl = FORM.Create_IVbsEdit("C2001");
            oControl.Text = "Pos Nr";
            oControl.x = 68;
            oControl.y = 4;
            oControl.cx = 48;
            oControl.cy = 9;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;

            // Each call subscribes these handlers to the control FORM returned for that call, so
            // each call needs its own FORM control to avoid stacking handlers.
            oControl.OnGetSource += Source_Position_C2001;
            oControl.OnGetEnabled += Enable_Position_C2001;
            oControl.OnValidate2 += OnValidate_Position_C2001;

            return oControl;
        }

        /// <summary>
        /// Builds a narrow edit beside C2001. Its x of 118 is 2 past C2001's right edge (68 + 48 =
        /// 116).
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Position_IVbsEdit_2013()
        {
            var oControl = FORM.Create_IVbsEdit("C2013");
            oControl.Text = "Nachtrag";
            oControl.x = 118;
            oControl.y = 4;
            oControl.cx = 24;
            oControl.cy = 9;
            oControl.Visible = true;
            oControl.Enabled = true;
            // This edit, C2005 and C2014 all skip the tab stop and share the same BackColor, so
            // keyboard navigation passes over all three.
            oControl.TabStop = false;
            // Caps the entry at 2 characters.
            oControl.TextLimit = 2;
            oControl.BackColor = 14869204;

            // Although it is out of the tab order, it still gets source, enable and validate
            // handlers like the tab-stop edits.
            oControl.OnGetSource += Source_Position_C2013;
            oControl.OnGetEnabled += Enable_Position_C2013;
            oControl.OnValidate2 += OnValidate_Position_C2013;

            return oControl;
        }

        /// <summary>
        /// Builds the edit that has the search button C2003 on its right.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Position_IVbsEdit_2002()
        {
            var oControl = FORM.Create_IVbsEdit("C2002");
            oControl.Text = "Art.Nr";
            oControl.x = 68;
            oControl.y = 15;
            oControl.cx = 48;
            oControl.cy = 9;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;

            oControl.OnGetSource += Source_Position_C2002;
            oControl.OnGetEnabled += Enable_Position_C2002;
            oControl.OnValidate2 += OnValidate_Position_C2002;
            // Only this edit and C2006 subscribe OnProperties, and they are the two edits that
            // have an icon button beside them.
            oControl.OnProperties += OnProperties_Position_C2002;

            return oControl;
        }

        /// <summary>
        /// Builds the icon button for C2002. Its Text holds a relative path to the icon file rather
        /// than a caption.
        /// </summary>
        private craftsBase.Interfaces.IVbsIconButton Create_Position_IVbsIconButton_2003()
        {
            var oControl = FORM.Create_IVbsIconButton("C2003");
            oControl.Text = @"..\icons\32search.ico";
            oControl.x = 118;
            // The button is 12 tall at y 14, so it spans 14 to 26 and encloses the 15 to 24 band
            // of the edit beside it.
            oControl.y = 14;
            oControl.cx = 12;
            oControl.cy = 12;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = false;

            // Buttons have no source or validate handler. Only their enabled state and click are
            // handled here.
            oControl.OnGetEnabled += Enable_Position_C2003;
            oControl.OnClick += OnClick_Position_C2003;

            return oControl;
        }

        /// <summary>
        /// Builds a numeric edit with 3 decimals, one more than the other numeric edits in the
        /// column.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Position_IVbsEdit_2004()
        {
            var oControl = FORM.Create_IVbsEdit("C2004");
            oControl.Text = "Menge";
            oControl.x = 68;
            oControl.y = 26;
            oControl.cx = 48;
            oControl.cy = 9;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            // Caps the text at 12 characters. Decimals is a separate setting, so changing one does
            // not adjust the other.
            oControl.TextLimit = 12;
            oControl.Decimals = 3;

            oControl.OnGetSource += Source_Position_C2004;
            oControl.OnGetEnabled += Enable_Position_C2004;
            oControl.OnValidate2 += OnValidate_Position_C2004;

            return oControl;
        }

        /// <summary>
        /// Builds an edit that is out of the tab order and limited to 4 characters with 2 decimals.
        /// It shares its BackColor with C2013 and C2014.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Position_IVbsEdit_2005()
        {
            var oControl = FORM.Create_IVbsEdit("C2005");
            oControl.Text = "Aufwand";
            oControl.x = 68;
            oControl.y = 37;
            oControl.cx = 48;
            oControl.cy = 9;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = false;
            oControl.TextLimit = 4;
            oControl.Decimals = 2;
            oControl.BackColor = 14869204;

            oControl.OnGetSource += Source_Position_C2005;
            oControl.OnGetEnabled += Enable_Position_C2005;
            oControl.OnValidate2 += OnValidate_Position_C2005;

            return oControl;
        }

        /// <summary>
        /// Builds the edit at y 48, paired with the search button C2007.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Position_IVbsEdit_2006()
        {
            var oControl = FORM.Create_IVbsEdit("C2006");
            oControl.Text = "Einheit";
            oControl.x = 68;
            oControl.y = 48;
            oControl.cx = 48;
            oControl.cy = 9;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;

            oControl.OnGetSource += Source_Position_C2006;
            oControl.OnGetEnabled += Enable_Position_C2006;
            oControl.OnValidate2 += OnValidate_Position_C2006;
            // Like C2002, this edit also subscribes OnProperties next to its source, enable and
            // validate handlers.
            oControl.OnProperties += OnProperties_Position_C2006;

            return oControl;
        }

        /// <summary>
        /// Builds the second search button. Its y of 47 and height of 12 span 47 to 59, which
        /// encloses C2006's 48 to 57 band, just as C2003 does for C2002.
        /// </summary>
        private craftsBase.Interfaces.IVbsIconButton Create_Position_IVbsIconButton_2007()
        {
            var oControl = FORM.Create_IVbsIconButton("C2007");
            oControl.Text = @"..\icons\32search.ico";
            oControl.x = 118;
            oControl.y = 47;
            oControl.cx = 12;
            oControl.cy = 12;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = false;

            oControl.OnGetEnabled += Enable_Position_C2007;
            oControl.OnClick += OnClick_Position_C2007;

            return oControl;
        }

        /// <summary>
        /// Builds a numeric edit that takes a tab stop, with a 14-character limit and 2 decimals.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Position_IVbsEdit_2009()
        {
            var oControl = FORM.Create_IVbsEdit("C2009");
            oControl.Text = "EkMat";
            oControl.x = 68;
            oControl.y = 59;
            oControl.cx = 48;
            oControl.cy = 9;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.TextLimit = 14;
            oControl.Decimals = 2;

            oControl.OnGetSource += Source_Position_C2009;
            oControl.OnGetEnabled += Enable_Position_C2009;
            oControl.OnValidate2 += OnValidate_Position_C2009;

            return oControl;
        }

        /// <summary>
        /// Builds a numeric edit at y 70 with a 10-character limit and 2 decimals.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Position_IVbsEdit_2010()
        {
            var oControl = FORM.Create_IVbsEdit("C2010");
            oControl.Text = "Minuten";
            oControl.x = 68;
            oControl.y = 70;
            oControl.cx = 48;
            oControl.cy = 9;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.TextLimit = 10;
            oControl.Decimals = 2;

            oControl.OnGetSource += Source_Position_C2010;
            oControl.OnGetEnabled += Enable_Position_C2010;
            oControl.OnValidate2 += OnValidate_Position_C2010;

            return oControl;
        }

        /// <summary>
        /// Builds the edit at y 81. It comes after C2010 in position, even though its id number is
        /// lower.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Position_IVbsEdit_2008()
        {
            var oControl = FORM.Create_IVbsEdit("C2008");
            oControl.Text = "EP";
            oControl.x = 68;
            oControl.y = 81;
            oControl.cx = 48;
            oControl.cy = 9;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.TextLimit = 14;
            oControl.Decimals = 2;

            oControl.OnGetSource += Source_Position_C2008;
            oControl.OnGetEnabled += Enable_Position_C2008;
            oControl.OnValidate2 += OnValidate_Position_C2008;

            return oControl;
        }

        /// <summary>
        /// Builds a numeric edit with a 6-character limit and 2 decimals, at y 92.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Position_IVbsEdit_2011()
        {
            var oControl = FORM.Create_IVbsEdit("C2011");
            oControl.Text = "Rab v.H.";
            oControl.x = 68;
            oControl.y = 92;
            oControl.cx = 48;
            oControl.cy = 9;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.TextLimit = 6;
            oControl.Decimals = 2;

            oControl.OnGetSource += Source_Position_C2011;
            oControl.OnGetEnabled += Enable_Position_C2011;
            oControl.OnValidate2 += OnValidate_Position_C2011;

            return oControl;
        }

        /// <summary>
        /// Builds the edit at y 103, directly above C2014, with a 14-character limit and 2
        /// decimals.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Position_IVbsEdit_2012()
        {
            var oControl = FORM.Create_IVbsEdit("C2012");
            oControl.Text = "Rabatt";
            oControl.x = 68;
            oControl.y = 103;
            oControl.cx = 48;
            oControl.cy = 9;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;
            oControl.TextLimit = 14;
            oControl.Decimals = 2;

            oControl.OnGetSource += Source_Position_C2012;
            oControl.OnGetEnabled += Enable_Position_C2012;
            oControl.OnValidate2 += OnValidate_Position_C2012;

            return oControl;
        }

        /// <summary>
        /// Builds the last edit of the column, at y 114. Like C2005 and C2013, it is out of the tab
        /// order and shares their BackColor.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Position_IVbsEdit_2014()
        {
            var oControl = FORM.Create_IVbsEdit("C2014");
            oControl.Text = "Preis";
            oControl.x = 68;
            oControl.y = 114;
            oControl.cx = 48;
            oControl.cy = 9;
            oControl.Visible = true;
            oControl.Enabled = true;
            // Because TabStop is false, the keyboard path does not reach this edit, though its
            // validate handler is still attached.
            oControl.TabStop = false;
            oControl.TextLimit = 14;
            oControl.Decimals = 2;
            oControl.BackColor = 14869204;

            oControl.OnGetSource += Source_Position_C2014;
            oControl.OnGetEnabled += Enable_Position_C2014;
            oControl.OnValidate2 += OnValidate_Position_C2014;

            return oControl;
        }

        /// <summary>
        /// Builds the text box to the right of the column, at x 161. Both size values are -2, the
        /// same value the groupboxes C1001 and C1005 use for one of their dimensions.
        /// </summary>
        private craftsBase.Interfaces.IVbsTextBox Create_Position_IVbsTextBox_2015()
        {
            var oControl = FORM.Create_IVbsTextBox("C2015");
            oControl.Text = "Textbox";
            oControl.x = 161;
            oControl.y = 4;
            oControl.cx = -2;
            oControl.cy = -2;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.TabStop = true;

            // This is the only control in this group with focus handlers in place of enable and
            // validate handlers.
            oControl.OnGetSource += Source_Position_C2015;
            oControl.OnSetFocus += OnSetFocus_Position_C2015;
            oControl.OnKillFocus += OnKillFocus_Position_C2015;

            return oControl;
        }

        /// <summary>
        /// Creates the ZwiSu subform and fills it one id at a time. For each id,
        /// OnBeforeCreateSubFormControl decides whether the control is built. When it returns true,
        /// the control is created, added with AddControl, and then passed with its id to
        /// OnAfterCreateSubFormControl. When it returns false, that id is skipped and the loop
        /// moves to the next block.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_ZwiSu()
        {
            var oSubform = FORM.Create_SubForm("ZwiSu");
            // The same id goes to both hooks, so any override that keys on ids sees matching
            // pairs.
            if (OnBeforeCreateSubFormControl(oSubform, 1001))
            {
                var oControl = Create_ZwiSu_IVbsGroupbox_1001();
                // Adding comes before the after-hook, so the hook receives a control that already
                // belongs to the subform.
                oSubform.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubform, 1001, oControl);
            }
            // The two groupboxes and two statics come first, followed by the single unnamed
            // groupbox.
            if (OnBeforeCreateSubFormControl(oSubform, 1002))
            {
                var oControl = Create_ZwiSu_IVbsGroupbox_1002();
                oSubform.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubform, 1002, oControl);
            }
            if (OnBeforeCreateSubFormControl(oSubform, 1003))
            {
                var oControl = Create_ZwiSu_IVbsStatic_1003();
                oSubform.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubform, 1003, oControl);
            }
            if (OnBeforeCreateSubFormControl(oSubform, 1004))
            {
                var oControl = Create_ZwiSu_IVbsStatic_1004();
                oSubform.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubform, 1004, oControl);
            }
            if (OnBeforeCreateSubFormControl(oSubform, 1005))
            {
                var oControl = Create_ZwiSu_IVbsGroupbox_1005();
                oSubform.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubform, 1005, oControl);
            }
            // From here the input controls go in as 2001, 2003, 2005, 2007, then 2002, 2004, 2006,
            // 2008, then 2011, 2009, 2010, 2012. Moving these blocks changes the order in which
            // the subform receives its controls.
            if (OnBeforeCreateSubFormControl(oSubform, 2001))
            {
                var oControl = Create_ZwiSu_IVbsCheckbox_2001();
                oSubform.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubform, 2001, oControl);
            }
            if (OnBeforeCreateSubFormControl(oSubform, 2003))
            {
                var oControl = Create_ZwiSu_IVbsEdit_2003();
                oSubform.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubform, 2003, oControl);
            }
            if (OnBeforeCreateSubFormControl(oSubform, 2005))
            {
                var oControl = Create_ZwiSu_IVbsEdit_2005();
                oSubform.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubform, 2005, oControl);
            }
            if (OnBeforeCreateSubFormControl(oSubform, 2007))
            {
                var oControl = Create_ZwiSu_IVbsEdit_2007();
                oSubform.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubform, 2007, oControl);
            }
            if (OnBeforeCreateSubFormControl(oSubform, 2002))
            {
                var oControl = Create_ZwiSu_IVbsCheckbox_2002();
                oSubform.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubform, 2002, oControl);
            }
            if (OnBeforeCreateSubFormControl(oSubform, 2004))
            {
                var oControl = Create_ZwiSu_IVbsEdit_2004();
                oSubform.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubform, 2004, oControl);
            }
            if (OnBeforeCreateSubFormControl(oSubform, 2006))
            {
                var oControl = Create_ZwiSu_IVbsEdit_2006();
                oSubform.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubform, 2006, oControl);
            }
            if (OnBeforeCreateSubFormControl(oSubform, 2008))
            {
                var oControl = Create_ZwiSu_IVbsEdit_2008();
                oSubform.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubform, 2008, oControl);
            }
            // Here 2011 is added before 2009 and 2010, so this part of the sequence is not in id
            // order either.
            if (OnBeforeCreateSubFormControl(oSubform, 2011))
            {
                var oControl = Create_ZwiSu_IVbsCheckbox_2011();
                oSubform.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubform, 2011, oControl);
            }
            if (OnBeforeCreateSubFormControl(oSubform, 2009))
            {
                var oControl = Create_ZwiSu_IVbsCheckbox_2009();
                oSubform.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubform, 2009, oControl);
            }
            if (OnBeforeCreateSubFormControl(oSubform, 2010))
            {
                var oControl = Create_ZwiSu_IVbsCheckbox_2010();
                oSubform.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubform, 2010, oControl);
            }
            // The text box is the last control added.
            if (OnBeforeCreateSubFormControl(oSubform, 2012))
            {
                var oControl = Create_ZwiSu_IVbsTextBox_2012();
                oSubform.AddControl(oControl);
                OnAfterCreateSubFormControl(oSubform, 2012, oControl);
            }

            // The subform is returned even when every before-hook refused and nothing was added.
            return oSubform;
        }

        /// <summary>
        /// Builds the leftmost groupbox at x 2, 100 wide. Its height is -2, like the text box's
        /// size values.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_ZwiSu_IVbsGroupbox_1001()
        {
            var oControl = FORM.Create_IVbsGroupbox("C1001");
            oControl.Text = "Berechnungsbasis";
            oControl.x = 2;
            oControl.y = 2;
            oControl.cx = 100;
            oControl.cy = -2;
            oControl.Visible = true;
            oControl.Enabled = true;
            return oControl;
        }

        /// <summary>
        /// Builds the middle groupbox. Its x of 104 equals 2 + 100 + 2, so it sits just right of
        /// C1001 with a 2-unit gap. It covers y 2 to 44.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_ZwiSu_IVbsGroupbox_1002()
        {
            var oControl = FORM.Create_IVbsGroupbox("C1002");
            oControl.Text = "Zuschlag v.H. / VK-Preis";
            oControl.x = 104;
            oControl.y = 2;
            oControl.cx = 100;
            oControl.cy = 42;
            oControl.Visible = true;
            oControl.Enabled = true;
            return oControl;
        }

        /// <summary>
        /// Builds a static label at x 140, y 16. That point lies inside C1002's area (x 104 to 204,
        /// y 2 to 44), so it sits within the middle box.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_ZwiSu_IVbsStatic_1003()
        {
            var oControl = FORM.Create_IVbsStatic("C1003");
            oControl.Text = "%=";
            oControl.x = 140;
            oControl.y = 16;
            oControl.cx = 40;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.InputType = craftsInputType.Static;
            return oControl;
        }

        /// <summary>
        /// Builds a second label with the same text, 14 lower at y 30, still inside C1002's 2 to 44
        /// range.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_ZwiSu_IVbsStatic_1004()
        {
            var oControl = FORM.Create_IVbsStatic("C1004");
            oControl.Text = "%=";
            oControl.x = 140;
            oControl.y = 30;
            oControl.cx = 40;
            oControl.cy = 8;
            oControl.Visible = true;
            oControl.Enabled = true;
            oControl.InputType = craftsInputType.Static;
            return oControl;
        }

        /// <summary>
        /// Builds the rightmost groupbox at x 206, which equals 104 + 100 + 2, just past C1002. It
        /// shares that box's height of 42, and its width is -2.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_ZwiSu_IVbsGroupbox_1005()
        {
            var oControl = FORM.Create_IVbsGroupbox("C1005");
            oControl.Text = "";
            oControl.x = 206;
            oControl.y = 2;
            oControl.cx = -2;
            oControl.cy = 42;
            oControl.Visible = true;
            oControl.Enabled = true;
            return oControl;
        }
    }
}
