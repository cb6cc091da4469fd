/*
 * Builds the controls of a dialog with five pages and handles clicks on some controls of the last
 * page. CreateSubFormByName matches each name listed by GetAutoDlgPages to a builder. The Page1001
 * builder creates its controls one by one through factory methods on FORM, and each control passes
 * through the OnBeforeCreateSubFormControl and OnAfterCreateSubFormControl hooks. Each radio
 * button gets source, enabled and click handlers. The Page1005 handlers flip flags on shared state
 * (the dynamic UserData of FORM.SubForm and Param.m_ExtData), or end the dialog through
 * OnCmdAccept or FORM.EndModal.
 */
namespace dalririo.translated
{
// =========================================================
//
// This file was created by Constructor
//
// =========================================================
//
// Klasse  : Form Programm fm000023.Default
// Datum   : 20.11.14
// =========================================================
//


using craftsBase.Interfaces;
using craftsBase.Modules;
using Microsoft.VisualBasic;
    public partial class fm000023_code : CVbsFormModule, Ifm000023_code
    {

        // =========================================================

        public void OnClick_Page1005_C2014()
        {
            ((dynamic)FORM.SubForm.UserData).m_rTmp.m_DRKNACTEXT = !((dynamic)FORM.SubForm.UserData).m_rTmp.m_DRKNACTEXT;
        }
        /// <summary>
        /// The control shows the inverse of m_bCloseAllways, so a false flag is shown as true.
        /// </summary>
        public object Source_Page1005_C2015()
        {
            return !Param.m_ExtData.m_bCloseAllways;
        }

        /// <summary>
        /// Flips the same flag that Source_Page1005_C2015 reads inverted, so the shown value
        /// changes on every click. For example, a flag of false is shown as true; one click sets
        /// the flag to true, and the next read shows false.
        /// </summary>
        public void OnClick_Page1005_C2015()
        {
            Param.m_ExtData.m_bCloseAllways = !Param.m_ExtData.m_bCloseAllways;
        }

        /// <summary>
        /// Returns an empty string on every call, so this control's source never depends on dialog
        /// data.
        /// </summary>
        public object Source_Page1005_C2016()
        {
            return "";
        }

        /// <summary>
        /// Hands the click to OnCmdAccept; nothing in this handler closes the form itself.
        /// </summary>
        public void OnClick_Page1005_C2016()
        {
            OnCmdAccept();
        }

        /// <summary>
        /// Returns an empty string on every call, like the source of C2016.
        /// </summary>
        public object Source_Page1005_C2017()
        {
            return "";
        }

        /// <summary>
        /// Ends the modal dialog directly without going through OnCmdAccept, which is the
        /// difference from the C2016 click.
        /// </summary>
        public void OnClick_Page1005_C2017()
        {
            FORM.EndModal();
        }

        // ===================================
        // TEMPLATE FUNCTIONS
        // ===================================
        public override ICraftsSubForm CreateSubFormByName(string bsName)
        {
            // A C# string switch compares names exactly and with case, so "page1001" matches no
            // case and falls through to null.
            switch (bsName)
            {
                case "Page1001":
                    return CreateSubForm_Page1001();
                case "Page1002":
                	return CreateSubForm_Page1002();
                case "Page1003":
                	return CreateSubForm_Page1003();
                case "Page1004":
                	return CreateSubForm_Page1004();
                case "Page1005":
                	return CreateSubForm_Page1005();
                }
            // A name outside the five cases gives null, so callers get no subform for it and must
            // handle that.
            return null;
        }

        public override string GetAutoDlgPages()
        {
            // The names are separated by semicolons, with one after the last. Each listed name
            // needs a matching case in CreateSubFormByName, or that page builds as null.
            return "Page1001;Page1002;Page1003;Page1004;Page1005;";
        }

