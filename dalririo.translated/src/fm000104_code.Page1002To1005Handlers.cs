/*
 * Handles the controls of three settings pages, Page1002, Page1004 and Page1005, by pairing each
 * control's Source method, which supplies the value to display, with an OnValidate or OnClick
 * method that writes the user's change back. Most options sit in numbered slots reached through
 * BSH.GetFs99Opt and SetFs99Opt calls, typed as double, long or string. Page1004 also reads and
 * writes profile entries, GetUZProperty values, delete-confirmation choices, a phone prefix and a
 * PDF folder. Each numeric validator stores a value only inside a fixed range and otherwise leaves
 * the slot as it was. OnClick_Page1002_C2043 writes a complete set of defaults once the user
 * confirms.
 */
using System;
using craftsBase.Modules;

namespace dalririo.translated
{
    public partial class fm000104_code : CVbsFormModule, Ifm000104_code
    {
		/// <summary>
		/// Takes the edit text of control 2006 as a double and stores it in slot 7007 only when it
		/// passes the range check below.
		/// </summary>
		public void OnValidate_Page1002_C2006()
		{  //----------------------Maximal_cross_section_of_the_string

			int lID = 0;
			 double dVal = 0;



			lID = 2006;
			// The control gives back text, and CastDouble turns it into a number before the range
			// test.
			dVal = SYSTEM.CastDouble(FORM.SubForm.GetControlData(lID)) ;

			// Zero is allowed and 1000 is not. For example, 12.347 passes and is stored as 12.35
			// by the two-place rounding on the next line.
			if((dVal >= 0) && (dVal < 1000))
			{
				
				BSH.SetFs99OptDouble(7007, SYSTEM.Round(dVal,2));
				// The flag is raised only when a value is stored, so input that fails the range
				// check leaves bRestart as it was.
				bRestart=true;
				
			}

		}
		/// <summary>
		/// Shows slot 7009 as a number with two decimals. LTrim removes any leading blanks that the
		/// formatted text carries.
		/// </summary>
		public  object Source_Page1002_C2007()
		{   // ---------Thickness_of_the_isolation_on_packages_66
			return  LTrim (SYSTEM.FormatDouble(BSH.GetFs99OptDouble(7009),6,2));
		}

		public void OnValidate_Page1002_C2007()
		{ 
			int lID = 0;
			 double dVal = 0;
						
			lID = 2007;
			dVal = SYSTEM.CastDouble(FORM.SubForm.GetControlData(lID));

			// Same rule as control 2006: the value must be at least 0 and below 1000. The default
			// of 133.33 written by C2043 meets it.
			if((dVal >= 0) && (dVal < 1000))
			{				
				BSH.SetFs99OptDouble(7009,SYSTEM.Round(dVal,2));
				bRestart=true;
				
			}
			
		}

	

		public  object Source_Page1002_C2008()
		{   // -------------------Cross_section_of_the_flat_ground_conductor
			return  LTrim (SYSTEM.FormatDouble(BSH.GetFs99OptDouble(7010),6,2));
		}

		/// <summary>
		/// Edits slot 7010 with the same range, rounding and restart flag as the other double
		/// fields on this page.
		/// </summary>
		public void OnValidate_Page1002_C2008()
		{   // -------------------Cross_section_of_the_flat_ground_conductor
			int lID = 0;
			 double dVal = 0;
		

			lID = 2008;
			dVal = SYSTEM.CastDouble(FORM.SubForm.GetControlData(lID)) ;

			if((dVal >= 0) && (dVal < 1000))
			{
			
				
				BSH.SetFs99OptDouble(7010,SYSTEM.Round(dVal,2));
				bRestart=true;
				
			}

		}


		public  object Source_Page1002_C2032()
		{   // -------------Thickness_of_the_isolation_on_the cable 66
			return  LTrim (SYSTEM.FormatDouble(BSH.GetFs99OptDouble(7011),6,2));
		}

		/// <summary>
		/// Edits slot 7011, following the same pattern as controls 2006 to 2008.
		/// </summary>
		public void OnValidate_Page1002_C2032()
		{   // -------------Thickness_of_the_isolation_on_the cable 66
			int lID = 0;
			 double dVal = 0;



			lID = 2032;
			dVal = SYSTEM.CastDouble(FORM.SubForm.GetControlData(lID)) ;

			if((dVal >= 0) && (dVal < 1000))
			{
				
				BSH.SetFs99OptDouble(7011 ,SYSTEM.Round(dVal,2));
		
				bRestart=true;
				
			}

		}
		public  object Source_Page1002_C2029()
		{   // -----------------------Long_distance_in_Al_cable
			// Long slots are formatted through FormatLong with a width argument of 3 and then
			// left-trimmed, the same way the double fields are shown.
			return  LTrim (SYSTEM.FormatLong(BSH.GetFs99OptLong(7032),3));
		}

		public void OnValidate_Page1002_C2029()
		{   // -----------------------Long_distance_in_Al_cable
			int lID = 0;
			 int lVal = 0;

			lID = 2029;
			lVal = SYSTEM.CastLong(FORM.SubForm.GetControlData(lID));

			// The lower bound is inclusive and the upper bound is not, so 20 and 249 are stored
			// and 250 is ignored. Long slots do not set bRestart.
			if((lVal >= 20) && (lVal < 250))
			{
				
				BSH.SetFs99OptLong(7032,lVal);
			}
		}

		public  object Source_Page1002_C2030()
		{   
			return  LTrim (SYSTEM.FormatLong(BSH.GetFs99OptLong(7033),3));
		}

		public void OnValidate_Page1002_C2030()
		{   
			int lID=0;
			 int lVal = 0;


			lID = 2030;
			lVal = SYSTEM.CastLong(FORM.SubForm.GetControlData(lID)) ;

			// Slot 7033 uses the same 20 to 249 window. Its default of 85 from C2043 falls inside
			// it.
			if((lVal >= 20) && (lVal < 250))
			{
				
				BSH.SetFs99OptLong(7033,lVal);
			}
		}

