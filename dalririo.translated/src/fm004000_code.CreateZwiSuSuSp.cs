/*
 * Builds controls for two parts of the form: the ZwiSu area, made of checkboxes and edit fields in
 * a Material row and a Lohn row plus three more checkboxes and a text box, and the SuSp subform,
 * made of labelled group boxes, edits and buttons. Each Create_ method asks FORM for a control
 * named "C" plus its id, then sets its text, position (x, y), size (cx, cy), visibility, enabled
 * state and tab stop. It also attaches that control's event handlers from this partial class. The
 * ZwiSu creators return their control without adding it anywhere. CreateSubForm_SuSp adds each
 * control to the subform, and for each one it lets a before hook veto the control and an after
 * hook see it once it is built.
 */
namespace dalririo.translated
{
    using craftsBase.Interfaces;
    using craftsBase.Modules;
    using craftsMgt;
    using saRecordLib;
    using craftsBase;

    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        #region ZwiSu Form Creator
        /// <summary>
        /// Starts the Material row. The checkbox sits at y=16 with height 8, so its vertical centre
        /// is 16+4=20. That matches the centre of the edits at y=14 with height 12 (14+6=20), which
        /// lines the row up. OnClick and OnGetSource are bound to the C2001-specific handlers.
        /// </summary>
        private IVbsCheckbox Create_ZwiSu_IVbsCheckbox_2001()
        {
            IVbsCheckbox A = FORM.Create_IVbsCheckbox("C2001");
            A.Text = "Material";
            A.x = 8;
            A.y = 16;
            A.cx = 38;
            A.cy = 8;
            A.Visible = true;
            A.Enabled = true;
            A.TabStop = true;
            A.OnGetSource += this.Source_ZwiSu_C2001;
            A.OnClick += this.OnClick_ZwiSu_C2001;
            return A;
        }

        /// <summary>
        /// Has the same settings as C2007, C2004 and C2008: width 48, TabStop false and the same
        /// BackColor value. Tabbing skips these four edits, and they stay visually different from
        /// the tab-stopped Auf columns. OnValidate2 is still wired, so any value that reaches this
        /// field is still checked by its handler.
        /// </summary>
        private IVbsEdit Create_ZwiSu_IVbsEdit_2003()
        {
            IVbsEdit A = FORM.Create_IVbsEdit("C2003");
            A.Text = "EkMat";
            A.x = 50;
            A.y = 14;
            A.cx = 48;
            A.cy = 12;
            A.Visible = true;
            A.Enabled = true;
            A.TabStop = false;
            A.BackColor = 12632256;
            A.OnGetSource += this.Source_ZwiSu_C2003;
            A.OnValidate2 += this.OnValidate_ZwiSu_C2003;
            return A;
        }

        /// <summary>
        /// Sits in the narrow middle column. The left edge 108 leaves a 10-unit gap after C2003,
        /// which ends at 50+48=98. TextLimit caps input at 8 characters. It keeps the default back
        /// colour and TabStop true, so it is the field in this row that the keyboard reaches.
        /// </summary>
        private IVbsEdit Create_ZwiSu_IVbsEdit_2005()
        {
            IVbsEdit A = FORM.Create_IVbsEdit("C2005");
            A.Text = "AufMat";
            A.x = 108;
            A.y = 14;
            A.cx = 30;
            A.cy = 12;
            A.Visible = true;
            A.Enabled = true;
            A.TabStop = true;
            A.TextLimit = 8;
            A.OnGetSource += this.Source_ZwiSu_C2005;
            A.OnValidate2 += this.OnValidate_ZwiSu_C2005;
            return A;
        }

        /// <summary>
        /// Right-hand column of the Material row. C2005 ends at 108+30=138, so x=152 leaves a
        /// 14-unit gap. Apart from its position, text and handlers, it is set up exactly like
        /// C2003.
        /// </summary>
        private IVbsEdit Create_ZwiSu_IVbsEdit_2007()
        {
            IVbsEdit A = FORM.Create_IVbsEdit("C2007");
            A.Text = "VkMat";
            A.x = 152;
            A.y = 14;
            A.cx = 48;
            A.cy = 12;
            A.Visible = true;
            A.Enabled = true;
            A.TabStop = false;
            A.BackColor = 12632256;
            A.OnGetSource += this.Source_ZwiSu_C2007;
            A.OnValidate2 += this.OnValidate_ZwiSu_C2007;
            return A;
        }

