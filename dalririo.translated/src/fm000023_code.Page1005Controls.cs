#pragma warning disable IDE0051 // Remove unread private members
using craftsBase;
using craftsBase.Interfaces;
using craftsBase.Modules;
using craftsMgt;
using craftsReport;
using System.Runtime.CompilerServices;
namespace dalririo.translated
{
    public partial class fm000023_code : CVbsFormModule, Ifm000023_code
    {
        /// <summary>
        /// Builds the left grid of Page1004, bound to table BELAUFMASSE. Its id string "C2001" is
        /// also used by the first Page1005 checkbox. Every handler attached here carries Page1004
        /// in its name, which keeps it separate from the Page1005 handlers that share the C2001
        /// suffix.
        /// </summary>
        private IVbsSubFormGrid Create_Page1004_IVbsSubFormGrid_2001()
        {
            // The control is obtained from this.FORM rather than constructed here, so this method
            // only configures the object it receives and hands it back.
            var IVbsSubFormGrid = this.FORM.Create_IVbsSubFormGrid("C2001");
            // Unlike the plain captions on Page1005, Text here holds a semicolon-separated string:
            // an INI file path, the page name and the control id, with a trailing semicolon. If
            // the grid is moved to another page or renumbered, update all three parts together
            // with the factory and handler names.
            IVbsSubFormGrid.Text = @"..\VBS\FM000023.INI;Page1004;C2001;";
            IVbsSubFormGrid.x = 2;
            IVbsSubFormGrid.y = 2;
            // With x=2 and width 140 this grid ends at 142, and C2002 starts at x=144, which
            // leaves a two-unit gap. Changing this width means moving C2002's x by the same amount
            // to keep that gap.
            IVbsSubFormGrid.cx = 140;
            IVbsSubFormGrid.cy = -2;
            IVbsSubFormGrid.Visible = true;
            IVbsSubFormGrid.Enabled = true;
            IVbsSubFormGrid.TabStop = true;
            // The row settings are table BELAUFMASSE, CurrentKey 0 and KeyFilterLen 18. C2002 uses
            // the same CurrentKey and KeyFilterLen values on its own table.
            IVbsSubFormGrid.TableName = "BELAUFMASSE";
            IVbsSubFormGrid.CurrentKey = 0;
            IVbsSubFormGrid.KeyFilterLen = 18;
            IVbsSubFormGrid.InvertOrder = false;
            // OnDesignGridLayout is the one handler shared by both grids; every other handler is
            // specific to this control. A change inside it therefore affects C2002 as well.
            IVbsSubFormGrid.OnDesign += OnDesignGridLayout;
            IVbsSubFormGrid.OnCalcUserColumn += CalcUserCol_Page1004_C2001;
            IVbsSubFormGrid.OnInsert += OnInsert_Page1004_C2001;
            IVbsSubFormGrid.OnDelete += OnDelete_Page1004_C2001;
            IVbsSubFormGrid.OnGetSource += Source_Page1004_C2001;
            IVbsSubFormGrid.OnKillFocus += OnKillFocus_Page1004_C2001;
            IVbsSubFormGrid.OnProperties += OnProperties_Page1004_C2001;
            // OnAfterInit runs only after every property is set and every handler is subscribed.
            // Any setting added below this call would be applied after it rather than before.
            IVbsSubFormGrid.OnAfterInit();
            return IVbsSubFormGrid;
        }