		public  object Source_Page1002_C2028()
		{   
			return  LTrim (SYSTEM.FormatLong(BSH.GetFs99OptLong(7031),3));
		}

		public void OnValidate_Page1002_C2028()
		{   
			int lID=0;
			 int lVal = 0;



			lID = 2028;
			lVal = SYSTEM.CastLong(FORM.SubForm.GetControlData(lID));

			// Same window for slot 7031, whose default is 120.
			if((lVal >= 20) && (lVal < 250))
			{
				
				BSH.SetFs99OptLong(7031,lVal);
			}
		}

		public  object Source_Page1002_C2031()
		{   
			// This one is formatted with a width argument of 2 rather than 3, unlike the other
			// long fields.
			return  LTrim (SYSTEM.FormatLong(BSH.GetFs99OptLong(7034),2));
		}

		public void OnValidate_Page1002_C2031()
		{   
			int lID=0;
			 int lVal = 0;
	
			lID = 2031;
			lVal = SYSTEM.CastLong(FORM.SubForm.GetControlData(lID));

			// Unlike the 20 to 249 fields, the upper bound here is inclusive: 55 is accepted and
			// 56 is not. The default is 45.
			if((lVal >= 20) && (lVal <= 55))
			{
				
				BSH.SetFs99OptLong(7034,lVal);
			}
		}

		public  object Source_Page1002_C2036()
		{   // -------Medium_package_type__saCONSTANT_40
			// Returns the raw long without formatting, so the control gets the number itself
			// rather than text.
			return  BSH.GetFs99OptLong(7038);
		}

		public void OnValidate_Page1002_C2036()
		{   // -------Medium_package_type__saCONSTANT_40
			int lID = 0;
			 int lVal = 0;


			lID = 2036;
			lVal = SYSTEM.CastLong(FORM.SubForm.GetControlData(lID)) ;

			// Accepts only the four values 0, 1, 2 and 3. Anything else leaves slot 7038
			// unchanged.
			if((lVal >= 0) && (lVal <= 3))
			{
				
				BSH.SetFs99OptLong(7038,lVal);
			}
		}

		public  object Source_Page1002_C2044()
		{   // ------Long_text_of_the_offer_position
			// The expression evaluates to 5038, the same slot that OnValidate_Page1002_C2044
			// writes.
			return  BSH.GetFs99OptString(5+5034-1);
		}

		public void OnValidate_Page1002_C2044()
		{   // ------Long_text_of_the_offer_position
			int lID = 0;
			 string sVal = "";



			lID = 2044;
			// Free text has no range or length check. Whatever the control holds is converted with
			// CStr and stored.
			sVal= FORM.SubForm.GetControlData(lID);

			BSH.SetFs99OptString(5038,CVbsBase.CStr(sVal));
		}


		public  object Source_Page1002_C2045()
		{   // ------Earthing_costs (AEP)
			// Formatted with a width argument of 5 and two decimals.
			return  LTrim (SYSTEM.FormatDouble(BSH.GetFs99OptDouble(5039),5,2));
		}

		public void OnValidate_Page1002_C2045()
		{   // ------Earthing_costs (AEP)
			int lID = 0;
			 double dVal = 0;


			lID = 2045;
			dVal = SYSTEM.CastDouble(FORM.SubForm.GetControlData(lID)) ;

			// Both bounds are inclusive, so 0 and 2 are accepted. Unlike controls 2006 to 2032,
			// the value is stored unrounded and bRestart is not set.
			if((dVal >= 0) && (dVal <= 2))
			{
				
				BSH.SetFs99OptDouble(5039,dVal);
			}
		}

		public  object Source_Page1002_C2057()
		{   // ---Flat_ground_conductor_Al_(AEP)
			return  LTrim (SYSTEM.FormatLong(BSH.GetFs99OptLong(5286),3));
		}

		public void OnValidate_Page1002_C2057()
		{   // ---Flat_ground_conductor_Al_(AEP)
			int lID = 0;
			 int lVal = 0;
		

			lID = 2057;
			lVal = SYSTEM.CastLong(FORM.SubForm.GetControlData(lID));

			// Uses the same 20 to 249 window as slot 7032. The default is 120.
			if((lVal >= 20) && (lVal < 250))
			{
				
				BSH.SetFs99OptLong(5286,lVal);
			}
		}




		



		public  object Source_Page1002_C2033()
		{   // -------------_________Additional_or_item_discount
			// The checkbox receives the stored long directly. Its OnClick below treats 0 as off
			// and any other value as on.
			return  BSH.GetFs99OptLong(5001);
		}

		public void OnClick_Page1002_C2033()
		{   // -------------_________Additional_or_item_discount
			// Toggle rule used throughout this page: 0 becomes 1, and any non-zero value becomes
			// 0. A stored 5, for example, is cleared to 0 on the next click.
			if (BSH.GetFs99OptLong(5001) == 0)
				{
				BSH.SetFs99OptLong(5001,1);
				} else {
				BSH.SetFs99OptLong(5001,0);
			}
		}

		public  object Source_Page1002_C2012()
		{   // -----Pagenummer_am_Seitenende
			return  BSH.GetFs99OptLong(5002);
		}

		public void OnClick_Page1002_C2012()
		{   // -----Pagenummer_am_Seitenende
			if (BSH.GetFs99OptLong(5002) == 0)
				{
				BSH.SetFs99OptLong(5002,1);
				} else {
				BSH.SetFs99OptLong(5002,0);
			}
		}

		public  object Source_Page1002_C2013()
		{   // --------------Freitext_in_Kopfzeile
			return  BSH.GetFs99OptLong(5003);
		}

