/*
 * Builds, in code, the controls for part of a form module: a data grid on Page1002, the Toolbar
 * subform and the Page1003 subform. Each CreateSubForm_ method asks FORM for an empty subform by
 * name. It then runs one gated block per control id: OnBeforeCreateSubFormControl decides whether
 * to build the control, its Create_ method builds it, AddControl attaches it, and
 * OnAfterCreateSubFormControl is told about it. Each Create_ method gets a control from FORM by
 * name, sets its text, position, size and flags, and attaches handler methods of this class to its
 * events. The order of the gated blocks sets the order in which each subform receives its
 * controls.
 */
using System.Drawing;
using System.Windows.Forms;
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using saRecordLib;

namespace dalririo.translated
{
    // ! dalririo_interface=dalririo.translated.Ifm001123_code
    // + CLSID #7435426D-10C0-4B3A-9CA3-BF800004B221#
   
    public partial class fm001123_code : CVbsFormModule, dalririo.translated.Ifm001123_code
    {
        #region Framework Code



        /// <summary>
        ///     IVbsSubFormGrid  208
        /// </summary>
        private IVbsSubFormGrid Create_Page1002_IVbsSubFormGrid_2013()
        {
            // FORM hands back the grid keyed by the name "C2013". That same name reappears as the
            // last part of the Text string below, so the two must be changed together.
            var C2013 = FORM.Create_IVbsSubFormGrid("C2013");

            // The grid's Text is not a caption. It holds three semicolon-terminated parts: an INI
            // file path relative to the working directory, the page name Page1002 and the control
            // name C2013.
            C2013.Text = "..\\VBS\\FM001123.INI;Page1002;C2013;";

            // x, y, cx and cy place the grid. cy is -2, the same value the Page1003 groupbox uses
            // for its height; it is set as it stands.
            C2013.x = 2;
            C2013.y = 62;
            C2013.cx = 92;
            C2013.cy = -2;
            C2013.Visible = true;
            C2013.Enabled = true;

            ((IVbsSubFormGrid)C2013).TabStop = true;
            ((IVbsSubFormGrid)C2013).TableName = "BESTELLABRUFMENGEN";

            ((IVbsSubFormGrid)C2013).CurrentKey = 1;

            ((IVbsSubFormGrid)C2013).KeyFilterLen = 25;

            ((IVbsSubFormGrid)C2013).InvertOrder = false;


            ((IVbsSubFormGrid)C2013).OnDesign += OnDesignGridLayout;

            ((IVbsSubFormGrid)C2013).OnCalcUserColumn += CalcUserCol_Page1002_C2013;

            ((IVbsSubFormGrid)C2013).OnInsert += OnInsert_Page1002_C2013;

            ((IVbsSubFormGrid)C2013).OnDelete += OnDelete_Page1002_C2013;

            // Source_Page1002_C2013 is attached next to the design, user-column, insert, delete
            // and OnValidate2 handlers. All of them are in place before OnAfterInit is called
            // below.
            C2013.OnGetSource += Source_Page1002_C2013;

            ((IVbsSubFormGrid)C2013).OnValidate2 += OnValidate_Page1002_C2013;


            // call Create-function for des IVbsSubFormGrid
            ((IVbsSubFormGrid)C2013).OnAfterInit();
            // The grid is returned already initialized. OnAfterInit ran only after every property
            // and handler above was set, so anything it reads from them is available.
            return (IVbsSubFormGrid)C2013;
        }


