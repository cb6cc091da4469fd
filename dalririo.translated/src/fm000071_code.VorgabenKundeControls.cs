/*
 * Builds the controls of a form's "Vorgaben" and "Kunde" sub-forms. Each Create_ method asks FORM
 * for a control by an ID string of "C" plus its number, then sets its label text, position (x, y),
 * size (cx, cy), visibility, enabled state and tab stop, and where needed a text limit or label
 * side. Input controls also get their event handlers attached: a source handler plus a change,
 * validate or click handler, each named after the sub-form and control number. CreateSubForm_Kunde
 * creates the "Kunde" container and fills it in ascending ID order, letting a before-hook veto
 * each control and an after-hook see each control that was added.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace dalririo.translated
{
    /// <summary>
    /// Formular-Code FM000071_CODE (FM000071)
    /// </summary>
    public partial class fm000071_code : CVbsFormModule, Ifm000071_code
    {
        /// <summary>Create_Vorgaben_IVbsCombobox_2001</summary>
        private IVbsCombobox Create_Vorgaben_IVbsCombobox_2001()
        {
            // The ID string "C2001" and the handler names Source_Vorgaben_C2001 and
            // OnChange_Vorgaben_C2001 share the control number, so renumbering a control means
            // changing the ID string and both handler names together.
            IVbsCombobox control = this.FORM.Create_IVbsCombobox("C2001");
            control.Text = "Combobox";
            // The first Vorgaben column sits at x = 50, with rows at y = 14, 28, 42 and 56, a step
            // of 14 that the other columns in this sub-form follow.
            control.x = 50;
            control.y = 14;
            control.cx = 146;
            control.cy = 100;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // Of the Vorgaben controls, this combobox is the only one given an OnChange handler;
            // the edits use OnValidate2 and the checkboxes use OnClick.
            control.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2001);
            control.OnChange += new __OnChangeHandler__(OnChange_Vorgaben_C2001);
            return control;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2002</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2002()
        {
            IVbsEdit control = this.FORM.Create_IVbsEdit("C2002");
            control.Text = "Datum";
            control.x = 50;
            control.y = 28;
            control.cx = 46;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // TextLimit caps the "Datum" edit at 8 characters; the "Submission" edit below also
            // allows 8, and "UZ" allows 10.
            control.TextLimit = 8;
            control.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2002);
            // The edits bind OnValidate2 through __OnValidate2Handler__, so each
            // OnValidate_Vorgaben_ method must match that delegate and not the OnChange one used
            // by the combobox.
            control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2002);
            return control;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2003</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2003()
        {
            IVbsEdit control = this.FORM.Create_IVbsEdit("C2003");
            control.Text = "Submission";
            control.x = 50;
            control.y = 42;
            control.cx = 46;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextLimit = 8;
            control.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2003);
            control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2003);
            return control;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2004</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2004()
        {
            IVbsEdit control = this.FORM.Create_IVbsEdit("C2004");
            control.Text = "UZ";
            control.x = 50;
            control.y = 56;
            control.cx = 46;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // This edit allows 10 characters, 2 more than the two edits above it, although all
            // three share the same width of 46.
            control.TextLimit = 10;
            control.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2004);
            control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2004);
            return control;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2005</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2005()
        {
            IVbsEdit control = this.FORM.Create_IVbsEdit("C2005");
            control.Text = "Vorhaben";
            // The second column starts at x = 146 and reuses rows 28, 42 and 56 of the first
            // column, so 2005, 2006 and 2007 line up with 2002, 2003 and 2004.
            control.x = 146;
            control.y = 28;
            control.cx = 50;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // Unlike 2002 to 2004, no TextLimit is set for 2005, 2006 and 2007, so their length is
            // left to the edit's own default.
            control.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2005);
            control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2005);
            return control;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2006</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2006()
        {
            IVbsEdit control = this.FORM.Create_IVbsEdit("C2006");
            control.Text = "Beginn";
            control.x = 146;
            control.y = 42;
            control.cx = 50;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2006);
            control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2006);
            return control;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2007</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2007()
        {
            IVbsEdit control = this.FORM.Create_IVbsEdit("C2007");
            control.Text = "Baufertig";
            control.x = 146;
            control.y = 56;
            control.cx = 50;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2007);
            control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2007);
            return control;
        }
        /// <summary>Create_Vorgaben_IVbsCheckbox_2008</summary>
        private IVbsCheckbox Create_Vorgaben_IVbsCheckbox_2008()
        {
            IVbsCheckbox control = this.FORM.Create_IVbsCheckbox("C2008");
            control.Text = "fertig";
            // At x = 8 this checkbox sits left of both edit columns, on a row of its own at y = 72
            // below the last edit row at 56.
            control.x = 8;
            control.y = 72;
            control.cx = 48;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // TextAtLeft puts the "fertig" label before the box, so at width 48 the box ends near
            // x = 56.
            control.TextAtLeft = true;
            control.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2008);
            control.OnClick += new __OnClickHandler__(OnClick_Vorgaben_C2008);
            return control;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2009</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2009()
        {
            IVbsEdit control = this.FORM.Create_IVbsEdit("C2009");
            control.Text = "betreff 1";
            // The third column at x = 210 holds three subject lines of width 164, so each spans x
            // = 210 to 374 on rows 14, 28 and 42.
            control.x = 210;
            control.y = 14;
            control.cx = 164;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // All three subject edits allow 42 characters each.
            control.TextLimit = 42;
            control.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2009);
            control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2009);
            return control;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2010</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2010()
        {
            IVbsEdit control = this.FORM.Create_IVbsEdit("C2010");
            control.Text = "betreff 2";
            control.x = 210;
            control.y = 28;
            control.cx = 164;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextLimit = 42;
            control.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2010);
            control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2010);
            return control;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2011</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2011()
        {
            IVbsEdit control = this.FORM.Create_IVbsEdit("C2011");
            control.Text = "betreff 3";
            control.x = 210;
            control.y = 42;
            control.cx = 164;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextLimit = 42;
            control.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2011);
            control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2011);
            return control;
        }
        /// <summary>Create_Vorgaben_IVbsCheckbox_2012</summary>
        private IVbsCheckbox Create_Vorgaben_IVbsCheckbox_2012()
        {
            IVbsCheckbox control = this.FORM.Create_IVbsCheckbox("C2012");
            // The checkbox row at y = 58 is offset by 2 from the edit row at 56 in the other
            // columns, and its height of 8 matches the other checkboxes.
            control.Text = "Projektweit eindeutige Positionsreferenz";
            control.x = 210;
            control.y = 58;
            control.cx = 164;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            // This is the only Vorgaben control with TabStop false, so tab navigation passes over
            // it and it is reached by mouse.
            control.TabStop = false;
            control.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2012);
            control.OnClick += new __OnClickHandler__(OnClick_Vorgaben_C2012);
            return control;
        }
        /// <summary>Create_Vorgaben_IVbsCheckbox_2013</summary>
        private IVbsCheckbox Create_Vorgaben_IVbsCheckbox_2013()
        {
            IVbsCheckbox control = this.FORM.Create_IVbsCheckbox("C2013");
            control.Text = "gelegte Teilrechnungen automatisch zählen";
            control.x = 210;
            control.y = 72;
            // A width of 134 ends this checkbox at x = 210 + 134 = 344, exactly where edit 2014
            // begins, so the label, box and number field read as one line.
            control.cx = 134;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2013);
            control.OnClick += new __OnClickHandler__(OnClick_Vorgaben_C2013);
            return control;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2014</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2014()
        {
            IVbsEdit control = this.FORM.Create_IVbsEdit("C2014");
            // Its y = 70 with height 12 puts its middle at 76, and checkbox 2013 at y = 72 with
            // height 8 also has its middle at 76, so both are centred on the same line.
            control.Text = "TrNummer";
            control.x = 344;
            control.y = 70;
            control.cx = 30;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // TextLimit 4 allows at most four characters in this narrow edit of width 30.
            control.TextLimit = 4;
            control.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2014);
            control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2014);
            return control;
        }
        /// <summary>
        /// Builds the "Kunde" sub-form and returns it. For each control number in ascending order
        /// it asks OnBeforeCreateSubFormControl whether to build it; on true it creates the
        /// control, adds it to the sub-form, then calls OnAfterCreateSubFormControl with the number
        /// and the new control. A false return skips all three steps for that number only, and the
        /// remaining numbers are still processed.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Kunde()
        {
            // The container is created first because every following AddControl call and both
            // hooks need it as their target.
            ICraftsSubForm Kunde = this.FORM.Create_SubForm("Kunde");
            // The before-hook gets only the sub-form and the number, since no control exists yet;
            // a false result means the Create_Kunde_ method is never called and no control object
            // is made.
            if (this.OnBeforeCreateSubFormControl(Kunde, 1001))
            {
                IVbsGroupbox C1001 = this.Create_Kunde_IVbsGroupbox_1001();
                // AddControl runs before the after-hook, so the hook receives a control that
                // already belongs to the sub-form.
                Kunde.AddControl(C1001);
                // The number passed here equals the one passed to the before-hook, so a hook
                // implementation can pair both calls by number.
                this.OnAfterCreateSubFormControl(Kunde, 1001, C1001);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 1002))
            {
                // Controls 1002 to 1011 are static labels; they are added before any 2000-series
                // control, so they come first in the sub-form's add order.
                IVbsStatic C1002 = this.Create_Kunde_IVbsStatic_1002();
                Kunde.AddControl(C1002);
                this.OnAfterCreateSubFormControl(Kunde, 1002, C1002);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 1003))
            {
                IVbsStatic C1003 = this.Create_Kunde_IVbsStatic_1003();
                Kunde.AddControl(C1003);
                this.OnAfterCreateSubFormControl(Kunde, 1003, C1003);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 1004))
            {
                IVbsStatic C1004 = this.Create_Kunde_IVbsStatic_1004();
                Kunde.AddControl(C1004);
                this.OnAfterCreateSubFormControl(Kunde, 1004, C1004);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 1005))
            {
                IVbsStatic C1005 = this.Create_Kunde_IVbsStatic_1005();
                Kunde.AddControl(C1005);
                this.OnAfterCreateSubFormControl(Kunde, 1005, C1005);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 1006))
            {
                IVbsStatic C1006 = this.Create_Kunde_IVbsStatic_1006();
                Kunde.AddControl(C1006);
                this.OnAfterCreateSubFormControl(Kunde, 1006, C1006);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 1007))
            {
                IVbsStatic C1007 = this.Create_Kunde_IVbsStatic_1007();
                Kunde.AddControl(C1007);
                this.OnAfterCreateSubFormControl(Kunde, 1007, C1007);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 1008))
            {
                IVbsStatic C1008 = this.Create_Kunde_IVbsStatic_1008();
                Kunde.AddControl(C1008);
                this.OnAfterCreateSubFormControl(Kunde, 1008, C1008);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 1009))
            {
                IVbsStatic C1009 = this.Create_Kunde_IVbsStatic_1009();
                Kunde.AddControl(C1009);
                this.OnAfterCreateSubFormControl(Kunde, 1009, C1009);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 1010))
            {
                IVbsStatic C1010 = this.Create_Kunde_IVbsStatic_1010();
                Kunde.AddControl(C1010);
                this.OnAfterCreateSubFormControl(Kunde, 1010, C1010);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 1011))
            {
                IVbsStatic C1011 = this.Create_Kunde_IVbsStatic_1011();
                Kunde.AddControl(C1011);
                this.OnAfterCreateSubFormControl(Kunde, 1011, C1011);
            }
            // The 2000 series starts here with the first input edit; the IDs jump from 1011 to
            // 2001, so the two ranges never collide.
            if (this.OnBeforeCreateSubFormControl(Kunde, 2001))
            {
                IVbsEdit C2001 = this.Create_Kunde_IVbsEdit_2001();
                Kunde.AddControl(C2001);
                this.OnAfterCreateSubFormControl(Kunde, 2001, C2001);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2002))
            {
                // Control 2002 is an icon button placed between the edits 2001 and 2003 in add
                // order, so the add sequence mixes control types by number.
                IVbsIconButton C2002 = this.Create_Kunde_IVbsIconButton_2002();
                Kunde.AddControl(C2002);
                this.OnAfterCreateSubFormControl(Kunde, 2002, C2002);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2003))
            {
                IVbsEdit C2003 = this.Create_Kunde_IVbsEdit_2003();
                Kunde.AddControl(C2003);
                this.OnAfterCreateSubFormControl(Kunde, 2003, C2003);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2004))
            {
                IVbsEdit C2004 = this.Create_Kunde_IVbsEdit_2004();
                Kunde.AddControl(C2004);
                this.OnAfterCreateSubFormControl(Kunde, 2004, C2004);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2005))
            {
                IVbsEdit C2005 = this.Create_Kunde_IVbsEdit_2005();
                Kunde.AddControl(C2005);
                this.OnAfterCreateSubFormControl(Kunde, 2005, C2005);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2006))
            {
                IVbsEdit C2006 = this.Create_Kunde_IVbsEdit_2006();
                Kunde.AddControl(C2006);
                this.OnAfterCreateSubFormControl(Kunde, 2006, C2006);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2007))
            {
                IVbsEdit C2007 = this.Create_Kunde_IVbsEdit_2007();
                Kunde.AddControl(C2007);
                this.OnAfterCreateSubFormControl(Kunde, 2007, C2007);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2008))
            {
                IVbsEdit C2008 = this.Create_Kunde_IVbsEdit_2008();
                Kunde.AddControl(C2008);
                this.OnAfterCreateSubFormControl(Kunde, 2008, C2008);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2009))
            {
                IVbsEdit C2009 = this.Create_Kunde_IVbsEdit_2009();
                Kunde.AddControl(C2009);
                this.OnAfterCreateSubFormControl(Kunde, 2009, C2009);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2010))
            {
                IVbsEdit C2010 = this.Create_Kunde_IVbsEdit_2010();
                Kunde.AddControl(C2010);
                this.OnAfterCreateSubFormControl(Kunde, 2010, C2010);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2011))
            {
                IVbsEdit C2011 = this.Create_Kunde_IVbsEdit_2011();
                Kunde.AddControl(C2011);
                this.OnAfterCreateSubFormControl(Kunde, 2011, C2011);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2012))
            {
                IVbsEdit C2012 = this.Create_Kunde_IVbsEdit_2012();
                Kunde.AddControl(C2012);
                this.OnAfterCreateSubFormControl(Kunde, 2012, C2012);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2013))
            {
                IVbsEdit C2013 = this.Create_Kunde_IVbsEdit_2013();
                Kunde.AddControl(C2013);
                this.OnAfterCreateSubFormControl(Kunde, 2013, C2013);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2014))
            {
                IVbsEdit C2014 = this.Create_Kunde_IVbsEdit_2014();
                Kunde.AddControl(C2014);
                this.OnAfterCreateSubFormControl(Kunde, 2014, C2014);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2015))
            {
                IVbsEdit C2015 = this.Create_Kunde_IVbsEdit_2015();
                Kunde.AddControl(C2015);
                this.OnAfterCreateSubFormControl(Kunde, 2015, C2015);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2016))
            {
                IVbsEdit C2016 = this.Create_Kunde_IVbsEdit_2016();
                Kunde.AddControl(C2016);
                this.OnAfterCreateSubFormControl(Kunde, 2016, C2016);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2017))
            {
                IVbsEdit C2017 = this.Create_Kunde_IVbsEdit_2017();
                Kunde.AddControl(C2017);
                this.OnAfterCreateSubFormControl(Kunde, 2017, C2017);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2018))
            {
                IVbsEdit C2018 = this.Create_Kunde_IVbsEdit_2018();
                Kunde.AddControl(C2018);
                this.OnAfterCreateSubFormControl(Kunde, 2018, C2018);
            }
            if (this.OnBeforeCreateSubFormControl(Kunde, 2019))
            {
                // The icon button 2019 is the last control added, after all edits from 2003 to
                // 2018.
                IVbsIconButton C2019 = this.Create_Kunde_IVbsIconButton_2019();
                Kunde.AddControl(C2019);
                this.OnAfterCreateSubFormControl(Kunde, 2019, C2019);
            }
            // The returned sub-form holds only the controls whose before-hook returned true; if
            // every hook returns false it comes back with no controls at all.
            return Kunde;
        }
        /// <summary>Create_Kunde_IVbsGroupbox_1001</summary>
        private IVbsGroupbox Create_Kunde_IVbsGroupbox_1001()
        {
            // The group box is added first (number 1001), so it precedes every label and edit in
            // the sub-form's add order.
            IVbsGroupbox control = this.FORM.Create_IVbsGroupbox("C1001");
            control.Text = "Kundendaten";
            control.x = 2;
            control.y = 2;
            // Unlike every other control here, the group box gets negative cx and cy values; its
            // handling of them lies with FORM and the sub-form, not with this method.
            control.cx = -2;
            control.cy = -2;
            control.Visible = true;
            // No TabStop and no event handlers are set on the group box, so it only frames the
            // other controls and takes no input itself.
            control.Enabled = true;
            return control;
        }
        /// <summary>Create_Kunde_IVbsStatic_1002</summary>
        private IVbsStatic Create_Kunde_IVbsStatic_1002()
        {
            // The labels share x = 8 and width 40, so each spans x = 8 to 48, and they stack at y
            // = 16, 30, 44 and 58, a step of 14.
            IVbsStatic control = this.FORM.Create_IVbsStatic("C1002");
            control.Text = "Kd.Nr.";
            control.x = 8;
            control.y = 16;
            control.cx = 40;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            // Setting InputType to Static marks the label as non-input; no source or event
            // handlers are attached to any label.
            control.InputType = craftsInputType.Static;
            return control;
        }
        /// <summary>Create_Kunde_IVbsStatic_1003</summary>
        private IVbsStatic Create_Kunde_IVbsStatic_1003()
        {
            IVbsStatic control = this.FORM.Create_IVbsStatic("C1003");
            // The label sits at y = 30, 14 below "Kd.Nr." at y = 16, keeping the same row step as
            // the other labels.
            control.Text = "Name 1";
            control.x = 8;
            control.y = 30;
            control.cx = 40;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }
        /// <summary>Create_Kunde_IVbsStatic_1004</summary>
        private IVbsStatic Create_Kunde_IVbsStatic_1004()
        {
            IVbsStatic control = this.FORM.Create_IVbsStatic("C1004");
            control.Text = "Name 2";
            control.x = 8;
            control.y = 44;
            control.cx = 40;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }
        /// <summary>Create_Kunde_IVbsStatic_1005</summary>
        private IVbsStatic Create_Kunde_IVbsStatic_1005()
        {
            IVbsStatic control = this.FORM.Create_IVbsStatic("C1005");
            // "zu Händen" sits on the fourth label row at y = 58, 14 below "Name 2" at y = 44.
            control.Text = "zu Händen";
            control.x = 8;
            control.y = 58;
            control.cx = 40;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }
    }
}
