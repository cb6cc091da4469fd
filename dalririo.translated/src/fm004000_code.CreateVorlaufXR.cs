/*
 * Builds the "VorlaufXR" sub-form of this form module, with a left group box of labelled recipient
 * reference fields (BT-10 to BT-19 and BT-71) and a right group box for file properties.
 * CreateSubForm_VorlaufXR gets the sub-form from base.FORM, then walks a fixed list of control
 * ids. For each id it asks OnBeforeCreateSubFormControl whether to build the control, calls that
 * control's factory, adds the result and passes it to OnAfterCreateSubFormControl. The factory
 * methods only create and configure a control through base.FORM and return it, leaving AddControl
 * to the caller. Labels and edit boxes share a 14-unit row pitch so each label lines up with its
 * edit box. The edit boxes subscribe per-control handlers for their source, enabled state and
 * validation.
 */
using craftsBase.Interfaces;


namespace dalririo.translated
{
    public partial class fm004000_code : craftsBase.Modules.CVbsFormModule, Ifm004000_code
    {

        /// <summary>
        /// Which controls the returned sub-form holds depends on the before-hooks, so callers
        /// cannot count on every id below being present. Controls are added in the order written
        /// here, not in id order: 2013 comes before 2012.
        /// </summary>
        ICraftsSubForm CreateSubForm_VorlaufXR()
        {
            // The sub-form is created first because every hook call and AddControl call below
            // takes it as an argument.
            ICraftsSubForm aForm = base.FORM.Create_SubForm("VorlaufXR");



            // This pattern repeats for each control. When the hook returns false, the factory is
            // not called, the control is neither created nor added, and the after-hook is skipped
            // for that id. The id passed matches the number in the control name, here C1001.
            if (OnBeforeCreateSubFormControl(aForm, 1001))
            {
                craftsBase.Interfaces.IVbsGroupbox aVbsGroupbox1001 = Create_VorlaufXR_C1001();
                // The box spans x 2 to 190 (2 + 188), wide enough to enclose the left-column
                // edits, whose right edge is at 184 (70 + 114).
                aForm.AddControl( aVbsGroupbox1001); //Ordnungsmerkmale des Empfängers
                // The after-hook receives the same id and the finished control, so any change it
                // makes starts from the properties the factory set.
                OnAfterCreateSubFormControl(aForm, 1001, aVbsGroupbox1001);
            }


            if (OnBeforeCreateSubFormControl(aForm, 1002))
            {
                // Labels 1002 to 1010 fill the left column, one row every 14 units from y 16.
                craftsBase.Interfaces.IVbsStatic aVbsStatic1002 = Create_VorlaufXR_C1002();
                aForm.AddControl( aVbsStatic1002); //BT-10 Leitweg-ID
                OnAfterCreateSubFormControl(aForm, 1002, aVbsStatic1002);
            }


            if (OnBeforeCreateSubFormControl(aForm, 1003))
            {
                craftsBase.Interfaces.IVbsStatic aVbsStatic1003 = Create_VorlaufXR_C1003();
                aForm.AddControl( aVbsStatic1003); //BT-11 Projekt
                OnAfterCreateSubFormControl(aForm, 1003, aVbsStatic1003);
            }


            if (OnBeforeCreateSubFormControl(aForm, 1004))
            {
                craftsBase.Interfaces.IVbsStatic aVbsStatic1004 = Create_VorlaufXR_C1004();
                aForm.AddControl( aVbsStatic1004); //BT-12 Vertrag
                OnAfterCreateSubFormControl(aForm, 1004, aVbsStatic1004);
            }


            if (OnBeforeCreateSubFormControl(aForm, 1005))
            {
                craftsBase.Interfaces.IVbsStatic aVbsStatic1005 = Create_VorlaufXR_C1005();
                aForm.AddControl( aVbsStatic1005); //BT-13 Bestellung
                OnAfterCreateSubFormControl(aForm, 1005, aVbsStatic1005);
            }


            if (OnBeforeCreateSubFormControl(aForm, 1006))
            {
                craftsBase.Interfaces.IVbsStatic aVbsStatic1006 = Create_VorlaufXR_C1006();
                aForm.AddControl( aVbsStatic1006); //BT-14 Auftrag
                OnAfterCreateSubFormControl(aForm, 1006, aVbsStatic1006);
            }


            if (OnBeforeCreateSubFormControl(aForm, 1007))
            {
                craftsBase.Interfaces.IVbsStatic aVbsStatic1007 = Create_VorlaufXR_C1007();
                aForm.AddControl( aVbsStatic1007); //BT-17 Vergabe
                OnAfterCreateSubFormControl(aForm, 1007, aVbsStatic1007);
            }


            if (OnBeforeCreateSubFormControl(aForm, 1008))
            {
                craftsBase.Interfaces.IVbsStatic aVbsStatic1008 = Create_VorlaufXR_C1008();
                aForm.AddControl( aVbsStatic1008); //BT-18 Objekt
                OnAfterCreateSubFormControl(aForm, 1008, aVbsStatic1008);
            }


            if (OnBeforeCreateSubFormControl(aForm, 1009))
            {
                craftsBase.Interfaces.IVbsStatic aVbsStatic1009 = Create_VorlaufXR_C1009();
                aForm.AddControl( aVbsStatic1009); //BT-19 Buchung
                OnAfterCreateSubFormControl(aForm, 1009, aVbsStatic1009);
            }


            if (OnBeforeCreateSubFormControl(aForm, 1010))
            {
                craftsBase.Interfaces.IVbsStatic aVbsStatic1010 = Create_VorlaufXR_C1010();
                aForm.AddControl( aVbsStatic1010); //BT-71 Ausf.Ort Nr.
                OnAfterCreateSubFormControl(aForm, 1010, aVbsStatic1010);
            }


            if (OnBeforeCreateSubFormControl(aForm, 1011))
            {
                // Second group box, framing the Ausgabeformat and Prüfsumme labels in the right
                // column.
                craftsBase.Interfaces.IVbsGroupbox aVbsGroupbox1011 = Create_VorlaufXR_C1011();
                aForm.AddControl( aVbsGroupbox1011); //Dateieigenschaftem
                OnAfterCreateSubFormControl(aForm, 1011, aVbsGroupbox1011);
            }


            if (OnBeforeCreateSubFormControl(aForm, 1012))
            {
                craftsBase.Interfaces.IVbsStatic aVbsStatic1012 = Create_VorlaufXR_C1012();
                aForm.AddControl( aVbsStatic1012); //Ausgabeformat
                OnAfterCreateSubFormControl(aForm, 1012, aVbsStatic1012);
            }


            if (OnBeforeCreateSubFormControl(aForm, 1013))
            {
                craftsBase.Interfaces.IVbsStatic aVbsStatic1013 = Create_VorlaufXR_C1013();
                aForm.AddControl( aVbsStatic1013); //Prüfsumme
                OnAfterCreateSubFormControl(aForm, 1013, aVbsStatic1013);
            }


            if (OnBeforeCreateSubFormControl(aForm, 2001))
            {
                // Edits 2001 to 2007 sit in the same rows as labels 1002 to 1008, so each edit id
                // runs one behind its label id: 2001 pairs with 1002 and 2007 with 1008.
                craftsBase.Interfaces.IVbsEdit aVbsEdit2001 = Create_VorlaufXR_C2001(); 
                aForm.AddControl( aVbsEdit2001); //BT-10
                OnAfterCreateSubFormControl(aForm, 2001, aVbsEdit2001);
            }


            if (OnBeforeCreateSubFormControl(aForm, 2002))
            {
                craftsBase.Interfaces.IVbsEdit aVbsEdit2002 = Create_VorlaufXR_C2002(); 
                aForm.AddControl( aVbsEdit2002); //BT-11
                OnAfterCreateSubFormControl(aForm, 2002, aVbsEdit2002);
            }


            if (OnBeforeCreateSubFormControl(aForm, 2003))
            {
                craftsBase.Interfaces.IVbsEdit aVbsEdit2003 = Create_VorlaufXR_C2003(); 
                aForm.AddControl( aVbsEdit2003); //BT-12
                OnAfterCreateSubFormControl(aForm, 2003, aVbsEdit2003);
            }


            if (OnBeforeCreateSubFormControl(aForm, 2004))
            {
                craftsBase.Interfaces.IVbsEdit aVbsEdit2004 = Create_VorlaufXR_C2004(); 
                aForm.AddControl( aVbsEdit2004); //BT-13
                OnAfterCreateSubFormControl(aForm, 2004, aVbsEdit2004);
            }


            if (OnBeforeCreateSubFormControl(aForm, 2005))
            {
                craftsBase.Interfaces.IVbsEdit aVbsEdit2005 = Create_VorlaufXR_C2005(); 
                aForm.AddControl( aVbsEdit2005); //BT-14
                OnAfterCreateSubFormControl(aForm, 2005, aVbsEdit2005);
            }


            if (OnBeforeCreateSubFormControl(aForm, 2006))
            {
                craftsBase.Interfaces.IVbsEdit aVbsEdit2006 = Create_VorlaufXR_C2006(); 
                aForm.AddControl( aVbsEdit2006); //BT-17
                OnAfterCreateSubFormControl(aForm, 2006, aVbsEdit2006);
            }


            if (OnBeforeCreateSubFormControl(aForm, 2007))
            {
                craftsBase.Interfaces.IVbsEdit aVbsEdit2007 = Create_VorlaufXR_C2007(); 
                aForm.AddControl( aVbsEdit2007); //BT18
                OnAfterCreateSubFormControl(aForm, 2007, aVbsEdit2007);
            }


            if (OnBeforeCreateSubFormControl(aForm, 2008))
            {
                // From 2008 on, the factory names carry the control type and the plain id instead
                // of a C-number.
                craftsBase.Interfaces.IVbsEdit aVbsEdit2008 = Create_VorlaufXR_IVbsEdit_2008(); 
                aForm.AddControl( aVbsEdit2008);
                OnAfterCreateSubFormControl(aForm, 2008, aVbsEdit2008);
            }


            if (OnBeforeCreateSubFormControl(aForm, 2009))
            {
                craftsBase.Interfaces.IVbsEdit aVbsEdit2009 = Create_VorlaufXR_IVbsEdit_2009(); 
                aForm.AddControl( aVbsEdit2009);
                OnAfterCreateSubFormControl(aForm, 2009, aVbsEdit2009);
            }


            if (OnBeforeCreateSubFormControl(aForm, 2010))
            {
                craftsBase.Interfaces.IVbsEdit aVbsEdit2010 = Create_VorlaufXR_IVbsEdit_2010(); 
                aForm.AddControl( aVbsEdit2010);
                OnAfterCreateSubFormControl(aForm, 2010, aVbsEdit2010);
            }


            if (OnBeforeCreateSubFormControl(aForm, 2011))
            {
                // The variable is typed as IVbsIconButton, so the factory has to return that
                // interface; 2012 is declared the same way, and 2014 as IVbsPushButton.
                craftsBase.Interfaces.IVbsIconButton aVbsButton2011 = Create_VorlaufXR_IVbsIconButton_2011(); 
                aForm.AddControl( aVbsButton2011);
                OnAfterCreateSubFormControl(aForm, 2011, aVbsButton2011);
            }


            // 2013 is created and added before 2012, so anything that follows the order of
            // AddControl calls meets 2013 first.
            if (OnBeforeCreateSubFormControl(aForm, 2013))
            {
                craftsBase.Interfaces.IVbsEdit aVbsEdit2013 = Create_VorlaufXR_IVbsEdit_2013(); 
                aForm.AddControl( aVbsEdit2013);
                OnAfterCreateSubFormControl(aForm, 2013, aVbsEdit2013);
            }


            if (OnBeforeCreateSubFormControl(aForm, 2012))
            {
                craftsBase.Interfaces.IVbsIconButton aVbsButton2012 = Create_VorlaufXR_IVbsIconButton_2012(); 
                aForm.AddControl( aVbsButton2012);
                OnAfterCreateSubFormControl(aForm, 2012, aVbsButton2012);
            }


            if (OnBeforeCreateSubFormControl(aForm, 2014))
            {
                craftsBase.Interfaces.IVbsPushButton aVbsPushButton2014 = Create_VorlaufXR_IVbsPushButton_2014(); 
                aForm.AddControl( aVbsPushButton2014);
                OnAfterCreateSubFormControl(aForm, 2014, aVbsPushButton2014);
            }
            // Nothing checks how many controls were added, so if every before-hook declined, an
            // empty sub-form is returned.
            return aForm;
        }
        