        /// <summary>
        ///     IVbsSubForm  1 / Toolbar
        /// </summary>
        private ICraftsSubForm CreateSubForm_Toolbar()
        {
            // Every block below uses the same gate. If OnBeforeCreateSubFormControl returns false
            // for the Toolbar and id, that control is never created or added, and
            // OnAfterCreateSubFormControl is not called for it.
            var Toolbar = FORM.Create_SubForm("Toolbar");

            // IVbsStatic  1 ?
            if (OnBeforeCreateSubFormControl(Toolbar, 1001))
            {
                // The id given to the gate, 1001, matches the suffix of the factory method and of
                // the local variable. That keeps gate ids and controls paired.
                var C1001 = Create_Toolbar_IVbsStatic_1001();

                // AddControl runs before OnAfterCreateSubFormControl, so the after hook sees the
                // control already attached to the Toolbar.
                Toolbar.AddControl(C1001);
                OnAfterCreateSubFormControl(Toolbar, 1001, C1001);
            }

            // IVbsCombobox  100 / edStatus
            if (OnBeforeCreateSubFormControl(Toolbar, 2004))
            {
                // Ids are checked out of numeric order. The toolbar receives 1001, 2004, 2005,
                // 2002, 2003, 2001, 2006 in exactly the order listed here, not sorted by id.
                var C2004 = Create_Toolbar_IVbsCombobox_2004();

                Toolbar.AddControl(C2004);
                OnAfterCreateSubFormControl(Toolbar, 2004, C2004);
            }


            // IVbsIconButton  64 / Icon
            if (OnBeforeCreateSubFormControl(Toolbar, 2005))
            {
                // The icon button comes right after the status combobox, matching its screen
                // position beside it.
                var C2005 = Create_Toolbar_IVbsIconButton_2005();

                Toolbar.AddControl(C2005);
                OnAfterCreateSubFormControl(Toolbar, 2005, C2005);
            }

            // IVbsEdit  20 / edLkz
            if (OnBeforeCreateSubFormControl(Toolbar, 2002))
            {
                // The two grey, non-tab-stop edits, Lkz and Lieferant, are added next, one after
                // the other.
                var C2002 = Create_Toolbar_IVbsEdit_2002();

                Toolbar.AddControl(C2002);
                OnAfterCreateSubFormControl(Toolbar, 2002, C2002);
            }

            // IVbsEdit  180 / edLfNr
            if (OnBeforeCreateSubFormControl(Toolbar, 2003))
            {
                // This edit shares its Text string with the static label C1001.
                var C2003 = Create_Toolbar_IVbsEdit_2003();

                Toolbar.AddControl(C2003);
                OnAfterCreateSubFormControl(Toolbar, 2003, C2003);
            }

            // IVbsEdit  42 / edTermin
            if (OnBeforeCreateSubFormControl(Toolbar, 2001))
            {
                // The Termin edit is the only toolbar control that also gets an OnGetEnabled
                // handler.
                var C2001 = Create_Toolbar_IVbsEdit_2001();

                Toolbar.AddControl(C2001);
                OnAfterCreateSubFormControl(Toolbar, 2001, C2001);
            }

            // IVbsCheckbox  48 / Abruf
            if (OnBeforeCreateSubFormControl(Toolbar, 2006))
            {
                // The checkbox is the last toolbar control added.
                var C2006 = Create_Toolbar_IVbsCheckbox_2006();

                Toolbar.AddControl(C2006);
                OnAfterCreateSubFormControl(Toolbar, 2006, C2006);
            }

            // The Toolbar is returned even when every gate returned false. In that case it holds
            // no controls.
            return Toolbar;
        }


        /// <summary>
        ///     IVbsStatic  1
        /// </summary>
        private IVbsStatic Create_Toolbar_IVbsStatic_1001()
        {
            // This label is the only toolbar control with a one-thousand id, so it is the only one
            // set as a static input type here.
            var C1001 = FORM.Create_IVbsStatic("C1001");

            // The same string "Lieferant" is also set as the Text of edit C2003.
            C1001.Text = "Lieferant";

            C1001.x = 82;
            C1001.y = 5;
            C1001.cx = 40;
            C1001.cy = 8;
            C1001.Visible = true;
            C1001.Enabled = true;

            // Of the toolbar controls, only this label gets an InputType. The edit, combobox, icon
            // button and checkbox factories leave it unset.
            C1001.InputType = craftsInputType.Static;


            return (IVbsStatic)C1001;
        }


        /// <summary>
        ///     IVbsCombobox  100 / edStatus
        /// </summary>
        private IVbsCombobox Create_Toolbar_IVbsCombobox_2004()
        {
            // The status combobox is a tab stop, unlike the icon button and the two grey edits.
            var C2004 = FORM.Create_IVbsCombobox("C2004");

            C2004.Text = "Status";

            C2004.x = 2;
            C2004.y = 3;
            C2004.cx = 60;
            // cy is 100 here, while the toolbar edits and the icon button use 12.
            C2004.cy = 100;
            C2004.Visible = true;
            C2004.Enabled = true;

            ((IVbsCombobox)C2004).TabStop = true;


            // Source_Toolbar_C2004 supplies the combobox's source, and OnChange_Toolbar_C2004 is
            // attached to its change event. Both are wired before the control is returned and
            // added.
            C2004.OnGetSource += Source_Toolbar_C2004;

            ((IVbsCombobox)C2004).OnChange += OnChange_Toolbar_C2004;


            return (IVbsCombobox)C2004;
        }


