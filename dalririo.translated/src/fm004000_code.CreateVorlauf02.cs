/*
 * Builds the "Vorlauf02" sub-form of this form module, placing a mix of group boxes, static
 * labels, edit fields, check boxes, icon buttons, radio buttons and one push button.
 * CreateSubForm_Vorlauf02 asks FORM for an empty sub-form, then walks a fixed list of control ids.
 * For each id it asks OnBeforeCreateSubFormControl whether to build that control. If the answer is
 * true, it calls the matching Create_Vorlauf02_* factory, adds the result to the sub-form and
 * reports it to OnAfterCreateSubFormControl. Each factory gets a control from FORM under the name
 * "C" plus its id, then sets its text, position, size and state.
 */
using craftsBase.Modules;

namespace dalririo.translated
{
	public partial class fm004000_code : craftsBase.Modules.CVbsFormModule, Ifm004000_code
	{
		/// <summary>
		/// Returns the sub-form in every case, even when the before-hook turns down every id; the
		/// sub-form then simply holds no controls. Controls are added in the order of the blocks
		/// below, not in numeric order of their ids. Ids in the 1000 range are group boxes and
		/// static labels. Ids in the 2000 range are the input controls: edits, check boxes, icon
		/// buttons, radio buttons and the closing push button.
		/// </summary>
		craftsBase.Interfaces.ICraftsSubForm CreateSubForm_Vorlauf02()
		{
			craftsBase.Interfaces.ICraftsSubForm sf;
			// Every hook call below gets this same sub-form instance along with the id, so a hook
			// can tell which sub-form is being built.
			sf = this.FORM.Create_SubForm("Vorlauf02");
			// A false answer skips only this one control: no factory call, no AddControl and no
			// after-hook for id 1001. Later blocks still run, so each id's decision is independent
			// of the others.
			if (this.OnBeforeCreateSubFormControl(sf, 1001))
			{
				craftsBase.Interfaces.IVbsGroupbox c;
				c = this.Create_Vorlauf02_IVbsGroupbox_1001();
				// The control is added before the after-hook runs, so the hook sees a control that
				// is already part of sf and can adjust or inspect it there.
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1001, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1002))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1002();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1002, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1003))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1003();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1003, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1004))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1004();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1004, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1005))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1005();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1005, c);
			}
			// Id 1016 is built here, between 1005 and 1006. Changing its place in this list
			// changes where it lands in the sub-form's control order.
			if (this.OnBeforeCreateSubFormControl(sf, 1016))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1016();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1016, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1006))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1006();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1006, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1007))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1007();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1007, c);
			}
			// Ids 1008 and 1009 are group boxes, so two containers follow directly after the first
			// run of labels. Their factories are not in this part of the class.
			if (this.OnBeforeCreateSubFormControl(sf, 1008))
			{
				craftsBase.Interfaces.IVbsGroupbox c;
				c = this.Create_Vorlauf02_IVbsGroupbox_1008();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1008, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1009))
			{
				craftsBase.Interfaces.IVbsGroupbox c;
				c = this.Create_Vorlauf02_IVbsGroupbox_1009();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1009, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1010))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1010();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1010, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1011))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1011();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1011, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1012))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1012();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1012, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1013))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1013();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1013, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1014))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1014();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1014, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1015))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1015();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1015, c);
			}
			// Group box 1017 starts a third label run: 1018, 1019, 1022, 1023, 1020 and 1021, in
			// that non-sorted order.
			if (this.OnBeforeCreateSubFormControl(sf, 1017))
			{
				craftsBase.Interfaces.IVbsGroupbox c;
				c = this.Create_Vorlauf02_IVbsGroupbox_1017();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1017, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1018))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1018();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1018, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1019))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1019();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1019, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1022))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1022();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1022, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1023))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1023();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1023, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1020))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1020();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1020, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 1021))
			{
				craftsBase.Interfaces.IVbsStatic c;
				c = this.Create_Vorlauf02_IVbsStatic_1021();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 1021, c);
			}
			// First control in the 2000 range. From here on the blocks create controls that take
			// input rather than fixed labels.
			if (this.OnBeforeCreateSubFormControl(sf, 2001))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2001();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2001, c);
			}
			// Icon button 2002 sits right after edit 2001 in the add order. The factory alone
			// decides its position on screen.
			if (this.OnBeforeCreateSubFormControl(sf, 2002))
			{
				craftsBase.Interfaces.IVbsIconButton c;
				c = this.Create_Vorlauf02_IVbsIconButton_2002();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2002, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2003))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2003();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2003, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2004))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2004();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2004, c);
			}
			// Check boxes 2011 and 2012 come between edits 2004 and 2005. The add order here mixes
			// control types rather than grouping them by id.
			if (this.OnBeforeCreateSubFormControl(sf, 2011))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2011();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2011, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2012))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2012();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2012, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2005))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2005();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2005, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2007))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2007();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2007, c);
			}
			// Edits run 2005, 2007, 2006, 2031, 2008 and then 2024 to 2029. Reordering these
			// blocks changes the add sequence for the sub-form, but not the coordinates each
			// factory sets.
			if (this.OnBeforeCreateSubFormControl(sf, 2006))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2006();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2006, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2031))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2031();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2031, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2008))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2008();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2008, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2024))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2024();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2024, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2025))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2025();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2025, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2026))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2026();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2026, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2027))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2027();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2027, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2028))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2028();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2028, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2029))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2029();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2029, c);
			}
			// A long run of check boxes starts here, out of numeric order (2013, 2014, 2010, 2009,
			// 2015, 2023, 2022, 2030, then 2016 to 2021, 2033, 2032). Each check box passes
			// through the hooks separately.
			if (this.OnBeforeCreateSubFormControl(sf, 2013))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2013();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2013, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2014))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2014();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2014, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2010))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2010();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2010, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2009))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2009();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2009, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2015))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2015();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2015, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2023))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2023();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2023, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2022))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2022();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2022, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2030))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2030();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2030, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2016))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2016();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2016, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2017))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2017();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2017, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2018))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2018();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2018, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2019))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2019();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2019, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2020))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2020();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2020, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2021))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2021();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2021, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2033))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2033();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2033, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2032))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2032();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2032, c);
			}
			// Edit fields and icon buttons alternate in this stretch: 2035/2039, 2036/2040, then
			// edits 2045 and 2046, then 2037/2041 and 2038/2042.
			if (this.OnBeforeCreateSubFormControl(sf, 2035))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2035();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2035, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2039))
			{
				craftsBase.Interfaces.IVbsIconButton c;
				c = this.Create_Vorlauf02_IVbsIconButton_2039();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2039, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2036))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2036();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2036, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2040))
			{
				craftsBase.Interfaces.IVbsIconButton c;
				c = this.Create_Vorlauf02_IVbsIconButton_2040();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2040, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2045))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2045();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2045, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2046))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2046();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2046, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2037))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2037();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2037, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2041))
			{
				craftsBase.Interfaces.IVbsIconButton c;
				c = this.Create_Vorlauf02_IVbsIconButton_2041();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2041, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2038))
			{
				craftsBase.Interfaces.IVbsEdit c;
				c = this.Create_Vorlauf02_IVbsEdit_2038();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2038, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2042))
			{
				craftsBase.Interfaces.IVbsIconButton c;
				c = this.Create_Vorlauf02_IVbsIconButton_2042();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2042, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2034))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2034();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2034, c);
			}
			// Radio buttons 2044 and 2047 are created one after the other. Any link between them
			// is not set up in this method.
			if (this.OnBeforeCreateSubFormControl(sf, 2044))
			{
				craftsBase.Interfaces.IVbsRadioButton c;
				c = this.Create_Vorlauf02_IVbsRadioButton_2044();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2044, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2047))
			{
				craftsBase.Interfaces.IVbsRadioButton c;
				c = this.Create_Vorlauf02_IVbsRadioButton_2047();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2047, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2048))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2048();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2048, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2049))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2049();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2049, c);
			}
			if (this.OnBeforeCreateSubFormControl(sf, 2050))
			{
				craftsBase.Interfaces.IVbsCheckbox c;
				c = this.Create_Vorlauf02_IVbsCheckbox_2050();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2050, c);
			}
			// Push button 2043 is the last control added. Its id is lower than several ids added
			// before it, so the id does not show its position in the sequence.
			if (this.OnBeforeCreateSubFormControl(sf, 2043))
			{
				craftsBase.Interfaces.IVbsPushButton c;
				c = this.Create_Vorlauf02_IVbsPushButton_2043();
				sf.AddControl(c);
				this.OnAfterCreateSubFormControl(sf, 2043, c);
			}
			// The finished sub-form goes back to the caller. This method attaches it nowhere else.
			return sf;
		}
		/// <summary>
		/// Outer frame for the first block of labels. It starts at (2, 2) with width 134 and height
		/// 100, so it covers x from 2 to 136 and y from 2 to 102. The labels 1002 to 1004 (x 8 to
		/// 48, y 16 to 52) fall inside that area.
		/// </summary>
		craftsBase.Interfaces.IVbsGroupbox Create_Vorlauf02_IVbsGroupbox_1001()
		{
			// The control name is "C" followed by the id used in CreateSubForm_Vorlauf02, here
			// "C1001". This keeps the name and the hook id matching.
			craftsBase.Interfaces.IVbsGroupbox holder_ = this.FORM.Create_IVbsGroupbox("C1001");
			holder_.Text = "Kalkulation";
			holder_.x = 2;
			holder_.y = 2;
			holder_.cx = 134;
			holder_.cy = 100;
			// Visible and Enabled are both set to true explicitly rather than left to whatever
			// FORM gives the new control.
			holder_.Visible = true;
			holder_.Enabled = true;
			return holder_;
		}
		/// <summary>
		/// Label at (8, 16), 40 wide and 8 high. It is the first of three labels in the same
		/// column, spaced 14 apart on y: 16, 30 and 44. Each label is 8 high, so 6 units of gap are
		/// left between rows, for example 16 + 8 = 24 up to 30.
		/// </summary>
		craftsBase.Interfaces.IVbsStatic Create_Vorlauf02_IVbsStatic_1002()
		{
			// "C1002" pairs this label with id 1002, which the before- and after-hooks receive for
			// it.
			craftsBase.Interfaces.IVbsStatic holder_ = this.FORM.Create_IVbsStatic("C1002");
			holder_.Text = "Währung";
			holder_.x = 8;
			holder_.y = 16;
			holder_.cx = 40;
			holder_.cy = 8;
			holder_.Visible = true;
			holder_.Enabled = true;
			// InputType is set to Static, marking the control as a display-only label rather than
			// an input field.
			holder_.InputType = 
			craftsBase.Interfaces.craftsInputType.Static;
			return holder_;
		}
		/// <summary>
		/// Second label in the column, 14 below the first: y = 16 + 14 = 30. It keeps x = 8 and the
		/// 40 by 8 size.
		/// </summary>
		craftsBase.Interfaces.IVbsStatic Create_Vorlauf02_IVbsStatic_1003()
		{
			craftsBase.Interfaces.IVbsStatic holder_ = this.FORM.Create_IVbsStatic("C1003");
			holder_.Text = "CU Preis";
			holder_.x = 8;
			holder_.y = 30;
			holder_.cx = 40;
			holder_.cy = 8;
			holder_.Visible = true;
			holder_.Enabled = true;
			// Same Static input type as the other labels, so this control takes no user input.
			holder_.InputType = 
			craftsBase.Interfaces.craftsInputType.Static;
			return holder_;
		}
		/// <summary>
		/// Third label, at y = 30 + 14 = 44. Its bottom edge is at 44 + 8 = 52, well inside group
		/// box 1001, which reaches down to y = 102.
		/// </summary>
		craftsBase.Interfaces.IVbsStatic Create_Vorlauf02_IVbsStatic_1004()
		{
			craftsBase.Interfaces.IVbsStatic holder_ = this.FORM.Create_IVbsStatic("C1004");
			holder_.Text = "Mittellohn";
			holder_.x = 8;
			holder_.y = 44;
			holder_.cx = 40;
			holder_.cy = 8;
			holder_.Visible = true;
			holder_.Enabled = true;
			// Static input type again, matching labels 1002 and 1003.
			holder_.InputType = 
			craftsBase.Interfaces.craftsInputType.Static;
			return holder_;
		}
	}
}
