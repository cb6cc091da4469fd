/*
 * Builds two settings pages of a form as sub-forms keyed "Page1006" and "Page1007", each from a
 * fixed list of controls made through the FORM factory. Each CreateSubForm method creates its
 * sub-form first, then for every control id asks OnBeforeCreateSubFormControl whether to build it,
 * calls the matching Create_ method, adds the result and passes it to OnAfterCreateSubFormControl.
 * The Create_ methods set caption, position, size, flags and input limits, and attach this class's
 * source, validate, click and enabled handlers; no field value is read or stored here. Page1006
 * lays out a grid of labels and edit fields, and Page1007 pairs two radio buttons with edit
 * fields.
 */
namespace dalririo.translated
{
    ///<summary>
    /// 
    /// Übersetzung der Visual-Basic-Scriptdatei(en) zum C#-Modul!
    /// 
    ///</summary>
    public partial class fm000103_code : craftsBase.Modules.CVbsFormModule, Ifm000103_code
    {

        #region Create_Page1006

        /// <summary>
        /// Create SubForm in Page1006
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1006()
        {
            // The empty sub-form is created before any control, so every hook call below receives
            // the same container that the built control is then added to; the method returns it
            // even if every hook declines and it stays empty.
            craftsBase.Interfaces.ICraftsSubForm _SubForm = FORM.Create_SubForm("Page1006");
            
            // Every control follows the same three steps: the hook decides from the sub-form and
            // the numeric id, and only on true is the control created, added and handed to the
            // after-hook. On false the Create_ method is never called, so that control's handlers
            // are never attached either.
            if (OnBeforeCreateSubFormControl(_SubForm, 1001))
            {
                // The group box is built first, ahead of the controls it frames; ids 1001 to 1008
                // are the group box and labels, 2001 to 2007 the edit fields, and each id matches
                // the "C" + id name its Create_ method passes to FORM.
                craftsBase.Interfaces.IVbsGroupbox C1001 = Create_Page1006_IVbsGroupbox_1001();
                _SubForm.AddControl(C1001);
                OnAfterCreateSubFormControl(_SubForm, 1001, C1001);
            }
            
            if (OnBeforeCreateSubFormControl(_SubForm, 1002))
            {
                // Labels 1002 to 1006 form the left column; their y values step by 14 (16, 30, 44,
                // 58, 72), one row for each of the edit fields 2001 to 2005.
                craftsBase.Interfaces.IVbsStatic C1002 = Create_Page1006_IVbsStatic_1002();
                _SubForm.AddControl(C1002);
                OnAfterCreateSubFormControl(_SubForm, 1002, C1002);
            }
            
            if (OnBeforeCreateSubFormControl(_SubForm, 1003))
            {
                craftsBase.Interfaces.IVbsStatic C1003 = Create_Page1006_IVbsStatic_1003();
                _SubForm.AddControl(C1003);
                OnAfterCreateSubFormControl(_SubForm, 1003, C1003);
            }
            
            if (OnBeforeCreateSubFormControl(_SubForm, 1004))
            {
                craftsBase.Interfaces.IVbsStatic C1004 = Create_Page1006_IVbsStatic_1004();
                _SubForm.AddControl(C1004);
                OnAfterCreateSubFormControl(_SubForm, 1004, C1004);
            }
            
            if (OnBeforeCreateSubFormControl(_SubForm, 1005))
            {
                craftsBase.Interfaces.IVbsStatic C1005 = Create_Page1006_IVbsStatic_1005();
                _SubForm.AddControl(C1005);
                OnAfterCreateSubFormControl(_SubForm, 1005, C1005);
            }
            
            if (OnBeforeCreateSubFormControl(_SubForm, 1006))
            {
                craftsBase.Interfaces.IVbsStatic C1006 = Create_Page1006_IVbsStatic_1006();
                _SubForm.AddControl(C1006);
                OnAfterCreateSubFormControl(_SubForm, 1006, C1006);
            }
            
            if (OnBeforeCreateSubFormControl(_SubForm, 1007))
            {
                // Labels 1007 and 1008 form a second column on the rows at y 30 and 44, beside
                // edit fields 2006 and 2007.
                craftsBase.Interfaces.IVbsStatic C1007 = Create_Page1006_IVbsStatic_1007();
                _SubForm.AddControl(C1007);
                OnAfterCreateSubFormControl(_SubForm, 1007, C1007);
            }
            
            if (OnBeforeCreateSubFormControl(_SubForm, 1008))
            {
                craftsBase.Interfaces.IVbsStatic C1008 = Create_Page1006_IVbsStatic_1008();
                _SubForm.AddControl(C1008);
                OnAfterCreateSubFormControl(_SubForm, 1008, C1008);
            }
            
            if (OnBeforeCreateSubFormControl(_SubForm, 2001))
            {
                // The edit fields are added only after all labels, in ascending id order from 2001
                // to 2007.
                craftsBase.Interfaces.IVbsEdit C2001 = Create_Page1006_IVbsEdit_2001();
                _SubForm.AddControl(C2001);
                OnAfterCreateSubFormControl(_SubForm, 2001, C2001);
            }
            
            if (OnBeforeCreateSubFormControl(_SubForm, 2002))
            {
                // Fields 2002 to 2005 are the only ones here created with TextLimit 8 and Decimals
                // 2.
                craftsBase.Interfaces.IVbsEdit C2002 = Create_Page1006_IVbsEdit_2002();
                _SubForm.AddControl(C2002);
                OnAfterCreateSubFormControl(_SubForm, 2002, C2002);
            }
            
            if (OnBeforeCreateSubFormControl(_SubForm, 2003))
            {
                craftsBase.Interfaces.IVbsEdit C2003 = Create_Page1006_IVbsEdit_2003();
                _SubForm.AddControl(C2003);
                OnAfterCreateSubFormControl(_SubForm, 2003, C2003);
            }
            
            if (OnBeforeCreateSubFormControl(_SubForm, 2004))
            {
                craftsBase.Interfaces.IVbsEdit C2004 = Create_Page1006_IVbsEdit_2004();
                _SubForm.AddControl(C2004);
                OnAfterCreateSubFormControl(_SubForm, 2004, C2004);
            }
            
            if (OnBeforeCreateSubFormControl(_SubForm, 2005))
            {
                craftsBase.Interfaces.IVbsEdit C2005 = Create_Page1006_IVbsEdit_2005();
                _SubForm.AddControl(C2005);
                OnAfterCreateSubFormControl(_SubForm, 2005, C2005);
            }
            
            if (OnBeforeCreateSubFormControl(_SubForm, 2006))
            {
                craftsBase.Interfaces.IVbsEdit C2006 = Create_Page1006_IVbsEdit_2006();
                _SubForm.AddControl(C2006);
                OnAfterCreateSubFormControl(_SubForm, 2006, C2006);
            }
            
            if (OnBeforeCreateSubFormControl(_SubForm, 2007))
            {
                craftsBase.Interfaces.IVbsEdit C2007 = Create_Page1006_IVbsEdit_2007();
                _SubForm.AddControl(C2007);
                OnAfterCreateSubFormControl(_SubForm, 2007, C2007);
            }
            
            
            // Controls whose hook returned false are simply absent from the returned sub-form, so
            // callers cannot assume that any given id is present.
            return _SubForm;
        }
        