        /// <summary>
        ///     IVbsIconButton  64 / Icon
        /// </summary>
        private IVbsIconButton Create_Toolbar_IVbsIconButton_2005()
        {
            var C2005 = FORM.Create_IVbsIconButton("C2005");

            // For the icon button, Text holds an icon file path relative to the working directory
            // rather than a caption. The Tooltip carries the descriptive text.
            C2005.Text = "..\\ICONS\\32btools.ico";
            C2005.Tooltip = "Beleg verarbeiten oder als Datei speichern";

            // At x 64 with cx 12, the button sits just right of the combobox, which spans x 2 to
            // 62.
            C2005.x = 64;
            C2005.y = 3;
            C2005.cx = 12;
            C2005.cy = 12;
            C2005.Visible = true;
            C2005.Enabled = true;

            ((IVbsIconButton)C2005).TabStop = false;


            ((IVbsIconButton)C2005).OnClick += OnClick_Toolbar_C2005;


            // Only OnClick is attached to the button; it gets no source handler, unlike the edits
            // and the combobox.
            return (IVbsIconButton)C2005;
        }


        /// <summary>
        ///     IVbsEdit  20 / edLkz
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2002()
        {
            var C2002 = FORM.Create_IVbsEdit("C2002");

            // Text "Lkz" is set as the control's Text, the same way the other edits get theirs.
            C2002.Text = "Lkz";

            // x 108 plus cx 20 ends at 128, two units before edit C2003 starts at x 130.
            C2002.x = 108;
            C2002.y = 3;
            C2002.cx = 20;
            C2002.cy = 12;
            C2002.Visible = true;
            C2002.Enabled = true;

            ((IVbsEdit)C2002).TabStop = false;

            ((IVbsEdit)C2002).BackColor = 12632256;

            // C2002 and C2003 share the same fixed BackColor value and TabStop false. Each also
            // gets a source handler and an OnValidate2 handler.
            C2002.OnGetSource += Source_Toolbar_C2002;

            ((IVbsEdit)C2002).OnValidate2 += OnValidate_Toolbar_C2002;


            return (IVbsEdit)C2002;
        }


        /// <summary>
        ///     IVbsEdit  180 / edLfNr
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2003()
        {
            // This edit uses the same factory pattern as C2002, differing only in text, position
            // and width.
            var C2003 = FORM.Create_IVbsEdit("C2003");

            C2003.Text = "Lieferant";

            C2003.x = 130;
            C2003.y = 3;
            // cx is -100, a negative width, while x stays positive.
            C2003.cx = -100;
            C2003.cy = 12;
            C2003.Visible = true;
            C2003.Enabled = true;


            ((IVbsEdit)C2003).TabStop = false;

            ((IVbsEdit)C2003).BackColor = 12632256;

            // Source_Toolbar_C2003 and OnValidate_Toolbar_C2003 mirror the two handlers wired for
            // C2002.
            C2003.OnGetSource += Source_Toolbar_C2003;

            ((IVbsEdit)C2003).OnValidate2 += OnValidate_Toolbar_C2003;


            return (IVbsEdit)C2003;
        }


        /// <summary>
        ///     IVbsEdit  42 / edTermin
        /// </summary>
        private IVbsEdit Create_Toolbar_IVbsEdit_2001()
        {
            var C2001 = FORM.Create_IVbsEdit("C2001");

            C2001.Text = "Termin";

            // x is -44 while cx is 42. Of the toolbar controls, C2001, C2003 and C2006 carry
            // negative x or cx values.
            C2001.x = -44;
            C2001.y = 3;
            C2001.cx = 42;
            C2001.cy = 12;
            C2001.Visible = true;
            C2001.Enabled = true;

            ((IVbsEdit)C2001).TabStop = true;

            ((IVbsEdit)C2001).TextLimit = 10;

            // Besides its source and OnValidate2 handlers, this edit is the only toolbar control
            // given an OnGetEnabled handler, Enable_Toolbar_C2001, in addition to Enabled = true
            // above. Its TextLimit is 10.
            C2001.OnGetSource += Source_Toolbar_C2001;

            C2001.OnGetEnabled += Enable_Toolbar_C2001;

            ((IVbsEdit)C2001).OnValidate2 += OnValidate_Toolbar_C2001;


            return (IVbsEdit)C2001;
        }


