/*
 * Builds the controls of the "Kunde" form area and three subforms. Each factory asks the base FORM
 * for a control by its ID string, sets its text, position, size, visibility, enabled state and tab
 * behaviour, attaches handlers from this partial class, and returns the control to its caller. The
 * subform builders follow one fixed sequence: create the named subform, ask
 * OnBeforeCreateSubFormControl whether control 2001 may be built, and if so create it, add it to
 * the subform and then call OnAfterCreateSubFormControl. Labels sit in two columns, at x 8 and x
 * 190. Edit fields sit in two columns, at x 50 and x 220, in rows 14 units apart.
 */
using craftsBase.Modules;
using craftsBase.Interfaces;

namespace dalririo.translated
{
    public partial class fm000071_code : CVbsFormModule, Ifm000071_code
    {
        /// <summary>
        /// Creates the "Strasse" label with ID C1006. Like every label here, it sets InputType to
        /// Static and gets no TabStop and no handlers, so it only displays text. Its y of 72 is 2
        /// below the edit row at 70 that it labels.
        /// </summary>
        private IVbsStatic Create_Kunde_IVbsStatic_1006()
        {
            IVbsStatic control = base.FORM.Create_IVbsStatic("C1006");
            control.Text = "Strasse";
            control.x = 8;
            control.y = 72;
            control.cx = 40;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        /// <summary>
        /// Label for the postcode/town row. Its y of 86 is 14 below the Strasse label, which
        /// matches the 14-unit pitch between edit rows (70 to 84).
        /// </summary>
        private IVbsStatic Create_Kunde_IVbsStatic_1007()
        {
            IVbsStatic control = base.FORM.Create_IVbsStatic("C1007");
            control.Text = "Plz / Ort";
            control.x = 8;
            control.y = 86;
            control.cx = 40;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        /// <summary>
        /// First label of the right column, at x 190. Its y of 16 is 2 below the contact-person
        /// edit at y 14, the same offset the left-column labels use.
        /// </summary>
        private IVbsStatic Create_Kunde_IVbsStatic_1008()
        {
            IVbsStatic control = base.FORM.Create_IVbsStatic("C1008");
            control.Text = "Partner";
            control.x = 190;
            control.y = 16;
            control.cx = 40;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        /// <summary>
        /// Label placed 2 below the first telephone row (y 28). The telephone rows at y 42 and 56
        /// get no label of their own.
        /// </summary>
        private IVbsStatic Create_Kunde_IVbsStatic_1009()
        {
            IVbsStatic control = base.FORM.Create_IVbsStatic("C1009");
            control.Text = "Telefon";
            control.x = 190;
            control.y = 30;
            control.cx = 40;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        /// <summary>
        /// Label for the fax row at edit y 70.
        /// </summary>
        private IVbsStatic Create_Kunde_IVbsStatic_1010()
        {
            IVbsStatic control = base.FORM.Create_IVbsStatic("C1010");
            control.Text = "Fax";
            control.x = 190;
            control.y = 72;
            control.cx = 40;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        /// <summary>
        /// Label for the e-mail row at edit y 84. It shares its y of 86 with the "Plz / Ort" label
        /// in the left column.
        /// </summary>
        private IVbsStatic Create_Kunde_IVbsStatic_1011()
        {
            IVbsStatic control = base.FORM.Create_IVbsStatic("C1011");
            control.Text = "E-Mail";
            control.x = 190;
            control.y = 86;
            control.cx = 40;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;
            return control;
        }

        /// <summary>
        /// Customer number field, the first of the editable row. Besides the e-mail field and the
        /// panes of the subforms, it is the only edit here with TabStop true. Its OnValidate2
        /// handler, OnValidate_Kunde_C2001, is where any check or lookup on a new number happens.
        /// It sets no BackColor, unlike the address and contact edits that follow.
        /// </summary>
        private IVbsEdit Create_Kunde_IVbsEdit_2001()
        {
            IVbsEdit control = base.FORM.Create_IVbsEdit("C2001");
            control.Text = "KdNr";
            control.x = 50;
            control.y = 14;
            control.cx = 40;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // Both handlers are attached with +=, so any handler attached to the same control
            // elsewhere keeps running alongside these.
            control.OnGetSource += Source_Kunde_C2001;
            control.OnValidate2 += OnValidate_Kunde_C2001;
            return control;
        }

        /// <summary>
        /// Search button directly right of the customer number field. Its x comes from 50 + 40 (the
        /// field's width) + 2 = 92. Text holds a relative icon path instead of a caption, and
        /// Tooltip carries the readable description. TabStop false means keyboard navigation goes
        /// from the number field past this button.
        /// </summary>
        private IVbsIconButton Create_Kunde_IVbsIconButton_2002()
        {
            IVbsIconButton control = base.FORM.Create_IVbsIconButton("C2002");
            control.Text = @"..\icons\32kunde.ico";
            control.Tooltip = "Kundenadresse suchen";
            control.x = 92;
            control.y = 14;
            control.cx = 12;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.OnClick += OnClick_Kunde_C2002;
            return control;
        }

        /// <summary>
        /// First of the name and address edits. Each of them sets TabStop false and the same
        /// BackColor 12632256 and supplies its value only through an OnGetSource handler. None
        /// attaches a validate handler, so their contents are filled by the Source_Kunde_*
        /// handlers.
        /// </summary>
        private IVbsEdit Create_Kunde_IVbsEdit_2003()
        {
            IVbsEdit control = base.FORM.Create_IVbsEdit("C2003");
            control.Text = "Name 1";
            control.x = 50;
            control.y = 28;
            control.cx = 120;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Kunde_C2003;
            return control;
        }

        /// <summary>
        /// Second name line, one 14-unit row below Name 1 at the same x and width.
        /// </summary>
        private IVbsEdit Create_Kunde_IVbsEdit_2004()
        {
            IVbsEdit control = base.FORM.Create_IVbsEdit("C2004");
            control.Text = "Name 2";
            control.x = 50;
            control.y = 42;
            control.cx = 120;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Kunde_C2004;
            return control;
        }

        /// <summary>
        /// Third line of the address block at y 56. The Text here is the control's initial caption
        /// and not the source of its value.
        /// </summary>
        private IVbsEdit Create_Kunde_IVbsEdit_2005()
        {
            IVbsEdit control = base.FORM.Create_IVbsEdit("C2005");
            control.Text = "zu Händen";
            control.x = 50;
            control.y = 56;
            control.cx = 120;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Kunde_C2005;
            return control;
        }

        /// <summary>
        /// Street edit at y 70, which lines up with the "Strasse" label at y 72.
        /// </summary>
        private IVbsEdit Create_Kunde_IVbsEdit_2006()
        {
            IVbsEdit control = base.FORM.Create_IVbsEdit("C2006");
            control.Text = "strasse";
            control.x = 50;
            control.y = 70;
            control.cx = 120;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Kunde_C2006;
            return control;
        }

        /// <summary>
        /// Postcode edit, 30 wide. The town edit C2008 starts at 50 + 30 + 2 = 82 and is 88 wide,
        /// ending at 170. So the two share the y 84 row and together span the same 50..170 range as
        /// the 120-wide edits above.
        /// </summary>
        private IVbsEdit Create_Kunde_IVbsEdit_2007()
        {
            IVbsEdit control = base.FORM.Create_IVbsEdit("C2007");
            control.Text = "Eingabefeld";
            control.x = 50;
            control.y = 84;
            control.cx = 30;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Kunde_C2007;
            return control;
        }

        private IVbsEdit Create_Kunde_IVbsEdit_2008()
        {
            IVbsEdit control = base.FORM.Create_IVbsEdit("C2008");
            control.Text = "Ort";
            control.x = 82;
            control.y = 84;
            control.cx = 88;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Kunde_C2008;
            return control;
        }

        /// <summary>
        /// Contact-person edit at the top of the right column. Its width is -8, a negative value
        /// that the form receives unchanged. It lines up with the Partner label at y 16.
        /// </summary>
        private IVbsEdit Create_Kunde_IVbsEdit_2009()
        {
            IVbsEdit control = base.FORM.Create_IVbsEdit("C2009");
            control.Text = "Ansprechpartner";
            control.x = 220;
            control.y = 14;
            control.cx = -8;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Kunde_C2009;
            return control;
        }

        /// <summary>
        /// Telephone edits come in pairs per row: the first at x 220 and the second at x 298. That
        /// is 220 + 76 + 2, so both are 76 wide with a 2-unit gap. The pairs repeat at y 28, 42 and
        /// 56, and the fax pair uses the same layout at y 70.
        /// </summary>
        private IVbsEdit Create_Kunde_IVbsEdit_2010()
        {
            IVbsEdit control = base.FORM.Create_IVbsEdit("C2010");
            control.Text = "Tel 1";
            control.x = 220;
            control.y = 28;
            control.cx = 76;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Kunde_C2010;
            return control;
        }

        /// <summary>
        /// Second field of the first telephone pair, at x 298 on row y 28.
        /// </summary>
        private IVbsEdit Create_Kunde_IVbsEdit_2011()
        {
            IVbsEdit control = base.FORM.Create_IVbsEdit("C2011");
            control.Text = "Tel 1 K";
            control.x = 298;
            control.y = 28;
            control.cx = 76;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Kunde_C2011;
            return control;
        }

        /// <summary>
        /// First field of the second telephone row (y 42).
        /// </summary>
        private IVbsEdit Create_Kunde_IVbsEdit_2012()
        {
            IVbsEdit control = base.FORM.Create_IVbsEdit("C2012");
            control.Text = "Tel 2";
            control.x = 220;
            control.y = 42;
            control.cx = 76;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Kunde_C2012;
            return control;
        }

        /// <summary>
        /// Partner field of Tel 2 at x 298.
        /// </summary>
        private IVbsEdit Create_Kunde_IVbsEdit_2013()
        {
            IVbsEdit control = base.FORM.Create_IVbsEdit("C2013");
            control.Text = "T2K";
            control.x = 298;
            control.y = 42;
            control.cx = 76;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Kunde_C2013;
            return control;
        }

        /// <summary>
        /// First field of the third telephone row (y 56).
        /// </summary>
        private IVbsEdit Create_Kunde_IVbsEdit_2014()
        {
            IVbsEdit control = base.FORM.Create_IVbsEdit("C2014");
            control.Text = "Tel 3";
            control.x = 220;
            control.y = 56;
            control.cx = 76;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Kunde_C2014;
            return control;
        }

        /// <summary>
        /// Second field of the third telephone row. In the right column it is the only edit with an
        /// OnValidate2 handler, OnValidate_Kunde_C2015, which runs in addition to its source
        /// handler.
        /// </summary>
        private IVbsEdit Create_Kunde_IVbsEdit_2015()
        {
            IVbsEdit control = base.FORM.Create_IVbsEdit("C2015");
            control.Text = "T3K";
            control.x = 298;
            control.y = 56;
            control.cx = 76;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Kunde_C2015;
            control.OnValidate2 += OnValidate_Kunde_C2015;
            return control;
        }

        /// <summary>
        /// Fax number edit at y 70, in the same pair layout as the telephone rows.
        /// </summary>
        private IVbsEdit Create_Kunde_IVbsEdit_2016()
        {
            IVbsEdit control = base.FORM.Create_IVbsEdit("C2016");
            control.Text = "Faxnummer";
            control.x = 220;
            control.y = 70;
            control.cx = 76;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Kunde_C2016;
            return control;
        }

        /// <summary>
        /// Partner field of the fax row at x 298.
        /// </summary>
        private IVbsEdit Create_Kunde_IVbsEdit_2017()
        {
            IVbsEdit control = base.FORM.Create_IVbsEdit("C2017");
            control.Text = "FaxK";
            control.x = 298;
            control.y = 70;
            control.cx = 76;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Kunde_C2017;
            return control;
        }

        /// <summary>
        /// E-mail edit. It has TabStop true, unlike the other right-column edits, so tab order
        /// reaches it. Its width is -22, and the mail button that follows it uses x -20 on the same
        /// row y 84.
        /// </summary>
        private IVbsEdit Create_Kunde_IVbsEdit_2018()
        {
            IVbsEdit control = base.FORM.Create_IVbsEdit("C2018");
            control.Text = "EMail";
            control.x = 220;
            control.y = 84;
            control.cx = -22;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Kunde_C2018;
            return control;
        }

        /// <summary>
        /// Button for sending a new e-mail, next to the e-mail edit. It is the only control here
        /// that attaches OnGetEnabled. Its availability is therefore also asked of
        /// Enable_Kunde_C2019, besides the Enabled = true set below. Clicks go to
        /// OnClick_Kunde_C2019.
        /// </summary>
        private IVbsIconButton Create_Kunde_IVbsIconButton_2019()
        {
            IVbsIconButton control = base.FORM.Create_IVbsIconButton("C2019");
            control.Text = @"..\icons\16mail02.ico";
            control.Tooltip = "neue E-Mail versenden";
            control.x = -20;
            control.y = 84;
            control.cx = 12;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetEnabled += Enable_Kunde_C2019;
            control.OnClick += OnClick_Kunde_C2019;
            return control;
        }

        /// <summary>
        /// Builds the "Bemerkung" subform. If OnBeforeCreateSubFormControl returns false for ID
        /// 2001, the subform is returned with no control added. Otherwise the text box is created,
        /// added, and only then passed to OnAfterCreateSubFormControl, so that hook sees a control
        /// that already belongs to the subform.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Bemerkung()
        {
            ICraftsSubForm subform = base.FORM.Create_SubForm("Bemerkung");
            if (OnBeforeCreateSubFormControl(subform, 2001))
            {
                IVbsTextBox control = Create_Bemerkung_IVbsTextBox_2001();
                subform.AddControl(control);
                OnAfterCreateSubFormControl(subform, 2001, control);
            }
            return subform;
        }

        /// <summary>
        /// Remarks text box. It reuses the ID "C2001", the same string as the customer number edit;
        /// the two are told apart by belonging to different subforms or areas. Its x and y are 2,
        /// and its cx and cy are -2. TextLimit is 32000 and TextWidth is 75. Along with the source
        /// handler, focus gain and loss each run a handler.
        /// </summary>
        private IVbsTextBox Create_Bemerkung_IVbsTextBox_2001()
        {
            IVbsTextBox control = base.FORM.Create_IVbsTextBox("C2001");
            control.Text = "Textbox";
            control.x = 2;
            control.y = 2;
            control.cx = -2;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextLimit = 32000;
            control.TextWidth = 75;
            control.OnGetSource += Source_Bemerkung_C2001;
            control.OnSetFocus += OnSetFocus_Bemerkung_C2001;
            control.OnKillFocus += OnKillFocus_Bemerkung_C2001;
            return control;
        }

        /// <summary>
        /// Builds the "Angebote" subform with the same gate, add and after-hook order as Bemerkung,
        /// here around a grid.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Angebote()
        {
            ICraftsSubForm subform = base.FORM.Create_SubForm("Angebote");
            if (OnBeforeCreateSubFormControl(subform, 2001))
            {
                IVbsSubFormGrid control = Create_Angebote_IVbsSubFormGrid_2001();
                subform.AddControl(control);
                OnAfterCreateSubFormControl(subform, 2001, control);
            }
            return subform;
        }

        /// <summary>
        /// Grid for the "Angebote" subform. Its Text is a semicolon-separated string made of a
        /// relative INI path, the subform name and the control ID. It reads the BELEGVERZEICHNIS
        /// table with CurrentKey 9 and KeyFilterLen 10, and InvertOrder is false. Layout design is
        /// handed to base.OnDesignGridLayout. The user-column, insert, delete, print, source,
        /// click, focus, validate and properties events go to this class's Angebote handlers.
        /// </summary>
        private IVbsSubFormGrid Create_Angebote_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid control = base.FORM.Create_IVbsSubFormGrid("C2001");
            control.Text = @"..\VBS\FM000071.INI;Angebote;C2001;";
            control.x = 2;
            control.y = 2;
            control.cx = -2;
            control.cy = -2;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TableName = "BELEGVERZEICHNIS";
            control.CurrentKey = 9;
            control.KeyFilterLen = 10;
            control.InvertOrder = false;
            control.OnDesign += base.OnDesignGridLayout;
            control.OnCalcUserColumn += CalcUserCol_Angebote_C2001;
            control.OnInsert += OnInsert_Angebote_C2001;
            control.OnDelete += OnDelete_Angebote_C2001;
            control.OnPrint += OnPrint_Angebote_C2001;
            control.OnGetSource += Source_Angebote_C2001;
            control.OnClick += OnClick_Angebote_C2001;
            control.OnSetFocus += OnSetFocus_Angebote_C2001;
            control.OnKillFocus += OnKillFocus_Angebote_C2001;
            control.OnValidate2 += OnValidate_Angebote_C2001;
            control.OnProperties += OnProperties_Angebote_C2001;
            // OnAfterInit is called last, after the table, key settings and every handler are in
            // place. This lets it run against the finished configuration; calling it earlier would
            // run it before those settings and handlers exist.
            control.OnAfterInit();
            return control;
        }

        /// <summary>
        /// Builds the "Auftrge" subform in the same sequence as Angebote: ask whether control 2001
        /// may be built, then create the grid, add it and call the after-hook. If the gate returns
        /// false, the subform comes back empty.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Auftrge()
        {
            ICraftsSubForm subform = base.FORM.Create_SubForm("Auftrge");
            if (OnBeforeCreateSubFormControl(subform, 2001))
            {
                IVbsSubFormGrid control = Create_Auftrge_IVbsSubFormGrid_2001();
                subform.AddControl(control);
                OnAfterCreateSubFormControl(subform, 2001, control);
            }
            return subform;
        }
    }
}
