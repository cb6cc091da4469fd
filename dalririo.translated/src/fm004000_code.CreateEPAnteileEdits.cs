/*
 * Builds the controls of the EPAnteile page: one static label, twenty-two edit fields and two
 * radio buttons. Each factory method asks FORM for a control under a fixed id, sets its text,
 * position, size and flags, hooks callbacks to handlers named after that id, and returns the
 * control. The methods share no state and do not call each other, so they can run in any order.
 * Tab-stop edits all get a text limit and an enable callback; edits skipped by tab all get the
 * shared back colour and no enable callback.
 */
using craftsBase.Interfaces;
using craftsBase.Modules;

namespace dalririo.translated
{
	public partial class fm004000_code : CVbsFormModule, Ifm004000_code
	{
		/// <summary>
		/// Makes the page's only static control. It has no callbacks, so its dotted caption stays
		/// as set here. At x=161 it sits between the second column, which ends at 118+24=142, and
		/// the third column at 225.
		/// </summary>
		private IVbsStatic Create_EPAnteile_IVbsStatic_1010()
		{
			// The id passed to FORM is the same number as the method suffix, and every factory on
			// this page follows that rule.
			IVbsStatic obj = FORM.Create_IVbsStatic("C1010");
			obj.Text = "ZZ laufende Nr.. . . . . . . . . . . . . . . . . . . . .";
			obj.x = 161;
			obj.y = 62;
			obj.cx = 64;
			obj.cy = 8;
			obj.Visible = true;
			obj.Enabled = true;
			obj.InputType = craftsInputType.Static;
			return obj;
		}
		
		/// <summary>
		/// Opens the first column at x=68, y=4. Rows in this column and the others step y by 11
		/// with height 9, giving 4, 15, 26, 37 … 92 and a gap of 2 between rows.
		/// </summary>
		private IVbsEdit Create_EPAnteile_IVbsEdit_2028()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2028");
			obj.Text = "PosNr";
			obj.x = 68;
			obj.y = 4;
			obj.cx = 48;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			// This is the first column's only tab stop. Its enable callback lets a handler decide
			// at run time whether the field can be edited, even though Enabled starts true.
			obj.TabStop = true;
			obj.TextLimit = 20;
			obj.OnGetSource += Source_EPAnteile_C2028;
			obj.OnGetEnabled += Enable_EPAnteile_C2028;
			obj.OnValidate2 += OnValidate_EPAnteile_C2028;
			return obj;
		}
		