        /// <summary>
        ///     IVbsCheckbox  48 / Abruf
        /// </summary>
        private IVbsCheckbox Create_Toolbar_IVbsCheckbox_2006()
        {
            var C2006 = FORM.Create_IVbsCheckbox("C2006");

            // With TextAtLeft set to true, the checkbox is configured to place its text
            // "Teilabruf" on the left.
            C2006.Text = "Teilabruf";

            // x is -86 and cx is -48; both are negative. y is 5 with cy 8, the same vertical
            // placement as label C1001.
            C2006.x = -86;
            C2006.y = 5;
            C2006.cx = -48;
            C2006.cy = 8;
            C2006.Visible = true;
            C2006.Enabled = true;

            ((IVbsCheckbox)C2006).TabStop = true;

            ((IVbsCheckbox)C2006).TextAtLeft = true;


            // The checkbox gets its value through Source_Toolbar_C2006 and its click handling
            // through OnClick_Toolbar_C2006. It is the only toolbar control with both a source and
            // an OnClick handler.
            C2006.OnGetSource += Source_Toolbar_C2006;

            ((IVbsCheckbox)C2006).OnClick += OnClick_Toolbar_C2006;


            return (IVbsCheckbox)C2006;
        }


        /// <summary>
        ///     IVbsSubForm  106 / Page1003
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1003()
        {
            // Up to 26 controls are gated here: ten one-thousand ids for the groupbox and labels,
            // then sixteen two-thousand ids for inputs, buttons, checkboxes and a grid.
            var Page1003 =  FORM.Create_SubForm("Page1003");

            // IVbsGroupbox  18 / C1001
            if (OnBeforeCreateSubFormControl(Page1003, 1001))
            {
                // The groupbox is added first, before the labels and inputs that lie inside its
                // area.
                var C1001 = Create_Page1003_IVbsGroupbox_1001();

                Page1003.AddControl(C1001);
                OnAfterCreateSubFormControl(Page1003, 1001, C1001);
            }

            // IVbsStatic  24 / C1002
            if (OnBeforeCreateSubFormControl(Page1003, 1002))
            {
                // The labels are added in id order, 1002 to 1010. Their screen order differs, as
                // the right column shows.
                var C1002 = Create_Page1003_IVbsStatic_1002();

                Page1003.AddControl(C1002);
                OnAfterCreateSubFormControl(Page1003, 1002, C1002);
            }

            // IVbsStatic  24 / C1003
            if (OnBeforeCreateSubFormControl(Page1003, 1003))
            {
                var C1003 = Create_Page1003_IVbsStatic_1003();

                Page1003.AddControl(C1003);
                OnAfterCreateSubFormControl(Page1003, 1003, C1003);
            }

            // IVbsStatic  24 / C1004
            if (OnBeforeCreateSubFormControl(Page1003, 1004))
            {
                var C1004 = Create_Page1003_IVbsStatic_1004();

                Page1003.AddControl(C1004);
                OnAfterCreateSubFormControl(Page1003, 1004, C1004);
            }

            // IVbsStatic  24 / C1005
            if (OnBeforeCreateSubFormControl(Page1003, 1005))
            {
                var C1005 = Create_Page1003_IVbsStatic_1005();

                Page1003.AddControl(C1005);
                OnAfterCreateSubFormControl(Page1003, 1005, C1005);
            }

            // IVbsStatic  24 / C1006
            if (OnBeforeCreateSubFormControl(Page1003, 1006))
            {
                var C1006 = Create_Page1003_IVbsStatic_1006();

                Page1003.AddControl(C1006);
                OnAfterCreateSubFormControl(Page1003, 1006, C1006);
            }

            // IVbsStatic  24 / C1007
            if (OnBeforeCreateSubFormControl(Page1003, 1007))
            {
                var C1007 = Create_Page1003_IVbsStatic_1007();

                Page1003.AddControl(C1007);
                OnAfterCreateSubFormControl(Page1003, 1007, C1007);
            }

            // IVbsStatic  24 / C1008
            if (OnBeforeCreateSubFormControl(Page1003, 1008))
            {
                var C1008 = Create_Page1003_IVbsStatic_1008();

                Page1003.AddControl(C1008);
                OnAfterCreateSubFormControl(Page1003, 1008, C1008);
            }

            // IVbsStatic  24 / C1009
            if (OnBeforeCreateSubFormControl(Page1003, 1009))
            {
                var C1009 = Create_Page1003_IVbsStatic_1009();

                Page1003.AddControl(C1009);
                OnAfterCreateSubFormControl(Page1003, 1009, C1009);
            }

            // IVbsStatic  24 / C1010
            if (OnBeforeCreateSubFormControl(Page1003, 1010))
            {
                var C1010 = Create_Page1003_IVbsStatic_1010();

                Page1003.AddControl(C1010);
                OnAfterCreateSubFormControl(Page1003, 1010, C1010);
            }

            // IVbsCombobox  76 / C2001
            if (OnBeforeCreateSubFormControl(Page1003, 2001))
            {
                // The input controls follow, ids 2001 to 2016. Within them, 2009 is added before
                // 2008 and 2016 before 2015.
                var C2001 = Create_Page1003_IVbsCombobox_2001();

                Page1003.AddControl(C2001);
                OnAfterCreateSubFormControl(Page1003, 2001, C2001);
            }

            // IVbsEdit  76 / C2002
            if (OnBeforeCreateSubFormControl(Page1003, 2002))
            {
                var C2002 = Create_Page1003_IVbsEdit_2002();

                Page1003.AddControl(C2002);
                OnAfterCreateSubFormControl(Page1003, 2002, C2002);
            }

            // IVbsEdit  76 / C2003
            if (OnBeforeCreateSubFormControl(Page1003, 2003))
            {
                var C2003 = Create_Page1003_IVbsEdit_2003();

                Page1003.AddControl(C2003);
                OnAfterCreateSubFormControl(Page1003, 2003, C2003);
            }

            // IVbsEdit  68 / C2004
            if (OnBeforeCreateSubFormControl(Page1003, 2004))
            {
                var C2004 = Create_Page1003_IVbsEdit_2004();

                Page1003.AddControl(C2004);
                OnAfterCreateSubFormControl(Page1003, 2004, C2004);
            }

            // IVbsEdit  32 / C2005
            if (OnBeforeCreateSubFormControl(Page1003, 2005))
            {
                var C2005 = Create_Page1003_IVbsEdit_2005();

                Page1003.AddControl(C2005);
                OnAfterCreateSubFormControl(Page1003, 2005, C2005);
            }

            // IVbsEdit  88 / C2006
            if (OnBeforeCreateSubFormControl(Page1003, 2006))
            {
                var C2006 = Create_Page1003_IVbsEdit_2006();

                Page1003.AddControl(C2006);
                OnAfterCreateSubFormControl(Page1003, 2006, C2006);
            }

            // IVbsCombobox  68 / C2007
            if (OnBeforeCreateSubFormControl(Page1003, 2007))
            {
                var C2007 = Create_Page1003_IVbsCombobox_2007();

                Page1003.AddControl(C2007);
                OnAfterCreateSubFormControl(Page1003, 2007, C2007);
            }

            // IVbsEdit  80 / C2009
            if (OnBeforeCreateSubFormControl(Page1003, 2009))
            {
                var C2009 = Create_Page1003_IVbsEdit_2009();

                Page1003.AddControl(C2009);
                OnAfterCreateSubFormControl(Page1003, 2009, C2009);
            }

            // IVbsEdit  12 / C2008
            if (OnBeforeCreateSubFormControl(Page1003, 2008))
            {
                var C2008 = Create_Page1003_IVbsEdit_2008();

                Page1003.AddControl(C2008);
                OnAfterCreateSubFormControl(Page1003, 2008, C2008);
            }

            // IVbsIconButton  64 / CalcBelegwerte
            if (OnBeforeCreateSubFormControl(Page1003, 2010))
            {
                // The CalcBelegwerte icon button sits between the edits and the five checkboxes in
                // add order.
                var C2010 = Create_Page1003_IVbsIconButton_2010();

                Page1003.AddControl(C2010);
                OnAfterCreateSubFormControl(Page1003, 2010, C2010);
            }

            // IVbsCheckbox  48 / C2011
            if (OnBeforeCreateSubFormControl(Page1003, 2011))
            {
                var C2011 = Create_Page1003_IVbsCheckbox_2011();

                Page1003.AddControl(C2011);
                OnAfterCreateSubFormControl(Page1003, 2011, C2011);
            }

            // IVbsCheckbox  48 / C2012
            if (OnBeforeCreateSubFormControl(Page1003, 2012))
            {
                var C2012 = Create_Page1003_IVbsCheckbox_2012();

                Page1003.AddControl(C2012);
                OnAfterCreateSubFormControl(Page1003, 2012, C2012);
            }

            // IVbsCheckbox  48 / C2013
            if (OnBeforeCreateSubFormControl(Page1003, 2013))
            {
                var C2013 = Create_Page1003_IVbsCheckbox_2013();

                Page1003.AddControl(C2013);
                OnAfterCreateSubFormControl(Page1003, 2013, C2013);
            }

            // IVbsCheckbox  48 / C2014
            if (OnBeforeCreateSubFormControl(Page1003, 2014))
            {
                var C2014 = Create_Page1003_IVbsCheckbox_2014();

                Page1003.AddControl(C2014);
                OnAfterCreateSubFormControl(Page1003, 2014, C2014);
            }

            // IVbsCheckbox  48 / C2016
            if (OnBeforeCreateSubFormControl(Page1003, 2016))
            {
                var C2016 = Create_Page1003_IVbsCheckbox_2016();

                Page1003.AddControl(C2016);
                OnAfterCreateSubFormControl(Page1003, 2016, C2016);
            }

            // IVbsSubFormGrid  208 / C2015
            if (OnBeforeCreateSubFormControl(Page1003, 2015))
            {
                // The subform grid C2015 is checked after C2016, so when both are built the grid
                // is the last control Page1003 receives.
                var C2015 = Create_Page1003_IVbsSubFormGrid_2015();

                Page1003.AddControl(C2015);
                OnAfterCreateSubFormControl(Page1003, 2015, C2015);
            }

            // As with the Toolbar, Page1003 is returned whatever the gates decided, possibly
            // empty.
            return Page1003;
        }


