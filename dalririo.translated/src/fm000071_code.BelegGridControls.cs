/*
 * Builds the grid-based subforms of one form module. Each CreateSubForm_ method asks the shared
 * FORM object for a named subform and calls a pre-create hook. If the hook allows it, the method
 * calls the matching Create_ factory, adds the returned control and reports it to a post-create
 * hook. Each factory creates a control under a fixed name, sets position, size, data table, key
 * index and key filter length, attaches handler methods of this class, and ends with OnAfterInit.
 * Most pages bind BELEGVERZEICHNIS, while the others bind BESTELLKOPF, DOKUMENTENVERWEISE,
 * LAGERBEWEGUNGEN or WARTUNGSAUFTRAEGE.
 */
namespace dalririo.translated {
    using System.Runtime.InteropServices;
    using System.CodeDom.Compiler;
    using System.Windows.Forms;
    using craftsBase.Interfaces;
    using craftsBase.Modules;

    public partial class fm000071_code : CVbsFormModule, Ifm000071_code {
        /// <summary>
        /// Factory for the Auftrge grid. It matches the Lieferscheine, Materialscheine and Reserve
        /// factories in table, key and filter length, and differs only in the page name inside Text
        /// and in the handler methods it binds.
        /// </summary>
        private IVbsSubFormGrid Create_Auftrge_IVbsSubFormGrid_2001() {
            // Every grid factory here uses the name "C2001", and the subform builders pass 2001 to
            // their hooks, so name and hook id stay paired within each page rather than being
            // unique across the class.
            IVbsSubFormGrid C = FORM.Create_IVbsSubFormGrid("C2001");
            // Text holds three semicolon-separated parts and a trailing semicolon: a relative path
            // to an INI file, the page name and the control name. Only the page name changes
            // between factories, so a copied factory must have it updated.
            C.Text = "..\\VBS\\FM000071.INI;Auftrge;C2001;";
            // x and y are 2 on every control in this class, and cx and cy are -2 on all controls
            // except the Office grid, which uses a fixed cx of 200.
            C.x = 2;
            C.y = 2;
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            // TableName, CurrentKey and KeyFilterLen are set together. Here they are
            // BELEGVERZEICHNIS, 9 and 10, the same triple as Lieferscheine, Materialscheine and
            // Reserve, while Rechnungen keeps the table but uses 13 and 8.
            C.TableName = "BELEGVERZEICHNIS";
            C.CurrentKey = 9;
            C.KeyFilterLen = 10;
            C.InvertOrder = false;
            // Every grid in this class hooks the single OnDesignGridLayout method, so a change
            // there affects all pages at once. The handlers below are specific to this page and
            // control.
            C.OnDesign += new __OnGridDesignHandler__(this.OnDesignGridLayout);
            C.OnCalcUserColumn += new __OnCalcUserColumnHandler__(this.CalcUserCol_Auftrge_C2001);
            C.OnInsert += new __OnInsertHandler__(this.OnInsert_Auftrge_C2001);
            C.OnDelete += new __OnDeleteHandler__(this.OnDelete_Auftrge_C2001);
            C.OnPrint += new __OnPrintHandler__(this.OnPrint_Auftrge_C2001);
            C.OnGetSource += new __OnGetSourceHandler__(this.Source_Auftrge_C2001);
            // OnClick is bound through the __OnDblClickHandler__ delegate type, so the target
            // method must fit that delegate's signature.
            C.OnClick += new __OnDblClickHandler__(this.OnClick_Auftrge_C2001);
            C.OnSetFocus += new __OnSetFocusHandler__(this.OnSetFocus_Auftrge_C2001);
            C.OnKillFocus += new __OnKillFocusHandler__(this.OnKillFocus_Auftrge_C2001);
            C.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Auftrge_C2001);
            C.OnProperties += new __OnPropertiesHandler__(this.OnProperties_Auftrge_C2001);
            // OnAfterInit runs last, after all properties and subscriptions are in place. Anything
            // set or attached after this call is not yet present while it runs.
            C.OnAfterInit();
            return C;
        }

