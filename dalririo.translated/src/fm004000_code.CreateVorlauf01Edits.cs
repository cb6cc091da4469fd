/*
 * Builds the controls of the Vorlauf01 page of this form. Each private factory asks FORM to create
 * one static label, edit field, checkbox or icon button under a fixed id made of "C" plus a
 * number. It then sets the control's caption, position, size, visibility and input options,
 * subscribes the class's per-control handlers, and returns the control. Edit fields sit in rows 14
 * units apart in y, in a left column at x 50, a middle column at x 110 and a right column at x
 * 200, with checkboxes at x 264. Every edit with TabStop true gets Source, Enable and OnValidate2
 * handlers. Most edits with TabStop false and a fixed BackColor have no Enable handler.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm004000_code : CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Creates the centered label C1034. Its y of 202 places it far below the edit rows, and
        /// its 8-unit height is the one all three labels use. No handlers are attached, so nothing
        /// in this file refreshes its text.
        /// </summary>
        private IVbsStatic Create_Vorlauf01_IVbsStatic_1034()
        {
            IVbsStatic control;

            control = FORM.Create_IVbsStatic("C1034");
            control.Text = "Referenz 4";
            control.x = 162;
            control.y = 202;
            control.cx = 38;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            // All three labels use Label_Center, which is the only setting they have beyond a
            // plain caption, position and size.
            control.InputType = craftsInputType.Label_Center;

            return control;
        }

        /// <summary>
        /// Creates label C1035, the first of two labels on row y 216. C1036 sits 94 units to its
        /// right, at x 256.
        /// </summary>
        private IVbsStatic Create_Vorlauf01_IVbsStatic_1035()
        {
            IVbsStatic control;

            control = FORM.Create_IVbsStatic("C1035");
            control.Text = "Datum";
            control.x = 162;
            control.y = 216;
            control.cx = 38;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Label_Center;

            return control;
        }

        private IVbsStatic Create_Vorlauf01_IVbsStatic_1036()
        {
            IVbsStatic control;

            control = FORM.Create_IVbsStatic("C1036");
            control.Text = "Nummer";
            control.x = 256;
            control.y = 216;
            control.cx = 38;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Label_Center;

            return control;
        }

        /// <summary>
        /// Creates edit C2001 in the first row (y 14) of the left column. It accepts at most 10
        /// characters and, like every tab-stop edit here, gets a source handler for its value, an
        /// enable handler and a validation handler.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2001()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2001");
            control.Text = "Datum";
            control.x = 50;
            control.y = 14;
            control.cx = 40;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextLimit = 10;
            // Handlers are attached with +=, so each call of this factory subscribes them only to
            // the control it has just created.
            control.OnGetSource += Source_Vorlauf01_C2001;
            control.OnGetEnabled += Enable_Vorlauf01_C2001;
            control.OnValidate2 += OnValidate_Vorlauf01_C2001;

            return control;
        }

        /// <summary>
        /// C2002 shares C2001's row but sits in the middle column at x 110. It has the same 40 by
        /// 12 size and the same 10-character limit.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2002()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2002");
            control.Text = "Unser Zeichen";
            control.x = 110;
            control.y = 14;
            control.cx = 40;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextLimit = 10;
            control.OnGetSource += Source_Vorlauf01_C2002;
            control.OnGetEnabled += Enable_Vorlauf01_C2002;
            control.OnValidate2 += OnValidate_Vorlauf01_C2002;

            return control;
        }

        /// <summary>
        /// C2003 spans both columns of row y 28. It starts at x 50 and is 100 wide, so it ends at
        /// 150, the right edge of the middle column (110 + 40). Its limit is 30 characters.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2003()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2003");
            control.Text = "BelegartText";
            control.x = 50;
            control.y = 28;
            control.cx = 100;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextLimit = 30;
            control.OnGetSource += Source_Vorlauf01_C2003;
            control.OnGetEnabled += Enable_Vorlauf01_C2003;
            control.OnValidate2 += OnValidate_Vorlauf01_C2003;

            return control;
        }

        /// <summary>
        /// Creates C2004, the first of three fields in row y 42 that set TabStop false and a fixed
        /// BackColor instead of a TextLimit, and that have no OnGetEnabled handler. The three pack
        /// into the span of one full row: C2004 runs from 50 to 90, then a 2-unit gap, C2005 from
        /// 92 to 108, another gap, and C2006 from 110 to 150.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2004()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2004");
            control.Text = "Projekt";
            control.x = 50;
            control.y = 42;
            control.cx = 40;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            // With TabStop false the field is skipped when tabbing, but Enabled stays true and
            // OnValidate2 is still attached.
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Vorlauf01_C2004;
            control.OnValidate2 += OnValidate_Vorlauf01_C2004;

            return control;
        }

        /// <summary>
        /// C2005 is the narrow 16-unit field between C2004 and C2006 and uses the same BackColor
        /// value as both.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2005()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2005");
            control.Text = "Belegart";
            control.x = 92;
            control.y = 42;
            control.cx = 16;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Vorlauf01_C2005;
            control.OnValidate2 += OnValidate_Vorlauf01_C2005;

            return control;
        }

        /// <summary>
        /// C2006 closes row y 42 in the middle column, ending at x 150 like C2002.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2006()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2006");
            control.Text = "Beleg-Nr.";
            control.x = 110;
            control.y = 42;
            control.cx = 40;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Vorlauf01_C2006;
            control.OnValidate2 += OnValidate_Vorlauf01_C2006;

            return control;
        }

        /// <summary>
        /// C2007 is the left field of row y 56, an editable field limited to 10 characters.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2007()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2007");
            control.Text = "Vorhaben";
            control.x = 50;
            control.y = 56;
            control.cx = 40;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextLimit = 10;
            control.OnGetSource += Source_Vorlauf01_C2007;
            control.OnGetEnabled += Enable_Vorlauf01_C2007;
            control.OnValidate2 += OnValidate_Vorlauf01_C2007;

            return control;
        }

        /// <summary>
        /// C2020 is shortened to 28 units so that it ends at x 138, exactly where icon button C2021
        /// begins. Together they make 28 + 12 = 40, the usual middle-column width. Its BackColor
        /// value differs from that of the row y 42 fields.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2020()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2020");
            control.Text = "UGL Nr.";
            control.x = 110;
            control.y = 56;
            control.cx = 28;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 14869204;
            control.OnGetSource += Source_Vorlauf01_C2020;
            control.OnValidate2 += OnValidate_Vorlauf01_C2020;

            return control;
        }

        /// <summary>
        /// Creates the 12 by 12 icon button C2021 beside C2020. It has no source or validate
        /// handler, only an enable handler and OnClick.
        /// </summary>
        private IVbsIconButton Create_Vorlauf01_IVbsIconButton_2021()
        {
            IVbsIconButton control;

            control = FORM.Create_IVbsIconButton("C2021");
            // For this button, Text holds a relative icon file path rather than a caption.
            control.Text = "..\\icons\\32open.ico";
            control.x = 138;
            control.y = 56;
            control.cx = 12;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetEnabled += Enable_Vorlauf01_C2021;
            control.OnClick += OnClick_Vorlauf01_C2021;

            return control;
        }

        /// <summary>
        /// C2008 and C2009 form row y 70 in the left and middle columns, both limited to 10
        /// characters.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2008()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2008");
            control.Text = "Beginn";
            control.x = 50;
            control.y = 70;
            control.cx = 40;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextLimit = 10;
            control.OnGetSource += Source_Vorlauf01_C2008;
            control.OnGetEnabled += Enable_Vorlauf01_C2008;
            control.OnValidate2 += OnValidate_Vorlauf01_C2008;

            return control;
        }

        private IVbsEdit Create_Vorlauf01_IVbsEdit_2009()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2009");
            control.Text = "Ende";
            control.x = 110;
            control.y = 70;
            control.cx = 40;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextLimit = 10;
            control.OnGetSource += Source_Vorlauf01_C2009;
            control.OnGetEnabled += Enable_Vorlauf01_C2009;
            control.OnValidate2 += OnValidate_Vorlauf01_C2009;

            return control;
        }

        /// <summary>
        /// C2010 and C2011 form row y 84, the last row of the left and middle columns, with the
        /// same size and limit as the row above.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2010()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2010");
            control.Text = "Submission";
            control.x = 50;
            control.y = 84;
            control.cx = 40;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextLimit = 10;
            control.OnGetSource += Source_Vorlauf01_C2010;
            control.OnGetEnabled += Enable_Vorlauf01_C2010;
            control.OnValidate2 += OnValidate_Vorlauf01_C2010;

            return control;
        }

        private IVbsEdit Create_Vorlauf01_IVbsEdit_2011()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2011");
            control.Text = "Zuschlag am";
            control.x = 110;
            control.y = 84;
            control.cx = 40;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextLimit = 10;
            control.OnGetSource += Source_Vorlauf01_C2011;
            control.OnGetEnabled += Enable_Vorlauf01_C2011;
            control.OnValidate2 += OnValidate_Vorlauf01_C2011;

            return control;
        }

        /// <summary>
        /// C2042 to C2044 fill rows y 14, 28 and 42 of the right column at x 200 with a
        /// 42-character limit. All three pass a cx of -8 to the framework, unlike the positive
        /// widths used elsewhere.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2042()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2042");
            control.Text = "Betreff 1";
            control.x = 200;
            control.y = 14;
            control.cx = -8;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextLimit = 42;
            control.OnGetSource += Source_Vorlauf01_C2042;
            control.OnGetEnabled += Enable_Vorlauf01_C2042;
            control.OnValidate2 += OnValidate_Vorlauf01_C2042;

            return control;
        }

        private IVbsEdit Create_Vorlauf01_IVbsEdit_2043()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2043");
            control.Text = "Betreff 2";
            control.x = 200;
            control.y = 28;
            control.cx = -8;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextLimit = 42;
            control.OnGetSource += Source_Vorlauf01_C2043;
            control.OnGetEnabled += Enable_Vorlauf01_C2043;
            control.OnValidate2 += OnValidate_Vorlauf01_C2043;

            return control;
        }

        private IVbsEdit Create_Vorlauf01_IVbsEdit_2044()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2044");
            control.Text = "Betreff 3";
            control.x = 200;
            control.y = 42;
            control.cx = -8;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextLimit = 42;
            control.OnGetSource += Source_Vorlauf01_C2044;
            control.OnGetEnabled += Enable_Vorlauf01_C2044;
            control.OnValidate2 += OnValidate_Vorlauf01_C2044;

            return control;
        }

        /// <summary>
        /// C2014 in row y 56 of the right column is 60 wide, so it ends at x 260 and leaves 4 units
        /// before the checkbox column at 264. It accepts up to 18 characters.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2014()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2014");
            control.Text = "OZMaske";
            control.x = 200;
            control.y = 56;
            control.cx = 60;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextLimit = 18;
            control.OnGetSource += Source_Vorlauf01_C2014;
            control.OnGetEnabled += Enable_Vorlauf01_C2014;
            control.OnValidate2 += OnValidate_Vorlauf01_C2014;

            return control;
        }

        /// <summary>
        /// Checkbox C2015 sits at y 58, two below its row's 56. This centers its 8-unit height
        /// against the 12-unit edit beside it: (12 - 8) / 2 = 2. It gets a source, an enable and an
        /// OnClick handler rather than OnValidate2.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf01_IVbsCheckbox_2015()
        {
            IVbsCheckbox control;

            control = FORM.Create_IVbsCheckbox("C2015");
            control.Text = "automatische Nummerierung";
            control.x = 264;
            control.y = 58;
            control.cx = -8;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += Source_Vorlauf01_C2015;
            control.OnGetEnabled += Enable_Vorlauf01_C2015;
            control.OnClick += OnClick_Vorlauf01_C2015;

            return control;
        }

        /// <summary>
        /// C2019 is the only field with TabStop false and a BackColor that still has an
        /// OnGetEnabled handler, next to its source and validate handlers.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2019()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2019");
            control.Text = "GAEB-OZ";
            control.x = 200;
            control.y = 70;
            control.cx = 60;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 14869204;
            control.OnGetSource += Source_Vorlauf01_C2019;
            control.OnGetEnabled += Enable_Vorlauf01_C2019;
            control.OnValidate2 += OnValidate_Vorlauf01_C2019;

            return control;
        }

        /// <summary>
        /// Checkbox C2012 keeps the 2-unit offset, at y 72 for row y 70, and uses the same negative
        /// cx as C2015.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf01_IVbsCheckbox_2012()
        {
            IVbsCheckbox control;

            control = FORM.Create_IVbsCheckbox("C2012");
            control.Text = "Fremd-LV (Positionstexte schützen)";
            control.x = 264;
            control.y = 72;
            control.cx = -8;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += Source_Vorlauf01_C2012;
            control.OnGetEnabled += Enable_Vorlauf01_C2012;
            control.OnClick += OnClick_Vorlauf01_C2012;

            return control;
        }

        /// <summary>
        /// C2022 in row y 84 has only a source handler. No enable handler and no OnValidate2 are
        /// attached to it here.
        /// </summary>
        private IVbsEdit Create_Vorlauf01_IVbsEdit_2022()
        {
            IVbsEdit control;

            control = FORM.Create_IVbsEdit("C2022");
            control.Text = "Oenorm - OZ";
            control.x = 200;
            control.y = 84;
            control.cx = 60;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.BackColor = 12632256;
            control.OnGetSource += Source_Vorlauf01_C2022;

            return control;
        }

        /// <summary>
        /// Checkbox C2017 differs from the other two checkboxes in its fixed width of 30 and
        /// TabStop false. Its y of 86 keeps the 2-unit offset for row y 84.
        /// </summary>
        private IVbsCheckbox Create_Vorlauf01_IVbsCheckbox_2017()
        {
            IVbsCheckbox control;

            control = FORM.Create_IVbsCheckbox("C2017");
            control.Text = "Lose";
            control.x = 264;
            control.y = 86;
            control.cx = 30;
            control.cy = 8;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = false;
            control.OnGetSource += Source_Vorlauf01_C2017;
            control.OnGetEnabled += Enable_Vorlauf01_C2017;
            control.OnClick += OnClick_Vorlauf01_C2017;

            return control;
        }
    }
}