        /// <summary>
        /// Create IVbsGroupbox in Page1006 (IVbsGroupbox_1001)
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1006_IVbsGroupbox_1001()
        {
            // The group box sits at x 2, y 2 with cx and cy both -2; Page1007's group box uses
            // exactly the same values, so both pages frame their content alike.
            craftsBase.Interfaces.IVbsGroupbox _IVbsGroupbox = FORM.Create_IVbsGroupbox("C1001");
            _IVbsGroupbox.Text = "Position und Name der Berichtslogodatei";
            _IVbsGroupbox.x = 2;
            _IVbsGroupbox.y = 2;
            _IVbsGroupbox.cx = -2;
            _IVbsGroupbox.cy = -2;
            _IVbsGroupbox.Visible = true;
            _IVbsGroupbox.Enabled = true;
            return _IVbsGroupbox;
        }

        /// <summary>
        /// Create IVbsStatic in Page1006 (IVbsStatic_1002)
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1006_IVbsStatic_1002()
        {
            // Label 1002 runs from x 8 with width 60 to 68, leaving a 2-unit gap before the edit
            // column at x 70. With height 8 at y 16 it spans 16 to 24, while edit 2001 (height 12
            // at y 14) spans 14 to 26, so both are centred on 20.
            craftsBase.Interfaces.IVbsStatic _IVbsStatic = FORM.Create_IVbsStatic("C1002");
            _IVbsStatic.Text = "7023: Berichtslogo";
            _IVbsStatic.x = 8;
            _IVbsStatic.y = 16;
            _IVbsStatic.cx = 60;
            _IVbsStatic.cy = 8;
            _IVbsStatic.Visible = true;
            _IVbsStatic.Enabled = true;
            // Only the labels set InputType, each to Static, and no handler is attached to any
            // label in this file.
            _IVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return _IVbsStatic;
        }

