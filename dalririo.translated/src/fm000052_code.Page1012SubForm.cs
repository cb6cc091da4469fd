/*
 * Builds the on-screen controls for two pages of the form: a data grid on Page1010 bound to the
 * table TMPKUNDENARTIKEL, and the Page1012 sub form with its group boxes, labels, edits and
 * buttons. Each Create_* method asks FORM for a control under a string id, sets its caption,
 * position, size and flags, attaches the event handlers, and returns it. CreateSubForm_Page1012
 * calls these factories in a fixed sequence. It puts each one between
 * OnBeforeCreateSubFormControl, which can veto the control, and OnAfterCreateSubFormControl, which
 * receives the finished instance. The factories hold no state of their own; everything they build
 * belongs to the returned control or sub form.
 */
using System.Xml.Schema;

using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm000052_code : CVbsFormModule, Ifm000052_code
    {
        // GridTable TMPKUNDENARTIKEL als temporäre Tabelle
        // Kunden Artikelstamm ELDANORM und DATANORM einlesen
        private IVbsSubFormGrid Create_Page1010_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid obj = this.FORM.Create_IVbsSubFormGrid("C2001");
            // For the grid, Text is not a caption but a semicolon-separated reference made of an
            // INI path, the page name Page1010 and the control id C2001.
            obj.Text = @"..\VBS\FM000052.INI;Page1010;C2001;";
            // The grid starts 2 units in from the left and top. Its cx and cy are -2 rather than
            // positive sizes, the same negative value the group boxes use for their height.
            obj.x = 2;
            obj.y = 2;
            obj.cx = -2;
            obj.cy = -2;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            // The grid reads and writes the rows of TMPKUNDENARTIKEL. CurrentKey picks key index
            // 0, and KeyFilterLen is set to 15 with the order not inverted.
            obj.TableName = (string)"TMPKUNDENARTIKEL";
            obj.CurrentKey = 0;
            obj.KeyFilterLen = 15;
            obj.InvertOrder = false;
            // Layout goes through the shared OnDesignGridLayout. Column calculation, insert,
            // delete and data source use the handlers written for Page1010_C2001.
            obj.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            obj.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Page1010_C2001);
            obj.OnInsert += new __OnInsertHandler__(OnInsert_Page1010_C2001);
            obj.OnDelete += new __OnDeleteHandler__(OnDelete_Page1010_C2001);
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Page1010_C2001);
            // OnAfterInit is called only after the table, the key settings and all five handlers
            // are in place, so initialisation sees the complete configuration.
            obj.OnAfterInit();
            return obj;
        }

        /// <summary>
        /// Creates the Page1012 sub form and fills it one control at a time. For each numeric id,
        /// OnBeforeCreateSubFormControl decides whether the control is built at all. A false result
        /// skips the factory, AddControl and the after-hook for that id, so the control is simply
        /// absent. The blocks run in a hand-set order, not in id order (1003 before 1002, 2024
        /// between 2001 and 2002), so this order alone fixes the order in which controls are added.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1012()
        {
            ICraftsSubForm sf = this.FORM.Create_SubForm("Page1012");
            // The number passed to both hooks matches the suffix of the control's string id (1001
            // for "C1001"). When adding a control, keep the hook number and the factory's id in
            // step.
            if (OnBeforeCreateSubFormControl(sf, 1001))
            {
                // The group boxes 1001, 1012, 1006 and 1007 are added before the edits, buttons
                // and checkboxes that sit inside their areas.
                IVbsGroupbox C1001 = Create_Page1012_IVbsGroupbox_1001();
                sf.AddControl(C1001);
                // The after-hook gets the created instance, so it can adjust the control after it
                // has joined the sub form.
                OnAfterCreateSubFormControl(sf, 1001, C1001);
            }
            if (OnBeforeCreateSubFormControl(sf, 1003))
            {
                IVbsStatic C1003 = Create_Page1012_IVbsStatic_1003();
                sf.AddControl(C1003);
                OnAfterCreateSubFormControl(sf, 1003, C1003);
            }
            if (OnBeforeCreateSubFormControl(sf, 1002))
            {
                IVbsStatic C1002 = Create_Page1012_IVbsStatic_1002();
                sf.AddControl(C1002);
                OnAfterCreateSubFormControl(sf, 1002, C1002);
            }
            if (OnBeforeCreateSubFormControl(sf, 1004))
            {
                IVbsStatic C1004 = Create_Page1012_IVbsStatic_1004();
                sf.AddControl(C1004);
                OnAfterCreateSubFormControl(sf, 1004, C1004);
            }
            if (OnBeforeCreateSubFormControl(sf, 1005))
            {
                IVbsStatic C1005 = Create_Page1012_IVbsStatic_1005();
                sf.AddControl(C1005);
                OnAfterCreateSubFormControl(sf, 1005, C1005);
            }
            if (OnBeforeCreateSubFormControl(sf, 1008))
            {
                IVbsStatic C1008 = Create_Page1012_IVbsStatic_1008();
                sf.AddControl(C1008);
                OnAfterCreateSubFormControl(sf, 1008, C1008);
            }
            if (OnBeforeCreateSubFormControl(sf, 1012))
            {
                IVbsGroupbox C1012 = Create_Page1012_IVbsGroupbox_1012();
                sf.AddControl(C1012);
                OnAfterCreateSubFormControl(sf, 1012, C1012);
            }
            if (OnBeforeCreateSubFormControl(sf, 1006))
            {
                IVbsGroupbox C1006 = Create_Page1012_IVbsGroupbox_1006();
                sf.AddControl(C1006);
                OnAfterCreateSubFormControl(sf, 1006, C1006);
            }
            if (OnBeforeCreateSubFormControl(sf, 1007))
            {
                IVbsGroupbox C1007 = Create_Page1012_IVbsGroupbox_1007();
                sf.AddControl(C1007);
                OnAfterCreateSubFormControl(sf, 1007, C1007);
            }
            if (OnBeforeCreateSubFormControl(sf, 2001))
            {
                // The two two-character edits, 2001 and 2024, are added first among the inputs.
                // They are followed by the customer-number edit 2002 and its open button 2020.
                IVbsEdit C2001 = Create_Page1012_IVbsEdit_2001();
                sf.AddControl(C2001);
                OnAfterCreateSubFormControl(sf, 2001, C2001);
            }
            if (OnBeforeCreateSubFormControl(sf, 2024))
            {
                IVbsEdit C2024 = Create_Page1012_IVbsEdit_2024();
                sf.AddControl(C2024);
                OnAfterCreateSubFormControl(sf, 2024, C2024);
            }
            if (OnBeforeCreateSubFormControl(sf, 2002))
            {
                IVbsEdit C2002 = Create_Page1012_IVbsEdit_2002();
                sf.AddControl(C2002);
                OnAfterCreateSubFormControl(sf, 2002, C2002);
            }
            if (OnBeforeCreateSubFormControl(sf, 2020))
            {
                // The icon button is added straight after edit 2002, which matches its place on
                // screen: 2002 starts at x 50 and is 46 wide, so it ends at 96, where the button
                // begins.
                IVbsIconButton C2020 = Create_Page1012_IVbsIconButton_2020();
                sf.AddControl(C2020);
                OnAfterCreateSubFormControl(sf, 2020, C2020);
            }
            if (OnBeforeCreateSubFormControl(sf, 2003))
            {
                IVbsEdit C2003 = Create_Page1012_IVbsEdit_2003();
                sf.AddControl(C2003);
                OnAfterCreateSubFormControl(sf, 2003, C2003);
            }
            if (OnBeforeCreateSubFormControl(sf, 2023))
            {
                IVbsPushButton C2023 = Create_Page1012_IVbsPushButton_2023();
                sf.AddControl(C2023);
                OnAfterCreateSubFormControl(sf, 2023, C2023);
            }
            if (OnBeforeCreateSubFormControl(sf, 2022))
            {
                IVbsCheckbox C2022 = Create_Page1012_IVbsCheckbox_2022();
                sf.AddControl(C2022);
                OnAfterCreateSubFormControl(sf, 2022, C2022);
            }
            if (OnBeforeCreateSubFormControl(sf, 2021))
            {
                IVbsCheckbox C2021 = Create_Page1012_IVbsCheckbox_2021();
                sf.AddControl(C2021);
                OnAfterCreateSubFormControl(sf, 2021, C2021);
            }
            if (OnBeforeCreateSubFormControl(sf, 2004))
            {
                IVbsCheckbox C2004 = Create_Page1012_IVbsCheckbox_2004();
                sf.AddControl(C2004);
                OnAfterCreateSubFormControl(sf, 2004, C2004);
            }
            if (OnBeforeCreateSubFormControl(sf, 2005))
            {
                IVbsCheckbox C2005 = Create_Page1012_IVbsCheckbox_2005();
                sf.AddControl(C2005);
                OnAfterCreateSubFormControl(sf, 2005, C2005);
            }
            if (OnBeforeCreateSubFormControl(sf, 2006))
            {
                // The radio buttons 2006, 2007 and 2008 are added one after another with nothing
                // between them.
                IVbsRadioButton C2006 = Create_Page1012_IVbsRadioButton_2006();
                sf.AddControl(C2006);
                OnAfterCreateSubFormControl(sf, 2006, C2006);
            }
            if (OnBeforeCreateSubFormControl(sf, 2007))
            {
                IVbsRadioButton C2007 = Create_Page1012_IVbsRadioButton_2007();
                sf.AddControl(C2007);
                OnAfterCreateSubFormControl(sf, 2007, C2007);
            }
            if (OnBeforeCreateSubFormControl(sf, 2008))
            {
                IVbsRadioButton C2008 = Create_Page1012_IVbsRadioButton_2008();
                sf.AddControl(C2008);
                OnAfterCreateSubFormControl(sf, 2008, C2008);
            }
            if (OnBeforeCreateSubFormControl(sf, 2009))
            {
                IVbsCheckbox C2009 = Create_Page1012_IVbsCheckbox_2009();
                sf.AddControl(C2009);
                OnAfterCreateSubFormControl(sf, 2009, C2009);
            }
            if (OnBeforeCreateSubFormControl(sf, 2010))
            {
                IVbsCheckbox C2010 = Create_Page1012_IVbsCheckbox_2010();
                sf.AddControl(C2010);
                OnAfterCreateSubFormControl(sf, 2010, C2010);
            }
            if (OnBeforeCreateSubFormControl(sf, 2011))
            {
                IVbsCheckbox C2011 = Create_Page1012_IVbsCheckbox_2011();
                sf.AddControl(C2011);
                OnAfterCreateSubFormControl(sf, 2011, C2011);
            }
            if (OnBeforeCreateSubFormControl(sf, 2012))
            {
                IVbsCheckbox C2012 = Create_Page1012_IVbsCheckbox_2012();
                sf.AddControl(C2012);
                OnAfterCreateSubFormControl(sf, 2012, C2012);
            }
            if (OnBeforeCreateSubFormControl(sf, 2013))
            {
                IVbsCheckbox C2013 = Create_Page1012_IVbsCheckbox_2013();
                sf.AddControl(C2013);
                OnAfterCreateSubFormControl(sf, 2013, C2013);
            }
            if (OnBeforeCreateSubFormControl(sf, 2014))
            {
                IVbsCheckbox C2014 = Create_Page1012_IVbsCheckbox_2014();
                sf.AddControl(C2014);
                OnAfterCreateSubFormControl(sf, 2014, C2014);
            }
            if (OnBeforeCreateSubFormControl(sf, 2025))
            {
                IVbsCheckbox C2025 = Create_Page1012_IVbsCheckbox_2025();
                sf.AddControl(C2025);
                OnAfterCreateSubFormControl(sf, 2025, C2025);
            }
            if (OnBeforeCreateSubFormControl(sf, 2015))
            {
                IVbsCheckbox C2015 = Create_Page1012_IVbsCheckbox_2015();
                sf.AddControl(C2015);
                OnAfterCreateSubFormControl(sf, 2015, C2015);
            }
            if (OnBeforeCreateSubFormControl(sf, 2016))
            {
                IVbsCheckbox C2016 = Create_Page1012_IVbsCheckbox_2016();
                sf.AddControl(C2016);
                OnAfterCreateSubFormControl(sf, 2016, C2016);
            }
            if (OnBeforeCreateSubFormControl(sf, 2017))
            {
                IVbsCheckbox C2017 = Create_Page1012_IVbsCheckbox_2017();
                sf.AddControl(C2017);
                OnAfterCreateSubFormControl(sf, 2017, C2017);
            }
            if (OnBeforeCreateSubFormControl(sf, 2018))
            {
                IVbsCheckbox C2018 = Create_Page1012_IVbsCheckbox_2018();
                sf.AddControl(C2018);
                OnAfterCreateSubFormControl(sf, 2018, C2018);
            }
            if (OnBeforeCreateSubFormControl(sf, 2019))
            {
                IVbsCheckbox C2019 = Create_Page1012_IVbsCheckbox_2019();
                sf.AddControl(C2019);
                OnAfterCreateSubFormControl(sf, 2019, C2019);
            }
            if (OnBeforeCreateSubFormControl(sf, 2026))
            {
                IVbsPushButton C2026 = Create_Page1012_IVbsPushButton_2026();
                sf.AddControl(C2026);
                OnAfterCreateSubFormControl(sf, 2026, C2026);
            }
            // The returned sub form holds only the controls whose before-hook returned true, in
            // the order they were added above.
            return sf;
        }

        /// <summary>
        /// The "Lieferant" group runs from x 2 to 134 (2 + 132). The next group starts at 136,
        /// leaving a 2-unit gap. The other groups keep the same pattern: 136 + 80 = 216 with the
        /// next at 218, and 218 + 80 = 298 with the next at 300.
        /// </summary>
        private IVbsGroupbox Create_Page1012_IVbsGroupbox_1001()
        {
            IVbsGroupbox obj = this.FORM.Create_IVbsGroupbox("C1001");
            obj.Text = (string)"Lieferant";
            obj.x = 2;
            obj.y = 2;
            obj.cx = 132;
            obj.cy = -2;
            obj.Visible = true;
            obj.Enabled = true;
            return obj;
        }

        /// <summary>
        /// The labels in the left column sit at x 8 on rows y 16, 30, 44 and 58, spaced 14 apart.
        /// Each label is 8 high and its edit is 12 high and placed 2 higher, so their centres line
        /// up: 16 + 4 = 20 = 14 + 6.
        /// </summary>
        private IVbsStatic Create_Page1012_IVbsStatic_1003()
        {
            IVbsStatic obj = this.FORM.Create_IVbsStatic("C1003");
            obj.Text = (string)"Artikel Lkz";
            obj.x = 8;
            obj.y = 16;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }

        /// <summary>
        /// This label starts at x 76 and is 32 wide, so it ends at 108, exactly where edit 2024
        /// begins.
        /// </summary>
        private IVbsStatic Create_Page1012_IVbsStatic_1002()
        {
            IVbsStatic obj = this.FORM.Create_IVbsStatic("C1002");
            obj.Text = (string)"Zubehör Lkz";
            obj.x = 76;
            obj.y = 16;
            obj.cx = 32;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }

        private IVbsStatic Create_Page1012_IVbsStatic_1004()
        {
            IVbsStatic obj = this.FORM.Create_IVbsStatic("C1004");
            // This label sits on the y 30 row, next to edit 2002 at y 28.
            obj.Text = (string)"Kd.Nr.";
            obj.x = 8;
            obj.y = 30;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }

        private IVbsStatic Create_Page1012_IVbsStatic_1005()
        {
            IVbsStatic obj = this.FORM.Create_IVbsStatic("C1005");
            // This label sits on the y 44 row, next to edit 2003 at y 42.
            obj.Text = (string)"ELDANORM";
            obj.x = 8;
            obj.y = 44;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }

        private IVbsStatic Create_Page1012_IVbsStatic_1008()
        {
            IVbsStatic obj = this.FORM.Create_IVbsStatic("C1008");
            // This label sits on the y 58 row, beside the "DATANORM Einlesen" push button at y 56
            // rather than beside an edit.
            obj.Text = (string)"DATANORM";
            obj.x = 8;
            obj.y = 58;
            obj.cx = 40;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.InputType = craftsInputType.Static;
            return obj;
        }

        private IVbsGroupbox Create_Page1012_IVbsGroupbox_1012()
        {
            IVbsGroupbox obj = this.FORM.Create_IVbsGroupbox("C1012");
            // The "Preispflege" group takes the second 80-wide column, from x 136 to 216. Like
            // every group here, its cy is -2.
            obj.Text = (string)"Preispflege";
            obj.x = 136;
            obj.y = 2;
            obj.cx = 80;
            obj.cy = -2;
            obj.Visible = true;
            obj.Enabled = true;
            return obj;
        }

        private IVbsGroupbox Create_Page1012_IVbsGroupbox_1006()
        {
            IVbsGroupbox obj = this.FORM.Create_IVbsGroupbox("C1006");
            // The third 80-wide column runs from x 218 to 298.
            obj.Text = (string)"Anlegen / Ändern";
            obj.x = 218;
            obj.y = 2;
            obj.cx = 80;
            obj.cy = -2;
            obj.Visible = true;
            obj.Enabled = true;
            return obj;
        }

        private IVbsGroupbox Create_Page1012_IVbsGroupbox_1007()
        {
            IVbsGroupbox obj = this.FORM.Create_IVbsGroupbox("C1007");
            // The last column runs from x 300 to 380, which makes it the right edge of the group
            // layout.
            obj.Text = (string)"Umtaufen / Löschen";
            obj.x = 300;
            obj.y = 2;
            obj.cx = 80;
            obj.cy = -2;
            obj.Visible = true;
            obj.Enabled = true;
            return obj;
        }

        /// <summary>
        /// This edit takes its value from Source_Page1012_C2001 and checks input in
        /// OnValidate_Page1012_C2001. It has no tab stop and a fixed BackColor, while the
        /// customer-number edits keep a tab stop and set no colour.
        /// </summary>
        private IVbsEdit Create_Page1012_IVbsEdit_2001()
        {
            IVbsEdit obj = this.FORM.Create_IVbsEdit("C2001");
            obj.Text = (string)"Artikel Lkz";
            obj.x = 50;
            obj.y = 14;
            obj.cx = 20;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            // TextLimit caps the entry at two characters.
            obj.TextLimit = 2;
            obj.BackColor = 14869204;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Page1012_C2001);
            obj.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1012_C2001);
            return obj;
        }

        /// <summary>
        /// This edit is set up like edit 2001: no tab stop, a 2-character limit, the same
        /// BackColor, and its own source and validate handlers. It sits to the right, at x 108 on
        /// the same row.
        /// </summary>
        private IVbsEdit Create_Page1012_IVbsEdit_2024()
        {
            IVbsEdit obj = this.FORM.Create_IVbsEdit("C2024");
            obj.Text = (string)"Zubehör Lkz";
            obj.x = 108;
            obj.y = 14;
            obj.cx = 20;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.TextLimit = 2;
            obj.BackColor = 14869204;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Page1012_C2024);
            obj.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1012_C2024);
            return obj;
        }

        private IVbsEdit Create_Page1012_IVbsEdit_2002()
        {
            // The Text set here is an internal name, not a visible label; the "Kd.Nr." static at y
            // 30 serves as the label. Entry is limited to 20 characters, and the control takes
            // part in tab navigation.
            IVbsEdit obj = this.FORM.Create_IVbsEdit("C2002");
            obj.Text = (string)"kdnr datanorm";
            obj.x = 50;
            obj.y = 28;
            obj.cx = 46;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TextLimit = 20;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Page1012_C2002);
            obj.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1012_C2002);
            return obj;
        }

        private IVbsIconButton Create_Page1012_IVbsIconButton_2020()
        {
            IVbsIconButton obj = this.FORM.Create_IVbsIconButton("C2020");
            // For the icon button, Text holds the relative path to the icon. The German tooltip
            // describes the button's action instead.
            obj.Text = (string)@"..\icons\32open.ico";
            obj.Tooltip = "DATANORM Dateien öffnen";
            obj.x = 96;
            obj.y = 28;
            obj.cx = 12;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            // A click on the 12 by 12 button is handled by OnClick_Page1012_C2020. The button has
            // no tab stop, so keyboard navigation passes from 2002 straight to 2003.
            obj.OnClick += new __OnClickHandler__(OnClick_Page1012_C2020);
            return obj;
        }

        private IVbsEdit Create_Page1012_IVbsEdit_2003()
        {
            // This edit sits on the ELDANORM row at y 42. It has the same 46-unit width and
            // 20-character limit as 2002, but no icon button beside it.
            IVbsEdit obj = this.FORM.Create_IVbsEdit("C2003");
            obj.Text = (string)"kdnr eldanorm";
            obj.x = 50;
            obj.y = 42;
            obj.cx = 46;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TextLimit = 20;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Page1012_C2003);
            obj.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1012_C2003);
            return obj;
        }

        /// <summary>
        /// The push button is 80 wide and 14 high, taller than the 12-unit edits, and sits on the
        /// DATANORM row at y 56. Its click is handled by OnClick_Page1012_C2023.
        /// </summary>
        private IVbsPushButton Create_Page1012_IVbsPushButton_2023()
        {
            IVbsPushButton obj = this.FORM.Create_IVbsPushButton("C2023");
            obj.Text = (string)"DATANORM Einlesen";
            obj.x = 50;
            obj.y = 56;
            obj.cx = 80;
            obj.cy = 14;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.OnClick += new __OnClickHandler__(OnClick_Page1012_C2023);
            return obj;
        }

        /// <summary>
        /// This checkbox lies below the label rows, at y 78, and is 120 wide with its caption on
        /// the left. Source_Page1012_C2022 supplies its value, and OnClick_Page1012_C2022 reacts
        /// when it is toggled.
        /// </summary>
        private IVbsCheckbox Create_Page1012_IVbsCheckbox_2022()
        {
            IVbsCheckbox obj = this.FORM.Create_IVbsCheckbox("C2022");
            obj.Text = (string)"NE-Zuschlag immer je 100 (ZVEH)";
            obj.x = 8;
            obj.y = 78;
            obj.cx = 120;
            obj.cy = 8;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TextAtLeft = true;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Page1012_C2022);
            obj.OnClick += new __OnClickHandler__(OnClick_Page1012_C2022);
            return obj;
        }
    }
}
