





/*
 * Builds the "TeilRech" sub form of this form module. CreateSubForm_TeilRech asks this.FORM for an
 * empty sub form, then works through a fixed sequence of control IDs. For each ID it calls
 * OnBeforeCreateSubFormControl, and only when that returns true does it build the control with its
 * Create_TeilRech_* factory, add it and report it through OnAfterCreateSubFormControl. Each
 * factory gets a control of the right kind from this.FORM by its label, then sets caption text,
 * position, size, visibility and enabled state, and wires click, source or validation handlers.
 * The coordinates form a grid: a row of group boxes, three rows of edit fields inside them,
 * buttons and a static label in the left column, and a wide text field in a box below.
 */
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom;


namespace dalririo.translated
{
    public partial class fm004000_code : craftsBase.Modules.CVbsFormModule, dalririo.translated.Ifm004000_code
    {
        #region ' TeilRech.SubForm ---------- [C1001..C2015]

        /// <summary>
        /// Returns the sub form with its controls added in the sequence below, which is not
        /// numeric: 1001 to 1008, then 2010, 2001 to 2008, 2012, 2011, 2013, 2014, 2009, 2016,
        /// 2015. A false answer from the before hook skips only that one control, and the checks
        /// for the remaining IDs still run.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_TeilRech()
        {
            craftsBase.Interfaces.ICraftsSubForm returnValue;

            returnValue = this.FORM.Create_SubForm("TeilRech");

            // Every block has the same steps: ask the before hook with the sub form and the ID,
            // create the control, add it, then pass the same ID and instance to the after hook.
            // The before hook receives the partly filled sub form, so it sees all controls added
            // so far.
            if (this.OnBeforeCreateSubFormControl(returnValue, 1001))
            {
                craftsBase.Interfaces.IVbsGroupbox controlReference = this.Create_TeilRech_IVbsGroupbox_1001();
                // AddControl runs before the after hook, so that hook always gets a control that
                // is already attached to returnValue.
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 1001, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 1002))
            {
                craftsBase.Interfaces.IVbsGroupbox controlReference = this.Create_TeilRech_IVbsGroupbox_1002();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 1002, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 1003))
            {
                craftsBase.Interfaces.IVbsGroupbox controlReference = this.Create_TeilRech_IVbsGroupbox_1003();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 1003, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 1004))
            {
                craftsBase.Interfaces.IVbsGroupbox controlReference = this.Create_TeilRech_IVbsGroupbox_1004();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 1004, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 1005))
            {
                craftsBase.Interfaces.IVbsGroupbox controlReference = this.Create_TeilRech_IVbsGroupbox_1005();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 1005, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 1006))
            {
                craftsBase.Interfaces.IVbsGroupbox controlReference = this.Create_TeilRech_IVbsGroupbox_1006();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 1006, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 1007))
            {
                craftsBase.Interfaces.IVbsGroupbox controlReference = this.Create_TeilRech_IVbsGroupbox_1007();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 1007, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 1008))
            {
                // 1008 is the only IVbsStatic added here; it is added after all seven group boxes
                // and before any button or edit.
                craftsBase.Interfaces.IVbsStatic controlReference = this.Create_TeilRech_IVbsStatic_1008();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 1008, controlReference);
            }

            // Button 2010 is added ahead of edits 2001 to 2008 even though its ID is higher, so
            // the addition order follows this list and not the numbers.
            if (this.OnBeforeCreateSubFormControl(returnValue, 2010))
            {
                craftsBase.Interfaces.IVbsPushButton controlReference = this.Create_TeilRech_IVbsPushButton_2010();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 2010, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 2001))
            {
                craftsBase.Interfaces.IVbsEdit controlReference = this.Create_TeilRech_IVbsEdit_2001();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 2001, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 2002))
            {
                craftsBase.Interfaces.IVbsEdit controlReference = this.Create_TeilRech_IVbsEdit_2002();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 2002, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 2003))
            {
                craftsBase.Interfaces.IVbsEdit controlReference = this.Create_TeilRech_IVbsEdit_2003();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 2003, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 2004))
            {
                craftsBase.Interfaces.IVbsEdit controlReference = this.Create_TeilRech_IVbsEdit_2004();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 2004, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 2005))
            {
                craftsBase.Interfaces.IVbsEdit controlReference = this.Create_TeilRech_IVbsEdit_2005();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 2005, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 2006))
            {
                craftsBase.Interfaces.IVbsEdit controlReference = this.Create_TeilRech_IVbsEdit_2006();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 2006, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 2007))
            {
                craftsBase.Interfaces.IVbsEdit controlReference = this.Create_TeilRech_IVbsEdit_2007();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 2007, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 2008))
            {
                craftsBase.Interfaces.IVbsEdit controlReference = this.Create_TeilRech_IVbsEdit_2008();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 2008, controlReference);
            }

            // Button 2012 is added before edit 2011, again out of numeric order.
            if (this.OnBeforeCreateSubFormControl(returnValue, 2012))
            {
                craftsBase.Interfaces.IVbsPushButton controlReference = this.Create_TeilRech_IVbsPushButton_2012();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 2012, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 2011))
            {
                craftsBase.Interfaces.IVbsEdit controlReference = this.Create_TeilRech_IVbsEdit_2011();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 2011, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 2013))
            {
                craftsBase.Interfaces.IVbsEdit controlReference = this.Create_TeilRech_IVbsEdit_2013();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 2013, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 2014))
            {
                craftsBase.Interfaces.IVbsEdit controlReference = this.Create_TeilRech_IVbsEdit_2014();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 2014, controlReference);
            }

            // Edit 2009, the wide text field, is added after the three third-row edits 2011, 2013
            // and 2014.
            if (this.OnBeforeCreateSubFormControl(returnValue, 2009))
            {
                craftsBase.Interfaces.IVbsEdit controlReference = this.Create_TeilRech_IVbsEdit_2009();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 2009, controlReference);
            }

            if (this.OnBeforeCreateSubFormControl(returnValue, 2016))
            {
                craftsBase.Interfaces.IVbsEdit controlReference = this.Create_TeilRech_IVbsEdit_2016();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 2016, controlReference);
            }

            // Checkbox 2015 is the last control added and the only checkbox in this sequence.
            if (this.OnBeforeCreateSubFormControl(returnValue, 2015))
            {
                craftsBase.Interfaces.IVbsCheckbox controlReference = this.Create_TeilRech_IVbsCheckbox_2015();
                returnValue.AddControl(controlReference);
                this.OnAfterCreateSubFormControl(returnValue, 2015, controlReference);
            }

            // If every before hook returned false, this is still returned, with no controls added
            // to it.
            return returnValue;
        }


        #region ' TeilRech.SubForm   - IVbsGroupBox   - C1001


        /// <summary>
        /// Builds the uncaptioned left-column frame at x=2, 42 wide. Boxes in this row are spaced
        /// with a two-unit gap: the next one starts at 2+42+2=46. It frames buttons 2010 and 2012
        /// and static 1008.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_TeilRech_IVbsGroupbox_1001()
        {
            craftsBase.Interfaces.IVbsGroupbox returnValue;

            // Label=C1001
            returnValue = this.FORM.Create_IVbsGroupbox("C1001");
            returnValue.Text = "";

            returnValue.x = 2;
            returnValue.y = 2;
            returnValue.cx = 42;
            // cy is -2 here, not the 56 used by the captioned boxes in the same row; -2 also
            // appears for cx and cy of box 1006 and for cy of box 1007.
            returnValue.cy = -2;

            // Every factory in this file sets Visible and Enabled to true explicitly.
            returnValue.Visible = true;
            returnValue.Enabled = true;
                       
            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsGroupBox   - C1001


        #region ' TeilRech.SubForm   - IVbsGroupBox   - C1002


        /// <summary>
        /// The "Netto" column box spans x 46 to 102. Its edits 2001, 2005 and 2011 sit at x=50 and
        /// are 48 wide, so they end at 98, four units inside each edge.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_TeilRech_IVbsGroupbox_1002()
        {
            craftsBase.Interfaces.IVbsGroupbox returnValue;

            // Label=C1002
            returnValue = this.FORM.Create_IVbsGroupbox("C1002");
            returnValue.Text = "Netto";

            returnValue.x = 46;
            returnValue.y = 2;
            returnValue.cx = 56;
            // A height of 56 from y=2 puts the bottom at 58. The edit rows at y=14, 28 and 42,
            // each 12 high, end at 54, inside that frame.
            returnValue.cy = 56;

            returnValue.Visible = true;
            returnValue.Enabled = true;
                       
            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsGroupBox   - C1002


        #region ' TeilRech.SubForm   - IVbsGroupBox   - C1003


        /// <summary>
        /// The VAT rate column box starts at 102+2=104 and is only 38 wide, because its edits 2002
        /// and 2006 are 30 wide: 108+30=138, four units short of 142. No edit sits in this column
        /// at the third row, y=42.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_TeilRech_IVbsGroupbox_1003()
        {
            craftsBase.Interfaces.IVbsGroupbox returnValue;

            // Label=C1003
            returnValue = this.FORM.Create_IVbsGroupbox("C1003");
            returnValue.Text = "MWSt. v.H.";

            returnValue.x = 104;
            returnValue.y = 2;
            returnValue.cx = 38;
            returnValue.cy = 56;

            returnValue.Visible = true;
            returnValue.Enabled = true;
                       
            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsGroupBox   - C1003


        #region ' TeilRech.SubForm   - IVbsGroupBox   - C1004

        /// <summary>
        /// The VAT amount column box starts at 104+38+2=144. It holds 2003, 2007 and 2013 at x=148,
        /// the three edits that have TabStop false and no OnValidate2 handler.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_TeilRech_IVbsGroupbox_1004()
        {
            craftsBase.Interfaces.IVbsGroupbox returnValue;

            // Label=C1004
            returnValue = this.FORM.Create_IVbsGroupbox("C1004");
            returnValue.Text = "MWSt.";

            returnValue.x = 144;
            returnValue.y = 2;
            returnValue.cx = 56;
            returnValue.cy = 56;

            returnValue.Visible = true;
            returnValue.Enabled = true;
                       
            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsGroupBox   - C1004

        #region ' TeilRech.SubForm   - IVbsGroupBox   - C1005


        /// <summary>
        /// The "Brutto" column box starts at 144+56+2=202 and holds 2004, 2008 and 2014 at x=206.
        /// Those edits are 48 wide and end at 254, four units before the box edge at 258.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_TeilRech_IVbsGroupbox_1005()
        {
            craftsBase.Interfaces.IVbsGroupbox returnValue;

            // Label=C1005
            returnValue = this.FORM.Create_IVbsGroupbox("C1005");
            returnValue.Text = "Brutto";

            returnValue.x = 202;
            returnValue.y = 2;
            returnValue.cx = 56;
            returnValue.cy = 56;

            returnValue.Visible = true;
            returnValue.Enabled = true;
                       
            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsGroupBox   - C1005


        #region ' TeilRech.SubForm   - IVbsGroupBox   - C1006


        /// <summary>
        /// Uncaptioned box right of the "Brutto" box, at 202+56+2=260, with both cx and cy set to
        /// -2.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_TeilRech_IVbsGroupbox_1006()
        {
            craftsBase.Interfaces.IVbsGroupbox returnValue;

            // Label=C1006
            returnValue = this.FORM.Create_IVbsGroupbox("C1006");
            returnValue.Text = "";

            returnValue.x = 260;
            returnValue.y = 2;
            returnValue.cx = -2;
            returnValue.cy = -2;

            returnValue.Visible = true;
            returnValue.Enabled = true;
                       
            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsGroupBox   - C1006


        #region ' TeilRech.SubForm   - IVbsGroupBox   - C1007


        /// <summary>
        /// Box below the column row: y=60 is the column boxes' bottom 58 plus the two-unit gap. It
        /// spans x 46 to 46+212=258, the same span as the four captioned boxes together, and frames
        /// edit 2009.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_TeilRech_IVbsGroupbox_1007()
        {
            craftsBase.Interfaces.IVbsGroupbox returnValue;

            // Label=C1007
            returnValue = this.FORM.Create_IVbsGroupbox("C1007");
            returnValue.Text = "Bezeichung";

            returnValue.x = 46;
            returnValue.y = 60;
            returnValue.cx = 212;
            returnValue.cy = -2;

            returnValue.Visible = true;
            returnValue.Enabled = true;
                       
            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsGroupBox   - C1007


        #region ' TeilRech.SubForm   - IVbsStatic   - C1008


        /// <summary>
        /// Static label in the left column. Placed at y=30 with a height of 8, it covers 30 to 38,
        /// inside the second edit row (28 to 40) with two units above and below. This aligns it
        /// with edits 2005 to 2008, and puts it between buttons 2010 and 2012.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_TeilRech_IVbsStatic_1008()
        {
            craftsBase.Interfaces.IVbsStatic returnValue;

            // Label=C1008
            returnValue = this.FORM.Create_IVbsStatic("C1008");
            returnValue.Text = "bezahlt";

            returnValue.x = 8;
            returnValue.y = 30;
            returnValue.cx = 30;
            returnValue.cy = 8;

            returnValue.Visible = true;
            returnValue.Enabled = true;
            // InputType is set only on this static; the buttons and edits in this file leave it at
            // whatever the factory gives them.
            returnValue.InputType = craftsBase.Interfaces.craftsInputType.Static;
            
            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsStatic   - C1008


        #region ' TeilRech.SubForm   - IVbsPushButton   - C2010


        /// <summary>
        /// Button in the left column on the first edit row, y=14 and 12 high like edits 2001 to
        /// 2004. It spans x 6 to 40, inside frame 1001 (2 to 44).
        /// </summary>
        private craftsBase.Interfaces.IVbsPushButton Create_TeilRech_IVbsPushButton_2010()
        {
            craftsBase.Interfaces.IVbsPushButton returnValue;

            // Label=C2010
            returnValue = this.FORM.Create_IVbsPushButton("C2010");
            returnValue.Text = "berechnet";

            returnValue.x = 6;
            returnValue.y = 14;
            returnValue.cx = 34;
            returnValue.cy = 12;

            returnValue.Visible = true;
            returnValue.Enabled = true;
            // TabStop true includes the button in keyboard tab order. Clicks are routed to
            // OnClick_TeilRech_C2010, which is subscribed below.
            returnValue.TabStop = true;

            // Events
            returnValue.OnClick += this.OnClick_TeilRech_C2010;
           
            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsPushButton   - C2010


        #region ' TeilRech.SubForm   - IVbsEdit   - C2001


        /// <summary>
        /// First-row edit in the "Netto" column. The Text set here is only the starting text.
        /// OnGetSource is wired to Source_TeilRech_C2001 and OnValidate2 to
        /// OnValidate_TeilRech_C2001.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_TeilRech_IVbsEdit_2001()
        {
            craftsBase.Interfaces.IVbsEdit returnValue;

            // Label=C2001
            returnValue = this.FORM.Create_IVbsEdit("C2001");
            returnValue.Text = "Ber Netto";

            returnValue.x = 50;
            returnValue.y = 14;
            returnValue.cx = 48;
            returnValue.cy = 12;

            returnValue.Visible = true;
            returnValue.Enabled = true;
            returnValue.TabStop = true;

            // Events
            returnValue.OnGetSource += Source_TeilRech_C2001;
            // Subscribing with or without "this." binds the same instance method; both spellings
            // appear in this file.
            returnValue.OnValidate2 += OnValidate_TeilRech_C2001;
            

            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsEdit   - C2001


        #region ' TeilRech.SubForm   - IVbsEdit   - C2002


        /// <summary>
        /// First-row edit in the rate column. At 30 wide it is narrower than the 48-wide amount
        /// fields, matching its 38-wide frame.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_TeilRech_IVbsEdit_2002()
        {
            craftsBase.Interfaces.IVbsEdit returnValue;

            // Label=C2002
            returnValue = this.FORM.Create_IVbsEdit("C2002");
            returnValue.Text = "Ber Ust vH";

            returnValue.x = 108;
            returnValue.y = 14;
            returnValue.cx = 30;
            returnValue.cy = 12;

            returnValue.Visible = true;
            returnValue.Enabled = true;
            returnValue.TabStop = true;

            // Events
            returnValue.OnGetSource += Source_TeilRech_C2002;
            // Validated through OnValidate_TeilRech_C2002, like the other tab-stop edits.
            returnValue.OnValidate2 += OnValidate_TeilRech_C2002;
            

            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsEdit   - C2002


        #region ' TeilRech.SubForm   - IVbsEdit   - C2003


        /// <summary>
        /// First-row edit in the VAT amount column. TabStop is false, so tabbing passes over it. It
        /// gets only a source handler and no OnValidate2 handler.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_TeilRech_IVbsEdit_2003()
        {
            craftsBase.Interfaces.IVbsEdit returnValue;

            // Label=C2003
            returnValue = this.FORM.Create_IVbsEdit("C2003");
            returnValue.Text = "Ber Ust";

            returnValue.x = 148;
            returnValue.y = 14;
            returnValue.cx = 48;
            returnValue.cy = 12;

            returnValue.Visible = true;
            returnValue.Enabled = true;
            returnValue.TabStop = false;
            // BackColor is given as one integer; 2003, 2007 and 2013 share this value, while 2011
            // and 2014 use a different one.
            returnValue.BackColor = 12632256;

            // Events
            returnValue.OnGetSource += Source_TeilRech_C2003;
           

            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsEdit   - C2003


        #region ' TeilRech.SubForm   - IVbsEdit   - C2004


        /// <summary>
        /// First-row edit in the "Brutto" column, with both a source handler and
        /// OnValidate_TeilRech_C2004.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_TeilRech_IVbsEdit_2004()
        {
            craftsBase.Interfaces.IVbsEdit returnValue;

            // Label=C2004
            returnValue = this.FORM.Create_IVbsEdit("C2004");
            returnValue.Text = "Ber. Brutto";

            returnValue.x = 206;
            returnValue.y = 14;
            returnValue.cx = 48;
            returnValue.cy = 12;

            returnValue.Visible = true;
            returnValue.Enabled = true;
            returnValue.TabStop = true;

            // Events
            returnValue.OnGetSource += Source_TeilRech_C2004;
            // This is one of the edits whose validation handler is subscribed with "this."; the
            // binding is the same as without it.
            returnValue.OnValidate2 += this.OnValidate_TeilRech_C2004;
            

            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsEdit   - C2004


        #region ' TeilRech.SubForm   - IVbsEdit   - C2005


        /// <summary>
        /// Second-row edit in the "Netto" column. y=28 is the first row's 14 plus height 12 plus a
        /// two-unit gap, the same 14-unit step used for the third row at 42.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_TeilRech_IVbsEdit_2005()
        {
            craftsBase.Interfaces.IVbsEdit returnValue;

            // Label=C2005
            returnValue = this.FORM.Create_IVbsEdit("C2005");
            returnValue.Text = "bez Netto";

            returnValue.x = 50;
            returnValue.y = 28;
            returnValue.cx = 48;
            returnValue.cy = 12;

            returnValue.Visible = true;
            returnValue.Enabled = true;
            returnValue.TabStop = true;

            // Events
            returnValue.OnGetSource += Source_TeilRech_C2005;
            // Validation goes to OnValidate_TeilRech_C2005, separate from the first-row handler.
            returnValue.OnValidate2 += OnValidate_TeilRech_C2005;
            

            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsEdit   - C2005


        #region ' TeilRech.SubForm   - IVbsEdit   - C2006


        /// <summary>
        /// Second-row edit in the rate column, 30 wide like 2002 directly above it.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_TeilRech_IVbsEdit_2006()
        {
            craftsBase.Interfaces.IVbsEdit returnValue;

            // Label=C2006
            returnValue = this.FORM.Create_IVbsEdit("C2006");
            returnValue.Text = "bez. Ust Vh";

            returnValue.x = 108;
            returnValue.y = 28;
            returnValue.cx = 30;
            returnValue.cy = 12;

            returnValue.Visible = true;
            returnValue.Enabled = true;
            returnValue.TabStop = true;

            // Events
            returnValue.OnGetSource += Source_TeilRech_C2006;
            // Validated through OnValidate_TeilRech_C2006.
            returnValue.OnValidate2 += OnValidate_TeilRech_C2006;
            

            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsEdit   - C2006


        #region ' TeilRech.SubForm   - IVbsEdit   - C2007


        /// <summary>
        /// Second-row edit in the VAT amount column, set up the same way as 2003 one row lower: no
        /// tab stop, the same BackColor value, and only a source handler.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_TeilRech_IVbsEdit_2007()
        {
            craftsBase.Interfaces.IVbsEdit returnValue;

            // Label=C2007
            returnValue = this.FORM.Create_IVbsEdit("C2007");
            returnValue.Text = "bez. Ust";

            returnValue.x = 148;
            returnValue.y = 28;
            returnValue.cx = 48;
            returnValue.cy = 12;

            returnValue.Visible = true;
            returnValue.Enabled = true;
            returnValue.TabStop = false;
            returnValue.BackColor = 12632256;

            // Events
            returnValue.OnGetSource += Source_TeilRech_C2007;
           

            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsEdit   - C2007


        #region ' TeilRech.SubForm   - IVbsEdit   - C2008


        /// <summary>
        /// Second-row edit in the "Brutto" column, with its own source handler and
        /// OnValidate_TeilRech_C2008.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_TeilRech_IVbsEdit_2008()
        {
            craftsBase.Interfaces.IVbsEdit returnValue;

            // Label=C2008
            returnValue = this.FORM.Create_IVbsEdit("C2008");
            returnValue.Text = "bez. Brutto";

            returnValue.x = 206;
            returnValue.y = 28;
            returnValue.cx = 48;
            returnValue.cy = 12;

            returnValue.Visible = true;
            returnValue.Enabled = true;
            returnValue.TabStop = true;

            // Events
            returnValue.OnGetSource += Source_TeilRech_C2008;
            returnValue.OnValidate2 += this.OnValidate_TeilRech_C2008;
            

            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsEdit   - C2008


        #region ' TeilRech.SubForm   - IVbsPushButton   - C2012


        /// <summary>
        /// Second left-column button on the third row, y=42. It has the same x and size as button
        /// 2010 (6, 34 by 12), and it sits two rows below 2010 with static 1008 between them.
        /// </summary>
        private craftsBase.Interfaces.IVbsPushButton Create_TeilRech_IVbsPushButton_2012()
        {
            craftsBase.Interfaces.IVbsPushButton returnValue;

            // Label=C2012
            returnValue = this.FORM.Create_IVbsPushButton("C2012");
            returnValue.Text = "skontiert";

            returnValue.x = 6;
            returnValue.y = 42;
            returnValue.cx = 34;
            returnValue.cy = 12;

            returnValue.Visible = true;
            returnValue.Enabled = true;
            // In tab order like 2010. Clicks go to OnClick_TeilRech_C2012.
            returnValue.TabStop = true;

            // Events
            returnValue.OnClick += OnClick_TeilRech_C2012;
           

            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsPushButton   - C2012



        #region ' TeilRech.SubForm   - IVbsEdit   - C2011


        /// <summary>
        /// Third-row edit in the "Netto" column. TabStop is false as on 2003, but it still gets an
        /// OnValidate2 handler, and its BackColor value differs from that of 2003, 2007 and 2013.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_TeilRech_IVbsEdit_2011()
        {
            craftsBase.Interfaces.IVbsEdit returnValue;

            // Label=C2011
            returnValue = this.FORM.Create_IVbsEdit("C2011");
            returnValue.Text = "Skonto netto";

            returnValue.x = 50;
            returnValue.y = 42;
            returnValue.cx = 48;
            returnValue.cy = 12;

            returnValue.Visible = true;
            returnValue.Enabled = true;
            returnValue.TabStop = false;
            // 2011 and 2014 share this BackColor value.
            returnValue.BackColor = 14869204;

            // Events
            returnValue.OnGetSource += Source_TeilRech_C2011;
            returnValue.OnValidate2 += OnValidate_TeilRech_C2011;
            

            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsEdit   - C2011


        #region ' TeilRech.SubForm   - IVbsEdit   - C2013


        /// <summary>
        /// Third-row edit in the VAT amount column, with the same tab, color and handler setup as
        /// 2003 and 2007.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_TeilRech_IVbsEdit_2013()
        {
            craftsBase.Interfaces.IVbsEdit returnValue;

            // Label=C2013
            returnValue = this.FORM.Create_IVbsEdit("C2013");
            returnValue.Text = "Skonto Mwst";

            returnValue.x = 148;
            returnValue.y = 42;
            returnValue.cx = 48;
            returnValue.cy = 12;

            returnValue.Visible = true;
            returnValue.Enabled = true;
            returnValue.TabStop = false;
            returnValue.BackColor = 12632256;

            // Events
            returnValue.OnGetSource += Source_TeilRech_C2013;
           

            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsEdit   - C2013


        #region ' TeilRech.SubForm   - IVbsEdit   - C2014


        /// <summary>
        /// Third-row edit in the "Brutto" column. It pairs with 2011 in TabStop false and
        /// BackColor, and it is validated by OnValidate_TeilRech_C2014.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_TeilRech_IVbsEdit_2014()
        {
            craftsBase.Interfaces.IVbsEdit returnValue;

            // Label=C2014
            returnValue = this.FORM.Create_IVbsEdit("C2014");
            returnValue.Text = "Skonto Brutto";

            returnValue.x = 206;
            returnValue.y = 42;
            returnValue.cx = 48;
            returnValue.cy = 12;

            returnValue.Visible = true;
            returnValue.Enabled = true;
            returnValue.TabStop = false;
            returnValue.BackColor = 14869204;

            // Events
            returnValue.OnGetSource += Source_TeilRech_C2014;
            returnValue.OnValidate2 += OnValidate_TeilRech_C2014;
            

            return returnValue;
        }


        #endregion  // TeilRech.SubForm   - IVbsEdit   - C2014


        #region ' TeilRech.SubForm   - IVbsEdit   - C2009


        /// <summary>
        /// Wide text field inside box 1007. y=72 is 12 below the box's top at 60, and x runs from
        /// 50 to 50+204=254, the same left and right edges as the edit columns above.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_TeilRech_IVbsEdit_2009()
        {
            craftsBase.Interfaces.IVbsEdit returnValue;

            // Label=C2009
            returnValue = this.FORM.Create_IVbsEdit("C2009");
            returnValue.Text = "Ktxt1";

            returnValue.x = 50;
            returnValue.y = 72;
            returnValue.cx = 204;
            returnValue.cy = 12;

            returnValue.Visible = true;
            returnValue.Enabled = true;
            // Of the edits in this file, only this one is given a TextLimit, set to 50 just below.
            returnValue.TabStop = true;

            // EditProperties
            returnValue.TextLimit = 50;

            // Events
            returnValue.OnGetSource += Source_TeilRech_C2009;
            // Like the other tab-stop edits it has both a source handler and a validation handler,
            // here OnValidate_TeilRech_C2009.
            returnValue.OnValidate2 += this.OnValidate_TeilRech_C2009;
            

            return returnValue;
        }

        #endregion  // TeilRech.SubForm   - IVbsEdit   - C2009

        #endregion  // TeilRech.SubForm ---------- [C1001..C2015]
    }
}
