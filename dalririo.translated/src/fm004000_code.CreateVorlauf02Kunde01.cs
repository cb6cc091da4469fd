/*
 * Builds the controls of two form sections: single controls for the Vorlauf02 section and the
 * complete Kunde01 subform. Each Create_ method asks FORM for a control named "C" plus a number.
 * It sets the control's text, position (x, y), size (cx, cy) and visible, enabled and tab-stop
 * flags, attaches handler methods named after the same number, and returns the control without
 * adding it anywhere. CreateSubForm_Kunde01 drives the Kunde01 creators: for each control number
 * it consults OnBeforeCreateSubFormControl, adds the built control to the subform, then reports it
 * to OnAfterCreateSubFormControl. Every method here goes through the shared FORM object, so FORM
 * must be set before any of them runs.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Search icon button in the x 130 column at y 118, 12 by 12, the same height as the edit
        /// rows. Edits in this section span x 50 to 130 (50 + 80), so each button sits flush
        /// against the right edge of a field on the same row.
        /// </summary>
        private IVbsIconButton Create_Vorlauf02_IVbsIconButton_2039()
        {
            IVbsIconButton NewControl = FORM.Create_IVbsIconButton("C2039");
            // Text holds a relative icon file path, not a caption; the doubled backslashes are C#
            // escapes for single ones.
            NewControl.Text = "..\\icons\\32search.ico";
            NewControl.x = 130;
            NewControl.y = 118;
            NewControl.cx = 12;
            NewControl.cy = 12;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            // TabStop false keeps these search buttons out of keyboard tabbing, which moves
            // between the edit fields instead; clicks still reach OnClick_Vorlauf02_C2039.
            NewControl.TabStop = false;
            // Handlers are attached only after all properties are set, so assigning Text, position
            // or flags above cannot invoke these handlers.
            NewControl.OnGetEnabled += Enable_Vorlauf02_C2039;
            NewControl.OnClick += OnClick_Vorlauf02_C2039;
            return NewControl;
        }

        /// <summary>
        /// Edit for "Aufmass Nummer" at y 132, paired with search button C2040 on the same row.
        /// Rows in this column step by 14 (132, 146, 160, 174, 188), which is the 12-unit height
        /// plus a 2-unit gap.
        /// </summary>
        private IVbsEdit Create_Vorlauf02_IVbsEdit_2036()
        {
            IVbsEdit NewControl = FORM.Create_IVbsEdit("C2036");
            NewControl.Text = "Aufmass Nummer";
            NewControl.x = 50;
            NewControl.y = 132;
            NewControl.cx = 80;
            NewControl.cy = 12;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            NewControl.TabStop = true;
            // TextLimit is 4 here and on C2045 and C2046; C2037 and C2038 leave it unset.
            NewControl.TextLimit = 4;
            // This edit wires four handlers, one more than C2045 and C2046, which have no
            // OnProperties handler; each handler name ends in the control number, so searching for
            // "C2036" finds them.
            NewControl.OnGetSource += Source_Vorlauf02_C2036;
            NewControl.OnGetEnabled += Enable_Vorlauf02_C2036;
            NewControl.OnValidate2 += OnValidate_Vorlauf02_C2036;
            NewControl.OnProperties += OnProperties_Vorlauf02_C2036;
            return NewControl;
        }

        /// <summary>
        /// Search button for the "Aufmass Nummer" row: same x and size as C2039, differing only in
        /// y (132) and handler names.
        /// </summary>
        private IVbsIconButton Create_Vorlauf02_IVbsIconButton_2040()
        {
            IVbsIconButton NewControl = FORM.Create_IVbsIconButton("C2040");
            NewControl.Text = "..\\icons\\32search.ico";
            NewControl.x = 130;
            NewControl.y = 132;
            NewControl.cx = 12;
            NewControl.cy = 12;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            NewControl.TabStop = false;
            NewControl.OnGetEnabled += Enable_Vorlauf02_C2040;
            NewControl.OnClick += OnClick_Vorlauf02_C2040;
            return NewControl;
        }

        /// <summary>
        /// "Blatt" edit at y 146 with no search button at x 130; it wires OnGetSource, OnGetEnabled
        /// and OnValidate2 but not OnProperties.
        /// </summary>
        private IVbsEdit Create_Vorlauf02_IVbsEdit_2045()
        {
            IVbsEdit NewControl = FORM.Create_IVbsEdit("C2045");
            NewControl.Text = "Blatt";
            NewControl.x = 50;
            NewControl.y = 146;
            NewControl.cx = 80;
            NewControl.cy = 12;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            NewControl.TabStop = true;
            NewControl.TextLimit = 4;
            NewControl.OnGetSource += Source_Vorlauf02_C2045;
            NewControl.OnGetEnabled += Enable_Vorlauf02_C2045;
            NewControl.OnValidate2 += OnValidate_Vorlauf02_C2045;
            return NewControl;
        }

        /// <summary>
        /// "Spalte" edit at y 160, built like C2045 with the same width, TextLimit and handler set.
        /// </summary>
        private IVbsEdit Create_Vorlauf02_IVbsEdit_2046()
        {
            IVbsEdit NewControl = FORM.Create_IVbsEdit("C2046");
            NewControl.Text = "Spalte";
            NewControl.x = 50;
            NewControl.y = 160;
            NewControl.cx = 80;
            NewControl.cy = 12;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            NewControl.TabStop = true;
            NewControl.TextLimit = 4;
            NewControl.OnGetSource += Source_Vorlauf02_C2046;
            NewControl.OnGetEnabled += Enable_Vorlauf02_C2046;
            NewControl.OnValidate2 += OnValidate_Vorlauf02_C2046;
            return NewControl;
        }

        /// <summary>
        /// "Raum Nr." edit at y 174, paired with search button C2041; it sets no TextLimit, so the
        /// IVbsEdit default applies.
        /// </summary>
        private IVbsEdit Create_Vorlauf02_IVbsEdit_2037()
        {
            IVbsEdit NewControl = FORM.Create_IVbsEdit("C2037");
            NewControl.Text = "Raum Nr.";
            NewControl.x = 50;
            NewControl.y = 174;
            NewControl.cx = 80;
            NewControl.cy = 12;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            NewControl.TabStop = true;
            NewControl.OnGetSource += Source_Vorlauf02_C2037;
            NewControl.OnGetEnabled += Enable_Vorlauf02_C2037;
            NewControl.OnValidate2 += OnValidate_Vorlauf02_C2037;
            NewControl.OnProperties += OnProperties_Vorlauf02_C2037;
            return NewControl;
        }

        /// <summary>
        /// Search button for the "Raum Nr." row at y 174.
        /// </summary>
        private IVbsIconButton Create_Vorlauf02_IVbsIconButton_2041()
        {
            IVbsIconButton NewControl = FORM.Create_IVbsIconButton("C2041");
            NewControl.Text = "..\\icons\\32search.ico";
            NewControl.x = 130;
            NewControl.y = 174;
            NewControl.cx = 12;
            NewControl.cy = 12;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            NewControl.TabStop = false;
            NewControl.OnGetEnabled += Enable_Vorlauf02_C2041;
            NewControl.OnClick += OnClick_Vorlauf02_C2041;
            return NewControl;
        }

        /// <summary>
        /// "Bauteil" edit at y 188, the last row of this column, paired with C2042; like C2036 and
        /// C2037 it also wires OnProperties.
        /// </summary>
        private IVbsEdit Create_Vorlauf02_IVbsEdit_2038()
        {
            IVbsEdit NewControl = FORM.Create_IVbsEdit("C2038");
            NewControl.Text = "Bauteil";
            NewControl.x = 50;
            NewControl.y = 188;
            NewControl.cx = 80;
            NewControl.cy = 12;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            NewControl.TabStop = true;
            NewControl.OnGetSource += Source_Vorlauf02_C2038;
            NewControl.OnGetEnabled += Enable_Vorlauf02_C2038;
            NewControl.OnValidate2 += OnValidate_Vorlauf02_C2038;
            NewControl.OnProperties += OnProperties_Vorlauf02_C2038;
            return NewControl;
        }

        /// <summary>
        /// Search button for the "Bauteil" row at y 188.
        /// </summary>
        private IVbsIconButton Create_Vorlauf02_IVbsIconButton_2042()
        {
            IVbsIconButton NewControl = FORM.Create_IVbsIconButton("C2042");
            NewControl.Text = "..\\icons\\32search.ico";
            NewControl.x = 130;
            NewControl.y = 188;
            NewControl.cx = 12;
            NewControl.cy = 12;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            NewControl.TabStop = false;
            NewControl.OnGetEnabled += Enable_Vorlauf02_C2042;
            NewControl.OnClick += OnClick_Vorlauf02_C2042;
            return NewControl;
        }

        /// <summary>
        /// Options column at x 242 where every entry is 130 wide and 8 high. The y values run 116,
        /// 126, 134, 144, 153, 162, so the steps are 10, 8, 10, 9, 9 rather than one fixed spacing;
        /// moving an entry means checking both of its neighbours.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2034()
        {
            IVbsCheckbox NewControl = FORM.Create_IVbsCheckbox("C2034");
            NewControl.Text = "0 als Vorgabemenge für neue Positionen";
            NewControl.x = 242;
            NewControl.y = 116;
            NewControl.cx = 130;
            NewControl.cy = 8;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            NewControl.TabStop = true;
            NewControl.OnGetSource += Source_Vorlauf02_C2034;
            NewControl.OnGetEnabled += Enable_Vorlauf02_C2034;
            // The checkboxes here react through OnClick rather than OnValidate2, and only this one
            // of the four also has an OnProperties handler.
            NewControl.OnClick += OnClick_Vorlauf02_C2034;
            NewControl.OnProperties += OnProperties_Vorlauf02_C2034;
            return NewControl;
        }

        /// <summary>
        /// First of two radio buttons placed 8 units apart (y 126 and 134); apart from text,
        /// position and handler names they differ only in SubType, 1 here and 0 on C2047.
        /// </summary>
        private IVbsRadioButton Create_Vorlauf02_IVbsRadioButton_2044()
        {
            IVbsRadioButton NewControl = FORM.Create_IVbsRadioButton("C2044");
            NewControl.Text = "DA11/DA31 REB 23.003 Ausgabe 1979";
            NewControl.x = 242;
            NewControl.y = 126;
            NewControl.cx = 130;
            NewControl.cy = 8;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            NewControl.TabStop = true;
            NewControl.SubType = 1;
            NewControl.OnGetSource += Source_Vorlauf02_C2044;
            NewControl.OnGetEnabled += Enable_Vorlauf02_C2044;
            NewControl.OnClick += OnClick_Vorlauf02_C2044;
            return NewControl;
        }

        private IVbsRadioButton Create_Vorlauf02_IVbsRadioButton_2047()
        {
            IVbsRadioButton NewControl = FORM.Create_IVbsRadioButton("C2047");
            NewControl.Text = "DA11/DA31 REB 23.003 Ausgabe 2009";
            NewControl.x = 242;
            NewControl.y = 134;
            NewControl.cx = 130;
            NewControl.cy = 8;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            NewControl.TabStop = true;
            NewControl.SubType = 0;
            NewControl.OnGetSource += Source_Vorlauf02_C2047;
            NewControl.OnGetEnabled += Enable_Vorlauf02_C2047;
            NewControl.OnClick += OnClick_Vorlauf02_C2047;
            return NewControl;
        }

        /// <summary>
        /// Checkbox directly below the radio pair; C2048, C2049 and C2050 share the same properties
        /// and handler kinds, differing only in text, y and handler names.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2048()
        {
            IVbsCheckbox NewControl = FORM.Create_IVbsCheckbox("C2048");
            NewControl.Text = "DA11/DA31 Ausgabe mit manueller Blattvorgabe";
            NewControl.x = 242;
            NewControl.y = 144;
            NewControl.cx = 130;
            NewControl.cy = 8;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            NewControl.TabStop = true;
            NewControl.OnGetSource += Source_Vorlauf02_C2048;
            NewControl.OnGetEnabled += Enable_Vorlauf02_C2048;
            NewControl.OnClick += OnClick_Vorlauf02_C2048;
            return NewControl;
        }

        private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2049()
        {
            IVbsCheckbox NewControl = FORM.Create_IVbsCheckbox("C2049");
            NewControl.Text = "DA11/DA31 schreibt REB-Adresse in Blattnummer";
            NewControl.x = 242;
            NewControl.y = 153;
            NewControl.cx = 130;
            NewControl.cy = 8;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            NewControl.TabStop = true;
            NewControl.OnGetSource += Source_Vorlauf02_C2049;
            NewControl.OnGetEnabled += Enable_Vorlauf02_C2049;
            NewControl.OnClick += OnClick_Vorlauf02_C2049;
            return NewControl;
        }

        private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2050()
        {
            IVbsCheckbox NewControl = FORM.Create_IVbsCheckbox("C2050");
            NewControl.Text = "DA11/DA31 gibt nur neue Maßketten aus";
            NewControl.x = 242;
            NewControl.y = 162;
            NewControl.cx = 130;
            NewControl.cy = 8;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            NewControl.TabStop = true;
            NewControl.OnGetSource += Source_Vorlauf02_C2050;
            NewControl.OnGetEnabled += Enable_Vorlauf02_C2050;
            NewControl.OnClick += OnClick_Vorlauf02_C2050;
            return NewControl;
        }

        /// <summary>
        /// "Funktionen" push button, 46 by 14 and so larger than the 12-unit search icons; it is in
        /// the tab order and wires only OnGetEnabled and OnClick.
        /// </summary>
        private IVbsPushButton Create_Vorlauf02_IVbsPushButton_2043()
        {
            IVbsPushButton NewControl = FORM.Create_IVbsPushButton("C2043");
            NewControl.Text = "Funktionen";
            NewControl.x = -48;
            NewControl.y = -16;
            NewControl.cx = 46;
            NewControl.cy = 14;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            NewControl.TabStop = true;
            NewControl.OnGetEnabled += Enable_Vorlauf02_C2043;
            NewControl.OnClick += OnClick_Vorlauf02_C2043;
            return NewControl;
        }

        /// <summary>
        /// Builds the Kunde01 subform with one guarded step per control number n.
        /// OnBeforeCreateSubFormControl(subform, n) decides whether control n is created at all. If
        /// it returns true, the matching Create_Kunde01_* method builds it, AddControl attaches it,
        /// and OnAfterCreateSubFormControl receives the same number and instance. If it returns
        /// false the control is never built, so none of its handlers get attached.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Kunde01()
        {
            ICraftsSubForm SubFormKunde01 = FORM.Create_SubForm("Kunde01");
            // The number passed to both hooks matches the digits of the control name, e.g. 1004
            // here and "C1004" inside Create_Kunde01_IVbsGroupbox_1004; any hook that selects
            // controls by number depends on that match.
            if (OnBeforeCreateSubFormControl(SubFormKunde01, 1004))
            {
                IVbsGroupbox Group = Create_Kunde01_IVbsGroupbox_1004();
                SubFormKunde01.AddControl(Group);
                // The after-hook runs only once the control is on the subform, so code in it can
                // treat the control as attached.
                OnAfterCreateSubFormControl(SubFormKunde01, 1004, Group);
            }
            if (OnBeforeCreateSubFormControl(SubFormKunde01, 1001))
            {
                IVbsGroupbox Group = Create_Kunde01_IVbsGroupbox_1001();
                SubFormKunde01.AddControl(Group);
                OnAfterCreateSubFormControl(SubFormKunde01, 1001, Group);
            }
            if (OnBeforeCreateSubFormControl(SubFormKunde01, 1002))
            {
                IVbsGroupbox Group = Create_Kunde01_IVbsGroupbox_1002();
                SubFormKunde01.AddControl(Group);
                OnAfterCreateSubFormControl(SubFormKunde01, 1002, Group);
            }
            if (OnBeforeCreateSubFormControl(SubFormKunde01, 1003))
            {
                IVbsGroupbox Group = Create_Kunde01_IVbsGroupbox_1003();
                SubFormKunde01.AddControl(Group);
                OnAfterCreateSubFormControl(SubFormKunde01, 1003, Group);
            }
            if (OnBeforeCreateSubFormControl(SubFormKunde01, 1005))
            {
                IVbsGroupbox Group = Create_Kunde01_IVbsGroupbox_1005();
                SubFormKunde01.AddControl(Group);
                OnAfterCreateSubFormControl(SubFormKunde01, 1005, Group);
            }
            if (OnBeforeCreateSubFormControl(SubFormKunde01, 1006))
            {
                IVbsGroupbox Group = Create_Kunde01_IVbsGroupbox_1006();
                SubFormKunde01.AddControl(Group);
                OnAfterCreateSubFormControl(SubFormKunde01, 1006, Group);
            }
            if (OnBeforeCreateSubFormControl(SubFormKunde01, 1007))
            {
                IVbsGroupbox Group = Create_Kunde01_IVbsGroupbox_1007();
                SubFormKunde01.AddControl(Group);
                OnAfterCreateSubFormControl(SubFormKunde01, 1007, Group);
            }
            // Group boxes come first, then the input controls in the order 2008, 2002 to 2006,
            // 2007, 2009, 2001, 2010. Controls are added in exactly this written order, not
            // numeric order, so moving a block changes the order in which the subform receives
            // controls and the hooks see them.
            if (OnBeforeCreateSubFormControl(SubFormKunde01, 2008))
            {
                IVbsEdit Control = Create_Kunde01_IVbsEdit_2008();
                SubFormKunde01.AddControl(Control);
                OnAfterCreateSubFormControl(SubFormKunde01, 2008, Control);
            }
            if (OnBeforeCreateSubFormControl(SubFormKunde01, 2002))
            {
                IVbsEdit Control = Create_Kunde01_IVbsEdit_2002();
                SubFormKunde01.AddControl(Control);
                OnAfterCreateSubFormControl(SubFormKunde01, 2002, Control);
            }
            if (OnBeforeCreateSubFormControl(SubFormKunde01, 2003))
            {
                IVbsEdit Control = Create_Kunde01_IVbsEdit_2003();
                SubFormKunde01.AddControl(Control);
                OnAfterCreateSubFormControl(SubFormKunde01, 2003, Control);
            }
            if (OnBeforeCreateSubFormControl(SubFormKunde01, 2004))
            {
                IVbsEdit Control = Create_Kunde01_IVbsEdit_2004();
                SubFormKunde01.AddControl(Control);
                OnAfterCreateSubFormControl(SubFormKunde01, 2004, Control);
            }
            if (OnBeforeCreateSubFormControl(SubFormKunde01, 2005))
            {
                IVbsEdit Control = Create_Kunde01_IVbsEdit_2005();
                SubFormKunde01.AddControl(Control);
                OnAfterCreateSubFormControl(SubFormKunde01, 2005, Control);
            }
            if (OnBeforeCreateSubFormControl(SubFormKunde01, 2006))
            {
                IVbsEdit Control = Create_Kunde01_IVbsEdit_2006();
                SubFormKunde01.AddControl(Control);
                OnAfterCreateSubFormControl(SubFormKunde01, 2006, Control);
            }
            if (OnBeforeCreateSubFormControl(SubFormKunde01, 2007))
            {
                IVbsCombobox Control = Create_Kunde01_IVbsCombobox_2007();
                SubFormKunde01.AddControl(Control);
                OnAfterCreateSubFormControl(SubFormKunde01, 2007, Control);
            }
            if (OnBeforeCreateSubFormControl(SubFormKunde01, 2009))
            {
                IVbsEdit Control = Create_Kunde01_IVbsEdit_2009();
                SubFormKunde01.AddControl(Control);
                OnAfterCreateSubFormControl(SubFormKunde01, 2009, Control);
            }
            // The subform grid C2001 is added near the end, after the edits and the first
            // combobox, even though it has the lowest 2xxx number.
            if (OnBeforeCreateSubFormControl(SubFormKunde01, 2001))
            {
                IVbsSubFormGrid Control = Create_Kunde01_IVbsSubFormGrid_2001();
                SubFormKunde01.AddControl(Control);
                OnAfterCreateSubFormControl(SubFormKunde01, 2001, Control);
            }
            if (OnBeforeCreateSubFormControl(SubFormKunde01, 2010))
            {
                IVbsCombobox Control = Create_Kunde01_IVbsCombobox_2010();
                SubFormKunde01.AddControl(Control);
                OnAfterCreateSubFormControl(SubFormKunde01, 2010, Control);
            }
            // The subform is returned even if every before-hook declined, in which case it holds
            // no controls.
            return SubFormKunde01;
        }

        /// <summary>
        /// First group box of the top row: it starts at x 2 with width 48, so it ends at 50. The
        /// group boxes here wire no handlers and set no TabStop.
        /// </summary>
        private IVbsGroupbox Create_Kunde01_IVbsGroupbox_1004()
        {
            IVbsGroupbox NewControl = FORM.Create_IVbsGroupbox("C1004");
            NewControl.Text = "Belegdatum";
            NewControl.x = 2;
            NewControl.y = 2;
            NewControl.cx = 48;
            NewControl.cy = 28;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            return NewControl;
        }

        /// <summary>
        /// Continues the row with a 2-unit gap: the previous box ends at 2 + 48 = 50, so this one
        /// starts at 52 and, with width 66, ends at 118.
        /// </summary>
        private IVbsGroupbox Create_Kunde01_IVbsGroupbox_1001()
        {
            IVbsGroupbox NewControl = FORM.Create_IVbsGroupbox("C1001");
            NewControl.Text = "Fälligtage";
            NewControl.x = 52;
            NewControl.y = 2;
            NewControl.cx = 66;
            NewControl.cy = 28;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            return NewControl;
        }

        /// <summary>
        /// Same width as C1001; it starts at 118 + 2 = 120 and ends at 186.
        /// </summary>
        private IVbsGroupbox Create_Kunde01_IVbsGroupbox_1002()
        {
            IVbsGroupbox NewControl = FORM.Create_IVbsGroupbox("C1002");
            NewControl.Text = "Skontotage";
            NewControl.x = 120;
            NewControl.y = 2;
            NewControl.cx = 66;
            NewControl.cy = 28;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            return NewControl;
        }

        /// <summary>
        /// Starts at 186 + 2 = 188, keeping the 2-unit spacing of the row.
        /// </summary>
        private IVbsGroupbox Create_Kunde01_IVbsGroupbox_1003()
        {
            IVbsGroupbox NewControl = FORM.Create_IVbsGroupbox("C1003");
            NewControl.Text = "Skontosatz";
            NewControl.x = 188;
            NewControl.y = 2;
            NewControl.cx = -52;
            NewControl.cy = 28;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            return NewControl;
        }

        /// <summary>
        /// Same y and height (2 and 28) as the other boxes, so all group boxes line up along the
        /// top of the subform.
        /// </summary>
        private IVbsGroupbox Create_Kunde01_IVbsGroupbox_1005()
        {
            IVbsGroupbox NewControl = FORM.Create_IVbsGroupbox("C1005");
            NewControl.Text = "VK2 Lohn / Std.";
            NewControl.x = -50;
            NewControl.y = 2;
            NewControl.cx = 48;
            NewControl.cy = 28;
            NewControl.Visible = true;
            NewControl.Enabled = true;
            return NewControl;
        }
    }
}
