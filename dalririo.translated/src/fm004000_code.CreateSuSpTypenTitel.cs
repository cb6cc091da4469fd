/*
 * Builds the controls of several subforms of this form module: the KalkLstg1 and KalkPaket1 grids,
 * the pair of SuSpTypen grids, the SuSpMembers grid, and the Titel panel of labels, edits and a
 * text box. Each CreateSubForm_ method gets an empty subform from FORM. For every control id it
 * calls OnBeforeCreateSubFormControl, and only on true does it run the matching Create_ method,
 * add the control and call OnAfterCreateSubFormControl with the same id. Each Create_ method gets
 * a named control from FORM and sets its text, position, size and flags. Grids also get a table,
 * key settings and event handlers before OnAfterInit runs, and every grid shares
 * OnDesignGridLayout.
 */
namespace dalririo.translated {
    public partial class fm004000_code : craftsBase.Modules.CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Returns the KalkLstg1 grid on BELPOSDISPLAY with CurrentKey 4. The KalkPaket1 grid
        /// further down has the same layout and flags but uses CurrentKey 3 and its own handlers,
        /// so a change meant for both grids has to be made in both methods.
        /// </summary>
        private craftsBase.Interfaces.IVbsSubFormGrid Create_KalkLstg1_IVbsSubFormGrid_2001()
        {
            // The name passed to FORM is also the third field of Text below, so a rename has to
            // change both places.
            craftsBase.Interfaces.IVbsSubFormGrid C2001 = FORM.Create_IVbsSubFormGrid("C2001");
            {
                // with_112 is only a second variable for the same grid, so each assignment in this
                // block changes the grid that the method returns.
                var with_112 = C2001;
                // Text is a list of three fields, each ended by a semicolon: a relative INI path,
                // the subform name and the control name, here "..\VBS\FM004000.INI", "KalkLstg1"
                // and "C2001".
                with_112.Text = @"..\VBS\FM004000.INI;KalkLstg1;C2001;";
                with_112.x = 2;
                with_112.y = 2;
                // Every grid in this file sets cy to -2, and all but the SuSpTypen head grid set
                // cx to -2 as well; that head grid has a fixed width of 280 instead.
                with_112.cx = -2;
                with_112.cy = -2;
                with_112.Visible = true;
                with_112.Enabled = true;
                with_112.TabStop = true;
                with_112.TableName = "BELPOSDISPLAY";
                // CurrentKey 4 and KeyFilterLen 1 select how this grid reads BELPOSDISPLAY; only
                // the key number separates it from the KalkPaket1 grid.
                with_112.CurrentKey = 4;
                with_112.KeyFilterLen = 1;
                with_112.InvertOrder = false;
                // All handlers are attached before OnAfterInit is called, so any event raised
                // during that call can reach them; a handler added later would not receive events
                // that were already raised.
                with_112.OnDesign += OnDesignGridLayout;
                with_112.OnCalcUserColumn += CalcUserCol_KalkLstg1_C2001;
                with_112.OnInsert += OnInsert_KalkLstg1_C2001;
                with_112.OnDelete += OnDelete_KalkLstg1_C2001;
                with_112.OnGetSource += Source_KalkLstg1_C2001;
                with_112.OnValidate2 += OnValidate_KalkLstg1_C2001;
                // OnAfterInit comes last, once every property and handler above is in place.
                with_112.OnAfterInit();
            }


            return C2001;
        }

        /// <summary>
        /// Builds the KalkPaket1 subform with a single grid. When OnBeforeCreateSubFormControl
        /// returns false for id 2001, the subform is returned empty: the grid is not created and
        /// the after-call does not happen.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_KalkPaket1()
        {
            craftsBase.Interfaces.ICraftsSubForm KalkPaket1 = FORM.Create_SubForm("KalkPaket1");
            // The bool result gates creation. True runs create, add and after-call in that order,
            // and false skips all three.
            if (OnBeforeCreateSubFormControl(KalkPaket1, 2001))
            {
                craftsBase.Interfaces.IVbsSubFormGrid C2001 = Create_KalkPaket1_IVbsSubFormGrid_2001();
                KalkPaket1.AddControl(C2001);
                // This runs after AddControl, so OnAfterCreateSubFormControl receives a grid that
                // is already part of the subform.
                OnAfterCreateSubFormControl(KalkPaket1, 2001, C2001);
            }


            return KalkPaket1;
        }

