/*
 * Builds the controls of one page of the form. Each private factory asks FORM for a control by an
 * identifier made of C and four digits. It then sets the control's text, position (x, y), size
 * (cx, cy), visibility and enabled state, then type-specific options such as TabStop or TextLimit.
 * Static captions get no event handlers, while the edit, checkbox, combobox and icon-button
 * controls are wired to handlers named after the page and the same number. The layout is a grid:
 * inputs sit in columns starting at x 50, 232, 288/320, labels in columns at 190 and 372, and rows
 * step by 14. The factory methods store nothing themselves; each one only returns the configured
 * control to its caller.
 */
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;

using craftsMgt;


using System.Windows.Forms;


namespace dalririo.translated
{
    public partial class fm000052_code : CVbsFormModule, Ifm000052_code
    {
        #region Page1002
        
        /// <summary>
        /// Caption pattern shared by every IVbsStatic factory here: InputType is set to Static and
        /// no handler is attached, so nothing in this file reacts to these controls. Its y of 58
        /// lines an 8-high label up with the 12-high inputs of the row at y 56, because both are
        /// centred on 62 (58 + 4 = 56 + 6).
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1013() 
        {
            // The identifier string matches the numeric suffix of the method name. The handlers
            // wired in the other factories follow the same numbering, so a control, its factory
            // and its handlers can be found by one number.
            IVbsStatic result = FORM.Create_IVbsStatic("C1013");
            
            ((ICraftsControl)result).Text = "Netto (Kredit)";
            ((ICraftsControl)result).x = 190;
            ((ICraftsControl)result).y = 58;
            ((ICraftsControl)result).cx = 40;
            ((ICraftsControl)result).cy = 8;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            ((ICraftsControl)result).InputType = craftsInputType.Static;
            
            return result;
        }



        /// <summary>
        /// C1021 and C1014 are both placed at 190, 72. As created here only C1021 is visible, so
        /// the two labels do not draw over each other unless C1014 is made visible later.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1021() 
        {
            IVbsStatic result = FORM.Create_IVbsStatic("C1021");
            
            ((ICraftsControl)result).Text = "ER-Schema";
            ((ICraftsControl)result).x = 190;
            ((ICraftsControl)result).y = 72;
            ((ICraftsControl)result).cx = 40;
            ((ICraftsControl)result).cy = 8;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            ((ICraftsControl)result).InputType = craftsInputType.Static;
            
            return result;
        }



        /// <summary>
        /// Created hidden and narrower than its column neighbours: a width of 20 ends at x 210,
        /// while the 40-wide labels in this column end at 230, just before the input column at 232.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1014() 
        {
            IVbsStatic result = FORM.Create_IVbsStatic("C1014");
            
            ((ICraftsControl)result).Text = "BLZ";
            ((ICraftsControl)result).x = 190;
            ((ICraftsControl)result).y = 72;
            ((ICraftsControl)result).cx = 20;
            ((ICraftsControl)result).cy = 8;
            ((ICraftsControl)result).Visible = false;
            ((ICraftsControl)result).Enabled = true;
            ((ICraftsControl)result).InputType = craftsInputType.Static;
            
            return result;
        }



        /// <summary>
        /// Also created hidden. Positions are absolute, so keeping this label hidden leaves an
        /// empty span from 190 to 230 on the y 86 row rather than moving C1016 or C1018.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1017() 
        {
            IVbsStatic result = FORM.Create_IVbsStatic("C1017");
            
            ((ICraftsControl)result).Text = "Konto Nr.";
            ((ICraftsControl)result).x = 190;
            ((ICraftsControl)result).y = 86;
            ((ICraftsControl)result).cx = 40;
            ((ICraftsControl)result).cy = 8;
            ((ICraftsControl)result).Visible = false;
            ((ICraftsControl)result).Enabled = true;
            ((ICraftsControl)result).InputType = craftsInputType.Static;
            
            return result;
        }



