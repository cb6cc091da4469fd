/*
 * Builds the controls for the KGrpSchema, SuSpRefs, BelKGruppen and Referenzen sub-forms of this
 * form module. Each CreateSubForm method gets a named sub-form from FORM, then for each control ID
 * asks OnBeforeCreateSubFormControl whether to build it, adds the built control and passes it to
 * OnAfterCreateSubFormControl. The grid builders set layout, bound table, key and filter length
 * and event handlers, then call OnAfterInit last.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        private IVbsSubFormGrid Create_KGrpSchema_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid Ctrl = FORM.Create_IVbsSubFormGrid("C2001");
            // Text joins the INI path, sub-form name and control ID with semicolons. Each grid
            // builder changes the middle part to match its own sub-form.
            Ctrl.Text = "..\\VBS\\FM004000.INI;KGrpSchema;C2001;";
            Ctrl.x = 2;
            Ctrl.y = 2;
            Ctrl.cx = -2;
            Ctrl.cy = -2;
            Ctrl.Visible = true;
            Ctrl.Enabled = true;
            Ctrl.TabStop = true;
            Ctrl.TableName = "KGRPSUMMENWERTE";
            Ctrl.CurrentKey = 0;
            Ctrl.KeyFilterLen = 18;
            Ctrl.InvertOrder = false;
            // OnDesignGridLayout is the one design handler shared by every grid here. The other
            // handlers are specific to each sub-form and control.
            Ctrl.OnDesign += OnDesignGridLayout;
            Ctrl.OnCalcUserColumn += CalcUserCol_KGrpSchema_C2001;
            Ctrl.OnInsert += OnInsert_KGrpSchema_C2001;
            Ctrl.OnDelete += OnDelete_KGrpSchema_C2001;
            Ctrl.OnGetSource += Source_KGrpSchema_C2001;
            Ctrl.OnValidate2 += OnValidate_KGrpSchema_C2001;
            // OnAfterInit comes after every property and handler assignment, so it runs against
            // the finished configuration.
            Ctrl.OnAfterInit();
            return Ctrl;
        }

        private ICraftsSubForm CreateSubForm_SuSpRefs()
        {
            ICraftsSubForm Frm = FORM.Create_SubForm("SuSpRefs");
            // When the hook returns false, the grid is never built and the sub-form is returned
            // with no controls.
            if(OnBeforeCreateSubFormControl(Frm, 2001))
            {
                IVbsSubFormGrid Ctrl = Create_SuSpRefs_IVbsSubFormGrid_2001();
                Frm.AddControl(Ctrl);
                OnAfterCreateSubFormControl(Frm, 2001, Ctrl);
            }
            return Frm;
        }
        private IVbsSubFormGrid Create_SuSpRefs_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid Ctrl = FORM.Create_IVbsSubFormGrid("C2001");
            Ctrl.Text = "..\\VBS\\FM004000.INI;SuSpRefs;C2001;";
            Ctrl.x = 2;
            Ctrl.y = 2;
            Ctrl.cx = -2;
            Ctrl.cy = -2;
            Ctrl.Visible = true;
            Ctrl.Enabled = true;
            Ctrl.TabStop = true;
            Ctrl.TableName = "TMPBELSUSP";
            // This grid uses key 1, where KGrpSchema and BelKGruppen use key 0, with the same
            // filter length of 18.
            Ctrl.CurrentKey = 1;
            Ctrl.KeyFilterLen = 18;
            Ctrl.InvertOrder = false;
            Ctrl.OnDesign += OnDesignGridLayout;
            Ctrl.OnCalcUserColumn += CalcUserCol_SuSpRefs_C2001;
            Ctrl.OnInsert += OnInsert_SuSpRefs_C2001;
            Ctrl.OnDelete += OnDelete_SuSpRefs_C2001;
            Ctrl.OnGetSource += Source_SuSpRefs_C2001;
            Ctrl.OnValidate2 += OnValidate_SuSpRefs_C2001;
            Ctrl.OnAfterInit();
            return Ctrl;
        }

        private ICraftsSubForm CreateSubForm_BelKGruppen()
        {
            ICraftsSubForm Frm = FORM.Create_SubForm("BelKGruppen");
            if(OnBeforeCreateSubFormControl(Frm, 2001))
            {
                IVbsSubFormGrid Ctrl = Create_BelKGruppen_IVbsSubFormGrid_2001();
                Frm.AddControl(Ctrl);
                OnAfterCreateSubFormControl(Frm, 2001, Ctrl);
            }
            // Each control ID gets its own check. Refusing 2001 doesn't stop button 2002, so the
            // sub-form can end up with the button alone.
            if(OnBeforeCreateSubFormControl(Frm, 2002))
            {
                IVbsPushButton Ctrl = Create_BelKGruppen_IVbsPushButton_2002();
                Frm.AddControl(Ctrl);
                OnAfterCreateSubFormControl(Frm, 2002, Ctrl);
            }
            return Frm;
        }
        private IVbsSubFormGrid Create_BelKGruppen_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid Ctrl = FORM.Create_IVbsSubFormGrid("C2001");
            Ctrl.Text = "..\\VBS\\FM004000.INI;BelKGruppen;C2001;";
            Ctrl.x = 2;
            Ctrl.y = 2;
            Ctrl.cx = -2;
            // This is the only grid with cy -18 instead of -2. The button below has y -16 and cy
            // 14, and -16 + 14 = -2, which matches the offset the other grids use.
            Ctrl.cy = -18;
            Ctrl.Visible = true;
            Ctrl.Enabled = true;
            Ctrl.TabStop = true;
            Ctrl.TableName = "BELKALKGRUPPEN";
            Ctrl.CurrentKey = 0;
            Ctrl.KeyFilterLen = 18;
            Ctrl.InvertOrder = false;
            Ctrl.OnDesign += OnDesignGridLayout;
            Ctrl.OnCalcUserColumn += CalcUserCol_BelKGruppen_C2001;
            Ctrl.OnInsert += OnInsert_BelKGruppen_C2001;
            Ctrl.OnDelete += OnDelete_BelKGruppen_C2001;
            Ctrl.OnGetSource += Source_BelKGruppen_C2001;
            Ctrl.OnValidate2 += OnValidate_BelKGruppen_C2001;
            Ctrl.OnAfterInit();
            return Ctrl;
        }
        private IVbsPushButton Create_BelKGruppen_IVbsPushButton_2002()
        {
            // The button gets no OnAfterInit call, unlike the grids. Its setup ends once its
            // properties and two handlers are assigned.
            IVbsPushButton Ctrl = FORM.Create_IVbsPushButton("C2002");
            // The caption "Funtionen" is the text the button shows, so any change here appears
            // directly on screen.
            Ctrl.Text = "Funtionen";
            Ctrl.x = -48;
            Ctrl.y = -16;
            Ctrl.cx = 46;
            Ctrl.cy = 14;
            Ctrl.Visible = true;
            Ctrl.Enabled = true;
            Ctrl.TabStop = true;
            // OnGetEnabled sits alongside Enabled = true, so the handler can still supply the
            // button's enabled state at runtime.
            Ctrl.OnGetEnabled += Enable_BelKGruppen_C2002;
            Ctrl.OnClick += OnClick_BelKGruppen_C2002;
            return Ctrl;
        }

        private ICraftsSubForm CreateSubForm_Referenzen()
        {
            ICraftsSubForm Frm = FORM.Create_SubForm("Referenzen");
            if(OnBeforeCreateSubFormControl(Frm, 2001))
            {
                IVbsSubFormGrid Ctrl = Create_Referenzen_IVbsSubFormGrid_2001();
                Frm.AddControl(Ctrl);
                OnAfterCreateSubFormControl(Frm, 2001, Ctrl);
            }
            return Frm;
        }
        private IVbsSubFormGrid Create_Referenzen_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid Ctrl = FORM.Create_IVbsSubFormGrid("C2001");
            Ctrl.Text = "..\\VBS\\FM004000.INI;Referenzen;C2001;";
            Ctrl.x = 2;
            Ctrl.y = 2;
            Ctrl.cx = -2;
            Ctrl.cy = -2;
            Ctrl.Visible = true;
            Ctrl.Enabled = true;
            Ctrl.TabStop = true;
            Ctrl.TableName = "TMPBELTREE";
            // Key 12 with filter length 28 differs from the key 0 or 1 and length 18 the other
            // grids use. A change to either value should keep them consistent with each other for
            // TMPBELTREE.
            Ctrl.CurrentKey = 12;
            Ctrl.KeyFilterLen = 28;
            Ctrl.InvertOrder = false;
            Ctrl.OnDesign += OnDesignGridLayout;
            Ctrl.OnCalcUserColumn += CalcUserCol_Referenzen_C2001;
            Ctrl.OnInsert += OnInsert_Referenzen_C2001;
            Ctrl.OnDelete += OnDelete_Referenzen_C2001;
            Ctrl.OnGetSource += Source_Referenzen_C2001;
            // Referenzen is the only grid in this file that wires an OnClick handler.
            Ctrl.OnClick += OnClick_Referenzen_C2001;
            Ctrl.OnValidate2 += OnValidate_Referenzen_C2001;
            Ctrl.OnAfterInit();
            return Ctrl;
        }
    }
}
