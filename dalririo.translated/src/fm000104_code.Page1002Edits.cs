using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
	public partial class fm000104_code : craftsBase.Modules.CVbsFormModule, Ifm000104_code
	{
		/// <summary>
		/// Row labels share one column, x = 8 with width 78, so they end at 86 and leave a 4-unit
		/// gap before the edit column at x = 90. Rows are 14 units apart. Each label sits 2 units
		/// below its edit and is 8 high against the edit's 12, so both centre on the same line. For
		/// example, label y 30..38 and edit C2002 at y 28..40 both centre on 34.
		/// </summary>
		private IVbsStatic Create_Page1002_IVbsStatic_1004()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1004");
			IVbsStatic.Text = "5009: Skonto v.H.";
			IVbsStatic.x = 8;
			IVbsStatic.y = 30;
			IVbsStatic.cx = 78;
			IVbsStatic.cy = 8;
			IVbsStatic.Visible = true;
			IVbsStatic.Enabled = true;
			IVbsStatic.InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1005()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1005");
			IVbsStatic.Text = "5010: Fällig Tage";
			IVbsStatic.x = 8;
			IVbsStatic.y = 44;
			IVbsStatic.cx = 78;
			IVbsStatic.cy = 8;
			IVbsStatic.Visible = true;
			IVbsStatic.Enabled = true;
			IVbsStatic.InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1006()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1006");
			IVbsStatic.Text = "5011: OZ Maske";
			IVbsStatic.x = 8;
			IVbsStatic.y = 58;
			IVbsStatic.cx = 78;
			IVbsStatic.cy = 8;
			IVbsStatic.Visible = true;
			IVbsStatic.Enabled = true;
			IVbsStatic.InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1007()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1007");
			IVbsStatic.Text = "7006: Mittellohn";
			IVbsStatic.x = 8;
			IVbsStatic.y = 72;
			IVbsStatic.cx = 78;
			IVbsStatic.cy = 8;
			IVbsStatic.Visible = true;
			IVbsStatic.Enabled = true;
			IVbsStatic.InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1008()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1008");
			IVbsStatic.Text = "7007: Mindest DB/h";
			IVbsStatic.x = 8;
			IVbsStatic.y = 86;
			IVbsStatic.cx = 78;
			IVbsStatic.cy = 8;
			IVbsStatic.Visible = true;
			IVbsStatic.Enabled = true;
			IVbsStatic.InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1009()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1009");
			IVbsStatic.Text = "7009: Aufschlag Lohn";
			IVbsStatic.x = 8;
			IVbsStatic.y = 100;
			IVbsStatic.cx = 78;
			IVbsStatic.cy = 8;
			IVbsStatic.Visible = true;
			IVbsStatic.Enabled = true;
			IVbsStatic.InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1010()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1010");
			IVbsStatic.Text = "7010: Aufschlag Material";
			IVbsStatic.x = 8;
			IVbsStatic.y = 114;
			IVbsStatic.cx = 78;
			IVbsStatic.cy = 8;
			IVbsStatic.Visible = true;
			IVbsStatic.Enabled = true;
			IVbsStatic.InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		/// <summary>
		/// Row order comes from y, not from the number in the method name. This label, C1015, sits
		/// at y = 128 between C1010 (114) and C1011 (142), next to edit C2032 at y = 126.
		/// </summary>
		private IVbsStatic Create_Page1002_IVbsStatic_1015()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1015");
			IVbsStatic.Text = "7011: Aufschlag Fremdl.";
			IVbsStatic.x = 8;
			IVbsStatic.y = 128;
			IVbsStatic.cx = 78;
			IVbsStatic.cy = 8;
			IVbsStatic.Visible = true;
			IVbsStatic.Enabled = true;
			IVbsStatic.InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		/// <summary>
		/// The four text-width labels (y 142, 156, 170, 184) line up with edits C2029, C2030, C2028
		/// and C2031 at y 140, 154, 168 and 182. The control IDs are not in row order, so pair them
		/// by y when moving rows.
		/// </summary>
		private IVbsStatic Create_Page1002_IVbsStatic_1011()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1011");
			IVbsStatic.Text = "7032: Textbreite Leistungen";
			IVbsStatic.x = 8;
			IVbsStatic.y = 142;
			IVbsStatic.cx = 78;
			IVbsStatic.cy = 8;
			IVbsStatic.Visible = true;
			IVbsStatic.Enabled = true;
			IVbsStatic.InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1012()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1012");
			IVbsStatic.Text = "7033: Textbreite Textpositionen";
			IVbsStatic.x = 8;
			IVbsStatic.y = 156;
			IVbsStatic.cx = 78;
			IVbsStatic.cy = 8;
			IVbsStatic.Visible = true;
			IVbsStatic.Enabled = true;
			IVbsStatic.InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1013()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1013");
			IVbsStatic.Text = "7031: Textbreite Bemerkungen";
			IVbsStatic.x = 8;
			IVbsStatic.y = 170;
			IVbsStatic.cx = 78;
			IVbsStatic.cy = 8;
			IVbsStatic.Visible = true;
			IVbsStatic.Enabled = true;
			IVbsStatic.InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1014()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1014");
			IVbsStatic.Text = "7034: Textbreite Aufmaße";
			IVbsStatic.x = 8;
			IVbsStatic.y = 184;
			IVbsStatic.cx = 78;
			IVbsStatic.cy = 8;
			IVbsStatic.Visible = true;
			IVbsStatic.Enabled = true;
			IVbsStatic.InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		/// <summary>
		/// From this row down (y 198 to 240), labels keep the 14-unit spacing but no edit on this
		/// page shares their rows. Moving them does not shift any field defined here.
		/// </summary>
		private IVbsStatic Create_Page1002_IVbsStatic_1016()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1016");
			IVbsStatic.Text = "7038: Nachkommastellen Menge";
			IVbsStatic.x = 8;
			IVbsStatic.y = 198;
			IVbsStatic.cx = 78;
			IVbsStatic.cy = 8;
			IVbsStatic.Visible = true;
			IVbsStatic.Enabled = true;
			IVbsStatic.InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1017()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1017");
			IVbsStatic.Text = "5038: Bezeichn. Kostenträger";
			IVbsStatic.x = 8;
			IVbsStatic.y = 212;
			IVbsStatic.cx = 78;
			IVbsStatic.cy = 8;
			IVbsStatic.Visible = true;
			IVbsStatic.Enabled = true;
			IVbsStatic.InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1018()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1018");
			IVbsStatic.Text = "5039: Demontageaufwand";
			IVbsStatic.x = 8;
			IVbsStatic.y = 226;
			IVbsStatic.cx = 78;
			IVbsStatic.cy = 8;
			IVbsStatic.Visible = true;
			IVbsStatic.Enabled = true;
			IVbsStatic.InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1019()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1019");
			IVbsStatic.Text = "5286: Breite der Bestellvortexte";
			IVbsStatic.x = 8;
			IVbsStatic.y = 240;
			IVbsStatic.cx = 78;
			IVbsStatic.cy = 8;
			IVbsStatic.Visible = true;
			IVbsStatic.Enabled = true;
			IVbsStatic.InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsGroupbox Create_Page1002_IVbsGroupbox_1002()
		{
			// The groupbox starts at x = 130, just right of the edit column (x 90 + width 30 =
			// 120), so it never overlaps the label and field columns. Its negative cx and cy are
			// the only negative sizes on the page apart from C1020. Keep that sign if you retune
			// the values, because positive numbers here would be an ordinary fixed size.
			IVbsGroupbox IVbsGroupbox = FORM.Create_IVbsGroupbox("C1002");
			IVbsGroupbox.Text = "Projekteigenschaften";
			IVbsGroupbox.x = 130;
			IVbsGroupbox.y = 2;
			IVbsGroupbox.cx = -2;
			IVbsGroupbox.cy = -18;
			IVbsGroupbox.Visible = true;
			IVbsGroupbox.Enabled = true;
			return IVbsGroupbox;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1020()
		{
			// This footnote is the only label with a negative y and a negative cx. It is
			// positioned differently from the row labels, which all use x = 8, a positive y and cx
			// = 78.
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1020");
			IVbsStatic.Text = "*) Diese Einstellung wird nicht empfohlen";
			IVbsStatic.x = 4;
			IVbsStatic.y = -12;
			IVbsStatic.cx = -90;
			IVbsStatic.cy = 8;
			IVbsStatic.Visible = true;
			IVbsStatic.Enabled = true;
			IVbsStatic.InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		/// <summary>
		/// Every edit is 30 wide and 12 high at x = 90. Its y is the matching label's y minus 2,
		/// here the first row at y = 14. Each edit hooks an OnGetSource handler and an OnValidate2
		/// handler named after its own control ID. When you copy or renumber a field, rename both
		/// handlers together with the ID passed to Create_IVbsEdit.
		/// </summary>
		private IVbsEdit Create_Page1002_IVbsEdit_2001()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2001");
			IVbsEdit.Text = "5008: Skontotage";
			IVbsEdit.x = 90;
			IVbsEdit.y = 14;
			IVbsEdit.cx = 30;
			IVbsEdit.cy = 12;
			IVbsEdit.Visible = true;
			IVbsEdit.Enabled = true;
			IVbsEdit.TabStop = true;
			IVbsEdit.TextLimit = 2;
			IVbsEdit.OnGetSource += Source_Page1002_C2001;
			IVbsEdit.OnValidate2 += OnValidate_Page1002_C2001;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2002()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2002");
			IVbsEdit.Text = "5009: Skontosatz";
			IVbsEdit.x = 90;
			IVbsEdit.y = 28;
			IVbsEdit.cx = 30;
			IVbsEdit.cy = 12;
			IVbsEdit.Visible = true;
			IVbsEdit.Enabled = true;
			IVbsEdit.TabStop = true;
			IVbsEdit.TextLimit = 4;
			IVbsEdit.Decimals = 2;
			IVbsEdit.OnGetSource += Source_Page1002_C2002;
			IVbsEdit.OnValidate2 += OnValidate_Page1002_C2002;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2003()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2003");
			IVbsEdit.Text = "5010: Faelligtage";
			IVbsEdit.x = 90;
			IVbsEdit.y = 42;
			IVbsEdit.cx = 30;
			IVbsEdit.cy = 12;
			IVbsEdit.Visible = true;
			IVbsEdit.Enabled = true;
			IVbsEdit.TabStop = true;
			IVbsEdit.TextLimit = 2;
			IVbsEdit.OnGetSource += Source_Page1002_C2003;
			IVbsEdit.OnValidate2 += OnValidate_Page1002_C2003;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2004()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2004");
			IVbsEdit.Text = "5011: Oz Maske";
			IVbsEdit.x = 90;
			IVbsEdit.y = 56;
			IVbsEdit.cx = 30;
			IVbsEdit.cy = 12;
			IVbsEdit.Visible = true;
			IVbsEdit.Enabled = true;
			IVbsEdit.TabStop = true;
			IVbsEdit.TextLimit = 18;
			IVbsEdit.OnGetSource += Source_Page1002_C2004;
			IVbsEdit.OnValidate2 += OnValidate_Page1002_C2004;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2005()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2005");
			IVbsEdit.Text = "Mittellohn";
			IVbsEdit.x = 90;
			IVbsEdit.y = 70;
			IVbsEdit.cx = 30;
			IVbsEdit.cy = 12;
			IVbsEdit.Visible = true;
			IVbsEdit.Enabled = true;
			IVbsEdit.TabStop = true;
			IVbsEdit.TextLimit = 6;
			IVbsEdit.Decimals = 2;
			IVbsEdit.OnGetSource += Source_Page1002_C2005;
			IVbsEdit.OnValidate2 += OnValidate_Page1002_C2005;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2006()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2006");
			IVbsEdit.Text = "Mindest DB";
			IVbsEdit.x = 90;
			IVbsEdit.y = 84;
			IVbsEdit.cx = 30;
			IVbsEdit.cy = 12;
			IVbsEdit.Visible = true;
			IVbsEdit.Enabled = true;
			IVbsEdit.TabStop = true;
			IVbsEdit.TextLimit = 6;
			IVbsEdit.Decimals = 2;
			IVbsEdit.OnGetSource += Source_Page1002_C2006;
			IVbsEdit.OnValidate2 += OnValidate_Page1002_C2006;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2007()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2007");
			IVbsEdit.Text = "AufLohn";
			IVbsEdit.x = 90;
			IVbsEdit.y = 98;
			IVbsEdit.cx = 30;
			IVbsEdit.cy = 12;
			IVbsEdit.Visible = true;
			IVbsEdit.Enabled = true;
			IVbsEdit.TabStop = true;
			IVbsEdit.TextLimit = 6;
			IVbsEdit.Decimals = 2;
			IVbsEdit.OnGetSource += Source_Page1002_C2007;
			IVbsEdit.OnValidate2 += OnValidate_Page1002_C2007;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2008()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2008");
			IVbsEdit.Text = "AufMat";
			IVbsEdit.x = 90;
			IVbsEdit.y = 112;
			IVbsEdit.cx = 30;
			IVbsEdit.cy = 12;
			IVbsEdit.Visible = true;
			IVbsEdit.Enabled = true;
			IVbsEdit.TabStop = true;
			IVbsEdit.TextLimit = 6;
			IVbsEdit.Decimals = 2;
			IVbsEdit.OnGetSource += Source_Page1002_C2008;
			IVbsEdit.OnValidate2 += OnValidate_Page1002_C2008;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2032()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2032");
			IVbsEdit.Text = "AufFremd";
			IVbsEdit.x = 90;
			IVbsEdit.y = 126;
			IVbsEdit.cx = 30;
			IVbsEdit.cy = 12;
			IVbsEdit.Visible = true;
			IVbsEdit.Enabled = true;
			IVbsEdit.TabStop = true;
			IVbsEdit.TextLimit = 6;
			IVbsEdit.Decimals = 2;
			IVbsEdit.OnGetSource += Source_Page1002_C2032;
			IVbsEdit.OnValidate2 += OnValidate_Page1002_C2032;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2029()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2029");
			IVbsEdit.Text = "cx";
			IVbsEdit.x = 90;
			IVbsEdit.y = 140;
			IVbsEdit.cx = 30;
			IVbsEdit.cy = 12;
			IVbsEdit.Visible = true;
			IVbsEdit.Enabled = true;
			IVbsEdit.TabStop = true;
			IVbsEdit.TextLimit = 3;
			IVbsEdit.OnGetSource += Source_Page1002_C2029;
			IVbsEdit.OnValidate2 += OnValidate_Page1002_C2029;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2030()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2030");
			IVbsEdit.Text = "cx";
			IVbsEdit.x = 90;
			IVbsEdit.y = 154;
			IVbsEdit.cx = 30;
			IVbsEdit.cy = 12;
			IVbsEdit.Visible = true;
			IVbsEdit.Enabled = true;
			IVbsEdit.TabStop = true;
			IVbsEdit.TextLimit = 3;
			IVbsEdit.OnGetSource += Source_Page1002_C2030;
			IVbsEdit.OnValidate2 += OnValidate_Page1002_C2030;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2028()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2028");
			IVbsEdit.Text = "cx";
			IVbsEdit.x = 90;
			IVbsEdit.y = 168;
			IVbsEdit.cx = 30;
			IVbsEdit.cy = 12;
			IVbsEdit.Visible = true;
			IVbsEdit.Enabled = true;
			IVbsEdit.TabStop = true;
			IVbsEdit.TextLimit = 3;
			IVbsEdit.OnGetSource += Source_Page1002_C2028;
			IVbsEdit.OnValidate2 += OnValidate_Page1002_C2028;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2031()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2031");
			IVbsEdit.Text = "cx";
			IVbsEdit.x = 90;
			IVbsEdit.y = 182;
			IVbsEdit.cx = 30;
			IVbsEdit.cy = 12;
			IVbsEdit.Visible = true;
			IVbsEdit.Enabled = true;
			IVbsEdit.TabStop = true;
			IVbsEdit.TextLimit = 2;
			IVbsEdit.OnGetSource += Source_Page1002_C2031;
			IVbsEdit.OnValidate2 += OnValidate_Page1002_C2031;
			return IVbsEdit;
		}
	}
}
