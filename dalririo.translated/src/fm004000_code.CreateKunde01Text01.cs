/*
 * Builds the controls of two subforms, Kunde01 and Text01, on the form behind base.FORM. Each
 * private factory asks base.FORM for a control under an id string such as "C2008". It then sets
 * the control's caption text, position (x, y), size (cx, cy), visibility, enabled state and tab
 * stop. Finally it attaches the handlers that supply the control's value, its enabled state,
 * validation, change or click behaviour. CreateSubForm_Text01 creates the Text01 subform and
 * builds and adds each control only when base.OnBeforeCreateSubFormControl returns true, then
 * reports it to base.OnAfterCreateSubFormControl. The Kunde01 factories return their controls to
 * the caller and add them to nothing here.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using craftsMgt;
using saXmlHtmlParser;
using saRecordLib;
namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Builds groupbox "C1006", titled for the customer group. Its horizontal span is x 2 to
        /// 110 (2 + 108), which holds the C2010 combobox at x 6 to 106. Its y of -30 and the
        /// combobox's y of -18 are passed to the controls unchanged.
        /// </summary>
        private IVbsGroupbox Create_Kunde01_IVbsGroupbox_1006()
        {
            IVbsGroupbox iVbsGroupbox = base.FORM.Create_IVbsGroupbox("C1006");
            iVbsGroupbox.Text = "Einstufung (Kundengruppe)";
            iVbsGroupbox.x = 2;
            iVbsGroupbox.y = -30;
            iVbsGroupbox.cx = 108;
            iVbsGroupbox.cy = 28;
            iVbsGroupbox.Visible = true;
            iVbsGroupbox.Enabled = true;
            return iVbsGroupbox;
        }

        /// <summary>
        /// "C1007" starts at x 112, two units right of C1006's right edge at 110, on the same y of
        /// -30. Its width and height of -2 are passed as given.
        /// </summary>
        private IVbsGroupbox Create_Kunde01_IVbsGroupbox_1007()
        {
            IVbsGroupbox iVbsGroupbox = base.FORM.Create_IVbsGroupbox("C1007");
            iVbsGroupbox.Text = "- - -";
            iVbsGroupbox.x = 112;
            iVbsGroupbox.y = -30;
            iVbsGroupbox.cx = -2;
            iVbsGroupbox.cy = -2;
            iVbsGroupbox.Visible = true;
            iVbsGroupbox.Enabled = true;
            return iVbsGroupbox;
        }

        /// <summary>
        /// Date edit "C2008" spans x 6 to 46 on the row at y 14 with height 12, and has a text
        /// limit of 10. Unlike the date edits C2003 and C2005, it is a tab stop and gets an
        /// OnGetEnabled handler.
        /// </summary>
        private IVbsEdit Create_Kunde01_IVbsEdit_2008()
        {
            IVbsEdit iVbsEdit = base.FORM.Create_IVbsEdit("C2008");
            iVbsEdit.Text = "Belegdatum";
            iVbsEdit.x = 6;
            iVbsEdit.y = 14;
            iVbsEdit.cx = 40;
            iVbsEdit.cy = 12;
            iVbsEdit.Visible = true;
            iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = true;
            iVbsEdit.TextLimit = 10;
            // Handler names pair the subform with the control id. Source_Kunde01_C2008 therefore
            // belongs to this control, not to the Text01 control that also uses id C2008.
            iVbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Kunde01_C2008);
            iVbsEdit.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Kunde01_C2008);
            iVbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Kunde01_C2008);
            return iVbsEdit;
        }

        /// <summary>
        /// Day-count edit "C2002" spans x 56 to 72 with a text limit of 2. It sits between the
        /// document date edit, which ends at 46, and the due-date edit, which starts at 74.
        /// </summary>
        private IVbsEdit Create_Kunde01_IVbsEdit_2002()
        {
            IVbsEdit iVbsEdit = base.FORM.Create_IVbsEdit("C2002");
            iVbsEdit.Text = "Faelligtage";
            iVbsEdit.x = 56;
            iVbsEdit.y = 14;
            iVbsEdit.cx = 16;
            iVbsEdit.cy = 12;
            iVbsEdit.Visible = true;
            iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = true;
            iVbsEdit.TextLimit = 2;
            iVbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Kunde01_C2002);
            iVbsEdit.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Kunde01_C2002);
            iVbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Kunde01_C2002);
            return iVbsEdit;
        }

        /// <summary>
        /// "C2003" is built without a tab stop, TextLimit or OnGetEnabled handler, and with a
        /// BackColor set, unlike the editable fields on this row. It keeps OnGetSource and
        /// OnValidate2, the same pattern C2005 uses.
        /// </summary>
        private IVbsEdit Create_Kunde01_IVbsEdit_2003()
        {
            IVbsEdit iVbsEdit = base.FORM.Create_IVbsEdit("C2003");
            iVbsEdit.Text = "Faelligdatum";
            iVbsEdit.x = 74;
            iVbsEdit.y = 14;
            iVbsEdit.cx = 40;
            iVbsEdit.cy = 12;
            iVbsEdit.Visible = true;
            iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = false;
            // The same BackColor value is set on C2005, the other non-tab-stop edit of this row.
            iVbsEdit.BackColor = 12632256;
            iVbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Kunde01_C2003);
            iVbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Kunde01_C2003);
            return iVbsEdit;
        }

        /// <summary>
        /// "C2004" mirrors C2002: width 16, text limit 2, a tab stop and the same three kinds of
        /// handler. It is placed at x 124 to 140.
        /// </summary>
        private IVbsEdit Create_Kunde01_IVbsEdit_2004()
        {
            IVbsEdit iVbsEdit = base.FORM.Create_IVbsEdit("C2004");
            iVbsEdit.Text = "Skontotage";
            iVbsEdit.x = 124;
            iVbsEdit.y = 14;
            iVbsEdit.cx = 16;
            iVbsEdit.cy = 12;
            iVbsEdit.Visible = true;
            iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = true;
            iVbsEdit.TextLimit = 2;
            iVbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Kunde01_C2004);
            iVbsEdit.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Kunde01_C2004);
            iVbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Kunde01_C2004);
            return iVbsEdit;
        }

        /// <summary>
        /// "C2005" pairs with C2004 the way C2003 pairs with C2002. It is a 40-wide edit starting
        /// at 142, right after the day-count field ends at 140, with no tab stop and no
        /// OnGetEnabled handler.
        /// </summary>
        private IVbsEdit Create_Kunde01_IVbsEdit_2005()
        {
            IVbsEdit iVbsEdit = base.FORM.Create_IVbsEdit("C2005");
            iVbsEdit.Text = "Skontodatum";
            iVbsEdit.x = 142;
            iVbsEdit.y = 14;
            iVbsEdit.cx = 40;
            iVbsEdit.cy = 12;
            iVbsEdit.Visible = true;
            iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = false;
            iVbsEdit.BackColor = 12632256;
            iVbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Kunde01_C2005);
            iVbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Kunde01_C2005);
            return iVbsEdit;
        }

        /// <summary>
        /// Rate edit "C2006" spans x 192 to 212. Its text limit of 4 is the only limit of that size
        /// in Kunde01.
        /// </summary>
        private IVbsEdit Create_Kunde01_IVbsEdit_2006()
        {
            IVbsEdit iVbsEdit = base.FORM.Create_IVbsEdit("C2006");
            iVbsEdit.Text = "Skontosatz";
            iVbsEdit.x = 192;
            iVbsEdit.y = 14;
            iVbsEdit.cx = 20;
            iVbsEdit.cy = 12;
            iVbsEdit.Visible = true;
            iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = true;
            iVbsEdit.TextLimit = 4;
            iVbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Kunde01_C2006);
            iVbsEdit.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Kunde01_C2006);
            iVbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Kunde01_C2006);
            return iVbsEdit;
        }

        /// <summary>
        /// Combobox "C2007" starts at x 214, right after C2006 ends at 212, and its width of -56
        /// and height of -6 are passed as given. It reports edits through OnChange rather than
        /// OnValidate2.
        /// </summary>
        private IVbsCombobox Create_Kunde01_IVbsCombobox_2007()
        {
            IVbsCombobox iVbsCombobox = base.FORM.Create_IVbsCombobox("C2007");
            iVbsCombobox.Text = "Skontorechenweg";
            iVbsCombobox.x = 214;
            iVbsCombobox.y = 14;
            iVbsCombobox.cx = -56;
            iVbsCombobox.cy = -6;
            iVbsCombobox.Visible = true;
            iVbsCombobox.Enabled = true;
            iVbsCombobox.TabStop = true;
            iVbsCombobox.OnGetSource += new __OnGetSourceHandler__(Source_Kunde01_C2007);
            iVbsCombobox.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Kunde01_C2007);
            iVbsCombobox.OnChange += new __OnChangeHandler__(OnChange_Kunde01_C2007);
            return iVbsCombobox;
        }

        /// <summary>
        /// "C2009" is the only control on this row with a negative x (-46), while its width of 40
        /// is positive. No TextLimit is set, so the control keeps whatever limit it has by default.
        /// </summary>
        private IVbsEdit Create_Kunde01_IVbsEdit_2009()
        {
            IVbsEdit iVbsEdit = base.FORM.Create_IVbsEdit("C2009");
            iVbsEdit.Text = "VK2Lohn / h";
            iVbsEdit.x = -46;
            iVbsEdit.y = 14;
            iVbsEdit.cx = 40;
            iVbsEdit.cy = 12;
            iVbsEdit.Visible = true;
            iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = true;
            iVbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Kunde01_C2009);
            iVbsEdit.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Kunde01_C2009);
            iVbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Kunde01_C2009);
            return iVbsEdit;
        }

        /// <summary>
        /// Grid "C2001" is bound to table BELEGADRESSEN. Its Text is a semicolon-separated string
        /// naming an INI path, the subform Kunde01 and the id C2001. It begins at y 32, below the
        /// field row that spans y 14 to 26.
        /// </summary>
        private IVbsSubFormGrid Create_Kunde01_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid iVbsSubFormGrid = base.FORM.Create_IVbsSubFormGrid("C2001");
            iVbsSubFormGrid.Text = "..\\VBS\\FM004000.INI;Kunde01;C2001;";
            iVbsSubFormGrid.x = 2;
            iVbsSubFormGrid.y = 32;
            iVbsSubFormGrid.cx = -2;
            iVbsSubFormGrid.cy = -32;
            iVbsSubFormGrid.Visible = true;
            iVbsSubFormGrid.Enabled = true;
            iVbsSubFormGrid.TabStop = true;
            iVbsSubFormGrid.TableName = "BELEGADRESSEN";
            // The key settings and InvertOrder are assigned before any handler is attached and
            // before OnAfterInit runs.
            iVbsSubFormGrid.CurrentKey = 0;
            iVbsSubFormGrid.KeyFilterLen = 18;
            iVbsSubFormGrid.InvertOrder = false;
            // OnDesign goes to OnDesignGridLayout, which lacks the Kunde01_C2001 suffix the grid's
            // other handlers carry.
            iVbsSubFormGrid.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            iVbsSubFormGrid.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Kunde01_C2001);
            iVbsSubFormGrid.OnInsert += new __OnInsertHandler__(OnInsert_Kunde01_C2001);
            iVbsSubFormGrid.OnDelete += new __OnDeleteHandler__(OnDelete_Kunde01_C2001);
            iVbsSubFormGrid.OnGetSource += new __OnGetSourceHandler__(Source_Kunde01_C2001);
            iVbsSubFormGrid.OnClick += new __OnDblClickHandler__(OnClick_Kunde01_C2001);
            iVbsSubFormGrid.OnValidate2 += new __OnValidate2Handler__(OnValidate_Kunde01_C2001);
            // OnAfterInit is called last, once the table, key settings and every handler are set.
            // Moving it above the handler lines would run it before those handlers are attached.
            iVbsSubFormGrid.OnAfterInit();
            return iVbsSubFormGrid;
        }

        /// <summary>
        /// Customer-group combobox "C2010" spans x 6 to 106, inside C1006's span of 2 to 110. Like
        /// C2007, it uses OnGetSource, OnGetEnabled and OnChange.
        /// </summary>
        private IVbsCombobox Create_Kunde01_IVbsCombobox_2010()
        {
            IVbsCombobox iVbsCombobox = base.FORM.Create_IVbsCombobox("C2010");
            iVbsCombobox.Text = "Kundengruppe";
            iVbsCombobox.x = 6;
            iVbsCombobox.y = -18;
            iVbsCombobox.cx = 100;
            iVbsCombobox.cy = 100;
            iVbsCombobox.Visible = true;
            iVbsCombobox.Enabled = true;
            iVbsCombobox.TabStop = true;
            iVbsCombobox.OnGetSource += new __OnGetSourceHandler__(Source_Kunde01_C2010);
            iVbsCombobox.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Kunde01_C2010);
            iVbsCombobox.OnChange += new __OnChangeHandler__(OnChange_Kunde01_C2010);
            return iVbsCombobox;
        }

        /// <summary>
        /// Creates the "Text01" subform and fills it control by control. For each id,
        /// base.OnBeforeCreateSubFormControl decides whether the control is built at all. On false
        /// the factory is not called, nothing is added, and OnAfterCreateSubFormControl is skipped
        /// for that id. On true the control is built, added with AddControl, and then passed with
        /// its id to OnAfterCreateSubFormControl, so that hook sees a control already in the
        /// subform. The subform is returned even if every check returned false, in which case it
        /// holds no controls.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Text01()
        {
            ICraftsSubForm iCraftsSubForm = base.FORM.Create_SubForm("Text01");
            // Each block passes the same numeric id to both hooks, and that id matches the digits
            // of the control's string id, here 1003 for "C1003".
            if (base.OnBeforeCreateSubFormControl(iCraftsSubForm, 1003))
            {
                IVbsGroupbox vbsGroupbox = this.Create_Text01_IVbsGroupbox_1003();
                iCraftsSubForm.AddControl(vbsGroupbox);
                base.OnAfterCreateSubFormControl(iCraftsSubForm, 1003, vbsGroupbox);
            }
            if (base.OnBeforeCreateSubFormControl(iCraftsSubForm, 1002))
            {
                IVbsGroupbox vbsGroupbox = this.Create_Text01_IVbsGroupbox_1002();
                iCraftsSubForm.AddControl(vbsGroupbox);
                base.OnAfterCreateSubFormControl(iCraftsSubForm, 1002, vbsGroupbox);
            }
            if (base.OnBeforeCreateSubFormControl(iCraftsSubForm, 1001))
            {
                IVbsGroupbox vbsGroupbox = this.Create_Text01_IVbsGroupbox_1001();
                iCraftsSubForm.AddControl(vbsGroupbox);
                base.OnAfterCreateSubFormControl(iCraftsSubForm, 1001, vbsGroupbox);
            }
            // Groupboxes are added first, then the fields drawn inside them.
            if (base.OnBeforeCreateSubFormControl(iCraftsSubForm, 2008))
            {
                IVbsEdit vbsEdit = this.Create_Text01_IVbsEdit_2008();
                iCraftsSubForm.AddControl(vbsEdit);
                base.OnAfterCreateSubFormControl(iCraftsSubForm, 2008, vbsEdit);
            }
            if (base.OnBeforeCreateSubFormControl(iCraftsSubForm, 2002))
            {
                IVbsEdit vbsEdit = this.Create_Text01_IVbsEdit_2002();
                iCraftsSubForm.AddControl(vbsEdit);
                base.OnAfterCreateSubFormControl(iCraftsSubForm, 2002, vbsEdit);
            }
            if (base.OnBeforeCreateSubFormControl(iCraftsSubForm, 2007))
            {
                IVbsIconButton vbsIconButton = this.Create_Text01_IVbsIconButton_2007();
                iCraftsSubForm.AddControl(vbsIconButton);
                base.OnAfterCreateSubFormControl(iCraftsSubForm, 2007, vbsIconButton);
            }
            // Add order differs from numeric id order: the textbox 2001 follows the icon button
            // 2007 and precedes the checkboxes.
            if (base.OnBeforeCreateSubFormControl(iCraftsSubForm, 2001))
            {
                IVbsTextBox vbsTextBox = this.Create_Text01_IVbsTextBox_2001();
                iCraftsSubForm.AddControl(vbsTextBox);
                base.OnAfterCreateSubFormControl(iCraftsSubForm, 2001, vbsTextBox);
            }
            if (base.OnBeforeCreateSubFormControl(iCraftsSubForm, 2003))
            {
                IVbsCheckbox vbsCheckbox = this.Create_Text01_IVbsCheckbox_2003();
                iCraftsSubForm.AddControl(vbsCheckbox);
                base.OnAfterCreateSubFormControl(iCraftsSubForm, 2003, vbsCheckbox);
            }
            if (base.OnBeforeCreateSubFormControl(iCraftsSubForm, 2004))
            {
                IVbsCheckbox vbsCheckbox = this.Create_Text01_IVbsCheckbox_2004();
                iCraftsSubForm.AddControl(vbsCheckbox);
                base.OnAfterCreateSubFormControl(iCraftsSubForm, 2004, vbsCheckbox);
            }
            if (base.OnBeforeCreateSubFormControl(iCraftsSubForm, 2009))
            {
                IVbsCheckbox vbsCheckbox = this.Create_Text01_IVbsCheckbox_2009();
                iCraftsSubForm.AddControl(vbsCheckbox);
                base.OnAfterCreateSubFormControl(iCraftsSubForm, 2009, vbsCheckbox);
            }
            if (base.OnBeforeCreateSubFormControl(iCraftsSubForm, 2010))
            {
                IVbsCheckbox vbsCheckbox = this.Create_Text01_IVbsCheckbox_2010();
                iCraftsSubForm.AddControl(vbsCheckbox);
                base.OnAfterCreateSubFormControl(iCraftsSubForm, 2010, vbsCheckbox);
            }
            if (base.OnBeforeCreateSubFormControl(iCraftsSubForm, 2005))
            {
                IVbsCheckbox vbsCheckbox = this.Create_Text01_IVbsCheckbox_2005();
                iCraftsSubForm.AddControl(vbsCheckbox);
                base.OnAfterCreateSubFormControl(iCraftsSubForm, 2005, vbsCheckbox);
            }
            if (base.OnBeforeCreateSubFormControl(iCraftsSubForm, 2006))
            {
                IVbsCheckbox vbsCheckbox = this.Create_Text01_IVbsCheckbox_2006();
                iCraftsSubForm.AddControl(vbsCheckbox);
                base.OnAfterCreateSubFormControl(iCraftsSubForm, 2006, vbsCheckbox);
            }
            return iCraftsSubForm;
        }

        /// <summary>
        /// "C1003" spans x 2 to 82 and y 2 to 30 (2 + 28), enclosing edit C2008 at x 6 to 78. Both
        /// are added to the same subform, so their coordinates share one space.
        /// </summary>
        private IVbsGroupbox Create_Text01_IVbsGroupbox_1003()
        {
            IVbsGroupbox iVbsGroupbox = base.FORM.Create_IVbsGroupbox("C1003");
            iVbsGroupbox.Text = "Pos. Nummer";
            iVbsGroupbox.x = 2;
            iVbsGroupbox.y = 2;
            iVbsGroupbox.cx = 80;
            iVbsGroupbox.cy = 28;
            iVbsGroupbox.Visible = true;
            iVbsGroupbox.Enabled = true;
            return iVbsGroupbox;
        }

        /// <summary>
        /// "C1002" spans x 84 to 184 and holds two controls side by side: edit C2002 at 88 to 168
        /// and icon button C2007 at 168 to 180.
        /// </summary>
        private IVbsGroupbox Create_Text01_IVbsGroupbox_1002()
        {
            IVbsGroupbox iVbsGroupbox = base.FORM.Create_IVbsGroupbox("C1002");
            iVbsGroupbox.Text = "Textnummer";
            iVbsGroupbox.x = 84;
            iVbsGroupbox.y = 2;
            iVbsGroupbox.cx = 100;
            iVbsGroupbox.cy = 28;
            iVbsGroupbox.Visible = true;
            iVbsGroupbox.Enabled = true;
            return iVbsGroupbox;
        }

        /// <summary>
        /// "C1001" starts at x 186 with width -2 and height 28. The checkboxes at x 192 and 240
        /// fall within it, at y 12 and 20.
        /// </summary>
        private IVbsGroupbox Create_Text01_IVbsGroupbox_1001()
        {
            IVbsGroupbox iVbsGroupbox = base.FORM.Create_IVbsGroupbox("C1001");
            iVbsGroupbox.Text = "Formatierung";
            iVbsGroupbox.x = 186;
            iVbsGroupbox.y = 2;
            iVbsGroupbox.cx = -2;
            iVbsGroupbox.cy = 28;
            iVbsGroupbox.Visible = true;
            iVbsGroupbox.Enabled = true;
            return iVbsGroupbox;
        }

        /// <summary>
        /// Text01's "C2008" shares its id string with Kunde01's C2008 but is a separate control
        /// wired to Text01 handlers. It has a text limit of 20 and a width of 72.
        /// </summary>
        private IVbsEdit Create_Text01_IVbsEdit_2008()
        {
            IVbsEdit iVbsEdit = base.FORM.Create_IVbsEdit("C2008");
            iVbsEdit.Text = "Pos.Nummer";
            iVbsEdit.x = 6;
            iVbsEdit.y = 14;
            iVbsEdit.cx = 72;
            iVbsEdit.cy = 12;
            iVbsEdit.Visible = true;
            iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = true;
            iVbsEdit.TextLimit = 20;
            iVbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Text01_C2008);
            iVbsEdit.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Text01_C2008);
            iVbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Text01_C2008);
            return iVbsEdit;
        }

        /// <summary>
        /// Edit "C2002" has a text limit of 20. Besides its source, enabled and validate handlers,
        /// it is the only control in this file with an OnProperties handler.
        /// </summary>
        private IVbsEdit Create_Text01_IVbsEdit_2002()
        {
            IVbsEdit iVbsEdit = base.FORM.Create_IVbsEdit("C2002");
            iVbsEdit.Text = "Textnummer";
            iVbsEdit.x = 88;
            iVbsEdit.y = 14;
            iVbsEdit.cx = 80;
            iVbsEdit.cy = 12;
            iVbsEdit.Visible = true;
            iVbsEdit.Enabled = true;
            iVbsEdit.TabStop = true;
            iVbsEdit.TextLimit = 20;
            iVbsEdit.OnGetSource += new __OnGetSourceHandler__(Source_Text01_C2002);
            iVbsEdit.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Text01_C2002);
            iVbsEdit.OnValidate2 += new __OnValidate2Handler__(OnValidate_Text01_C2002);
            iVbsEdit.OnProperties += new __OnPropertiesHandler__(OnProperties_Text01_C2002);
            return iVbsEdit;
        }

        /// <summary>
        /// Icon button "C2007" uses Text for a relative icon file path rather than a caption. It
        /// starts at x 168, exactly where edit C2002 ends (88 + 80), and is kept out of the tab
        /// order. It has only enabled and click handlers, with no OnGetSource.
        /// </summary>
        private IVbsIconButton Create_Text01_IVbsIconButton_2007()
        {
            IVbsIconButton iVbsIconButton = base.FORM.Create_IVbsIconButton("C2007");
            iVbsIconButton.Text = "..\\icons\\32search.ico";
            iVbsIconButton.x = 168;
            iVbsIconButton.y = 14;
            iVbsIconButton.cx = 12;
            iVbsIconButton.cy = 12;
            iVbsIconButton.Visible = true;
            iVbsIconButton.Enabled = true;
            iVbsIconButton.TabStop = false;
            iVbsIconButton.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Text01_C2007);
            iVbsIconButton.OnClick += new __OnClickHandler__(OnClick_Text01_C2007);
            return iVbsIconButton;
        }

        /// <summary>
        /// Textbox "C2001" begins at y 32, just below the groupbox row that ends at y 30, and its
        /// width and height are both -2. It reacts to focus through OnSetFocus and OnKillFocus
        /// instead of OnValidate2.
        /// </summary>
        private IVbsTextBox Create_Text01_IVbsTextBox_2001()
        {
            IVbsTextBox iVbsTextBox = base.FORM.Create_IVbsTextBox("C2001");
            iVbsTextBox.Text = "Textbox";
            iVbsTextBox.x = 2;
            iVbsTextBox.y = 32;
            iVbsTextBox.cx = -2;
            iVbsTextBox.cy = -2;
            iVbsTextBox.Visible = true;
            iVbsTextBox.Enabled = true;
            iVbsTextBox.TabStop = true;
            iVbsTextBox.OnGetSource += new __OnGetSourceHandler__(Source_Text01_C2001);
            iVbsTextBox.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Text01_C2001);
            iVbsTextBox.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Text01_C2001);
            return iVbsTextBox;
        }

        /// <summary>
        /// Checkbox "C2003" sits at x 192, y 12 to 20. C2004 sits directly below at y 20 to 28, so
        /// the pair fills the C1001 frame down to y 28, inside its span of 2 to 30.
        /// </summary>
        private IVbsCheckbox Create_Text01_IVbsCheckbox_2003()
        {
            IVbsCheckbox iVbsCheckbox = base.FORM.Create_IVbsCheckbox("C2003");
            iVbsCheckbox.Text = "Leerzeile";
            iVbsCheckbox.x = 192;
            iVbsCheckbox.y = 12;
            iVbsCheckbox.cx = 46;
            iVbsCheckbox.cy = 8;
            iVbsCheckbox.Visible = true;
            iVbsCheckbox.Enabled = true;
            iVbsCheckbox.TabStop = true;
            iVbsCheckbox.OnGetSource += new __OnGetSourceHandler__(Source_Text01_C2003);
            iVbsCheckbox.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Text01_C2003);
            iVbsCheckbox.OnClick += new __OnClickHandler__(OnClick_Text01_C2003);
            return iVbsCheckbox;
        }

        /// <summary>
        /// "C2004" has the same x and size as C2003, shifted down by its height of 8 (12 + 8 = 20).
        /// Like the other checkboxes here, it reports clicks through OnClick.
        /// </summary>
        private IVbsCheckbox Create_Text01_IVbsCheckbox_2004()
        {
            IVbsCheckbox iVbsCheckbox = base.FORM.Create_IVbsCheckbox("C2004");
            iVbsCheckbox.Text = "Neue Seite";
            iVbsCheckbox.x = 192;
            iVbsCheckbox.y = 20;
            iVbsCheckbox.cx = 46;
            iVbsCheckbox.cy = 8;
            iVbsCheckbox.Visible = true;
            iVbsCheckbox.Enabled = true;
            iVbsCheckbox.TabStop = true;
            iVbsCheckbox.OnGetSource += new __OnGetSourceHandler__(Source_Text01_C2004);
            iVbsCheckbox.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Text01_C2004);
            iVbsCheckbox.OnClick += new __OnClickHandler__(OnClick_Text01_C2004);
            return iVbsCheckbox;
        }

        /// <summary>
        /// "C2009" starts a second column at x 240, which is 192 + 46 + 2, two units right of
        /// C2003's right edge. It shares C2003's y of 12, so the two form one row.
        /// </summary>
        private IVbsCheckbox Create_Text01_IVbsCheckbox_2009()
        {
            IVbsCheckbox iVbsCheckbox = base.FORM.Create_IVbsCheckbox("C2009");
            iVbsCheckbox.Text = "Platzhalter";
            iVbsCheckbox.x = 240;
            iVbsCheckbox.y = 12;
            iVbsCheckbox.cx = 46;
            iVbsCheckbox.cy = 8;
            iVbsCheckbox.Visible = true;
            iVbsCheckbox.Enabled = true;
            iVbsCheckbox.TabStop = true;
            iVbsCheckbox.OnGetSource += new __OnGetSourceHandler__(Source_Text01_C2009);
            iVbsCheckbox.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Text01_C2009);
            iVbsCheckbox.OnClick += new __OnClickHandler__(OnClick_Text01_C2009);
            return iVbsCheckbox;
        }
    }
}