        /// <summary>
        /// Returns the KalkPaket1 grid, which matches the KalkLstg1 grid in position, flags and
        /// table but differs in CurrentKey and in which handlers it binds.
        /// </summary>
        private craftsBase.Interfaces.IVbsSubFormGrid Create_KalkPaket1_IVbsSubFormGrid_2001()
        {
            craftsBase.Interfaces.IVbsSubFormGrid C2001 = FORM.Create_IVbsSubFormGrid("C2001");
            {
                var with_113 = C2001;
                // Only the middle field differs from the KalkLstg1 grid's Text, which names this
                // subform instead.
                with_113.Text = @"..\VBS\FM004000.INI;KalkPaket1;C2001;";
                with_113.x = 2;
                with_113.y = 2;
                with_113.cx = -2;
                with_113.cy = -2;
                with_113.Visible = true;
                with_113.Enabled = true;
                with_113.TabStop = true;
                with_113.TableName = "BELPOSDISPLAY";
                // CurrentKey 3, against 4 in the KalkLstg1 grid, with the same KeyFilterLen of 1.
                with_113.CurrentKey = 3;
                with_113.KeyFilterLen = 1;
                with_113.InvertOrder = false;
                with_113.OnDesign += OnDesignGridLayout;
                with_113.OnCalcUserColumn += CalcUserCol_KalkPaket1_C2001;
                with_113.OnInsert += OnInsert_KalkPaket1_C2001;
                with_113.OnDelete += OnDelete_KalkPaket1_C2001;
                with_113.OnGetSource += Source_KalkPaket1_C2001;
                with_113.OnValidate2 += OnValidate_KalkPaket1_C2001;
                with_113.OnAfterInit();
            }


            return C2001;
        }

        /// <summary>
        /// Builds SuSpTypen with two grids placed side by side. Each grid is gated by its own call,
        /// so the before-call can drop either one and the other is still added.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_SuSpTypen()
        {
            craftsBase.Interfaces.ICraftsSubForm SuSpTypen = FORM.Create_SubForm("SuSpTypen");
            // Grid 2001 is checked and added before grid 2002, so both before- and after-calls see
            // the left grid first.
            if (OnBeforeCreateSubFormControl(SuSpTypen, 2001))
            {
                craftsBase.Interfaces.IVbsSubFormGrid C2001 = Create_SuSpTypen_IVbsSubFormGrid_2001();
                SuSpTypen.AddControl(C2001);
                OnAfterCreateSubFormControl(SuSpTypen, 2001, C2001);
            }

            if (OnBeforeCreateSubFormControl(SuSpTypen, 2002))
            {
                craftsBase.Interfaces.IVbsSubFormGrid C2002 = Create_SuSpTypen_IVbsSubFormGrid_2002();
                SuSpTypen.AddControl(C2002);
                OnAfterCreateSubFormControl(SuSpTypen, 2002, C2002);
            }


            // The returned subform holds zero, one or two grids, depending on the two before-call
            // results.
            return SuSpTypen;
        }