        /// <summary>
        /// Starts the Lohn row, 14 units below the Material row. The checkbox moves from y=16 to
        /// y=30 and the edits from y=14 to y=28, so the centres stay lined up at 34. Its x, size
        /// and flags match C2001.
        /// </summary>
        private IVbsCheckbox Create_ZwiSu_IVbsCheckbox_2002()
        {
            IVbsCheckbox A = FORM.Create_IVbsCheckbox("C2002");
            A.Text = "Lohn";
            A.x = 8;
            A.y = 30;
            A.cx = 38;
            A.cy = 8;
            A.Visible = true;
            A.Enabled = true;
            A.TabStop = true;
            A.OnGetSource += this.Source_ZwiSu_C2002;
            A.OnClick += this.OnClick_ZwiSu_C2002;
            return A;
        }

        /// <summary>
        /// Lohn counterpart of C2003. It keeps the same column x=50, width 48, TabStop false and
        /// back colour, and it binds the C2004 source and validate handlers.
        /// </summary>
        private IVbsEdit Create_ZwiSu_IVbsEdit_2004()
        {
            IVbsEdit A = FORM.Create_IVbsEdit("C2004");
            A.Text = "EkLohn";
            A.x = 50;
            A.y = 28;
            A.cx = 48;
            A.cy = 12;
            A.Visible = true;
            A.Enabled = true;
            A.TabStop = false;
            A.BackColor = 12632256;
            A.OnGetSource += this.Source_ZwiSu_C2004;
            A.OnValidate2 += this.OnValidate_ZwiSu_C2004;
            return A;
        }

        /// <summary>
        /// Lohn counterpart of C2005. It has the same narrow 30-unit column at x=108 and the same
        /// 8-character TextLimit. It is the tab-stopped edit of the Lohn row.
        /// </summary>
        private IVbsEdit Create_ZwiSu_IVbsEdit_2006()
        {
            IVbsEdit A = FORM.Create_IVbsEdit("C2006");
            A.Text = "AufLohn";
            A.x = 108;
            A.y = 28;
            A.cx = 30;
            A.cy = 12;
            A.Visible = true;
            A.Enabled = true;
            A.TabStop = true;
            A.TextLimit = 8;
            A.OnGetSource += this.Source_ZwiSu_C2006;
            A.OnValidate2 += this.OnValidate_ZwiSu_C2006;
            return A;
        }

        /// <summary>
        /// Lohn counterpart of C2007 at x=152. Tabbing skips it and it shares the back colour of
        /// the other EK and VK edits.
        /// </summary>
        private IVbsEdit Create_ZwiSu_IVbsEdit_2008()
        {
            IVbsEdit A = FORM.Create_IVbsEdit("C2008");
            A.Text = "VkLohn";
            A.x = 152;
            A.y = 28;
            A.cx = 48;
            A.cy = 12;
            A.Visible = true;
            A.Enabled = true;
            A.TabStop = false;
            A.BackColor = 12632256;
            A.OnGetSource += this.Source_ZwiSu_C2008;
            A.OnValidate2 += this.OnValidate_ZwiSu_C2008;
            return A;
        }

        /// <summary>
        /// C2011, C2009 and C2010 share x=8 and a 90×8 size, and their y values are -36, -26 and
        /// -16. These are 10 units apart, so in ascending y they stack as C2011, C2009, C2010, even
        /// though C2011 has the highest id. If their order or spacing changes, all three values
        /// must be shifted together.
        /// </summary>
        private IVbsCheckbox Create_ZwiSu_IVbsCheckbox_2011()
        {
            IVbsCheckbox A = FORM.Create_IVbsCheckbox("C2011");
            A.Text = "DB neutral";
            A.x = 8;
            A.y = -36;
            A.cx = 90;
            A.cy = 8;
            A.Visible = true;
            A.Enabled = true;
            A.TabStop = true;
            A.OnGetSource += this.Source_ZwiSu_C2011;
            A.OnClick += this.OnClick_ZwiSu_C2011;
            return A;
        }

