/*
 * Builds the controls for three pages of a form module: six edit fields for page 1003, and the
 * sub-forms for pages 1004 and 1005 with their grid, group boxes, labels and edits. Each factory
 * method asks FORM for a control by an id string such as "C2002" and sets its label text,
 * position, size and flags. Where events are wired, it attaches this module's handlers, then
 * returns the control. The two sub-form builders create the sub-form first. For each control id
 * they call OnBeforeCreateSubFormControl, and only when it returns true do they call the matching
 * factory, add the result and call OnAfterCreateSubFormControl with the same id. Sibling controls
 * share layout values, so rows and columns stay aligned only while those numbers are changed
 * together.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;

namespace dalririo.translated
{
    public partial class fm000103_code : craftsBase.Modules.CVbsFormModule, Ifm000103_code
    {
        /// <summary>
        /// Creates the page 1003 edit labelled "E-Mail", the first of six edits in this file that
        /// share x=70, the same size and flags and a 50-character limit. They differ only in id,
        /// label text, y and the handlers they attach.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1003_IVbsEdit_2002()
        {
            // The id string given to FORM has to agree with the number in this method's name and
            // in the handler names below. Nothing here checks that they agree, so a mismatched
            // copy-paste would silently pair a control with another field's handlers.
            craftsBase.Interfaces.IVbsEdit _iVbsEdit = FORM.Create_IVbsEdit("C2002");
            _iVbsEdit.Text = "E-Mail";
            _iVbsEdit.x = 70;
            // The page 1003 rows step by 14 from y=28: E-Mail 28, Homepage 42, Logodatei 56,
            // Geschäftsführer 70, Register Nr. 84, Behördenname 98. Inserting a row means shifting
            // every later y by 14.
            _iVbsEdit.y = 28;
            // cx is negative here while cy is a positive 12; the control decides what the sign
            // means. All six page 1003 edits use the same -8, so change them together to keep the
            // column even.
            _iVbsEdit.cx = -8;
            _iVbsEdit.cy = 12;
            _iVbsEdit.Visible = true;
            _iVbsEdit.Enabled = true;
            _iVbsEdit.TabStop = true;
            // The 50-character cap is the same for all six page 1003 edits built in this file.
            _iVbsEdit.TextLimit = 50;
            // Both handlers are attached before the edit is returned, so the caller receives it
            // already wired. Each handler name carries the same page and id as the control.
            _iVbsEdit.OnGetSource += this.Source_Page1003_C2002;
            _iVbsEdit.OnValidate2 += this.OnValidate_Page1003_C2002;

            return _iVbsEdit;
        }
        /// <summary>
        /// Homepage edit, one 14-unit row below E-Mail at y=42, otherwise configured exactly like
        /// its neighbours.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1003_IVbsEdit_2003()
        {
            craftsBase.Interfaces.IVbsEdit _iVbsEdit = FORM.Create_IVbsEdit("C2003");
            _iVbsEdit.Text = "Homepage";
            _iVbsEdit.x = 70;
            _iVbsEdit.y = 42;
            _iVbsEdit.cx = -8;
            _iVbsEdit.cy = 12;
            _iVbsEdit.Visible = true;
            _iVbsEdit.Enabled = true;
            _iVbsEdit.TabStop = true;
            _iVbsEdit.TextLimit = 50;
            _iVbsEdit.OnGetSource += this.Source_Page1003_C2003;
            _iVbsEdit.OnValidate2 += this.OnValidate_Page1003_C2003;

            return _iVbsEdit;
        }
        /// <summary>
        /// Logodatei edit at y=56, the third row of the page 1003 column.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1003_IVbsEdit_2004()
        {
            craftsBase.Interfaces.IVbsEdit _iVbsEdit = FORM.Create_IVbsEdit("C2004");
            _iVbsEdit.Text = "Logodatei";
            _iVbsEdit.x = 70;
            _iVbsEdit.y = 56;
            _iVbsEdit.cx = -8;
            _iVbsEdit.cy = 12;
            _iVbsEdit.Visible = true;
            _iVbsEdit.Enabled = true;
            _iVbsEdit.TabStop = true;
            _iVbsEdit.TextLimit = 50;
            _iVbsEdit.OnGetSource += this.Source_Page1003_C2004;
            _iVbsEdit.OnValidate2 += this.OnValidate_Page1003_C2004;

            return _iVbsEdit;
        }
        /// <summary>
        /// Geschäftsführer edit at y=70. Its label contains a non-ASCII letter, which the string
        /// literal keeps as written.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1003_IVbsEdit_2005()
        {
            craftsBase.Interfaces.IVbsEdit _iVbsEdit = FORM.Create_IVbsEdit("C2005");
            _iVbsEdit.Text = "Geschäftsführer";
            _iVbsEdit.x = 70;
            _iVbsEdit.y = 70;
            _iVbsEdit.cx = -8;
            _iVbsEdit.cy = 12;
            _iVbsEdit.Visible = true;
            _iVbsEdit.Enabled = true;
            _iVbsEdit.TabStop = true;
            _iVbsEdit.TextLimit = 50;
            _iVbsEdit.OnGetSource += this.Source_Page1003_C2005;
            _iVbsEdit.OnValidate2 += this.OnValidate_Page1003_C2005;

            return _iVbsEdit;
        }
        /// <summary>
        /// Register Nr. edit at y=84, the fifth row.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1003_IVbsEdit_2006()
        {
            craftsBase.Interfaces.IVbsEdit _iVbsEdit = FORM.Create_IVbsEdit("C2006");
            _iVbsEdit.Text = "Register Nr.";
            _iVbsEdit.x = 70;
            _iVbsEdit.y = 84;
            _iVbsEdit.cx = -8;
            _iVbsEdit.cy = 12;
            _iVbsEdit.Visible = true;
            _iVbsEdit.Enabled = true;
            _iVbsEdit.TabStop = true;
            _iVbsEdit.TextLimit = 50;
            _iVbsEdit.OnGetSource += this.Source_Page1003_C2006;
            _iVbsEdit.OnValidate2 += this.OnValidate_Page1003_C2006;

            return _iVbsEdit;
        }
        /// <summary>
        /// Behördenname edit at y=98, the last of the six. With cy=12 its bottom edge sits at 98 +
        /// 12 = 110.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Page1003_IVbsEdit_2007()
        {
            craftsBase.Interfaces.IVbsEdit _iVbsEdit = FORM.Create_IVbsEdit("C2007");
            _iVbsEdit.Text = "Behördenname";
            _iVbsEdit.x = 70;
            _iVbsEdit.y = 98;
            _iVbsEdit.cx = -8;
            _iVbsEdit.cy = 12;
            _iVbsEdit.Visible = true;
            _iVbsEdit.Enabled = true;
            _iVbsEdit.TabStop = true;
            _iVbsEdit.TextLimit = 50;
            _iVbsEdit.OnGetSource += this.Source_Page1003_C2007;
            _iVbsEdit.OnValidate2 += this.OnValidate_Page1003_C2007;

            return _iVbsEdit;
        }
        /// <summary>
        /// Builds sub-form "Page1004", whose only control is the grid with id 2001. If
        /// OnBeforeCreateSubFormControl returns false, the grid factory never runs, no grid
        /// handlers are attached and the after-hook is skipped. The sub-form is still returned,
        /// just without controls.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1004()
        {
            craftsBase.Interfaces.ICraftsSubForm _iCraftsSubForm = FORM.Create_SubForm("Page1004");
            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2001))
            {
                // The grid is added to the sub-form before OnAfterCreateSubFormControl runs, so
                // that hook receives a control that is already part of the sub-form.
                craftsBase.Interfaces.IVbsSubFormGrid _iVbsSubFormGrid = Create_Page1004_IVbsSubFormGrid_2001();
                _iCraftsSubForm.AddControl(_iVbsSubFormGrid);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2001, _iVbsSubFormGrid);
            }

            return _iCraftsSubForm;
        }
        /// <summary>
        /// Creates and configures the Page1004 grid and attaches six handlers before finishing its
        /// initialisation with OnAfterInit.
        /// </summary>
        private craftsBase.Interfaces.IVbsSubFormGrid Create_Page1004_IVbsSubFormGrid_2001()
        {
            craftsBase.Interfaces.IVbsSubFormGrid _iVbsSubFormGrid = FORM.Create_IVbsSubFormGrid("C2001");
            // Text does not hold a caption here. It holds a semicolon-separated string: a relative
            // INI file path, then Page1004, then C2001, with a trailing semicolon. The doubled
            // backslashes are C# escapes, so the stored value reads ..\VBS\FM000103.INI.
            _iVbsSubFormGrid.Text = "..\\VBS\\FM000103.INI;Page1004;C2001;";
            _iVbsSubFormGrid.x = 4;
            _iVbsSubFormGrid.y = 3;
            // Both cx and cy are -2, unlike the fixed positive heights of the labels, so the
            // grid's size depends on how the control reads negative values.
            _iVbsSubFormGrid.cx = -2;
            _iVbsSubFormGrid.cy = -2;
            _iVbsSubFormGrid.Visible = true;
            _iVbsSubFormGrid.Enabled = true;
            _iVbsSubFormGrid.TabStop = true;
            // The grid is given the table name OPTIONEN together with its key settings: CurrentKey
            // starts at 0, KeyFilterLen is 3, and InvertOrder is off.
            _iVbsSubFormGrid.TableName = "OPTIONEN";
            _iVbsSubFormGrid.CurrentKey = 0;
            _iVbsSubFormGrid.KeyFilterLen = 3;
            _iVbsSubFormGrid.InvertOrder = false;
            // OnDesign uses the shared OnDesignGridLayout handler, while the other five handlers
            // are named specifically for Page1004_C2001.
            _iVbsSubFormGrid.OnDesign += this.OnDesignGridLayout;
            _iVbsSubFormGrid.OnCalcUserColumn += this.CalcUserCol_Page1004_C2001;
            _iVbsSubFormGrid.OnInsert += this.OnInsert_Page1004_C2001;
            _iVbsSubFormGrid.OnDelete += this.OnDelete_Page1004_C2001;
            _iVbsSubFormGrid.OnGetSource += this.Source_Page1004_C2001;
            _iVbsSubFormGrid.OnValidate2 += this.OnValidate_Page1004_C2001;
            // OnAfterInit is called only after every property and handler above is set. Moving it
            // earlier would run it against a grid that is only partly configured.
            _iVbsSubFormGrid.OnAfterInit();

            return _iVbsSubFormGrid;
        }
        /// <summary>
        /// Builds sub-form "Page1005" from up to 35 controls: four group boxes, seven labels and 24
        /// edits. Each control sits behind its own before/after hook pair that uses the same id.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Page1005()
        {
            craftsBase.Interfaces.ICraftsSubForm _iCraftsSubForm = FORM.Create_SubForm("Page1005");
            // A false result from the before-hook skips only that one control; the remaining
            // blocks still run. Group boxes are added first, then labels, then edits.
            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 1007))
            {
                // Each block uses its own numbered variable only so that all blocks can share one
                // method scope; no variable is read outside its block.
                craftsBase.Interfaces.IVbsGroupbox _iVbsGroupbox = Create_Page1005_IVbsGroupbox_1007();
                _iCraftsSubForm.AddControl(_iVbsGroupbox);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 1007, _iVbsGroupbox);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 1008))
            {
                craftsBase.Interfaces.IVbsGroupbox _iVbsGroupbox1 = Create_Page1005_IVbsGroupbox_1008();
                _iCraftsSubForm.AddControl(_iVbsGroupbox1);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 1008, _iVbsGroupbox1);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 1009))
            {
                craftsBase.Interfaces.IVbsGroupbox _iVbsGroupbox2 = Create_Page1005_IVbsGroupbox_1009();
                _iCraftsSubForm.AddControl(_iVbsGroupbox2);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 1009, _iVbsGroupbox2);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 1010))
            {
                craftsBase.Interfaces.IVbsGroupbox _iVbsGroupbox3 = Create_Page1005_IVbsGroupbox_1010();
                _iCraftsSubForm.AddControl(_iVbsGroupbox3);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 1010, _iVbsGroupbox3);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 1011))
            {
                craftsBase.Interfaces.IVbsStatic _iVbsStatic = Create_Page1005_IVbsStatic_1011();
                _iCraftsSubForm.AddControl(_iVbsStatic);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 1011, _iVbsStatic);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 1012))
            {
                craftsBase.Interfaces.IVbsStatic _iVbsStatic1 = Create_Page1005_IVbsStatic_1012();
                _iCraftsSubForm.AddControl(_iVbsStatic1);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 1012, _iVbsStatic1);
            }

            // Label 1014 is added before 1013. The add order follows the rows the labels occupy,
            // not their numeric ids.
            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 1014))
            {
                craftsBase.Interfaces.IVbsStatic _iVbsStatic2 = Create_Page1005_IVbsStatic_1014();
                _iCraftsSubForm.AddControl(_iVbsStatic2);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 1014, _iVbsStatic2);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 1013))
            {
                craftsBase.Interfaces.IVbsStatic _iVbsStatic3 = Create_Page1005_IVbsStatic_1013();
                _iCraftsSubForm.AddControl(_iVbsStatic3);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 1013, _iVbsStatic3);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 1015))
            {
                craftsBase.Interfaces.IVbsStatic _iVbsStatic4 = Create_Page1005_IVbsStatic_1015();
                _iCraftsSubForm.AddControl(_iVbsStatic4);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 1015, _iVbsStatic4);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 1001))
            {
                craftsBase.Interfaces.IVbsStatic _iVbsStatic5 = Create_Page1005_IVbsStatic_1001();
                _iCraftsSubForm.AddControl(_iVbsStatic5);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 1001, _iVbsStatic5);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 1004))
            {
                craftsBase.Interfaces.IVbsStatic _iVbsStatic6 = Create_Page1005_IVbsStatic_1004();
                _iCraftsSubForm.AddControl(_iVbsStatic6);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 1004, _iVbsStatic6);
            }

            // The 24 edit blocks follow the same pattern. In each one, the id passed to both hooks
            // must match the factory that is called, as with 2007 and
            // Create_Page1005_IVbsEdit_2007.
            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2007))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit = Create_Page1005_IVbsEdit_2007();
                _iCraftsSubForm.AddControl(_iVbsEdit);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2007, _iVbsEdit);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2008))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit1 = Create_Page1005_IVbsEdit_2008();
                _iCraftsSubForm.AddControl(_iVbsEdit1);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2008, _iVbsEdit1);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2009))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit2 = Create_Page1005_IVbsEdit_2009();
                _iCraftsSubForm.AddControl(_iVbsEdit2);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2009, _iVbsEdit2);
            }

            // The edit ids are not in numeric order either: 2001 and 2002 come after 2009, and
            // 2021 comes before 2011. Keep this sequence if anything relies on the order in which
            // controls are added.
            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2001))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit3 = Create_Page1005_IVbsEdit_2001();
                _iCraftsSubForm.AddControl(_iVbsEdit3);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2001, _iVbsEdit3);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2002))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit4 = Create_Page1005_IVbsEdit_2002();
                _iCraftsSubForm.AddControl(_iVbsEdit4);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2002, _iVbsEdit4);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2021))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit5 = Create_Page1005_IVbsEdit_2021();
                _iCraftsSubForm.AddControl(_iVbsEdit5);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2021, _iVbsEdit5);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2011))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit6 = Create_Page1005_IVbsEdit_2011();
                _iCraftsSubForm.AddControl(_iVbsEdit6);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2011, _iVbsEdit6);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2010))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit7 = Create_Page1005_IVbsEdit_2010();
                _iCraftsSubForm.AddControl(_iVbsEdit7);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2010, _iVbsEdit7);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2012))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit8 = Create_Page1005_IVbsEdit_2012();
                _iCraftsSubForm.AddControl(_iVbsEdit8);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2012, _iVbsEdit8);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2013))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit9 = Create_Page1005_IVbsEdit_2013();
                _iCraftsSubForm.AddControl(_iVbsEdit9);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2013, _iVbsEdit9);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2014))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit10 = Create_Page1005_IVbsEdit_2014();
                _iCraftsSubForm.AddControl(_iVbsEdit10);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2014, _iVbsEdit10);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2003))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit11 = Create_Page1005_IVbsEdit_2003();
                _iCraftsSubForm.AddControl(_iVbsEdit11);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2003, _iVbsEdit11);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2004))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit12 = Create_Page1005_IVbsEdit_2004();
                _iCraftsSubForm.AddControl(_iVbsEdit12);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2004, _iVbsEdit12);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2023))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit13 = Create_Page1005_IVbsEdit_2023();
                _iCraftsSubForm.AddControl(_iVbsEdit13);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2023, _iVbsEdit13);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2019))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit14 = Create_Page1005_IVbsEdit_2019();
                _iCraftsSubForm.AddControl(_iVbsEdit14);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2019, _iVbsEdit14);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2018))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit15 = Create_Page1005_IVbsEdit_2018();
                _iCraftsSubForm.AddControl(_iVbsEdit15);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2018, _iVbsEdit15);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2015))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit16 = Create_Page1005_IVbsEdit_2015();
                _iCraftsSubForm.AddControl(_iVbsEdit16);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2015, _iVbsEdit16);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2016))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit17 = Create_Page1005_IVbsEdit_2016();
                _iCraftsSubForm.AddControl(_iVbsEdit17);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2016, _iVbsEdit17);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2017))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit18 = Create_Page1005_IVbsEdit_2017();
                _iCraftsSubForm.AddControl(_iVbsEdit18);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2017, _iVbsEdit18);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2005))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit19 = Create_Page1005_IVbsEdit_2005();
                _iCraftsSubForm.AddControl(_iVbsEdit19);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2005, _iVbsEdit19);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2006))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit20 = Create_Page1005_IVbsEdit_2006();
                _iCraftsSubForm.AddControl(_iVbsEdit20);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2006, _iVbsEdit20);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2024))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit21 = Create_Page1005_IVbsEdit_2024();
                _iCraftsSubForm.AddControl(_iVbsEdit21);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2024, _iVbsEdit21);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2022))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit22 = Create_Page1005_IVbsEdit_2022();
                _iCraftsSubForm.AddControl(_iVbsEdit22);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2022, _iVbsEdit22);
            }

            if (OnBeforeCreateSubFormControl(_iCraftsSubForm, 2020))
            {
                craftsBase.Interfaces.IVbsEdit _iVbsEdit23 = Create_Page1005_IVbsEdit_2020();
                _iCraftsSubForm.AddControl(_iVbsEdit23);
                OnAfterCreateSubFormControl(_iCraftsSubForm, 2020, _iVbsEdit23);
            }

            // The sub-form is returned whether or not any of its controls passed the before-hook.
            return _iCraftsSubForm;
        }
        /// <summary>
        /// Group box 1007 "Bezeichner" spans x=2 to 2 + 66 = 68. That leaves a 2-unit gap before
        /// Bankverbindung 1 starts at x=70, and it holds the column of row labels.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1005_IVbsGroupbox_1007()
        {
            craftsBase.Interfaces.IVbsGroupbox _iVbsGroupbox = FORM.Create_IVbsGroupbox("C1007");
            _iVbsGroupbox.Text = "Bezeichner";
            _iVbsGroupbox.x = 2;
            _iVbsGroupbox.y = 2;
            _iVbsGroupbox.cx = 66;
            // All four group boxes use cy=-2, so they share whatever height the control derives
            // from that value.
            _iVbsGroupbox.cy = -2;
            _iVbsGroupbox.Visible = true;
            _iVbsGroupbox.Enabled = true;

            return _iVbsGroupbox;
        }
        /// <summary>
        /// Bankverbindung 1 spans x=70 to 70 + 102 = 172, and the next box starts at 174, again a
        /// 2-unit gap.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1005_IVbsGroupbox_1008()
        {
            craftsBase.Interfaces.IVbsGroupbox _iVbsGroupbox = FORM.Create_IVbsGroupbox("C1008");
            _iVbsGroupbox.Text = "Bankverbindung 1";
            _iVbsGroupbox.x = 70;
            _iVbsGroupbox.y = 2;
            _iVbsGroupbox.cx = 102;
            _iVbsGroupbox.cy = -2;
            _iVbsGroupbox.Visible = true;
            _iVbsGroupbox.Enabled = true;

            return _iVbsGroupbox;
        }
        /// <summary>
        /// Bankverbindung 2 spans x=174 to 276. The three bank boxes share width 102 and a 104-unit
        /// step, so moving one means moving the ones to its right.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1005_IVbsGroupbox_1009()
        {
            craftsBase.Interfaces.IVbsGroupbox _iVbsGroupbox = FORM.Create_IVbsGroupbox("C1009");
            _iVbsGroupbox.Text = "Bankverbindung 2";
            _iVbsGroupbox.x = 174;
            _iVbsGroupbox.y = 2;
            _iVbsGroupbox.cx = 102;
            _iVbsGroupbox.cy = -2;
            _iVbsGroupbox.Visible = true;
            _iVbsGroupbox.Enabled = true;

            return _iVbsGroupbox;
        }
        /// <summary>
        /// Bankverbindung 3 spans x=278 to 278 + 102 = 380, the right edge of the group-box row.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Page1005_IVbsGroupbox_1010()
        {
            craftsBase.Interfaces.IVbsGroupbox _iVbsGroupbox = FORM.Create_IVbsGroupbox("C1010");
            _iVbsGroupbox.Text = "Bankverbindung 3";
            _iVbsGroupbox.x = 278;
            _iVbsGroupbox.y = 2;
            _iVbsGroupbox.cx = 102;
            _iVbsGroupbox.cy = -2;
            _iVbsGroupbox.Visible = true;
            _iVbsGroupbox.Enabled = true;

            return _iVbsGroupbox;
        }
        /// <summary>
        /// "Bank Name" is the first row label at y=14. With x=8 and cx=58 it ends at 66, inside
        /// group box 1007, which ends at 68.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1005_IVbsStatic_1011()
        {
            craftsBase.Interfaces.IVbsStatic _iVbsStatic = FORM.Create_IVbsStatic("C1011");
            _iVbsStatic.Text = "Bank Name";
            _iVbsStatic.x = 8;
            // The label rows step by 14 from y=14: 14, 28, 42, 56, 70, 84. Each label is 8 high,
            // which leaves 6 units between rows.
            _iVbsStatic.y = 14;
            _iVbsStatic.cx = 58;
            _iVbsStatic.cy = 8;
            _iVbsStatic.Visible = true;
            _iVbsStatic.Enabled = true;
            // Static means the static text accepts no input; it is only a label for a
            // row.
            _iVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return _iVbsStatic;
        }
        /// <summary>
        /// "IBAN" label on the second row, at y=28.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1005_IVbsStatic_1012()
        {
            craftsBase.Interfaces.IVbsStatic _iVbsStatic = FORM.Create_IVbsStatic("C1012");
            _iVbsStatic.Text = "IBAN";
            _iVbsStatic.x = 8;
            _iVbsStatic.y = 28;
            _iVbsStatic.cx = 58;
            _iVbsStatic.cy = 8;
            _iVbsStatic.Visible = true;
            _iVbsStatic.Enabled = true;
            _iVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return _iVbsStatic;
        }
        /// <summary>
        /// "SWIFT / BIC" label on the third row, at y=42. Its id 1014 is lower in the rows than its
        /// number suggests, because 1013 sits below it.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1005_IVbsStatic_1014()
        {
            craftsBase.Interfaces.IVbsStatic _iVbsStatic = FORM.Create_IVbsStatic("C1014");
            _iVbsStatic.Text = "SWIFT / BIC";
            _iVbsStatic.x = 8;
            _iVbsStatic.y = 42;
            _iVbsStatic.cx = 58;
            _iVbsStatic.cy = 8;
            _iVbsStatic.Visible = true;
            _iVbsStatic.Enabled = true;
            _iVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return _iVbsStatic;
        }
        /// <summary>
        /// Label 1013 on the fourth row, at y=56, with its text kept exactly as the literal gives
        /// it.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1005_IVbsStatic_1013()
        {
            craftsBase.Interfaces.IVbsStatic _iVbsStatic = FORM.Create_IVbsStatic("C1013");
            _iVbsStatic.Text = "5221/5223/5225 Nr.01";
            _iVbsStatic.x = 8;
            _iVbsStatic.y = 56;
            _iVbsStatic.cx = 58;
            _iVbsStatic.cy = 8;
            _iVbsStatic.Visible = true;
            _iVbsStatic.Enabled = true;
            _iVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return _iVbsStatic;
        }
        /// <summary>
        /// Label 1015 on the fifth row, at y=70, directly under 1013 and set up the same way.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1005_IVbsStatic_1015()
        {
            craftsBase.Interfaces.IVbsStatic _iVbsStatic = FORM.Create_IVbsStatic("C1015");
            _iVbsStatic.Text = "5222/5224/5226 Nr.01";
            _iVbsStatic.x = 8;
            _iVbsStatic.y = 70;
            _iVbsStatic.cx = 58;
            _iVbsStatic.cy = 8;
            _iVbsStatic.Visible = true;
            _iVbsStatic.Enabled = true;
            _iVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return _iVbsStatic;
        }
        /// <summary>
        /// "Abw. Kontoinhaber" label on the sixth row, at y=84. With cy=8 its bottom edge lies at
        /// 92.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Page1005_IVbsStatic_1001()
        {
            craftsBase.Interfaces.IVbsStatic _iVbsStatic = FORM.Create_IVbsStatic("C1001");
            _iVbsStatic.Text = "Abw. Kontoinhaber";
            _iVbsStatic.x = 8;
            _iVbsStatic.y = 84;
            _iVbsStatic.cx = 58;
            _iVbsStatic.cy = 8;
            _iVbsStatic.Visible = true;
            _iVbsStatic.Enabled = true;
            _iVbsStatic.InputType = craftsBase.Interfaces.craftsInputType.Static;

            return _iVbsStatic;
        }
    }
}