        /// <summary>
        ///  Kopf
        /// </summary>
        private craftsBase.Interfaces.IVbsSubFormGrid Create_SuSpTypen_IVbsSubFormGrid_2001()
        {
            // Left grid of SuSpTypen on TMPBELSUSP with CurrentKey 1 and KeyFilterLen 18.
            craftsBase.Interfaces.IVbsSubFormGrid C2001 = FORM.Create_IVbsSubFormGrid("C2001");
            {
                var with_114 = C2001;
                with_114.Text = @"..\VBS\FM004000.INI;SuSpTypen;C2001;";
                with_114.x = 2;
                with_114.y = 2;
                // A fixed width of 280 from x 2 ends at 282, which leaves a 2-unit gap before
                // C2002 at x 284. That gap matches the 2-unit margin at the left edge.
                with_114.cx = 280;
                with_114.cy = -2;
                with_114.Visible = true;
                with_114.Enabled = true;
                with_114.TabStop = true;
                with_114.TableName = "TMPBELSUSP";
                with_114.CurrentKey = 1;
                // KeyFilterLen 18 belongs to this TMPBELSUSP grid; the TMPBELSUSPREF grids in this
                // file use 38.
                with_114.KeyFilterLen = 18;
                with_114.InvertOrder = false;
                with_114.OnDesign += OnDesignGridLayout;
                with_114.OnCalcUserColumn += CalcUserCol_SuSpTypen_C2001;
                with_114.OnInsert += OnInsert_SuSpTypen_C2001;
                with_114.OnDelete += OnDelete_SuSpTypen_C2001;
                with_114.OnGetSource += Source_SuSpTypen_C2001;
                with_114.OnValidate2 += OnValidate_SuSpTypen_C2001;
                // Of all the grids in this file, only this one attaches an OnChange handler.
                with_114.OnChange += OnChange_SuSpTypen_C2001;
                with_114.OnAfterInit();
            }


            return C2001;
        }

        /// <summary>
        ///  Komponenten
        /// </summary>
        private craftsBase.Interfaces.IVbsSubFormGrid Create_SuSpTypen_IVbsSubFormGrid_2002()
        {
            // Right grid of SuSpTypen on TMPBELSUSPREF with CurrentKey 2 and KeyFilterLen 38. The
            // SuSpMembers grid uses the same table and key values.
            craftsBase.Interfaces.IVbsSubFormGrid C2002 = FORM.Create_IVbsSubFormGrid("C2002");
            {
                var with_115 = C2002;
                with_115.Text = @"..\VBS\FM004000.INI;SuSpTypen;C2002;";
                // x 284 = 2 (the x of C2001) + 280 (its cx) + 2. If the width of C2001 changes,
                // this x has to move with it, or the grids overlap or drift apart.
                with_115.x = 284;
                with_115.y = 2;
                with_115.cx = -2;
                with_115.cy = -2;
                with_115.Visible = true;
                with_115.Enabled = true;
                with_115.TabStop = true;
                with_115.TableName = "TMPBELSUSPREF";
                with_115.CurrentKey = 2;
                // 38 here and in the SuSpMembers grid are the same value, so both grids read
                // TMPBELSUSPREF with the same key setting.
                with_115.KeyFilterLen = 38;
                with_115.InvertOrder = false;
                with_115.OnDesign += OnDesignGridLayout;
                with_115.OnCalcUserColumn += CalcUserCol_SuSpTypen_C2002;
                with_115.OnInsert += OnInsert_SuSpTypen_C2002;
                with_115.OnDelete += OnDelete_SuSpTypen_C2002;
                with_115.OnGetSource += Source_SuSpTypen_C2002;
                with_115.OnValidate2 += OnValidate_SuSpTypen_C2002;
                with_115.OnAfterInit();
            }


            return C2002;
        }

        /// <summary>
        /// Builds SuSpMembers with one grid. As with KalkPaket1, a false from the before-call
        /// returns the subform without controls.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_SuSpMembers()
        {
            craftsBase.Interfaces.ICraftsSubForm SuSpMembers = FORM.Create_SubForm("SuSpMembers");
            if (OnBeforeCreateSubFormControl(SuSpMembers, 2001))
            {
                craftsBase.Interfaces.IVbsSubFormGrid C2001 = Create_SuSpMembers_IVbsSubFormGrid_2001();
                SuSpMembers.AddControl(C2001);
                OnAfterCreateSubFormControl(SuSpMembers, 2001, C2001);
            }


            return SuSpMembers;
        }