        // -----------------------------------
        // TEMPLATE FUNCTIONS SUBFORM Page1001
        // -----------------------------------
        private ICraftsSubForm CreateSubForm_Page1001()
        {
            // The subform is created first, and each control below is added to this same instance
            // before it is returned.
            ICraftsSubForm subForm1001 = FORM.Create_SubForm("Page1001");
            // Each control is built only when OnBeforeCreateSubFormControl returns true for its
            // id. When it returns false, the factory method is not called, nothing is added and
            // the after-hook is skipped for that id, so the page can lack that control.
            if (OnBeforeCreateSubFormControl(subForm1001, 1001))
            {
                IVbsGroupbox ctrl1001 = Create_Page1001_IVbsGroupbox_1001();
                // The control is added before the after-hook runs, so OnAfterCreateSubFormControl
                // gets a control that already belongs to the subform.
                subForm1001.AddControl(ctrl1001);
                OnAfterCreateSubFormControl(subForm1001, 1001, ctrl1001);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 1002))
            {
                IVbsGroupbox ctrl1002 = Create_Page1001_IVbsGroupbox_1002();
                subForm1001.AddControl(ctrl1002);
                OnAfterCreateSubFormControl(subForm1001, 1002, ctrl1002);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 1003))
            {
                IVbsGroupbox ctrl1003 = Create_Page1001_IVbsGroupbox_1003();
                subForm1001.AddControl(ctrl1003);
                OnAfterCreateSubFormControl(subForm1001, 1003, ctrl1003);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 1004))
            {
                IVbsGroupbox ctrl1004 = Create_Page1001_IVbsGroupbox_1004();
                subForm1001.AddControl(ctrl1004);
                OnAfterCreateSubFormControl(subForm1001, 1004, ctrl1004);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 1005))
            {
                IVbsGroupbox ctrl1005 = Create_Page1001_IVbsGroupbox_1005();
                subForm1001.AddControl(ctrl1005);
                OnAfterCreateSubFormControl(subForm1001, 1005, ctrl1005);
            }
            // The radio buttons follow the five group boxes, so every group box has already been
            // added before any button.
            if (OnBeforeCreateSubFormControl(subForm1001, 2001))
            {
                IVbsRadioButton ctrl2001 = Create_Page1001_IVbsRadioButton_2001();
                subForm1001.AddControl(ctrl2001);
                OnAfterCreateSubFormControl(subForm1001, 2001, ctrl2001);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 2002))
            {
                IVbsRadioButton ctrl2002 = Create_Page1001_IVbsRadioButton_2002();
                subForm1001.AddControl(ctrl2002);
                OnAfterCreateSubFormControl(subForm1001, 2002, ctrl2002);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 2003))
            {
                IVbsRadioButton ctrl2003 = Create_Page1001_IVbsRadioButton_2003();
                subForm1001.AddControl(ctrl2003);
                OnAfterCreateSubFormControl(subForm1001, 2003, ctrl2003);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 2004))
            {
                IVbsRadioButton ctrl2004 = Create_Page1001_IVbsRadioButton_2004();
                subForm1001.AddControl(ctrl2004);
                OnAfterCreateSubFormControl(subForm1001, 2004, ctrl2004);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 2005))
            {
                IVbsRadioButton ctrl2005 = Create_Page1001_IVbsRadioButton_2005();
                subForm1001.AddControl(ctrl2005);
                OnAfterCreateSubFormControl(subForm1001, 2005, ctrl2005);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 2006))
            {
                IVbsRadioButton ctrl2006 = Create_Page1001_IVbsRadioButton_2006();
                subForm1001.AddControl(ctrl2006);
                OnAfterCreateSubFormControl(subForm1001, 2006, ctrl2006);
            }
            // C2008 comes before C2007 here, which matches the layout: C2008 sits at y 40 and
            // C2007 at y 52 in the same column.
            if (OnBeforeCreateSubFormControl(subForm1001, 2008))
            {
                IVbsRadioButton ctrl2008 = Create_Page1001_IVbsRadioButton_2008();
                subForm1001.AddControl(ctrl2008);
                OnAfterCreateSubFormControl(subForm1001, 2008, ctrl2008);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 2007))
            {
                IVbsRadioButton ctrl2007 = Create_Page1001_IVbsRadioButton_2007();
                subForm1001.AddControl(ctrl2007);
                OnAfterCreateSubFormControl(subForm1001, 2007, ctrl2007);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 2009))
            {
                IVbsRadioButton ctrl2009 = Create_Page1001_IVbsRadioButton_2009();
                subForm1001.AddControl(ctrl2009);
                OnAfterCreateSubFormControl(subForm1001, 2009, ctrl2009);
            }
            // C2018 and C2019 are added before C2010, so the adding order does not follow the id
            // order for these controls.
            if (OnBeforeCreateSubFormControl(subForm1001, 2018))
            {
                IVbsRadioButton ctrl2018 = Create_Page1001_IVbsRadioButton_2018();
                subForm1001.AddControl(ctrl2018);
                OnAfterCreateSubFormControl(subForm1001, 2018, ctrl2018);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 2019))
            {
                IVbsCombobox ctrl2019 = Create_Page1001_IVbsCombobox_2019();
                subForm1001.AddControl(ctrl2019);
                OnAfterCreateSubFormControl(subForm1001, 2019, ctrl2019);
            }
            // The edits, icon buttons and push buttons follow, again each behind its own
            // before-hook check.
            if (OnBeforeCreateSubFormControl(subForm1001, 2010))
            {
                IVbsEdit ctrl2010 = Create_Page1001_IVbsEdit_2010();
                subForm1001.AddControl(ctrl2010);
                OnAfterCreateSubFormControl(subForm1001, 2010, ctrl2010);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 2011))
            {
                IVbsIconButton ctrl2011 = Create_Page1001_IVbsIconButton_2011();
                subForm1001.AddControl(ctrl2011);
                OnAfterCreateSubFormControl(subForm1001, 2011, ctrl2011);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 2012))
            {
                IVbsEdit ctrl2012 = Create_Page1001_IVbsEdit_2012();
                subForm1001.AddControl(ctrl2012);
                OnAfterCreateSubFormControl(subForm1001, 2012, ctrl2012);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 2013))
            {
                IVbsEdit ctrl2013 = Create_Page1001_IVbsEdit_2013();
                subForm1001.AddControl(ctrl2013);
                OnAfterCreateSubFormControl(subForm1001, 2013, ctrl2013);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 2014))
            {
                IVbsIconButton ctrl2014 = Create_Page1001_IVbsIconButton_2014();
                subForm1001.AddControl(ctrl2014);
                OnAfterCreateSubFormControl(subForm1001, 2014, ctrl2014);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 2015))
            {
                IVbsEdit ctrl2015 = Create_Page1001_IVbsEdit_2015();
                subForm1001.AddControl(ctrl2015);
                OnAfterCreateSubFormControl(subForm1001, 2015, ctrl2015);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 2016))
            {
                IVbsEdit ctrl2016 = Create_Page1001_IVbsEdit_2016();
                subForm1001.AddControl(ctrl2016);
                OnAfterCreateSubFormControl(subForm1001, 2016, ctrl2016);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 2017))
            {
                IVbsPushButton ctrl2017 = Create_Page1001_IVbsPushButton_2017();
                subForm1001.AddControl(ctrl2017);
                OnAfterCreateSubFormControl(subForm1001, 2017, ctrl2017);
            }
            if (OnBeforeCreateSubFormControl(subForm1001, 2020))
            {
                IVbsPushButton ctrl2020 = Create_Page1001_IVbsPushButton_2020();
                subForm1001.AddControl(ctrl2020);
                OnAfterCreateSubFormControl(subForm1001, 2020, ctrl2020);
            }
            // Controls whose before-hook returned false are absent; the subform itself is returned
            // either way.
            return subForm1001;
        }
        // -----------------------------------------------------
        // CREATE CONTROLS FOR FORM Page1001
        // -----------------------------------------------------

        IVbsGroupbox Create_Page1001_IVbsGroupbox_1001()
        {
            // The string passed to the factory is the control name and follows the pattern C plus
            // the numeric id used by the hooks.
            IVbsGroupbox ctrl1001 = FORM.Create_IVbsGroupbox("C1001");
            ctrl1001.Text = "Belegart";
            ctrl1001.x = 2;
            ctrl1001.y = 2;
            // Width is -2 here rather than a positive size, the same value C1004 uses. The height
            // of 66 from y 2 ends this box at 68, just above the row that starts at y 70.
            ctrl1001.cx = -2;
            ctrl1001.cy = 66;
            ctrl1001.Visible = true;
            ctrl1001.Enabled = true;
            return ctrl1001;
        }
        IVbsGroupbox Create_Page1001_IVbsGroupbox_1002()
        {
            // With x 2 and width 70, this box ends at 72, leaving a gap of 2 before C1003 at x 74.
            IVbsGroupbox ctrl1002 = FORM.Create_IVbsGroupbox("C1002");
            ctrl1002.Text = "Projekt";
            ctrl1002.x = 2;
            ctrl1002.y = 70;
            ctrl1002.cx = 70;
            ctrl1002.cy = 28;
            ctrl1002.Visible = true;
            ctrl1002.Enabled = true;
            return ctrl1002;
        }
        IVbsGroupbox Create_Page1001_IVbsGroupbox_1003()
        {
            IVbsGroupbox ctrl1003 = FORM.Create_IVbsGroupbox("C1003");
            ctrl1003.Text = "Belegnummer";
            // 74 plus width 58 ends at 132, and C1004 starts 2 further on at 134.
            ctrl1003.x = 74;
            ctrl1003.y = 70;
            ctrl1003.cx = 58;
            ctrl1003.cy = 28;
            ctrl1003.Visible = true;
            ctrl1003.Enabled = true;
            return ctrl1003;
        }
        IVbsGroupbox Create_Page1001_IVbsGroupbox_1004()
        {
            IVbsGroupbox ctrl1004 = FORM.Create_IVbsGroupbox("C1004");
            ctrl1004.Text = "Kunde";
            ctrl1004.x = 134;
            ctrl1004.y = 70;
            // The same -2 width as C1001; the other boxes in this row use positive widths.
            ctrl1004.cx = -2;
            ctrl1004.cy = 28;
            ctrl1004.Visible = true;
            ctrl1004.Enabled = true;
            return ctrl1004;
        }
        IVbsGroupbox Create_Page1001_IVbsGroupbox_1005()
        {
            IVbsGroupbox ctrl1005 = FORM.Create_IVbsGroupbox("C1005");
            ctrl1005.Text = "Kostenträger";
            // On the row below (y 100 = 70 + 28 + 2), width 130 from x 2 ends at 132, the same
            // right edge as C1003 above it.
            ctrl1005.x = 2;
            ctrl1005.y = 100;
            ctrl1005.cx = 130;
            ctrl1005.cy = 28;
            ctrl1005.Visible = true;
            ctrl1005.Enabled = true;
            return ctrl1005;
        }
        IVbsRadioButton Create_Page1001_IVbsRadioButton_2001()
        {
            // This first button lies inside C1001, which spans y 2 to 68. The buttons in a column
            // step down by 12 (16, 28, 40, 52), so the last one, 8 high at y 52, ends at 60.
            IVbsRadioButton ctrl2001 = FORM.Create_IVbsRadioButton("C2001");
            ctrl2001.Text = "Rechnung";
            ctrl2001.x = 8;
            ctrl2001.y = 16;
            ctrl2001.cx = 60;
            // Unlike the group boxes, each radio button sets TabStop and wires three handlers.
            ctrl2001.cy = 8;
            ctrl2001.Visible = true;
            ctrl2001.Enabled = true;
            ctrl2001.TabStop = true;
            // Every radio button has its own SubType: C2001 to C2006 use 1 to 6, C2007 uses 7 and
            // C2008 uses 8. The value follows the last digit of the id, not the position on
            // screen.
            ctrl2001.SubType = 1;
            // Each button subscribes the source, enabled and click handlers named after its own
            // page and id, so the handler names must match these delegates.
            ctrl2001.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2001);
            ctrl2001.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2001);
            ctrl2001.OnClick += new __OnClickHandler__(OnClick_Page1001_C2001);
            return ctrl2001;
        }
        IVbsRadioButton Create_Page1001_IVbsRadioButton_2002()
        {
            IVbsRadioButton ctrl2002 = FORM.Create_IVbsRadioButton("C2002");
            ctrl2002.Text = "Gutschrift";
            // Same column as C2001 at x 8, one step of 12 lower.
            ctrl2002.x = 8;
            ctrl2002.y = 28;
            ctrl2002.cx = 60;
            ctrl2002.cy = 8;
            ctrl2002.Visible = true;
            ctrl2002.Enabled = true;
            ctrl2002.TabStop = true;
            ctrl2002.SubType = 2;
            ctrl2002.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2002);
            ctrl2002.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2002);
            ctrl2002.OnClick += new __OnClickHandler__(OnClick_Page1001_C2002);
            return ctrl2002;
        }
        IVbsRadioButton Create_Page1001_IVbsRadioButton_2003()
        {
            IVbsRadioButton ctrl2003 = FORM.Create_IVbsRadioButton("C2003");
            ctrl2003.Text = "Teilrechnung";
            ctrl2003.x = 8;
            // Third slot of the left column, y 28 + 12.
            ctrl2003.y = 40;
            ctrl2003.cx = 60;
            ctrl2003.cy = 8;
            ctrl2003.Visible = true;
            ctrl2003.Enabled = true;
            ctrl2003.TabStop = true;
            ctrl2003.SubType = 3;
            ctrl2003.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2003);
            ctrl2003.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2003);
            ctrl2003.OnClick += new __OnClickHandler__(OnClick_Page1001_C2003);
            return ctrl2003;
        }
        IVbsRadioButton Create_Page1001_IVbsRadioButton_2004()
        {
            IVbsRadioButton ctrl2004 = FORM.Create_IVbsRadioButton("C2004");
            ctrl2004.Text = "Schlussrechnung";
            ctrl2004.x = 8;
            // Last slot of the left column; with height 8 it ends at y 60, inside C1001.
            ctrl2004.y = 52;
            ctrl2004.cx = 60;
            ctrl2004.cy = 8;
            ctrl2004.Visible = true;
            ctrl2004.Enabled = true;
            ctrl2004.TabStop = true;
            ctrl2004.SubType = 4;
            ctrl2004.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2004);
            ctrl2004.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2004);
            ctrl2004.OnClick += new __OnClickHandler__(OnClick_Page1001_C2004);
            return ctrl2004;
        }
        IVbsRadioButton Create_Page1001_IVbsRadioButton_2005()
        {
            IVbsRadioButton ctrl2005 = FORM.Create_IVbsRadioButton("C2005");
            ctrl2005.Text = "Materialschein";
            // The second column starts at x 88, so the width of 60 from x 8 (ending at 68) leaves
            // 20 between the columns.
            ctrl2005.x = 88;
            ctrl2005.y = 16;
            ctrl2005.cx = 60;
            ctrl2005.cy = 8;
            ctrl2005.Visible = true;
            ctrl2005.Enabled = true;
            ctrl2005.TabStop = true;
            ctrl2005.SubType = 5;
            ctrl2005.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2005);
            ctrl2005.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2005);
            ctrl2005.OnClick += new __OnClickHandler__(OnClick_Page1001_C2005);
            return ctrl2005;
        }
        IVbsRadioButton Create_Page1001_IVbsRadioButton_2006()
        {
            IVbsRadioButton ctrl2006 = FORM.Create_IVbsRadioButton("C2006");
            ctrl2006.Text = "Lieferschein";
            ctrl2006.x = 88;
            ctrl2006.y = 28;
            ctrl2006.cx = 60;
            ctrl2006.cy = 8;
            ctrl2006.Visible = true;
            ctrl2006.Enabled = true;
            ctrl2006.TabStop = true;
            ctrl2006.SubType = 6;
            ctrl2006.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2006);
            ctrl2006.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2006);
            ctrl2006.OnClick += new __OnClickHandler__(OnClick_Page1001_C2006);
            return ctrl2006;
        }
        IVbsRadioButton Create_Page1001_IVbsRadioButton_2008()
        {
            // Third slot of the right column (y 40), although its id is higher than the C2007
            // below it.
            IVbsRadioButton ctrl2008 = FORM.Create_IVbsRadioButton("C2008");
            ctrl2008.Text = "Angebot";
            ctrl2008.x = 88;
            ctrl2008.y = 40;
            ctrl2008.cx = 60;
            ctrl2008.cy = 8;
            ctrl2008.Visible = true;
            ctrl2008.Enabled = true;
            ctrl2008.TabStop = true;
            // SubType 8 follows the id, not the slot; C2007 in the slot below carries 7.
            ctrl2008.SubType = 8;
            ctrl2008.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2008);
            ctrl2008.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2008);
            ctrl2008.OnClick += new __OnClickHandler__(OnClick_Page1001_C2008);
            return ctrl2008;
        }
        IVbsRadioButton Create_Page1001_IVbsRadioButton_2007()
        {
            IVbsRadioButton ctrl2007 = FORM.Create_IVbsRadioButton("C2007");
            ctrl2007.Text = "Auftragsbestätigung";
            ctrl2007.x = 88;
            ctrl2007.y = 52;
            // Width 70 instead of 60, so from x 88 it reaches 158; it is the only radio button
            // wider than 60.
            ctrl2007.cx = 70;
            ctrl2007.cy = 8;
            ctrl2007.Visible = true;
            ctrl2007.Enabled = true;
            ctrl2007.TabStop = true;
            // SubType 7 matches the id 2007 even though this button is built after C2008.
            ctrl2007.SubType = 7;
            ctrl2007.OnGetSource += new __OnGetSourceHandler__(Source_Page1001_C2007);
            ctrl2007.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1001_C2007);
            ctrl2007.OnClick += new __OnClickHandler__(OnClick_Page1001_C2007);
            return ctrl2007;
        }

    } // class

} // namespace
