/*
 * Builds the controls for one form module: four edit fields on Page1002 and a Page1003 subform
 * that holds one grid bound to the ZAHLBELEGE table. Each factory asks FORM for a named control,
 * sets its text, position, size and state, then attaches handlers defined elsewhere in the partial
 * class before returning it. CreateSubForm_Page1003 lets OnBeforeCreateSubFormControl skip the
 * grid, and passes the grid to OnAfterCreateSubFormControl once it has been added.
 */
namespace dalririo.translated
{
    public partial class fm000890_code : craftsBase.Modules.CVbsFormModule, Ifm000890_code
    {
        /// <summary>
        /// The four edit factories differ only in id, text, position and width. Each is visible but
        /// disabled and out of the tab order, so the user cannot focus or type into it. Its content
        /// is wired through the matching Source_Page1002 handler, and OnValidate_Page1002 is also
        /// attached.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1002_IVbsEdit_2013()
        {
            craftsBase.Interfaces.IVbsEdit ctrl = FORM.Create_IVbsEdit("C2013");
            ctrl.Text = "K3";
            // K3 at x 212 with width 38 ends at 250, the same right edge as MAIL at 160 + 90 =
            // 250.
            ctrl.x = 212;
            ctrl.y = 57;
            ctrl.cx = 038;
            ctrl.cy = 012;
            ctrl.Visible = true;
            ctrl.Enabled = false;
            ctrl.TabStop = false;
            ctrl.BackColor = 12632256;
            ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1002_C2013);
            ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1002_C2013);
            return ctrl;
        }
        private craftsBase.Interfaces.IVbsEdit Create_Page1002_IVbsEdit_2014()
        {
            craftsBase.Interfaces.IVbsEdit ctrl = FORM.Create_IVbsEdit("C2014");
            ctrl.Text = "F1";
            // F1 and F2 share y 71: F1 spans 160 to 210, leaving a 2-unit gap before F2 starts at
            // 212.
            ctrl.x = 160;
            ctrl.y = 071;
            ctrl.cx = 050;
            ctrl.cy = 012;
            ctrl.Visible = true;
            ctrl.Enabled = false;
            ctrl.TabStop = false;
            ctrl.BackColor = 12632256;
            ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1002_C2014);
            ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1002_C2014);
            return ctrl;
        }
        private craftsBase.Interfaces.IVbsEdit Create_Page1002_IVbsEdit_2015()
        {
            craftsBase.Interfaces.IVbsEdit ctrl = FORM.Create_IVbsEdit("C2015");
            ctrl.Text = "F2";
            ctrl.x = 212;
            ctrl.y = 071;
            ctrl.cx = 038;
            ctrl.cy = 012;
            ctrl.Visible = true;
            ctrl.Enabled = false;
            ctrl.TabStop = false;
            ctrl.BackColor = 12632256;
            ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1002_C2015);
            ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1002_C2015);
            return ctrl;
        }
        private craftsBase.Interfaces.IVbsEdit Create_Page1002_IVbsEdit_2016()
        {
            craftsBase.Interfaces.IVbsEdit ctrl = FORM.Create_IVbsEdit("C2016");
            ctrl.Text = "MAIL";
            ctrl.x = 160;
            ctrl.y = 085;
            ctrl.cx = 090;
            ctrl.cy = 012;
            ctrl.Visible = true;
            ctrl.Enabled = false;
            ctrl.TabStop = false;
            ctrl.BackColor = 12632256;
            ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1002_C2016);
            ctrl.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Page1002_C2016);
            return ctrl;
        }
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1003()
        {
            craftsBase.Interfaces.ICraftsSubForm p = FORM.Create_SubForm("Page1003");
            // When this hook returns false, the grid is never created and p is returned with no
            // controls.
            if (OnBeforeCreateSubFormControl(p, 2001))
            {
                craftsBase.Interfaces.IVbsSubFormGrid ctrl = Create_Page1003_IVbsSubFormGrid_2001();
                p.AddControl(ctrl);
                // The hook runs only after AddControl, so it receives a grid that is already
                // attached to p.
                OnAfterCreateSubFormControl(p, 2001, ctrl);
            }
            return p;
        }
        private craftsBase.Interfaces.IVbsSubFormGrid Create_Page1003_IVbsSubFormGrid_2001()
        {
            craftsBase.Interfaces.IVbsSubFormGrid ctrl = FORM.Create_IVbsSubFormGrid("C2001");
            // Text here is not a caption but a semicolon-separated list: a relative INI file path,
            // then the page and control names.
            ctrl.Text = "..\\VBS\\FM000890.INI;Page1003;C2001;";
            ctrl.x = 002;
            ctrl.y = 002;
            ctrl.cx = -002;
            ctrl.cy = -002;
            ctrl.Visible = true;
            ctrl.Enabled = true;
            ctrl.TabStop = true;
            ctrl.TableName = "ZAHLBELEGE";
            ctrl.CurrentKey = 2;
            ctrl.KeyFilterLen = 16;
            ctrl.InvertOrder = false;
            ctrl.OnDesign += new craftsBase.Interfaces.__OnGridDesignHandler__(OnDesignGridLayout);
            ctrl.OnCalcUserColumn += new craftsBase.Interfaces.__OnCalcUserColumnHandler__(CalcUserCol_Page1003_C2001);
            ctrl.OnInsert += new craftsBase.Interfaces.__OnInsertHandler__(OnInsert_Page1003_C2001);
            ctrl.OnDelete += new craftsBase.Interfaces.__OnDeleteHandler__(OnDelete_Page1003_C2001);
            ctrl.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Page1003_C2001);
            // OnAfterInit is called last, after every property and handler is set, so it sees the
            // complete configuration.
            ctrl.OnAfterInit();
            return ctrl;
        }
    }
}