        private craftsBase.Interfaces.IVbsSubFormGrid Create_SuSpMembers_IVbsSubFormGrid_2001()
        {
            // Same table, CurrentKey and KeyFilterLen as the right SuSpTypen grid, but the handler
            // set differs.
            craftsBase.Interfaces.IVbsSubFormGrid C2001 = FORM.Create_IVbsSubFormGrid("C2001");
            {
                var with_116 = C2001;
                with_116.Text = @"..\VBS\FM004000.INI;SuSpMembers;C2001;";
                with_116.x = 2;
                with_116.y = 2;
                with_116.cx = -2;
                with_116.cy = -2;
                with_116.Visible = true;
                with_116.Enabled = true;
                with_116.TabStop = true;
                with_116.TableName = "TMPBELSUSPREF";
                with_116.CurrentKey = 2;
                with_116.KeyFilterLen = 38;
                with_116.InvertOrder = false;
                with_116.OnDesign += OnDesignGridLayout;
                with_116.OnCalcUserColumn += CalcUserCol_SuSpMembers_C2001;
                with_116.OnInsert += OnInsert_SuSpMembers_C2001;
                with_116.OnDelete += OnDelete_SuSpMembers_C2001;
                with_116.OnGetSource += Source_SuSpMembers_C2001;
                // This grid attaches OnClick and OnProperties and no OnValidate2, unlike every
                // other grid in this file.
                with_116.OnClick += OnClick_SuSpMembers_C2001;
                with_116.OnProperties += OnProperties_SuSpMembers_C2001;
                with_116.OnAfterInit();
            }


            return C2001;
        }

