/*
 * Builds the "Page1004" settings subform. CreateSubForm_Page1004 gets an empty subform from FORM,
 * then handles each control id in a fixed order: OnBeforeCreateSubFormControl gates it, a
 * Create_Page1004_ factory asks FORM for the control by its "C" id and sets its text, position,
 * size and flags, AddControl attaches it, and OnAfterCreateSubFormControl follows. The factories
 * here make the frames, the captions and four of the edits of the left column. FORM is the shared
 * state that every method uses. Captions sit at x 8 and edits at x 50 in the left column, which
 * ends at x 148, and the right column starts at x 150.
 */
namespace dalririo.translated
{
    using dalririo;
    using saXmlHtmlParser;
    using craftsBase;
    using craftsBase.Interfaces;
    using craftsBase.Modules;
    using saRecordLib;
    using saPdfLib;

    public partial class fm000104_code : CVbsFormModule, Ifm000104_code
    {
        /// <summary>
        /// Builds the settings page: each control is created, added and reported in the sequence
        /// below, and OnBeforeCreateSubFormControl may veto any single control by its id.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1004()
        {
            // Every AddControl call below goes to this one instance, which FORM creates under the
            // name "Page1004".
            ICraftsSubForm SubForm;
            SubForm = FORM.Create_SubForm("Page1004");
            // The hook gets the bare number without the "C" prefix. If it returns false, the
            // factory is never called, so no control object exists for that id, nothing is added
            // and the After hook is skipped. The loop has no early exit, so a veto on 1001 does
            // not stop 1002 from being built.
            if (OnBeforeCreateSubFormControl(SubForm, 1001))
            {
                IVbsGroupbox p__C1001 = Create_Page1004_IVbsGroupbox_1001();
                // The control is attached before the After hook runs, so that hook always receives
                // a control that already belongs to SubForm.
                SubForm.AddControl(p__C1001);
                // The numeric id here has to match the one given to the Before hook and the "C"
                // string inside the factory (1001 and "C1001"). Each block writes these pairs out
                // by hand, so a typo in one place splits them silently.
                OnAfterCreateSubFormControl(SubForm, 1001, p__C1001);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1002))
            {
                IVbsStatic p__C1002 = Create_Page1004_IVbsStatic_1002();
                SubForm.AddControl(p__C1002);
                OnAfterCreateSubFormControl(SubForm, 1002, p__C1002);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1003))
            {
                IVbsStatic p__C1003 = Create_Page1004_IVbsStatic_1003();
                SubForm.AddControl(p__C1003);
                OnAfterCreateSubFormControl(SubForm, 1003, p__C1003);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1004))
            {
                IVbsStatic p__C1004 = Create_Page1004_IVbsStatic_1004();
                SubForm.AddControl(p__C1004);
                OnAfterCreateSubFormControl(SubForm, 1004, p__C1004);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1005))
            {
                IVbsStatic p__C1005 = Create_Page1004_IVbsStatic_1005();
                SubForm.AddControl(p__C1005);
                OnAfterCreateSubFormControl(SubForm, 1005, p__C1005);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1006))
            {
                IVbsStatic p__C1006 = Create_Page1004_IVbsStatic_1006();
                SubForm.AddControl(p__C1006);
                OnAfterCreateSubFormControl(SubForm, 1006, p__C1006);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1008))
            {
                // The left-column frames 1008, 1009 and 1010 follow 1001 one after another, and
                // their factories stack them top to bottom.
                IVbsGroupbox p__C1008 = Create_Page1004_IVbsGroupbox_1008();
                SubForm.AddControl(p__C1008);
                OnAfterCreateSubFormControl(SubForm, 1008, p__C1008);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1009))
            {
                IVbsGroupbox p__C1009 = Create_Page1004_IVbsGroupbox_1009();
                SubForm.AddControl(p__C1009);
                OnAfterCreateSubFormControl(SubForm, 1009, p__C1009);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1010))
            {
                IVbsGroupbox p__C1010 = Create_Page1004_IVbsGroupbox_1010();
                SubForm.AddControl(p__C1010);
                OnAfterCreateSubFormControl(SubForm, 1010, p__C1010);
            }
            // Groupbox 1007 is added after 1010 even though its id is lower. The add sequence
            // follows this list, not the numeric ids, so keep the order when you insert controls.
            if (OnBeforeCreateSubFormControl(SubForm, 1007))
            {
                IVbsGroupbox p__C1007 = Create_Page1004_IVbsGroupbox_1007();
                SubForm.AddControl(p__C1007);
                OnAfterCreateSubFormControl(SubForm, 1007, p__C1007);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1011))
            {
                IVbsStatic p__C1011 = Create_Page1004_IVbsStatic_1011();
                SubForm.AddControl(p__C1011);
                OnAfterCreateSubFormControl(SubForm, 1011, p__C1011);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1012))
            {
                IVbsGroupbox p__C1012 = Create_Page1004_IVbsGroupbox_1012();
                SubForm.AddControl(p__C1012);
                OnAfterCreateSubFormControl(SubForm, 1012, p__C1012);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1013))
            {
                IVbsStatic p__C1013 = Create_Page1004_IVbsStatic_1013();
                SubForm.AddControl(p__C1013);
                OnAfterCreateSubFormControl(SubForm, 1013, p__C1013);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 1014))
            {
                IVbsGroupbox p__C1014 = Create_Page1004_IVbsGroupbox_1014();
                SubForm.AddControl(p__C1014);
                OnAfterCreateSubFormControl(SubForm, 1014, p__C1014);
            }
            // Edits come after all groupboxes and labels, so the frames and captions already exist
            // when the input controls are added.
            if (OnBeforeCreateSubFormControl(SubForm, 2003))
            {
                IVbsEdit p__C2003 = Create_Page1004_IVbsEdit_2003();
                SubForm.AddControl(p__C2003);
                OnAfterCreateSubFormControl(SubForm, 2003, p__C2003);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2006))
            {
                IVbsEdit p__C2006 = Create_Page1004_IVbsEdit_2006();
                SubForm.AddControl(p__C2006);
                OnAfterCreateSubFormControl(SubForm, 2006, p__C2006);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2007))
            {
                IVbsEdit p__C2007 = Create_Page1004_IVbsEdit_2007();
                SubForm.AddControl(p__C2007);
                OnAfterCreateSubFormControl(SubForm, 2007, p__C2007);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2008))
            {
                IVbsEdit p__C2008 = Create_Page1004_IVbsEdit_2008();
                SubForm.AddControl(p__C2008);
                OnAfterCreateSubFormControl(SubForm, 2008, p__C2008);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2009))
            {
                IVbsEdit p__C2009 = Create_Page1004_IVbsEdit_2009();
                SubForm.AddControl(p__C2009);
                OnAfterCreateSubFormControl(SubForm, 2009, p__C2009);
            }
            // The eight radio buttons 2014 to 2021 are added in id order, which is also their
            // top-to-bottom order: the group at y 100 first, then the group at y 150.
            if (OnBeforeCreateSubFormControl(SubForm, 2014))
            {
                IVbsRadioButton p__C2014 = Create_Page1004_IVbsRadioButton_2014();
                SubForm.AddControl(p__C2014);
                OnAfterCreateSubFormControl(SubForm, 2014, p__C2014);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2015))
            {
                IVbsRadioButton p__C2015 = Create_Page1004_IVbsRadioButton_2015();
                SubForm.AddControl(p__C2015);
                OnAfterCreateSubFormControl(SubForm, 2015, p__C2015);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2016))
            {
                IVbsRadioButton p__C2016 = Create_Page1004_IVbsRadioButton_2016();
                SubForm.AddControl(p__C2016);
                OnAfterCreateSubFormControl(SubForm, 2016, p__C2016);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2017))
            {
                IVbsRadioButton p__C2017 = Create_Page1004_IVbsRadioButton_2017();
                SubForm.AddControl(p__C2017);
                OnAfterCreateSubFormControl(SubForm, 2017, p__C2017);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2018))
            {
                IVbsRadioButton p__C2018 = Create_Page1004_IVbsRadioButton_2018();
                SubForm.AddControl(p__C2018);
                OnAfterCreateSubFormControl(SubForm, 2018, p__C2018);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2019))
            {
                IVbsRadioButton p__C2019 = Create_Page1004_IVbsRadioButton_2019();
                SubForm.AddControl(p__C2019);
                OnAfterCreateSubFormControl(SubForm, 2019, p__C2019);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2020))
            {
                IVbsRadioButton p__C2020 = Create_Page1004_IVbsRadioButton_2020();
                SubForm.AddControl(p__C2020);
                OnAfterCreateSubFormControl(SubForm, 2020, p__C2020);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2021))
            {
                IVbsRadioButton p__C2021 = Create_Page1004_IVbsRadioButton_2021();
                SubForm.AddControl(p__C2021);
                OnAfterCreateSubFormControl(SubForm, 2021, p__C2021);
            }
            // Checkbox 2001 has the lowest 20xx id but is added only after all the radio buttons.
            // Its factory places it at y -32.
            if (OnBeforeCreateSubFormControl(SubForm, 2001))
            {
                IVbsCheckbox p__C2001 = Create_Page1004_IVbsCheckbox_2001();
                SubForm.AddControl(p__C2001);
                OnAfterCreateSubFormControl(SubForm, 2001, p__C2001);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2002))
            {
                IVbsCheckbox p__C2002 = Create_Page1004_IVbsCheckbox_2002();
                SubForm.AddControl(p__C2002);
                OnAfterCreateSubFormControl(SubForm, 2002, p__C2002);
            }
            // 2013 is added between 2002 and 2011, which matches its row y 22 between their rows
            // 14 and 30. For these right-column checkboxes the order follows the rows, not the
            // ids.
            if (OnBeforeCreateSubFormControl(SubForm, 2013))
            {
                IVbsCheckbox p__C2013 = Create_Page1004_IVbsCheckbox_2013();
                SubForm.AddControl(p__C2013);
                OnAfterCreateSubFormControl(SubForm, 2013, p__C2013);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2011))
            {
                IVbsCheckbox p__C2011 = Create_Page1004_IVbsCheckbox_2011();
                SubForm.AddControl(p__C2011);
                OnAfterCreateSubFormControl(SubForm, 2011, p__C2011);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2012))
            {
                IVbsCheckbox p__C2012 = Create_Page1004_IVbsCheckbox_2012();
                SubForm.AddControl(p__C2012);
                OnAfterCreateSubFormControl(SubForm, 2012, p__C2012);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2022))
            {
                IVbsEdit p__C2022 = Create_Page1004_IVbsEdit_2022();
                SubForm.AddControl(p__C2022);
                OnAfterCreateSubFormControl(SubForm, 2022, p__C2022);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2010))
            {
                // The reset button 2010 is added after the dial edit 2022 and before the printing
                // checkboxes, although its id is lower than theirs.
                IVbsPushButton p__C2010 = Create_Page1004_IVbsPushButton_2010();
                SubForm.AddControl(p__C2010);
                OnAfterCreateSubFormControl(SubForm, 2010, p__C2010);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2023))
            {
                IVbsCheckbox p__C2023 = Create_Page1004_IVbsCheckbox_2023();
                SubForm.AddControl(p__C2023);
                OnAfterCreateSubFormControl(SubForm, 2023, p__C2023);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2024))
            {
                IVbsCheckbox p__C2024 = Create_Page1004_IVbsCheckbox_2024();
                SubForm.AddControl(p__C2024);
                OnAfterCreateSubFormControl(SubForm, 2024, p__C2024);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2025))
            {
                IVbsEdit p__C2025 = Create_Page1004_IVbsEdit_2025();
                SubForm.AddControl(p__C2025);
                OnAfterCreateSubFormControl(SubForm, 2025, p__C2025);
            }
            if (OnBeforeCreateSubFormControl(SubForm, 2026))
            {
                // The icon button is added last, after edit 2025, which shares its row y 122.
                IVbsIconButton p__C2026 = Create_Page1004_IVbsIconButton_2026();
                SubForm.AddControl(p__C2026);
                OnAfterCreateSubFormControl(SubForm, 2026, p__C2026);
            }
            // The subform is returned even if every control was vetoed. In that case it is simply
            // empty.
            return SubForm;
        }

        /// <summary>
        /// Left column frame from y 2 to 86 (2 + 84). The next left frame, 1008, starts at 88,
        /// which leaves a gap of 2.
        /// </summary>
        private IVbsGroupbox Create_Page1004_IVbsGroupbox_1001()
        {
            // The groupboxes set no TabStop and wire no handlers, so they only draw a frame with a
            // caption.
            var p__Control = FORM.Create_IVbsGroupbox("C1001");
            p__Control.Text = "lokale Einstellungen";
            // The frame's corner sits 2 units in from the left and top, the same margin kept
            // between frames.
            p__Control.x = 2;
            p__Control.y = 2;
            // The width of 146 ends the left column at x 148 (2 + 146). The right column starts at
            // x 150, which again leaves a gap of 2.
            p__Control.cx = 146;
            p__Control.cy = 84;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            return p__Control;
        }
        /// <summary>
        /// Captions for the first frame sit at x 8 with a width of 40, so they end at 48, two units
        /// before the edits at x 50.
        /// </summary>
        private IVbsStatic Create_Page1004_IVbsStatic_1002()
        {
            // The five captions in this frame are plain labels. Their y values line up with edits
            // 2003, 2006, 2007, 2008 and 2009.
            var p__Control = FORM.Create_IVbsStatic("C1002");
            p__Control.Text = "UZ Kürzel";
            p__Control.x = 8;
            // Caption rows step by 14 (16, 30, 44, 58, 72). Each edit sits 2 higher in a 12-high
            // box, so both are centred on the same line: 16 + 8/2 = 20 and 14 + 12/2 = 20.
            p__Control.y = 16;
            p__Control.cx = 40;
            p__Control.cy = 8;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            // Every caption factory sets InputType to Static. The edit factories do not set
            // InputType at all.
            p__Control.InputType = craftsInputType.Static;
            return p__Control;
        }
        private IVbsStatic Create_Page1004_IVbsStatic_1003()
        {
            var p__Control = FORM.Create_IVbsStatic("C1003");
            p__Control.Text = "UZ Name";
            p__Control.x = 8;
            // Row 30 pairs this caption with the name edit 2006 at y 28.
            p__Control.y = 30;
            p__Control.cx = 40;
            p__Control.cy = 8;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            p__Control.InputType = craftsInputType.Static;
            return p__Control;
        }
        private IVbsStatic Create_Page1004_IVbsStatic_1004()
        {
            var p__Control = FORM.Create_IVbsStatic("C1004");
            p__Control.Text = "UZ Telefon";
            p__Control.x = 8;
            // Row 44 pairs with the phone edit 2007 at y 42.
            p__Control.y = 44;
            p__Control.cx = 40;
            p__Control.cy = 8;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            p__Control.InputType = craftsInputType.Static;
            return p__Control;
        }
        private IVbsStatic Create_Page1004_IVbsStatic_1005()
        {
            var p__Control = FORM.Create_IVbsStatic("C1005");
            p__Control.Text = "UZ Fax";
            p__Control.x = 8;
            // Row 58 pairs with the fax edit 2008 at y 56.
            p__Control.y = 58;
            p__Control.cx = 40;
            p__Control.cy = 8;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            p__Control.InputType = craftsInputType.Static;
            return p__Control;
        }
        private IVbsStatic Create_Page1004_IVbsStatic_1006()
        {
            var p__Control = FORM.Create_IVbsStatic("C1006");
            // The text matches edit 2009's own Text, "UZ EMail". That edit sits at y 70 on this
            // caption's row.
            p__Control.Text = "UZ EMail";
            p__Control.x = 8;
            p__Control.y = 72;
            p__Control.cx = 40;
            p__Control.cy = 8;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            p__Control.InputType = craftsInputType.Static;
            return p__Control;
        }
        /// <summary>
        /// Second left frame from y 88 to 136 (88 + 48). The next frame, 1009, starts at 138.
        /// </summary>
        private IVbsGroupbox Create_Page1004_IVbsGroupbox_1008()
        {
            var p__Control = FORM.Create_IVbsGroupbox("C1008");
            p__Control.Text = "Löschen in Tabellen";
            p__Control.x = 2;
            p__Control.y = 88;
            p__Control.cx = 146;
            // A height of 48 ends the frame at y 136 (88 + 48). The radio group at y 100 to 132
            // (124 + 8) lies inside it.
            p__Control.cy = 48;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            return p__Control;
        }
        /// <summary>
        /// This frame and 1012 in the right column share the height value -48, so the two columns
        /// stay aligned. Change them together.
        /// </summary>
        private IVbsGroupbox Create_Page1004_IVbsGroupbox_1009()
        {
            var p__Control = FORM.Create_IVbsGroupbox("C1009");
            p__Control.Text = "Löschen von Belegpositionen";
            p__Control.x = 2;
            // 138 is 136 + 2, which keeps the 2-unit gap under frame 1008. The second radio group
            // starts at y 150, inside this frame.
            p__Control.y = 138;
            p__Control.cx = 146;
            p__Control.cy = -48;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            return p__Control;
        }
        /// <summary>
        /// This frame and 1014 share the y of -46 and the height of -18 for the same reason. Keep
        /// the pair in step.
        /// </summary>
        private IVbsGroupbox Create_Page1004_IVbsGroupbox_1010()
        {
            var p__Control = FORM.Create_IVbsGroupbox("C1010");
            p__Control.Text = "Klassischer Klient";
            p__Control.x = 2;
            // The y and cy values are passed through unchanged, like the negative sizes in the
            // right column. Their meaning comes from the controls that receive them.
            p__Control.y = -46;
            p__Control.cx = 146;
            p__Control.cy = -18;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            return p__Control;
        }
        /// <summary>
        /// The right-column frames all use x 150 and width -2 and the same top rows as the left
        /// column (2 and 88). Edit them as a group.
        /// </summary>
        private IVbsGroupbox Create_Page1004_IVbsGroupbox_1007()
        {
            var p__Control = FORM.Create_IVbsGroupbox("C1007");
            p__Control.Text = "Eingabehilfen";
            p__Control.x = 150;
            // With y 2 and cy 84, this frame spans the same rows as 1001, from y 2 to 86, so the
            // two top frames end level.
            p__Control.y = 2;
            p__Control.cx = -2;
            p__Control.cy = 84;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            return p__Control;
        }
        /// <summary>
        /// The caption for the dial URI is on the 72 row, the same as the e-mail caption on the
        /// left, and is 42 wide starting at x 156 inside the right frame.
        /// </summary>
        private IVbsStatic Create_Page1004_IVbsStatic_1011()
        {
            var p__Control = FORM.Create_IVbsStatic("C1011");
            p__Control.Text = "Wählhilfe-URI";
            p__Control.x = 156;
            // The dial edit 2022 sits at y 70, 2 above this caption, which is the same offset the
            // left column uses.
            p__Control.y = 72;
            // 156 + 42 = 198, which leaves a 2-unit gap before edit 2022 at x 200.
            p__Control.cx = 42;
            p__Control.cy = 8;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            p__Control.InputType = craftsInputType.Static;
            return p__Control;
        }
        private IVbsGroupbox Create_Page1004_IVbsGroupbox_1012()
        {
            var p__Control = FORM.Create_IVbsGroupbox("C1012");
            p__Control.Text = "Druckprozessor";
            p__Control.x = 150;
            // y 88 matches frame 1008, so the second row of frames starts level in both columns.
            // Checkboxes 2023 and 2024 at y 100 and 108 fall inside it.
            p__Control.y = 88;
            p__Control.cx = -2;
            p__Control.cy = -48;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            return p__Control;
        }
        /// <summary>
        /// The PDF folder caption at y 124 lies inside frame 1012, which starts at y 88.
        /// </summary>
        private IVbsStatic Create_Page1004_IVbsStatic_1013()
        {
            var p__Control = FORM.Create_IVbsStatic("C1013");
            p__Control.Text = "PDF-Ordner";
            p__Control.x = 156;
            // Edit 2025 and icon button 2026 both sit at y 122, 2 above this caption row.
            p__Control.y = 124;
            // Like the dial caption, it ends at x 198, 2 before edit 2025 at x 200.
            p__Control.cx = 42;
            p__Control.cy = 8;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            p__Control.InputType = craftsInputType.Static;
            return p__Control;
        }
        /// <summary>
        /// This frame has no caption text of its own beyond the dashes and holds no controls in
        /// this list.
        /// </summary>
        private IVbsGroupbox Create_Page1004_IVbsGroupbox_1014()
        {
            var p__Control = FORM.Create_IVbsGroupbox("C1014");
            // The dashes are assigned to Text like any other caption string.
            p__Control.Text = "- - -";
            p__Control.x = 150;
            p__Control.y = -46;
            p__Control.cx = -2;
            p__Control.cy = -18;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            return p__Control;
        }
        /// <summary>
        /// The initials edit is only 30 wide because TextLimit caps the input at 10 characters.
        /// </summary>
        private IVbsEdit Create_Page1004_IVbsEdit_2003()
        {
            var p__Control = FORM.Create_IVbsEdit("C2003");
            p__Control.Text = "Unser Zeichen";
            p__Control.x = 50;
            // The 12-high box covers y 14 to 26, and the next edit starts at 28, so the gap
            // between edit rows is 2.
            p__Control.y = 14;
            // The edit ends at x 80 (50 + 30), well inside the frame edge at 148.
            p__Control.cx = 30;
            p__Control.cy = 12;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            // Every edit in this file sets TabStop, while the captions and frames never do, so
            // keyboard focus moves only between inputs.
            p__Control.TabStop = true;
            // This is the only TextLimit set in this file. The other edits leave whatever default
            // the control has.
            p__Control.TextLimit = 10;
            // The value comes from Source_Page1004_C2003 and is checked by
            // OnValidate_Page1004_C2003. Every edit in this group wires both handlers, and
            // removing either one detaches the field from its data or its checks.
            p__Control.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2003);
            // The handler names carry the same number as the "C" id, which is how a field is
            // paired with its source and check code.
            p__Control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1004_C2003);
            return p__Control;
        }
        /// <summary>
        /// The name, phone and fax edits are 92 wide and end at x 142 (50 + 92), inside the frame
        /// edge at 148. They have no TextLimit, unlike the initials edit.
        /// </summary>
        private IVbsEdit Create_Page1004_IVbsEdit_2006()
        {
            var p__Control = FORM.Create_IVbsEdit("C2006");
            // Text on the edits is set to a label-like string in the same way as on the captions.
            p__Control.Text = "UZ Name";
            p__Control.x = 50;
            // Each edit row is the caption row minus 2 (28, 42, 56), which keeps the vertical
            // centring described for the first row.
            p__Control.y = 28;
            p__Control.cx = 92;
            p__Control.cy = 12;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            p__Control.TabStop = true;
            // Source and validate handlers are wired in the same order in every edit factory:
            // source first, then validate.
            p__Control.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2006);
            p__Control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1004_C2006);
            return p__Control;
        }
        private IVbsEdit Create_Page1004_IVbsEdit_2007()
        {
            var p__Control = FORM.Create_IVbsEdit("C2007");
            p__Control.Text = "UZ Telefon";
            p__Control.x = 50;
            p__Control.y = 42;
            // The same width of 92 as the name edit, so the right edges stay aligned at x 142.
            p__Control.cx = 92;
            p__Control.cy = 12;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            p__Control.TabStop = true;
            p__Control.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2007);
            p__Control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1004_C2007);
            return p__Control;
        }
        private IVbsEdit Create_Page1004_IVbsEdit_2008()
        {
            // The fax edit ends at y 68 (56 + 12), 2 above the e-mail edit at y 70, whose factory
            // comes from the radio-button file.
            var p__Control = FORM.Create_IVbsEdit("C2008");
            p__Control.Text = "UZ Fax";
            p__Control.x = 50;
            p__Control.y = 56;
            p__Control.cx = 92;
            p__Control.cy = 12;
            p__Control.Visible = true;
            p__Control.Enabled = true;
            p__Control.TabStop = true;
            p__Control.OnGetSource += new __OnGetSourceHandler__(Source_Page1004_C2008);
            p__Control.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1004_C2008);
            // The caller adds the control. Nothing in this factory attaches it to a subform.
            return p__Control;
        }
    }
}
