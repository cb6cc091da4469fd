/*
 * Builds the sub-form named "Page1005" and fills it with a group box, labels, edit fields,
 * checkboxes and push buttons. CreateSubForm_Page1005 asks the base FORM for an empty sub-form,
 * then works through a fixed list of numeric control ids. For each id it first calls
 * OnBeforeCreateSubFormControl, which can veto that control. If allowed, it calls the matching
 * Create_Page1005_* factory, adds the result to the sub-form, and calls
 * OnAfterCreateSubFormControl with the new control. Each factory asks FORM for a control named "C"
 * plus the id and sets its text, position, size, visibility and enabled state. Static labels also
 * get their input type.
 */
using dalririo.translated;
using craftsBase.Interfaces;

namespace dalririo.translated
{
    public partial class fm000104_code : craftsBase.Modules.CVbsFormModule, 
        Ifm000104_code
    {
        /// <summary>
        /// Returns the filled sub-form. Controls are added in the order the checks appear here, not
        /// in ascending id order, so moving a block changes the order in which AddControl receives
        /// controls and the order in which the two hooks are called.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1005()
        {
            // The sub-form is created before any control so that both hooks receive the same
            // container object for every id and can inspect or change it as it fills.
            craftsBase.Interfaces.ICraftsSubForm rtrn = base.FORM.Create_SubForm("Page1005");
            // The hook gets the container and the id but not the control, because the control does
            // not exist yet. A false result skips the factory, AddControl and the after-hook for
            // this id only, and the loop of checks carries on with the next id.
            if (OnBeforeCreateSubFormControl(rtrn, 1001))
            {
                // The group box comes first, so it is in the sub-form before any label or field
                // that sits inside its area.
                craftsBase.Interfaces.IVbsGroupbox ctr = Create_Page1005_IVbsGroupbox_1001();
                // The control is added before the after-hook runs, so the hook sees a control that
                // already belongs to rtrn.
                rtrn.AddControl(ctr);
                // The after-hook gets the same id that was passed to the before-hook, plus the
                // created control, so a handler can pair the two calls by id.
                OnAfterCreateSubFormControl(rtrn, 1001, ctr);
            };
            // Labels 1002, 1003 and 1004 follow in top-to-bottom order, matching their y positions
            // of 16, 30 and 44.
            if (OnBeforeCreateSubFormControl(rtrn, 1002))
            {
                craftsBase.Interfaces.IVbsStatic ctr = Create_Page1005_IVbsStatic_1002();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 1002, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 1003))
            {
                craftsBase.Interfaces.IVbsStatic ctr = Create_Page1005_IVbsStatic_1003();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 1003, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 1004))
            {
                craftsBase.Interfaces.IVbsStatic ctr = Create_Page1005_IVbsStatic_1004();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 1004, ctr);
            };
            // Id 1017 is checked here, between 1004 and 1009, and not after 1016. This matches its
            // y of 58, which lies between the y of 44 for 1004 and the y of 72 for 1009.
            if (OnBeforeCreateSubFormControl(rtrn, 1017))
            {
                craftsBase.Interfaces.IVbsStatic ctr = Create_Page1005_IVbsStatic_1017();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 1017, ctr);
            };
            // Labels 1009 and 1010 continue the column at y 72 and 86.
            if (OnBeforeCreateSubFormControl(rtrn, 1009))
            {
                craftsBase.Interfaces.IVbsStatic ctr = Create_Page1005_IVbsStatic_1009();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 1009, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 1010))
            {
                craftsBase.Interfaces.IVbsStatic ctr = Create_Page1005_IVbsStatic_1010();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 1010, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 1011))
            {
                craftsBase.Interfaces.IVbsStatic ctr = Create_Page1005_IVbsStatic_1011();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 1011, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 1012))
            {
                craftsBase.Interfaces.IVbsStatic ctr = Create_Page1005_IVbsStatic_1012();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 1012, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 1013))
            {
                craftsBase.Interfaces.IVbsStatic ctr = Create_Page1005_IVbsStatic_1013();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 1013, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 1014))
            {
                craftsBase.Interfaces.IVbsStatic ctr = Create_Page1005_IVbsStatic_1014();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 1014, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 1015))
            {
                craftsBase.Interfaces.IVbsStatic ctr = Create_Page1005_IVbsStatic_1015();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 1015, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 1016))
            {
                craftsBase.Interfaces.IVbsStatic ctr = Create_Page1005_IVbsStatic_1016();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 1016, ctr);
            };
            // Ids 1005 to 1008 come only after 1016. Any code that relies on ids arriving in
            // numeric order at the hooks would see them late.
            if (OnBeforeCreateSubFormControl(rtrn, 1005))
            {
                craftsBase.Interfaces.IVbsStatic ctr = Create_Page1005_IVbsStatic_1005();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 1005, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 1006))
            {
                craftsBase.Interfaces.IVbsStatic ctr = Create_Page1005_IVbsStatic_1006();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 1006, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 1007))
            {
                craftsBase.Interfaces.IVbsStatic ctr = Create_Page1005_IVbsStatic_1007();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 1007, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 1008))
            {
                craftsBase.Interfaces.IVbsStatic ctr = Create_Page1005_IVbsStatic_1008();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 1008, ctr);
            };
            // Edit fields start here. Their ids are in the 2000 range, while group box and labels
            // use the 1000 range; all ids are passed to the same hooks.
            if (OnBeforeCreateSubFormControl(rtrn, 2008))
            {
                craftsBase.Interfaces.IVbsEdit ctr = Create_Page1005_IVbsEdit_2008();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2008, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2009))
            {
                craftsBase.Interfaces.IVbsEdit ctr = Create_Page1005_IVbsEdit_2009();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2009, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2010))
            {
                craftsBase.Interfaces.IVbsEdit ctr = Create_Page1005_IVbsEdit_2010();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2010, ctr);
            };
            // Edit 2042 is checked between 2010 and 2034, so its add order again differs from
            // numeric order.
            if (OnBeforeCreateSubFormControl(rtrn, 2042))
            {
                craftsBase.Interfaces.IVbsEdit ctr = Create_Page1005_IVbsEdit_2042();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2042, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2034))
            {
                craftsBase.Interfaces.IVbsEdit ctr = Create_Page1005_IVbsEdit_2034();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2034, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2035))
            {
                craftsBase.Interfaces.IVbsEdit ctr = Create_Page1005_IVbsEdit_2035();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2035, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2036))
            {
                craftsBase.Interfaces.IVbsEdit ctr = Create_Page1005_IVbsEdit_2036();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2036, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2037))
            {
                craftsBase.Interfaces.IVbsEdit ctr = Create_Page1005_IVbsEdit_2037();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2037, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2038))
            {
                craftsBase.Interfaces.IVbsEdit ctr = Create_Page1005_IVbsEdit_2038();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2038, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2039))
            {
                craftsBase.Interfaces.IVbsEdit ctr = Create_Page1005_IVbsEdit_2039();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2039, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2041))
            {
                craftsBase.Interfaces.IVbsEdit ctr = Create_Page1005_IVbsEdit_2041();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2041, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2040))
            {
                craftsBase.Interfaces.IVbsEdit ctr = Create_Page1005_IVbsEdit_2040();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2040, ctr);
            };
            // The checkboxes start here. Their ids run out of numeric order as well, for example
            // 2047 before 2045 and 2011 before 2007.
            if (OnBeforeCreateSubFormControl(rtrn, 2047))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2047();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2047, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2045))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2045();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2045, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2046))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2046();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2046, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2048))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2048();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2048, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2011))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2011();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2011, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2007))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2007();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2007, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2005))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2005();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2005, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2002))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2002();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2002, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2003))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2003();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2003, ctr);
            };
            // From here an edit field with id 2013, 2018, 2023 or 2028 is created and then
            // followed by a short run of checkboxes. Each such group shares one block of
            // consecutive ids.
            if (OnBeforeCreateSubFormControl(rtrn, 2013))
            {
                craftsBase.Interfaces.IVbsEdit ctr = Create_Page1005_IVbsEdit_2013();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2013, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2014))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2014();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2014, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2015))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2015();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2015, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2016))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2016();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2016, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2017))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2017();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2017, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2018))
            {
                craftsBase.Interfaces.IVbsEdit ctr = Create_Page1005_IVbsEdit_2018();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2018, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2019))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2019();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2019, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2020))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2020();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2020, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2021))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2021();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2021, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2022))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2022();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2022, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2023))
            {
                craftsBase.Interfaces.IVbsEdit ctr = Create_Page1005_IVbsEdit_2023();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2023, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2024))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2024();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2024, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2025))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2025();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2025, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2026))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2026();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2026, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2027))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2027();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2027, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2028))
            {
                craftsBase.Interfaces.IVbsEdit ctr = Create_Page1005_IVbsEdit_2028();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2028, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2029))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2029();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2029, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2030))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2030();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2030, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2031))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2031();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2031, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2032))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2032();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2032, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2033))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2033();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2033, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2006))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2006();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2006, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2004))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2004();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2004, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2044))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2044();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2044, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2043))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2043();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2043, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2049))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2049();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2049, ctr);
            };
            if (OnBeforeCreateSubFormControl(rtrn, 2050))
            {
                craftsBase.Interfaces.IVbsCheckbox ctr = Create_Page1005_IVbsCheckbox_2050();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2050, ctr);
            };
            // The two push buttons are checked last, so they are added after every other control
            // on the page, with 2012 before 2001.
            if (OnBeforeCreateSubFormControl(rtrn, 2012))
            {
                craftsBase.Interfaces.IVbsPushButton ctr = Create_Page1005_IVbsPushButton_2012();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2012, ctr);
            };
            // This is the last check. If the hook vetoes it, the sub-form simply has no control
            // with id 2001.
            if (OnBeforeCreateSubFormControl(rtrn, 2001))
            {
                craftsBase.Interfaces.IVbsPushButton ctr = Create_Page1005_IVbsPushButton_2001();
                rtrn.AddControl(ctr);
                OnAfterCreateSubFormControl(rtrn, 2001, ctr);
            };
            // The sub-form is returned even when every hook call returned false, in which case it
            // holds no controls.
            return rtrn;
        }

        /// <summary>
        /// Creates the group box that frames the page. It is the only factory shown that does not
        /// set InputType.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1005_IVbsGroupbox_1001()
        {
            // The name passed to FORM is "C" followed by the same id used in the hook calls. For
            // example, id 1001 gives "C1001", so a control can be found by id or by name.
            craftsBase.Interfaces.IVbsGroupbox rtrn = base.FORM.Create_IVbsGroupbox("C1001");
            // The caption is a fixed literal and is not read from resources.
            rtrn.Text = "Sonstiges";
            // The box starts at x 2, y 2. The labels start at x 8, six units further right, so
            // they sit inside the box's left edge.
            rtrn.x = 2;
            rtrn.y = 2;
            // The width of -2 and height of -18 are negative, unlike the positive 98 by 8 used by
            // the labels. They are stored as they stand, and how they are turned into a size
            // depends on the form that lays out the control.
            rtrn.cx = -2;
            rtrn.cy = -18;
            // Visible and Enabled are set to true explicitly rather than left to whatever FORM
            // gives a new control.
            rtrn.Visible = true;
            rtrn.Enabled = true;
            return rtrn;
        }

        /// <summary>
        /// Creates the first label in the left-hand column. All labels shown share x 8, width 98
        /// and height 8; only the name, text and y differ.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1005_IVbsStatic_1002()
        {
            // The name "C1002" follows the same "C" plus id rule as the group box.
            craftsBase.Interfaces.IVbsStatic rtrn = base.FORM.Create_IVbsStatic("C1002");
            // The text starts with a number and a colon before the caption. The same pattern holds
            // for each label shown here.
            rtrn.Text = "5231: Überschrift Dokumentenauszug";
            // x 8 is shared by every label shown, so they line up in a single column.
            rtrn.x = 8;
            // y 16 is the top of the column. Each following label is 14 units lower. With a height
            // of 8, this leaves a gap of 6 between labels, for example 16 plus 14 gives 30 for the
            // next one.
            rtrn.y = 16;
            rtrn.cx = 98;
            rtrn.cy = 8;
            rtrn.Visible = true;
            rtrn.Enabled = true;
            // Each label's input type is set to Static. The group box never sets an input type.
            rtrn.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return rtrn;
        }

        /// <summary>
        /// Creates the second label, directly below 1002.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1005_IVbsStatic_1003()
        {
            craftsBase.Interfaces.IVbsStatic rtrn = base.FORM.Create_IVbsStatic("C1003");
            rtrn.Text = "5262: Codepage OEM";
            rtrn.x = 8;
            // 30 is 16 plus 14, one step down the column.
            rtrn.y = 30;
            rtrn.cx = 98;
            rtrn.cy = 8;
            rtrn.Visible = true;
            rtrn.Enabled = true;
            rtrn.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return rtrn;
        }

        /// <summary>
        /// Creates the third label. It comes before 1017 both in position and in the order of
        /// checks.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1005_IVbsStatic_1004()
        {
            craftsBase.Interfaces.IVbsStatic rtrn = base.FORM.Create_IVbsStatic("C1004");
            rtrn.Text = "5263: Codepage Ansi";
            rtrn.x = 8;
            // 44 is 30 plus 14.
            rtrn.y = 44;
            rtrn.cx = 98;
            rtrn.cy = 8;
            rtrn.Visible = true;
            rtrn.Enabled = true;
            rtrn.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return rtrn;
        }

        /// <summary>
        /// Creates label 1017. Although its id is higher than 1009 through 1016, it is placed
        /// fourth in the column and is checked fourth in CreateSubForm_Page1005.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1005_IVbsStatic_1017()
        {
            // The name is "C1017", which follows the id and not the label's place in the column.
            craftsBase.Interfaces.IVbsStatic rtrn = base.FORM.Create_IVbsStatic("C1017");
            rtrn.Text = "5322: Umwandlungspaket-Nr.";
            rtrn.x = 8;
            // 58 is 44 plus 14, which puts it just above 1009 at 72.
            rtrn.y = 58;
            rtrn.cx = 98;
            rtrn.cy = 8;
            rtrn.Visible = true;
            rtrn.Enabled = true;
            rtrn.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return rtrn;
        }

        /// <summary>
        /// Creates the fifth label in the column.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1005_IVbsStatic_1009()
        {
            craftsBase.Interfaces.IVbsStatic rtrn = base.FORM.Create_IVbsStatic("C1009");
            // The text keeps its abbreviations exactly as written; it is shown to the user as a
            // fixed string.
            rtrn.Text = "5314: Art.Nr. d. Paketteils f.EP-Ant.Lohn";
            rtrn.x = 8;
            rtrn.y = 72;
            rtrn.cx = 98;
            rtrn.cy = 8;
            rtrn.Visible = true;
            rtrn.Enabled = true;
            rtrn.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return rtrn;
        }

        /// <summary>
        /// Creates label 1010, the next one down in the column.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1005_IVbsStatic_1010()
        {
            craftsBase.Interfaces.IVbsStatic rtrn = base.FORM.Create_IVbsStatic("C1010");
            rtrn.Text = "5315: Art.Nr. d. Paketteils f.EP-Ant.Mat.";
            rtrn.x = 8;
            // 86 is 72 plus 14. A label added below this would follow the same step at 100.
            rtrn.y = 86;
            rtrn.cx = 98;
            rtrn.cy = 8;
            rtrn.Visible = true;
            // The label is enabled like the others, even though its input type is Static.
            rtrn.Enabled = true;
            rtrn.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return rtrn;
        }
    }
}
