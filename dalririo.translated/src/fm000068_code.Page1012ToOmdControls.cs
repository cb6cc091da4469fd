/*
 * Builds the controls for dialog page 1012 and for the Merkliste, Dimensionen and OMD subforms.
 * Each factory method asks FORM to create one control under a "C"-prefixed id, sets its position,
 * size, flags and limits, and attaches the named handlers that supply, check or react to its data.
 * The subform builders add controls one at a time. Each control is first passed through the
 * OnBeforeCreateSubFormControl gate with its numeric id, and after it is added it is handed to
 * OnAfterCreateSubFormControl. The values here are layout and wiring only; no data is read in this
 * code.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;

namespace dalririo.translated
{
    public partial class fm000068_code : CVbsFormModule, Ifm000068_code
    {
        /// <summary>
        /// Plain text label; InputType Static marks it as non-editable, unlike the edits that
        /// follow.
        /// </summary>
        private IVbsStatic Create_Page1012_IVbsStatic_1004()
        {
            var result = FORM.Create_IVbsStatic("C1004");
            result.Text = "Preisfaktor";
            result.x = 178;
            result.y = 30;
            result.cx = 50;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.InputType = craftsInputType.Static;
            return result;
        }
        /// <summary>
        /// The edit spans x 60 to 108 (60 + 48), and icon button C2006 sits at x 110, directly to
        /// its right.
        /// </summary>
        private IVbsEdit Create_Page1012_IVbsEdit_2005()
        {
            var result = FORM.Create_IVbsEdit("C2005");
            result.Text = "Lieferantenname";
            result.x = 60;
            result.y = 14;
            result.cx = 48;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            // TabStop false means keyboard tabbing skips this edit and its button, so focus moves
            // to the Katalogseite edit C2002 next.
            result.TabStop = false;
            result.TextLimit = 50;
            result.BackColor = 12632256;
            // This uses the same handler pair as the fm000069 edits. The OnGetSource handler
            // supplies the value to show, and the OnValidate2 handler takes the edited value back.
            result.OnGetSource += Source_Page1012_C2005;
            result.OnValidate2 += OnValidate_Page1012_C2005;
            return result;
        }
        private IVbsIconButton Create_Page1012_IVbsIconButton_2006()
        {
            var result = FORM.Create_IVbsIconButton("C2006");
            result.Text = "..\\icons\\32downl.ico";
            result.x = 110;
            result.y = 14;
            result.cx = 12;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = false;
            result.OnClick += OnClick_Page1012_C2006;
            return result;
        }
        private IVbsEdit Create_Page1012_IVbsEdit_2002()
        {
            var result = FORM.Create_IVbsEdit("C2002");
            result.Text = "Katalogseite";
            result.x = 60;
            result.y = 28;
            result.cx = 48;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            // Input is capped at 4 characters.
            result.TextLimit = 4;
            result.OnGetSource += Source_Page1012_C2002;
            result.OnValidate2 += OnValidate_Page1012_C2002;
            return result;
        }
        private IVbsCheckbox Create_Page1012_IVbsCheckbox_2001()
        {
            var result = FORM.Create_IVbsCheckbox("C2001");
            // The checkbox has no caption of its own; its meaning comes from a neighbouring label.
            result.Text = "";
            result.x = 60;
            result.y = 44;
            result.cx = 12;
            result.cy = 8;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.OnGetSource += Source_Page1012_C2001;
            result.OnClick += OnClick_Page1012_C2001;
            return result;
        }
        private IVbsEdit Create_Page1012_IVbsEdit_2007()
        {
            var result = FORM.Create_IVbsEdit("C2007");
            result.Text = "Lagerartikel";
            result.x = 60;
            result.y = 56;
            // This edit is wider than the others (90 instead of 48), so it ends at x 150. The
            // search button C2008 starts at x 152.
            result.cx = 90;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.TextLimit = 20;
            result.OnGetSource += Source_Page1012_C2007;
            result.OnValidate2 += OnValidate_Page1012_C2007;
            return result;
        }
        private IVbsIconButton Create_Page1012_IVbsIconButton_2008()
        {
            var result = FORM.Create_IVbsIconButton("C2008");
            result.Text = "..\\icons\\32search.ico";
            result.x = 152;
            result.y = 57;
            result.cx = 12;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            // Whether the search button can be used is decided on each query by the OnGetEnabled
            // handler, not by the fixed Enabled = true.
            result.OnGetEnabled += Enable_Page1012_C2008;
            result.OnClick += OnClick_Page1012_C2008;
            return result;
        }
        private IVbsEdit Create_Page1012_IVbsEdit_2003()
        {
            var result = FORM.Create_IVbsEdit("C2003");
            result.Text = "Aufwand";
            result.x = 230;
            result.y = 14;
            result.cx = 48;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            // A 4-character limit with 2 decimals restricts the value to a short fixed-point
            // number.
            result.TextLimit = 4;
            result.Decimals = 2;
            result.OnGetSource += Source_Page1012_C2003;
            result.OnValidate2 += OnValidate_Page1012_C2003;
            return result;
        }
        private IVbsEdit Create_Page1012_IVbsEdit_2004()
        {
            var result = FORM.Create_IVbsEdit("C2004");
            result.Text = "StdFaktor2";
            result.x = 230;
            result.y = 28;
            result.cx = 48;
            result.cy = 12;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            // Unlike C2003, no TextLimit is set, so only the 2-decimal formatting applies to this
            // field.
            result.Decimals = 2;
            result.OnGetSource += Source_Page1012_C2004;
            result.OnValidate2 += OnValidate_Page1012_C2004;
            return result;
        }
        private ICraftsSubForm CreateSubForm_Merkliste()
        {
            var result = FORM.Create_SubForm("Merkliste");
            // If the gate returns false, no grid is built and an empty subform is returned.
            if (OnBeforeCreateSubFormControl(result, 2001))
            {
                var grid = Create_Merkliste_IVbsSubFormGrid_2001();
                result.AddControl(grid);
                // The after-hook receives the grid once it is already part of the subform.
                OnAfterCreateSubFormControl(result, 2001, grid);
            }
            return result;
        }
        private IVbsSubFormGrid Create_Merkliste_IVbsSubFormGrid_2001()
        {
            var result = FORM.Create_IVbsSubFormGrid("C2001");
            // The text is a semicolon-separated list: the form's INI profile path, the subform
            // name and the control id.
            result.Text = "..\\VBS\\FM000068.INI;Merkliste;C2001;";
            result.x = 2;
            result.y = 2;
            // The full-page controls in this code all use x 2, y 2, cx -2 and cy -2.
            result.cx = -2;
            result.cy = -2;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.TableName = "MERKLISTE";
            result.CurrentKey = 0;
            // KeyFilterLen 0 here, compared with 20 for the Dimensionen grid, so this grid is set
            // up with no key filter length.
            result.KeyFilterLen = 0;
            result.InvertOrder = false;
            result.OnDesign += OnDesignGridLayout;
            result.OnCalcUserColumn += CalcUserCol_Merkliste_C2001;
            result.OnInsert += OnInsert_Merkliste_C2001;
            result.OnDelete += OnDelete_Merkliste_C2001;
            result.OnGetSource += Source_Merkliste_C2001;
            // Only the Merkliste grid gets click and validate handlers; the Dimensionen grid has
            // neither.
            result.OnClick += OnClick_Merkliste_C2001;
            result.OnValidate2 += OnValidate_Merkliste_C2001;
            // OnAfterInit runs last, after the table name, key settings and every handler have
            // been assigned.
            result.OnAfterInit();
            return result;
        }
        private ICraftsSubForm CreateSubForm_Dimensionen()
        {
            var result = FORM.Create_SubForm("Dimensionen");
            if (OnBeforeCreateSubFormControl(result, 2001))
            {
                var grid = Create_Dimensionen_IVbsSubFormGrid_2001();
                result.AddControl(grid);
                OnAfterCreateSubFormControl(result, 2001, grid);
            }
            return result;
        }
        private IVbsSubFormGrid Create_Dimensionen_IVbsSubFormGrid_2001()
        {
            var result = FORM.Create_IVbsSubFormGrid("C2001");
            result.Text = "..\\VBS\\FM000068.INI;Dimensionen;C2001;";
            result.x = 2;
            result.y = 2;
            result.cx = -2;
            result.cy = -2;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.TableName = "STAMMPOSDIMENSIONEN";
            result.CurrentKey = 0;
            // A filter length of 20 equals the 2 + 18 character key length composed in fm000069's
            // CheckEnabled.
            result.KeyFilterLen = 20;
            result.InvertOrder = false;
            result.OnDesign += OnDesignGridLayout;
            result.OnCalcUserColumn += CalcUserCol_Dimensionen_C2001;
            result.OnInsert += OnInsert_Dimensionen_C2001;
            result.OnDelete += OnDelete_Dimensionen_C2001;
            result.OnGetSource += Source_Dimensionen_C2001;
            result.OnAfterInit();
            return result;
        }
        private ICraftsSubForm CreateSubForm_OMD()
        {
            var result = FORM.Create_SubForm("OMD");
            // The web view and the timer are gated separately, so either one can be left out while
            // the other is still added.
            if (OnBeforeCreateSubFormControl(result, 2001))
            {
                var webView = Create_OMD_IVbsWebViewControl_2001();
                result.AddControl(webView);
                OnAfterCreateSubFormControl(result, 2001, webView);
            }
            if (OnBeforeCreateSubFormControl(result, 2002))
            {
                var timer = Create_OMD_IVbsTimerControl_2002();
                result.AddControl(timer);
                OnAfterCreateSubFormControl(result, 2002, timer);
            }
            return result;
        }
        private IVbsWebViewControl Create_OMD_IVbsWebViewControl_2001()
        {
            var result = FORM.Create_IVbsWebViewControl("C2001");
            // Empty text; content for the web view comes through Source_OMD_C2001.
            result.Text = "";
            result.x = 2;
            result.y = 2;
            result.cx = -2;
            result.cy = -2;
            result.Visible = true;
            result.Enabled = true;
            result.TabStop = true;
            result.OnGetSource += Source_OMD_C2001;
            return result;
        }
        private IVbsTimerControl Create_OMD_IVbsTimerControl_2002()
        {
            var result = FORM.Create_IVbsTimerControl("C2002");
            result.Text = "Zeitgeber";
            result.x = 49;
            result.y = 1;
            result.cx = 46;
            result.cy = 14;
            // The timer control is hidden but stays enabled, and its work goes through the OnClick
            // handler.
            result.Visible = false;
            result.Enabled = true;
            result.TabStop = false;
            result.OnClick += OnClick_OMD_C2002;
            return result;
        }
    }
}
