/*
 * Builds the controls of two sub-forms: each SuSp and Aufmass factory method asks FORM for a
 * control named "C" plus its numeric id, then sets its caption text, position (x, y), size (cx,
 * cy), visibility, enabled state and tab stop, and attaches event handlers. The caption text is
 * set at creation; the OnGetSource handlers are attached for the control to use later.
 * CreateSubForm_Aufmass assembles the Aufmass sub-form from such factories. For each control id it
 * calls OnBeforeCreateSubFormControl, then the factory, then AddControl, then
 * OnAfterCreateSubFormControl. The factories share no state beyond FORM, so each can be called on
 * its own.
 */
using System.Xml.XPath;
using System.Xml.Xsl;
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {


        /// <summary>
        /// Sits in a row of boxes 28 high at y=32: this one spans x 234 to 290 (234 + 56), and
        /// group box 1011 starts at 292, leaving a 2-unit gap.
        /// </summary>
        private IVbsGroupbox Create_SuSp_IVbsGroupbox_1010()
        {
            // The name passed to FORM repeats the id in the method name with a "C" prefix, and the
            // same id is what CreateSubForm_Aufmass passes to the Before and After hooks for the
            // Aufmass controls; keep the name and the id in step when renumbering.
            var result = FORM.Create_IVbsGroupbox("C1010");
            result.Text = "VK Basis Mat.";
            result.x = 234;
            result.y = 32;
            result.cx = 56;
            result.cy = 28;
            result.Visible = true;
            result.Enabled = true;
            return result;
        }



        /// <summary>
        /// Placed directly right of group box 1010 at the same y and size, so the two boxes form
        /// one band from x 234 to 348.
        /// </summary>
        private IVbsGroupbox Create_SuSp_IVbsGroupbox_1011()
        {
            var result = FORM.Create_IVbsGroupbox("C1011");
            result.Text = "VK Basis Lohn";
            result.x = 292;
            result.y = 32;
            result.cx = 56;
            result.cy = 28;
            result.Visible = true;
            result.Enabled = true;
            return result;
        }



        /// <summary>
        /// Spans y 62 to 86 (62 + 24) and x 2 to 116, which encloses checkbox 2014 (x 6 to 66, y 74
        /// to 82); moving either control without the other breaks that nesting.
        /// </summary>
        private IVbsGroupbox Create_SuSp_IVbsGroupbox_1012()
        {
            var result = FORM.Create_IVbsGroupbox("C1012");
            result.Text = "Sonstiges";
            result.x = 2;
            result.y = 62;
            result.cx = 114;
            result.cy = 24;
            result.Visible = true;
            result.Enabled = true;
            return result;
        }



        /// <summary>
        /// In this file only this edit and the Menge edit 2004 get an OnValidate2 handler, so input
        /// checks for the other edits would need a handler of their own.
        /// </summary>
        private IVbsEdit Create_SuSp_IVbsEdit_2001()
        {
            var result = FORM.Create_IVbsEdit("C2001");
            result.Text = "PosNr";
            result.x = 6;
            result.y = 14;
            result.cx = 48;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            // TextLimit caps the entered text at 20 characters; the ArtikelNr edit 2002 uses the
            // same limit.
            result.TextLimit = 20;
            result.OnGetSource += Source_SuSp_C2001;
            result.OnValidate2 += OnValidate_SuSp_C2001;
            return result;
        }



        /// <summary>
        /// This edit runs from x 64 to 108 (64 + 44), four units narrower than the other edits, so
        /// that icon button 2015 fits at x 108 on the same row.
        /// </summary>
        private IVbsEdit Create_SuSp_IVbsEdit_2002()
        {
            var result = FORM.Create_IVbsEdit("C2002");
            result.Text = "ArtikelNr";
            result.x = 64;
            result.y = 14;
            result.cx = 44;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            // Like every edit here with TabStop false, this one also gets BackColor 12632256,
            // which sets these edits apart from the tab-stop inputs; keep the two settings
            // together when adding fields.
            result.TabStop = false;
            result.TextLimit = 20;
            result.BackColor = 12632256;
            result.OnGetSource += Source_SuSp_C2002;
            return result;
        }



        /// <summary>
        /// The icon button's Text holds a relative icon file path rather than a caption, so
        /// changing it changes the image that is looked up, not a label.
        /// </summary>
        private IVbsIconButton Create_SuSp_IVbsIconButton_2015()
        {
            var result = FORM.Create_IVbsIconButton("C2015");
            result.Text = "..\\icons\\32search.ico";
            result.x = 108;
            result.y = 14;
            // A 12 by 12 square at x 108, y 14 lines up with the 12-high edits on the top row.
            result.cx = 12;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = false;
            result.OnClick += OnClick_SuSp_C2015;
            return result;
        }



        /// <summary>
        /// The combobox is given cy = 100, while the edits on the same row are 12 high; it starts
        /// at x 122, two units after the icon button ends at 120.
        /// </summary>
        private IVbsCombobox Create_SuSp_IVbsCombobox_2003()
        {
            var result = FORM.Create_IVbsCombobox("C2003");
            result.Text = "Combobox";
            result.x = 122;
            result.y = 14;
            result.cx = 48;
            result.cy = 100;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.OnGetSource += Source_SuSp_C2003;
            // Unlike the edits, the combobox reports edits through OnChange instead of
            // OnValidate2.
            result.OnChange += OnChange_SuSp_C2003;
            return result;
        }



        /// <summary>
        /// The top row steps 58 units per column for the other controls (6, 64, 122, 180, 238,
        /// 296), but this edit sits at 180 with the same 48 width, so its gap matches the second
        /// row.
        /// </summary>
        private IVbsEdit Create_SuSp_IVbsEdit_2004()
        {
            var result = FORM.Create_IVbsEdit("C2004");
            result.Text = "Menge";
            result.x = 180;
            result.y = 14;
            result.cx = 48;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.OnGetSource += Source_SuSp_C2004;
            result.OnValidate2 += OnValidate_SuSp_C2004;
            return result;
        }



        /// <summary>
        /// Column x 238 matches group box 1010 at x 234 on y 32, so this edit and VkMat 2011 below
        /// it share that column.
        /// </summary>
        private IVbsEdit Create_SuSp_IVbsEdit_2005()
        {
            var result = FORM.Create_IVbsEdit("C2005");
            result.Text = "SuSpBasis";
            result.x = 238;
            result.y = 14;
            result.cx = 48;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = false;
            result.BackColor = 12632256;
            result.OnGetSource += Source_SuSp_C2005;
            return result;
        }



        /// <summary>
        /// Starts at x 296 and ends at 344 (296 + 48), inside the right band that group box 1011
        /// spans from 292 to 348.
        /// </summary>
        private IVbsEdit Create_SuSp_IVbsEdit_2006()
        {
            var result = FORM.Create_IVbsEdit("C2006");
            result.Text = "PosPreis";
            result.x = 296;
            result.y = 14;
            result.cx = 48;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = false;
            result.BackColor = 12632256;
            result.OnGetSource += Source_SuSp_C2006;
            return result;
        }



        /// <summary>
        /// Opens the second row at y 44; its six edits use x = 6 + 58·n for n = 0 to 5 (6, 64, 122,
        /// 180, 238, 296), each 48 wide with a 10-unit gap.
        /// </summary>
        private IVbsEdit Create_SuSp_IVbsEdit_2007()
        {
            var result = FORM.Create_IVbsEdit("C2007");
            result.Text = "EK Mat";
            result.x = 6;
            result.y = 44;
            result.cx = 48;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = false;
            result.BackColor = 12632256;
            result.OnGetSource += Source_SuSp_C2007;
            return result;
        }



        private IVbsEdit Create_SuSp_IVbsEdit_2008()
        {
            var result = FORM.Create_IVbsEdit("C2008");
            result.Text = "Zeit";
            result.x = 64;
            result.y = 44;
            result.cx = 48;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = false;
            result.BackColor = 12632256;
            result.OnGetSource += Source_SuSp_C2008;
            return result;
        }



        /// <summary>
        /// Same 48 by 12 geometry, source handler and read-only-style settings as the other
        /// second-row edits; only the name, caption and x differ.
        /// </summary>
        private IVbsEdit Create_SuSp_IVbsEdit_2009()
        {
            var result = FORM.Create_IVbsEdit("C2009");
            result.Text = "Ek Lohn";
            result.x = 122;
            result.y = 44;
            result.cx = 48;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = false;
            result.BackColor = 12632256;
            result.OnGetSource += Source_SuSp_C2009;
            return result;
        }



        private IVbsEdit Create_SuSp_IVbsEdit_2010()
        {
            var result = FORM.Create_IVbsEdit("C2010");
            result.Text = "EK Ne";
            result.x = 180;
            result.y = 44;
            result.cx = 48;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = false;
            result.BackColor = 12632256;
            result.OnGetSource += Source_SuSp_C2010;
            return result;
        }



        /// <summary>
        /// Lies below the SuSpBasis edit 2005 at the same x 238, inside the column that group box
        /// 1010 marks.
        /// </summary>
        private IVbsEdit Create_SuSp_IVbsEdit_2011()
        {
            var result = FORM.Create_IVbsEdit("C2011");
            result.Text = "VkMat";
            result.x = 238;
            result.y = 44;
            result.cx = 48;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = false;
            result.BackColor = 12632256;
            result.OnGetSource += Source_SuSp_C2011;
            return result;
        }



        /// <summary>
        /// Last edit of the second row; its right edge at 344 matches the PosPreis edit 2006 above
        /// it.
        /// </summary>
        private IVbsEdit Create_SuSp_IVbsEdit_2012()
        {
            var result = FORM.Create_IVbsEdit("C2012");
            result.Text = "VkLohn";
            result.x = 296;
            result.y = 44;
            result.cx = 48;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = false;
            result.BackColor = 12632256;
            result.OnGetSource += Source_SuSp_C2012;
            return result;
        }



        /// <summary>
        /// Starts at x 118, two units right of group box 1012 (which ends at 116), and runs 230
        /// wide to x 348, the right edge used by group box 1011. Its cy of -2 is passed to the
        /// control unchanged.
        /// </summary>
        private IVbsTextBox Create_SuSp_IVbsTextBox_2013()
        {
            var result = FORM.Create_IVbsTextBox("C2013");
            result.Text = "Textbox";
            result.x = 118;
            result.y = 62;
            result.cx = 230;
            result.cy = -2;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.OnGetSource += Source_SuSp_C2013;
            // Only this control subscribes to both focus events, so any work tied to entering or
            // leaving the text lives in those two handlers.
            result.OnSetFocus += OnSetFocus_SuSp_C2013;
            result.OnKillFocus += OnKillFocus_SuSp_C2013;
            return result;
        }



        /// <summary>
        /// Registers both a source handler and a click handler, so the checkbox state can be
        /// supplied through OnGetSource and reacted to through OnClick.
        /// </summary>
        private IVbsCheckbox Create_SuSp_IVbsCheckbox_2014()
        {
            var result = FORM.Create_IVbsCheckbox("C2014");
            result.Text = "DB neutral";
            result.x = 6;
            result.y = 74;
            result.cx = 60;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.OnGetSource += Source_SuSp_C2014;
            result.OnClick += OnClick_SuSp_C2014;
            return result;
        }



        /// <summary>
        /// The push button takes the same x and width (2, 114) as group box 1012. Its y of -16 and
        /// cy of -2 are the negative geometry values in this file besides the textbox's cy, and
        /// they are passed through unchanged.
        /// </summary>
        private IVbsPushButton Create_SuSp_IVbsPushButton_2016()
        {
            var result = FORM.Create_IVbsPushButton("C2016");
            result.Text = "Summen aktualisieren";
            result.x = 2;
            result.y = -16;
            result.cx = 114;
            result.cy = -2;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            // Only OnClick is wired; there is no source handler, so the button's caption stays the
            // literal text set above.
            result.OnClick += OnClick_SuSp_C2016;
            return result;
        }



        /// <summary>
        /// Builds the Aufmass sub-form control by control. Controls are added in the order of the
        /// blocks below, not in id order: group box 1005 comes first, and grid 2001 comes after the
        /// edits and icon buttons.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Aufmass()
        {
            ICraftsSubForm result = FORM.Create_SubForm("Aufmass");

            // Every block follows the same pattern. If OnBeforeCreateSubFormControl returns false
            // for an id, that control's factory is never called, nothing is added, and the After
            // hook is not called for that id.
            if (OnBeforeCreateSubFormControl(result, 1005))
            {
                IVbsGroupbox ctrl = Create_Aufmass_IVbsGroupbox_1005();
                result.AddControl(ctrl);
                // The After hook runs only once the control is in the sub-form, and it receives
                // the same id and control instance, so changes made there apply to the added
                // control.
                OnAfterCreateSubFormControl(result, 1005, ctrl);
            }

            // Group boxes 1001 to 1004 follow 1005 in this order; their x positions rise from 64
            // to 214, so the left-to-right order on screen matches the order of creation.
            if (OnBeforeCreateSubFormControl(result, 1001))
            {
                IVbsGroupbox ctrl = Create_Aufmass_IVbsGroupbox_1001();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 1001, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 1002))
            {
                IVbsGroupbox ctrl = Create_Aufmass_IVbsGroupbox_1002();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 1002, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 1003))
            {
                IVbsGroupbox ctrl = Create_Aufmass_IVbsGroupbox_1003();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 1003, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 1004))
            {
                IVbsGroupbox ctrl = Create_Aufmass_IVbsGroupbox_1004();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 1004, ctrl);
            }

            // The input controls start here; the 2000-range ids are not in numeric order (2019
            // before 2003), so a new control goes where it should be added, not where its number
            // falls.
            if (OnBeforeCreateSubFormControl(result, 2019))
            {
                IVbsEdit ctrl = Create_Aufmass_IVbsEdit_2019();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2019, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 2003))
            {
                IVbsEdit ctrl = Create_Aufmass_IVbsEdit_2003();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2003, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 2009))
            {
                IVbsIconButton ctrl = Create_Aufmass_IVbsIconButton_2009();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2009, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 2004))
            {
                IVbsEdit ctrl = Create_Aufmass_IVbsEdit_2004();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2004, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 2010))
            {
                IVbsIconButton ctrl = Create_Aufmass_IVbsIconButton_2010();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2010, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 2005))
            {
                IVbsEdit ctrl = Create_Aufmass_IVbsEdit_2005();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2005, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 2006))
            {
                IVbsEdit ctrl = Create_Aufmass_IVbsEdit_2006();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2006, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 2007))
            {
                IVbsEdit ctrl = Create_Aufmass_IVbsEdit_2007();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2007, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 2008))
            {
                IVbsEdit ctrl = Create_Aufmass_IVbsEdit_2008();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2008, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 2011))
            {
                IVbsIconButton ctrl = Create_Aufmass_IVbsIconButton_2011();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2011, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 2012))
            {
                IVbsEdit ctrl = Create_Aufmass_IVbsEdit_2012();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2012, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 2013))
            {
                IVbsIconButton ctrl = Create_Aufmass_IVbsIconButton_2013();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2013, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 2014))
            {
                IVbsIconButton ctrl = Create_Aufmass_IVbsIconButton_2014();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2014, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 2015))
            {
                IVbsIconButton ctrl = Create_Aufmass_IVbsIconButton_2015();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2015, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 2016))
            {
                IVbsIconButton ctrl = Create_Aufmass_IVbsIconButton_2016();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2016, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 2017))
            {
                IVbsIconButton ctrl = Create_Aufmass_IVbsIconButton_2017();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2017, ctrl);
            }

            // The grid is created late even though its id is 2001; reordering the blocks changes
            // when the grid is added relative to the other controls.
            if (OnBeforeCreateSubFormControl(result, 2001))
            {
                IVbsSubFormGrid ctrl = Create_Aufmass_IVbsSubFormGrid_2001();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2001, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 2002))
            {
                IVbsTextBox ctrl = Create_Aufmass_IVbsTextBox_2002();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2002, ctrl);
            }

            if (OnBeforeCreateSubFormControl(result, 2018))
            {
                IVbsPushButton ctrl = Create_Aufmass_IVbsPushButton_2018();
                result.AddControl(ctrl);
                OnAfterCreateSubFormControl(result, 2018, ctrl);
            }
            // The sub-form is returned even if every Before hook refused, in which case it holds
            // no controls.
            return result;
        }



        /// <summary>
        /// The Aufmass header boxes sit side by side at y 2, each 28 high with 2-unit gaps. This
        /// one covers x 2 to 62, 1001 covers 64 to 152, 1002 covers 154 to 212, and 1003 covers 214
        /// to 286.
        /// </summary>
        private IVbsGroupbox Create_Aufmass_IVbsGroupbox_1005()
        {
            var result = FORM.Create_IVbsGroupbox("C1005");
            result.Text = "Pos.Nr. (Suche)";
            result.x = 2;
            result.y = 2;
            result.cx = 60;
            result.cy = 28;
            result.Visible = true;
            result.Enabled = true;
            return result;
        }



        /// <summary>
        /// At 88 units this is the widest of the header boxes; widening it means shifting 1002 and
        /// 1003 to keep the 2-unit gaps.
        /// </summary>
        private IVbsGroupbox Create_Aufmass_IVbsGroupbox_1001()
        {
            var result = FORM.Create_IVbsGroupbox("C1001");
            result.Text = "Abschnitt / AM Nr.";
            result.x = 64;
            result.y = 2;
            result.cx = 88;
            result.cy = 28;
            result.Visible = true;
            result.Enabled = true;
            return result;
        }



        /// <summary>
        /// Starts at 154, two units after group box 1001 ends (64 + 88 = 152).
        /// </summary>
        private IVbsGroupbox Create_Aufmass_IVbsGroupbox_1002()
        {
            var result = FORM.Create_IVbsGroupbox("C1002");
            result.Text = "Blatt / Spalte";
            result.x = 154;
            result.y = 2;
            result.cx = 58;
            result.cy = 28;
            result.Visible = true;
            result.Enabled = true;
            return result;
        }



        /// <summary>
        /// Ends at x 286 (214 + 72), the right edge of the header boxes built in this file.
        /// </summary>
        private IVbsGroupbox Create_Aufmass_IVbsGroupbox_1003()
        {
            var result = FORM.Create_IVbsGroupbox("C1003");
            result.Text = "Raum / Bauteil";
            result.x = 214;
            result.y = 2;
            result.cx = 72;
            result.cy = 28;
            result.Visible = true;
            result.Enabled = true;
            return result;
        }



    }
}
