/*
 * Builds the controls of the subform named Page1002 for the partial form class fm001123_code,
 * along with a text box and an icon button that carry Page1001 names. CreateSubForm_Page1002 gets
 * the subform from FORM and goes through a fixed list of control IDs. For each ID it calls
 * OnBeforeCreateSubFormControl, and only when that returns true does it call the matching Create_
 * factory, add the result with AddControl and pass it to OnAfterCreateSubFormControl. Each factory
 * asks FORM for a control by its "C"-prefixed ID, sets its text, position, size, visibility,
 * enabled state and tab stop, and attaches the class's per-control event handlers. The coordinates
 * lay the group boxes out as frames, and the edits sit inside them at fixed insets.
 */
using System.Windows.Forms;

using craftsMgt;
using craftsReport;
using craftsReport.Interfaces;
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;

using System.Data.Common;
using saPdfLib;

namespace dalririo.translated
{
    public partial class fm001123_code : CVbsFormModule, Ifm001123_code
    {
        /// <summary>
        /// Creates text box C2016 at x 2, y 134, with cx and cy both -2, which are assigned
        /// unchanged. It wires source, set-focus and kill-focus handlers but sets no TextLimit,
        /// unlike the Page1002 text box C2001, which is capped at 4500.
        /// </summary>
        private IVbsTextBox Create_Page1001_IVbsTextBox_2016()
        {
            IVbsTextBox hElement = FORM.Create_IVbsTextBox("C2016");
            hElement.Text = "Textbox";
            hElement.x = 2;
            hElement.y = 134;
            hElement.cx = -2;
            hElement.cy = -2;
            hElement.Visible = true;
            hElement.Enabled = true;
            hElement.TabStop = true;
            hElement.OnGetSource += Source_Page1001_C2016;
            hElement.OnSetFocus += OnSetFocus_Page1001_C2016;
            hElement.OnKillFocus += OnKillFocus_Page1001_C2016;
            return hElement;
        }
        /// <summary>
        /// The icon button's Text is a relative icon path rather than a plain caption, and its x is
        /// -16. TabStop is false, so it is left out of tab navigation, and it reacts only through
        /// its click handler.
        /// </summary>
        private IVbsIconButton Create_Page1001_IVbsIconButton_2019()
        {
            IVbsIconButton hElement = FORM.Create_IVbsIconButton("C2019");
            hElement.Text = "..\\icons\\32search.ico";
            hElement.x = -16;
            hElement.y = 116;
            hElement.cx = 12;
            hElement.cy = 12;
            hElement.Visible = true;
            hElement.Enabled = true;
            hElement.TabStop = false;
            hElement.OnClick += OnClick_Page1001_C2019;
            return hElement;
        }

