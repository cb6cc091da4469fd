/*
 * Builds the controls of two subforms, "Page1003" and "Page1004", plus one push button. Each
 * control is requested from FORM under an id string made of "C" plus a number, given its label, x,
 * y, cx, cy and state flags, and hooked to its own handler methods. CreateSubForm_Page1003 and
 * CreateSubForm_Page1004 drive the process. For each numeric id they ask
 * OnBeforeCreateSubFormControl whether to build the control, then call the matching Create_
 * method, add the result to the subform and report it through OnAfterCreateSubFormControl.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm000023_code : CVbsFormModule, Ifm000023_code
    {
        /// <summary>
        /// Builds the push button with id "C2010". Unlike the Page1003 controls, it gets only a
        /// click handler and no source or enabled callback, so nothing in this file recomputes its
        /// Enabled state after it is set here.
        /// </summary>
        private IVbsPushButton Create_Page1002_IVbsPushButton_2010()
        {
            // The id "C2010" is also given to a radio button in
            // Create_Page1003_IVbsRadioButton_2010, so within this class the id string alone does
            // not pick out one control.
            IVbsPushButton objControl = FORM.Create_IVbsPushButton("C2010");
            objControl.Text = "Abbrechen";
            // Negative x values appear here (-48) and across the whole right-hand group of
            // Page1003 (-90 and -82), while the left-hand controls use positive values.
            objControl.x = -48;
            objControl.y = 100;
            objControl.cx = 46;
            objControl.cy = 14;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            // The handler is attached after all properties are set. The method returns the control
            // without adding it anywhere, so the caller decides which container receives it.
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1002_C2010);
            return objControl;
        }

        /// <summary>
        /// Builds the "Page1003" subform. Every block repeats three steps for one numeric id. The
        /// before hook can veto the control, in which case it is neither created nor added and the
        /// after hook is not called. Otherwise the control is built, added and handed to the after
        /// hook. The blocks are independent, so a vetoed id leaves the others untouched.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1003()
        {
            ICraftsSubForm objSubform = FORM.Create_SubForm("Page1003");
            // The number passed to the hooks matches the digits of the string id the Create_
            // method uses, so hook code can tell controls apart by it, for example 1001 for
            // "C1001".
            if (OnBeforeCreateSubFormControl(objSubform, 1001))
            {
                IVbsGroupbox objControl = Create_Page1003_IVbsGroupbox_1001();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 1001, objControl);
            }
            if (OnBeforeCreateSubFormControl(objSubform, 2001))
            {
                IVbsCheckbox objControl = Create_Page1003_IVbsCheckbox_2001();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 2001, objControl);
            }
            if (OnBeforeCreateSubFormControl(objSubform, 2002))
            {
                IVbsCheckbox objControl = Create_Page1003_IVbsCheckbox_2002();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 2002, objControl);
            }
            // Ids are not added in numeric order: 2013 and 2014 come before 2012, and 2003 and
            // 2004 come after 2017. The blocks follow ascending y, first down the left column (16
            // to 110) and then down the right column (16 to 90). Keeping that pattern means
            // placing a new block by position rather than by id.
            if (OnBeforeCreateSubFormControl(objSubform, 2013))
            {
                IVbsCheckbox objControl = Create_Page1003_IVbsCheckbox_2013();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 2013, objControl);
            }
            if (OnBeforeCreateSubFormControl(objSubform, 2014))
            {
                IVbsCheckbox objControl = Create_Page1003_IVbsCheckbox_2014();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 2014, objControl);
            }
            if (OnBeforeCreateSubFormControl(objSubform, 2012))
            {
                IVbsCheckbox objControl = Create_Page1003_IVbsCheckbox_2012();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 2012, objControl);
            }
            if (OnBeforeCreateSubFormControl(objSubform, 2015))
            {
                IVbsCheckbox objControl = Create_Page1003_IVbsCheckbox_2015();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 2015, objControl);
            }
            if (OnBeforeCreateSubFormControl(objSubform, 2016))
            {
                IVbsCheckbox objControl = Create_Page1003_IVbsCheckbox_2016();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 2016, objControl);
            }
            if (OnBeforeCreateSubFormControl(objSubform, 2017))
            {
                IVbsCheckbox objControl = Create_Page1003_IVbsCheckbox_2017();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 2017, objControl);
            }
            if (OnBeforeCreateSubFormControl(objSubform, 2003))
            {
                IVbsCheckbox objControl = Create_Page1003_IVbsCheckbox_2003();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 2003, objControl);
            }
            if (OnBeforeCreateSubFormControl(objSubform, 2004))
            {
                IVbsCheckbox objControl = Create_Page1003_IVbsCheckbox_2004();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 2004, objControl);
            }
            if (OnBeforeCreateSubFormControl(objSubform, 2008))
            {
                IVbsCheckbox objControl = Create_Page1003_IVbsCheckbox_2008();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 2008, objControl);
            }
            if (OnBeforeCreateSubFormControl(objSubform, 2005))
            {
                IVbsCheckbox objControl = Create_Page1003_IVbsCheckbox_2005();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 2005, objControl);
            }
            // The three radio buttons 2009 to 2011 are added back to back, between checkbox 2005
            // and checkbox 2006.
            if (OnBeforeCreateSubFormControl(objSubform, 2009))
            {
                IVbsRadioButton objControl = Create_Page1003_IVbsRadioButton_2009();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 2009, objControl);
            }
            if (OnBeforeCreateSubFormControl(objSubform, 2010))
            {
                IVbsRadioButton objControl = Create_Page1003_IVbsRadioButton_2010();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 2010, objControl);
            }
            if (OnBeforeCreateSubFormControl(objSubform, 2011))
            {
                IVbsRadioButton objControl = Create_Page1003_IVbsRadioButton_2011();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 2011, objControl);
            }
            if (OnBeforeCreateSubFormControl(objSubform, 2006))
            {
                IVbsCheckbox objControl = Create_Page1003_IVbsCheckbox_2006();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 2006, objControl);
            }
            if (OnBeforeCreateSubFormControl(objSubform, 2007))
            {
                IVbsCheckbox objControl = Create_Page1003_IVbsCheckbox_2007();
                objSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objSubform, 2007, objControl);
            }
            // The subform is returned whether or not any control passed its before hook. If every
            // id is vetoed, it comes back empty.
            return objSubform;
        }

        /// <summary>
        /// Builds the "C1001" group box. It gets no TabStop setting and no handlers, so nothing in
        /// this file makes it react to input or change its state.
        /// </summary>
        private IVbsGroupbox Create_Page1003_IVbsGroupbox_1001()
        {
            IVbsGroupbox objControl = FORM.Create_IVbsGroupbox("C1001");
            objControl.Text = "Positionen filtern";
            objControl.x = 2;
            objControl.y = 2;
            // This cx of -2 is the only negative cx in the file; every other cx lies between 46
            // and 120.
            objControl.cx = -2;
            objControl.cy = 122;
            objControl.Visible = true;
            objControl.Enabled = true;
            return objControl;
        }

        /// <summary>
        /// Builds checkbox "C2001", the head of the left column at x 8. The five checkboxes below
        /// it at x 16 (2002, 2013, 2014, 2012, 2015) each get an OnGetEnabled callback that this
        /// one lacks. As far as this file goes, its enabled state comes only from the assignment
        /// below, while theirs can also be asked of their Enable_ handlers.
        /// </summary>
        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2001()
        {
            IVbsCheckbox objControl = FORM.Create_IVbsCheckbox("C2001");
            objControl.Text = "Positionen übernehmen";
            objControl.x = 8;
            objControl.y = 16;
            objControl.cx = 80;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            // OnGetSource is hooked before OnClick. Each event goes to its own method, named by
            // the pattern kind, page, then control id, which every control in this file follows.
            objControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2001);
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2001);
            return objControl;
        }

        /// <summary>
        /// Builds checkbox "C2002", the first indented sub-option under 2001. It has all three
        /// callbacks: source, enabled and click.
        /// </summary>
        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2002()
        {
            IVbsCheckbox objControl = FORM.Create_IVbsCheckbox("C2002");
            objControl.Text = "nur markierte Positionen";
            // The x of 16, against 8 for 2001, sets these sub-options apart. Their y advances by
            // 10 per row (16, 26, 36, 46, 56, 66) while cy stays 8.
            objControl.x = 16;
            objControl.y = 26;
            objControl.cx = 80;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2002);
            objControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2002);
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2002);
            return objControl;
        }

        /// <summary>
        /// Builds checkbox "C2013", with the same shape as 2002 one row lower at y 36.
        /// </summary>
        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2013()
        {
            IVbsCheckbox objControl = FORM.Create_IVbsCheckbox("C2013");
            objControl.Text = "zum EK-Preis";
            objControl.x = 16;
            objControl.y = 36;
            objControl.cx = 80;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2013);
            objControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2013);
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2013);
            return objControl;
        }

        /// <summary>
        /// Builds checkbox "C2014" at y 46, with source, enabled and click callbacks.
        /// </summary>
        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2014()
        {
            IVbsCheckbox objControl = FORM.Create_IVbsCheckbox("C2014");
            objControl.Text = "kein Lohnanteil";
            objControl.x = 16;
            objControl.y = 46;
            objControl.cx = 80;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2014);
            objControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2014);
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2014);
            return objControl;
        }

        /// <summary>
        /// Builds checkbox "C2012" at y 56. Its id is lower than 2013 and 2014, yet it sits below
        /// them and is added after them.
        /// </summary>
        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2012()
        {
            IVbsCheckbox objControl = FORM.Create_IVbsCheckbox("C2012");
            objControl.Text = "nach Artikelnummern verdichten";
            objControl.x = 16;
            objControl.y = 56;
            // Its cx of 90 is the only one among the five sub-options that differs from 80.
            objControl.cx = 90;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2012);
            objControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2012);
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2012);
            return objControl;
        }

        /// <summary>
        /// Builds checkbox "C2015", the last indented sub-option at y 66. The next left-hand
        /// control, 2016, jumps to y 80, a step of 14 instead of 10.
        /// </summary>
        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2015()
        {
            IVbsCheckbox objControl = FORM.Create_IVbsCheckbox("C2015");
            objControl.Text = "kein Zubehör";
            objControl.x = 16;
            objControl.y = 66;
            objControl.cx = 80;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2015);
            objControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2015);
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2015);
            return objControl;
        }

        /// <summary>
        /// Builds checkbox "C2016", back at x 8. Like 2017, 2003 and 2004 below it, it gets no
        /// OnGetEnabled callback, so as far as this file shows these four keep the Enabled value
        /// set at creation.
        /// </summary>
        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2016()
        {
            IVbsCheckbox objControl = FORM.Create_IVbsCheckbox("C2016");
            objControl.Text = "Standardvortext einfügen";
            objControl.x = 8;
            objControl.y = 80;
            objControl.cx = 100;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2016);
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2016);
            return objControl;
        }

        /// <summary>
        /// Builds checkbox "C2017" at y 90, with source and click callbacks only.
        /// </summary>
        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2017()
        {
            IVbsCheckbox objControl = FORM.Create_IVbsCheckbox("C2017");
            objControl.Text = "Standardnachtext einfügen";
            objControl.x = 8;
            objControl.y = 90;
            objControl.cx = 100;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2017);
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2017);
            return objControl;
        }

        /// <summary>
        /// Builds checkbox "C2003" at y 100. Its cx of 100 matches 2016 and 2017.
        /// </summary>
        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2003()
        {
            IVbsCheckbox objControl = FORM.Create_IVbsCheckbox("C2003");
            objControl.Text = "Vorbemerkungen übernehmen";
            objControl.x = 8;
            objControl.y = 100;
            objControl.cx = 100;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2003);
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2003);
            return objControl;
        }

        /// <summary>
        /// Builds checkbox "C2004", the lowest left-column control at y 110.
        /// </summary>
        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2004()
        {
            IVbsCheckbox objControl = FORM.Create_IVbsCheckbox("C2004");
            objControl.Text = "Schlussbemerkungen übernehmen";
            objControl.x = 8;
            objControl.y = 110;
            // A cx of 120 is the largest value in this file.
            objControl.cx = 120;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2004);
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2004);
            return objControl;
        }

        /// <summary>
        /// Builds checkbox "C2008", the top of the right column at x -90 and y 16, with source,
        /// enabled and click callbacks.
        /// </summary>
        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2008()
        {
            IVbsCheckbox objControl = FORM.Create_IVbsCheckbox("C2008");
            objControl.Text = "Aufmaß übernehmen";
            objControl.x = -90;
            objControl.y = 16;
            objControl.cx = 80;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2008);
            objControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2008);
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2008);
            return objControl;
        }

        /// <summary>
        /// Builds checkbox "C2005" at x -90 and y 26. The three radio buttons directly below it use
        /// x -82 instead.
        /// </summary>
        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2005()
        {
            IVbsCheckbox objControl = FORM.Create_IVbsCheckbox("C2005");
            objControl.Text = "Mengen übernehmen";
            objControl.x = -90;
            objControl.y = 26;
            objControl.cx = 80;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2005);
            objControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2005);
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2005);
            return objControl;
        }

        /// <summary>
        /// Builds radio button "C2009", the first of three (2009, 2010, 2011). They share x -82 and
        /// cx 70 and step down in y as 36, 46, 56.
        /// </summary>
        private IVbsRadioButton Create_Page1003_IVbsRadioButton_2009()
        {
            IVbsRadioButton objControl = FORM.Create_IVbsRadioButton("C2009");
            objControl.Text = "aus Belegmenge";
            objControl.x = -82;
            objControl.y = 36;
            objControl.cx = 70;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            // SubType is 0 here, 1 for 2010 and 2 for 2011, so no two of the three radio buttons
            // share a value.
            objControl.SubType = 0;
            objControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2009);
            objControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2009);
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2009);
            return objControl;
        }

        /// <summary>
        /// Builds radio button "C2010" at y 46. It carries the same id string as the push button
        /// built by Create_Page1002_IVbsPushButton_2010.
        /// </summary>
        private IVbsRadioButton Create_Page1003_IVbsRadioButton_2010()
        {
            IVbsRadioButton objControl = FORM.Create_IVbsRadioButton("C2010");
            objControl.Text = "aus Aufmaßmenge";
            objControl.x = -82;
            objControl.y = 46;
            objControl.cx = 70;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.SubType = 1;
            objControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2010);
            objControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2010);
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2010);
            return objControl;
        }

        /// <summary>
        /// Builds radio button "C2011", the last of the trio at y 56. Like the other two, it has
        /// its own source, enabled and click handlers rather than one handler shared by the group.
        /// </summary>
        private IVbsRadioButton Create_Page1003_IVbsRadioButton_2011()
        {
            IVbsRadioButton objControl = FORM.Create_IVbsRadioButton("C2011");
            objControl.Text = "aus Restmenge";
            objControl.x = -82;
            objControl.y = 56;
            objControl.cx = 70;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.SubType = 2;
            objControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2011);
            objControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2011);
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2011);
            return objControl;
        }

        /// <summary>
        /// Builds checkbox "C2006" at x -90 and y 80. That is 24 below the last radio button at 56,
        /// a wider step than the 10 between the rows above it.
        /// </summary>
        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2006()
        {
            IVbsCheckbox objControl = FORM.Create_IVbsCheckbox("C2006");
            objControl.Text = "Null Mengen unterdrücken";
            objControl.x = -90;
            objControl.y = 80;
            objControl.cx = 80;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2006);
            objControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2006);
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2006);
            return objControl;
        }

        /// <summary>
        /// Builds checkbox "C2007", the last control added to Page1003, at y 90 below 2006.
        /// </summary>
        private IVbsCheckbox Create_Page1003_IVbsCheckbox_2007()
        {
            IVbsCheckbox objControl = FORM.Create_IVbsCheckbox("C2007");
            objControl.Text = "Restmenge berechnen";
            objControl.x = -90;
            objControl.y = 90;
            objControl.cx = 80;
            objControl.cy = 8;
            objControl.Visible = true;
            objControl.Enabled = true;
            objControl.TabStop = true;
            objControl.OnGetSource += new __OnGetSourceHandler__(Source_Page1003_C2007);
            objControl.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1003_C2007);
            objControl.OnClick += new __OnClickHandler__(OnClick_Page1003_C2007);
            return objControl;
        }

        /// <summary>
        /// Builds the "Page1004" subform with two grid controls, ids 2001 and 2002, using the same
        /// veto, add and report steps as CreateSubForm_Page1003. Ids 2001 and 2002 also occur in
        /// Page1003, so hook code serving both subforms must check the subform passed in as well as
        /// the number.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1004()
        {
            ICraftsSubForm objInlineSubform = FORM.Create_SubForm("Page1004");
            if (OnBeforeCreateSubFormControl(objInlineSubform, 2001))
            {
                IVbsSubFormGrid objControl = Create_Page1004_IVbsSubFormGrid_2001();
                objInlineSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objInlineSubform, 2001, objControl);
            }
            if (OnBeforeCreateSubFormControl(objInlineSubform, 2002))
            {
                IVbsSubFormGrid objControl = Create_Page1004_IVbsSubFormGrid_2002();
                objInlineSubform.AddControl(objControl);
                OnAfterCreateSubFormControl(objInlineSubform, 2002, objControl);
            }
            // As with Page1003, the subform is returned even when both grids were vetoed.
            return objInlineSubform;
        }
    }
}