		public void OnClick_Page1002_C2013()
		{   //  --------------Freitext_in_Kopfzeile
			if (BSH.GetFs99OptLong(5003) == 0)
				{
				BSH.SetFs99OptLong(5003,1);
				} else {
				BSH.SetFs99OptLong(5003,0);
			}
		}

		public  object Source_Page1002_C2014()
		{   // ------------extra_Kalk_vor_Menge
			return  BSH.GetFs99OptLong(5004);
		}

		public void OnClick_Page1002_C2014()
		{   // ------------extra_Kalk_vor_Menge
			if (BSH.GetFs99OptLong(5004) == 0)
				{
				BSH.SetFs99OptLong(5004,1);
				} else {
				BSH.SetFs99OptLong(5004,0);
			}
		}

		public  object Source_Page1002_C2015()
		{   // ------------extra_Kalk_vor_Menge
			return  BSH.GetFs99OptLong(5005);
		}

		public void OnClick_Page1002_C2015()
		{   // ------------extra_Kalk_vor_Menge
			if (BSH.GetFs99OptLong(5005) == 0)
				{
				BSH.SetFs99OptLong(5005,1);
				} else {
				BSH.SetFs99OptLong(5005,0);
			}
		}

		public  object Source_Page1002_C2016()
		{   // -----------WichtigeNote_und_visuel
			return  BSH.GetFs99OptLong(5006);
		}

		public void OnClick_Page1002_C2016()
		{   // -----------WichtigeNote_und_visuel
			if (BSH.GetFs99OptLong(5006) == 0)
				{
				BSH.SetFs99OptLong(5006,1);
				} else {
				BSH.SetFs99OptLong(5006,0);
			}
		}

		public  object Source_Page1002_C2017()
		{   // -----------WichtigeNote_und_visuel
			return  BSH.GetFs99OptLong(5007);
		}

		public void OnClick_Page1002_C2017()
		{   // -----------WichtigeNote_und_visuel
			if (BSH.GetFs99OptLong(5007) == 0)
				{
				BSH.SetFs99OptLong(5007,1);
				} else {
				BSH.SetFs99OptLong(5007,0);
			}
		}

		public  object Source_Page1002_C2046()
		{   // -------Project_duration_Mehrzeiler
			// From here on, several Source methods hand back a bool made by comparing with 0
			// instead of the raw long. The click still writes 0 or 1.
			return  BSH.GetFs99OptLong(5042) != 0;
		}

		public void OnClick_Page1002_C2046()
		{   // -------Project_duration_Mehrzeiler
			if (BSH.GetFs99OptLong(5042) == 0)
				{
				BSH.SetFs99OptLong(5042,1);
				} else {
				BSH.SetFs99OptLong(5042,0);
			}
		}

		public  object Source_Page1002_C2047()
		{   // ---------Buildingtyp_Mehrzeiler
			return  BSH.GetFs99OptLong(5043) != 0;
		}

		public void OnClick_Page1002_C2047()
		{   // ---------Buildingtyp_Mehrzeiler
			if (BSH.GetFs99OptLong(5043) == 0)
				{
				BSH.SetFs99OptLong(5043,1);
				} else {
				BSH.SetFs99OptLong(5043,0);
			}
		}

		public  object Source_Page1002_C2048()
		{   //  --------Option_Zeilentyp
			return  BSH.GetFs99OptLong(5044) != 0;
		}

		public void OnClick_Page1002_C2048()
		{   //  --------Option_Zeilentyp
			if (BSH.GetFs99OptLong(5044) == 0)
				{
				BSH.SetFs99OptLong(5044,1);
				} else {
				BSH.SetFs99OptLong(5044,0);
			}
		}

		public  object Source_Page1002_C2049()
		{   //  --------Freitext_im_Zeilenkopf
			return  BSH.GetFs99OptLong(5047) != 0;
		}

		public void OnClick_Page1002_C2049()
		{   //  --------Freitext_im_Zeilenkopf
			// The flip for this slot is delegated to ChangeFs99Bool. Many of the checkbox handlers
			// below do the same instead of repeating the inline if/else.
			ChangeFs99Bool(5047);
		}

		public  object Source_Page1002_C2050()
		{   // ---------vordefiniert_OB_MwSt_auf_Stk_und_Rab 
			return  BSH.GetFs99OptLong(5048) != 0;
		}

		public void OnClick_Page1002_C2050()
		{   //  --------vordefiniert_OB_MwSt_auf_Stk_und_Rabatt
			ChangeFs99Bool(5048);
		}

		public  object Source_Page1002_C2051()
		{   // --Menge_unterdruecken
			return  BSH.GetFs99OptLong(5059)  != 0;
		}

		public void OnClick_Page1002_C2051()
		{   // --Menge_unterdruecken
			ChangeFs99Bool(5059);
		}

		public  object Source_Page1002_C2053()
		{   // --- no_total_formatting_Mehrzeiler
			return  BSH.GetFs99OptLong(5067);
		}

		public void OnClick_Page1002_C2053()
		{   // --- no_total_formatting_Mehrzeiler
			ChangeFs99Bool(5067);
		}

		public  object Source_Page1002_C2052()
		{   // -----------492_Account
			// The comparison is reversed here: the control shows true when slot 5065 holds 0.
			return  BSH.GetFs99OptLong(5065) == 0 ;
		}

		public void OnClick_Page1002_C2052()
		{   // -----------492_Account
			ChangeFs99Bool(5065);
		}

		public  object Source_Page1002_C2054()
		{   // -------------Angebotszeile_mit_FeatureLoss 
			return  BSH.GetFs99OptLong(5264);
		}

		public void OnClick_Page1002_C2054()
		{   // -------------Angebotszeile_mit_FeatureLoss 
			ChangeFs99Bool(5264);
		}

		public  object Source_Page1002_C2055()
		{   // ---------------Real_trade_calculation
			return  BSH.GetFs99OptLong(5265);
		}

