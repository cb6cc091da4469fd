// 7435426D-10C0-4B3A-9CA3-BF800004B051
using System.Xml.XPath;
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm000104_code : CVbsFormModule, Ifm000104_code
    {
        /// <summary>
        /// Builds one of six caption labels, C1011 to C1016, that form the left-hand column of this
        /// page. Each method gets a fresh control from FORM under its id, sets its text, position
        /// and state, and returns it. The caller decides where the returned control goes.
        /// </summary>
        private IVbsStatic Create_Page1005_IVbsStatic_1011()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1011");

            // The number at the start of this caption, 5316, is also the text of edit C2036. That
            // shared number, together with the y offsets, pairs each caption with the edit on its
            // right.
            control.Text = "5316: Art.Nr. d. Paketteils f.fix EP-Ant.1";
            control.x = 008;
            // Each caption sits 2 units below its edit. C2036 starts at y = 98 and is 12 tall.
            // This caption is 8 tall at y = 100, which leaves 2 units above and 2 below, so the
            // text is centred on the edit's row.
            control.y = 100;
            // A width of 98 from x = 8 ends at 106. That is 4 units short of the edit column at x
            // = 110, so caption and edit never overlap.
            control.cx = 098;
            control.cy = 008;
            control.Visible = true;
            control.Enabled = true;
            // The Static input type marks this control as a plain label. Unlike the edits and
            // checkboxes below, no source, enable, validate or click handler is attached.
            control.InputType = craftsInputType.Static;

            return control;
        }

        private IVbsStatic Create_Page1005_IVbsStatic_1012()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1012");

            control.Text = "5317: Art.Nr. d. Paketteils f.fix EP-Ant.2";
            control.x = 008;
            // Each following caption moves down by 14, the same row step as the edit column: 100,
            // 114, 128, 142, 156, 170. Changing one step means changing every later y so the pairs
            // stay aligned.
            control.y = 114;
            control.cx = 098;
            control.cy = 008;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;

            return control;
        }

        private IVbsStatic Create_Page1005_IVbsStatic_1013()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1013");

            control.Text = "5318: Art.Nr. d. Paketteils f.fix EP-Ant.3";
            control.x = 008;
            control.y = 128;
            control.cx = 098;
            control.cy = 008;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;

            return control;
        }

        private IVbsStatic Create_Page1005_IVbsStatic_1014()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1014");

            control.Text = "5319: Art.Nr. d. Paketteils f.fix EP-Ant.4";
            control.x = 008;
            control.y = 142;
            control.cx = 098;
            control.cy = 008;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;

            return control;
        }

        private IVbsStatic Create_Page1005_IVbsStatic_1015()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1015");

            // Caption 5320 lines up with edit C2041 at y = 154. Caption 5321, in the next method,
            // lines up with edit C2040 at y = 168. The id numbers of those two edits therefore run
            // opposite to their top-to-bottom order.
            control.Text = "5320: Art.Nr. d. Paketteils f.fix EP-Ant.5";
            control.x = 008;
            control.y = 156;
            control.cx = 098;
            control.cy = 008;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;

            return control;
        }

        private IVbsStatic Create_Page1005_IVbsStatic_1016()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1016");

            control.Text = "5321: Art.Nr. d. Paketteils f.fix EP-Ant.6";
            control.x = 008;
            control.y = 170;
            control.cx = 098;
            control.cy = 008;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;

            return control;
        }

        /// <summary>
        /// Builds the first of four captions, C1005 to C1008, in a second column at x = 220. That
        /// column lies to the right of every edit, since the widest edits end at 110 + 80 = 190.
        /// </summary>
        private IVbsStatic Create_Page1005_IVbsStatic_1005()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1005");

            // The caption numbers in this column climb by 4: 5267, 5271, 5275, 5279. The left
            // column's numbers run consecutively instead.
            control.Text = "5267: Bezeichnung der Referenz";
            control.x = 220;
            control.y = 016;
            control.cx = 098;
            control.cy = 008;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;

            return control;
        }

        private IVbsStatic Create_Page1005_IVbsStatic_1006()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1006");

            control.Text = "5271: Bezeichnung der Referenz 2";
            control.x = 220;
            // This column places its captions 42 units apart: 16, 58, 100, 142. That is three
            // times the 14-unit row step of the edits, so each caption shares a row with every
            // third edit.
            control.y = 058;
            control.cx = 098;
            control.cy = 008;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;

            return control;
        }

        private IVbsStatic Create_Page1005_IVbsStatic_1007()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1007");

            control.Text = "5275: Bezeichnung der Referenz 3";
            control.x = 220;
            control.y = 100;
            control.cx = 098;
            control.cy = 008;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;

            return control;
        }

        private IVbsStatic Create_Page1005_IVbsStatic_1008()
        {
            IVbsStatic control = FORM.Create_IVbsStatic("C1008");

            control.Text = "5279: Bezeichnung der Referenz 4";
            control.x = 220;
            // At y = 142 this last caption shares its row with caption C1014 and, two units
            // higher, edit C2039 on the left.
            control.y = 142;
            control.cx = 098;
            control.cy = 008;
            control.Visible = true;
            control.Enabled = true;
            control.InputType = craftsInputType.Static;

            return control;
        }

        // Control Structure          : EditBox Edit
        // Identification             : C2008
        // Is Edit                    : True
        private IVbsEdit Create_Page1005_IVbsEdit_2008()
        {
            // Builds the top edit of a twelve-row column at x = 110. The rows start at y = 14 and
            // step by 14 down to C2040 at y = 168. Inserting a row means shifting every later
            // row's y by 14 and moving the rows below it as well.
            IVbsEdit control = FORM.Create_IVbsEdit("C2008");

            // This starting text is the only one in the edit column with words after its number.
            // The others hold just a number, and some of those numbers reappear in caption or
            // checkbox labels.
            control.Text = "5231 Dokumentenauszug";
            control.x = 110;
            control.y = 14;
            control.cx = 80;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            // Handlers are added with +=, one for OnGetSource and one for OnValidate2. Unlike
            // C2009 and C2010, this edit attaches no OnGetEnabled handler, so only the fixed
            // Enabled = true applies.
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2008);
            control.OnValidate2 += new __OnValidate2Handler__ (OnValidate_Page1005_C2008);

            return control;
        }

        // Control Structure          : EditBox Edit
        // Identification             : C2009
        // Is Edit                    : True
        private IVbsEdit Create_Page1005_IVbsEdit_2009()
        {
            IVbsEdit control = FORM.Create_IVbsEdit("C2009");

            control.Text = "Codepage OEM";
            control.x = 110;
            control.y = 28;
            // At 40 units this edit is half the width of the other edits, so it ends at x = 150
            // instead of 190.
            control.cx = 40;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2009);
            // Besides the fixed Enabled = true, this edit also subscribes an OnGetEnabled handler.
            // Only C2010 and checkbox C2011 do the same. Every other control in this file relies
            // on the Enabled value set in its method.
            control.OnGetEnabled += new __OnGetEnabledHandler__ (Enable_Page1005_C2009);
            control.OnValidate2 += new __OnValidate2Handler__ (OnValidate_Page1005_C2009);

            return control;
        }

        // Control Structure          : EditBox Edit
        // Identification             : C2010
        // Is Edit                    : True
        private IVbsEdit Create_Page1005_IVbsEdit_2010()
        {
            IVbsEdit control = FORM.Create_IVbsEdit("C2010");

            control.Text = "Codepage Ansi";
            // Placed directly under C2009, 14 lower at y = 42, with the same narrow width of 40.
            control.x = 110;
            control.y = 42;
            control.cx = 40;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2010);
            control.OnGetEnabled += new __OnGetEnabledHandler__ (Enable_Page1005_C2010);
            control.OnValidate2 += new __OnValidate2Handler__ (OnValidate_Page1005_C2010);

            return control;
        }

        // Control Structure          : EditBox Edit
        // Identification             : C2042
        // Is Edit                    : True
        private IVbsEdit Create_Page1005_IVbsEdit_2042()
        {
            IVbsEdit control = FORM.Create_IVbsEdit("C2042");

            // The text 5322 is also the leading number in the label of checkbox C2047, further
            // down the page.
            control.Text = "5322";
            control.x = 110;
            control.y = 56;
            control.cx = 80;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2042);
            control.OnValidate2 += new __OnValidate2Handler__ (OnValidate_Page1005_C2042);

            return control;
        }

        // Control Structure          : EditBox Edit
        // Identification             : C2034
        // Is Edit                    : True
        private IVbsEdit Create_Page1005_IVbsEdit_2034()
        {
            IVbsEdit control = FORM.Create_IVbsEdit("C2034");

            control.Text = "5314";
            // Rows continue at 56, 70 and 84 without captions on their left. The left caption
            // column only begins at y = 100, beside C2036.
            control.x = 110;
            control.y = 70;
            control.cx = 80;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2034);
            control.OnValidate2 += new __OnValidate2Handler__ (OnValidate_Page1005_C2034);

            return control;
        }

        // Control Structure          : EditBox Edit
        // Identification             : C2035
        // Is Edit                    : True
        private IVbsEdit Create_Page1005_IVbsEdit_2035()
        {
            IVbsEdit control = FORM.Create_IVbsEdit("C2035");

            control.Text = "5315";
            control.x = 110;
            control.y = 84;
            control.cx = 80;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2035);
            control.OnValidate2 += new __OnValidate2Handler__ (OnValidate_Page1005_C2035);

            return control;
        }

        // Control Structure          : EditBox Edit
        // Identification             : C2036
        // Is Edit                    : True
        private IVbsEdit Create_Page1005_IVbsEdit_2036()
        {
            // From this edit down, each row has a caption on its left placed 2 units lower. For
            // this edit at y = 98, that is C1011 at y = 100.
            IVbsEdit control = FORM.Create_IVbsEdit("C2036");

            control.Text = "5316";
            control.x = 110;
            control.y = 98;
            control.cx = 80;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2036);
            control.OnValidate2 += new __OnValidate2Handler__ (OnValidate_Page1005_C2036);

            return control;
        }

        // Control Structure          : EditBox Edit
        // Identification             : C2037
        // Is Edit                    : True
        private IVbsEdit Create_Page1005_IVbsEdit_2037()
        {
            IVbsEdit control = FORM.Create_IVbsEdit("C2037");

            control.Text = "5317";
            control.x = 110;
            control.y = 112;
            control.cx = 80;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2037);
            control.OnValidate2 += new __OnValidate2Handler__ (OnValidate_Page1005_C2037);

            return control;
        }

        // Control Structure          : EditBox Edit
        // Identification             : C2038
        // Is Edit                    : True
        private IVbsEdit Create_Page1005_IVbsEdit_2038()
        {
            IVbsEdit control = FORM.Create_IVbsEdit("C2038");

            control.Text = "5318";
            control.x = 110;
            control.y = 126;
            control.cx = 80;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2038);
            control.OnValidate2 += new __OnValidate2Handler__ (OnValidate_Page1005_C2038);

            return control;
        }

        // Control Structure          : EditBox Edit
        // Identification             : C2039
        // Is Edit                    : True
        private IVbsEdit Create_Page1005_IVbsEdit_2039()
        {
            IVbsEdit control = FORM.Create_IVbsEdit("C2039");

            control.Text = "5319";
            control.x = 110;
            control.y = 140;
            control.cx = 80;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2039);
            control.OnValidate2 += new __OnValidate2Handler__ (OnValidate_Page1005_C2039);

            return control;
        }

        // Control Structure          : EditBox Edit
        // Identification             : C2041
        // Is Edit                    : True
        private IVbsEdit Create_Page1005_IVbsEdit_2041()
        {
            // This edit is built after C2039 and before C2040, and sits at y = 154 with text 5320,
            // making it the fifth captioned row. Sorting these edits by id would not give their
            // top-to-bottom order.
            IVbsEdit control = FORM.Create_IVbsEdit("C2041");

            control.Text = "5320";
            control.x = 110;
            control.y = 154;
            control.cx = 80;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2041);
            control.OnValidate2 += new __OnValidate2Handler__ (OnValidate_Page1005_C2041);

            return control;
        }

        // Control Structure          : EditBox Edit
        // Identification             : C2040
        // Is Edit                    : True
        private IVbsEdit Create_Page1005_IVbsEdit_2040()
        {
            IVbsEdit control = FORM.Create_IVbsEdit("C2040");

            control.Text = "5321";
            control.x = 110;
            // The lowest edit ends at 168 + 12 = 180. The checkbox block starts at y = 184,
            // leaving a 4-unit gap between them.
            control.y = 168;
            control.cx = 80;
            control.cy = 12;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2040);
            control.OnValidate2 += new __OnValidate2Handler__ (OnValidate_Page1005_C2040);

            return control;
        }

        // Control Structure          : Checkbox Checkbox
        // Identification             : C2047
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2047()
        {
            // Builds the first of four option checkboxes stacked at x = 7, one unit left of the
            // captions. Each is 8 tall and they sit 8 apart (184, 192, 200, 208), so the rows
            // touch with no gap. Giving one more height means moving every checkbox below it.
            IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2047");

            control.Text = "5322: immer klassische Paketumwandlung";
            control.x = 007;
            control.y = 184;
            // A width of 183 from x = 7 ends at 190. That is the same right edge as the 80-wide
            // edits (110 + 80), so the block lines up with the edit column.
            control.cx = 183;
            control.cy = 008;
            control.Visible = true;
            control.Enabled = true;
            // This checkbox is the only one in the file with TabStop set to false; the other six
            // set it to true. Keyboard tabbing therefore passes over this checkbox.
            control.TabStop = false;
            // TextAtLeft is set only on the four checkboxes in this lower block. C2011, C2007 and
            // C2005 leave it unset.
            control.TextAtLeft = true;
            // Like every checkbox here, it pairs an OnGetSource handler with an OnClick handler,
            // where the edits use OnValidate2 instead.
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2047);
            control.OnClick += new __OnClickHandler__ (OnClick_Page1005_C2047);

            return control;
        }

        // Control Structure          : Checkbox Checkbox
        // Identification             : C2045
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2045()
        {
            IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2045");

            // This label is one of the longer texts in the file, yet it keeps the same 183-unit
            // width and 8-unit height as its neighbours.
            control.Text = "5346: Artikelnummer und Herkunft bei Paketumwandlung löschen";
            control.x = 007;
            control.y = 192;
            control.cx = 183;
            control.cy = 008;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextAtLeft = true;
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2045);
            control.OnClick += new __OnClickHandler__ (OnClick_Page1005_C2045);

            return control;
        }

        // Control Structure          : Checkbox Checkbox
        // Identification             : C2046
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2046()
        {
            IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2046");

            control.Text = "5310: Pos.-text bei Paketumw. vollständig auf die Unterpos. duplizieren";
            control.x = 007;
            control.y = 200;
            control.cx = 183;
            control.cy = 008;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextAtLeft = true;
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2046);
            control.OnClick += new __OnClickHandler__ (OnClick_Page1005_C2046);

            return control;
        }

        // Control Structure          : Checkbox Checkbox
        // Identification             : C2048
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2048()
        {
            IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2048");

            // Last of the lower block. Its bottom edge is at 208 + 8 = 216, the lowest point of
            // any control in this file.
            control.Text = "5347: Dimension bei Pakteumwandlung auf erste Unterpos. kopieren";
            control.x = 007;
            control.y = 208;
            control.cx = 183;
            control.cy = 008;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.TextAtLeft = true;
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2048);
            control.OnClick += new __OnClickHandler__ (OnClick_Page1005_C2048);

            return control;
        }

        // Control Structure          : Checkbox Checkbox
        // Identification             : C2011
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2011()
        {
            // Builds the first of three checkboxes at negative y offsets: -70, -62 and -54. Like
            // the lower block they are stacked 8 apart, but each is 210 wide. From x = 8 they
            // reach 218, two units short of the right caption column at 220.
            IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2011");

            control.Text = "5261: Codepages verwenden";
            control.x = 008;
            control.y = -70;
            control.cx = 210;
            control.cy = 008;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2011);
            // Among the checkboxes, only this one subscribes OnGetEnabled. Enable_Page1005_C2011
            // can therefore take part in deciding its enabled state, while C2007 and C2005 have
            // only the fixed Enabled = true.
            control.OnGetEnabled += new __OnGetEnabledHandler__ (Enable_Page1005_C2011);
            control.OnClick += new __OnClickHandler__ (OnClick_Page1005_C2011);

            return control;
        }

        // Control Structure          : Checkbox Checkbox
        // Identification             : C2007
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2007()
        {
            // The middle checkbox of the three, 8 below C2011. Its label number, 5230, directly
            // precedes the 5231 that starts edit C2008's text.
            IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2007");

            control.Text = "5230: Dokumentenauszug zum Tagesdatum";
            control.x = 008;
            control.y = -62;
            control.cx = 210;
            control.cy = 008;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2007);
            control.OnClick += new __OnClickHandler__ (OnClick_Page1005_C2007);

            return control;
        }

        // Control Structure          : Checkbox Checkbox
        // Identification             : C2005
        private IVbsCheckbox Create_Page1005_IVbsCheckbox_2005()
        {
            // The last of the negative-offset group, at y = -54. Its bottom edge at -46 still lies
            // above y = 0 and above every other control built in this file.
            IVbsCheckbox control = FORM.Create_IVbsCheckbox("C2005");

            control.Text = "5066: Dokumentenauszug schließt Ursprungsbeleg";
            control.x = 008;
            // Keeping the 8-unit step means any checkbox added to this group goes at -46, or
            // pushes the existing ones further up by 8 each.
            control.y = -54;
            control.cx = 210;
            control.cy = 008;
            control.Visible = true;
            control.Enabled = true;
            control.TabStop = true;
            control.OnGetSource += new __OnGetSourceHandler__ (Source_Page1005_C2005);
            control.OnClick += new __OnClickHandler__ (OnClick_Page1005_C2005);

            return control;
        }
    }
}
