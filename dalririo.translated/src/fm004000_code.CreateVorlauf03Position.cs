/*
 * Builds the controls of form Vorlauf03 and of the subforms Page1002 and Position, all through the
 * shared FORM factory. Each control factory asks FORM for a control by an id string, sets its
 * caption, position, size and flags, attaches the class's event handlers, and returns it. Each
 * subform builder creates the subform and then offers every control id to
 * OnBeforeCreateSubFormControl. Only when that returns true is the control built, added with
 * AddControl and passed to OnAfterCreateSubFormControl, so the order of the if blocks is the order
 * in which controls are added.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;

namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {

        //===================================================================  
        // Controls
        //-------------------------------------------------------------------

        //-------------------------------------------------------------------
        // Controls for form 'Vorlauf03'.
        //-------------------------------------------------------------------
        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2028()
        {
            // The id passed to Create_IVbsCheckbox matches the number in the method name ("C2028"
            // for _2028). The handler names carry the same id. The six checkboxes share x=224,
            // cx=152 and cy=8, and y steps by 8 (86, 94, 102, 110, 118, 126), so the rows sit
            // directly under one another.
            IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2028");
            control.Text = "Nettosumme mit eigenem Langtext drucken";
            control.x = 224;
            control.y = 86;
            control.cx = 152;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // Handlers are attached with +=, so they add to any handlers the control may already
            // carry rather than replacing them. Every checkbox here gets the same OnGetSource and
            // OnClick pair, named after its own id.
            control.OnGetSource += Source_Vorlauf03_C2028;
            control.OnClick += OnClick_Vorlauf03_C2028;
            return control;
        }

        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2029()
        {
            IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2029");
            // The caption text, including the "<>0" characters, is assigned as a literal and shown
            // as written.
            control.Text = "Teilrechnungsabzüge vor dem Druck auf <>0 testen";
            control.x = 224;
            control.y = 94;
            control.cx = 152;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += Source_Vorlauf03_C2029;
            control.OnClick += OnClick_Vorlauf03_C2029;
            return control;
        }

        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2030()
        {
            IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2030");
            // Next row of the checkbox column, at y=102, eight units below C2029.
            control.Text = "Nur Zahlungsanteile der Teilrechnungen drucken";
            control.x = 224;
            control.y = 102;
            control.cx = 152;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += Source_Vorlauf03_C2030;
            control.OnClick += OnClick_Vorlauf03_C2030;
            return control;
        }

        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2032()
        {
            IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2032");
            // The id jumps from C2030 to C2032, because C2031 is the push button further down;
            // only the y position (110) continues the column.
            control.Text = "Erweiterte Titeldrucksteuerung zulassen";
            control.x = 224;
            control.y = 110;
            control.cx = 152;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += Source_Vorlauf03_C2032;
            control.OnClick += OnClick_Vorlauf03_C2032;
            return control;
        }

        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2034()
        {
            IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2034");
            // Next row of the checkbox column, at y=118.
            control.Text = "Bauleiter als Postempfänger verwenden";
            control.x = 224;
            control.y = 118;
            control.cx = 152;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += Source_Vorlauf03_C2034;
            control.OnClick += OnClick_Vorlauf03_C2034;
            return control;
        }

        private IVbsCheckbox Create_Vorlauf03_IVbsCheckbox_2035()
        {
            IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2035");
            // Last row of the checkbox column, at y=126, so the column covers y=86 through 134
            // (126 + cy 8).
            control.Text = "MWSt. auch bei 0% drucken";
            control.x = 224;
            control.y = 126;
            control.cx = 152;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += Source_Vorlauf03_C2035;
            // This is the only checkbox that also attaches an OnGetEnabled handler,
            // Enable_Vorlauf03_C2035. The other checkboxes have only the fixed Enabled = true
            // assignment.
            control.OnGetEnabled += Enable_Vorlauf03_C2035;
            control.OnClick += OnClick_Vorlauf03_C2035;
            return control;
        }

        private IVbsEdit Create_Vorlauf03_IVbsEdit_2033()
        {
            // The edit C2033 is given the caption "DictPlane" as its Text, which is passed through
            // unchanged.
            IVbsEdit control = FORM.Create_IVbsEdit("C2033");
            control.Text = "DictPlane";
            // Unlike the checkbox column, this edit is placed with negative coordinates (-28,
            // -34), as is the push button at (-48, -16). The values are handed to the control as
            // they stand.
            control.x = -28;
            control.y = -34;
            control.cx = 20;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // With TextLimit set to 1, the edit accepts at most one character of input.
            control.TextLimit = 1;
            control.OnGetSource += Source_Vorlauf03_C2033;
            control.OnGetEnabled += Enable_Vorlauf03_C2033;
            // The edit uses OnValidate2 instead of OnClick, so its handler chain is source,
            // enabled state and validation.
            control.OnValidate2 += OnValidate_Vorlauf03_C2033;
            return control;
        }

        private IVbsPushButton Create_Vorlauf03_IVbsPushButton_2031()
        {
            // The push button gets no OnGetSource handler, since it carries no value of its own.
            // It is wired only for its enabled state and for clicks.
            IVbsPushButton control = FORM.Create_IVbsPushButton("C2031");
            control.Text = "Funktionen";
            control.x = -48;
            control.y = -16;
            control.cx = 46;
            control.cy = 14;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // As with C2035, Enabled = true is assigned, and Enable_Vorlauf03_C2031 is also
            // attached for the enabled state.
            control.OnGetEnabled += Enable_Vorlauf03_C2031;
            control.OnClick += OnClick_Vorlauf03_C2031;
            return control;
        }
        //-------------------------------------------------------------------
        // Subform 'Page1002'.
        //-------------------------------------------------------------------
        private ICraftsSubForm CreateSubForm_Page1002()
        {
            // Page1002 holds a single control, the grid C2001.
            ICraftsSubForm subForm = FORM.Create_SubForm("Page1002");
            // If the before-hook returns false, the grid is neither created nor added and the
            // after-hook is skipped. The subform is still returned, then with no controls.
            if (OnBeforeCreateSubFormControl(subForm, 2001))
            {
                IVbsSubFormGrid control = Create_Page1002_IVbsSubFormGrid_2001();
                subForm.AddControl(control);
                // The after-hook runs once the control is already in the subform, and it receives
                // the same numeric id together with the created instance.
                OnAfterCreateSubFormControl(subForm, 2001, control);
            }
            return subForm;
        }

        private IVbsSubFormGrid Create_Page1002_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid control = FORM.Create_IVbsSubFormGrid("C2001");
            // The grid's Text is a semicolon-separated string: a relative path to FM004000.INI,
            // the section name Page1002, the control id C2001 and an empty trailing field. The
            // backslashes are doubled only because of C# string escaping.
            control.Text = "..\\VBS\\FM004000.INI;Page1002;C2001;";
            control.x = 2;
            control.y = 2;
            // The grid is placed at (2, 2), and its width and height are given as -2 rather than
            // as positive sizes; these values are passed to the control as they stand.
            control.cx = -2;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // The grid reads table TMPBELTREE through key number 5, with KeyFilterLen 24 and
            // InvertOrder false.
            control.TableName = "TMPBELTREE";
            control.CurrentKey = 5;
            control.KeyFilterLen = 24;
            control.InvertOrder = false;
            // OnDesign is bound to OnDesignGridLayout, which carries no page or control id in its
            // name. Every other grid handler below is named for Page1002/C2001.
            control.OnDesign += OnDesignGridLayout;
            control.OnCalcUserColumn += CalcUserCol_Page1002_C2001;
            control.OnRecordFilter += RecFilter_Page1002_C2001;
            control.OnInsert += OnInsert_Page1002_C2001;
            control.OnDelete += OnDelete_Page1002_C2001;
            control.OnGetSource += Source_Page1002_C2001;
            control.OnValidate2 += OnValidate_Page1002_C2001;
            // OnAfterInit is called last, after the table, the key settings and every handler are
            // in place, so whatever it does already sees the complete configuration.
            control.OnAfterInit();
            return control;
        }
        //-------------------------------------------------------------------
        // Subform 'Position'.
        //-------------------------------------------------------------------
        private ICraftsSubForm CreateSubForm_Position()
        {
            // The Position subform offers 26 controls: eleven labels (the 10xx ids), then thirteen
            // edits, two icon buttons and a text box (the 20xx ids). The ids are not in numeric
            // order (1001 follows 1016, and 2013 follows 2001), so the sequence of these blocks,
            // not the ids, decides the order of AddControl.
            ICraftsSubForm subForm = FORM.Create_SubForm("Position");
            if (OnBeforeCreateSubFormControl(subForm, 1013))
            {
                // Each block repeats the gate pattern from Page1002. A control refused by the
                // before-hook is left out, and the following blocks still run.
                IVbsStatic control = Create_Position_IVbsStatic_1013();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 1013, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 1014))
            {
                IVbsStatic control = Create_Position_IVbsStatic_1014();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 1014, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 1015))
            {
                IVbsStatic control = Create_Position_IVbsStatic_1015();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 1015, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 1016))
            {
                IVbsStatic control = Create_Position_IVbsStatic_1016();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 1016, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 1001))
            {
                // Label 1001 is the fifth label added, and its y position of 51 fits that place in
                // the sequence, not its id.
                IVbsStatic control = Create_Position_IVbsStatic_1001();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 1001, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 1005))
            {
                IVbsStatic control = Create_Position_IVbsStatic_1005();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 1005, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 1012))
            {
                IVbsStatic control = Create_Position_IVbsStatic_1012();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 1012, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 1002))
            {
                IVbsStatic control = Create_Position_IVbsStatic_1002();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 1002, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 1003))
            {
                IVbsStatic control = Create_Position_IVbsStatic_1003();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 1003, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 1004))
            {
                IVbsStatic control = Create_Position_IVbsStatic_1004();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 1004, control);
            }
            // Label 1006 is the last label offered before the input controls start with edit 2001.
            if (OnBeforeCreateSubFormControl(subForm, 1006))
            {
                IVbsStatic control = Create_Position_IVbsStatic_1006();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 1006, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2001))
            {
                // The input controls begin here. The edits, icon buttons and text box are created
                // by their own factory methods and pass through the same before and after hooks as
                // the labels.
                IVbsEdit control = Create_Position_IVbsEdit_2001();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 2001, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2013))
            {
                IVbsEdit control = Create_Position_IVbsEdit_2013();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 2013, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2002))
            {
                IVbsEdit control = Create_Position_IVbsEdit_2002();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 2002, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2003))
            {
                // Icon button 2003 sits between edit 2002 and edit 2004, and icon button 2007
                // likewise follows edit 2006, so the buttons keep their place in the sequence.
                IVbsIconButton control = Create_Position_IVbsIconButton_2003();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 2003, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2004))
            {
                IVbsEdit control = Create_Position_IVbsEdit_2004();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 2004, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2005))
            {
                IVbsEdit control = Create_Position_IVbsEdit_2005();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 2005, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2006))
            {
                IVbsEdit control = Create_Position_IVbsEdit_2006();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 2006, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2007))
            {
                IVbsIconButton control = Create_Position_IVbsIconButton_2007();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 2007, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2009))
            {
                IVbsEdit control = Create_Position_IVbsEdit_2009();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 2009, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2010))
            {
                IVbsEdit control = Create_Position_IVbsEdit_2010();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 2010, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2008))
            {
                // Edit 2008 is offered after 2009 and 2010, another place where the order of
                // addition departs from the numeric order.
                IVbsEdit control = Create_Position_IVbsEdit_2008();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 2008, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2011))
            {
                IVbsEdit control = Create_Position_IVbsEdit_2011();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 2011, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2012))
            {
                IVbsEdit control = Create_Position_IVbsEdit_2012();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 2012, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2014))
            {
                IVbsEdit control = Create_Position_IVbsEdit_2014();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 2014, control);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2015))
            {
                // The last control offered is the text box 2015, the only IVbsTextBox in this
                // subform.
                IVbsTextBox control = Create_Position_IVbsTextBox_2015();
                subForm.AddControl(control);
                OnAfterCreateSubFormControl(subForm, 2015, control);
            }
            // The subform is returned whether or not any of its 26 controls passed the
            // before-hook.
            return subForm;
        }

        private IVbsStatic Create_Position_IVbsStatic_1013()
        {
            // All labels share x=4, cx=64 and cy=8, and y steps by 11 in the order the labels are
            // added: 1013 at 7, 1014 at 18, 1015 at 29, and so on to 1004 at 106. With cy=8, that
            // leaves a 3-unit gap between rows.
            IVbsStatic control = FORM.Create_IVbsStatic("C1013");
            control.Text = "Pos.Nr. / Nachtrag. . . . . . . . . . . . . . . .";
            control.x = 4;
            control.y = 7;
            control.cx = 64;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            // The labels set InputType to Static and attach no handlers or TabStop, so unlike the
            // checkboxes and edits they have nothing wired to events.
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Position_IVbsStatic_1014()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1014");
            // Second label row: 7 + 11 = 18.
            control.Text = "Artikel Nr.. . . . . . . . . . . . . . . .";
            control.x = 4;
            control.y = 18;
            control.cx = 64;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Position_IVbsStatic_1015()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1015");
            // Third label row: 18 + 11 = 29.
            control.Text = "Menge. . . . . . . . . . . . . . . . . . .";
            control.x = 4;
            control.y = 29;
            control.cx = 64;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Position_IVbsStatic_1016()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1016");
            // Fourth label row, y=40.
            control.Text = "Aufwand. . . . . . . . . . . . . . . . . . . .";
            control.x = 4;
            control.y = 40;
            control.cx = 64;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Position_IVbsStatic_1001()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1001");
            // Fifth label row, y=51, matching its fifth place in CreateSubForm_Position.
            control.Text = "Einheit. . . . . . . . . . . . . . . . . . . . . . .";
            control.x = 4;
            control.y = 51;
            control.cx = 64;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Position_IVbsStatic_1005()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1005");
            // Sixth label row: 51 + 11 = 62. The dot leader is longer than on the earlier labels,
            // while the width stays at 64.
            control.Text = "EK Material. . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . .";
            control.x = 4;
            control.y = 62;
            control.cx = 64;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Position_IVbsStatic_1012()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1012");
            // Seventh label row, y=73.
            control.Text = "Minuten. . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . . .";
            control.x = 4;
            control.y = 73;
            control.cx = 64;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Position_IVbsStatic_1002()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1002");
            // Eighth label row, y=84.
            control.Text = "Einzelpreis . . . . . . . . . . . . . . . . . . . . . . . . . . . . . .";
            control.x = 4;
            control.y = 84;
            control.cx = 64;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Position_IVbsStatic_1003()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1003");
            // Ninth label row, y=95.
            control.Text = "Rabatt v.H. . . . . . . . . . . . . . . . . . . . . . . .";
            control.x = 4;
            control.y = 95;
            control.cx = 64;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        private IVbsStatic Create_Position_IVbsStatic_1004()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1004");
            // Tenth label row: 95 + 11 = 106, the last y position among the label factories built
            // here.
            control.Text = "Rabatt Betrag. . . . . . . . . . . . . . . . . . . . .";
            control.x = 4;
            control.y = 106;
            control.cx = 64;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }
    }
}