		/// <summary>
		/// Unlike most edits on the page, C2019 wires no validate handler, so it only shows the
		/// value its source handler gives.
		/// </summary>
		private IVbsEdit Create_EPAnteile_IVbsEdit_2019()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2019");
			obj.Text = "GAEB OZ";
			obj.x = 68;
			obj.y = 15;
			obj.cx = 48;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = false;
			// The same colour value is set on every edit that is kept out of the tab order, which
			// marks them apart from the editable fields.
			obj.BackColor = 12632256;
			obj.OnGetSource += Source_EPAnteile_C2019;
			return obj;
		}
		
		/// <summary>
		/// C2016 and C2017 share row y=26. C2017 is the narrow second-column cell at x=118, width
		/// 24, to the right of this one.
		/// </summary>
		private IVbsEdit Create_EPAnteile_IVbsEdit_2016()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2016");
			obj.Text = "EFB Zeit";
			obj.x = 68;
			obj.y = 26;
			obj.cx = 48;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = false;
			obj.BackColor = 12632256;
			obj.OnGetSource += Source_EPAnteile_C2016;
			obj.OnValidate2 += OnValidate_EPAnteile_C2016;
			return obj;
		}
		
		private IVbsEdit Create_EPAnteile_IVbsEdit_2017()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2017");
			obj.Text = "BezZeit";
			obj.x = 118;
			obj.y = 26;
			obj.cx = 24;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = false;
			obj.BackColor = 12632256;
			obj.OnGetSource += Source_EPAnteile_C2017;
			obj.OnValidate2 += OnValidate_EPAnteile_C2017;
			return obj;
		}
		
		/// <summary>
		/// Begins six first-column rows, wert1 to wert6, at y=37, 48, 59, 70, 81 and 92. Each row
		/// pairs with a satz field at x=118 on the same y, so wert3 at y=59 lines up with satz3
		/// (C2011).
		/// </summary>
		private IVbsEdit Create_EPAnteile_IVbsEdit_2003()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2003");
			obj.Text = "wert1";
			obj.x = 68;
			obj.y = 37;
			obj.cx = 48;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			// The wert fields still wire a validate handler although tab skips them and they get
			// no enable callback.
			obj.TabStop = false;
			obj.BackColor = 12632256;
			obj.OnGetSource += Source_EPAnteile_C2003;
			obj.OnValidate2 += OnValidate_EPAnteile_C2003;
			return obj;
		}
		
		private IVbsEdit Create_EPAnteile_IVbsEdit_2004()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2004");
			obj.Text = "wert2";
			obj.x = 68;
			obj.y = 48;
			obj.cx = 48;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = false;
			obj.BackColor = 12632256;
			obj.OnGetSource += Source_EPAnteile_C2004;
			obj.OnValidate2 += OnValidate_EPAnteile_C2004;
			return obj;
		}
		
		private IVbsEdit Create_EPAnteile_IVbsEdit_2005()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2005");
			obj.Text = "wert3";
			obj.x = 68;
			obj.y = 59;
			obj.cx = 48;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = false;
			obj.BackColor = 12632256;
			obj.OnGetSource += Source_EPAnteile_C2005;
			obj.OnValidate2 += OnValidate_EPAnteile_C2005;
			return obj;
		}
		
		private IVbsEdit Create_EPAnteile_IVbsEdit_2006()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2006");
			obj.Text = "wert4";
			obj.x = 68;
			obj.y = 70;
			obj.cx = 48;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = false;
			obj.BackColor = 12632256;
			obj.OnGetSource += Source_EPAnteile_C2006;
			obj.OnValidate2 += OnValidate_EPAnteile_C2006;
			return obj;
		}
		
		private IVbsEdit Create_EPAnteile_IVbsEdit_2007()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2007");
			obj.Text = "wert5";
			obj.x = 68;
			obj.y = 81;
			obj.cx = 48;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = false;
			obj.BackColor = 12632256;
			obj.OnGetSource += Source_EPAnteile_C2007;
			obj.OnValidate2 += OnValidate_EPAnteile_C2007;
			return obj;
		}
		
		private IVbsEdit Create_EPAnteile_IVbsEdit_2008()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2008");
			obj.Text = "wert6";
			obj.x = 68;
			obj.y = 92;
			obj.cx = 48;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = false;
			obj.BackColor = 12632256;
			obj.OnGetSource += Source_EPAnteile_C2008;
			obj.OnValidate2 += OnValidate_EPAnteile_C2008;
			return obj;
		}
		
		/// <summary>
		/// Begins the six satz edits, C2009 to C2014. They are the tab-stop, editable partners of
		/// the wert rows and share the width of 24 used by C2017.
		/// </summary>
		private IVbsEdit Create_EPAnteile_IVbsEdit_2009()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2009");
			obj.Text = "satz1";
			obj.x = 118;
			obj.y = 37;
			obj.cx = 24;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = true;
			// Limits entry to three characters, the same limit used by the ZZ Gruppe field C2020.
			obj.TextLimit = 3;
			obj.OnGetSource += Source_EPAnteile_C2009;
			obj.OnGetEnabled += Enable_EPAnteile_C2009;
			obj.OnValidate2 += OnValidate_EPAnteile_C2009;
			return obj;
		}
		
		private IVbsEdit Create_EPAnteile_IVbsEdit_2010()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2010");
			obj.Text = "satz2";
			obj.x = 118;
			obj.y = 48;
			obj.cx = 24;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = true;
			obj.TextLimit = 3;
			obj.OnGetSource += Source_EPAnteile_C2010;
			obj.OnGetEnabled += Enable_EPAnteile_C2010;
			obj.OnValidate2 += OnValidate_EPAnteile_C2010;
			return obj;
		}
		
		private IVbsEdit Create_EPAnteile_IVbsEdit_2011()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2011");
			obj.Text = "satz3";
			obj.x = 118;
			obj.y = 59;
			obj.cx = 24;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = true;
			obj.TextLimit = 3;
			obj.OnGetSource += Source_EPAnteile_C2011;
			obj.OnGetEnabled += Enable_EPAnteile_C2011;
			obj.OnValidate2 += OnValidate_EPAnteile_C2011;
			return obj;
		}
		
		private IVbsEdit Create_EPAnteile_IVbsEdit_2012()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2012");
			obj.Text = "satz4";
			obj.x = 118;
			obj.y = 70;
			obj.cx = 24;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = true;
			obj.TextLimit = 3;
			obj.OnGetSource += Source_EPAnteile_C2012;
			obj.OnGetEnabled += Enable_EPAnteile_C2012;
			obj.OnValidate2 += OnValidate_EPAnteile_C2012;
			return obj;
		}
		
		private IVbsEdit Create_EPAnteile_IVbsEdit_2013()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2013");
			obj.Text = "satz5";
			obj.x = 118;
			obj.y = 81;
			obj.cx = 24;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = true;
			obj.TextLimit = 3;
			obj.OnGetSource += Source_EPAnteile_C2013;
			obj.OnGetEnabled += Enable_EPAnteile_C2013;
			obj.OnValidate2 += OnValidate_EPAnteile_C2013;
			return obj;
		}
		
		private IVbsEdit Create_EPAnteile_IVbsEdit_2014()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2014");
			obj.Text = "satz6";
			obj.x = 118;
			obj.y = 92;
			obj.cx = 24;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = true;
			obj.TextLimit = 3;
			obj.OnGetSource += Source_EPAnteile_C2014;
			obj.OnGetEnabled += Enable_EPAnteile_C2014;
			obj.OnValidate2 += OnValidate_EPAnteile_C2014;
			return obj;
		}
		
		/// <summary>
		/// The third column at x=225 holds two number and GAEB pairs. C2029/C2030 sit at y=4 and
		/// 15, and C2031/C2032 at y=26 and 37.
		/// </summary>
		private IVbsEdit Create_EPAnteile_IVbsEdit_2029()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2029");
			obj.Text = "BZU_PosNr";
			obj.x = 225;
			obj.y = 4;
			obj.cx = 48;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = true;
			obj.TextLimit = 20;
			obj.OnGetSource += Source_EPAnteile_C2029;
			obj.OnGetEnabled += Enable_EPAnteile_C2029;
			obj.OnValidate2 += OnValidate_EPAnteile_C2029;
			return obj;
		}
		
		private IVbsEdit Create_EPAnteile_IVbsEdit_2030()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2030");
			obj.Text = "BZU_GAEBxOZ";
			obj.x = 225;
			obj.y = 15;
			obj.cx = 48;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = false;
			// C2030 and C2032 are the only edits outside the tab order that also set a text limit,
			// the same 20 as their tab-stop partners.
			obj.TextLimit = 20;
			obj.BackColor = 12632256;
			obj.OnGetSource += Source_EPAnteile_C2030;
			obj.OnValidate2 += OnValidate_EPAnteile_C2030;
			return obj;
		}
		
		private IVbsEdit Create_EPAnteile_IVbsEdit_2031()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2031");
			obj.Text = "BZ2_PosNr";
			obj.x = 225;
			obj.y = 26;
			obj.cx = 48;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = true;
			obj.TextLimit = 20;
			obj.OnGetSource += Source_EPAnteile_C2031;
			obj.OnGetEnabled += Enable_EPAnteile_C2031;
			obj.OnValidate2 += OnValidate_EPAnteile_C2031;
			return obj;
		}
		
		private IVbsEdit Create_EPAnteile_IVbsEdit_2032()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2032");
			obj.Text = "BZ2_GAEBxOZ";
			obj.x = 225;
			obj.y = 37;
			obj.cx = 48;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = false;
			obj.TextLimit = 20;
			obj.BackColor = 12632256;
			// Like C2019, C2032 wires no validate handler, while its partner C2030 does.
			obj.OnGetSource += Source_EPAnteile_C2032;
			return obj;
		}
		
		private IVbsEdit Create_EPAnteile_IVbsEdit_2020()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2020");
			obj.Text = "ZZ Gruppe";
			obj.x = 225;
			obj.y = 48;
			obj.cx = 48;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = true;
			obj.TextLimit = 3;
			obj.OnGetSource += Source_EPAnteile_C2020;
			obj.OnGetEnabled += Enable_EPAnteile_C2020;
			obj.OnValidate2 += OnValidate_EPAnteile_C2020;
			return obj;
		}
		
		/// <summary>
		/// Fills the last third-column row at y=59, below ZZ Gruppe at y=48.
		/// </summary>
		private IVbsEdit Create_EPAnteile_IVbsEdit_2021()
		{
			IVbsEdit obj = FORM.Create_IVbsEdit("C2021");
			obj.Text = "ZZ Altrernative";
			obj.x = 225;
			obj.y = 59;
			obj.cx = 48;
			obj.cy = 9;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = true;
			// Allows a single character, the tightest limit on the page.
			obj.TextLimit = 1;
			obj.OnGetSource += Source_EPAnteile_C2021;
			obj.OnGetEnabled += Enable_EPAnteile_C2021;
			obj.OnValidate2 += OnValidate_EPAnteile_C2021;
			return obj;
		}
		
		/// <summary>
		/// The radio buttons sit in a fourth column at x=298, at y=6 and y=16, each 71 wide. Each
		/// has a source callback, an enable callback and a click handler, and is kept out of the
		/// tab order.
		/// </summary>
		private IVbsRadioButton Create_EPAnteile_IVbsRadioButton_2015()
		{
			IVbsRadioButton obj = FORM.Create_IVbsRadioButton("C2015");
			obj.Text = "Keine EP-Aufgliederung. . . . . . . . . . . .";
			obj.x = 298;
			obj.y = 6;
			obj.cx = 71;
			obj.cy = 8;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = false;
			obj.TextAtLeft = true;
			// The two buttons differ in SubType, 0 here and 1 on C2001. Their captions and
			// positions match otherwise.
			obj.SubType = 0;
			obj.OnGetSource += Source_EPAnteile_C2015;
			obj.OnGetEnabled += Enable_EPAnteile_C2015;
			// Clicks go to a handler named after this id, so any change made on selection happens
			// there and not in this factory.
			obj.OnClick += OnClick_EPAnteile_C2015;
			return obj;
		}
		
		private IVbsRadioButton Create_EPAnteile_IVbsRadioButton_2001()
		{
			IVbsRadioButton obj = FORM.Create_IVbsRadioButton("C2001");
			obj.Text = "Aufgliederung lt. Vorlauf. . . . . . . . . . . . . . . . . . . . .";
			obj.x = 298;
			obj.y = 16;
			obj.cx = 71;
			obj.cy = 8;
			obj.Visible = true;
			obj.Enabled = true;
			obj.TabStop = false;
			obj.TextAtLeft = true;
			// C2001 takes SubType 1, next to the 0 set on C2015, and shows its caption at the left
			// with the same dotted-leader style.
			obj.SubType = 1;
			obj.OnGetSource += Source_EPAnteile_C2001;
			obj.OnGetEnabled += Enable_EPAnteile_C2001;
			obj.OnClick += OnClick_EPAnteile_C2001;
			return obj;
		}
	}
}
