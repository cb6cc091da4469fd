/*
 * Builds the sub form named "Page1002" and fills it with 79 controls: two group boxes, 18 statics,
 * 17 edits, 41 checkboxes and one push button. CreateSubForm_Page1002 creates the sub form, then
 * goes through a fixed list of control ids, and per-control factory methods construct and
 * configure each control. For every id it asks OnBeforeCreateSubFormControl whether to proceed,
 * then calls the matching factory, adds the result with AddControl and reports it to
 * OnAfterCreateSubFormControl. The factories read no input: each asks FORM for a control named "C"
 * plus its id and sets caption, position values and flags from literals.
 */
namespace dalririo.translated
{
    /// <summary>
    /// Projekteigenschaften
    /// </summary>
    public partial class fm000104_code : craftsBase.Modules.CVbsFormModule, Ifm000104_code
    {
        /// <summary>
        /// Builds the "Page1002" sub form and returns it holding every control the before-hook
        /// allowed. Each block below follows one pattern: ask OnBeforeCreateSubFormControl with the
        /// sub form and the id, and only on true call the factory, add the control, then pass the
        /// same id and the new control to OnAfterCreateSubFormControl. A false answer skips the
        /// factory, AddControl and the after-hook for that id alone, and the following blocks still
        /// run. The blocks run in source order, so when the after-hook for an id runs, all earlier
        /// accepted controls are already added and no later ones are.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1002()
        {
            // The sub form is created first, and this one instance goes to every hook call and
            // receives every AddControl, so all hooks see the same container growing block by
            // block.
            var wrk = this.FORM.Create_SubForm(("Page1002"));
            // The id literal appears in three places in its block: the before-hook, the factory
            // name and the after-hook. All three must stay the same, or a control would be created
            // or reported under a different id from the one that was allowed.
            if ((this.OnBeforeCreateSubFormControl(wrk, 1001)))
            {
                // The factory is called inside the if block, so a vetoed id never constructs its
                // control. ctl is scoped to the block, which lets every block reuse the name.
                var ctl = this.Create_Page1002_IVbsGroupbox_1001();
                // Adding comes before the after-hook, so that hook receives a control that is
                // already part of the sub form and can still change its properties.
                wrk.AddControl(ctl);
                // The after-hook gets the same wrk and id as the before-hook of this block, plus
                // the control just added.
                this.OnAfterCreateSubFormControl(wrk, 1001, ctl);
            }
            // Statics 1003 to 1010 follow the first group box in ascending id order. The order of
            // the AddControl calls here is the order in which controls enter the sub form.
            if ((this.OnBeforeCreateSubFormControl(wrk, 1003)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1003();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1003, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 1004)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1004();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1004, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 1005)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1005();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1005, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 1006)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1006();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1006, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 1007)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1007();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1007, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 1008)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1008();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1008, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 1009)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1009();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1009, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 1010)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1010();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1010, ctl);
            }
            // Id 1015 is added between 1010 and 1011, so the add order is not the numeric order of
            // the ids. Sorting these blocks by id would change the order of controls in the sub
            // form.
            if ((this.OnBeforeCreateSubFormControl(wrk, 1015)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1015();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1015, ctl);
            }
            // After 1015 the statics go back to 1011 through 1014 in ascending order, then
            // continue with 1016.
            if ((this.OnBeforeCreateSubFormControl(wrk, 1011)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1011();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1011, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 1012)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1012();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1012, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 1013)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1013();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1013, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 1014)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1014();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1014, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 1016)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1016();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1016, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 1017)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1017();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1017, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 1018)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1018();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1018, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 1019)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1019();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1019, ctl);
            }
            // The second group box, 1002, is added after statics 1016 to 1019 and before static
            // 1020, not next to group box 1001.
            if ((this.OnBeforeCreateSubFormControl(wrk, 1002)))
            {
                var ctl = this.Create_Page1002_IVbsGroupbox_1002();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1002, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 1020)))
            {
                var ctl = this.Create_Page1002_IVbsStatic_1020();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 1020, ctl);
            }
            // The edit blocks start here: 2001 to 2008 in order, then nine more ids out of numeric
            // order, 17 edits in all.
            if ((this.OnBeforeCreateSubFormControl(wrk, 2001)))
            {
                var ctl = this.Create_Page1002_IVbsEdit_2001();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2001, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2002)))
            {
                var ctl = this.Create_Page1002_IVbsEdit_2002();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2002, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2003)))
            {
                var ctl = this.Create_Page1002_IVbsEdit_2003();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2003, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2004)))
            {
                var ctl = this.Create_Page1002_IVbsEdit_2004();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2004, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2005)))
            {
                var ctl = this.Create_Page1002_IVbsEdit_2005();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2005, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2006)))
            {
                var ctl = this.Create_Page1002_IVbsEdit_2006();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2006, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2007)))
            {
                var ctl = this.Create_Page1002_IVbsEdit_2007();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2007, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2008)))
            {
                var ctl = this.Create_Page1002_IVbsEdit_2008();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2008, ctl);
            }
            // 2032 is added before 2029 and 2030, and 2028 only after 2030. This is another place
            // where the add order differs from the id order.
            if ((this.OnBeforeCreateSubFormControl(wrk, 2032)))
            {
                var ctl = this.Create_Page1002_IVbsEdit_2032();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2032, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2029)))
            {
                var ctl = this.Create_Page1002_IVbsEdit_2029();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2029, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2030)))
            {
                var ctl = this.Create_Page1002_IVbsEdit_2030();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2030, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2028)))
            {
                var ctl = this.Create_Page1002_IVbsEdit_2028();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2028, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2031)))
            {
                var ctl = this.Create_Page1002_IVbsEdit_2031();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2031, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2036)))
            {
                var ctl = this.Create_Page1002_IVbsEdit_2036();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2036, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2044)))
            {
                var ctl = this.Create_Page1002_IVbsEdit_2044();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2044, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2045)))
            {
                var ctl = this.Create_Page1002_IVbsEdit_2045();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2045, ctl);
            }
            // 2057 is the last edit added. The checkbox ids that follow start back at 2033.
            if ((this.OnBeforeCreateSubFormControl(wrk, 2057)))
            {
                var ctl = this.Create_Page1002_IVbsEdit_2057();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2057, ctl);
            }
            // The checkbox blocks start with 2033, ahead of the lower ids 2012 to 2017. There are
            // 41 checkbox blocks in a row, ending with 2061.
            if ((this.OnBeforeCreateSubFormControl(wrk, 2033)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2033();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2033, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2012)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2012();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2012, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2013)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2013();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2013, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2014)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2014();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2014, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2015)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2015();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2015, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2016)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2016();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2016, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2017)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2017();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2017, ctl);
            }
            // 2046 to 2051 come right after 2017. The ids 2018 to 2021 are added much later.
            if ((this.OnBeforeCreateSubFormControl(wrk, 2046)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2046();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2046, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2047)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2047();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2047, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2048)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2048();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2048, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2049)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2049();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2049, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2050)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2050();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2050, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2051)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2051();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2051, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2053)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2053();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2053, ctl);
            }
            // 2052 comes after 2053, so these two swap places compared with id order.
            if ((this.OnBeforeCreateSubFormControl(wrk, 2052)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2052();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2052, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2054)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2054();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2054, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2055)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2055();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2055, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2056)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2056();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2056, ctl);
            }
            // 2057 is an edit, so the checkboxes go from 2056 straight to 2058. 2061 and 2063 are
            // not used here and appear further down, out of order.
            if ((this.OnBeforeCreateSubFormControl(wrk, 2058)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2058();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2058, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2059)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2059();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2059, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2060)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2060();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2060, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2062)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2062();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2062, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2064)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2064();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2064, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2065)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2065();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2065, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2066)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2066();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2066, ctl);
            }
            // 2009 and 2010, the lowest checkbox ids, are added only after 2066.
            if ((this.OnBeforeCreateSubFormControl(wrk, 2009)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2009();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2009, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2010)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2010();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2010, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2034)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2034();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2034, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2035)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2035();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2035, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2040)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2040();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2040, ctl);
            }
            // 2039 follows 2040. 2037 and 2038 are added after 2042, further down.
            if ((this.OnBeforeCreateSubFormControl(wrk, 2039)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2039();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2039, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2063)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2063();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2063, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2041)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2041();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2041, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2042)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2042();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2042, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2037)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2037();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2037, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2038)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2038();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2038, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2018)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2018();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2018, ctl);
            }
            // 2021 is added before 2019 and 2020.
            if ((this.OnBeforeCreateSubFormControl(wrk, 2021)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2021();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2021, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2019)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2019();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2019, ctl);
            }
            if ((this.OnBeforeCreateSubFormControl(wrk, 2020)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2020();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2020, ctl);
            }
            // 2061 is the last checkbox added, after 2020 and before the push button.
            if ((this.OnBeforeCreateSubFormControl(wrk, 2061)))
            {
                var ctl = this.Create_Page1002_IVbsCheckbox_2061();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2061, ctl);
            }
            // The single push button, 2043, is the last control offered to the hooks and the last
            // one added, even though its id is lower than many checkbox ids.
            if ((this.OnBeforeCreateSubFormControl(wrk, 2043)))
            {
                var ctl = this.Create_Page1002_IVbsPushButton_2043();
                wrk.AddControl(ctl);
                this.OnAfterCreateSubFormControl(wrk, 2043, ctl);
            }
            // The sub form is returned whatever the hooks answered. If every before-hook call
            // returned false, this method has added no control to it.
            return wrk;
        }
        /// <summary>
        /// Creates group box 1001, the first control offered to the hooks. It takes no arguments,
        /// so every call asks FORM for a control named "C1001" and applies the same literal
        /// settings.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1002_IVbsGroupbox_1001()
        {
            // The control name is "C" followed by the id, here "C1001". The static factory below
            // follows the same rule.
            var ctl = this.FORM.Create_IVbsGroupbox("C1001");
            // The caption is a fixed literal and not looked up anywhere, so changing the displayed
            // text means editing this line.
            ctl.Text = "Projekteigenschaften";
            // x and y are 2 and 2. Static 1003 gets 8 and 16, which makes its x 6 larger and its y
            // 14 larger than this group box's.
            ctl.x = 2;
            ctl.y = 2;
            // cx is 126 here and 78 for static 1003. Adding x and cx gives 128 for this group box
            // and 86 for the static.
            ctl.cx = 126;
            ctl.cy = -18;
            // Visible and Enabled are set to true explicitly, rather than left as whatever
            // Create_IVbsGroupbox returned.
            ctl.Visible = true;
            ctl.Enabled = true;
            // Returned as IVbsGroupbox. CreateSubForm_Page1002 passes it to AddControl and then to
            // the after-hook under id 1001.
            return ctl;
        }
        /// <summary>
        /// Creates static 1003, the first control added after group box 1001. It uses the same
        /// steps as the group box factory and then also sets InputType.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1003()
        {
            // Name "C1003" follows the "C" plus id rule, so it matches the id 1003 used by the
            // hooks in CreateSubForm_Page1002.
            var ctl = this.FORM.Create_IVbsStatic("C1003");
            // The caption literal is assigned as written, number prefix included. Nothing here
            // parses or splits it.
            ctl.Text = "5008: Skonto Tage";
            // x 8 and y 16 are literal values, and this method computes nothing from them or from
            // the group box's values.
            ctl.x = 8;
            ctl.y = 16;
            ctl.cx = 78;
            ctl.cy = 8;
            // As in the group box factory, both flags are forced to true, here before InputType is
            // set.
            ctl.Visible = true;
            ctl.Enabled = true;
            // InputType is set to Static so the form treats this control as a label
            // and not as an input field.
            ctl.InputType = craftsBase.Interfaces.craftsInputType.Static;
            // Returned to CreateSubForm_Page1002, which adds it under id 1003 only if the
            // before-hook allowed that id.
            return ctl;
        }
    }
}
