/*
 * Builds the controls for several form sub-forms through factory methods that create, place and
 * wire each one. The sub-forms are the "Zubehoer" edits and text box, the "Bild01" sub-form and
 * the "LVSumme" sub-form. Each leaf factory asks FORM for a control under a "C"-prefixed name,
 * sets its caption, position, size and flags, and attaches source, enable, validate or focus
 * callbacks where the field needs them. CreateSubForm_Bild01 and CreateSubForm_LVSumme call the
 * leaf factories in a fixed order. For each control they first ask OnBeforeCreateSubFormControl,
 * then add it to the sub-form, then report it through OnAfterCreateSubFormControl.
 */
namespace dalririo.translated
{
    public partial class fm004000_code : craftsBase.Modules.CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Creates the "Rabatt 2" edit, C2011, at x 6, y 74, the same row as C2012 further right.
        /// TextLimit caps the typed length at 6 and Decimals fixes two decimal places. The three
        /// callbacks supply the value, decide at run time whether the field can be used, and check
        /// the entry.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Zubehoer_IVbsEdit_2011()
        {
            craftsBase.Interfaces.IVbsEdit retValue;
            retValue = FORM.Create_IVbsEdit("C2011");
            retValue.Text = "Rabatt 2";
            retValue.x = 6;
            retValue.y = 74;
            retValue.cx = 48;
            retValue.cy = 12;
            retValue.Visible = true;
            retValue.Enabled = true;
            retValue.TabStop = true;
            retValue.TextLimit = 6;
            retValue.Decimals = 2;
            // The value comes from Source_Zubehoer_C2011 rather than from the Text caption set
            // above.
            retValue.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Zubehoer_C2011);
            // Enabled = true is only the starting state. The OnGetEnabled callback is registered
            // so the form can ask again whether the field may be edited.
            retValue.OnGetEnabled += new craftsBase.Interfaces.__OnGetEnabledHandler__(Enable_Zubehoer_C2011);
            // Input goes through OnValidate_Zubehoer_C2011. Removing this line would let any entry
            // within the text limit through unchecked.
            retValue.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Zubehoer_C2011);
            return retValue;
        }

        /// <summary>
        /// Creates the "Textbox" text control, C2001, at x 60, y 32 with width 206. It is the only
        /// control in this file that gets focus callbacks: OnSetFocus and OnKillFocus run when the
        /// user enters and leaves it. It has no validation or enable callback.
        /// </summary>
        private craftsBase.Interfaces.IVbsTextBox Create_Zubehoer_IVbsTextBox_2001()
        {
            craftsBase.Interfaces.IVbsTextBox retValue;
            retValue = FORM.Create_IVbsTextBox("C2001");
            retValue.Text = "Textbox";
            retValue.x = 60;
            retValue.y = 32;
            retValue.cx = 206;
            // The height is given as -2, unlike the positive heights of the fixed-size edits.
            // Negative sizes also appear in the Bild01 controls, so any change here should follow
            // the same convention.
            retValue.cy = -2;
            retValue.Visible = true;
            retValue.Enabled = true;
            retValue.TabStop = true;
            // The displayed content comes from Source_Zubehoer_C2001.
            retValue.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Zubehoer_C2001);
            retValue.OnSetFocus += new craftsBase.Interfaces.__OnSetFocusHandler__(OnSetFocus_Zubehoer_C2001);
            retValue.OnKillFocus += new craftsBase.Interfaces.__OnKillFocusHandler__(OnKillFocus_Zubehoer_C2001);
            return retValue;
        }

        /// <summary>
        /// Creates the "Preis Je" edit, C2014, at x 272, y 44. It is the only edit in this file
        /// with three decimal places, and its length limit of 10 covers them. It is wired like
        /// C2011, with source, enable and validation callbacks.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Zubehoer_IVbsEdit_2014()
        {
            craftsBase.Interfaces.IVbsEdit retValue;
            retValue = FORM.Create_IVbsEdit("C2014");
            retValue.Text = "Preis Je";
            retValue.x = 272;
            retValue.y = 44;
            retValue.cx = 48;
            retValue.cy = 12;
            retValue.Visible = true;
            retValue.Enabled = true;
            retValue.TabStop = true;
            retValue.TextLimit = 10;
            retValue.Decimals = 3;
            // The three callbacks follow the same pattern as C2011, with their own C2014 handlers.
            retValue.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Zubehoer_C2014);
            retValue.OnGetEnabled += new craftsBase.Interfaces.__OnGetEnabledHandler__(Enable_Zubehoer_C2014);
            retValue.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Zubehoer_C2014);
            return retValue;
        }

        /// <summary>
        /// Creates the "EkMat" edit, C2013, at x 330, y 44, directly above C2012 at x 330, y 74. It
        /// allows up to 14 characters with two decimals and carries source, enable and validation
        /// callbacks.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Zubehoer_IVbsEdit_2013()
        {
            craftsBase.Interfaces.IVbsEdit retValue;
            retValue = FORM.Create_IVbsEdit("C2013");
            retValue.Text = "EkMat";
            retValue.x = 330;
            retValue.y = 44;
            retValue.cx = 48;
            retValue.cy = 12;
            retValue.Visible = true;
            retValue.Enabled = true;
            retValue.TabStop = true;
            retValue.TextLimit = 14;
            retValue.Decimals = 2;
            retValue.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Zubehoer_C2013);
            retValue.OnGetEnabled += new craftsBase.Interfaces.__OnGetEnabledHandler__(Enable_Zubehoer_C2013);
            retValue.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Zubehoer_C2013);
            return retValue;
        }

        /// <summary>
        /// Creates the "EkNe" field, C2012, in the same column as C2013 and on the same row as
        /// C2011. It registers only a source callback. Entries are not validated here and no enable
        /// callback re-evaluates it.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Zubehoer_IVbsEdit_2012()
        {
            craftsBase.Interfaces.IVbsEdit retValue;
            retValue = FORM.Create_IVbsEdit("C2012");
            retValue.Text = "EkNe";
            retValue.x = 330;
            retValue.y = 74;
            retValue.cx = 48;
            retValue.cy = 12;
            retValue.Visible = true;
            retValue.Enabled = true;
            // With TabStop false, keyboard navigation passes over this field, unlike the
            // neighbouring edits.
            retValue.TabStop = false;
            // A fixed background colour is set here and on no other control in this file.
            retValue.BackColor = 0x00C0C0C0;
            retValue.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Zubehoer_C2012);
            return retValue;
        }

        /// <summary>
        /// Builds the "Bild01" sub-form from five controls: two group boxes, a web view and two
        /// edits. The order of the blocks is the order in which AddControl receives the controls.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Bild01()
        {
            craftsBase.Interfaces.ICraftsSubForm retValue;
            // The sub-form has to exist before any block runs, because every hook call and
            // AddControl uses it.
            retValue = FORM.Create_SubForm("Bild01");
            // A false return from OnBeforeCreateSubFormControl skips the whole block. The factory
            // is not called, nothing is added, and OnAfterCreateSubFormControl does not run for id
            // 1002. The number passed matches the numeric part of the control's name, C1002.
            if (OnBeforeCreateSubFormControl(retValue, 1002))
            {
                var retControl0 = Create_Bild01_IVbsGroupbox_1002();
                // The control is added before the after-hook runs, so OnAfterCreateSubFormControl
                // receives a control that already belongs to the sub-form.
                retValue.AddControl(retControl0);
                OnAfterCreateSubFormControl(retValue, 1002, retControl0);
            }
            if (OnBeforeCreateSubFormControl(retValue, 1001))
            {
                var retControl1 = Create_Bild01_IVbsGroupbox_1001();
                retValue.AddControl(retControl1);
                OnAfterCreateSubFormControl(retValue, 1001, retControl1);
            }
            // The name C2001 is also used by the Zubehoer text box in this file. Together with its
            // sub-form, the id is what tells the two apart in these hook calls.
            if (OnBeforeCreateSubFormControl(retValue, 2001))
            {
                var retControl2 = Create_Bild01_IVbsWebViewControl_2001();
                retValue.AddControl(retControl2);
                OnAfterCreateSubFormControl(retValue, 2001, retControl2);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2002))
            {
                var retControl3 = Create_Bild01_IVbsEdit_2002();
                retValue.AddControl(retControl3);
                OnAfterCreateSubFormControl(retValue, 2002, retControl3);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2003))
            {
                var retControl4 = Create_Bild01_IVbsEdit_2003();
                retValue.AddControl(retControl4);
                OnAfterCreateSubFormControl(retValue, 2003, retControl4);
            }
            // The sub-form is returned even if every hook refused its control, in which case it is
            // empty.
            return retValue;
        }

        /// <summary>
        /// Creates the group box captioned "Höhe in Zeilen", C1002. It spans y 2 to 30 (2 + 28),
        /// which holds the "Menge" edit at y 14, 12 high. Group boxes here register no callbacks.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Bild01_IVbsGroupbox_1002()
        {
            craftsBase.Interfaces.IVbsGroupbox retValue;
            retValue = FORM.Create_IVbsGroupbox("C1002");
            retValue.Text = "Höhe in Zeilen";
            // x -58 matches C1001 below, so both boxes line up in one column. The edits inside use
            // x -54, which is 4 units further in under the same convention.
            retValue.x = -58;
            retValue.y = 2;
            retValue.cx = -2;
            retValue.cy = 28;
            retValue.Visible = true;
            retValue.Enabled = true;
            return retValue;
        }

        /// <summary>
        /// Creates the group box captioned "X - Verschiebung", C1001. It spans y 32 to 60 (32 + 28)
        /// and holds the "MengeVA" edit at y 44, which ends at 56.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Bild01_IVbsGroupbox_1001()
        {
            craftsBase.Interfaces.IVbsGroupbox retValue;
            retValue = FORM.Create_IVbsGroupbox("C1001");
            retValue.Text = "X - Verschiebung";
            retValue.x = -58;
            retValue.y = 32;
            retValue.cx = -2;
            retValue.cy = 28;
            retValue.Visible = true;
            retValue.Enabled = true;
            return retValue;
        }

        /// <summary>
        /// Creates the web view captioned "Bild", C2001. It takes the area starting at x 2, y 2,
        /// and its content is supplied by Source_Bild01_C2001.
        /// </summary>
        private craftsBase.Interfaces.IVbsWebViewControl Create_Bild01_IVbsWebViewControl_2001()
        {
            craftsBase.Interfaces.IVbsWebViewControl retValue;
            retValue = FORM.Create_IVbsWebViewControl("C2001");
            retValue.Text = "Bild";
            retValue.x = 2;
            retValue.y = 2;
            // The width of -60 is paired with the group boxes' x of -58. Together they leave the
            // two-unit gap used elsewhere in this file between the web view and the column of
            // boxes.
            retValue.cx = -60;
            retValue.cy = -2;
            retValue.Visible = true;
            retValue.Enabled = true;
            // The web view is left out of the tab order, so keyboard focus moves only between the
            // two edits of this sub-form.
            retValue.TabStop = false;
            retValue.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Bild01_C2001);
            return retValue;
        }

        /// <summary>
        /// Creates the "Menge" edit, C2002, inside group box C1002. Unlike the Zubehoer edits, it
        /// sets no TextLimit or Decimals and registers no enable callback; only a source and a
        /// validation callback are attached.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Bild01_IVbsEdit_2002()
        {
            craftsBase.Interfaces.IVbsEdit retValue;
            retValue = FORM.Create_IVbsEdit("C2002");
            retValue.Text = "Menge";
            retValue.x = -54;
            retValue.y = 14;
            retValue.cx = 48;
            retValue.cy = 12;
            retValue.Visible = true;
            retValue.Enabled = true;
            retValue.TabStop = true;
            // The value is read through Source_Bild01_C2002 and entries are checked by
            // OnValidate_Bild01_C2002.
            retValue.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Bild01_C2002);
            retValue.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Bild01_C2002);
            return retValue;
        }

        /// <summary>
        /// Creates the "MengeVA" edit, C2003, inside group box C1001, 30 units below C2002 (y 44
        /// against 14). That matches the 30-unit step between the two boxes (y 32 against 2). It is
        /// wired the same way as C2002, with its own C2003 handlers.
        /// </summary>
        private craftsBase.Interfaces.IVbsEdit Create_Bild01_IVbsEdit_2003()
        {
            craftsBase.Interfaces.IVbsEdit retValue;
            retValue = FORM.Create_IVbsEdit("C2003");
            retValue.Text = "MengeVA";
            retValue.x = -54;
            retValue.y = 44;
            retValue.cx = 48;
            retValue.cy = 12;
            retValue.Visible = true;
            retValue.Enabled = true;
            retValue.TabStop = true;
            retValue.OnGetSource += new craftsBase.Interfaces.__OnGetSourceHandler__(Source_Bild01_C2003);
            retValue.OnValidate2 += new craftsBase.Interfaces.__OnValidate2Handler__(OnValidate_Bild01_C2003);
            return retValue;
        }

        /// <summary>
        /// Builds the "LVSumme" sub-form from 41 controls: 17 group boxes, then edits, a check box,
        /// icon buttons, radio buttons and one push button. The blocks do not follow numeric id
        /// order. For example, 1006 and 1007 come before 1004, and icon button 2017 comes between
        /// edits 2012 and 2013. Controls are handed to AddControl in exactly this sequence.
        /// </summary>
        private craftsBase.Interfaces.ICraftsSubForm CreateSubForm_LVSumme()
        {
            craftsBase.Interfaces.ICraftsSubForm retValue;
            retValue = FORM.Create_SubForm("LVSumme");
            // Each block applies the same before-hook, add, after-hook sequence as in Bild01. A
            // false return from the before-hook for one id skips that control only, and the blocks
            // after it still run.
            if (OnBeforeCreateSubFormControl(retValue, 1001))
            {
                var retControl0 = Create_LVSumme_IVbsGroupbox_1001();
                retValue.AddControl(retControl0);
                OnAfterCreateSubFormControl(retValue, 1001, retControl0);
            }
            if (OnBeforeCreateSubFormControl(retValue, 1006))
            {
                var retControl1 = Create_LVSumme_IVbsGroupbox_1006();
                retValue.AddControl(retControl1);
                OnAfterCreateSubFormControl(retValue, 1006, retControl1);
            }
            if (OnBeforeCreateSubFormControl(retValue, 1007))
            {
                var retControl2 = Create_LVSumme_IVbsGroupbox_1007();
                retValue.AddControl(retControl2);
                OnAfterCreateSubFormControl(retValue, 1007, retControl2);
            }
            if (OnBeforeCreateSubFormControl(retValue, 1004))
            {
                var retControl3 = Create_LVSumme_IVbsGroupbox_1004();
                retValue.AddControl(retControl3);
                OnAfterCreateSubFormControl(retValue, 1004, retControl3);
            }
            if (OnBeforeCreateSubFormControl(retValue, 1005))
            {
                var retControl4 = Create_LVSumme_IVbsGroupbox_1005();
                retValue.AddControl(retControl4);
                OnAfterCreateSubFormControl(retValue, 1005, retControl4);
            }
            if (OnBeforeCreateSubFormControl(retValue, 1009))
            {
                var retControl5 = Create_LVSumme_IVbsGroupbox_1009();
                retValue.AddControl(retControl5);
                OnAfterCreateSubFormControl(retValue, 1009, retControl5);
            }
            if (OnBeforeCreateSubFormControl(retValue, 1008))
            {
                var retControl6 = Create_LVSumme_IVbsGroupbox_1008();
                retValue.AddControl(retControl6);
                OnAfterCreateSubFormControl(retValue, 1008, retControl6);
            }
            if (OnBeforeCreateSubFormControl(retValue, 1002))
            {
                var retControl7 = Create_LVSumme_IVbsGroupbox_1002();
                retValue.AddControl(retControl7);
                OnAfterCreateSubFormControl(retValue, 1002, retControl7);
            }
            if (OnBeforeCreateSubFormControl(retValue, 1003))
            {
                var retControl8 = Create_LVSumme_IVbsGroupbox_1003();
                retValue.AddControl(retControl8);
                OnAfterCreateSubFormControl(retValue, 1003, retControl8);
            }
            if (OnBeforeCreateSubFormControl(retValue, 1012))
            {
                var retControl9 = Create_LVSumme_IVbsGroupbox_1012();
                retValue.AddControl(retControl9);
                OnAfterCreateSubFormControl(retValue, 1012, retControl9);
            }
            if (OnBeforeCreateSubFormControl(retValue, 1013))
            {
                var retControl10 = Create_LVSumme_IVbsGroupbox_1013();
                retValue.AddControl(retControl10);
                OnAfterCreateSubFormControl(retValue, 1013, retControl10);
            }
            if (OnBeforeCreateSubFormControl(retValue, 1014))
            {
                var retControl11 = Create_LVSumme_IVbsGroupbox_1014();
                retValue.AddControl(retControl11);
                OnAfterCreateSubFormControl(retValue, 1014, retControl11);
            }
            if (OnBeforeCreateSubFormControl(retValue, 1016))
            {
                var retControl12 = Create_LVSumme_IVbsGroupbox_1016();
                retValue.AddControl(retControl12);
                OnAfterCreateSubFormControl(retValue, 1016, retControl12);
            }
            if (OnBeforeCreateSubFormControl(retValue, 1010))
            {
                var retControl13 = Create_LVSumme_IVbsGroupbox_1010();
                retValue.AddControl(retControl13);
                OnAfterCreateSubFormControl(retValue, 1010, retControl13);
            }
            if (OnBeforeCreateSubFormControl(retValue, 1011))
            {
                var retControl14 = Create_LVSumme_IVbsGroupbox_1011();
                retValue.AddControl(retControl14);
                OnAfterCreateSubFormControl(retValue, 1011, retControl14);
            }
            if (OnBeforeCreateSubFormControl(retValue, 1017))
            {
                var retControl15 = Create_LVSumme_IVbsGroupbox_1017();
                retValue.AddControl(retControl15);
                OnAfterCreateSubFormControl(retValue, 1017, retControl15);
            }
            if (OnBeforeCreateSubFormControl(retValue, 1015))
            {
                var retControl16 = Create_LVSumme_IVbsGroupbox_1015();
                retValue.AddControl(retControl16);
                OnAfterCreateSubFormControl(retValue, 1015, retControl16);
            }
            // The group boxes are all created before the first edit. Moving an edit block above
            // the group boxes changes the order in which the sub-form receives its controls.
            if (OnBeforeCreateSubFormControl(retValue, 2001))
            {
                var retControl17 = Create_LVSumme_IVbsEdit_2001();
                retValue.AddControl(retControl17);
                OnAfterCreateSubFormControl(retValue, 2001, retControl17);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2003))
            {
                var retControl18 = Create_LVSumme_IVbsEdit_2003();
                retValue.AddControl(retControl18);
                OnAfterCreateSubFormControl(retValue, 2003, retControl18);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2002))
            {
                var retControl19 = Create_LVSumme_IVbsEdit_2002();
                retValue.AddControl(retControl19);
                OnAfterCreateSubFormControl(retValue, 2002, retControl19);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2004))
            {
                var retControl20 = Create_LVSumme_IVbsEdit_2004();
                retValue.AddControl(retControl20);
                OnAfterCreateSubFormControl(retValue, 2004, retControl20);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2005))
            {
                var retControl21 = Create_LVSumme_IVbsEdit_2005();
                retValue.AddControl(retControl21);
                OnAfterCreateSubFormControl(retValue, 2005, retControl21);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2006))
            {
                var retControl22 = Create_LVSumme_IVbsEdit_2006();
                retValue.AddControl(retControl22);
                OnAfterCreateSubFormControl(retValue, 2006, retControl22);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2007))
            {
                var retControl23 = Create_LVSumme_IVbsEdit_2007();
                retValue.AddControl(retControl23);
                OnAfterCreateSubFormControl(retValue, 2007, retControl23);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2008))
            {
                var retControl24 = Create_LVSumme_IVbsEdit_2008();
                retValue.AddControl(retControl24);
                OnAfterCreateSubFormControl(retValue, 2008, retControl24);
            }
            // Id 2009 is the only check box, and it sits between edits 2008 and 2011.
            if (OnBeforeCreateSubFormControl(retValue, 2009))
            {
                var retControl25 = Create_LVSumme_IVbsCheckbox_2009();
                retValue.AddControl(retControl25);
                OnAfterCreateSubFormControl(retValue, 2009, retControl25);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2011))
            {
                var retControl26 = Create_LVSumme_IVbsEdit_2011();
                retValue.AddControl(retControl26);
                OnAfterCreateSubFormControl(retValue, 2011, retControl26);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2010))
            {
                var retControl27 = Create_LVSumme_IVbsEdit_2010();
                retValue.AddControl(retControl27);
                OnAfterCreateSubFormControl(retValue, 2010, retControl27);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2012))
            {
                var retControl28 = Create_LVSumme_IVbsEdit_2012();
                retValue.AddControl(retControl28);
                OnAfterCreateSubFormControl(retValue, 2012, retControl28);
            }
            // Icon buttons 2017, 2023, 2020 and 2021 alternate with edits 2013 to 2016. Each
            // button is added just before one edit.
            if (OnBeforeCreateSubFormControl(retValue, 2017))
            {
                var retControl29 = Create_LVSumme_IVbsIconButton_2017();
                retValue.AddControl(retControl29);
                OnAfterCreateSubFormControl(retValue, 2017, retControl29);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2013))
            {
                var retControl30 = Create_LVSumme_IVbsEdit_2013();
                retValue.AddControl(retControl30);
                OnAfterCreateSubFormControl(retValue, 2013, retControl30);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2023))
            {
                var retControl31 = Create_LVSumme_IVbsIconButton_2023();
                retValue.AddControl(retControl31);
                OnAfterCreateSubFormControl(retValue, 2023, retControl31);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2014))
            {
                var retControl32 = Create_LVSumme_IVbsEdit_2014();
                retValue.AddControl(retControl32);
                OnAfterCreateSubFormControl(retValue, 2014, retControl32);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2020))
            {
                var retControl33 = Create_LVSumme_IVbsIconButton_2020();
                retValue.AddControl(retControl33);
                OnAfterCreateSubFormControl(retValue, 2020, retControl33);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2015))
            {
                var retControl34 = Create_LVSumme_IVbsEdit_2015();
                retValue.AddControl(retControl34);
                OnAfterCreateSubFormControl(retValue, 2015, retControl34);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2021))
            {
                var retControl35 = Create_LVSumme_IVbsIconButton_2021();
                retValue.AddControl(retControl35);
                OnAfterCreateSubFormControl(retValue, 2021, retControl35);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2016))
            {
                var retControl36 = Create_LVSumme_IVbsEdit_2016();
                retValue.AddControl(retControl36);
                OnAfterCreateSubFormControl(retValue, 2016, retControl36);
            }
            // Radio buttons 2018, 2019 and 2024 are added one after another, so they sit next to
            // each other in the sub-form's control sequence.
            if (OnBeforeCreateSubFormControl(retValue, 2018))
            {
                var retControl37 = Create_LVSumme_IVbsRadioButton_2018();
                retValue.AddControl(retControl37);
                OnAfterCreateSubFormControl(retValue, 2018, retControl37);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2019))
            {
                var retControl38 = Create_LVSumme_IVbsRadioButton_2019();
                retValue.AddControl(retControl38);
                OnAfterCreateSubFormControl(retValue, 2019, retControl38);
            }
            if (OnBeforeCreateSubFormControl(retValue, 2024))
            {
                var retControl39 = Create_LVSumme_IVbsRadioButton_2024();
                retValue.AddControl(retControl39);
                OnAfterCreateSubFormControl(retValue, 2024, retControl39);
            }
            // Push button 2022 is the last control added to this sub-form.
            if (OnBeforeCreateSubFormControl(retValue, 2022))
            {
                var retControl40 = Create_LVSumme_IVbsPushButton_2022();
                retValue.AddControl(retControl40);
                OnAfterCreateSubFormControl(retValue, 2022, retControl40);
            }
            // The sub-form is returned with whichever of the 41 controls the before-hook allowed.
            return retValue;
        }

        /// <summary>
        /// Creates the group box captioned "Preis", C1001, at x 234, y 2. It is 32 wide, so it ends
        /// at x 266, and 88 high, which is taller than the 28-high boxes beside it.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_LVSumme_IVbsGroupbox_1001()
        {
            craftsBase.Interfaces.IVbsGroupbox retValue;
            retValue = FORM.Create_IVbsGroupbox("C1001");
            retValue.Text = "Preis";
            retValue.x = 234;
            retValue.y = 2;
            retValue.cx = 32;
            retValue.cy = 88;
            retValue.Visible = true;
            retValue.Enabled = true;
            return retValue;
        }

        /// <summary>
        /// Creates the group box captioned "VK Mat.+Fremd", C1006, at x 268. That is two units
        /// right of where C1001 ends at 266, and the box is 56 wide, so it ends at 324.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_LVSumme_IVbsGroupbox_1006()
        {
            craftsBase.Interfaces.IVbsGroupbox retValue;
            retValue = FORM.Create_IVbsGroupbox("C1006");
            retValue.Text = "VK Mat.+Fremd";
            retValue.x = 268;
            retValue.y = 2;
            retValue.cx = 56;
            retValue.cy = 28;
            retValue.Visible = true;
            retValue.Enabled = true;
            return retValue;
        }

        /// <summary>
        /// Creates the group box captioned "VK Lohn", C1007, at x 326. It follows C1006 with the
        /// same two-unit gap (324 + 2) and the same 56 by 28 size, so the two boxes form one row at
        /// y 2.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_LVSumme_IVbsGroupbox_1007()
        {
            craftsBase.Interfaces.IVbsGroupbox retValue;
            retValue = FORM.Create_IVbsGroupbox("C1007");
            retValue.Text = "VK Lohn";
            retValue.x = 326;
            retValue.y = 2;
            retValue.cx = 56;
            retValue.cy = 28;
            retValue.Visible = true;
            retValue.Enabled = true;
            return retValue;
        }
    }
}