        /// <summary>
        /// Builds the right grid of Page1004 on table BELBAUABSCHNITTE. It is wired the same way as
        /// C2001, including the shared OnDesignGridLayout, but with its own C2002 handlers.
        /// </summary>
        private IVbsSubFormGrid Create_Page1004_IVbsSubFormGrid_2002()
        {
            var IVbsSubFormGrid = this.FORM.Create_IVbsSubFormGrid("C2002");
            IVbsSubFormGrid.Text = @"..\VBS\FM000023.INI;Page1004;C2002;";
            // The grid starts at x=144, two units right of C2001's end at 142. Its width cx is -2,
            // the same value both grids use for cy.
            IVbsSubFormGrid.x = 144;
            IVbsSubFormGrid.y = 2;
            IVbsSubFormGrid.cx = -2;
            IVbsSubFormGrid.cy = -2;
            IVbsSubFormGrid.Visible = true;
            IVbsSubFormGrid.Enabled = true;
            IVbsSubFormGrid.TabStop = true;
            IVbsSubFormGrid.TableName = "BELBAUABSCHNITTE";
            IVbsSubFormGrid.CurrentKey = 0;
            IVbsSubFormGrid.KeyFilterLen = 18;
            IVbsSubFormGrid.InvertOrder = false;
            IVbsSubFormGrid.OnDesign += OnDesignGridLayout;
            IVbsSubFormGrid.OnCalcUserColumn += CalcUserCol_Page1004_C2002;
            IVbsSubFormGrid.OnInsert += OnInsert_Page1004_C2002;
            IVbsSubFormGrid.OnDelete += OnDelete_Page1004_C2002;
            IVbsSubFormGrid.OnGetSource += Source_Page1004_C2002;
            IVbsSubFormGrid.OnKillFocus += OnKillFocus_Page1004_C2002;
            IVbsSubFormGrid.OnProperties += OnProperties_Page1004_C2002;
            IVbsSubFormGrid.OnAfterInit();
            return IVbsSubFormGrid;
        }

        /// <summary>
        /// Builds Page1005 by creating the subform and then its eighteen controls in a fixed order:
        /// group box 1001 first, then checkboxes 2001 to 2015, then push buttons 2016 and 2017.
        /// Each control goes through the same three steps. A new control therefore needs its own
        /// block, using one numeric id in both hook calls, plus a factory whose id string matches
        /// it.
        /// </summary>
        private ICraftsSubForm CreateSubForm_Page1005()
        {
            ICraftsSubForm SubForm;
            SubForm = this.FORM.Create_SubForm("Page1005");
            checked
            {
                // If OnBeforeCreateSubFormControl returns false, the whole block is skipped for id
                // 1001. The factory is never called, no handlers are subscribed, nothing is added
                // and OnAfterCreateSubFormControl is not raised.
                if (this.OnBeforeCreateSubFormControl(SubForm, 1001))
                {
                    var ctrl = this.Create_Page1005_IVbsGroupbox_1001();
                    // AddControl runs before OnAfterCreateSubFormControl, so the after-hook
                    // receives a control that already belongs to SubForm.
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 1001, ctrl);
                }

                // The checkboxes follow the group box, so by the time they are added, the box that
                // covers their coordinates is already in the subform.
                if (this.OnBeforeCreateSubFormControl(SubForm, 2001))
                {
                    var ctrl = this.Create_Page1005_IVbsCheckbox_2001();
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 2001, ctrl);
                }

                if (this.OnBeforeCreateSubFormControl(SubForm, 2002))
                {
                    var ctrl = this.Create_Page1005_IVbsCheckbox_2002();
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 2002, ctrl);
                }