        /// <summary>
        /// Label on the y 86 row to the right of the input column that starts at 232; with cx 20 it
        /// spans 262 to 282.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1016() 
        {
            IVbsStatic result = FORM.Create_IVbsStatic("C1016");
            
            ((ICraftsControl)result).Text = "Skonto";
            ((ICraftsControl)result).x = 262;
            ((ICraftsControl)result).y = 86;
            ((ICraftsControl)result).cx = 20;
            ((ICraftsControl)result).cy = 8;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            ((ICraftsControl)result).InputType = craftsInputType.Static;
            
            return result;
        }



        /// <summary>
        /// At cx 17 this is the narrowest control in the file; it spans 316 to 333 on the same row
        /// as C1016.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1018() 
        {
            IVbsStatic result = FORM.Create_IVbsStatic("C1018");
            
            ((ICraftsControl)result).Text = "Satz";
            ((ICraftsControl)result).x = 316;
            ((ICraftsControl)result).y = 86;
            ((ICraftsControl)result).cx = 17;
            ((ICraftsControl)result).cy = 8;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            ((ICraftsControl)result).InputType = craftsInputType.Static;
            
            return result;
        }



        /// <summary>
        /// First label of the right-hand column at x 372. Every label in that column is 60 wide
        /// (372 to 432) and they step down by 14 from y 16, so they line up with the checkbox rows
        /// at y 16, 30, 44 and 58.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1022() 
        {
            IVbsStatic result = FORM.Create_IVbsStatic("C1022");
            
            ((ICraftsControl)result).Text = "Elektr. Rechnungstyp";
            ((ICraftsControl)result).x = 372;
            ((ICraftsControl)result).y = 16;
            ((ICraftsControl)result).cx = 60;
            ((ICraftsControl)result).cy = 8;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            ((ICraftsControl)result).InputType = craftsInputType.Static;
            
            return result;
        }



        /// <summary>
        /// Same column and width as C1022, one row lower (16 + 14 = 30), level with checkbox C2010.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1015() 
        {
            IVbsStatic result = FORM.Create_IVbsStatic("C1015");
            
            ((ICraftsControl)result).Text = "BT-10 (Leitweg-ID)";
            ((ICraftsControl)result).x = 372;
            ((ICraftsControl)result).y = 30;
            ((ICraftsControl)result).cx = 60;
            ((ICraftsControl)result).cy = 8;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            ((ICraftsControl)result).InputType = craftsInputType.Static;
            
            return result;
        }



        /// <summary>
        /// Row at y 44, level with checkbox C2021 at x 320, which ends at 358, 14 units before this
        /// label starts.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1020() 
        {
            IVbsStatic result = FORM.Create_IVbsStatic("C1020");
            
            ((ICraftsControl)result).Text = "BT-29 (Kreditorennr.)";
            ((ICraftsControl)result).x = 372;
            ((ICraftsControl)result).y = 44;
            ((ICraftsControl)result).cx = 60;
            ((ICraftsControl)result).cy = 8;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            ((ICraftsControl)result).InputType = craftsInputType.Static;
            
            return result;
        }



        /// <summary>
        /// Row at y 58, the same y as checkbox C2018, which spans 288 to 358.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1023() 
        {
            IVbsStatic result = FORM.Create_IVbsStatic("C1023");
            
            ((ICraftsControl)result).Text = "Rechnung E-Mail an";
            ((ICraftsControl)result).x = 372;
            ((ICraftsControl)result).y = 58;
            ((ICraftsControl)result).cx = 60;
            ((ICraftsControl)result).cy = 8;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            ((ICraftsControl)result).InputType = craftsInputType.Static;
            
            return result;
        }



        /// <summary>
        /// Last label of the right-hand column, at y 72. Like every static in this file it has no
        /// TabStop setting and no handler.
        /// </summary>
        private IVbsStatic Create_Page1002_IVbsStatic_1024() 
        {
            IVbsStatic result = FORM.Create_IVbsStatic("C1024");
            
            ((ICraftsControl)result).Text = "BT-49 Peppoladresse";
            ((ICraftsControl)result).x = 372;
            ((ICraftsControl)result).y = 72;
            ((ICraftsControl)result).cx = 60;
            ((ICraftsControl)result).cy = 8;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            ((ICraftsControl)result).InputType = craftsInputType.Static;
            
            return result;
        }