        /// <summary>
        ///     IVbsGroupbox  18 / C1001
        /// </summary>
        private IVbsGroupbox Create_Page1003_IVbsGroupbox_1001()
        {
            var C1001 = FORM.Create_IVbsGroupbox("C1001");

            // The groupbox caption is plain text. The groupbox sets no InputType and attaches no
            // handlers.
            C1001.Text = "GAEB Datenaustauschinformationen";

            C1001.x = 2;
            C1001.y = 2;
            // At x 2 with cx 246, the groupbox spans x 2 to 248. cy is -2, the same value the
            // Page1002 grid uses for its height.
            C1001.cx = 246;
            C1001.cy = -2;
            C1001.Visible = true;
            C1001.Enabled = true;


            return (IVbsGroupbox)C1001;
        }


        /// <summary>
        ///     IVbsStatic  24 / C1002
        /// </summary>
        private IVbsStatic Create_Page1003_IVbsStatic_1002()
        {
            var C1002 = FORM.Create_IVbsStatic("C1002");

            C1002.Text = "Anfrageart";

            // The left label column sits at x 8, with rows 14 apart: C1002 to C1007 at y 16, 30,
            // 44, 58, 72 and 86.
            C1002.x = 8;
            C1002.y = 16;
            C1002.cx = 40;
            C1002.cy = 8;
            C1002.Visible = true;
            C1002.Enabled = true;

            // Every label here is fixed text set to craftsInputType.Static, unlike the edit
            // fields.
            C1002.InputType = craftsInputType.Static;


            return (IVbsStatic)C1002;
        }