		public void OnClick_Page1002_C2055()
		{   // -----------------Real_trade_calculation
			ChangeFs99Bool(5265);
		}

		public  object Source_Page1002_C2056()
		{   // -----userdefined_quantitytable
			return  BSH.GetFs99OptLong(5283);
		}

		public void OnClick_Page1002_C2056()
		{   // -----userdefined_quantitytable
			ChangeFs99Bool(5283);
		}

		public  object Source_Page1002_C2058()
		{   // -------simple_project_sheet
			// Reads through GetFS_Bool instead of comparing GetFs99OptLong itself. The click still
			// goes through ChangeFs99Bool.
			return GetFS_Bool(5302);
		}

		public void OnClick_Page1002_C2058()
		{   // -------simple_project_sheet
            ChangeFs99Bool(5302);
		}

		public  object Source_Page1002_C2059()
		{   // -------show_carpentry       
			return GetFS_Bool(5304);
		}

		public void OnClick_Page1002_C2059()
		{   // -------show_carpentry        
            ChangeFs99Bool(5304);
		}

		public  object Source_Page1002_C2060()
		{   // -----suppress_empty_criteria
			// The result is negated, so the control shows true while GetFS_Bool(5305) is false.
			return !GetFS_Bool(5305);
		}

		public void OnClick_Page1002_C2060()
		{   // -----suppress_empty_criteria
            ChangeFs99Bool(5305);
		}

		public  object Source_Page1002_C2062()
		{   // -----show_criterion_only_at_first
			return GetFS_Bool(5329);
		}

		public void OnClick_Page1002_C2062()
		{   // -----show_criterion_only_at_first
            ChangeFs99Bool(5329);
		}

		public  object Source_Page1002_C2064()
		{   // -----------criterion_lines_below
			return GetFS_Bool(5343);
		}

		public void OnClick_Page1002_C2064()
		{   // -----------criterion_lines_below
            ChangeFs99Bool(5343);
		}

		public  object Source_Page1002_C2065()
		{   // 1 line content heading
			return GetFS_Bool(5344);
		}

		public void OnClick_Page1002_C2065()
		{   // 1 line content heading
            ChangeFs99Bool(5344);
		}

		public  object Source_Page1002_C2066()
		{   // 1 line footer
			return GetFS_Bool(5345);
		}

		public void OnClick_Page1002_C2066()
		{   // 1 line footer
            ChangeFs99Bool(5345);
		}




		public  object Source_Page1002_C2009()
		{   // ---------Standard text weight?
			return BSH.GetFs99OptLong(7001);
		}

		public void OnClick_Page1002_C2009()
		{   // ---------Standard text weight?
            ChangeFs99Bool(7001);
		}

		public  object Source_Page1002_C2010()
		{   // -------Fax on a position page?
			return BSH.GetFs99OptLong(7035);
		}

		public void OnClick_Page1002_C2010()
		{   // -------Fax on a position page?
			if (BSH.GetFs99OptLong(7035) == 0)
				{
				BSH.SetFs99OptLong(7035,1);
				} else {
				BSH.SetFs99OptLong(7035,0);
			}
		}

		public  object Source_Page1002_C2034()
		{   // Two-Color-Version
			// Shows true only for values above 1, so stored 0 and 1 both read as false.
			return BSH.GetFs99OptLong(7036)  >1 ;
		}

		public void OnClick_Page1002_C2034()
		{   // Two-Color-Version
			// Switches between 1 and 2 rather than 0 and 1: a value above 1 becomes 1, and 0 or 1
			// becomes 2. A stored 0 therefore turns into 2 on the first click.
			if (BSH.GetFs99OptLong(7036)  > 1)
				{
				BSH.SetFs99OptLong(7036,1);
				} else {
				BSH.SetFs99OptLong(7036,2);
			}
		}

		public  object Source_Page1002_C2035()
		{   // Formular with Client Advisor?
			// Shows true when slot 7037 is 0, so a click that writes 1 makes the control read
			// false.
			return BSH.GetFs99OptLong(7037) == 0;
		}

		public void OnClick_Page1002_C2035()
		{   // Formular with Client Advisor?
			if (BSH.GetFs99OptLong(7037) == 0)
				{
				BSH.SetFs99OptLong(7037,1);
				} else {
				BSH.SetFs99OptLong(7037,0);
			}
		}

		public  object Source_Page1002_C2040()
		{   // --------Project_title_on_extra_sheet?
			return BSH.GetFs99OptLong(7050) != 0;
		}

		public void OnClick_Page1002_C2040()
		{   // --------Project_title_on_extra_sheet?
			if (BSH.GetFs99OptLong(7050) == 0)
				{
				BSH.SetFs99OptLong(7050,1);
				} else {
				BSH.SetFs99OptLong(7050,0);
			}
		}

		public  object Source_Page1002_C2039()
		{   // ---Project_title_on_extra_sheet?
			return BSH.GetFs99OptLong(7221) != 0;
		}

		public void OnClick_Page1002_C2039()
		{   // ---Project_title_on_extra_sheet?
			if (BSH.GetFs99OptLong(7221) == 0)
				{
				BSH.SetFs99OptLong(7221,1);
				} else {
				BSH.SetFs99OptLong(7221,0);
			}
		}

		public  object Source_Page1002_C2063()
		{   // Subtract F3% from Wholesale margin
			return GetFS_Bool(5330);
		}

		public void OnClick_Page1002_C2063()
		{   // Subtract F3% from Wholesale margin
            ChangeFs99Bool(5330);
		}

		public  object Source_Page1002_C2041()
		{   // Logo on Page1?
			return BSH.GetFs99OptLong(7062) != 0;
		}

		public void OnClick_Page1002_C2041()
		{   // Logo on Page1?
			if (BSH.GetFs99OptLong(7062) == 0)
				{
				BSH.SetFs99OptLong(7062,1);
				} else {
				BSH.SetFs99OptLong(7062,0);
			}
		}

