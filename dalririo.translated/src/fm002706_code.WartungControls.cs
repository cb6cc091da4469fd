/*
 * Builds the controls of this form module: a toolbar row of labels, edits and icon buttons, and
 * three subforms (Wartung, Anlagenteile, Messdaten) that hold grids and a small side panel. Each
 * factory method asks FORM to create one control by name, then sets its caption, position, size
 * and flags, subscribes handlers defined elsewhere in the partial class, and returns the control
 * to its caller. The CreateSubForm methods call these factories one child at a time. Each child is
 * gated by OnBeforeCreateSubFormControl and followed by OnAfterCreateSubFormControl. Grids also
 * get a table name and key settings, and they end with OnAfterInit once their handlers are
 * attached.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
    #region fm002706_code

    /// <summary>
    /// Wartung
    /// </summary>
    public partial class fm002706_code : CVbsFormModule, Ifm002706_code
    {
        #region Codeblock - Filter

        #region Interfaceblock - Ifm002706_code - Toolbar

        #region Configblock - Toolbar

        #region private IVbsStatic Create_Toolbar_IVbsStatic_1002()
        /// <summary>
        /// Caption for the Objekt edit C2002. Static labels get only text, geometry and
        /// craftsInputType.Static, with no handlers. All four labels sit at y = 5 with cy = 8,
        /// while the edits beside them use y = 3 and cy = 12.
        /// </summary>
        private IVbsStatic Create_Toolbar_IVbsStatic_1002()
        {
            IVbsStatic pControl;

            pControl = FORM.Create_IVbsStatic("C1002");
            pControl.Text = "Objekt";
            pControl.x = 4;
            pControl.y = 5;
            pControl.cx = 25;
            pControl.cy = 8;
            pControl.InputType = craftsInputType.Static;
            pControl.Enabled = true;
            pControl.Visible = true;
            return pControl;
        }
        #endregion private IVbsStatic Create_Toolbar_IVbsStatic_1002()

        #region private IVbsStatic Create_Toolbar_IVbsStatic_1001()
        /// <summary>
        /// Label for the Kunde field. Its x of 115 puts it ahead of edit C2001 at 135. The four
        /// labels share y, cy and flags and differ only in name, text, x and width.
        /// </summary>
        private IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            IVbsStatic pControl;

            pControl = FORM.Create_IVbsStatic("C1001");
            pControl.Text = "Kunde";
            pControl.x = 115;
            pControl.y = 5;
            pControl.cx = 25;
            pControl.cy = 8;
            pControl.InputType = craftsInputType.Static;
            pControl.Enabled = true;
            pControl.Visible = true;
            return pControl;
        }
        #endregion private IVbsStatic Create_Toolbar_IVbsStatic_1001()

        #region private IVbsStatic Create_Toolbar_IVbsStatic_1004()
        private IVbsStatic Create_Toolbar_IVbsStatic_1004()
        {
            IVbsStatic pControl;

            pControl = FORM.Create_IVbsStatic("C1004");
            pControl.Text = "Standort";
            pControl.x = 260;
            pControl.y = 5;
            pControl.cx = 25;
            pControl.cy = 8;
            pControl.InputType = craftsInputType.Static;
            pControl.Enabled = true;
            pControl.Visible = true;
            return pControl;
        }
        #endregion private IVbsStatic Create_Toolbar_IVbsStatic_1004()

        #region private IVbsStatic Create_Toolbar_IVbsStatic_1003()
        /// <summary>
        /// The only label with cx = 35; the other three use 25.
        /// </summary>
        private IVbsStatic Create_Toolbar_IVbsStatic_1003()
        {
            IVbsStatic pControl;

            pControl = FORM.Create_IVbsStatic("C1003");
            pControl.Text = "Vertrag";
            pControl.x = 408;
            pControl.y = 5;
            pControl.cx = 35;
            pControl.cy = 8;
            pControl.InputType = craftsInputType.Static;
            pControl.Enabled = true;
            pControl.Visible = true;
            return pControl;
        }
        #endregion private IVbsStatic Create_Toolbar_IVbsStatic_1003()

        #region private IVbsEdit Create_Toolbar_IVbsEdit_2002()
        /// <summary>
        /// Creates the Objekt edit. TabStop is false on all four toolbar edits, so tabbing through
        /// the toolbar reaches icon buttons C2006, C2007 and C2008 and skips these fields.
        /// Source_Toolbar_C2002 is its only handler; no validation handler is subscribed, unlike
        /// the Datum edit on the Messdaten tab.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            IVbsEdit pControl;

            pControl = FORM.Create_IVbsEdit("C2002");
            pControl.Text = "Objekt";
            pControl.x = 23;
            pControl.y = 3;
            pControl.cx = 80;
            pControl.cy = 12;
            pControl.TabStop = false;
            // The same BackColor value is set on all four toolbar edits. A change to one needs the
            // same change on the other three to keep them matching.
            pControl.BackColor = 0x00c0c0c0;
            pControl.Enabled = true;
            pControl.Visible = true;

            // Codeblock - Properties
            pControl.OnGetSource += Source_Toolbar_C2002;
            // Codeblock - Properties

            return pControl;
        }
        #endregion private IVbsEdit Create_Toolbar_IVbsEdit_2002()

        #region private IVbsEdit Create_Toolbar_IVbsEdit_2001()
        /// <summary>
        /// Kunde edit: x = 135 plus cx = 100 ends at 235, and its search button C2006 starts at
        /// 236. Widening or moving this edit therefore means moving that button too.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            IVbsEdit pControl;

            pControl = FORM.Create_IVbsEdit("C2001");
            pControl.Text = "Kunde";
            pControl.x = 135;
            pControl.y = 3;
            pControl.cx = 100;
            pControl.cy = 12;
            pControl.TabStop = false;
            pControl.BackColor = 0x00c0c0c0;
            pControl.Enabled = true;
            pControl.Visible = true;

            // Codeblock - Properties
            pControl.OnGetSource += Source_Toolbar_C2001;
            // Codeblock - Properties

            return pControl;
        }
        #endregion private IVbsEdit Create_Toolbar_IVbsEdit_2001()

        #region private IVbsIconButton Create_Toolbar_IVbsIconButton_2006()
        /// <summary>
        /// Text here carries a relative icon file path instead of a caption; the words shown for
        /// the button come from Tooltip.
        /// </summary>
        private IVbsIconButton Create_Toolbar_IVbsIconButton_2006()
        {
            IVbsIconButton pControl;

            pControl = FORM.Create_IVbsIconButton("C2006");
            pControl.Text = @"..\icons\32Kunde.ico";
            pControl.Tooltip = "Kundenadresse suchen";
            pControl.x = 236;
            pControl.y = 3;
            pControl.cx = 12;
            pControl.cy = 12;
            pControl.TabStop = true;
            pControl.Enabled = true;
            pControl.Visible = true;

            // Codeblock - Properties
            pControl.OnClick += OnClick_Toolbar_C2006;
            // Besides OnClick, this button subscribes OnProperties, as C2007 does. Buttons C2005
            // and C2008 subscribe OnClick only.
            pControl.OnProperties += OnProperties_Toolbar_C2006;
            // Codeblock - Properties

            return pControl;
        }
        #endregion private IVbsIconButton Create_Toolbar_IVbsIconButton_2006()

        #region private IVbsEdit Create_Toolbar_IVbsEdit_2004()
        /// <summary>
        /// Standort edit: x = 286 plus cx = 100 ends at 386, and search button C2007 starts at 387.
        /// This is the same one-unit spacing as the Kunde pair.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2004()
        {
            IVbsEdit pControl;

            pControl = FORM.Create_IVbsEdit("C2004");
            pControl.Text = "Standort";
            pControl.x = 286;
            pControl.y = 3;
            pControl.cx = 100;
            pControl.cy = 12;
            pControl.TabStop = false;
            pControl.BackColor = 0x00c0c0c0;
            pControl.Enabled = true;
            pControl.Visible = true;

            // Codeblock - Properties
            pControl.OnGetSource += Source_Toolbar_C2004;
            // Codeblock - Properties

            return pControl;
        }
        #endregion private IVbsEdit Create_Toolbar_IVbsEdit_2004()

        #region private IVbsIconButton Create_Toolbar_IVbsIconButton_2007()
        /// <summary>
        /// Uses the same icon file as C2006, so only the tooltip, position and handlers tell the
        /// two buttons apart.
        /// </summary>
        private IVbsIconButton Create_Toolbar_IVbsIconButton_2007()
        {
            IVbsIconButton pControl;

            pControl = FORM.Create_IVbsIconButton("C2007");
            pControl.Text = @"..\icons\32Kunde.ico";
            pControl.Tooltip = "Standort suchen";
            pControl.x = 387;
            pControl.y = 3;
            pControl.cx = 12;
            pControl.cy = 12;
            pControl.TabStop = true;
            pControl.Enabled = true;
            pControl.Visible = true;

            // Codeblock - Properties
            pControl.OnClick += OnClick_Toolbar_C2007;
            pControl.OnProperties += OnProperties_Toolbar_C2007;
            // Codeblock - Properties

            return pControl;
        }
        #endregion private IVbsIconButton Create_Toolbar_IVbsIconButton_2007()

        #region private IVbsEdit Create_Toolbar_IVbsEdit_2003()
        /// <summary>
        /// The narrowest toolbar edit at cx = 60: 432 + 60 = 492, and button C2005 follows at 493.
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2003()
        {
            IVbsEdit pControl;

            pControl = FORM.Create_IVbsEdit("C2003");
            pControl.Text = "Vertrag";
            pControl.x = 432;
            pControl.y = 3;
            pControl.cx = 60;
            pControl.cy = 12;
            pControl.TabStop = false;
            pControl.BackColor = 0x00c0c0c0;
            pControl.Enabled = true;
            pControl.Visible = true;

            // Codeblock - Properties
            pControl.OnGetSource += Source_Toolbar_C2003;
            // Codeblock - Properties

            return pControl;
        }
        #endregion private IVbsEdit Create_Toolbar_IVbsEdit_2003()

        #region private IVbsIconButton Create_Toolbar_IVbsIconButton_2005()
        /// <summary>
        /// Unlike C2006 and C2007, this button has TabStop false and its own icon. Its single
        /// OnClick handler is subscribed in the Methods block rather than the Properties block.
        /// </summary>
        private IVbsIconButton Create_Toolbar_IVbsIconButton_2005()
        {
            IVbsIconButton pControl;

            pControl = FORM.Create_IVbsIconButton("C2005");
            pControl.Text = @"..\icons\32help.ico";
            pControl.Tooltip = "VVartungsvertrag zuordnen";
            pControl.x = 493;
            pControl.y = 3;
            pControl.cx = 12;
            pControl.cy = 12;
            pControl.TabStop = false;
            pControl.Enabled = true;
            pControl.Visible = true;

            // Codeblock - Methods
            pControl.OnClick += OnClick_Toolbar_C2005;
            // Codeblock - Methods

            return pControl;
        }
        #endregion private IVbsIconButton Create_Toolbar_IVbsIconButton_2005()

        #region private IVbsIconButton Create_Toolbar_IVbsIconButton_2008()
        /// <summary>
        /// The only toolbar control with a negative x. At 14 by 14 it is also larger than the other
        /// icon buttons, which are 12 by 12.
        /// </summary>
        private IVbsIconButton Create_Toolbar_IVbsIconButton_2008()
        {
            IVbsIconButton pControl;

            pControl = FORM.Create_IVbsIconButton("C2008");
            pControl.Text = @"..\icons\32refresh.ico";
            pControl.Tooltip = "Daten aktualisieren";
            pControl.x = -16;
            pControl.y = 3;
            pControl.cx = 14;
            pControl.cy = 14;
            pControl.TabStop = true;
            pControl.Enabled = true;
            pControl.Visible = true;

            // Codeblock - Methods
            pControl.OnClick += OnClick_Toolbar_C2008;
            // Codeblock - Methods

            return pControl;
        }
        #endregion private IVbsIconButton Create_Toolbar_IVbsIconButton_2008()
        #endregion Configblock - Toolbar
        #endregion Interfaceblock - Ifm002706_code - Toolbar

        #region Interfaceblock - Ifm002706_code - Tab

        #region Interfaceblock - Ifm002706_code - Tab - Pos

        #region Configblock - Pos

        #region private ICraftsSubForm CreateSubForm_Wartung()
        /// <summary>
        /// Assembles the Wartung subform from two grids. For each child,
        /// OnBeforeCreateSubFormControl receives the subform and the numeric part of the control
        /// name (2001 for "C2001") and returns whether to build it. On false, the factory is never
        /// called, nothing is added and the matching After call is skipped, so the subform can end
        /// up with fewer children.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Wartung()
        {
            ICraftsSubForm pControl;

            pControl = FORM.Create_SubForm("Wartung");

            // The After hook gets the child only after AddControl, so it always sees a control
            // that already belongs to the subform.
            if (OnBeforeCreateSubFormControl(pControl, 2001))
            {
                IVbsSubFormGrid pChildCntrl;

                pChildCntrl = Create_Wartung_IVbsSubFormGrid_2001();
                pControl.AddControl(pChildCntrl);
                OnAfterCreateSubFormControl(pControl, 2001, pChildCntrl);
            }

            // This gate is independent of the first one: skipping 2001 does not stop 2002 from
            // being created, and the reverse holds too.
            if (OnBeforeCreateSubFormControl(pControl, 2002))
            {
                IVbsSubFormGrid pChildCntrl;

                pChildCntrl = Create_Wartung_IVbsSubFormGrid_2002();
                pControl.AddControl(pChildCntrl);
                OnAfterCreateSubFormControl(pControl, 2002, pChildCntrl);
            }
            return pControl;
        }
        #endregion private ICraftsSubForm CreateSubForm_Wartung()

        #region private IVbsSubFormGrid Create_Wartung_IVbsSubFormGrid_2001()
        /// <summary>
        /// Left-hand grid of the Wartung tab, bound to table WARTUNGSTURNUS. It subscribes
        /// OnRecordFilter, which its neighbour C2002 does not.
        /// </summary>
        private IVbsSubFormGrid Create_Wartung_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid pControl;

            pControl = FORM.Create_IVbsSubFormGrid("C2001");
            // Text is a semicolon-separated string: an INI path, the subform name passed to
            // Create_SubForm, and the control name, with a trailing semicolon. Every grid in this
            // file follows this three-part layout with its own section and name.
            pControl.Text = @"..\VBS\FM002706.INI;Wartung;C2001;";
            pControl.x = 2;
            pControl.y = 2;
            // cx = 200 with x = 2 ends at 202, and C2002 begins at x = 204, leaving two units
            // between the grids. Change these values together with that x.
            pControl.cx = 200;
            pControl.cy = -2;
            pControl.TabStop = true;
            pControl.TableName = "WARTUNGSTURNUS";
            pControl.CurrentKey = 0;
            // KeyFilterLen is 8 here, as on WARTUNGSTODO, WARTUNGSPOSITIONEN and
            // WARTUNGSMESSDATEN. Only WARTUNGSDIMENSIONEN uses 12.
            pControl.KeyFilterLen = 8;
            pControl.InvertOrder = false;
            pControl.Enabled = true;
            pControl.Visible = true;

            // Codeblock - Properties
            pControl.OnDesign += OnDesignGridLayout;
            // Codeblock - Properties

            // Codeblock - Methods
            pControl.OnCalcUserColumn += CalcUserCol_Wartung_C2001;
            // Only this grid and the Messdaten grid subscribe OnRecordFilter; the other three
            // grids have no record filter handler.
            pControl.OnRecordFilter += RecFilter_Wartung_C2001;
            pControl.OnInsert += OnInsert_Wartung_C2001;
            pControl.OnDelete += OnDelete_Wartung_C2001;
            // Codeblock - Methods

            // Codeblock - Events
            pControl.OnGetSource += Source_Wartung_C2001;
            // Every grid, and the Datum edit, validates through OnValidate2. OnAfterInit, called
            // right after this block, comes once all handlers are subscribed. Moving it earlier
            // would run it before the grid has its source, validation and change handlers.
            pControl.OnValidate2 += OnValidate_Wartung_C2001;
            // Codeblock - Events

            pControl.OnAfterInit();
            return pControl;
        }
        #endregion private IVbsSubFormGrid Create_Wartung_IVbsSubFormGrid_2001()

        #region private IVbsSubFormGrid Create_Wartung_IVbsSubFormGrid_2002()
        /// <summary>
        /// Right-hand grid of the Wartung tab, on table WARTUNGSTODO. Compared with C2001 it adds
        /// OnColumnChange and has no OnRecordFilter.
        /// </summary>
        private IVbsSubFormGrid Create_Wartung_IVbsSubFormGrid_2002()
        {
            IVbsSubFormGrid pControl;

            pControl = FORM.Create_IVbsSubFormGrid("C2002");
            pControl.Text = @"..\VBS\FM002706.INI;Wartung;C2002;";
            pControl.x = 204;
            pControl.y = 2;
            // With cx = -2 and cy = -2 the size is given in the same form as the bottom edge of
            // most grids here. It is not a fixed width like C2001's 200.
            pControl.cx = -2;
            pControl.cy = -2;
            pControl.TabStop = true;
            pControl.TableName = "WARTUNGSTODO";
            pControl.CurrentKey = 0;
            pControl.KeyFilterLen = 8;
            pControl.InvertOrder = false;
            pControl.Enabled = true;
            pControl.Visible = true;

            // Codeblock - Properties
            pControl.OnDesign += OnDesignGridLayout;
            // Codeblock - Properties

            // Codeblock - Methods
            pControl.OnCalcUserColumn += CalcUserCol_Wartung_C2002;
            pControl.OnInsert += OnInsert_Wartung_C2002;
            pControl.OnDelete += OnDelete_Wartung_C2002;
            // OnColumnChange is subscribed only by this grid and by Anlagenteile C2001.
            pControl.OnColumnChange += OnColumnChange_Wartung_C2002;
            // Codeblock - Methods

            // Codeblock - Events
            pControl.OnGetSource += Source_Wartung_C2002;
            pControl.OnValidate2 += OnValidate_Wartung_C2002;
            // Codeblock - Events

            pControl.OnAfterInit();
            return pControl;
        }
        #endregion private IVbsSubFormGrid Create_Wartung_IVbsSubFormGrid_2002()
        #endregion Configblock - Pos
        #endregion Interfaceblock - Ifm002706_code - Tab - Pos

        #region Interfaceblock - Ifm002706_code - Tab - Anlagenteile

        #region Configblock - Pos

        #region private ICraftsSubForm CreateSubForm_Anlagenteile()
        /// <summary>
        /// Follows the same gated pattern as Wartung, with grids on WARTUNGSPOSITIONEN and
        /// WARTUNGSDIMENSIONEN. The ids 2001 and 2002 repeat those of the Wartung subform, so a
        /// hook that receives 2001 must use the pControl argument to know which subform is meant.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Anlagenteile()
        {
            ICraftsSubForm pControl;

            pControl = FORM.Create_SubForm("Anlagenteile");

            // As in the other subforms, a false return here leaves out only this grid; the next
            // gate still runs.
            if (OnBeforeCreateSubFormControl(pControl, 2001))
            {
                IVbsSubFormGrid pChildCntrl;

                pChildCntrl = Create_Anlagenteile_IVbsSubFormGrid_2001();
                pControl.AddControl(pChildCntrl);
                OnAfterCreateSubFormControl(pControl, 2001, pChildCntrl);
            }

            if (OnBeforeCreateSubFormControl(pControl, 2002))
            {
                IVbsSubFormGrid pChildCntrl;

                pChildCntrl = Create_Anlagenteile_IVbsSubFormGrid_2002();
                pControl.AddControl(pChildCntrl);
                OnAfterCreateSubFormControl(pControl, 2002, pChildCntrl);
            }
            return pControl;
        }
        #endregion private ICraftsSubForm CreateSubForm_Anlagenteile()

        #region private IVbsSubFormGrid Create_Anlagenteile_IVbsSubFormGrid_2001()
        private IVbsSubFormGrid Create_Anlagenteile_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid pControl;

            pControl = FORM.Create_IVbsSubFormGrid("C2001");
            // The name C2001 is reused for a toolbar edit and for grids in all three subforms. The
            // section name in Text is one of the places where these grids differ.
            pControl.Text = @"..\VBS\FM002706.INI;Anlagenteile;C2001;";
            pControl.x = 2;
            pControl.y = 2;
            // cx = -162 here and x = -160 on C2002 are set together, two units apart, like the gap
            // between the Wartung grids. Change them as a pair.
            pControl.cx = -162;
            pControl.cy = -2;
            pControl.TabStop = true;
            // Bound to WARTUNGSPOSITIONEN; its partner grid C2002 uses WARTUNGSDIMENSIONEN.
            pControl.TableName = "WARTUNGSPOSITIONEN";
            pControl.CurrentKey = 0;
            pControl.KeyFilterLen = 8;
            pControl.InvertOrder = false;
            pControl.Enabled = true;
            pControl.Visible = true;

            // Codeblock - Properties
            pControl.OnDesign += OnDesignGridLayout;
            // Codeblock - Properties

            // Codeblock - Methods
            pControl.OnCalcUserColumn += CalcUserCol_Anlagenteile_C2001;
            pControl.OnInsert += OnInsert_Anlagenteile_C2001;
            pControl.OnDelete += OnDelete_Anlagenteile_C2001;
            pControl.OnColumnChange += OnColumnChange_Anlagenteile_C2001;
            // Codeblock - Methods

            // Codeblock - Events
            pControl.OnGetSource += Source_Anlagenteile_C2001;
            pControl.OnValidate2 += OnValidate_Anlagenteile_C2001;
            // This is the only grid in the file that subscribes OnChange as well as
            // OnColumnChange.
            pControl.OnChange += OnChange_Anlagenteile_C2001;
            // Codeblock - Events

            pControl.OnAfterInit();
            return pControl;
        }
        #endregion private IVbsSubFormGrid Create_Anlagenteile_IVbsSubFormGrid_2001()

        #region private IVbsSubFormGrid Create_Anlagenteile_IVbsSubFormGrid_2002()
        /// <summary>
        /// Right-hand grid of this tab. Its x = -160 is the counterpart of the cx = -162 set on
        /// C2001.
        /// </summary>
        private IVbsSubFormGrid Create_Anlagenteile_IVbsSubFormGrid_2002()
        {
            IVbsSubFormGrid pControl;

            pControl = FORM.Create_IVbsSubFormGrid("C2002");
            pControl.Text = @"..\VBS\FM002706.INI;Anlagenteile;C2002;";
            pControl.x = -160;
            pControl.y = 2;
            pControl.cx = -2;
            pControl.cy = -2;
            pControl.TabStop = true;
            pControl.TableName = "WARTUNGSDIMENSIONEN";
            pControl.CurrentKey = 0;
            // 12 instead of the 8 used by every other grid in this file.
            pControl.KeyFilterLen = 12;
            pControl.InvertOrder = false;
            pControl.Enabled = true;
            pControl.Visible = true;

            // Codeblock - Properties
            pControl.OnDesign += OnDesignGridLayout;
            // Codeblock - Properties

            // Codeblock - Methods
            pControl.OnCalcUserColumn += CalcUserCol_Anlagenteile_C2002;
            pControl.OnInsert += OnInsert_Anlagenteile_C2002;
            pControl.OnDelete += OnDelete_Anlagenteile_C2002;
            // Codeblock - Methods

            // Codeblock - Events
            pControl.OnGetSource += Source_Anlagenteile_C2002;
            // Validation for dimension rows goes through OnValidate_Anlagenteile_C2002. The grid
            // has no OnColumnChange or OnChange, unlike its neighbour.
            pControl.OnValidate2 += OnValidate_Anlagenteile_C2002;
            // Codeblock - Events

            pControl.OnAfterInit();
            return pControl;
        }
        #endregion private IVbsSubFormGrid Create_Anlagenteile_IVbsSubFormGrid_2002()
        #endregion Configblock - Pos
        #endregion Interfaceblock - Ifm002706_code - Tab - Anlagenteile

        #region Interfaceblock - Ifm002706_code - Tab - Messdaten

        #region Configblock - Pos

        #region private ICraftsSubForm CreateSubForm_Messdaten()
        /// <summary>
        /// The Messdaten tab has six gated children, checked in the order 1001, 2001, 2003, 2002,
        /// 2004, 2005. The edit 2003 therefore reaches AddControl before push button 2002: the
        /// order of the if blocks, not the numbers, decides the order the subform receives them.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Messdaten()
        {
            ICraftsSubForm pControl;

            pControl = FORM.Create_SubForm("Messdaten");

            // The group box is added first, ahead of the grid and the panel controls placed inside
            // its area.
            if (OnBeforeCreateSubFormControl(pControl, 1001))
            {
                IVbsGroupbox pChildCntrl;

                pChildCntrl = Create_Messdaten_IVbsGroupbox_1001();
                pControl.AddControl(pChildCntrl);
                OnAfterCreateSubFormControl(pControl, 1001, pChildCntrl);
            }

            if (OnBeforeCreateSubFormControl(pControl, 2001))
            {
                IVbsSubFormGrid pChildCntrl;

                pChildCntrl = Create_Messdaten_IVbsSubFormGrid_2001();
                pControl.AddControl(pChildCntrl);
                OnAfterCreateSubFormControl(pControl, 2001, pChildCntrl);
            }

            if (OnBeforeCreateSubFormControl(pControl, 2003))
            {
                IVbsEdit pChildCntrl;

                pChildCntrl = Create_Messdaten_IVbsEdit_2003();
                pControl.AddControl(pChildCntrl);
                OnAfterCreateSubFormControl(pControl, 2003, pChildCntrl);
            }

            if (OnBeforeCreateSubFormControl(pControl, 2002))
            {
                IVbsPushButton pChildCntrl;

                pChildCntrl = Create_Messdaten_IVbsPushButton_2002();
                pControl.AddControl(pChildCntrl);
                OnAfterCreateSubFormControl(pControl, 2002, pChildCntrl);
            }

            if (OnBeforeCreateSubFormControl(pControl, 2004))
            {
                IVbsPushButton pChildCntrl;

                pChildCntrl = Create_Messdaten_IVbsPushButton_2004();
                pControl.AddControl(pChildCntrl);
                OnAfterCreateSubFormControl(pControl, 2004, pChildCntrl);
            }

            if (OnBeforeCreateSubFormControl(pControl, 2005))
            {
                IVbsCheckbox pChildCntrl;

                pChildCntrl = Create_Messdaten_IVbsCheckbox_2005();
                pControl.AddControl(pChildCntrl);
                OnAfterCreateSubFormControl(pControl, 2005, pChildCntrl);
            }
            return pControl;
        }
        #endregion private ICraftsSubForm CreateSubForm_Messdaten()

        #region private IVbsGroupbox Create_Messdaten_IVbsGroupbox_1001()
        /// <summary>
        /// The group box frames the right-hand panel and has only text and geometry, with no
        /// handlers. Its x = -48 pairs with the grid's cx = -50, and its cy = -18 pairs with the
        /// Errichten button's y = -16.
        /// </summary>
        private IVbsGroupbox Create_Messdaten_IVbsGroupbox_1001()
        {
            IVbsGroupbox pControl;

            pControl = FORM.Create_IVbsGroupbox("C1001");
            pControl.Text = "Messdaten";
            pControl.x = -48;
            pControl.y = 2;
            pControl.cx = -2;
            pControl.cy = -18;
            pControl.Enabled = true;
            pControl.Visible = true;
            return pControl;
        }
        #endregion private IVbsGroupbox Create_Messdaten_IVbsGroupbox_1001()

        #region private IVbsSubFormGrid Create_Messdaten_IVbsSubFormGrid_2001()
        /// <summary>
        /// Grid on WARTUNGSMESSDATEN. Its cx = -50 is set together with the group box at x = -48,
        /// leaving two units between them.
        /// </summary>
        private IVbsSubFormGrid Create_Messdaten_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid pControl;

            pControl = FORM.Create_IVbsSubFormGrid("C2001");
            pControl.Text = @"..\VBS\FM002706.INI;Messdaten;C2001;";
            pControl.x = 2;
            pControl.y = 2;
            pControl.cx = -50;
            pControl.cy = -2;
            pControl.TabStop = true;
            pControl.TableName = "WARTUNGSMESSDATEN";
            pControl.CurrentKey = 0;
            pControl.KeyFilterLen = 8;
            pControl.InvertOrder = false;
            pControl.Enabled = true;
            pControl.Visible = true;

            // Codeblock - Properties
            pControl.OnDesign += OnDesignGridLayout;
            // Codeblock - Properties

            // Codeblock - Methods
            pControl.OnCalcUserColumn += CalcUserCol_Messdaten_C2001;
            // Besides Wartung C2001, this is the only grid with a record filter handler. The
            // Filter checkbox C2005 on the same tab has its own click handler.
            pControl.OnRecordFilter += RecFilter_Messdaten_C2001;
            pControl.OnInsert += OnInsert_Messdaten_C2001;
            pControl.OnDelete += OnDelete_Messdaten_C2001;
            // Codeblock - Methods

            // Codeblock - Events
            pControl.OnGetSource += Source_Messdaten_C2001;
            pControl.OnValidate2 += OnValidate_Messdaten_C2001;
            // Codeblock - Events

            pControl.OnAfterInit();
            return pControl;
        }
        #endregion private IVbsSubFormGrid Create_Messdaten_IVbsSubFormGrid_2001()

        #region private IVbsEdit Create_Messdaten_IVbsEdit_2003()
        /// <summary>
        /// Unlike the toolbar edits, the Datum edit is in the tab order and subscribes OnValidate2,
        /// so input here goes through OnValidate_Messdaten_C2003.
        /// </summary>
        private IVbsEdit Create_Messdaten_IVbsEdit_2003()
        {
            IVbsEdit pControl;

            pControl = FORM.Create_IVbsEdit("C2003");
            pControl.Text = "Datum";
            pControl.x = -44;
            pControl.y = 14;
            // The Datum edit, the Alle button and the Filter checkbox all start at x = -44,
            // forming one column inside the group box.
            pControl.cx = 38;
            pControl.cy = 12;
            pControl.TabStop = true;
            pControl.Enabled = true;
            pControl.Visible = true;

            // Codeblock - Events
            pControl.OnGetSource += Source_Messdaten_C2003;
            pControl.OnValidate2 += OnValidate_Messdaten_C2003;
            // Codeblock - Events

            return pControl;
        }
        #endregion private IVbsEdit Create_Messdaten_IVbsEdit_2003()

        #region private IVbsPushButton Create_Messdaten_IVbsPushButton_2002()
        /// <summary>
        /// The Errichten button is placed with y = -16 and cy = 14. It lines up with the group
        /// box's cy = -18 and spans the box's full x = -48 with cx = 46.
        /// </summary>
        private IVbsPushButton Create_Messdaten_IVbsPushButton_2002()
        {
            IVbsPushButton pControl;

            pControl = FORM.Create_IVbsPushButton("C2002");
            pControl.Text = "Errichten";
            pControl.x = -48;
            pControl.y = -16;
            pControl.cx = 46;
            pControl.cy = 14;
            pControl.TabStop = true;
            pControl.Enabled = true;
            pControl.Visible = true;

            // Codeblock - Methods
            pControl.OnClick += OnClick_Messdaten_C2002;
            // Codeblock - Methods

            return pControl;
        }
        #endregion private IVbsPushButton Create_Messdaten_IVbsPushButton_2002()

        #region private IVbsPushButton Create_Messdaten_IVbsPushButton_2004()
        /// <summary>
        /// Created with Visible = false and TabStop false. Its OnClick handler is still subscribed,
        /// so nothing extra is needed here for the click to reach OnClick_Messdaten_C2004 once
        /// other code shows the button.
        /// </summary>
        private IVbsPushButton Create_Messdaten_IVbsPushButton_2004()
        {
            IVbsPushButton pControl;

            pControl = FORM.Create_IVbsPushButton("C2004");
            pControl.Text = "Alle";
            pControl.x = -44;
            pControl.y = 28;
            pControl.cx = 38;
            pControl.cy = 12;
            pControl.TabStop = false;
            pControl.Enabled = true;
            pControl.Visible = false;

            // Codeblock - Methods
            pControl.OnClick += OnClick_Messdaten_C2004;
            // Codeblock - Methods

            return pControl;
        }
        #endregion private IVbsPushButton Create_Messdaten_IVbsPushButton_2004()

        #region private IVbsCheckbox Create_Messdaten_IVbsCheckbox_2005()
        /// <summary>
        /// The only checkbox on the form. It subscribes OnGetSource for its state and OnClick for
        /// changes, both named for control C2005.
        /// </summary>
        private IVbsCheckbox Create_Messdaten_IVbsCheckbox_2005()
        {
            IVbsCheckbox pControl;

            pControl = FORM.Create_IVbsCheckbox("C2005");
            pControl.Text = "Filter";
            pControl.x = -44;
            pControl.y = 30;
            pControl.cx = 40;
            pControl.cy = 8;
            pControl.TabStop = true;
            pControl.Enabled = true;
            pControl.Visible = true;

            // Codeblock - Events
            pControl.OnGetSource += Source_Messdaten_C2005;
            pControl.OnClick += OnClick_Messdaten_C2005;
            // Codeblock - Events

            return pControl;
        }
        #endregion private IVbsCheckbox Create_Messdaten_IVbsCheckbox_2005()
        #endregion Configblock - Pos
        #endregion Interfaceblock - Ifm002706_code - Tab - Messdaten
        #endregion Interfaceblock - Ifm002706_code - Tab
        #endregion Codeblock - Filter
    }
    #endregion fm002706_code
}
