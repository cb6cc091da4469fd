/*
 * Builds one page's input controls and the "Langtext" subform for this form module, with every
 * control obtained from FORM's factory methods and then given its label, position, size, state and
 * event handlers. Each Create_Page1001_* method configures a single edit, checkbox or icon button
 * and returns it; adding it to a container is left to the caller. CreateSubForm_Langtext creates
 * the subform and runs each child control through a fixed before-create, create, add, after-create
 * sequence, so hooks on this class can veto or adjust individual controls. The edits share a
 * row-and-column grid in which positions are x/y and sizes are cx/cy.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;
namespace dalririo.translated
{
    public partial class fm002710_code : CVbsFormModule, Ifm002710_code
    {
        /// <summary>
        /// Builds the edit with id "C2001", the first input on the top row (y = 14), and wires its
        /// data, enable and validation callbacks to the matching Page1001_C2001 methods of this
        /// class.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2001()
        {
            // The string id passed to the factory carries the same number as the method name, and
            // the _C2001 handler suffixes use it too, so all three must change together.
            IVbsEdit ivb = FORM.Create_IVbsEdit("C2001");
            ivb.Text = "Menge";
            // x = 95 with cx = 30 puts the right edge at 125, leaving a 10-unit gap before the
            // C2017 edit at x = 135.
            ivb.x = 95;
            ivb.y = 14;
            ivb.cx= 30;
            ivb.cy = 12;
            ivb.Visible = true;
            ivb.Enabled = true;
            ivb.TabStop = true;
            // TextLimit 12 caps the typed characters, so the decimal point and three fraction
            // digits from Decimals count against those 12.
            ivb.TextLimit = 12;
            // Three decimals here, against two on the price and discount edits, so this field
            // keeps finer fractions than the others.
            ivb.Decimals = 3;
            // OnGetSource is how the control obtains the value it shows, so the field is filled
            // through Source_Page1001_C2001 and not by assigning Text.
            ivb.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2001);
            // OnGetEnabled lets Enable_Page1001_C2001 decide enablement at run time, so the
            // Enabled = true set above is only the starting state.
            ivb.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Page1001_C2001);
            // OnValidate2 hands the entered value to OnValidate_Page1001_C2001; the read-only
            // display edits further down get no such handler.
            ivb.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1001_C2001);
            return ivb;
        }

        /// <summary>
        /// Builds edit "C2017", a short field of at most 6 characters, with the same three
        /// callbacks as C2001.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2017()
        {
            IVbsEdit ivb = FORM.Create_IVbsEdit("C2017");
            ivb.Text = "Einheit";
            // Spans x 135 to 155, so the icon button C2018 at x = 156 sits directly against its
            // right edge.
            ivb.x = 135;
            ivb.y = 14;
            ivb.cx= 20;
            ivb.cy = 12;
            ivb.Visible = true;
            ivb.Enabled = true;
            ivb.TabStop = true;
            ivb.TextLimit = 6;
            ivb.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2017);
            ivb.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Page1001_C2017);
            ivb.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1001_C2017);
            return ivb;
        }

        /// <summary>
        /// Builds the icon button "C2018", which has no data source and reacts only to clicks
        /// through OnClick_Page1001_C2018.
        /// </summary>
        private IVbsIconButton Create_Page1001_IVbsIconButton_2018()
        {
            IVbsIconButton ivb = FORM.Create_IVbsIconButton("C2018");
            // For this control Text holds an icon file path, not a caption; the @ verbatim string
            // keeps the backslashes literal, and the path is relative, not rooted.
            ivb.Text = @"..\ICONS\32search.ico";
            ivb.Tooltip = "Mengeneinheit auswählen";
            // x 156 plus cx 12 ends at 168, the same right edge as the full-width Text1 to Text3
            // edits below, so the top row and those edits line up.
            ivb.x = 156;
            ivb.y = 14;
            ivb.cx= 12;
            ivb.cy = 12;
            ivb.Visible = true;
            ivb.Enabled = true;
            ivb.TabStop = true;
            // Only a click handler is attached, so enablement stays whatever Enabled was set to;
            // there is no OnGetEnabled callback for it.
            ivb.OnClick += new __OnClickHandler__(this.OnClick_Page1001_C2018);
            return ivb;
        }

        /// <summary>
        /// Builds "C2003", the first of three stacked full-width edits with 42-character limits and
        /// the usual source, enable and validate callbacks.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2003()
        {
            IVbsEdit ivb = FORM.Create_IVbsEdit("C2003");
            ivb.Text = "Text1";
            // x = 6 and cx = 162 span to 168; C2003, C2004 and C2005 sit at y 44, 58 and 72, a
            // step of 14 for a height of 12, which leaves 2 units between rows.
            ivb.x = 6;
            ivb.y = 44;
            ivb.cx= 162;
            ivb.cy = 12;
            ivb.Visible = true;
            ivb.Enabled = true;
            ivb.TabStop = true;
            ivb.TextLimit = 42;
            ivb.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2003);
            ivb.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Page1001_C2003);
            ivb.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1001_C2003);
            return ivb;
        }

        /// <summary>
        /// Builds "C2004", the second stacked edit, identical to C2003 apart from id, label,
        /// handlers and its y position.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2004()
        {
            IVbsEdit ivb = FORM.Create_IVbsEdit("C2004");
            ivb.Text = "Text2";
            ivb.x = 6;
            // y = 58 is one 14-unit step below C2003; moving one of these three edits without the
            // others breaks the even spacing.
            ivb.y = 58;
            ivb.cx= 162;
            ivb.cy = 12;
            ivb.Visible = true;
            ivb.Enabled = true;
            ivb.TabStop = true;
            ivb.TextLimit = 42;
            ivb.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2004);
            ivb.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Page1001_C2004);
            ivb.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1001_C2004);
            return ivb;
        }

        /// <summary>
        /// Builds "C2005", the third stacked edit, whose bottom edge is at 72 + 12 = 84.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2005()
        {
            IVbsEdit ivb = FORM.Create_IVbsEdit("C2005");
            ivb.Text = "Text3";
            ivb.x = 6;
            ivb.y = 72;
            ivb.cx= 162;
            ivb.cy = 12;
            ivb.Visible = true;
            ivb.Enabled = true;
            ivb.TabStop = true;
            ivb.TextLimit = 42;
            ivb.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2005);
            ivb.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Page1001_C2005);
            ivb.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1001_C2005);
            return ivb;
        }

        /// <summary>
        /// Builds display edit "C2006", which only shows a value from Source_Page1001_C2006 and has
        /// no text limit, enable callback or validation handler.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2006()
        {
            IVbsEdit ivb = FORM.Create_IVbsEdit("C2006");
            ivb.Text = "EPreis";
            ivb.x = 240;
            ivb.y = 14;
            ivb.cx= 52;
            ivb.cy = 12;
            ivb.Visible = true;
            ivb.Enabled = true;
            // TabStop false takes this field out of keyboard navigation while it stays enabled, so
            // tabbing moves past it.
            ivb.TabStop = false;
            // BackColor sets this edit apart visually; C2007 and C2013 use the same value and have
            // the same display-only wiring.
            ivb.BackColor = 12632256;
            ivb.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2006);
            return ivb;
        }

        /// <summary>
        /// Builds display edit "C2007", configured like C2006 but one column to the right at x =
        /// 302.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2007()
        {
            IVbsEdit ivb = FORM.Create_IVbsEdit("C2007");
            ivb.Text = "GPreis";
            ivb.x = 302;
            ivb.y = 14;
            ivb.cx= 52;
            ivb.cy = 12;
            ivb.Visible = true;
            ivb.Enabled = true;
            ivb.TabStop = false;
            ivb.BackColor = 12632256;
            ivb.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2007);
            return ivb;
        }

        /// <summary>
        /// Builds "C2014", an editable two-decimal field of up to 10 characters at the top of the x
        /// = 178 column.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2014()
        {
            IVbsEdit ivb = FORM.Create_IVbsEdit("C2014");
            ivb.Text = "VKMat";
            // The x = 178, 240 and 302 columns are each 52 wide, ending at 230, 292 and 354, so
            // each leaves a 10-unit gap before the next.
            ivb.x = 178;
            ivb.y = 14;
            ivb.cx= 52;
            ivb.cy = 12;
            ivb.Visible = true;
            ivb.Enabled = true;
            ivb.TabStop = true;
            // With Decimals = 2, the 10-character limit includes the separator and two fraction
            // digits.
            ivb.TextLimit = 10;
            ivb.Decimals = 2;
            ivb.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2014);
            ivb.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Page1001_C2014);
            ivb.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1001_C2014);
            return ivb;
        }

        /// <summary>
        /// Builds "C2015", the same editable two-decimal field as C2014 but one block lower at y =
        /// 44.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2015()
        {
            IVbsEdit ivb = FORM.Create_IVbsEdit("C2015");
            ivb.Text = "VkLohn";
            ivb.x = 178;
            ivb.y = 44;
            ivb.cx= 52;
            ivb.cy = 12;
            ivb.Visible = true;
            ivb.Enabled = true;
            ivb.TabStop = true;
            ivb.TextLimit = 10;
            ivb.Decimals = 2;
            ivb.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2015);
            ivb.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Page1001_C2015);
            ivb.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1001_C2015);
            return ivb;
        }

        /// <summary>
        /// Builds "C2016" at y = 74, which lines up with the display edit C2013 in the x = 302
        /// column.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2016()
        {
            IVbsEdit ivb = FORM.Create_IVbsEdit("C2016");
            ivb.Text = "Zeit";
            ivb.x = 178;
            ivb.y = 74;
            ivb.cx= 52;
            ivb.cy = 12;
            ivb.Visible = true;
            ivb.Enabled = true;
            ivb.TabStop = true;
            ivb.TextLimit = 10;
            ivb.Decimals = 2;
            ivb.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2016);
            ivb.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Page1001_C2016);
            ivb.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1001_C2016);
            return ivb;
        }

        /// <summary>
        /// Builds "C2011", an editable two-decimal field at x = 240 on the y = 44 row.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2011()
        {
            IVbsEdit ivb = FORM.Create_IVbsEdit("C2011");
            ivb.Text = "Rabatt1";
            ivb.x = 240;
            ivb.y = 44;
            ivb.cx= 52;
            ivb.cy = 12;
            ivb.Visible = true;
            ivb.Enabled = true;
            ivb.TabStop = true;
            // Its limit is 6 characters, against 10 for the neighbouring C2012, so it accepts
            // shorter values than the field beside it.
            ivb.TextLimit = 6;
            ivb.Decimals = 2;
            ivb.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2011);
            ivb.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Page1001_C2011);
            ivb.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1001_C2011);
            return ivb;
        }

        /// <summary>
        /// Builds "C2012", the editable two-decimal field to the right of C2011 on the same row.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2012()
        {
            IVbsEdit ivb = FORM.Create_IVbsEdit("C2012");
            ivb.Text = "Rabatt2";
            ivb.x = 302;
            ivb.y = 44;
            ivb.cx= 52;
            ivb.cy = 12;
            ivb.Visible = true;
            ivb.Enabled = true;
            ivb.TabStop = true;
            ivb.TextLimit = 10;
            ivb.Decimals = 2;
            ivb.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2012);
            ivb.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Page1001_C2012);
            ivb.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1001_C2012);
            return ivb;
        }

        /// <summary>
        /// Builds checkbox "C2008", whose checked state comes through Source_Page1001_C2008 and
        /// whose changes go through OnClick_Page1001_C2008 instead of a validate handler.
        /// </summary>
        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2008()
        {
            IVbsCheckbox ivb = FORM.Create_IVbsCheckbox("C2008");
            ivb.Text = "Mat.";
            ivb.x = 242;
            ivb.y = 76;
            // Checkboxes are cy = 8 tall against 12 for edits; y = 76 puts them 2 units lower than
            // the y = 74 edits so they sit inside that row.
            ivb.cx= 25;
            ivb.cy = 8;
            ivb.Visible = true;
            ivb.Enabled = true;
            ivb.TabStop = true;
            ivb.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2008);
            ivb.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Page1001_C2008);
            // The click handler is the only hook that reacts to the user toggling the box, as no
            // OnValidate2 is attached.
            ivb.OnClick += new __OnClickHandler__(this.OnClick_Page1001_C2008);
            return ivb;
        }

        /// <summary>
        /// Builds checkbox "C2009", the partner of C2008, wired the same way to its own _C2009
        /// handlers.
        /// </summary>
        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2009()
        {
            IVbsCheckbox ivb = FORM.Create_IVbsCheckbox("C2009");
            ivb.Text = "Lohn";
            // C2008 spans x 242 to 267, and this box starts at 270, leaving a 3-unit gap between
            // the two.
            ivb.x = 270;
            ivb.y = 76;
            ivb.cx= 25;
            ivb.cy = 8;
            ivb.Visible = true;
            ivb.Enabled = true;
            ivb.TabStop = true;
            ivb.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2009);
            ivb.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Page1001_C2009);
            ivb.OnClick += new __OnClickHandler__(this.OnClick_Page1001_C2009);
            return ivb;
        }

        /// <summary>
        /// Builds display edit "C2013", which is not tab-stopped, is coloured like C2006 and C2007,
        /// and only has a source callback.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2013()
        {
            IVbsEdit ivb = FORM.Create_IVbsEdit("C2013");
            ivb.Text = "Preis";
            ivb.x = 302;
            ivb.y = 74;
            ivb.cx= 52;
            ivb.cy = 12;
            ivb.Visible = true;
            ivb.Enabled = true;
            ivb.TabStop = false;
            ivb.BackColor = 12632256;
            ivb.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2013);
            return ivb;
        }

        /// <summary>
        /// Builds the "Langtext" subform and fills it with its group boxes, static labels, edits, a
        /// text box, icon buttons and a checkbox, in the order the blocks below are written.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Langtext()
        {
            // The name given to the factory identifies the subform; every child is added to this
            // icsf instance, which the method returns.
            ICraftsSubForm icsf = FORM.Create_SubForm("Langtext");
            // Each block asks OnBeforeCreateSubFormControl with the numeric id first; when it
            // returns false, the control is neither built nor added, and the after-hook is skipped
            // for that id.
            if (this.OnBeforeCreateSubFormControl(icsf, 1003))
            {
                // The control is built only after the before-hook approves it, so work and handler
                // wiring in the factory happen only for approved ids.
                IVbsGroupbox groupbox_1003 = this.Create_Langtext_IVbsGroupbox_1003();
                icsf.AddControl(groupbox_1003);
                // The after-hook gets the control once it is already in icsf, so changes made
                // there apply to the added instance.
                this.OnAfterCreateSubFormControl(icsf, 1003, groupbox_1003);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 1006))
            {
                IVbsStatic static_1006 = this.Create_Langtext_IVbsStatic_1006();
                icsf.AddControl(static_1006);
                this.OnAfterCreateSubFormControl(icsf, 1006, static_1006);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 1001))
            {
                IVbsGroupbox groupbox_1001 = this.Create_Langtext_IVbsGroupbox_1001();
                icsf.AddControl(groupbox_1001);
                this.OnAfterCreateSubFormControl(icsf, 1001, groupbox_1001);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 1009))
            {
                IVbsStatic static_1009 = this.Create_Langtext_IVbsStatic_1009();
                icsf.AddControl(static_1009);
                this.OnAfterCreateSubFormControl(icsf, 1009, static_1009);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 1002))
            {
                IVbsStatic static_1002 = this.Create_Langtext_IVbsStatic_1002();
                icsf.AddControl(static_1002);
                this.OnAfterCreateSubFormControl(icsf, 1002, static_1002);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 1005))
            {
                IVbsStatic static_1005 = this.Create_Langtext_IVbsStatic_1005();
                icsf.AddControl(static_1005);
                this.OnAfterCreateSubFormControl(icsf, 1005, static_1005);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 1004))
            {
                IVbsStatic static_1004 = this.Create_Langtext_IVbsStatic_1004();
                icsf.AddControl(static_1004);
                this.OnAfterCreateSubFormControl(icsf, 1004, static_1004);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 1007))
            {
                IVbsStatic static_1007 = this.Create_Langtext_IVbsStatic_1007();
                icsf.AddControl(static_1007);
                this.OnAfterCreateSubFormControl(icsf, 1007, static_1007);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 1008))
            {
                IVbsStatic static_1008 = this.Create_Langtext_IVbsStatic_1008();
                icsf.AddControl(static_1008);
                this.OnAfterCreateSubFormControl(icsf, 1008, static_1008);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 1010))
            {
                IVbsStatic static_1010 = this.Create_Langtext_IVbsStatic_1010();
                icsf.AddControl(static_1010);
                this.OnAfterCreateSubFormControl(icsf, 1010, static_1010);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 1011))
            {
                IVbsStatic static_1011 = this.Create_Langtext_IVbsStatic_1011();
                icsf.AddControl(static_1011);
                this.OnAfterCreateSubFormControl(icsf, 1011, static_1011);
            }
            // The 2000-range ids start here; numbers such as 2001, 2003, 2004, 2011 and 2012 also
            // name Page1001 controls, so the hooks need icsf as well as the id to tell the two
            // sets apart.
            if (this.OnBeforeCreateSubFormControl(icsf, 2010))
            {
                IVbsEdit edit_2010 = this.Create_Langtext_IVbsEdit_2010();
                icsf.AddControl(edit_2010);
                this.OnAfterCreateSubFormControl(icsf, 2010, edit_2010);
            }
            // Id 2001 in this subform is a text box, not an edit, so hook code keyed on 2001
            // receives a different control type here than on Page1001.
            if (this.OnBeforeCreateSubFormControl(icsf, 2001))
            {
                IVbsTextBox text_2001 = this.Create_Langtext_IVbsTextBox_2001();
                icsf.AddControl(text_2001);
                this.OnAfterCreateSubFormControl(icsf, 2001, text_2001);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 2011))
            {
                IVbsEdit edit_2011 = this.Create_Langtext_IVbsEdit_2011();
                icsf.AddControl(edit_2011);
                this.OnAfterCreateSubFormControl(icsf, 2011, edit_2011);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 2003))
            {
                IVbsEdit edit_2003 = this.Create_Langtext_IVbsEdit_2003();
                icsf.AddControl(edit_2003);
                this.OnAfterCreateSubFormControl(icsf, 2003, edit_2003);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 2005))
            {
                IVbsIconButton button_2005 = this.Create_Langtext_IVbsIconButton_2005();
                icsf.AddControl(button_2005);
                this.OnAfterCreateSubFormControl(icsf, 2005, button_2005);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 2004))
            {
                IVbsEdit edit_2004 = this.Create_Langtext_IVbsEdit_2004();
                icsf.AddControl(edit_2004);
                this.OnAfterCreateSubFormControl(icsf, 2004, edit_2004);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 2006))
            {
                IVbsEdit edit_2006 = this.Create_Langtext_IVbsEdit_2006();
                icsf.AddControl(edit_2006);
                this.OnAfterCreateSubFormControl(icsf, 2006, edit_2006);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 2007))
            {
                IVbsIconButton button_2007 = this.Create_Langtext_IVbsIconButton_2007();
                icsf.AddControl(button_2007);
                this.OnAfterCreateSubFormControl(icsf, 2007, button_2007);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 2009))
            {
                IVbsEdit edit_2009 = this.Create_Langtext_IVbsEdit_2009();
                icsf.AddControl(edit_2009);
                this.OnAfterCreateSubFormControl(icsf, 2009, edit_2009);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 2008))
            {
                IVbsEdit edit_2008 = this.Create_Langtext_IVbsEdit_2008();
                icsf.AddControl(edit_2008);
                this.OnAfterCreateSubFormControl(icsf, 2008, edit_2008);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 2012))
            {
                IVbsEdit edit_2012 = this.Create_Langtext_IVbsEdit_2012();
                icsf.AddControl(edit_2012);
                this.OnAfterCreateSubFormControl(icsf, 2012, edit_2012);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 2013))
            {
                IVbsEdit edit_2013 = this.Create_Langtext_IVbsEdit_2013();
                icsf.AddControl(edit_2013);
                this.OnAfterCreateSubFormControl(icsf, 2013, edit_2013);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 2014))
            {
                IVbsEdit edit_2014 = this.Create_Langtext_IVbsEdit_2014();
                icsf.AddControl(edit_2014);
                this.OnAfterCreateSubFormControl(icsf, 2014, edit_2014);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 2002))
            {
                IVbsCheckbox check_2002 = this.Create_Langtext_IVbsCheckbox_2002();
                icsf.AddControl(check_2002);
                this.OnAfterCreateSubFormControl(icsf, 2002, check_2002);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 2015))
            {
                IVbsEdit edit_2015 = this.Create_Langtext_IVbsEdit_2015();
                icsf.AddControl(edit_2015);
                this.OnAfterCreateSubFormControl(icsf, 2015, edit_2015);
            }
            if (this.OnBeforeCreateSubFormControl(icsf, 2016))
            {
                IVbsEdit edit_2016 = this.Create_Langtext_IVbsEdit_2016();
                icsf.AddControl(edit_2016);
                this.OnAfterCreateSubFormControl(icsf, 2016, edit_2016);
            }
            // Returns the subform even if every before-hook refused its control, in which case it
            // holds no children.
            return icsf;
        }

        /// <summary>
        /// Builds group box "C1003", a container with a caption but no event handlers, which is the
        /// first control the subform adds.
        /// </summary>
        private IVbsGroupbox Create_Langtext_IVbsGroupbox_1003()
        {
            IVbsGroupbox ivb = FORM.Create_IVbsGroupbox("C1003");
            ivb.Text = "Betreff";
            // Placed at x = 2, y = 2 with cy = 28, so the group box takes up the subform's top
            // area down to y = 30.
            ivb.x = 2;
            ivb.y = 2;
            ivb.cx= -186;
            ivb.cy = 28;
            ivb.Visible = true;
            ivb.Enabled = true;
            // Only layout and state are set here; the controls drawn inside this box are separate
            // siblings that the subform adds on their own, not children of the box.
            return ivb;
        }

    }
}