        /// <summary>
        /// Builds Titel from 23 gated controls: eleven static labels in one column, eleven edits
        /// and one text box. Each id has its own before-call, so any subset can be left out without
        /// affecting the rest.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Titel()
        {
            craftsBase.Interfaces.ICraftsSubForm Titel = FORM.Create_SubForm("Titel");
            // Labels 1010 to 1018 are added first and then 1001 and 1002. On screen those two sit
            // below 1018, at y 106 and 117.
            if (OnBeforeCreateSubFormControl(Titel, 1010))
            {
                craftsBase.Interfaces.IVbsStatic C1010 = Create_Titel_IVbsStatic_1010();
                Titel.AddControl(C1010);
                OnAfterCreateSubFormControl(Titel, 1010, C1010);
            }

            if (OnBeforeCreateSubFormControl(Titel, 1011))
            {
                craftsBase.Interfaces.IVbsStatic C1011 = Create_Titel_IVbsStatic_1011();
                Titel.AddControl(C1011);
                OnAfterCreateSubFormControl(Titel, 1011, C1011);
            }

            if (OnBeforeCreateSubFormControl(Titel, 1012))
            {
                craftsBase.Interfaces.IVbsStatic C1012 = Create_Titel_IVbsStatic_1012();
                Titel.AddControl(C1012);
                OnAfterCreateSubFormControl(Titel, 1012, C1012);
            }

            if (OnBeforeCreateSubFormControl(Titel, 1013))
            {
                craftsBase.Interfaces.IVbsStatic C1013 = Create_Titel_IVbsStatic_1013();
                Titel.AddControl(C1013);
                OnAfterCreateSubFormControl(Titel, 1013, C1013);
            }

            if (OnBeforeCreateSubFormControl(Titel, 1014))
            {
                craftsBase.Interfaces.IVbsStatic C1014 = Create_Titel_IVbsStatic_1014();
                Titel.AddControl(C1014);
                OnAfterCreateSubFormControl(Titel, 1014, C1014);
            }

            if (OnBeforeCreateSubFormControl(Titel, 1015))
            {
                craftsBase.Interfaces.IVbsStatic C1015 = Create_Titel_IVbsStatic_1015();
                Titel.AddControl(C1015);
                OnAfterCreateSubFormControl(Titel, 1015, C1015);
            }

            if (OnBeforeCreateSubFormControl(Titel, 1016))
            {
                craftsBase.Interfaces.IVbsStatic C1016 = Create_Titel_IVbsStatic_1016();
                Titel.AddControl(C1016);
                OnAfterCreateSubFormControl(Titel, 1016, C1016);
            }

            if (OnBeforeCreateSubFormControl(Titel, 1017))
            {
                craftsBase.Interfaces.IVbsStatic C1017 = Create_Titel_IVbsStatic_1017();
                Titel.AddControl(C1017);
                OnAfterCreateSubFormControl(Titel, 1017, C1017);
            }

            if (OnBeforeCreateSubFormControl(Titel, 1018))
            {
                craftsBase.Interfaces.IVbsStatic C1018 = Create_Titel_IVbsStatic_1018();
                Titel.AddControl(C1018);
                OnAfterCreateSubFormControl(Titel, 1018, C1018);
            }

            if (OnBeforeCreateSubFormControl(Titel, 1001))
            {
                craftsBase.Interfaces.IVbsStatic C1001 = Create_Titel_IVbsStatic_1001();
                Titel.AddControl(C1001);
                OnAfterCreateSubFormControl(Titel, 1001, C1001);
            }

            if (OnBeforeCreateSubFormControl(Titel, 1002))
            {
                craftsBase.Interfaces.IVbsStatic C1002 = Create_Titel_IVbsStatic_1002();
                Titel.AddControl(C1002);
                OnAfterCreateSubFormControl(Titel, 1002, C1002);
            }

            // The edits are added in the order 2002, 2006, 2004, 2003, 2005, 2007, 2008, 2011,
            // 2009, 2010, 2012, not in numeric order. The id passed to each call is always the
            // number in the control name.
            if (OnBeforeCreateSubFormControl(Titel, 2002))
            {
                craftsBase.Interfaces.IVbsEdit C2002 = Create_Titel_IVbsEdit_2002();
                Titel.AddControl(C2002);
                OnAfterCreateSubFormControl(Titel, 2002, C2002);
            }

            if (OnBeforeCreateSubFormControl(Titel, 2006))
            {
                craftsBase.Interfaces.IVbsEdit C2006 = Create_Titel_IVbsEdit_2006();
                Titel.AddControl(C2006);
                OnAfterCreateSubFormControl(Titel, 2006, C2006);
            }

            if (OnBeforeCreateSubFormControl(Titel, 2004))
            {
                craftsBase.Interfaces.IVbsEdit C2004 = Create_Titel_IVbsEdit_2004();
                Titel.AddControl(C2004);
                OnAfterCreateSubFormControl(Titel, 2004, C2004);
            }

            if (OnBeforeCreateSubFormControl(Titel, 2003))
            {
                craftsBase.Interfaces.IVbsEdit C2003 = Create_Titel_IVbsEdit_2003();
                Titel.AddControl(C2003);
                OnAfterCreateSubFormControl(Titel, 2003, C2003);
            }

            if (OnBeforeCreateSubFormControl(Titel, 2005))
            {
                craftsBase.Interfaces.IVbsEdit C2005 = Create_Titel_IVbsEdit_2005();
                Titel.AddControl(C2005);
                OnAfterCreateSubFormControl(Titel, 2005, C2005);
            }

            if (OnBeforeCreateSubFormControl(Titel, 2007))
            {
                craftsBase.Interfaces.IVbsEdit C2007 = Create_Titel_IVbsEdit_2007();
                Titel.AddControl(C2007);
                OnAfterCreateSubFormControl(Titel, 2007, C2007);
            }

            if (OnBeforeCreateSubFormControl(Titel, 2008))
            {
                craftsBase.Interfaces.IVbsEdit C2008 = Create_Titel_IVbsEdit_2008();
                Titel.AddControl(C2008);
                OnAfterCreateSubFormControl(Titel, 2008, C2008);
            }

            if (OnBeforeCreateSubFormControl(Titel, 2011))
            {
                craftsBase.Interfaces.IVbsEdit C2011 = Create_Titel_IVbsEdit_2011();
                Titel.AddControl(C2011);
                OnAfterCreateSubFormControl(Titel, 2011, C2011);
            }

            if (OnBeforeCreateSubFormControl(Titel, 2009))
            {
                craftsBase.Interfaces.IVbsEdit C2009 = Create_Titel_IVbsEdit_2009();
                Titel.AddControl(C2009);
                OnAfterCreateSubFormControl(Titel, 2009, C2009);
            }

            if (OnBeforeCreateSubFormControl(Titel, 2010))
            {
                craftsBase.Interfaces.IVbsEdit C2010 = Create_Titel_IVbsEdit_2010();
                Titel.AddControl(C2010);
                OnAfterCreateSubFormControl(Titel, 2010, C2010);
            }

            if (OnBeforeCreateSubFormControl(Titel, 2012))
            {
                craftsBase.Interfaces.IVbsEdit C2012 = Create_Titel_IVbsEdit_2012();
                Titel.AddControl(C2012);
                OnAfterCreateSubFormControl(Titel, 2012, C2012);
            }

            // The text box is added last, after every edit. Its id 2001 is unique within Titel,
            // although C2001 names a grid in the other subforms.
            if (OnBeforeCreateSubFormControl(Titel, 2001))
            {
                craftsBase.Interfaces.IVbsTextBox C2001 = Create_Titel_IVbsTextBox_2001();
                Titel.AddControl(C2001);
                OnAfterCreateSubFormControl(Titel, 2001, C2001);
            }


            // If every before-call declined, Titel is returned with no controls.
            return Titel;
        }
        /// <summary>
        /// First row of the label column. Every label here has x 4, width 64 and height 8, and y
        /// grows by 11 per row from 7 to 117, which leaves 3 units between rows.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Titel_IVbsStatic_1010()
        {
            craftsBase.Interfaces.IVbsStatic C1010 = FORM.Create_IVbsStatic("C1010");
            {
                var with_117 = C1010;
                // The dot padding is part of the label text itself; each label repeats the pattern
                // after its own caption.
                with_117.Text = "Pos.Nr.. . . . . . . . . . . . . . . . . . . . . . . . .";
                with_117.x = 4;
                with_117.y = 7;
                with_117.cx = 64;
                with_117.cy = 8;
                with_117.Visible = true;
                with_117.Enabled = true;
                // InputType Static is set on each of the eleven labels.
                with_117.InputType = global::craftsBase.Interfaces.craftsInputType.Static;
            }


            return C1010;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Titel_IVbsStatic_1011()
        {
            craftsBase.Interfaces.IVbsStatic C1011 = FORM.Create_IVbsStatic("C1011");
            {
                var with_118 = C1011;
                with_118.Text = "Minuten. . . . . . . . . . . . . . . . . . . . . . . . .";
                with_118.x = 4;
                // y 18 = 7 + 11, the second row.
                with_118.y = 18;
                with_118.cx = 64;
                with_118.cy = 8;
                with_118.Visible = true;
                with_118.Enabled = true;
                with_118.InputType = global::craftsBase.Interfaces.craftsInputType.Static;
            }


            return C1011;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Titel_IVbsStatic_1012()
        {
            craftsBase.Interfaces.IVbsStatic C1012 = FORM.Create_IVbsStatic("C1012");
            {
                var with_119 = C1012;
                with_119.Text = "EK Lohn. . . . . . . . . . . . . . . . . . . . . . . . .";
                with_119.x = 4;
                // y 29 = 7 + 2 × 11, the third row.
                with_119.y = 29;
                with_119.cx = 64;
                with_119.cy = 8;
                with_119.Visible = true;
                with_119.Enabled = true;
                with_119.InputType = global::craftsBase.Interfaces.craftsInputType.Static;
            }


            return C1012;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Titel_IVbsStatic_1013()
        {
            craftsBase.Interfaces.IVbsStatic C1013 = FORM.Create_IVbsStatic("C1013");
            {
                var with_120 = C1013;
                with_120.Text = "EK Material + Fremd. . . . . . . . . . . . . . . . . . . . . . . . .";
                with_120.x = 4;
                // y 40 = 7 + 3 × 11, the fourth row.
                with_120.y = 40;
                with_120.cx = 64;
                with_120.cy = 8;
                with_120.Visible = true;
                with_120.Enabled = true;
                with_120.InputType = global::craftsBase.Interfaces.craftsInputType.Static;
            }


            return C1013;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Titel_IVbsStatic_1014()
        {
            craftsBase.Interfaces.IVbsStatic C1014 = FORM.Create_IVbsStatic("C1014");
            {
                var with_121 = C1014;
                with_121.Text = "EK Anteil Fremd. . . . . . . . . . . . . . . . . . . . . . . . .";
                with_121.x = 4;
                // y 51 = 7 + 4 × 11, the fifth row.
                with_121.y = 51;
                with_121.cx = 64;
                with_121.cy = 8;
                with_121.Visible = true;
                with_121.Enabled = true;
                with_121.InputType = global::craftsBase.Interfaces.craftsInputType.Static;
            }


            return C1014;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Titel_IVbsStatic_1015()
        {
            craftsBase.Interfaces.IVbsStatic C1015 = FORM.Create_IVbsStatic("C1015");
            {
                var with_122 = C1015;
                with_122.Text = "VK Material + Fremd. . . . . . . . . . . . . . . . . . . . . . . . .";
                with_122.x = 4;
                // y 62 = 7 + 5 × 11, the sixth row.
                with_122.y = 62;
                with_122.cx = 64;
                with_122.cy = 8;
                with_122.Visible = true;
                with_122.Enabled = true;
                with_122.InputType = global::craftsBase.Interfaces.craftsInputType.Static;
            }


            return C1015;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Titel_IVbsStatic_1016()
        {
            craftsBase.Interfaces.IVbsStatic C1016 = FORM.Create_IVbsStatic("C1016");
            {
                var with_123 = C1016;
                with_123.Text = "VK Lohn. . . . . . . . . . . . . . . . . . . . . . . . .";
                with_123.x = 4;
                // y 73 = 7 + 6 × 11, the seventh row.
                with_123.y = 73;
                with_123.cx = 64;
                with_123.cy = 8;
                with_123.Visible = true;
                with_123.Enabled = true;
                with_123.InputType = global::craftsBase.Interfaces.craftsInputType.Static;
            }


            return C1016;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Titel_IVbsStatic_1017()
        {
            craftsBase.Interfaces.IVbsStatic C1017 = FORM.Create_IVbsStatic("C1017");
            {
                var with_124 = C1017;
                with_124.Text = "GP. . . . . . . . . . . . . . . . . . . . . . . . .";
                with_124.x = 4;
                // y 84 = 7 + 7 × 11, the eighth row.
                with_124.y = 84;
                with_124.cx = 64;
                with_124.cy = 8;
                with_124.Visible = true;
                with_124.Enabled = true;
                with_124.InputType = global::craftsBase.Interfaces.craftsInputType.Static;
            }


            return C1017;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Titel_IVbsStatic_1018()
        {
            craftsBase.Interfaces.IVbsStatic C1018 = FORM.Create_IVbsStatic("C1018");
            {
                var with_125 = C1018;
                with_125.Text = "Rabatt v.H. . . . . . . . . . . . . . . . . . . . . . . . .";
                with_125.x = 4;
                // y 95 = 7 + 8 × 11, the ninth row and the last of the 1010 to 1018 block.
                with_125.y = 95;
                with_125.cx = 64;
                with_125.cy = 8;
                with_125.Visible = true;
                with_125.Enabled = true;
                with_125.InputType = global::craftsBase.Interfaces.craftsInputType.Static;
            }


            return C1018;
        }

        /// <summary>
        /// Although its number is lower than 1010, this label is the tenth row, at y 106 = 7 + 9 ×
        /// 11, directly under C1018.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Titel_IVbsStatic_1001()
        {
            craftsBase.Interfaces.IVbsStatic C1001 = FORM.Create_IVbsStatic("C1001");
            {
                var with_126 = C1001;
                with_126.Text = "Rabatt Betrag. . . . . . . . . . . . . . . . . . . . . . . . .";
                with_126.x = 4;
                with_126.y = 106;
                with_126.cx = 64;
                with_126.cy = 8;
                with_126.Visible = true;
                with_126.Enabled = true;
                with_126.InputType = global::craftsBase.Interfaces.craftsInputType.Static;
            }


            return C1001;
        }

        /// <summary>
        /// The eleventh and last row, at y 117 = 7 + 10 × 11. A further label would go at y 128 to
        /// keep the same spacing.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Titel_IVbsStatic_1002()
        {
            craftsBase.Interfaces.IVbsStatic C1002 = FORM.Create_IVbsStatic("C1002");
            {
                var with_127 = C1002;
                with_127.Text = "Titelgesamtpreis. . . . . . . . . . . . . . . . . . . . . . . . .";
                with_127.x = 4;
                with_127.y = 117;
                with_127.cx = 64;
                with_127.cy = 8;
                with_127.Visible = true;
                with_127.Enabled = true;
                with_127.InputType = global::craftsBase.Interfaces.craftsInputType.Static;
            }


            return C1002;
        }
    }
}
