/*
 * Builds the controls of one form module: a column of numeric edits and a text box for the title
 * area, plus two subforms that hold data grids and a text box. Each factory asks FORM for a
 * control by its id, sets its position, size, limits and flags, and attaches this module's
 * handlers for source, enabling and validation. The two subform builders call the grid and text
 * box factories in turn and add each result to the subform. Each control is added only if
 * OnBeforeCreateSubFormControl allows it, and OnAfterCreateSubFormControl then receives the
 * finished control.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// The title edits share x = 68 and width 48 and are stacked 11 units apart with height 9,
        /// leaving a 2-unit gap. The factories in this file run from C2002 at y = 4 down to C2012
        /// at y = 4 + 11·10 = 114. They follow screen order, not id order, so C2006 comes before
        /// C2004.
        /// </summary>
        private IVbsEdit Create_Titel_IVbsEdit_2002()
        {
            IVbsEdit c = FORM.Create_IVbsEdit("C2002");
            c.Text = "Pos Nr.";
            c.x = 68;
            c.y = 4;
            c.cx = 48;
            c.cy = 9;
            c.Visible = true;
            c.Enabled = true;
            c.TabStop = true;
            // Pos Nr. allows 20 characters, the widest limit among the title edits.
            c.TextLimit = 20;
            c.OnGetSource += Source_Titel_C2002;
            c.OnGetEnabled += Enable_Titel_C2002;
            // Edits that take input have TabStop true and get both an enabled handler and a
            // validation handler; display-only edits get only a source handler.
            c.OnValidate2 += OnValidate_Titel_C2002;
            return c;
        }

        private IVbsEdit Create_Titel_IVbsEdit_2006()
        {
            IVbsEdit c = FORM.Create_IVbsEdit("C2006");
            c.Text = "Zeit";
            c.x = 68;
            c.y = 15;
            c.cx = 48;
            c.cy = 9;
            c.Visible = true;
            c.Enabled = true;
            // This edit and C2004, C2003, C2005, C2011 and C2012 share TabStop false and the
            // BackColor value 12632256. They bind only OnGetSource, so their values come from that
            // handler and no validation handler is attached.
            c.TabStop = false;
            c.TextLimit = 10;
            // Decimals = 2 with TextLimit 10 keeps this field as narrow as the Rabatt VH field.
            c.Decimals = 2;
            c.BackColor = 12632256;
            c.OnGetSource += Source_Titel_C2006;
            return c;
        }

        private IVbsEdit Create_Titel_IVbsEdit_2004()
        {
            IVbsEdit c = FORM.Create_IVbsEdit("C2004");
            c.Text = "EK Lohn";
            c.x = 68;
            c.y = 26;
            c.cx = 48;
            c.cy = 9;
            c.Visible = true;
            c.Enabled = true;
            c.TabStop = false;
            c.TextLimit = 14;
            c.Decimals = 2;
            c.BackColor = 12632256;
            c.OnGetSource += Source_Titel_C2004;
            return c;
        }

        private IVbsEdit Create_Titel_IVbsEdit_2003()
        {
            IVbsEdit c = FORM.Create_IVbsEdit("C2003");
            c.Text = "EK Mat";
            c.x = 68;
            c.y = 37;
            c.cx = 48;
            c.cy = 9;
            c.Visible = true;
            c.Enabled = true;
            c.TabStop = false;
            c.TextLimit = 14;
            c.Decimals = 2;
            c.BackColor = 12632256;
            c.OnGetSource += Source_Titel_C2003;
            return c;
        }

        private IVbsEdit Create_Titel_IVbsEdit_2005()
        {
            IVbsEdit c = FORM.Create_IVbsEdit("C2005");
            c.Text = "EK Fremd";
            c.x = 68;
            c.y = 48;
            c.cx = 48;
            c.cy = 9;
            c.Visible = true;
            c.Enabled = true;
            c.TabStop = false;
            c.TextLimit = 14;
            c.Decimals = 2;
            c.BackColor = 12632256;
            c.OnGetSource += Source_Titel_C2005;
            return c;
        }

        private IVbsEdit Create_Titel_IVbsEdit_2007()
        {
            IVbsEdit c = FORM.Create_IVbsEdit("C2007");
            c.Text = "VK Mat";
            c.x = 68;
            c.y = 59;
            c.cx = 48;
            c.cy = 9;
            c.Visible = true;
            c.Enabled = true;
            // VK Mat and VK Lohn return to TabStop true and take enabled and validate handlers, so
            // tabbing from Pos Nr. lands here next and skips the display-only rows above.
            c.TabStop = true;
            c.TextLimit = 14;
            c.Decimals = 2;
            c.OnGetSource += Source_Titel_C2007;
            c.OnGetEnabled += Enable_Titel_C2007;
            c.OnValidate2 += OnValidate_Titel_C2007;
            return c;
        }

        private IVbsEdit Create_Titel_IVbsEdit_2008()
        {
            IVbsEdit c = FORM.Create_IVbsEdit("C2008");
            c.Text = "VK Lohn";
            c.x = 68;
            c.y = 70;
            c.cx = 48;
            c.cy = 9;
            c.Visible = true;
            c.Enabled = true;
            c.TabStop = true;
            c.TextLimit = 14;
            c.Decimals = 2;
            c.OnGetSource += Source_Titel_C2008;
            c.OnGetEnabled += Enable_Titel_C2008;
            c.OnValidate2 += OnValidate_Titel_C2008;
            return c;
        }

        private IVbsEdit Create_Titel_IVbsEdit_2011()
        {
            IVbsEdit c = FORM.Create_IVbsEdit("C2011");
            // Vk sits between the two editable VK rows and the discount rows but is display-only,
            // so tab order jumps from C2008 straight to C2009.
            c.Text = "Vk";
            c.x = 68;
            c.y = 81;
            c.cx = 48;
            c.cy = 9;
            c.Visible = true;
            c.Enabled = true;
            c.TabStop = false;
            c.TextLimit = 14;
            c.Decimals = 2;
            c.BackColor = 12632256;
            c.OnGetSource += Source_Titel_C2011;
            return c;
        }

        private IVbsEdit Create_Titel_IVbsEdit_2009()
        {
            IVbsEdit c = FORM.Create_IVbsEdit("C2009");
            c.Text = "Rabatt VH";
            c.x = 68;
            c.y = 92;
            c.cx = 48;
            c.cy = 9;
            c.Visible = true;
            c.Enabled = true;
            c.TabStop = true;
            // Rabatt VH uses a 10-character limit like Zeit, while Rabatt DM below uses the common
            // 14.
            c.TextLimit = 10;
            c.Decimals = 2;
            c.OnGetSource += Source_Titel_C2009;
            c.OnGetEnabled += Enable_Titel_C2009;
            c.OnValidate2 += OnValidate_Titel_C2009;
            return c;
        }

        private IVbsEdit Create_Titel_IVbsEdit_2010()
        {
            IVbsEdit c = FORM.Create_IVbsEdit("C2010");
            c.Text = "Rabatt DM";
            c.x = 68;
            c.y = 103;
            c.cx = 48;
            c.cy = 9;
            c.Visible = true;
            c.Enabled = true;
            c.TabStop = true;
            c.TextLimit = 14;
            c.Decimals = 2;
            c.OnGetSource += Source_Titel_C2010;
            c.OnGetEnabled += Enable_Titel_C2010;
            c.OnValidate2 += OnValidate_Titel_C2010;
            return c;
        }

        private IVbsEdit Create_Titel_IVbsEdit_2012()
        {
            IVbsEdit c = FORM.Create_IVbsEdit("C2012");
            c.Text = "Preis";
            c.x = 68;
            c.y = 114;
            c.cx = 48;
            c.cy = 9;
            c.Visible = true;
            c.Enabled = true;
            c.TabStop = false;
            c.TextLimit = 14;
            c.Decimals = 2;
            c.BackColor = 12632256;
            c.OnGetSource += Source_Titel_C2012;
            return c;
        }

        /// <summary>
        /// The title text box sits right of the edit column: the edits end at x = 68 + 48 = 116 and
        /// this box starts at x = 161. It takes negative cx and cy values instead of fixed sizes,
        /// the same -2 used by the rightmost grids.
        /// </summary>
        private IVbsTextBox Create_Titel_IVbsTextBox_2001()
        {
            IVbsTextBox c = FORM.Create_IVbsTextBox("C2001");
            c.Text = "Textbox";
            c.x = 161;
            c.y = 4;
            c.cx = -2;
            c.cy = -2;
            c.Visible = true;
            c.Enabled = true;
            c.TabStop = true;
            c.OnGetSource += Source_Titel_C2001;
            // The focus-enter and focus-leave handlers are attached as a pair here, as on the
            // Raumbuch text box C2003.
            c.OnSetFocus += OnSetFocus_Titel_C2001;
            c.OnKillFocus += OnKillFocus_Titel_C2001;
            return c;
        }

        /// <summary>
        /// Builds the BelAufmasse subform from two grids, C2001 then C2002, each behind its own
        /// before/after hook pair. If the before-hook returns false for an id, that grid is not
        /// created or added, and the after-hook is not called for it.
        /// </summary>
        private ICraftsSubForm CreateSubForm_BelAufmasse()
        {
            ICraftsSubForm obj = FORM.Create_SubForm("BelAufmasse");

            if (OnBeforeCreateSubFormControl(obj, 2001))
            {
                IVbsSubFormGrid tmpCtrl = Create_BelAufmasse_IVbsSubFormGrid_2001();
                obj.AddControl(tmpCtrl);
                OnAfterCreateSubFormControl(obj, 2001, tmpCtrl);
            }
            if (OnBeforeCreateSubFormControl(obj, 2002))
            {
                IVbsSubFormGrid tmpCtrl = Create_BelAufmasse_IVbsSubFormGrid_2002();
                obj.AddControl(tmpCtrl);
                OnAfterCreateSubFormControl(obj, 2002, tmpCtrl);
            }
            return obj;
        }

        private IVbsSubFormGrid Create_BelAufmasse_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid obj = FORM.Create_IVbsSubFormGrid("C2001");
            // Text holds a semicolon-separated triple of INI path, section and control id. The
            // section and id match the subform name and the control id, so renaming either means
            // changing this string as well.
            obj.Text = "..\\VBS\\FM004000.INI;BelAufmasse;C2001;";
            obj.x = 2;
            obj.y = 2;
            // The left grid spans x = 2 to 182, and the next grid starts at x = 183.
            obj.cx = 180;
            obj.cy = -2;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TableName = "BELAUFMASSE";
            obj.CurrentKey = 0;
            // KeyFilterLen 18 with CurrentKey 0 matches the BELRAUM grid in Raumbuch. The
            // reference grids there use other keys and lengths.
            obj.KeyFilterLen = 18;
            obj.InvertOrder = false;
            obj.OnDesign += OnDesignGridLayout;
            obj.OnCalcUserColumn += CalcUserCol_BelAufmasse_C2001;
            obj.OnInsert += OnInsert_BelAufmasse_C2001;
            obj.OnDelete += OnDelete_BelAufmasse_C2001;
            obj.OnGetSource += Source_BelAufmasse_C2001;
            obj.OnValidate2 += OnValidate_BelAufmasse_C2001;
            // Only this grid binds OnProperties; the BELBAUABSCHNITTE grid beside it does not.
            obj.OnProperties += OnProperties_BelAufmasse_C2001;
            // OnAfterInit is called last, after the table, key settings and every handler have
            // been assigned.
            obj.OnAfterInit();
            return obj;
        }

        private IVbsSubFormGrid Create_BelAufmasse_IVbsSubFormGrid_2002()
        {
            IVbsSubFormGrid obj = FORM.Create_IVbsSubFormGrid("C2002");
            obj.Text = "..\\VBS\\FM004000.INI;BelAufmasse;C2002;";
            obj.x = 183;
            obj.y = 2;
            obj.cx = -2;
            obj.cy = -2;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            // The second grid reads BELBAUABSCHNITTE. It uses the same key settings as the left
            // grid, and its cx of -2 lets it take the remaining width.
            obj.TableName = "BELBAUABSCHNITTE";
            obj.CurrentKey = 0;
            obj.KeyFilterLen = 18;
            obj.InvertOrder = false;
            obj.OnDesign += OnDesignGridLayout;
            obj.OnCalcUserColumn += CalcUserCol_BelAufmasse_C2002;
            obj.OnInsert += OnInsert_BelAufmasse_C2002;
            obj.OnDelete += OnDelete_BelAufmasse_C2002;
            obj.OnGetSource += Source_BelAufmasse_C2002;
            obj.OnValidate2 += OnValidate_BelAufmasse_C2002;
            obj.OnAfterInit();
            return obj;
        }

        /// <summary>
        /// Builds the Raumbuch subform in the order C2001, C2002, C2004, C2003. The text box C2003
        /// is added last, after all three grids, and each control has its own before/after hook
        /// pair keyed by its numeric id.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Raumbuch()
        {
            ICraftsSubForm obj = FORM.Create_SubForm("Raumbuch");

            if (OnBeforeCreateSubFormControl(obj, 2001))
            {
                IVbsSubFormGrid tmpCtrl = Create_Raumbuch_IVbsSubFormGrid_2001();
                obj.AddControl(tmpCtrl);
                OnAfterCreateSubFormControl(obj, 2001, tmpCtrl);
            }
            if (OnBeforeCreateSubFormControl(obj, 2002))
            {
                IVbsSubFormGrid tmpCtrl = Create_Raumbuch_IVbsSubFormGrid_2002();
                obj.AddControl(tmpCtrl);
                OnAfterCreateSubFormControl(obj, 2002, tmpCtrl);
            }
            if (OnBeforeCreateSubFormControl(obj, 2004))
            {
                IVbsSubFormGrid tmpCtrl = Create_Raumbuch_IVbsSubFormGrid_2004();
                obj.AddControl(tmpCtrl);
                OnAfterCreateSubFormControl(obj, 2004, tmpCtrl);
            }
            if (OnBeforeCreateSubFormControl(obj, 2003))
            {
                IVbsTextBox tmpCtrl = Create_Raumbuch_IVbsTextBox_2003();
                obj.AddControl(tmpCtrl);
                OnAfterCreateSubFormControl(obj, 2003, tmpCtrl);
            }
            return obj;
        }

        private IVbsSubFormGrid Create_Raumbuch_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid obj = FORM.Create_IVbsSubFormGrid("C2001");
            obj.Text = "..\\VBS\\FM004000.INI;Raumbuch;C2001;";
            obj.x = 2;
            obj.y = 2;
            // Grid C2001 spans x = 2 to 122, C2002 spans 124 to 256, and C2004 starts at 258. That
            // leaves a 2-unit gap between neighbours.
            obj.cx = 120;
            obj.cy = -2;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TableName = "BELRAUM";
            obj.CurrentKey = 0;
            obj.KeyFilterLen = 18;
            obj.InvertOrder = false;
            obj.OnDesign += OnDesignGridLayout;
            obj.OnCalcUserColumn += CalcUserCol_Raumbuch_C2001;
            obj.OnInsert += OnInsert_Raumbuch_C2001;
            obj.OnDelete += OnDelete_Raumbuch_C2001;
            obj.OnGetSource += Source_Raumbuch_C2001;
            // This grid binds OnChange but no OnValidate2 handler, unlike the reference grids
            // beside it.
            obj.OnChange += OnChange_Raumbuch_C2001;
            obj.OnAfterInit();
            return obj;
        }

        private IVbsSubFormGrid Create_Raumbuch_IVbsSubFormGrid_2002()
        {
            IVbsSubFormGrid obj = FORM.Create_IVbsSubFormGrid("C2002");
            obj.Text = "..\\VBS\\FM004000.INI;Raumbuch;C2002;";
            obj.x = 124;
            obj.y = 2;
            obj.cx = 132;
            // A cy of -128 is shared with C2004, and the text box C2003 starts at y = -126. These
            // negative values are coordinated across the three controls, so changing one shifts
            // how the grids and the text box meet.
            obj.cy = -128;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TableName = "BELEGMASSKETTENREFERENZ";
            // This grid reads its table with CurrentKey 3 and a KeyFilterLen of 30, wider than the
            // 18 used by BELRAUM.
            obj.CurrentKey = 3;
            obj.KeyFilterLen = 30;
            obj.InvertOrder = false;
            obj.OnDesign += OnDesignGridLayout;
            obj.OnCalcUserColumn += CalcUserCol_Raumbuch_C2002;
            obj.OnInsert += OnInsert_Raumbuch_C2002;
            obj.OnDelete += OnDelete_Raumbuch_C2002;
            obj.OnGetSource += Source_Raumbuch_C2002;
            obj.OnValidate2 += OnValidate_Raumbuch_C2002;
            obj.OnChange += OnChange_Raumbuch_C2002;
            obj.OnAfterInit();
            return obj;
        }

        private IVbsSubFormGrid Create_Raumbuch_IVbsSubFormGrid_2004()
        {
            IVbsSubFormGrid obj = FORM.Create_IVbsSubFormGrid("C2004");
            obj.Text = "..\\VBS\\FM004000.INI;Raumbuch;C2004;";
            obj.x = 258;
            obj.y = 2;
            obj.cx = -2;
            obj.cy = -128;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TableName = "AUFMASSREFERENZ";
            // AUFMASSREFERENZ uses CurrentKey 1 with a filter length of 24.
            obj.CurrentKey = 1;
            obj.KeyFilterLen = 24;
            obj.InvertOrder = false;
            obj.OnDesign += OnDesignGridLayout;
            obj.OnCalcUserColumn += CalcUserCol_Raumbuch_C2004;
            obj.OnInsert += OnInsert_Raumbuch_C2004;
            obj.OnGetSource += Source_Raumbuch_C2004;
            // This grid binds OnClick and no OnDelete handler, the only grid in this file set up
            // that way.
            obj.OnClick += OnClick_Raumbuch_C2004;
            obj.OnValidate2 += OnValidate_Raumbuch_C2004;
            obj.OnAfterInit();
            return obj;
        }

        /// <summary>
        /// The Aufmass text box sits under the two reference grids at x = 124 and takes the
        /// remaining width and height with -2.
        /// </summary>
        private IVbsTextBox Create_Raumbuch_IVbsTextBox_2003()
        {
            IVbsTextBox c = FORM.Create_IVbsTextBox("C2003");
            c.Text = "Aufmass";
            c.x = 124;
            c.y = -126;
            c.cx = -2;
            c.cy = -2;
            c.Visible = true;
            c.Enabled = true;
            c.TabStop = true;
            // TextLimit 32000 is far above the title fields' limits; TextWidth 45 and
            // ShowMeasurement apply only to this box.
            c.TextLimit = 32000;
            c.TextWidth = 45;
            c.ShowMeasurement = true;
            c.OnGetSource += Source_Raumbuch_C2003;
            c.OnSetFocus += OnSetFocus_Raumbuch_C2003;
            c.OnKillFocus += OnKillFocus_Raumbuch_C2003;
            return c;
        }
    }
}
