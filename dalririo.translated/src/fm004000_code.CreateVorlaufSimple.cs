/*
 * Builds the sub form named "VorlaufSimple" and fills it with its controls, each made by its own
 * factory method and added in a fixed sequence. For every control, the build method first calls
 * OnBeforeCreateSubFormControl with the sub form and a numeric control id. Only when that returns
 * true does it call the matching factory, add the result to the sub form, and then pass the same
 * id and the new control to OnAfterCreateSubFormControl. The factories get a control from FORM
 * under the name "C" plus the id, set its caption, coordinates, visibility and enabled state, and
 * return it without adding it anywhere. The finished sub form is returned to the caller.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
public partial class fm004000_code : CVbsFormModule, Ifm004000_code
{
    /// <summary>
    /// Returns the sub form holding every control whose before-hook allowed it. The method keeps no
    /// state beyond the local newSubForm. Its blocks run strictly top to bottom, and the order of
    /// the AddControl calls, and of the hook calls, follows the order of the blocks, not the
    /// numeric order of the ids.
    /// </summary>
    private ICraftsSubForm CreateSubForm_VorlaufSimple()
    {
        // The sub form is created before any control is considered, so even when every before-hook
        // refuses, the method still returns whatever Create_SubForm gave, with no controls added
        // to it.
        ICraftsSubForm newSubForm = FORM.Create_SubForm("VorlaufSimple");

        // Each block follows the same three steps: ask, build and add, then report. When the
        // before-hook returns false, the factory is not called, nothing is added and the
        // after-hook is not called for that id, but the next block still runs. For example, if the
        // hook refuses 1002, the group box is skipped, but label 1003 is still asked for and
        // added.
        if (OnBeforeCreateSubFormControl(newSubForm, 1002))
        {
            // t is declared inside each block, so the same name can be reused in every block with
            // a different control type without clashing.
            IVbsGroupbox t = Create_VorlaufSimple_IVbsGroupbox_1002();
            // The control is added before the after-hook runs, so the hook receives a control that
            // already belongs to newSubForm.
            newSubForm.AddControl(t);
            // The id passed here must match the id given to the before-hook and the factory's
            // suffix. The factories shown also name their control "C" plus this id, so adding a
            // new control means keeping all four in step.
            OnAfterCreateSubFormControl(newSubForm, 1002, t);
        }
        // The same gate applies to every label. Each decision is made on its own, so refusing one
        // label does not affect the groupbox or the other labels around it.
        if (OnBeforeCreateSubFormControl(newSubForm, 1003))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1003();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1003, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1004))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1004();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1004, t);
        }
        // Id 1001 is handled after 1004 even though it is numerically smaller. The ids identify
        // the controls, and moving a block changes only the order of the adds and of the hook
        // calls.
        if (OnBeforeCreateSubFormControl(newSubForm, 1001))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1001();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1001, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1007))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1007();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1007, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1008))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1008();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1008, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1006))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1006();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1006, t);
        }
        // The labels continue with 1031 to 1033 before 1024 to 1030, and within that run 1026
        // comes before 1025 and 1028 before 1027. Here too, the order of the blocks decides the
        // add order.
        if (OnBeforeCreateSubFormControl(newSubForm, 1031))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1031();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1031, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1032))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1032();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1032, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1033))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1033();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1033, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1024))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1024();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1024, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1026))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1026();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1026, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1025))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1025();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1025, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1028))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1028();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1028, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1027))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1027();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1027, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1029))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1029();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1029, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1030))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1030();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1030, t);
        }
        // The second of the two group boxes in this method, 1005, is added between labels 1030 and
        // 1009. It goes through the same gate and is created by its own factory, as 1002 is.
        if (OnBeforeCreateSubFormControl(newSubForm, 1005))
        {
            IVbsGroupbox t = Create_VorlaufSimple_IVbsGroupbox_1005();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1005, t);
        }
        // Labels 1009 to 1023 are added in plain ascending id order, unlike the earlier run of
        // labels.
        if (OnBeforeCreateSubFormControl(newSubForm, 1009))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1009();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1009, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1010))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1010();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1010, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1011))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1011();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1011, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1012))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1012();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1012, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1013))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1013();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1013, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1014))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1014();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1014, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1015))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1015();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1015, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1016))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1016();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1016, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1017))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1017();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1017, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1018))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1018();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1018, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1019))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1019();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1019, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1020))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1020();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1020, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1021))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1021();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1021, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1022))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1022();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1022, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 1023))
        {
            IVbsStatic t = Create_VorlaufSimple_IVbsStatic_1023();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 1023, t);
        }
        // From here on the ids are in the 2000 range, and the controls are edit fields,
        // checkboxes, icon buttons and one push button, each still gated by the same before-hook.
        // The edits start in the order 2002, 2003, 2001.
        if (OnBeforeCreateSubFormControl(newSubForm, 2002))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2002();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2002, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2003))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2003();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2003, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2001))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2001();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2001, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2004))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2004();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2004, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2005))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2005();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2005, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2006))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2006();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2006, t);
        }
        // Edits 2040, 2041 and 2044 are placed ahead of 2027, so the higher ids are added earlier
        // here.
        if (OnBeforeCreateSubFormControl(newSubForm, 2040))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2040();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2040, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2041))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2041();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2041, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2044))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2044();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2044, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2027))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2027();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2027, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2028))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2028();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2028, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2029))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2029();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2029, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2030))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2030();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2030, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2031))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2031();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2031, t);
        }
        // This is the first of the four checkboxes: 2032, 2034, 2042 and 2043. The block differs
        // from the edit blocks only in the declared type of t and in the factory it calls.
        if (OnBeforeCreateSubFormControl(newSubForm, 2032))
        {
            IVbsCheckbox t = Create_VorlaufSimple_IVbsCheckbox_2032();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2032, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2033))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2033();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2033, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2034))
        {
            IVbsCheckbox t = Create_VorlaufSimple_IVbsCheckbox_2034();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2034, t);
        }
        // Checkboxes 2042 and 2043 follow 2034 directly, so all four checkboxes are added within a
        // run of six blocks, with edit 2033 between the first two.
        if (OnBeforeCreateSubFormControl(newSubForm, 2042))
        {
            IVbsCheckbox t = Create_VorlaufSimple_IVbsCheckbox_2042();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2042, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2043))
        {
            IVbsCheckbox t = Create_VorlaufSimple_IVbsCheckbox_2043();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2043, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2035))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2035();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2035, t);
        }
        // Icon button 2038 is added right after edit 2035, just as 2037 follows 2036 and 2022
        // follows 2007. This method defines only their add order, so moving one block changes
        // which of the pair comes first.
        if (OnBeforeCreateSubFormControl(newSubForm, 2038))
        {
            IVbsIconButton t = Create_VorlaufSimple_IVbsIconButton_2038();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2038, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2036))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2036();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2036, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2037))
        {
            IVbsIconButton t = Create_VorlaufSimple_IVbsIconButton_2037();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2037, t);
        }
        // Edit 2007 appears only here, well after 2006, and is followed by icon button 2022 and
        // then edits 2008 to 2020 in ascending order.
        if (OnBeforeCreateSubFormControl(newSubForm, 2007))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2007();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2007, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2022))
        {
            IVbsIconButton t = Create_VorlaufSimple_IVbsIconButton_2022();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2022, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2008))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2008();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2008, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2009))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2009();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2009, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2010))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2010();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2010, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2011))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2011();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2011, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2012))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2012();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2012, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2013))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2013();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2013, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2014))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2014();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2014, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2015))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2015();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2015, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2016))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2016();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2016, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2017))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2017();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2017, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2018))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2018();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2018, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2019))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2019();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2019, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2020))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2020();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2020, t);
        }
        // The fourth icon button, 2021, is added after edit 2020 and before edits 2023 to 2026.
        if (OnBeforeCreateSubFormControl(newSubForm, 2021))
        {
            IVbsIconButton t = Create_VorlaufSimple_IVbsIconButton_2021();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2021, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2023))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2023();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2023, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2024))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2024();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2024, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2025))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2025();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2025, t);
        }
        if (OnBeforeCreateSubFormControl(newSubForm, 2026))
        {
            IVbsEdit t = Create_VorlaufSimple_IVbsEdit_2026();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2026, t);
        }
        // The only push button, 2039, is the last control added, so its after-hook is the final
        // hook call before the sub form is returned.
        if (OnBeforeCreateSubFormControl(newSubForm, 2039))
        {
            IVbsPushButton t = Create_VorlaufSimple_IVbsPushButton_2039();
            newSubForm.AddControl(t);
            OnAfterCreateSubFormControl(newSubForm, 2039, t);
        }

        // The sub form is returned whether or not any control was added. The caller sees only the
        // controls whose before-hook returned true, in the order of the blocks above.
        return newSubForm;
    }

    /// <summary>
    /// Creates group box 1002: it asks FORM for a group box named "C1002", sets its properties and
    /// returns it without adding it to any sub form. Adding it and calling the hooks are left to
    /// CreateSubForm_VorlaufSimple.
    /// </summary>
    private IVbsGroupbox Create_VorlaufSimple_IVbsGroupbox_1002()
    {
        // The name string has to stay "C" plus the id that the build method uses for this control.
        IVbsGroupbox newControl = FORM.Create_IVbsGroupbox("C1002");
        // The caption is a fixed literal and is not looked up from any resource in this code.
        newControl.Text = "Belegeigenschaften";
        // x, y, cx and cy are given literal integers with no calculation in this method, so any
        // change to the layout means editing these numbers directly.
        newControl.x = 2;
        newControl.y = 2;
        newControl.cx = 188;
        newControl.cy = -18;
        // Visible and Enabled are both set to true explicitly instead of being left at whatever
        // default the created control has.
        newControl.Visible = true;
        newControl.Enabled = true;
        return newControl;
    }

    /// <summary>
    /// Creates static control 1003 in the same way as the group box, but also gives it an input
    /// type.
    /// </summary>
    private IVbsStatic Create_VorlaufSimple_IVbsStatic_1003()
    {
        // The name "C1003" matches the id used for this control in the build method's gate and
        // after-hook calls.
        IVbsStatic newControl = FORM.Create_IVbsStatic("C1003");
        newControl.Text = "Datum";
        newControl.x = 8;
        newControl.y = 16;
        newControl.cx = 50;
        newControl.cy = 8;
        newControl.Visible = true;
        newControl.Enabled = true;
        // Unlike the group box factory, this one sets InputType, here to craftsInputType.Static.
        newControl.InputType = craftsInputType.Static;
        // The control is returned unattached. The build method adds it and then passes it to the
        // after-hook.
        return newControl;
    }
}

}