        /// <summary>
        /// Every subform builder follows the same order: create the named subform, ask the hook
        /// about control 2001, build and add the control, then notify the after hook.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Lieferscheine() {
            ICraftsSubForm S = FORM.Create_SubForm("Lieferscheine");
            // When OnBeforeCreateSubFormControl returns false, the factory is never called and the
            // subform comes back without a grid, so callers cannot assume the control exists.
            if (OnBeforeCreateSubFormControl(S, 2001)) {
                IVbsSubFormGrid C = Create_Lieferscheine_IVbsSubFormGrid_2001();
                S.AddControl(C);
                // The after hook gets the control only after AddControl has run, so it sees the
                // grid already attached to S.
                OnAfterCreateSubFormControl(S, 2001, C);
            }
            // S is returned whether or not a control was added to it.
            return S;
        }

        /// <summary>
        /// The Lieferscheine grid factory has the same settings as the Auftrge grid; only the page
        /// name in Text and the bound handler methods differ.
        /// </summary>
        private IVbsSubFormGrid Create_Lieferscheine_IVbsSubFormGrid_2001() {
            IVbsSubFormGrid C = FORM.Create_IVbsSubFormGrid("C2001");
            C.Text = "..\\VBS\\FM000071.INI;Lieferscheine;C2001;";
            C.x = 2;
            C.y = 2;
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.TableName = "BELEGVERZEICHNIS";
            C.CurrentKey = 9;
            C.KeyFilterLen = 10;
            C.InvertOrder = false;
            C.OnDesign += new __OnGridDesignHandler__(this.OnDesignGridLayout);
            C.OnCalcUserColumn += new __OnCalcUserColumnHandler__(this.CalcUserCol_Lieferscheine_C2001);
            C.OnInsert += new __OnInsertHandler__(this.OnInsert_Lieferscheine_C2001);
            C.OnDelete += new __OnDeleteHandler__(this.OnDelete_Lieferscheine_C2001);
            C.OnPrint += new __OnPrintHandler__(this.OnPrint_Lieferscheine_C2001);
            C.OnGetSource += new __OnGetSourceHandler__(this.Source_Lieferscheine_C2001);
            C.OnClick += new __OnDblClickHandler__(this.OnClick_Lieferscheine_C2001);
            C.OnSetFocus += new __OnSetFocusHandler__(this.OnSetFocus_Lieferscheine_C2001);
            C.OnKillFocus += new __OnKillFocusHandler__(this.OnKillFocus_Lieferscheine_C2001);
            C.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Lieferscheine_C2001);
            C.OnProperties += new __OnPropertiesHandler__(this.OnProperties_Lieferscheine_C2001);
            C.OnAfterInit();
            return C;
        }

        /// <summary>
        /// The Rechnungen builder uses the same single-grid sequence as the other pages, gated on
        /// hook id 2001.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Rechnungen() {
            ICraftsSubForm S = FORM.Create_SubForm("Rechnungen");
            if (OnBeforeCreateSubFormControl(S, 2001)) {
                IVbsSubFormGrid C = Create_Rechnungen_IVbsSubFormGrid_2001();
                S.AddControl(C);
                OnAfterCreateSubFormControl(S, 2001, C);
            }
            return S;
        }

        private IVbsSubFormGrid Create_Rechnungen_IVbsSubFormGrid_2001() {
            IVbsSubFormGrid C = FORM.Create_IVbsSubFormGrid("C2001");
            C.Text = "..\\VBS\\FM000071.INI;Rechnungen;C2001;";
            C.x = 2;
            C.y = 2;
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.TableName = "BELEGVERZEICHNIS";
            // Rechnungen is the one BELEGVERZEICHNIS page with key 13 and filter length 8; the
            // other BELEGVERZEICHNIS pages use key 9 and length 10.
            C.CurrentKey = 13;
            C.KeyFilterLen = 8;
            C.InvertOrder = false;
            C.OnDesign += new __OnGridDesignHandler__(this.OnDesignGridLayout);
            C.OnCalcUserColumn += new __OnCalcUserColumnHandler__(this.CalcUserCol_Rechnungen_C2001);
            C.OnInsert += new __OnInsertHandler__(this.OnInsert_Rechnungen_C2001);
            C.OnDelete += new __OnDeleteHandler__(this.OnDelete_Rechnungen_C2001);
            C.OnPrint += new __OnPrintHandler__(this.OnPrint_Rechnungen_C2001);
            C.OnGetSource += new __OnGetSourceHandler__(this.Source_Rechnungen_C2001);
            C.OnClick += new __OnDblClickHandler__(this.OnClick_Rechnungen_C2001);
            C.OnSetFocus += new __OnSetFocusHandler__(this.OnSetFocus_Rechnungen_C2001);
            C.OnKillFocus += new __OnKillFocusHandler__(this.OnKillFocus_Rechnungen_C2001);
            C.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Rechnungen_C2001);
            C.OnProperties += new __OnPropertiesHandler__(this.OnProperties_Rechnungen_C2001);
            C.OnAfterInit();
            return C;
        }

        /// <summary>
        /// Office is the only builder here with two controls. Grid 2001 and web view 2002 are each
        /// gated by their own hook call, so the returned S may hold both, either one or neither.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Office() {
            ICraftsSubForm S = FORM.Create_SubForm("Office");
            if (OnBeforeCreateSubFormControl(S, 2001)) {
                IVbsSubFormGrid C = Create_Office_IVbsSubFormGrid_2001();
                S.AddControl(C);
                OnAfterCreateSubFormControl(S, 2001, C);
            }
            // The second hook call runs after the grid block finishes, so the after hook for 2001
            // fires before the before hook for 2002.
            if (OnBeforeCreateSubFormControl(S, 2002)) {
                IVbsWebViewControl C_1 = Create_Office_IVbsWebViewControl_2002();
                S.AddControl(C_1);
                OnAfterCreateSubFormControl(S, 2002, C_1);
            }
            return S;
        }

        private IVbsSubFormGrid Create_Office_IVbsSubFormGrid_2001() {
            IVbsSubFormGrid C = FORM.Create_IVbsSubFormGrid("C2001");
            C.Text = "..\\VBS\\FM000071.INI;Office;C2001;";
            C.x = 2;
            C.y = 2;
            // This is the only control with a fixed cx of 200; the web view created for the same
            // subform keeps cx at -2.
            C.cx = 200;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            // This grid binds DOKUMENTENVERWEISE with key 7 and filter length 8.
            C.TableName = "DOKUMENTENVERWEISE";
            C.CurrentKey = 7;
            C.KeyFilterLen = 8;
            C.InvertOrder = false;
            C.OnDesign += new __OnGridDesignHandler__(this.OnDesignGridLayout);
            C.OnCalcUserColumn += new __OnCalcUserColumnHandler__(this.CalcUserCol_Office_C2001);
            C.OnInsert += new __OnInsertHandler__(this.OnInsert_Office_C2001);
            C.OnDelete += new __OnDeleteHandler__(this.OnDelete_Office_C2001);
            // No OnPrint handler is attached here, unlike the BELEGVERZEICHNIS and BESTELLKOPF
            // grids.
            C.OnGetSource += new __OnGetSourceHandler__(this.Source_Office_C2001);
            C.OnClick += new __OnDblClickHandler__(this.OnClick_Office_C2001);
            C.OnSetFocus += new __OnSetFocusHandler__(this.OnSetFocus_Office_C2001);
            C.OnKillFocus += new __OnKillFocusHandler__(this.OnKillFocus_Office_C2001);
            C.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Office_C2001);
            // OnChange is subscribed only on this grid among all the factories in this class.
            C.OnChange += new __OnChangeHandler__(this.OnChange_Office_C2001);
            C.OnProperties += new __OnPropertiesHandler__(this.OnProperties_Office_C2001);
            C.OnAfterInit();
            return C;
        }

        /// <summary>
        /// The web view factory sets an empty Text, attaches only Source_Office_C2002 and, unlike
        /// every grid factory, does not call OnAfterInit.
        /// </summary>
        private IVbsWebViewControl Create_Office_IVbsWebViewControl_2002() {
            IVbsWebViewControl C = FORM.Create_IVbsWebViewControl("C2002");
            C.Text = "";
            C.x = 2;
            C.y = 2;
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.OnGetSource += new __OnGetSourceHandler__(this.Source_Office_C2002);
            return C;
        }

        /// <summary>
        /// The bestellt builder uses the same single-grid sequence, gated on hook id 2001.
        /// </summary>
        private ICraftsSubForm CreateSubForm_bestellt() {
            ICraftsSubForm S = FORM.Create_SubForm("bestellt");
            if (OnBeforeCreateSubFormControl(S, 2001)) {
                IVbsSubFormGrid C = Create_bestellt_IVbsSubFormGrid_2001();
                S.AddControl(C);
                OnAfterCreateSubFormControl(S, 2001, C);
            }
            return S;
        }

        private IVbsSubFormGrid Create_bestellt_IVbsSubFormGrid_2001() {
            IVbsSubFormGrid C = FORM.Create_IVbsSubFormGrid("C2001");
            C.Text = "..\\VBS\\FM000071.INI;bestellt;C2001;";
            C.x = 2;
            C.y = 2;
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            // This grid binds BESTELLKOPF with key 1 and filter length 8. Its handler set
            // otherwise matches the BELEGVERZEICHNIS grids, print included.
            C.TableName = "BESTELLKOPF";
            C.CurrentKey = 1;
            C.KeyFilterLen = 8;
            C.InvertOrder = false;
            C.OnDesign += new __OnGridDesignHandler__(this.OnDesignGridLayout);
            C.OnCalcUserColumn += new __OnCalcUserColumnHandler__(this.CalcUserCol_bestellt_C2001);
            C.OnInsert += new __OnInsertHandler__(this.OnInsert_bestellt_C2001);
            C.OnDelete += new __OnDeleteHandler__(this.OnDelete_bestellt_C2001);
            C.OnPrint += new __OnPrintHandler__(this.OnPrint_bestellt_C2001);
            C.OnGetSource += new __OnGetSourceHandler__(this.Source_bestellt_C2001);
            C.OnClick += new __OnDblClickHandler__(this.OnClick_bestellt_C2001);
            C.OnSetFocus += new __OnSetFocusHandler__(this.OnSetFocus_bestellt_C2001);
            C.OnKillFocus += new __OnKillFocusHandler__(this.OnKillFocus_bestellt_C2001);
            C.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_bestellt_C2001);
            C.OnProperties += new __OnPropertiesHandler__(this.OnProperties_bestellt_C2001);
            C.OnAfterInit();
            return C;
        }

        /// <summary>
        /// The Materialscheine builder uses the same single-grid sequence as the other pages.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Materialscheine() {
            ICraftsSubForm S = FORM.Create_SubForm("Materialscheine");
            if (OnBeforeCreateSubFormControl(S, 2001)) {
                IVbsSubFormGrid C = Create_Materialscheine_IVbsSubFormGrid_2001();
                S.AddControl(C);
                OnAfterCreateSubFormControl(S, 2001, C);
            }
            return S;
        }

        /// <summary>
        /// The Materialscheine grid uses the BELEGVERZEICHNIS settings with key 9 and length 10;
        /// only the page name in Text and the handler methods differ.
        /// </summary>
        private IVbsSubFormGrid Create_Materialscheine_IVbsSubFormGrid_2001() {
            IVbsSubFormGrid C = FORM.Create_IVbsSubFormGrid("C2001");
            C.Text = "..\\VBS\\FM000071.INI;Materialscheine;C2001;";
            C.x = 2;
            C.y = 2;
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.TableName = "BELEGVERZEICHNIS";
            C.CurrentKey = 9;
            C.KeyFilterLen = 10;
            C.InvertOrder = false;
            C.OnDesign += new __OnGridDesignHandler__(this.OnDesignGridLayout);
            C.OnCalcUserColumn += new __OnCalcUserColumnHandler__(this.CalcUserCol_Materialscheine_C2001);
            C.OnInsert += new __OnInsertHandler__(this.OnInsert_Materialscheine_C2001);
            C.OnDelete += new __OnDeleteHandler__(this.OnDelete_Materialscheine_C2001);
            C.OnPrint += new __OnPrintHandler__(this.OnPrint_Materialscheine_C2001);
            C.OnGetSource += new __OnGetSourceHandler__(this.Source_Materialscheine_C2001);
            C.OnClick += new __OnDblClickHandler__(this.OnClick_Materialscheine_C2001);
            C.OnSetFocus += new __OnSetFocusHandler__(this.OnSetFocus_Materialscheine_C2001);
            C.OnKillFocus += new __OnKillFocusHandler__(this.OnKillFocus_Materialscheine_C2001);
            C.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Materialscheine_C2001);
            C.OnProperties += new __OnPropertiesHandler__(this.OnProperties_Materialscheine_C2001);
            C.OnAfterInit();
            return C;
        }

        /// <summary>
        /// The Reserve builder uses the same single-grid sequence as the other pages.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Reserve() {
            ICraftsSubForm S = FORM.Create_SubForm("Reserve");
            if (OnBeforeCreateSubFormControl(S, 2001)) {
                IVbsSubFormGrid C = Create_Reserve_IVbsSubFormGrid_2001();
                S.AddControl(C);
                OnAfterCreateSubFormControl(S, 2001, C);
            }
            return S;
        }

        /// <summary>
        /// The Reserve grid repeats the BELEGVERZEICHNIS, key 9, length 10 settings and binds its
        /// own Reserve-named handlers.
        /// </summary>
        private IVbsSubFormGrid Create_Reserve_IVbsSubFormGrid_2001() {
            IVbsSubFormGrid C = FORM.Create_IVbsSubFormGrid("C2001");
            C.Text = "..\\VBS\\FM000071.INI;Reserve;C2001;";
            C.x = 2;
            C.y = 2;
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            C.TableName = "BELEGVERZEICHNIS";
            C.CurrentKey = 9;
            C.KeyFilterLen = 10;
            C.InvertOrder = false;
            C.OnDesign += new __OnGridDesignHandler__(this.OnDesignGridLayout);
            C.OnCalcUserColumn += new __OnCalcUserColumnHandler__(this.CalcUserCol_Reserve_C2001);
            C.OnInsert += new __OnInsertHandler__(this.OnInsert_Reserve_C2001);
            C.OnDelete += new __OnDeleteHandler__(this.OnDelete_Reserve_C2001);
            C.OnPrint += new __OnPrintHandler__(this.OnPrint_Reserve_C2001);
            C.OnGetSource += new __OnGetSourceHandler__(this.Source_Reserve_C2001);
            C.OnClick += new __OnDblClickHandler__(this.OnClick_Reserve_C2001);
            C.OnSetFocus += new __OnSetFocusHandler__(this.OnSetFocus_Reserve_C2001);
            C.OnKillFocus += new __OnKillFocusHandler__(this.OnKillFocus_Reserve_C2001);
            C.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Reserve_C2001);
            C.OnProperties += new __OnPropertiesHandler__(this.OnProperties_Reserve_C2001);
            C.OnAfterInit();
            return C;
        }

        /// <summary>
        /// The Lager builder uses the same single-grid sequence, gated on hook id 2001.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Lager() {
            ICraftsSubForm S = FORM.Create_SubForm("Lager");
            if (OnBeforeCreateSubFormControl(S, 2001)) {
                IVbsSubFormGrid C = Create_Lager_IVbsSubFormGrid_2001();
                S.AddControl(C);
                OnAfterCreateSubFormControl(S, 2001, C);
            }
            return S;
        }

        private IVbsSubFormGrid Create_Lager_IVbsSubFormGrid_2001() {
            IVbsSubFormGrid C = FORM.Create_IVbsSubFormGrid("C2001");
            C.Text = "..\\VBS\\FM000071.INI;Lager;C2001;";
            C.x = 2;
            C.y = 2;
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            // This grid binds LAGERBEWEGUNGEN with key 2 and filter length 8.
            C.TableName = "LAGERBEWEGUNGEN";
            C.CurrentKey = 2;
            C.KeyFilterLen = 8;
            C.InvertOrder = false;
            // Only design, user-column, insert, delete, source, validate and properties are wired
            // here. This class attaches nothing for print, click, set-focus or kill-focus on this
            // grid.
            C.OnDesign += new __OnGridDesignHandler__(this.OnDesignGridLayout);
            C.OnCalcUserColumn += new __OnCalcUserColumnHandler__(this.CalcUserCol_Lager_C2001);
            C.OnInsert += new __OnInsertHandler__(this.OnInsert_Lager_C2001);
            C.OnDelete += new __OnDeleteHandler__(this.OnDelete_Lager_C2001);
            C.OnGetSource += new __OnGetSourceHandler__(this.Source_Lager_C2001);
            C.OnValidate2 += new __OnValidate2Handler__(this.OnValidate_Lager_C2001);
            C.OnProperties += new __OnPropertiesHandler__(this.OnProperties_Lager_C2001);
            C.OnAfterInit();
            return C;
        }

        /// <summary>
        /// The Page1017 builder uses the same single-grid sequence as the other pages.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1017() {
            ICraftsSubForm S = FORM.Create_SubForm("Page1017");
            if (OnBeforeCreateSubFormControl(S, 2001)) {
                IVbsSubFormGrid C = Create_Page1017_IVbsSubFormGrid_2001();
                S.AddControl(C);
                OnAfterCreateSubFormControl(S, 2001, C);
            }
            return S;
        }

        private IVbsSubFormGrid Create_Page1017_IVbsSubFormGrid_2001() {
            IVbsSubFormGrid C = FORM.Create_IVbsSubFormGrid("C2001");
            C.Text = "..\\VBS\\FM000071.INI;Page1017;C2001;";
            C.x = 2;
            C.y = 2;
            C.cx = -2;
            C.cy = -2;
            C.Visible = true;
            C.Enabled = true;
            C.TabStop = true;
            // This grid binds WARTUNGSAUFTRAEGE with key 6 and filter length 8.
            C.TableName = "WARTUNGSAUFTRAEGE";
            C.CurrentKey = 6;
            C.KeyFilterLen = 8;
            C.InvertOrder = false;
            C.OnDesign += new __OnGridDesignHandler__(this.OnDesignGridLayout);
            C.OnCalcUserColumn += new __OnCalcUserColumnHandler__(this.CalcUserCol_Page1017_C2001);
            // This is the only grid in the class with an OnRecordFilter handler. Like every
            // subscription, it is attached before OnAfterInit.
            C.OnRecordFilter += new __OnRecordFilterHandler__(this.RecFilter_Page1017_C2001);
            C.OnInsert += new __OnInsertHandler__(this.OnInsert_Page1017_C2001);
            C.OnDelete += new __OnDeleteHandler__(this.OnDelete_Page1017_C2001);
            C.OnGetSource += new __OnGetSourceHandler__(this.Source_Page1017_C2001);
            C.OnClick += new __OnDblClickHandler__(this.OnClick_Page1017_C2001);
            // Page1017 attaches no print, focus or validate handler, so OnProperties is the last
            // subscription before OnAfterInit.
            C.OnProperties += new __OnPropertiesHandler__(this.OnProperties_Page1017_C2001);
            C.OnAfterInit();
            return C;
        }
    }
}
