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
			((ICraftsControl) IVbsStatic).Text = "5009: Skonto v.H.";
			((ICraftsControl) IVbsStatic).x = 8;
			((ICraftsControl) IVbsStatic).y = 30;
			((ICraftsControl) IVbsStatic).cx = 78;
			((ICraftsControl) IVbsStatic).cy = 8;
			((ICraftsControl) IVbsStatic).Visible = true;
			((ICraftsControl) IVbsStatic).Enabled = true;
			((ICraftsControl) IVbsStatic).InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1005()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1005");
			((ICraftsControl) IVbsStatic).Text = "5010: Fällig Tage";
			((ICraftsControl) IVbsStatic).x = 8;
			((ICraftsControl) IVbsStatic).y = 44;
			((ICraftsControl) IVbsStatic).cx = 78;
			((ICraftsControl) IVbsStatic).cy = 8;
			((ICraftsControl) IVbsStatic).Visible = true;
			((ICraftsControl) IVbsStatic).Enabled = true;
			((ICraftsControl) IVbsStatic).InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1006()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1006");
			((ICraftsControl) IVbsStatic).Text = "5011: OZ Maske";
			((ICraftsControl) IVbsStatic).x = 8;
			((ICraftsControl) IVbsStatic).y = 58;
			((ICraftsControl) IVbsStatic).cx = 78;
			((ICraftsControl) IVbsStatic).cy = 8;
			((ICraftsControl) IVbsStatic).Visible = true;
			((ICraftsControl) IVbsStatic).Enabled = true;
			((ICraftsControl) IVbsStatic).InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1007()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1007");
			((ICraftsControl) IVbsStatic).Text = "7006: Mittellohn";
			((ICraftsControl) IVbsStatic).x = 8;
			((ICraftsControl) IVbsStatic).y = 72;
			((ICraftsControl) IVbsStatic).cx = 78;
			((ICraftsControl) IVbsStatic).cy = 8;
			((ICraftsControl) IVbsStatic).Visible = true;
			((ICraftsControl) IVbsStatic).Enabled = true;
			((ICraftsControl) IVbsStatic).InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1008()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1008");
			((ICraftsControl) IVbsStatic).Text = "7007: Mindest DB/h";
			((ICraftsControl) IVbsStatic).x = 8;
			((ICraftsControl) IVbsStatic).y = 86;
			((ICraftsControl) IVbsStatic).cx = 78;
			((ICraftsControl) IVbsStatic).cy = 8;
			((ICraftsControl) IVbsStatic).Visible = true;
			((ICraftsControl) IVbsStatic).Enabled = true;
			((ICraftsControl) IVbsStatic).InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1009()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1009");
			((ICraftsControl) IVbsStatic).Text = "7009: Aufschlag Lohn";
			((ICraftsControl) IVbsStatic).x = 8;
			((ICraftsControl) IVbsStatic).y = 100;
			((ICraftsControl) IVbsStatic).cx = 78;
			((ICraftsControl) IVbsStatic).cy = 8;
			((ICraftsControl) IVbsStatic).Visible = true;
			((ICraftsControl) IVbsStatic).Enabled = true;
			((ICraftsControl) IVbsStatic).InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1010()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1010");
			((ICraftsControl) IVbsStatic).Text = "7010: Aufschlag Material";
			((ICraftsControl) IVbsStatic).x = 8;
			((ICraftsControl) IVbsStatic).y = 114;
			((ICraftsControl) IVbsStatic).cx = 78;
			((ICraftsControl) IVbsStatic).cy = 8;
			((ICraftsControl) IVbsStatic).Visible = true;
			((ICraftsControl) IVbsStatic).Enabled = true;
			((ICraftsControl) IVbsStatic).InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		/// <summary>
		/// Row order comes from y, not from the number in the method name. This label, C1015, sits
		/// at y = 128 between C1010 (114) and C1011 (142), next to edit C2032 at y = 126.
		/// </summary>
		private IVbsStatic Create_Page1002_IVbsStatic_1015()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1015");
			((ICraftsControl) IVbsStatic).Text = "7011: Aufschlag Fremdl.";
			((ICraftsControl) IVbsStatic).x = 8;
			((ICraftsControl) IVbsStatic).y = 128;
			((ICraftsControl) IVbsStatic).cx = 78;
			((ICraftsControl) IVbsStatic).cy = 8;
			((ICraftsControl) IVbsStatic).Visible = true;
			((ICraftsControl) IVbsStatic).Enabled = true;
			((ICraftsControl) IVbsStatic).InputType = craftsInputType.Static;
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
			((ICraftsControl) IVbsStatic).Text = "7032: Textbreite Leistungen";
			((ICraftsControl) IVbsStatic).x = 8;
			((ICraftsControl) IVbsStatic).y = 142;
			((ICraftsControl) IVbsStatic).cx = 78;
			((ICraftsControl) IVbsStatic).cy = 8;
			((ICraftsControl) IVbsStatic).Visible = true;
			((ICraftsControl) IVbsStatic).Enabled = true;
			((ICraftsControl) IVbsStatic).InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1012()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1012");
			((ICraftsControl) IVbsStatic).Text = "7033: Textbreite Textpositionen";
			((ICraftsControl) IVbsStatic).x = 8;
			((ICraftsControl) IVbsStatic).y = 156;
			((ICraftsControl) IVbsStatic).cx = 78;
			((ICraftsControl) IVbsStatic).cy = 8;
			((ICraftsControl) IVbsStatic).Visible = true;
			((ICraftsControl) IVbsStatic).Enabled = true;
			((ICraftsControl) IVbsStatic).InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1013()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1013");
			((ICraftsControl) IVbsStatic).Text = "7031: Textbreite Bemerkungen";
			((ICraftsControl) IVbsStatic).x = 8;
			((ICraftsControl) IVbsStatic).y = 170;
			((ICraftsControl) IVbsStatic).cx = 78;
			((ICraftsControl) IVbsStatic).cy = 8;
			((ICraftsControl) IVbsStatic).Visible = true;
			((ICraftsControl) IVbsStatic).Enabled = true;
			((ICraftsControl) IVbsStatic).InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1014()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1014");
			((ICraftsControl) IVbsStatic).Text = "7034: Textbreite Aufmaße";
			((ICraftsControl) IVbsStatic).x = 8;
			((ICraftsControl) IVbsStatic).y = 184;
			((ICraftsControl) IVbsStatic).cx = 78;
			((ICraftsControl) IVbsStatic).cy = 8;
			((ICraftsControl) IVbsStatic).Visible = true;
			((ICraftsControl) IVbsStatic).Enabled = true;
			((ICraftsControl) IVbsStatic).InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		/// <summary>
		/// From this row down (y 198 to 240), labels keep the 14-unit spacing but no edit on this
		/// page shares their rows. Moving them does not shift any field defined here.
		/// </summary>
		private IVbsStatic Create_Page1002_IVbsStatic_1016()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1016");
			((ICraftsControl) IVbsStatic).Text = "7038: Nachkommastellen Menge";
			((ICraftsControl) IVbsStatic).x = 8;
			((ICraftsControl) IVbsStatic).y = 198;
			((ICraftsControl) IVbsStatic).cx = 78;
			((ICraftsControl) IVbsStatic).cy = 8;
			((ICraftsControl) IVbsStatic).Visible = true;
			((ICraftsControl) IVbsStatic).Enabled = true;
			((ICraftsControl) IVbsStatic).InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1017()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1017");
			((ICraftsControl) IVbsStatic).Text = "5038: Bezeichn. Kostenträger";
			((ICraftsControl) IVbsStatic).x = 8;
			((ICraftsControl) IVbsStatic).y = 212;
			((ICraftsControl) IVbsStatic).cx = 78;
			((ICraftsControl) IVbsStatic).cy = 8;
			((ICraftsControl) IVbsStatic).Visible = true;
			((ICraftsControl) IVbsStatic).Enabled = true;
			((ICraftsControl) IVbsStatic).InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1018()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1018");
			((ICraftsControl) IVbsStatic).Text = "5039: Demontageaufwand";
			((ICraftsControl) IVbsStatic).x = 8;
			((ICraftsControl) IVbsStatic).y = 226;
			((ICraftsControl) IVbsStatic).cx = 78;
			((ICraftsControl) IVbsStatic).cy = 8;
			((ICraftsControl) IVbsStatic).Visible = true;
			((ICraftsControl) IVbsStatic).Enabled = true;
			((ICraftsControl) IVbsStatic).InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1019()
		{
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1019");
			((ICraftsControl) IVbsStatic).Text = "5286: Breite der Bestellvortexte";
			((ICraftsControl) IVbsStatic).x = 8;
			((ICraftsControl) IVbsStatic).y = 240;
			((ICraftsControl) IVbsStatic).cx = 78;
			((ICraftsControl) IVbsStatic).cy = 8;
			((ICraftsControl) IVbsStatic).Visible = true;
			((ICraftsControl) IVbsStatic).Enabled = true;
			((ICraftsControl) IVbsStatic).InputType = craftsInputType.Static;
			return IVbsStatic;
		}

		private IVbsGroupbox Create_Page1002_IVbsGroupbox_1002()
		{
			// The groupbox starts at x = 130, just right of the edit column (x 90 + width 30 =
			// 120), so it never overlaps the label and field columns. Its negative cx and cy are
			// the only negative sizes on the page apart from C1020. Keep that sign if you retune
			// the values, because positive numbers here would be an ordinary fixed size.
			IVbsGroupbox IVbsGroupbox = FORM.Create_IVbsGroupbox("C1002");
			((ICraftsControl) IVbsGroupbox).Text = "Projekteigenschaften";
			((ICraftsControl) IVbsGroupbox).x = 130;
			((ICraftsControl) IVbsGroupbox).y = 2;
			((ICraftsControl) IVbsGroupbox).cx = -2;
			((ICraftsControl) IVbsGroupbox).cy = -18;
			((ICraftsControl) IVbsGroupbox).Visible = true;
			((ICraftsControl) IVbsGroupbox).Enabled = true;
			return IVbsGroupbox;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1020()
		{
			// This footnote is the only label with a negative y and a negative cx. It is
			// positioned differently from the row labels, which all use x = 8, a positive y and cx
			// = 78.
			IVbsStatic IVbsStatic = FORM.Create_IVbsStatic("C1020");
			((ICraftsControl) IVbsStatic).Text = "*) Diese Einstellung wird nicht empfohlen";
			((ICraftsControl) IVbsStatic).x = 4;
			((ICraftsControl) IVbsStatic).y = -12;
			((ICraftsControl) IVbsStatic).cx = -90;
			((ICraftsControl) IVbsStatic).cy = 8;
			((ICraftsControl) IVbsStatic).Visible = true;
			((ICraftsControl) IVbsStatic).Enabled = true;
			((ICraftsControl) IVbsStatic).InputType = craftsInputType.Static;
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
			((ICraftsControl) IVbsEdit).Text = "5008: Skontotage";
			((ICraftsControl) IVbsEdit).x = 90;
			((ICraftsControl) IVbsEdit).y = 14;
			((ICraftsControl) IVbsEdit).cx = 30;
			((ICraftsControl) IVbsEdit).cy = 12;
			((ICraftsControl) IVbsEdit).Visible = true;
			((ICraftsControl) IVbsEdit).Enabled = true;
			((IVbsEdit) IVbsEdit).TabStop = true;
			((IVbsEdit) IVbsEdit).TextLimit = 2;
			((ICraftsControl) IVbsEdit).OnGetSource += Source_Page1002_C2001;
			((IVbsEdit) IVbsEdit).OnValidate2 += OnValidate_Page1002_C2001;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2002()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2002");
			((ICraftsControl) IVbsEdit).Text = "5009: Skontosatz";
			((ICraftsControl) IVbsEdit).x = 90;
			((ICraftsControl) IVbsEdit).y = 28;
			((ICraftsControl) IVbsEdit).cx = 30;
			((ICraftsControl) IVbsEdit).cy = 12;
			((ICraftsControl) IVbsEdit).Visible = true;
			((ICraftsControl) IVbsEdit).Enabled = true;
			((IVbsEdit) IVbsEdit).TabStop = true;
			((IVbsEdit) IVbsEdit).TextLimit = 4;
			((IVbsEdit) IVbsEdit).Decimals = 2;
			((ICraftsControl) IVbsEdit).OnGetSource += Source_Page1002_C2002;
			((IVbsEdit) IVbsEdit).OnValidate2 += OnValidate_Page1002_C2002;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2003()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2003");
			((ICraftsControl) IVbsEdit).Text = "5010: Faelligtage";
			((ICraftsControl) IVbsEdit).x = 90;
			((ICraftsControl) IVbsEdit).y = 42;
			((ICraftsControl) IVbsEdit).cx = 30;
			((ICraftsControl) IVbsEdit).cy = 12;
			((ICraftsControl) IVbsEdit).Visible = true;
			((ICraftsControl) IVbsEdit).Enabled = true;
			((IVbsEdit) IVbsEdit).TabStop = true;
			((IVbsEdit) IVbsEdit).TextLimit = 2;
			((ICraftsControl) IVbsEdit).OnGetSource += Source_Page1002_C2003;
			((IVbsEdit) IVbsEdit).OnValidate2 += OnValidate_Page1002_C2003;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2004()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2004");
			((ICraftsControl) IVbsEdit).Text = "5011: Oz Maske";
			((ICraftsControl) IVbsEdit).x = 90;
			((ICraftsControl) IVbsEdit).y = 56;
			((ICraftsControl) IVbsEdit).cx = 30;
			((ICraftsControl) IVbsEdit).cy = 12;
			((ICraftsControl) IVbsEdit).Visible = true;
			((ICraftsControl) IVbsEdit).Enabled = true;
			((IVbsEdit) IVbsEdit).TabStop = true;
			((IVbsEdit) IVbsEdit).TextLimit = 18;
			((ICraftsControl) IVbsEdit).OnGetSource += Source_Page1002_C2004;
			((IVbsEdit) IVbsEdit).OnValidate2 += OnValidate_Page1002_C2004;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2005()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2005");
			((ICraftsControl) IVbsEdit).Text = "Mittellohn";
			((ICraftsControl) IVbsEdit).x = 90;
			((ICraftsControl) IVbsEdit).y = 70;
			((ICraftsControl) IVbsEdit).cx = 30;
			((ICraftsControl) IVbsEdit).cy = 12;
			((ICraftsControl) IVbsEdit).Visible = true;
			((ICraftsControl) IVbsEdit).Enabled = true;
			((IVbsEdit) IVbsEdit).TabStop = true;
			((IVbsEdit) IVbsEdit).TextLimit = 6;
			((IVbsEdit) IVbsEdit).Decimals = 2;
			((ICraftsControl) IVbsEdit).OnGetSource += Source_Page1002_C2005;
			((IVbsEdit) IVbsEdit).OnValidate2 += OnValidate_Page1002_C2005;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2006()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2006");
			((ICraftsControl) IVbsEdit).Text = "Mindest DB";
			((ICraftsControl) IVbsEdit).x = 90;
			((ICraftsControl) IVbsEdit).y = 84;
			((ICraftsControl) IVbsEdit).cx = 30;
			((ICraftsControl) IVbsEdit).cy = 12;
			((ICraftsControl) IVbsEdit).Visible = true;
			((ICraftsControl) IVbsEdit).Enabled = true;
			((IVbsEdit) IVbsEdit).TabStop = true;
			((IVbsEdit) IVbsEdit).TextLimit = 6;
			((IVbsEdit) IVbsEdit).Decimals = 2;
			((ICraftsControl) IVbsEdit).OnGetSource += Source_Page1002_C2006;
			((IVbsEdit) IVbsEdit).OnValidate2 += OnValidate_Page1002_C2006;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2007()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2007");
			((ICraftsControl) IVbsEdit).Text = "AufLohn";
			((ICraftsControl) IVbsEdit).x = 90;
			((ICraftsControl) IVbsEdit).y = 98;
			((ICraftsControl) IVbsEdit).cx = 30;
			((ICraftsControl) IVbsEdit).cy = 12;
			((ICraftsControl) IVbsEdit).Visible = true;
			((ICraftsControl) IVbsEdit).Enabled = true;
			((IVbsEdit) IVbsEdit).TabStop = true;
			((IVbsEdit) IVbsEdit).TextLimit = 6;
			((IVbsEdit) IVbsEdit).Decimals = 2;
			((ICraftsControl) IVbsEdit).OnGetSource += Source_Page1002_C2007;
			((IVbsEdit) IVbsEdit).OnValidate2 += OnValidate_Page1002_C2007;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2008()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2008");
			((ICraftsControl) IVbsEdit).Text = "AufMat";
			((ICraftsControl) IVbsEdit).x = 90;
			((ICraftsControl) IVbsEdit).y = 112;
			((ICraftsControl) IVbsEdit).cx = 30;
			((ICraftsControl) IVbsEdit).cy = 12;
			((ICraftsControl) IVbsEdit).Visible = true;
			((ICraftsControl) IVbsEdit).Enabled = true;
			((IVbsEdit) IVbsEdit).TabStop = true;
			((IVbsEdit) IVbsEdit).TextLimit = 6;
			((IVbsEdit) IVbsEdit).Decimals = 2;
			((ICraftsControl) IVbsEdit).OnGetSource += Source_Page1002_C2008;
			((IVbsEdit) IVbsEdit).OnValidate2 += OnValidate_Page1002_C2008;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2032()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2032");
			((ICraftsControl) IVbsEdit).Text = "AufFremd";
			((ICraftsControl) IVbsEdit).x = 90;
			((ICraftsControl) IVbsEdit).y = 126;
			((ICraftsControl) IVbsEdit).cx = 30;
			((ICraftsControl) IVbsEdit).cy = 12;
			((ICraftsControl) IVbsEdit).Visible = true;
			((ICraftsControl) IVbsEdit).Enabled = true;
			((IVbsEdit) IVbsEdit).TabStop = true;
			((IVbsEdit) IVbsEdit).TextLimit = 6;
			((IVbsEdit) IVbsEdit).Decimals = 2;
			((ICraftsControl) IVbsEdit).OnGetSource += Source_Page1002_C2032;
			((IVbsEdit) IVbsEdit).OnValidate2 += OnValidate_Page1002_C2032;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2029()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2029");
			((ICraftsControl) IVbsEdit).Text = "cx";
			((ICraftsControl) IVbsEdit).x = 90;
			((ICraftsControl) IVbsEdit).y = 140;
			((ICraftsControl) IVbsEdit).cx = 30;
			((ICraftsControl) IVbsEdit).cy = 12;
			((ICraftsControl) IVbsEdit).Visible = true;
			((ICraftsControl) IVbsEdit).Enabled = true;
			((IVbsEdit) IVbsEdit).TabStop = true;
			((IVbsEdit) IVbsEdit).TextLimit = 3;
			((ICraftsControl) IVbsEdit).OnGetSource += Source_Page1002_C2029;
			((IVbsEdit) IVbsEdit).OnValidate2 += OnValidate_Page1002_C2029;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2030()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2030");
			((ICraftsControl) IVbsEdit).Text = "cx";
			((ICraftsControl) IVbsEdit).x = 90;
			((ICraftsControl) IVbsEdit).y = 154;
			((ICraftsControl) IVbsEdit).cx = 30;
			((ICraftsControl) IVbsEdit).cy = 12;
			((ICraftsControl) IVbsEdit).Visible = true;
			((ICraftsControl) IVbsEdit).Enabled = true;
			((IVbsEdit) IVbsEdit).TabStop = true;
			((IVbsEdit) IVbsEdit).TextLimit = 3;
			((ICraftsControl) IVbsEdit).OnGetSource += Source_Page1002_C2030;
			((IVbsEdit) IVbsEdit).OnValidate2 += OnValidate_Page1002_C2030;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2028()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2028");
			((ICraftsControl) IVbsEdit).Text = "cx";
			((ICraftsControl) IVbsEdit).x = 90;
			((ICraftsControl) IVbsEdit).y = 168;
			((ICraftsControl) IVbsEdit).cx = 30;
			((ICraftsControl) IVbsEdit).cy = 12;
			((ICraftsControl) IVbsEdit).Visible = true;
			((ICraftsControl) IVbsEdit).Enabled = true;
			((IVbsEdit) IVbsEdit).TabStop = true;
			((IVbsEdit) IVbsEdit).TextLimit = 3;
			((ICraftsControl) IVbsEdit).OnGetSource += Source_Page1002_C2028;
			((IVbsEdit) IVbsEdit).OnValidate2 += OnValidate_Page1002_C2028;
			return IVbsEdit;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2031()
		{
			IVbsEdit IVbsEdit = FORM.Create_IVbsEdit("C2031");
			((ICraftsControl) IVbsEdit).Text = "cx";
			((ICraftsControl) IVbsEdit).x = 90;
			((ICraftsControl) IVbsEdit).y = 182;
			((ICraftsControl) IVbsEdit).cx = 30;
			((ICraftsControl) IVbsEdit).cy = 12;
			((ICraftsControl) IVbsEdit).Visible = true;
			((ICraftsControl) IVbsEdit).Enabled = true;
			((IVbsEdit) IVbsEdit).TabStop = true;
			((IVbsEdit) IVbsEdit).TextLimit = 2;
			((ICraftsControl) IVbsEdit).OnGetSource += Source_Page1002_C2031;
			((IVbsEdit) IVbsEdit).OnValidate2 += OnValidate_Page1002_C2031;
			return IVbsEdit;
		}
	}
}