        /// <summary>
        ///     IVbsStatic  24 / C1003
        /// </summary>
        private IVbsStatic Create_Page1003_IVbsStatic_1003()
        {
            var C1003 = FORM.Create_IVbsStatic("C1003");

            // Each label differs only in Text and y; width 40 and height 8 are the same for every
            // label on this page.
            C1003.Text = "Versandart";

            C1003.x = 8;
            C1003.y = 30;
            C1003.cx = 40;
            C1003.cy = 8;
            C1003.Visible = true;
            C1003.Enabled = true;

            C1003.InputType = craftsInputType.Static;


            return (IVbsStatic)C1003;
        }


        /// <summary>
        ///     IVbsStatic  24 / C1004
        /// </summary>
        private IVbsStatic Create_Page1003_IVbsStatic_1004()
        {
            var C1004 = FORM.Create_IVbsStatic("C1004");

            // This label is the third row of the left column, at y 44.
            C1004.Text = "Lief. Ang. Nr.";

            C1004.x = 8;
            C1004.y = 44;
            C1004.cx = 40;
            C1004.cy = 8;
            C1004.Visible = true;
            C1004.Enabled = true;

            C1004.InputType = craftsInputType.Static;


            return (IVbsStatic)C1004;
        }


        /// <summary>
        ///     IVbsStatic  24 / C1005
        /// </summary>
        private IVbsStatic Create_Page1003_IVbsStatic_1005()
        {
            var C1005 = FORM.Create_IVbsStatic("C1005");

            // This label is the fourth row of the left column, at y 58.
            C1005.Text = "Lief. AB Nr.";

            C1005.x = 8;
            C1005.y = 58;
            C1005.cx = 40;
            C1005.cy = 8;
            C1005.Visible = true;
            C1005.Enabled = true;


            C1005.InputType = craftsInputType.Static;


            return (IVbsStatic)C1005;
        }