		public  object Source_Page1002_C2042()
		{   // Ignore tax calculation?
			return BSH.GetFs99OptLong(7063) != 0;
		}

		public void OnClick_Page1002_C2042()
		{   // Ignore tax calculation?
			if (BSH.GetFs99OptLong(7063) == 0)
				{
				BSH.SetFs99OptLong(7063,1);
				} else {
				BSH.SetFs99OptLong(7063,0);
			}
		}



		public  object Source_Page1002_C2037()
		{   // Printed grouping formatsin uppercase letters?
			return BSH.GetFs99OptLong(7114) != 0;
		}

		public void OnClick_Page1002_C2037()
		{   // Printed grouping formatsin uppercase letters?
			if (BSH.GetFs99OptLong(7114) == 0)
				{
				BSH.SetFs99OptLong(7114,1);
				} else {
				BSH.SetFs99OptLong(7114,0);
			}
		}

		public  object Source_Page1002_C2038()
		{   // Group line with color?
			return BSH.GetFs99OptLong(7115) != 0;
		}

		public void OnClick_Page1002_C2038()
		{   //  Group line with color?
			if (BSH.GetFs99OptLong(7115) == 0)
				{
				BSH.SetFs99OptLong(7115,1);
				} else {
				BSH.SetFs99OptLong(7115,0);
			}
		}

		public  object Source_Page1002_C2018()
		{   // Unit of offer on total page?
			// The four total-page controls 2018, 2021, 2019 and 2020 all show true while their
			// slot is 0.
			return BSH.GetFs99OptLong(7116) == 0;
		}

		public void OnClick_Page1002_C2018()
		{   // Unit of offer on total page?
			if (BSH.GetFs99OptLong(7116) == 0)
				{
				BSH.SetFs99OptLong(7116,1);
				} else {
				BSH.SetFs99OptLong(7116,0);
			}
		}

		public  object Source_Page1002_C2021()
		{   // Unit of offer on total page?
			return BSH.GetFs99OptLong(7119) == 0;
		}

		public void OnClick_Page1002_C2021()
		{   // Unit of offer on total page?
			if (BSH.GetFs99OptLong(7119) == 0)
				{
				BSH.SetFs99OptLong(7119,1);
				} else {
				BSH.SetFs99OptLong(7119,0);
			}
		}

		public  object Source_Page1002_C2019()
		{   // wholelsale margin on total page?
			return BSH.GetFs99OptLong(7117) == 0;
		}

		public void OnClick_Page1002_C2019()
		{   //  wholelsale margin on total page?
			if (BSH.GetFs99OptLong(7117) == 0)
				{
				BSH.SetFs99OptLong(7117,1);
				} else {
				BSH.SetFs99OptLong(7117,0);
			}
		}

		public  object Source_Page1002_C2020()
		{   //  profit on total page?
			return BSH.GetFs99OptLong(7118) == 0;
		}

		public void OnClick_Page1002_C2020()
		{   //  profit on total page?
			if (BSH.GetFs99OptLong(7118) == 0)
				{
				BSH.SetFs99OptLong(7118,1);
				} else {
				BSH.SetFs99OptLong(7118,0);
			}
		}

		


		public  object Source_Page1002_C2061()
		{   // ------no duplicates_in_total_page
			return GetFS_Bool(5310);
		}

		public void OnClick_Page1002_C2061()
		{   // ------no duplicates_in_total_page
            ChangeFs99Bool(5310);
		}


		public  object Source_Page1002_C2043()
		{   // -------created_automatically
			// Returns an empty string because the control only acts on a click and shows no stored
			// value.
			return "";  // autocreation
		}

		public void OnClick_Page1002_C2043()
		{   //  -------created_automatically
			// Nothing is written unless AskDefaultWerte returns true. Only the slots listed below
			// are reset, so options such as slot 5305 behind C2060 keep their current value.
			if (AskDefaultWerte())
			{

				// Setting 7117 and 7118 to 0 makes controls 2019 and 2020 show true, because their
				// Source methods test for 0.
				BSH.SetFs99OptLong(7117,0);
				BSH.SetFs99OptLong(7115,1);
				BSH.SetFs99OptLong(7118,0);
				BSH.SetFs99OptLong(7114,1);

				// Slot 7037 set to 0 shows C2035 as true, and 7036 set to 2 shows C2034 as true
				// through its greater-than-1 test.
				BSH.SetFs99OptLong(7037,0);

				BSH.SetFs99OptLong(7036,2);

				BSH.SetFs99OptLong(5001,1);

				BSH.SetFs99OptLong(5002, 0);
				BSH.SetFs99OptLong(5003, 1);

				// Slots 7116 and 7119 set to 0 make controls 2018 and 2021 show true.
				BSH.SetFs99OptLong(7116, 0);
				BSH.SetFs99OptLong(7119, 0);

				BSH.SetFs99OptLong(5004,1);
				BSH.SetFs99OptLong(5005,0);
				BSH.SetFs99OptLong(5006,1);

				BSH.SetFs99OptLong(5007,1);

				BSH.SetFs99OptLong(7001,1);
				BSH.SetFs99OptLong(7035,1);
				BSH.SetFs99OptLong(7221,0);
				BSH.SetFs99OptLong(7050,1);
				BSH.SetFs99OptLong(7062, 1);
				BSH.SetFs99OptLong(7063,1);

				BSH.SetFs99OptLong(5042,0);
				BSH.SetFs99OptLong(5043,1);


				BSH.SetFs99OptLong(5044,0);
				BSH.SetFs99OptLong(5047,1);
				BSH.SetFs99OptLong(5048,0);
				BSH.SetFs99OptLong(5059,1);
				BSH.SetFs99OptLong(5065,0);
				BSH.SetFs99OptLong(5067,1);
				BSH.SetFs99OptLong(5283,0);
				BSH.SetFs99OptLong(5302,0);
				BSH.SetFs99OptLong(5344,0);
				BSH.SetFs99OptLong(5008,7);

				BSH.SetFs99OptDouble(5009,2.0d);
				BSH.SetFs99OptDouble(5010,14.0d);

				BSH.SetFs99OptString(5011, "01.001.01.01");

				// Each default fits its validator's range: 8.5, 133.33, 15.0 and 7.5 are below
				// 1000; 55, 85 and 120 are within 20 to 249; 45 is within 20 to 55; 0 is within 0
				// to 3; 0.40 is within 0 to 2.
				BSH.SetFs99OptDouble(7006,0.35d);
				BSH.SetFs99OptDouble(7007,8.5d);
				BSH.SetFs99OptDouble(7009,133.33d);
				BSH.SetFs99OptDouble(7010,15.0d);
				BSH.SetFs99OptDouble(7011,7.5d);
				BSH.SetFs99OptLong(7032,55);
				BSH.SetFs99OptLong(7033,85);
				BSH.SetFs99OptLong(7031,120);
				BSH.SetFs99OptLong(7034,45);
				BSH.SetFs99OptLong(7038,0);
				BSH.SetFs99OptDouble(5039,0.40d);
				BSH.SetFs99OptLong(5286,120);

				// Called once, after every slot has been written, and skipped entirely when the
				// user declines.
				UpdateSubform();
			}

		}
		

