/*
 * Builds the sub-form named "Vorlauf01" and fills it with its controls: two group boxes, a long
 * run of static controls, many edit controls, four checkboxes and one icon button.
 * CreateSubForm_Vorlauf01 asks FORM for an empty sub-form, then walks a fixed, hand-ordered list
 * of numeric control ids. For each id, OnBeforeCreateSubFormControl can veto the control. If it
 * does not, a per-id factory builds and configures the control through FORM, the control is added
 * to the sub-form, and OnAfterCreateSubFormControl is told about it. The factory for group box
 * 1001 shows the split of work: it only sets text, position, size and state, and leaves adding and
 * the hooks to the caller.
 */
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
{
/// <summary>
/// Returns the sub-form even when some or all controls were vetoed, so the result may hold fewer
/// controls than are listed here. Every block repeats the same three steps for one id. To add a
/// control, copy a block, use the same id in both hook calls and the factory name, and place the
/// block where the control should fall in the add sequence.
/// </summary>
private  craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Vorlauf01 ()
{
// The sub-form is created before any hook runs, so every OnBeforeCreateSubFormControl call
// receives the same frm instance that the accepted controls end up in.
craftsBase.Interfaces.ICraftsSubForm frm = FORM.Create_SubForm("Vorlauf01");

// The hook receives only the sub-form and the id, because the control does not exist yet. A false
// result skips the factory, AddControl and the after-hook for this id, and execution moves on to
// the next block. For example, if the hook returns false for 1003, the sub-form gets 1001, 1002,
// 1004 and so on, and OnAfterCreateSubFormControl is never called with 1003.
if (OnBeforeCreateSubFormControl(frm, 1001))
{
    // The factory is called only after the veto check, so a vetoed id never causes a control to be
    // built. The id 1001 appears in the before-hook, in the factory name and in the after-hook,
    // and all three must stay consistent.
    craftsBase.Interfaces.IVbsGroupbox C1001 = Create_Vorlauf01_IVbsGroupbox_1001();
    // Adding happens here and not inside the factory, so the control is fully configured before it
    // becomes part of frm.
    frm.AddControl(C1001);
    // The after-hook runs once the control is configured and added. It can therefore read or
    // adjust the control's final properties and rely on the control already belonging to frm.
    OnAfterCreateSubFormControl(frm, 1001, C1001);
}
if (OnBeforeCreateSubFormControl(frm, 1002))
{
    craftsBase.Interfaces.IVbsStatic C1002 = Create_Vorlauf01_IVbsStatic_1002();
    frm.AddControl(C1002);
    OnAfterCreateSubFormControl(frm, 1002, C1002);
}
if (OnBeforeCreateSubFormControl(frm, 1003))
{
    craftsBase.Interfaces.IVbsStatic C1003 = Create_Vorlauf01_IVbsStatic_1003();
    frm.AddControl(C1003);
    OnAfterCreateSubFormControl(frm, 1003, C1003);
}
if (OnBeforeCreateSubFormControl(frm, 1004))
{
    craftsBase.Interfaces.IVbsStatic C1004 = Create_Vorlauf01_IVbsStatic_1004();
    frm.AddControl(C1004);
    OnAfterCreateSubFormControl(frm, 1004, C1004);
}
if (OnBeforeCreateSubFormControl(frm, 1005))
{
    craftsBase.Interfaces.IVbsStatic C1005 = Create_Vorlauf01_IVbsStatic_1005();
    frm.AddControl(C1005);
    OnAfterCreateSubFormControl(frm, 1005, C1005);
}
if (OnBeforeCreateSubFormControl(frm, 1006))
{
    craftsBase.Interfaces.IVbsStatic C1006 = Create_Vorlauf01_IVbsStatic_1006();
    frm.AddControl(C1006);
    OnAfterCreateSubFormControl(frm, 1006, C1006);
}
// Blocks run in the order written, not by id. Here 1016 is added after 1006 and before 1007, so
// sorting the blocks by number would change the sequence in which AddControl receives the
// controls.
if (OnBeforeCreateSubFormControl(frm, 1016))
{
    craftsBase.Interfaces.IVbsStatic C1016 = Create_Vorlauf01_IVbsStatic_1016();
    frm.AddControl(C1016);
    OnAfterCreateSubFormControl(frm, 1016, C1016);
}
if (OnBeforeCreateSubFormControl(frm, 1007))
{
    craftsBase.Interfaces.IVbsStatic C1007 = Create_Vorlauf01_IVbsStatic_1007();
    frm.AddControl(C1007);
    OnAfterCreateSubFormControl(frm, 1007, C1007);
}
if (OnBeforeCreateSubFormControl(frm, 1008))
{
    craftsBase.Interfaces.IVbsStatic C1008 = Create_Vorlauf01_IVbsStatic_1008();
    frm.AddControl(C1008);
    OnAfterCreateSubFormControl(frm, 1008, C1008);
}
if (OnBeforeCreateSubFormControl(frm, 1009))
{
    craftsBase.Interfaces.IVbsStatic C1009 = Create_Vorlauf01_IVbsStatic_1009();
    frm.AddControl(C1009);
    OnAfterCreateSubFormControl(frm, 1009, C1009);
}
if (OnBeforeCreateSubFormControl(frm, 1010))
{
    craftsBase.Interfaces.IVbsStatic C1010 = Create_Vorlauf01_IVbsStatic_1010();
    frm.AddControl(C1010);
    OnAfterCreateSubFormControl(frm, 1010, C1010);
}
if (OnBeforeCreateSubFormControl(frm, 1011))
{
    craftsBase.Interfaces.IVbsStatic C1011 = Create_Vorlauf01_IVbsStatic_1011();
    frm.AddControl(C1011);
    OnAfterCreateSubFormControl(frm, 1011, C1011);
}
// 1037 and 1038 likewise sit between 1011 and 1012. Their position in this list, not their number,
// decides where they fall in the add sequence.
if (OnBeforeCreateSubFormControl(frm, 1037))
{
    craftsBase.Interfaces.IVbsStatic C1037 = Create_Vorlauf01_IVbsStatic_1037();
    frm.AddControl(C1037);
    OnAfterCreateSubFormControl(frm, 1037, C1037);
}
if (OnBeforeCreateSubFormControl(frm, 1038))
{
    craftsBase.Interfaces.IVbsStatic C1038 = Create_Vorlauf01_IVbsStatic_1038();
    frm.AddControl(C1038);
    OnAfterCreateSubFormControl(frm, 1038, C1038);
}
if (OnBeforeCreateSubFormControl(frm, 1012))
{
    craftsBase.Interfaces.IVbsStatic C1012 = Create_Vorlauf01_IVbsStatic_1012();
    frm.AddControl(C1012);
    OnAfterCreateSubFormControl(frm, 1012, C1012);
}
if (OnBeforeCreateSubFormControl(frm, 1013))
{
    craftsBase.Interfaces.IVbsStatic C1013 = Create_Vorlauf01_IVbsStatic_1013();
    frm.AddControl(C1013);
    OnAfterCreateSubFormControl(frm, 1013, C1013);
}
if (OnBeforeCreateSubFormControl(frm, 1014))
{
    craftsBase.Interfaces.IVbsStatic C1014 = Create_Vorlauf01_IVbsStatic_1014();
    frm.AddControl(C1014);
    OnAfterCreateSubFormControl(frm, 1014, C1014);
}
if (OnBeforeCreateSubFormControl(frm, 1015))
{
    craftsBase.Interfaces.IVbsStatic C1015 = Create_Vorlauf01_IVbsStatic_1015();
    frm.AddControl(C1015);
    OnAfterCreateSubFormControl(frm, 1015, C1015);
}
// The second group box, 1017, is added directly to frm like every other control here. Nothing in
// these calls ties the following static controls to it or to 1001.
if (OnBeforeCreateSubFormControl(frm, 1017))
{
    craftsBase.Interfaces.IVbsGroupbox C1017 = Create_Vorlauf01_IVbsGroupbox_1017();
    frm.AddControl(C1017);
    OnAfterCreateSubFormControl(frm, 1017, C1017);
}
// 1024 comes before 1018 through 1023, another place where the written order differs from numeric
// order.
if (OnBeforeCreateSubFormControl(frm, 1024))
{
    craftsBase.Interfaces.IVbsStatic C1024 = Create_Vorlauf01_IVbsStatic_1024();
    frm.AddControl(C1024);
    OnAfterCreateSubFormControl(frm, 1024, C1024);
}
if (OnBeforeCreateSubFormControl(frm, 1018))
{
    craftsBase.Interfaces.IVbsStatic C1018 = Create_Vorlauf01_IVbsStatic_1018();
    frm.AddControl(C1018);
    OnAfterCreateSubFormControl(frm, 1018, C1018);
}
if (OnBeforeCreateSubFormControl(frm, 1019))
{
    craftsBase.Interfaces.IVbsStatic C1019 = Create_Vorlauf01_IVbsStatic_1019();
    frm.AddControl(C1019);
    OnAfterCreateSubFormControl(frm, 1019, C1019);
}
if (OnBeforeCreateSubFormControl(frm, 1020))
{
    craftsBase.Interfaces.IVbsStatic C1020 = Create_Vorlauf01_IVbsStatic_1020();
    frm.AddControl(C1020);
    OnAfterCreateSubFormControl(frm, 1020, C1020);
}
if (OnBeforeCreateSubFormControl(frm, 1021))
{
    craftsBase.Interfaces.IVbsStatic C1021 = Create_Vorlauf01_IVbsStatic_1021();
    frm.AddControl(C1021);
    OnAfterCreateSubFormControl(frm, 1021, C1021);
}
if (OnBeforeCreateSubFormControl(frm, 1022))
{
    craftsBase.Interfaces.IVbsStatic C1022 = Create_Vorlauf01_IVbsStatic_1022();
    frm.AddControl(C1022);
    OnAfterCreateSubFormControl(frm, 1022, C1022);
}
if (OnBeforeCreateSubFormControl(frm, 1023))
{
    craftsBase.Interfaces.IVbsStatic C1023 = Create_Vorlauf01_IVbsStatic_1023();
    frm.AddControl(C1023);
    OnAfterCreateSubFormControl(frm, 1023, C1023);
}
if (OnBeforeCreateSubFormControl(frm, 1025))
{
    craftsBase.Interfaces.IVbsStatic C1025 = Create_Vorlauf01_IVbsStatic_1025();
    frm.AddControl(C1025);
    OnAfterCreateSubFormControl(frm, 1025, C1025);
}
if (OnBeforeCreateSubFormControl(frm, 1026))
{
    craftsBase.Interfaces.IVbsStatic C1026 = Create_Vorlauf01_IVbsStatic_1026();
    frm.AddControl(C1026);
    OnAfterCreateSubFormControl(frm, 1026, C1026);
}
if (OnBeforeCreateSubFormControl(frm, 1027))
{
    craftsBase.Interfaces.IVbsStatic C1027 = Create_Vorlauf01_IVbsStatic_1027();
    frm.AddControl(C1027);
    OnAfterCreateSubFormControl(frm, 1027, C1027);
}
if (OnBeforeCreateSubFormControl(frm, 1028))
{
    craftsBase.Interfaces.IVbsStatic C1028 = Create_Vorlauf01_IVbsStatic_1028();
    frm.AddControl(C1028);
    OnAfterCreateSubFormControl(frm, 1028, C1028);
}
if (OnBeforeCreateSubFormControl(frm, 1029))
{
    craftsBase.Interfaces.IVbsStatic C1029 = Create_Vorlauf01_IVbsStatic_1029();
    frm.AddControl(C1029);
    OnAfterCreateSubFormControl(frm, 1029, C1029);
}
if (OnBeforeCreateSubFormControl(frm, 1030))
{
    craftsBase.Interfaces.IVbsStatic C1030 = Create_Vorlauf01_IVbsStatic_1030();
    frm.AddControl(C1030);
    OnAfterCreateSubFormControl(frm, 1030, C1030);
}
if (OnBeforeCreateSubFormControl(frm, 1031))
{
    craftsBase.Interfaces.IVbsStatic C1031 = Create_Vorlauf01_IVbsStatic_1031();
    frm.AddControl(C1031);
    OnAfterCreateSubFormControl(frm, 1031, C1031);
}
if (OnBeforeCreateSubFormControl(frm, 1032))
{
    craftsBase.Interfaces.IVbsStatic C1032 = Create_Vorlauf01_IVbsStatic_1032();
    frm.AddControl(C1032);
    OnAfterCreateSubFormControl(frm, 1032, C1032);
}
if (OnBeforeCreateSubFormControl(frm, 1033))
{
    craftsBase.Interfaces.IVbsStatic C1033 = Create_Vorlauf01_IVbsStatic_1033();
    frm.AddControl(C1033);
    OnAfterCreateSubFormControl(frm, 1033, C1033);
}
if (OnBeforeCreateSubFormControl(frm, 1034))
{
    craftsBase.Interfaces.IVbsStatic C1034 = Create_Vorlauf01_IVbsStatic_1034();
    frm.AddControl(C1034);
    OnAfterCreateSubFormControl(frm, 1034, C1034);
}
if (OnBeforeCreateSubFormControl(frm, 1035))
{
    craftsBase.Interfaces.IVbsStatic C1035 = Create_Vorlauf01_IVbsStatic_1035();
    frm.AddControl(C1035);
    OnAfterCreateSubFormControl(frm, 1035, C1035);
}
if (OnBeforeCreateSubFormControl(frm, 1036))
{
    craftsBase.Interfaces.IVbsStatic C1036 = Create_Vorlauf01_IVbsStatic_1036();
    frm.AddControl(C1036);
    OnAfterCreateSubFormControl(frm, 1036, C1036);
}
// Ids from 2001 on cover the edit, checkbox and icon button controls. They are all added after
// every 10xx group box and static control, and pass through exactly the same hook calls as the
// lower range.
if (OnBeforeCreateSubFormControl(frm, 2001))
{
    craftsBase.Interfaces.IVbsEdit C2001 = Create_Vorlauf01_IVbsEdit_2001();
    frm.AddControl(C2001);
    OnAfterCreateSubFormControl(frm, 2001, C2001);
}
if (OnBeforeCreateSubFormControl(frm, 2002))
{
    craftsBase.Interfaces.IVbsEdit C2002 = Create_Vorlauf01_IVbsEdit_2002();
    frm.AddControl(C2002);
    OnAfterCreateSubFormControl(frm, 2002, C2002);
}
if (OnBeforeCreateSubFormControl(frm, 2003))
{
    craftsBase.Interfaces.IVbsEdit C2003 = Create_Vorlauf01_IVbsEdit_2003();
    frm.AddControl(C2003);
    OnAfterCreateSubFormControl(frm, 2003, C2003);
}
if (OnBeforeCreateSubFormControl(frm, 2004))
{
    craftsBase.Interfaces.IVbsEdit C2004 = Create_Vorlauf01_IVbsEdit_2004();
    frm.AddControl(C2004);
    OnAfterCreateSubFormControl(frm, 2004, C2004);
}
if (OnBeforeCreateSubFormControl(frm, 2005))
{
    craftsBase.Interfaces.IVbsEdit C2005 = Create_Vorlauf01_IVbsEdit_2005();
    frm.AddControl(C2005);
    OnAfterCreateSubFormControl(frm, 2005, C2005);
}
if (OnBeforeCreateSubFormControl(frm, 2006))
{
    craftsBase.Interfaces.IVbsEdit C2006 = Create_Vorlauf01_IVbsEdit_2006();
    frm.AddControl(C2006);
    OnAfterCreateSubFormControl(frm, 2006, C2006);
}
if (OnBeforeCreateSubFormControl(frm, 2007))
{
    craftsBase.Interfaces.IVbsEdit C2007 = Create_Vorlauf01_IVbsEdit_2007();
    frm.AddControl(C2007);
    OnAfterCreateSubFormControl(frm, 2007, C2007);
}
if (OnBeforeCreateSubFormControl(frm, 2020))
{
    craftsBase.Interfaces.IVbsEdit C2020 = Create_Vorlauf01_IVbsEdit_2020();
    frm.AddControl(C2020);
    OnAfterCreateSubFormControl(frm, 2020, C2020);
}
// The sub-form's only icon button is created here, between edit 2020 and edit 2008. Its variable
// type differs, but the hooks receive it in the same way as the other controls.
if (OnBeforeCreateSubFormControl(frm, 2021))
{
    craftsBase.Interfaces.IVbsIconButton C2021 = Create_Vorlauf01_IVbsIconButton_2021();
    frm.AddControl(C2021);
    OnAfterCreateSubFormControl(frm, 2021, C2021);
}
if (OnBeforeCreateSubFormControl(frm, 2008))
{
    craftsBase.Interfaces.IVbsEdit C2008 = Create_Vorlauf01_IVbsEdit_2008();
    frm.AddControl(C2008);
    OnAfterCreateSubFormControl(frm, 2008, C2008);
}
if (OnBeforeCreateSubFormControl(frm, 2009))
{
    craftsBase.Interfaces.IVbsEdit C2009 = Create_Vorlauf01_IVbsEdit_2009();
    frm.AddControl(C2009);
    OnAfterCreateSubFormControl(frm, 2009, C2009);
}
if (OnBeforeCreateSubFormControl(frm, 2010))
{
    craftsBase.Interfaces.IVbsEdit C2010 = Create_Vorlauf01_IVbsEdit_2010();
    frm.AddControl(C2010);
    OnAfterCreateSubFormControl(frm, 2010, C2010);
}
if (OnBeforeCreateSubFormControl(frm, 2011))
{
    craftsBase.Interfaces.IVbsEdit C2011 = Create_Vorlauf01_IVbsEdit_2011();
    frm.AddControl(C2011);
    OnAfterCreateSubFormControl(frm, 2011, C2011);
}
// 2042 to 2044 sit between 2011 and 2014, so they are added at this point rather than at the end
// of the list.
if (OnBeforeCreateSubFormControl(frm, 2042))
{
    craftsBase.Interfaces.IVbsEdit C2042 = Create_Vorlauf01_IVbsEdit_2042();
    frm.AddControl(C2042);
    OnAfterCreateSubFormControl(frm, 2042, C2042);
}
if (OnBeforeCreateSubFormControl(frm, 2043))
{
    craftsBase.Interfaces.IVbsEdit C2043 = Create_Vorlauf01_IVbsEdit_2043();
    frm.AddControl(C2043);
    OnAfterCreateSubFormControl(frm, 2043, C2043);
}
if (OnBeforeCreateSubFormControl(frm, 2044))
{
    craftsBase.Interfaces.IVbsEdit C2044 = Create_Vorlauf01_IVbsEdit_2044();
    frm.AddControl(C2044);
    OnAfterCreateSubFormControl(frm, 2044, C2044);
}
if (OnBeforeCreateSubFormControl(frm, 2014))
{
    craftsBase.Interfaces.IVbsEdit C2014 = Create_Vorlauf01_IVbsEdit_2014();
    frm.AddControl(C2014);
    OnAfterCreateSubFormControl(frm, 2014, C2014);
}
// The four checkboxes 2015, 2012, 2017 and 2016 are interleaved with edit controls in this
// non-numeric order. Moving them changes their place in the add sequence.
if (OnBeforeCreateSubFormControl(frm, 2015))
{
    craftsBase.Interfaces.IVbsCheckbox C2015 = Create_Vorlauf01_IVbsCheckbox_2015();
    frm.AddControl(C2015);
    OnAfterCreateSubFormControl(frm, 2015, C2015);
}
if (OnBeforeCreateSubFormControl(frm, 2019))
{
    craftsBase.Interfaces.IVbsEdit C2019 = Create_Vorlauf01_IVbsEdit_2019();
    frm.AddControl(C2019);
    OnAfterCreateSubFormControl(frm, 2019, C2019);
}
if (OnBeforeCreateSubFormControl(frm, 2012))
{
    craftsBase.Interfaces.IVbsCheckbox C2012 = Create_Vorlauf01_IVbsCheckbox_2012();
    frm.AddControl(C2012);
    OnAfterCreateSubFormControl(frm, 2012, C2012);
}
if (OnBeforeCreateSubFormControl(frm, 2022))
{
    craftsBase.Interfaces.IVbsEdit C2022 = Create_Vorlauf01_IVbsEdit_2022();
    frm.AddControl(C2022);
    OnAfterCreateSubFormControl(frm, 2022, C2022);
}
if (OnBeforeCreateSubFormControl(frm, 2017))
{
    craftsBase.Interfaces.IVbsCheckbox C2017 = Create_Vorlauf01_IVbsCheckbox_2017();
    frm.AddControl(C2017);
    OnAfterCreateSubFormControl(frm, 2017, C2017);
}
if (OnBeforeCreateSubFormControl(frm, 2016))
{
    craftsBase.Interfaces.IVbsCheckbox C2016 = Create_Vorlauf01_IVbsCheckbox_2016();
    frm.AddControl(C2016);
    OnAfterCreateSubFormControl(frm, 2016, C2016);
}
if (OnBeforeCreateSubFormControl(frm, 2018))
{
    craftsBase.Interfaces.IVbsEdit C2018 = Create_Vorlauf01_IVbsEdit_2018();
    frm.AddControl(C2018);
    OnAfterCreateSubFormControl(frm, 2018, C2018);
}
// 2029 is added before 2023 to 2028, and 2030 follows 2028, so the edit controls in this stretch
// are not in numeric order either.
if (OnBeforeCreateSubFormControl(frm, 2029))
{
    craftsBase.Interfaces.IVbsEdit C2029 = Create_Vorlauf01_IVbsEdit_2029();
    frm.AddControl(C2029);
    OnAfterCreateSubFormControl(frm, 2029, C2029);
}
if (OnBeforeCreateSubFormControl(frm, 2023))
{
    craftsBase.Interfaces.IVbsEdit C2023 = Create_Vorlauf01_IVbsEdit_2023();
    frm.AddControl(C2023);
    OnAfterCreateSubFormControl(frm, 2023, C2023);
}
if (OnBeforeCreateSubFormControl(frm, 2024))
{
    craftsBase.Interfaces.IVbsEdit C2024 = Create_Vorlauf01_IVbsEdit_2024();
    frm.AddControl(C2024);
    OnAfterCreateSubFormControl(frm, 2024, C2024);
}
if (OnBeforeCreateSubFormControl(frm, 2025))
{
    craftsBase.Interfaces.IVbsEdit C2025 = Create_Vorlauf01_IVbsEdit_2025();
    frm.AddControl(C2025);
    OnAfterCreateSubFormControl(frm, 2025, C2025);
}
if (OnBeforeCreateSubFormControl(frm, 2026))
{
    craftsBase.Interfaces.IVbsEdit C2026 = Create_Vorlauf01_IVbsEdit_2026();
    frm.AddControl(C2026);
    OnAfterCreateSubFormControl(frm, 2026, C2026);
}
if (OnBeforeCreateSubFormControl(frm, 2027))
{
    craftsBase.Interfaces.IVbsEdit C2027 = Create_Vorlauf01_IVbsEdit_2027();
    frm.AddControl(C2027);
    OnAfterCreateSubFormControl(frm, 2027, C2027);
}
if (OnBeforeCreateSubFormControl(frm, 2028))
{
    craftsBase.Interfaces.IVbsEdit C2028 = Create_Vorlauf01_IVbsEdit_2028();
    frm.AddControl(C2028);
    OnAfterCreateSubFormControl(frm, 2028, C2028);
}
if (OnBeforeCreateSubFormControl(frm, 2030))
{
    craftsBase.Interfaces.IVbsEdit C2030 = Create_Vorlauf01_IVbsEdit_2030();
    frm.AddControl(C2030);
    OnAfterCreateSubFormControl(frm, 2030, C2030);
}
if (OnBeforeCreateSubFormControl(frm, 2031))
{
    craftsBase.Interfaces.IVbsEdit C2031 = Create_Vorlauf01_IVbsEdit_2031();
    frm.AddControl(C2031);
    OnAfterCreateSubFormControl(frm, 2031, C2031);
}
if (OnBeforeCreateSubFormControl(frm, 2032))
{
    craftsBase.Interfaces.IVbsEdit C2032 = Create_Vorlauf01_IVbsEdit_2032();
    frm.AddControl(C2032);
    OnAfterCreateSubFormControl(frm, 2032, C2032);
}
if (OnBeforeCreateSubFormControl(frm, 2033))
{
    craftsBase.Interfaces.IVbsEdit C2033 = Create_Vorlauf01_IVbsEdit_2033();
    frm.AddControl(C2033);
    OnAfterCreateSubFormControl(frm, 2033, C2033);
}
if (OnBeforeCreateSubFormControl(frm, 2034))
{
    craftsBase.Interfaces.IVbsEdit C2034 = Create_Vorlauf01_IVbsEdit_2034();
    frm.AddControl(C2034);
    OnAfterCreateSubFormControl(frm, 2034, C2034);
}
if (OnBeforeCreateSubFormControl(frm, 2035))
{
    craftsBase.Interfaces.IVbsEdit C2035 = Create_Vorlauf01_IVbsEdit_2035();
    frm.AddControl(C2035);
    OnAfterCreateSubFormControl(frm, 2035, C2035);
}
if (OnBeforeCreateSubFormControl(frm, 2036))
{
    craftsBase.Interfaces.IVbsEdit C2036 = Create_Vorlauf01_IVbsEdit_2036();
    frm.AddControl(C2036);
    OnAfterCreateSubFormControl(frm, 2036, C2036);
}
if (OnBeforeCreateSubFormControl(frm, 2037))
{
    craftsBase.Interfaces.IVbsEdit C2037 = Create_Vorlauf01_IVbsEdit_2037();
    frm.AddControl(C2037);
    OnAfterCreateSubFormControl(frm, 2037, C2037);
}
if (OnBeforeCreateSubFormControl(frm, 2038))
{
    craftsBase.Interfaces.IVbsEdit C2038 = Create_Vorlauf01_IVbsEdit_2038();
    frm.AddControl(C2038);
    OnAfterCreateSubFormControl(frm, 2038, C2038);
}
if (OnBeforeCreateSubFormControl(frm, 2039))
{
    craftsBase.Interfaces.IVbsEdit C2039 = Create_Vorlauf01_IVbsEdit_2039();
    frm.AddControl(C2039);
    OnAfterCreateSubFormControl(frm, 2039, C2039);
}
if (OnBeforeCreateSubFormControl(frm, 2040))
{
    craftsBase.Interfaces.IVbsEdit C2040 = Create_Vorlauf01_IVbsEdit_2040();
    frm.AddControl(C2040);
    OnAfterCreateSubFormControl(frm, 2040, C2040);
}
if (OnBeforeCreateSubFormControl(frm, 2041))
{
    craftsBase.Interfaces.IVbsEdit C2041 = Create_Vorlauf01_IVbsEdit_2041();
    frm.AddControl(C2041);
    OnAfterCreateSubFormControl(frm, 2041, C2041);
}
// frm is returned whatever the hooks decided; nothing here checks that any particular id was
// actually added.
return frm;
}

/// <summary>
/// Only creates and configures the first group box. It neither adds the control to the sub-form nor
/// calls any hook, because CreateSubForm_Vorlauf01 does both around this call and runs it only
/// after the before-hook has agreed.
/// </summary>
private craftsBase.Interfaces.IVbsGroupbox Create_Vorlauf01_IVbsGroupbox_1001 ()
{
// The name passed to FORM is "C" followed by the id. It matches both the local variable and the
// number used in the hook calls for this control.
craftsBase.Interfaces.IVbsGroupbox C1001 = FORM.Create_IVbsGroupbox("C1001");
C1001.Text = "allgemeine Eigenschaften";
C1001.x = 2;
C1001.y = 2;
// cx is set to -2 and cy to 100. The negative width is stored exactly as given, with no adjustment
// in this method.
C1001.cx = -2;
C1001.cy = 100;
// Visible and Enabled are both set explicitly, so the group box starts shown and usable whatever
// the control type's defaults are. The after-hook can still change either value once the box has
// been added.
C1001.Visible = true;
C1001.Enabled = true;
// The returned box is fully configured but not yet part of the sub-form. The caller adds it
// immediately and then calls the after-hook with id 1001.
return C1001;
}

    }
}
