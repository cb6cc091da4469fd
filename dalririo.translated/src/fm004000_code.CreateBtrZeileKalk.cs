/*
 * Builds the controls of one form module from fixed layout values. Each BtrZeile factory asks FORM
 * for one group box, label, edit field, text box or checkbox by its ID, sets its caption,
 * position, size and state, attaches its event handlers and returns it. Each CreateSubForm method
 * creates a named sub-form and, only if OnBeforeCreateSubFormControl allows control 2001, builds
 * that grid, adds it and reports it through OnAfterCreateSubFormControl. Every grid factory binds
 * a table and key, wires the shared layout handler and its own handlers, and calls OnAfterInit
 * last. No method keeps state of its own; everything lives on the objects FORM returns.
 */
namespace dalririo.translated
{
    using craftsBase;
    using craftsBase.Modules;
    using craftsBase.Interfaces;
    
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        
        // VBS-FILE: ..\VBS\FM004000.INI;BtrZeile;C1003
        private IVbsGroupbox Create_BtrZeile_IVbsGroupbox_1003()
        {
            // Frames x 104 to 142 (104 + 38); the percentage edits C2002 and C2005 start at x 108
            // with width 30 and end at 138, so both rows sit inside this frame.
            IVbsGroupbox C;
            C = FORM.Create_IVbsGroupbox("C1003");
            C.Text = @"Auf/Ab v.H.";
            C.x = 104;
            C.y = 2;
            C.cx = 38;
            C.cy = 42;
            C.Visible = true;
            C.Enabled = true;

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;BtrZeile;C1004
        private IVbsGroupbox Create_BtrZeile_IVbsGroupbox_1004()
        {
            // Frames x 144 to 200 (144 + 56); the amount edits C2003 and C2006 start at x 148 with
            // width 48 and end at 196, inside this frame.
            IVbsGroupbox C;
            C = FORM.Create_IVbsGroupbox("C1004");
            C.Text = @"Betrag";
            C.x = 144;
            C.y = 2;
            C.cx = 56;
            C.cy = 42;
            C.Visible = true;
            C.Enabled = true;

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;BtrZeile;C1005
        private IVbsGroupbox Create_BtrZeile_IVbsGroupbox_1005()
        {
            // Starts at x 202, just right of the Betrag frame that ends at 200; the checkbox C2008
            // at x 206 lies within it.
            IVbsGroupbox C;
            C = FORM.Create_IVbsGroupbox("C1005");
            // The caption is empty, so this frame shows no heading above the checkbox.
            C.Text = @"";
            C.x = 202;
            C.y = 2;
            C.cx = -2;
            C.cy = 42;
            C.Visible = true;
            C.Enabled = true;

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;BtrZeile;C1006
        private IVbsStatic Create_BtrZeile_IVbsStatic_1006()
        {
            // Row label for the first edit row: the edits C2001 to C2003 sit at y 14 with height
            // 12 (14 to 26), and this 8-high label at y 16 spans 16 to 24, so it is centred on
            // that row.
            IVbsStatic C;
            C = FORM.Create_IVbsStatic("C1006");
            C.Text = @"LV";
            C.x = 8;
            C.y = 16;
            C.cx = 30;
            C.cy = 8;
            C.Visible = true;
            C.Enabled = true;
            C.InputType = craftsInputType.Static;

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;BtrZeile;C1007
        private IVbsStatic Create_BtrZeile_IVbsStatic_1007()
        {
            // Row label for the second edit row: the edits C2004 to C2006 span y 28 to 40, and
            // this label spans 30 to 38.
            IVbsStatic C;
            C = FORM.Create_IVbsStatic("C1007");
            C.Text = @"Gesamt";
            C.x = 8;
            C.y = 30;
            C.cx = 30;
            C.cy = 8;
            C.Visible = true;
            C.Enabled = true;
            C.InputType = craftsInputType.Static;

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;BtrZeile;C1008
        private IVbsStatic Create_BtrZeile_IVbsStatic_1008()
        {
            // Label for the text box C2007, which starts at y 46, two units below this label's y
            // 44.
            IVbsStatic C;
            C = FORM.Create_IVbsStatic("C1008");
            C.Text = @"Text";
            C.x = 8;
            C.y = 44;
            C.cx = 30;
            C.cy = 8;
            C.Visible = true;
            C.Enabled = true;
            C.InputType = craftsInputType.Static;

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;BtrZeile;C2001
        private IVbsEdit Create_BtrZeile_IVbsEdit_2001()
        {
            // Base value of the first row, placed at x 50 to 98, left of the percentage frame at
            // 104. TabStop false keeps it out of the tab order and it gets its own background
            // colour; only a source handler is attached, with no OnValidate2 handler, unlike C2002
            // and C2003 on the same row.
            IVbsEdit C;
            C = FORM.Create_IVbsEdit("C2001");
            C.Text = @"Basis Netto";
            C.x = 50;
            C.y = 14;
            C.cx = 48;
            C.cy = 12;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = false;
            C.BackColor = 12632256;

            C.OnGetSource += new __OnGetSourceHandler__(Source_BtrZeile_C2001);

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;BtrZeile;C2002
        private IVbsEdit Create_BtrZeile_IVbsEdit_2002()
        {
            // Percentage entry of the first row; TextLimit 6 limits its text to six characters,
            // and OnValidate_BtrZeile_C2002 is attached through OnValidate2 to check what the user
            // enters.
            IVbsEdit C;
            C = FORM.Create_IVbsEdit("C2002");
            C.Text = @"vh Netto";
            C.x = 108;
            C.y = 14;
            C.cx = 30;
            C.cy = 12;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.TextLimit = 6;

            // The source handler is attached before the validation handler; both are subscribed
            // before the control is returned, so the caller receives it fully wired.
            C.OnGetSource += new __OnGetSourceHandler__(Source_BtrZeile_C2002);
            C.OnValidate2 += new __OnValidate2Handler__(OnValidate_BtrZeile_C2002);

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;BtrZeile;C2003
        private IVbsEdit Create_BtrZeile_IVbsEdit_2003()
        {
            // Amount entry of the first row; TextLimit 14 allows more than twice the characters of
            // the percentage field, matching its wider 48-unit box against 30 for the percentage.
            IVbsEdit C;
            C = FORM.Create_IVbsEdit("C2003");
            C.Text = @"Betrag Netto";
            C.x = 148;
            C.y = 14;
            C.cx = 48;
            C.cy = 12;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.TextLimit = 14;

            C.OnGetSource += new __OnGetSourceHandler__(Source_BtrZeile_C2003);
            C.OnValidate2 += new __OnValidate2Handler__(OnValidate_BtrZeile_C2003);

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;BtrZeile;C2004
        private IVbsEdit Create_BtrZeile_IVbsEdit_2004()
        {
            // Base value of the second row; it mirrors C2001 one row lower at y 28, with TabStop
            // false, the same background colour and only a source handler.
            IVbsEdit C;
            C = FORM.Create_IVbsEdit("C2004");
            C.Text = @"Basis alles";
            C.x = 50;
            C.y = 28;
            C.cx = 48;
            C.cy = 12;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = false;
            C.BackColor = 12632256;

            C.OnGetSource += new __OnGetSourceHandler__(Source_BtrZeile_C2004);

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;BtrZeile;C2005
        private IVbsEdit Create_BtrZeile_IVbsEdit_2005()
        {
            // Percentage entry of the second row, mirroring C2002 at y 28 with the same
            // six-character limit and its own OnValidate2 handler.
            IVbsEdit C;
            C = FORM.Create_IVbsEdit("C2005");
            C.Text = @"vh alles";
            C.x = 108;
            C.y = 28;
            C.cx = 30;
            C.cy = 12;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.TextLimit = 6;

            C.OnGetSource += new __OnGetSourceHandler__(Source_BtrZeile_C2005);
            C.OnValidate2 += new __OnValidate2Handler__(OnValidate_BtrZeile_C2005);

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;BtrZeile;C2006
        private IVbsEdit Create_BtrZeile_IVbsEdit_2006()
        {
            // Amount entry of the second row, mirroring C2003 at y 28 with the same 14-character
            // limit and its own OnValidate2 handler.
            IVbsEdit C;
            C = FORM.Create_IVbsEdit("C2006");
            C.Text = @"Betrag alles";
            C.x = 148;
            C.y = 28;
            C.cx = 48;
            C.cy = 12;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.TextLimit = 14;

            C.OnGetSource += new __OnGetSourceHandler__(Source_BtrZeile_C2006);
            C.OnValidate2 += new __OnValidate2Handler__(OnValidate_BtrZeile_C2006);

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;BtrZeile;C2007
        private IVbsTextBox Create_BtrZeile_IVbsTextBox_2007()
        {
            // Free text area below the two edit rows, starting at x 46 and y 46. Unlike the edits
            // it registers no OnValidate2 handler; instead OnSetFocus and OnKillFocus handlers run
            // when focus enters and leaves it.
            IVbsTextBox C;
            C = FORM.Create_IVbsTextBox("C2007");
            C.Text = @"Textbox";
            C.x = 46;
            C.y = 46;
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;

            C.OnGetSource += new __OnGetSourceHandler__(Source_BtrZeile_C2007);
            C.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_BtrZeile_C2007);
            C.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_BtrZeile_C2007);

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;BtrZeile;C2008
        private IVbsCheckbox Create_BtrZeile_IVbsCheckbox_2008()
        {
            // Checkbox placed in the C1005 frame at the same y 16 as the first row's label.
            // Besides its source handler it subscribes OnClick_BtrZeile_C2008, so its handler runs
            // on each click rather than through validation.
            IVbsCheckbox C;
            C = FORM.Create_IVbsCheckbox("C2008");
            C.Text = @"neuer Rechenweg für den Basiswert";
            C.x = 206;
            C.y = 16;
            C.cx = -8;
            C.cy = 8;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;

            C.OnGetSource += new __OnGetSourceHandler__(Source_BtrZeile_C2008);
            C.OnClick += new __OnClickHandler__(OnClick_BtrZeile_C2008);

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;ZuBePos
        private ICraftsSubForm CreateSubForm_ZuBePos()
        {
            // Creates the sub-form first so the grid can be added to it; the sub-form is returned
            // even when the grid is skipped.
            ICraftsSubForm SF;
            SF = FORM.Create_SubForm("ZuBePos");

            // OnBeforeCreateSubFormControl decides whether control 2001 is built at all; when it
            // returns false the sub-form is returned without a grid, so callers cannot assume it
            // holds one.
            if (OnBeforeCreateSubFormControl(SF, 2001))
            {
                IVbsSubFormGrid C;
                C = Create_ZuBePos_IVbsSubFormGrid_2001();
                // The grid is added to the sub-form before OnAfterCreateSubFormControl receives
                // it, so that hook sees the grid already attached.
                SF.AddControl(C);
                OnAfterCreateSubFormControl(SF, 2001, C);
            }


            return SF;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;ZuBePos;C2001
        private IVbsSubFormGrid Create_ZuBePos_IVbsSubFormGrid_2001()
        {
            // Grid over the table BELPOSDISPLAY with key 5 and key filter length 1. The KalkLstg,
            // KalkSumme, KalkTitel and KalkPaket grids read the same table with keys 4, 1, 2 and
            // 3, so they differ mainly in key and handlers.
            IVbsSubFormGrid C;
            C = FORM.Create_IVbsSubFormGrid("C2001");
            // Text carries a semicolon-separated reference naming this sub-form and control ID
            // instead of a plain caption, the same form used by every grid factory here.
            C.Text = @"..\VBS\FM004000.INI;ZuBePos;C2001;";
            C.x = 2;
            C.y = 2;
            // x and y of 2 with the same negative width and height are used by every grid in this
            // file.
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.TableName = @"BELPOSDISPLAY";
            C.CurrentKey = 5;
            C.KeyFilterLen = 1;
            C.InvertOrder = false;

            // OnDesignGridLayout is the one handler shared by all grids in this file; the column,
            // insert, delete, source and validation handlers are separate for each grid.
            C.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            C.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_ZuBePos_C2001);
            C.OnInsert += new __OnInsertHandler__(OnInsert_ZuBePos_C2001);
            C.OnDelete += new __OnDeleteHandler__(OnDelete_ZuBePos_C2001);
            C.OnGetSource += new __OnGetSourceHandler__(Source_ZuBePos_C2001);
            C.OnValidate2 += new __OnValidate2Handler__(OnValidate_ZuBePos_C2001);

            // OnAfterInit runs only after every handler is subscribed, so any event it raises
            // already reaches them; keep it last when adding handlers.
            C.OnAfterInit();

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;NeDaten
        private ICraftsSubForm CreateSubForm_NeDaten()
        {
            // Same construction order as CreateSubForm_ZuBePos: sub-form first, then the grid only
            // if the hook allows control 2001.
            ICraftsSubForm SF;
            SF = FORM.Create_SubForm("NeDaten");

            // Returning false from OnBeforeCreateSubFormControl leaves this sub-form without its
            // grid.
            if (OnBeforeCreateSubFormControl(SF, 2001))
            {
                IVbsSubFormGrid C;
                C = Create_NeDaten_IVbsSubFormGrid_2001();
                SF.AddControl(C);
                OnAfterCreateSubFormControl(SF, 2001, C);
            }


            return SF;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;NeDaten;C2001
        private IVbsSubFormGrid Create_NeDaten_IVbsSubFormGrid_2001()
        {
            // The only grid here not bound to BELPOSDISPLAY: it reads PROJEKTNICHTEISEN with key 0
            // and a key filter length of 24 instead of 1.
            IVbsSubFormGrid C;
            C = FORM.Create_IVbsSubFormGrid("C2001");
            C.Text = @"..\VBS\FM004000.INI;NeDaten;C2001;";
            C.x = 2;
            C.y = 2;
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.TableName = @"PROJEKTNICHTEISEN";
            C.CurrentKey = 0;
            C.KeyFilterLen = 24;
            C.InvertOrder = false;

            // Shares OnDesignGridLayout with the other grids; its remaining handlers are its own
            // NeDaten variants.
            C.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            C.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_NeDaten_C2001);
            C.OnInsert += new __OnInsertHandler__(OnInsert_NeDaten_C2001);
            C.OnDelete += new __OnDeleteHandler__(OnDelete_NeDaten_C2001);
            C.OnGetSource += new __OnGetSourceHandler__(Source_NeDaten_C2001);
            C.OnValidate2 += new __OnValidate2Handler__(OnValidate_NeDaten_C2001);

            // Called after all six handlers are attached, as in every grid factory.
            C.OnAfterInit();

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;KalkLstg
        private ICraftsSubForm CreateSubForm_KalkLstg()
        {
            // Builds the KalkLstg sub-form with the same hook-gated grid creation as the other
            // sub-forms.
            ICraftsSubForm SF;
            SF = FORM.Create_SubForm("KalkLstg");

            // The grid is created only when the hook allows control 2001 for this sub-form.
            if (OnBeforeCreateSubFormControl(SF, 2001))
            {
                IVbsSubFormGrid C;
                C = Create_KalkLstg_IVbsSubFormGrid_2001();
                SF.AddControl(C);
                OnAfterCreateSubFormControl(SF, 2001, C);
            }


            return SF;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;KalkLstg;C2001
        private IVbsSubFormGrid Create_KalkLstg_IVbsSubFormGrid_2001()
        {
            // Reads BELPOSDISPLAY like the ZuBePos grid but with key 4 instead of 5 and the same
            // filter length of 1.
            IVbsSubFormGrid C;
            C = FORM.Create_IVbsSubFormGrid("C2001");
            C.Text = @"..\VBS\FM004000.INI;KalkLstg;C2001;";
            C.x = 2;
            C.y = 2;
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.TableName = @"BELPOSDISPLAY";
            C.CurrentKey = 4;
            C.KeyFilterLen = 1;
            C.InvertOrder = false;

            // Wires the shared layout handler and the KalkLstg handlers before initialisation.
            C.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            C.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_KalkLstg_C2001);
            C.OnInsert += new __OnInsertHandler__(OnInsert_KalkLstg_C2001);
            C.OnDelete += new __OnDeleteHandler__(OnDelete_KalkLstg_C2001);
            C.OnGetSource += new __OnGetSourceHandler__(Source_KalkLstg_C2001);
            C.OnValidate2 += new __OnValidate2Handler__(OnValidate_KalkLstg_C2001);

            // Called only after every handler is attached.
            C.OnAfterInit();

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;KalkSumme
        private ICraftsSubForm CreateSubForm_KalkSumme()
        {
            // Builds the KalkSumme sub-form; its grid is added only if the hook allows it.
            ICraftsSubForm SF;
            SF = FORM.Create_SubForm("KalkSumme");

            if (OnBeforeCreateSubFormControl(SF, 2001))
            {
                IVbsSubFormGrid C;
                C = Create_KalkSumme_IVbsSubFormGrid_2001();
                SF.AddControl(C);
                // Reports the grid only after it has been added to the sub-form.
                OnAfterCreateSubFormControl(SF, 2001, C);
            }


            return SF;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;KalkSumme;C2001
        private IVbsSubFormGrid Create_KalkSumme_IVbsSubFormGrid_2001()
        {
            // Reads BELPOSDISPLAY with key 1, the lowest key among the grids on that table.
            IVbsSubFormGrid C;
            C = FORM.Create_IVbsSubFormGrid("C2001");
            C.Text = @"..\VBS\FM004000.INI;KalkSumme;C2001;";
            C.x = 2;
            C.y = 2;
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.TableName = @"BELPOSDISPLAY";
            C.CurrentKey = 1;
            C.KeyFilterLen = 1;
            C.InvertOrder = false;

            // Shares OnDesignGridLayout; its column, insert, delete, source and validation
            // handlers are the KalkSumme ones.
            C.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            C.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_KalkSumme_C2001);
            C.OnInsert += new __OnInsertHandler__(OnInsert_KalkSumme_C2001);
            C.OnDelete += new __OnDeleteHandler__(OnDelete_KalkSumme_C2001);
            C.OnGetSource += new __OnGetSourceHandler__(Source_KalkSumme_C2001);
            C.OnValidate2 += new __OnValidate2Handler__(OnValidate_KalkSumme_C2001);

            // Called last, once all handlers are subscribed.
            C.OnAfterInit();

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;KalkTitel
        private ICraftsSubForm CreateSubForm_KalkTitel()
        {
            // Builds the KalkTitel sub-form in the same order as the others: create, ask the hook,
            // build, add, report.
            ICraftsSubForm SF;
            SF = FORM.Create_SubForm("KalkTitel");

            if (OnBeforeCreateSubFormControl(SF, 2001))
            {
                IVbsSubFormGrid C;
                C = Create_KalkTitel_IVbsSubFormGrid_2001();
                // Added to the sub-form before the after-create hook runs.
                SF.AddControl(C);
                OnAfterCreateSubFormControl(SF, 2001, C);
            }


            return SF;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;KalkTitel;C2001
        private IVbsSubFormGrid Create_KalkTitel_IVbsSubFormGrid_2001()
        {
            // Reads BELPOSDISPLAY with key 2 and filter length 1.
            IVbsSubFormGrid C;
            C = FORM.Create_IVbsSubFormGrid("C2001");
            C.Text = @"..\VBS\FM004000.INI;KalkTitel;C2001;";
            C.x = 2;
            C.y = 2;
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.TableName = @"BELPOSDISPLAY";
            C.CurrentKey = 2;
            C.KeyFilterLen = 1;
            C.InvertOrder = false;

            // Shares the layout handler; the other handlers are the KalkTitel ones.
            C.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            C.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_KalkTitel_C2001);
            C.OnInsert += new __OnInsertHandler__(OnInsert_KalkTitel_C2001);
            C.OnDelete += new __OnDeleteHandler__(OnDelete_KalkTitel_C2001);
            C.OnGetSource += new __OnGetSourceHandler__(Source_KalkTitel_C2001);
            C.OnValidate2 += new __OnValidate2Handler__(OnValidate_KalkTitel_C2001);

            // Called only after the handlers are subscribed.
            C.OnAfterInit();

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;KalkPaket
        private ICraftsSubForm CreateSubForm_KalkPaket()
        {
            // Builds the KalkPaket sub-form; the grid is skipped if the hook returns false.
            ICraftsSubForm SF;
            SF = FORM.Create_SubForm("KalkPaket");

            if (OnBeforeCreateSubFormControl(SF, 2001))
            {
                IVbsSubFormGrid C;
                C = Create_KalkPaket_IVbsSubFormGrid_2001();
                // Added before OnAfterCreateSubFormControl sees it.
                SF.AddControl(C);
                OnAfterCreateSubFormControl(SF, 2001, C);
            }


            return SF;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;KalkPaket;C2001
        private IVbsSubFormGrid Create_KalkPaket_IVbsSubFormGrid_2001()
        {
            // Reads BELPOSDISPLAY with key 3 and filter length 1.
            IVbsSubFormGrid C;
            C = FORM.Create_IVbsSubFormGrid("C2001");
            C.Text = @"..\VBS\FM004000.INI;KalkPaket;C2001;";
            C.x = 2;
            C.y = 2;
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.TableName = @"BELPOSDISPLAY";
            C.CurrentKey = 3;
            C.KeyFilterLen = 1;
            C.InvertOrder = false;

            // Shares the layout handler; the remaining handlers are the KalkPaket ones.
            C.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            C.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_KalkPaket_C2001);
            C.OnInsert += new __OnInsertHandler__(OnInsert_KalkPaket_C2001);
            C.OnDelete += new __OnDeleteHandler__(OnDelete_KalkPaket_C2001);
            C.OnGetSource += new __OnGetSourceHandler__(Source_KalkPaket_C2001);
            C.OnValidate2 += new __OnValidate2Handler__(OnValidate_KalkPaket_C2001);

            // Called after all handlers are attached.
            C.OnAfterInit();

            return C;
        }

        // VBS-FILE: ..\VBS\FM004000.INI;KalkLstg1
        private ICraftsSubForm CreateSubForm_KalkLstg1()
        {
            // Builds the KalkLstg1 sub-form in the same hook-gated order; its grid comes from
            // Create_KalkLstg1_IVbsSubFormGrid_2001.
            ICraftsSubForm SF;
            SF = FORM.Create_SubForm("KalkLstg1");

            // When the hook returns false, the sub-form is returned without its grid.
            if (OnBeforeCreateSubFormControl(SF, 2001))
            {
                IVbsSubFormGrid C;
                C = Create_KalkLstg1_IVbsSubFormGrid_2001();
                SF.AddControl(C);
                OnAfterCreateSubFormControl(SF, 2001, C);
            }


            return SF;
        }
    }
}
