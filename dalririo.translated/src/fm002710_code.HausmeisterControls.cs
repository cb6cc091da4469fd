/*
 * Builds the controls of the Hausmeister section and of the two subforms Dokumente and Zeit. Each
 * factory method asks FORM to create a control under a fixed id, sets its caption or content,
 * position and size, visibility, enabled state and tab stop, attaches the named handler methods,
 * and returns it to its caller. The label and edit factories only return their control. Each
 * subform method creates its subform, asks OnBeforeCreateSubFormControl whether to build grid
 * 2001, and if so creates, adds and reports it through OnAfterCreateSubFormControl.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm002710_code : CVbsFormModule, Ifm002710_code
    {
        /// <summary>
        /// Each label factory follows the same pattern: a Static control with fixed caption,
        /// position and size, and no event handlers.
        /// </summary>
        IVbsStatic Create_Hausmeister_IVbsStatic_1003()
        {
            // The id passed to FORM repeats the method's numeric suffix with a leading C, here
            // C1003.
            var ctl = FORM.Create_IVbsStatic("C1003");
            ctl.Text = "Name";
            // Labels in the left column start at x 8 and are 40 wide, so they end at 48, two units
            // before the edit fields that start at x 50.
            ctl.x = 8;
            // Labels are 8 high and edits are 12 high, so a label sits 2 lower than its edit to
            // share its vertical center: 30 + 8/2 = 34 and 28 + 12/2 = 34 for the Name edit.
            ctl.y = 30;
            ctl.cx = 40;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        IVbsStatic Create_Hausmeister_IVbsStatic_1004()
        {
            var ctl = FORM.Create_IVbsStatic("C1004");
            ctl.Text = "Straße";
            ctl.x = 8;
            ctl.y = 58;
            ctl.cx = 40;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        IVbsStatic Create_Hausmeister_IVbsStatic_1005()
        {
            var ctl = FORM.Create_IVbsStatic("C1005");
            ctl.Text = "Plz / Ort";
            ctl.x = 8;
            // Plz / Ort at y 72 centers on the Plz and Ort edits at y 70 (72 + 4 = 70 + 6 = 76).
            ctl.y = 72;
            ctl.cx = 40;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        IVbsStatic Create_Hausmeister_IVbsStatic_1006()
        {
            var ctl = FORM.Create_IVbsStatic("C1006");
            ctl.Text = "Telefon";
            // The Telefon label starts a second column; 256 + 40 ends at 296, exactly where the
            // Telefon edit C2008 begins.
            ctl.x = 256;
            ctl.y = 16;
            ctl.cx = 40;
            ctl.cy = 8;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.InputType = craftsInputType.Static;
            return ctl;
        }

        /// <summary>
        /// Edit factories all set a caption, a 12-high frame, a tab stop and the same BackColor,
        /// and attach a Source_ and an OnValidate_ handler named after the section and control id.
        /// </summary>
        IVbsEdit Create_Hausmeister_IVbsEdit_2001()
        {
            var ctl = FORM.Create_IVbsEdit("C2001");
            ctl.Text = "Nummer";
            ctl.x = 50;
            ctl.y = 14;
            ctl.cx = 60;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            // Only the Nummer edit has a TextLimit; the other edits in this file set none here.
            ctl.TextLimit = 15;
            // Every edit in this file uses this same BackColor value, so changing one would make
            // it differ from the rest.
            ctl.BackColor = 12632256;
            ctl.OnGetSource += new __OnGetSourceHandler__(Source_Hausmeister_C2001);
            ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Hausmeister_C2001);
            return ctl;
        }

        IVbsIconButton Create_Hausmeister_IVbsIconButton_2002()
        {
            var ctl = FORM.Create_IVbsIconButton("C2002");
            ctl.Text = @"..\icons\32search.ico";
            // The button starts at x 110, where the Nummer edit ends (50 + 60), so it sits flush
            // to the right of that field.
            ctl.x = 110;
            ctl.y = 14;
            ctl.cx = 12;
            ctl.cy = 14;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            // This button takes clicks and property requests, but has no Source_ or OnValidate_
            // handler like the edits.
            ctl.OnClick += new __OnClickHandler__(OnClick_Hausmeister_C2002);
            ctl.OnProperties += new __OnPropertiesHandler__(OnProperties_Hausmeister_C2002);
            return ctl;
        }

        IVbsEdit Create_Hausmeister_IVbsEdit_2003()
        {
            var ctl = FORM.Create_IVbsEdit("C2003");
            ctl.Text = "Name";
            ctl.x = 50;
            ctl.y = 28;
            ctl.cx = 110;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.BackColor = 12632256;
            ctl.OnGetSource += new __OnGetSourceHandler__(Source_Hausmeister_C2003);
            ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Hausmeister_C2003);
            return ctl;
        }

        IVbsEdit Create_Hausmeister_IVbsEdit_2004()
        {
            var ctl = FORM.Create_IVbsEdit("C2004");
            ctl.Text = "Name 2";
            ctl.x = 50;
            ctl.y = 42;
            ctl.cx = 110;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.BackColor = 12632256;
            ctl.OnGetSource += new __OnGetSourceHandler__(Source_Hausmeister_C2004);
            ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Hausmeister_C2004);
            return ctl;
        }

        IVbsEdit Create_Hausmeister_IVbsEdit_2005()
        {
            var ctl = FORM.Create_IVbsEdit("C2005");
            ctl.Text = "Straße";
            ctl.x = 50;
            ctl.y = 56;
            ctl.cx = 110;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.BackColor = 12632256;
            ctl.OnGetSource += new __OnGetSourceHandler__(Source_Hausmeister_C2005);
            ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Hausmeister_C2005);
            return ctl;
        }

        IVbsEdit Create_Hausmeister_IVbsEdit_2006()
        {
            var ctl = FORM.Create_IVbsEdit("C2006");
            ctl.Text = "Plz";
            ctl.x = 50;
            ctl.y = 70;
            // Plz is 30 wide and ends at 80; Ort starts at 82 and is 78 wide, ending at 160, the
            // same right edge as the 110-wide Name and Straße edits starting at 50.
            ctl.cx = 30;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.BackColor = 12632256;
            ctl.OnGetSource += new __OnGetSourceHandler__(Source_Hausmeister_C2006);
            ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Hausmeister_C2006);
            return ctl;
        }

        IVbsEdit Create_Hausmeister_IVbsEdit_2007()
        {
            var ctl = FORM.Create_IVbsEdit("C2007");
            ctl.Text = "Ort";
            ctl.x = 82;
            ctl.y = 70;
            ctl.cx = 78;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.BackColor = 12632256;
            ctl.OnGetSource += new __OnGetSourceHandler__(Source_Hausmeister_C2007);
            ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Hausmeister_C2007);
            return ctl;
        }

        IVbsEdit Create_Hausmeister_IVbsEdit_2008()
        {
            var ctl = FORM.Create_IVbsEdit("C2008");
            ctl.Text = "Telefon";
            ctl.x = 296;
            ctl.y = 14;
            ctl.cx = 80;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.BackColor = 12632256;
            ctl.OnGetSource += new __OnGetSourceHandler__(Source_Hausmeister_C2008);
            ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Hausmeister_C2008);
            // The two telephone edits are the only edits that also attach an OnProperties handler.
            ctl.OnProperties += new __OnPropertiesHandler__(OnProperties_Hausmeister_C2008);
            return ctl;
        }

        IVbsEdit Create_Hausmeister_IVbsEdit_2009()
        {
            var ctl = FORM.Create_IVbsEdit("C2009");
            ctl.Text = "Tel1Kurz";
            ctl.x = 296;
            ctl.y = 28;
            ctl.cx = 80;
            ctl.cy = 12;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.BackColor = 12632256;
            ctl.OnGetSource += new __OnGetSourceHandler__(Source_Hausmeister_C2009);
            ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Hausmeister_C2009);
            ctl.OnProperties += new __OnPropertiesHandler__(OnProperties_Hausmeister_C2009);
            return ctl;
        }

        /// <summary>Subform: Dokumente</summary>
        ICraftsSubForm CreateSubForm_Dokumente()
        {
            ICraftsSubForm form = FORM.Create_SubForm("Dokumente");
            // When OnBeforeCreateSubFormControl returns false, the grid is never created and the
            // subform is returned with no control in it.
            if (OnBeforeCreateSubFormControl(form, 2001))
            {
                var ctl = Create_Dokumente_IVbsSubFormGrid_2001();
                // The grid is added to the subform before OnAfterCreateSubFormControl is called,
                // so that callback receives a control that already belongs to the form.
                form.AddControl(ctl);
                OnAfterCreateSubFormControl(form, 2001, ctl);
            }
            return form;
        }

        IVbsSubFormGrid Create_Dokumente_IVbsSubFormGrid_2001()
        {
            // The grid reuses the id C2001, the same id as the Nummer edit, but it is created for
            // the Dokumente subform.
            var ctl = FORM.Create_IVbsSubFormGrid("C2001");
            // The text is a semicolon-separated string holding a path, then the subform name and
            // the control id, each followed by a semicolon.
            ctl.Text = @"..\VBS\FM002710.INI;Dokumente;C2001;";
            ctl.x = 2;
            ctl.y = 2;
            ctl.cx = -2;
            ctl.cy = -2;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.TableName = "WARTUNGSANHANG";
            ctl.CurrentKey = 0;
            // CurrentKey 0 and KeyFilterLen 8 apply to this grid only; the Zeit grid uses 2 and 20
            // on its own table.
            ctl.KeyFilterLen = 8;
            ctl.InvertOrder = false;
            ctl.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            ctl.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Dokumente_C2001);
            ctl.OnInsert += new __OnInsertHandler__(OnInsert_Dokumente_C2001);
            ctl.OnDelete += new __OnDeleteHandler__(OnDelete_Dokumente_C2001);
            ctl.OnGetSource += new __OnGetSourceHandler__(Source_Dokumente_C2001);
            ctl.OnClick += new __OnDblClickHandler__(OnClick_Dokumente_C2001);
            ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Dokumente_C2001);
            // OnAfterInit is called last, after every property and handler is set; any new setting
            // belongs above this call.
            ctl.OnAfterInit();
            return ctl;
        }

        /// <summary>Subform: Zeit</summary>
        ICraftsSubForm CreateSubForm_Zeit()
        {
            // Built the same way as Dokumente: one optional grid with id 2001, passed through the
            // same before and after callbacks.
            ICraftsSubForm form = FORM.Create_SubForm("Zeit");
            if (OnBeforeCreateSubFormControl(form, 2001))
            {
                var ctl = Create_Zeit_IVbsSubFormGrid_2001();
                form.AddControl(ctl);
                OnAfterCreateSubFormControl(form, 2001, ctl);
            }
            return form;
        }

        IVbsSubFormGrid Create_Zeit_IVbsSubFormGrid_2001()
        {
            var ctl = FORM.Create_IVbsSubFormGrid("C2001");
            // Same text layout as the Dokumente grid, with Zeit as the subform name.
            ctl.Text = @"..\VBS\FM002710.INI;Zeit;C2001;";
            ctl.x = 2;
            ctl.y = 2;
            ctl.cx = -2;
            ctl.cy = -2;
            ctl.Visible = true;
            ctl.Enabled = true;
            ctl.TabStop = true;
            ctl.TableName = "ZEITKLADDENZEILE";
            // This grid reads ZEITKLADDENZEILE with CurrentKey 2 and KeyFilterLen 20, unlike the
            // Dokumente grid's 0 and 8.
            ctl.CurrentKey = 2;
            ctl.KeyFilterLen = 20;
            ctl.InvertOrder = false;
            ctl.OnDesign += new __OnGridDesignHandler__(OnDesignGridLayout);
            ctl.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Zeit_C2001);
            ctl.OnInsert += new __OnInsertHandler__(OnInsert_Zeit_C2001);
            ctl.OnDelete += new __OnDeleteHandler__(OnDelete_Zeit_C2001);
            ctl.OnGetSource += new __OnGetSourceHandler__(Source_Zeit_C2001);
            ctl.OnValidate2 += new __OnValidate2Handler__(OnValidate_Zeit_C2001);
            // Unlike the Dokumente grid, this grid attaches OnChange and OnProperties handlers and
            // has no OnClick handler.
            ctl.OnChange += new __OnChangeHandler__(OnChange_Zeit_C2001);
            ctl.OnProperties += new __OnPropertiesHandler__(OnProperties_Zeit_C2001);
            ctl.OnAfterInit();
            return ctl;
        }
    }
}