        /// <summary>
        /// Create IVbsStatic in Page1006 (IVbsStatic_1003)
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1006_IVbsStatic_1003()
        {
            craftsBase.Interfaces.IVbsStatic _IVbsStatic = FORM.Create_IVbsStatic("C1003");
            // Same geometry as label 1002 moved down one 14-unit row: the label at y 30 pairs with
            // edit 2002 at y 28.
            _IVbsStatic.Text = "7024: Pos. x (cm)";
            _IVbsStatic.x = 8;
            _IVbsStatic.y = 30;
            _IVbsStatic.cx = 60;
            _IVbsStatic.cy = 8;
            _IVbsStatic.Visible = true;
            _IVbsStatic.Enabled = true;
            _IVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return _IVbsStatic;
        }

        /// <summary>
        /// Create IVbsStatic in Page1006 (IVbsStatic_1004)
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1006_IVbsStatic_1004()
        {
            craftsBase.Interfaces.IVbsStatic _IVbsStatic = FORM.Create_IVbsStatic("C1004");
            // Row at y 44, paired with edit 2003 at y 42.
            _IVbsStatic.Text = "7025: Pos. y (cm)";
            _IVbsStatic.x = 8;
            _IVbsStatic.y = 44;
            _IVbsStatic.cx = 60;
            _IVbsStatic.cy = 8;
            _IVbsStatic.Visible = true;
            _IVbsStatic.Enabled = true;
            _IVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return _IVbsStatic;
        }

        /// <summary>
        /// Create IVbsStatic in Page1006 (IVbsStatic_1005)
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1006_IVbsStatic_1005()
        {
            craftsBase.Interfaces.IVbsStatic _IVbsStatic = FORM.Create_IVbsStatic("C1005");
            // Row at y 58, paired with edit 2004 at y 56.
            _IVbsStatic.Text = "7026: Breite (cm)";
            _IVbsStatic.x = 8;
            _IVbsStatic.y = 58;
            _IVbsStatic.cx = 60;
            _IVbsStatic.cy = 8;
            _IVbsStatic.Visible = true;
            _IVbsStatic.Enabled = true;
            _IVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return _IVbsStatic;
        }

        /// <summary>
        /// Create IVbsStatic in Page1006 (IVbsStatic_1006)
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1006_IVbsStatic_1006()
        {
            craftsBase.Interfaces.IVbsStatic _IVbsStatic = FORM.Create_IVbsStatic("C1006");
            // Row at y 72, the last of the left column, paired with edit 2005 at y 70.
            _IVbsStatic.Text = "7027: Höhe (cm)";
            _IVbsStatic.x = 8;
            _IVbsStatic.y = 72;
            _IVbsStatic.cx = 60;
            _IVbsStatic.cy = 8;
            _IVbsStatic.Visible = true;
            _IVbsStatic.Enabled = true;
            _IVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return _IVbsStatic;
        }

        /// <summary>
        /// Create IVbsStatic in Page1006 (IVbsStatic_1007)
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1006_IVbsStatic_1007()
        {
            craftsBase.Interfaces.IVbsStatic _IVbsStatic = FORM.Create_IVbsStatic("C1007");
            // Unlike the left-column labels, this one uses negative x -170 and cx -72, on the y 30
            // row; edit 2006 beside it sits at x -70, y 28, keeping the same 2-unit vertical
            // offset as every label and edit pair.
            _IVbsStatic.Text = "7028: Eigenschaften der Dokumente";
            _IVbsStatic.x = -170;
            _IVbsStatic.y = 30;
            _IVbsStatic.cx = -72;
            _IVbsStatic.cy = 8;
            _IVbsStatic.Visible = true;
            _IVbsStatic.Enabled = true;
            _IVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return _IVbsStatic;
        }