        /// <summary>
        /// Each factory creates its control by name through base.FORM, sets text, position, size,
        /// visibility and enabled state, and returns it without adding it; CreateSubForm_VorlaufXR
        /// does the adding.
        /// </summary>
        craftsBase.Interfaces.IVbsGroupbox Create_VorlaufXR_C1001() 
        { 
            // C1001 IVbsGroupbox 
            craftsBase.Interfaces.IVbsGroupbox aControl = base.FORM.Create_IVbsGroupbox( "C1001");



            aControl.Text =  "Ordnungsmerkmale des Empfängers" ; 
            // The left edge at 2 and width 188 put the right edge at 190, two units before the
            // second box starts at x 192.
            aControl.x =  2; 
            aControl.y =  2; 
            aControl.cx =  188; 
            // The negative height is passed through unchanged. Both group boxes use y 2 and cy
            // -18, so changing one without the other makes them differ.
            aControl.cy =  -18; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            return aControl;
        } 
        /// <summary>
        /// First label row: y 16 with height 8 spans 16 to 24, centred at 20. Edit C2001 has the
        /// same centre, since y 14 with height 12 spans 14 to 26.
        /// </summary>
        craftsBase.Interfaces.IVbsStatic Create_VorlaufXR_C1002() 
        { 
            // C1002 IVbsStatic 
            craftsBase.Interfaces.IVbsStatic aControl = base.FORM.Create_IVbsStatic( "C1002");



            aControl.Text =  "BT-10 Leitweg-ID" ; 
            // x 8 is six units inside the group box edge at 2; the right-column labels keep the
            // same inset from their box at 192, giving x 198.
            aControl.x =  8; 
            aControl.y =  16; 
            // Width 60 ends the label at 68, leaving a two-unit gap before the edits start at x
            // 70.
            aControl.cx =  60; 
            aControl.cy =  8; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            // Labels get the Static input type and, unlike the edits, no text limit, tab stop or
            // event subscriptions.
            aControl.InputType =  craftsBase.Interfaces.craftsInputType. Static ; 
            return aControl;
        } 
        /// <summary>
        /// The row pitch is 14: y 30 = 16 + 14, level with edit C2002 at y 28.
        /// </summary>
        craftsBase.Interfaces.IVbsStatic Create_VorlaufXR_C1003() 
        { 
            // C1003 IVbsStatic 
            craftsBase.Interfaces.IVbsStatic aControl = base.FORM.Create_IVbsStatic( "C1003");



            aControl.Text =  "BT-11 Projekt" ; 
            aControl.x =  8; 
            aControl.y =  30; 
            aControl.cx =  60; 
            aControl.cy =  8; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            aControl.InputType =  craftsBase.Interfaces.craftsInputType. Static ; 
            return aControl;
        } 
        /// <summary>
        /// y 44 = 30 + 14, level with edit C2003 at y 42.
        /// </summary>
        craftsBase.Interfaces.IVbsStatic Create_VorlaufXR_C1004() 
        { 
            // C1004 IVbsStatic 
            craftsBase.Interfaces.IVbsStatic aControl = base.FORM.Create_IVbsStatic( "C1004");



            aControl.Text =  "BT-12 Vertrag" ; 
            aControl.x =  8; 
            aControl.y =  44; 
            aControl.cx =  60; 
            aControl.cy =  8; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            aControl.InputType =  craftsBase.Interfaces.craftsInputType. Static ; 
            return aControl;
        } 
        /// <summary>
        /// y 58, level with edit C2004 at y 56.
        /// </summary>
        craftsBase.Interfaces.IVbsStatic Create_VorlaufXR_C1005() 
        { 
            // C1005 IVbsStatic 
            craftsBase.Interfaces.IVbsStatic aControl = base.FORM.Create_IVbsStatic( "C1005");



            aControl.Text =  "BT-13 Bestellung" ; 
            aControl.x =  8; 
            aControl.y =  58; 
            aControl.cx =  60; 
            aControl.cy =  8; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            aControl.InputType =  craftsBase.Interfaces.craftsInputType. Static ; 
            return aControl;
        } 
        /// <summary>
        /// y 72, level with edit C2005 at y 70.
        /// </summary>
        craftsBase.Interfaces.IVbsStatic Create_VorlaufXR_C1006() 
        { 
            // C1006 IVbsStatic 
            craftsBase.Interfaces.IVbsStatic aControl = base.FORM.Create_IVbsStatic( "C1006");



            aControl.Text =  "BT-14 Auftrag" ; 
            aControl.x =  8; 
            aControl.y =  72; 
            aControl.cx =  60; 
            aControl.cy =  8; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            aControl.InputType =  craftsBase.Interfaces.craftsInputType. Static ; 
            return aControl;
        } 
        /// <summary>
        /// y 86, level with edit C2006 at y 84.
        /// </summary>
        craftsBase.Interfaces.IVbsStatic Create_VorlaufXR_C1007() 
        { 
            // C1007 IVbsStatic 
            craftsBase.Interfaces.IVbsStatic aControl = base.FORM.Create_IVbsStatic( "C1007");



            aControl.Text =  "BT-17 Vergabe" ; 
            aControl.x =  8; 
            aControl.y =  86; 
            aControl.cx =  60; 
            aControl.cy =  8; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            aControl.InputType =  craftsBase.Interfaces.craftsInputType. Static ; 
            return aControl;
        } 
        /// <summary>
        /// y 100, level with edit C2007 at y 98.
        /// </summary>
        craftsBase.Interfaces.IVbsStatic Create_VorlaufXR_C1008() 
        { 
            // C1008 IVbsStatic 
            craftsBase.Interfaces.IVbsStatic aControl = base.FORM.Create_IVbsStatic( "C1008");



            aControl.Text =  "BT-18 Objekt" ; 
            aControl.x =  8; 
            aControl.y =  100; 
            aControl.cx =  60; 
            aControl.cy =  8; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            aControl.InputType =  craftsBase.Interfaces.craftsInputType. Static ; 
            return aControl;
        } 
        /// <summary>
        /// y 114 = 16 + 7 × 14; no edit among C2001 to C2007 sits in this row.
        /// </summary>
        craftsBase.Interfaces.IVbsStatic Create_VorlaufXR_C1009() 
        { 
            // C1009 IVbsStatic 
            craftsBase.Interfaces.IVbsStatic aControl = base.FORM.Create_IVbsStatic( "C1009");



            aControl.Text =  "BT-19 Buchung" ; 
            aControl.x =  8; 
            aControl.y =  114; 
            aControl.cx =  60; 
            aControl.cy =  8; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            aControl.InputType =  craftsBase.Interfaces.craftsInputType. Static ; 
            return aControl;
        } 
        /// <summary>
        /// The ninth row: 16 + 8 × 14 = 128.
        /// </summary>
        craftsBase.Interfaces.IVbsStatic Create_VorlaufXR_C1010() 
        { 
            // C1010 IVbsStatic 
            craftsBase.Interfaces.IVbsStatic aControl = base.FORM.Create_IVbsStatic( "C1010");



            aControl.Text =  "BT-71 Ausf.Ort Nr." ; 
            aControl.x =  8; 
            aControl.y =  128; 
            aControl.cx =  60; 
            aControl.cy =  8; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            aControl.InputType =  craftsBase.Interfaces.craftsInputType. Static ; 
            return aControl;
        } 
        /// <summary>
        /// The right-hand box starts at x 192, two units after the left box ends at 190, and shares
        /// its y of 2 and cy of -18.
        /// </summary>
        craftsBase.Interfaces.IVbsGroupbox Create_VorlaufXR_C1011() 
        { 
            // C1011 IVbsGroupbox 
            craftsBase.Interfaces.IVbsGroupbox aControl = base.FORM.Create_IVbsGroupbox( "C1011");



            aControl.Text =  "Dateieigenschaftem" ; 
            aControl.x =  192; 
            aControl.y =  2; 
            // The negative width is passed on as-is, whereas the left box has a fixed width of
            // 188.
            aControl.cx =  -2; 
            aControl.cy =  -18; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            return aControl;
        } 
        /// <summary>
        /// First row of the right column at y 16, level with the BT-10 label.
        /// </summary>
        craftsBase.Interfaces.IVbsStatic Create_VorlaufXR_C1012() 
        { 
            // C1012 IVbsStatic 
            craftsBase.Interfaces.IVbsStatic aControl = base.FORM.Create_IVbsStatic( "C1012");



            aControl.Text =  "Ausgabeformat" ; 
            aControl.x =  198; 
            aControl.y =  16; 
            // Right-column labels are 40 wide rather than the 60 used on the left.
            aControl.cx =  40; 
            aControl.cy =  8; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            aControl.InputType =  craftsBase.Interfaces.craftsInputType. Static ; 
            return aControl;
        } 
        /// <summary>
        /// Second row of the right column, y 30 = 16 + 14, level with the BT-11 label.
        /// </summary>
        craftsBase.Interfaces.IVbsStatic Create_VorlaufXR_C1013() 
        { 
            // C1013 IVbsStatic 
            craftsBase.Interfaces.IVbsStatic aControl = base.FORM.Create_IVbsStatic( "C1013");



            aControl.Text =  "Prüfsumme" ; 
            aControl.x =  198; 
            aControl.y =  30; 
            aControl.cx =  40; 
            aControl.cy =  8; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            aControl.InputType =  craftsBase.Interfaces.craftsInputType. Static ; 
            return aControl;
        } 
        /// <summary>
        /// Edit factories follow the label layout and add a tab stop, a 30-character limit and
        /// three event subscriptions. y 14 sits two units above the label at 16, so the 12-high box
        /// and the 8-high label share a centre at 20.
        /// </summary>
        craftsBase.Interfaces.IVbsEdit Create_VorlaufXR_C2001() 
        { 
            // C2001 IVbsEdit 
            craftsBase.Interfaces.IVbsEdit aControl = base.FORM.Create_IVbsEdit( "C2001");



            aControl.Text =  "BT-10" ; 
            aControl.x =  70; 
            aControl.y =  14; 
            aControl.cx =  114; 
            aControl.cy =  12; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            // TabStop is set on the edits but not on the labels or group boxes.
            aControl.TabStop =  true; 
            // Input is capped at 30 characters. Each of C2001 to C2007 sets its own limit, so
            // raising one field leaves the others unchanged.
            aControl.TextLimit =  30; 
            // The handlers are attached with +=, so each call of this factory gives a new control
            // its own subscriptions. The handler names carry the same C2001 suffix as the control,
            // tying each edit to its own source, enable and validation methods.
            aControl.OnGetSource += Source_VorlaufXR_C2001; 
            // Enabled is set true above and an OnGetEnabled handler is also subscribed, so the
            // static value is not the only input to the enabled state.
            aControl.OnGetEnabled += Enable_VorlaufXR_C2001; 
            aControl.OnValidate2 += OnValidate_VorlaufXR_C2001; 
            return aControl;
        } 
        /// <summary>
        /// Every edit uses x 70 and width 114, ending at 184, six units inside the left box's right
        /// edge at 190. y 28 pairs with label C1003 at 30.
        /// </summary>
        craftsBase.Interfaces.IVbsEdit Create_VorlaufXR_C2002() 
        { 
            // C2002 IVbsEdit 
            craftsBase.Interfaces.IVbsEdit aControl = base.FORM.Create_IVbsEdit( "C2002");



            aControl.Text =  "BT-11" ; 
            aControl.x =  70; 
            aControl.y =  28; 
            aControl.cx =  114; 
            aControl.cy =  12; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            aControl.TabStop =  true; 
            aControl.TextLimit =  30; 
            aControl.OnGetSource += Source_VorlaufXR_C2002; 
            aControl.OnGetEnabled += Enable_VorlaufXR_C2002; 
            aControl.OnValidate2 += OnValidate_VorlaufXR_C2002; 
            return aControl;
        } 
        /// <summary>
        /// y 42, two above the BT-12 label at 44.
        /// </summary>
        craftsBase.Interfaces.IVbsEdit Create_VorlaufXR_C2003() 
        { 
            // C2003 IVbsEdit 
            craftsBase.Interfaces.IVbsEdit aControl = base.FORM.Create_IVbsEdit( "C2003");



            aControl.Text =  "BT-12" ; 
            aControl.x =  70; 
            aControl.y =  42; 
            aControl.cx =  114; 
            aControl.cy =  12; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            aControl.TabStop =  true; 
            aControl.TextLimit =  30; 
            aControl.OnGetSource += Source_VorlaufXR_C2003; 
            aControl.OnGetEnabled += Enable_VorlaufXR_C2003; 
            aControl.OnValidate2 += OnValidate_VorlaufXR_C2003; 
            return aControl;
        } 
        /// <summary>
        /// y 56, two above the BT-13 label at 58.
        /// </summary>
        craftsBase.Interfaces.IVbsEdit Create_VorlaufXR_C2004() 
        { 
            // C2004 IVbsEdit 
            craftsBase.Interfaces.IVbsEdit aControl = base.FORM.Create_IVbsEdit( "C2004");



            aControl.Text =  "BT-13" ; 
            aControl.x =  70; 
            aControl.y =  56; 
            aControl.cx =  114; 
            aControl.cy =  12; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            aControl.TabStop =  true; 
            aControl.TextLimit =  30; 
            aControl.OnGetSource += Source_VorlaufXR_C2004; 
            aControl.OnGetEnabled += Enable_VorlaufXR_C2004; 
            aControl.OnValidate2 += OnValidate_VorlaufXR_C2004; 
            return aControl;
        } 
        /// <summary>
        /// y 70, two above the BT-14 label at 72.
        /// </summary>
        craftsBase.Interfaces.IVbsEdit Create_VorlaufXR_C2005() 
        { 
            // C2005 IVbsEdit 
            craftsBase.Interfaces.IVbsEdit aControl = base.FORM.Create_IVbsEdit( "C2005");



            aControl.Text =  "BT-14" ; 
            aControl.x =  70; 
            aControl.y =  70; 
            aControl.cx =  114; 
            aControl.cy =  12; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            aControl.TabStop =  true; 
            aControl.TextLimit =  30; 
            aControl.OnGetSource += Source_VorlaufXR_C2005; 
            aControl.OnGetEnabled += Enable_VorlaufXR_C2005; 
            aControl.OnValidate2 += OnValidate_VorlaufXR_C2005; 
            return aControl;
        } 
        /// <summary>
        /// y 84, two above the BT-17 label at 86.
        /// </summary>
        craftsBase.Interfaces.IVbsEdit Create_VorlaufXR_C2006() 
        { 
            // C2006 IVbsEdit 
            craftsBase.Interfaces.IVbsEdit aControl = base.FORM.Create_IVbsEdit( "C2006");



            aControl.Text =  "BT-17" ; 
            aControl.x =  70; 
            aControl.y =  84; 
            aControl.cx =  114; 
            aControl.cy =  12; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            aControl.TabStop =  true; 
            aControl.TextLimit =  30; 
            aControl.OnGetSource += Source_VorlaufXR_C2006; 
            aControl.OnGetEnabled += Enable_VorlaufXR_C2006; 
            aControl.OnValidate2 += OnValidate_VorlaufXR_C2006; 
            return aControl;
        } 
        /// <summary>
        /// y 98, two above the BT-18 label at 100; this is the last edit built by a C-numbered
        /// factory.
        /// </summary>
        craftsBase.Interfaces.IVbsEdit Create_VorlaufXR_C2007() 
        { 
            // C2007 IVbsEdit 
            craftsBase.Interfaces.IVbsEdit aControl = base.FORM.Create_IVbsEdit( "C2007");



            aControl.Text =  "BT18" ; 
            aControl.x =  70; 
            aControl.y =  98; 
            aControl.cx =  114; 
            aControl.cy =  12; 
            aControl.Visible =  true; 
            aControl.Enabled =  true; 
            aControl.TabStop =  true; 
            aControl.TextLimit =  30; 
            aControl.OnGetSource += Source_VorlaufXR_C2007; 
            aControl.OnGetEnabled += Enable_VorlaufXR_C2007; 
            aControl.OnValidate2 += OnValidate_VorlaufXR_C2007; 
            // As in every factory, the control is returned unattached, with its three handlers
            // already subscribed.
            return aControl;
        } 
    }   // end of Class: fm004000_code 
        
}   // end of namespace: dalririo.translated 
