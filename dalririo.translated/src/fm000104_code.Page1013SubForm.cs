/*
 * Builds the subform "Page1013" from group boxes, labels, check boxes, radio buttons, edit fields
 * and a push button, each added to it one at a time. CreateSubForm_Page1013 asks base.FORM for an
 * empty subform. For each control id it asks OnBeforeCreateSubFormControl whether to create the
 * control, builds it with its own Create_Page1013_* factory, adds it, and passes it to
 * OnAfterCreateSubFormControl. Each factory shown asks base.FORM for a control named "C" plus the
 * id and sets its text, position, size, visibility and enabled state. Nothing is kept between
 * calls except what base.FORM and the hooks hold.
 */
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using craftsBase.Modules;
using craftsBase.Interfaces;

namespace dalririo.translated
{
    public partial class fm000104_code : CVbsFormModule, Ifm000104_code
    {
        /// <summary>
        /// Returns a new subform holding each control whose before hook allowed it. A control the
        /// hook declines is left out and the next one is tried, so the result may hold anywhere
        /// from none to all of them. Controls are added in the order of the blocks below, not in
        /// numeric id order: 1001 comes after 1004, and 1011 and 1005 follow 1012. Moving a block
        /// changes the order in which AddControl and both hooks see the controls.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1013()
        {
            // inline code => CreateSubForm_Page1013
            ICraftsSubForm ccSubForm = base.FORM.Create_SubForm("Page1013");
            
            // IVbsGroupbox C1002 "allgemeine Office Einstellungen"
            if (OnBeforeCreateSubFormControl(ccSubForm,1002))
            {
                // The factory runs only after the hook said yes, so a declined control is never
                // built. The integer given to the hook (1002) matches the digits of the name the
                // factory gives the control ("C1002").
                IVbsGroupbox C1002 = Create_Page1013_IVbsGroupbox_1002();
                // Adding comes before the after hook, so OnAfterCreateSubFormControl receives a
                // control that has already been passed to ccSubForm.AddControl.
                ccSubForm.AddControl(C1002);
                // The after hook gets the subform, the same id as the before hook, and the created
                // control. Every block below repeats this pattern, with only the id, the control
                // type and the factory changing.
                OnAfterCreateSubFormControl(ccSubForm,1002,C1002);
            }
            // IVbsGroupbox C1003 "weitere Office Einstellungen"
            if (OnBeforeCreateSubFormControl(ccSubForm,1003))
            {
                IVbsGroupbox C1003 = Create_Page1013_IVbsGroupbox_1003();
                ccSubForm.AddControl(C1003);
                OnAfterCreateSubFormControl(ccSubForm,1003,C1003);
            }
            // IVbsGroupbox C1004 "XML Beleg"
            if (OnBeforeCreateSubFormControl(ccSubForm,1004))
            {
                IVbsGroupbox C1004 = Create_Page1013_IVbsGroupbox_1004();
                ccSubForm.AddControl(C1004);
                OnAfterCreateSubFormControl(ccSubForm,1004,C1004);
            }
            // IVbsGroupbox C1001 "Einstellungen für "Excel Beleg""
            if (OnBeforeCreateSubFormControl(ccSubForm,1001))
            {
                // Although its id is the lowest, this Excel box is added fourth, after the three
                // boxes of the top row. Its factory places it in the left column of the second
                // row.
                IVbsGroupbox C1001 = Create_Page1013_IVbsGroupbox_1001();
                ccSubForm.AddControl(C1001);
                OnAfterCreateSubFormControl(ccSubForm,1001,C1001);
            }
            // IVbsGroupbox C1006 "Bestellung / Bietervergleich"
            if (OnBeforeCreateSubFormControl(ccSubForm,1006))
            {
                IVbsGroupbox C1006 = Create_Page1013_IVbsGroupbox_1006();
                ccSubForm.AddControl(C1006);
                OnAfterCreateSubFormControl(ccSubForm,1006,C1006);
            }
            // IVbsGroupbox C1007 "Standardexport"
            if (OnBeforeCreateSubFormControl(ccSubForm,1007))
            {
                IVbsGroupbox C1007 = Create_Page1013_IVbsGroupbox_1007();
                ccSubForm.AddControl(C1007);
                OnAfterCreateSubFormControl(ccSubForm,1007,C1007);
            }
            // IVbsGroupbox C1008 "Open Masterdata (OMD)"
            if (OnBeforeCreateSubFormControl(ccSubForm,1008))
            {
                IVbsGroupbox C1008 = Create_Page1013_IVbsGroupbox_1008();
                ccSubForm.AddControl(C1008);
                OnAfterCreateSubFormControl(ccSubForm,1008,C1008);
            }
            // IVbsStatic C1009 "5415: Aktualisierungsfrist (Tage)"
            if (OnBeforeCreateSubFormControl(ccSubForm,1009))
            {
                IVbsStatic C1009 = Create_Page1013_IVbsStatic_1009();
                ccSubForm.AddControl(C1009);
                OnAfterCreateSubFormControl(ccSubForm,1009,C1009);
            }
            // IVbsStatic C1010 "Frist in Tagen, nach der die Daten beim"
            if (OnBeforeCreateSubFormControl(ccSubForm,1010))
            {
                IVbsStatic C1010 = Create_Page1013_IVbsStatic_1010();
                ccSubForm.AddControl(C1010);
                OnAfterCreateSubFormControl(ccSubForm,1010,C1010);
            }
            // IVbsStatic C1012 "Blättern automatisch aktualisiert werden."
            if (OnBeforeCreateSubFormControl(ccSubForm,1012))
            {
                IVbsStatic C1012 = Create_Page1013_IVbsStatic_1012();
                ccSubForm.AddControl(C1012);
                OnAfterCreateSubFormControl(ccSubForm,1012,C1012);
            }
            // The 1011 label is checked after 1012, and group boxes 1005 and 1014 are added only
            // after the three labels that sit inside the OMD box.
            if (OnBeforeCreateSubFormControl(ccSubForm,1011))
            {
                IVbsStatic C1011 = Create_Page1013_IVbsStatic_1011();
                ccSubForm.AddControl(C1011);
                OnAfterCreateSubFormControl(ccSubForm,1011,C1011);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,1005))
            {
                IVbsGroupbox C1005 = Create_Page1013_IVbsGroupbox_1005();
                ccSubForm.AddControl(C1005);
                OnAfterCreateSubFormControl(ccSubForm,1005,C1005);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,1014))
            {
                IVbsGroupbox C1014 = Create_Page1013_IVbsGroupbox_1014();
                ccSubForm.AddControl(C1014);
                OnAfterCreateSubFormControl(ccSubForm,1014,C1014);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,1013))
            {
                IVbsStatic C1013 = Create_Page1013_IVbsStatic_1013();
                ccSubForm.AddControl(C1013);
                OnAfterCreateSubFormControl(ccSubForm,1013,C1013);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,1016))
            {
                IVbsStatic C1016 = Create_Page1013_IVbsStatic_1016();
                ccSubForm.AddControl(C1016);
                OnAfterCreateSubFormControl(ccSubForm,1016,C1016);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,1020))
            {
                IVbsStatic C1020 = Create_Page1013_IVbsStatic_1020();
                ccSubForm.AddControl(C1020);
                OnAfterCreateSubFormControl(ccSubForm,1020,C1020);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,1017))
            {
                IVbsStatic C1017 = Create_Page1013_IVbsStatic_1017();
                ccSubForm.AddControl(C1017);
                OnAfterCreateSubFormControl(ccSubForm,1017,C1017);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,1018))
            {
                IVbsStatic C1018 = Create_Page1013_IVbsStatic_1018();
                ccSubForm.AddControl(C1018);
                OnAfterCreateSubFormControl(ccSubForm,1018,C1018);
            }
            // The blocks from here create the input controls: check boxes and edit fields, four
            // radio buttons, and finally push button 2011. The declared variable type shows the
            // kind of each one.
            if (OnBeforeCreateSubFormControl(ccSubForm,2004))
            {
                IVbsCheckbox C2004 = Create_Page1013_IVbsCheckbox_2004();
                ccSubForm.AddControl(C2004);
                OnAfterCreateSubFormControl(ccSubForm,2004,C2004);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2005))
            {
                IVbsCheckbox C2005 = Create_Page1013_IVbsCheckbox_2005();
                ccSubForm.AddControl(C2005);
                OnAfterCreateSubFormControl(ccSubForm,2005,C2005);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2045))
            {
                IVbsCheckbox C2045 = Create_Page1013_IVbsCheckbox_2045();
                ccSubForm.AddControl(C2045);
                OnAfterCreateSubFormControl(ccSubForm,2045,C2045);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2044))
            {
                IVbsCheckbox C2044 = Create_Page1013_IVbsCheckbox_2044();
                ccSubForm.AddControl(C2044);
                OnAfterCreateSubFormControl(ccSubForm,2044,C2044);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2001))
            {
                IVbsCheckbox C2001 = Create_Page1013_IVbsCheckbox_2001();
                ccSubForm.AddControl(C2001);
                OnAfterCreateSubFormControl(ccSubForm,2001,C2001);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2002))
            {
                IVbsCheckbox C2002 = Create_Page1013_IVbsCheckbox_2002();
                ccSubForm.AddControl(C2002);
                OnAfterCreateSubFormControl(ccSubForm,2002,C2002);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2003))
            {
                IVbsCheckbox C2003 = Create_Page1013_IVbsCheckbox_2003();
                ccSubForm.AddControl(C2003);
                OnAfterCreateSubFormControl(ccSubForm,2003,C2003);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2019))
            {
                IVbsCheckbox C2019 = Create_Page1013_IVbsCheckbox_2019();
                ccSubForm.AddControl(C2019);
                OnAfterCreateSubFormControl(ccSubForm,2019,C2019);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2013))
            {
                IVbsEdit C2013 = Create_Page1013_IVbsEdit_2013();
                ccSubForm.AddControl(C2013);
                OnAfterCreateSubFormControl(ccSubForm,2013,C2013);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2012))
            {
                IVbsCheckbox C2012 = Create_Page1013_IVbsCheckbox_2012();
                ccSubForm.AddControl(C2012);
                OnAfterCreateSubFormControl(ccSubForm,2012,C2012);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2006))
            {
                IVbsCheckbox C2006 = Create_Page1013_IVbsCheckbox_2006();
                ccSubForm.AddControl(C2006);
                OnAfterCreateSubFormControl(ccSubForm,2006,C2006);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2007))
            {
                IVbsCheckbox C2007 = Create_Page1013_IVbsCheckbox_2007();
                ccSubForm.AddControl(C2007);
                OnAfterCreateSubFormControl(ccSubForm,2007,C2007);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2008))
            {
                IVbsCheckbox C2008 = Create_Page1013_IVbsCheckbox_2008();
                ccSubForm.AddControl(C2008);
                OnAfterCreateSubFormControl(ccSubForm,2008,C2008);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2009))
            {
                IVbsCheckbox C2009 = Create_Page1013_IVbsCheckbox_2009();
                ccSubForm.AddControl(C2009);
                OnAfterCreateSubFormControl(ccSubForm,2009,C2009);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2010))
            {
                IVbsCheckbox C2010 = Create_Page1013_IVbsCheckbox_2010();
                ccSubForm.AddControl(C2010);
                OnAfterCreateSubFormControl(ccSubForm,2010,C2010);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2040))
            {
                IVbsCheckbox C2040 = Create_Page1013_IVbsCheckbox_2040();
                ccSubForm.AddControl(C2040);
                OnAfterCreateSubFormControl(ccSubForm,2040,C2040);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2041))
            {
                IVbsCheckbox C2041 = Create_Page1013_IVbsCheckbox_2041();
                ccSubForm.AddControl(C2041);
                OnAfterCreateSubFormControl(ccSubForm,2041,C2041);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2042))
            {
                IVbsCheckbox C2042 = Create_Page1013_IVbsCheckbox_2042();
                ccSubForm.AddControl(C2042);
                OnAfterCreateSubFormControl(ccSubForm,2042,C2042);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2043))
            {
                IVbsCheckbox C2043 = Create_Page1013_IVbsCheckbox_2043();
                ccSubForm.AddControl(C2043);
                OnAfterCreateSubFormControl(ccSubForm,2043,C2043);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2047))
            {
                IVbsCheckbox C2047 = Create_Page1013_IVbsCheckbox_2047();
                ccSubForm.AddControl(C2047);
                OnAfterCreateSubFormControl(ccSubForm,2047,C2047);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2035))
            {
                IVbsEdit C2035 = Create_Page1013_IVbsEdit_2035();
                ccSubForm.AddControl(C2035);
                OnAfterCreateSubFormControl(ccSubForm,2035,C2035);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2046))
            {
                IVbsEdit C2046 = Create_Page1013_IVbsEdit_2046();
                ccSubForm.AddControl(C2046);
                OnAfterCreateSubFormControl(ccSubForm,2046,C2046);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2032))
            {
                IVbsCheckbox C2032 = Create_Page1013_IVbsCheckbox_2032();
                ccSubForm.AddControl(C2032);
                OnAfterCreateSubFormControl(ccSubForm,2032,C2032);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2033))
            {
                IVbsCheckbox C2033 = Create_Page1013_IVbsCheckbox_2033();
                ccSubForm.AddControl(C2033);
                OnAfterCreateSubFormControl(ccSubForm,2033,C2033);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2022))
            {
                IVbsCheckbox C2022 = Create_Page1013_IVbsCheckbox_2022();
                ccSubForm.AddControl(C2022);
                OnAfterCreateSubFormControl(ccSubForm,2022,C2022);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2048))
            {
                IVbsCheckbox C2048 = Create_Page1013_IVbsCheckbox_2048();
                ccSubForm.AddControl(C2048);
                OnAfterCreateSubFormControl(ccSubForm,2048,C2048);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2038))
            {
                IVbsCheckbox C2038 = Create_Page1013_IVbsCheckbox_2038();
                ccSubForm.AddControl(C2038);
                OnAfterCreateSubFormControl(ccSubForm,2038,C2038);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2034))
            {
                IVbsCheckbox C2034 = Create_Page1013_IVbsCheckbox_2034();
                ccSubForm.AddControl(C2034);
                OnAfterCreateSubFormControl(ccSubForm,2034,C2034);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2018))
            {
                IVbsCheckbox C2018 = Create_Page1013_IVbsCheckbox_2018();
                ccSubForm.AddControl(C2018);
                OnAfterCreateSubFormControl(ccSubForm,2018,C2018);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2023))
            {
                IVbsCheckbox C2023 = Create_Page1013_IVbsCheckbox_2023();
                ccSubForm.AddControl(C2023);
                OnAfterCreateSubFormControl(ccSubForm,2023,C2023);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2024))
            {
                IVbsCheckbox C2024 = Create_Page1013_IVbsCheckbox_2024();
                ccSubForm.AddControl(C2024);
                OnAfterCreateSubFormControl(ccSubForm,2024,C2024);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2025))
            {
                IVbsCheckbox C2025 = Create_Page1013_IVbsCheckbox_2025();
                ccSubForm.AddControl(C2025);
                OnAfterCreateSubFormControl(ccSubForm,2025,C2025);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2026))
            {
                IVbsCheckbox C2026 = Create_Page1013_IVbsCheckbox_2026();
                ccSubForm.AddControl(C2026);
                OnAfterCreateSubFormControl(ccSubForm,2026,C2026);
            }
            // The four radio buttons 2027, 2028, 2029 and 2030 are added one after another, with
            // no other control between them.
            if (OnBeforeCreateSubFormControl(ccSubForm,2027))
            {
                IVbsRadioButton C2027 = Create_Page1013_IVbsRadioButton_2027();
                ccSubForm.AddControl(C2027);
                OnAfterCreateSubFormControl(ccSubForm,2027,C2027);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2028))
            {
                IVbsRadioButton C2028 = Create_Page1013_IVbsRadioButton_2028();
                ccSubForm.AddControl(C2028);
                OnAfterCreateSubFormControl(ccSubForm,2028,C2028);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2029))
            {
                IVbsRadioButton C2029 = Create_Page1013_IVbsRadioButton_2029();
                ccSubForm.AddControl(C2029);
                OnAfterCreateSubFormControl(ccSubForm,2029,C2029);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2030))
            {
                IVbsRadioButton C2030 = Create_Page1013_IVbsRadioButton_2030();
                ccSubForm.AddControl(C2030);
                OnAfterCreateSubFormControl(ccSubForm,2030,C2030);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2020))
            {
                IVbsEdit C2020 = Create_Page1013_IVbsEdit_2020();
                ccSubForm.AddControl(C2020);
                OnAfterCreateSubFormControl(ccSubForm,2020,C2020);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2021))
            {
                IVbsEdit C2021 = Create_Page1013_IVbsEdit_2021();
                ccSubForm.AddControl(C2021);
                OnAfterCreateSubFormControl(ccSubForm,2021,C2021);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2036))
            {
                IVbsEdit C2036 = Create_Page1013_IVbsEdit_2036();
                ccSubForm.AddControl(C2036);
                OnAfterCreateSubFormControl(ccSubForm,2036,C2036);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2037))
            {
                IVbsEdit C2037 = Create_Page1013_IVbsEdit_2037();
                ccSubForm.AddControl(C2037);
                OnAfterCreateSubFormControl(ccSubForm,2037,C2037);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2039))
            {
                IVbsCheckbox C2039 = Create_Page1013_IVbsCheckbox_2039();
                ccSubForm.AddControl(C2039);
                OnAfterCreateSubFormControl(ccSubForm,2039,C2039);
            }
            if (OnBeforeCreateSubFormControl(ccSubForm,2011))
            {
                // The only push button on the page, and the last control added.
                IVbsPushButton C2011 = Create_Page1013_IVbsPushButton_2011();
                ccSubForm.AddControl(C2011);
                OnAfterCreateSubFormControl(ccSubForm,2011,C2011);
            }
            // Returned even when every before hook declined; in that case no control was added to
            // the subform here.
            return ccSubForm;
        }

        /// <summary>
        /// Builds the top-left group box. Like the other factories here, it only sets properties
        /// and returns the control; adding it and running the hooks is left to
        /// CreateSubForm_Page1013.
        /// </summary>
        private IVbsGroupbox Create_Page1013_IVbsGroupbox_1002()
        {
            // inline code => Create_Page1013_IVbsGroupbox_1002
            IVbsGroupbox ccControl = base.FORM.Create_IVbsGroupbox("C1002");
            ccControl.Text = "allgemeine Office Einstellungen";
            // The group boxes form a grid of three columns at x 2, 130 and 258. Each left-hand box
            // is 126 wide, so 2 + 126 = 128 leaves a 2-unit gap before 130, and 130 + 126 = 256
            // leaves the same gap before 258.
            ccControl.x = 2;
            ccControl.y = 2;
            ccControl.cx = 126;
            // Top row height: 2 + 88 = 90, which leaves a gap of 2 before the second row starts at
            // y 92.
            ccControl.cy = 88;
            // Visible and Enabled are set to true on every control built in this file, so the
            // result does not depend on what the Create_ calls start with.
            ccControl.Visible = true;
            ccControl.Enabled = true;
            return ccControl;

        }

        /// <summary>
        /// Builds the middle box of the top row. It is the same size as 1002, shifted right by 128
        /// units (126 width plus the 2-unit gap).
        /// </summary>
        private IVbsGroupbox Create_Page1013_IVbsGroupbox_1003()
        {
            // inline code => Create_Page1013_IVbsGroupbox_1003
            IVbsGroupbox ccControl = base.FORM.Create_IVbsGroupbox("C1003");
            ccControl.Text = "weitere Office Einstellungen";
            ccControl.x = 130;
            ccControl.y = 2;
            ccControl.cx = 126;
            ccControl.cy = 88;
            ccControl.Visible = true;
            ccControl.Enabled = true;
            return ccControl;

        }

        /// <summary>
        /// Builds the right box of the top row, starting at x 258 with the shared top-row height of
        /// 88.
        /// </summary>
        private IVbsGroupbox Create_Page1013_IVbsGroupbox_1004()
        {
            // inline code => Create_Page1013_IVbsGroupbox_1004
            IVbsGroupbox ccControl = base.FORM.Create_IVbsGroupbox("C1004");
            ccControl.Text = "XML Beleg";
            ccControl.x = 258;
            ccControl.y = 2;
            // Unlike the two boxes to its left, the width is given as -2 rather than a positive
            // size, and it is assigned as written. The right box of the second row (1007) uses the
            // same -2.
            ccControl.cx = -2;
            ccControl.cy = 88;
            ccControl.Visible = true;
            ccControl.Enabled = true;
            return ccControl;

        }

        /// <summary>
        /// Builds the left box of the second row, directly under 1002 with the same x and width.
        /// </summary>
        private IVbsGroupbox Create_Page1013_IVbsGroupbox_1001()
        {
            // inline code => Create_Page1013_IVbsGroupbox_1001
            IVbsGroupbox ccControl = base.FORM.Create_IVbsGroupbox("C1001");
            // The backslash escapes put literal double quotes around Excel Beleg in the caption.
            ccControl.Text = "Einstellungen für \"Excel Beleg\"";
            ccControl.x = 2;
            // The second row starts at y 92 and is 80 high, so it ends at 172 and leaves a 2-unit
            // gap before the third row at y 174.
            ccControl.y = 92;
            ccControl.cx = 126;
            ccControl.cy = 80;
            ccControl.Visible = true;
            ccControl.Enabled = true;
            return ccControl;

        }

        /// <summary>
        /// Builds the middle box of the second row, matching 1003 in column and 1001 in row
        /// position and height.
        /// </summary>
        private IVbsGroupbox Create_Page1013_IVbsGroupbox_1006()
        {
            // inline code => Create_Page1013_IVbsGroupbox_1006
            IVbsGroupbox ccControl = base.FORM.Create_IVbsGroupbox("C1006");
            ccControl.Text = "Bestellung / Bietervergleich";
            ccControl.x = 130;
            ccControl.y = 92;
            ccControl.cx = 126;
            ccControl.cy = 80;
            ccControl.Visible = true;
            ccControl.Enabled = true;
            return ccControl;

        }

        /// <summary>
        /// Builds the right box of the second row, below 1004 at the same x of 258.
        /// </summary>
        private IVbsGroupbox Create_Page1013_IVbsGroupbox_1007()
        {
            // inline code => Create_Page1013_IVbsGroupbox_1007
            IVbsGroupbox ccControl = base.FORM.Create_IVbsGroupbox("C1007");
            ccControl.Text = "Standardexport";
            ccControl.x = 258;
            ccControl.y = 92;
            // Same -2 width as 1004 above. The two right-column boxes share this setting, so
            // change both together to keep the column aligned.
            ccControl.cx = -2;
            ccControl.cy = 80;
            ccControl.Visible = true;
            ccControl.Enabled = true;
            return ccControl;

        }

        /// <summary>
        /// Builds the left box of the third row. Labels 1009, 1010 and 1012 are positioned inside
        /// its area.
        /// </summary>
        private IVbsGroupbox Create_Page1013_IVbsGroupbox_1008()
        {
            // inline code => Create_Page1013_IVbsGroupbox_1008
            IVbsGroupbox ccControl = base.FORM.Create_IVbsGroupbox("C1008");
            ccControl.Text = "Open Masterdata (OMD)";
            ccControl.x = 2;
            // 174 = 92 + 80 + 2, the end of the second row plus the usual gap.
            ccControl.y = 174;
            ccControl.cx = 126;
            // The height is given as -18 rather than a positive size and is assigned as written.
            // It is the only negative height among the boxes in this file.
            ccControl.cy = -18;
            ccControl.Visible = true;
            ccControl.Enabled = true;
            return ccControl;

        }

        /// <summary>
        /// Builds the first label inside the OMD box. x 8 is 6 units right of the box edge at 2,
        /// and y 188 is 14 below the box top at 174.
        /// </summary>
        private IVbsStatic Create_Page1013_IVbsStatic_1009()
        {
            // inline code => Create_Page1013_IVbsStatic_1009
            IVbsStatic ccControl = base.FORM.Create_IVbsStatic("C1009");
            ccControl.Text = "5415: Aktualisierungsfrist (Tage)";
            ccControl.x = 8;
            ccControl.y = 188;
            ccControl.cx = 80;
            ccControl.cy = 8;
            ccControl.Visible = true;
            ccControl.Enabled = true;
            // InputType is set to Text on each label built here; the group boxes here do not set
            // this property.
            ccControl.InputType = craftsBase.Interfaces.craftsInputType.Text;
            return ccControl;

        }

        /// <summary>
        /// Builds the first of two stacked labels that together show one sentence. This one ends
        /// with "beim", and 1012 continues it on the next line.
        /// </summary>
        private IVbsStatic Create_Page1013_IVbsStatic_1010()
        {
            // inline code => Create_Page1013_IVbsStatic_1010
            IVbsStatic ccControl = base.FORM.Create_IVbsStatic("C1010");
            ccControl.Text = "Frist in Tagen, nach der die Daten beim";
            // y 200 leaves 4 units below label 1009, which spans 188 to 196 with its height of 8.
            ccControl.x = 8;
            ccControl.y = 200;
            // Width 116 ends at 8 + 116 = 124, inside the OMD box's right edge at 2 + 126 = 128. A
            // label wider than 120 at this x would run past the box.
            ccControl.cx = 116;
            ccControl.cy = 8;
            ccControl.Visible = true;
            ccControl.Enabled = true;
            ccControl.InputType = craftsBase.Interfaces.craftsInputType.Text;
            return ccControl;

        }

        /// <summary>
        /// Builds the second line of the sentence started by 1010, with the same x, width and
        /// height so the two lines align.
        /// </summary>
        private IVbsStatic Create_Page1013_IVbsStatic_1012()
        {
            // inline code => Create_Page1013_IVbsStatic_1012
            IVbsStatic ccControl = base.FORM.Create_IVbsStatic("C1012");
            ccControl.Text = "Blättern automatisch aktualisiert werden.";
            ccControl.x = 8;
            // y 208 = 200 + 8, so this line sits directly below 1010 with no gap, unlike the
            // 4-unit gap after 1009.
            ccControl.y = 208;
            ccControl.cx = 116;
            ccControl.cy = 8;
            ccControl.Visible = true;
            ccControl.Enabled = true;
            // Same Text input type as the other two labels; all three labels are 8 high.
            ccControl.InputType = craftsBase.Interfaces.craftsInputType.Text;
            return ccControl;

        }
    }
}