        /// <summary>
        /// Create IVbsStatic in Page1006 (IVbsStatic_1008)
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1006_IVbsStatic_1008()
        {
            craftsBase.Interfaces.IVbsStatic _IVbsStatic = FORM.Create_IVbsStatic("C1008");
            // Repeats label 1007's layout one row lower at y 44, beside edit 2007 at y 42, with cx
            // -70.
            _IVbsStatic.Text = "7029: Eigenschaften der Berichte";
            _IVbsStatic.x = -170;
            _IVbsStatic.y = 44;
            _IVbsStatic.cx = -70;
            _IVbsStatic.cy = 8;
            _IVbsStatic.Visible = true;
            _IVbsStatic.Enabled = true;
            _IVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return _IVbsStatic;
        }

        /// <summary>
        /// Create IVbsEdit in Page1006 (IVbsEdit_2001)
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1006_IVbsEdit_2001()
        {
            // Edit 2001 starts at x 70 with cx -8 on the top row, y 14, beside label 1002;
            // TextLimit and Decimals are left untouched here.
            craftsBase.Interfaces.IVbsEdit _IVbsEdit = FORM.Create_IVbsEdit("C2001");
            _IVbsEdit.Text = "Name";
            _IVbsEdit.x = 70;
            _IVbsEdit.y = 14;
            _IVbsEdit.cx = -8;
            _IVbsEdit.cy = 12;
            _IVbsEdit.Visible = true;
            _IVbsEdit.Enabled = true;
            _IVbsEdit.TabStop = true;
            // Handlers are attached with += to the control just created, so each call of this
            // method yields a new control carrying exactly one source handler and one validate
            // handler; the handler names carry page and control id, so these serve only this
            // field.
            _IVbsEdit.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Page1006_C2001);
            _IVbsEdit.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(this.OnValidate_Page1006_C2001);
            return _IVbsEdit;
        }