        /// <summary>
        /// The middle checkbox of the stack at y=-26. It uses its own source and click handlers,
        /// like the other two checkboxes.
        /// </summary>
        private IVbsCheckbox Create_ZwiSu_IVbsCheckbox_2009()
        {
            IVbsCheckbox A = FORM.Create_IVbsCheckbox("C2009");
            A.Text = "Ab Beginn des Abschnitts";
            A.x = 8;
            A.y = -26;
            A.cx = 90;
            A.cy = 8;
            A.Visible = true;
            A.Enabled = true;
            A.TabStop = true;
            A.OnGetSource += this.Source_ZwiSu_C2009;
            A.OnClick += this.OnClick_ZwiSu_C2009;
            return A;
        }

        /// <summary>
        /// The last checkbox of the stack at y=-16. It keeps the 10-unit step from C2009.
        /// </summary>
        private IVbsCheckbox Create_ZwiSu_IVbsCheckbox_2010()
        {
            IVbsCheckbox A = FORM.Create_IVbsCheckbox("C2010");
            A.Text = "Wie letzte Zwischensumme";
            A.x = 8;
            A.y = -16;
            A.cx = 90;
            A.cy = 8;
            A.Visible = true;
            A.Enabled = true;
            A.TabStop = true;
            A.OnGetSource += this.Source_ZwiSu_C2010;
            A.OnClick += this.OnClick_ZwiSu_C2010;
            return A;
        }

        /// <summary>
        /// The only ZwiSu control with neither a click nor a validate handler. Besides OnGetSource,
        /// it reacts only to gaining and losing focus. It is placed at x=104, y=46, below the Lohn
        /// row at y=28. cx and cy are set to -2 rather than to a positive size like every other
        /// control here.
        /// </summary>
        private IVbsTextBox Create_ZwiSu_IVbsTextBox_2012()
        {
            IVbsTextBox A = FORM.Create_IVbsTextBox("C2012");
            A.Text = "Textbox";
            A.x = 104;
            A.y = 46;
            A.cx = -2;
            A.cy = -2;
            A.Visible = true;
            A.Enabled = true;
            A.TabStop = true;
            A.OnGetSource += this.Source_ZwiSu_C2012;
            A.OnSetFocus += this.OnSetFocus_ZwiSu_C2012;
            A.OnKillFocus += this.OnKillFocus_ZwiSu_C2012;
            return A;
        }