                if (this.OnBeforeCreateSubFormControl(SubForm, 2003))
                {
                    var ctrl = this.Create_Page1005_IVbsCheckbox_2003();
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 2003, ctrl);
                }

                if (this.OnBeforeCreateSubFormControl(SubForm, 2004))
                {
                    var ctrl = this.Create_Page1005_IVbsCheckbox_2004();
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 2004, ctrl);
                }

                if (this.OnBeforeCreateSubFormControl(SubForm, 2005))
                {
                    var ctrl = this.Create_Page1005_IVbsCheckbox_2005();
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 2005, ctrl);
                }

                if (this.OnBeforeCreateSubFormControl(SubForm, 2006))
                {
                    var ctrl = this.Create_Page1005_IVbsCheckbox_2006();
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 2006, ctrl);
                }

                if (this.OnBeforeCreateSubFormControl(SubForm, 2007))
                {
                    var ctrl = this.Create_Page1005_IVbsCheckbox_2007();
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 2007, ctrl);
                }

                if (this.OnBeforeCreateSubFormControl(SubForm, 2008))
                {
                    var ctrl = this.Create_Page1005_IVbsCheckbox_2008();
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 2008, ctrl);
                }

                if (this.OnBeforeCreateSubFormControl(SubForm, 2009))
                {
                    var ctrl = this.Create_Page1005_IVbsCheckbox_2009();
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 2009, ctrl);
                }

                if (this.OnBeforeCreateSubFormControl(SubForm, 2010))
                {
                    var ctrl = this.Create_Page1005_IVbsCheckbox_2010();
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 2010, ctrl);
                }

                if (this.OnBeforeCreateSubFormControl(SubForm, 2011))
                {
                    var ctrl = this.Create_Page1005_IVbsCheckbox_2011();
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 2011, ctrl);
                }

                if (this.OnBeforeCreateSubFormControl(SubForm, 2012))
                {
                    var ctrl = this.Create_Page1005_IVbsCheckbox_2012();
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 2012, ctrl);
                }

                if (this.OnBeforeCreateSubFormControl(SubForm, 2013))
                {
                    var ctrl = this.Create_Page1005_IVbsCheckbox_2013();
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 2013, ctrl);
                }

                if (this.OnBeforeCreateSubFormControl(SubForm, 2014))
                {
                    var ctrl = this.Create_Page1005_IVbsCheckbox_2014();
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 2014, ctrl);
                }

                if (this.OnBeforeCreateSubFormControl(SubForm, 2015))
                {
                    var ctrl = this.Create_Page1005_IVbsCheckbox_2015();
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 2015, ctrl);
                }

                // From here the blocks build push buttons instead of checkboxes. The hook calls
                // look the same, so only the factory name shows the change of control type.
                if (this.OnBeforeCreateSubFormControl(SubForm, 2016))
                {
                    var ctrl = this.Create_Page1005_IVbsPushButton_2016();
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 2016, ctrl);
                }

                if (this.OnBeforeCreateSubFormControl(SubForm, 2017))
                {
                    var ctrl = this.Create_Page1005_IVbsPushButton_2017();
                    SubForm.AddControl(ctrl);
                    this.OnAfterCreateSubFormControl(SubForm, 2017, ctrl);
                }

                // The subform is returned whether or not any control was created. If every hook
                // returns false, the caller receives a Page1005 with no controls.
                return SubForm;
            }
        }

        /// <summary>
        /// The group box sets a caption, position, size and the two visibility flags only. It is
        /// the one Page1005 control with no TabStop setting and no subscribed handler.
        /// </summary>
        private IVbsGroupbox Create_Page1005_IVbsGroupbox_1001()
        {
            var IVbsGroupbox = this.FORM.Create_IVbsGroupbox("C1001");
            IVbsGroupbox.Text = "Dokumentenauszug";
            IVbsGroupbox.x = 2;
            IVbsGroupbox.y = 2;
            IVbsGroupbox.cx = -2;
            // The box spans y=2 to 98 with height 96. That covers both checkbox columns, whose
            // last rows at y=76 with height 8 end at 84. C2015 at y=104 and the buttons at y=100
            // lie below its bottom edge.
            IVbsGroupbox.cy = 96;
            IVbsGroupbox.Visible = true;
            IVbsGroupbox.Enabled = true;
            return IVbsGroupbox;
        }

        /// <summary>
        /// The fifteen checkbox factories differ only in id, caption, position and width. Each one
        /// wires OnGetSource and OnClick to methods named with the same Page1005 id.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2001()
        {
            var IVbsCheckbox = this.FORM.Create_IVbsCheckbox("C2001");
            IVbsCheckbox.Text = "Titel seitenweise";
            IVbsCheckbox.x = 8;
            // The left column uses x=8 and spaces rows 10 apart from y=16, so C2001 to C2007 sit
            // at 16, 26, 36, 46, 56, 66 and 76. One more row would go at y=86 and end at 94, still
            // above the group box bottom at 98.
            IVbsCheckbox.y = 16;
            IVbsCheckbox.cx = 80;
            IVbsCheckbox.cy = 8;
            IVbsCheckbox.Visible = true;
            IVbsCheckbox.Enabled = true;
            IVbsCheckbox.TabStop = true;
            // Both handlers are attached before the control is returned, so the checkbox is fully
            // wired by the time CreateSubForm_Page1005 adds it.
            IVbsCheckbox.OnGetSource += Source_Page1005_C2001;
            IVbsCheckbox.OnClick += OnClick_Page1005_C2001;
            return IVbsCheckbox;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2002()
        {
            var IVbsCheckbox = this.FORM.Create_IVbsCheckbox("C2002");
            IVbsCheckbox.Text = "Titelsummen drucken";
            IVbsCheckbox.x = 8;
            IVbsCheckbox.y = 26;
            IVbsCheckbox.cx = 80;
            IVbsCheckbox.cy = 8;
            IVbsCheckbox.Visible = true;
            IVbsCheckbox.Enabled = true;
            IVbsCheckbox.TabStop = true;
            IVbsCheckbox.OnGetSource += Source_Page1005_C2002;
            IVbsCheckbox.OnClick += OnClick_Page1005_C2002;
            return IVbsCheckbox;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2003()
        {
            var IVbsCheckbox = this.FORM.Create_IVbsCheckbox("C2003");
            IVbsCheckbox.Text = "Zusammenstellung";
            IVbsCheckbox.x = 8;
            IVbsCheckbox.y = 36;
            IVbsCheckbox.cx = 80;
            IVbsCheckbox.cy = 8;
            IVbsCheckbox.Visible = true;
            IVbsCheckbox.Enabled = true;
            IVbsCheckbox.TabStop = true;
            IVbsCheckbox.OnGetSource += Source_Page1005_C2003;
            IVbsCheckbox.OnClick += OnClick_Page1005_C2003;
            return IVbsCheckbox;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2004()
        {
            var IVbsCheckbox = this.FORM.Create_IVbsCheckbox("C2004");
            IVbsCheckbox.Text = "Seitenübertrag";
            IVbsCheckbox.x = 8;
            IVbsCheckbox.y = 46;
            IVbsCheckbox.cx = 80;
            IVbsCheckbox.cy = 8;
            IVbsCheckbox.Visible = true;
            IVbsCheckbox.Enabled = true;
            IVbsCheckbox.TabStop = true;
            IVbsCheckbox.OnGetSource += Source_Page1005_C2004;
            IVbsCheckbox.OnClick += OnClick_Page1005_C2004;
            return IVbsCheckbox;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2005()
        {
            var IVbsCheckbox = this.FORM.Create_IVbsCheckbox("C2005");
            IVbsCheckbox.Text = "Nettosumme";
            IVbsCheckbox.x = 8;
            IVbsCheckbox.y = 56;
            IVbsCheckbox.cx = 80;
            IVbsCheckbox.cy = 8;
            IVbsCheckbox.Visible = true;
            IVbsCheckbox.Enabled = true;
            IVbsCheckbox.TabStop = true;
            IVbsCheckbox.OnGetSource += Source_Page1005_C2005;
            IVbsCheckbox.OnClick += OnClick_Page1005_C2005;
            return IVbsCheckbox;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2006()
        {
            var IVbsCheckbox = this.FORM.Create_IVbsCheckbox("C2006");
            IVbsCheckbox.Text = "Positionen mit 0-Menge";
            IVbsCheckbox.x = 8;
            IVbsCheckbox.y = 66;
            IVbsCheckbox.cx = 80;
            IVbsCheckbox.cy = 8;
            IVbsCheckbox.Visible = true;
            IVbsCheckbox.Enabled = true;
            IVbsCheckbox.TabStop = true;
            IVbsCheckbox.OnGetSource += Source_Page1005_C2006;
            IVbsCheckbox.OnClick += OnClick_Page1005_C2006;
            return IVbsCheckbox;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2007()
        {
            var IVbsCheckbox = this.FORM.Create_IVbsCheckbox("C2007");
            IVbsCheckbox.Text = "Positionsaufmaß";
            IVbsCheckbox.x = 8;
            IVbsCheckbox.y = 76;
            IVbsCheckbox.cx = 80;
            IVbsCheckbox.cy = 8;
            IVbsCheckbox.Visible = true;
            IVbsCheckbox.Enabled = true;
            IVbsCheckbox.TabStop = true;
            IVbsCheckbox.OnGetSource += Source_Page1005_C2007;
            IVbsCheckbox.OnClick += OnClick_Page1005_C2007;
            return IVbsCheckbox;
        }

        /// <summary>
        /// Starts the right column, C2008 to C2014. It reuses the first column's y values from 16
        /// to 76, so each row pairs with the left checkbox at the same height.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2008()
        {
            var IVbsCheckbox = this.FORM.Create_IVbsCheckbox("C2008");
            IVbsCheckbox.Text = "Lohn und Material getrennt";
            // Every control in this column uses x=-90 with width 80. The value is assigned as it
            // stands and is not computed from the form size anywhere in this method.
            IVbsCheckbox.x = -90;
            IVbsCheckbox.y = 16;
            IVbsCheckbox.cx = 80;
            IVbsCheckbox.cy = 8;
            IVbsCheckbox.Visible = true;
            IVbsCheckbox.Enabled = true;
            IVbsCheckbox.TabStop = true;
            IVbsCheckbox.OnGetSource += Source_Page1005_C2008;
            IVbsCheckbox.OnClick += OnClick_Page1005_C2008;
            return IVbsCheckbox;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2009()
        {
            var IVbsCheckbox = this.FORM.Create_IVbsCheckbox("C2009");
            IVbsCheckbox.Text = "Artikelnummer drucken";
            IVbsCheckbox.x = -90;
            IVbsCheckbox.y = 26;
            IVbsCheckbox.cx = 80;
            IVbsCheckbox.cy = 8;
            IVbsCheckbox.Visible = true;
            IVbsCheckbox.Enabled = true;
            IVbsCheckbox.TabStop = true;
            IVbsCheckbox.OnGetSource += Source_Page1005_C2009;
            IVbsCheckbox.OnClick += OnClick_Page1005_C2009;
            return IVbsCheckbox;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2010()
        {
            var IVbsCheckbox = this.FORM.Create_IVbsCheckbox("C2010");
            IVbsCheckbox.Text = "Unterpositionen drucken";
            IVbsCheckbox.x = -90;
            IVbsCheckbox.y = 36;
            IVbsCheckbox.cx = 80;
            IVbsCheckbox.cy = 8;
            IVbsCheckbox.Visible = true;
            IVbsCheckbox.Enabled = true;
            IVbsCheckbox.TabStop = true;
            IVbsCheckbox.OnGetSource += Source_Page1005_C2010;
            IVbsCheckbox.OnClick += OnClick_Page1005_C2010;
            return IVbsCheckbox;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2011()
        {
            var IVbsCheckbox = this.FORM.Create_IVbsCheckbox("C2011");
            IVbsCheckbox.Text = "Unterpositionspreise";
            IVbsCheckbox.x = -90;
            IVbsCheckbox.y = 46;
            IVbsCheckbox.cx = 80;
            IVbsCheckbox.cy = 8;
            IVbsCheckbox.Visible = true;
            IVbsCheckbox.Enabled = true;
            IVbsCheckbox.TabStop = true;
            IVbsCheckbox.OnGetSource += Source_Page1005_C2011;
            IVbsCheckbox.OnClick += OnClick_Page1005_C2011;
            return IVbsCheckbox;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2012()
        {
            var IVbsCheckbox = this.FORM.Create_IVbsCheckbox("C2012");
            IVbsCheckbox.Text = "Zubehör drucken";
            IVbsCheckbox.x = -90;
            IVbsCheckbox.y = 56;
            IVbsCheckbox.cx = 80;
            IVbsCheckbox.cy = 8;
            IVbsCheckbox.Visible = true;
            IVbsCheckbox.Enabled = true;
            IVbsCheckbox.TabStop = true;
            IVbsCheckbox.OnGetSource += Source_Page1005_C2012;
            IVbsCheckbox.OnClick += OnClick_Page1005_C2012;
            return IVbsCheckbox;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2013()
        {
            var IVbsCheckbox = this.FORM.Create_IVbsCheckbox("C2013");
            IVbsCheckbox.Text = "Druck Vorbemerkungen";
            IVbsCheckbox.x = -90;
            IVbsCheckbox.y = 66;
            IVbsCheckbox.cx = 80;
            IVbsCheckbox.cy = 8;
            IVbsCheckbox.Visible = true;
            IVbsCheckbox.Enabled = true;
            IVbsCheckbox.TabStop = true;
            IVbsCheckbox.OnGetSource += Source_Page1005_C2013;
            IVbsCheckbox.OnClick += OnClick_Page1005_C2013;
            return IVbsCheckbox;
        }

        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2014()
        {
            var IVbsCheckbox = this.FORM.Create_IVbsCheckbox("C2014");
            IVbsCheckbox.Text = "Druck Schlußbemerkungen";
            IVbsCheckbox.x = -90;
            IVbsCheckbox.y = 76;
            IVbsCheckbox.cx = 80;
            IVbsCheckbox.cy = 8;
            IVbsCheckbox.Visible = true;
            IVbsCheckbox.Enabled = true;
            IVbsCheckbox.TabStop = true;
            IVbsCheckbox.OnGetSource += Source_Page1005_C2014;
            IVbsCheckbox.OnClick += OnClick_Page1005_C2014;
            return IVbsCheckbox;
        }

        /// <summary>
        /// C2015 sits outside the group box at y=104, below the box's bottom edge at 98. It is the
        /// only checkbox with a negative width, cx=-100.
        /// </summary>
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2015()
        {
            var IVbsCheckbox = this.FORM.Create_IVbsCheckbox("C2015");
            IVbsCheckbox.Text = "Dokumentenauszug in neuem Fenster öffnen";
            IVbsCheckbox.x = 8;
            IVbsCheckbox.y = 104;
            IVbsCheckbox.cx = -100;
            IVbsCheckbox.cy = 8;
            IVbsCheckbox.Visible = true;
            IVbsCheckbox.Enabled = true;
            IVbsCheckbox.TabStop = true;
            IVbsCheckbox.OnGetSource += Source_Page1005_C2015;
            IVbsCheckbox.OnClick += OnClick_Page1005_C2015;
            return IVbsCheckbox;
        }

        /// <summary>
        /// Two push buttons close the page. Each is wired only to OnClick and has no OnGetSource
        /// handler.
        /// </summary>
        private IVbsPushButton Create_Page1005_IVbsPushButton_2016()
        {
            var IVbsPushButton = this.FORM.Create_IVbsPushButton("C2016");
            IVbsPushButton.Text = "Übernehmen";
            // The buttons are each 46 wide, and their x values of -96 and -48 differ by 48,
            // leaving a two-unit gap. Changing the width means moving this x by the same amount.
            IVbsPushButton.x = -96;
            // At y=100 with height 14 the buttons span 100 to 114. That vertical range overlaps
            // C2015's span of 104 to 112.
            IVbsPushButton.y = 100;
            IVbsPushButton.cx = 46;
            IVbsPushButton.cy = 14;
            IVbsPushButton.Visible = true;
            IVbsPushButton.Enabled = true;
            IVbsPushButton.TabStop = true;
            IVbsPushButton.OnClick += OnClick_Page1005_C2016;
            return IVbsPushButton;
        }

        /// <summary>
        /// Mirrors C2016 in size and row, with caption "Abbrechen" and its own click handler.
        /// </summary>
        private IVbsPushButton Create_Page1005_IVbsPushButton_2017()
        {
            var IVbsPushButton = this.FORM.Create_IVbsPushButton("C2017");
            IVbsPushButton.Text = "Abbrechen";
            IVbsPushButton.x = -48;
            IVbsPushButton.y = 100;
            IVbsPushButton.cx = 46;
            IVbsPushButton.cy = 14;
            IVbsPushButton.Visible = true;
            IVbsPushButton.Enabled = true;
            IVbsPushButton.TabStop = true;
            // OnClick is the only handler attached, so all of this button's behaviour lives in
            // OnClick_Page1005_C2017.
            IVbsPushButton.OnClick += OnClick_Page1005_C2017;
            return IVbsPushButton;
        }
    }
    // End of Class
}
// End of Namespace