		/// <summary>
		/// The subform has to be set before UpdateSubform runs. Page1005 uses the same size
		/// arguments.
		/// </summary>
		public void OnSelect_Page1004()
		{
			// der Systemdialog
			FORM.SetSubForm("Page1004",382,292);
            UpdateSubform();
        }

		public  object Source_Page1004_C2003()
		{   // User-defined Unit
				return GetUZ();
		}


		/// <summary>
		/// Applies the entered value through BSH.Main.SetUnserZeichen, then refreshes fields 2006
		/// to 2009, whose Source methods read through GetUZProperty.
		/// </summary>
		public void OnValidate_Page1004_C2003()
    	{   // grste_edfe
    		int lID = 0;
    		 string sVal = "";

			lID=2003;
    		sVal = FORM.SubForm.GetControlData(lID);
			// This happens before the UpdateItem calls, so the refreshed fields pick up the value
			// that was just set.
			BSH.Main.SetUnserZeichen(sVal);
			FORM.SubForm.UpdateItem(2006);
			FORM.SubForm.UpdateItem(2007);
			FORM.SubForm.UpdateItem(2008);
			FORM.SubForm.UpdateItem(2009);
    	}

		public  object Source_Page1004_C2006()
    	{   // Name 4th 
    		return GetUZProperty("SYSNAME4");
    	}

		/// <summary>
		/// Controls 2006 to 2009 each store their text unchecked under a fixed key through
		/// SetUZProperty, here "SYSNAME4".
		/// </summary>
		public void OnValidate_Page1004_C2006()
    	{   // Name 4th 
    		int lID = 0;
    		 string sVal = "";

			lID = 2006;
    		sVal = FORM.SubForm.GetControlData(lID);
			SetUZProperty("SYSNAME4",sVal);
		}

		public  object Source_Page1004_C2007()
    	{   // Telephone 4th
    		return GetUZProperty("SYSFON4");
    	}

		public void OnValidate_Page1004_C2007()
    	{   // Telephone 4th
    		int lID = 0;
    		 string sVal = "";

			lID = 2007;
    		sVal = FORM.SubForm.GetControlData(lID);
			SetUZProperty("SYSFON4",sVal);
		}

		public  object Source_Page1004_C2008()
    	{   // tel4_e2
    		return GetUZProperty("SYSFAX4");
    	}

		public void OnValidate_Page1004_C2008()
    	{   // tel4_e2
    		int lID = 0;
    		 string sVal = "";

			lID = 2008;
    		sVal = FORM.SubForm.GetControlData(lID);
			SetUZProperty("SYSFAX4",sVal);
		}

		public  object Source_Page1004_C2009()
    	{   // name4_e2
    		return GetUZProperty("SYSMAIL4");
    	}

		public void OnValidate_Page1004_C2009()
    	{   // name4_e2
    		int lID = 0;
    		 string sVal = "";

			lID = 2009;
    		sVal = FORM.SubForm.GetControlData(lID);
			SetUZProperty("SYSMAIL4",sVal);
		}

		/// <summary>
		/// The four controls 2014 to 2017 share GetAskDelete(false) as their source, and each click
		/// passes its own index from 0 to 3. Controls 2018 to 2021 do the same with true.
		/// </summary>
		public  object Source_Page1004_C2014()
		{   // Delete-Settings 1  
			return GetAskDelete(false);
		}

		public void OnClick_Page1004_C2014()
		{   // Delete-Settings 1

            SetAskDelete(false, 0);
		}

		public  object Source_Page1004_C2015()
		{   // deletesettingsnlik5_e3
			return GetAskDelete(false);
		}

		public void OnClick_Page1004_C2015()
		{   // deletesettingsnlik5_e3
			SetAskDelete(false, 1);
		}

		public  object Source_Page1004_C2016()
		{   // deletesettingsnlik5_e4
			return GetAskDelete(false);
		}

		public void OnClick_Page1004_C2016()
		{   // deletesettingsnlik5_e4
			SetAskDelete(false, 2);
		}

		public  object Source_Page1004_C2017()
		{   // deletesettingsnlik5_e5
			return GetAskDelete(false);
		}

		public void OnClick_Page1004_C2017()
		{   // deletesettingsnlik5_e5
			SetAskDelete(false, 3);
		}

		public  object Source_Page1004_C2018()
		{   // deletesettingsnlik6_e3
			return GetAskDelete(true);
		}