        /// <summary>
        /// Edit pattern: shared layout goes through the ICraftsControl cast, while TabStop,
        /// TextLimit and the OnValidate2 subscription are set on the IVbsEdit itself. Full-width
        /// edits in the left column span x 50 to 176 (50 + 126), starting at y 14 and stepping by
        /// 14.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2002()
        {
            // FORM supplies the instance. The cast to ICraftsControl below throws
            // InvalidCastException at run time if the returned object does not implement that
            // interface.
            IVbsEdit result = FORM.Create_IVbsEdit("C2002");
            
            ((ICraftsControl)result).Text = "Suchen";
            ((ICraftsControl)result).x = 50;
            ((ICraftsControl)result).y = 14;
            ((ICraftsControl)result).cx = 126;
            ((ICraftsControl)result).cy = 12;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            // TabStop true puts the edit in tab order; the icon button further down is the only
            // control here set to false.
            result.TabStop = true;
            // TextLimit is chosen per field: 40 for the full-width text edits, 15 or 10 for the
            // narrower ones, 8 for the shortest, and none at all on C2024.
            result.TextLimit = 40;
            
            ((ICraftsControl)result).OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2002);
            // Both subscriptions use +=, so they add to any handler already attached to this
            // instance instead of replacing it.
            result.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2002);
            
