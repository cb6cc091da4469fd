namespace dalririo.translated
{
    using craftsBase;
    using craftsBase.Interfaces;
    using craftsBase.Modules;
    
    public partial class fm000068_code : CVbsFormModule, Ifm000068_code
    {


        //START UserDesignerRegion "[User defined methods] Create Functions"
        #region [User defined methods] Create Functions

        private IVbsEdit Create_Page1002_IVbsEdit_2025()
        {
            // C2025 to C2027 stand in one column at x 330, 14 units apart (y 56, 70, 84), each 46
            // by 12.
            var control = FORM.Create_IVbsEdit("C2025");
            control.Text = @"VK1 Lohn";
            control.x = 330;
            control.y = 56;
            control.cx = 46;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            // C2025 and C2027 take no tab stop and share the back colour 12632256. Of the three
            // fields, only C2026 is reached by Tab, and it sets no back colour.
            control.TabStop = false;
            control.Decimals = 2;
            control.BackColor = 12632256;
            // Each field is wired to the source and validate handlers named after its page and id.
            // Keep those names in step when an id changes.
            control.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2025);
            control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2025);
            return control;
        }

        private IVbsEdit Create_Page1002_IVbsEdit_2026()
        {
            var control = FORM.Create_IVbsEdit("C2026");
            control.Text = @"VK2 Lohn";
            control.x = 330;
            control.y = 70;
            control.cx = 46;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.Decimals = 2;
            control.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2026);
            control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2026);
            return control;
        }

        private IVbsEdit Create_Page1002_IVbsEdit_2027()
        {
            var control = FORM.Create_IVbsEdit("C2027");
            control.Text = @"VKE Lohn";
            control.x = 330;
            control.y = 84;
            control.cx = 46;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2027);
            control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2027);
            return control;
        }

        /// <summary>
        /// Builds page 1003 with its one grid. The grid is created and added only when
        /// OnBeforeCreateSubFormControl allows id 2001; otherwise the page is returned without it.
        /// OnAfterCreateSubFormControl gets the control only after it is on the page.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1003()
        {
            ICraftsSubForm owner = FORM.Create_SubForm("Page1003");
            if(OnBeforeCreateSubFormControl(owner, 2001))
            {
                var control = Create_Page1003_IVbsSubFormGrid_2001();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 2001, (ICraftsControl)control);
            }
            return owner;
        }

        /// <summary>
        /// Grid of page 1003 on table NEZUSCHLAEGE. It differs from the page 1004 grid only in page
        /// name, table and handlers.
        /// </summary>
        private IVbsSubFormGrid Create_Page1003_IVbsSubFormGrid_2001()
        {
            var control = FORM.Create_IVbsSubFormGrid("C2001");
            // The text lists the layout file, the page and the control id, each ended by a
            // semicolon. Only the page name differs between the two grids.
            control.Text = @"..\VBS\FM000068.INI;Page1003;C2001;";
            control.x = 2;
            control.y = 2;
            // The grid sits at 2, 2 with cx and cy of -2, the same size values that group box
            // C1003 on page 1005 uses for its far edges.
            control.cx = -2;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TableName = "NEZUSCHLAEGE";
            control.CurrentKey = 0;
            // 20 is the length of a key built from KeyStr(Lkz, 2) and KeyStr(Artnr, 18), as
            // Source_Page1005_C2001 and LetzteLagerbewegung build it.
            control.KeyFilterLen = 20;
            control.InvertOrder = false;
            // Both grids share OnDesignGridLayout for their layout; every other handler is per
            // grid.
            control.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            control.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Page1003_C2001);
            control.OnInsert += new __OnInsertHandler__(OnInsert_Page1003_C2001);
            control.OnDelete += new __OnDeleteHandler__(OnDelete_Page1003_C2001);
            control.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2001);
            control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1003_C2001);
            // OnAfterInit comes last, after table, key and all handlers are set; keep new settings
            // above it.
            control.OnAfterInit();
            return control;
        }

        /// <summary>
        /// Same pattern as page 1003: the one grid is added only if the hook allows id 2001.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1004()
        {
            ICraftsSubForm owner = FORM.Create_SubForm("Page1004");
            if(OnBeforeCreateSubFormControl(owner, 2001))
            {
                var control = Create_Page1004_IVbsSubFormGrid_2001();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 2001, (ICraftsControl)control);
            }
            return owner;
        }

        private IVbsSubFormGrid Create_Page1004_IVbsSubFormGrid_2001()
        {
            var control = FORM.Create_IVbsSubFormGrid("C2001");
            control.Text = @"..\VBS\FM000068.INI;Page1004;C2001;";
            control.x = 2;
            control.y = 2;
            control.cx = -2;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // Same place, size, key and order as the page 1003 grid, on table KLEINTEILE.
            control.TableName = "KLEINTEILE";
            control.CurrentKey = 0;
            control.KeyFilterLen = 20;
            control.InvertOrder = false;
            control.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            control.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Page1004_C2001);
            control.OnInsert += new __OnInsertHandler__(OnInsert_Page1004_C2001);
            control.OnDelete += new __OnDeleteHandler__(OnDelete_Page1004_C2001);
            control.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2001);
            // Only this grid takes a click handler.
            control.OnClick += new __OnDblClickHandler__(OnClick_Page1004_C2001);
            control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1004_C2001);
            control.OnAfterInit();
            return control;
        }

        /// <summary>
        /// Builds the stock page. Every control passes the same gate: OnBeforeCreateSubFormControl
        /// decides per id whether it is made, and a refused id leaves no control on the page.
        /// Controls are added in the order below, not in id order.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1005()
        {
            ICraftsSubForm owner = FORM.Create_SubForm("Page1005");
            // Group box C1002 is added before the four labels placed inside it, and C1003 before
            // its seven.
            if(OnBeforeCreateSubFormControl(owner, 1002))
            {
                var control = Create_Page1005_IVbsGroupbox_1002();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 1002, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 1010))
            {
                var control = Create_Page1005_IVbsStatic_1010();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 1010, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 1011))
            {
                var control = Create_Page1005_IVbsStatic_1011();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 1011, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 1012))
            {
                var control = Create_Page1005_IVbsStatic_1012();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 1012, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 1013))
            {
                var control = Create_Page1005_IVbsStatic_1013();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 1013, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 1003))
            {
                var control = Create_Page1005_IVbsGroupbox_1003();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 1003, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 1004))
            {
                var control = Create_Page1005_IVbsStatic_1004();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 1004, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 1007))
            {
                var control = Create_Page1005_IVbsStatic_1007();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 1007, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 1005))
            {
                var control = Create_Page1005_IVbsStatic_1005();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 1005, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 1006))
            {
                var control = Create_Page1005_IVbsStatic_1006();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 1006, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 1008))
            {
                var control = Create_Page1005_IVbsStatic_1008();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 1008, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 1009))
            {
                var control = Create_Page1005_IVbsStatic_1009();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 1009, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 1001))
            {
                var control = Create_Page1005_IVbsStatic_1001();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 1001, (ICraftsControl)control);
            }
            // The movement grid, the two checkboxes and the edit fields follow the labels. The
            // field ids 2002 to 2014 are added out of numeric order.
            if(OnBeforeCreateSubFormControl(owner, 2001))
            {
                var control = Create_Page1005_IVbsSubFormGrid_2001();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 2001, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 2012))
            {
                var control = Create_Page1005_IVbsCheckbox_2012();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 2012, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 2013))
            {
                var control = Create_Page1005_IVbsCheckbox_2013();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 2013, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 2008))
            {
                var control = Create_Page1005_IVbsEdit_2008();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 2008, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 2009))
            {
                var control = Create_Page1005_IVbsEdit_2009();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 2009, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 2010))
            {
                var control = Create_Page1005_IVbsEdit_2010();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 2010, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 2011))
            {
                var control = Create_Page1005_IVbsEdit_2011();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 2011, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 2002))
            {
                var control = Create_Page1005_IVbsEdit_2002();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 2002, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 2005))
            {
                var control = Create_Page1005_IVbsEdit_2005();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 2005, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 2003))
            {
                var control = Create_Page1005_IVbsEdit_2003();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 2003, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 2004))
            {
                var control = Create_Page1005_IVbsEdit_2004();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 2004, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 2006))
            {
                var control = Create_Page1005_IVbsEdit_2006();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 2006, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 2007))
            {
                var control = Create_Page1005_IVbsEdit_2007();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 2007, (ICraftsControl)control);
            }
            if(OnBeforeCreateSubFormControl(owner, 2014))
            {
                var control = Create_Page1005_IVbsEdit_2014();
                owner.AddControl((ICraftsControl)control);
                OnAfterCreateSubFormControl(owner, 2014, (ICraftsControl)control);
            }
            return owner;
        }

        /// <summary>
        /// Left group box. Its cx of -88 is 2 short of the x of -86 where group box C1003 starts.
        /// </summary>
        private IVbsGroupbox Create_Page1005_IVbsGroupbox_1002()
        {
            var control = FORM.Create_IVbsGroupbox("C1002");
            control.Text = @"Wertstellung";
            control.x = -172;
            control.y = 2;
            control.cx = -88;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            return control;
        }

        /// <summary>
        /// Labels in box C1002 sit at x -166, 6 units in from its x of -172, each 36 by 8 and 14
        /// apart from y 44 on. Rows 44 to 86 match the rows of Zugänge, Abgänge, Min.Best. and
        /// Bst.Best in C1003, so the labels of the two boxes line up.
        /// </summary>
        private IVbsStatic Create_Page1005_IVbsStatic_1010()
        {
            var control = FORM.Create_IVbsStatic("C1010");
            control.Text = @"Inventur";
            control.x = -166;
            control.y = 44;
            control.cx = 36;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            // Every label on this page sets InputType Static.
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Page1005_IVbsStatic_1011()
        {
            var control = FORM.Create_IVbsStatic("C1011");
            control.Text = @"Beweg.";
            control.x = -166;
            control.y = 58;
            control.cx = 36;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Page1005_IVbsStatic_1012()
        {
            var control = FORM.Create_IVbsStatic("C1012");
            control.Text = @"mittl. EK";
            control.x = -166;
            control.y = 72;
            control.cx = 36;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Page1005_IVbsStatic_1013()
        {
            var control = FORM.Create_IVbsStatic("C1013");
            control.Text = @"Wert";
            control.x = -166;
            control.y = 86;
            control.cx = 36;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        /// <summary>
        /// Right group box, from x -86 to a cx of -2, the same far edge value as the grids on pages
        /// 1003 and 1004.
        /// </summary>
        private IVbsGroupbox Create_Page1005_IVbsGroupbox_1003()
        {
            var control = FORM.Create_IVbsGroupbox("C1003");
            control.Text = @"Bestandsdaten";
            control.x = -86;
            control.y = 2;
            control.cx = -2;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            return control;
        }

        /// <summary>
        /// Labels in box C1003 sit at x -80, 6 units in from -86, in rows 14 apart: y 16, 30, 44,
        /// 58, 72, 86 and 100 for C1004, C1007, C1005, C1006, C1008, C1009 and C1001.
        /// </summary>
        private IVbsStatic Create_Page1005_IVbsStatic_1004()
        {
            var control = FORM.Create_IVbsStatic("C1004");
            control.Text = @"Bestand";
            control.x = -80;
            control.y = 16;
            control.cx = 36;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Page1005_IVbsStatic_1007()
        {
            var control = FORM.Create_IVbsStatic("C1007");
            control.Text = @"Inventur";
            control.x = -80;
            control.y = 30;
            control.cx = 36;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Page1005_IVbsStatic_1005()
        {
            var control = FORM.Create_IVbsStatic("C1005");
            control.Text = @"Zugänge";
            control.x = -80;
            control.y = 44;
            control.cx = 36;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Page1005_IVbsStatic_1006()
        {
            var control = FORM.Create_IVbsStatic("C1006");
            control.Text = @"Abgänge";
            control.x = -80;
            control.y = 58;
            control.cx = 36;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Page1005_IVbsStatic_1008()
        {
            var control = FORM.Create_IVbsStatic("C1008");
            control.Text = @"Min.Best.";
            control.x = -80;
            control.y = 72;
            control.cx = 36;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Page1005_IVbsStatic_1009()
        {
            var control = FORM.Create_IVbsStatic("C1009");
            control.Text = @"Bst.Best";
            control.x = -80;
            control.y = 86;
            control.cx = 36;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        /// <summary>
        /// C1001 takes the last row, y 100, one step of 14 below C1009. It has no label on the same
        /// row in C1002.
        /// </summary>
        private IVbsStatic Create_Page1005_IVbsStatic_1001()
        {
            var control = FORM.Create_IVbsStatic("C1001");
            control.Text = @"Reserviert";
            control.x = -80;
            control.y = 100;
            control.cx = 36;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        #endregion
        //END UserDesignerRegion "[User defined methods] Create Functions"

    }
}