		public void OnClick_Page1004_C2018()
		{   // deletesettingsnlik6_e3
			SetAskDelete(true, 0);
		}

		public  object Source_Page1004_C2019()
		{   // deletesettingsnlik6_e4
			return GetAskDelete(true);
		}

		public void OnClick_Page1004_C2019()
		{   // deletesettingsnlik6_e4
			SetAskDelete(true, 1);
		}

		public  object Source_Page1004_C2020()
		{   // deletesettingsnlik6_e5
			return GetAskDelete(true);
		}

		public void OnClick_Page1004_C2020()
		{   // deletesettingsnlik6_e5
			SetAskDelete(true, 2);
		}

		public  object Source_Page1004_C2021()
		{   // deletesettingsnlik6_e6
			return GetAskDelete(true);
		}

		public void OnClick_Page1004_C2021()
		{   // deletesettingsnlik6_e6
			SetAskDelete(true, 3);
		}

		public  object Source_Page1004_C2001()
		{   // automatically_to_Acrobat pdf_Reader
			// Reads a WIN.INI flag. The click handler flips it by writing "0" or "1" back to the
			// same section and key.
			return GetProfileBool("WIN.INI", "HwpColor", "AutoTfc");
		}

		public bool Enable_Page1004_C2001()
		{
			// Enabled only when ClientType is exactly "Win32". The PDF folder controls compare
			// just the first five characters instead.
			return BSH.Main.ClientType == "Win32";
		}

		public void OnClick_Page1004_C2001()
		{   // automatically_to_Acrobat pdf_Reader

			if (SYSTEM.GetProfileBool("WIN.INI", "HwpColor", "AutoTfc"))
				{
						SYSTEM.WriteProfile("WIN.INI", "HwpColor", "AutoTfc", "0");
				} else {
						SYSTEM.WriteProfile("WIN.INI", "HwpColor", "AutoTfc", "1");
			}
			// Set after every click, whichever direction the flag was flipped.
			bRestart = true;
		}

		public  object Source_Page1004_C2002()
		{   //  performancreduced_Autoredraw_for_some_bitmaps
			return GetProfileBool("WIN.INI", "HwpColor", "Staude");
		}

		public bool Enable_Page1004_C2002()
		{
			return BSH.Main.ClientType == "Win32";
		}

		public void OnClick_Page1004_C2002()
		{   // performanceoptimized_Autoredraw_for_some_bitmaps
		}

		public  object Source_Page1004_C2013()
		{   // Ctrl_Home1_and__Ctrl_End1
			// The next Source methods read private profile flags through GetPrivateBool and are
			// enabled only for the "Win32" client type.
			return GetPrivateBool("saGrid02", "Settings", "Ctrl_Home_End");
		}

		public bool Enable_Page1004_C2013()
		{
			return BSH.Main.ClientType == "Win32";
		}

		public void OnClick_Page1004_C2013()
		{   // Ctrl_Home1_and___Ctrl_End1
		}

		public  object Source_Page1004_C2011()
		{   // vertical____ScrollBar1
			return GetPrivateBool("saGrid02", "Settings", "SCROLLBAR_04_2008_V");
		}

		public bool Enable_Page1004_C2011()
		{
			return BSH.Main.ClientType == "Win32";
		}

		public void OnClick_Page1004_C2011()
		{   // vertical__ScrollBar1
		}

		public  object Source_Page1004_C2012()
		{   // horizontal_ScrollBar1
			return GetPrivateBool("saGrid02", "Settings", "SCROLLBAR_04_2008_H");
		}

		public bool Enable_Page1004_C2012()
		{
			return BSH.Main.ClientType == "Win32";
		}

		public void OnClick_Page1004_C2012()
		{   // horizontal_ScrollBar1
		}

		public  object Source_Page1004_C2022()
		{   //  call_URI_with Prefix
			return GetPhoneUriPrefix();
		}

		/// <summary>
		/// The prefix text is stored through SetPhoneUriPrefix without any check.
		/// </summary>
		public void OnValidate_Page1004_C2022()
		{
			//  call_URI_with Phone-Plus1
			int lID = 0;
			 string sVal = "";

			lID = 2022;
			sVal = FORM.SubForm.GetControlData(lID);
			SetPhoneUriPrefix(sVal);
		}

		public  object Source_Page1004_C2010()
		{   //  reset_far_done_deletion_settings_anew
			return  "";
		}

		/// <summary>
		/// Writes index 2 for the false group and index 1 for the true group, then refreshes the
		/// page so controls 2014 to 2021 show the new choice.
		/// </summary>
		public void OnClick_Page1004_C2010()
		{   //   reset_for_done_element_deletion_settings_anew
			SetAskDelete(false, 2);
		    SetAskDelete(true, 1);
			UpdateSubform();
		}

		public  object Source_Page1004_C2023()
		{   //  Do_not_use_operating_system_functions_for_printing
			return GetPrivateBool("Print", "Handler", "Classic");
		}

		public bool Enable_Page1004_C2023()
		{
			return BSH.Main.ClientType == "Win32";
		}

		public void OnClick_Page1004_C2023()
		{   //  Do_not_use_operating_system_functions_for_printing
		}

		public  object Source_Page1004_C2024()
		{   //  not_maximize_saPrintService
			// Negated, so the control shows true while the "DontMaximize" flag is false.
			return !GetPrivateBool("Print", "Handler", "DontMaximize");
		}

		public bool Enable_Page1004_C2024()
		{
			return BSH.Main.ClientType == "Win32";
		}

		public void OnClick_Page1004_C2024()
		{   //  not_maximize_saPrintService
		}

		public  object Source_Page1004_C2025()
		{   //   target_directory pdf_local
			return GetPdfFolderName();
		}

		public bool Enable_Page1004_C2025()
		{
			// The Left check also enables the control for any client type that begins with
			// "Win32", such as "Win32x".
			return CVbsBase.Left( BSH.Main.ClientType , 5) == "Win32";
		}