        /// <summary>
        /// Create IVbsEdit in Page1006 (IVbsEdit_2002)
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1006_IVbsEdit_2002()
        {
            craftsBase.Interfaces.IVbsEdit _IVbsEdit = FORM.Create_IVbsEdit("C2002");
            _IVbsEdit.Text = "x";
            _IVbsEdit.x = 70;
            _IVbsEdit.y = 28;
            // Fields 2002 to 2005 use the fixed width 40, while the text fields 2001, 2006 and
            // 2007 use cx -8.
            _IVbsEdit.cx = 40;
            _IVbsEdit.cy = 12;
            _IVbsEdit.Visible = true;
            _IVbsEdit.Enabled = true;
            _IVbsEdit.TabStop = true;
            // Set on fields 2002 to 2005 and on no other field in this file.
            _IVbsEdit.TextLimit = 8;
            _IVbsEdit.Decimals = 2;
            // Same wiring pattern as field 2001, bound to this field's own Source and OnValidate
            // methods for id 2002.
            _IVbsEdit.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Page1006_C2002);
            _IVbsEdit.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(this.OnValidate_Page1006_C2002);
            return _IVbsEdit;
        }

        /// <summary>
        /// Create IVbsEdit in Page1006 (IVbsEdit_2003)
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1006_IVbsEdit_2003()
        {
            craftsBase.Interfaces.IVbsEdit _IVbsEdit = FORM.Create_IVbsEdit("C2003");
            _IVbsEdit.Text = "y";
            // Field 2003 takes the next row down at y 42, beside label 1004 at y 44.
            _IVbsEdit.x = 70;
            _IVbsEdit.y = 42;
            _IVbsEdit.cx = 40;
            _IVbsEdit.cy = 12;
            _IVbsEdit.Visible = true;
            _IVbsEdit.Enabled = true;
            _IVbsEdit.TabStop = true;
            _IVbsEdit.TextLimit = 8;
            _IVbsEdit.Decimals = 2;
            // Bound to the handlers for id 2003.
            _IVbsEdit.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Page1006_C2003);
            _IVbsEdit.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(this.OnValidate_Page1006_C2003);
            return _IVbsEdit;
        }

        /// <summary>
        /// Create IVbsEdit in Page1006 (IVbsEdit_2004)
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1006_IVbsEdit_2004()
        {
            craftsBase.Interfaces.IVbsEdit _IVbsEdit = FORM.Create_IVbsEdit("C2004");
            _IVbsEdit.Text = "cx";
            _IVbsEdit.x = 70;
            // Field 2004 sits at y 56, beside label 1005 at y 58.
            _IVbsEdit.y = 56;
            _IVbsEdit.cx = 40;
            _IVbsEdit.cy = 12;
            _IVbsEdit.Visible = true;
            _IVbsEdit.Enabled = true;
            _IVbsEdit.TabStop = true;
            _IVbsEdit.TextLimit = 8;
            _IVbsEdit.Decimals = 2;
            // Bound to the handlers for id 2004.
            _IVbsEdit.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Page1006_C2004);
            _IVbsEdit.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(this.OnValidate_Page1006_C2004);
            return _IVbsEdit;
        }

        /// <summary>
        /// Create IVbsEdit in Page1006 (IVbsEdit_2005)
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1006_IVbsEdit_2005()
        {
            craftsBase.Interfaces.IVbsEdit _IVbsEdit = FORM.Create_IVbsEdit("C2005");
            _IVbsEdit.Text = "cy";
            _IVbsEdit.x = 70;
            // Field 2005 sits at y 70, beside label 1006 at y 72, the last row of the left column.
            _IVbsEdit.y = 70;
            _IVbsEdit.cx = 40;
            _IVbsEdit.cy = 12;
            _IVbsEdit.Visible = true;
            _IVbsEdit.Enabled = true;
            _IVbsEdit.TabStop = true;
            _IVbsEdit.TextLimit = 8;
            _IVbsEdit.Decimals = 2;
            // Bound to the handlers for id 2005.
            _IVbsEdit.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Page1006_C2005);
            _IVbsEdit.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(this.OnValidate_Page1006_C2005);
            return _IVbsEdit;
        }

        /// <summary>
        /// Create IVbsEdit in Page1006 (IVbsEdit_2006)
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1006_IVbsEdit_2006()
        {
            craftsBase.Interfaces.IVbsEdit _IVbsEdit = FORM.Create_IVbsEdit("C2006");
            _IVbsEdit.Text = "7028 Dokumente";
            // Field 2006 sits at x -70 with cx -8 on the y 28 row beside label 1007; like field
            // 2001 it sets no TextLimit or Decimals.
            _IVbsEdit.x = -70;
            _IVbsEdit.y = 28;
            _IVbsEdit.cx = -8;
            _IVbsEdit.cy = 12;
            _IVbsEdit.Visible = true;
            _IVbsEdit.Enabled = true;
            _IVbsEdit.TabStop = true;
            // Bound to the handlers for id 2006.
            _IVbsEdit.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Page1006_C2006);
            _IVbsEdit.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(this.OnValidate_Page1006_C2006);
            return _IVbsEdit;
        }

        /// <summary>
        /// Create IVbsEdit in Page1006 (IVbsEdit_2007)
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1006_IVbsEdit_2007()
        {
            craftsBase.Interfaces.IVbsEdit _IVbsEdit = FORM.Create_IVbsEdit("C2007");
            _IVbsEdit.Text = "7029 Berichte";
            // Field 2007 repeats field 2006's layout one row lower at y 42, beside label 1008.
            _IVbsEdit.x = -70;
            _IVbsEdit.y = 42;
            _IVbsEdit.cx = -8;
            _IVbsEdit.cy = 12;
            _IVbsEdit.Visible = true;
            _IVbsEdit.Enabled = true;
            _IVbsEdit.TabStop = true;
            // Bound to the handlers for id 2007.
            _IVbsEdit.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Page1006_C2007);
            _IVbsEdit.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(this.OnValidate_Page1006_C2007);
            return _IVbsEdit;
        }

        #endregion // Create_Page1006

        #region Create_Page1007

        /// <summary>
        /// Create SubForm in Page1007
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1007()
        {
            // Uses the same hook protocol as Page1006, with its own key "Page1007" and its own set
            // of ids.
            craftsBase.Interfaces.ICraftsSubForm _SubForm = FORM.Create_SubForm("Page1007");
            
            if (OnBeforeCreateSubFormControl(_SubForm, 1001))
            {
                craftsBase.Interfaces.IVbsGroupbox C1001 = Create_Page1007_IVbsGroupbox_1001();
                _SubForm.AddControl(C1001);
                OnAfterCreateSubFormControl(_SubForm, 1001, C1001);
            }
            
            // Controls here are added as 1001, 2004, 2002, 2003, 2001 rather than by ascending id,
            // so each radio button is followed by the edit field on its row, and the hooks see
            // them in this order.
            if (OnBeforeCreateSubFormControl(_SubForm, 2004))
            {
                craftsBase.Interfaces.IVbsRadioButton C2004 = Create_Page1007_IVbsRadioButton_2004();
                _SubForm.AddControl(C2004);
                OnAfterCreateSubFormControl(_SubForm, 2004, C2004);
            }
            
            if (OnBeforeCreateSubFormControl(_SubForm, 2002))
            {
                craftsBase.Interfaces.IVbsEdit C2002 = Create_Page1007_IVbsEdit_2002();
                _SubForm.AddControl(C2002);
                OnAfterCreateSubFormControl(_SubForm, 2002, C2002);
            }
            
            // The second pair: radio button 2003 on the y 30 row, then edit 2001 at y 28.
            if (OnBeforeCreateSubFormControl(_SubForm, 2003))
            {
                craftsBase.Interfaces.IVbsRadioButton C2003 = Create_Page1007_IVbsRadioButton_2003();
                _SubForm.AddControl(C2003);
                OnAfterCreateSubFormControl(_SubForm, 2003, C2003);
            }
            
            if (OnBeforeCreateSubFormControl(_SubForm, 2001))
            {
                craftsBase.Interfaces.IVbsEdit C2001 = Create_Page1007_IVbsEdit_2001();
                _SubForm.AddControl(C2001);
                OnAfterCreateSubFormControl(_SubForm, 2001, C2001);
            }
            
            
            // As on Page1006, declined controls are missing from the returned sub-form.
            return _SubForm;
        }
        
        /// <summary>
        /// Create IVbsGroupbox in Page1007 (IVbsGroupbox_1001)
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1007_IVbsGroupbox_1001()
        {
            // The group box has the same position and size values as Page1006's, so both pages
            // frame their content alike.
            craftsBase.Interfaces.IVbsGroupbox _IVbsGroupbox = FORM.Create_IVbsGroupbox("C1001");
            _IVbsGroupbox.Text = "Startpunkt des Routenplaners";
            _IVbsGroupbox.x = 2;
            _IVbsGroupbox.y = 2;
            _IVbsGroupbox.cx = -2;
            _IVbsGroupbox.cy = -2;
            _IVbsGroupbox.Visible = true;
            _IVbsGroupbox.Enabled = true;
            return _IVbsGroupbox;
        }

        /// <summary>
        /// Create IVbsRadioButton in Page1007 (IVbsRadioButton_2004)
        /// </summary>
        private craftsBase.Interfaces.IVbsRadioButton Create_Page1007_IVbsRadioButton_2004()
        {
            // Radio button 2004 takes the label slot of the Page1006 grid, x 8, y 16, width 60,
            // height 8, and pairs with edit 2002 at y 14, the same 2-unit offset.
            craftsBase.Interfaces.IVbsRadioButton _IVbsRadioButton = FORM.Create_IVbsRadioButton("C2004");
            _IVbsRadioButton.Text = "5351 Google Maps";
            _IVbsRadioButton.x = 8;
            _IVbsRadioButton.y = 16;
            _IVbsRadioButton.cx = 60;
            _IVbsRadioButton.cy = 8;
            _IVbsRadioButton.Visible = true;
            _IVbsRadioButton.Enabled = true;
            _IVbsRadioButton.TabStop = true;
            // The two radio buttons on this page carry SubType 0 and 1; no other value is used in
            // this file.
            _IVbsRadioButton.SubType = 0;
            _IVbsRadioButton.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Page1007_C2004);
            // Besides a source handler, each radio button gets its own OnClick handler named after
            // its id.
            _IVbsRadioButton.OnClick += new craftsBase.Interfaces.__OnClickHandler__(this.OnClick_Page1007_C2004);
            return _IVbsRadioButton;
        }

        /// <summary>
        /// Create IVbsEdit in Page1007 (IVbsEdit_2002)
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1007_IVbsEdit_2002()
        {
            // Edit 2002 runs from x 70 with cx -8 and accepts up to 128 characters, like edit 2001
            // on this page.
            craftsBase.Interfaces.IVbsEdit _IVbsEdit = FORM.Create_IVbsEdit("C2002");
            _IVbsEdit.Text = "Google-Start";
            _IVbsEdit.x = 70;
            _IVbsEdit.y = 14;
            _IVbsEdit.cx = -8;
            _IVbsEdit.cy = 12;
            _IVbsEdit.Visible = true;
            _IVbsEdit.Enabled = true;
            _IVbsEdit.TabStop = true;
            _IVbsEdit.TextLimit = 128;
            _IVbsEdit.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Page1007_C2002);
            // These two Page1007 edits are the only controls in this file that subscribe to
            // OnGetEnabled, in addition to being set Enabled = true when created.
            _IVbsEdit.OnGetEnabled += new craftsBase.Interfaces.__OnGetEnabledHandler__(this.Enable_Page1007_C2002);
            _IVbsEdit.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(this.OnValidate_Page1007_C2002);
            return _IVbsEdit;
        }

        /// <summary>
        /// Create IVbsRadioButton in Page1007 (IVbsRadioButton_2003)
        /// </summary>
        private craftsBase.Interfaces.IVbsRadioButton Create_Page1007_IVbsRadioButton_2003()
        {
            // Radio button 2003 repeats 2004's geometry one row lower at y 30.
            craftsBase.Interfaces.IVbsRadioButton _IVbsRadioButton = FORM.Create_IVbsRadioButton("C2003");
            _IVbsRadioButton.Text = "MS MapPoint";
            _IVbsRadioButton.x = 8;
            _IVbsRadioButton.y = 30;
            _IVbsRadioButton.cx = 60;
            _IVbsRadioButton.cy = 8;
            _IVbsRadioButton.Visible = true;
            // The only control in this file created with Enabled false; its source and click
            // handlers are still attached below.
            _IVbsRadioButton.Enabled = false;
            _IVbsRadioButton.TabStop = true;
            _IVbsRadioButton.SubType = 1;
            _IVbsRadioButton.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Page1007_C2003);
            _IVbsRadioButton.OnClick += new craftsBase.Interfaces.__OnClickHandler__(this.OnClick_Page1007_C2003);
            return _IVbsRadioButton;
        }

        /// <summary>
        /// Create IVbsEdit in Page1007 (IVbsEdit_2001)
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1007_IVbsEdit_2001()
        {
            // Edit 2001 sits at y 28 beside radio button 2003, with the same width, limit and
            // handler set as edit 2002.
            craftsBase.Interfaces.IVbsEdit _IVbsEdit = FORM.Create_IVbsEdit("C2001");
            _IVbsEdit.Text = "MapPoint-Start";
            _IVbsEdit.x = 70;
            _IVbsEdit.y = 28;
            _IVbsEdit.cx = -8;
            _IVbsEdit.cy = 12;
            _IVbsEdit.Visible = true;
            _IVbsEdit.Enabled = true;
            _IVbsEdit.TabStop = true;
            _IVbsEdit.TextLimit = 128;
            _IVbsEdit.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(this.Source_Page1007_C2001);
            // Bound to the enabled handler for id 2001.
            _IVbsEdit.OnGetEnabled += new craftsBase.Interfaces.__OnGetEnabledHandler__(this.Enable_Page1007_C2001);
            _IVbsEdit.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(this.OnValidate_Page1007_C2001);
            return _IVbsEdit;
        }

        #endregion // Create_Page1007
    }
}