        /// <summary>
        ///     IVbsStatic  24 / C1006
        /// </summary>
        private IVbsStatic Create_Page1003_IVbsStatic_1006()
        {
            var C1006 = FORM.Create_IVbsStatic("C1006");

            // This label is the fifth row of the left column, at y 72.
            C1006.Text = "Abgabedatum";

            C1006.x = 8;
            C1006.y = 72;
            C1006.cx = 40;
            C1006.cy = 8;
            C1006.Visible = true;
            C1006.Enabled = true;


            C1006.InputType = craftsInputType.Static;


            return (IVbsStatic)C1006;
        }


        /// <summary>
        ///     IVbsStatic  24 / C1007
        /// </summary>
        private IVbsStatic Create_Page1003_IVbsStatic_1007()
        {
            var C1007 = FORM.Create_IVbsStatic("C1007");

            // This label is the last of the left column, at y 86, fourteen below the one before
            // it.
            C1007.Text = "Preisbindung";

            C1007.x = 8;
            C1007.y = 86;
            C1007.cx = 40;
            C1007.cy = 8;
            C1007.Visible = true;
            C1007.Enabled = true;


            C1007.InputType = craftsInputType.Static;


            return (IVbsStatic)C1007;
        }


        /// <summary>
        ///     IVbsStatic  24 / C1008
        /// </summary>
        private IVbsStatic Create_Page1003_IVbsStatic_1008()
        {
            var C1008 = FORM.Create_IVbsStatic("C1008");

            C1008.Text = "Datenphase";

            // The right label column starts at x 148 on the same y 16 row as C1002, so both
            // columns share row heights.
            C1008.x = 148;
            C1008.y = 16;
            C1008.cx = 40;
            C1008.cy = 8;
            C1008.Visible = true;
            C1008.Enabled = true;

            C1008.InputType = craftsInputType.Static;


            return (IVbsStatic)C1008;
        }


        /// <summary>
        ///     IVbsStatic  24 / C1009
        /// </summary>
        private IVbsStatic Create_Page1003_IVbsStatic_1009()
        {
            var C1009 = FORM.Create_IVbsStatic("C1009");

            C1009.Text = "OZ-Maske";

            // C1009 is at y 44, a row below C1010 even though its id is lower.
            C1009.x = 148;
            C1009.y = 44;
            C1009.cx = 40;
            C1009.cy = 8;
            C1009.Visible = true;
            C1009.Enabled = true;

            C1009.InputType = craftsInputType.Static;


            return (IVbsStatic)C1009;
        }


        /// <summary>
        ///     IVbsStatic  24 / C1010
        /// </summary>
        private IVbsStatic Create_Page1003_IVbsStatic_1010()
        {
            var C1010 = FORM.Create_IVbsStatic("C1010");

            C1010.Text = "Anzahl Titel";

            C1010.x = 148;
            // C1010 takes the y 30 row between C1008 at 16 and C1009 at 44. Its id order therefore
            // differs from its screen order.
            C1010.y = 30;
            C1010.cx = 40;
            C1010.cy = 8;
            C1010.Visible = true;
            C1010.Enabled = true;

            C1010.InputType = craftsInputType.Static;


            // Like every label factory on this page, this returns a static control with no
            // handlers attached.
            return (IVbsStatic)C1010;
        }

        #endregion


    }
















}
