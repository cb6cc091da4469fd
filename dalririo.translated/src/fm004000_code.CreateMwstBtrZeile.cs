/*
 * Builds the controls of the "Mwst" and "BtrZeile" sub-forms and two controls of the TeilRech
 * group. Each factory asks FORM for a control by its "C" name and sets its caption, position,
 * size, visibility and state. Edits and checkboxes also get input limits and handlers, which are
 * defined elsewhere in the class. Each sub-form builder takes every control through the same
 * steps: OnBeforeCreateSubFormControl with the numeric id decides whether the control is made, the
 * factory builds it, AddControl attaches it, and OnAfterCreateSubFormControl receives the finished
 * control. Every factory dereferences FORM, so FORM must be set before any builder runs.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using craftsBase;
using craftsMgt;
using craftsReport;
using saPdfLib;
using saRecordLib;
using ICraftsControl = craftsBase.Interfaces.ICraftsControl;
using ICraftsForm = craftsBase.Interfaces.ICraftsForm;
using ICraftsSubForm = craftsBase.Interfaces.ICraftsSubForm;
using IVbsCheckbox = craftsBase.Interfaces.IVbsCheckbox;
using IVbsEdit = craftsBase.Interfaces.IVbsEdit;
using IVbsGroupbox = craftsBase.Interfaces.IVbsGroupbox;
using IVbsStatic = craftsBase.Interfaces.IVbsStatic;
using IVbsTextBox = craftsBase.Interfaces.IVbsTextBox;

namespace dalririo.translated {
    public partial class fm004000_code : craftsBase.Modules.CVbsFormModule, Ifm004000_code {
        /// <summary>
        /// Builds edit C2016 of the TeilRech group. Its top at y 86 plus height 12 ends at 98,
        /// which leaves four units above checkbox C2015 at y 102. Both share x 50 and width 204, so
        /// their left and right edges line up. Input is capped at 50 characters. The shown value
        /// comes from Source_TeilRech_C2016, and changes are handed to OnValidate_TeilRech_C2016.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_TeilRech_IVbsEdit_2016() {
            var iVbsEdit = FORM.Create_IVbsEdit("C2016");
            iVbsEdit.Text = "Ktxt2";
            iVbsEdit.x = 50;
            iVbsEdit.y = 86;
            iVbsEdit.cx = 204;
            iVbsEdit.cy = 12;
            iVbsEdit.Visible = true;
            iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = true;
            iVbsEdit.TextLimit = 50;
            iVbsEdit.OnGetSource += Source_TeilRech_C2016;
            iVbsEdit.OnValidate2 += OnValidate_TeilRech_C2016;
            return iVbsEdit;
        }

        /// <summary>
        /// Builds checkbox C2015 directly below edit C2016, with the same left edge and width.
        /// TabStop is false, so the box stays out of the tab sequence while C2016 stays in it. Its
        /// state is read through Source_TeilRech_C2015, and toggling it runs
        /// OnClick_TeilRech_C2015.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_TeilRech_IVbsCheckbox_2015() {
            var iVbsCheckbox = FORM.Create_IVbsCheckbox("C2015");
            iVbsCheckbox.Text = "Umsatzsteuerbetrag manuell eingeben";
            iVbsCheckbox.x = 50;
            iVbsCheckbox.y = 102;
            iVbsCheckbox.cx = 204;
            iVbsCheckbox.cy = 8;
            iVbsCheckbox.Visible = true;
            iVbsCheckbox.Enabled = true;
            iVbsCheckbox.TabStop = false;
            iVbsCheckbox.OnGetSource += Source_TeilRech_C2015;
            iVbsCheckbox.OnClick += OnClick_TeilRech_C2015;
            return iVbsCheckbox;
        }

        /// <summary>
        /// Assembles the Mwst sub-form from fifteen guarded blocks. Each block passes the hooks the
        /// same number as the digits in its control's "C" name. When the before-hook returns false,
        /// that control is never built or added, and the after-hook is not called for it.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Mwst() {
            var iCraftsSubForm = FORM.Create_SubForm("Mwst");
            // The group box is created first, before the labels and fields that lie inside its
            // area.
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1001)) {
                var @object = Create_Mwst_IVbsGroupbox_1001();
                iCraftsSubForm.AddControl(@object);
                OnAfterCreateSubFormControl(iCraftsSubForm, 1001, @object);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1002)) {
                var object2 = Create_Mwst_IVbsStatic_1002();
                iCraftsSubForm.AddControl(object2);
                OnAfterCreateSubFormControl(iCraftsSubForm, 1002, object2);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1004)) {
                var object3 = Create_Mwst_IVbsStatic_1004();
                iCraftsSubForm.AddControl(object3);
                OnAfterCreateSubFormControl(iCraftsSubForm, 1004, object3);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1005)) {
                var object4 = Create_Mwst_IVbsStatic_1005();
                iCraftsSubForm.AddControl(object4);
                OnAfterCreateSubFormControl(iCraftsSubForm, 1005, object4);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1006)) {
                var object5 = Create_Mwst_IVbsStatic_1006();
                iCraftsSubForm.AddControl(object5);
                OnAfterCreateSubFormControl(iCraftsSubForm, 1006, object5);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1007)) {
                var object6 = Create_Mwst_IVbsStatic_1007();
                iCraftsSubForm.AddControl(object6);
                OnAfterCreateSubFormControl(iCraftsSubForm, 1007, object6);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1008)) {
                var object7 = Create_Mwst_IVbsStatic_1008();
                iCraftsSubForm.AddControl(object7);
                OnAfterCreateSubFormControl(iCraftsSubForm, 1008, object7);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2001)) {
                var object8 = Create_Mwst_IVbsEdit_2001();
                iCraftsSubForm.AddControl(object8);
                OnAfterCreateSubFormControl(iCraftsSubForm, 2001, object8);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2002)) {
                var object9 = Create_Mwst_IVbsEdit_2002();
                iCraftsSubForm.AddControl(object9);
                OnAfterCreateSubFormControl(iCraftsSubForm, 2002, object9);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2003)) {
                var object10 = Create_Mwst_IVbsEdit_2003();
                iCraftsSubForm.AddControl(object10);
                OnAfterCreateSubFormControl(iCraftsSubForm, 2003, object10);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2004)) {
                var object11 = Create_Mwst_IVbsEdit_2004();
                iCraftsSubForm.AddControl(object11);
                OnAfterCreateSubFormControl(iCraftsSubForm, 2004, object11);
            }
            // Checkbox C2008 is added here, before C2005, although its id is higher. The three
            // edits that follow are added as 2005, 2007, 2006, which matches their y positions 42,
            // 56 and 70 rather than their ids.
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2008)) {
                var object12 = Create_Mwst_IVbsCheckbox_2008();
                iCraftsSubForm.AddControl(object12);
                OnAfterCreateSubFormControl(iCraftsSubForm, 2008, object12);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2005)) {
                var object13 = Create_Mwst_IVbsEdit_2005();
                iCraftsSubForm.AddControl(object13);
                OnAfterCreateSubFormControl(iCraftsSubForm, 2005, object13);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2007)) {
                var object14 = Create_Mwst_IVbsEdit_2007();
                iCraftsSubForm.AddControl(object14);
                OnAfterCreateSubFormControl(iCraftsSubForm, 2007, object14);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2006)) {
                var object15 = Create_Mwst_IVbsEdit_2006();
                iCraftsSubForm.AddControl(object15);
                OnAfterCreateSubFormControl(iCraftsSubForm, 2006, object15);
            }
            // The sub-form is returned even if every before-hook declined, in which case it holds
            // no controls.
            return iCraftsSubForm;
        }

        /// <summary>
        /// Gives the frame the caption "Umsatzsteuer" at x 2, y 2. It is the only Mwst control with
        /// negative width and height, -2 each, and how those are read is up to the form layer.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Mwst_IVbsGroupbox_1001() {
            var iVbsGroupbox = FORM.Create_IVbsGroupbox("C1001");
            iVbsGroupbox.Text = "Umsatzsteuer";
            iVbsGroupbox.x = 2;
            iVbsGroupbox.y = 2;
            iVbsGroupbox.cx = -2;
            iVbsGroupbox.cy = -2;
            iVbsGroupbox.Visible = true;
            iVbsGroupbox.Enabled = true;
            return iVbsGroupbox;
        }

        /// <summary>
        /// The row label sits at y 30 with height 8, so it ends at 38. That keeps it inside the
        /// band of the edits C2001 to C2004, which start at y 28 and are 12 high.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Mwst_IVbsStatic_1002() {
            var iVbsStatic = FORM.Create_IVbsStatic("C1002");
            iVbsStatic.Text = "MWSt. Satz 1";
            iVbsStatic.x = 8;
            iVbsStatic.y = 30;
            iVbsStatic.cx = 40;
            iVbsStatic.cy = 8;
            iVbsStatic.Visible = true;
            iVbsStatic.Enabled = true;
            // Row labels use the Static input type, while the column headers at y 16 use
            // Label_Center.
            iVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return iVbsStatic;
        }

        /// <summary>
        /// This label at y 72 sits beside edit C2006 at y 70, just as C1002 sits beside the edit
        /// row at y 28.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Mwst_IVbsStatic_1004() {
            var iVbsStatic = FORM.Create_IVbsStatic("C1004");
            iVbsStatic.Text = "Text Brutto";
            iVbsStatic.x = 8;
            iVbsStatic.y = 72;
            iVbsStatic.cx = 40;
            iVbsStatic.cy = 8;
            iVbsStatic.Visible = true;
            iVbsStatic.Enabled = true;
            iVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return iVbsStatic;
        }

        /// <summary>
        /// Column headers C1005 to C1008 use the same x and width as edits C2001 to C2004: 50/48,
        /// 100/30, 132/48 and 182/48. Each column ends two units before the next begins; for
        /// example, 50 plus 48 is 98, and the next column starts at 100.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Mwst_IVbsStatic_1005() {
            var iVbsStatic = FORM.Create_IVbsStatic("C1005");
            iVbsStatic.Text = "Netto";
            iVbsStatic.x = 50;
            iVbsStatic.y = 16;
            iVbsStatic.cx = 48;
            iVbsStatic.cy = 10;
            iVbsStatic.Visible = true;
            iVbsStatic.Enabled = true;
            // Header height is 10 at y 16, so each header ends at 26, two units above the edit row
            // at y 28.
            iVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Label_Center;
            return iVbsStatic;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Mwst_IVbsStatic_1006() {
            var iVbsStatic = FORM.Create_IVbsStatic("C1006");
            iVbsStatic.Text = "Satz";
            // The narrower width of 30 matches edit C2002 below it, whose text limit is 6.
            iVbsStatic.x = 100;
            iVbsStatic.y = 16;
            iVbsStatic.cx = 30;
            iVbsStatic.cy = 10;
            iVbsStatic.Visible = true;
            iVbsStatic.Enabled = true;
            iVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Label_Center;
            return iVbsStatic;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Mwst_IVbsStatic_1007() {
            var iVbsStatic = FORM.Create_IVbsStatic("C1007");
            iVbsStatic.Text = "MWSt.";
            iVbsStatic.x = 132;
            iVbsStatic.y = 16;
            iVbsStatic.cx = 48;
            iVbsStatic.cy = 10;
            iVbsStatic.Visible = true;
            iVbsStatic.Enabled = true;
            iVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Label_Center;
            return iVbsStatic;
        }

        private craftsBase.Interfaces.IVbsStatic Create_Mwst_IVbsStatic_1008() {
            var iVbsStatic = FORM.Create_IVbsStatic("C1008");
            iVbsStatic.Text = "Brutto";
            iVbsStatic.x = 182;
            iVbsStatic.y = 16;
            iVbsStatic.cx = 48;
            iVbsStatic.cy = 10;
            iVbsStatic.Visible = true;
            iVbsStatic.Enabled = true;
            iVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Label_Center;
            return iVbsStatic;
        }

        /// <summary>
        /// C2001 has only a source handler, with no enabled or validation hook. It is out of the
        /// tab sequence and shares BackColor 12632256 with C2003 and C2004, the two other fields
        /// built the same way.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Mwst_IVbsEdit_2001() {
            var iVbsEdit = FORM.Create_IVbsEdit("C2001");
            iVbsEdit.Text = "Netto1";
            iVbsEdit.x = 50;
            iVbsEdit.y = 28;
            iVbsEdit.cx = 48;
            iVbsEdit.cy = 12;
            iVbsEdit.Visible = true;
            iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = false;
            iVbsEdit.BackColor = 12632256;
            iVbsEdit.OnGetSource += Source_Mwst_C2001;
            return iVbsEdit;
        }

        /// <summary>
        /// C2002 is the only field in its row with TabStop true, an enabled hook and a validation
        /// hook. Input is capped at 6 characters. Enable_Mwst_C2002 supplies its enabled state, and
        /// OnValidate_Mwst_C2002 checks entered values.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Mwst_IVbsEdit_2002() {
            var iVbsEdit = FORM.Create_IVbsEdit("C2002");
            iVbsEdit.Text = "UStVH1";
            iVbsEdit.x = 100;
            iVbsEdit.y = 28;
            iVbsEdit.cx = 30;
            iVbsEdit.cy = 12;
            iVbsEdit.Visible = true;
            iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = true;
            iVbsEdit.TextLimit = 6;
            iVbsEdit.OnGetSource += Source_Mwst_C2002;
            iVbsEdit.OnGetEnabled += Enable_Mwst_C2002;
            iVbsEdit.OnValidate2 += OnValidate_Mwst_C2002;
            return iVbsEdit;
        }

        /// <summary>
        /// Built like C2001: source handler only, out of the tab sequence, with the shared
        /// BackColor. It sits under the "MWSt." header at x 132.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Mwst_IVbsEdit_2003() {
            var iVbsEdit = FORM.Create_IVbsEdit("C2003");
            iVbsEdit.Text = "USt1";
            iVbsEdit.x = 132;
            iVbsEdit.y = 28;
            iVbsEdit.cx = 48;
            iVbsEdit.cy = 12;
            iVbsEdit.Visible = true;
            iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = false;
            iVbsEdit.BackColor = 12632256;
            iVbsEdit.OnGetSource += Source_Mwst_C2003;
            return iVbsEdit;
        }

        /// <summary>
        /// Built like C2001 and C2003, in the last column. Its right edge, 182 plus 48, is 230,
        /// which sets the width of the text rows below.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Mwst_IVbsEdit_2004() {
            var iVbsEdit = FORM.Create_IVbsEdit("C2004");
            iVbsEdit.Text = "Brutto1";
            iVbsEdit.x = 182;
            iVbsEdit.y = 28;
            iVbsEdit.cx = 48;
            iVbsEdit.cy = 12;
            iVbsEdit.Visible = true;
            iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = false;
            iVbsEdit.BackColor = 12632256;
            iVbsEdit.OnGetSource += Source_Mwst_C2004;
            return iVbsEdit;
        }

        /// <summary>
        /// The checkbox takes the label column at x 8, width 40. At y 44 with height 8 it sits
        /// beside edit C2005, which spans y 42 to 54. Its state comes from Source_Mwst_C2008, and
        /// clicks run OnClick_Mwst_C2008.
        /// </summary>
        private craftsBase.Interfaces.IVbsCheckbox Create_Mwst_IVbsCheckbox_2008() {
            var iVbsCheckbox = FORM.Create_IVbsCheckbox("C2008");
            iVbsCheckbox.Text = "§13b UStG.";
            iVbsCheckbox.x = 8;
            iVbsCheckbox.y = 44;
            iVbsCheckbox.cx = 40;
            iVbsCheckbox.cy = 8;
            iVbsCheckbox.Visible = true;
            iVbsCheckbox.Enabled = true;
            iVbsCheckbox.TabStop = true;
            iVbsCheckbox.OnGetSource += Source_Mwst_C2008;
            iVbsCheckbox.OnClick += OnClick_Mwst_C2008;
            return iVbsCheckbox;
        }

        /// <summary>
        /// The text edits C2005, C2007 and C2006 stack at y 42, 56 and 70. That is 14 apart, so
        /// each 12-high field leaves a two-unit gap. Width 180 from x 50 ends at 230, the same
        /// right edge as the Brutto column. Each edit has its own source, enabled and validation
        /// handler and a 50-character cap.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Mwst_IVbsEdit_2005() {
            var iVbsEdit = FORM.Create_IVbsEdit("C2005");
            iVbsEdit.Text = "Kurztext 1";
            iVbsEdit.x = 50;
            iVbsEdit.y = 42;
            iVbsEdit.cx = 180;
            iVbsEdit.cy = 12;
            iVbsEdit.Visible = true;
            iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = true;
            iVbsEdit.TextLimit = 50;
            iVbsEdit.OnGetSource += Source_Mwst_C2005;
            iVbsEdit.OnGetEnabled += Enable_Mwst_C2005;
            iVbsEdit.OnValidate2 += OnValidate_Mwst_C2005;
            return iVbsEdit;
        }

        /// <summary>
        /// This edit is the middle of the three stacked rows, between C2005 above and C2006 below.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Mwst_IVbsEdit_2007() {
            var iVbsEdit = FORM.Create_IVbsEdit("C2007");
            iVbsEdit.Text = "Kurztext 3";
            iVbsEdit.x = 50;
            iVbsEdit.y = 56;
            iVbsEdit.cx = 180;
            iVbsEdit.cy = 12;
            iVbsEdit.Visible = true;
            iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = true;
            iVbsEdit.TextLimit = 50;
            iVbsEdit.OnGetSource += Source_Mwst_C2007;
            iVbsEdit.OnGetEnabled += Enable_Mwst_C2007;
            iVbsEdit.OnValidate2 += OnValidate_Mwst_C2007;
            return iVbsEdit;
        }

        /// <summary>
        /// C2006 differs from its two neighbours. TabStop is false and it gets its own BackColor of
        /// 14869204, yet it still carries enabled and validation hooks. Label C1004 at y 72 stands
        /// beside it.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Mwst_IVbsEdit_2006() {
            var iVbsEdit = FORM.Create_IVbsEdit("C2006");
            iVbsEdit.Text = "Kurztext 2";
            iVbsEdit.x = 50;
            iVbsEdit.y = 70;
            iVbsEdit.cx = 180;
            iVbsEdit.cy = 12;
            iVbsEdit.Visible = true;
            iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = false;
            iVbsEdit.TextLimit = 50;
            iVbsEdit.BackColor = 14869204;
            iVbsEdit.OnGetSource += Source_Mwst_C2006;
            iVbsEdit.OnGetEnabled += Enable_Mwst_C2006;
            iVbsEdit.OnValidate2 += OnValidate_Mwst_C2006;
            return iVbsEdit;
        }

        /// <summary>
        /// Assembles the BtrZeile sub-form with the same guarded pattern as Mwst, but adds controls
        /// in strictly rising id order. Names such as C1001 and C1002 recur from the Mwst sub-form,
        /// so hooks that react to an id must also look at the sub-form argument.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_BtrZeile() {
            var iCraftsSubForm = FORM.Create_SubForm("BtrZeile");
            // Group boxes 1001 to 1005 are added before the labels and fields.
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1001)) {
                var @object = Create_BtrZeile_IVbsGroupbox_1001();
                iCraftsSubForm.AddControl(@object);
                OnAfterCreateSubFormControl(iCraftsSubForm, 1001, @object);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1002)) {
                var object2 = Create_BtrZeile_IVbsGroupbox_1002();
                iCraftsSubForm.AddControl(object2);
                OnAfterCreateSubFormControl(iCraftsSubForm, 1002, object2);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1003)) {
                var object3 = Create_BtrZeile_IVbsGroupbox_1003();
                iCraftsSubForm.AddControl(object3);
                OnAfterCreateSubFormControl(iCraftsSubForm, 1003, object3);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1004)) {
                var object4 = Create_BtrZeile_IVbsGroupbox_1004();
                iCraftsSubForm.AddControl(object4);
                OnAfterCreateSubFormControl(iCraftsSubForm, 1004, object4);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1005)) {
                var object5 = Create_BtrZeile_IVbsGroupbox_1005();
                iCraftsSubForm.AddControl(object5);
                OnAfterCreateSubFormControl(iCraftsSubForm, 1005, object5);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1006)) {
                var object6 = Create_BtrZeile_IVbsStatic_1006();
                iCraftsSubForm.AddControl(object6);
                OnAfterCreateSubFormControl(iCraftsSubForm, 1006, object6);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1007)) {
                var object7 = Create_BtrZeile_IVbsStatic_1007();
                iCraftsSubForm.AddControl(object7);
                OnAfterCreateSubFormControl(iCraftsSubForm, 1007, object7);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 1008)) {
                var object8 = Create_BtrZeile_IVbsStatic_1008();
                iCraftsSubForm.AddControl(object8);
                OnAfterCreateSubFormControl(iCraftsSubForm, 1008, object8);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2001)) {
                var object9 = Create_BtrZeile_IVbsEdit_2001();
                iCraftsSubForm.AddControl(object9);
                OnAfterCreateSubFormControl(iCraftsSubForm, 2001, object9);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2002)) {
                var object10 = Create_BtrZeile_IVbsEdit_2002();
                iCraftsSubForm.AddControl(object10);
                OnAfterCreateSubFormControl(iCraftsSubForm, 2002, object10);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2003)) {
                var object11 = Create_BtrZeile_IVbsEdit_2003();
                iCraftsSubForm.AddControl(object11);
                OnAfterCreateSubFormControl(iCraftsSubForm, 2003, object11);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2004)) {
                var object12 = Create_BtrZeile_IVbsEdit_2004();
                iCraftsSubForm.AddControl(object12);
                OnAfterCreateSubFormControl(iCraftsSubForm, 2004, object12);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2005)) {
                var object13 = Create_BtrZeile_IVbsEdit_2005();
                iCraftsSubForm.AddControl(object13);
                OnAfterCreateSubFormControl(iCraftsSubForm, 2005, object13);
            }
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2006)) {
                var object14 = Create_BtrZeile_IVbsEdit_2006();
                iCraftsSubForm.AddControl(object14);
                OnAfterCreateSubFormControl(iCraftsSubForm, 2006, object14);
            }
            // Id 2007 is built through Create_BtrZeile_IVbsTextBox_2007 instead of an edit
            // factory. It still goes through the same before and after hooks.
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2007)) {
                var object15 = Create_BtrZeile_IVbsTextBox_2007();
                iCraftsSubForm.AddControl(object15);
                OnAfterCreateSubFormControl(iCraftsSubForm, 2007, object15);
            }
            // Checkbox 2008 is the last control added, after all the edits and the text box.
            if (OnBeforeCreateSubFormControl(iCraftsSubForm, 2008)) {
                var object16 = Create_BtrZeile_IVbsCheckbox_2008();
                iCraftsSubForm.AddControl(object16);
                OnAfterCreateSubFormControl(iCraftsSubForm, 2008, object16);
            }
            // As with Mwst, the sub-form is returned even when the hooks declined some or all of
            // the ids.
            return iCraftsSubForm;
        }

        /// <summary>
        /// The left frame has an empty caption. It spans x 2 to 44 (2 plus 42), leaving two units
        /// before the "Basis" frame at x 46. Its height of -2 matches the Mwst frame, while its
        /// width is a fixed 42.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_BtrZeile_IVbsGroupbox_1001() {
            var iVbsGroupbox = FORM.Create_IVbsGroupbox("C1001");
            iVbsGroupbox.Text = "";
            iVbsGroupbox.x = 2;
            iVbsGroupbox.y = 2;
            iVbsGroupbox.cx = 42;
            iVbsGroupbox.cy = -2;
            iVbsGroupbox.Visible = true;
            iVbsGroupbox.Enabled = true;
            return iVbsGroupbox;
        }

        /// <summary>
        /// The "Basis" frame spans x 46 to 102 (46 plus 56) and y 2 to 44 (2 plus 42). Unlike
        /// C1001, it has a fixed height rather than -2.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_BtrZeile_IVbsGroupbox_1002() {
            var iVbsGroupbox = FORM.Create_IVbsGroupbox("C1002");
            iVbsGroupbox.Text = "Basis";
            iVbsGroupbox.x = 46;
            iVbsGroupbox.y = 2;
            iVbsGroupbox.cx = 56;
            iVbsGroupbox.cy = 42;
            iVbsGroupbox.Visible = true;
            iVbsGroupbox.Enabled = true;
            return iVbsGroupbox;
        }
    }
}