            return result;
        }



        /// <summary>
        /// Second row (y 28) of the left column, with the same width and limit as C2002. The
        /// handlers follow the same Source_/OnValidate_ naming with this control's number.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2001()
        {
            IVbsEdit result = FORM.Create_IVbsEdit("C2001");
            
            ((ICraftsControl)result).Text = "Briefanrede";
            ((ICraftsControl)result).x = 50;
            ((ICraftsControl)result).y = 28;
            ((ICraftsControl)result).cx = 126;
            ((ICraftsControl)result).cy = 12;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            result.TabStop = true;
            result.TextLimit = 40;
            
            ((ICraftsControl)result).OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2001);
            result.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2001);
            
            return result;
        }



        /// <summary>
        /// Third row at y 42, the last of the three 40-character full-width edits above the split
        /// row at y 56.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2003()
        {
            IVbsEdit result = FORM.Create_IVbsEdit("C2003");
            
            ((ICraftsControl)result).Text = "zu Händen Anrede";
            ((ICraftsControl)result).x = 50;
            ((ICraftsControl)result).y = 42;
            ((ICraftsControl)result).cx = 126;
            ((ICraftsControl)result).cy = 12;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            result.TabStop = true;
            result.TextLimit = 40;
            
            ((ICraftsControl)result).OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2003);
            result.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2003);
            
            return result;
        }



        /// <summary>
        /// Half-width edit: cx 62 spans 50 to 112, leaving room on the same row for C2005, which
        /// starts at 138.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2004()
        {
            IVbsEdit result = FORM.Create_IVbsEdit("C2004");
            
            ((ICraftsControl)result).Text = "Postfach";
            ((ICraftsControl)result).x = 50;
            ((ICraftsControl)result).y = 56;
            ((ICraftsControl)result).cx = 62;
            ((ICraftsControl)result).cy = 12;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            result.TabStop = true;
            // Limit 15, against 40 for the full-width fields above.
            result.TextLimit = 15;
            
            ((ICraftsControl)result).OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2004);
            result.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2004);
            
            return result;
        }



        /// <summary>
        /// Right-hand edit of the y 56 row; 138 + 38 = 176, so it ends on the same edge as the
        /// full-width edits.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2005()
        {
            IVbsEdit result = FORM.Create_IVbsEdit("C2005");
            
            ((ICraftsControl)result).Text = "Psf-PLZ";
            ((ICraftsControl)result).x = 138;
            ((ICraftsControl)result).y = 56;
            ((ICraftsControl)result).cx = 38;
            ((ICraftsControl)result).cy = 12;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            result.TabStop = true;
            // TextLimit 8, the smallest edit limit in this file, shared only with C2009.
            result.TextLimit = 8;
            
            ((ICraftsControl)result).OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2005);
            // The only edit here that also subscribes to OnSetFocus and OnKillFocus. The three
            // handlers are attached separately, so removing one subscription leaves the other two
            // in place.
            result.OnSetFocus += new __OnSetFocusHandler__(OnSetFocus_Page1002_C2005);
            result.OnKillFocus += new __OnKillFocusHandler__(OnKillFocus_Page1002_C2005);
            result.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2005);
            
            return result;
        }



        /// <summary>
        /// Split row at y 70: C2006 spans 50 to 112 and C2007 spans 114 to 176 (114 + 62). The two
        /// 62-wide edits therefore fill the 126 column width with a 2-unit gap.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2006()
        {
            IVbsEdit result = FORM.Create_IVbsEdit("C2006");
            
            ((ICraftsControl)result).Text = "Selection 1";
            ((ICraftsControl)result).x = 50;
            ((ICraftsControl)result).y = 70;
            ((ICraftsControl)result).cx = 62;
            ((ICraftsControl)result).cy = 12;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            result.TabStop = true;
            result.TextLimit = 15;
            
            ((ICraftsControl)result).OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2006);
            result.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2006);
            
            return result;
        }



        /// <summary>
        /// Twin of C2006 with the same size and limit; only position, identifier and handlers
        /// differ.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2007()
        {
            IVbsEdit result = FORM.Create_IVbsEdit("C2007");
            
            ((ICraftsControl)result).Text = "Selection 2";
            ((ICraftsControl)result).x = 114;
            ((ICraftsControl)result).y = 70;
            ((ICraftsControl)result).cx = 62;
            ((ICraftsControl)result).cy = 12;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            result.TabStop = true;
            result.TextLimit = 15;
            
            ((ICraftsControl)result).OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2007);
            result.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2007);
            
            return result;
        }



        /// <summary>
        /// Last left-column edit, at y 84, back to full width 126 and limit 40.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2008()
        {
            IVbsEdit result = FORM.Create_IVbsEdit("C2008");
            
            ((ICraftsControl)result).Text = "Branche";
            ((ICraftsControl)result).x = 50;
            ((ICraftsControl)result).y = 84;
            ((ICraftsControl)result).cx = 126;
            ((ICraftsControl)result).cy = 12;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            result.TabStop = true;
            result.TextLimit = 40;
            
            ((ICraftsControl)result).OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2008);
            result.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2008);
            
            return result;
        }



        /// <summary>
        /// Starts the x 232 column on the first row (y 14). It gets TabStop but no TextLimit, and
        /// subscribes to OnChange rather than OnValidate2. Its cy of 100 differs from the 12 used
        /// by the edits on the same row grid.
        /// </summary>
        private IVbsCombobox Create_Page1002_IVbsCombobox_2013()
        {
            IVbsCombobox result = FORM.Create_IVbsCombobox("C2013");
            
            ((ICraftsControl)result).Text = "Einstufung";
            ((ICraftsControl)result).x = 232;
            ((ICraftsControl)result).y = 14;
            ((ICraftsControl)result).cx = 82;
            ((ICraftsControl)result).cy = 100;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            result.TabStop = true;
            
            ((ICraftsControl)result).OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2013);
            // OnChange is the only change-style subscription in this file; the edits subscribe to
            // OnValidate2 instead, and the checkboxes to OnClick.
            result.OnChange += new __OnChangeHandler__(OnChange_Page1002_C2013);
            
            return result;
        }



        /// <summary>
        /// Checkbox pattern: TabStop and TextAtLeft both true, with OnGetSource and OnClick wired.
        /// Checkboxes at x 320 are 38 wide and end at 358. A y of 16 lines the 8-high box up with
        /// the 12-high combobox row at 14 (16 + 4 = 14 + 6 = 20).
        /// </summary>
        private IVbsCheckbox Create_Page1002_IVbsCheckbox_2011()
        {
            IVbsCheckbox result = FORM.Create_IVbsCheckbox("C2011");
            
            ((ICraftsControl)result).Text = "Achtung";
            ((ICraftsControl)result).x = 320;
            ((ICraftsControl)result).y = 16;
            ((ICraftsControl)result).cx = 38;
            ((ICraftsControl)result).cy = 8;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            result.TabStop = true;
            result.TextAtLeft = true;
            
            ((ICraftsControl)result).OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2011);
            result.OnClick += new __OnClickHandler__(OnClick_Page1002_C2011);
            
            return result;
        }



        /// <summary>
        /// Second row of the x 232 column, 50 wide and ending at 282, two units before the icon
        /// button at 284 beside it.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2009()
        {
            IVbsEdit result = FORM.Create_IVbsEdit("C2009");
            
            ((ICraftsControl)result).Text = "Fibu-Konto";
            ((ICraftsControl)result).x = 232;
            ((ICraftsControl)result).y = 28;
            ((ICraftsControl)result).cx = 50;
            ((ICraftsControl)result).cy = 12;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            result.TabStop = true;
            result.TextLimit = 8;
            
            ((ICraftsControl)result).OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2009);
            result.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2009);
            
            return result;
        }



        /// <summary>
        /// Icon button beside C2009 on the y 28 row, square at 14 by 14 and spanning 284 to 298.
        /// Its Text holds a relative path to an .ico file rather than a caption.
        /// </summary>
        private IVbsIconButton Create_Page1002_IVbsIconButton_2027()
        {
            IVbsIconButton result = FORM.Create_IVbsIconButton("C2027");
            
            ((ICraftsControl)result).Text = @"..\icons\32search.ico";
            ((ICraftsControl)result).x = 284;
            ((ICraftsControl)result).y = 28;
            ((ICraftsControl)result).cx = 14;
            ((ICraftsControl)result).cy = 14;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            // The only control in this file with TabStop false, so tabbing passes over it. Unlike
            // the data controls, it gets no OnGetSource subscription, only OnGetEnabled and
            // OnClick.
            result.TabStop = false;
            
            ((ICraftsControl)result).OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1002_C2027);
            result.OnClick += new __OnClickHandler__(OnClick_Page1002_C2027);
            
            return result;
        }



        /// <summary>
        /// Checkbox one row below C2011, at y 30. It is given a Tooltip, set right after Text, as
        /// are C2021 and C2018 further down.
        /// </summary>
        private IVbsCheckbox Create_Page1002_IVbsCheckbox_2010()
        {
            IVbsCheckbox result = FORM.Create_IVbsCheckbox("C2010");
            
            ((ICraftsControl)result).Text = "divers";
            ((ICraftsControl)result).Tooltip = "Diese Adresse ist nicht fest.";
            ((ICraftsControl)result).x = 320;
            ((ICraftsControl)result).y = 30;
            ((ICraftsControl)result).cx = 38;
            ((ICraftsControl)result).cy = 8;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            result.TabStop = true;
            result.TextAtLeft = true;
            
            ((ICraftsControl)result).OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2010);
            result.OnClick += new __OnClickHandler__(OnClick_Page1002_C2010);
            
            return result;
        }



        /// <summary>
        /// Third row of the x 232 column (y 42), 50 wide with a limit of 15.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2012()
        {
            IVbsEdit result = FORM.Create_IVbsEdit("C2012");
            
            ((ICraftsControl)result).Text = "UstId 1";
            ((ICraftsControl)result).x = 232;
            ((ICraftsControl)result).y = 42;
            ((ICraftsControl)result).cx = 50;
            ((ICraftsControl)result).cy = 12;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            result.TabStop = true;
            result.TextLimit = 15;
            
            ((ICraftsControl)result).OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2012);
            result.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2012);
            
            return result;
        }



        /// <summary>
        /// Checkbox at y 44. Unlike C2010 and C2011 it also subscribes to OnGetEnabled, besides the
        /// fixed Enabled = true set here; the two are configured independently.
        /// </summary>
        private IVbsCheckbox Create_Page1002_IVbsCheckbox_2021()
        {
            IVbsCheckbox result = FORM.Create_IVbsCheckbox("C2021");
            
            ((ICraftsControl)result).Text = "§13b";
            ((ICraftsControl)result).Tooltip = "Nettoabrechnung nach §13b UStG.";
            ((ICraftsControl)result).x = 320;
            ((ICraftsControl)result).y = 44;
            ((ICraftsControl)result).cx = 38;
            ((ICraftsControl)result).cy = 8;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            result.TabStop = true;
            result.TextAtLeft = true;
            
            ((ICraftsControl)result).OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2021);
            ((ICraftsControl)result).OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1002_C2021);
            result.OnClick += new __OnClickHandler__(OnClick_Page1002_C2021);
            
            return result;
        }



        /// <summary>
        /// Fourth row of the x 232 column (y 56), 50 wide, ending at 282 just before checkbox C2018
        /// at 288.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2016()
        {
            IVbsEdit result = FORM.Create_IVbsEdit("C2016");
            
            ((ICraftsControl)result).Text = "Kreditlimit";
            ((ICraftsControl)result).x = 232;
            ((ICraftsControl)result).y = 56;
            ((ICraftsControl)result).cx = 50;
            ((ICraftsControl)result).cy = 12;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            result.TabStop = true;
            result.TextLimit = 10;
            // Decimals is set only on this edit, alongside its TextLimit of 10.
            result.Decimals = 2;
            
            ((ICraftsControl)result).OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2016);
            result.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2016);
            
            return result;
        }



        /// <summary>
        /// A wider checkbox: it starts at 288 rather than 320 and is 70 wide, so it still ends at
        /// 358 like the others (288 + 70 = 358). Its y of 58 lines it up with the C2016 row at 56
        /// (58 + 4 = 56 + 6).
        /// </summary>
        private IVbsCheckbox Create_Page1002_IVbsCheckbox_2018()
        {
            IVbsCheckbox result = FORM.Create_IVbsCheckbox("C2018");
            
            ((ICraftsControl)result).Text = "keine Mahnungen";
            ((ICraftsControl)result).Tooltip = @"Adresse von automatischen Mahnvorgängen ausschließen";
            ((ICraftsControl)result).x = 288;
            ((ICraftsControl)result).y = 58;
            ((ICraftsControl)result).cx = 70;
            ((ICraftsControl)result).cy = 8;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            result.TabStop = true;
            result.TextAtLeft = true;
            
            ((ICraftsControl)result).OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2018);
            result.OnClick += new __OnClickHandler__(OnClick_Page1002_C2018);
            
            return result;
        }



        /// <summary>
        /// Fifth row of the x 232 column (y 70), lined up with the labels at y 72 (72 + 4 = 70 + 6
        /// = 76). No TextLimit is set, unlike every other edit in this file.
        /// </summary>
        private IVbsEdit Create_Page1002_IVbsEdit_2024()
        {
            IVbsEdit result = FORM.Create_IVbsEdit("C2024");
            
            ((ICraftsControl)result).Text = "ER.Schema";
            ((ICraftsControl)result).x = 232;
            ((ICraftsControl)result).y = 70;
            ((ICraftsControl)result).cx = 50;
            ((ICraftsControl)result).cy = 12;
            ((ICraftsControl)result).Visible = true;
            ((ICraftsControl)result).Enabled = true;
            result.TabStop = true;
            
            ((ICraftsControl)result).OnGetSource += new __OnGetSourceHandler__(Source_Page1002_C2024);
            ((ICraftsControl)result).OnGetEnabled += new __OnGetEnabledHandler__(Enable_Page1002_C2024);
            // Alongside OnGetSource and OnValidate2, this is the only edit here that also
            // subscribes to OnGetEnabled.
            result.OnValidate2 += new __OnValidate2Handler__(OnValidate_Page1002_C2024);
            
            return result;
        }

        #endregion Page1002

    }
}
