/*
 * Builds the controls of page 1024 of the form and two subforms, Vertraege and Page1025, each
 * holding one data grid. Each factory method asks the shared FORM object for a control by its id
 * string and sets its caption or text. It then sets position and size as x, y, cx and cy, along
 * with visibility, enabled and tab-stop state, attaches the page's handler methods to the
 * control's events and returns the finished control to its caller. The page has a left column of
 * labels at x 8 with fields at x 50, and two group boxes on the right starting at x 184. The
 * subform builders run a before-hook that decides whether the grid is created, and an after-hook
 * once the grid has been added.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

using craftsBase;
using craftsBase.Modules;
using craftsBase.Interfaces;

using craftsMgt.Database;

namespace dalririo.translated
{
    public partial class fm000052_code : CVbsFormModule, Ifm000052_code
    {
        /// <summary>
        /// Label for the BrGruss field C2008. It is placed at y 72, two units below the field's y
        /// 70, which centres an 8-high label against a 12-high field because (12 - 8) / 2 = 2. Each
        /// label in this file that sits beside a field uses this same two-unit offset.
        /// </summary>
        private IVbsStatic Create_Page1024_IVbsStatic_1007()
        {
            IVbsStatic VbsStatic = FORM.Create_IVbsStatic("C1007");
            VbsStatic.Text = "Briefgruß";
            VbsStatic.x = 8;
            VbsStatic.y = 72;
            VbsStatic.cx = 40;
            VbsStatic.cy = 8;
            VbsStatic.Visible = true;
            VbsStatic.Enabled = true;
            VbsStatic.InputType = craftsInputType.Static;
            return VbsStatic;
        }

        /// <summary>
        /// Label beside the numeric field C2009 on the row at y 84. Like the other left-column
        /// labels it starts at x 8 and is 40 wide, so it ends at x 48, two units before the fields
        /// begin at x 50.
        /// </summary>
        private IVbsStatic Create_Page1024_IVbsStatic_1008()
        {
            IVbsStatic VbsStatic = FORM.Create_IVbsStatic("C1008");
            VbsStatic.Text = "Abw.Vk2 Lohn";
            VbsStatic.x = 8;
            VbsStatic.y = 86;
            VbsStatic.cx = 40;
            VbsStatic.cy = 8;
            VbsStatic.Visible = true;
            VbsStatic.Enabled = true;
            VbsStatic.InputType = craftsInputType.Static;
            return VbsStatic;
        }

        /// <summary>
        /// Frames the bank fields on the right half of the page. It starts at y 2 with height 68,
        /// so it ends at y 70. The technical-data box C1013 begins at y 72, leaving a two-unit gap,
        /// so changing this height means moving C1013 and its contents too. The IBAN, SWIFT/BIC and
        /// account-holder labels and fields and the checkbox C2005 (y 58, height 8, ending at 66)
        /// all lie inside this span.
        /// </summary>
        private IVbsGroupbox Create_Page1024_IVbsGroupbox_1004()
        {
            IVbsGroupbox VbsGroupbox = FORM.Create_IVbsGroupbox("C1004");
            VbsGroupbox.Text = "Bankverbindung";
            VbsGroupbox.x = 184;
            VbsGroupbox.y = 2;
            VbsGroupbox.cx = -2;
            VbsGroupbox.cy = 68;
            VbsGroupbox.Visible = true;
            VbsGroupbox.Enabled = true;
            return VbsGroupbox;
        }

        /// <summary>
        /// Right-hand labels start at x 190, six units inside the group box at x 184. They are 36
        /// wide and end at x 226, eight units before their fields begin at x 234.
        /// </summary>
        private IVbsStatic Create_Page1024_IVbsStatic_1005()
        {
            IVbsStatic VbsStatic = FORM.Create_IVbsStatic("C1005");
            VbsStatic.Text = "IBAN";
            VbsStatic.x = 190;
            VbsStatic.y = 16;
            VbsStatic.cx = 36;
            VbsStatic.cy = 8;
            VbsStatic.Visible = true;
            VbsStatic.Enabled = true;
            VbsStatic.InputType = craftsInputType.Static;
            return VbsStatic;
        }

        /// <summary>
        /// SWIFT/BIC label for the row at y 28, which also holds the edit C2007 and the search
        /// button C2010.
        /// </summary>
        private IVbsStatic Create_Page1024_IVbsStatic_1006()
        {
            IVbsStatic VbsStatic = FORM.Create_IVbsStatic("C1006");
            VbsStatic.Text = "SWIFT/BIC";
            VbsStatic.x = 190;
            VbsStatic.y = 30;
            VbsStatic.cx = 36;
            VbsStatic.cy = 8;
            VbsStatic.Visible = true;
            VbsStatic.Enabled = true;
            VbsStatic.InputType = craftsInputType.Static;
            return VbsStatic;
        }

        /// <summary>
        /// Account-holder label, paired with the edit C2011 on the row at y 42.
        /// </summary>
        private IVbsStatic Create_Page1024_IVbsStatic_1014()
        {
            IVbsStatic VbsStatic = FORM.Create_IVbsStatic("C1014");
            VbsStatic.Text = "Kontoinhaber";
            VbsStatic.x = 190;
            VbsStatic.y = 44;
            VbsStatic.cx = 36;
            VbsStatic.cy = 8;
            VbsStatic.Visible = true;
            VbsStatic.Enabled = true;
            VbsStatic.InputType = craftsInputType.Static;
            return VbsStatic;
        }

        /// <summary>
        /// Second right-hand box, starting at y 72 directly under the bank box. It holds the
        /// creation-date label and field and the web-shop label and combobox on the row at y 84.
        /// </summary>
        private IVbsGroupbox Create_Page1024_IVbsGroupbox_1013()
        {
            IVbsGroupbox VbsGroupbox = FORM.Create_IVbsGroupbox("C1013");
            VbsGroupbox.Text = "Technische Daten";
            VbsGroupbox.x = 184;
            VbsGroupbox.y = 72;
            VbsGroupbox.cx = -2;
            VbsGroupbox.cy = -2;
            VbsGroupbox.Visible = true;
            VbsGroupbox.Enabled = true;
            return VbsGroupbox;
        }

        /// <summary>
        /// Label for the date field C2013, which starts at x 234 and is 40 wide, ending at x 274.
        /// </summary>
        private IVbsStatic Create_Page1024_IVbsStatic_1010()
        {
            IVbsStatic VbsStatic = FORM.Create_IVbsStatic("C1010");
            VbsStatic.Text = "angelegt am";
            VbsStatic.x = 190;
            VbsStatic.y = 86;
            VbsStatic.cx = 36;
            VbsStatic.cy = 8;
            VbsStatic.Visible = true;
            VbsStatic.Enabled = true;
            VbsStatic.InputType = craftsInputType.Static;
            return VbsStatic;
        }

        /// <summary>
        /// Second label on the row at y 86, placed at x 290 after the date field ends at x 274.
        /// Being 36 wide, it ends at x 326, four units before the combobox C2014 at x 330.
        /// </summary>
        private IVbsStatic Create_Page1024_IVbsStatic_1011()
        {
            IVbsStatic VbsStatic = FORM.Create_IVbsStatic("C1011");
            VbsStatic.Text = "WEB-Shop";
            VbsStatic.x = 290;
            VbsStatic.y = 86;
            VbsStatic.cx = 36;
            VbsStatic.cy = 8;
            VbsStatic.Visible = true;
            VbsStatic.Enabled = true;
            VbsStatic.InputType = craftsInputType.Static;
            return VbsStatic;
        }

        /// <summary>
        /// First field of the left column. Fields there sit at x 50 and are 112 wide, ending at x
        /// 162, so the search button at x 164 leaves a two-unit gap. Rows are 14 apart (y 14, 28,
        /// 42, 56, 70, 84) and each is 12 high. The three handlers are named after the page and
        /// control id, so renumbering the control means renaming Source_, OnValidate_ and
        /// OnProperties_Page1024_C2001 as well.
        /// </summary>
        private IVbsEdit Create_Page1024_IVbsEdit_2001()
        {
            IVbsEdit VbsEdit = FORM.Create_IVbsEdit("C2001");
            VbsEdit.Text = "Vortext-Nr.";
            VbsEdit.x = 50;
            VbsEdit.y = 14;
            VbsEdit.cx = 112;
            VbsEdit.cy = 12;
            VbsEdit.Visible = true;
            VbsEdit.Enabled = true;
            VbsEdit.TabStop = true;
            VbsEdit.TextLimit = 18;
            // The same BackColor value is also given to C2003, C2007 and C2013; the other edits in
            // this file set no BackColor.
            VbsEdit.BackColor = 12632256;
            VbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Page1024_C2001);
            VbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1024_C2001);
            VbsEdit.OnProperties += new __OnPropertiesHandler__(OnProperties_Page1024_C2001);
            return VbsEdit;
        }

        /// <summary>
        /// Search button for C2001 on the same row at y 14, sized 12 by 12 to match the field
        /// height. TabStop is false, so tabbing goes from C2001 to C2003 without stopping here, and
        /// clicks go to OnClick_Page1024_C2002.
        /// </summary>
        private IVbsIconButton Create_Page1024_IVbsIconButton_2002()
        {
            IVbsIconButton VbsIconButton = FORM.Create_IVbsIconButton("C2002");
            VbsIconButton.Text = "..\\icons\\32search.ico";
            VbsIconButton.x = 164;
            VbsIconButton.y = 14;
            VbsIconButton.cx = 12;
            VbsIconButton.cy = 12;
            VbsIconButton.Visible = true;
            VbsIconButton.Enabled = true;
            VbsIconButton.TabStop = false;
            VbsIconButton.OnClick += new __OnClickHandler__(OnClick_Page1024_C2002);
            return VbsIconButton;
        }

        /// <summary>
        /// Second row of the left column, built like C2001 with the same 18-character limit, colour
        /// and three kinds of handler, and with its own search button C2004.
        /// </summary>
        private IVbsEdit Create_Page1024_IVbsEdit_2003()
        {
            IVbsEdit VbsEdit = FORM.Create_IVbsEdit("C2003");
            VbsEdit.Text = "Nachtext-Nr.";
            VbsEdit.x = 50;
            VbsEdit.y = 28;
            VbsEdit.cx = 112;
            VbsEdit.cy = 12;
            VbsEdit.Visible = true;
            VbsEdit.Enabled = true;
            VbsEdit.TabStop = true;
            VbsEdit.TextLimit = 18;
            VbsEdit.BackColor = 12632256;
            VbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Page1024_C2003);
            VbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1024_C2003);
            VbsEdit.OnProperties += new __OnPropertiesHandler__(OnProperties_Page1024_C2003);
            return VbsEdit;
        }

        /// <summary>
        /// Search button for C2003, matching C2002 one row lower at y 28.
        /// </summary>
        private IVbsIconButton Create_Page1024_IVbsIconButton_2004()
        {
            IVbsIconButton VbsIconButton = FORM.Create_IVbsIconButton("C2004");
            VbsIconButton.Text = "..\\icons\\32search.ico";
            VbsIconButton.x = 164;
            VbsIconButton.y = 28;
            VbsIconButton.cx = 12;
            VbsIconButton.cy = 12;
            VbsIconButton.Visible = true;
            VbsIconButton.Enabled = true;
            VbsIconButton.TabStop = false;
            VbsIconButton.OnClick += new __OnClickHandler__(OnClick_Page1024_C2004);
            return VbsIconButton;
        }

        /// <summary>
        /// Third-row field with a 30-character limit. It has only source and validation handlers,
        /// with no OnProperties handler and no search button.
        /// </summary>
        private IVbsEdit Create_Page1024_IVbsEdit_2012()
        {
            IVbsEdit VbsEdit = FORM.Create_IVbsEdit("C2012");
            VbsEdit.Text = "Datenherkunft";
            VbsEdit.x = 50;
            VbsEdit.y = 42;
            VbsEdit.cx = 112;
            VbsEdit.cy = 12;
            VbsEdit.Visible = true;
            VbsEdit.Enabled = true;
            VbsEdit.TabStop = true;
            VbsEdit.TextLimit = 30;
            VbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Page1024_C2012);
            VbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1024_C2012);
            return VbsEdit;
        }

        /// <summary>
        /// Fourth-row field at y 56, with the longest limit set on this page at 42 characters.
        /// </summary>
        private IVbsEdit Create_Page1024_IVbsEdit_2015()
        {
            IVbsEdit VbsEdit = FORM.Create_IVbsEdit("C2015");
            VbsEdit.Text = "Dokument/Partner";
            VbsEdit.x = 50;
            VbsEdit.y = 56;
            VbsEdit.cx = 112;
            VbsEdit.cy = 12;
            VbsEdit.Visible = true;
            VbsEdit.Enabled = true;
            VbsEdit.TabStop = true;
            VbsEdit.TextLimit = 42;
            VbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Page1024_C2015);
            VbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1024_C2015);
            return VbsEdit;
        }

        /// <summary>
        /// Fifth-row field at y 70, paired with the label C1007 two units below it and limited to
        /// 40 characters.
        /// </summary>
        private IVbsEdit Create_Page1024_IVbsEdit_2008()
        {
            IVbsEdit VbsEdit = FORM.Create_IVbsEdit("C2008");
            VbsEdit.Text = "BrGruss";
            VbsEdit.x = 50;
            VbsEdit.y = 70;
            VbsEdit.cx = 112;
            VbsEdit.cy = 12;
            VbsEdit.Visible = true;
            VbsEdit.Enabled = true;
            VbsEdit.TabStop = true;
            VbsEdit.TextLimit = 40;
            VbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Page1024_C2008);
            VbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1024_C2008);
            return VbsEdit;
        }

        /// <summary>
        /// Numeric field on the last left-column row. It is 48 wide instead of 112 and allows 6
        /// characters with 2 decimals. If the separator counts as a character, a value such as
        /// 123.45 uses the whole limit.
        /// </summary>
        private IVbsEdit Create_Page1024_IVbsEdit_2009()
        {
            IVbsEdit VbsEdit = FORM.Create_IVbsEdit("C2009");
            VbsEdit.Text = "Abw. Vk2 Lohn";
            VbsEdit.x = 50;
            VbsEdit.y = 84;
            VbsEdit.cx = 48;
            VbsEdit.cy = 12;
            VbsEdit.Visible = true;
            VbsEdit.Enabled = true;
            VbsEdit.TabStop = true;
            VbsEdit.TextLimit = 6;
            VbsEdit.Decimals = 2;
            VbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Page1024_C2009);
            VbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1024_C2009);
            return VbsEdit;
        }

        /// <summary>
        /// IBAN entry inside the bank box at x 234, with source and validation handlers. Unlike the
        /// left-column fields, it has no TextLimit set.
        /// </summary>
        private IVbsEdit Create_Page1024_IVbsEdit_2006()
        {
            IVbsEdit VbsEdit = FORM.Create_IVbsEdit("C2006");
            VbsEdit.Text = "IBAN";
            VbsEdit.x = 234;
            VbsEdit.y = 14;
            VbsEdit.cx = -8;
            VbsEdit.cy = 12;
            VbsEdit.Visible = true;
            VbsEdit.Enabled = true;
            VbsEdit.TabStop = true;
            VbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Page1024_C2006);
            VbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1024_C2006);
            return VbsEdit;
        }

        /// <summary>
        /// Swift/Bic field on the row at y 28, wired to source and properties handlers. Unlike the
        /// fields around it, it has no OnValidate2 handler. Its cx of -20 is the same value the
        /// search button C2010 uses as its x on this row.
        /// </summary>
        private IVbsEdit Create_Page1024_IVbsEdit_2007()
        {
            IVbsEdit VbsEdit = FORM.Create_IVbsEdit("C2007");
            VbsEdit.Text = "Swift/Bic";
            VbsEdit.x = 234;
            VbsEdit.y = 28;
            VbsEdit.cx = -20;
            VbsEdit.cy = 12;
            VbsEdit.Visible = true;
            VbsEdit.Enabled = true;
            VbsEdit.TabStop = true;
            VbsEdit.BackColor = 12632256;
            VbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Page1024_C2007);
            VbsEdit.OnProperties += new __OnPropertiesHandler__(OnProperties_Page1024_C2007);
            return VbsEdit;
        }

        /// <summary>
        /// Search button for the Swift/Bic field, wired to OnClick_Page1024_C2010 and, like the
        /// other search buttons, left out of the tab order.
        /// </summary>
        private IVbsIconButton Create_Page1024_IVbsIconButton_2010()
        {
            IVbsIconButton VbsIconButton = FORM.Create_IVbsIconButton("C2010");
            VbsIconButton.Text = "..\\icons\\32search.ico";
            VbsIconButton.x = -20;
            VbsIconButton.y = 28;
            VbsIconButton.cx = 12;
            VbsIconButton.cy = 12;
            VbsIconButton.Visible = true;
            VbsIconButton.Enabled = true;
            VbsIconButton.TabStop = false;
            VbsIconButton.OnClick += new __OnClickHandler__(OnClick_Page1024_C2010);
            return VbsIconButton;
        }

        /// <summary>
        /// Account-holder field on the row at y 42, with source and validation handlers and, like
        /// the IBAN field, no text limit.
        /// </summary>
        private IVbsEdit Create_Page1024_IVbsEdit_2011()
        {
            IVbsEdit VbsEdit = FORM.Create_IVbsEdit("C2011");
            VbsEdit.Text = "Kontoinhaber";
            VbsEdit.x = 234;
            VbsEdit.y = 42;
            VbsEdit.cx = -8;
            VbsEdit.cy = 12;
            VbsEdit.Visible = true;
            VbsEdit.Enabled = true;
            VbsEdit.TabStop = true;
            VbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Page1024_C2011);
            VbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1024_C2011);
            return VbsEdit;
        }

        /// <summary>
        /// Checkbox at y 58 inside the bank box, with its caption drawn on the left because
        /// TextAtLeft is set. Its value comes through Source_Page1024_C2005, and clicks go to
        /// OnClick_Page1024_C2005 instead of an OnValidate2 handler.
        /// </summary>
        private IVbsCheckbox Create_Page1024_IVbsCheckbox_2005()
        {
            IVbsCheckbox VbsCheckbox = FORM.Create_IVbsCheckbox("C2005");
            VbsCheckbox.Text = "Lastschrifteinzug";
            VbsCheckbox.x = 190;
            VbsCheckbox.y = 58;
            VbsCheckbox.cx = -8;
            VbsCheckbox.cy = 8;
            VbsCheckbox.Visible = true;
            VbsCheckbox.Enabled = true;
            VbsCheckbox.TabStop = true;
            VbsCheckbox.TextAtLeft = true;
            VbsCheckbox.OnGetSource += new __OnGetSourceHandler__(Source_Page1024_C2005);
            VbsCheckbox.OnClick += new __OnClickHandler__(OnClick_Page1024_C2005);
            return VbsCheckbox;
        }

        /// <summary>
        /// Creation-date field in the technical box, 40 wide, sharing the BackColor of C2001, C2003
        /// and C2007.
        /// </summary>
        private IVbsEdit Create_Page1024_IVbsEdit_2013()
        {
            IVbsEdit VbsEdit = FORM.Create_IVbsEdit("C2013");
            VbsEdit.Text = "Datum Anlage";
            VbsEdit.x = 234;
            VbsEdit.y = 84;
            VbsEdit.cx = 40;
            VbsEdit.cy = 12;
            VbsEdit.Visible = true;
            VbsEdit.Enabled = true;
            VbsEdit.TabStop = true;
            VbsEdit.BackColor = 12632256;
            VbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Page1024_C2013);
            VbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1024_C2013);
            return VbsEdit;
        }

        /// <summary>
        /// Web-shop status combobox on the row at y 84. It is wired to OnChange_Page1024_C2014
        /// instead of a validation handler, and its cy of 60 is larger than the 12 used by the
        /// fields on the same row.
        /// </summary>
        private IVbsCombobox Create_Page1024_IVbsCombobox_2014()
        {
            IVbsCombobox VbsCombobox = FORM.Create_IVbsCombobox("C2014");
            VbsCombobox.Text = "WEB-Shop-Status";
            VbsCombobox.x = 330;
            VbsCombobox.y = 84;
            VbsCombobox.cx = -8;
            VbsCombobox.cy = 60;
            VbsCombobox.Visible = true;
            VbsCombobox.Enabled = true;
            VbsCombobox.TabStop = true;
            VbsCombobox.OnGetSource += new __OnGetSourceHandler__(Source_Page1024_C2014);
            VbsCombobox.OnChange += new __OnChangeHandler__(OnChange_Page1024_C2014);
            return VbsCombobox;
        }

        /// <summary>
        /// Builds the Vertraege subform by first calling OnBeforeCreateSubFormControl with control
        /// number 2001. When that returns false, the grid is never created and the subform is
        /// returned empty. Otherwise the grid is added before OnAfterCreateSubFormControl runs, so
        /// that hook receives a control that already belongs to the subform.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Vertraege()
        {
            ICraftsSubForm SubForm = FORM.Create_SubForm("Vertraege");
            if (OnBeforeCreateSubFormControl(SubForm, 2001))
            {
                IVbsSubFormGrid SubFormGrid = Create_Vertraege_IVbsSubFormGrid_2001();
                SubForm.AddControl(SubFormGrid);
                OnAfterCreateSubFormControl(SubForm, 2001, SubFormGrid);
            }
            return SubForm;
        }

        /// <summary>
        /// Grid of the Vertraege subform, bound to the table WARTUNGSVERTRAEGE with CurrentKey 3
        /// and KeyFilterLen 15, and with InvertOrder false. Its id C2001 matches the number 2001
        /// passed to the hooks in CreateSubForm_Vertraege.
        /// </summary>
        private IVbsSubFormGrid Create_Vertraege_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid SubFormGrid = FORM.Create_IVbsSubFormGrid("C2001");
            // For grids, Text holds a semicolon-separated string: an INI path, then the subform
            // name Vertraege and the control id C2001. Both of these match the values used in this
            // method and its caller.
            SubFormGrid.Text = "..\\VBS\\FM000052.INI;Vertraege;C2001;";
            SubFormGrid.x = 2;
            SubFormGrid.y = 2;
            SubFormGrid.cx = -2;
            SubFormGrid.cy = -2;
            SubFormGrid.Visible = true;
            SubFormGrid.Enabled = true;
            SubFormGrid.TabStop = true;
            SubFormGrid.TableName = "WARTUNGSVERTRAEGE";
            SubFormGrid.CurrentKey = 3;
            SubFormGrid.KeyFilterLen = 15;
            SubFormGrid.InvertOrder = false;
            // OnDesignGridLayout is shared with the Page1025 grid, while every other handler is
            // specific to this grid. Only this grid gets OnPrint and OnProperties handlers.
            SubFormGrid.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            SubFormGrid.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Vertraege_C2001);
            SubFormGrid.OnInsert += new __OnInsertHandler__(OnInsert_Vertraege_C2001);
            SubFormGrid.OnDelete += new __OnDeleteHandler__(OnDelete_Vertraege_C2001);
            SubFormGrid.OnPrint += new __OnPrintHandler__(OnPrint_Vertraege_C2001);
            SubFormGrid.OnGetSource += new __OnGetSourceHandler__(Source_Vertraege_C2001);
            SubFormGrid.OnClick += new __OnDblClickHandler__(OnClick_Vertraege_C2001);
            SubFormGrid.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vertraege_C2001);
            SubFormGrid.OnProperties += new __OnPropertiesHandler__(OnProperties_Vertraege_C2001);
            // Called last, after the table, key settings and every handler are assigned, so the
            // grid is initialised with its final configuration.
            SubFormGrid.OnAfterInit();
            return SubFormGrid;
        }

        /// <summary>
        /// Builds the Page1025 subform with the same before-hook and after-hook sequence as
        /// CreateSubForm_Vertraege, also passing control number 2001.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1025()
        {
            ICraftsSubForm SubForm = FORM.Create_SubForm("Page1025");
            if (OnBeforeCreateSubFormControl(SubForm, 2001))
            {
                IVbsSubFormGrid SubFormGrid = Create_Page1025_IVbsSubFormGrid_2001();
                SubForm.AddControl(SubFormGrid);
                OnAfterCreateSubFormControl(SubForm, 2001, SubFormGrid);
            }
            return SubForm;
        }

        /// <summary>
        /// Grid of the Page1025 subform, bound to LAGEREINKOPF with CurrentKey 5 and KeyFilterLen
        /// 9. It has the same handler set as the Vertraege grid, apart from OnPrint and
        /// OnProperties.
        /// </summary>
        private IVbsSubFormGrid Create_Page1025_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid SubFormGrid = FORM.Create_IVbsSubFormGrid("C2001");
            SubFormGrid.Text = "..\\VBS\\FM000052.INI;Page1025;C2001;";
            SubFormGrid.x = 2;
            SubFormGrid.y = 2;
            SubFormGrid.cx = -2;
            SubFormGrid.cy = -2;
            SubFormGrid.Visible = true;
            SubFormGrid.Enabled = true;
            SubFormGrid.TabStop = true;
            SubFormGrid.TableName = "LAGEREINKOPF";
            SubFormGrid.CurrentKey = 5;
            SubFormGrid.KeyFilterLen = 9;
            SubFormGrid.InvertOrder = false;
            SubFormGrid.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            SubFormGrid.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Page1025_C2001);
            SubFormGrid.OnInsert += new __OnInsertHandler__(OnInsert_Page1025_C2001);
            SubFormGrid.OnDelete += new __OnDeleteHandler__(OnDelete_Page1025_C2001);
            SubFormGrid.OnGetSource += new __OnGetSourceHandler__(Source_Page1025_C2001);
            SubFormGrid.OnClick += new __OnDblClickHandler__(OnClick_Page1025_C2001);
            SubFormGrid.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1025_C2001);
            // As in the Vertraege grid, initialisation follows all property and handler
            // assignments.
            SubFormGrid.OnAfterInit();
            return SubFormGrid;
        }
    }
}
