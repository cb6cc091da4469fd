/*
 * Builds two sub-forms of this form module, Toolbar and Page1002. For each control it sets text,
 * position, size and flags, wires event handlers, and adds the control to its sub-form. Every
 * control goes through the same three steps keyed by a numeric id: OnBeforeCreateSubFormControl
 * decides whether the control is built at all, AddControl attaches it, and
 * OnAfterCreateSubFormControl receives the finished control. The Create_ methods only configure a
 * control obtained from FORM and return it, and adding is left to the CreateSubForm_ methods.
 * Toolbar pairs an input edit with two checkboxes, a disabled edit and a hidden timer, while
 * Page1002 holds group boxes, static texts, edits, checkboxes, icon buttons and a combobox.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
namespace dalririo.translated
{
    public partial class fm000068_code : CVbsFormModule, Ifm000068_code
    {
        #region properties
        #region Form controls as properties
        /// <summary>
        /// Private auto-property holding a sub-form; CreateSubForm_Toolbar returns a new Toolbar
        /// sub-form to its caller and does not assign it here itself.
        /// </summary>
        private ICraftsSubForm Toolbar { get; set; }
        #endregion
        #region user properties
        /// <summary>
        /// Private string property, null until something assigns it; its name is spelled the same
        /// as the literal that Create_Toolbar_IVbsEdit_2001 puts into the C2001 edit's Text.
        /// </summary>
        private string mToSearch { get; set; }
        #endregion
        #endregion
        #region CreateSubForm_XXXX methods
        /// <summary>
        /// Fills the sub-form one control at a time; a false gate result skips creation, adding and
        /// the after-hook for that id alone, and the sub-form is still returned, possibly with
        /// fewer controls or none.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            // The sub-form exists before any gate is asked, so every hook call can be passed the
            // same l_SubForm.
            ICraftsSubForm l_SubForm = FORM.Create_SubForm("Toolbar");
            // Blocks run in the order 2001, 2004, 2005, 2002, 2003, so controls are added in that
            // order rather than by ascending id; the ids 2001 to 2005 are also used in
            // CreateSubForm_Page1002, so the l_SubForm argument is what lets the hooks tell the
            // two sub-forms apart.
            if (OnBeforeCreateSubFormControl(l_SubForm, 2001))
            {
                IVbsEdit l_IVbsEdit = Create_Toolbar_IVbsEdit_2001();
                l_SubForm.AddControl(l_IVbsEdit);
                // The after-hook is called only after AddControl, so it receives a control that
                // already belongs to l_SubForm.
                OnAfterCreateSubFormControl(l_SubForm, 2001, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2004))
            {
                // l_IVbsCheckbox is declared again in the next block; each if-block is its own
                // scope, so the repeated names do not clash.
                IVbsCheckbox l_IVbsCheckbox = Create_Toolbar_IVbsCheckbox_2004();
                l_SubForm.AddControl(l_IVbsCheckbox);
                OnAfterCreateSubFormControl(l_SubForm, 2004, l_IVbsCheckbox);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2005))
            {
                IVbsCheckbox l_IVbsCheckbox = Create_Toolbar_IVbsCheckbox_2005();
                l_SubForm.AddControl(l_IVbsCheckbox);
                OnAfterCreateSubFormControl(l_SubForm, 2005, l_IVbsCheckbox);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2002))
            {
                IVbsEdit l_IVbsEdit = Create_Toolbar_IVbsEdit_2002();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2002, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2003))
            {
                // The timer is gated, added and passed to the after-hook exactly like the visible
                // controls; only its own flags differ.
                IVbsTimerControl l_IVbsTimerControl = Create_Toolbar_IVbsTimerControl_2003();
                l_SubForm.AddControl(l_IVbsTimerControl);
                OnAfterCreateSubFormControl(l_SubForm, 2003, l_IVbsTimerControl);
            }
            // Returned even when every gate said false, in which case this method has added no
            // controls to it.
            return l_SubForm;
        }
        #endregion
        #region Create_XXXX methods
        /// <summary>
        /// Builds the toolbar's input edit C2001; it is the only toolbar control with TabStop set
        /// to true, so among these five controls it alone is in the tab sequence.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            IVbsEdit l_IVbsEdit;
            // The control name is C followed by the same id that CreateSubForm_Toolbar passes to
            // the gate for this control.
            l_IVbsEdit = FORM.Create_IVbsEdit("C2001");
            // Text gets the literal string mToSearch, the same spelling as the property declared
            // above.
            l_IVbsEdit.Text = "mToSearch";
            // x = 50 equals the checkboxes' x of 4 plus their width of 46, so the edit starts
            // exactly where the checkbox column ends.
            l_IVbsEdit.x = 50;
            l_IVbsEdit.y = 3;
            // The width is negative here, as the x of C2002 is; the value is handed to the control
            // unchanged and how it is read is up to IVbsEdit.
            l_IVbsEdit.cx = -34;
            l_IVbsEdit.cy = 12;
            // Visible, Enabled and TabStop are all true, so the edit can be seen, typed into and
            // tabbed to.
            l_IVbsEdit.Visible = true;
            l_IVbsEdit.Enabled = true;
            l_IVbsEdit.TabStop = true;
            // Two handlers are attached: OnGetSource goes to Source_Toolbar_C2001 and every change
            // of the edit runs OnChange_Toolbar_C2001.
            l_IVbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2001);
            l_IVbsEdit.OnChange += new __OnChangeHandler__(OnChange_Toolbar_C2001);
            return l_IVbsEdit;
        }
        /// <summary>
        /// Builds checkbox C2004 labelled freie Suche; a click on it runs OnClick_Toolbar_C2004 and
        /// its value source is Source_Toolbar_C2004.
        /// </summary>
        private IVbsCheckbox Create_Toolbar_IVbsCheckbox_2004()
        {
            IVbsCheckbox l_IVbsCheckbox;
            l_IVbsCheckbox = FORM.Create_IVbsCheckbox("C2004");
            l_IVbsCheckbox.Text = "freie Suche";
            l_IVbsCheckbox.x = 4;
            // y = 2 with cy = 8 covers rows 2 to 10, exactly where C2005 starts at y = 10, so the
            // two boxes stack with no gap and no overlap.
            l_IVbsCheckbox.y = 2;
            l_IVbsCheckbox.cx = 46;
            l_IVbsCheckbox.cy = 8;
            l_IVbsCheckbox.Visible = true;
            l_IVbsCheckbox.Enabled = true;
            // TabStop false keeps this checkbox out of the toolbar's tab sequence while it stays
            // visible and enabled.
            l_IVbsCheckbox.TabStop = false;
            l_IVbsCheckbox.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2004);
            l_IVbsCheckbox.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2004);
            return l_IVbsCheckbox;
        }
        /// <summary>
        /// Builds the second checkbox, C2005 labelled nur Lager, with the same x, width and height
        /// as C2004 so both line up in one column.
        /// </summary>
        private IVbsCheckbox Create_Toolbar_IVbsCheckbox_2005()
        {
            IVbsCheckbox l_IVbsCheckbox;
            l_IVbsCheckbox = FORM.Create_IVbsCheckbox("C2005");
            l_IVbsCheckbox.Text = "nur Lager";
            l_IVbsCheckbox.x = 4;
            // y = 10 is C2004's y of 2 plus its height of 8.
            l_IVbsCheckbox.y = 10;
            l_IVbsCheckbox.cx = 46;
            l_IVbsCheckbox.cy = 8;
            l_IVbsCheckbox.Visible = true;
            l_IVbsCheckbox.Enabled = true;
            l_IVbsCheckbox.TabStop = false;
            l_IVbsCheckbox.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2005);
            l_IVbsCheckbox.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2005);
            return l_IVbsCheckbox;
        }
        /// <summary>
        /// Builds edit C2002, shown but disabled and without a tab stop, so the user cannot type
        /// into it; it still gets a source handler and an OnValidate2 handler.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            IVbsEdit l_IVbsEdit;
            l_IVbsEdit = FORM.Create_IVbsEdit("C2002");
            l_IVbsEdit.Text = "Treffer";
            // With y 3 and height 12 like C2001, this edit sits on the same row as the input edit;
            // x and width are passed unchanged.
            l_IVbsEdit.x = -32;
            l_IVbsEdit.y = 3;
            l_IVbsEdit.cx = 30;
            l_IVbsEdit.cy = 12;
            l_IVbsEdit.Visible = true;
            l_IVbsEdit.Enabled = false;
            l_IVbsEdit.TabStop = false;
            // A fixed background colour is set here and on no other toolbar control.
            l_IVbsEdit.BackColor = 14869204;
            l_IVbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2002);
            // OnValidate2 takes its own delegate type, __OnValidate2Handler__, not the OnChange
            // type used by C2001.
            l_IVbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Toolbar_C2002);
            return l_IVbsEdit;
        }
        /// <summary>
        /// Builds timer control C2003, which gets no source handler, unlike the other toolbar
        /// controls.
        /// </summary>
        private IVbsTimerControl Create_Toolbar_IVbsTimerControl_2003()
        {
            IVbsTimerControl l_IVbsTimerControl;
            l_IVbsTimerControl = FORM.Create_IVbsTimerControl("C2003");
            l_IVbsTimerControl.Text = "Zeitgeber";
            // Position and size are set as for the other controls even though the control is not
            // visible.
            l_IVbsTimerControl.x = 42;
            l_IVbsTimerControl.y = 16;
            l_IVbsTimerControl.cx = 46;
            l_IVbsTimerControl.cy = 14;
            // Visible is false while Enabled stays true, so the control is hidden but not switched
            // off.
            l_IVbsTimerControl.Visible = false;
            l_IVbsTimerControl.Enabled = true;
            l_IVbsTimerControl.TabStop = false;
            // The only event wired is OnClick, using the same delegate type as the checkboxes'
            // click handlers.
            l_IVbsTimerControl.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2003);
            return l_IVbsTimerControl;
        }
        /// <summary>
        /// Builds the Page1002 sub-form with the same gate, add and notify steps as
        /// CreateSubForm_Toolbar; each id's Create_Page1002_ method is called only when its gate
        /// passes.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1002()
        {
            // Created before the first gate so that all hook calls receive this same sub-form.
            ICraftsSubForm l_SubForm = FORM.Create_SubForm("Page1002");
            // The 1000-range ids are group boxes and static texts and are handled first, so they
            // are added before every 2000-range control.
            if (OnBeforeCreateSubFormControl(l_SubForm, 1001))
            {
                IVbsGroupbox l_IVbsGroupbox = Create_Page1002_IVbsGroupbox_1001();
                l_SubForm.AddControl(l_IVbsGroupbox);
                OnAfterCreateSubFormControl(l_SubForm, 1001, l_IVbsGroupbox);
            }
            // Statics 1006 to 1011 come between group box 1001 and group boxes 1002 to 1005, so
            // the add order follows the block order, not the ids.
            if (OnBeforeCreateSubFormControl(l_SubForm, 1006))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1006();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1006, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1007))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1007();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1007, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1008))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1008();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1008, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1009))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1009();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1009, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1010))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1010();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1010, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1011))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1011();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1011, l_IVbsStatic);
            }
            // Group boxes 1002 to 1005 are handled in a row here, after statics 1006 to 1011.
            if (OnBeforeCreateSubFormControl(l_SubForm, 1002))
            {
                IVbsGroupbox l_IVbsGroupbox = Create_Page1002_IVbsGroupbox_1002();
                l_SubForm.AddControl(l_IVbsGroupbox);
                OnAfterCreateSubFormControl(l_SubForm, 1002, l_IVbsGroupbox);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1003))
            {
                IVbsGroupbox l_IVbsGroupbox = Create_Page1002_IVbsGroupbox_1003();
                l_SubForm.AddControl(l_IVbsGroupbox);
                OnAfterCreateSubFormControl(l_SubForm, 1003, l_IVbsGroupbox);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1004))
            {
                IVbsGroupbox l_IVbsGroupbox = Create_Page1002_IVbsGroupbox_1004();
                l_SubForm.AddControl(l_IVbsGroupbox);
                OnAfterCreateSubFormControl(l_SubForm, 1004, l_IVbsGroupbox);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1005))
            {
                IVbsGroupbox l_IVbsGroupbox = Create_Page1002_IVbsGroupbox_1005();
                l_SubForm.AddControl(l_IVbsGroupbox);
                OnAfterCreateSubFormControl(l_SubForm, 1005, l_IVbsGroupbox);
            }
            // Statics 1012 to 1015 follow the last group box, 1005.
            if (OnBeforeCreateSubFormControl(l_SubForm, 1012))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1012();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1012, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1013))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1013();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1013, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1014))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1014();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1014, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1015))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1015();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1015, l_IVbsStatic);
            }
            // 1030 is handled before 1029, and both before 1016; swapping blocks changes only the
            // add order, since each block passes its own id to both hooks.
            if (OnBeforeCreateSubFormControl(l_SubForm, 1030))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1030();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1030, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1029))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1029();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1029, l_IVbsStatic);
            }
            // Statics 1016 to 1028 then follow in ascending order and end the 1000-range.
            if (OnBeforeCreateSubFormControl(l_SubForm, 1016))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1016();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1016, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1017))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1017();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1017, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1018))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1018();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1018, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1019))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1019();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1019, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1020))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1020();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1020, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1021))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1021();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1021, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1022))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1022();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1022, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1023))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1023();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1023, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1024))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1024();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1024, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1025))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1025();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1025, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1026))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1026();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1026, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1027))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1027();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1027, l_IVbsStatic);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 1028))
            {
                IVbsStatic l_IVbsStatic = Create_Page1002_IVbsStatic_1028();
                l_SubForm.AddControl(l_IVbsStatic);
                OnAfterCreateSubFormControl(l_SubForm, 1028, l_IVbsStatic);
            }
            // From here the 2000-range ids hold edits, icon buttons, one combobox and checkboxes;
            // 2001 to 2005 repeat Toolbar's ids, but on this other sub-form.
            if (OnBeforeCreateSubFormControl(l_SubForm, 2001))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2001();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2001, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2002))
            {
                IVbsIconButton l_IVbsIconButton = Create_Page1002_IVbsIconButton_2002();
                l_SubForm.AddControl(l_IVbsIconButton);
                OnAfterCreateSubFormControl(l_SubForm, 2002, l_IVbsIconButton);
            }
            // This is the only combobox built for Page1002.
            if (OnBeforeCreateSubFormControl(l_SubForm, 2003))
            {
                IVbsCombobox l_IVbsCombobox = Create_Page1002_IVbsCombobox_2003();
                l_SubForm.AddControl(l_IVbsCombobox);
                OnAfterCreateSubFormControl(l_SubForm, 2003, l_IVbsCombobox);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2004))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2004();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2004, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2005))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2005();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2005, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2006))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2006();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2006, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2007))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2007();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2007, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2008))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2008();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2008, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2009))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2009();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2009, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2010))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2010();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2010, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2011))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2011();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2011, l_IVbsEdit);
            }
            // 2036 and 2028 are handled between 2011 and 2012, out of numeric order.
            if (OnBeforeCreateSubFormControl(l_SubForm, 2036))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2036();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2036, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2028))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2028();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2028, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2012))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2012();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2012, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2013))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2013();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2013, l_IVbsEdit);
            }
            // Checkboxes 2014, 2035, 2021 and 2022 are mixed in among the edits, each in its own
            // block with its own gate.
            if (OnBeforeCreateSubFormControl(l_SubForm, 2014))
            {
                IVbsCheckbox l_IVbsCheckbox = Create_Page1002_IVbsCheckbox_2014();
                l_SubForm.AddControl(l_IVbsCheckbox);
                OnAfterCreateSubFormControl(l_SubForm, 2014, l_IVbsCheckbox);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2015))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2015();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2015, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2035))
            {
                IVbsCheckbox l_IVbsCheckbox = Create_Page1002_IVbsCheckbox_2035();
                l_SubForm.AddControl(l_IVbsCheckbox);
                OnAfterCreateSubFormControl(l_SubForm, 2035, l_IVbsCheckbox);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2021))
            {
                IVbsCheckbox l_IVbsCheckbox = Create_Page1002_IVbsCheckbox_2021();
                l_SubForm.AddControl(l_IVbsCheckbox);
                OnAfterCreateSubFormControl(l_SubForm, 2021, l_IVbsCheckbox);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2016))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2016();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2016, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2029))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2029();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2029, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2031))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2031();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2031, l_IVbsEdit);
            }
            // Icon button 2030 comes after edits 2029 and 2031; the icon buttons on this page are
            // 2002, 2030 and 2034.
            if (OnBeforeCreateSubFormControl(l_SubForm, 2030))
            {
                IVbsIconButton l_IVbsIconButton = Create_Page1002_IVbsIconButton_2030();
                l_SubForm.AddControl(l_IVbsIconButton);
                OnAfterCreateSubFormControl(l_SubForm, 2030, l_IVbsIconButton);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2018))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2018();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2018, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2019))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2019();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2019, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2020))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2020();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2020, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2022))
            {
                IVbsCheckbox l_IVbsCheckbox = Create_Page1002_IVbsCheckbox_2022();
                l_SubForm.AddControl(l_IVbsCheckbox);
                OnAfterCreateSubFormControl(l_SubForm, 2022, l_IVbsCheckbox);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2023))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2023();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2023, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2032))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2032();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2032, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2033))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2033();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2033, l_IVbsEdit);
            }
            // Icon button 2034 directly follows edits 2032 and 2033.
            if (OnBeforeCreateSubFormControl(l_SubForm, 2034))
            {
                IVbsIconButton l_IVbsIconButton = Create_Page1002_IVbsIconButton_2034();
                l_SubForm.AddControl(l_IVbsIconButton);
                OnAfterCreateSubFormControl(l_SubForm, 2034, l_IVbsIconButton);
            }
            // 2025 to 2027 are the last blocks, so these edits are added after every other control
            // on the page.
            if (OnBeforeCreateSubFormControl(l_SubForm, 2025))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2025();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2025, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2026))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2026();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2026, l_IVbsEdit);
            }
            if (OnBeforeCreateSubFormControl(l_SubForm, 2027))
            {
                IVbsEdit l_IVbsEdit = Create_Page1002_IVbsEdit_2027();
                l_SubForm.AddControl(l_IVbsEdit);
                OnAfterCreateSubFormControl(l_SubForm, 2027, l_IVbsEdit);
            }
            // The sub-form is returned whatever the gates decided; a control whose gate returned
            // false is simply absent from it.
            return l_SubForm;
        }
        #endregion
    }
}
