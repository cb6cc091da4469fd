/*
 * Builds the controls of the sub form "Page1001": nine group boxes in a top row, editors and an
 * icon button placed inside them, a grid bound to table ZAHLUNGSPOSTEN below them, and a checkbox
 * at the bottom. CreateSubForm_Page1001 goes through 21 numeric control ids in a fixed order. For
 * each id, the overridable OnBeforeCreateSubFormControl decides whether the matching Create_
 * factory runs. The result is added to the sub form and then handed to
 * OnAfterCreateSubFormControl. Each factory gets a control from FORM under the name "C" plus the
 * id and sets its text, position, size, visibility and enabled state; all but the group boxes also
 * attach per-control event handlers.
 */
using System.Security.Principal;

using craftsBase.Interfaces;
using craftsBase.Modules;



using System.Drawing.Printing;




namespace dalririo.translated
{
    public partial class fm000890_code : CVbsFormModule, Ifm000890_code
    {
        #region Form - Creation Code

        /// <summary>
        /// Returns the sub form made by FORM.Create_SubForm, filled with whichever of the 21
        /// controls the before-hook allows; if the hook refuses every id, an empty sub form is
        /// still returned.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1001()
        {
            ICraftsSubForm subForm = FORM.Create_SubForm("Page1001");
            //-> Overridable
            if (OnBeforeCreateSubFormControl(subForm, 1001))
            {
                // When the before-hook returns false, this id gets neither its factory call, nor
                // AddControl, nor the after-hook, so the control is absent from the sub form
                // altogether; the after-hook only ever sees a control that has already been added.
                IVbsGroupbox IVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1001();
                subForm.AddControl(IVbsGroupbox);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 1001, IVbsGroupbox);
            }
            if (OnBeforeCreateSubFormControl(subForm, 1002))
            {
                IVbsGroupbox IVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1002();
                subForm.AddControl(IVbsGroupbox);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 1002, IVbsGroupbox);
            }
            if (OnBeforeCreateSubFormControl(subForm, 1004))
            {
                IVbsGroupbox IVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1004();
                subForm.AddControl(IVbsGroupbox);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 1004, IVbsGroupbox);
            }
            // Group boxes are added in left-to-right order of their x values rather than id order:
            // 1001 at 2, 1002 at 46, 1004 at 92, then the pair 1008/1005 at 138, 1003/1006 at 186,
            // 1007 at 234 and 1009 at 282.
            if (OnBeforeCreateSubFormControl(subForm, 1008))
            {
                IVbsGroupbox IVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1008();
                subForm.AddControl(IVbsGroupbox);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 1008, IVbsGroupbox);
            }
            if (OnBeforeCreateSubFormControl(subForm, 1003))
            {
                IVbsGroupbox IVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1003();
                subForm.AddControl(IVbsGroupbox);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 1003, IVbsGroupbox);
            }
            if (OnBeforeCreateSubFormControl(subForm, 1005))
            {
                IVbsGroupbox IVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1005();
                subForm.AddControl(IVbsGroupbox);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 1005, IVbsGroupbox);
            }
            if (OnBeforeCreateSubFormControl(subForm, 1006))
            {
                IVbsGroupbox IVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1006();
                subForm.AddControl(IVbsGroupbox);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 1006, IVbsGroupbox);
            }
            if (OnBeforeCreateSubFormControl(subForm, 1007))
            {
                IVbsGroupbox IVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1007();
                subForm.AddControl(IVbsGroupbox);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 1007, IVbsGroupbox);
            }
            if (OnBeforeCreateSubFormControl(subForm, 1009))
            {
                IVbsGroupbox IVbsGroupbox = this.Create_Page1001_IVbsGroupbox_1009();
                subForm.AddControl(IVbsGroupbox);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 1009, IVbsGroupbox);
            }
            // The editors and the icon button follow the same left-to-right sequence by x: 6, 50,
            // 96, button at 123, then the pairs at 142 and 190, then 238 and 286.
            if (OnBeforeCreateSubFormControl(subForm, 2002))
            {
                IVbsEdit IVbsEdit = this.Create_Page1001_IVbsEdit_2002();
                subForm.AddControl(IVbsEdit);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 2002, IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2003))
            {
                IVbsEdit IVbsEdit = this.Create_Page1001_IVbsEdit_2003();
                subForm.AddControl(IVbsEdit);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 2003, IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2004))
            {
                IVbsEdit IVbsEdit = this.Create_Page1001_IVbsEdit_2004();
                subForm.AddControl(IVbsEdit);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 2004, IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2009))
            {
                IVbsIconButton IVbsIconButton = this.Create_Page1001_IVbsIconButton_2009();
                subForm.AddControl(IVbsIconButton);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 2009, IVbsIconButton);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2005))
            {
                IVbsEdit IVbsEdit = this.Create_Page1001_IVbsEdit_2005();
                subForm.AddControl(IVbsEdit);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 2005, IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2010))
            {
                IVbsEdit IVbsEdit = this.Create_Page1001_IVbsEdit_2010();
                subForm.AddControl(IVbsEdit);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 2010, IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2006))
            {
                IVbsEdit IVbsEdit = this.Create_Page1001_IVbsEdit_2006();
                subForm.AddControl(IVbsEdit);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 2006, IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2007))
            {
                IVbsEdit IVbsEdit = this.Create_Page1001_IVbsEdit_2007();
                subForm.AddControl(IVbsEdit);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 2007, IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2008))
            {
                IVbsEdit IVbsEdit = this.Create_Page1001_IVbsEdit_2008();
                subForm.AddControl(IVbsEdit);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 2008, IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2012))
            {
                IVbsEdit IVbsEdit = this.Create_Page1001_IVbsEdit_2012();
                subForm.AddControl(IVbsEdit);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 2012, IVbsEdit);
            }
            // The grid and the checkbox come last; they sit below the row of group boxes rather
            // than inside any of them.
            if (OnBeforeCreateSubFormControl(subForm, 2001))
            {
                IVbsSubFormGrid IVbsSubFormGrid = this.Create_Page1001_IVbsSubFormGrid_2001();
                subForm.AddControl(IVbsSubFormGrid);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 2001, IVbsSubFormGrid);
            }
            if (OnBeforeCreateSubFormControl(subForm, 2011))
            {
                IVbsCheckbox IVbsCheckbox = this.Create_Page1001_IVbsCheckbox_2011();
                subForm.AddControl(IVbsCheckbox);
                //-> Overridable
                OnAfterCreateSubFormControl(subForm, 2011, IVbsCheckbox);
            }
            return subForm;
        }

        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
        {
            // Boxes in the top row share y 2 and height 28, so they end at 30. This one spans x 2
            // to 44 (2 + 42), leaving a 2-unit gap before the next box at 46.
            IVbsGroupbox ctrl_ = FORM.Create_IVbsGroupbox("C1001");
            ctrl_.Text = "Datum";
            ctrl_.x = 2;
            ctrl_.y = 2;
            ctrl_.cx = 42;
            ctrl_.cy = 28;
            ctrl_.Visible = true;
            ctrl_.Enabled = true;
            return ctrl_;
        }
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1002()
        {
            // Spans 46 to 90 (46 + 44), and the next box starts at 92, keeping the same 2-unit
            // gap.
            IVbsGroupbox ctrl_ = FORM.Create_IVbsGroupbox("C1002");
            ctrl_.Text = "Betrag";
            ctrl_.x = 46;
            ctrl_.y = 2;
            ctrl_.cx = 44;
            ctrl_.cy = 28;
            ctrl_.Visible = true;
            ctrl_.Enabled = true;
            return ctrl_;
        }
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1004()
        {
            // Spans 92 to 136 and frames both the account editor C2004 and the search button
            // C2009.
            IVbsGroupbox ctrl_ = FORM.Create_IVbsGroupbox("C1004");
            ctrl_.Text = "Konto";
            ctrl_.x = 92;
            ctrl_.y = 2;
            ctrl_.cx = 44;
            ctrl_.cy = 28;
            ctrl_.Visible = true;
            ctrl_.Enabled = true;
            return ctrl_;
        }
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1008()
        {
            // Created hidden with exactly the same rectangle as the visible box C1005 (138, 2, 46,
            // 28), so the two would overlap if both were shown. Its hidden editor partner is C2005
            // at the same x offset.
            IVbsGroupbox ctrl_ = FORM.Create_IVbsGroupbox("C1008");
            ctrl_.Text = "Bel.Nr.";
            ctrl_.x = 138;
            ctrl_.y = 2;
            ctrl_.cx = 46;
            ctrl_.cy = 28;
            ctrl_.Visible = false;
            ctrl_.Enabled = true;
            return ctrl_;
        }
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1003()
        {
            // Hidden, and it shares its rectangle (186, 2, 46, 28) with the visible box C1006; the
            // hidden editor C2010 sits inside this position.
            IVbsGroupbox ctrl_ = FORM.Create_IVbsGroupbox("C1003");
            ctrl_.Text = "Vorgang";
            ctrl_.x = 186;
            ctrl_.y = 2;
            ctrl_.cx = 46;
            ctrl_.cy = 28;
            ctrl_.Visible = false;
            ctrl_.Enabled = true;
            return ctrl_;
        }
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1005()
        {
            // The visible box at x 138; it frames the visible editor C2006 rather than C2005,
            // which sits at the same position but is hidden.
            IVbsGroupbox ctrl_ = FORM.Create_IVbsGroupbox("C1005");
            ctrl_.Text = "Bel.Nr.";
            ctrl_.x = 138;
            ctrl_.y = 2;
            ctrl_.cx = 46;
            ctrl_.cy = 28;
            ctrl_.Visible = true;
            ctrl_.Enabled = true;
            return ctrl_;
        }
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1006()
        {
            // Visible box at x 186, sharing its place with the hidden box C1003; it frames the
            // visible editor C2007.
            IVbsGroupbox ctrl_ = FORM.Create_IVbsGroupbox("C1006");
            ctrl_.Text = "Kostenstelle";
            ctrl_.x = 186;
            ctrl_.y = 2;
            ctrl_.cx = 46;
            ctrl_.cy = 28;
            ctrl_.Visible = true;
            ctrl_.Enabled = true;
            return ctrl_;
        }
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1007()
        {
            IVbsGroupbox ctrl_ = FORM.Create_IVbsGroupbox("C1007");
            ctrl_.Text = "Kostenträger";
            ctrl_.x = 234;
            ctrl_.y = 2;
            ctrl_.cx = 46;
            ctrl_.cy = 28;
            ctrl_.Visible = true;
            ctrl_.Enabled = true;
            return ctrl_;
        }
        private IVbsGroupbox Create_Page1001_IVbsGroupbox_1009()
        {
            // The only group box with a negative width. The text editor inside it uses -6, which
            // is 4 more than this box's -2, matching the 4-unit inset of its x (286 against 282).
            IVbsGroupbox ctrl_ = FORM.Create_IVbsGroupbox("C1009");
            ctrl_.Text = "Text";
            ctrl_.x = 282;
            ctrl_.y = 2;
            ctrl_.cx = -2;
            ctrl_.cy = 28;
            ctrl_.Visible = true;
            ctrl_.Enabled = true;
            return ctrl_;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2002()
        {
            // Placed 4 units inside its box on the left (6 against 2) and 12 below the box top (14
            // against 2). Its width of 34 is the box width 42 minus 8, leaving 4 on each side.
            // With height 12 it ends at 26, inside the box bottom at 30.
            IVbsEdit ctrl_ = FORM.Create_IVbsEdit("C2002");
            ctrl_.Text = "Datum";
            ctrl_.x = 6;
            ctrl_.y = 14;
            ctrl_.cx = 34;
            ctrl_.cy = 12;
            ctrl_.Visible = true;
            ctrl_.Enabled = true;
            //  If you want the control get the tab focus, please
            //  set property to true (default is false)
            ctrl_.TabStop = true;

            // The three handlers are bound to this control alone, so each editor has its own
            // Source_, Enable_ and OnValidate_ methods keyed by page and id; the same pattern
            // repeats for the other editors.
            ctrl_.OnGetSource += this.Source_Page1001_C2002;
            ctrl_.OnGetEnabled += this.Enable_Page1001_C2002;
            ctrl_.OnValidate2 += this.OnValidate_Page1001_C2002;
            return ctrl_;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2003()
        {
            IVbsEdit ctrl_ = FORM.Create_IVbsEdit("C2003");
            ctrl_.Text = "Betrag";
            // Same 4-unit inset as the date editor: x 50 is box x 46 plus 4, and width 36 is box
            // width 44 minus 8.
            ctrl_.x = 50;
            ctrl_.y = 14;
            ctrl_.cx = 36;
            ctrl_.cy = 12;
            ctrl_.Visible = true;
            ctrl_.Enabled = true;
            //  If you want the control get the tab focus, please
            //  set property to true (default is false)
            ctrl_.TabStop = true;

            ctrl_.OnGetSource += this.Source_Page1001_C2003;
            ctrl_.OnGetEnabled += this.Enable_Page1001_C2003;
            ctrl_.OnValidate2 += this.OnValidate_Page1001_C2003;
            return ctrl_;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2004()
        {
            IVbsEdit ctrl_ = FORM.Create_IVbsEdit("C2004");
            ctrl_.Text = "Konto";
            ctrl_.x = 96;
            ctrl_.y = 14;
            // Only 26 wide, leaving x 122 to 136 inside box C1004 (92 to 136) free for the search
            // button at 123, whose width of 12 ends it at 135.
            ctrl_.cx = 26;
            ctrl_.cy = 12;
            ctrl_.Visible = true;
            ctrl_.Enabled = true;
            //  If you want the control get the tab focus, please
            //  set property to true (default is false)
            ctrl_.TabStop = true;

            ctrl_.OnGetSource += this.Source_Page1001_C2004;
            ctrl_.OnGetEnabled += this.Enable_Page1001_C2004;
            ctrl_.OnValidate2 += this.OnValidate_Page1001_C2004;
            return ctrl_;
        }
        private IVbsIconButton Create_Page1001_IVbsIconButton_2009()
        {
            IVbsIconButton ctrl_ = FORM.Create_IVbsIconButton("C2009");
            // For this button, Text holds a relative icon file path rather than a caption.
            ctrl_.Text = @"..\icons\32search.ico";
            ctrl_.x = 123;
            ctrl_.y = 14;
            ctrl_.cx = 12;
            ctrl_.cy = 12;
            ctrl_.Visible = true;
            ctrl_.Enabled = true;
            //  If you want the control get the tab focus, please
            //  set property to true (default is false)
            ctrl_.TabStop = true;

            // Only enabled-state and click handlers are attached; unlike the editors, no source or
            // validation handler is bound, so the button carries no data value.
            ctrl_.OnGetEnabled += this.Enable_Page1001_C2009;
            ctrl_.OnClick += this.OnClick_Page1001_C2009;
            return ctrl_;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2005()
        {
            // Hidden, with the same rectangle as the visible editor C2006 (142, 14, 38, 12). It
            // still gets TabStop and all three handlers, so visibility is the only setting that
            // separates it from its visible neighbour.
            IVbsEdit ctrl_ = FORM.Create_IVbsEdit("C2005");
            ctrl_.Text = "Belegnummer";
            ctrl_.x = 142;
            ctrl_.y = 14;
            ctrl_.cx = 38;
            ctrl_.cy = 12;
            ctrl_.Visible = false;
            ctrl_.Enabled = true;
            //  If you want the control get the tab focus, please
            //  set property to true (default is false)
            ctrl_.TabStop = true;

            ctrl_.OnGetSource += this.Source_Page1001_C2005;
            ctrl_.OnGetEnabled += this.Enable_Page1001_C2005;
            ctrl_.OnValidate2 += this.OnValidate_Page1001_C2005;
            return ctrl_;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2010()
        {
            IVbsEdit ctrl_ = FORM.Create_IVbsEdit("C2010");
            // Hidden and placed inside the hidden box C1003. It shares its rectangle (190, 14, 38,
            // 12) with the visible editor C2007, which is otherwise set up the same way.
            ctrl_.Text = "Vorgang";
            ctrl_.x = 190;
            ctrl_.y = 14;
            ctrl_.cx = 38;
            ctrl_.cy = 12;
            ctrl_.Visible = false;
            ctrl_.Enabled = true;
            //  If you want the control get the tab focus, please
            //  set property to true (default is false)
            ctrl_.TabStop = true;

            ctrl_.OnGetSource += this.Source_Page1001_C2010;
            ctrl_.OnGetEnabled += this.Enable_Page1001_C2010;
            ctrl_.OnValidate2 += this.OnValidate_Page1001_C2010;
            return ctrl_;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2006()
        {
            IVbsEdit ctrl_ = FORM.Create_IVbsEdit("C2006");
            // The visible editor at x 142, inside the visible box C1005; it overlaps the hidden
            // editor C2005 exactly.
            ctrl_.Text = "ExtBelegnummer";
            ctrl_.x = 142;
            ctrl_.y = 14;
            ctrl_.cx = 38;
            ctrl_.cy = 12;
            ctrl_.Visible = true;
            ctrl_.Enabled = true;
            //  If you want the control get the tab focus, please
            //  set property to true (default is false)
            ctrl_.TabStop = true;

            ctrl_.OnGetSource += this.Source_Page1001_C2006;
            ctrl_.OnGetEnabled += this.Enable_Page1001_C2006;
            ctrl_.OnValidate2 += this.OnValidate_Page1001_C2006;
            return ctrl_;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2007()
        {
            IVbsEdit ctrl_ = FORM.Create_IVbsEdit("C2007");
            ctrl_.Text = "Kst";
            ctrl_.x = 190;
            ctrl_.y = 14;
            ctrl_.cx = 38;
            ctrl_.cy = 12;
            ctrl_.Visible = true;
            ctrl_.Enabled = true;
            //  If you want the control get the tab focus, please
            //  set property to true (default is false)
            ctrl_.TabStop = true;

            ctrl_.OnGetSource += this.Source_Page1001_C2007;
            ctrl_.OnGetEnabled += this.Enable_Page1001_C2007;
            ctrl_.OnValidate2 += this.OnValidate_Page1001_C2007;
            return ctrl_;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2008()
        {
            IVbsEdit ctrl_ = FORM.Create_IVbsEdit("C2008");
            // x 238 is box C1007's x 234 plus 4, and width 38 is the box width 46 minus 8, the
            // same inset the other editors use.
            ctrl_.Text = "Ktr";
            ctrl_.x = 238;
            ctrl_.y = 14;
            ctrl_.cx = 38;
            ctrl_.cy = 12;
            ctrl_.Visible = true;
            ctrl_.Enabled = true;
            //  If you want the control get the tab focus, please
            //  set property to true (default is false)
            ctrl_.TabStop = true;

            ctrl_.OnGetSource += this.Source_Page1001_C2008;
            ctrl_.OnGetEnabled += this.Enable_Page1001_C2008;
            ctrl_.OnValidate2 += this.OnValidate_Page1001_C2008;
            return ctrl_;
        }
        private IVbsEdit Create_Page1001_IVbsEdit_2012()
        {
            IVbsEdit ctrl_ = FORM.Create_IVbsEdit("C2012");
            ctrl_.Text = "Text";
            ctrl_.x = 286;
            ctrl_.y = 14;
            // Negative width, 4 more than its box's -2, matching its 4-unit x inset from 282. It
            // is the only editor on the page given a TextLimit.
            ctrl_.cx = -6;
            ctrl_.cy = 12;
            ctrl_.Visible = true;
            ctrl_.Enabled = true;
            //  If you want the control get the tab focus, please
            //  set property to true (default is false)
            ctrl_.TabStop = true;
            // Caps the text editor's entry at 30; no other editor here sets a limit.
            ctrl_.TextLimit = 30;
            ctrl_.OnGetSource += this.Source_Page1001_C2012;
            ctrl_.OnGetEnabled += this.Enable_Page1001_C2012;
            ctrl_.OnValidate2 += this.OnValidate_Page1001_C2012;
            return ctrl_;
        }
        private IVbsSubFormGrid Create_Page1001_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid ctrl_ = FORM.Create_IVbsSubFormGrid("C2001");
            // A semicolon-separated string: an INI file path, then the same sub form name
            // "Page1001" and control name "C2001" used elsewhere in this file, ending with an
            // empty field after the last semicolon.
            ctrl_.Text = @"..\VBS\FM000890.INI;Page1001;C2001;";
            ctrl_.x = 2;
            // Starts at y 32, just below the group boxes, which end at 30 (2 + 28). Its width -2
            // matches box C1009, and its height -12 is negative as well; the checkbox below uses y
            // -10 with height 8.
            ctrl_.y = 32;
            ctrl_.cx = -2;
            ctrl_.cy = -12;
            ctrl_.Visible = true;
            ctrl_.Enabled = true;
            //  If you want the control get the tab focus, please
            //  set property to true (default is false)
            ctrl_.TabStop = false;

            // Table and key settings are assigned before the handlers and before OnAfterInit.
            ctrl_.TableName = "ZAHLUNGSPOSTEN";
            ctrl_.CurrentKey = 0;
            ctrl_.KeyFilterLen = 10;
            ctrl_.InvertOrder = false;

            //  Connect the grid, your invented methods to the events,
            //  for the grid autom. methods.
            ctrl_.OnDesign += this.OnDesignGridLayout;
            // OnDesign goes to the shared OnDesignGridLayout, while user-column calculation,
            // insert, delete and source each use handlers specific to Page1001 and C2001.
            ctrl_.OnCalcUserColumn += this.CalcUserCol_Page1001_C2001;
            ctrl_.OnInsert += this.OnInsert_Page1001_C2001;
            ctrl_.OnDelete += this.OnDelete_Page1001_C2001;
            ctrl_.OnGetSource += this.Source_Page1001_C2001;

            // Called only after the table, key settings and all five handlers have been assigned;
            // keeping it last lets it run against the finished configuration.
            ctrl_.OnAfterInit();
            return ctrl_;
        }
        private IVbsCheckbox Create_Page1001_IVbsCheckbox_2011()
        {
            IVbsCheckbox ctrl_ = FORM.Create_IVbsCheckbox("C2011");
            // Like the grid, it has TabStop false. It wires source, enabled-state and click
            // handlers, but no validation handler, unlike the editors.
            ctrl_.Text = "Buchblatt füllen";
            ctrl_.x = 2;
            // Negative y, the only control here placed that way; with height 8 it spans -10 to -2
            // in the same coordinate terms the grid's -12 height uses.
            ctrl_.y = -10;
            ctrl_.cx = 100;
            ctrl_.cy = 8;
            ctrl_.Visible = true;
            ctrl_.Enabled = true;
            //  If you want the control get the tab focus, please
            //  set property to true (default is false)
            ctrl_.TabStop = false;

            ctrl_.OnGetSource += this.Source_Page1001_C2011;
            ctrl_.OnGetEnabled += this.Enable_Page1001_C2011;
            ctrl_.OnClick += this.OnClick_Page1001_C2011;
            return ctrl_;
        }
        #endregion
    }
}