        #endregion
        #region SuSp Form Creator
        /// <summary>
        /// Creates the SuSp subform and fills it in a fixed order: group boxes 1001 to 1012, then
        /// edits 2001 and 2002, icon button 2015, combobox 2003, edits 2004 to 2012, text box 2013,
        /// checkbox 2014, and finally push button 2016. Every block follows the same protocol. If
        /// OnBeforeCreateSubFormControl returns false, that control is never built or added.
        /// Otherwise the control is built, added with AddControl, and only then passed to
        /// OnAfterCreateSubFormControl, so the after hook sees a control already attached to IFORM.
        /// </summary>
        private ICraftsSubForm CreateSubForm_SuSp()
        {
            ICraftsSubForm IFORM = FORM.Create_SubForm("SuSp");
            // The id passed to both hooks must match the numeric suffix of the creator called in
            // the block. A hook that switches on the id would otherwise act on the wrong control.
            if(OnBeforeCreateSubFormControl(IFORM, 1001))
            {
                IVbsGroupbox H;
                H = Create_SuSp_IVbsGroupbox_1001();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 1001, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 1002))
            {
                IVbsGroupbox H;
                H = Create_SuSp_IVbsGroupbox_1002();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 1002, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 1003))
            {
                IVbsGroupbox H;
                H = Create_SuSp_IVbsGroupbox_1003();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 1003, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 1004))
            {
                IVbsGroupbox H;
                H = Create_SuSp_IVbsGroupbox_1004();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 1004, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 1005))
            {
                IVbsGroupbox H;
                H = Create_SuSp_IVbsGroupbox_1005();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 1005, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 1006))
            {
                IVbsGroupbox H;
                H = Create_SuSp_IVbsGroupbox_1006();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 1006, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 1007))
            {
                IVbsGroupbox H;
                H = Create_SuSp_IVbsGroupbox_1007();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 1007, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 1008))
            {
                IVbsGroupbox H;
                H = Create_SuSp_IVbsGroupbox_1008();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 1008, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 1009))
            {
                IVbsGroupbox H;
                H = Create_SuSp_IVbsGroupbox_1009();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 1009, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 1010))
            {
                IVbsGroupbox H;
                H = Create_SuSp_IVbsGroupbox_1010();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 1010, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 1011))
            {
                IVbsGroupbox H;
                H = Create_SuSp_IVbsGroupbox_1011();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 1011, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 1012))
            {
                IVbsGroupbox H;
                H = Create_SuSp_IVbsGroupbox_1012();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 1012, H);
            }
            // The edit controls follow the twelve group boxes. Group boxes are therefore always
            // added before any input control they frame, regardless of what the hooks decide.
            if(OnBeforeCreateSubFormControl(IFORM, 2001))
            {
                IVbsEdit H;
                H = Create_SuSp_IVbsEdit_2001();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 2001, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 2002))
            {
                IVbsEdit H;
                H = Create_SuSp_IVbsEdit_2002();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 2002, H);
            }
            // The icon button 2015 is placed out of numeric order. It is added after edit 2002 and
            // before combobox 2003, so keep this position when new blocks are inserted.
            if(OnBeforeCreateSubFormControl(IFORM, 2015))
            {
                IVbsIconButton H;
                H = Create_SuSp_IVbsIconButton_2015();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 2015, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 2003))
            {
                // The combobox is the only control in this list declared as IVbsCombobox. Its
                // block is otherwise the same as the edit blocks around it.
                IVbsCombobox H;
                H = Create_SuSp_IVbsCombobox_2003();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 2003, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 2004))
            {
                IVbsEdit H;
                H = Create_SuSp_IVbsEdit_2004();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 2004, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 2005))
            {
                IVbsEdit H;
                H = Create_SuSp_IVbsEdit_2005();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 2005, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 2006))
            {
                IVbsEdit H;
                H = Create_SuSp_IVbsEdit_2006();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 2006, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 2007))
            {
                IVbsEdit H;
                H = Create_SuSp_IVbsEdit_2007();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 2007, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 2008))
            {
                IVbsEdit H;
                H = Create_SuSp_IVbsEdit_2008();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 2008, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 2009))
            {
                IVbsEdit H;
                H = Create_SuSp_IVbsEdit_2009();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 2009, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 2010))
            {
                IVbsEdit H;
                H = Create_SuSp_IVbsEdit_2010();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 2010, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 2011))
            {
                IVbsEdit H;
                H = Create_SuSp_IVbsEdit_2011();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 2011, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 2012))
            {
                IVbsEdit H;
                H = Create_SuSp_IVbsEdit_2012();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 2012, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 2013))
            {
                // The text box and checkbox come after edits 2004 to 2012. Each uses its own typed
                // local, so the after hook receives the concrete control type.
                IVbsTextBox H;
                H = Create_SuSp_IVbsTextBox_2013();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 2013, H);
            }
            if(OnBeforeCreateSubFormControl(IFORM, 2014))
            {
                IVbsCheckbox H;
                H = Create_SuSp_IVbsCheckbox_2014();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 2014, H);
            }
            // Push button 2016 is the last control added, after every other SuSp control that the
            // hooks allow.
            if(OnBeforeCreateSubFormControl(IFORM, 2016))
            {
                IVbsPushButton H;
                H = Create_SuSp_IVbsPushButton_2016();
                IFORM.AddControl(H);
                OnAfterCreateSubFormControl(IFORM, 2016, H);
            }
            // The subform is returned even if every before hook declined. In that case IFORM holds
            // no controls from this method.
            return IFORM;
        }

        /// <summary>
        /// Top row of the group box grid at y=2, height 28, with 2-unit gaps. 1001 spans x 2 to 58,
        /// the wider 1002 (114) spans 60 to 174, 1003 starts at 176, 1004 at 176+56+2=234, and 1005
        /// at 234+56+2=292. Group boxes get text, geometry, visibility and enabled state, but no
        /// handlers or tab stop.
        /// </summary>
        private IVbsGroupbox Create_SuSp_IVbsGroupbox_1001()
        {
            IVbsGroupbox A = FORM.Create_IVbsGroupbox("C1001");
            A.Text = "Pos.Nr.";
            A.x = 2;
            A.y = 2;
            A.cx = 56;
            A.cy = 28;
            A.Visible = true;
            A.Enabled = true;
            return A;
        }

        /// <summary>
        /// The only group box twice as wide (114 = 2×56+2). It covers the space of two standard
        /// boxes plus one gap, so 1003 still lands on the 58-unit grid at x=176.
        /// </summary>
        private IVbsGroupbox Create_SuSp_IVbsGroupbox_1002()
        {
            IVbsGroupbox A = FORM.Create_IVbsGroupbox("C1002");
            A.Text = "Referenz auf Summenspeicher";
            A.x = 60;
            A.y = 2;
            A.cx = 114;
            A.cy = 28;
            A.Visible = true;
            A.Enabled = true;
            return A;
        }

        /// <summary>
        /// Starts where 1002 ends plus the 2-unit gap (60+114+2=176).
        /// </summary>
        private IVbsGroupbox Create_SuSp_IVbsGroupbox_1003()
        {
            IVbsGroupbox A = FORM.Create_IVbsGroupbox("C1003");
            A.Text = "Zu-/Abschlag v.H.";
            A.x = 176;
            A.y = 2;
            A.cx = 56;
            A.cy = 28;
            A.Visible = true;
            A.Enabled = true;
            return A;
        }

        /// <summary>
        /// Fourth box of the top row, at 176+58=234.
        /// </summary>
        private IVbsGroupbox Create_SuSp_IVbsGroupbox_1004()
        {
            IVbsGroupbox A = FORM.Create_IVbsGroupbox("C1004");
            A.Text = "Basiswert";
            A.x = 234;
            A.y = 2;
            A.cx = 56;
            A.cy = 28;
            A.Visible = true;
            A.Enabled = true;
            return A;
        }

        /// <summary>
        /// Last box of the top row, at 234+58=292. It ends at 348, the right edge of the grid.
        /// </summary>
        private IVbsGroupbox Create_SuSp_IVbsGroupbox_1005()
        {
            IVbsGroupbox A = FORM.Create_IVbsGroupbox("C1005");
            A.Text = "Preis";
            A.x = 292;
            A.y = 2;
            A.cx = 56;
            A.cy = 28;
            A.Visible = true;
            A.Enabled = true;
            return A;
        }

        /// <summary>
        /// Starts the second row at y=32, which is the top row's y=2 plus height 28 plus the 2-unit
        /// gap. This row uses the plain 58-unit step from x=2: 2, 60, 118, 176.
        /// </summary>
        private IVbsGroupbox Create_SuSp_IVbsGroupbox_1006()
        {
            IVbsGroupbox A = FORM.Create_IVbsGroupbox("C1006");
            A.Text = "EK-Material";
            A.x = 2;
            A.y = 32;
            A.cx = 56;
            A.cy = 28;
            A.Visible = true;
            A.Enabled = true;
            return A;
        }

        /// <summary>
        /// Second box of the lower row at x=60. It lines up with the left edge of the wide 1002
        /// above it.
        /// </summary>
        private IVbsGroupbox Create_SuSp_IVbsGroupbox_1007()
        {
            IVbsGroupbox A = FORM.Create_IVbsGroupbox("C1007");
            A.Text = "Minuten";
            A.x = 60;
            A.y = 32;
            A.cx = 56;
            A.cy = 28;
            A.Visible = true;
            A.Enabled = true;
            return A;
        }

        /// <summary>
        /// Third box of the lower row at x=118 (60+58). It has no counterpart edge in the top row,
        /// because 1002 spans that position.
        /// </summary>
        private IVbsGroupbox Create_SuSp_IVbsGroupbox_1008()
        {
            IVbsGroupbox A = FORM.Create_IVbsGroupbox("C1008");
            A.Text = "EK-Lohn";
            A.x = 118;
            A.y = 32;
            A.cx = 56;
            A.cy = 28;
            A.Visible = true;
            A.Enabled = true;
            return A;
        }

        /// <summary>
        /// Fourth box of the lower row at x=176. It lines up under 1003 in the top row.
        /// </summary>
        private IVbsGroupbox Create_SuSp_IVbsGroupbox_1009()
        {
            IVbsGroupbox A = FORM.Create_IVbsGroupbox("C1009");
            A.Text = "EK-Nichteisen";
            A.x = 176;
            A.y = 32;
            A.cx = 56;
            A.cy = 28;
            A.Visible = true;
            A.Enabled = true;
            return A;
        }

        #endregion
    }
}
