/////////////////////////////////////////////
//
// calriDex
// Namespace: dalririo.translated
// Class:     fm004000_code
//
/////////////////////////////////////////////
using vbsbase = craftsBase.Interfaces;
using craftsBase.Modules;
using craftsBase.Interfaces;


namespace dalririo.translated {
	public partial class fm004000_code : CVbsFormModule,
		 Ifm004000_code
	{
		//========================
		// Local constructors
		//========================
		private IVbsEdit Create_Vorlauf02_IVbsEdit_2008()
		{
			IVbsEdit ergebnis;
			// Each factory in this class follows the same pattern. The form creates the control
			// from its id string, the method sets caption, position, size and flags, then
			// subscribes the control's handlers and returns it. The id "C2008" matches the method
			// suffix and the handler names, so a rename has to change all of them together to keep
			// the wiring easy to follow.
			ergebnis = FORM.Create_IVbsEdit("C2008");
			ergebnis.Text = "Auffremd";
			// x and y place the top-left corner and cx and cy give the size. This field spans x 50
			// to 88 on row y 84, the same row as the "Vergabe Nr." field at x 188, which leaves a
			// 100-unit gap between them.
			ergebnis.x = 50;
			ergebnis.y = 84;
			ergebnis.cx = 38;
			// Every edit in this method group is 12 high, against 8 for the checkboxes, which is
			// why the two kinds use different row spacing.
			ergebnis.cy = 12;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = true;
			// This is the only edit here that also sets Decimals, and it pairs that with a
			// TextLimit of 6 characters.
			ergebnis.TextLimit = 6;
			ergebnis.Decimals = 2;
			// OnGetSource, OnGetEnabled and OnValidate2 each get a handler named after this
			// control, so its source, its enabled query and its validation are routed back into
			// this class. The Enabled flag above is only the starting value set here.
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2008);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2008);
			ergebnis.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorlauf02_C2008);
			return ergebnis;
		}

		/// <summary>
		/// This starts a column of edits at x 188, each 40 wide and 12 high, stepped 14 apart in y
		/// (14, 28, 42, 56, 70, 84). That leaves a 2-unit gap per row, so a cy above 14 would make
		/// neighbours overlap. The column ends at x 228, before the checkbox column at 242.
		/// </summary>
		private IVbsEdit Create_Vorlauf02_IVbsEdit_2024()
		{
			IVbsEdit ergebnis;
			ergebnis = FORM.Create_IVbsEdit("C2024");
			ergebnis.Text = "Nachtrag";
			ergebnis.x = 188;
			ergebnis.y = 14;
			ergebnis.cx = 40;
			ergebnis.cy = 12;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = true;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2024);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2024);
			ergebnis.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorlauf02_C2024);
			return ergebnis;
		}

		/// <summary>
		/// It has the same shape as the "Nachtrag" field, one row lower at y 28, with its own
		/// source, enabled and validation handlers.
		/// </summary>
		private IVbsEdit Create_Vorlauf02_IVbsEdit_2025()
		{
			IVbsEdit ergebnis;
			ergebnis = FORM.Create_IVbsEdit("C2025");
			ergebnis.Text = "Nachkomma";
			ergebnis.x = 188;
			ergebnis.y = 28;
			ergebnis.cx = 40;
			ergebnis.cy = 12;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = true;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2025);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2025);
			ergebnis.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorlauf02_C2025);
			return ergebnis;
		}

		/// <summary>
		/// Unlike its neighbours, this edit gets no OnGetEnabled handler, so in this method only
		/// the Enabled flag sets its enabled state. It subscribes just a source and a validation
		/// handler.
		/// </summary>
		private IVbsEdit Create_Vorlauf02_IVbsEdit_2026()
		{
			IVbsEdit ergebnis;
			ergebnis = FORM.Create_IVbsEdit("C2026");
			ergebnis.Text = "GAEB DP";
			ergebnis.x = 188;
			ergebnis.y = 42;
			ergebnis.cx = 40;
			ergebnis.cy = 12;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			// With TabStop false the field is skipped when tabbing through the form. The three
			// fields below share this setting.
			ergebnis.TabStop = false;
			// This back color is a raw integer and differs from the one used by the three fields
			// below it. Change it here alone if only this field's look should change.
			ergebnis.BackColor = 12632256;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2026);
			ergebnis.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorlauf02_C2026);
			return ergebnis;
		}

		/// <summary>
		/// The fields from y 56 to 84 share TabStop false, one back color and a TextLimit. Only the
		/// limit differs: 8 here, 3 for the next field and 15 for the one after.
		/// </summary>
		private IVbsEdit Create_Vorlauf02_IVbsEdit_2027()
		{
			IVbsEdit ergebnis;
			ergebnis = FORM.Create_IVbsEdit("C2027");
			ergebnis.Text = "DV Nr";
			ergebnis.x = 188;
			ergebnis.y = 56;
			ergebnis.cx = 40;
			ergebnis.cy = 12;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = false;
			ergebnis.TextLimit = 8;
			// "Bieter Nr." and "Vergabe Nr." use the same back color value, so changing the look
			// of the group means editing all three methods.
			ergebnis.BackColor = 14869204;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2027);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2027);
			ergebnis.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorlauf02_C2027);
			return ergebnis;
		}

		private IVbsEdit Create_Vorlauf02_IVbsEdit_2028()
		{
			IVbsEdit ergebnis;
			ergebnis = FORM.Create_IVbsEdit("C2028");
			ergebnis.Text = "Bieter Nr.";
			ergebnis.x = 188;
			ergebnis.y = 70;
			ergebnis.cx = 40;
			ergebnis.cy = 12;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = false;
			// A TextLimit of 3 makes this the shortest input among the limited fields.
			ergebnis.TextLimit = 3;
			ergebnis.BackColor = 14869204;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2028);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2028);
			ergebnis.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorlauf02_C2028);
			return ergebnis;
		}

		private IVbsEdit Create_Vorlauf02_IVbsEdit_2029()
		{
			IVbsEdit ergebnis;
			ergebnis = FORM.Create_IVbsEdit("C2029");
			ergebnis.Text = "Vergabe Nr.";
			ergebnis.x = 188;
			ergebnis.y = 84;
			ergebnis.cx = 40;
			ergebnis.cy = 12;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = false;
			ergebnis.TextLimit = 15;
			ergebnis.BackColor = 14869204;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2029);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2029);
			ergebnis.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorlauf02_C2029);
			return ergebnis;
		}

		/// <summary>
		/// This is the checkbox column at x 242. Each box is 8 high and the y values step by 8 (14,
		/// 22, 30 … 86), so the rows touch with no gap. Raising cy above 8 without moving y would
		/// overlap the box below.
		/// </summary>
		private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2013()
		{
			IVbsCheckbox ergebnis;
			ergebnis = FORM.Create_IVbsCheckbox("C2013");
			ergebnis.Text = "Verkaufspreis 2";
			ergebnis.x = 242;
			ergebnis.y = 14;
			ergebnis.cx = 70;
			ergebnis.cy = 8;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = true;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2013);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2013);
			ergebnis.OnClick += new __OnClickHandler__(OnClick_Vorlauf02_C2013);
			return ergebnis;
		}

		private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2014()
		{
			IVbsCheckbox ergebnis;
			ergebnis = FORM.Create_IVbsCheckbox("C2014");
			ergebnis.Text = "Kalulation laut Stamm";
			ergebnis.x = 242;
			ergebnis.y = 22;
			ergebnis.cx = 70;
			ergebnis.cy = 8;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = true;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2014);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2014);
			ergebnis.OnClick += new __OnClickHandler__(OnClick_Vorlauf02_C2014);
			return ergebnis;
		}

		/// <summary>
		/// The ids are not in layout order. C2010 and C2009 sit at y 30 and 38, between C2014 and
		/// C2015, so the position comes from y, not from the id number.
		/// </summary>
		private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2010()
		{
			IVbsCheckbox ergebnis;
			ergebnis = FORM.Create_IVbsCheckbox("C2010");
			ergebnis.Text = "Lohnanteil";
			ergebnis.x = 242;
			ergebnis.y = 30;
			ergebnis.cx = 70;
			ergebnis.cy = 8;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			// This box, together with C2009, C2030 and C2021, is left out of tab order but keeps
			// its click and enabled handlers.
			ergebnis.TabStop = false;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2010);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2010);
			ergebnis.OnClick += new __OnClickHandler__(OnClick_Vorlauf02_C2010);
			return ergebnis;
		}

		private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2009()
		{
			IVbsCheckbox ergebnis;
			ergebnis = FORM.Create_IVbsCheckbox("C2009");
			ergebnis.Text = "Mittellohn in Minuten";
			ergebnis.x = 242;
			ergebnis.y = 38;
			ergebnis.cx = 70;
			ergebnis.cy = 8;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = false;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2009);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2009);
			ergebnis.OnClick += new __OnClickHandler__(OnClick_Vorlauf02_C2009);
			return ergebnis;
		}

		private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2015()
		{
			IVbsCheckbox ergebnis;
			ergebnis = FORM.Create_IVbsCheckbox("C2015");
			ergebnis.Text = "Zubehör übernehmen";
			ergebnis.x = 242;
			ergebnis.y = 46;
			ergebnis.cx = 70;
			ergebnis.cy = 8;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = true;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2015);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2015);
			ergebnis.OnClick += new __OnClickHandler__(OnClick_Vorlauf02_C2015);
			return ergebnis;
		}

		private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2023()
		{
			IVbsCheckbox ergebnis;
			ergebnis = FORM.Create_IVbsCheckbox("C2023");
			ergebnis.Text = "MWSt. kaufmännisch";
			ergebnis.x = 242;
			ergebnis.y = 54;
			ergebnis.cx = 70;
			ergebnis.cy = 8;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = true;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2023);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2023);
			ergebnis.OnClick += new __OnClickHandler__(OnClick_Vorlauf02_C2023);
			return ergebnis;
		}

		/// <summary>
		/// From here the width grows to 130, which reaches x 372. That is only free because the
		/// second checkbox column at x 316 ends at y 62 (its last box at y 54 plus height 8), so
		/// these wide rows from y 62 to 86 start just below it.
		/// </summary>
		private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2022()
		{
			IVbsCheckbox ergebnis;
			ergebnis = FORM.Create_IVbsCheckbox("C2022");
			ergebnis.Text = "Absolutwerte für Historie und NE-Gew. kalkulieren";
			ergebnis.x = 242;
			ergebnis.y = 62;
			// Widths of 130 are used for the four longest captions. The shorter ones in this
			// column use 70.
			ergebnis.cx = 130;
			ergebnis.cy = 8;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = true;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2022);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2022);
			ergebnis.OnClick += new __OnClickHandler__(OnClick_Vorlauf02_C2022);
			return ergebnis;
		}

		private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2030()
		{
			IVbsCheckbox ergebnis;
			ergebnis = FORM.Create_IVbsCheckbox("C2030");
			ergebnis.Text = "Projekteindeutige Positionsreferenz";
			ergebnis.x = 242;
			ergebnis.y = 70;
			ergebnis.cx = 130;
			ergebnis.cy = 8;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = false;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2030);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2030);
			ergebnis.OnClick += new __OnClickHandler__(OnClick_Vorlauf02_C2030);
			return ergebnis;
		}

		private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2016()
		{
			IVbsCheckbox ergebnis;
			ergebnis = FORM.Create_IVbsCheckbox("C2016");
			ergebnis.Text = "Neuer Rechenweg Summenspeicher";
			ergebnis.x = 242;
			ergebnis.y = 78;
			ergebnis.cx = 130;
			ergebnis.cy = 8;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = true;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2016);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2016);
			ergebnis.OnClick += new __OnClickHandler__(OnClick_Vorlauf02_C2016);
			return ergebnis;
		}

		/// <summary>
		/// This is the lowest checkbox: at y 86 with height 8 its bottom edge is at 94. The next
		/// control further down is the edit at y 118 on the left.
		/// </summary>
		private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2017()
		{
			IVbsCheckbox ergebnis;
			ergebnis = FORM.Create_IVbsCheckbox("C2017");
			ergebnis.Text = "Positionstexte nicht aus Stammdaten ändern";
			ergebnis.x = 242;
			ergebnis.y = 86;
			ergebnis.cx = 130;
			ergebnis.cy = 8;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = true;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2017);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2017);
			ergebnis.OnClick += new __OnClickHandler__(OnClick_Vorlauf02_C2017);
			return ergebnis;
		}

		/// <summary>
		/// This is the second checkbox column at x 316, with boxes 60 wide stacked at the same
		/// 8-unit step from y 14 to 54. The first column's 70-wide boxes end at x 312, four units
		/// to the left.
		/// </summary>
		private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2018()
		{
			IVbsCheckbox ergebnis;
			ergebnis = FORM.Create_IVbsCheckbox("C2018");
			ergebnis.Text = "Journalisiert";
			ergebnis.x = 316;
			ergebnis.y = 14;
			ergebnis.cx = 60;
			ergebnis.cy = 8;
			ergebnis.Visible = true;
			// This box starts disabled and gets neither an OnGetEnabled nor an OnClick handler,
			// only a value source. C2020 below is set up the same way.
			ergebnis.Enabled = false;
			ergebnis.TabStop = true;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2018);
			return ergebnis;
		}

		/// <summary>
		/// It sits between the two disabled boxes but, unlike them, is enabled and wires enabled
		/// and click handlers like the first column's boxes.
		/// </summary>
		private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2019()
		{
			IVbsCheckbox ergebnis;
			ergebnis = FORM.Create_IVbsCheckbox("C2019");
			ergebnis.Text = "Verbuchen erlaubt";
			ergebnis.x = 316;
			ergebnis.y = 22;
			ergebnis.cx = 60;
			ergebnis.cy = 8;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = true;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2019);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2019);
			ergebnis.OnClick += new __OnClickHandler__(OnClick_Vorlauf02_C2019);
			return ergebnis;
		}

		private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2020()
		{
			IVbsCheckbox ergebnis;
			ergebnis = FORM.Create_IVbsCheckbox("C2020");
			ergebnis.Text = "Bereits verbucht";
			ergebnis.x = 316;
			ergebnis.y = 30;
			ergebnis.cx = 60;
			ergebnis.cy = 8;
			ergebnis.Visible = true;
			// Like C2018, this box is disabled here and keeps TabStop true even though it has no
			// click handler.
			ergebnis.Enabled = false;
			ergebnis.TabStop = true;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2020);
			return ergebnis;
		}

		/// <summary>
		/// This box is enabled and clickable but kept out of tab order, unlike the boxes above and
		/// below it in this column.
		/// </summary>
		private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2021()
		{
			IVbsCheckbox ergebnis;
			ergebnis = FORM.Create_IVbsCheckbox("C2021");
			ergebnis.Text = "Lager verbucht";
			ergebnis.x = 316;
			ergebnis.y = 38;
			ergebnis.cx = 60;
			ergebnis.cy = 8;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = false;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2021);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2021);
			ergebnis.OnClick += new __OnClickHandler__(OnClick_Vorlauf02_C2021);
			return ergebnis;
		}

		private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2033()
		{
			IVbsCheckbox ergebnis;
			ergebnis = FORM.Create_IVbsCheckbox("C2033");
			ergebnis.Text = "Pos-GP kaufm.";
			ergebnis.x = 316;
			ergebnis.y = 46;
			ergebnis.cx = 60;
			ergebnis.cy = 8;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = true;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2033);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2033);
			ergebnis.OnClick += new __OnClickHandler__(OnClick_Vorlauf02_C2033);
			return ergebnis;
		}

		/// <summary>
		/// This is the last box of the second column at y 54. Its bottom edge at 62 is where the
		/// wide rows of the first column begin.
		/// </summary>
		private IVbsCheckbox Create_Vorlauf02_IVbsCheckbox_2032()
		{
			IVbsCheckbox ergebnis;
			ergebnis = FORM.Create_IVbsCheckbox("C2032");
			ergebnis.Text = "immer kaufm.";
			ergebnis.x = 316;
			ergebnis.y = 54;
			ergebnis.cx = 60;
			ergebnis.cy = 8;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = true;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2032);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2032);
			ergebnis.OnClick += new __OnClickHandler__(OnClick_Vorlauf02_C2032);
			return ergebnis;
		}

		/// <summary>
		/// The field sits under the left-hand edit at x 50 on row y 118. It is 80 wide, twice the
		/// width of the fields in the column at x 188.
		/// </summary>
		private IVbsEdit Create_Vorlauf02_IVbsEdit_2035()
		{
			IVbsEdit ergebnis;
			ergebnis = FORM.Create_IVbsEdit("C2035");
			ergebnis.Text = "Bauabschnitt";
			ergebnis.x = 50;
			ergebnis.y = 118;
			ergebnis.cx = 80;
			ergebnis.cy = 12;
			ergebnis.Visible = true;
			ergebnis.Enabled = true;
			ergebnis.TabStop = true;
			ergebnis.OnGetSource += new __OnGetSourceHandler__(Source_Vorlauf02_C2035);
			ergebnis.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Vorlauf02_C2035);
			ergebnis.OnValidate2 += new __OnValidate2Handler__(OnValidate_Vorlauf02_C2035);
			// This is the only control in this class that also subscribes OnProperties, so it
			// routes a properties request to a handler as well as source, enablement and
			// validation.
			ergebnis.OnProperties += new __OnPropertiesHandler__(OnProperties_Vorlauf02_C2035);
			return ergebnis;
		}
	}
}