        /// <summary>
        /// Assembles the Page1002 subform in a fixed order: first the eight group boxes, then the
        /// edits and the text box, and the grid last. It returns the subform whether or not any
        /// hook allowed a control.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1002()
        {
            ICraftsSubForm ret = FORM.Create_SubForm("Page1002");
            // When the hook returns false, the factory is never called, so that control is neither
            // created, added nor passed to OnAfterCreateSubFormControl. Both hook calls in a block
            // use the same ID literal, which must match the number in the factory's name.
            if (OnBeforeCreateSubFormControl(ret, 1001))
            {
                IVbsGroupbox crObject = Create_Page1002_IVbsGroupbox_1001();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 1001, crObject);
            }
            if (OnBeforeCreateSubFormControl(ret, 1002))
            {
                IVbsGroupbox crObject = Create_Page1002_IVbsGroupbox_1002();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 1002, crObject);
            }
            if (OnBeforeCreateSubFormControl(ret, 1003))
            {
                IVbsGroupbox crObject = Create_Page1002_IVbsGroupbox_1003();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 1003, crObject);
            }
            if (OnBeforeCreateSubFormControl(ret, 1004))
            {
                IVbsGroupbox crObject = Create_Page1002_IVbsGroupbox_1004();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 1004, crObject);
            }
            if (OnBeforeCreateSubFormControl(ret, 1006))
            {
                IVbsGroupbox crObject = Create_Page1002_IVbsGroupbox_1006();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 1006, crObject);
            }
            if (OnBeforeCreateSubFormControl(ret, 1007))
            {
                IVbsGroupbox crObject = Create_Page1002_IVbsGroupbox_1007();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 1007, crObject);
            }
            // C1005 is added after C1006 and C1007. Blocks run in the listed order, not in numeric
            // ID order, so moving a block changes the order in which AddControl and both hooks see
            // the controls.
            if (OnBeforeCreateSubFormControl(ret, 1005))
            {
                IVbsGroupbox crObject = Create_Page1002_IVbsGroupbox_1005();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 1005, crObject);
            }
            if (OnBeforeCreateSubFormControl(ret, 1009))
            {
                IVbsGroupbox crObject = Create_Page1002_IVbsGroupbox_1009();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 1009, crObject);
            }
            // The edits start only after every group box block, so each frame has already been
            // offered to the subform before the edits whose coordinates fall inside it.
            if (OnBeforeCreateSubFormControl(ret, 2002))
            {
                IVbsEdit crObject = Create_Page1002_IVbsEdit_2002();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 2002, crObject);
            }
            if (OnBeforeCreateSubFormControl(ret, 2006))
            {
                IVbsEdit crObject = Create_Page1002_IVbsEdit_2006();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 2006, crObject);
            }
            if (OnBeforeCreateSubFormControl(ret, 2008))
            {
                IVbsEdit crObject = Create_Page1002_IVbsEdit_2008();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 2008, crObject);
            }
            if (OnBeforeCreateSubFormControl(ret, 2005))
            {
                IVbsEdit crObject = Create_Page1002_IVbsEdit_2005();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 2005, crObject);
            }
            if (OnBeforeCreateSubFormControl(ret, 2003))
            {
                IVbsEdit crObject = Create_Page1002_IVbsEdit_2003();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 2003, crObject);
            }
            if (OnBeforeCreateSubFormControl(ret, 2004))
            {
                IVbsEdit crObject = Create_Page1002_IVbsEdit_2004();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 2004, crObject);
            }
            // C2001 is the only IVbsTextBox in this subform, so this block declares that type
            // while its neighbours use IVbsEdit.
            if (OnBeforeCreateSubFormControl(ret, 2001))
            {
                IVbsTextBox crObject = Create_Page1002_IVbsTextBox_2001();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 2001, crObject);
            }
            if (OnBeforeCreateSubFormControl(ret, 2009))
            {
                IVbsEdit crObject = Create_Page1002_IVbsEdit_2009();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 2009, crObject);
            }
            if (OnBeforeCreateSubFormControl(ret, 2007))
            {
                IVbsEdit crObject = Create_Page1002_IVbsEdit_2007();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 2007, crObject);
            }
            if (OnBeforeCreateSubFormControl(ret, 2012))
            {
                IVbsEdit crObject = Create_Page1002_IVbsEdit_2012();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 2012, crObject);
            }
            if (OnBeforeCreateSubFormControl(ret, 2011))
            {
                IVbsEdit crObject = Create_Page1002_IVbsEdit_2011();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 2011, crObject);
            }
            if (OnBeforeCreateSubFormControl(ret, 2010))
            {
                IVbsEdit crObject = Create_Page1002_IVbsEdit_2010();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 2010, crObject);
            }
            // The grid C2013 is added last and is the only IVbsSubFormGrid this method creates.
            if (OnBeforeCreateSubFormControl(ret, 2013))
            {
                IVbsSubFormGrid crObject = Create_Page1002_IVbsSubFormGrid_2013();
                ret.AddControl(crObject);  // add control to subform
                OnAfterCreateSubFormControl(ret, 2013, crObject);
            }
            // If every OnBeforeCreateSubFormControl call returned false, the subform is still
            // returned, but none of these controls have been added to it.
            return ret;
        }
        /// <summary>
        /// Frame C1001 spans x 2 to 52 (2 + 50) on the top row at y 2, with height 28. Group boxes
        /// here get only text, geometry, visibility and enabled state, with no TabStop and no
        /// handlers.
        /// </summary>
        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1001()
        {
            IVbsGroupbox hElement = FORM.Create_IVbsGroupbox("C1001");
            hElement.Text = "Menge";
            hElement.x = 2;
            hElement.y = 2;
            hElement.cx = 50;
            hElement.cy = 28;
            hElement.Visible = true;
            hElement.Enabled = true;
            return hElement;
        }
        /// <summary>
        /// C1002 starts at 54, two units after C1001 ends at 52. The top row keeps this 2-unit gap
        /// throughout: C1003 at 96 after 94, C1004 at 236 after 234, C1006 at 288 after 286, and
        /// C1007 at 330 after 328.
        /// </summary>
        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1002()
        {
            IVbsGroupbox hElement = FORM.Create_IVbsGroupbox("C1002");
            hElement.Text = "Einheit";
            hElement.x = 54;
            hElement.y = 2;
            hElement.cx = 40;
            hElement.cy = 28;
            hElement.Visible = true;
            hElement.Enabled = true;
            return hElement;
        }
        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1003()
        {
            IVbsGroupbox hElement = FORM.Create_IVbsGroupbox("C1003");
            hElement.Text = "Artikel Nr.";
            hElement.x = 96;
            hElement.y = 2;
            hElement.cx = 138;
            hElement.cy = 28;
            hElement.Visible = true;
            hElement.Enabled = true;
            return hElement;
        }
        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1004()
        {
            IVbsGroupbox hElement = FORM.Create_IVbsGroupbox("C1004");
            hElement.Text = "Brutto";
            hElement.x = 236;
            hElement.y = 2;
            hElement.cx = 50;
            hElement.cy = 28;
            hElement.Visible = true;
            hElement.Enabled = true;
            return hElement;
        }
        /// <summary>
        /// C1006 is 48 high (y 2 to 50) instead of 28, so it can frame two stacked edits, C2003 at
        /// y 14 and C2004 at y 34.
        /// </summary>
        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1006()
        {
            IVbsGroupbox hElement = FORM.Create_IVbsGroupbox("C1006");
            hElement.Text = "Rab. v.H.";
            hElement.x = 288;
            hElement.y = 2;
            hElement.cx = 40;
            hElement.cy = 48;
            hElement.Visible = true;
            hElement.Enabled = true;
            return hElement;
        }
        /// <summary>
        /// Like C1006, C1007 is 48 high, which frames C2009 at y 14 and C2007 at y 34. Its right
        /// edge at 380 (330 + 50) is the rightmost edge of the top row.
        /// </summary>
        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1007()
        {
            IVbsGroupbox hElement = FORM.Create_IVbsGroupbox("C1007");
            hElement.Text = "EP / GP";
            hElement.x = 330;
            hElement.y = 2;
            hElement.cx = 50;
            hElement.cy = 48;
            hElement.Visible = true;
            hElement.Enabled = true;
            return hElement;
        }
        /// <summary>
        /// C1005 opens the second row at y 32, two units below the top-row boxes that end at 30 (2
        /// + 28). Its width of 92 covers C1001, the gap and C1002, from x 2 to 94.
        /// </summary>
        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1005()
        {
            IVbsGroupbox hElement = FORM.Create_IVbsGroupbox("C1005");
            hElement.Text = "LV Pos. Nr.";
            hElement.x = 2;
            hElement.y = 32;
            hElement.cx = 92;
            hElement.cy = 28;
            hElement.Visible = true;
            hElement.Enabled = true;
            return hElement;
        }
        /// <summary>
        /// C1009 starts at y 52, two units below C1006's bottom at 50. Its x of 288 and width of 92
        /// reach 380, so it spans the C1006 and C1007 columns together. Its cy of -2 is assigned
        /// unchanged.
        /// </summary>
        private IVbsGroupbox Create_Page1002_IVbsGroupbox_1009()
        {
            IVbsGroupbox hElement = FORM.Create_IVbsGroupbox("C1009");
            hElement.Text = "GH Artikel Nr. / Pos.Nr.";
            hElement.x = 288;
            hElement.y = 52;
            hElement.cx = 92;
            hElement.cy = -2;
            hElement.Visible = true;
            hElement.Enabled = true;
            return hElement;
        }
        /// <summary>
        /// Edit C2002 sits inside C1001 with the inset every framed edit here follows: x = frame x
        /// + 4 (6), y = frame y + 12 (14), and width = frame width - 8 (42). For example, C2008 at
        /// 100 with width 130 sits inside C1003 at 96 with width 138. C2002 accepts at most 10
        /// characters.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2002()
        {
            IVbsEdit hElement = FORM.Create_IVbsEdit("C2002");
            hElement.Text = "Menge";
            hElement.x = 6;
            hElement.y = 14;
            hElement.cx = 42;
            hElement.cy = 12;
            hElement.Visible = true;
            hElement.Enabled = true;
            hElement.TabStop = true;
            hElement.TextLimit = 10;
            hElement.OnGetSource += Source_Page1002_C2002;
            hElement.OnSetFocus += OnSetFocus_Page1002_C2002;
            hElement.OnValidate2 += OnValidate_Page1002_C2002;
            return hElement;
        }
        /// <summary>
        /// C2006 uses the same inset inside C1002 (58 = 54 + 4, 32 = 40 - 8) and is limited to 6
        /// characters.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2006()
        {
            IVbsEdit hElement = FORM.Create_IVbsEdit("C2006");
            hElement.Text = "Einheit";
            hElement.x = 58;
            hElement.y = 14;
            hElement.cx = 32;
            hElement.cy = 12;
            hElement.Visible = true;
            hElement.Enabled = true;
            hElement.TabStop = true;
            hElement.TextLimit = 6;
            hElement.OnGetSource += Source_Page1002_C2006;
            hElement.OnSetFocus += OnSetFocus_Page1002_C2006;
            hElement.OnValidate2 += OnValidate_Page1002_C2006;
            return hElement;
        }
        /// <summary>
        /// C2008 is the only edit on this page that wires both OnKillFocus and OnValidate2 besides
        /// its source and set-focus handlers.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2008()
        {
            IVbsEdit hElement = FORM.Create_IVbsEdit("C2008");
            hElement.Text = "ArtikelNrHwp";
            hElement.x = 100;
            hElement.y = 14;
            hElement.cx = 130;
            hElement.cy = 12;
            hElement.Visible = true;
            hElement.Enabled = true;
            hElement.TabStop = true;
            hElement.TextLimit = 20;
            hElement.OnGetSource += Source_Page1002_C2008;
            hElement.OnSetFocus += OnSetFocus_Page1002_C2008;
            hElement.OnKillFocus += OnKillFocus_Page1002_C2008;
            hElement.OnValidate2 += OnValidate_Page1002_C2008;
            return hElement;
        }
        /// <summary>
        /// C2005 is the only focusable edit here with no TextLimit assignment.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2005()
        {
            IVbsEdit hElement = FORM.Create_IVbsEdit("C2005");
            hElement.Text = "Brutto";
            hElement.x = 240;
            hElement.y = 14;
            hElement.cx = 42;
            hElement.cy = 12;
            hElement.Visible = true;
            hElement.Enabled = true;
            hElement.TabStop = true;
            hElement.OnGetSource += Source_Page1002_C2005;
            hElement.OnSetFocus += OnSetFocus_Page1002_C2005;
            hElement.OnValidate2 += OnValidate_Page1002_C2005;
            return hElement;
        }
        /// <summary>
        /// C2003 and C2004 share x 292 and width 32 inside C1006 (288 + 4, 40 - 8). They differ
        /// only in ID, Text, handlers and y (14 versus 34), and both are capped at 5 characters.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2003()
        {
            IVbsEdit hElement = FORM.Create_IVbsEdit("C2003");
            hElement.Text = "Rabatt1";
            hElement.x = 292;
            hElement.y = 14;
            hElement.cx = 32;
            hElement.cy = 12;
            hElement.Visible = true;
            hElement.Enabled = true;
            hElement.TabStop = true;
            hElement.TextLimit = 5;
            hElement.OnGetSource += Source_Page1002_C2003;
            hElement.OnSetFocus += OnSetFocus_Page1002_C2003;
            hElement.OnValidate2 += OnValidate_Page1002_C2003;
            return hElement;
        }
        private IVbsEdit Create_Page1002_IVbsEdit_2004()
        {
            IVbsEdit hElement = FORM.Create_IVbsEdit("C2004");
            hElement.Text = "Rabatt2";
            hElement.x = 292;
            hElement.y = 34;
            hElement.cx = 32;
            hElement.cy = 12;
            hElement.Visible = true;
            hElement.Enabled = true;
            hElement.TabStop = true;
            hElement.TextLimit = 5;
            hElement.OnGetSource += Source_Page1002_C2004;
            hElement.OnSetFocus += OnSetFocus_Page1002_C2004;
            hElement.OnValidate2 += OnValidate_Page1002_C2004;
            return hElement;
        }
        /// <summary>
        /// Text box C2001 runs from x 96 to 286 (96 + 190), so its right edge lines up with
        /// C1004's, and it starts at y 32 like C1005. It wires a kill-focus handler instead of
        /// OnValidate2 and has TextLimit 4500 and TextWidth 40.
        /// </summary>
        private IVbsTextBox Create_Page1002_IVbsTextBox_2001()
        {
            IVbsTextBox hElement = FORM.Create_IVbsTextBox("C2001");
            hElement.Text = "Textbox";
            hElement.x = 96;
            hElement.y = 32;
            hElement.cx = 190;
            hElement.cy = -2;
            hElement.Visible = true;
            hElement.Enabled = true;
            hElement.TabStop = true;
            hElement.TextLimit = 4500;
            hElement.TextWidth = 40;
            hElement.OnGetSource += Source_Page1002_C2001;
            hElement.OnSetFocus += OnSetFocus_Page1002_C2001;
            hElement.OnKillFocus += OnKillFocus_Page1002_C2001;
            return hElement;
        }
        /// <summary>
        /// C2009 stays enabled but is taken out of tab order and given the DISABLED_COLOR
        /// backcolor. It wires only OnGetSource, with no focus or validation handler, and sits
        /// inside C1007 at 334 (330 + 4).
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2009()
        {
            IVbsEdit hElement = FORM.Create_IVbsEdit("C2009");
            hElement.Text = "EP";
            hElement.x = 334;
            hElement.y = 14;
            hElement.cx = 42;
            hElement.cy = 12;
            hElement.Visible = true;
            hElement.Enabled = true;
            hElement.TabStop = false;
            hElement.BackColor = 12632256;  // &h00c0c0c0& DISABLED_COLOR  
            hElement.OnGetSource += Source_Page1002_C2009;
            return hElement;
        }
        /// <summary>
        /// C2007 mirrors C2009 twenty units lower at y 34, still inside C1007's 48-unit height, and
        /// likewise has only a source handler.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2007()
        {
            IVbsEdit hElement = FORM.Create_IVbsEdit("C2007");
            hElement.Text = "GP Netto";
            hElement.x = 334;
            hElement.y = 34;
            hElement.cx = 42;
            hElement.cy = 12;
            hElement.Visible = true;
            hElement.Enabled = true;
            hElement.TabStop = false;
            hElement.BackColor = 12632256;  // &h00c0c0c0& DISABLED_COLOR  
            hElement.OnGetSource += Source_Page1002_C2007;
            return hElement;
        }
        /// <summary>
        /// C2012 sits inside C1009 with the standard inset: 292 = 288 + 4, 64 = 52 + 12 and 84 = 92
        /// - 8. It is limited to 18 characters.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2012()
        {
            IVbsEdit hElement = FORM.Create_IVbsEdit("C2012");
            hElement.Text = "ArtNr GH";
            hElement.x = 292;
            hElement.y = 64;
            hElement.cx = 84;
            hElement.cy = 12;
            hElement.Visible = true;
            hElement.Enabled = true;
            hElement.TabStop = true;
            hElement.TextLimit = 18;
            hElement.OnGetSource += Source_Page1002_C2012;
            hElement.OnSetFocus += OnSetFocus_Page1002_C2012;
            hElement.OnValidate2 += OnValidate_Page1002_C2012;
            return hElement;
        }
        /// <summary>
        /// C2011 sits 14 units below C2012 at y 78. It is out of tab order and carries the
        /// DISABLED_COLOR backcolor, yet it keeps an OnSetFocus handler and has no OnValidate2.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2011()
        {
            IVbsEdit hElement = FORM.Create_IVbsEdit("C2011");
            hElement.Text = "GH Pos Nr";
            hElement.x = 292;
            hElement.y = 78;
            hElement.cx = 84;
            hElement.cy = 12;
            hElement.Visible = true;
            hElement.Enabled = true;
            hElement.TabStop = false;
            hElement.BackColor = 12632256;  // &h00c0c0c0& DISABLED_COLOR  
            hElement.OnGetSource += Source_Page1002_C2011;
            hElement.OnSetFocus += OnSetFocus_Page1002_C2011;
            return hElement;
        }
        /// <summary>
        /// C2010 sits inside C1005 with the standard inset: 6 = 2 + 4, 44 = 32 + 12 and 84 = 92 -
        /// 8. Its 20-character limit matches C2008.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2010()
        {
            IVbsEdit hElement = FORM.Create_IVbsEdit("C2010");
            hElement.Text = "LV Pos Nr";
            hElement.x = 6;
            hElement.y = 44;
            hElement.cx = 84;
            hElement.cy = 12;
            hElement.Visible = true;
            hElement.Enabled = true;
            hElement.TabStop = true;
            hElement.TextLimit = 20;
            hElement.OnGetSource += Source_Page1002_C2010;
            hElement.OnSetFocus += OnSetFocus_Page1002_C2010;
            hElement.OnValidate2 += OnValidate_Page1002_C2010;
            return hElement;
        }
    } // class fm001123_code

} // namespace dalririo.translated
