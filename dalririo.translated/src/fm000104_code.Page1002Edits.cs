/*
 * Builds the controls for one settings page of a form, each through its own private factory that
 * asks FORM for a control under a fixed ID, sets its caption, position and size, marks it visible
 * and enabled, and returns it. Static labels form a left column at x 8 and edit fields a column at
 * x 90, both stepping down 14 units per row, so each edit lines up with the label that carries the
 * same setting number. A groupbox and a footnote line use negative coordinates or sizes. Each edit
 * attaches a source handler and a validation handler named after its control ID.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
	public partial class fm000104_code : craftsBase.Modules.CVbsFormModule, Ifm000104_code
	{
		/// <summary>
		/// All label factories share this shape: read-only Static input, 78 wide and 8 high at x 8.
		/// That ends the label at 86, four units before the edit column at 90.
		/// </summary>
		private IVbsStatic Create_Page1002_IVbsStatic_1004()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1004");
			ctl.Text = "5009: Skonto v.H.";
			ctl.x = 8;
			// Label y is always 2 more than its edit's y. Here, the 8-high label spans 30 to 38
			// inside edit C2002's span of 28 to 40, leaving 2 units above and below, so the text
			// sits centred beside the field.
			ctl.y = 30;
			ctl.cx = 78;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1005()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1005");
			ctl.Text = "5010: Fällig Tage";
			ctl.x = 8;
			// Rows step by 14 (30, 44, 58, ...). With 12-high edits, that leaves a 2-unit gap
			// between neighbouring fields.
			ctl.y = 44;
			ctl.cx = 78;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1006()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1006");
			ctl.Text = "5011: OZ Maske";
			ctl.x = 8;
			ctl.y = 58;
			ctl.cx = 78;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1007()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1007");
			ctl.Text = "7006: Mittellohn";
			ctl.x = 8;
			ctl.y = 72;
			ctl.cx = 78;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1008()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1008");
			ctl.Text = "7007: Mindest DB/h";
			ctl.x = 8;
			ctl.y = 86;
			ctl.cx = 78;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1009()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1009");
			ctl.Text = "7009: Aufschlag Lohn";
			ctl.x = 8;
			ctl.y = 100;
			ctl.cx = 78;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1010()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1010");
			ctl.Text = "7010: Aufschlag Material";
			ctl.x = 8;
			ctl.y = 114;
			ctl.cx = 78;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		/// <summary>
		/// The ID C1015 breaks numeric order, but layout follows y, not ID. At 128 this label falls
		/// between C1010 at 114 and C1011 at 142, beside edit C2032 at 126.
		/// </summary>
		private IVbsStatic Create_Page1002_IVbsStatic_1015()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1015");
			ctl.Text = "7011: Aufschlag Fremdl.";
			ctl.x = 8;
			ctl.y = 128;
			ctl.cx = 78;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		/// <summary>
		/// This label lines up with edit C2029 at y 140, so the label and edit IDs pair by row
		/// rather than by number.
		/// </summary>
		private IVbsStatic Create_Page1002_IVbsStatic_1011()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1011");
			ctl.Text = "7032: Textbreite Leistungen";
			ctl.x = 8;
			ctl.y = 142;
			ctl.cx = 78;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1012()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1012");
			ctl.Text = "7033: Textbreite Textpositionen";
			ctl.x = 8;
			ctl.y = 156;
			ctl.cx = 78;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1013()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1013");
			ctl.Text = "7031: Textbreite Bemerkungen";
			ctl.x = 8;
			ctl.y = 170;
			ctl.cx = 78;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1014()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1014");
			ctl.Text = "7034: Textbreite Aufmaße";
			ctl.x = 8;
			ctl.y = 184;
			ctl.cx = 78;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1016()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1016");
			ctl.Text = "7038: Nachkommastellen Menge";
			ctl.x = 8;
			ctl.y = 198;
			ctl.cx = 78;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		/// <summary>
		/// These lower labels keep the same 14-unit step. This one sits at 212, between 198 and
		/// 226.
		/// </summary>
		private IVbsStatic Create_Page1002_IVbsStatic_1017()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1017");
			ctl.Text = "5038: Bezeichn. Kostenträger";
			ctl.x = 8;
			ctl.y = 212;
			ctl.cx = 78;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1018()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1018");
			ctl.Text = "5039: Demontageaufwand";
			ctl.x = 8;
			ctl.y = 226;
			ctl.cx = 78;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1019()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1019");
			ctl.Text = "5286: Breite der Bestellvortexte";
			ctl.x = 8;
			ctl.y = 240;
			ctl.cx = 78;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		/// <summary>
		/// The groupbox starts at x 130, ten units right of the edit column's end (90 + 30 = 120).
		/// Its cx and cy are negative, unlike every other size here, and are assigned as given.
		/// </summary>
		private IVbsGroupbox Create_Page1002_IVbsGroupbox_1002()
		{
			IVbsGroupbox ctl = FORM.Create_IVbsGroupbox("C1002");
			ctl.Text = "Projekteigenschaften";
			ctl.x = 130;
			ctl.y = 2;
			ctl.cx = -2;
			ctl.cy = -18;
			ctl.Visible = true;
			ctl.Enabled = true;
			return ctl;
		}

		private IVbsStatic Create_Page1002_IVbsStatic_1020()
		{
			IVbsStatic ctl = FORM.Create_IVbsStatic("C1020");
			ctl.Text = "*) Diese Einstellung wird nicht empfohlen";
			ctl.x = 4;
			// Like the groupbox, this footnote uses negative values (y -12, cx -90), which are
			// stored unchanged. Only its height of 8 matches the other labels.
			ctl.y = -12;
			ctl.cx = -90;
			ctl.cy = 8;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.InputType = craftsInputType.Static;
			return ctl;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2001()
		{
			// All edit factories share this shape: 30 wide and 12 high at x 90, with TabStop on so
			// keyboard navigation reaches the field. TextLimit caps the typed length, here at 2
			// characters. The handlers are subscribed with += on the control just created, so they
			// apply to this instance only.
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2001");
			ctl.Text = "5008: Skontotage";
			ctl.x = 90;
			// At y 14, this field sits one 14-unit row above C2002 at 28 and is the top of the
			// edit column.
			ctl.y = 14;
			ctl.cx = 30;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.TextLimit = 2;
			ctl.OnGetSource += Source_Page1002_C2001;
			ctl.OnValidate2 += OnValidate_Page1002_C2001;
			return ctl;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2002()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2002");
			ctl.Text = "5009: Skontosatz";
			ctl.x = 90;
			ctl.y = 28;
			ctl.cx = 30;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.TextLimit = 4;
			// This field and the five money-style fields below set Decimals to 2. This one pairs
			// that with a TextLimit of 4, the others with 6.
			ctl.Decimals = 2;
			ctl.OnGetSource += Source_Page1002_C2002;
			ctl.OnValidate2 += OnValidate_Page1002_C2002;
			return ctl;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2003()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2003");
			ctl.Text = "5010: Faelligtage";
			ctl.x = 90;
			ctl.y = 42;
			ctl.cx = 30;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.TextLimit = 2;
			ctl.OnGetSource += Source_Page1002_C2003;
			ctl.OnValidate2 += OnValidate_Page1002_C2003;
			return ctl;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2004()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2004");
			ctl.Text = "5011: Oz Maske";
			ctl.x = 90;
			ctl.y = 56;
			ctl.cx = 30;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			// A TextLimit of 18 is the largest in the column, yet the field keeps the same 30-unit
			// width as the others.
			ctl.TextLimit = 18;
			ctl.OnGetSource += Source_Page1002_C2004;
			ctl.OnValidate2 += OnValidate_Page1002_C2004;
			return ctl;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2005()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2005");
			ctl.Text = "Mittellohn";
			ctl.x = 90;
			ctl.y = 70;
			ctl.cx = 30;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.TextLimit = 6;
			// C2005 to C2008 and C2032 share TextLimit 6 and Decimals 2. They differ only in ID,
			// caption, row and handlers.
			ctl.Decimals = 2;
			ctl.OnGetSource += Source_Page1002_C2005;
			ctl.OnValidate2 += OnValidate_Page1002_C2005;
			return ctl;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2006()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2006");
			ctl.Text = "Mindest DB";
			ctl.x = 90;
			ctl.y = 84;
			ctl.cx = 30;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.TextLimit = 6;
			ctl.Decimals = 2;
			ctl.OnGetSource += Source_Page1002_C2006;
			ctl.OnValidate2 += OnValidate_Page1002_C2006;
			return ctl;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2007()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2007");
			ctl.Text = "AufLohn";
			ctl.x = 90;
			ctl.y = 98;
			ctl.cx = 30;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.TextLimit = 6;
			ctl.Decimals = 2;
			ctl.OnGetSource += Source_Page1002_C2007;
			ctl.OnValidate2 += OnValidate_Page1002_C2007;
			return ctl;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2008()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2008");
			ctl.Text = "AufMat";
			ctl.x = 90;
			ctl.y = 112;
			ctl.cx = 30;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.TextLimit = 6;
			ctl.Decimals = 2;
			ctl.OnGetSource += Source_Page1002_C2008;
			ctl.OnValidate2 += OnValidate_Page1002_C2008;
			return ctl;
		}

		/// <summary>
		/// C2032 breaks ID order, but its y of 126 places it between C2008 at 112 and C2029 at 140,
		/// beside label C1015 at 128.
		/// </summary>
		private IVbsEdit Create_Page1002_IVbsEdit_2032()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2032");
			ctl.Text = "AufFremd";
			ctl.x = 90;
			ctl.y = 126;
			ctl.cx = 30;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.TextLimit = 6;
			ctl.Decimals = 2;
			ctl.OnGetSource += Source_Page1002_C2032;
			ctl.OnValidate2 += OnValidate_Page1002_C2032;
			return ctl;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2029()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2029");
			// C2029, C2030, C2028 and C2031 all set their Text to "cx", while the edits above set
			// a caption naming their setting.
			ctl.Text = "cx";
			ctl.x = 90;
			ctl.y = 140;
			ctl.cx = 30;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			// The width fields C2029, C2030 and C2028 allow 3 characters.
			ctl.TextLimit = 3;
			ctl.OnGetSource += Source_Page1002_C2029;
			ctl.OnValidate2 += OnValidate_Page1002_C2029;
			return ctl;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2030()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2030");
			ctl.Text = "cx";
			ctl.x = 90;
			ctl.y = 154;
			ctl.cx = 30;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.TextLimit = 3;
			ctl.OnGetSource += Source_Page1002_C2030;
			ctl.OnValidate2 += OnValidate_Page1002_C2030;
			return ctl;
		}

		/// <summary>
		/// By y, the rows run C2029, C2030, C2028, C2031. They match labels 7032, 7033, 7031 and
		/// 7034, so C2028 at 168 belongs beside label C1013 at 170.
		/// </summary>
		private IVbsEdit Create_Page1002_IVbsEdit_2028()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2028");
			ctl.Text = "cx";
			ctl.x = 90;
			ctl.y = 168;
			ctl.cx = 30;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			ctl.TextLimit = 3;
			ctl.OnGetSource += Source_Page1002_C2028;
			ctl.OnValidate2 += OnValidate_Page1002_C2028;
			return ctl;
		}

		private IVbsEdit Create_Page1002_IVbsEdit_2031()
		{
			IVbsEdit ctl = FORM.Create_IVbsEdit("C2031");
			ctl.Text = "cx";
			ctl.x = 90;
			ctl.y = 182;
			ctl.cx = 30;
			ctl.cy = 12;
			ctl.Visible = true;
			ctl.Enabled = true;
			ctl.TabStop = true;
			// C2031 allows only 2 characters, unlike the other three width fields, which allow 3.
			// It sits beside label C1014 at y 184.
			ctl.TextLimit = 2;
			ctl.OnGetSource += Source_Page1002_C2031;
			ctl.OnValidate2 += OnValidate_Page1002_C2031;
			return ctl;
		}
	}
}
