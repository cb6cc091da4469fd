/*
 * Builds the controls of the 'Meldungen' form. Each factory asks FORM for a control by its id,
 * then sets its caption text, position, size, visibility, enabled state and tab order. It
 * subscribes the form's handlers before returning the control. Most edits share a grey background,
 * have TabStop false and get only an OnGetSource handler; the EmpNr edit stays in the tab order,
 * adds a validation handler and sits next to the C2027 icon button. CreateSubForm_Meldungen
 * assembles the subform, letting OnBeforeCreateSubFormControl veto each child and passing each
 * added child to OnAfterCreateSubFormControl.
 */
using craftsBase.Interfaces;
using craftsBase;
using craftsBase.Modules;
using saXmlHtmlParser;
using System.Data.Common;
using saRecordLib;
using craftsMgt;
using System.Xml.Xsl;
using saPdfLib;

namespace dalririo.translated
{
    public partial class fm002706_code : CVbsFormModule, Ifm002706_code
    {

        #region Create-Funktionen 'Objekt_IVbsEdit' für Form 'Meldungen'
        /// <summary>
        /// First edit of the left column at x=33. These rows step by 14 in y (29, 43, 57, 71, 85)
        /// with height 12, which leaves a gap of 2 between rows. Each call creates a new control
        /// with its own subscription, so calling a factory twice yields two controls that are both
        /// wired to Source_Objekt_C2002.
        /// </summary>
        private IVbsEdit Create_Objekt_IVbsEdit_2002()
        {
            // The id "C2002" matches the suffix of the handler subscribed below; keep the two in
            // step when renumbering a control.
            IVbsEdit obj = FORM.Create_IVbsEdit("C2002");
            obj.Text = "Vorname";
            obj.x = 33;
            obj.y = 29;
            obj.cx = 90;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            // The grey 0xC0C0C0 together with TabStop false sets this edit apart from the EmpNr
            // edit, which sets no BackColor and can be reached by tab.
            obj.BackColor = 0xC0C0C0;
            // Only OnGetSource is subscribed, so this field has no validate or properties handler
            // of its own.
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2002);
            return obj;
        }
        /// <summary>
        /// Same width and column as Vorname, one row lower at y=43 (29+14).
        /// </summary>
        private IVbsEdit Create_Objekt_IVbsEdit_2003()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2003");
            obj.Text = "Name";
            obj.x = 33;
            obj.y = 43;
            obj.cx = 90;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2003);
            return obj;
        }
        private IVbsEdit Create_Objekt_IVbsEdit_2004()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2004");
            obj.Text = "Name2";
            obj.x = 33;
            obj.y = 57;
            obj.cx = 90;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2004);
            return obj;
        }
        /// <summary>
        /// Strasse fills row y=71 across the full 90 width, ending at x=123 like the rows above it.
        /// </summary>
        private IVbsEdit Create_Objekt_IVbsEdit_2008()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2008");
            obj.Text = "Strasse";
            obj.x = 33;
            obj.y = 71;
            obj.cx = 90;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2008);
            return obj;
        }
        /// <summary>
        /// Plz and Ort share row y=85. Plz spans x 33 to 65 (33+32), and Ort starts at 67 with
        /// width 56, ending at 123. That is the same right edge as the 90-wide edits above (33+90).
        /// </summary>
        private IVbsEdit Create_Objekt_IVbsEdit_2006()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2006");
            obj.Text = "Plz";
            obj.x = 33;
            obj.y = 85;
            obj.cx = 32;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2006);
            return obj;
        }
        private IVbsEdit Create_Objekt_IVbsEdit_2007()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2007");
            obj.Text = "Ort";
            obj.x = 67;
            obj.y = 85;
            obj.cx = 56;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2007);
            return obj;
        }
        /// <summary>
        /// Second column. The Tel fields start at x=160 with width 50 and end at 210. Each short
        /// field sits beside them at x=212 with width 38 and ends at 250, which matches the 90-wide
        /// EMail edit (160+90).
        /// </summary>
        private IVbsEdit Create_Objekt_IVbsEdit_2009()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2009");
            obj.Text = "Tel1";
            obj.x = 160;
            obj.y = 29;
            obj.cx = 50;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2009);
            // The three Tel edits, their short variants and the four EmpTel edits also subscribe
            // OnProperties, each to its own handler.
            obj.OnProperties += new __OnPropertiesHandler__(OnProperties_Objekt_C2009);
            return obj;
        }
        private IVbsEdit Create_Objekt_IVbsEdit_2010()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2010");
            obj.Text = "Tel1Kurz";
            obj.x = 212;
            obj.y = 29;
            obj.cx = 38;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2010);
            obj.OnProperties += new __OnPropertiesHandler__(OnProperties_Objekt_C2010);
            return obj;
        }
        private IVbsEdit Create_Objekt_IVbsEdit_2011()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2011");
            obj.Text = "Tel2";
            obj.x = 160;
            obj.y = 43;
            obj.cx = 50;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2011);
            obj.OnProperties += new __OnPropertiesHandler__(OnProperties_Objekt_C2011);
            return obj;
        }
        private IVbsEdit Create_Objekt_IVbsEdit_2012()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2012");
            obj.Text = "Tel2Kurz";
            obj.x = 212;
            obj.y = 43;
            obj.cx = 38;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2012);
            obj.OnProperties += new __OnPropertiesHandler__(OnProperties_Objekt_C2012);
            return obj;
        }
        private IVbsEdit Create_Objekt_IVbsEdit_2013()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2013");
            obj.Text = "Tel3";
            obj.x = 160;
            obj.y = 57;
            obj.cx = 50;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2013);
            obj.OnProperties += new __OnPropertiesHandler__(OnProperties_Objekt_C2013);
            return obj;
        }
        private IVbsEdit Create_Objekt_IVbsEdit_2014()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2014");
            obj.Text = "Tel3Kurz";
            obj.x = 212;
            obj.y = 57;
            obj.cx = 38;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2014);
            obj.OnProperties += new __OnPropertiesHandler__(OnProperties_Objekt_C2014);
            return obj;
        }
        /// <summary>
        /// Fax and FaxKurz reuse the Tel layout on row y=71 but, unlike the three Tel rows,
        /// subscribe only OnGetSource.
        /// </summary>
        private IVbsEdit Create_Objekt_IVbsEdit_2015()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2015");
            obj.Text = "Fax";
            obj.x = 160;
            obj.y = 71;
            obj.cx = 50;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2015);
            return obj;
        }
        private IVbsEdit Create_Objekt_IVbsEdit_2016()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2016");
            obj.Text = "FaxKurz";
            obj.x = 212;
            obj.y = 71;
            obj.cx = 38;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2016);
            return obj;
        }
        /// <summary>
        /// EMail takes the full 90 width of the second column on the last row, y=85, with no
        /// properties handler.
        /// </summary>
        private IVbsEdit Create_Objekt_IVbsEdit_2017()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2017");
            obj.Text = "EMail";
            obj.x = 160;
            obj.y = 85;
            obj.cx = 90;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2017);
            return obj;
        }
        /// <summary>
        /// EmpNr is the only edit in this group with TabStop true, no BackColor and an OnValidate2
        /// handler, OnValidate_Objekt_C2018. It sits at y=15, one row above the recipient fields
        /// that start at y=29.
        /// </summary>
        private IVbsEdit Create_Objekt_IVbsEdit_2018()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2018");
            obj.Text = "EmpNr";
            obj.x = 290;
            obj.y = 15;
            obj.cx = 50;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2018);
            obj.OnValidate2 += new __OnValidate2Handler__(OnValidate_Objekt_C2018);
            return obj;
        }
        /// <summary>
        /// The 12-by-12 icon button sits right of EmpNr on the same row, y=15: EmpNr spans x 290 to
        /// 340 (290+50) and the button starts at 341. Here Text holds a relative icon path rather
        /// than a caption, and the tooltip carries the wording shown to the user.
        /// </summary>
        private IVbsIconButton Create_Objekt_IVbsIconButton_2027()
        {
            IVbsIconButton obj = FORM.Create_IVbsIconButton("C2027");
            obj.Text = "..\\icons\\32kunde.ico";
            obj.Tooltip = "Rechnungsempfänger anlegen";
            obj.x = 341;
            obj.y = 15;
            obj.cx = 12;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            // Besides OnClick, the button subscribes OnProperties, as the Tel edits do.
            obj.OnClick += new __OnClickHandler__(OnClick_Objekt_C2027);
            obj.OnProperties += new __OnPropertiesHandler__(OnProperties_Objekt_C2027);
            return obj;
        }
        /// <summary>
        /// Recipient column at x=290. The name, street and Plz edits are 83 wide and end at 373, on
        /// rows 29, 43 and 57 below EmpNr.
        /// </summary>
        private IVbsEdit Create_Objekt_IVbsEdit_2019()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2019");
            obj.Text = "EmpName";
            obj.x = 290;
            obj.y = 29;
            obj.cx = 83;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2019);
            return obj;
        }
        private IVbsEdit Create_Objekt_IVbsEdit_2020()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2020");
            obj.Text = "EmpStrasse";
            obj.x = 290;
            obj.y = 43;
            obj.cx = 83;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2020);
            return obj;
        }
        private IVbsEdit Create_Objekt_IVbsEdit_2021()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2021");
            obj.Text = "EmpPlz";
            obj.x = 290;
            obj.y = 57;
            obj.cx = 83;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2021);
            return obj;
        }
        /// <summary>
        /// EmpTel1 (x 290 to 331) and EmpTel2 (x 333 to 373) split row y=71 with a gap of 2.
        /// EmpTel3 and EmpTel4 repeat this split at y=85, so each pair keeps the 373 right edge of
        /// the wider recipient edits.
        /// </summary>
        private IVbsEdit Create_Objekt_IVbsEdit_2023()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2023");
            obj.Text = "EmpTel1";
            obj.x = 290;
            obj.y = 71;
            obj.cx = 41;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2023);
            obj.OnProperties += new __OnPropertiesHandler__(OnProperties_Objekt_C2023);
            return obj;
        }
        private IVbsEdit Create_Objekt_IVbsEdit_2024()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2024");
            obj.Text = "EmpTel2";
            obj.x = 333;
            obj.y = 71;
            obj.cx = 40;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2024);
            obj.OnProperties += new __OnPropertiesHandler__(OnProperties_Objekt_C2024);
            return obj;
        }
        private IVbsEdit Create_Objekt_IVbsEdit_2025()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2025");
            obj.Text = "EmpTel3";
            obj.x = 290;
            obj.y = 85;
            obj.cx = 41;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2025);
            obj.OnProperties += new __OnPropertiesHandler__(OnProperties_Objekt_C2025);
            return obj;
        }
        private IVbsEdit Create_Objekt_IVbsEdit_2026()
        {
            IVbsEdit obj = FORM.Create_IVbsEdit("C2026");
            obj.Text = "EmpTel4";
            obj.x = 333;
            obj.y = 85;
            obj.cx = 40;
            obj.cy = 12;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = false;
            obj.BackColor = 0xC0C0C0;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Objekt_C2026);
            obj.OnProperties += new __OnPropertiesHandler__(OnProperties_Objekt_C2026);
            return obj;
        }
        #endregion

        #region Create-Funktionen für Grid C2001 in der Subform Meldungen
        /// <summary>
        /// Creates the subform named "Meldungen" and adds the grid C2001, then the textbox C2003,
        /// in that order. Each child is built only if OnBeforeCreateSubFormControl returns true for
        /// its numeric id. A false result skips creation entirely, so the returned subform may hold
        /// both controls, one or neither.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Meldungen()
        {
            ICraftsSubForm ret = FORM.Create_SubForm("Meldungen");
            if (this.OnBeforeCreateSubFormControl(ret, 2001))
            {
                IVbsSubFormGrid obj = Create_Meldungen_IVbsSubFormGrid_2001();
                ret.AddControl(obj);
                // The after-hook receives the same instance that was just added, so it can adjust
                // the control after AddControl. It is not called for a vetoed control.
                this.OnAfterCreateSubFormControl(ret, 2001, obj);
            }
            if (this.OnBeforeCreateSubFormControl(ret, 2003))
            {
                IVbsTextBox obj = Create_Meldungen_IVbsTextBox_2003();
                ret.AddControl(obj);
                this.OnAfterCreateSubFormControl(ret, 2003, obj);
            }
            return ret;
        }
        /// <summary>
        /// The grid spans x 2 to 307 (2+305), which leaves a gap of 2 before the textbox at x=309.
        /// </summary>
        private IVbsSubFormGrid Create_Meldungen_IVbsSubFormGrid_2001()
        {
            IVbsSubFormGrid obj = FORM.Create_IVbsSubFormGrid("C2001");
            // Text is a semicolon-separated reference made of the INI file path, the subform name
            // and the control id, with a trailing semicolon.
            obj.Text = "..\\VBS\\FM002706.INI;Meldungen;C2001;";
            obj.x = 2;
            obj.y = 2;
            obj.cx = 305;
            obj.cy = -2;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            // Binds the grid to table WARTUNGSMELDUNGEN. The key settings that follow are assigned
            // before any handler and before OnAfterInit.
            obj.TableName = "WARTUNGSMELDUNGEN";
            obj.CurrentKey = 14;
            obj.KeyFilterLen = 8;
            obj.InvertOrder = false;
            // OnDesign goes to the class-wide OnDesignGridLayout. Every other handler here belongs
            // to this grid and carries the Meldungen_C2001 suffix.
            obj.OnDesign += new __OnGridDesignHandler__(this.OnDesignGridLayout);
            obj.OnCalcUserColumn += new __OnCalcUserColumnHandler__(CalcUserCol_Meldungen_C2001);
            obj.OnInsert += new __OnInsertHandler__(OnInsert_Meldungen_C2001);
            obj.OnDelete += new __OnDeleteHandler__(OnDelete_Meldungen_C2001);
            obj.OnColumnChange += new __OnColumnChangeHandler__(OnColumnChange_Meldungen_C2001);
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Meldungen_C2001);
            obj.OnClick += new __OnDblClickHandler__(OnClick_Meldungen_C2001);
            obj.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Meldungen_C2001);
            obj.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Meldungen_C2001);
            obj.OnValidate2 += new __OnValidate2Handler__(OnValidate_Meldungen_C2001);
            obj.OnChange += new __OnChangeHandler__(OnChange_Meldungen_C2001);
            // OnAfterInit is called last, after all properties and the eleven event subscriptions
            // are in place. A subscription moved below this call would not yet exist while
            // OnAfterInit runs.
            obj.OnAfterInit();
            return obj;
        }
        /// <summary>
        /// The textbox sits beside the grid on the same top row, y=2. It sets TextLimit 4500 and
        /// TextWidth 80 and subscribes source, focus-in and focus-out handlers, but unlike the grid
        /// it has no validate, change or click handler.
        /// </summary>
        private IVbsTextBox Create_Meldungen_IVbsTextBox_2003()
        {
            IVbsTextBox obj = FORM.Create_IVbsTextBox("C2003");
            obj.Text = "Textbox";
            obj.x = 309;
            obj.y = 2;
            obj.cx = -2;
            obj.cy = -2;
            obj.Visible = true;
            obj.Enabled = true;
            obj.TabStop = true;
            obj.TextLimit = 4500;
            obj.TextWidth = 80;
            obj.OnGetSource += new __OnGetSourceHandler__(Source_Meldungen_C2003);
            obj.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Meldungen_C2003);
            obj.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Meldungen_C2003);
            return obj;
        }
        #endregion
    }
}
