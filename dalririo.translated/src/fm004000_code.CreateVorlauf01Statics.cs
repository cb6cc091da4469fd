/*
 * Builds the fixed captions and the one framed group of a form section called Vorlauf01, with one
 * factory method per control. Each method asks the shared FORM object for a control under a
 * "C"-prefixed identifier, then sets caption text, position (x, y), size (cx, cy) and the visible
 * and enabled flags, and returns it. Labels also get the Static input type. The methods share no
 * state besides FORM, and none calls another. The captions form a grid: rows step 14 units in y,
 * from 16 to 86 above the group box at y 104 and from 118 to 202 inside it, in columns at x 8, 96,
 * 162, 256 and 335.
 */
namespace dalririo.translated
{
    public partial class fm004000_code : craftsBase.Modules.CVbsFormModule, Ifm004000_code
    {
        /// <summary>
        /// Top-left caption of the upper grid, and the pattern every label below repeats. With x 8
        /// and cx 40 it spans x 8 to 48, well short of the second column at x 96. With cy 8 against
        /// the 14-unit row step, it leaves a 6-unit gap above the next row at y 30.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1002()
        {
            // The identifier string repeats the method's numeric suffix, so C1002 belongs to the
            // _1002 method. Every identifier passed in this class is distinct, so a changed one
            // should stay unique here.
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1002");
            st.Text = "Datum";
            st.x = 8;
            st.y = 16;
            st.cx = 40;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            // Every label factory sets InputType to Static as its last step after layout and
            // state. The group box factory is the one method that leaves it unset.
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Narrow caption on the first row of the second column. At x 96 with cx 14 it spans 96 to
        /// 110, the same width as the other second-column labels at y 58, 72 and 86.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1003()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1003");
            st.Text = "UZ";
            st.x = 96;
            st.y = 16;
            st.cx = 14;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Second row of the first column, at 16 + 14 = 30, reusing the column's x 8 and cx 40.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1004()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1004");
            st.Text = "Überschrift";
            st.x = 8;
            st.y = 30;
            st.cx = 40;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Third row of the first column, at 30 + 14 = 44. Because the first-column labels share x
        /// 8 and cx 40, their captions align on both edges.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1005()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1005");
            st.Text = "Prj./ Art / Nr.";
            st.x = 8;
            st.y = 44;
            st.cx = 40;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Fourth row of the first column, at y 58. It shares that row with the C1016 caption at x
        /// 96.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1006()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1006");
            st.Text = "Vorhaben";
            st.x = 8;
            st.y = 58;
            st.cx = 40;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Placed here rather than in numeric order because y 58 puts it on the same row as C1006.
        /// The methods follow screen position, not identifier, which is also why C1024 comes before
        /// C1018 further down.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1016()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1016");
            st.Text = "UGL";
            st.x = 96;
            st.y = 58;
            st.cx = 14;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Fifth row of the first column, at y 72, paired with the C1008 caption at x 96.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1007()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1007");
            st.Text = "Ausf. Beginn";
            st.x = 8;
            st.y = 72;
            st.cx = 40;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Second-column partner of C1007 on row y 72, spanning x 96 to 110.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1008()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1008");
            st.Text = "bis";
            st.x = 96;
            st.y = 72;
            st.cx = 14;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Sixth and last first-column row of the upper grid, at y 86. With cy 8 it ends at 94,
        /// above the group box starting at y 104.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1009()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1009");
            st.Text = "Submission";
            st.x = 8;
            st.y = 86;
            st.cx = 40;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Narrow second-column caption paired with C1009 on row y 86.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1010()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1010");
            st.Text = "ZS";
            st.x = 96;
            st.y = 86;
            st.cx = 14;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// First caption of the third column. At x 162 with cx 38 it spans 162 to 200, and the
        /// column steps down 14 units per row from y 16 to 86, like the first column.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1011()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1011");
            st.Text = "Betreff";
            st.x = 162;
            st.y = 16;
            st.cx = 38;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Third column, second row, at 16 + 14 = 30, level with C1004 on the left.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1037()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1037");
            st.Text = "Betreff 2";
            st.x = 162;
            st.y = 30;
            st.cx = 38;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Third column, third row, at y 44, level with C1005 in the first column.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1038()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1038");
            st.Text = "Betreff 3";
            st.x = 162;
            st.y = 44;
            st.cx = 38;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Third column, fourth row, at y 58. It shares the row with C1006 and C1016.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1012()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1012");
            st.Text = "OZ-Maske";
            st.x = 162;
            st.y = 58;
            st.cx = 38;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Third column, fifth row, at y 72. It shares the row with C1007 and C1008.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1013()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1013");
            st.Text = "OZ-GAEB";
            st.x = 162;
            st.y = 72;
            st.cx = 38;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Last third-column caption of the upper grid, at y 86, on the bottom row with C1009 and
        /// C1010.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1014()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1014");
            st.Text = "OZ-Önorm";
            st.x = 162;
            st.y = 86;
            st.cx = 38;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// The only caption at x 335. It shares the bottom upper row, y 86, with C1009, C1010 and
        /// C1014, and with cx 40 it carries that row out to x 375.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1015()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1015");
            st.Text = "Untert.";
            st.x = 335;
            st.y = 86;
            st.cx = 40;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Creates the frame around the lower grid and returns it typed as IVbsGroupbox. It sets
        /// the same layout and state properties as the labels, but no InputType.
        /// </summary>
        private craftsBase.Interfaces.IVbsGroupbox Create_Vorlauf01_IVbsGroupbox_1017()
        {
            craftsBase.Interfaces.IVbsGroupbox gb = FORM.Create_IVbsGroupbox("C1017");
            gb.Text = "Sonstige Ordnungsmerkmale";
            gb.x = 2;
            gb.y = 104;
            // This is the only negative size in this class. The value is assigned as given, and
            // what it means rests with the control's own handling of cx.
            gb.cx = -2;
            // With y 104 and cy 128 the frame spans y 104 to 232. That encloses every lower
            // caption, from y 118 down to the last one, which ends at 202 + 8 = 210.
            gb.cy = 128;
            gb.Visible = true;
            gb.Enabled = true;
            return gb;
        }

        /// <summary>
        /// First row inside the frame, at y 118. That is 14 units below the frame's top at 104, the
        /// same as the grid's row step.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1024()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1024");
            st.Text = "Überg. Typ";
            st.x = 8;
            st.y = 118;
            st.cx = 40;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Second row inside the frame, at 118 + 14 = 132, still in the x 8 column.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1018()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1018");
            st.Text = "Überg. Projekt";
            st.x = 8;
            st.y = 132;
            st.cx = 40;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Third row inside the frame, at y 146. It shares that row with the C1028 caption at x
        /// 162.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1019()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1019");
            st.Text = "Dok.Nr.";
            st.x = 8;
            st.y = 146;
            st.cx = 40;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Fourth row inside the frame, at y 160. It is level with the C1029 and C1030 pair on the
        /// right.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1020()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1020");
            st.Text = "Dok.Nr. 2";
            st.x = 8;
            st.y = 160;
            st.cx = 40;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Fifth row inside the frame, at y 174, level with the C1031 caption.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1021()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1021");
            st.Text = "Dok.Nr. 3";
            st.x = 8;
            st.y = 174;
            st.cx = 40;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Sixth row inside the frame, at y 188. It is level with the last Datum and Nummer pair,
        /// C1032 and C1033.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1022()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1022");
            st.Text = "Herkunft";
            st.x = 8;
            st.y = 188;
            st.cx = 40;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Last row of the lower first column, at 118 + 6 × 14 = 202. Its bottom edge at 210 leaves
        /// 22 units inside the frame, which ends at 232.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1023()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1023");
            st.Text = "Revision";
            st.x = 8;
            st.y = 202;
            st.cx = 40;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Starts the lower third column at x 162, y 118. Unlike the upper grid, there is no
        /// caption at x 96 in this area.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1025()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1025");
            st.Text = "Referenz";
            st.x = 162;
            st.y = 118;
            st.cx = 38;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Third-column caption at y 132. The text Datum recurs for C1029 and C1032, so only the
        /// identifier, not the text, tells these labels apart.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1026()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1026");
            st.Text = "Datum";
            st.x = 162;
            st.y = 132;
            st.cx = 38;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Fourth column, at x 256. The third-column caption ends at 162 + 38 = 200, leaving 56
        /// units before this one, which sits on row y 132 beside C1026.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1027()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1027");
            st.Text = "Nummer";
            st.x = 256;
            st.y = 132;
            st.cx = 38;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Second reference caption, at y 146. It falls between the date and number rows at 132 and
        /// 160.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1028()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1028");
            st.Text = "Referenz 2";
            st.x = 162;
            st.y = 146;
            st.cx = 38;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Third-column caption at y 160, a second Datum label, paired with C1030 at x 256.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1029()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1029");
            st.Text = "Datum";
            st.x = 162;
            st.y = 160;
            st.cx = 38;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Fourth-column caption on row y 160, beside C1029. Like C1027, it spans x 256 to 294.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1030()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1030");
            st.Text = "Nummer";
            st.x = 256;
            st.y = 160;
            st.cx = 38;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Third reference caption, at y 174. The Referenz rows 118, 146 and 174 sit 28 units
        /// apart.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1031()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1031");
            st.Text = "Referenz 3";
            st.x = 162;
            st.y = 174;
            st.cx = 38;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Third-column caption at y 188, a third Datum label, paired with C1033.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1032()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1032");
            st.Text = "Datum";
            st.x = 162;
            st.y = 188;
            st.cx = 38;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }

        /// <summary>
        /// Final control. At x 256, y 188 it completes the repeating pattern in which rows 132, 160
        /// and 188 each carry a Datum and Nummer pair beside the reference rows.
        /// </summary>
        private craftsBase.Interfaces.IVbsStatic Create_Vorlauf01_IVbsStatic_1033()
        {
            craftsBase.Interfaces.IVbsStatic st = FORM.Create_IVbsStatic("C1033");
            st.Text = "Nummer";
            st.x = 256;
            st.y = 188;
            st.cx = 38;
            st.cy = 8;
            st.Visible = true;
            st.Enabled = true;
            st.InputType = craftsBase.Interfaces.craftsInputType.Static;
            return st;
        }
    }
}