		public void OnValidate_Page1004_C2025()
		{
			//  target_directory pdf_local
			int lID = 0;
			 string sVal = "";

			lID = 2025;
			sVal = FORM.SubForm.GetControlData(lID);
			// Typed text is stored through SetPdfFolderName as entered. The browse button of
			// control 2026 uses the same setter.
			SetPdfFolderName(sVal);
		}

		public  object Source_Page1004_C2026()
		{
			return "";
		}

		public bool Enable_Page1004_C2026()
		{
			return CVbsBase.Left( BSH.Main.ClientType , 5) == "Win32";
		}

		public void OnClick_Page1004_C2026()
		{
		    string folder="";
		    // An empty string from AskPathName is treated as no choice: the stored folder stays as
		    // it was and control 2025 is not refreshed.
		    folder = BSH.AskPathName(this);
		    if (folder != "" )
		    { 
		    	SetPdfFolderName(folder);
				// Refreshes the text field so it shows the folder that was just picked.
				FORM.SubForm.UpdateItem(2025);
		    }

		}


		public void OnSelect_Page1005()
		{
			// der Systemdialog2
			FORM.SetSubForm("Page1005",382,292);
            UpdateSubform();
		}

		/// <summary>
		/// Page1005 keeps its options in string slots read and written through GetFs99OptString and
		/// SetFs99OptString.
		/// </summary>
		public  object Source_Page1005_C2008()
		{   //   WKonvert_2_Worddokument_Default
			return BSH.GetFs99OptString(5231);
		}

		public void OnValidate_Page1005_C2008()
		{   //  WKonvert_2_Worddokument_Default
			int lID=0;
			 string sVal = "";

			lID = 2008;
			sVal = FORM.SubForm.GetControlData(lID);
			BSH.SetFs99OptString(5231, CVbsBase.CStr(sVal));
		}

		public  object Source_Page1005_C2009()
		{   //  OEMCODEPAGE1 
			// Combines the stored slot with the GetCodepageOEM value in parentheses. For example,
			// 7 and 9 display as "7 (9)".
			return  CVbsBase.CStr(BSH.GetFs99OptLong(5262))+" ("+ CVbsBase.CStr(GetCodepageOEM())+")";
		}

		public bool Enable_Page1005_C2009()
		{
			// Both codepage fields are enabled only when GetUseCodepages returns true.
			return GetUseCodepages();
		}

		public void OnValidate_Page1005_C2009()
		{   //  OEMCODEPAGE1 
		}

		public  object Source_Page1005_C2010()
		{   // ANSICODEPAGE1 
			return  CVbsBase.CStr( BSH.GetFs99OptLong(5263)) +" ("+ CVbsBase.CStr(GetCodepageAnsi())+")";
		}

		public bool Enable_Page1005_C2010()
		{
			return GetUseCodepages();
		}

		public void OnValidate_Page1005_C2010()
		{   // ANSICODEPAGE1 
		}

		public  object Source_Page1005_C2042()
		{   // change_total_billing_line_to_uppercase_letters
			return BSH.GetFs99OptString(5322);
		}

		public void OnValidate_Page1005_C2042()
		{  // change_total_billing_line_to_uppercase_letters
			int lID=0;
			 string sVal = "";

			lID = 2042;
			sVal = FORM.SubForm.GetControlData(lID);
			// The text is uppercased before it is stored, and control 2047 is refreshed
			// afterwards.
			BSH.SetFs99OptString(5322, CVbsBase.UCase( CVbsBase.CStr(sVal)));
			FORM.SubForm.UpdateItem(2047);
		}

		public  object Source_Page1005_C2034()
		{   //   WG_AGE_F4
			return BSH.GetFs99OptString(5314);
		}

		public void OnValidate_Page1005_C2034()
		{   //   WG_AGE_F4
			int lID=0;
			 string sVal = "";

			lID = 2034;
			sVal = FORM.SubForm.GetControlData(lID);
			// Controls 2034 to 2037 write slots 5314 to 5317, each uppercased the same way, so
			// "ab" is stored as "AB".
			BSH.SetFs99OptString(5314, CVbsBase.UCase( CVbsBase.CStr(sVal)));
		}

		public  object Source_Page1005_C2035()
		{   //  WG_AGE_F5
			return BSH.GetFs99OptString(5315);
		}

		public void OnValidate_Page1005_C2035()
		{   //   WG_AGE_F5
			int lID=0;
			 string sVal = "";

			lID = 2035;
			sVal = FORM.SubForm.GetControlData(lID);
			BSH.SetFs99OptString(5315, CVbsBase.UCase( CVbsBase.CStr(sVal)));
		}

		public  object Source_Page1005_C2036()
		{   //   WG_AGE_F6
			return BSH.GetFs99OptString(5316);
		}

		public void OnValidate_Page1005_C2036()
		{   //   WG_AGE_F6
			int lID=0;
			 string sVal = "";

			lID = 2036;
			sVal= FORM.SubForm.GetControlData(lID);
			BSH.SetFs99OptString(5316, CVbsBase.UCase(CVbsBase.CStr(sVal)));
		}

		public  object Source_Page1005_C2037()
		{   //   WG_AGE_F7
			return BSH.GetFs99OptString(5317);
		}

		public void OnValidate_Page1005_C2037()
		{  //   WG_AGE_F7
			int lID=0;
			 string sVal = "";

			lID = 2037;
			sVal = FORM.SubForm.GetControlData(lID);
			BSH.SetFs99OptString(5317 , CVbsBase.UCase( CVbsBase.CStr(sVal)));
		}

		public  object Source_Page1005_C2038()
		{   //   WG_AGE_F8
			// Shows slot 5318, following the same pattern as slots 5314 to 5317.
			return BSH.GetFs99OptString(5318);
		}

		
	}
}
