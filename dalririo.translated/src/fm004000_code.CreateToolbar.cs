/*
 * Builds the "Toolbar" subform of this form and the controls on it. CreateSubForm_Toolbar gets the
 * subform from base.FORM and then works through a fixed list of control ids. For each id,
 * OnBeforeCreateSubFormControl decides whether the control is built, the matching Create_Toolbar_*
 * factory builds it, AddControl attaches it, and OnAfterCreateSubFormControl receives the finished
 * instance. Each factory asks base.FORM for a control named "C" plus its id, then sets its text,
 * position (x, y), size (cx, cy), visibility and enabled state. For buttons it also subscribes
 * handler methods of this class.
 */
using craftsBase.Interfaces;
using craftsMgt;
using saRecordLib;
namespace dalririo.translated
{
	public partial class fm004000_code : craftsBase.Modules.CVbsFormModule, Ifm004000_code
	{
		/// <summary>
		/// The returned object is the one Create_SubForm gave back. If the before-hook rejects
		/// every id, that subform is still returned, but this method has added no controls to it.
		/// </summary>
		private ICraftsSubForm CreateSubForm_Toolbar()
		{
			// The subform has to exist before any hook runs, because each hook and each AddControl
			// call receives it as the first argument.
			ICraftsSubForm _Toolbar_subform = base.FORM.Create_SubForm("Toolbar");
			// Every block repeats the same three steps, and the id must match in all three places:
			// the before-hook, the factory name and the after-hook. For example, if
			// OnBeforeCreateSubFormControl(_Toolbar_subform, 2007) returns false,
			// Create_Toolbar_IVbsIconButton_2007 never runs. No "C2007" control is created, and
			// OnClick_Toolbar_C2007 is never subscribed.
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 1007))
			{
				// AddControl runs before the after-hook in every block here, so
				// OnAfterCreateSubFormControl receives a control that is already attached to the
				// subform.
				var _C1007 = Create_Toolbar_IVbsStatic_1007(); _Toolbar_subform.AddControl(_C1007);
				OnAfterCreateSubFormControl(_Toolbar_subform, 1007, _C1007);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 1001))
			{
				var _C1001 = Create_Toolbar_IVbsStatic_1001(); _Toolbar_subform.AddControl(_C1001);
				OnAfterCreateSubFormControl(_Toolbar_subform, 1001, _C1001);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 1002))
			{
				var _C1002 = Create_Toolbar_IVbsStatic_1002(); _Toolbar_subform.AddControl(_C1002);
				OnAfterCreateSubFormControl(_Toolbar_subform, 1002, _C1002);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 1003))
			{
				var _C1003 = Create_Toolbar_IVbsStatic_1003(); _Toolbar_subform.AddControl(_C1003);
				OnAfterCreateSubFormControl(_Toolbar_subform, 1003, _C1003);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 1004))
			{
				var _C1004 = Create_Toolbar_IVbsStatic_1004(); _Toolbar_subform.AddControl(_C1004);
				OnAfterCreateSubFormControl(_Toolbar_subform, 1004, _C1004);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 1005))
			{
				var _C1005 = Create_Toolbar_IVbsStatic_1005(); _Toolbar_subform.AddControl(_C1005);
				OnAfterCreateSubFormControl(_Toolbar_subform, 1005, _C1005);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 1009))
			{
				var _C1009 = Create_Toolbar_IVbsStatic_1009(); _Toolbar_subform.AddControl(_C1009);
				OnAfterCreateSubFormControl(_Toolbar_subform, 1009, _C1009);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 1006))
			{
				var _C1006 = Create_Toolbar_IVbsStatic_1006(); _Toolbar_subform.AddControl(_C1006);
				OnAfterCreateSubFormControl(_Toolbar_subform, 1006, _C1006);
			}
			// Controls are created in the order of these blocks, not in numeric id order. For
			// example, 1009 comes before 1006, and 2009 comes before 2007. The 1xxx statics come
			// first, followed by the 2xxx controls of mixed kinds.
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2002))
			{
				var _C2002 = Create_Toolbar_IVbsIconButton_2002(); _Toolbar_subform.AddControl(_C2002);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2002, _C2002);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2009))
			{
				var _C2009 = Create_Toolbar_IVbsIconButton_2009(); _Toolbar_subform.AddControl(_C2009);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2009, _C2009);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2007))
			{
				var _C2007 = Create_Toolbar_IVbsIconButton_2007(); _Toolbar_subform.AddControl(_C2007);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2007, _C2007);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2008))
			{
				var _C2008 = Create_Toolbar_IVbsIconButton_2008(); _Toolbar_subform.AddControl(_C2008);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2008, _C2008);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2025))
			{
				var _C2025 = Create_Toolbar_IVbsIconButton_2025(); _Toolbar_subform.AddControl(_C2025);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2025, _C2025);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2001))
			{
				var _C2001 = Create_Toolbar_IVbsIconButton_2001(); _Toolbar_subform.AddControl(_C2001);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2001, _C2001);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2016))
			{
				var _C2016 = Create_Toolbar_IVbsIconButton_2016(); _Toolbar_subform.AddControl(_C2016);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2016, _C2016);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2017))
			{
				var _C2017 = Create_Toolbar_IVbsIconButton_2017(); _Toolbar_subform.AddControl(_C2017);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2017, _C2017);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2018))
			{
				var _C2018 = Create_Toolbar_IVbsIconButton_2018(); _Toolbar_subform.AddControl(_C2018);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2018, _C2018);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2020))
			{
				var _C2020 = Create_Toolbar_IVbsIconButton_2020(); _Toolbar_subform.AddControl(_C2020);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2020, _C2020);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2019))
			{
				var _C2019 = Create_Toolbar_IVbsIconButton_2019(); _Toolbar_subform.AddControl(_C2019);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2019, _C2019);
			}
			// From here on, checkboxes, edits, comboboxes, a push button and a timer follow, with
			// further icon buttons mixed in. Each goes through the same before, build, add, after
			// sequence.
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2012))
			{
				var _C2012 = Create_Toolbar_IVbsCheckbox_2012(); _Toolbar_subform.AddControl(_C2012);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2012, _C2012);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2013))
			{
				var _C2013 = Create_Toolbar_IVbsCheckbox_2013(); _Toolbar_subform.AddControl(_C2013);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2013, _C2013);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2010))
			{
				var _C2010 = Create_Toolbar_IVbsCheckbox_2010(); _Toolbar_subform.AddControl(_C2010);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2010, _C2010);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2006))
			{
				var _C2006 = Create_Toolbar_IVbsCheckbox_2006(); _Toolbar_subform.AddControl(_C2006);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2006, _C2006);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2040))
			{
				var _C2040 = Create_Toolbar_IVbsEdit_2040(); _Toolbar_subform.AddControl(_C2040);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2040, _C2040);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2021))
			{
				var _C2021 = Create_Toolbar_IVbsIconButton_2021(); _Toolbar_subform.AddControl(_C2021);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2021, _C2021);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2022))
			{
				var _C2022 = Create_Toolbar_IVbsEdit_2022(); _Toolbar_subform.AddControl(_C2022);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2022, _C2022);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2023))
			{
				var _C2023 = Create_Toolbar_IVbsEdit_2023(); _Toolbar_subform.AddControl(_C2023);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2023, _C2023);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2024))
			{
				var _C2024 = Create_Toolbar_IVbsEdit_2024(); _Toolbar_subform.AddControl(_C2024);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2024, _C2024);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2004))
			{
				var _C2004 = Create_Toolbar_IVbsIconButton_2004(); _Toolbar_subform.AddControl(_C2004);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2004, _C2004);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2015))
			{
				var _C2015 = Create_Toolbar_IVbsIconButton_2015(); _Toolbar_subform.AddControl(_C2015);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2015, _C2015);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2014))
			{
				var _C2014 = Create_Toolbar_IVbsIconButton_2014(); _Toolbar_subform.AddControl(_C2014);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2014, _C2014);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2011))
			{
				var _C2011 = Create_Toolbar_IVbsCheckbox_2011(); _Toolbar_subform.AddControl(_C2011);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2011, _C2011);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2005))
			{
				var _C2005 = Create_Toolbar_IVbsCheckbox_2005(); _Toolbar_subform.AddControl(_C2005);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2005, _C2005);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2026))
			{
				var _C2026 = Create_Toolbar_IVbsCheckbox_2026(); _Toolbar_subform.AddControl(_C2026);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2026, _C2026);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2027))
			{
				var _C2027 = Create_Toolbar_IVbsCheckbox_2027(); _Toolbar_subform.AddControl(_C2027);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2027, _C2027);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2028))
			{
				var _C2028 = Create_Toolbar_IVbsCheckbox_2028(); _Toolbar_subform.AddControl(_C2028);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2028, _C2028);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2029))
			{
				var _C2029 = Create_Toolbar_IVbsCheckbox_2029(); _Toolbar_subform.AddControl(_C2029);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2029, _C2029);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2030))
			{
				var _C2030 = Create_Toolbar_IVbsCheckbox_2030(); _Toolbar_subform.AddControl(_C2030);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2030, _C2030);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2031))
			{
				var _C2031 = Create_Toolbar_IVbsCheckbox_2031(); _Toolbar_subform.AddControl(_C2031);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2031, _C2031);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2037))
			{
				var _C2037 = Create_Toolbar_IVbsCombobox_2037(); _Toolbar_subform.AddControl(_C2037);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2037, _C2037);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2033))
			{
				var _C2033 = Create_Toolbar_IVbsCombobox_2033(); _Toolbar_subform.AddControl(_C2033);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2033, _C2033);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2034))
			{
				var _C2034 = Create_Toolbar_IVbsCombobox_2034(); _Toolbar_subform.AddControl(_C2034);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2034, _C2034);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2039))
			{
				var _C2039 = Create_Toolbar_IVbsCombobox_2039(); _Toolbar_subform.AddControl(_C2039);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2039, _C2039);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2035))
			{
				var _C2035 = Create_Toolbar_IVbsCombobox_2035(); _Toolbar_subform.AddControl(_C2035);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2035, _C2035);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2036))
			{
				var _C2036 = Create_Toolbar_IVbsCombobox_2036(); _Toolbar_subform.AddControl(_C2036);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2036, _C2036);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2038))
			{
				var _C2038 = Create_Toolbar_IVbsCombobox_2038(); _Toolbar_subform.AddControl(_C2038);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2038, _C2038);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2032))
			{
				var _C2032 = Create_Toolbar_IVbsEdit_2032(); _Toolbar_subform.AddControl(_C2032);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2032, _C2032);
			}
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2003))
			{
				var _C2003 = Create_Toolbar_IVbsPushButton_2003(); _Toolbar_subform.AddControl(_C2003);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2003, _C2003);
			}
			// The timer control 2041 is created last. It goes through the same hooks, so the
			// before-hook can suppress it just like a visible control.
			if (OnBeforeCreateSubFormControl(_Toolbar_subform, 2041))
			{
				var _C2041 = Create_Toolbar_IVbsTimerControl_2041(); _Toolbar_subform.AddControl(_C2041);
				OnAfterCreateSubFormControl(_Toolbar_subform, 2041, _C2041);
			}
			return _Toolbar_subform;
		}
		/// <summary>
		/// Builds the label "Betreff" at x = -197. C1004, C1009 and C1006 also use a negative x,
		/// and the value is passed to the form unchanged.
		/// </summary>
		private IVbsStatic Create_Toolbar_IVbsStatic_1007()
		{
			IVbsStatic C1007;
			// The name passed to the form is "C" plus the id used in the hooks. Keep the two in
			// step when renumbering a control.
			C1007 = base.FORM.Create_IVbsStatic("C1007");
			C1007.Text = "Betreff";
			C1007.x = -197;
			C1007.y = 7;
			C1007.cx = 21;
			C1007.cy = 8;
			C1007.Visible = true;
			C1007.Enabled = true;
			// Every static here uses Static, including those with label text such
			// as "Betreff". Changing one input type changes how that static is drawn, not just its
			// text.
			C1007.InputType = craftsInputType.Static;
			return C1007;
		}
		/// <summary>
		/// C1001 is an empty static 2 wide and 18 tall at y = 1, so it covers y 1 to 18. C1002 and
		/// C1003 have the same shape and differ only in x (161 and 234). The 16-by-16 icon buttons
		/// at y = 2 cover y 2 to 17, inside that band.
		/// </summary>
		private IVbsStatic Create_Toolbar_IVbsStatic_1001()
		{
			IVbsStatic C1001;
			C1001 = base.FORM.Create_IVbsStatic("C1001");
			C1001.Text = "";
			C1001.x = 72;
			C1001.y = 1;
			C1001.cx = 2;
			C1001.cy = 18;
			C1001.Visible = true;
			C1001.Enabled = true;
			C1001.InputType = craftsInputType.Static;
			return C1001;
		}
		private IVbsStatic Create_Toolbar_IVbsStatic_1002()
		{
			IVbsStatic C1002;
			C1002 = base.FORM.Create_IVbsStatic("C1002");
			C1002.Text = "";
			C1002.x = 161;
			C1002.y = 1;
			C1002.cx = 2;
			C1002.cy = 18;
			C1002.Visible = true;
			C1002.Enabled = true;
			C1002.InputType = craftsInputType.Static;
			return C1002;
		}
		private IVbsStatic Create_Toolbar_IVbsStatic_1003()
		{
			IVbsStatic C1003;
			C1003 = base.FORM.Create_IVbsStatic("C1003");
			C1003.Text = "";
			C1003.x = 234;
			C1003.y = 1;
			C1003.cx = 2;
			C1003.cy = 18;
			C1003.Visible = true;
			C1003.Enabled = true;
			C1003.InputType = craftsInputType.Static;
			return C1003;
		}
		/// <summary>
		/// C1004 has the same 2-by-18 shape as C1001 to C1003. It uses a negative x of -21, the
		/// same sign as the labels C1007 (-197), C1009 (-136) and C1006 (-82).
		/// </summary>
		private IVbsStatic Create_Toolbar_IVbsStatic_1004()
		{
			IVbsStatic C1004;
			C1004 = base.FORM.Create_IVbsStatic("C1004");
			C1004.Text = "";
			C1004.x = -21;
			C1004.y = 1;
			C1004.cx = 2;
			C1004.cy = 18;
			C1004.Visible = true;
			C1004.Enabled = true;
			C1004.InputType = craftsInputType.Static;
			return C1004;
		}
		/// <summary>
		/// C1005 is the only static here that is 2 high rather than 2 wide. Its cx is -1, and it
		/// sits at y = 20, one unit below the 1 to 18 band used by the strips and buttons.
		/// </summary>
		private IVbsStatic Create_Toolbar_IVbsStatic_1005()
		{
			IVbsStatic C1005;
			C1005 = base.FORM.Create_IVbsStatic("C1005");
			C1005.Text = "";
			C1005.x = 1;
			C1005.y = 20;
			C1005.cx = -1;
			C1005.cy = 2;
			C1005.Visible = true;
			C1005.Enabled = true;
			C1005.InputType = craftsInputType.Static;
			return C1005;
		}
		/// <summary>
		/// The label "KG" and C1006 ("Art.Nr.") share y = 30 and cy = 8, forming a row below C1005.
		/// C1007 ("Betreff") sits higher, at y = 7.
		/// </summary>
		private IVbsStatic Create_Toolbar_IVbsStatic_1009()
		{
			IVbsStatic C1009;
			C1009 = base.FORM.Create_IVbsStatic("C1009");
			C1009.Text = "KG";
			C1009.x = -136;
			C1009.y = 30;
			C1009.cx = 10;
			C1009.cy = 8;
			C1009.Visible = true;
			C1009.Enabled = true;
			C1009.InputType = craftsInputType.Static;
			return C1009;
		}
		private IVbsStatic Create_Toolbar_IVbsStatic_1006()
		{
			IVbsStatic C1006;
			C1006 = base.FORM.Create_IVbsStatic("C1006");
			C1006.Text = "Art.Nr.";
			C1006.x = -82;
			C1006.y = 30;
			C1006.cx = 20;
			C1006.cy = 8;
			C1006.Visible = true;
			C1006.Enabled = true;
			C1006.InputType = craftsInputType.Static;
			return C1006;
		}
		/// <summary>
		/// For icon buttons, Text holds a relative icon path, with each backslash escaped in the C#
		/// literal. Tooltip holds the hover text. All five icon buttons built in this file set
		/// TabStop to false and use a 16-by-16 box at y = 2.
		/// </summary>
		private IVbsIconButton Create_Toolbar_IVbsIconButton_2002()
		{
			IVbsIconButton C2002;
			C2002 = base.FORM.Create_IVbsIconButton("C2002");
			C2002.Text = "..\\icons\\32bprop.ico";
			C2002.Tooltip = "Kunden- und Vorlaufdaten ein/aus";
			C2002.x = 2;
			C2002.y = 2;
			C2002.cx = 16;
			C2002.cy = 16;
			C2002.Visible = true;
			C2002.Enabled = true;
			C2002.TabStop = false;
			// C2002 subscribes only OnClick_Toolbar_C2002. Unlike C2009 and C2008, it attaches no
			// OnGetEnabled or OnGetSource handler.
			C2002.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2002);
			return C2002;
		}
		/// <summary>
		/// C2009 sits at x = 19. C2002 ends at 2 + 16 = 18, which leaves a one-unit gap. C2007 uses
		/// this same slot.
		/// </summary>
		private IVbsIconButton Create_Toolbar_IVbsIconButton_2009()
		{
			IVbsIconButton C2009;
			C2009 = base.FORM.Create_IVbsIconButton("C2009");
			C2009.Text = "..\\icons\\32bptree.ico";
			C2009.Tooltip = "LV Struktur ein/aus";
			C2009.x = 19;
			C2009.y = 2;
			C2009.cx = 16;
			C2009.cy = 16;
			C2009.Visible = true;
			C2009.Enabled = true;
			C2009.TabStop = false;
			// C2009 is the only control in this file with an OnGetSource handler. All three
			// handlers are subscribed before the factory returns, so they are in place by the time
			// AddControl and the after-hook see the control.
			C2009.OnGetSource += new __OnGetSourceHandler__(Source_Toolbar_C2009);
			C2009.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Toolbar_C2009);
			C2009.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2009);
			return C2009;
		}
		/// <summary>
		/// C2007 uses exactly the same x = 19, y = 2, 16-by-16 box as C2009 but starts with Visible
		/// set to false. The two overlap whenever both are shown, so moving one without the other
		/// breaks that shared slot. It has no tooltip.
		/// </summary>
		private IVbsIconButton Create_Toolbar_IVbsIconButton_2007()
		{
			IVbsIconButton C2007;
			C2007 = base.FORM.Create_IVbsIconButton("C2007");
			C2007.Text = "..\\icons\\32druckr.ico";
			C2007.x = 19;
			C2007.y = 2;
			C2007.cx = 16;
			C2007.cy = 16;
			C2007.Visible = false;
			C2007.Enabled = true;
			C2007.TabStop = false;
			C2007.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2007);
			return C2007;
		}
		/// <summary>
		/// C2008 sits at x = 36, which is 19 + 16 = 35 plus the same one-unit gap as between C2002
		/// and C2009. It subscribes OnGetEnabled and OnClick but no source handler.
		/// </summary>
		private IVbsIconButton Create_Toolbar_IVbsIconButton_2008()
		{
			IVbsIconButton C2008;
			C2008 = base.FORM.Create_IVbsIconButton("C2008");
			C2008.Text = "..\\icons\\32bprefr.ico";
			C2008.Tooltip = "Druckvorschau aktualisieren";
			C2008.x = 36;
			C2008.y = 2;
			C2008.cx = 16;
			C2008.cy = 16;
			C2008.Visible = true;
			C2008.Enabled = true;
			C2008.TabStop = false;
			C2008.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Toolbar_C2008);
			C2008.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2008);
			return C2008;
		}
		/// <summary>
		/// C2025 shares C2008's slot at x = 36 and, like C2007, starts hidden and has no tooltip.
		/// Its handler set matches C2008's, OnGetEnabled and OnClick. Moving either control without
		/// the other breaks the shared slot.
		/// </summary>
		private IVbsIconButton Create_Toolbar_IVbsIconButton_2025()
		{
			IVbsIconButton C2025;
			C2025 = base.FORM.Create_IVbsIconButton("C2025");
			C2025.Text = "..\\icons\\32disk35.ico";
			C2025.x = 36;
			C2025.y = 2;
			C2025.cx = 16;
			C2025.cy = 16;
			C2025.Visible = false;
			C2025.Enabled = true;
			C2025.TabStop = false;
			C2025.OnGetEnabled += new __OnGetEnabledHandler__(Enable_Toolbar_C2025);
			// Like the other buttons, the handler is subscribed before the control is returned. If
			// the before-hook for 2025 returns false, Enable_Toolbar_C2025 and
			// OnClick_Toolbar_C2025 are never attached to anything.
			C2025.OnClick += new __OnClickHandler__(OnClick_Toolbar_C2025);
			return C2025;
		}
	}
}
