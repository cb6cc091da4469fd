/*
 * Builds the controls of a form module: a strip of toolbar edits and icon buttons, and the
 * sub-form Page1001 with a grid of captioned group boxes plus edits, icon buttons and checkboxes.
 * Each Create_ method asks this.FORM for a control by a "C" plus number id, sets its text,
 * position, size and flags, subscribes this class's handler methods to its events, and returns it
 * without adding it anywhere. CreateSubForm_Page1001 drives the page: for each id it asks
 * OnBeforeCreateSubFormControl first, builds and adds the control only on true, then reports it
 * through OnAfterCreateSubFormControl. The same ids 2005, 2008, 2015, 2016 and 2017 appear on both
 * the toolbar and the page, so the Toolbar or Page1001 part of a handler name, not the id, tells
 * them apart.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm002710_code : CVbsFormModule, Ifm002710_code
    {
        /// <summary>
        /// Builds toolbar edit C2016, which is shown but neither editable nor reachable by Tab; its
        /// content is supplied through Source_Toolbar_C2016 and checked through
        /// OnValidate_Toolbar_C2016.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2016()
        {
            IVbsEdit vbsEdit = this.FORM.Create_IVbsEdit("C2016");
            // "Standort" is only the text assigned at creation; whatever the OnGetSource handler
            // supplies is what the control is wired to display.
            vbsEdit.Text = "Standort";
            // x 140 plus width 110 ends at 250, which is why the search button C2017 is placed at
            // x 251, directly to the right.
            vbsEdit.x = 140;
            vbsEdit.y = 3;
            vbsEdit.cx = 110;
            vbsEdit.cy = 12;
            vbsEdit.Visible = true;
            // Enabled false together with TabStop false keeps both mouse and keyboard focus out of
            // the field; it is still subscribed to OnValidate2 below.
            vbsEdit.Enabled = false;
            vbsEdit.TabStop = false;
            // The same BackColor value is given to toolbar edit C2005, the other disabled toolbar
            // edit; changing one without the other makes the two read-only fields look different.
            vbsEdit.BackColor = 12632256;
            // The `+=` subscription adds to any existing handlers, so calling this factory twice
            // yields two separate controls, each with its own single subscription.
            vbsEdit.OnGetSource += new __OnGetSourceHandler__(this.Source_Toolbar_C2016);
            vbsEdit.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Toolbar_C2016);
            return vbsEdit;
        }

        /// <summary>
        /// Builds toolbar icon button C2017 that sits beside C2016; clicks, enabling and properties
        /// requests are routed to the three handlers subscribed below.
        /// </summary>
        private IVbsIconButton Create_Toolbar_IVbsIconButton_2017()
        {
            IVbsIconButton vbsIconButton = this.FORM.Create_IVbsIconButton("C2017");
            // For icon buttons Text holds an icon file path rather than a caption; the doubled
            // backslashes are C# escapes, so the runtime string is ..\icons\32search.ico.
            vbsIconButton.Text = "..\\icons\\32search.ico";
            vbsIconButton.x = 251;
            vbsIconButton.y = 3;
            // A 12 by 12 square at y 3 matches the 12 unit height and y 3 of the neighbouring
            // edit, keeping the toolbar row aligned.
            vbsIconButton.cx = 12;
            vbsIconButton.cy = 12;
            vbsIconButton.Visible = true;
            // Enabled starts true, but an OnGetEnabled handler is attached as well, so
            // Enable_Toolbar_C2017 is the place to look for any rule that greys the button.
            vbsIconButton.Enabled = true;
            vbsIconButton.TabStop = true;
            vbsIconButton.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Toolbar_C2017);
            vbsIconButton.OnClick += new __OnClickHandler__(this.OnClick_Toolbar_C2017);
            vbsIconButton.OnProperties += new __OnPropertiesHandler__(this.OnProperties_Toolbar_C2017);
            return vbsIconButton;
        }

        /// <summary>
        /// Builds toolbar edit C2015, the only toolbar edit here that takes typed input; it reports
        /// its source and enabled state and reacts to focus entry, focus loss and validation.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2015()
        {
            IVbsEdit vbsEdit = this.FORM.Create_IVbsEdit("C2015");
            vbsEdit.Text = "Projekt";
            // Negative x values form a chain with the next two controls: -97 plus width 40 ends at
            // -57, C2005 starts at -55 and ends at -15, and button C2008 starts at -14 and ends at
            // -2; moving one means shifting the others to keep the gaps.
            vbsEdit.x = -97;
            vbsEdit.y = 3;
            vbsEdit.cx = 40;
            vbsEdit.cy = 12;
            vbsEdit.Visible = true;
            vbsEdit.Enabled = true;
            vbsEdit.TabStop = true;
            // TextLimit 8 is the only input length cap set in this file; changing it affects what
            // Source_Toolbar_C2015 and the validate handler may receive.
            vbsEdit.TextLimit = 8;
            vbsEdit.OnGetSource += new __OnGetSourceHandler__(this.Source_Toolbar_C2015);
            vbsEdit.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Toolbar_C2015);
            // Focus entry and loss are handled separately from OnValidate2, so logic bound to
            // leaving the field is split between OnKillFocus_Toolbar_C2015 and
            // OnValidate_Toolbar_C2015.
            vbsEdit.OnSetFocus += new __OnSetFocusHandler__(this.OnSetFocus_Toolbar_C2015);
            vbsEdit.OnKillFocus += new __OnKillFocusHandler__(this.OnKillFocus_Toolbar_C2015);
            vbsEdit.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Toolbar_C2015);
            return vbsEdit;
        }


        /// <summary>
        /// Builds toolbar edit C2005, a display-only field with no validate or enable handler; only
        /// Source_Toolbar_C2005 decides what it shows.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2005()
        {
            IVbsEdit vbsEdit = this.FORM.Create_IVbsEdit("C2005");
            // "Rechnung" is the text at creation; the control's content is otherwise wired only to
            // the OnGetSource handler.
            vbsEdit.Text = "Rechnung";
            vbsEdit.x = -55;
            vbsEdit.y = 3;
            vbsEdit.cx = 40;
            vbsEdit.cy = 12;
            vbsEdit.Visible = true;
            // Disabled and removed from the tab order like C2016, and given the same BackColor so
            // both read-only fields share one look.
            vbsEdit.Enabled = false;
            vbsEdit.TabStop = false;
            vbsEdit.BackColor = 12632256;
            vbsEdit.OnGetSource += new __OnGetSourceHandler__(this.Source_Toolbar_C2005);
            return vbsEdit;
        }

        /// <summary>
        /// Builds toolbar icon button C2008, which has a tooltip and a click handler but no
        /// OnGetEnabled handler, so its enabled state stays as set here unless other code changes
        /// it.
        /// </summary>
        private IVbsIconButton Create_Toolbar_IVbsIconButton_2008()
        {
            IVbsIconButton vbsIconButton = this.FORM.Create_IVbsIconButton("C2008");
            vbsIconButton.Text = "..\\icons\\32VERARB.ICO";
            // The tooltip is the only hover text given to a toolbar control in this file; C2017
            // has none.
            vbsIconButton.Tooltip = "Auftrag zur Rechnung verarbeiten";
            vbsIconButton.x = -14;
            vbsIconButton.y = 3;
            vbsIconButton.cx = 12;
            vbsIconButton.cy = 12;
            vbsIconButton.Visible = true;
            vbsIconButton.Enabled = true;
            vbsIconButton.TabStop = true;
            // All work of this button happens in OnClick_Toolbar_C2008; nothing else is wired to
            // it.
            vbsIconButton.OnClick += new __OnClickHandler__(this.OnClick_Toolbar_C2008);
            return vbsIconButton;
        }

        /// <summary>
        /// Creates sub-form Page1001 and fills it in a fixed order: thirteen group boxes first,
        /// then edits, two icon buttons and two checkboxes, each behind the same three-step guard,
        /// and returns the sub-form.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1001()
        {
            ICraftsSubForm craftsSubForm = this.FORM.Create_SubForm("Page1001");
            // OnBeforeCreateSubFormControl acts as a veto: on false the control is never created,
            // never added, and OnAfterCreateSubFormControl is not called for that id.
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1002))
            {
                // Each block declares its own local inside the if, so one name can be reused per
                // block without clashing.
                IVbsGroupbox iVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1002();
                craftsSubForm.AddControl(iVbsGroupbox);
                // The after hook receives the same numeric id used in the guard and the instance
                // just added, so the id passed here must stay in step with the "C" id inside the
                // matching Create_ method.
                this.OnAfterCreateSubFormControl(craftsSubForm, 1002, iVbsGroupbox);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1001))
            {
                IVbsGroupbox iVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1001();
                craftsSubForm.AddControl(iVbsGroupbox);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1001, iVbsGroupbox);
            }
            // Group boxes are added in the sequence 1002, 1001, 1013, 1003 and onward, not in
            // numeric order; this code keeps that sequence.
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1013))
            {
                IVbsGroupbox iVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1013();
                craftsSubForm.AddControl(iVbsGroupbox);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1013, iVbsGroupbox);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1003))
            {
                IVbsGroupbox iVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1003();
                craftsSubForm.AddControl(iVbsGroupbox);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1003, iVbsGroupbox);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1004))
            {
                IVbsGroupbox iVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1004();
                craftsSubForm.AddControl(iVbsGroupbox);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1004, iVbsGroupbox);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1005))
            {
                IVbsGroupbox iVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1005();
                craftsSubForm.AddControl(iVbsGroupbox);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1005, iVbsGroupbox);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1006))
            {
                IVbsGroupbox iVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1006();
                craftsSubForm.AddControl(iVbsGroupbox);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1006, iVbsGroupbox);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1008))
            {
                IVbsGroupbox iVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1008();
                craftsSubForm.AddControl(iVbsGroupbox);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1008, iVbsGroupbox);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1007))
            {
                IVbsGroupbox iVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1007();
                craftsSubForm.AddControl(iVbsGroupbox);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1007, iVbsGroupbox);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1009))
            {
                IVbsGroupbox iVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1009();
                craftsSubForm.AddControl(iVbsGroupbox);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1009, iVbsGroupbox);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1010))
            {
                IVbsGroupbox iVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1010();
                craftsSubForm.AddControl(iVbsGroupbox);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1010, iVbsGroupbox);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1011))
            {
                IVbsGroupbox iVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1011();
                craftsSubForm.AddControl(iVbsGroupbox);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1011, iVbsGroupbox);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 1012))
            {
                IVbsGroupbox iVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1012();
                craftsSubForm.AddControl(iVbsGroupbox);
                this.OnAfterCreateSubFormControl(craftsSubForm, 1012, iVbsGroupbox);
            }
            // From here on the page switches from group boxes to input controls; each is added to
            // the sub-form itself rather than to a group box, and positioned with sub-form
            // coordinates that fall inside a box's rectangle.
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2002))
            {
                IVbsEdit vbsEdit = this.Create_Page1001_IVbsEdit_2002();
                craftsSubForm.AddControl(vbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2002, vbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2010))
            {
                IVbsIconButton iVbsIconButton = this.Create_Page1001_IVbsIconButton_2010();
                craftsSubForm.AddControl(iVbsIconButton);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2010, iVbsIconButton);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2001))
            {
                IVbsEdit vbsEdit = this.Create_Page1001_IVbsEdit_2001();
                craftsSubForm.AddControl(vbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2001, vbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2017))
            {
                IVbsEdit vbsEdit = this.Create_Page1001_IVbsEdit_2017();
                craftsSubForm.AddControl(vbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2017, vbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2018))
            {
                IVbsIconButton iVbsIconButton = this.Create_Page1001_IVbsIconButton_2018();
                craftsSubForm.AddControl(iVbsIconButton);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2018, iVbsIconButton);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2003))
            {
                IVbsEdit vbsEdit = this.Create_Page1001_IVbsEdit_2003();
                craftsSubForm.AddControl(vbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2003, vbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2004))
            {
                IVbsEdit vbsEdit = this.Create_Page1001_IVbsEdit_2004();
                craftsSubForm.AddControl(vbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2004, vbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2005))
            {
                IVbsEdit vbsEdit = this.Create_Page1001_IVbsEdit_2005();
                craftsSubForm.AddControl(vbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2005, vbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2006))
            {
                IVbsEdit vbsEdit = this.Create_Page1001_IVbsEdit_2006();
                craftsSubForm.AddControl(vbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2006, vbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2007))
            {
                IVbsEdit vbsEdit = this.Create_Page1001_IVbsEdit_2007();
                craftsSubForm.AddControl(vbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2007, vbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2014))
            {
                IVbsEdit vbsEdit = this.Create_Page1001_IVbsEdit_2014();
                craftsSubForm.AddControl(vbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2014, vbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2015))
            {
                IVbsEdit vbsEdit = this.Create_Page1001_IVbsEdit_2015();
                craftsSubForm.AddControl(vbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2015, vbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2016))
            {
                IVbsEdit vbsEdit = this.Create_Page1001_IVbsEdit_2016();
                craftsSubForm.AddControl(vbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2016, vbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2011))
            {
                IVbsEdit vbsEdit = this.Create_Page1001_IVbsEdit_2011();
                craftsSubForm.AddControl(vbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2011, vbsEdit);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2012))
            {
                IVbsEdit vbsEdit = this.Create_Page1001_IVbsEdit_2012();
                craftsSubForm.AddControl(vbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2012, vbsEdit);
            }
            // Checkboxes go through the same veto and after-hook pattern as the edits; only the
            // control type differs.
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2008))
            {
                IVbsCheckbox iVbsCheckbox = this.Create_Page1001_IVbsCheckbox_2008();
                craftsSubForm.AddControl(iVbsCheckbox);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2008, iVbsCheckbox);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2009))
            {
                IVbsCheckbox iVbsCheckbox = this.Create_Page1001_IVbsCheckbox_2009();
                craftsSubForm.AddControl(iVbsCheckbox);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2009, iVbsCheckbox);
            }
            if (this.OnBeforeCreateSubFormControl(craftsSubForm, 2013))
            {
                IVbsEdit vbsEdit = this.Create_Page1001_IVbsEdit_2013();
                craftsSubForm.AddControl(vbsEdit);
                this.OnAfterCreateSubFormControl(craftsSubForm, 2013, vbsEdit);
            }
            // The sub-form is returned even when every guard refused, which leaves it with no
            // controls.
            return craftsSubForm;
        }


        /// <summary>
        /// Group box C1002 opens the layout grid, in which each box is 28 high with a 2 unit gap,
        /// giving rows at y 2, 32 and 62.
        /// </summary>
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1002()
        {
            IVbsGroupbox vbsGroupbox = this.FORM.Create_IVbsGroupbox("C1002");
            vbsGroupbox.Text = "Artikel";
            vbsGroupbox.x = 2;
            vbsGroupbox.y = 2;
            vbsGroupbox.cx = 87;
            vbsGroupbox.cy = 28;
            vbsGroupbox.Visible = true;
            vbsGroupbox.Enabled = true;
            return vbsGroupbox;
        }

        /// <summary>
        /// x 91 equals 2 plus width 87 plus a 2 unit gap, placing this box right after C1002.
        /// </summary>
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
        {
            IVbsGroupbox vbsGroupbox = this.FORM.Create_IVbsGroupbox("C1001");
            vbsGroupbox.Text = "Menge";
            vbsGroupbox.x = 91;
            vbsGroupbox.y = 2;
            vbsGroupbox.cx = 38;
            vbsGroupbox.cy = 28;
            vbsGroupbox.Visible = true;
            vbsGroupbox.Enabled = true;
            return vbsGroupbox;
        }

        /// <summary>
        /// x 131 equals 91 plus 38 plus 2; the right edge at 172 is the edge C1003 below is sized
        /// to match.
        /// </summary>
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1013()
        {
            IVbsGroupbox vbsGroupbox = this.FORM.Create_IVbsGroupbox("C1013");
            vbsGroupbox.Text = "Einheit";
            vbsGroupbox.x = 131;
            vbsGroupbox.y = 2;
            vbsGroupbox.cx = 41;
            vbsGroupbox.cy = 28;
            vbsGroupbox.Visible = true;
            vbsGroupbox.Enabled = true;
            return vbsGroupbox;
        }

        /// <summary>
        /// This box spans two rows: y 32 plus height 58 ends at 90, the same bottom as the
        /// third-row boxes at y 62 plus 28, and x 2 plus width 170 ends at 172, level with C1013.
        /// </summary>
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1003()
        {
            IVbsGroupbox vbsGroupbox = this.FORM.Create_IVbsGroupbox("C1003");
            vbsGroupbox.Text = "Bezeichnung";
            vbsGroupbox.x = 2;
            vbsGroupbox.y = 32;
            vbsGroupbox.cx = 170;
            vbsGroupbox.cy = 58;
            vbsGroupbox.Visible = true;
            vbsGroupbox.Enabled = true;
            return vbsGroupbox;
        }

        /// <summary>
        /// x 236 equals 174 plus 60 plus 2, the column after the C1010 to C1012 column.
        /// </summary>
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1004()
        {
            IVbsGroupbox vbsGroupbox = this.FORM.Create_IVbsGroupbox("C1004");
            vbsGroupbox.Text = "E-Preis";
            vbsGroupbox.x = 236;
            vbsGroupbox.y = 2;
            vbsGroupbox.cx = 60;
            vbsGroupbox.cy = 28;
            vbsGroupbox.Visible = true;
            vbsGroupbox.Enabled = true;
            return vbsGroupbox;
        }

        /// <summary>
        /// x 298 equals 236 plus 60 plus 2; this column ends at 358, the rightmost edge in the
        /// grid.
        /// </summary>
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1005()
        {
            IVbsGroupbox vbsGroupbox = this.FORM.Create_IVbsGroupbox("C1005");
            vbsGroupbox.Text = "G-Preis";
            vbsGroupbox.x = 298;
            vbsGroupbox.y = 2;
            vbsGroupbox.cx = 60;
            vbsGroupbox.cy = 28;
            vbsGroupbox.Visible = true;
            vbsGroupbox.Enabled = true;
            return vbsGroupbox;
        }

        /// <summary>
        /// Second row of the 236 column: y 32 equals 2 plus 28 plus 2.
        /// </summary>
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1006()
        {
            IVbsGroupbox vbsGroupbox = this.FORM.Create_IVbsGroupbox("C1006");
            vbsGroupbox.Text = "Rabatt, %";
            vbsGroupbox.x = 236;
            vbsGroupbox.y = 32;
            vbsGroupbox.cx = 60;
            vbsGroupbox.cy = 28;
            vbsGroupbox.Visible = true;
            vbsGroupbox.Enabled = true;
            return vbsGroupbox;
        }

        /// <summary>
        /// Second row of the 298 column, beside C1006 at the same y.
        /// </summary>
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1008()
        {
            IVbsGroupbox vbsGroupbox = this.FORM.Create_IVbsGroupbox("C1008");
            vbsGroupbox.Text = "Rabatt, Betrag";
            vbsGroupbox.x = 298;
            vbsGroupbox.y = 32;
            vbsGroupbox.cx = 60;
            vbsGroupbox.cy = 28;
            vbsGroupbox.Visible = true;
            vbsGroupbox.Enabled = true;
            return vbsGroupbox;
        }

        /// <summary>
        /// Third row of the 236 column at y 62, which is 32 plus 28 plus 2.
        /// </summary>
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1007()
        {
            IVbsGroupbox vbsGroupbox = this.FORM.Create_IVbsGroupbox("C1007");
            vbsGroupbox.Text = "berechnen";
            vbsGroupbox.x = 236;
            vbsGroupbox.y = 62;
            vbsGroupbox.cx = 60;
            vbsGroupbox.cy = 28;
            vbsGroupbox.Visible = true;
            vbsGroupbox.Enabled = true;
            return vbsGroupbox;
        }

        /// <summary>
        /// Third row of the 298 column, completing the 236 and 298 columns in three rows each.
        /// </summary>
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1009()
        {
            IVbsGroupbox vbsGroupbox = this.FORM.Create_IVbsGroupbox("C1009");
            vbsGroupbox.Text = "Preis";
            vbsGroupbox.x = 298;
            vbsGroupbox.y = 62;
            vbsGroupbox.cx = 60;
            vbsGroupbox.cy = 28;
            vbsGroupbox.Visible = true;
            vbsGroupbox.Enabled = true;
            return vbsGroupbox;
        }

        /// <summary>
        /// Column at x 174, which is C1003's and C1013's right edge of 172 plus the 2 unit gap.
        /// </summary>
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1010()
        {
            IVbsGroupbox vbsGroupbox = this.FORM.Create_IVbsGroupbox("C1010");
            vbsGroupbox.Text = "VK Mat.";
            vbsGroupbox.x = 174;
            vbsGroupbox.y = 2;
            vbsGroupbox.cx = 60;
            vbsGroupbox.cy = 28;
            vbsGroupbox.Visible = true;
            vbsGroupbox.Enabled = true;
            return vbsGroupbox;
        }

        /// <summary>
        /// Second row of the 174 column, directly under C1010.
        /// </summary>
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1011()
        {
            IVbsGroupbox vbsGroupbox = this.FORM.Create_IVbsGroupbox("C1011");
            vbsGroupbox.Text = "VK Lohn";
            vbsGroupbox.x = 174;
            vbsGroupbox.y = 32;
            vbsGroupbox.cx = 60;
            vbsGroupbox.cy = 28;
            vbsGroupbox.Visible = true;
            vbsGroupbox.Enabled = true;
            return vbsGroupbox;
        }


        /// <summary>
        /// Third row of the 174 column; its bottom at 90 lines up with C1003's bottom.
        /// </summary>
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1012()
        {
            IVbsGroupbox vbsGroupbox = this.FORM.Create_IVbsGroupbox("C1012");
            vbsGroupbox.Text = "Zeit, Min.";
            vbsGroupbox.x = 174;
            vbsGroupbox.y = 62;
            vbsGroupbox.cx = 60;
            vbsGroupbox.cy = 28;
            vbsGroupbox.Visible = true;
            vbsGroupbox.Enabled = true;
            return vbsGroupbox;
        }

        /// <summary>
        /// Edit C2002 sits inside group box C1002: x 6 to 71 lies within 2 to 89, and y 14 to 26
        /// within 2 to 30, leaving room for the box caption above.
        /// </summary>
        private IVbsEdit Create_Page1001_IVbsEdit_2002()
        {
            IVbsEdit vbsEdit = this.FORM.Create_IVbsEdit("C2002");
            vbsEdit.Text = "Artikel";
            vbsEdit.x = 6;
            vbsEdit.y = 14;
            vbsEdit.cx = 65;
            vbsEdit.cy = 12;
            vbsEdit.Visible = true;
            vbsEdit.Enabled = true;
            vbsEdit.TabStop = true;
            // Source, enabled state and validation each go to a separate handler, so content,
            // availability and input checks can be changed independently.
            vbsEdit.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1001_C2002);
            vbsEdit.OnGetEnabled += new __OnGetEnabledHandler__(this.Enable_Page1001_C2002);
            vbsEdit.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Page1001_C2002);
            return vbsEdit;
        }

        /// <summary>
        /// Icon button C2010 starts at x 72, one unit after edit C2002 ends at 71, and ends at 84,
        /// still inside C1002's right edge at 89.
        /// </summary>
        private IVbsIconButton Create_Page1001_IVbsIconButton_2010()
        {
            IVbsIconButton vbsIconButton = this.FORM.Create_IVbsIconButton("C2010");
            // As with the toolbar buttons, Text carries an escaped relative icon path; the tooltip
            // text is set on the following line.
            vbsIconButton.Text = "..\\icons\\32lstg.ico";
            vbsIconButton.Tooltip = "Stammpositionen suchen";
            vbsIconButton.x = 72;
            vbsIconButton.y = 14;
            vbsIconButton.cx = 12;
            vbsIconButton.cy = 12;
            vbsIconButton.Visible = true;
            vbsIconButton.Enabled = true;
            vbsIconButton.TabStop = true;
            // Only a click handler is attached, so this button has no runtime enabling rule wired
            // here and stays enabled as set.
            vbsIconButton.OnClick += new __OnClickHandler__(this.OnClick_Page1001_C2010);
            return vbsIconButton;
        }
    }
}
