/*
 * Builds the VorlaufSimple controls of this form module: sixteen edit fields, one icon button and
 * one push button. Each control has its own private factory method, which asks FORM for a control
 * under a fixed id, sets its label text, position, size and visibility, enabled and tab-stop
 * flags, and returns it. Every edit field is wired to three handlers of this partial class, one
 * each for OnGetSource, OnGetEnabled and OnValidate2, so the data, enabling and checking of a
 * field sit in those handlers. The edits share one column at x 250, with rows spaced 14 apart in
 * y, and a few rows hold two fields side by side.
 */
using craftsBase.Interfaces;
using Ifm004000_code = dalririo.translated.Ifm004000_code;
using fm004000_code = dalririo.translated.fm004000_code;

namespace dalririo.translated
{
	public partial class fm004000_code : craftsBase.Modules.CVbsFormModule, Ifm004000_code
	{
		/// <summary>
		/// C2009 is one of the four edits that get TabStop false together with BackColor 14869204.
		/// The other three are C2010, C2018 and C2019, and these are the only edits here that set a
		/// BackColor.
		/// </summary>
		private craftsBase.Interfaces.IVbsEdit Create_VorlaufSimple_IVbsEdit_2009()
		{
			// The id C2009 is the same suffix the three handlers subscribed below carry, which is
			// the only link between a control and its handlers.
			craftsBase.Interfaces.IVbsEdit ex = FORM.Create_IVbsEdit("C2009");
			ex.Text = "Anrede";
			ex.x = 250;
			ex.y = 28;
			ex.cx = -8;
			ex.cy = 12;
			ex.Visible = true;
			ex.Enabled = true;
			ex.TabStop = false;
			ex.TextLimit = 50;
			ex.BackColor = 14869204;
			// The subscriptions use +=, so they add to any handlers the created control already
			// has instead of replacing them.
			ex.OnGetSource += Source_VorlaufSimple_C2009;
			ex.OnGetEnabled += Enable_VorlaufSimple_C2009;
			ex.OnValidate2 += OnValidate_VorlaufSimple_C2009;
			return ex;
		}
		private craftsBase.Interfaces.IVbsEdit Create_VorlaufSimple_IVbsEdit_2010()
		{
			craftsBase.Interfaces.IVbsEdit ex = FORM.Create_IVbsEdit("C2010");
			ex.Text = "Vorname";
			ex.x = 250;
			// Rows advance by 14 in y, from 28 for C2009 up to 196 for C2026. With cy 12 on every
			// edit, that leaves a 2-unit gap between rows.
			ex.y = 42;
			ex.cx = -8;
			ex.cy = 12;
			ex.Visible = true;
			ex.Enabled = true;
			ex.TabStop = false;
			ex.TextLimit = 50;
			ex.BackColor = 14869204;
			ex.OnGetSource += Source_VorlaufSimple_C2010;
			ex.OnGetEnabled += Enable_VorlaufSimple_C2010;
			ex.OnValidate2 += OnValidate_VorlaufSimple_C2010;
			return ex;
		}
		private craftsBase.Interfaces.IVbsEdit Create_VorlaufSimple_IVbsEdit_2011()
		{
			craftsBase.Interfaces.IVbsEdit ex = FORM.Create_IVbsEdit("C2011");
			ex.Text = "Name 1";
			ex.x = 250;
			ex.y = 56;
			ex.cx = -8;
			ex.cy = 12;
			ex.Visible = true;
			ex.Enabled = true;
			// From C2011 on, the edits take TabStop true and set no BackColor, unlike C2009 and
			// C2010 above.
			ex.TabStop = true;
			ex.TextLimit = 50;
			ex.OnGetSource += Source_VorlaufSimple_C2011;
			ex.OnGetEnabled += Enable_VorlaufSimple_C2011;
			ex.OnValidate2 += OnValidate_VorlaufSimple_C2011;
			return ex;
		}
		private craftsBase.Interfaces.IVbsEdit Create_VorlaufSimple_IVbsEdit_2012()
		{
			craftsBase.Interfaces.IVbsEdit ex = FORM.Create_IVbsEdit("C2012");
			ex.Text = "Name 2";
			ex.x = 250;
			ex.y = 70;
			ex.cx = -8;
			ex.cy = 12;
			ex.Visible = true;
			ex.Enabled = true;
			ex.TabStop = true;
			ex.TextLimit = 50;
			ex.OnGetSource += Source_VorlaufSimple_C2012;
			ex.OnGetEnabled += Enable_VorlaufSimple_C2012;
			ex.OnValidate2 += OnValidate_VorlaufSimple_C2012;
			return ex;
		}
		private craftsBase.Interfaces.IVbsEdit Create_VorlaufSimple_IVbsEdit_2013()
		{
			craftsBase.Interfaces.IVbsEdit ex = FORM.Create_IVbsEdit("C2013");
			ex.Text = "Banche";
			ex.x = 250;
			ex.y = 84;
			ex.cx = -8;
			ex.cy = 12;
			ex.Visible = true;
			ex.Enabled = true;
			ex.TabStop = true;
			ex.TextLimit = 50;
			ex.OnGetSource += Source_VorlaufSimple_C2013;
			ex.OnGetEnabled += Enable_VorlaufSimple_C2013;
			ex.OnValidate2 += OnValidate_VorlaufSimple_C2013;
			return ex;
		}
		private craftsBase.Interfaces.IVbsEdit Create_VorlaufSimple_IVbsEdit_2014()
		{
			craftsBase.Interfaces.IVbsEdit ex = FORM.Create_IVbsEdit("C2014");
			ex.Text = "zuHaenden";
			ex.x = 250;
			ex.y = 98;
			ex.cx = -8;
			ex.cy = 12;
			ex.Visible = true;
			ex.Enabled = true;
			ex.TabStop = true;
			ex.TextLimit = 50;
			ex.OnGetSource += Source_VorlaufSimple_C2014;
			ex.OnGetEnabled += Enable_VorlaufSimple_C2014;
			ex.OnValidate2 += OnValidate_VorlaufSimple_C2014;
			return ex;
		}
		private craftsBase.Interfaces.IVbsEdit Create_VorlaufSimple_IVbsEdit_2015()
		{
			craftsBase.Interfaces.IVbsEdit ex = FORM.Create_IVbsEdit("C2015");
			ex.Text = "Strasse";
			ex.x = 250;
			ex.y = 112;
			ex.cx = -8;
			ex.cy = 12;
			ex.Visible = true;
			ex.Enabled = true;
			ex.TabStop = true;
			ex.TextLimit = 50;
			ex.OnGetSource += Source_VorlaufSimple_C2015;
			ex.OnGetEnabled += Enable_VorlaufSimple_C2015;
			ex.OnValidate2 += OnValidate_VorlaufSimple_C2015;
			return ex;
		}
		private craftsBase.Interfaces.IVbsEdit Create_VorlaufSimple_IVbsEdit_2016()
		{
			craftsBase.Interfaces.IVbsEdit ex = FORM.Create_IVbsEdit("C2016");
			ex.Text = "Plz";
			ex.x = 250;
			ex.y = 126;
			// C2016 is narrow at cx 30 and shares row y 126 with C2017. C2017 starts at x 282,
			// which is 250 + 30 + 2, leaving a 2-unit gap after this field.
			ex.cx = 30;
			ex.cy = 12;
			ex.Visible = true;
			ex.Enabled = true;
			ex.TabStop = true;
			// TextLimit here is 8, where most edits in this file use 50.
			ex.TextLimit = 8;
			ex.OnGetSource += Source_VorlaufSimple_C2016;
			ex.OnGetEnabled += Enable_VorlaufSimple_C2016;
			ex.OnValidate2 += OnValidate_VorlaufSimple_C2016;
			return ex;
		}
		private craftsBase.Interfaces.IVbsEdit Create_VorlaufSimple_IVbsEdit_2017()
		{
			craftsBase.Interfaces.IVbsEdit ex = FORM.Create_IVbsEdit("C2017");
			ex.Text = "Ort";
			ex.x = 282;
			ex.y = 126;
			ex.cx = -8;
			ex.cy = 12;
			ex.Visible = true;
			ex.Enabled = true;
			ex.TabStop = true;
			ex.TextLimit = 50;
			ex.OnGetSource += Source_VorlaufSimple_C2017;
			ex.OnGetEnabled += Enable_VorlaufSimple_C2017;
			ex.OnValidate2 += OnValidate_VorlaufSimple_C2017;
			return ex;
		}
		private craftsBase.Interfaces.IVbsEdit Create_VorlaufSimple_IVbsEdit_2018()
		{
			craftsBase.Interfaces.IVbsEdit ex = FORM.Create_IVbsEdit("C2018");
			ex.Text = "Land";
			ex.x = 250;
			ex.y = 140;
			// C2018 is 20 wide and shares row y 140 with C2019. C2019 starts at x 272, which is
			// 250 + 20 + 2, the same 2-unit gap used on the Plz/Ort row.
			ex.cx = 20;
			ex.cy = 12;
			ex.Visible = true;
			ex.Enabled = true;
			ex.TabStop = false;
			ex.TextLimit = 10;
			ex.BackColor = 14869204;
			ex.OnGetSource += Source_VorlaufSimple_C2018;
			ex.OnGetEnabled += Enable_VorlaufSimple_C2018;
			ex.OnValidate2 += OnValidate_VorlaufSimple_C2018;
			return ex;
		}
		private craftsBase.Interfaces.IVbsEdit Create_VorlaufSimple_IVbsEdit_2019()
		{
			craftsBase.Interfaces.IVbsEdit ex = FORM.Create_IVbsEdit("C2019");
			ex.Text = "Landname";
			ex.x = 272;
			ex.y = 140;
			ex.cx = -8;
			ex.cy = 12;
			ex.Visible = true;
			ex.Enabled = true;
			ex.TabStop = false;
			ex.TextLimit = 50;
			ex.BackColor = 14869204;
			ex.OnGetSource += Source_VorlaufSimple_C2019;
			ex.OnGetEnabled += Enable_VorlaufSimple_C2019;
			ex.OnValidate2 += OnValidate_VorlaufSimple_C2019;
			return ex;
		}
		private craftsBase.Interfaces.IVbsEdit Create_VorlaufSimple_IVbsEdit_2020()
		{
			craftsBase.Interfaces.IVbsEdit ex = FORM.Create_IVbsEdit("C2020");
			ex.Text = "EMail";
			ex.x = 250;
			ex.y = 154;
			// C2020 takes cx -22 where most edits use -8. It shares row y 154 with the icon button
			// C2021, whose x is -20.
			ex.cx = -22;
			ex.cy = 12;
			ex.Visible = true;
			ex.Enabled = true;
			ex.TabStop = true;
			// At 80, this TextLimit is the largest set in this file.
			ex.TextLimit = 80;
			ex.OnGetSource += Source_VorlaufSimple_C2020;
			ex.OnGetEnabled += Enable_VorlaufSimple_C2020;
			ex.OnValidate2 += OnValidate_VorlaufSimple_C2020;
			return ex;
		}
		private craftsBase.Interfaces.IVbsIconButton Create_VorlaufSimple_IVbsIconButton_2021()
		{
			craftsBase.Interfaces.IVbsIconButton ex = FORM.Create_IVbsIconButton("C2021");
			// The doubled backslashes are C# escapes, so the stored relative icon path has single
			// separators.
			ex.Text = "..\\icons\\16mail02.ico";
			ex.Tooltip = "EMail versenden";
			ex.x = -20;
			ex.y = 154;
			ex.cx = 12;
			ex.cy = 12;
			ex.Visible = true;
			ex.Enabled = true;
			ex.TabStop = false;
			// Only OnClick is wired on this button. It has no source, enabled or validation
			// handlers, unlike the edits.
			ex.OnClick += OnClick_VorlaufSimple_C2021;
			return ex;
		}
		private craftsBase.Interfaces.IVbsEdit Create_VorlaufSimple_IVbsEdit_2023()
		{
			craftsBase.Interfaces.IVbsEdit ex = FORM.Create_IVbsEdit("C2023");
			ex.Text = "Telefon1";
			ex.x = 250;
			ex.y = 168;
			// C2023 is 62 wide and shares row y 168 with C2024. C2024 starts at x 314, which is
			// 250 + 62 + 2.
			ex.cx = 62;
			ex.cy = 12;
			ex.Visible = true;
			ex.Enabled = true;
			ex.TabStop = true;
			ex.TextLimit = 20;
			ex.OnGetSource += Source_VorlaufSimple_C2023;
			ex.OnGetEnabled += Enable_VorlaufSimple_C2023;
			ex.OnValidate2 += OnValidate_VorlaufSimple_C2023;
			return ex;
		}
		private craftsBase.Interfaces.IVbsEdit Create_VorlaufSimple_IVbsEdit_2024()
		{
			craftsBase.Interfaces.IVbsEdit ex = FORM.Create_IVbsEdit("C2024");
			ex.Text = "Telefon2";
			ex.x = 314;
			ex.y = 168;
			ex.cx = -8;
			ex.cy = 12;
			ex.Visible = true;
			ex.Enabled = true;
			ex.TabStop = true;
			ex.TextLimit = 20;
			ex.OnGetSource += Source_VorlaufSimple_C2024;
			ex.OnGetEnabled += Enable_VorlaufSimple_C2024;
			ex.OnValidate2 += OnValidate_VorlaufSimple_C2024;
			return ex;
		}
		private craftsBase.Interfaces.IVbsEdit Create_VorlaufSimple_IVbsEdit_2025()
		{
			craftsBase.Interfaces.IVbsEdit ex = FORM.Create_IVbsEdit("C2025");
			ex.Text = "BT-10 LeitwegId";
			ex.x = 250;
			ex.y = 182;
			ex.cx = -8;
			ex.cy = 12;
			ex.Visible = true;
			ex.Enabled = true;
			ex.TabStop = true;
			// C2025 is the only edit that sets no TextLimit, so it keeps whatever limit the
			// control returned by FORM starts with.
			ex.OnGetSource += Source_VorlaufSimple_C2025;
			ex.OnGetEnabled += Enable_VorlaufSimple_C2025;
			ex.OnValidate2 += OnValidate_VorlaufSimple_C2025;
			return ex;
		}
		private craftsBase.Interfaces.IVbsEdit Create_VorlaufSimple_IVbsEdit_2026()
		{
			craftsBase.Interfaces.IVbsEdit ex = FORM.Create_IVbsEdit("C2026");
			ex.Text = "BrAnrede";
			ex.x = 250;
			ex.y = 196;
			ex.cx = -8;
			ex.cy = 12;
			ex.Visible = true;
			ex.Enabled = true;
			ex.TabStop = true;
			ex.TextLimit = 50;
			ex.OnGetSource += Source_VorlaufSimple_C2026;
			ex.OnGetEnabled += Enable_VorlaufSimple_C2026;
			ex.OnValidate2 += OnValidate_VorlaufSimple_C2026;
			return ex;
		}
		private craftsBase.Interfaces.IVbsPushButton Create_VorlaufSimple_IVbsPushButton_2039()
		{
			craftsBase.Interfaces.IVbsPushButton ex = FORM.Create_IVbsPushButton("C2039");
			ex.Text = "Funktionen";
			// Its cy of 14 makes it taller than the edits, which all use cy 12.
			ex.x = -48;
			ex.y = -16;
			ex.cx = 46;
			ex.cy = 14;
			ex.Visible = true;
			// The push button starts with Enabled false, and this method attaches no handler to it
			// at all.
			ex.Enabled = false;
			ex.TabStop = false;
			return ex;
		}
	}
}
