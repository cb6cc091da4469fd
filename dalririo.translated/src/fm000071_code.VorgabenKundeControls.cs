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
            IVbsCombobox ret_val_2;
            // The control id "C2001" is the key by which the form addresses this field. The same
            // number appears in the handler names and in the Kunde sub form, so ids are only
            // unique within one sub form.
            IVbsCombobox FControl_13 = this.FORM.Create_IVbsCombobox("C2001");
            FControl_13.Text = "Combobox";
            // The left column of input fields starts at x = 50. Labels at x = 8 with width 40 end
            // at 48, leaving a two-unit gap before the field.
            FControl_13.x = 50;
            // Rows are spaced 14 units apart: 14, 28, 42 and 56 for the combobox and the three
            // edit fields below it. A control inserted here has to keep that step or it overlaps
            // its neighbour.
            FControl_13.y = 14;
            FControl_13.cx = 146;
            FControl_13.cy = 100;
            FControl_13.Visible = true;
            FControl_13.Enabled = true;
            FControl_13.TabStop = true;
            FControl_13.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2001);
            FControl_13.OnChange += new __OnChangeHandler__(OnChange_Vorgaben_C2001);
            ret_val_2 = FControl_13;
            return ret_val_2;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2002</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2002()
        {
            IVbsEdit ret_val_3;
            IVbsEdit FControl_14 = this.FORM.Create_IVbsEdit("C2002");
            FControl_14.Text = "Datum";
            FControl_14.x = 50;
            FControl_14.y = 28;
            FControl_14.cx = 46;
            FControl_14.cy = 12;
            FControl_14.Visible = true;
            FControl_14.Enabled = true;
            FControl_14.TabStop = true;
            // The input is limited to eight characters, so any date format typed here must fit in
            // eight characters. The same limit applies to the Submission field.
            FControl_14.TextLimit = 8;
            FControl_14.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2002);
            // The content is checked through OnValidate2 rather than on each change. Only the
            // combobox reacts to OnChange.
            FControl_14.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2002);
            ret_val_3 = FControl_14;
            return ret_val_3;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2003</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2003()
        {
            IVbsEdit ret_val_4;
            IVbsEdit FControl_15 = this.FORM.Create_IVbsEdit("C2003");
            FControl_15.Text = "Submission";
            FControl_15.x = 50;
            FControl_15.y = 42;
            FControl_15.cx = 46;
            FControl_15.cy = 12;
            FControl_15.Visible = true;
            FControl_15.Enabled = true;
            FControl_15.TabStop = true;
            FControl_15.TextLimit = 8;
            FControl_15.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2003);
            FControl_15.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2003);
            ret_val_4 = FControl_15;
            return ret_val_4;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2004</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2004()
        {
            IVbsEdit ret_val_5;
            IVbsEdit FControl_16 = this.FORM.Create_IVbsEdit("C2004");
            FControl_16.Text = "UZ";
            FControl_16.x = 50;
            FControl_16.y = 56;
            FControl_16.cx = 46;
            FControl_16.cy = 12;
            FControl_16.Visible = true;
            FControl_16.Enabled = true;
            FControl_16.TabStop = true;
            // This field allows ten characters, two more than the date fields above it, while
            // keeping the same 46-unit width.
            FControl_16.TextLimit = 10;
            FControl_16.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2004);
            FControl_16.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2004);
            ret_val_5 = FControl_16;
            return ret_val_5;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2005</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2005()
        {
            IVbsEdit ret_val_6;
            IVbsEdit FControl_17 = this.FORM.Create_IVbsEdit("C2005");
            FControl_17.Text = "Vorhaben";
            // The second column starts at x = 146. The first column's fields end at 50 + 46 = 96,
            // so the columns do not overlap.
            FControl_17.x = 146;
            FControl_17.y = 28;
            FControl_17.cx = 50;
            FControl_17.cy = 12;
            FControl_17.Visible = true;
            FControl_17.Enabled = true;
            // Vorhaben, Beginn and Baufertig set no TextLimit, so their input length is left to
            // the control's default.
            FControl_17.TabStop = true;
            FControl_17.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2005);
            FControl_17.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2005);
            ret_val_6 = FControl_17;
            return ret_val_6;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2006</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2006()
        {
            IVbsEdit ret_val_7;
            IVbsEdit FControl_18 = this.FORM.Create_IVbsEdit("C2006");
            FControl_18.Text = "Beginn";
            FControl_18.x = 146;
            FControl_18.y = 42;
            FControl_18.cx = 50;
            FControl_18.cy = 12;
            FControl_18.Visible = true;
            FControl_18.Enabled = true;
            FControl_18.TabStop = true;
            FControl_18.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2006);
            FControl_18.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2006);
            ret_val_7 = FControl_18;
            return ret_val_7;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2007</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2007()
        {
            IVbsEdit ret_val_8;
            IVbsEdit FControl_19 = this.FORM.Create_IVbsEdit("C2007");
            FControl_19.Text = "Baufertig";
            FControl_19.x = 146;
            FControl_19.y = 56;
            FControl_19.cx = 50;
            FControl_19.cy = 12;
            FControl_19.Visible = true;
            FControl_19.Enabled = true;
            FControl_19.TabStop = true;
            FControl_19.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2007);
            FControl_19.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2007);
            ret_val_8 = FControl_19;
            return ret_val_8;
        }
        /// <summary>Create_Vorgaben_IVbsCheckbox_2008</summary>
        private IVbsCheckbox Create_Vorgaben_IVbsCheckbox_2008()
        {
            IVbsCheckbox ret_val_9;
            IVbsCheckbox FControl_20 = this.FORM.Create_IVbsCheckbox("C2008");
            FControl_20.Text = "fertig";
            // Unlike the other fields, this checkbox sits at the label column x = 8 on row y = 72.
            // It draws its caption to the left of the box because TextAtLeft is set.
            FControl_20.x = 8;
            FControl_20.y = 72;
            FControl_20.cx = 48;
            FControl_20.cy = 8;
            FControl_20.Visible = true;
            FControl_20.Enabled = true;
            FControl_20.TabStop = true;
            FControl_20.TextAtLeft = true;
            FControl_20.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2008);
            // Checkboxes report changes through OnClick, not OnValidate2, so their value takes
            // effect when clicked rather than when focus leaves.
            FControl_20.OnClick += new __OnClickHandler__(OnClick_Vorgaben_C2008);
            ret_val_9 = FControl_20;
            return ret_val_9;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2009</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2009()
        {
            IVbsEdit ret_val_10;
            IVbsEdit FControl_21 = this.FORM.Create_IVbsEdit("C2009");
            FControl_21.Text = "betreff 1";
            // The subject column starts at x = 210 and is 164 wide, so its right edge is 374. The
            // checkboxes and the TrNummer field below line up on that same edge.
            FControl_21.x = 210;
            FControl_21.y = 14;
            FControl_21.cx = 164;
            FControl_21.cy = 12;
            FControl_21.Visible = true;
            FControl_21.Enabled = true;
            FControl_21.TabStop = true;
            // All three subject lines are capped at 42 characters each.
            FControl_21.TextLimit = 42;
            FControl_21.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2009);
            FControl_21.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2009);
            ret_val_10 = FControl_21;
            return ret_val_10;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2010</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2010()
        {
            IVbsEdit ret_val_11;
            IVbsEdit FControl_22 = this.FORM.Create_IVbsEdit("C2010");
            FControl_22.Text = "betreff 2";
            FControl_22.x = 210;
            FControl_22.y = 28;
            FControl_22.cx = 164;
            FControl_22.cy = 12;
            FControl_22.Visible = true;
            FControl_22.Enabled = true;
            FControl_22.TabStop = true;
            FControl_22.TextLimit = 42;
            FControl_22.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2010);
            FControl_22.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2010);
            ret_val_11 = FControl_22;
            return ret_val_11;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2011</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2011()
        {
            IVbsEdit ret_val_12;
            IVbsEdit FControl_23 = this.FORM.Create_IVbsEdit("C2011");
            FControl_23.Text = "betreff 3";
            FControl_23.x = 210;
            FControl_23.y = 42;
            FControl_23.cx = 164;
            FControl_23.cy = 12;
            FControl_23.Visible = true;
            FControl_23.Enabled = true;
            FControl_23.TabStop = true;
            FControl_23.TextLimit = 42;
            FControl_23.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2011);
            FControl_23.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2011);
            ret_val_12 = FControl_23;
            return ret_val_12;
        }
        /// <summary>Create_Vorgaben_IVbsCheckbox_2012</summary>
        private IVbsCheckbox Create_Vorgaben_IVbsCheckbox_2012()
        {
            IVbsCheckbox ret_val_13;
            IVbsCheckbox FControl_24 = this.FORM.Create_IVbsCheckbox("C2012");
            FControl_24.Text = "Projektweit eindeutige Positionsreferenz";
            FControl_24.x = 210;
            // It is placed at y = 58, two units below the 56 row of the left columns, because a
            // checkbox is 8 high instead of 12.
            FControl_24.y = 58;
            FControl_24.cx = 164;
            FControl_24.cy = 8;
            FControl_24.Visible = true;
            FControl_24.Enabled = true;
            // This checkbox is the only control in the form with TabStop false. Keyboard
            // navigation skips it, and it can be reached only by mouse or by setting focus
            // explicitly.
            FControl_24.TabStop = false;
            FControl_24.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2012);
            FControl_24.OnClick += new __OnClickHandler__(OnClick_Vorgaben_C2012);
            ret_val_13 = FControl_24;
            return ret_val_13;
        }
        /// <summary>Create_Vorgaben_IVbsCheckbox_2013</summary>
        private IVbsCheckbox Create_Vorgaben_IVbsCheckbox_2013()
        {
            IVbsCheckbox ret_val_14;
            IVbsCheckbox FControl_25 = this.FORM.Create_IVbsCheckbox("C2013");
            FControl_25.Text = "gelegte Teilrechnungen automatisch zählen";
            FControl_25.x = 210;
            FControl_25.y = 72;
            // Width 134 makes this checkbox end at 210 + 134 = 344, exactly where the TrNummer
            // field starts. That field sits to the right of the caption on the same row.
            FControl_25.cx = 134;
            FControl_25.cy = 8;
            FControl_25.Visible = true;
            FControl_25.Enabled = true;
            FControl_25.TabStop = true;
            FControl_25.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2013);
            FControl_25.OnClick += new __OnClickHandler__(OnClick_Vorgaben_C2013);
            ret_val_14 = FControl_25;
            return ret_val_14;
        }
        /// <summary>Create_Vorgaben_IVbsEdit_2014</summary>
        private IVbsEdit Create_Vorgaben_IVbsEdit_2014()
        {
            IVbsEdit ret_val_15;
            IVbsEdit FControl_26 = this.FORM.Create_IVbsEdit("C2014");
            FControl_26.Text = "TrNummer";
            FControl_26.x = 344;
            // y = 70 against the checkbox's y = 72 centres the 12-high edit on the 8-high
            // checkbox: 70 + 6 equals 72 + 4.
            FControl_26.y = 70;
            FControl_26.cx = 30;
            FControl_26.cy = 12;
            FControl_26.Visible = true;
            FControl_26.Enabled = true;
            FControl_26.TabStop = true;
            // Four characters at most, so the numbers typed here have at most four digits.
            FControl_26.TextLimit = 4;
            FControl_26.OnGetSource += new __OnGetSourceHandler__(Source_Vorgaben_C2014);
            // TrNummer is validated on its own. Whether automatic counting (C2013) also governs
            // this field is left to the handlers.
            FControl_26.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorgaben_C2014);
            ret_val_15 = FControl_26;
            return ret_val_15;
        }
        /// <summary>
        /// Builds the customer-data sub form. Each control is created only if
        /// OnBeforeCreateSubFormControl returns true for its id, so a derived form can drop single
        /// controls. A dropped control is neither created nor added, and
        /// OnAfterCreateSubFormControl is not called for it.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Kunde()
        {
            ICraftsSubForm ret_val_16;
            // The sub form is created and returned even if every control is refused. In that case
            // the sub form holds no controls.
            ICraftsSubForm FControl_27 = this.FORM.Create_SubForm("Kunde");
            if (this.OnBeforeCreateSubFormControl(FControl_27, 1001))
            {
                // The groupbox is added first so that it comes before the labels and fields drawn
                // inside its area. Keep it ahead of the other AddControl calls.
                IVbsGroupbox FControl_28 = this.Create_Kunde_IVbsGroupbox_1001();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_28);
                // OnAfterCreateSubFormControl runs only after AddControl, so the hook sees the
                // control already attached to the sub form.
                this.OnAfterCreateSubFormControl(FControl_27, 1001, FControl_28);
            }
            // Ids 1002 to 1011 are the static captions, and ids from 2001 on are the edit fields
            // and icon buttons. They are added in ascending id order, and this order is the
            // creation order.
            if (this.OnBeforeCreateSubFormControl(FControl_27, 1002))
            {
                IVbsStatic FControl_29 = this.Create_Kunde_IVbsStatic_1002();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_29);
                this.OnAfterCreateSubFormControl(FControl_27, 1002, FControl_29);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 1003))
            {
                IVbsStatic FControl_30 = this.Create_Kunde_IVbsStatic_1003();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_30);
                this.OnAfterCreateSubFormControl(FControl_27, 1003, FControl_30);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 1004))
            {
                IVbsStatic FControl_31 = this.Create_Kunde_IVbsStatic_1004();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_31);
                this.OnAfterCreateSubFormControl(FControl_27, 1004, FControl_31);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 1005))
            {
                IVbsStatic FControl_32 = this.Create_Kunde_IVbsStatic_1005();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_32);
                this.OnAfterCreateSubFormControl(FControl_27, 1005, FControl_32);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 1006))
            {
                IVbsStatic FControl_33 = this.Create_Kunde_IVbsStatic_1006();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_33);
                this.OnAfterCreateSubFormControl(FControl_27, 1006, FControl_33);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 1007))
            {
                IVbsStatic FControl_34 = this.Create_Kunde_IVbsStatic_1007();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_34);
                this.OnAfterCreateSubFormControl(FControl_27, 1007, FControl_34);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 1008))
            {
                IVbsStatic FControl_35 = this.Create_Kunde_IVbsStatic_1008();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_35);
                this.OnAfterCreateSubFormControl(FControl_27, 1008, FControl_35);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 1009))
            {
                IVbsStatic FControl_36 = this.Create_Kunde_IVbsStatic_1009();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_36);
                this.OnAfterCreateSubFormControl(FControl_27, 1009, FControl_36);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 1010))
            {
                IVbsStatic FControl_37 = this.Create_Kunde_IVbsStatic_1010();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_37);
                this.OnAfterCreateSubFormControl(FControl_27, 1010, FControl_37);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 1011))
            {
                IVbsStatic FControl_38 = this.Create_Kunde_IVbsStatic_1011();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_38);
                this.OnAfterCreateSubFormControl(FControl_27, 1011, FControl_38);
            }
            // Id 2001 here is a different control from "C2001" in the Vorgaben part. The numbers
            // repeat per sub form, so the sub form name has to be kept with the id.
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2001))
            {
                IVbsEdit FControl_39 = this.Create_Kunde_IVbsEdit_2001();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_39);
                this.OnAfterCreateSubFormControl(FControl_27, 2001, FControl_39);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2002))
            {
                IVbsIconButton FControl_40 = this.Create_Kunde_IVbsIconButton_2002();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_40);
                this.OnAfterCreateSubFormControl(FControl_27, 2002, FControl_40);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2003))
            {
                IVbsEdit FControl_41 = this.Create_Kunde_IVbsEdit_2003();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_41);
                this.OnAfterCreateSubFormControl(FControl_27, 2003, FControl_41);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2004))
            {
                IVbsEdit FControl_42 = this.Create_Kunde_IVbsEdit_2004();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_42);
                this.OnAfterCreateSubFormControl(FControl_27, 2004, FControl_42);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2005))
            {
                IVbsEdit FControl_43 = this.Create_Kunde_IVbsEdit_2005();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_43);
                this.OnAfterCreateSubFormControl(FControl_27, 2005, FControl_43);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2006))
            {
                IVbsEdit FControl_44 = this.Create_Kunde_IVbsEdit_2006();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_44);
                this.OnAfterCreateSubFormControl(FControl_27, 2006, FControl_44);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2007))
            {
                IVbsEdit FControl_45 = this.Create_Kunde_IVbsEdit_2007();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_45);
                this.OnAfterCreateSubFormControl(FControl_27, 2007, FControl_45);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2008))
            {
                IVbsEdit FControl_46 = this.Create_Kunde_IVbsEdit_2008();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_46);
                this.OnAfterCreateSubFormControl(FControl_27, 2008, FControl_46);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2009))
            {
                IVbsEdit FControl_47 = this.Create_Kunde_IVbsEdit_2009();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_47);
                this.OnAfterCreateSubFormControl(FControl_27, 2009, FControl_47);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2010))
            {
                IVbsEdit FControl_48 = this.Create_Kunde_IVbsEdit_2010();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_48);
                this.OnAfterCreateSubFormControl(FControl_27, 2010, FControl_48);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2011))
            {
                IVbsEdit FControl_49 = this.Create_Kunde_IVbsEdit_2011();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_49);
                this.OnAfterCreateSubFormControl(FControl_27, 2011, FControl_49);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2012))
            {
                IVbsEdit FControl_50 = this.Create_Kunde_IVbsEdit_2012();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_50);
                this.OnAfterCreateSubFormControl(FControl_27, 2012, FControl_50);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2013))
            {
                IVbsEdit FControl_51 = this.Create_Kunde_IVbsEdit_2013();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_51);
                this.OnAfterCreateSubFormControl(FControl_27, 2013, FControl_51);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2014))
            {
                IVbsEdit FControl_52 = this.Create_Kunde_IVbsEdit_2014();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_52);
                this.OnAfterCreateSubFormControl(FControl_27, 2014, FControl_52);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2015))
            {
                IVbsEdit FControl_53 = this.Create_Kunde_IVbsEdit_2015();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_53);
                this.OnAfterCreateSubFormControl(FControl_27, 2015, FControl_53);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2016))
            {
                IVbsEdit FControl_54 = this.Create_Kunde_IVbsEdit_2016();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_54);
                this.OnAfterCreateSubFormControl(FControl_27, 2016, FControl_54);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2017))
            {
                IVbsEdit FControl_55 = this.Create_Kunde_IVbsEdit_2017();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_55);
                this.OnAfterCreateSubFormControl(FControl_27, 2017, FControl_55);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2018))
            {
                IVbsEdit FControl_56 = this.Create_Kunde_IVbsEdit_2018();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_56);
                this.OnAfterCreateSubFormControl(FControl_27, 2018, FControl_56);
            }
            if (this.OnBeforeCreateSubFormControl(FControl_27, 2019))
            {
                IVbsIconButton FControl_57 = this.Create_Kunde_IVbsIconButton_2019();
                ((ICraftsSubForm)FControl_27).AddControl(FControl_57);
                this.OnAfterCreateSubFormControl(FControl_27, 2019, FControl_57);
            }
            // The caller receives the sub form with only those controls the hooks allowed.
            ret_val_16 = FControl_27;
            return ret_val_16;
        }
        /// <summary>Create_Kunde_IVbsGroupbox_1001</summary>
        private IVbsGroupbox Create_Kunde_IVbsGroupbox_1001()
        {
            IVbsGroupbox ret_val_17;
            IVbsGroupbox FControl_58 = this.FORM.Create_IVbsGroupbox("C1001");
            // The groupbox frames the whole customer section from position (2, 2).
            FControl_58.Text = "Kundendaten";
            FControl_58.x = 2;
            FControl_58.y = 2;
            // The negative width and height are handed to the framework as they stand. They do not
            // describe a literal size.
            FControl_58.cx = -2;
            FControl_58.cy = -2;
            FControl_58.Visible = true;
            FControl_58.Enabled = true;
            ret_val_17 = FControl_58;
            return ret_val_17;
        }
        /// <summary>Create_Kunde_IVbsStatic_1002</summary>
        private IVbsStatic Create_Kunde_IVbsStatic_1002()
        {
            IVbsStatic ret_val_18;
            // This method uses the plain name FControl without a number suffix. It is otherwise
            // built like the other caption methods.
            IVbsStatic FControl = this.FORM.Create_IVbsStatic("C1002");
            FControl.Text = "Kd.Nr.";
            FControl.x = 8;
            // Customer captions use the same 14-unit row step starting at y = 16: 16, 30, 44 and
            // 58. Each is 40 wide from x = 8.
            FControl.y = 16;
            FControl.cx = 40;
            FControl.cy = 8;
            FControl.Visible = true;
            FControl.Enabled = true;
            FControl.InputType = craftsInputType.Static;
            ret_val_18 = FControl;
            return ret_val_18;
        }
        /// <summary>Create_Kunde_IVbsStatic_1003</summary>
        private IVbsStatic Create_Kunde_IVbsStatic_1003()
        {
            IVbsStatic ret_val_19;
            IVbsStatic FControl_59 = this.FORM.Create_IVbsStatic("C1003");
            FControl_59.Text = "Name 1";
            FControl_59.x = 8;
            // The second caption row, 14 below the customer-number row.
            FControl_59.y = 30;
            FControl_59.cx = 40;
            FControl_59.cy = 8;
            FControl_59.Visible = true;
            FControl_59.Enabled = true;
            FControl_59.InputType = craftsInputType.Static;
            ret_val_19 = FControl_59;
            return ret_val_19;
        }
        /// <summary>Create_Kunde_IVbsStatic_1004</summary>
        private IVbsStatic Create_Kunde_IVbsStatic_1004()
        {
            IVbsStatic ret_val_20;
            IVbsStatic FControl_60 = this.FORM.Create_IVbsStatic("C1004");
            FControl_60.Text = "Name 2";
            FControl_60.x = 8;
            // The third caption row, 14 below Name 1.
            FControl_60.y = 44;
            FControl_60.cx = 40;
            FControl_60.cy = 8;
            FControl_60.Visible = true;
            FControl_60.Enabled = true;
            FControl_60.InputType = craftsInputType.Static;
            ret_val_20 = FControl_60;
            return ret_val_20;
        }
        /// <summary>Create_Kunde_IVbsStatic_1005</summary>
        private IVbsStatic Create_Kunde_IVbsStatic_1005()
        {
            IVbsStatic ret_val_21;
            IVbsStatic FControl_61 = this.FORM.Create_IVbsStatic("C1005");
            FControl_61.Text = "zu Händen";
            FControl_61.x = 8;
            // The fourth caption row, 14 below Name 2. Further captions continue the step.
            FControl_61.y = 58;
            FControl_61.cx = 40;
            FControl_61.cy = 8;
            FControl_61.Visible = true;
            FControl_61.Enabled = true;
            FControl_61.InputType = craftsInputType.Static;
            ret_val_21 = FControl_61;
            return ret_val_21;
        }
    }
}
