/*
 * Builds the sub form page named Page1002 of the fm000052 form module. The page holds three
 * side-by-side group boxes captioned for general properties, bookkeeping and XRechnung details,
 * labels placed over them, and input controls: edits, one combobox, checkboxes and two icon
 * buttons. CreateSubForm_Page1002 drives the work. For each control it asks
 * OnBeforeCreateSubFormControl, calls a Create_Page1002_... method that gets the control from the
 * inherited FORM factory and sets its caption, position, size and flags, then adds it to the page
 * and reports it to OnAfterCreateSubFormControl. The creator methods share nothing but FORM, so
 * the order in which controls reach the page is fixed only by the sequence of blocks in the page
 * method.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using craftsBase;
using saRecordLib;
using saXmlHtmlParser;
using craftsReport;

namespace dalririo.translated
{
    /// <summary>
    /// Modules - Formular Stammdaten Kunde
    /// </summary>
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'CVbsFormModule' is unsupported on: 'ios', 'maccatalyst', 'tvos'
    public partial class fm000052_code : craftsBase.Modules.CVbsFormModule,Ifm000052_code
    {
        #region Schnittstelle

        /// <summary>erzeugt die Seite Page1002 des Formulars (fm000052)</summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1002()
        {
            // Builds page "Page1002" control by control. Each block asks
            // OnBeforeCreateSubFormControl with the control's numeric id. Only when it returns
            // true is the control created, added and passed to OnAfterCreateSubFormControl. A
            // vetoed control is never created, so nothing else on this page can assume every id
            // exists.
            craftsBase.Interfaces.ICraftsSubForm
                Create_SubForm;
            // The page object is made before any control because every hook call below receives
            // it. If FORM.Create_SubForm throws, no hook runs and no control is built.
            Create_SubForm = FORM.Create_SubForm("Page1002");
            // The id passed to both hooks in a block must match the number in the name given to
            // FORM.Create_... (here 1001 and "C1001"). Hook code that keys on the number then
            // finds the same control by name.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1001))
            {
                // Each block declares its local inside its own braces, so the same name (group,
                // vbsstatic, vbsedit and so on) is reused without clashing. The null initializer
                // is replaced on the next line and is never read.
                craftsBase.Interfaces.IVbsGroupbox
                    group = null;
                // Each group box is added before the labels and fields placed over its area. Keep
                // this order when inserting new controls: AddControl is called in the order of
                // these blocks, not in id order.
                group = Create_Page1002_IVbsGroupbox_1001();
                // AddControl comes before the after hook, so OnAfterCreateSubFormControl always
                // receives a control that is already attached to the page. Swapping the two lines
                // would hand the hook a control the page does not yet hold.
                Create_SubForm.AddControl(group);
                // The after hook gets the page, the id and the control itself. It runs after the
                // creator method has set every property, so any value the hook assigns overrides
                // the creator's value.
                OnAfterCreateSubFormControl(Create_SubForm, (int)1001, group);
            }
            // The middle box, id 1002, is added second. If the hook vetoes 1001, this box keeps
            // its literal x of 184 and does not slide left, because no position here is computed
            // from another control.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1002))
            {
                craftsBase.Interfaces.IVbsGroupbox
                    group = null;
                group = Create_Page1002_IVbsGroupbox_1002();
                Create_SubForm.AddControl(group);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1002, group);
            }
            // Box 1019 has an id well above 1002 because ids here are names, not positions. All
            // three boxes are still added before label 1004 starts the run of labels.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1019))
            {
                craftsBase.Interfaces.IVbsGroupbox
                    group = null;
                group = Create_Page1002_IVbsGroupbox_1019();
                Create_SubForm.AddControl(group);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1019, group);
            }
            // Labels are added in layout order, not id order. 1004 comes before 1003, and 1021
            // sits between 1013 and 1014, so do not sort these blocks by number.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1004))
            {
                // The label locals are typed IVbsStatic. The creator returns the label already
                // configured, so this method sets no property on it.
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1004();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1004, vbsstatic);
            }
            // From here through 1008 the left column is added row by row, top to bottom, and each
            // label sits 14 units below the one before it.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1003))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1003();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1003, vbsstatic);
            }
            // Label 1005 is the third row, at y 44, which is 16 + 2 × 14.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1005))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1005();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1005, vbsstatic);
            }
            // Label 1006 at y 58 opens the row it shares with label 1009. That label is added
            // three blocks later, after 1007 and 1008, so sharing a row does not change the order
            // in which controls are added.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1006))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1006();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1006, vbsstatic);
            }
            // Label 1007 is the fifth row, at y 72, which is 16 + 4 × 14.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1007))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1007();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1007, vbsstatic);
            }
            // Label 1008 at y 86 is the lowest row of the left column. Its bottom edge is at 86 +
            // 8 = 94.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1008))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1008();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1008, vbsstatic);
            }
            // Label 1009 is added after the whole left column, although it sits mid-column at y 58
            // beside 1006.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1009))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1009();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1009, vbsstatic);
            }
            // The middle column begins with 1010 (y 30) and 1011 (y 44). Its top-row label 1012 at
            // y 16 is added after both, so this column is not added in top-to-bottom order.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1010))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1010();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1010, vbsstatic);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1011))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1011();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1011, vbsstatic);
            }
            // Label 1012 is the top row of the middle box but is added third in that column, after
            // the two labels below it.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1012))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1012();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1012, vbsstatic);
            }
            // If the before hook vetoes 1013, the next block still runs. Each id is asked
            // separately, so one veto never skips another control.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1013))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1013();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1013, vbsstatic);
            }
            // 1021 is added here, between 1013 and 1014, although its number is out of sequence.
            // Its creator is not in this file, so keep the block where it is.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1021))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1021();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1021, vbsstatic);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1014))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1014();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1014, vbsstatic);
            }
            // Label 1017 is added before 1016, and 1016 before 1018. Restoring numeric order here
            // would change the order of the page's controls.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1017))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1017();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1017, vbsstatic);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1016))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1016();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1016, vbsstatic);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1018))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1018();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1018, vbsstatic);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1022))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1022();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1022, vbsstatic);
            }
            // Label 1015 is added after 1022 and before 1020, another spot where the sequence is
            // not numeric.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1015))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1015();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1015, vbsstatic);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1020))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1020();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1020, vbsstatic);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1023))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1023();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1023, vbsstatic);
            }
            // Label 1024 is the last label. Every block after this one builds an input control
            // with an id in the 2000 range.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)1024))
            {
                craftsBase.Interfaces.IVbsStatic
                    vbsstatic = null;
                vbsstatic = Create_Page1002_IVbsStatic_1024();
                Create_SubForm.AddControl(vbsstatic);
                OnAfterCreateSubFormControl(Create_SubForm, (int)1024, vbsstatic);
            }
            // The input fields start here. 2002 is added before 2001, so this sequence is also not
            // numeric.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2002))
            {
                // The edit blocks use an IVbsEdit local. Otherwise they follow the same steps as
                // the labels: veto check, create, add, report.
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2002();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2002, vbsedit);
            }
            // Edit 2001 comes right after 2002. From 2003 on, the next six edits run in numeric
            // order.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2001))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2001();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2001, vbsedit);
            }
            // Edits 2003 to 2008 are added in plain numeric order, one block each.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2003))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2003();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2003, vbsedit);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2004))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2004();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2004, vbsedit);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2005))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2005();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2005, vbsedit);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2006))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2006();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2006, vbsedit);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2007))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2007();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2007, vbsedit);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2008))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2008();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2008, vbsedit);
            }
            // The only dropdown on the page. It uses the same Before/After hook pair as every
            // other control type.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2013))
            {
                craftsBase.Interfaces.IVbsCombobox
                    vbscombobox = null;
                // The combobox is added between edit 2008 and checkbox 2011. It is the only
                // control on the page that uses an IVbsCombobox local.
                vbscombobox = Create_Page1002_IVbsCombobox_2013();
                Create_SubForm.AddControl(vbscombobox);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2013, vbscombobox);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2011))
            {
                // From checkbox 2011 on, the run mostly alternates a checkbox with an edit: 2011
                // then 2009, 2010 then 2012, 2021 then 2016, 2018 then 2024, 2022 then 2014, and
                // 2023 then 2025.
                craftsBase.Interfaces.IVbsCheckbox
                    vbscheckbox = null;
                vbscheckbox = Create_Page1002_IVbsCheckbox_2011();
                Create_SubForm.AddControl(vbscheckbox);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2011, vbscheckbox);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2009))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2009();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2009, vbsedit);
            }
            // Icon button 2027 is added between checkbox 2011's field 2009 and checkbox 2010.
            // Moving it changes the position at which the button is added among its neighbours.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2027))
            {
                // Icon buttons get their own IVbsIconButton local. Only 2027 and 2026 use this
                // type on the page.
                craftsBase.Interfaces.IVbsIconButton
                    vbsiconbutton = null;
                vbsiconbutton = Create_Page1002_IVbsIconButton_2027();
                Create_SubForm.AddControl(vbsiconbutton);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2027, vbsiconbutton);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2010))
            {
                craftsBase.Interfaces.IVbsCheckbox
                    vbscheckbox = null;
                vbscheckbox = Create_Page1002_IVbsCheckbox_2010();
                Create_SubForm.AddControl(vbscheckbox);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2010, vbscheckbox);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2012))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2012();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2012, vbsedit);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2021))
            {
                // Checkbox 2021 sits between edit 2012 and edit 2016, well away from its numeric
                // neighbours.
                craftsBase.Interfaces.IVbsCheckbox
                    vbscheckbox = null;
                vbscheckbox = Create_Page1002_IVbsCheckbox_2021();
                Create_SubForm.AddControl(vbscheckbox);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2021, vbscheckbox);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2016))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2016();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2016, vbsedit);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2018))
            {
                // Checkbox 2018 is added after edit 2016, while edit 2017 is added much later,
                // after 2014 and 2015.
                craftsBase.Interfaces.IVbsCheckbox
                    vbscheckbox = null;
                vbscheckbox = Create_Page1002_IVbsCheckbox_2018();
                Create_SubForm.AddControl(vbscheckbox);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2018, vbscheckbox);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2024))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2024();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2024, vbsedit);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2022))
            {
                craftsBase.Interfaces.IVbsCheckbox
                    vbscheckbox = null;
                vbscheckbox = Create_Page1002_IVbsCheckbox_2022();
                Create_SubForm.AddControl(vbscheckbox);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2022, vbscheckbox);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2014))
            {
                // Edits 2014, 2015 and 2017 follow one another with no checkbox between them,
                // which breaks the checkbox-then-edit pattern.
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2014();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2014, vbsedit);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2015))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2015();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2015, vbsedit);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2017))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2017();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2017, vbsedit);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2023))
            {
                // Checkbox 2023 is followed by edit 2025. It is the last checkbox added to the
                // page.
                craftsBase.Interfaces.IVbsCheckbox
                    vbscheckbox = null;
                vbscheckbox = Create_Page1002_IVbsCheckbox_2023();
                Create_SubForm.AddControl(vbscheckbox);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2023, vbscheckbox);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2025))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2025();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2025, vbsedit);
            }
            // Icon button 2026 is added after field 2025 and before 2019, so it also does not
            // follow id order.
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2026))
            {
                craftsBase.Interfaces.IVbsIconButton
                    vbsiconbutton = null;
                // Icon button 2026 uses the same hook pair as every other control. A veto for 2026
                // leaves edits 2025 and 2019 next to each other in add order.
                vbsiconbutton = Create_Page1002_IVbsIconButton_2026();
                Create_SubForm.AddControl(vbsiconbutton);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2026, vbsiconbutton);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2019))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                // Edits 2019, 2020, 2028 and 2029 close the page in numeric order.
                vbsedit = Create_Page1002_IVbsEdit_2019();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2019, vbsedit);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2020))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2020();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2020, vbsedit);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2028))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                vbsedit = Create_Page1002_IVbsEdit_2028();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2028, vbsedit);
            }
            if (OnBeforeCreateSubFormControl(Create_SubForm, (int)2029))
            {
                craftsBase.Interfaces.IVbsEdit
                    vbsedit = null;
                // Edit 2029 is the last control added. Only the return of the page follows it.
                vbsedit = Create_Page1002_IVbsEdit_2029();
                Create_SubForm.AddControl(vbsedit);
                OnAfterCreateSubFormControl(Create_SubForm, (int)2029, vbsedit);
            }
            // Returns the page even if every hook vetoed its control. The page is then empty but
            // not null.
            return Create_SubForm;
        }
        /// <summary>
        /// Left group box. It starts at x 2 with width 180, so it ends at 182.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1002_IVbsGroupbox_1001()
        {
            // This creator only builds and configures the box. Adding it to the page and calling
            // both hooks are left to CreateSubForm_Page1002.
            craftsBase.Interfaces.IVbsGroupbox
                Create_IVbsGroupbox;
            // The name "C1001" ties this box to id 1001 in the hooks.
            Create_IVbsGroupbox = FORM.Create_IVbsGroupbox("C1001");
            // The caption is a fixed literal. A hook that wants another caption can set Text after
            // this method returns.
            Create_IVbsGroupbox.Text = "allgemeine Eigenschaften";
            Create_IVbsGroupbox.x = 2;
            // All three boxes share y 2, so their tops line up. The first row of labels at y 16
            // starts 14 units below that top.
            Create_IVbsGroupbox.y = 2;
            Create_IVbsGroupbox.cx = 180;
            // The height is -2, the same value the other two boxes use. It is kept as is.
            Create_IVbsGroupbox.cy = -2;
            // Visible and Enabled are set true here, before the after hook runs. An after hook
            // that hides or disables the box keeps that effect because it runs later.
            Create_IVbsGroupbox.Visible = true;
            Create_IVbsGroupbox.Enabled = true;
            // The box is returned unattached, and CreateSubForm_Page1002 adds it to the page.
            return Create_IVbsGroupbox;
        }
        /// <summary>
        /// Middle group box. With x 184 it leaves a 2-unit gap after the left box: 2 + 180 + 2 =
        /// 184.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1002_IVbsGroupbox_1002()
        {
            craftsBase.Interfaces.IVbsGroupbox
                Create_IVbsGroupbox;
            // The name C1002 matches id 1002, which the page method passes to the hooks for this
            // box.
            Create_IVbsGroupbox = FORM.Create_IVbsGroupbox("C1002");
            Create_IVbsGroupbox.Text = "Buchhaltung";
            // The x position depends on the left box's x and width. Widening box 1001 means moving
            // this box too.
            Create_IVbsGroupbox.x = 184;
            Create_IVbsGroupbox.y = 2;
            // Width 180 ends the middle box at 184 + 180 = 364. Changing it means moving box 1019
            // and checking the middle column of labels at x 190 as well.
            Create_IVbsGroupbox.cx = 180;
            Create_IVbsGroupbox.cy = -2;
            Create_IVbsGroupbox.Visible = true;
            Create_IVbsGroupbox.Enabled = true;
            return Create_IVbsGroupbox;
        }
        /// <summary>
        /// Right group box. It starts at 184 + 180 + 2 = 366, the same 2-unit gap.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1002_IVbsGroupbox_1019()
        {
            craftsBase.Interfaces.IVbsGroupbox
                Create_IVbsGroupbox;
            // The name C1019 matches id 1019 in the hooks, even though the neighbouring boxes are
            // 1001 and 1002.
            Create_IVbsGroupbox = FORM.Create_IVbsGroupbox("C1019");
            Create_IVbsGroupbox.Text = "XRechnung Zusatzinformationen";
            // The x of 366 is a literal, so it does not follow box 1002 by itself if that box
            // moves or widens.
            Create_IVbsGroupbox.x = 366;
            Create_IVbsGroupbox.y = 2;
            // Width -2, unlike the fixed 180 of the other two boxes. The height uses -2 as well.
            Create_IVbsGroupbox.cx = -2;
            Create_IVbsGroupbox.cy = -2;
            Create_IVbsGroupbox.Visible = true;
            Create_IVbsGroupbox.Enabled = true;
            return Create_IVbsGroupbox;
        }
        /// <summary>
        /// Labels in the left box sit at x 8, 6 units inside the box's x of 2. They are 40 wide and
        /// 8 high.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1004()
        {
            craftsBase.Interfaces.IVbsStatic
                Create_IVbsStatic;
            Create_IVbsStatic = FORM.Create_IVbsStatic("C1004");
            Create_IVbsStatic.Text = "Suchen";
            Create_IVbsStatic.x = 8;
            // The label rows are 14 apart: 16, 30, 44, 58, 72, 86. A new row in this column goes
            // at 100.
            Create_IVbsStatic.y = 16;
            // Width 40 ends the label at 8 + 40 = 48. Every label in the left column uses this
            // width except 1009.
            Create_IVbsStatic.cx = 40;
            // Height 8 plus a 6-unit gap makes the 14-unit row pitch. This row ends at 16 + 8 =
            // 24, and the next row starts at 30.
            Create_IVbsStatic.cy = 8;
            // Like the group boxes, labels are set visible and enabled here, before any after hook
            // runs.
            Create_IVbsStatic.Visible = true;
            Create_IVbsStatic.Enabled = true;
            // Every label on this page uses Static as its InputType.
            Create_IVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return Create_IVbsStatic;
        }
        /// <summary>
        /// Label 1003 sits in the second row (y 30), even though its id is lower than 1004's in the
        /// first row.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1003()
        {
            craftsBase.Interfaces.IVbsStatic
                Create_IVbsStatic;
            Create_IVbsStatic = FORM.Create_IVbsStatic("C1003");
            Create_IVbsStatic.Text = "Briefanrede";
            Create_IVbsStatic.x = 8;
            // Row two of the left column: 16 + 14 = 30.
            Create_IVbsStatic.y = 30;
            Create_IVbsStatic.cx = 40;
            Create_IVbsStatic.cy = 8;
            Create_IVbsStatic.Visible = true;
            Create_IVbsStatic.Enabled = true;
            Create_IVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return Create_IVbsStatic;
        }
        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1005()
        {
            craftsBase.Interfaces.IVbsStatic
                Create_IVbsStatic;
            Create_IVbsStatic = FORM.Create_IVbsStatic("C1005");
            Create_IVbsStatic.Text = "zH Anrede";
            Create_IVbsStatic.x = 8;
            // Row three: 30 + 14 = 44, the same y as label 1011 in the middle box.
            Create_IVbsStatic.y = 44;
            Create_IVbsStatic.cx = 40;
            Create_IVbsStatic.cy = 8;
            Create_IVbsStatic.Visible = true;
            Create_IVbsStatic.Enabled = true;
            Create_IVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return Create_IVbsStatic;
        }
        /// <summary>
        /// Label 1006 shares row y 58 with label 1009 at x 120.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1006()
        {
            craftsBase.Interfaces.IVbsStatic
                Create_IVbsStatic;
            Create_IVbsStatic = FORM.Create_IVbsStatic("C1006");
            Create_IVbsStatic.Text = "Postfach";
            Create_IVbsStatic.x = 8;
            // Row four is at 44 + 14 = 58. Label 1009 uses the same y, so both sit on one line.
            Create_IVbsStatic.y = 58;
            Create_IVbsStatic.cx = 40;
            Create_IVbsStatic.cy = 8;
            Create_IVbsStatic.Visible = true;
            Create_IVbsStatic.Enabled = true;
            Create_IVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return Create_IVbsStatic;
        }
        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1007()
        {
            craftsBase.Interfaces.IVbsStatic
                Create_IVbsStatic;
            Create_IVbsStatic = FORM.Create_IVbsStatic("C1007");
            Create_IVbsStatic.Text = "Selection";
            Create_IVbsStatic.x = 8;
            // Row five: 58 + 14 = 72.
            Create_IVbsStatic.y = 72;
            Create_IVbsStatic.cx = 40;
            Create_IVbsStatic.cy = 8;
            Create_IVbsStatic.Visible = true;
            Create_IVbsStatic.Enabled = true;
            Create_IVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return Create_IVbsStatic;
        }
        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1008()
        {
            craftsBase.Interfaces.IVbsStatic
                Create_IVbsStatic;
            Create_IVbsStatic = FORM.Create_IVbsStatic("C1008");
            Create_IVbsStatic.Text = "Branche";
            Create_IVbsStatic.x = 8;
            // Row six is at 72 + 14 = 86, and the label's bottom edge is at 86 + 8 = 94.
            Create_IVbsStatic.y = 86;
            Create_IVbsStatic.cx = 40;
            Create_IVbsStatic.cy = 8;
            Create_IVbsStatic.Visible = true;
            Create_IVbsStatic.Enabled = true;
            Create_IVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return Create_IVbsStatic;
        }
        /// <summary>
        /// Label 1009 sits in the same row as 1006 (y 58) but to its right, at x 120. It is 20 wide
        /// instead of 40, so it ends at 140.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1009()
        {
            craftsBase.Interfaces.IVbsStatic
                Create_IVbsStatic;
            Create_IVbsStatic = FORM.Create_IVbsStatic("C1009");
            Create_IVbsStatic.Text = "PLZ";
            // The x is inside the left box (2 to 182). Its width must stay below 62 so the label
            // does not cross into the middle box.
            Create_IVbsStatic.x = 120;
            Create_IVbsStatic.y = 58;
            // Width 20 is half the usual 40. The label ends at 120 + 20 = 140, 42 units short of
            // the left box's right edge at 182.
            Create_IVbsStatic.cx = 20;
            Create_IVbsStatic.cy = 8;
            Create_IVbsStatic.Visible = true;
            Create_IVbsStatic.Enabled = true;
            Create_IVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return Create_IVbsStatic;
        }
        /// <summary>
        /// Labels in the middle box sit at x 190, which is 6 inside its x of 184. This matches the
        /// offset of 8 from 2 in the left box.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1010()
        {
            craftsBase.Interfaces.IVbsStatic
                Create_IVbsStatic;
            Create_IVbsStatic = FORM.Create_IVbsStatic("C1010");
            Create_IVbsStatic.Text = "Fibu-Konto";
            Create_IVbsStatic.x = 190;
            // This label is in the second row (y 30). The first row of this box holds 1012.
            Create_IVbsStatic.y = 30;
            // Width 40 ends the label at 190 + 40 = 230, well inside the middle box's right edge
            // at 364.
            Create_IVbsStatic.cx = 40;
            Create_IVbsStatic.cy = 8;
            Create_IVbsStatic.Visible = true;
            Create_IVbsStatic.Enabled = true;
            Create_IVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return Create_IVbsStatic;
        }
        /// <summary>
        /// Label 1011 is in the third row (y 44). Its text is longer than the 40-unit width suits,
        /// but the width matches the others in this column.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1011()
        {
            craftsBase.Interfaces.IVbsStatic
                Create_IVbsStatic;
            Create_IVbsStatic = FORM.Create_IVbsStatic("C1011");
            Create_IVbsStatic.Text = "BT-48 (Ust.Id.)";
            Create_IVbsStatic.x = 190;
            // Third row of the middle column, level with label 1005 at y 44 in the left box.
            Create_IVbsStatic.y = 44;
            Create_IVbsStatic.cx = 40;
            Create_IVbsStatic.cy = 8;
            Create_IVbsStatic.Visible = true;
            Create_IVbsStatic.Enabled = true;
            Create_IVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return Create_IVbsStatic;
        }
        /// <summary>
        /// Label 1012 is the first row of the middle box (y 16), although it is numbered after 1010
        /// and 1011.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1002_IVbsStatic_1012()
        {
            craftsBase.Interfaces.IVbsStatic
                Create_IVbsStatic;
            Create_IVbsStatic = FORM.Create_IVbsStatic("C1012");
            Create_IVbsStatic.Text = "Einstufung";
            Create_IVbsStatic.x = 190;
            // The y is 16, the same first-row value as 1004 in the left box. This keeps both
            // boxes' rows aligned.
            Create_IVbsStatic.y = 16;
            // The size is the same 40 × 8 as the other middle-column labels, so that column's
            // labels share both their left and right edges.
            Create_IVbsStatic.cx = 40;
            Create_IVbsStatic.cy = 8;
            Create_IVbsStatic.Visible = true;
            Create_IVbsStatic.Enabled = true;
            Create_IVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return Create_IVbsStatic;
        }
        #endregion
    }
#pragma warning restore CA1416 // This call site is reachable on all platforms. 'CVbsFormModule' is unsupported on: 'ios', 'maccatalyst', 'tvos'
}
